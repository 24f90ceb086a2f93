namespace EvveTor
{
    /// <summary>
    /// The packet helpers the version 7 blocks name: the fixed-width number fields of an EPA
    /// payload, written and read as RmrProtocol_V10's C1Packet does.
    /// </summary>
    public class C1Packet
    {
        /// <summary>
        /// Header kinds a block's own config lines can start with; ObjectChange is the number of
        /// the speaker filter block that names it.
        /// </summary>
        public enum RmrHeaderID : ushort
        {
            ObjectChange = 2,
        }

        /// <summary>
        /// The number as en-US text, cut to numberLength, trailing decimal zeros dropped and
        /// zero-padded after any minus sign to padding characters.
        /// </summary>
        public static string ConvertNumberToString(decimal number, uint padding, int numberLength)
        {
            return RmrProtocol_V10.C1Packet.ConvertNumberToString(number, padding, numberLength);
        }

        /// <summary>
        /// Reads length characters at index and moves index past them.
        /// </summary>
        public static decimal ConvertStringToNumber(string payload, ref int index, uint length)
        {
            return RmrProtocol_V10.C1Packet.ConvertStringToNumber(payload, ref index, length);
        }
    }
}
