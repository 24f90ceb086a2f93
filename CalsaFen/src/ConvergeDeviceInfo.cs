/*
 * Decodes a Converge discovery reply by reading a fixed layout from index 0 with a running offset.
 * The 30-byte host record at byte 20 is handed to ConvergeDevice, and this class passes that
 * record's properties through. The constructor allocates the MAC, version and USB MAC arrays
 * before parsing, because the parser fills them in place; SetData later reparses a new buffer into
 * those same arrays. The parse ends at offset 516 and compares that with the Size field from the
 * header.
 */
using System;

namespace CalsaFen
{
    internal class ConvergeDeviceInfo
    {
        #region Constructors and Destructors
        internal ConvergeDeviceInfo(byte[] infoArray)
        {
            InitializeArrays();
            SetArrayData(infoArray);
        }

        #endregion

        #region Fields

        /// <summary>
        /// This default instance only serves until SetArrayData replaces it with the parsed record,
        /// which the constructor does right away.
        /// </summary>
        private ConvergeDevice _HostInfo = new ConvergeDevice();

        private byte _SyncHead;
        private UInt16 _Size;
        private byte _FamilyId;

        private UInt64 _IpAddress;
        private byte[] _MacAddress;

        private const Int32 _StringLength = 64;
        private const Int32 _VersionLength = 3;

        private byte[] _Version;

        private String _Country = String.Empty;
        private String _Region = String.Empty;
        private String _State = String.Empty;
        private String _City = String.Empty;
        private String _Company = String.Empty;
        private String _Building = String.Empty;
        private String _Room = String.Empty;

        private UInt64 _UsbIpAddress;
        private byte[] _UsbMacAddress;

        private byte _Flags;

        #endregion

        #region Properties

        internal byte SyncHead
        {
            get { return _SyncHead; }
        }

        internal UInt16 Size
        {
            get { return _Size; }
        }

        internal byte FamilyId
        {
            get { return _FamilyId; }
        }

        internal UInt64 IpAddress
        {
            get { return _IpAddress; }
        }

        /// <summary>
        /// Returns the internal array itself, so a caller holding it sees its contents change when
        /// SetData parses another buffer; Version and UsbMacAddress behave the same way.
        /// </summary>
        internal byte[] MacAddress
        {
            get { return _MacAddress; }
        }

        internal byte TypeId
        {
            get { return _HostInfo.TypeId; }
        }

        internal byte DeviceId
        {
            get { return _HostInfo.DeviceId; }
        }

        internal UInt64 SerialNumber
        {
            get { return _HostInfo.SerialNumber; }
        }

        internal byte ControlMaster
        {
            get { return _HostInfo.ControlMaster; }
        }

        internal String Name
        {
            get { return _HostInfo.Name; }
        }

        internal byte[] Version
        {
            get { return _Version; }
        }

        internal String Country
        {
            get { return _Country; }
        }

        internal String Region
        {
            get { return _Region; }
        }

        internal String State
        {
            get { return _State; }
        }

        internal String City
        {
            get { return _City; }
        }

        internal String Company
        {
            get { return _Company; }
        }

        internal String Building
        {
            get { return _Building; }
        }

        internal String Room
        {
            get { return _Room; }
        }

        internal UInt64 UsbIpAddress
        {
            get { return _UsbIpAddress; }
        }

        internal byte[] UsbMacAddress
        {
            get { return _UsbMacAddress; }
        }

