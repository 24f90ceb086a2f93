// Stand-in for the Tftp.Net TFTP client library, which no package registry serves. It holds only
// the members the handler utilities call and does the real work: a read (RRQ) or write (WRQ)
// request to the server's port 69, the block size asked for as the blksize option (RFC 2348, taken
// up only when the server answers with an OACK), then DATA and ACK blocks from and to the port the
// server answers from, each resent after a timeout, until a block shorter than the block size.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tftp.Net.Trace
{
    /// <summary>
    /// When enabled, every packet sent and received is written to System.Diagnostics.Trace.
    /// </summary>
    public static class TftpTrace
    {
        public static bool Enabled { get; set; }

        internal static void Write(string format, params object[] args)
        {
            if (Enabled)
            {
                System.Diagnostics.Trace.WriteLine("[Tftp.Net] " + string.Format(format, args));
            }
        }
    }
}

namespace Tftp.Net
{
    using Tftp.Net.Trace;

    /// <summary>
    /// The mode named in the request; octet sends the bytes unchanged.
    /// </summary>
    public enum TftpTransferMode
    {
        octet
    }

    public delegate void TftpEventHandler(ITftpTransfer transfer);

    public delegate void TftpProgressHandler(ITftpTransfer transfer, TftpTransferProgress progress);

    public delegate void TftpErrorHandler(ITftpTransfer transfer, TftpTransferError error);

    /// <summary>
    /// Bytes moved so far; TotalBytes is 0 when the size is not known (downloads).
    /// </summary>
    public class TftpTransferProgress
    {
        public TftpTransferProgress(long transferredBytes, long totalBytes)
        {
            TransferredBytes = transferredBytes;
            TotalBytes = totalBytes;
        }

        public long TransferredBytes { get; private set; }

        public long TotalBytes { get; private set; }
    }

    /// <summary>
    /// Why a transfer failed: an ERROR packet from the server, or a network failure (NetworkError).
    /// </summary>
    public class TftpTransferError
    {
        private readonly string _message;

        public TftpTransferError()
        {
        }

        internal TftpTransferError(string message)
        {
            _message = message;
        }

        public override string ToString()
        {
            return _message ?? GetType().Name;
        }
    }

    /// <summary>
    /// A transfer that failed on the network: a socket error, or no answer after the retries.
    /// </summary>
    public class NetworkError : TftpTransferError
    {
        public NetworkError(Exception exception)
            : base(exception.Message)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    /// <summary>
    /// One download or upload; Start runs it on a background thread, which raises the events.
    /// </summary>
    public interface ITftpTransfer
    {
        event TftpProgressHandler OnProgress;
        event TftpEventHandler OnFinished;
        event TftpErrorHandler OnError;

        string Filename { get; }

        TftpTransferMode TransferMode { get; set; }

        int BlockSize { get; set; }

        void Start(Stream data);
    }

    /// <summary>
    /// A client of one TFTP server, on its well-known port 69.
    /// </summary>
    public class TftpClient
    {
        private const int DefaultServerPort = 69;
        private readonly IPEndPoint _server;

        public TftpClient(string host)
        {
            IPAddress address;
            if (!IPAddress.TryParse(host, out address))
            {
                address = Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            }
            _server = new IPEndPoint(address, DefaultServerPort);
        }

        public ITftpTransfer Download(string filename)
        {
            return new TftpTransfer(_server, filename, true);
        }

        public ITftpTransfer Upload(string filename)
        {
            return new TftpTransfer(_server, filename, false);
        }
    }

    internal class TftpTransfer : ITftpTransfer
    {
        private const ushort RRQ = 1, WRQ = 2, DATA = 3, ACK = 4, ERROR = 5, OACK = 6;
        private const int DefaultBlockSize = 512;
        private const int RetryTimeout = 5000;
        private const int RetryCount = 5;

        private readonly IPEndPoint _server;
        private readonly bool _download;
        private IPEndPoint _peer;

        public TftpTransfer(IPEndPoint server, string filename, bool download)
        {
            _server = server;
            _download = download;
            Filename = filename;
            TransferMode = TftpTransferMode.octet;
            BlockSize = DefaultBlockSize;
        }

        public event TftpProgressHandler OnProgress;
        public event TftpEventHandler OnFinished;
        public event TftpErrorHandler OnError;

        public string Filename { get; private set; }

        public TftpTransferMode TransferMode { get; set; }

        public int BlockSize { get; set; }

        public void Start(Stream data)
        {
            new Thread(() => Run(data)) { IsBackground = true, Name = "TFTP " + Filename }.Start();
        }

        private void Run(Stream data)
        {
            TftpTransferError error = null;
            try
            {
                using (var socket = new UdpClient(_server.AddressFamily))
                {
                    socket.Client.ReceiveTimeout = RetryTimeout;
                    if (_download)
                    {
                        Download(socket, data);
                    }
                    else
                    {
                        Upload(socket, data);
                    }
                }
            }
            catch (TftpErrorPacketException e)
            {
                error = new TftpTransferError(e.Message);
            }
            catch (Exception e)
            {
                error = new NetworkError(e);
            }

            if (error == null)
            {
                OnFinished?.Invoke(this);
            }
            else
            {
                OnError?.Invoke(this, error);
            }
        }

