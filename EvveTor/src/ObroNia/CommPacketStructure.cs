using System;
using System.Globalization;
using System.Text;
using RmrProtocol_V10;
using Slf;

namespace ObroNia
{
    /// <summary>
    /// One EPA frame of firmware version 7: a start byte, the header fields as fixed-width text,
    /// the payload and an end byte. The layout is that of the version 8 frame, with revision 7.
    /// </summary>
    public class CommPacketStructure : IDisposable
    {
        readonly uint _TimpProductID      = 100;
        readonly string _NL               = Environment.NewLine;
        readonly ILogger _Logger          = LoggerService.GetLogger();

        /// <summary>
        /// The device handler finds a frame by its start byte 1 and reads the frame length four
        /// characters from offset 9, right after the product ID and the revision.
        /// </summary>
        const uint _StartByte = 1;
        const uint _EndByte = 2;

        uint _StartOfFrame;
        uint _ProductID;
        string _SourceAddresss;
        string _DestinationAddress;
        uint _CommandFormat;
        uint _SerialCommandId;
        uint _Authentication;
        uint _EndOfFrame;

        uint _StartOfFrameBytesPerField;
        uint _ProductIDBytesPerField;
        uint _RevisionBytesPerField;
        uint _FrameLengthBytesPerField;
        uint _SourceAddresssBytesPerField;
        uint _DestinationAddressBytesPerField;
        uint _CommandTypeBytesPerField;
        uint _PacketTypeBytesPerField;
        uint _StatusBytesPerField;
        uint _ResponseBytesPerField;
        uint _CommandFormatBytesPerField;
        uint _SerialCommandIdBytesPerField;
        uint _AuthenticationBytesPerField;
        uint _PayloadLengthBytesPerField;
        uint _EndOfFrameBytesPerField;

        uint _MinimumPacketLength;

        bool disposedValue;

        #region Properties

        public uint Revision { get; set; }
        public uint FrameLength { get; set; }
        public uint CommandType { get; set; }
        public uint PacketType { get; set; }
        public uint Status { get; set; }
        public uint Response { get; set; }
        public string PayloadData { get; set; }

        internal EPPT2RoomRCommon Common { get; set; }

        internal CKernel Kernel { get; set; }

        public EErrorCodes LastError { get; private set; }

        public enum EErrorCodes
        {
            ArrayTooSmall,
            InvalidStartByte,
            InvalidLastByte
        }

        /// <summary>
        /// A packet to the device is a command; one that reports a state back is a response. The
        /// converters write the read (2) and request (3) codes as plain numbers.
        /// </summary>
        public enum EPacketType : uint
        {
            ptCommand = 1,
            ptResponse = 4
        }

        public uint MinimumPacketLength => _MinimumPacketLength;

        #endregion // Properties

        #region Constructors

        public CommPacketStructure()
        {
            SetDefaults();
        }

        public CommPacketStructure(EPPT2RoomRCommon common, CKernel kernel = null) : this()
        {
            Common = common;
            Kernel = kernel;
        }

        #endregion // Constructors

        #region Destructor

        ~CommPacketStructure()
        {
            Dispose(false);
        }

        #endregion // Destructor

        #region IDisposable Support

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion // IDisposable Support

        /// <summary>
        /// Serializes the packet in the order SetDataFromStream reads it. FrameLength is worked out
        /// first, so the header always holds the array's length.
        /// </summary>
        public byte[] GetDataStream()
        {
            int index = 0;

            FrameLength = CalculatePacketLength();

            byte[] tempArray = new byte[FrameLength];

            CopyToArray(ref tempArray, ref index, _StartOfFrame, _StartOfFrameBytesPerField, true);
            CopyToArray(ref tempArray, ref index, _ProductID, _ProductIDBytesPerField);
            CopyToArray(ref tempArray, ref index, Revision, _RevisionBytesPerField);
            CopyToArray(ref tempArray, ref index, FrameLength, _FrameLengthBytesPerField);
            CopyToArray(ref tempArray, ref index, _SourceAddresss);
            CopyToArray(ref tempArray, ref index, _DestinationAddress);
            CopyToArray(ref tempArray, ref index, CommandType, _CommandTypeBytesPerField);
            CopyToArray(ref tempArray, ref index, PacketType, _PacketTypeBytesPerField);
            CopyToArray(ref tempArray, ref index, Status, _StatusBytesPerField);
            CopyToArray(ref tempArray, ref index, Response, _ResponseBytesPerField);
            CopyToArray(ref tempArray, ref index, _CommandFormat, _CommandFormatBytesPerField);
            CopyToArray(ref tempArray, ref index, _SerialCommandId, _SerialCommandIdBytesPerField);
            CopyToArray(ref tempArray, ref index, _Authentication, _AuthenticationBytesPerField);
            CopyToArray(ref tempArray, ref index, (UInt16)PayloadData.Length, _PayloadLengthBytesPerField);
            CopyToArray(ref tempArray, ref index, PayloadData);
            CopyToArray(ref tempArray, ref index, _EndOfFrame, _EndOfFrameBytesPerField, true);

            return tempArray;
        }

