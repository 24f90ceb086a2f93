/*
 * Same packet-level shape as IClearFilter: a CLocationID is the one property, GetPacketData
 * returns a C1Packet.SPacket directly, and SetPacketData accepts one and reports through a bool.
 * SetValues takes a CClearMatrix.
 */
using IxteLix;


namespace IxteLix
{
    public interface IClearMatrix
    {
        #region Properties

        /**************.  ClearMatrix Properties *****************/
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  ClearMatrix Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);

        void SetValues(CClearMatrix clearmatrix);
        #endregion
    }
}
