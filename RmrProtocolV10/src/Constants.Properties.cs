namespace RmrProtocol_V10
{
    public partial class Constants
    {
        /// <summary>
        /// The types of the node under a device that mark a location as a linked (PLink) device's
        /// or channel's.
        /// </summary>
        public enum EID : uint
        {
            CP2_GPIO_EXPANDER = EDataType.RMR_DEVICE_LINK_CP2GPIOEXPANDER,
            CP2_USB_EXPANDER = EDataType.RMR_DEVICE_LINK_CP2USBEXPANDER,
            DIALOG20 = EDataType.RMR_DEVICE_LINK_DIALOG20,
            D20_CHN = EDataType.RMR_OBJECT_LINK_DIALOGMIC,
            PLINK_DNSTRM_CHN = 1807,
        }
    }

    /// <summary>
    /// The kind of source an output reference crosspoint takes its audio from.
    /// </summary>
    public enum eIORefTypes : short
    {
        SpeakersOut = 1,
        Array = 2,
        BeamformedOut = 3,
    }

    /// <summary>
    /// The kind of sink an output reference crosspoint feeds.
    /// </summary>
    public enum eOutputRefCrossPointType : ushort
    {
        LogicalAudioOutput = 1,
    }

    /// <summary>
    /// What a matrix command sets: a crosspoint, or an output reference crosspoint (MTCF).
    /// </summary>
    public enum eMatrixCmdType : byte
    {
        MTX = 0,
        MTCF = 1,
    }
}