        internal byte Flags
        {
            get { return _Flags; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reparses in place: the byte arrays keep their identity, every field is overwritten, and
        /// infoArray must be at least 515 bytes long.
        /// </summary>
        internal void SetData(byte[] infoArray)
        {
            SetArrayData(infoArray);
        }

        private static string TrimAtNul(string value)
        {
            int end = value.IndexOf('\0');
            return end >= 0 ? value.Substring(0, end) : value;
        }

        /// <summary>
        /// Must run before SetArrayData, which writes into these arrays by index and never creates
        /// them.
        /// </summary>
        private void InitializeArrays()
        {
            _MacAddress = new byte[6];
            _Version = new byte[_VersionLength];
            _UsbMacAddress = new byte[6];
        }

        private void SetArrayData(byte[] infoArray)
        {
            var offset = 0;

            // Byte 0 is the sync head and byte 1 is skipped; the size is big-endian in bytes 2 and
            // 3, so 0x02 0x04 reads as 516.
            _SyncHead = infoArray[offset];
            offset += 2;
            _Size = (UInt16) ((infoArray[offset] << 8) | infoArray[offset + 1]);
            offset += 2;

            // The family id is byte 4 and bytes 5 to 7 are skipped. The IP address is
            // little-endian in bytes 8 to 11, so C0 A8 01 0A gives 0x0A01A8C0.
            _FamilyId = infoArray[offset];
            offset++;
            offset += 3;

            _IpAddress = (UInt64) infoArray[offset];
            _IpAddress |= (UInt64) infoArray[offset + 1] << 8;
            _IpAddress |= (UInt64) infoArray[offset + 2] << 16;
            _IpAddress |= (UInt64) infoArray[offset + 3] << 24;
            offset += 4;

            for (var i = 0; i < 6; i++)
            {
                _MacAddress[i] = infoArray[offset + i];
            }
            offset += 6;
            // Bytes 18 and 19 are skipped so that the host record starts at byte 20.
            offset += 2;

            _HostInfo = new ConvergeDevice(infoArray, ref offset);
            // The host record ends at byte 50; bytes 50 and 51 are skipped, and the version takes
            // bytes 52 to 54.
            offset += 2;

            for (var i = 0; i < 3; i++)
            {
                _Version[i] = infoArray[offset + i];
            }
            offset += 3;

            // One 64-byte buffer serves all seven location strings, and each loop overwrites all
            // of it before decoding, so no text carries over. The strings fill bytes 55 to 502 in
            // the order country, region, state, city, company, building, room.
            var data = new byte[_StringLength];

            for (var i = 0; i < _StringLength; i++)
                data[i] = infoArray[offset + i];

            offset += _StringLength;
            _Country = System.Text.Encoding.ASCII.GetString(data);
            _Country = TrimAtNul(_Country);

            for (var i = 0; i < _StringLength; i++)
                data[i] = infoArray[offset + i];

            offset += _StringLength;
            _Region = System.Text.Encoding.ASCII.GetString(data);
            _Region = TrimAtNul(_Region);

            for (var i = 0; i < _StringLength; i++)
                data[i] = infoArray[offset + i];

            offset += _StringLength;
            _State = System.Text.Encoding.ASCII.GetString(data);
            _State = TrimAtNul(_State);

            for (var i = 0; i < _StringLength; i++)
                data[i] = infoArray[offset + i];

            offset += _StringLength;
            _City = System.Text.Encoding.ASCII.GetString(data);
            _City = TrimAtNul(_City);

            for (var i = 0; i < _StringLength; i++)
                data[i] = infoArray[offset + i];

            offset += _StringLength;
            _Company = System.Text.Encoding.ASCII.GetString(data);
            _Company = TrimAtNul(_Company);

            for (var i = 0; i < _StringLength; i++)
                data[i] = infoArray[offset + i];

            offset += _StringLength;
            _Building = System.Text.Encoding.ASCII.GetString(data);
            _Building = TrimAtNul(_Building);

            for (var i = 0; i < _StringLength; i++)
                data[i] = infoArray[offset + i];

            offset += _StringLength;
            _Room = System.Text.Encoding.ASCII.GetString(data);
            _Room = TrimAtNul(_Room);

            // Byte 503 is skipped. The USB IP address is little-endian in bytes 504 to 507, like
            // the one above; the USB MAC takes bytes 508 to 513 and the flags byte is 514.
            offset++;

            _UsbIpAddress = infoArray[offset];
            _UsbIpAddress |= (UInt64) infoArray[offset + 1] << 8;
            _UsbIpAddress |= (UInt64) infoArray[offset + 2] << 16;
            _UsbIpAddress |= (UInt64) infoArray[offset + 3] << 24;
            offset += 4;

            for (var i = 0; i < 6; i++)
            {
                _UsbMacAddress[i] = infoArray[offset + i];
            }
            offset += 6;

            _Flags = infoArray[offset];
            // Skipping one more byte brings offset to 516, the full record length.
            offset += 2;
            
            var sizeCalc = offset;
            // A mismatch is only written to debug output and the parsed values are kept; a buffer
            // shorter than 515 bytes throws before reaching this point.
            if (_Size != sizeCalc)
                System.Diagnostics.Debug.WriteLine("Size calc off by {0}", _Size - sizeCalc);
        }

        #endregion
    }
}
