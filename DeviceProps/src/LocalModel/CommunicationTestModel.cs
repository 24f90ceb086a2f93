/*
 * Carries settings for one communication test: test type, target address, port choice and optional
 * numeric limits.
 */
using RmrProtocol_V10;

namespace DeviceProps.LocalModel
{
    internal class CommunicationTestModel
    {
        public ECommTestType Type;
        public string NetworkAddress;

        public ECommTestNetworkPort NetworkPort;
        public int? Port;

        public int? Hops;

        public int? MaxSeconds;
    }
}
