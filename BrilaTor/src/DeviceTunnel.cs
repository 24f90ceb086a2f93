using System;
using CalsaFen;
using Slf;

namespace BrilaTor
{
    /**
    *  Simple class to broker between the data tunnel and a device specific tunnel
    */

    internal partial class DeviceTunnel : IDisposable
    {
        /// <summary>
        /// Makes Disconnect run its unsubscribe-and-clear step once, even when Dispose and an
        /// explicit disconnect overlap.
        /// </summary>
        private readonly object _tunnelLock = new object();
        protected ILogger _recvLogger;
        protected ILogger _sendLogger;

        private IDevTunnel _DevTunnel;
        private C1LocatorCommon.EDeviceType _DeviceType ;


        /*
        * Constructor
        */
        public DeviceTunnel()
        {
            _recvLogger = LoggerService.GetLogger("network.devicetunnel.recieve");
            _sendLogger = LoggerService.GetLogger("network.devicetunnel.send");
        }

        /*
        * Destructor
        */
        ~DeviceTunnel()
        {
            Dispose();
        }

        /*
        * Clean up all resources
        */
        public void Dispose()
        {
            Disconnect();
        }

        /*
        * Clean up all resources
        */
        void IDisposable.Dispose()
        {
            Dispose();
        }

        public event DataTunnelCommon.DataReceivedDelegate DataReceived;
        public event DataTunnelCommon.DisconnectedDelegate DeviceDisconnected;

        /*
        * Connect to the device using the tunnel that matches its type
        */
        public DataTunnelCommon.EStatusValue Connect(C1LocatorCommon.EDeviceType devType, string connectionString, byte[] data, string userName, string password)
        {
            DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.Success;

            // Set Device Type.
            _DeviceType = devType;

            // Telvevan, Jordanelle, Ontario, GreenRiver (EPP500) and Huddle units share one tunnel reached
            // by ip:port. Any other
            // type logs a warning and still returns Success with no inner tunnel, so SendCommand
            // then reports DeviceNotFound.
            switch (devType)
            {
                case (C1LocatorCommon.EDeviceType.Converge):
                    status = ConnectConverge(connectionString, userName, password);
                    break;
                case (C1LocatorCommon.EDeviceType.Interact):
                    status = ConnectInteract(connectionString, userName, password);
                    break;
                case ( C1LocatorCommon.EDeviceType.Telvevan ):
                case ( C1LocatorCommon.EDeviceType.Jordanelle):
                case (C1LocatorCommon.EDeviceType.Ontario):
                case (C1LocatorCommon.EDeviceType.GreenRiver):
                case (C1LocatorCommon.EDeviceType.Huddle):
                    status = ConnectTelvevan(connectionString, data);
                    break;
                default:
                    _sendLogger.Warn("[DeviceTunnel] No Device tunnel for device type {0}", devType);
                    break;
            }

            return status;
        }

        /*
        * Close the connection with the device tunnel
        */
         public DataTunnelCommon.EStatusValue Disconnect()
        {

            // DeviceDisconnected is returned when no inner tunnel exists, so repeated Disconnect
            // or Dispose calls do nothing further.
            DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.DeviceDisconnected;

            lock (_tunnelLock)
            {
                if (_DevTunnel != null)
                {
                    // The field is cleared before the inner tunnel disconnects: its
                    // DeviceDisconnected is raised synchronously, and a handler that calls
                    // Disconnect again on this thread then finds nothing left to disconnect.
                    IDevTunnel devTunnel = _DevTunnel;
                    _DevTunnel = null;
                    status = devTunnel.Disconnect();
                    // Handlers are detached so late events from the old tunnel no longer reach
                    // this object.
                    devTunnel.DataReceived -= new DataTunnelCommon.DataReceivedDelegate(DevTunnel_DataReceived);
                    devTunnel.DeviceDisconnected -= new DataTunnelCommon.DisconnectedDelegate(DevTunnel_DeviceDisconnected);
                }
            }
            return status;
        }
  

        /*
         * Send a message to the device
         */ 
        public DataTunnelCommon.EStatusValue  SendCommand(DataTunnelCommon.EDataType dataType, byte[] data)
        {
            DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.DeviceNotFound;
            // With no inner tunnel (never connected, unknown type, or already disconnected),
            // DeviceNotFound is returned.
            if ( _DevTunnel != null )
            {
                status = _DevTunnel.SendMessage(dataType, data);
            }

            return status;
        }

        private DataTunnelCommon.EStatusValue ConnectConverge( string connectionString,string userName,  string password )
        {
            // The whole connection string is used as the host, with the fixed port 3487.
            _DevTunnel = new ConvergeDeviceTunnel(connectionString, 3487, userName, password);
            _DevTunnel.DataReceived += new DataTunnelCommon.DataReceivedDelegate(DevTunnel_DataReceived);
            _DevTunnel.DeviceDisconnected += new DataTunnelCommon.DisconnectedDelegate(DevTunnel_DeviceDisconnected);

            return _DevTunnel.Connect();
        }

        private DataTunnelCommon.EStatusValue ConnectTelvevan( string connectionString, byte[] data)
        {
            int ipDelimiter = connectionString.IndexOf(":");
            if ( ipDelimiter == -1 )
            {
                ipDelimiter = connectionString.Length;
            }
            string deviceIpAddress = connectionString.Substring(0, ipDelimiter);
            int devicePort         = ipDelimiter < connectionString.Length ? Convert.ToInt32( connectionString.Substring(ipDelimiter + 1, connectionString.Length - ipDelimiter -1)) : C1LocatorCommon.TelvevanListenPort;
            _DevTunnel = new TelvevanDeviceTunnel(deviceIpAddress, devicePort, data);
            _DevTunnel.DataReceived += new DataTunnelCommon.DataReceivedDelegate(DevTunnel_DataReceived);
            _DevTunnel.DeviceDisconnected += new DataTunnelCommon.DisconnectedDelegate(DevTunnel_DeviceDisconnected);

            return _DevTunnel.Connect();
        }

        private void DevTunnel_DeviceDisconnected(string message)
        {
            if (DeviceDisconnected != null)
            {
                DeviceDisconnected(message);
            }
        }

        private void DevTunnel_DataReceived(string connectionString, C1LocatorCommon.EDeviceType devType, DataTunnelCommon.EStatusValue status , DataTunnelCommon.EDataType dataType, byte[] data)
        {
            if (DataReceived != null)
            {
                DataReceived( connectionString, devType, status, dataType, data);
            }
        }

    }
}
