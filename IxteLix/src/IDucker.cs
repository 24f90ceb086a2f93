/*
 * Extends IChannel with no new properties, so everything it exposes comes from the channel fields.
 * It repeats the channel methods and adds SetValues for a CDucker next to the inherited
 * SetValues(CChannel).
 */
using IxteLix;


namespace IxteLix
{
    public interface IDucker : IChannel
    {
        #region Properties

        #endregion
        #region Methods

        /**************.  Ducker Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CDucker ducker);
        #endregion
    }
}
