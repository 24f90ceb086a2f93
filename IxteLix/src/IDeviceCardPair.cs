/*
 * Two-field payload record pairing a uint DeviceID with a ushort CardTypeID. It has no ID or
 * location of its own, yet still round-trips through C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDeviceCardPair
    {
        #region Properties

        //.  DeviceCardPair Properties *****************/
        uint DeviceID { get; set; }
        ushort CardTypeID { get; set; }
        #endregion
        #region Methods

        /**************.  DeviceCardPair Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CDeviceCardPair devicecardpair);
        #endregion
    }
}
