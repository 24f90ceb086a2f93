/*
 * Extends IChannel with no properties, so gain, its limits, mute and the names come from the
 * channel contract. The methods declared again here add only SetValues for a CFader.
 */
using IxteLix;


namespace IxteLix
{
    public interface IFader : IChannel
    {
        #region Properties

        #endregion
        #region Methods

        /**************.  Fader Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CFader fader);
        #endregion
    }
}
