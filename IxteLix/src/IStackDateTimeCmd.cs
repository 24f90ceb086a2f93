/*
 * Declares a date-and-time command contract with no properties, exchanged only as a whole SPacket
 * through GetPacketData and SetPacketData.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IStackDateTimeCmd
    {
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
		SPacket GetPacketData();
        bool SetPacketData(SPacket packet);
        void SetValues(CStackDateTimeCmd stackdatetimecmd);
    }
}
