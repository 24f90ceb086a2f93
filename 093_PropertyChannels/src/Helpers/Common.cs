using C1_WPFControlsLibrary.ControlsCommon;

namespace PropertyChannels.Helpers
{
    /// <summary>
    /// Conversions between the protocol's byte flags and the panels' states.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// A protocol flag (0 off, else on) as the state a toggle shows.
        /// </summary>
        public static EActiveState ByteToIsCheckedState(this byte value)
        {
            return value == 0 ? EActiveState.Off : EActiveState.On;
        }

        /// <summary>
        /// A toggle's state as the protocol's flag: 1 for on, else 0.
        /// </summary>
        public static byte ActiveStateToByte(this EActiveState value)
        {
            return (byte)(value == EActiveState.On ? 1 : 0);
        }

        public static bool ByteToBool(byte value)
        {
            return value != 0;
        }

        public static byte BoolToByte(bool? value)
        {
            return (byte)(value == true ? 1 : 0);
        }
    }
}
