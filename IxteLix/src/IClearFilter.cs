/*
 * Packet-level command whose only property is a CLocationID. Unlike the payload interfaces, it
 * returns a whole C1Packet.SPacket from GetPacketData, with no out parameter, and takes one in
 * SetPacketData, which gives back a bool.
 */
using IxteLix;


namespace IxteLix
{
    public interface IClearFilter
    {
        #region Properties

        /**************.  ClearFilter Properties *****************/
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  ClearFilter Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);

        void SetValues(CClearFilter clearfilter);
        #endregion
    }
}