        /// <summary>
        /// Parses a received frame and returns false on the first check that fails, with the
        /// reason in LastError.
        /// </summary>
        public bool SetDataFromStream(byte[] dataStream)
        {
            bool noError = true;
            int index = 0;

            if ((dataStream == null) || (dataStream.Length < MinimumPacketLength))
            {
                LastError = EErrorCodes.ArrayTooSmall;
                noError = false;
            }
            else if (dataStream[0] != _StartOfFrame)
            {
                LastError = EErrorCodes.InvalidStartByte;
                noError = false;
            }

            if (noError)
            {
                _StartOfFrame = CopyFromArray(ref dataStream, ref index, _StartOfFrameBytesPerField, true);
                _ProductID = CopyFromArray(ref dataStream, ref index, _ProductIDBytesPerField);
                Revision = CopyFromArray(ref dataStream, ref index, _RevisionBytesPerField);
                FrameLength = CopyFromArray(ref dataStream, ref index, _FrameLengthBytesPerField);

                // Bytes after the frame are allowed; the end byte is looked for at its end.
                if ((FrameLength == 0) || (dataStream.Length < FrameLength))
                {
                    LastError = EErrorCodes.ArrayTooSmall;
                    noError = false;
                }
                else if (dataStream[FrameLength - 1] != _EndOfFrame)
                {
                    LastError = EErrorCodes.InvalidLastByte;
                    noError = false;
                }
            }

            if (noError)
            {
                _SourceAddresss = CopyFromArray(ref dataStream, ref index, (int)_SourceAddresssBytesPerField);
                _DestinationAddress = CopyFromArray(ref dataStream, ref index, (int)_DestinationAddressBytesPerField);
                CommandType = CopyFromArray(ref dataStream, ref index, _CommandTypeBytesPerField);
                PacketType = CopyFromArray(ref dataStream, ref index, _PacketTypeBytesPerField);
                Status = CopyFromArray(ref dataStream, ref index, _StatusBytesPerField);
                Response = CopyFromArray(ref dataStream, ref index, _ResponseBytesPerField);
                _CommandFormat = CopyFromArray(ref dataStream, ref index, _CommandFormatBytesPerField);
                _SerialCommandId = CopyFromArray(ref dataStream, ref index, _SerialCommandIdBytesPerField);
                _Authentication = CopyFromArray(ref dataStream, ref index, _AuthenticationBytesPerField);
                UInt32 payloadLength = CopyFromArray(ref dataStream, ref index, _PayloadLengthBytesPerField);
                PayloadData = CopyFromArray(ref dataStream, ref index, (int)payloadLength);
            }

            return noError;
        }

        /// <summary>
        /// The log text of the packet: the header fields, the more detailed ones only when verbose
        /// is set, then the payload as it stands.
        /// </summary>
        public string OutputTranslatedString(bool incoming, bool verbose = false)
        {
            StringBuilder sb = new StringBuilder((incoming ? "Incoming Data:" : "Outgoing Data:") + _NL);
            sb.AppendFormat("Start Of Frame      = 0x{0:X2}{1}", _StartOfFrame, _NL);
            if (verbose)
            {
                sb.AppendFormat("Product ID          = {0}{1}", _ProductID, _NL);
                sb.AppendFormat("Revision            = {0}{1}", Revision, _NL);
                sb.AppendFormat("Frame Length        = {0}{1}", FrameLength, _NL);
                sb.AppendFormat("Source Address      = {0}{1}", _SourceAddresss == string.Empty ? "Empty" : _SourceAddresss, _NL);
                sb.AppendFormat("Destination Address = {0}{1}", _DestinationAddress == string.Empty ? "Empty" : _DestinationAddress, _NL);
            }
            sb.AppendFormat("Command Type        = {0}{1}", ((EvveTor.Constants.EPayloadType)CommandType).ToString().Replace("Cmd", ""), _NL);
            sb.AppendFormat("Packet Type         = {0}{1}", PacketType, _NL);
            sb.AppendFormat("Status              = {0}{1}", Status.ToString(new CultureInfo("en-US")), _NL);
            sb.AppendFormat("Response            = {0}{1}", Response.ToString(new CultureInfo("en-US")), _NL);
            if (verbose)
            {
                sb.AppendFormat("Command Format      = {0}{1}", _CommandFormat, _NL);
                sb.AppendFormat("Serial Command ID   = {0}{1}", _SerialCommandId, _NL);
                sb.AppendFormat("Authentication      = {0}{1}", _Authentication, _NL);
            }
            sb.AppendFormat("Payload Length      = {0}{1}", PayloadData.Length, _NL);
            sb.AppendFormat("Payload Data        = {0}{1}", PayloadData, _NL);
            sb.AppendFormat("End Of Frame        = 0x{0:X2}{1}{1}", _EndOfFrame, _NL);

            return sb.ToString();
        }

