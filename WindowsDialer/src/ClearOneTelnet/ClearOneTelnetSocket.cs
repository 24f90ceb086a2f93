using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using WindowsDialer.ShareModel;

namespace Utils.ClearOneTelnet
{
    /// <summary>
    /// The telnet session to the box. Connect works in the background: it opens IP_Address:Port,
    /// answers the box's user and password prompts (text ending in ':') with User and Password,
    /// and reports the session online once the box shows its command prompt "=>"; a second user
    /// prompt means the box refused them. From then on every read is handed on whole through
    /// BinarySocketMessageReceived; the box's telnet option requests are refused and left out.
    /// </summary>
    public class ClearOneTelnetSocket
    {
        public delegate void BinarySocketMessageReceivedDelegate(object sender, byte[] message);
        public delegate void ErrorSendingPacketDelegate(byte[] packet, string message);
        public delegate void OnlineChangedDelegate(bool online);

        public event BinarySocketMessageReceivedDelegate BinarySocketMessageReceived;
        public event ErrorSendingPacketDelegate ErrorSendingPacket;
        public event OnlineChangedDelegate OnlineChanged;

        // Telnet commands: interpret as command, and the option requests with their answers.
        private const byte IAC = 255;
        private const byte DONT = 254;
        private const byte DO = 253;
        private const byte WONT = 252;
        private const byte WILL = 251;
        private const byte SB = 250;
        private const byte SE = 240;

        private readonly object _locker = new object();
        private TcpClient _client;
        private NetworkStream _stream;
        private volatile bool _bConnected;

        public Connections ConnectionInfo { get; set; }
        public string IP_Address { get; set; }
        public int Port { get; set; } = 23;
        public string User { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// True while the session is logged in and open.
        /// </summary>
        public bool Connected
        {
            get { return _bConnected; }
        }

        /// <summary>
        /// Returns at once; a failure to reach the box comes back through ErrorSendingPacket, the
        /// login through OnlineChanged.
        /// </summary>
        public void Connect()
        {
            Disconnect(this, false);

            TcpClient client = new TcpClient();
            lock (_locker)
            {
                _client = client;
            }

            Thread reader = new Thread(() => Run(client, IP_Address, Port, User, Password));
            reader.IsBackground = true;
            reader.Start();
        }

        /// <summary>
        /// Closes the session; bNotify reports it offline when it was online.
        /// </summary>
        public void Disconnect(object sender, bool bNotify)
        {
            bool bWasOnline;
            lock (_locker)
            {
                bWasOnline = _bConnected;
                _bConnected = false;
                _stream = null;
                if (_client != null)
                {
                    _client.Close();
                    _client = null;
                }
            }

            if (bNotify && bWasOnline)
                OnlineChanged?.Invoke(false);
        }

        /// <summary>
        /// Writes the packet, trying up to iAttempts times; when all fail, ErrorSendingPacket tells
        /// why and false is returned.
        /// </summary>
        public bool SendMessage(byte[] packet, int iAttempts)
        {
            string sError = "The connection to the device is closed.";
            for (int i = 0; i < Math.Max(1, iAttempts); i++)
            {
                try
                {
                    NetworkStream stream = _stream;
                    if (stream == null || !_bConnected)
                        break;

                    lock (stream)
                    {
                        stream.Write(packet, 0, packet.Length);
                        stream.Flush();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    sError = ex.Message;
                }
            }

            ErrorSendingPacket?.Invoke(packet, sError);
            return false;
        }

        private void Run(TcpClient client, string sAddress, int iPort, string sUser, string sPassword)
        {
            NetworkStream stream;
            try
            {
                client.Connect(sAddress, iPort);
                stream = client.GetStream();
            }
            catch (Exception ex)
            {
                if (IsCurrent(client))
                    ErrorSendingPacket?.Invoke(null, $"Cannot connect to {sAddress}:{iPort}. {ex.Message}");
                return;
            }

            lock (_locker)
            {
                if (_client != client)
                    return;
                _stream = stream;
            }

            StringBuilder sbLogin = new StringBuilder();
            bool bPasswordSent = false;
            byte[] buffer = new byte[4096];
            try
            {
                while (true)
                {
                    int iRead = stream.Read(buffer, 0, buffer.Length);
                    if (iRead <= 0)
                        break;

                    byte[] data = StripTelnetCommands(stream, buffer, iRead);
                    if (data.Length == 0)
                        continue;

                    if (_bConnected)
                    {
                        BinarySocketMessageReceived?.Invoke(this, data);
                        continue;
                    }

                    // Logging in: the box asks with a prompt such as "user:" or "password:".
                    sbLogin.Append(Encoding.ASCII.GetString(data));
                    string sPrompt = sbLogin.ToString().TrimEnd().ToLowerInvariant();
                    if (sPrompt.EndsWith(":") && sPrompt.Contains("pass"))
                    {
                        Write(stream, sPassword);
                        bPasswordSent = true;
                        sbLogin.Clear();
                    }
                    else if (sPrompt.EndsWith(":") && (sPrompt.Contains("user") || sPrompt.Contains("login")))
                    {
                        if (bPasswordSent)
                        {
                            ErrorSendingPacket?.Invoke(null, $"The device at {sAddress} refused the user name or password.");
                            break;
                        }
                        Write(stream, sUser);
                        sbLogin.Clear();
                    }
                    else if (sPrompt.EndsWith("=>"))
                    {
                        // The box's command prompt: logged in.
                        lock (_locker)
                        {
                            if (_client != client)
                                return;
                            _bConnected = true;
                        }
                        OnlineChanged?.Invoke(true);
                    }
                }
            }
            catch (Exception)
            {
                // The box or Disconnect closed the socket.
            }

            if (IsCurrent(client))
                Disconnect(this, true);
        }

        private bool IsCurrent(TcpClient client)
        {
            lock (_locker)
            {
                return _client == client;
            }
        }

        private static void Write(NetworkStream stream, string sLine)
        {
            byte[] line = Encoding.ASCII.GetBytes((sLine ?? "") + "\r\n");
            lock (stream)
            {
                stream.Write(line, 0, line.Length);
            }
        }

        /// <summary>
        /// Leaves out the telnet commands of a read and refuses each option the box offers or asks
        /// for, so only the box's text remains.
        /// </summary>
        private static byte[] StripTelnetCommands(Stream stream, byte[] buffer, int iCount)
        {
            MemoryStream text = new MemoryStream();
            MemoryStream answer = new MemoryStream();
            for (int i = 0; i < iCount; i++)
            {
                if (buffer[i] != IAC || i + 1 >= iCount)
                {
                    text.WriteByte(buffer[i]);
                    continue;
                }

                byte command = buffer[++i];
                if (command == IAC)
                {
                    text.WriteByte(IAC);
                }
                else if ((command == DO || command == DONT || command == WILL || command == WONT) && i + 1 < iCount)
                {
                    byte option = buffer[++i];
                    if (command == DO)
                        answer.Write(new byte[] { IAC, WONT, option }, 0, 3);
                    else if (command == WILL)
                        answer.Write(new byte[] { IAC, DONT, option }, 0, 3);
                }
                else if (command == SB)
                {
                    while (i + 1 < iCount && !(buffer[i] == IAC && buffer[i + 1] == SE))
                        i++;
                    i++;
                }
            }

            if (answer.Length > 0)
            {
                lock (stream)
                {
                    stream.Write(answer.ToArray(), 0, (int)answer.Length);
                }
            }
            return text.ToArray();
        }
    }
}
