using System;
using System.Globalization;
using System.Text;
using RmrProtocol_V10;
using Slf;
using ZenteZo;
using EpaPayloadType = ZenteZo.Constants.EPayloadType;
using C1Packet = ZenteZo.C1Packet;

namespace CyviVia
{
    /// <summary>
    /// One EPA packet of firmware version 5 as it travels to and from the unit: a start byte, the
    /// header fields written as text of fixed widths, the payload with its length, and an end byte.
    /// The command converter builds and parses its packets through it; the locator and device
    /// handler read and print them.
    /// </summary>
    public class CommPacketStructure : IDisposable
    {
        private const uint _TimpProductID = 100;
        private const uint _StartByte = 0x01;
        private const uint _EndByte = 0x02;
        private const uint _SingleCommand = 1;

        private readonly string _NL = Environment.NewLine;
        private readonly ILogger _Logger = LoggerService.GetLogger();

        private uint _StartOfFrame;
        private uint _ProductID;
        private string _SourceAddress;
        private string _DestinationAddress;
        private uint _CommandFormat;
        private uint _SerialCommandId;
        private uint _Authentication;
        private uint _EndOfFrame;
        private bool _Disposed;

        // Widths of the header fields in the order they travel; the addresses are 16 characters.
        private const uint _StartOfFrameBytesPerField = 1;
        private const uint _ProductIDBytesPerField = 4;
        private const uint _RevisionBytesPerField = 4;
        private const uint _FrameLengthBytesPerField = 4;
        private const uint _AddressBytesPerField = 16;
        private const uint _CommandTypeBytesPerField = 4;
        private const uint _PacketTypeBytesPerField = 4;
        private const uint _StatusBytesPerField = 2;
        private const uint _ResponseBytesPerField = 2;
        private const uint _CommandFormatBytesPerField = 1;
        private const uint _SerialCommandIdBytesPerField = 4;
        private const uint _AuthenticationBytesPerField = 4;
        private const uint _PayloadLengthBytesPerField = 4;
        private const uint _EndOfFrameBytesPerField = 1;

        #region Types

        /// <summary>
        /// The command types the room-configuration and matrix tables are sent back as.
        /// </summary>
        public enum CommandTypes : uint
        {
            RESPOND_MATRIX_CMD = (uint)EpaPayloadType.MTXCmd,
            RESPOND_ROOM_CONFIG_TABLE_CMD = (uint)EpaPayloadType.ROOMCmd
        }

        /// <summary>
        /// A packet that carries a command to its receiver, as the version's command packets are
        /// typed.
        /// </summary>
        public enum PacketTypes : uint
        {
            CMD = (uint)ZenteZo.Constants.EPacketType.ptCommand
        }

        /// <summary>
        /// The status of a packet whose command succeeded.
        /// </summary>
        public enum StatusTypes : uint
        {
            SUCCESS = 1
        }

        public enum EErrorCodes
        {
            None,
            ArrayTooSmall,
            InvalidStartByte,
            InvalidLastByte
        }

        #endregion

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

        /// <summary>
        /// The length of a packet with an empty payload.
        /// </summary>
        public uint MinimumPacketLength
        {
            get
            {
                return _StartOfFrameBytesPerField + _ProductIDBytesPerField + _RevisionBytesPerField + _FrameLengthBytesPerField
                    + 2 * _AddressBytesPerField + _CommandTypeBytesPerField + _PacketTypeBytesPerField + _StatusBytesPerField
                    + _ResponseBytesPerField + _CommandFormatBytesPerField + _SerialCommandIdBytesPerField
                    + _AuthenticationBytesPerField + _PayloadLengthBytesPerField + _EndOfFrameBytesPerField;
            }
        }

        #endregion

        #region Constructors

        public CommPacketStructure()
        {
            _StartOfFrame = _StartByte;
            _ProductID = _TimpProductID;
            Revision = 5;
            FrameLength = MinimumPacketLength;
            _SourceAddress = C1Packet.ConvertNumberToString(decimal.Zero, _AddressBytesPerField, 1);
            _DestinationAddress = C1Packet.ConvertNumberToString(decimal.Zero, _AddressBytesPerField, 1);
            CommandType = (uint)EpaPayloadType.INFOCmd;
            _CommandFormat = _SingleCommand;
            _Authentication = 1;
            PayloadData = string.Empty;
            _EndOfFrame = _EndByte;
        }

