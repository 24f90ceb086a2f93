/*
 * Minimal payload record of just an ID and a CLocationID, with validation, defaults, equality, a
 * C1Packet.SPayload round trip and SetValues for a CGLink.
 */
using IxteLix;


namespace IxteLix
{
    public interface IGLink
    {
        #region Properties

        /**************.  GLink Properties *****************/
        uint ID { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  GLink Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CGLink glink);
        #endregion
    }
}
