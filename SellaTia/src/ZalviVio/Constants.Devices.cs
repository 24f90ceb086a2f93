/*
 * Defines device codes numbered one to four inside the shared Constants class.
 */
namespace ZalviVio
{
    public partial class Constants
    {
        public enum EDevices
        {
            /// <summary>
            /// Zero is unnamed, so default(EDevices) matches no listed device.
            /// </summary>
            TIMP013 = 0x01,
            TIMP014 = 0x02,
            TIMP017 = 0x03,
            TIMP018 = 0x04
        };
    }
}
