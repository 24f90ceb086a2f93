/*
 * Ties a discovery record to its device family and a tick count; the constructor stores the
 * nowTicks given, so TicksSinceLastSeen holds the moment last seen rather than an elapsed span.
 */
using RmrProtocol_V10;

namespace CalsaFen
{
    public class DiscoveryPackage
    {
        #region Constructors and Destructors

        public DiscoveryPackage()
        {
        }

        public DiscoveryPackage(C1LocatorCommon.EDeviceType devType, CDiscovery discovery, long nowTicks)
        {
            DeviceType = devType;
            Discovery = discovery;
            TicksSinceLastSeen = nowTicks;
        }

        #endregion

        public C1LocatorCommon.EDeviceType DeviceType { get; set; }
        public CDiscovery Discovery { get; set; }
        public long TicksSinceLastSeen { get; set; }
    }
}
