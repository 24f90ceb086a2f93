using System;

namespace DaldaVan
{
    /// <summary>
    /// The VoIP settings of a device endpoint (type 100) with its blocks, in block-number order.
    /// </summary>
    public class CVoipSettings : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 100; } }

        public CVoipSettings()
        {
            Block(new CVoipSettingsSYSTEM());
        }

        public CVoipSettingsSYSTEM VoipSettingsSYSTEM
        {
            get { return GetBlock<CVoipSettingsSYSTEM>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The SYSTEM block (1) of CVoipSettings.
    /// </summary>
    public class CVoipSettingsSYSTEM : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CVoipSettingsSYSTEM()
        {
            Parameter<decimal>("SYSTEM_DEBUG_LEVEL", 1, 0, 0m);
            Parameter<decimal>("SYSTEM_DIALTONE_DURATION_INMSEC", 2, 0, 0m);
            Parameter<string>("SYSTEM_DIGIT_MAP_FILENAME", 3, 0, "");
            Parameter<decimal>("SYSTEM_DIGIT_MAP_LONGTIMER", 4, 0, 0m);
            Parameter<decimal>("SYSTEM_DIGIT_MAP_SHORT_TIMER", 5, 0, 0m);
            Parameter<decimal>("SYSTEM_DIGIT_MAP_START_TIMEOUT", 6, 0, 0m);
            Parameter<string>("SYSTEM_DNSSERVER1", 7, 0, "");
            Parameter<string>("SYSTEM_DNSSERVER2", 8, 0, "");
            Parameter<string>("SYSTEM_DNSSERVER3", 9, 0, "");
            Parameter<string>("SYSTEM_DNSSERVER4", 10, 0, "");
            Parameter<decimal>("SYSTEM_DTMF_RELAY", 11, 0, 0m);
            Parameter<decimal>("SYSTEM_ENABLE_SRTP", 12, 0, 0m);
            Parameter<decimal>("SYSTEM_OBP_ENABLE", 13, 0, 0m);
            Parameter<string>("SYSTEM_OUTBOUND_PROXY_ADDRESS", 14, 0, "");
            Parameter<decimal>("SYSTEM_OUTBOUND_PROXY_PORT", 15, 0, 0m);
            Parameter<decimal>("SYSTEM_PRINT_SIP_MESSAGES", 16, 0, 0m);
            Parameter<decimal>("SYSTEM_REFER_TIMEOUT_INMSEC", 17, 0, 0m);
            Parameter<string>("SYSTEM_REGISTRAR_ADDRESS", 18, 0, "");
            Parameter<decimal>("SYSTEM_REGISTRAR_PORT", 19, 0, 0m);
            Parameter<decimal>("SYSTEM_REGISTRATION_EXPIRE_INSEC", 20, 0, 0m);
            Parameter<decimal>("SYSTEM_RTP_DSCP_PACKET_TAGGING", 21, 0, 0m);
            Parameter<decimal>("SYSTEM_RTP_RANGE", 22, 0, 0m);
            Parameter<decimal>("SYSTEM_RTP_START_PORT", 23, 0, 0m);
            Parameter<string>("SYSTEM_SDP_FILENAME", 24, 0, "");
            Parameter<decimal>("SYSTEM_SECONDARY_ENABLE", 25, 0, 0m);
            Parameter<decimal>("SYSTEM_SECONDARY_OBPENABLE", 26, 0, 0m);
            Parameter<string>("SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS", 27, 0, "");
            Parameter<decimal>("SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT", 28, 0, 0m);
            Parameter<string>("SYSTEM_SECONDARY_REGISTRAR_ADDRESS", 29, 0, "");
            Parameter<decimal>("SYSTEM_SECONDARY_REGISTRAR_PORT", 30, 0, 0m);
            Parameter<decimal>("SYSTEM_SECONDARY_STACK_TCP_PORT", 31, 0, 0m);
            Parameter<decimal>("SYSTEM_SECONDARY_STACK_TLS_PORT", 32, 0, 0m);
            Parameter<decimal>("SYSTEM_SECONDARY_STACK_UDP_PORT", 33, 0, 0m);
            Parameter<decimal>("SYSTEM_SECONDARY_TRANSPORT_TYPE", 34, 0, 0m);
            Parameter<string>("SYSTEM_SECONDARY_USER_DOMAIN", 35, 0, "");
            Parameter<decimal>("SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED", 36, 0, 0m);
            Parameter<decimal>("SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE", 37, 0, 0m);
            Parameter<decimal>("SYSTEM_SESSION_TIMER_SESSION_EXPIRES", 38, 0, 0m);
            Parameter<decimal>("SYSTEM_SIP_DSCP_PACKET_TAGGING", 39, 0, 0m);
            Parameter<decimal>("SYSTEM_STACK_TCP_PORT", 40, 0, 0m);
            Parameter<decimal>("SYSTEM_STACK_TLS_PORT", 41, 0, 0m);
            Parameter<decimal>("SYSTEM_STACK_UDP_PORT", 42, 0, 0m);
            Parameter<string>("SYSTEM_TLS_CACERT1", 43, 0, "");
            Parameter<string>("SYSTEM_TLS_CACERT2", 44, 0, "");
            Parameter<string>("SYSTEM_TLS_CACERT3", 45, 0, "");
            Parameter<string>("SYSTEM_TLS_CACERT4", 46, 0, "");
            Parameter<string>("SYSTEM_TLS_CACERT5", 47, 0, "");
            Parameter<decimal>("SYSTEM_TLS_ENABLE", 48, 0, 0m);
            Parameter<string>("SYSTEM_TLS_LOCAL_CERT", 49, 0, "");
            Parameter<string>("SYSTEM_TLS_PRIVATE_KEY", 50, 0, "");
            Parameter<decimal>("SYSTEM_TRANSPORT_TYPE", 51, 0, 0m);
            Parameter<string>("SYSTEM_USER_DOMAIN", 52, 0, "");
            Parameter<decimal>("SYSTEM_VOIP_CFG_AUTO", 53, 0, 0m);
            Parameter<decimal>("SYSTEM_VOIP_CFG_ENABLE", 54, 0, 0m);
            Parameter<string>("SYSTEM_VOIP_CFG_PASSWORD", 55, 0, "");
            Parameter<string>("SYSTEM_VOIP_CFG_URL", 56, 0, "");
            Parameter<string>("SYSTEM_VOIP_CFG_USERNAME", 57, 0, "");
        }

        public decimal SYSTEM_DEBUG_LEVEL
        {
            get { return Get<decimal>("SYSTEM_DEBUG_LEVEL"); }
            set { Set("SYSTEM_DEBUG_LEVEL", value); }
        }

        public decimal SYSTEM_DIALTONE_DURATION_INMSEC
        {
            get { return Get<decimal>("SYSTEM_DIALTONE_DURATION_INMSEC"); }
            set { Set("SYSTEM_DIALTONE_DURATION_INMSEC", value); }
        }

        public string SYSTEM_DIGIT_MAP_FILENAME
        {
            get { return Get<string>("SYSTEM_DIGIT_MAP_FILENAME"); }
            set { Set("SYSTEM_DIGIT_MAP_FILENAME", value); }
        }

        public decimal SYSTEM_DIGIT_MAP_LONGTIMER
        {
            get { return Get<decimal>("SYSTEM_DIGIT_MAP_LONGTIMER"); }
            set { Set("SYSTEM_DIGIT_MAP_LONGTIMER", value); }
        }

        public decimal SYSTEM_DIGIT_MAP_SHORT_TIMER
        {
            get { return Get<decimal>("SYSTEM_DIGIT_MAP_SHORT_TIMER"); }
            set { Set("SYSTEM_DIGIT_MAP_SHORT_TIMER", value); }
        }

        public decimal SYSTEM_DIGIT_MAP_START_TIMEOUT
        {
            get { return Get<decimal>("SYSTEM_DIGIT_MAP_START_TIMEOUT"); }
            set { Set("SYSTEM_DIGIT_MAP_START_TIMEOUT", value); }
        }

        public string SYSTEM_DNSSERVER1
        {
            get { return Get<string>("SYSTEM_DNSSERVER1"); }
            set { Set("SYSTEM_DNSSERVER1", value); }
        }

        public string SYSTEM_DNSSERVER2
        {
            get { return Get<string>("SYSTEM_DNSSERVER2"); }
            set { Set("SYSTEM_DNSSERVER2", value); }
        }

        public string SYSTEM_DNSSERVER3
        {
            get { return Get<string>("SYSTEM_DNSSERVER3"); }
            set { Set("SYSTEM_DNSSERVER3", value); }
        }

        public string SYSTEM_DNSSERVER4
        {
            get { return Get<string>("SYSTEM_DNSSERVER4"); }
            set { Set("SYSTEM_DNSSERVER4", value); }
        }

        public decimal SYSTEM_DTMF_RELAY
        {
            get { return Get<decimal>("SYSTEM_DTMF_RELAY"); }
            set { Set("SYSTEM_DTMF_RELAY", value); }
        }

        public decimal SYSTEM_ENABLE_SRTP
        {
            get { return Get<decimal>("SYSTEM_ENABLE_SRTP"); }
            set { Set("SYSTEM_ENABLE_SRTP", value); }
        }

        public decimal SYSTEM_OBP_ENABLE
        {
            get { return Get<decimal>("SYSTEM_OBP_ENABLE"); }
            set { Set("SYSTEM_OBP_ENABLE", value); }
        }

        public string SYSTEM_OUTBOUND_PROXY_ADDRESS
        {
            get { return Get<string>("SYSTEM_OUTBOUND_PROXY_ADDRESS"); }
            set { Set("SYSTEM_OUTBOUND_PROXY_ADDRESS", value); }
        }

        public decimal SYSTEM_OUTBOUND_PROXY_PORT
        {
            get { return Get<decimal>("SYSTEM_OUTBOUND_PROXY_PORT"); }
            set { Set("SYSTEM_OUTBOUND_PROXY_PORT", value); }
        }

        public decimal SYSTEM_PRINT_SIP_MESSAGES
        {
            get { return Get<decimal>("SYSTEM_PRINT_SIP_MESSAGES"); }
            set { Set("SYSTEM_PRINT_SIP_MESSAGES", value); }
        }

        public decimal SYSTEM_REFER_TIMEOUT_INMSEC
        {
            get { return Get<decimal>("SYSTEM_REFER_TIMEOUT_INMSEC"); }
            set { Set("SYSTEM_REFER_TIMEOUT_INMSEC", value); }
        }

        public string SYSTEM_REGISTRAR_ADDRESS
        {
            get { return Get<string>("SYSTEM_REGISTRAR_ADDRESS"); }
            set { Set("SYSTEM_REGISTRAR_ADDRESS", value); }
        }

        public decimal SYSTEM_REGISTRAR_PORT
        {
            get { return Get<decimal>("SYSTEM_REGISTRAR_PORT"); }
            set { Set("SYSTEM_REGISTRAR_PORT", value); }
        }

        public decimal SYSTEM_REGISTRATION_EXPIRE_INSEC
        {
            get { return Get<decimal>("SYSTEM_REGISTRATION_EXPIRE_INSEC"); }
            set { Set("SYSTEM_REGISTRATION_EXPIRE_INSEC", value); }
        }

        public decimal SYSTEM_RTP_DSCP_PACKET_TAGGING
        {
            get { return Get<decimal>("SYSTEM_RTP_DSCP_PACKET_TAGGING"); }
            set { Set("SYSTEM_RTP_DSCP_PACKET_TAGGING", value); }
        }

        public decimal SYSTEM_RTP_RANGE
        {
            get { return Get<decimal>("SYSTEM_RTP_RANGE"); }
            set { Set("SYSTEM_RTP_RANGE", value); }
        }

        public decimal SYSTEM_RTP_START_PORT
        {
            get { return Get<decimal>("SYSTEM_RTP_START_PORT"); }
            set { Set("SYSTEM_RTP_START_PORT", value); }
        }

        public string SYSTEM_SDP_FILENAME
        {
            get { return Get<string>("SYSTEM_SDP_FILENAME"); }
            set { Set("SYSTEM_SDP_FILENAME", value); }
        }

        public decimal SYSTEM_SECONDARY_ENABLE
        {
            get { return Get<decimal>("SYSTEM_SECONDARY_ENABLE"); }
            set { Set("SYSTEM_SECONDARY_ENABLE", value); }
        }

        public decimal SYSTEM_SECONDARY_OBPENABLE
        {
            get { return Get<decimal>("SYSTEM_SECONDARY_OBPENABLE"); }
            set { Set("SYSTEM_SECONDARY_OBPENABLE", value); }
        }

        public string SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS
        {
            get { return Get<string>("SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS"); }
            set { Set("SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS", value); }
        }

        public decimal SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT
        {
            get { return Get<decimal>("SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT"); }
            set { Set("SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT", value); }
        }

        public string SYSTEM_SECONDARY_REGISTRAR_ADDRESS
        {
            get { return Get<string>("SYSTEM_SECONDARY_REGISTRAR_ADDRESS"); }
            set { Set("SYSTEM_SECONDARY_REGISTRAR_ADDRESS", value); }
        }

        public decimal SYSTEM_SECONDARY_REGISTRAR_PORT
        {
            get { return Get<decimal>("SYSTEM_SECONDARY_REGISTRAR_PORT"); }
            set { Set("SYSTEM_SECONDARY_REGISTRAR_PORT", value); }
        }

        public decimal SYSTEM_SECONDARY_STACK_TCP_PORT
        {
            get { return Get<decimal>("SYSTEM_SECONDARY_STACK_TCP_PORT"); }
            set { Set("SYSTEM_SECONDARY_STACK_TCP_PORT", value); }
        }

        public decimal SYSTEM_SECONDARY_STACK_TLS_PORT
        {
            get { return Get<decimal>("SYSTEM_SECONDARY_STACK_TLS_PORT"); }
            set { Set("SYSTEM_SECONDARY_STACK_TLS_PORT", value); }
        }

        public decimal SYSTEM_SECONDARY_STACK_UDP_PORT
        {
            get { return Get<decimal>("SYSTEM_SECONDARY_STACK_UDP_PORT"); }
            set { Set("SYSTEM_SECONDARY_STACK_UDP_PORT", value); }
        }

        public decimal SYSTEM_SECONDARY_TRANSPORT_TYPE
        {
            get { return Get<decimal>("SYSTEM_SECONDARY_TRANSPORT_TYPE"); }
            set { Set("SYSTEM_SECONDARY_TRANSPORT_TYPE", value); }
        }

        public string SYSTEM_SECONDARY_USER_DOMAIN
        {
            get { return Get<string>("SYSTEM_SECONDARY_USER_DOMAIN"); }
            set { Set("SYSTEM_SECONDARY_USER_DOMAIN", value); }
        }

        public decimal SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED
        {
            get { return Get<decimal>("SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED"); }
            set { Set("SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED", value); }
        }

        public decimal SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE
        {
            get { return Get<decimal>("SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE"); }
            set { Set("SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE", value); }
        }

        public decimal SYSTEM_SESSION_TIMER_SESSION_EXPIRES
        {
            get { return Get<decimal>("SYSTEM_SESSION_TIMER_SESSION_EXPIRES"); }
            set { Set("SYSTEM_SESSION_TIMER_SESSION_EXPIRES", value); }
        }

        public decimal SYSTEM_SIP_DSCP_PACKET_TAGGING
        {
            get { return Get<decimal>("SYSTEM_SIP_DSCP_PACKET_TAGGING"); }
            set { Set("SYSTEM_SIP_DSCP_PACKET_TAGGING", value); }
        }

        public decimal SYSTEM_STACK_TCP_PORT
        {
            get { return Get<decimal>("SYSTEM_STACK_TCP_PORT"); }
            set { Set("SYSTEM_STACK_TCP_PORT", value); }
        }

        public decimal SYSTEM_STACK_TLS_PORT
        {
            get { return Get<decimal>("SYSTEM_STACK_TLS_PORT"); }
            set { Set("SYSTEM_STACK_TLS_PORT", value); }
        }

        public decimal SYSTEM_STACK_UDP_PORT
        {
            get { return Get<decimal>("SYSTEM_STACK_UDP_PORT"); }
            set { Set("SYSTEM_STACK_UDP_PORT", value); }
        }

        public string SYSTEM_TLS_CACERT1
        {
            get { return Get<string>("SYSTEM_TLS_CACERT1"); }
            set { Set("SYSTEM_TLS_CACERT1", value); }
        }

        public string SYSTEM_TLS_CACERT2
        {
            get { return Get<string>("SYSTEM_TLS_CACERT2"); }
            set { Set("SYSTEM_TLS_CACERT2", value); }
        }

        public string SYSTEM_TLS_CACERT3
        {
            get { return Get<string>("SYSTEM_TLS_CACERT3"); }
            set { Set("SYSTEM_TLS_CACERT3", value); }
        }

        public string SYSTEM_TLS_CACERT4
        {
            get { return Get<string>("SYSTEM_TLS_CACERT4"); }
            set { Set("SYSTEM_TLS_CACERT4", value); }
        }

        public string SYSTEM_TLS_CACERT5
        {
            get { return Get<string>("SYSTEM_TLS_CACERT5"); }
            set { Set("SYSTEM_TLS_CACERT5", value); }
        }

        public decimal SYSTEM_TLS_ENABLE
        {
            get { return Get<decimal>("SYSTEM_TLS_ENABLE"); }
            set { Set("SYSTEM_TLS_ENABLE", value); }
        }

        public string SYSTEM_TLS_LOCAL_CERT
        {
            get { return Get<string>("SYSTEM_TLS_LOCAL_CERT"); }
            set { Set("SYSTEM_TLS_LOCAL_CERT", value); }
        }

        public string SYSTEM_TLS_PRIVATE_KEY
        {
            get { return Get<string>("SYSTEM_TLS_PRIVATE_KEY"); }
            set { Set("SYSTEM_TLS_PRIVATE_KEY", value); }
        }

        public decimal SYSTEM_TRANSPORT_TYPE
        {
            get { return Get<decimal>("SYSTEM_TRANSPORT_TYPE"); }
            set { Set("SYSTEM_TRANSPORT_TYPE", value); }
        }

        public string SYSTEM_USER_DOMAIN
        {
            get { return Get<string>("SYSTEM_USER_DOMAIN"); }
            set { Set("SYSTEM_USER_DOMAIN", value); }
        }

        public decimal SYSTEM_VOIP_CFG_AUTO
        {
            get { return Get<decimal>("SYSTEM_VOIP_CFG_AUTO"); }
            set { Set("SYSTEM_VOIP_CFG_AUTO", value); }
        }

        public decimal SYSTEM_VOIP_CFG_ENABLE
        {
            get { return Get<decimal>("SYSTEM_VOIP_CFG_ENABLE"); }
            set { Set("SYSTEM_VOIP_CFG_ENABLE", value); }
        }

        public string SYSTEM_VOIP_CFG_PASSWORD
        {
            get { return Get<string>("SYSTEM_VOIP_CFG_PASSWORD"); }
            set { Set("SYSTEM_VOIP_CFG_PASSWORD", value); }
        }

        public string SYSTEM_VOIP_CFG_URL
        {
            get { return Get<string>("SYSTEM_VOIP_CFG_URL"); }
            set { Set("SYSTEM_VOIP_CFG_URL", value); }
        }

        public string SYSTEM_VOIP_CFG_USERNAME
        {
            get { return Get<string>("SYSTEM_VOIP_CFG_USERNAME"); }
            set { Set("SYSTEM_VOIP_CFG_USERNAME", value); }
        }
    }
}
