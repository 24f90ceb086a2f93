/*
 * Declares a VoIP dial plan: a send key, a dial timeout and two inter-digit timers as bytes, plus
 * a dial plan string and a domain name, with payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IVoipDialPlan
    {
        byte SendKey { get; set; }
        /// <summary>
        /// The timer values are bytes, so each one ranges from 0 to 255 in whatever unit the
        /// implementation uses.
        /// </summary>
        byte DialTimeout { get; set; }
        byte InterDigitShortTimer { get; set; }
        byte InterDigitLongTimer { get; set; }
        string DialPlanString { get; set; }
        string DomainName { get; set; }
        uint ID { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CVoipDialPlan voipdialplan);
    }
}
