namespace Common.Devices
{
    /// <summary>
    /// The expansion cards a device slot can hold, and how many Dante channels each card adds.
    /// </summary>
    public class DeviceCardInfo
    {
        #region types
        /// <summary>
        /// NONE is 0, so an empty slot is the default. UNKNOWN is a card the software does not
        /// know, which adds no channels.
        /// </summary>
        public enum DeviceCardType
        {
            NONE = 0,
            DANTE_64 = 1,
            DANTE_128 = 2,
            DANTE_256 = 3,
            UNKNOWN = 0xFF,
            // Model: a Dante card, as the model's configurations name it
            DanteCard = DANTE_64,
            // MacroCommandCompiler: the Dante cards by channel count, as its compiler names them
            DeviceCS_NOTSUPPORTED = UNKNOWN,
            DeviceCS_Dante_4Ch = 8300,
            DeviceCS_Dante_16Ch = 8301,
            DeviceCS_Dante_32Ch = 8302,
        }
        #endregion

        #region Constants
        public const int DANTE_64_CHANNELS = 64;
        public const int DANTE_128_CHANNELS = 128;
        public const int DANTE_256_CHANNELS = 256;
        #endregion

        /// <summary>
        /// The Dante channels the card adds in each direction; 0 for no card or an unknown one.
        /// </summary>
        public static int GetDanteChannelCount(DeviceCardType cardType)
        {
            switch (cardType)
            {
                case DeviceCardType.DANTE_64:
                    return DANTE_64_CHANNELS;
                case DeviceCardType.DANTE_128:
                    return DANTE_128_CHANNELS;
                case DeviceCardType.DANTE_256:
                    return DANTE_256_CHANNELS;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The card type's name as the views show it: its description, else its name.
        /// </summary>
        public static string GetDeviceTypeName(DeviceCardType cardType)
        {
            return Common.Converters.EnumDescription.GetDescription(cardType);
        }

        /// <summary>
        /// The names of the Dante cards a slot can hold, smallest first.
        /// </summary>
        public System.Collections.Generic.List<string> GetDeviceCardEnums()
        {
            return new System.Collections.Generic.List<string> { GetDeviceTypeName(DeviceCardType.DANTE_64), GetDeviceTypeName(DeviceCardType.DANTE_128), GetDeviceTypeName(DeviceCardType.DANTE_256) };
        }
    }
}
