/*
 * Declares a command contract that wraps one CVTable object and converts to and from an SPacket.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IVTableCmd
    {
        CVTable VTable { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
		SPacket GetPacketData();
        bool SetPacketData(SPacket packet);
        void SetValues(CVTableCmd vtablecmd);
    }
}
