/*
 * Property-less packet-level request made up only of validation, defaults, equality, SetValues
 * from a CDeleteFiles, and conversion to and from a C1Packet.SPacket.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDeleteFiles
    {
        #region Properties

        /**************.  DeleteFiles Properties *****************/
        #endregion
        #region Methods

        /**************.  DeleteFiles Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);

        void SetValues(CDeleteFiles deletefiles);
        #endregion
    }
}
