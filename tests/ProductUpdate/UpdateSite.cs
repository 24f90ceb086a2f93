using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests.ProductUpdateTests
{
    /// <summary>
    /// The update site played on this machine: an FTP server on a free port of 127.0.0.1 that
    /// answers USER, PASS, TYPE, PASV, RETR and QUIT, a session per connection.
    /// </summary>
    internal sealed class UpdateSite : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly string _user;
        private readonly string _password;
        public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();

        public UpdateSite(string user, string password)
        {
            _user = user;
            _password = password;
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url
        {
            get { return "ftp://127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is InvalidOperationException)
                {
                    return;
                }
                new Thread(() =>
                {
                    using (client)
                    {
                        Session(client.GetStream());
                    }
                }) { IsBackground = true }.Start();
            }
        }

        private void Session(NetworkStream stream)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            writer.WriteLine("220 site ready");
            string user = null, line;
            bool loggedIn = false;
            TcpListener data = null;
            while ((line = reader.ReadLine()) != null)
            {
                string verb = line.Split(' ')[0];
                string arg = line.Length > verb.Length ? line.Substring(verb.Length + 1) : string.Empty;
                byte[] file;
                switch (verb)
                {
                    case "USER":
                        user = arg;
                        writer.WriteLine("331 password please");
                        break;
                    case "PASS":
                        loggedIn = user == _user && arg == _password;
                        writer.WriteLine(loggedIn ? "230 logged in" : "530 login incorrect");
                        break;
                    case "TYPE":
                        writer.WriteLine(loggedIn ? "200 binary" : "530 not logged in");
                        break;
                    case "PASV":
                        data = new TcpListener(IPAddress.Loopback, 0);
                        data.Start();
                        int port = ((IPEndPoint)data.LocalEndpoint).Port;
                        writer.WriteLine("227 Entering Passive Mode (127,0,0,1,{0},{1})", port / 256, port % 256);
                        break;
                    case "RETR":
                        if (!Files.TryGetValue(arg, out file))
                        {
                            writer.WriteLine("550 no such file");
                            break;
                        }
                        writer.WriteLine("150 opening data connection");
                        using (TcpClient connection = data.AcceptTcpClient())
                        {
                            connection.GetStream().Write(file, 0, file.Length);
                        }
                        data.Stop();
                        writer.WriteLine("226 transfer complete");
                        break;
                    case "QUIT":
                        writer.WriteLine("221 bye");
                        return;
                    default:
                        writer.WriteLine("502 not implemented");
                        break;
                }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
