/*
 * Keeps a TCP connection to one device at a given host and port, reads its status data
 * asynchronously and raises DataReceived with each received chunk tagged as status data.
 * ConnectToDevice only starts the connection; OnConnect completes it, marks the handler connected
 * and starts a read loop in which OnDataReceived arms the next read into the one shared buffer.
 * Failures and 100 empty reads in a row are reported through the same event with a
 * DeviceDisconnected status and a message text as data, and close the connection.
 */
using System;
using System.Text;
using System.Net.Sockets;

using static CalsaFen.C1LocatorCommon;
using static BrilaTor.DataTunnelCommon;


namespace BrilaTor
{
    /// <summary>
    /// Class to handle a TiMps TCP Status data
    /// </summary>
    internal class TimpStatusHandler
    {
        #region private properties
        /// <summary>
        /// Used both as the host passed to BeginConnect and as the connection string reported with
        /// every event.
        /// </summary>
        private string _Address;
        private TcpClient _Client;
        private bool _Connected;
        private int _Port;
        private uint _ZeroDataCount;
        /// <summary>
        /// Stream of the connection being read now; a failing read is compared against it to tell
        /// the current connection from one already replaced.
        /// </summary>
        private NetworkStream _Stream;

        /// <summary>
        /// One receive buffer reused by every read; only one read is outstanding at a time, and
        /// HandleData copies each chunk out before the next read is armed.
        /// </summary>
        private byte[] _Buffer = new byte[8192];//8k data
        #endregion

        #region events
        public event DataReceivedDelegate DataReceived;
        #endregion
        #region public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public TimpStatusHandler(string connectionString, int port)
        {
            _Address = connectionString;
            _Port = port;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~TimpStatusHandler()
        {
            DisconnectFromDevice();
        }

        /// <summary>
        /// Whether or not its connected
        /// </summary>
        public bool Connected { get { return _Connected; } }

        /// <summary>
        /// Connect to device
        /// </summary>
        public void ConnectToDevice()
        {
            if (_Client != null)
            {
                _Client.Close();
                _Client = null;
            }
            _ZeroDataCount = 0; //resetting data shield measurer
            _Stream = null;
            _Client = new TcpClient();
            // Returns before the connection exists; Connected is set true only when OnConnect
            // completes, so a SendStatus right after can still report DeviceDisconnected.
            _Client.BeginConnect(_Address, _Port, OnConnect, _Client);
        }

        /// <summary>
        /// Disconnect from device
        /// </summary>
        public void DisconnectFromDevice()
        {
            if (_Client != null)
            {
                _Client.Close();
                _Client = null;
            }
            // Cleared even when no client was held, so Connected is false after any call.
            _Connected = false;
        }

        /// <summary>
        /// Sends data to Timp
        /// </summary>
        /// <param name="data">Any data for TiMP Status</param>
        public EStatusValue SendStatus(byte[] data)
        {
            var sendStatus = EStatusValue.DeviceDisconnected;
            if (_Connected)
            {
                try
                {
                    // Writes synchronously on the caller's thread; MessagePending means the bytes
                    // went to the stream, not that the device answered.
                    _Client.GetStream().Write(data, 0, data.Length);
                    sendStatus = EStatusValue.MessagePending;
                }
                catch (Exception ex)
                {
                    Slf.LoggerService.GetLogger().Error("[TimpStatusHandler][SendStatus] Error {0} ", ex.ToString());
                    sendStatus = EStatusValue.DataSendFailed;
                }
            }
            return sendStatus;
        }
        #endregion
        #region private methods
        /// <summary>
        /// Callback for connection in Async
        /// </summary>
        private void OnConnect(IAsyncResult ar)
        {
            var client = ar.AsyncState as TcpClient;
            if (client != null)
            {
                try
                {
                    // EndConnect throws when the attempt failed, so the catch reports the failure
                    // with the exception message as UTF-8 data.
                    client.EndConnect(ar);
                    _Connected = true;
                    _Stream = client.GetStream();
                    client.GetStream().BeginRead(_Buffer, 0, _Buffer.Length, OnDataReceived, client.GetStream());
                }
                catch (Exception ex)
                {
                    Slf.LoggerService.GetLogger().Error("[TimpStatusHandler][OnConnect] Error {0} ", ex.ToString());
                    SendMessageUp(EDeviceType.TimpMeter, EStatusValue.DeviceDisconnected, Encoding.UTF8.GetBytes(ex.Message));
                    _Connected = false;
                }
            }
        }

        /// <summary>
        /// Callback for data received handling
        /// </summary>
        private void OnDataReceived(IAsyncResult ar)
        {
            var stream = ar.AsyncState as NetworkStream;
            if (stream != null)
            {
                try
                {
                    // Zero bytes does not end the loop by itself; it only counts toward the limit
                    // below.
                    int bytesReceived = stream.EndRead(ar);
                    if (bytesReceived > 0)
                    {
                        _ZeroDataCount = 0;
                        HandleData(EDeviceType.TimpMeter, bytesReceived, EStatusValue.Success);
                    }
                    else
                    {
                        _ZeroDataCount++;
                    }

                    // Example: after 99 empty reads in a row the read is armed again; the 100th
                    // makes the count 100, so "Device not responding" is reported and the
                    // connection closed.
                    if (_ZeroDataCount < 100)
                    {
                        _Client.GetStream().BeginRead(_Buffer, 0, _Buffer.Length, OnDataReceived, _Client.GetStream());
                    }
                    else
                    {
                        SendMessageUp(EDeviceType.TimpMeter, EStatusValue.DeviceDisconnected, Encoding.UTF8.GetBytes("Device not responding"));
                        DisconnectFromDevice();
                    }
                }
                catch (Exception ex)
                {
                    Slf.LoggerService.GetLogger().Error("[TompstatusHandler][OnDataReceived] Error {0} ", ex.ToString());
                    // After a reconnect, _Stream is null or the new stream, so a failing read from
                    // the replaced stream is only logged and leaves the new connection alone.
                    if (stream == _Stream)
                    {
                        DisconnectFromDevice();
                        SendMessageUp(EDeviceType.TimpMeter, EStatusValue.DeviceDisconnected, Encoding.UTF8.GetBytes(ex.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Handles the data sending
        /// </summary>
        /// <param name="bytesReceived"></param>
        private void HandleData(EDeviceType devType, int bytesReceived, EStatusValue status)
        {
            // Copies the whole buffer, then truncates to the received length, e.g. 300 received
            // bytes give a 300-byte array the next read cannot change.
            var data = new byte[_Buffer.Length];
            _Buffer.CopyTo(data, 0);
            Array.Resize(ref data, bytesReceived);
            SendMessageUp(devType, status, data);
        }

        /// <summary>
        /// Sends message up to the main DataTunnleController
        /// </summary>
        /// <param name="status"></param>
        /// <param name="data"></param>
        private void SendMessageUp(EDeviceType devType, EStatusValue status, byte[] data)
        {
            // With no subscribers the data is dropped; every event here is tagged
            // EDataType.Status.
            if (DataReceived != null)
                DataReceived(_Address, devType, status, EDataType.Status, data);
        }
        #endregion
    }
}
