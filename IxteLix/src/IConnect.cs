/*
 * Packet-level request that wraps a single CConnection and converts to and from a
 * C1Packet.SPacket. The connection details sit inside CConnection and are not repeated here.
 */
using IxteLix;


namespace IxteLix
{
    public interface IConnect
    {
        #region Properties

        /**************.  Connect Properties *****************/
        CConnection Connection { get; set; }
        #endregion
        #region Methods

        /**************.  Connect Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);

        void SetValues(CConnect connect);
        #endregion
    }
}