        public CommPacketStructure(EPPT2RoomRCommon common, CKernel kernel) : this()
        {
            Common = common;
            Kernel = kernel;
        }

        #endregion

        #region IDisposable

        protected virtual void Dispose(bool disposing)
        {
            _Disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// The packet in the order the unit reads it; the frame length is worked out from the
        /// payload first.
        /// </summary>
        public byte[] GetDataStream()
        {
            int index = 0;
            FrameLength = MinimumPacketLength + (uint)PayloadData.Length;
            byte[] data = new byte[FrameLength];

            data[index++] = (byte)_StartOfFrame;
            CopyToArray(data, ref index, _ProductID, _ProductIDBytesPerField);
            CopyToArray(data, ref index, Revision, _RevisionBytesPerField);
            CopyToArray(data, ref index, FrameLength, _FrameLengthBytesPerField);
            CopyToArray(data, ref index, _SourceAddress);
            CopyToArray(data, ref index, _DestinationAddress);
            CopyToArray(data, ref index, CommandType, _CommandTypeBytesPerField);
            CopyToArray(data, ref index, PacketType, _PacketTypeBytesPerField);
            CopyToArray(data, ref index, Status, _StatusBytesPerField);
            CopyToArray(data, ref index, Response, _ResponseBytesPerField);
            CopyToArray(data, ref index, _CommandFormat, _CommandFormatBytesPerField);
            CopyToArray(data, ref index, _SerialCommandId, _SerialCommandIdBytesPerField);
            CopyToArray(data, ref index, _Authentication, _AuthenticationBytesPerField);
            CopyToArray(data, ref index, (uint)PayloadData.Length, _PayloadLengthBytesPerField);
            CopyToArray(data, ref index, PayloadData);
            data[index] = (byte)_EndOfFrame;

            return data;
        }

        /// <summary>
        /// Reads a packet from the unit. False, with the reason in LastError, when the array is
        /// shorter than a packet, or its first byte or the byte at the end of its frame is wrong.
        /// </summary>
        public bool SetDataFromStream(byte[] dataStream)
        {
            LastError = EErrorCodes.None;
            if (dataStream == null || dataStream.Length < MinimumPacketLength)
            {
                LastError = EErrorCodes.ArrayTooSmall;
                return false;
            }
            if (dataStream[0] != _StartByte)
            {
                LastError = EErrorCodes.InvalidStartByte;
                return false;
            }

            int index = 0;
            _StartOfFrame = dataStream[index++];
            _ProductID = CopyFromArray(dataStream, ref index, _ProductIDBytesPerField);
            Revision = CopyFromArray(dataStream, ref index, _RevisionBytesPerField);
            FrameLength = CopyFromArray(dataStream, ref index, _FrameLengthBytesPerField);
            if (FrameLength < MinimumPacketLength || dataStream.Length < FrameLength)
            {
                LastError = EErrorCodes.ArrayTooSmall;
                return false;
            }
            if (dataStream[FrameLength - 1] != _EndByte)
            {
                LastError = EErrorCodes.InvalidLastByte;
                return false;
            }

            _SourceAddress = CopyFromArray(dataStream, ref index, (int)_AddressBytesPerField);
            _DestinationAddress = CopyFromArray(dataStream, ref index, (int)_AddressBytesPerField);
            CommandType = CopyFromArray(dataStream, ref index, _CommandTypeBytesPerField);
            PacketType = CopyFromArray(dataStream, ref index, _PacketTypeBytesPerField);
            Status = CopyFromArray(dataStream, ref index, _StatusBytesPerField);
            Response = CopyFromArray(dataStream, ref index, _ResponseBytesPerField);
            _CommandFormat = CopyFromArray(dataStream, ref index, _CommandFormatBytesPerField);
            _SerialCommandId = CopyFromArray(dataStream, ref index, _SerialCommandIdBytesPerField);
            _Authentication = CopyFromArray(dataStream, ref index, _AuthenticationBytesPerField);
            uint payloadLength = CopyFromArray(dataStream, ref index, _PayloadLengthBytesPerField);
            PayloadData = CopyFromArray(dataStream, ref index, (int)payloadLength);
            _EndOfFrame = dataStream[FrameLength - 1];

            return true;
        }

        /// <summary>
        /// The packet as text for the log: the header, and the payload's values under their names
        /// when this version has a command for its type.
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
                sb.AppendFormat("Source Address      = {0}{1}", _SourceAddress, _NL);
                sb.AppendFormat("Destination Address = {0}{1}", _DestinationAddress, _NL);
            }
            sb.AppendFormat("Command Type        = {0}{1}", ((EpaPayloadType)CommandType).ToString().Replace("Cmd", ""), _NL);
            sb.AppendFormat("Packet Type         = {0}{1}", PacketType, _NL);
            sb.AppendFormat("Status              = {0}{1}", Status == (uint)StatusTypes.SUCCESS ? "Success" : Status.ToString(CultureInfo.InvariantCulture), _NL);
            sb.AppendFormat("Response            = {0}{1}", Response, _NL);
            if (verbose)
            {
                sb.AppendFormat("Command Format      = {0}{1}", _CommandFormat, _NL);
                sb.AppendFormat("Serial Command ID   = {0}{1}", _SerialCommandId, _NL);
                sb.AppendFormat("Authentication      = {0}{1}", _Authentication, _NL);
            }
            sb.AppendFormat("Payload Length      = {0}{1}", PayloadData.Length, _NL);
            sb.AppendFormat("Payload Data        = {0}", _NL);
            try
            {
                sb.Append(ConvertPayloadData());
            }
            catch (Exception ex)
            {
                sb.AppendFormat("                      {0}{1}", ex.Message, _NL);
            }
            sb.AppendFormat("End Of Frame        = 0x{0:X2}{1}{1}", _EndOfFrame, _NL);

