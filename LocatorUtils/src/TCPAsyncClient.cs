using System;
using System.Net;
using System.Net.Sockets;

namespace LocatorUtils
{
    /// <summary>
    /// A TCP client that connects and reads without blocking its caller: Connected or
    /// ClientConnectException tells how the connect went, each read raises DataRead with a copy of
    /// its bytes, and the peer closing raises Disconnected and a failed read ClientReadException.
    /// After Disconnect or Dispose it raises nothing more.
    /// </summary>
    public class TCPAsyncClient : IDisposable
    {
        private readonly IPAddress _address;
        private readonly int _port;
        private readonly byte[] _buffer;
        private readonly object _lock = new object();
        private TcpClient _client;
        private NetworkStream _stream;
        private bool _closed;

        public TCPAsyncClient(IPAddress address, int port, int bufferSize)
        {
            _address = address;
            _port = port;
            _buffer = new byte[bufferSize];
        }

        public event EventHandler Connected;
        public event EventHandler Disconnected;
        public event EventHandler<DataReadEventArgs> DataRead;
        public event EventHandler<ExceptionEventArgs> ClientConnectException;
        public event EventHandler<ExceptionEventArgs> ClientReadException;

        public void Connect()
        {
            lock (_lock)
            {
                _closed = false;
                _client = new TcpClient(_address.AddressFamily);
                try
                {
                    _client.BeginConnect(_address, _port, OnConnected, _client);
                }
                catch (Exception ex)
                {
                    Raise(ClientConnectException, new ExceptionEventArgs(ex));
                }
            }
        }

        /// <summary>
        /// Sends data; throws InvalidOperationException when not connected.
        /// </summary>
        public void Write(byte[] data)
        {
            NetworkStream stream = _stream;
            if (stream == null)
            {
                throw new InvalidOperationException("The client is not connected.");
            }
            stream.Write(data, 0, data.Length);
        }

        public void Disconnect()
        {
            lock (_lock)
            {
                _closed = true;
                if (_client != null)
                {
                    _client.Close();
                }
                _client = null;
                _stream = null;
            }
        }

        public void Dispose()
        {
            Disconnect();
        }

        private void OnConnected(IAsyncResult ar)
        {
            var client = (TcpClient)ar.AsyncState;
            try
            {
                client.EndConnect(ar);
                lock (_lock)
                {
                    if (_closed)
                    {
                        return;
                    }
                    _stream = client.GetStream();
                }
            }
            catch (Exception ex)
            {
                if (!_closed)
                {
                    Raise(ClientConnectException, new ExceptionEventArgs(ex));
                }
                return;
            }
            Raise(Connected, EventArgs.Empty);
            BeginRead(_stream);
        }

        private void BeginRead(NetworkStream stream)
        {
            try
            {
                if (stream != null)
                {
                    stream.BeginRead(_buffer, 0, _buffer.Length, OnRead, stream);
                }
            }
            catch (Exception ex)
            {
                if (!_closed)
                {
                    Raise(ClientReadException, new ExceptionEventArgs(ex));
                }
            }
        }

        private void OnRead(IAsyncResult ar)
        {
            var stream = (NetworkStream)ar.AsyncState;
            int count;
            try
            {
                count = stream.EndRead(ar);
            }
            catch (Exception ex)
            {
                if (!_closed)
                {
                    Raise(ClientReadException, new ExceptionEventArgs(ex));
                }
                return;
            }
            if (_closed)
            {
                return;
            }
            if (count == 0)
            {
                Raise(Disconnected, EventArgs.Empty);
                return;
            }
            var data = new byte[count];
            Buffer.BlockCopy(_buffer, 0, data, 0, count);
            Raise(DataRead, new DataReadEventArgs(data));
            BeginRead(stream);
        }

        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void Raise(EventHandler handler, EventArgs e)
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
