/*
 * Declares the contract for the VoIP settings shared across lines: SIP timers, SRTP and RTCP
 * switches, DTMF relay, voice activity detection, VLAN tagging and QoS marking, plus local numbers
 * and logs. It has the usual validate, default, compare, copy and payload conversion members.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IVoipCommon
    {
        /// <summary>
        /// Shared VoIP settings. The SIP timers are ushorts and the RTP base port is an int.
        /// CodecPriority is a byte array whose order gives the priority. The logs are plain
        /// strings.
        /// </summary>
        ushort SipNoAnswerTimeout { get; set; }
        ushort SipRetransTimer { get; set; }
        byte RTPRTCPLog { get; set; }
        byte SipSRTPEnable { get; set; }
        byte SipSRTPCipher { get; set; }
        byte SipSRTCPEnable { get; set; }
        byte DTMFRelayEnable { get; set; }
        byte DTMFPayload { get; set; }
        byte[] CodecPriority { get; set; }
        decimal VADThreshold { get; set; }
        byte VADNoiseMatching { get; set; }
        ushort SipSessionTimer { get; set; }
        ushort SipMinSETimer { get; set; }
        ushort SipRegistrationTimer { get; set; }
        byte VLanPriority { get; set; }
        /// <summary>
        /// VLanID is a ushort, which covers the 12-bit VLAN range of 0 to 4095 but by its type
        /// alone also allows values up to 65535.
        /// </summary>
        ushort VLanID { get; set; }
        byte QosPrecedence { get; set; }
        byte QosCustomDSCP { get; set; }
        uint ID { get; set; }
        byte SipRTCPEnable { get; set; }
        byte VADEnable { get; set; }
        byte VLanEnabled { get; set; }
        /// <summary>
        /// SipRTPBasePort is an int, so its type alone allows negative values and values above
        /// 65535, which no port number can take.
        /// </summary>
        int SipRTPBasePort { get; set; }
        string LocalNumber { get; set; }
        string LastNumberDialed { get; set; }
        string CallControlLog { get; set; }
        string SIPLog { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CVoipCommon voipcommon);
    }
}
