using RmrProtocol_V10;
using Slf;
using System;
using System.Globalization;
using System.Text;

namespace SellaTia
{
    /// <summary>
    /// One EPA packet of firmware version 4 as it goes over the wire: a start byte, a text header
    /// of fixed-width fields, the payload and an end byte.
    /// </summary>
    public class CommPacketStructure : IDisposable
    {
        readonly uint _TimpProductID      = 100;
        readonly uint _StartByte          = 0x01;
        readonly uint _EndByte            = 0x02;
        readonly string _NL               = Environment.NewLine;
        readonly ILogger _Logger          = LoggerService.GetLogger();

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

        public CVTable VTable { get; set; }

        public EErrorCodes LastError { get; private set; }

        public enum EErrorCodes
        {
            ArrayTooSmall,
            InvalidStartByte,
            InvalidLastByte
        }

        /// <summary>
        /// The command types the builders name, numbered as ZalviVio.Constants.EPayloadType.
        /// </summary>
        public enum CommandTypes
        {
            EPR = (int)ZalviVio.Constants.EPayloadType.EPRCmd,
            FILTER = (int)ZalviVio.Constants.EPayloadType.FILTERCmd,
            UPLOAD = (int)ZalviVio.Constants.EPayloadType.UPLOADCmd,
            DNLOAD = (int)ZalviVio.Constants.EPayloadType.DNLOADCmd,
            VERSION = (int)ZalviVio.Constants.EPayloadType.VERSIONCmd,
            RESET = (int)ZalviVio.Constants.EPayloadType.RESETCmd,
            FACTORYDEFAULT = (int)ZalviVio.Constants.EPayloadType.FACTORYDEFAULTCmd,
            SHUTDOWN = (int)ZalviVio.Constants.EPayloadType.SHUTDOWNCmd,
            SYSTEMCHECK = (int)ZalviVio.Constants.EPayloadType.SYSTEMCHECKCmd,
            CLOCK = (int)ZalviVio.Constants.EPayloadType.CLOCKCmd
        }

        /// <summary>
        /// A command to a device, or the status a device reports.
        /// </summary>
        public enum PacketTypes
        {
            Command = 1,
            Status = 4
        }

        public enum StatusTypes
        {
            Success = 0,
            RequestAcknowledge = 1
        }

        public uint MinimumPacketLength => _MinimumPacketLength;

        #endregion // Properties

        #region Constructors

        public CommPacketStructure()
        {
            SetDefaults();
        }

        public CommPacketStructure(EPPT2RoomRCommon common, CKernel kernel) : this()
        {
            Common = common;
            Kernel = kernel;
        }

        public CommPacketStructure(byte[] array) : this()
        {
            SetDataFromStream(array);
        }

        #endregion // Constructors

        #region IDisposable Support

        ~CommPacketStructure()
        {
            Dispose(false);
        }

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
        /// Serializes the packet in wire order, the order SetDataFromStream reads. FrameLength is
        /// recalculated first, so the header always carries the array's length.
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
            CopyToArray(ref tempArray, ref index, (UInt32)PayloadData.Length, _PayloadLengthBytesPerField);
            CopyToArray(ref tempArray, ref index, PayloadData);
            CopyToArray(ref tempArray, ref index, _EndOfFrame, _EndOfFrameBytesPerField, true);

            return tempArray;
        }

        /// <summary>
        /// Parses a received frame into this object; false, with the reason in LastError, when the
        /// array is too short or its start or end byte is wrong.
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
            else if (dataStream[0] != _StartByte)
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

                if ((FrameLength == 0) || (dataStream.Length < FrameLength))
                {
                    LastError = EErrorCodes.ArrayTooSmall;
                    noError = false;
                }
                else if (dataStream[FrameLength - 1] != _EndByte)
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
        /// The packet as log text: its header fields, the address, product, revision and frame
        /// fields only when verbose is set, then the payload as received.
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
            sb.AppendFormat("Command Type        = {0}{1}", ((ZalviVio.Constants.EPayloadType)CommandType).ToString().Replace("Cmd", ""), _NL);
            sb.AppendFormat("Packet Type         = {0}{1}", Enum.IsDefined(typeof(PacketTypes), (int)PacketType) ? ((PacketTypes)PacketType).ToString() : PacketType.ToString(new CultureInfo("en-US")), _NL);
            sb.AppendFormat("Status              = {0}{1}", Enum.IsDefined(typeof(StatusTypes), (int)Status) ? ((StatusTypes)Status).ToString() : Status.ToString(new CultureInfo("en-US")), _NL);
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

        /// <summary>
        /// Reads a numeric field. A one-byte field read with keepBinary is the raw byte; every other
        /// field is text, and text that does not parse gives 0.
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
                string cString = Encoding.UTF8.GetString(destination, index, (int)bytesPerField);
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
        /// Reads up to length characters, stopping at the end of the array.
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

        /// <summary>
        /// Writes a numeric field: a one-byte field with keepBinary as the raw byte, any other as
        /// zero-padded text.
        /// </summary>
        void CopyToArray(ref byte[] destination, ref int index, UInt32 val, uint bytesPerField, bool keepBinary = false)
        {
            if (keepBinary && bytesPerField == 1)
            {
                destination[index++] = (byte)val;
            }
            else
            {
                CopyToArray(ref destination, ref index, C1Packet.ConvertNumberToString(val, bytesPerField, val.ToString().Length));
            }
        }

        /// <summary>
        /// Each char becomes one byte.
        /// </summary>
        void CopyToArray(ref byte[] destination, ref int index, string val)
        {
            for (int i = 0; i < val.Length; i++)
            {
                destination[index++] = (byte)val[i];
            }
        }

        /// <summary>
        /// The fixed header and trailer come to 71 bytes:
        /// 1+4+4+4+16+16+4+4+2+2+1+4+4+4+1; every frame is that plus its payload.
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
            Revision = 4;
            FrameLength = _MinimumPacketLength;
            _SourceAddresss = C1Packet.ConvertNumberToString(decimal.Zero, _SourceAddresssBytesPerField, 1);
            _DestinationAddress = C1Packet.ConvertNumberToString(decimal.Zero, _DestinationAddressBytesPerField, 1);
            CommandType = (uint)ZalviVio.Constants.EPayloadType.INFOCmd;
            PacketType = 0;
            Status = 0;
            Response = 0;
            _CommandFormat = 0;
            _SerialCommandId = 0;
            _Authentication = 1;
            PayloadData = string.Empty;
            _EndOfFrame = _EndByte;
        }
    }
}
