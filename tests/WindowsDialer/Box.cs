using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests.Dialer
{
    /// <summary>
    /// Plays the telephony box on a local port: asks for the user and password, answers a wrong
    /// password by asking for the user again, then keeps each command line the dialer sends and
    /// sends it whatever the test gives.
    /// </summary>
    public sealed class Box : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly BlockingCollection<string> _commands = new BlockingCollection<string>();
        private readonly string _user;
        private readonly string _password;
        private NetworkStream _stream;

        public Box(string user, string password)
        {
            _user = user;
            _password = password;
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// The next command line the dialer sent, or null after five seconds.
        /// </summary>
        public string NextCommand()
        {
            string command;
            return _commands.TryTake(out command, 15000) ? command : null;
        }

        public void Send(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            _stream.Write(data, 0, data.Length);
        }

        private void Serve()
        {
            try
            {
                using (TcpClient client = _listener.AcceptTcpClient())
                {
                    _stream = client.GetStream();
                    var reader = new StreamReader(_stream, Encoding.ASCII);
                    while (true)
                    {
                        Send("user: ");
                        string user = reader.ReadLine();
                        Send("password: ");
                        string password = reader.ReadLine();
                        if (user == _user && password == _password)
                            break;
                        Send("Login incorrect\r\n");
                    }

                    Send("\r\nWelcome\r\n=>");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                        _commands.Add(line);
                }
            }
            catch (Exception)
            {
                // The dialer went away.
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
