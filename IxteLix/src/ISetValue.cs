/*
 * Declares a command contract whose only property is a LocationID, with validation, defaults and
 * conversion to and from an SPacket.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ISetValue
    {
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
		SPacket GetPacketData();
        bool SetPacketData(SPacket packet);
        void SetValues(CSetValue setvalue);
    }
}
