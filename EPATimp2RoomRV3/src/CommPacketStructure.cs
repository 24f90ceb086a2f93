using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using RmrProtocol_V10;

namespace EPATimp2RoomR_V3
{
    /// <summary>
    /// One EPA packet of firmware version 3. On the wire it is a start byte, the header fields as
    /// zero-padded decimal text (product 4, revision 4, frame length 4, source and destination
    /// addresses 16 each, command type 4, packet type 4, status 2, response 2, command format 1,
    /// serial command ID 4, authentication 4, payload length 4), the payload text and an end byte.
    /// </summary>
    public class CommPacketStructure
    {
        private const byte _StartOfFrame = 0x01;
        private const byte _EndOfFrame = 0x02;
        private const uint _TimpProductID = 100;
        private const int _AddressWidth = 16;
        private static readonly CultureInfo _Culture = new CultureInfo("en-US");

        /// <summary>
        /// Every byte of a packet but its payload.
        /// </summary>
        public const uint MinimumPacketLength = 1 + 4 + 4 + 4 + _AddressWidth + _AddressWidth + 4 + 4 + 2 + 2 + 1 + 4 + 4 + 4 + 1;

        private uint _ProductID = _TimpProductID;
        private string _SourceAddress = new string('0', _AddressWidth);
        private string _DestinationAddress = new string('0', _AddressWidth);
        private uint _CommandFormat = 1;
        private uint _SerialCommandId;
        private uint _Authentication = 1;

        public enum EErrorCodes
        {
            None,
            ArrayTooSmall,
            InvalidStartByte,
            InvalidLastByte
        }

        public CommPacketStructure(EPPT2RoomRCommon common)
        {
            Common = common;
            Revision = 3;
            PayloadData = string.Empty;
        }

        public CommPacketStructure(EPPT2RoomRCommon common, CKernel kernel) : this(common)
        {
            Kernel = kernel;
        }

        public uint Revision { get; set; }
        public uint FrameLength { get; private set; }
        public uint CommandType { get; set; }
        public uint PacketType { get; set; }
        public uint Status { get; set; }
        public uint Response { get; set; }
        public string PayloadData { get; set; }
        public EErrorCodes LastError { get; private set; }

        internal EPPT2RoomRCommon Common { get; set; }
        internal CKernel Kernel { get; set; }

        /// <summary>
        /// The packet's bytes; the frame length written is the array's own.
        /// </summary>
        public byte[] GetDataStream()
        {
            FrameLength = MinimumPacketLength + (uint)PayloadData.Length;
            StringBuilder sb = new StringBuilder();
            sb.Append((char)_StartOfFrame);
            sb.Append(Number(_ProductID, 4)).Append(Number(Revision, 4)).Append(Number(FrameLength, 4));
            sb.Append(_SourceAddress).Append(_DestinationAddress);
            sb.Append(Number(CommandType, 4)).Append(Number(PacketType, 4)).Append(Number(Status, 2)).Append(Number(Response, 2));
            sb.Append(Number(_CommandFormat, 1)).Append(Number(_SerialCommandId, 4)).Append(Number(_Authentication, 4));
            sb.Append(Number((uint)PayloadData.Length, 4)).Append(PayloadData);
            sb.Append((char)_EndOfFrame);

            byte[] data = new byte[sb.Length];
            for (int i = 0; i < sb.Length; i++)
            {
                data[i] = (byte)sb[i];
            }
            return data;
        }

        /// <summary>
        /// Reads a received packet; false, with LastError set, when it is too short for its frame
        /// length or does not start and end with the frame bytes.
        /// </summary>
        public bool SetDataFromStream(byte[] dataStream)
        {
            LastError = EErrorCodes.None;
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
            _ProductID = ReadNumber(dataStream, ref index, 4);
            Revision = ReadNumber(dataStream, ref index, 4);
            FrameLength = ReadNumber(dataStream, ref index, 4);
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

            _SourceAddress = ReadText(dataStream, ref index, _AddressWidth);
            _DestinationAddress = ReadText(dataStream, ref index, _AddressWidth);
            CommandType = ReadNumber(dataStream, ref index, 4);
            PacketType = ReadNumber(dataStream, ref index, 4);
            Status = ReadNumber(dataStream, ref index, 2);
            Response = ReadNumber(dataStream, ref index, 2);
            _CommandFormat = ReadNumber(dataStream, ref index, 1);
            _SerialCommandId = ReadNumber(dataStream, ref index, 4);
            _Authentication = ReadNumber(dataStream, ref index, 4);
            int payloadLength = (int)ReadNumber(dataStream, ref index, 4);
            PayloadData = ReadText(dataStream, ref index, Math.Min(payloadLength, (int)FrameLength - 1 - index));
            return true;
        }

        /// <summary>
        /// The packet as log text: the header, then each field of the command's payload by name.
        /// </summary>
        public string OutputTranslatedString(bool incoming, bool verbose = false)
        {
            string nl = Environment.NewLine;
            StringBuilder sb = new StringBuilder((incoming ? "Incoming Data:" : "Outgoing Data:") + nl);
            if (verbose)
            {
                sb.AppendFormat("Product ID          = {0}{1}", _ProductID, nl);
                sb.AppendFormat("Revision            = {0}{1}", Revision, nl);
                sb.AppendFormat("Frame Length        = {0}{1}", FrameLength, nl);
            }
            sb.AppendFormat("Command Type        = {0}{1}", ((EPAT2RoomR.EPATCommand)CommandType).ToString().Replace("CMD_", string.Empty), nl);
            sb.AppendFormat("Packet Type         = {0}{1}", (EPAT2RoomR.EPacketType)PacketType, nl);
            sb.AppendFormat("Status              = {0}{1}", Status, nl);
            sb.AppendFormat("Response            = {0}{1}", Response, nl);
            sb.AppendFormat("Payload Length      = {0}{1}", PayloadData.Length, nl);

            Type commandType = typeof(EPATimpProtocol_V3.CEPACmd).Assembly.GetType("EPATimpProtocol_V3.C" + ((EPAT2RoomR.EPATCommand)CommandType).ToString().Replace("CMD_", string.Empty) + "Cmd");
            if (commandType == null)
            {
                sb.AppendFormat("Payload Data        = {0}{1}", PayloadData, nl);
            }
            else
            {
                EPATimpProtocol_V3.CEPACmd command = (EPATimpProtocol_V3.CEPACmd)Activator.CreateInstance(commandType);
                command.SetEPACommandPayload(PayloadData);
                foreach (FieldInfo blockField in commandType.GetFields())
                {
                    object block = blockField.GetValue(command);
                    foreach (FieldInfo field in block.GetType().GetFields())
                    {
                        sb.AppendFormat("                      {0} = {1}{2}", field.Name, field.GetValue(block), nl);
                    }
                }
            }
            return sb.ToString();
        }

        private static string Number(uint value, int width)
        {
            return value.ToString(_Culture).PadLeft(width, '0');
        }

        private static uint ReadNumber(byte[] data, ref int index, int width)
        {
            uint value;
            return uint.TryParse(ReadText(data, ref index, width), NumberStyles.None, _Culture, out value) ? value : 0;
        }

        private static string ReadText(byte[] data, ref int index, int length)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length && index < data.Length; i++)
            {
                sb.Append((char)data[index++]);
            }
            return sb.ToString();
        }
    }
}
