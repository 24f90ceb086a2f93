/*
 * Delay block with an ID, a location, a byte Enable and a decimal DelayTiming, exchanged through
 * C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDelay
    {
        #region Properties

        /**************.  Delay Properties *****************/
        uint ID { get; set; }
        byte Enable { get; set; }
        /// <summary>
        /// decimal keeps a timing such as 12.5 exactly, with no binary rounding.
        /// </summary>
        decimal DelayTiming { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  Delay Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CDelay delay);
        #endregion
    }
}
