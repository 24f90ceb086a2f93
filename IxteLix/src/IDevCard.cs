/*
 * Card record: the device by DeviceID, its slot and card type as ushort codes, and a ushort
 * DanteChannelCount. Unlike most records here, it has no CLocationID, and it round-trips through
 * C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDevCard
    {
        #region Properties

        /**************.  DevCard Properties *****************/
        uint ID { get; set; }
        uint DeviceID { get; set; }
        ushort DeviceSlot { get; set; }
        ushort DevCardType { get; set; }
        ushort DanteChannelCount { get; set; }
        #endregion
        #region Methods

        /**************.  DevCard Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CDevCard devcard);
        #endregion
    }
}