        private void Download(UdpClient socket, Stream data)
        {
            int blockSize = DefaultBlockSize;
            ushort expected = 1;
            long transferred = 0;
            byte[] sent = Request(RRQ);
            Send(socket, sent, _server);
            while (true)
            {
                byte[] reply = Exchange(socket, sent);
                ushort opcode = Word(reply, 0);
                if (opcode == OACK && expected == 1)
                {
                    blockSize = AcceptedBlockSize(reply);
                    sent = Packet(ACK, 0);
                    Send(socket, sent, _peer);
                }
                else if (opcode == DATA)
                {
                    ushort block = Word(reply, 2);
                    if (block == expected)
                    {
                        data.Write(reply, 4, reply.Length - 4);
                        transferred += reply.Length - 4;
                        OnProgress?.Invoke(this, new TftpTransferProgress(transferred, 0));
                        expected++;
                    }
                    sent = Packet(ACK, block);
                    Send(socket, sent, _peer);
                    if (block == (ushort)(expected - 1) && reply.Length - 4 < blockSize)
                    {
                        return;
                    }
                }
            }
        }

        private void Upload(UdpClient socket, Stream data)
        {
            int blockSize = DefaultBlockSize;
            long total = data.CanSeek ? data.Length : 0;
            long transferred = 0;
            ushort block = 0;
            int lastLength = -1;
            byte[] sent = Request(WRQ);
            Send(socket, sent, _server);
            while (true)
            {
                byte[] reply = Exchange(socket, sent);
                ushort opcode = Word(reply, 0);
                if (opcode == OACK && block == 0)
                {
                    blockSize = AcceptedBlockSize(reply);
                }
                else if (opcode != ACK || Word(reply, 2) != block)
                {
                    continue;
                }

                if (lastLength >= 0)
                {
                    transferred += lastLength;
                    OnProgress?.Invoke(this, new TftpTransferProgress(transferred, total));
                    if (lastLength < blockSize)
                    {
                        return;
                    }
                }

                byte[] buffer = new byte[blockSize];
                int length = 0, read;
                while (length < blockSize && (read = data.Read(buffer, length, blockSize - length)) > 0)
                {
                    length += read;
                }
                block++;
                lastLength = length;
                sent = Packet(DATA, block).Concat(buffer.Take(length)).ToArray();
                Send(socket, sent, _peer);
            }
        }

        /// <summary>
        /// Waits for the next packet from the server (the first answer fixes the port it talks
        /// from), resending the last packet at each timeout; an ERROR packet ends the transfer.
        /// </summary>
        private byte[] Exchange(UdpClient socket, byte[] lastSent)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] reply = socket.Receive(ref from);
                    if (_peer == null && from.Address.Equals(_server.Address))
                    {
                        _peer = from;
                    }
                    if (!from.Equals(_peer) || reply.Length < 4)
                    {
                        continue;
                    }

                    TftpTrace.Write("received opcode {0} ({1} bytes) from {2}", Word(reply, 0), reply.Length, from);
                    if (Word(reply, 0) == ERROR)
                    {
                        throw new TftpErrorPacketException(string.Format("TFTP error {0}: {1}", Word(reply, 2),
                            Encoding.ASCII.GetString(reply, 4, reply.Length - 4).TrimEnd('\0')));
                    }
                    return reply;
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock)
                {
                    if (attempt >= RetryCount)
                    {
                        throw new TimeoutException(string.Format("No answer from {0} for {1}", _peer ?? _server, Filename));
                    }
                    Send(socket, lastSent, _peer ?? _server);
                }
            }
        }

        private byte[] Request(ushort opcode)
        {
            string request = string.Format("{0}\0{1}\0", Filename, TransferMode);
            if (BlockSize != DefaultBlockSize)
            {
                request += string.Format("blksize\0{0}\0", BlockSize);
            }
            return Packet(opcode, null).Concat(Encoding.ASCII.GetBytes(request)).ToArray();
        }

        /// <summary>
        /// The block size in the server's OACK, or the default when it names none.
        /// </summary>
        private static int AcceptedBlockSize(byte[] oack)
        {
            string[] options = Encoding.ASCII.GetString(oack, 2, oack.Length - 2).Split('\0');
            for (int i = 0; i + 1 < options.Length; i += 2)
            {
                if (string.Equals(options[i], "blksize", StringComparison.OrdinalIgnoreCase))
                {
                    return int.Parse(options[i + 1]);
                }
            }
            return DefaultBlockSize;
        }

        private static byte[] Packet(ushort opcode, ushort? block)
        {
            var packet = new byte[block.HasValue ? 4 : 2];
            packet[0] = (byte)(opcode >> 8);
            packet[1] = (byte)opcode;
            if (block.HasValue)
            {
                packet[2] = (byte)(block.Value >> 8);
                packet[3] = (byte)block.Value;
            }
            return packet;
        }

        private static ushort Word(byte[] packet, int offset)
        {
            return (ushort)((packet[offset] << 8) | packet[offset + 1]);
        }

        private static void Send(UdpClient socket, byte[] packet, IPEndPoint to)
        {
            TftpTrace.Write("sent opcode {0} ({1} bytes) to {2}", Word(packet, 0), packet.Length, to);
            socket.Send(packet, packet.Length, to);
        }
    }

    internal class TftpErrorPacketException : Exception
    {
        public TftpErrorPacketException(string message)
            : base(message)
        {
        }
    }
}
