/*
 * Shared constants for the default listen address, connect port and device identifier.
 */
namespace TNCommon
{
    public class TNConstants
    {
        public const string defaultIPAddress = "0.0.0.0";
        public const string defaultConnectPort = "4912";
        public const uint TNDeviceDeviceID = 1u;
    }
}
