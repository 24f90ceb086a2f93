using System;
using System.Diagnostics;
using System.Net.Sockets;
using Common;
using static Common.Utahsystem;
using static RmrProtocol_V7.Constants;

namespace VelreNex
{
    /**
     * This is the TCP client class for the Locator Service. And once there, almost all is in Locator v9 protocol.
     * One important thing to note is that, For every DIFFERENT TcpClient, a new instance of this class will be created.
     */
    class DALVOTEC_TCPClient : IDisposable
    {
        #region private members

        public delegate void DataReceivedDelegate(string address, byte[] message);
        public event DataReceivedDelegate DataReceived;

        public delegate void SocketClosedDelegate(string address);
        public event SocketClosedDelegate SocketClosed;

        private const ushort _BufferSize = 4096;
        private readonly byte[] _Buffer = new byte[_BufferSize];
        private TcpClient _Socket;
        private readonly string _Address = string.Empty;
        /// <summary>
        /// Traffic time starts at construction, so a client that never sends is still closed after
        /// five minutes.
        /// </summary>
        private DateTime _TrafficTime = new DateTime(DateTime.Now.Ticks);
        private System.Timers.Timer _Timer = new System.Timers.Timer(30000);
        private System.Collections.Generic.List<string> _unicastIPs;

        #endregion

        #region Constructors

        public DALVOTEC_TCPClient(TcpClient socket)
        {
            _Socket = socket;
            // Captured once so ToString and the events still have the address after the socket is
            // closed.
            _Address = _Socket.Client.RemoteEndPoint.ToString();
            DeviceType = UtahConsoleApp.Unknown;
            DiscoveryType = EDiscoveryStrategy.Broadcast;

            _Timer.Elapsed += Timer_Elapsed;
            _Timer.Enabled = true;
            _Timer.Start();

            _unicastIPs = new System.Collections.Generic.List<string>();

            BeginRead();
        }

        #endregion //Constructors

        #region IDisposable Support

        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // From the finalizer, the timer, socket and list are left alone.
                if (disposing)
                {
                    _unicastIPs.Clear();
                    Close();
                }

