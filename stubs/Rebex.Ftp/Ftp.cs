// Stand-in for the Rebex FTP client (Rebex.Net.Ftp), a paid library that no registry serves
// without a licence. It holds only the members the suite calls and does the real work over the
// framework's sockets: the control connection on port 21, USER and PASS, binary transfers through
// a passive data connection (TYPE I, PASV, then STOR or RETR) and QUIT when disposed. A negative
// reply (4xx, 5xx) throws FtpException with the server's response. Transfers report their progress
// and Abort closes the running transfer's data connection.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace Rebex.Net
{
    /// <summary>
    /// Why an FTP operation failed.
    /// </summary>
    public enum FtpExceptionStatus
    {
        ProtocolError,
        ConnectionClosed
    }

    /// <summary>
    /// One reply of the server: its three-digit code and its text.
    /// </summary>
    public class FtpResponse
    {
        public FtpResponse(int code, string description)
        {
            Code = code;
            Description = description;
        }

        public int Code { get; private set; }

        public string Description { get; private set; }

        public override string ToString()
        {
            return string.Format("{0} {1}", Code, Description);
        }
    }

    /// <summary>
    /// A negative or missing reply of the server. ProblemType tells a transient failure (4xx),
    /// which may pass on retry, from a permanent one (5xx).
    /// </summary>
    public class FtpException : Exception
    {
        public FtpException(string message, FtpExceptionStatus status, FtpResponse response)
            : base(message)
        {
            Status = status;
            Response = response;
        }

        public FtpExceptionStatus Status { get; private set; }

        public FtpResponse Response { get; private set; }

        public string ProblemType
        {
            get { return Response == null ? "None" : Response.Code >= 500 ? "Permanent" : "Transient"; }
        }
    }

    /// <summary>
    /// The bytes a running transfer has moved so far.
    /// </summary>
    public class FtpTransferProgressChangedEventArgs : EventArgs
    {
        public FtpTransferProgressChangedEventArgs(long bytesTransferred)
        {
            BytesTransferred = bytesTransferred;
        }

        public long BytesTransferred { get; private set; }
    }

    /// <summary>
    /// An FTP client: Connect, Login, then PutFile and GetFile in binary mode.
    /// </summary>
    public class Ftp : IDisposable
    {
        private const int DefaultPort = 21;
        private const int Timeout = 60 * 1000;
        private TcpClient _control;
        private StreamReader _reader;
        private Stream _stream;
        private TcpClient _data;
        private bool _aborted;

        /// <summary>
        /// Raised after each block a transfer moves.
        /// </summary>
        public event EventHandler<FtpTransferProgressChangedEventArgs> TransferProgressChanged;

        public void Connect(string serverName)
        {
            Connect(serverName, DefaultPort);
        }

        public void Connect(string serverName, int serverPort)
        {
            _control = new TcpClient();
            _control.ReceiveTimeout = Timeout;
            _control.SendTimeout = Timeout;
            _control.Connect(serverName, serverPort);
            _stream = _control.GetStream();
            _reader = new StreamReader(_stream, Encoding.ASCII);
            Expect(ReadResponse(), 2);
        }

        public void Login(string userName, string password)
        {
            FtpResponse response = Command("USER " + userName);
            if (response.Code / 100 == 3)
            {
                response = Expect(Command("PASS " + password), 2);
            }
            Expect(response, 2);
        }

        /// <summary>
        /// Stores the local file under remotePath and returns the bytes sent.
        /// </summary>
        public long PutFile(string localPath, string remotePath)
        {
            using (FileStream file = File.OpenRead(localPath))
            {
                return Transfer("STOR " + remotePath, data => Copy(file, data));
            }
        }

        /// <summary>
        /// Writes remotePath into the local file and returns the bytes received.
        /// </summary>
        public long GetFile(string remotePath, string localPath)
        {
            using (FileStream file = File.Create(localPath))
            {
                return Transfer("RETR " + remotePath, data => Copy(data, file));
            }
        }

        /// <summary>
        /// Stops the running transfer (and any this client starts later): its data connection is
        /// closed and the transfer throws FtpException.
        /// </summary>
        public void Abort()
        {
            _aborted = true;
            _data?.Close();
        }

        public void Dispose()
        {
            if (_control == null)
            {
                return;
            }

            try
            {
                if (_control.Connected)
                {
                    Command("QUIT");
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is FtpException)
            {
            }
            finally
            {
                _control.Close();
                _control = null;
            }
        }

        private long Transfer(string command, Func<Stream, long> copy)
        {
            Expect(Command("TYPE I"), 2);
            FtpResponse pasv = Expect(Command("PASV"), 2);
            Match m = Regex.Match(pasv.Description, @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
            if (!m.Success)
            {
                throw new FtpException("Unreadable PASV reply.", FtpExceptionStatus.ProtocolError, pasv);
            }

            int[] n = Enumerable.Range(1, 6).Select(i => int.Parse(m.Groups[i].Value)).ToArray();
            long count;
            using (var data = new TcpClient())
            {
                _data = data;
                data.ReceiveTimeout = Timeout;
                data.SendTimeout = Timeout;
                data.Connect(new IPAddress(new[] { (byte)n[0], (byte)n[1], (byte)n[2], (byte)n[3] }), n[4] * 256 + n[5]);
                Expect(Command(command), 1);
                try
                {
                    using (NetworkStream stream = data.GetStream())
                    {
                        count = copy(stream);
                    }
                }
                catch (Exception e) when (_aborted && (e is IOException || e is ObjectDisposedException || e is InvalidOperationException))
                {
                    throw new FtpException("The transfer was aborted.", FtpExceptionStatus.ConnectionClosed, null);
                }
            }
            Expect(ReadResponse(), 2);
            return count;
        }

        private long Copy(Stream from, Stream to)
        {
            var buffer = new byte[8192];
            long count = 0;
            int read;
            while (!_aborted && (read = from.Read(buffer, 0, buffer.Length)) > 0)
            {
                to.Write(buffer, 0, read);
                count += read;
                TransferProgressChanged?.Invoke(this, new FtpTransferProgressChangedEventArgs(count));
            }
            if (_aborted)
            {
                throw new FtpException("The transfer was aborted.", FtpExceptionStatus.ConnectionClosed, null);
            }
            return count;
        }

        private FtpResponse Command(string command)
        {
            byte[] line = Encoding.ASCII.GetBytes(command + "\r\n");
            _stream.Write(line, 0, line.Length);
            return ReadResponse();
        }

        /// <summary>
        /// Reads one reply, joining the lines of a multi-line reply ("ddd-" up to "ddd ").
        /// </summary>
        private FtpResponse ReadResponse()
        {
            string line = _reader.ReadLine();
            if (line == null || line.Length < 3)
            {
                throw new FtpException("The server closed the connection.", FtpExceptionStatus.ConnectionClosed, null);
            }

            string code = line.Substring(0, 3);
            var text = new StringBuilder(line.Length > 4 ? line.Substring(4) : string.Empty);
            while (line.Length > 3 && line[3] == '-')
            {
                line = _reader.ReadLine();
                if (line == null)
                {
                    throw new FtpException("The server closed the connection.", FtpExceptionStatus.ConnectionClosed, null);
                }
                if (line.StartsWith(code + " "))
                {
                    break;
                }
                text.AppendLine().Append(line);
            }
            return new FtpResponse(int.Parse(code), text.ToString());
        }

        private static FtpResponse Expect(FtpResponse response, int group)
        {
            if (response.Code / 100 != group)
            {
                throw new FtpException(response.ToString(), FtpExceptionStatus.ProtocolError, response);
            }
            return response;
        }
    }
}
