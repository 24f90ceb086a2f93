/*
 * Declares a shelving-filter command contract holding only a LocationID, with validation, defaults
 * and conversion to and from an SPacket.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IShelvingFilterCmd
    {
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
		SPacket GetPacketData();
        bool SetPacketData(SPacket packet);
        void SetValues(CShelvingFilterCmd shelvingfiltercmd);
    }
}
