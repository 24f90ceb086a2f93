/*
 * A discovered device: serial number, IP address, family and type are read-only, while name, port,
 * version, discovery data and last-seen time are settable.
 */
using System;
using RmrProtocol_V10;

namespace Common.Interfaces
{
    public interface IDiscoveryDeviceInfo
    {
        string SerialNumber { get; }
        string IPAddress { get; }
        string DeviceName { get; set; }
        UInt16 DeviceFamily { get; }
        Constants.EDataType DeviceType { get; }
        UInt16 AuthenticationPort { get; set; }
        string Version { get; set; }
        CDiscovery Data { get; set; }
        DateTime LastSeen { get; set; }
    }
}
