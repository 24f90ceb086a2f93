/*
 * Declares a SIP proxy contract: host FQDN and port, port-type and transport bytes, authentication
 * switch, user and password, nested TLS and outbound-proxy objects, with payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IVoipProxy
    {
        ushort Port { get; set; }
        byte SipPortType { get; set; }
        string SipAuthenticationUser { get; set; }
        string SipAuthenticationPassword { get; set; }
        byte SipTransportMethod { get; set; }
        uint ID { get; set; }
        byte SipAuthenticationEnable { get; set; }
        string FQDN { get; set; }
        CVoipTLS VoipTLS { get; set; }
        /// <summary>
        /// This property holds a whole CVoipOutboundProxy object, so the proxy contract contains
        /// all of the outbound-proxy settings.
        /// </summary>
        CVoipOutboundProxy VoipOutboundProxy { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CVoipProxy voipproxy);
    }
}
