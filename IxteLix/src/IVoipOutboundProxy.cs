/*
 * Declares an outbound proxy setting: an enable byte, a host FQDN and a ushort port, with ID,
 * location and conversion to and from an SPayload.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IVoipOutboundProxy
    {
        ushort Port { get; set; }
        string FQDN { get; set; }
        uint ID { get; set; }
        byte Enable { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CVoipOutboundProxy voipoutboundproxy);
    }
}
