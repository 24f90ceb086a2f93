namespace Dialog20Updater.CommandHelper
{
    /// <summary>
    /// CRC-16/CCITT (polynomial 0x1021, most significant bit first) of the transmitter's update
    /// packets.
    /// </summary>
    public static class Crc16Ccitt
    {
        private const ushort Polynomial = 0x1021;

        public enum InitialCrcValue : ushort
        {
            NonZero1 = 0xFFFF
        }

        /// <summary>
        /// The CRC of length bytes from start, low byte first.
        /// </summary>
        public static byte[] ComputeChecksumBytes(byte[] bytes, InitialCrcValue initialValue, int start, int length)
        {
            ushort crc = (ushort)initialValue;
            for (int i = start; i < start + length; i++)
            {
                crc ^= (ushort)(bytes[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ Polynomial) : (ushort)(crc << 1);
                }
            }
            return new[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
        }
    }
}
