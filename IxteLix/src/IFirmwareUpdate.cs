/*
 * Packet-level request whose one property is a CTimedEvent. It converts to and from a whole
 * C1Packet.SPacket rather than a payload, and SetValues accepts a CFirmwareUpdate.
 */
using IxteLix;


namespace IxteLix
{
    public interface IFirmwareUpdate
    {
        #region Properties

        /**************.  FirmwareUpdate Properties *****************/
        CTimedEvent TimedEvent { get; set; }
        #endregion
        #region Methods

        /**************.  FirmwareUpdate Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);

        void SetValues(CFirmwareUpdate firmwareupdate);
        #endregion
    }
}
