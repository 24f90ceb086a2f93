/*
 * Like IDeleteFiles, this declares no properties. Its members cover validation, defaults,
 * equality, SetValues from a CDisconnect, and conversion to and from a C1Packet.SPacket.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDisconnect
    {
        #region Properties

        /**************.  Disconnect Properties *****************/
        #endregion
        #region Methods

        /**************.  Disconnect Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);

        void SetValues(CDisconnect disconnect);
        #endregion
    }
}
