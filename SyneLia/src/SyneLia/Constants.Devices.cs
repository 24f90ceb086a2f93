/*
 * Device identifiers, as an enum nested in Constants.
 */
namespace SyneLia
{
    public partial class Constants
    {
        public enum EDevices
        {
            /// <summary>
            /// Values start at one, so zero (the default) names no device.
            /// </summary>
            TIMP013 = 0x01,
            TIMP014 = 0x02,
            TIMP017 = 0x03,
            TIMP018 = 0x04,
            HUD001 = 0x05

        }
    }
}