            return sb.ToString();
        }

        /// <summary>
        /// The payload's values, one "name = value" line each, read by this version's command of
        /// the packet's type; the raw payload when there is none.
        /// </summary>
        public string ConvertPayloadData()
        {
            StringBuilder sb = new StringBuilder();
            Type commandClass = typeof(CEPACommand).Assembly.GetType(
                string.Format("ZenteZo.C{0}", (EpaPayloadType)CommandType));
            CEPACommand command = commandClass == null ? null : Activator.CreateInstance(commandClass) as CEPACommand;
            if (command == null)
            {
                sb.AppendFormat("                      Command not being converted at this time. Payload data: {0}{1}", PayloadData, _NL);
                return sb.ToString();
            }

            command.SetEPACommandPayload(PayloadData);
            foreach (Tuple<string, object> parameter in command.GetParameters())
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "                      {0,-22} = {1}{2}", parameter.Item1, parameter.Item2, _NL);
            }

            return sb.ToString();
        }

        #region Private Data Elements

        /// <summary>
        /// A header number as text of its field's width; text that is no number reads as 0.
        /// </summary>
        private uint CopyFromArray(byte[] source, ref int index, uint bytesPerField)
        {
            string text = CopyFromArray(source, ref index, (int)bytesPerField);
            uint value = 0;
            if (!uint.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                _Logger.Debug(string.Format("[{0}] CommPacketStructure: '{1}' is no number", GetType().Namespace, text));
            }

            return value;
        }

        /// <summary>
        /// Each byte widened to one character, up to length characters or the array's end.
        /// </summary>
        private static string CopyFromArray(byte[] source, ref int index, int length)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < length && index < source.Length; i++)
            {
                text.Append((char)source[index++]);
            }

            return text.ToString();
        }

        private static void CopyToArray(byte[] destination, ref int index, uint value, uint bytesPerField)
        {
            CopyToArray(destination, ref index, C1Packet.ConvertNumberToString(value, bytesPerField, value.ToString(CultureInfo.InvariantCulture).Length));
        }

        /// <summary>
        /// Each character narrowed to one byte.
        /// </summary>
        private static void CopyToArray(byte[] destination, ref int index, string value)
        {
            foreach (char c in value)
            {
                destination[index++] = (byte)c;
            }
        }

        #endregion
    }
}
