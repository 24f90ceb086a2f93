namespace RmrProtocol_V10
{
    public partial class Constants
    {
        /// <summary>
        /// The first byte of a frame, which tells its kind: an EPA frame starts with 0x01
        /// (002_CalsaFen).
        /// </summary>
        public enum EFramingType : byte
        {
            EPA = 0x01
        }

        /// <summary>
        /// How the locator service looks for devices (a discovery's DiscoveryStrategies): by
        /// broadcast, or by asking the addresses its VTable names (081_LocatorUtils). The bits are
        /// those the service's locators read.
        /// </summary>
        public enum EDiscoveryStrategy : uint
        {
            DS_DENON_SERVICEBROADCAST = 0x01,
            DS_DENON_CVTABLE = 0x02
        }

        /// <summary>
        /// How far a discovery looks (its DiscoveryLevel): this network only (081_LocatorUtils).
        /// </summary>
        public enum EDiscoveryLevel : byte
        {
            DL_SINGLE_NETWORK = 0
        }
    }
}
