/*
 * Packet-level command with no properties of its own. Through this contract, its only data paths
 * are the C1Packet.SPacket returned by GetPacketData and the one passed to SetPacketData.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDanteGlobalPortCmd
    {
        #region Properties

        /**************.  DanteGlobalPortCmd Properties *****************/
        #endregion
        #region Methods

        /**************.  DanteGlobalPortCmd Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);

        void SetValues(CDanteGlobalPortCmd danteglobalportcmd);
        #endregion
    }
}
