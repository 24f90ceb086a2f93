namespace LocatorUtils
{
    /// <summary>
    /// Quick text forms of raw buffers for the tunnels' logs.
    /// </summary>
    public static class Fast
    {
        private const string HexDigits = "0123456789ABCDEF";

        /// <summary>
        /// Two upper-case hex digits for each byte, with no separators; null gives an empty string.
        /// </summary>
        public static string ToHexString(byte[] data)
        {
            if (data == null)
            {
                return string.Empty;
            }

            char[] text = new char[data.Length * 2];
            for (int i = 0; i < data.Length; i++)
            {
                text[2 * i] = HexDigits[data[i] >> 4];
                text[2 * i + 1] = HexDigits[data[i] & 0x0F];
            }
            return new string(text);
        }
    }
}
