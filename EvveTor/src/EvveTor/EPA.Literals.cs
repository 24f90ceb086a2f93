namespace EvveTor
{
    /// <summary>
    /// The block numbers of the version 7 box: EPA_NODE_OPTIONS is the box's own endpoint type and
    /// each option group follows in the order the box holds them.
    /// </summary>
    public enum TEPASubBlockLiteral : ushort
    {
        EPA_NODE_OPTIONS = 100,
            EPA_NODE_OPTIONS_UNIT = 1,
            EPA_NODE_OPTIONS_RSVD2 = 2,
            EPA_NODE_OPTIONS_RSVD3 = 3,
            EPA_NODE_OPTIONS_RSVD4 = 4,
            EPA_NODE_OPTIONS_SERIAL_PORT = 5,
            EPA_NODE_OPTIONS_ETHERNET_PORT = 6,
            EPA_NODE_OPTIONS_DANTE = 7,
            EPA_NODE_OPTIONS_NOTIFICATION = 8,
            EPA_NODE_OPTIONS_VLAN_VOIP = 9,
            EPA_NODE_OPTIONS_VOIP_CFG = 10,
            EPA_NODE_OPTIONS_DSCP = 11,
            EPA_NODE_OPTIONS_RSVD5 = 12,
            EPA_NODE_OPTIONS_AVAHI = 13,
            EPA_NODE_OPTIONS_REPORT = 14,
            EPA_NODE_OPTIONS_VOIP_PORT = 15,
            EPA_NODE_OPTIONS_VOIP_CONNECT = 16,
            EPA_NODE_OPTIONS_USB_PORT = 17,
            EPA_NODE_OPTIONS_LOCATE = 18,
            EPA_NODE_OPTIONS_PLINK = 19,
            EPA_NODE_OPTIONS_AEC_REFERENCE_BOOST = 20,
            EPA_NODE_OPTIONS_TLS_CERTIFICATES = 21,
            EPA_NODE_OPTIONS_TEMP = 22,
            EPA_NODE_OPTIONS_FAN = 23,
            EPA_NODE_OPTIONS_COMTST = 24,
    }

    /// <summary>
    /// Block numbers the box's UNIT block names.
    /// </summary>
    public static class EPA
    {
        public enum CBlockNumber : ushort
        {
            blockBoxDev = TEPASubBlockLiteral.EPA_NODE_OPTIONS,
            blockBoxDevUNIT = TEPASubBlockLiteral.EPA_NODE_OPTIONS_UNIT,
        }
    }

    /// <summary>
    /// The block number the huddle CT beamforming microphone's UNIT block writes.
    /// </summary>
    public enum Blocks : ushort
    {
        HUD001CT_Beamforming_MicUNIT = 17,
    }

    /// <summary>
    /// Block number of the CTH beamforming microphone's second filter, as the CT microphone's.
    /// </summary>
    public enum CHATTRIBUTEENUM : ushort
    {
        Beamforming_MicFILTER_2 = 12,
    }

    /// <summary>
    /// Parameter numbers of a filter block.
    /// </summary>
    public enum CHPARAMETERENUM : ushort
    {
        FILTER_2_TYPE = 1,
        FILTER_2_FCY = 2,
        FILTER_2_GAIN = 3,
        FILTER_2_SLOPE = 4,
        FILTER_2_SFT = 5,
        FILTER_2_BW = 6,
        FILTER_2_ENABLE = 7,
    }

    /// <summary>
    /// The save type a file transfer's config lines start with.
    /// </summary>
    public enum TPCFileSaveType : ushort
    {
        TPC = 1,
    }

    /// <summary>
    /// The block number of a file transfer's config lines: its command code.
    /// </summary>
    public enum TPC_ : ushort
    {
        FILETX = Constants.EPayloadType.FILETXCmd,
    }

    /// <summary>
    /// The status a device answers with when a command succeeded.
    /// </summary>
    public enum EPACommandStatus : uint
    {
        ALL_OK = 1,
    }

    /// <summary>
    /// Command type codes the commands report.
    /// </summary>
    public enum EPACommandType
    {
        CommandGPIOATU_IN = Constants.EPayloadType.GPIOATU_INCmd,
    }
}
