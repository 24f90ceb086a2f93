/*
 * Wraps one accepted TCP connection. The constructor starts a chain of asynchronous reads; each
 * completed read copies its bytes out of a shared buffer, raises DataReceived with the remote
 * address and starts the next read. A 30-second timer closes the connection once five minutes pass
 * without a read or a send. Dispose, read errors, a zero-length read and the idle timer all call
 * Close, which stops the timer, closes the socket and raises SocketClosed. The class also keeps a
 * device type, a discovery strategy, the first nonzero protocol version and a set of unicast
 * addresses.
 */
using System;
using System.Net.Sockets;
using System.Timers;
using Common.Collections;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;

namespace SolvaNex
{
    internal class DALVOTEC_TCPClient : IDisposable
    {
        #region Class Constants
        /// <summary>
        /// Read size per BeginRead; a longer message is delivered over more than one DataReceived
        /// call.
        /// </summary>
        private const ushort _BufferSize = 4096;
        #endregion //Class Constants

        #region Class Data
        /// <summary>
        /// One buffer serves every read, so OnDataReceived copies the received bytes out before the
        /// next BeginRead overwrites it.
        /// </summary>
        private readonly byte[] _Buffer = new byte[_BufferSize];
        private readonly string _Address = string.Empty;
        private TcpClient _Socket;
        /// <summary>
        /// Time of the last read or send; Timer_Elapsed measures idle time from it.
        /// </summary>
        private DateTime _TrafficTime = new DateTime(DateTime.Now.Ticks);
        private Timer _Timer = new Timer(30000);
        private readonly ConcurrentHybridList<string> _unicastIPs; 

        #endregion // Class Data



        #region Constructor

        //Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="socket">Socket connection of the new client</param>
        public DALVOTEC_TCPClient(TcpClient socket)
        {
            _Socket = socket;
            // Remote endpoint text (address and port), captured here so ToString and DataReceived
            // still report it after the socket is closed and nulled.
            _Address = (_Socket.Client.RemoteEndPoint).ToString();

            DeviceType = Common.Utahsystem.EUtahConsoleApp.EUtahConsoleApp_NullDevice;
            DiscoveryType = EDiscoveryStrategy.EDiscoveryStrategy_Null;

            _Timer.Elapsed += Timer_Elapsed;
            _Timer.Enabled = true;
            _Timer.Start();

            _unicastIPs = new ConcurrentHybridList<string>();

            BeginRead();

        }

        #endregion // Constructor

        #region IDisposable

        private int _disposeCount = 0;
        private bool disposedValue = false;

        /// <summary>
        /// Managed cleanup (clearing the unicast list and Close) runs only for an explicit Dispose,
        /// and the finalizer path just sets the flag; disposedValue turns repeat calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // dispose managed state (managed objects).
                    _unicastIPs.Clear();

                    Close();
                }