                disposedValue = true;
            }
        }

        ~DALVOTEC_TCPClient()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(false);
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Public methods

        public UtahConsoleApp DeviceType { get; set; }
        public EDiscoveryStrategy DiscoveryType { get; set; }
        public ushort ClientRoomrVersion { get; protected set; }

        /// <summary>
        /// true if the endpoint is connected
        /// </summary>
        public bool IsAlive()
        {
            if( _Socket != null && _Socket.Connected )
            {
                 return true;
            }
            return false;
        }

        /**
         * If a subclass to determine rmr version of this device connection, call this method.
         */
        public void SetRoomrVersion(ushort version)
        {
            // The version is set only once; zero and later calls are ignored.
            if( this.ClientRoomrVersion == 0 && version > 0)
            {
                this.ClientRoomrVersion = version;
            }
        }

        /// <summary>
        /// Closes the TCP connection
        /// </summary>
        public void Close()
        {
            if(_Timer != null)
            {
                _Timer.Stop();
                _Timer.Enabled = false;
                _Timer.Elapsed -= Timer_Elapsed;
                _Timer.Dispose();
                _Timer = null;
            }
            if ( _Socket != null )
            {
                _Socket.Close();
                _Socket = null;
            }

            // Raised on every call, with the remote address, including when the timer and socket
            // were already released.
            SocketClosed?.Invoke(this.ToString());
        }

        /// <summary>
        /// Sends data to the endpoint
        /// </summary>
        /// <param name="data">The data to be sent</param>
        public void SendData(byte[] data)
        {
            try
            {
                // Only InvalidOperationException is caught here; other exceptions from the write
                // reach the caller.
                _Socket.GetStream().Write(data, 0, data.Length);
            } catch( InvalidOperationException io)
            {
                Program.WriteToLogFile( this.ToString() + "(DALVOTEC_TCPClient).SendData threw exception: " + io.ToString(), EventLogEntryType.Error );
            }
            // Sending counts as traffic, and it is refreshed even when the write was logged as
            // failed.
            _TrafficTime = new DateTime(System.DateTime.Now.Ticks);
        }

        public override string ToString()
        {
            try
            {
                return _Address;
            } catch( Exception ex )
            {
                Program.WriteToLogFile("DALVOTEC_TCPClient.ToString threw exception: " + ex.ToString(), EventLogEntryType.Error);
                return base.ToString();
            }
        }

        public void AddUnicastIP( string ip )
        {
            // Duplicates are ignored, so each address is held once.
            if( _unicastIPs.Contains( ip ) )
            {
                return;
            }
            _unicastIPs.Add( ip );
        }

        public void RemoveUnicastIP( string ip )
        {
            if( !_unicastIPs.Contains( ip ) )
            {
                return;
            }
            _unicastIPs.Remove( ip );
        }
        #endregion


        #region Private Methods

        /// <summary>
        /// This method begins the reading cycle of the socket.
        /// </summary>
        private void BeginRead()
        {
            try
            {
                if( _Socket != null )
                { 
                    // The socket passed as state lets the callback end the read on the same client
                    // that started it, even after _Socket is set to null.
                    _Socket.GetStream().BeginRead(_Buffer, 0, _BufferSize, OnDataReceived, _Socket);
                }
            }
            catch (Exception e)
            {
                Program.WriteToLogFile( this.ToString() +"(DALVOTEC_TCPClient).BeginRead threw exception " + e.ToString() + ". Closing.", EventLogEntryType.Error);
                // A failure to start reading closes the connection and raises SocketClosed.
                Close();
            }
        }
        /// <summary>
        /// This method receives data asynchronously from the remote endpoint. Upon receiving a message, it raises
        /// the DataReceived event.
        /// </summary>
        /// <param name="ar">Asynchronous result containing necessary information for this TCP connection</param>
        private void OnDataReceived(IAsyncResult ar)
        {
            TcpClient tcpSocket = (TcpClient)ar.AsyncState;
            try
            {
                // EndRead returns 0 once the peer has closed its side; an empty read raises no
                // DataReceived event and closes the connection.
                int bytes = tcpSocket.GetStream().EndRead(ar);
                if (bytes == 0)
                {
                    Close();
                    return;
                }
                byte[] message = new byte[bytes];

				if (message.Length > 0)
				{
                    Program.WriteToLogFile(this.ToString() + "(DALVOTEC_TCPClient).OnDataReceived called", EventLogEntryType.Information);
               
                    // _Buffer is reused by the next BeginRead, so each handler gets its own copy
                    // holding only the bytes actually read.
                    Buffer.BlockCopy(_Buffer, 0, message, 0, bytes);
					DataReceived?.Invoke(_Address, message);
					_TrafficTime = new DateTime( System.DateTime.Now.Ticks );
					
				}
               
                // Each completed read starts the next one, so exactly one read is pending at a
                // time.
                BeginRead();
            }
            catch (ObjectDisposedException)
            {
                // NOTE
                // Do nothing as the we have called close, and the underline socket 
                // has been disposed.
            }
            catch (Exception e)
            {
                Program.WriteToLogFile(this.ToString() + "(DALVOTEC_TCPClient).OnDataReceived threw exception " + e.Message + ". Closing.", EventLogEntryType.Error);
                Close();
            }
        }

        private void Timer_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping first keeps a slow check from overlapping the next tick; the timer is
            // restarted only if the connection stays open.
            _Timer.Stop();

            DateTime now = DateTime.Now;
            long ticks = now.Ticks - _TrafficTime.Ticks;
            TimeSpan difference = new TimeSpan(ticks);
            // With a check every 30 s, a connection that has been silent for 310 s gives 5.17
            // minutes and is closed, so closing happens 5 to 5.5 minutes after the last traffic.
            if ( difference.TotalMinutes >= 5 )
            {
                Program.WriteToLogFile(string.Format("{0} has not responded in {1} minutes. Closing connection.", this.ToString(), difference.TotalMinutes), EventLogEntryType.Warning);
                Close();
            }
            else
            {
                _Timer.Start();
            }
        }

        #endregion
    }
}
