/*
 * Property-less packet-level message. Through this contract, its content is reachable only through
 * the C1Packet.SPacket returned by GetPacketData or given to SetPacketData.
 */
using IxteLix;


namespace IxteLix
{
    public interface IFirmwareUpgradeStatus
    {
        #region Properties

        /**************.  FirmwareUpgradeStatus Properties *****************/
        #endregion
        #region Methods

        /**************.  FirmwareUpgradeStatus Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);

        void SetValues(CFirmwareUpgradeStatus firmwareupgradestatus);
        #endregion
    }
}
