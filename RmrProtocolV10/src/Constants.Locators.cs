namespace RmrProtocol_V10
{
    public partial class Constants
    {
        /// <summary>
        /// The first byte of a frame, which tells its kind: an EPA frame starts with 0x01
        /// (CalsaFen).
        /// </summary>
        public enum EFramingType : byte
        {
            EPA = 0x01
        }

        /// <summary>
        /// How the locator service looks for devices (a discovery's DiscoveryStrategies): by
        /// broadcast, or by asking the addresses its VTable names (LocatorUtils). The bits are
        /// those the service's locators read.
        /// </summary>
        public enum EDiscoveryStrategy : uint
        {
            DS_DENON_SERVICEBROADCAST = 0x01,
            DS_DENON_CVTABLE = 0x02,
            // SolvaNex: the names the service's locators and client connections give the same
            // bits; DIRECTED_IP_BROADCAST (the directed addresses' networks) is the project's own
            NONE = 0x00,
            EDiscoveryStrategy_Null = NONE,
            BROADCAST = DS_DENON_SERVICEBROADCAST,
            Broadcast = DS_DENON_SERVICEBROADCAST,
            DIRECTED_IP = DS_DENON_CVTABLE,
            Unicast = DS_DENON_CVTABLE,
            DIRECTED_IP_BROADCAST = 0x04
        }

        /// <summary>
        /// How far a discovery looks (its DiscoveryLevel): this network only (LocatorUtils).
        /// </summary>
        public enum EDiscoveryLevel : byte
        {
            DL_SINGLE_NETWORK = 0
        }
    }

    /// <summary>
    /// The family of a discovered device, one bit each, as the start screen's selection
    /// (Selection) files and maps them to products; HOST is the computer that asks, as the
    /// locator service's identify discovery names it (SolvaNex). The values are the project's
    /// own choice.
    /// </summary>
    [System.Flags]
    public enum EDeviceType : ushort
    {
        Unknown = 0,
        VCN = 0x0001,
        DSP = 0x0002,
        Ceiling = 0x0004,
        Zeus = 0x0008,
        Nitro = 0x0010,
        UCA100 = 0x0020,
        UCH300 = 0x0040,
        UCD360 = 0x0080,
        TIMP = 0x0100,
        HOST = 0x0200,
        // TNCommMgr: the units its version requests ask for, as the unit's version command
        // numbers them (the stack 1, a beamformer 9; HDL's manager writes the numbers)
        TNStack = 1,
        BeamFormer = 9
    }
}
