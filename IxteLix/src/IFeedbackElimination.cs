/*
 * Feedback-control settings: mode, fixed node count, bandwidth and depth as bytes, enable and
 * ring-enable bytes, a decimal gain, an ID and a location, moved through C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IFeedbackElimination
    {
        #region Properties

        //.  FeedbackElimination Properties *****************/
        byte FeedbackMode { get; set; }
        /// <summary>
        /// As a byte, NumberFixedFeedbackNodes ranges from 0 to 255. Any tighter limit would come
        /// from IsValid or the implementing class.
        /// </summary>
        byte NumberFixedFeedbackNodes { get; set; }
        byte FeedbackBandwidth { get; set; }
        byte FeedbackDepth { get; set; }
        uint ID { get; set; }
        byte FeedbackEnable { get; set; }
        byte FeedbackRingEnable { get; set; }
        decimal FeedbackGain { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  FeedbackElimination Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CFeedbackElimination feedbackelimination);
        #endregion
    }
}