        uint CalculatePacketLength()
        {
            return MinimumPacketLength + Convert.ToUInt32(PayloadData.Length);
        }

        #region Private Data Elements

        /// <summary>
        /// Reads one numeric header field and moves index past it. Only a one-byte field with
        /// keepBinary set is a raw byte; every other field is text. Text that does not parse
        /// gives 0.
        /// </summary>
        uint CopyFromArray(ref byte[] destination, ref int index, uint bytesPerField, bool keepBinary = false)
        {
            UInt32 val = 0;

            if (keepBinary && bytesPerField == 1)
            {
                val = destination[index++];
            }
            else
            {
                string cString = new string(Encoding.UTF8.GetChars(destination, index, (int)bytesPerField));
                index += (int)bytesPerField;
                try
                {
                    val = MyConvert.ToUInt32(cString);
                }
                catch (Exception err)
                {
                    _Logger.Debug(err.Message);
                }
            }

            return val;
        }

        /// <summary>
        /// Each byte becomes one char, the reverse of CopyToArray(char[]).
        /// </summary>
        string CopyFromArray(ref byte[] destination, ref int index, int length)
        {
            StringBuilder tempString = new StringBuilder();

            for (int i = 0; (i < length) && (index < destination.Length); i++)
            {
                tempString.Append((char)destination[index++]);
            }

            return tempString.ToString();
        }

        void CopyToArray(ref byte[] destination, ref int index, UInt32 val, uint bytesPerField, bool keepBinary = false)
        {
            if (keepBinary && bytesPerField == 1)
            {
                destination[index++] = (byte)val;
            }
            else
            {
                CopyToArray(ref destination, ref index, C1Packet.ConvertNumberToString(val, bytesPerField, val.ToString().Length).ToCharArray());
            }
        }

        void CopyToArray(ref byte[] destination, ref int index, string val)
        {
            CopyToArray(ref destination, ref index, val.ToCharArray());
        }

        void CopyToArray(ref byte[] destination, ref int index, char[] cAry)
        {
            for (int i = 0; i < cAry.Length; i++)
            {
                destination[index++] = (byte)cAry[i];
            }
        }

        #endregion // Private Data Elements

        /// <summary>
        /// The widths come first, since the minimum length and the default addresses follow from
        /// them. The defaults describe an INFO command with an empty payload.
        /// </summary>
        void SetDefaults()
        {
            _StartOfFrameBytesPerField              = 1;
            _ProductIDBytesPerField                 = 4;
            _RevisionBytesPerField                  = 4;
            _FrameLengthBytesPerField               = 4;
            _SourceAddresssBytesPerField            = 16;
            _DestinationAddressBytesPerField        = 16;
            _CommandTypeBytesPerField               = 4;
            _PacketTypeBytesPerField                = 4;
            _StatusBytesPerField                    = 2;
            _ResponseBytesPerField                  = 2;
            _CommandFormatBytesPerField             = 1;
            _SerialCommandIdBytesPerField           = 4;
            _AuthenticationBytesPerField            = 4;
            _PayloadLengthBytesPerField             = 4;
            _EndOfFrameBytesPerField                = 1;

            _MinimumPacketLength =  _StartOfFrameBytesPerField +
                                    _ProductIDBytesPerField +
                                    _FrameLengthBytesPerField +
                                    _RevisionBytesPerField +
                                    _SourceAddresssBytesPerField +
                                    _DestinationAddressBytesPerField +
                                    _CommandTypeBytesPerField +
                                    _PacketTypeBytesPerField +
                                    _StatusBytesPerField +
                                    _ResponseBytesPerField +
                                    _CommandFormatBytesPerField +
                                    _SerialCommandIdBytesPerField +
                                    _AuthenticationBytesPerField +
                                    _PayloadLengthBytesPerField +
                                    _EndOfFrameBytesPerField;

            _StartOfFrame = _StartByte;
            _ProductID = _TimpProductID;
            Revision = 7;
            FrameLength = _MinimumPacketLength;
            _SourceAddresss = C1Packet.ConvertNumberToString(decimal.Zero, _SourceAddresssBytesPerField, 1);
            _DestinationAddress = C1Packet.ConvertNumberToString(decimal.Zero, _DestinationAddressBytesPerField, 1);
            CommandType = (uint)EvveTor.Constants.EPayloadType.INFOCmd;
            PacketType = 0;
            Status = 0;
            Response = 0;
            _CommandFormat = 1;
            _SerialCommandId = 0;
            _Authentication = 1;
            PayloadData = string.Empty;
            _EndOfFrame = _EndByte;
        }
    }
}