                disposedValue = true;
            }

        }

        ~DALVOTEC_TCPClient()
        {
            Dispose(false);
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        #endregion IDisposable

        #region Public Properties

        public delegate void DataReceivedDelegate(string address, byte[] message);

        public event DataReceivedDelegate DataReceived;

        public delegate void
            SocketClosedDelegate(string address);

        public event SocketClosedDelegate SocketClosed;


        public Common.Utahsystem.EUtahConsoleApp DeviceType { get; set; }

        public EDiscoveryStrategy DiscoveryType { get; set; }

        public UInt16 ClientRoomrVersion { get; protected set; }

        #endregion Public Properties

        #region Methods

        public bool IsAlive()
        {
            if (_Socket != null && _Socket.Connected)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the first nonzero version sticks: with 0 stored, SetRoomrVersion(3) stores 3, a
        /// later SetRoomrVersion(5) keeps 3, and 0 is never stored.
        /// </summary>
        public void SetRoomrVersion(UInt16 version)
        {
            if (ClientRoomrVersion == 0 && version > 0)
            {
                ClientRoomrVersion = version;
            }
        }

        public void Close()
        {
            // The first caller raises the count to 1 and performs the shutdown; a concurrent
            // caller sees 2 and returns at once.
            if (System.Threading.Interlocked.Increment(ref _disposeCount) == 1)
            {
                if (_Timer != null)
                {
                    _Timer.Stop();
                    _Timer.Enabled = false;
                    _Timer.Elapsed -= Timer_Elapsed;
                    _Timer.Dispose();
                    _Timer = null;
                }

                if (_Socket != null)
                {
                    _Socket.Close();
                    _Socket = null;
                }

                // Call close event
                if (SocketClosed != null)
                    SocketClosed(ToString());

                // Resetting the count lets a later Close pass the gate again; with _Timer and
                // _Socket already null, that call only raises SocketClosed again.
                _disposeCount = 0;
            }
        }

        public void SendData(byte[] data)
        {
            try
            {
                // Only InvalidOperationException, which GetStream throws when the client is not
                // connected, is caught and logged; other exceptions reach the caller.
                _Socket.GetStream().Write(data, 0, data.Length);
            }
            catch (InvalidOperationException ioe)
            {
                Program.WriteToLogFile(
                    ToString() + "(DALVOTEC_TCPClient).SendData threw exception: " + ioe,
                    System.Diagnostics.EventLogEntryType.Error);
            }
            // The traffic time is refreshed after any write that doesn't throw past the catch,
            // including one that was just logged as failed.
            _TrafficTime = new DateTime(DateTime.Now.Ticks);

        }

        public override string ToString()
        {
            try
            {
                return _Address;
            }
            catch (Exception ex)
            {
                Program.WriteToLogFile(
                    "DALVOTEC_TCPClient.ToString threw exception: " + ex,
                    System.Diagnostics.EventLogEntryType.Error);
                return base.ToString();
            }
        }

        /// <summary>
        /// Duplicates are ignored, so each address appears once; RemoveUnicastIP likewise does
        /// nothing for an absent address.
        /// </summary>
        public void AddUnicastIP(string ip)
        {
            if (_unicastIPs.Contains(ip))
            {
                return;
            }

            _unicastIPs.Add(ip);
        }

        public void RemoveUnicastIP(string ip)
        {
            if (!_unicastIPs.Contains(ip))
            {
                return;
            }

            _unicastIPs.Remove(ip);
        }
        #endregion Methods


        #region Private Methods

        private void BeginRead()
        {
            try
            {
                if (_Socket != null)
                {
                    // The TcpClient is passed as the async state so OnDataReceived ends the read
                    // on that client even after _Socket has been set to null.
                    _Socket.GetStream().BeginRead(_Buffer, 0, _BufferSize, OnDataReceived, _Socket);
                }
            }
            catch (Exception e)
            {
                Program.WriteToLogFile(
                    ToString() + "(DALVOTEC_TCPClient).BeginRead threw exception " + e + ". Closing.",
                    System.Diagnostics.EventLogEntryType.Error);
                Close();
            }
        }

        private void OnDataReceived(IAsyncResult ar)
        {
            var localSocket = (TcpClient)ar.AsyncState;

            try
            {
                // EndRead returns the byte count; for example, 100 bytes yields a 100-byte array
                // filled from the first 100 bytes of _Buffer.
                var size = localSocket.GetStream().EndRead(ar);

                var recvBuffer = new byte[size];

                if (recvBuffer.Length != 0)
                {
                    Program.WriteToLogFile(ToString() + "(DALVOTEC_TCPClient).OnDataReceived called",
                    System.Diagnostics.EventLogEntryType.Information);

                    System.Buffer.BlockCopy(_Buffer, 0, recvBuffer, 0, size);

                    if (DataReceived != null)
                        DataReceived(_Address, recvBuffer);

                    _TrafficTime = new DateTime(DateTime.Now.Ticks);
                }
                else
                {
                    //Zero length reads mean the client closed the connection
                    Close();
                    return;
                }

                // Each completed read starts the next, keeping one read pending; an
                // ObjectDisposedException, as after Close, ends the chain silently.
                BeginRead();
            }
            catch (ObjectDisposedException)
            {

            }
            catch (Exception e)
            {
                Program.WriteToLogFile(ToString() + "(DALVOTEC_TCPClient).OnDataReceived threw exception " + e.Message + ". Closing.",
                    System.Diagnostics.EventLogEntryType.Error);

                Close();
            }
        }


        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping the timer keeps a slow handler from overlapping the next tick; the timer
            // restarts only if the connection stays open.
            _Timer.Stop();
            DateTime now = DateTime.Now;
            DateTime trafficTime = _TrafficTime;
            long diff = now.Ticks - trafficTime.Ticks;
            TimeSpan compare = new TimeSpan(diff);

            // With a 30 s tick, a connection whose last traffic was at time T is closed at the
            // first tick at or after T plus 5 minutes, so after between 5 and about 5.5 minutes of
            // silence.
            if (compare.TotalMinutes >= 5)
            {
                Program.WriteToLogFile(
                    String.Format("{0} has not responded in {1} minutes. Closing connection.",
                                  ToString(), compare.TotalMinutes),
                                  System.Diagnostics.EventLogEntryType.Warning);
                Close();
            }
            else
            {
                _Timer.Start();
            }
        }
        #endregion Private Methods
    }
}
