/*
 * Decodes a 131-byte Interact device reply in one pass from index 0, advancing an offset through
 * fixed fields. The text fields are ASCII cut at the first NUL. Byte order differs from the
 * Converge record: here the serial number is little-endian and the IP address big-endian.
 */
using System;

namespace CalsaFen
{
    internal class InteractDeviceInfo
    {
        #region Fields

        private byte _TypeId;
        private byte _DeviceId;

        private const int _LabalLength = 17;
        private String _Name = String.Empty;

        private UInt64 _SerialNumber;

        private UInt64 _IPAddress;
        /// <summary>
        /// readonly only fixes the reference; MacAddress hands out this same array, which
        /// SetArrayData fills in place.
        /// </summary>
        private readonly byte[] _MacAddress = new byte[6];

        private const int _LongLocationLength = 33;
        private const int _ShortLocationLength = 31;
        private String _Company = String.Empty;
        private String _Location = String.Empty;
        private String _Room = String.Empty;

        private byte _UnitFlags;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Parses during construction, so a buffer shorter than 131 bytes throws
        /// IndexOutOfRangeException and no object results.
        /// </summary>
        public InteractDeviceInfo(byte[] data)
        {
            SetArrayData(data);
        }

        #endregion

        #region Properties

        internal byte TypeId
        {
            get { return _TypeId; }
        }

        internal byte DevId
        {
            get { return _DeviceId; }
        }

        internal String Name
        {
            get { return _Name; }
        }

        internal UInt64 SerialNumber
        {
            get { return _SerialNumber; }
        }

        internal UInt64 IpAddress
        {
            get { return _IPAddress; }
        }

        internal byte[] MacAddress
        {
            get { return _MacAddress; }
        }

        internal String Company
        {
            get { return _Company; }
        }

        internal String Location
        {
            get { return _Location; }
        }

        internal String Room
        {
            get { return _Room; }
        }

        internal byte UnitFlags
        {
            get { return _UnitFlags; }
        }

        #endregion

        #region Methods

        private static string TrimAtNul(string value)
        {
            int end = value.IndexOf('\0');
            return end >= 0 ? value.Substring(0, end) : value;
        }

        private void SetArrayData(byte[] infoArray)
        {
            var offset = 0;

            _TypeId = infoArray[offset];
            offset++;

            _DeviceId = infoArray[offset];
            offset++;

            var data = new byte[_LabalLength];

            for (var i = 0; i < _LabalLength; i++)
                data[i] = infoArray[offset + i];

            offset += _LabalLength;
            _Name = System.Text.Encoding.ASCII.GetString(data);
            _Name = TrimAtNul(_Name);

            // The serial number in bytes 19 to 22 is little-endian, first byte lowest: 01 00 00 00
            // gives 1.
            _SerialNumber = infoArray[offset];
            _SerialNumber |= (UInt64) infoArray[offset + 1] << 8;
            _SerialNumber |= (UInt64) infoArray[offset + 2] << 16;
            _SerialNumber |= (UInt64) infoArray[offset + 3] << 24;
            offset += 4;

            // The IP address in bytes 23 to 26 is big-endian, the reverse of ConvergeDeviceInfo:
            // C0 A8 01 0A gives 0xC0A8010A.
            _IPAddress = (UInt64) infoArray[offset] << 24;
            _IPAddress |= (UInt64) infoArray[offset + 1] << 16;
            _IPAddress |= (UInt64) infoArray[offset + 2] << 8;
            _IPAddress |= infoArray[offset + 3];
            offset += 4;

            for (var i = 0; i < 6; i++)
            {
                _MacAddress[i] = infoArray[offset + i];
            }
            offset += 6;

            // Company and location are 33-byte fields at bytes 33 and 66, and the reused buffer is
            // fully overwritten each time. Room gets a fresh 31-byte buffer at byte 99, so its
            // decoding doesn't take in leftover location bytes.
            data = new byte[_LongLocationLength];

            for (var i = 0; i < _LongLocationLength; i++)
                data[i] = infoArray[offset + i];

            offset += _LongLocationLength;
            _Company = System.Text.Encoding.ASCII.GetString(data);
            _Company = TrimAtNul(_Company);

            for (var i = 0; i < _LongLocationLength; i++)
                data[i] = infoArray[offset + i];

            offset += _LongLocationLength;
            _Location = System.Text.Encoding.ASCII.GetString(data);
            _Location = TrimAtNul(_Location);

            data = new byte[_ShortLocationLength];

            for (var i = 0; i < _ShortLocationLength; i++)
                data[i] = infoArray[offset + i];

            offset += _ShortLocationLength;
            _Room = System.Text.Encoding.ASCII.GetString(data);
            _Room = TrimAtNul(_Room);

            // The flags byte at 130 is the last byte read, leaving offset at 131.
            _UnitFlags = infoArray[offset];
            offset++;
        }

        #endregion
    }
}
