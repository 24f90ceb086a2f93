using System;
using System.Globalization;
using System.Text;
using RmrProtocol_V10;

namespace BraveRex
{
    /// <summary>
    /// The frame an EPA version 2 command travels in: a start byte, then its header fields as text of fixed
    /// width (product, revision, frame length, source and destination address, command type,
    /// packet type, status and payload length), the payload and an end byte, one byte a character.
    /// The command type starts at byte 37, where the locator looks for it.
    /// </summary>
    public class CommPacketStructure
    {
        private const byte _StartOfFrame = 0x01;
        private const byte _EndOfFrame = 0x02;

        /// <summary>
        /// The product code of the EPA devices; version 2 frames carry revision 2.
        /// </summary>
        private const uint _ProductID = 100;

        private static readonly int[] _Widths = { 4, 4, 4, 12, 12, 4, 4, 2, 4 };

        public CommPacketStructure()
        {
            Revision = 2;
            PayloadData = string.Empty;
        }

        public CommPacketStructure(byte[] array) : this()
        {
            SetDataFromStream(array);
        }

        public uint Revision { get; set; }
        public uint SourceAddress { get; set; }
        public uint DestinationAddress { get; set; }
        public uint CommandType { get; set; }
        public uint PacketType { get; set; }
        public uint Status { get; set; }
        public string PayloadData { get; set; }

        public byte[] GetDataStream()
        {
            StringBuilder header = new StringBuilder();
            int frameLength = 2 + PayloadData.Length;
            foreach (int width in _Widths)
            {
                frameLength += width;
            }
            uint[] values = { _ProductID, Revision, (uint)frameLength, SourceAddress, DestinationAddress, CommandType, PacketType, Status, (uint)PayloadData.Length };
            for (int i = 0; i < values.Length; i++)
            {
                header.Append(C1Packet.ConvertNumberToString(values[i], (uint)_Widths[i], values[i].ToString(CultureInfo.InvariantCulture).Length));
            }
            byte[] stream = new byte[frameLength];
            stream[0] = _StartOfFrame;
            string text = header.ToString() + PayloadData;
            for (int i = 0; i < text.Length; i++)
            {
                stream[i + 1] = (byte)text[i];
            }
            stream[frameLength - 1] = _EndOfFrame;
            return stream;
        }

        /// <summary>
        /// Reads a frame; false when it is too short, or its start, product, length or end byte is
        /// not that of an EPA frame.
        /// </summary>
        public bool SetDataFromStream(byte[] dataStream)
        {
            int headerLength = 1;
            foreach (int width in _Widths)
            {
                headerLength += width;
            }
            if (dataStream == null || dataStream.Length < headerLength + 1 || dataStream[0] != _StartOfFrame)
            {
                return false;
            }
            string header = ToText(dataStream, 1, headerLength - 1);
            uint[] values = new uint[_Widths.Length];
            int index = 0;
            for (int i = 0; i < _Widths.Length; i++)
            {
                values[i] = Convert.ToUInt32(C1Packet.ConvertStringToNumber(header, ref index, (uint)_Widths[i]));
            }
            if (values[0] != _ProductID || values[2] != headerLength + values[8] + 1 || dataStream.Length < values[2] || dataStream[values[2] - 1] != _EndOfFrame)
            {
                return false;
            }
            Revision = values[1];
            SourceAddress = values[3];
            DestinationAddress = values[4];
            CommandType = values[5];
            PacketType = values[6];
            Status = values[7];
            PayloadData = ToText(dataStream, headerLength, (int)values[8]);
            return true;
        }

        /// <summary>
        /// Each byte of the frame is one character.
        /// </summary>
        private static string ToText(byte[] data, int index, int count)
        {
            StringBuilder text = new StringBuilder(count);
            for (int i = index; i < index + count; i++)
            {
                text.Append((char)data[i]);
            }
            return text.ToString();
        }

        public string OutputTranslatedString(bool incoming, bool verbose = false)
        {
            StringBuilder sb = new StringBuilder(incoming ? "Incoming Data:" : "Outgoing Data:");
            sb.AppendLine();
            if (verbose)
            {
                sb.AppendFormat("Product ID          = {0}{1}", _ProductID, Environment.NewLine);
                sb.AppendFormat("Revision            = {0}{1}", Revision, Environment.NewLine);
            }
            sb.AppendFormat("Source Address      = {0}{1}", SourceAddress, Environment.NewLine);
            sb.AppendFormat("Destination Address = {0}{1}", DestinationAddress, Environment.NewLine);
            sb.AppendFormat("Command Type        = {0}{1}", (EPAT2RoomR.EPATCommand)CommandType, Environment.NewLine);
            sb.AppendFormat("Packet Type         = {0}{1}", (EPAT2RoomR.EPacketType)PacketType, Environment.NewLine);
            sb.AppendFormat("Status              = {0}{1}", Status, Environment.NewLine);
            sb.AppendFormat("Payload Data        = {0}{1}", PayloadData.Replace('\0', ' '), Environment.NewLine);
            return sb.ToString();
        }
    }
}
