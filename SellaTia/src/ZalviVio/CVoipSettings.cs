using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block VoipSettings, endpoint type 97.
    /// </summary>
    public class CVoipSettings : CEPABlock
    {
        public CVoipSettings() : base(97)
        {
        }

        public CVoipSettingsSYSTEM VoipSettingsSYSTEM { get; set; } = new CVoipSettingsSYSTEM();
    }

    /// <summary>
    /// Sub-block SYSTEM (1) of VoipSettings.
    /// </summary>
    public class CVoipSettingsSYSTEM : CEPAParameters
    {
        public CVoipSettingsSYSTEM() : base(1,
            P(nameof(SYSTEM_DTMF_RELAY), 1, 3),
            P(nameof(SYSTEM_STACK_TCP_PORT), 2, 5),
            P(nameof(SYSTEM_STACK_UDP_PORT), 3, 5),
            P(nameof(SYSTEM_USER_DOMAIN), 4, 32),
            P(nameof(SYSTEM_SECONDARY_STACK_TCP_PORT), 5, 5),
            P(nameof(SYSTEM_SECONDARY_STACK_UDP_PORT), 6, 5),
            P(nameof(SYSTEM_SECONDARY_USER_DOMAIN), 7, 32),
            P(nameof(SYSTEM_REGISTRAR_ADDRESS), 8, 32),
            P(nameof(SYSTEM_REGISTRAR_PORT), 9, 5),
            P(nameof(SYSTEM_OUTBOUND_PROXY_ADDRESS), 10, 32),
            P(nameof(SYSTEM_OUTBOUND_PROXY_PORT), 11, 5),
            P(nameof(SYSTEM_TRANSPORT_TYPE), 12, 3),
            P(nameof(SYSTEM_SECONDARY_TRANSPORT_TYPE), 13, 3),
            P(nameof(SYSTEM_REGISTRATION_EXPIRE_INSEC), 14, 5),
            P(nameof(SYSTEM_REFER_TIMEOUT_INMSEC), 15, 5),
            P(nameof(SYSTEM_DIALTONE_DURATION_INMSEC), 16, 10),
            P(nameof(SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE), 17, 3),
            P(nameof(SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED), 18, 10),
            P(nameof(SYSTEM_SESSION_TIMER_SESSION_EXPIRES), 19, 10),
            P(nameof(SYSTEM_SDP_FILENAME), 20, 32),
            P(nameof(SYSTEM_DIGIT_MAP_FILENAME), 21, 32),
            P(nameof(SYSTEM_DEBUG_LEVEL), 22, 3),
            P(nameof(SYSTEM_SECONDARY_REGISTRAR_ADDRESS), 23, 32),
            P(nameof(SYSTEM_SECONDARY_REGISTRAR_PORT), 24, 5),
            P(nameof(SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS), 25, 32),
            P(nameof(SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT), 26, 5),
            P(nameof(SYSTEM_DIGIT_MAP_SHORT_TIMER), 27, 3),
            P(nameof(SYSTEM_DIGIT_MAP_LONGTIMER), 28, 3),
            P(nameof(SYSTEM_DIGIT_MAP_START_TIMEOUT), 29, 5),
            P(nameof(SYSTEM_SECONDARY_ENABLE), 30, 3),
            P(nameof(SYSTEM_SIP_DSCP_PACKET_TAGGING), 31, 3),
            P(nameof(SYSTEM_RTP_DSCP_PACKET_TAGGING), 32, 3),
            P(nameof(SYSTEM_RTP_START_PORT), 33, 5),
            P(nameof(SYSTEM_RTP_RANGE), 34, 5),
            P(nameof(SYSTEM_OBP_ENABLE), 35, 3),
            P(nameof(SYSTEM_SECONDARY_OBPENABLE), 36, 3),
            P(nameof(SYSTEM_ENABLE_SRTP), 37, 3))
        {
        }

        public byte SYSTEM_DTMF_RELAY { get; set; }

        public ushort SYSTEM_STACK_TCP_PORT { get; set; }

        public ushort SYSTEM_STACK_UDP_PORT { get; set; }

        public string SYSTEM_USER_DOMAIN { get; set; }

        public ushort SYSTEM_SECONDARY_STACK_TCP_PORT { get; set; }

        public ushort SYSTEM_SECONDARY_STACK_UDP_PORT { get; set; }

        public string SYSTEM_SECONDARY_USER_DOMAIN { get; set; }

        public string SYSTEM_REGISTRAR_ADDRESS { get; set; }

        public ushort SYSTEM_REGISTRAR_PORT { get; set; }

        public string SYSTEM_OUTBOUND_PROXY_ADDRESS { get; set; }

        public ushort SYSTEM_OUTBOUND_PROXY_PORT { get; set; }

        public byte SYSTEM_TRANSPORT_TYPE { get; set; }

        public byte SYSTEM_SECONDARY_TRANSPORT_TYPE { get; set; }

        public ushort SYSTEM_REGISTRATION_EXPIRE_INSEC { get; set; }

        public ushort SYSTEM_REFER_TIMEOUT_INMSEC { get; set; }

        public uint SYSTEM_DIALTONE_DURATION_INMSEC { get; set; }

        public byte SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE { get; set; }

        public uint SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED { get; set; }

        public uint SYSTEM_SESSION_TIMER_SESSION_EXPIRES { get; set; }

        public string SYSTEM_SDP_FILENAME { get; set; }

        public string SYSTEM_DIGIT_MAP_FILENAME { get; set; }

        public byte SYSTEM_DEBUG_LEVEL { get; set; }

        public string SYSTEM_SECONDARY_REGISTRAR_ADDRESS { get; set; }

        public ushort SYSTEM_SECONDARY_REGISTRAR_PORT { get; set; }

        public string SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS { get; set; }

        public ushort SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT { get; set; }

        public byte SYSTEM_DIGIT_MAP_SHORT_TIMER { get; set; }

        public byte SYSTEM_DIGIT_MAP_LONGTIMER { get; set; }

        public ushort SYSTEM_DIGIT_MAP_START_TIMEOUT { get; set; }

        public byte SYSTEM_SECONDARY_ENABLE { get; set; }

        public byte SYSTEM_SIP_DSCP_PACKET_TAGGING { get; set; }

        public byte SYSTEM_RTP_DSCP_PACKET_TAGGING { get; set; }

        public ushort SYSTEM_RTP_START_PORT { get; set; }

        public ushort SYSTEM_RTP_RANGE { get; set; }

        public byte SYSTEM_OBP_ENABLE { get; set; }

        public byte SYSTEM_SECONDARY_OBPENABLE { get; set; }

        public byte SYSTEM_ENABLE_SRTP { get; set; }
    }
}
