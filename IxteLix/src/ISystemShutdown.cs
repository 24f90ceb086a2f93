/*
 * Declares a shutdown command contract with no properties, with validation, defaults and
 * conversion to and from an SPacket.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ISystemShutdown
    {
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
		SPacket GetPacketData();
        bool SetPacketData(SPacket packet);
        void SetValues(CSystemShutdown systemshutdown);
    }
}
