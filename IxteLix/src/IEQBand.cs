/*
 * Single band with one decimal EqFilter value, an ID and a location, exchanged through
 * C1Packet.SPayload. It carries none of the frequency, bandwidth or type fields that IFilter has.
 */
using IxteLix;


namespace IxteLix
{
    public interface IEQBand
    {
        #region Properties

        /**************.  EQBand Properties *****************/
        decimal EqFilter { get; set; }
        uint ID { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  EQBand Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CEQBand eqband);
        #endregion
    }
}
