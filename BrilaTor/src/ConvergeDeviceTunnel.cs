/*
 * Keeps one TCP connection to a Converge device, logs in by answering its text prompts, and then
 * passes raw bytes both ways. Connect starts an asynchronous connect. When it completes, OnConnect
 * arms a receive loop on the shared 256-byte buffer. Each chunk received is raised through
 * DataReceived and, until login finishes, scanned for prompts that queue the user name, password
 * and binary-mode command. Outgoing data goes through SendMessage into a synchronized queue
 * drained by one background thread, which reconnects when the socket is down and waits on
 * _ConnectDone for the attempt to finish. Disconnect closes the socket, clears the login flag and
 * always raises DeviceDisconnected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections;
using CalsaFen;
using RmrProtocol_V10;
using Slf;

namespace BrilaTor
{
    public class ConvergeDeviceTunnel : IDevTunnel
    {
        #region Variables: Private

        /// <summary>
        /// Must be an IP address literal, since Connect parses it with IPAddress.Parse; it is also
        /// passed as the source in DataReceived.
        /// </summary>
        private string _ConnectionString = string.Empty;
        /// <summary>
        /// Remote port for the connection, and also the local port that BindSocket binds to.
        /// </summary>
        private int _Port;
        private Socket _Socket;
        /// <summary>
        /// False until the device reports binary mode; while false, each received chunk is scanned
        /// for login prompts. Disconnect resets it.
        /// </summary>
        private bool _LoginComplete;
        private string _UserName = string.Empty;
        private string _Password = string.Empty;
        /// <summary>
        /// Single receive buffer shared by every BeginReceive, so one received chunk is at most 256
        /// bytes; each read is copied out by GetByteArrayData before the next receive is armed.
        /// </summary>
        private byte[] _Buffer = new byte[256];
        /// <summary>
        /// Null when no sender thread is running; StartThread creates one only when null, and
        /// QueueThread clears it on exit.
        /// </summary>
        private Thread _QueueThread;
        /// <summary>
        /// Byte arrays waiting to be sent, in FIFO order; enqueues and dequeues are done under
        /// SyncRoot.
        /// </summary>
        private Queue _CommandQueue = new Queue();
        /// <summary>
        /// Signaled whenever no connect attempt is pending, and starts signaled so waiting on it
        /// without a connect does not block; Connect resets it, and OnConnect or Connect's failure
        /// path sets it again.
        /// </summary>
        private ManualResetEvent _ConnectDone = new ManualResetEvent(true);

        #endregion

        #region Constructor/Destructor
        
        /// <summary>
        /// Only stores the settings; no socket is opened until Connect or the first queued send.
        /// </summary>
        public ConvergeDeviceTunnel(string connectionString, int port, string userName, string password)
        {
            _ConnectionString = connectionString;
            _Port = port;
            _UserName = userName;
            _Password = password;
        }

        /// <summary>
        /// When the object is finalized, closes the socket if still connected and raises
        /// DeviceDisconnected.
        /// </summary>
        ~ConvergeDeviceTunnel()
        {
            Disconnect();
        }

        #endregion

        #region Properties : Public

        public bool Connected
        {
            get
            {
                return _Socket != null && _Socket.Connected;
            }
        }
       
        public string ConnectionString
        {
          get {return _ConnectionString;}
          set { _ConnectionString = value;}
        }
        
        #endregion

        #region Events : Public

        public event DataTunnelCommon.DataReceivedDelegate DataReceived;
        public event DataTunnelCommon.DisconnectedDelegate DeviceDisconnected;

        #endregion

        #region Methods : Public

        #region Connect
        /// <summary>
        /// Returns ConnectionPending at once; the outcome arrives later in OnConnect, where a
        /// failure is reported through DeviceDisconnected. A synchronous failure, such as a
        /// ConnectionString that is not an IP address, is logged, sets _ConnectDone so a waiting
        /// queue thread is released, and is rethrown wrapped in a new exception.
        /// </summary>
        public DataTunnelCommon.EStatusValue Connect()
        {
            DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.ConnectionPending;

            try
            {
                //  Should disconnect any previous socket
                if (_Socket != null && _Socket.Connected)
                {
                    // Disconnect also raises DeviceDisconnected here.
                    Disconnect();
                }
                else if (_Socket != null)
                {
                    // A socket that exists but is not connected is closed without raising the
                    // event.
                    _Socket.Close();
                }
                //  Create a new instance of the Socket class.
                _Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                //  Create the endpoint for the server using the given address and port combination.
                IPEndPoint epServer = new IPEndPoint(IPAddress.Parse(_ConnectionString), _Port);

                AsyncCallback callbackConnect = new AsyncCallback(OnConnect);

                //  Bind the socket to the proper network card.
                BindSocket(epServer);

                //  Start the aysnchronous data sending process
                _ConnectDone.Reset();
                // The socket itself is the async state, so OnConnect can tell whether the
                // completion belongs to the current _Socket or to one replaced by a later Connect.
                _Socket.BeginConnect(epServer, callbackConnect, _Socket);
            }
            catch (Exception ex)
            {
              LoggerService.GetLogger().Error("[ConvergeDeviceTunnel][EStatusValue] Error {0} ", ex.ToString());                
              _ConnectDone.Set();
              throw new Exception(string.Format("Converge Connect failed! Error = {0}", ex.Message));
            }
            return status;
        }
        /// <summary>
        /// Completes the connect and arms the first receive; errors are logged and, only for the
        /// current socket, reported through DeviceDisconnected.
        /// </summary>
        private void OnConnect(IAsyncResult ar)
        {
            Socket sock = ar.AsyncState as Socket;

            if (sock != null || !sock.Connected)
            {
                try
                {
                    //  Complete the connection
                    sock.EndConnect(ar);

                    SetupReceiveCallback(sock);
                }
                catch (Exception ex)
                {
                  LoggerService.GetLogger().Error("[ConvergeDeviceTunnel][OnConnect] Error {0} ", ex.ToString());                
                  if (sock == _Socket && DeviceDisconnected != null) DeviceDisconnected(string.Format("Converge error during Connect! {0}", ex.Message));
                }
                finally
                {
                    // Only the current socket releases _ConnectDone, so a late completion from a
                    // replaced socket cannot end a wait on the newer attempt.
                    if (sock == _Socket) _ConnectDone.Set();
                }
            }
            else
            {
                throw new Exception("Converge socket is null or socket is not previously connected.");
            }
        }
        /// <summary>
        /// Starts one asynchronous read into _Buffer; OnReceivedData calls this again after each
        /// chunk, which forms the receive loop. A failure is logged and rethrown wrapped.
        /// </summary>
        private void SetupReceiveCallback(Socket sock)
        {
            try
            {
                AsyncCallback recieveData;

                recieveData = new AsyncCallback(OnReceivedData);
                sock.BeginReceive(_Buffer, 0, _Buffer.Length, SocketFlags.None, recieveData, sock);
            }
            catch (Exception ex)
            {
              LoggerService.GetLogger().Error("[ConvergeDeviceTunnel][SetupReceiveCallback] Error {0} ", ex.ToString());                            
              throw new Exception(string.Format("Converge Setup Receive Callback failed! Error = {0}", ex.Message));
            }
        }
        #endregion
        #region Disconnect

        /// <summary>
        /// Shutdown, a 10 ms pause, then Close, done only while connected. DeviceDisconnected is
        /// raised and Success returned in every case, even when nothing was connected.
        /// </summary>
        public DataTunnelCommon.EStatusValue Disconnect()
        {
            if (_Socket != null && _Socket.Connected)
            {
                _Socket.Shutdown(SocketShutdown.Both);

                Thread.Sleep(10);

                //  Close the socket.
                _Socket.Close();
                _LoginComplete = false;
            }
            if (DeviceDisconnected != null) DeviceDisconnected("Disconnected");
            return DataTunnelCommon.EStatusValue.Success;
        }

        #endregion
        #region SendMessage
        /// <summary>
        /// dataType is not used; the bytes are queued as given and sent later by the queue thread,
        /// so the call returns MessagePending without waiting for the send or for a connection.
        /// </summary>
        public DataTunnelCommon.EStatusValue SendMessage(DataTunnelCommon.EDataType dataType, byte[] data) 
        {

          lock ((_CommandQueue.SyncRoot))
          {
            _CommandQueue.Enqueue(data);
          }

          StartThread();
          return DataTunnelCommon.EStatusValue.MessagePending;
        }
        /// <summary>
        /// The string gets a trailing CR LF and character substitution before queuing.
        /// </summary>
        public DataTunnelCommon.EStatusValue SendMessage(DataTunnelCommon.EDataType dataType, string message)
        {
            byte[] bData = ConvertStringToByteArray(message);
            return SendMessage(dataType, bData);
        }
        #endregion
        #endregion

        #region Methods : Private
        private void RaiseBinarySocketMessageReceived(string connectionString, C1LocatorCommon.EDeviceType devType, 
                                                        DataTunnelCommon.EStatusValue status, 
                                                        DataTunnelCommon.EDataType dataType, byte[] data)
        {
            if (DataReceived != null)
            {
                DataReceived(connectionString, devType, status, dataType, data);
            }
        }
        #endregion

        #region Methods : Private
        /// <summary>
        /// Appends "|^", encodes as ASCII, then turns every '|' into 13 (CR) and every '^' into 10
        /// (LF), including any in the message itself. Example: "ab" becomes "ab|^", bytes 97 98 124
        /// 94, then 97 98 13 10. ASCII encoding turns non-ASCII characters into '?'.
        /// </summary>
        private byte[] ConvertStringToByteArray(string message)
        {
            message += "|^";
            byte[] bData = Encoding.ASCII.GetBytes(message);

            //  Replace all the chars '|' with 13 and '^' with 10 for each of the array elements in bData 
            for (int i = 0; i < bData.Length; i++)
            {
                const byte cByte10 = 10;
                const byte cByte13 = 13;
                string digitPoundChar = Encoding.ASCII.GetString(bData, i, 1);
                if (digitPoundChar == "|") bData[i] = cByte13;
                if (digitPoundChar == "^") bData[i] = cByte10;
            }

            return bData;
        }
        /// <summary>
        /// Copies the first nBytesRec bytes of _Buffer into a new array, so the data handed out is
        /// not overwritten by the next receive.
        /// </summary>
        private byte[] GetByteArrayData (int nBytesRec)
        {
            byte[] bData = new byte[nBytesRec];
            Array.Copy(_Buffer, bData, nBytesRec);
            return bData;
        }

        /// <summary>
        /// Picks the local card whose address matches the server address up to the first '.' found
        /// at or after index 4; with a three-digit first part, for example, that prefix is the
        /// first two parts. The socket is bound to that card and _Port. If no card matches, the
        /// socket stays unbound; a bind failure is only logged, and the connect still goes ahead.
        /// </summary>
        void BindSocket(IPEndPoint epServer)
        {
            List<IPAddress> ipAddrList = DataTunnelCommon.GetNetworkCards();
            int cardIndex = -1;
            string ipAddr = epServer.Address.ToString();
            ipAddr = ipAddr.Substring(0, ipAddr.IndexOf('.', 4));
            for (int i = 0; i < ipAddrList.Count; i++)
            {
                string cardAddr = ipAddrList[i].ToString();
                cardAddr = cardAddr.Substring(0, cardAddr.IndexOf('.', 4));
                if (ipAddr == cardAddr)
                {
                    cardIndex = i;
                    break;
                }
            }
            if (cardIndex != -1)
            {
                try
                {
                    _Socket.Bind(new IPEndPoint(ipAddrList[cardIndex], _Port));
                }
                catch (Exception ex)
                {
                  LoggerService.GetLogger().Error("[ConvergeDeviceTunnel][BindSocket] Error {0} ", ex.ToString());                                  
                }
            }
        }
        #endregion

        #region Events : Handling
        /// <summary>
        /// Looks for known prompt texts in one received chunk and answers them, and several checks
        /// can match the same chunk. Replies are queued through SendMessage, so each goes out as a
        /// CR LF-terminated line. Seeing "Binary Mode Engaged" sets _LoginComplete, which ends the
        /// scanning.
        /// </summary>
        private void CompleteLoginProcedure(byte[] bData)
        {
            //  Send one of the strings based on incoming message
            string message = Encoding.ASCII.GetString(bData);
            if (message.Contains("user:"))
            {
                this.SendUserName();
            }
            if (message.Contains("pass:"))
            {
                this.SendPassword();
            }
            if (message.Contains("Level: Administrator"))
            {
                this.SendBinaryMode();
            }
            if (message.Contains("Binary Mode Engaged"))
            {
                _LoginComplete = true;
            }
            // Failure replies disconnect and then throw; OnReceivedData catches and logs the
            // exception.
            if (message.Contains("Invalid"))
            {
                this.NotifyLoginFailed();
            }
            if (message.Contains("Too many connections"))
            {
                this.NotifyTooManyConnections();
            }
        }
        private void NotifyLoginFailed()
        {
            this.Disconnect();
            throw new Exception("Converge Login process failed. Disconnecting.");
        }
        private void NotifyTooManyConnections()
        {
            this.Disconnect();
            throw new Exception("Converge, too many connections were reported. Disconnecting.");
        }
        /// <summary>
        /// Completion handler of the receive loop. A chunk is raised to DataReceived before the
        /// next read is armed and before login scanning, so subscribers also see the login prompts.
        /// A zero-byte read means the peer closed the connection, which leads to Disconnect and a
        /// log entry. Exceptions are logged here; a failure before SetupReceiveCallback leaves no
        /// new read armed.
        /// </summary>
        private void OnReceivedData(IAsyncResult ar)
        {
            bool disconnected = false;
            EndPoint deviceEndPoint = null;

            Socket sock = ar.AsyncState as Socket;
            if (sock != null && sock.Connected)
            {
                //  Complete this read and start another immediately
                try
                {
                    int nBytesRec = sock.EndReceive(ar);

                    if (nBytesRec > 0)
                    {
                        byte[] bData = this.GetByteArrayData (nBytesRec);
                        RaiseBinarySocketMessageReceived(_ConnectionString, C1LocatorCommon.EDeviceType.Converge, DataTunnelCommon.EStatusValue.Success,
                                                          DataTunnelCommon.EDataType.Command, bData);
                        //  Setup to receive more data
                        SetupReceiveCallback(sock);
                        if (!_LoginComplete)
                        {
                            this.CompleteLoginProcedure(bData);
                        }
                    }
                    else
                    {
                        // Read before Disconnect, which closes the socket.
                        deviceEndPoint = sock.RemoteEndPoint;
                        Disconnect();
                        disconnected = true;
                    }
                }
                catch (Exception ex)
                {
                  LoggerService.GetLogger().Error("[ConvergeDeviceTunnel][OnRecievedData] Error {0} ", ex.ToString());                                                    
                }
                if (disconnected)
                {
                    LoggerService.GetLogger().Error("[ConvergeDeviceTunnel][OnRecievedData] Client {0} disconnected.", Convert.ToString(deviceEndPoint));
                }
            }
        }
        /// <summary>
        /// Runs on the background thread and drains _CommandQueue until it is empty. When the
        /// socket is down, the item goes back at the tail, a connect is started and the thread
        /// waits on _ConnectDone; if still unconnected, the thread exits and leaves the items
        /// queued for the next StartThread. A failed send also puts the item back at the tail, so
        /// order can change after a failure.
        /// </summary>
        private void QueueThread()
        {
            while (_CommandQueue.Count != 0)
            {
                byte[] bData = null;

                lock ((_CommandQueue.SyncRoot))
                {
                    bData = (byte[])_CommandQueue.Dequeue();
                }

                if (_Socket == null || !_Socket.Connected)
                {
                    lock ((_CommandQueue.SyncRoot))
                    {
                        _CommandQueue.Enqueue(bData);
                    }

                    Connect();
                    _ConnectDone.WaitOne();
                    if (_Socket == null || !_Socket.Connected)
                    {
                        break;
                    }
                }
                else
                {
                    try
                    {
                        // This is a blocking call.
                        _Socket.Send(bData, bData.Length, SocketFlags.None);

                    }
                    catch (Exception ex)
                    {
                      LoggerService.GetLogger().Error("[ConvergeDeviceTunnel][QueueThread] Error {0} ", ex.ToString());                                                                          
                        lock ((_CommandQueue.SyncRoot))
                        {
                            _CommandQueue.Enqueue(bData);
                        }
                    }
                }
            }
            // Clearing this lets the next SendMessage start a new thread.
            _QueueThread = null;
        }
        private void SendBinaryMode()
        {
            // The leading "|^" also becomes CR LF, so the device receives an empty line before
            // BinaryMode.
            this.SendMessage(DataTunnelCommon.EDataType.Command, "|^BinaryMode");
        }
        private void SendPassword()
        {
            this.SendMessage(DataTunnelCommon.EDataType.Command, _Password);
        }
        private void SendUserName()
        {
            this.SendMessage(DataTunnelCommon.EDataType.Command, _UserName);
        }
        /// <summary>
        /// Starts the sender thread only when none is recorded in _QueueThread.
        /// </summary>
        private void StartThread()
        {
            if (_QueueThread == null)
            {
                ThreadStart thisThreadStart = new ThreadStart(QueueThread);
                _QueueThread = new Thread(thisThreadStart);
                _QueueThread.Name = "ConvergeQueueThread";
                _QueueThread.Priority = ThreadPriority.Normal;
                _QueueThread.Start();
            }
        }

        #endregion
    }
}
