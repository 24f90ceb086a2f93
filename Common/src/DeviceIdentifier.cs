using System;
using System.Net;

namespace Common
{
    /// <summary>
    /// Identifies one discovered device by its family, serial number and network address. Two
    /// identifiers are equal when all three are, so it can key a dictionary of devices.
    /// </summary>
    public class DeviceIdentifier : IEquatable<DeviceIdentifier>
    {
        public DeviceIdentifier(ushort deviceFamily, string serialNumber, IPAddress ipAddress)
        {
            DeviceFamily = deviceFamily;
            SerialNumber = serialNumber ?? string.Empty;
            IPAddress = ipAddress ?? IPAddress.None;
        }

        /// <summary>
        /// A device known by its serial number alone.
        /// </summary>
        public DeviceIdentifier(string serialNumber)
            : this(0, serialNumber, IPAddress.None)
        {
        }

        public ushort DeviceFamily { get; private set; }

        public string SerialNumber { get; private set; }

        public IPAddress IPAddress { get; private set; }

        public bool Equals(DeviceIdentifier other)
        {
            return other != null && DeviceFamily == other.DeviceFamily && SerialNumber == other.SerialNumber
                && IPAddress.Equals(other.IPAddress);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DeviceIdentifier);
        }

        public override int GetHashCode()
        {
            return Helpers.HashHelper.GetHashCode(DeviceFamily, SerialNumber, IPAddress);
        }

        public override string ToString()
        {
            return string.Format("{0} {1} ({2})", SerialNumber, IPAddress, DeviceFamily);
        }
    }
}
