using System;
using System.Text;
using RmrProtocol_V10;
using Slf;

namespace VelviRix
{
    /// <summary>
    /// One EPA frame of firmware version 6, laid out as the version 8 frame is, with revision 6:
    /// a start byte, the header fields as zero-padded text of fixed widths (product 4, revision 4,
    /// frame length 4, source and destination address 16 each, command type 4, packet type 4,
    /// status 2, response 2, command format 1, serial command ID 4, authentication 4, payload
    /// length 4), the payload and an end byte. The device handler finds a frame by its start byte
    /// and reads its length right after the product and the revision.
    /// </summary>
    public class CommPacketStructure : IDisposable
    {
        private const uint _TimpProductID = 100;
        private const byte _StartOfFrame = 0x01;
        private const byte _EndOfFrame = 0x02;
        private const uint _AddressWidth = 16;
        private static readonly uint[] _HeaderWidths = { 4, 4, 4, 4, 4, 2, 2, 1, 4, 4, 4 };

        private readonly ILogger _Logger = LoggerService.GetLogger();
        private string _SourceAddress;
        private string _DestinationAddress;
        private uint _ProductID;
        private uint _CommandFormat;
        private uint _SerialCommandId;
        private uint _Authentication;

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
        /// The start byte, the header, the two addresses and the end byte: a frame with an empty
        /// payload (71 bytes).
        /// </summary>
        public uint MinimumPacketLength
        {
            get
            {
                uint length = 2 + 2 * _AddressWidth;
                foreach (uint width in _HeaderWidths)
                {
                    length += width;
                }
                return length;
            }
        }

        #endregion // Properties

        #region Constructors

        /// <summary>
        /// An empty command of revision 6, authenticated, with both addresses zero.
        /// </summary>
        public CommPacketStructure()
        {
            _ProductID = _TimpProductID;
            Revision = 6;
            _SourceAddress = C1Packet.ConvertNumberToString(decimal.Zero, _AddressWidth, 1);
            _DestinationAddress = C1Packet.ConvertNumberToString(decimal.Zero, _AddressWidth, 1);
            _CommandFormat = 1;
            _Authentication = 1;
            PayloadData = string.Empty;
            FrameLength = MinimumPacketLength;
        }

        public CommPacketStructure(EPPT2RoomRCommon common, CKernel kernel = null) : this()
        {
            Common = common;
            Kernel = kernel;
        }

        #endregion // Constructors

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The frame in wire order; the frame length is worked out from the payload first.
        /// </summary>
        public byte[] GetDataStream()
        {
            FrameLength = MinimumPacketLength + (uint)PayloadData.Length;
            uint[] header = { _ProductID, Revision, FrameLength };
            uint[] fields = { CommandType, PacketType, Status, Response, _CommandFormat, _SerialCommandId, _Authentication, (ushort)PayloadData.Length };

            StringBuilder text = new StringBuilder();
            for (int i = 0; i < header.Length; i++)
            {
                text.Append(C1Packet.ConvertNumberToString(header[i], _HeaderWidths[i], header[i].ToString().Length));
            }
            text.Append(_SourceAddress).Append(_DestinationAddress);
            for (int i = 0; i < fields.Length; i++)
            {
                uint width = _HeaderWidths[header.Length + i];
                text.Append(C1Packet.ConvertNumberToString(fields[i], width, fields[i].ToString().Length));
            }
            text.Append(PayloadData);

            byte[] frame = new byte[FrameLength];
            frame[0] = _StartOfFrame;
            for (int i = 0; i < text.Length; i++)
            {
                frame[i + 1] = (byte)text[i];
            }
            frame[FrameLength - 1] = _EndOfFrame;

            return frame;
        }

