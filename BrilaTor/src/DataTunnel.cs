/*
 * Keeps one DeviceTunnel per connection string and sends connect, send and disconnect calls to the
 * matching entry. ConnectToDevice creates and subscribes a DeviceTunnel on the first call for a
 * string and reuses it afterwards. DisconnectFromDevice disconnects the entry, unsubscribes from
 * it and removes it. Data and disconnect notifications from each DeviceTunnel come back through
 * the two protected handlers and are raised again from this object's own events. A disconnected
 * status first removes the entry. Dispose, which the finalizer also calls, disconnects and
 * disposes every stored tunnel.
 */
using System;
using System.Collections.Generic;
using Slf;
using LocatorUtils;
using CalsaFen;

namespace BrilaTor
{
    /**
    * Top level tunnel that keeps a DeviceTunnel for each connected device, keyed by
    * its connection string, and forwards data and disconnect notifications from them.
    */
    public class DataTunnel :IDisposable
    {
        protected ILogger _recvLogger;
        protected ILogger _sendLogger;

        /// <summary>
        /// Keyed by the exact connection string passed to ConnectToDevice, so later send and
        /// disconnect calls must use the same string.
        /// </summary>
        private Dictionary<string, DeviceTunnel> _Devices = new Dictionary<string, DeviceTunnel>();

        /*
        * Constructor
        */
        public DataTunnel()
        {
            _recvLogger = LoggerService.GetLogger("network.datatunnel.recieve");
            _sendLogger = LoggerService.GetLogger("network.datatunnel.send");
        }

        /*
        * Destructor
        */
        ~DataTunnel()
        {
            Dispose();
        }

        /*
        * Clean up all resources
        */
        public virtual void Dispose()
        {
            // DeviceTunnel.Dispose calls Disconnect again, which finds the inner tunnel already
            // cleared; entries stay in the dictionary with their handlers attached.
            foreach (KeyValuePair<string, DeviceTunnel> device in _Devices)
            {
                device.Value.Disconnect();
                device.Value.Dispose();
            }
        }

        /*
        * Clean up all resources
        */
        void IDisposable.Dispose()
        {
            Dispose();
        }

        /*
        * Raised when data is received from a device
        */
        public event DataTunnelCommon.DataReceivedDelegate DataReceived;

        /*
        * Raised when a device reports a disconnection
        */
        public event DataTunnelCommon.DisconnectedDelegate DeviceDisconnected;

        /*
        * Connect with the device
        */
        public virtual DataTunnelCommon.EStatusValue ConnectToDevice(C1LocatorCommon.EDeviceType devType, string connectionString, byte[] connectData, string userName="", string password = "")
        {
            DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.Success;

            // On the first call for a string, the handlers are attached before Connect runs.
            if(!_Devices.ContainsKey(connectionString))
            {
                DeviceTunnel devTunnel = new DeviceTunnel();
                devTunnel.DataReceived += new DataTunnelCommon.DataReceivedDelegate(DeviceTunnel_DataReceived);
                devTunnel.DeviceDisconnected += new DataTunnelCommon.DisconnectedDelegate(DeviceTunnel_DeviceDisconnected);
                // The tunnel is stored whatever status Connect returns, so the next call for this
                // string reuses and reconnects it.
                status = devTunnel.Connect(devType, connectionString, connectData, userName, password);

                // Add device to dictionary.
                _Devices.Add(connectionString, devTunnel);
            }
            else
            {
                // An existing entry reconnects in place, using the device type passed on this
                // call.
                status = _Devices[connectionString].Connect(devType, connectionString, connectData, userName, password);
            }

            return status;
        }

        /* 
        * Disconnect from device
        */
        public virtual DataTunnelCommon.EStatusValue  DisconnectFromDevice(string connectionString)
        {
            // An unknown connection string returns Success and changes nothing.
            DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.Success;
            if (_Devices.ContainsKey (connectionString) )
            {
                _recvLogger.Debug("[DataTunnel][DisconnectFromDevice] Sending DISCONNECT to device tunnel.");
                if ( _Devices.ContainsKey(connectionString) )
                {
                    status = _Devices[connectionString].Disconnect();
                    // Removing a newly built delegate works because delegates with the same target
                    // and method compare equal.
                    _Devices[connectionString].DataReceived -= new DataTunnelCommon.DataReceivedDelegate(DeviceTunnel_DataReceived);
                    _Devices[connectionString].DeviceDisconnected -= new DataTunnelCommon.DisconnectedDelegate(DeviceTunnel_DeviceDisconnected);
                    _Devices.Remove(connectionString);
                }
            }
            
            return status;
        }

        public virtual DataTunnelCommon.EStatusValue SendCommandToDevice(string connectionString, DataTunnelCommon.EDataType dataType, byte[] data)
        {
            // A blank or unregistered string returns DeviceNotFound; otherwise the result comes
            // from DeviceTunnel.SendCommand, which is also DeviceNotFound when the device type had
            // no inner tunnel.
            DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.DeviceNotFound;

            if (!string.IsNullOrWhiteSpace(connectionString) && _Devices.ContainsKey(connectionString))
            {
                _sendLogger.Debug("[DataTunnel][SendCommandToDevice] Sending binary data through to device tunnel.");
                if (_Devices.Count > 0)
                {
                    status = _Devices[connectionString].SendCommand(dataType, data);
                }
            }

            return status;
        }

        /* 
        * When a device tunnel receives data it sends a message here. A disconnected status
        * removes the device before the data is passed on
        */
        protected virtual void DeviceTunnel_DataReceived(string connectionString, C1LocatorCommon.EDeviceType devType, DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType, byte[] data)
        {
            // The entry is removed before subscribers hear of the disconnected status, so a send
            // for this string then returns DeviceNotFound.
            if (status == DataTunnelCommon.EStatusValue.DeviceDisconnected)
            {
                DisconnectFromDevice(connectionString);
            }
            if (DataReceived != null)
            {
                DataReceived( connectionString, devType, status, dataType, data);
            }
        }

        /* 
        * Called when the device tunnel detects a disconnection message
        */
        protected virtual void DeviceTunnel_DeviceDisconnected(string message)
        {
            // Only forwards the message; unlike a disconnected status in the data handler, this
            // leaves the dictionary entry in place.
            _recvLogger.Debug("[DataTunnel][DeviceTunnel_DeviceDisconnected] Recieving DISCONNECT from device tunnel.");
            if (DeviceDisconnected != null)
            {
                DeviceDisconnected(message);
            }
        }
    }
}
