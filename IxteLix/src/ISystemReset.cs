/*
 * Declares a system-reset command contract with no properties, exchanged only as an SPacket.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ISystemReset
    {
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
		SPacket GetPacketData();
        bool SetPacketData(SPacket packet);
        void SetValues(CSystemReset systemreset);
    }
}
