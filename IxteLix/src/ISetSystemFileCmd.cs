/*
 * Declares a command contract with no properties that converts to and from a whole SPacket instead
 * of a payload.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ISetSystemFileCmd
    {
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
		SPacket GetPacketData();
        bool SetPacketData(SPacket packet);
        void SetValues(CSetSystemFileCmd setsystemfilecmd);
    }
}