        /// <summary>
        /// Reads a frame written by GetDataStream; it returns false, with the reason in LastError,
        /// when the array is shorter than its header or its frame length, or when the start or end
        /// byte is wrong. Bytes after the frame are left alone.
        /// </summary>
        public bool SetDataFromStream(byte[] dataStream)
        {
            if (dataStream == null || dataStream.Length < MinimumPacketLength)
            {
                LastError = EErrorCodes.ArrayTooSmall;
                return false;
            }
            if (dataStream[0] != _StartOfFrame)
            {
                LastError = EErrorCodes.InvalidStartByte;
                return false;
            }

            int index = 1;
            _ProductID = ReadNumber(dataStream, ref index, _HeaderWidths[0]);
            Revision = ReadNumber(dataStream, ref index, _HeaderWidths[1]);
            FrameLength = ReadNumber(dataStream, ref index, _HeaderWidths[2]);
            if (FrameLength < MinimumPacketLength || dataStream.Length < FrameLength)
            {
                LastError = EErrorCodes.ArrayTooSmall;
                return false;
            }
            if (dataStream[FrameLength - 1] != _EndOfFrame)
            {
                LastError = EErrorCodes.InvalidLastByte;
                return false;
            }

            _SourceAddress = ReadText(dataStream, ref index, (int)_AddressWidth);
            _DestinationAddress = ReadText(dataStream, ref index, (int)_AddressWidth);
            CommandType = ReadNumber(dataStream, ref index, _HeaderWidths[3]);
            PacketType = ReadNumber(dataStream, ref index, _HeaderWidths[4]);
            Status = ReadNumber(dataStream, ref index, _HeaderWidths[5]);
            Response = ReadNumber(dataStream, ref index, _HeaderWidths[6]);
            _CommandFormat = ReadNumber(dataStream, ref index, _HeaderWidths[7]);
            _SerialCommandId = ReadNumber(dataStream, ref index, _HeaderWidths[8]);
            _Authentication = ReadNumber(dataStream, ref index, _HeaderWidths[9]);
            int payloadLength = (int)ReadNumber(dataStream, ref index, _HeaderWidths[10]);
            PayloadData = ReadText(dataStream, ref index, Math.Min(payloadLength, (int)FrameLength - 1 - index));

            return true;
        }

        /// <summary>
        /// The frame as log text: its command, packet type, status and payload, with the product,
        /// revision, addresses, format, serial ID and authentication when verbose.
        /// </summary>
        public string OutputTranslatedString(bool incoming, bool verbose = false)
        {
            string nl = Environment.NewLine;
            StringBuilder sb = new StringBuilder((incoming ? "Incoming Data:" : "Outgoing Data:") + nl);
            sb.AppendFormat("Start Of Frame      = 0x{0:X2}{1}", _StartOfFrame, nl);
            if (verbose)
            {
                sb.AppendFormat("Product ID          = {0}{1}", _ProductID, nl);
                sb.AppendFormat("Revision            = {0}{1}", Revision, nl);
                sb.AppendFormat("Frame Length        = {0}{1}", FrameLength, nl);
                sb.AppendFormat("Source Address      = {0}{1}", _SourceAddress, nl);
                sb.AppendFormat("Destination Address = {0}{1}", _DestinationAddress, nl);
            }
            sb.AppendFormat("Command Type        = {0}{1}", ((SyneLia.Constants.EPayloadType)CommandType).ToString().Replace("Cmd", ""), nl);
            sb.AppendFormat("Packet Type         = {0}{1}", (RoomRCmdData.EPacketType)PacketType, nl);
            sb.AppendFormat("Status              = {0}{1}", Status, nl);
            sb.AppendFormat("Response            = {0}{1}", Response, nl);
            if (verbose)
            {
                sb.AppendFormat("Command Format      = {0}{1}", _CommandFormat, nl);
                sb.AppendFormat("Serial Command ID   = {0}{1}", _SerialCommandId, nl);
                sb.AppendFormat("Authentication      = {0}{1}", _Authentication, nl);
            }
            sb.AppendFormat("Payload Length      = {0}{1}", PayloadData.Length, nl);
            sb.AppendFormat("Payload Data        = {0}{1}", PayloadData, nl);
            sb.AppendFormat("End Of Frame        = 0x{0:X2}{1}{1}", _EndOfFrame, nl);

            return sb.ToString();
        }

        /// <summary>
        /// A field that is not a number reads as 0, logged.
        /// </summary>
        private uint ReadNumber(byte[] data, ref int index, uint width)
        {
            string text = ReadText(data, ref index, (int)width);
            uint value = 0;
            if (!uint.TryParse(text, out value))
            {
                _Logger.Debug("[VelviRix][CommPacketStructure] not a number: " + text);
            }
            return value;
        }

        private static string ReadText(byte[] data, ref int index, int length)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < length && index < data.Length; i++)
            {
                text.Append((char)data[index++]);
            }
            return text.ToString();
        }
    }
}
