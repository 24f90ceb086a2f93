/*
 * Holds the discovery details for one device (serial number, IP address, name, family, type,
 * version and authentication port), all set by the constructor and exposed as read-write
 * properties of IBasicDiscoveryData.
 */
using System;
using System.Net;
using RmrProtocol_V10;

namespace BrilaTor
{
    public class BasicDiscoveryData : IBasicDiscoveryData
    {
        /// <summary>
        /// Stores each value exactly as given, with no checks.
        /// </summary>
        public BasicDiscoveryData(string sNumber, string ip, string name, UInt16 family, Constants.EDataType devType, string version, UInt16 authPort)
        {
            SerialNumber = sNumber;
            IPAddress = ip;
            DeviceName = name;
            DeviceFamily = family;
            DeviceType = devType;
            Version = version;
            AuthenticationPort = authPort;
        }
        public string SerialNumber { get; set; }
        public string IPAddress { get; set; }
        public string DeviceName { get; set; }
        public UInt16 DeviceFamily { get; set; }
        public Constants.EDataType DeviceType { get; set; }
        public string Version { get; set; }
        public UInt16 AuthenticationPort { get; set; }
    }
}
