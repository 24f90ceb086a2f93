using System;
using Common.Interfaces;
using RmrProtocol_V10;

namespace Common
{
    /// <summary>
    /// Raised when the discovery agent finds a device, and when a device is no longer seen.
    /// </summary>
    public delegate void DeviceArrivalEventDelegate(DiscoveryDeviceInfo deviceInfo);
    public delegate void DeviceRemovalEvent(DeviceIdentifier identifier);

    /// <summary>
    /// One device found by discovery: its identifier, the discovery data it answered with and when
    /// it was last seen.
    /// </summary>
    public class DiscoveryDeviceInfo : IDiscoveryDeviceInfo
    {
        private readonly DeviceIdentifier _identifier;

        public DiscoveryDeviceInfo(DeviceIdentifier identifier, CDiscovery discovery, DateTime lastSeen)
        {
            _identifier = identifier;
            Data = discovery;
            LastSeen = lastSeen;
            DeviceName = string.Empty;
            Version = string.Empty;
            AuthenticationPort = discovery.VTable.AuthenticationPort;
            // The name, type and version of the table's first device, as Selection's DeviceInfo reads them.
            if (discovery.VTable.VTableDevice.Length > 0)
            {
                DeviceName = discovery.VTable.VTableDevice[0].Name;
                DeviceType = (Constants.EDataType)discovery.VTable.VTableDevice[0].DeviceType;
                Version = discovery.VTable.VTableDevice[0].Version;
            }
        }

        /// <summary>
        /// A copy that shares the identifier and the discovery data.
        /// </summary>
        public DiscoveryDeviceInfo(DiscoveryDeviceInfo other)
            : this(other._identifier, other.Data, other.LastSeen)
        {
            DeviceName = other.DeviceName;
            DeviceType = other.DeviceType;
            AuthenticationPort = other.AuthenticationPort;
            Version = other.Version;
        }

        public string SerialNumber { get { return _identifier.SerialNumber; } }

        public string IPAddress { get { return _identifier.IPAddress.ToString(); } }

        public UInt16 DeviceFamily { get { return _identifier.DeviceFamily; } }

        public string DeviceName { get; set; }

        public Constants.EDataType DeviceType { get; private set; }

        public UInt16 AuthenticationPort { get; set; }

        public string Version { get; set; }

        public CDiscovery Data { get; set; }

        public DateTime LastSeen { get; set; }
    }
}
