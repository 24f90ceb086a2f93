/*
 * Decodes one fixed 30-byte device record out of a larger buffer for ConvergeDeviceInfo, which
 * passes its running offset by ref so that the offset ends just past the record. The parameterless
 * constructor leaves the numbers zero and the name empty.
 */
using System;

namespace CalsaFen
{
    internal class ConvergeDevice
    {
        #region Constructors and Destructors

        internal ConvergeDevice()
        {
        }

        /// <summary>
        /// A buffer shorter than offset + 30 throws IndexOutOfRangeException partway through, with
        /// offset already moved past the fields read so far.
        /// </summary>
        internal ConvergeDevice(byte[] infoArray, ref int offset)
        {
            SetArrayData(infoArray, ref offset);
        }

        #endregion

        #region Fields

        private byte _TypeId;
        private byte _DeviceId;
        private ulong _SerialNumber;
        private byte _ControlMaster;

        private const int _StringLength = 21;
        private string _Name = String.Empty;

        #endregion

        #region Properties

        internal byte TypeId
        {
            get { return _TypeId; }
        }

        internal byte DeviceId
        {
            get { return _DeviceId; }
        }

        internal ulong SerialNumber
        {
            get { return _SerialNumber; }
        }

        internal byte ControlMaster
        {
            get { return _ControlMaster; }
        }

        internal String Name
        {
            get { return _Name; }
        }

        #endregion

        #region Methods

        private void SetArrayData(byte[] infoArray, ref int offset)
        {
            _TypeId = infoArray[offset];
            offset += 1;

            _DeviceId = infoArray[offset];
            offset += 1;

            // The two bytes between the device id and the serial number are skipped unread.
            offset += 2;

            // The serial number is big-endian, first byte highest: bytes 00 01 02 03 give
            // 0x00010203, which is 66051.
            _SerialNumber = (ulong) infoArray[offset] << 24;
            _SerialNumber |= (ulong) infoArray[offset + 1] << 16;
            _SerialNumber |= (ulong) infoArray[offset + 2] << 8;
            _SerialNumber |= infoArray[offset + 3];
            offset += 4;
            
            _ControlMaster = infoArray[offset];
            offset += 1;

            var data = new byte[_StringLength];
            for (int i = 0; i < _StringLength; i++)
            {
                data[i] = infoArray[offset + i];
            }

            offset += _StringLength;
            // ASCII decoding and then cutting at the first NUL turns the zero-padded 21-byte field
            // into its text; a field with no NUL keeps all 21 characters.
            _Name = System.Text.Encoding.ASCII.GetString(data);
            _Name = TrimAtNul(_Name);
        }

        private static string TrimAtNul(string value)
        {
            int end = value.IndexOf('\0');
            return end >= 0 ? value.Substring(0, end) : value;
        }

        #endregion
    }
}
