using System;
using System.Configuration;
using System.Text;
using System.Threading;
using LocatorUtils;
using LocatorUtils.ConfigSections;
using Slf;

namespace BrilaTor
{
    /// <summary>
    /// Tunnel to a TIMP unit (Telvevan, Jordanelle, Ontario) reached by address and port, over the
    /// TIMP channel handlers. Connect opens the command channel and sends the connect data on it;
    /// firmware, status and meter data each open their own channel to the same address and port
    /// the first time they are sent. What a channel receives goes up through DataReceived, and a
    /// channel that loses its device also raises DeviceDisconnected.
    /// </summary>
    internal class TelvevanDeviceTunnel : IDevTunnel
    {
        /// <summary>
        /// How long a TCP channel is given to come up.
        /// </summary>
        private const int ChannelConnectTimeoutMs = 5000;

        private readonly string _Address;
        private readonly int _Port;
        private readonly byte[] _ConnectData;
        private readonly ILogger _logger;
        private readonly TimpDeviceTunnelSettings _settings;

        private TimpCommandHandler _CommandHandler;
        private TimpFirmwareHandler _FirmwareHandler;
        private TimpStatusHandler _StatusHandler;
        private TimpMeterHandler _MeterHandler;
        private volatile bool _ChannelLost;

        public TelvevanDeviceTunnel(string address, int port, byte[] connectData)
        {
            _Address = address;
            _Port = port;
            _ConnectData = connectData;
            ConnectionString = address + ":" + port;
            _logger = LoggerService.GetLogger("network.telvevantunnel");

            try
            {
                _settings = ConfigurationManager.GetSection("TimpDeviceTunnelSettings") as TimpDeviceTunnelSettings;
            }
            catch (ConfigurationException ce)
            {
                _logger.Error("[TelvevanDeviceTunnel][TelvevanDeviceTunnel] Error {0} ", ce.ToString());
            }
        }

        public string ConnectionString { get; set; }

        public event DataTunnelCommon.DataReceivedDelegate DataReceived;
        public event DataTunnelCommon.DisconnectedDelegate DeviceDisconnected;

        public DataTunnelCommon.EStatusValue Connect()
        {
            CloseChannels();
            _ChannelLost = false;

            _CommandHandler = new TimpCommandHandler(_Address, _Port);
            _CommandHandler.DataReceived += Channel_DataReceived;
            _CommandHandler.ConnectToDevice();
            if (!WaitForChannel(() => _CommandHandler != null && _CommandHandler.Connected))
            {
                return DataTunnelCommon.EStatusValue.ConnectionFailure;
            }

            if (_ConnectData != null && _ConnectData.Length > 0)
            {
                LogBuffer("sending", _ConnectData);
                if (_CommandHandler.SendCommand(_ConnectData) != DataTunnelCommon.EStatusValue.MessagePending)
                {
                    return DataTunnelCommon.EStatusValue.ConnectionFailure;
                }
            }
            return DataTunnelCommon.EStatusValue.Success;
        }

        public DataTunnelCommon.EStatusValue Disconnect()
        {
            CloseChannels();
            if (DeviceDisconnected != null) DeviceDisconnected("Disconnected");
            return DataTunnelCommon.EStatusValue.Success;
        }

        public DataTunnelCommon.EStatusValue SendMessage(DataTunnelCommon.EDataType dataType, byte[] data)
        {
            LogBuffer("sending", data);
            switch (dataType)
            {
                case DataTunnelCommon.EDataType.Firmware:
                    if (_FirmwareHandler == null)
                    {
                        _FirmwareHandler = new TimpFirmwareHandler(_Address, _Port);
                        _FirmwareHandler.DataReceived += Channel_DataReceived;
                        _FirmwareHandler.ConnectToDevice();
                        WaitForChannel(() => _FirmwareHandler != null && _FirmwareHandler.Connected);
                    }
                    return _FirmwareHandler.SendFirmware(data);

                case DataTunnelCommon.EDataType.Status:
                    if (_StatusHandler == null)
                    {
                        _StatusHandler = new TimpStatusHandler(_Address, _Port);
                        _StatusHandler.DataReceived += Channel_DataReceived;
                        _StatusHandler.ConnectToDevice();
                        WaitForChannel(() => _StatusHandler != null && _StatusHandler.Connected);
                    }
                    return _StatusHandler.SendStatus(data);

                case DataTunnelCommon.EDataType.Meter:
                    if (_MeterHandler == null)
                    {
                        _MeterHandler = new TimpMeterHandler(_Address, _Port);
                        _MeterHandler.DataReceived += Channel_DataReceived;
                        _MeterHandler.ConnectToDevice();
                    }
                    return _MeterHandler.SendMeter(data);

                default:
                    if (_CommandHandler == null)
                    {
                        return DataTunnelCommon.EStatusValue.DeviceDisconnected;
                    }
                    return _CommandHandler.SendCommand(data);
            }
        }

        /// <summary>
        /// Text version of SendMessage: the message goes as its UTF-8 bytes.
        /// </summary>
        public DataTunnelCommon.EStatusValue SendMessage(DataTunnelCommon.EDataType dataType, string message)
        {
            return SendMessage(dataType, Encoding.UTF8.GetBytes(message));
        }

        /// <summary>
        /// Waits until the channel is up, or one of the channels has reported its device lost, or
        /// the time is over.
        /// </summary>
        private bool WaitForChannel(Func<bool> connected)
        {
            return SpinWait.SpinUntil(() => connected() || _ChannelLost, ChannelConnectTimeoutMs) && connected();
        }

        private void CloseChannels()
        {
            if (_CommandHandler != null)
            {
                _CommandHandler.DataReceived -= Channel_DataReceived;
                _CommandHandler.DisconnectFromDevice();
                _CommandHandler = null;
            }
            if (_FirmwareHandler != null)
            {
                _FirmwareHandler.DataReceived -= Channel_DataReceived;
                _FirmwareHandler.DisconnectFromDevice();
                _FirmwareHandler = null;
            }
            if (_StatusHandler != null)
            {
                _StatusHandler.DataReceived -= Channel_DataReceived;
                _StatusHandler.DisconnectFromDevice();
                _StatusHandler = null;
            }
            if (_MeterHandler != null)
            {
                _MeterHandler.DataReceived -= Channel_DataReceived;
                _MeterHandler.DisconnectFromDevice();
                _MeterHandler = null;
            }
        }

        private void Channel_DataReceived(string connectionString, CalsaFen.C1LocatorCommon.EDeviceType devType, DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType, byte[] data)
        {
            LogBuffer("received", data);
            if (DataReceived != null)
            {
                DataReceived(ConnectionString, devType, status, dataType, data);
            }

            if (status == DataTunnelCommon.EStatusValue.DeviceDisconnected)
            {
                _ChannelLost = true;
                if (DeviceDisconnected != null) DeviceDisconnected(Encoding.UTF8.GetString(data));
            }
        }

        private void LogBuffer(string direction, byte[] data)
        {
            if (_settings != null && _settings.LogTCPBuffers)
            {
                _logger.Debug("[TelvevanDeviceTunnel] {0} {1}: {2}", ConnectionString, direction, Fast.ToHexString(data));
            }
        }
    }
}
