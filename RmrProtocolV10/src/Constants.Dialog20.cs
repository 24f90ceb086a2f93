namespace RmrProtocol_V10
{
    public partial class Constants
    {
        /// <summary>
        /// Receiver OLED display modes.
        /// </summary>
        public enum ED20Receiver_OLED_DisplayMode : byte
        {
            BrightTransmittersOn = 0x01,
            BrightSyncTransmitter = 0x02,
            AlwaysBright = 0x03
        }

        /// <summary>
        /// Whether the receiver's mixed output is muted.
        /// </summary>
        public enum ED20Receiver_MixedOutputMute : byte
        {
            Off = 0x00,
            Mute = 0x01
        }
    }
}
