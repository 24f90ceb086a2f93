using System;
using System.Net.Sockets;
using System.Text;
using System.Net;

using static BrilaTor.DataTunnelCommon;

using static CalsaFen.C1LocatorCommon;

namespace BrilaTor
{
    /// <summary>
    /// A class to handle the tunnelling of meter data for TiMP devices.
    /// </summary>
    public class TimpMeterHandler
    {
        #region private properties
        private string _Address;
        private UdpClient _Client;
        private bool _Connected;
        private int _Port;
        private uint _ZeroDataCount;

        /// <summary>
        /// Starts at 8192 bytes, but the receive callback replaces it with the datagram array
        /// returned by EndReceive, so its length is whatever arrived last.
        /// </summary>
        private byte[] _Buffer = new byte[8192];//8k data

        /// <summary>
        /// Carries the client and remote endpoint through BeginReceive so the callback can call
        /// EndReceive and re-arm without reading fields.
        /// </summary>
        private struct UdpState
        {
            public UdpClient u;
            public IPEndPoint e;
        };
        #endregion

        #region events
        public event DataReceivedDelegate DataReceived;
        #endregion
        #region public methods
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="connectionString">IP address of the TiMP device</param>
        /// <param name="port">Meter UDP port in TiMP</param>
        public TimpMeterHandler(string connectionString, int port)
        {
            _Address = connectionString;
            _Port = port;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~TimpMeterHandler()
        {
            DisconnectFromDevice();
        }

        /// <summary>
        /// Whether or not its connected
        /// </summary>
        public bool Connected { get { return _Connected; } }

        /// <summary>
        /// Connect
        /// </summary>
        public void ConnectToDevice()
        {
            if (_Client != null)
            {
                _Client.Close();
                _Client = null;
            }

            try
            {
                // Consecutive empty receives are counted against a limit of 100; restarting at
                // zero gives a new connection the full allowance.
                _ZeroDataCount = 0; //resetting data shield measurer

                _Client = new UdpClient();

                var connectionInfo = new UdpState();
                connectionInfo.u = _Client;
                connectionInfo.e = new IPEndPoint(IPAddress.Parse(_Address), _Port);
                // Connecting the UdpClient fixes the default remote endpoint, so SendMeter can use
                // Send without an address.
                _Client.Connect(connectionInfo.e); //UDP doesn't actually make any connections but this sets up the wiring so we can
                                                  //use Send instead of SendTo
                _Connected = true;
                // Connected is set before the first receive is posted so a callback that fails at
                // once can set it back to false.
                _Client.BeginReceive(OnReceiveData, connectionInfo);

            }
            catch (Exception ex)
            {
                Slf.LoggerService.GetLogger().Error("[TimpMeterHandler][ConnectToDevice] Error {0} ", ex.ToString());
                // A bad address or socket failure is reported to listeners as DeviceDisconnected,
                // with the exception message as the payload.
                HandleData(EDeviceType.TimpMeter, EStatusValue.DeviceDisconnected, Encoding.UTF8.GetBytes(ex.Message));
                _Connected = false;
            }
        }

        /// <summary>
        /// Disconnect
        /// </summary>
        public void DisconnectFromDevice()
        {
            // Safe to call repeatedly; only the first call after a connect closes the client.
            if (_Client != null)
            {
                _Client.Close();
                _Client = null;
                _Connected = false;
            }
        }

        /// <summary>
        /// About as useful as UDP for sending metering data to, but still here for completion's sake
        /// </summary>
        /// <param name="data">Metering data</param>
        public EStatusValue SendMeter(byte[] data)
        {
            // Not connected returns DeviceDisconnected without touching the client.
            var sendStatus = EStatusValue.DeviceDisconnected;
            if (_Connected)
            {
                try
                {
                    _Client.Send(data, data.Length);
                    // MessagePending only means the datagram was handed to the socket; UDP gives
                    // no delivery confirmation.
                    sendStatus = EStatusValue.MessagePending;
                }
                catch (Exception ex)
                {
                    Slf.LoggerService.GetLogger().Error("[TimpMeterHandler][SendMeter] Error {0} ", ex.ToString());
                    sendStatus = EStatusValue.DataSendFailed;
                }
            }

            return sendStatus;
        }
        #endregion
        #region private methods
        /// <summary>
        /// Called Asyncronously to handle the delivery of Meter data
        /// </summary>
        private void OnReceiveData(IAsyncResult ar)
        {
            UdpClient client = ((UdpState)(ar.AsyncState)).u;
            IPEndPoint e = ((UdpState)(ar.AsyncState)).e;

            if (client != null)
            {
                try
                {
                    // EndReceive returns a fresh array sized to the datagram, so listeners receive
                    // exactly the bytes sent.
                    _Buffer = client.EndReceive(ar, ref e);
                    if (_Buffer.Length > 0)
                    {
                        _ZeroDataCount = 0;
                        HandleData(EDeviceType.TimpMeter, EStatusValue.Success, _Buffer);
                    }
                    else
                    {
                        _ZeroDataCount++;
                    }

                    // After 100 empty datagrams in a row the device is reported as not responding
                    // and the socket is closed; any non-empty datagram resets the count.
                    if (_ZeroDataCount < 100)
                    {
                        // Re-arming goes through the _Client field, so a disconnect that nulled it
                        // lands in the catch below.
                        _Client.BeginReceive(OnReceiveData, (UdpState)(ar.AsyncState));
                    }
                    else
                    {
                        HandleData(EDeviceType.TimpMeter, EStatusValue.DeviceDisconnected, Encoding.UTF8.GetBytes("Device not responding"));
                        DisconnectFromDevice();
                    }
                }
                catch (Exception ex)
                {
                    Slf.LoggerService.GetLogger().Error("[TimpMeterHandler][OnRecieveData] Error {0} ", ex.ToString());
                    if (_Client != null && client != _Client)
                        return;
                    DisconnectFromDevice();
                    // Disconnect runs before the event so a listener that reconnects gets a fresh
                    // client.
                    HandleData(EDeviceType.TimpMeter, EStatusValue.DeviceDisconnected, Encoding.UTF8.GetBytes(ex.Message));
                }
            }
        }

        /// <summary>
        /// Passes the recieved data up to the main tunnel
        /// </summary>
        /// <param name="status">Success or not, contextual</param>
        /// <param name="data">Data being passed, only valid on Success</param>
        private void HandleData(EDeviceType devType, EStatusValue status, byte[] data)
        {
            // Every packet carries the device address and EDataType.Meter so the tunnel can route
            // it.
            if (DataReceived != null)
                DataReceived(_Address, devType, status, EDataType.Meter, data);
        }
        #endregion
    }
}
