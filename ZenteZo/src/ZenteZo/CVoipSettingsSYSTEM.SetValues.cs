/*
 * Holds fixed metadata for a set of system-level VoIP settings, and gives an instance two ways to
 * fill every setting property at once. Each newer setting is described by three static getters: a
 * parameter number, a maximum parameter size and a property ID. They return constants, so callers
 * can read them without an instance. SetDefaultValues loads built-in defaults and SetValues copies
 * the values from another instance. Both methods walk the same settings in the same order and
 * assign through the instance's properties rather than backing fields.
 */
using System;

namespace ZenteZo
{
    public partial class CVoipSettingsSYSTEM : System.ComponentModel.INotifyPropertyChanged
    {
        //20120511 {
        public static uint SYSTEM_LOG_RVSIP_CORE_ParameterNumber { get { return 79; } } //2016
        public static uint SYSTEM_LOG_RVSIP_CORE_MaxParameterSize { get { return 256; } } //2016
        /// <summary>
        /// Property IDs are written in hex. This one is the base of a consecutive run that lasts
        /// through SYSTEM_PRINT_SIP_MESSAGES.
        /// </summary>
        public static uint SYSTEM_LOG_RVSIP_CORE_PropertyID { get { return 0x0B40; } } //2016
        /// <summary>
        /// The ADS entry follows CORE with both numbers increased by one: parameter 80 and property
        /// 0x0B41.
        /// </summary>
        public static uint SYSTEM_LOG_RVSIP_ADS_ParameterNumber { get { return 80; } } //2017
        public static uint SYSTEM_LOG_RVSIP_ADS_MaxParameterSize { get { return 256; } } //2017
        public static uint SYSTEM_LOG_RVSIP_ADS_PropertyID { get { return 0x0B41; } } //2017
        //20120511 }

        // 20120724 CR49 {
        public static uint SYSTEM_SECONDARY_REGISTRAR_ADDRESS_ParameterNumber { get { return 81; } } //2018
        public static uint SYSTEM_SECONDARY_REGISTRAR_ADDRESS_MaxParameterSize { get { return 256; } } //2018
        public static uint SYSTEM_SECONDARY_REGISTRAR_ADDRESS_PropertyID { get { return 0x0B42; } } //2018

        /// <summary>
        /// Numeric settings such as ports carry the same maximum size of 256 as address strings.
        /// MaxParameterSize is 256 for every entry from 79 through 103.
        /// </summary>
        public static uint SYSTEM_SECONDARY_REGISTRAR_PORT_ParameterNumber { get { return 82; } }
        public static uint SYSTEM_SECONDARY_REGISTRAR_PORT_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_SECONDARY_REGISTRAR_PORT_PropertyID { get { return 0x0B43; } }

        public static uint SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS_ParameterNumber { get { return 83; } }
        public static uint SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS_PropertyID { get { return 0x0B44; } }

        public static uint SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT_ParameterNumber { get { return 84; } }
        public static uint SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT_PropertyID { get { return 0x0B45; } }

        /// <summary>
        /// The digit-map timer entries take 85, 86 and 87, with property IDs 0x0B46 through 0x0B48.
        /// </summary>
        public static uint SYSTEM_DIGIT_MAP_SHORT_TIMER_ParameterNumber { get { return 85; } }
        public static uint SYSTEM_DIGIT_MAP_SHORT_TIMER_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_DIGIT_MAP_SHORT_TIMER_PropertyID { get { return 0x0B46; } }

        public static uint SYSTEM_DIGIT_MAP_LONGTIMER_ParameterNumber { get { return 86; } }
        public static uint SYSTEM_DIGIT_MAP_LONGTIMER_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_DIGIT_MAP_LONGTIMER_PropertyID { get { return 0x0B47; } }

        public static uint SYSTEM_DIGIT_MAP_START_TIMEOUT_ParameterNumber { get { return 87; } }
        public static uint SYSTEM_DIGIT_MAP_START_TIMEOUT_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_DIGIT_MAP_START_TIMEOUT_PropertyID { get { return 0x0B48; } }

        /// <summary>
        /// SYSTEM_SECONDARY_ENABLE closes this group at 88 and 0x0B49.
        /// </summary>
        public static uint SYSTEM_SECONDARY_ENABLE_ParameterNumber { get { return 88; } }
        public static uint SYSTEM_SECONDARY_ENABLE_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_SECONDARY_ENABLE_PropertyID { get { return 0x0B49; } }
        // 20120724 CR49 }

        // 20120925 RTADevice CR36 {
        public static uint SYSTEM_SIP_DSCP_PACKET_TAGGING_ParameterNumber { get { return 89; } }
        public static uint SYSTEM_SIP_DSCP_PACKET_TAGGING_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_SIP_DSCP_PACKET_TAGGING_PropertyID { get { return 0x0B4A; } }

        public static uint SYSTEM_RTP_DSCP_PACKET_TAGGING_ParameterNumber { get { return 90; } }
        public static uint SYSTEM_RTP_DSCP_PACKET_TAGGING_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_RTP_DSCP_PACKET_TAGGING_PropertyID { get { return 0x0B4B; } }

        public static uint SYSTEM_RTP_START_PORT_ParameterNumber { get { return 91; } }
        public static uint SYSTEM_RTP_START_PORT_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_RTP_START_PORT_PropertyID { get { return 0x0B4C; } }

        public static uint SYSTEM_RTP_RANGE_ParameterNumber { get { return 92; } }
        public static uint SYSTEM_RTP_RANGE_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_RTP_RANGE_PropertyID { get { return 0x0B4D; } }

        public static uint SYSTEM_OBP_ENABLE_ParameterNumber { get { return 93; } }
        public static uint SYSTEM_OBP_ENABLE_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_OBP_ENABLE_PropertyID { get { return 0x0B4E; } }

        public static uint SYSTEM_SECONDARY_OBPENABLE_ParameterNumber { get { return 94; } }
        public static uint SYSTEM_SECONDARY_OBPENABLE_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_SECONDARY_OBPENABLE_PropertyID { get { return 0x0B4F; } }

        /// <summary>
        /// The key and certificate entries use the same 256 size limit as every other entry in the
        /// run.
        /// </summary>
        public static uint SYSTEM_PRIVATE_KEY_ParameterNumber { get { return 95; } }
        public static uint SYSTEM_PRIVATE_KEY_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_PRIVATE_KEY_PropertyID { get { return 0x0B50; } }

        public static uint SYSTEM_CACERT_LIST_ParameterNumber { get { return 96; } }
        public static uint SYSTEM_CACERT_LIST_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_CACERT_LIST_PropertyID { get { return 0x0B51; } }

        public static uint SYSTEM_LOCAL_CERT_ParameterNumber { get { return 97; } }
        public static uint SYSTEM_LOCAL_CERT_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_LOCAL_CERT_PropertyID { get { return 0x0B52; } }

        public static uint SYSTEM_ENABLE_SRTP_ParameterNumber { get { return 98; } }
        public static uint SYSTEM_ENABLE_SRTP_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_ENABLE_SRTP_PropertyID { get { return 0x0B53; } }

        public static uint SYSTEM_ENABLE_SRTCP_ParameterNumber { get { return 99; } }
        public static uint SYSTEM_ENABLE_SRTCP_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_ENABLE_SRTCP_PropertyID { get { return 0x0B54; } }

        /// <summary>
        /// Parameter number 100 pairs with property ID 0x0B55. Check: 0x0B55 minus 0x0B40 is 0x15,
        /// which is 21, and 100 minus 79 is also 21.
        /// </summary>
        public static uint SYSTEM_SRTP_CIPHER_ParameterNumber { get { return 100; } }
        public static uint SYSTEM_SRTP_CIPHER_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_SRTP_CIPHER_PropertyID { get { return 0x0B55; } }

        public static uint SYSTEM_SRTP_MAC_ParameterNumber { get { return 101; } }
        public static uint SYSTEM_SRTP_MAC_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_SRTP_MAC_PropertyID { get { return 0x0B56; } }

        public static uint SYSTEM_SRTP_KDR_OFFER_ParameterNumber { get { return 102; } }
        public static uint SYSTEM_SRTP_KDR_OFFER_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_SRTP_KDR_OFFER_PropertyID { get { return 0x0B57; } }

        /// <summary>
        /// This is the last entry of the consecutive run. 0x0B58 minus 0x0B40 is 0x18, which is 24,
        /// and 103 minus 79 is also 24, so the offset rule holds from the first entry to the last.
        /// </summary>
        public static uint SYSTEM_PRINT_SIP_MESSAGES_ParameterNumber { get { return 103; } }
        public static uint SYSTEM_PRINT_SIP_MESSAGES_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_PRINT_SIP_MESSAGES_PropertyID { get { return 0x0B58; } }
        // 20120925 RTADevice CR36 }

        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        /// <summary>
        /// Convert.ToUInt32 on a non-negative int literal returns the same value, so this getter
        /// yields 0x0D55, the same as a plain literal would.
        /// </summary>
        public static uint ID_PropertyID { get { return Convert.ToUInt32(0x0D55); } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        /// <summary>
        /// 0x010002 needs more than 16 bits, unlike the other property IDs shown, but it still fits
        /// in a uint.
        /// </summary>
        public static uint RmrLabel_PropertyID { get { return Convert.ToUInt32(0x010002); } }

        #region CSettingInterface Members

        /// <summary>
        /// Assigns a fixed default to every setting property that SetValues copies, in the same
        /// order. Because the method is virtual, a derived class can change or extend the defaults.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // The primary TCP, UDP and TLS stack ports all default to 5060.
            SYSTEM_STACK_TCP_PORT = 5060;
            SYSTEM_STACK_UDP_PORT = 5060;
            SYSTEM_STACK_TLS_PORT = 5060;
            // String settings are set to empty strings rather than left null, so after this call
            // every string setting in this list holds a non-null value.
            SYSTEM_USER_DOMAIN = "";
            SYSTEM_SECONDARY_STACK_TCP_PORT = 5060;
            SYSTEM_SECONDARY_STACK_UDP_PORT = 5060;
            // The secondary TLS port defaults to 5061, while the primary TLS port above defaults
            // to 5060.
            SYSTEM_SECONDARY_STACK_TLS_PORT = 5061;
            SYSTEM_SECONDARY_USER_DOMAIN = "";
            SYSTEM_REGISTRAR_ADDRESS = "";
            SYSTEM_REGISTRAR_PORT = 5060;
            SYSTEM_OUTBOUND_PROXY_ADDRESS = "";
            SYSTEM_OUTBOUND_PROXY_PORT = 5060;
            // Both transport types start at 0, the same value given to most of the numeric flags
            // below.
            SYSTEM_TRANSPORT_TYPE = 0;
            SYSTEM_SECONDARY_TRANSPORT_TYPE = 0;
            SYSTEM_REGISTRATION_EXPIRE_INSEC = 3600;
            SYSTEM_REFER_TIMEOUT_INMSEC = 2000;
            SYSTEM_DIALTONE_DURATION_INMSEC = 60000;
            // SYSTEM_DTMF_RELAY starts at 3, one of the few non-zero defaults in this first group.
            SYSTEM_DTMF_RELAY = 3;
            SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE = 0;
            SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED = 0;
            SYSTEM_SESSION_TIMER_SESSION_EXPIRES = 0;
            SYSTEM_SEND_OLD_HOLD_FORMAT = 0;
            SYSTEM_ADD_UPDATE_SUPPORT = 0;
            SYSTEM_SDP_FILENAME = "";
            SYSTEM_DIGIT_MAP_FILENAME = "";
            // From the debug level through SYSTEM_LOG_RVSIP_ADS, every logging setting is set to
            // 0, with no exception in this list.
            SYSTEM_DEBUG_LEVEL = 0;
            SYSTEM_LOG_SOCKET = 0;
            SYSTEM_LOG_THREAD = 0;
            SYSTEM_LOG_MUTEX = 0;
            SYSTEM_LOG_SEMA4 = 0;
            SYSTEM_LOG_LOCK = 0;
            SYSTEM_LOG_MEMORY = 0;
            SYSTEM_LOG_TIMER = 0;
            SYSTEM_LOG_QUEUE = 0;
            SYSTEM_LOG_SELECT = 0;
            SYSTEM_LOG_CLOCK = 0;
            SYSTEM_LOG_TIMESTAMP = 0;
            SYSTEM_LOG_IPP_UTIL = 0;
            SYSTEM_LOG_IPP_USERAPP = 0;
            SYSTEM_LOG_IPP_CALLCON = 0;
            SYSTEM_LOG_IPP_MDM = 0;
            SYSTEM_LOG_IPP_MDMCONT = 0;
            SYSTEM_LOG_IPP_SIPCONT = 0;
            SYSTEM_LOG_RPOOL = 0;
            SYSTEM_LOG_RA = 0;
            SYSTEM_LOG_RVSIP_CALL = 0;
            SYSTEM_LOG_RVSIP_TRANSACTION = 0;
            SYSTEM_LOG_RVSIP_MESSAGE = 0;
            SYSTEM_LOG_RVSIP_TRANSPORT = 0;
            SYSTEM_LOG_RVSIP_PARSER = 0;
            SYSTEM_LOG_RVSIP_STACK = 0;
            SYSTEM_LOG_RVSIP_MSGBUILDER = 0;
            SYSTEM_LOG_RVSIP_AUTHENTICATOR = 0;
            SYSTEM_LOG_RVSIP_REGCLIENT = 0;
            SYSTEM_LOG_RVSIP_SUBSCRIPTION = 0;
            SYSTEM_LOG_RVSIP_COMPARTMENT = 0;
            SYSTEM_LOG_RVSIP_TRANSMITTER = 0;
            SYSTEM_LOG_RVSIP_ADS_RLIST = 0;
            SYSTEM_LOG_RVSIP_ADS_RA = 0;
            SYSTEM_LOG_RVSIP_ADS_RPOOL = 0;
            SYSTEM_LOG_RVSIP_ADS_HASH = 0;
            SYSTEM_LOG_RVSIP_ADS_PQUEUE = 0;
            SYSTEM_LOG_RVSIP_CORE_SEMAPHONE = 0;
            SYSTEM_LOG_RVSIP_CORE_MUTEX = 0;
            SYSTEM_LOG_RVSIP_CORE_LOCK = 0;
            SYSTEM_LOG_RVSIP_CORE_MEMORY = 0;
            SYSTEM_LOG_RVSIP_CORE_THREAD = 0;
            SYSTEM_LOG_RVSIP_CORE_QUEUE = 0;
            SYSTEM_LOG_RVSIP_CORE_TIMER = 0;
            SYSTEM_LOG_RVSIP_CORE_TIMESTAMP = 0;
            SYSTEM_LOG_RVSIP_CORE_CLOCK = 0;
            SYSTEM_LOG_RVSIP_CORE_TM = 0;
            SYSTEM_LOG_RVSIP_CORE_SOCKET = 0;
            SYSTEM_LOG_RVSIP_CORE_PORTRANGE = 0;
            SYSTEM_LOG_RVSIP_CORE_SELECT = 0;
            SYSTEM_LOG_RVSIP_CORE_HOST = 0;
            SYSTEM_LOG_RVSIP_CORE_TLS = 0;
            SYSTEM_LOG_RVSIP_CORE_ARES = 0;
            SYSTEM_LOG_RVSIP_CORE = 0;
            SYSTEM_LOG_RVSIP_ADS = 0;

            // The secondary registrar and proxy settings follow the same pattern as the primary
            // ones: an empty address and port 5060. SYSTEM_SECONDARY_ENABLE is set to 0.
            SYSTEM_SECONDARY_REGISTRAR_ADDRESS = "";
            SYSTEM_SECONDARY_REGISTRAR_PORT = 5060;
            SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS = "";
            SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT = 5060;
            // The digit-map defaults rise in order: short timer 10, long timer 50, start timeout
            // 1500.
            SYSTEM_DIGIT_MAP_SHORT_TIMER = 10;
            SYSTEM_DIGIT_MAP_LONGTIMER = 50;
            SYSTEM_DIGIT_MAP_START_TIMEOUT = 1500;
            SYSTEM_SECONDARY_ENABLE = 0;

            SYSTEM_SIP_DSCP_PACKET_TAGGING = 0;
            SYSTEM_RTP_DSCP_PACKET_TAGGING = 0;
            // The RTP defaults are a start port of 30000 and a range value of 200. Both are stored
            // as plain numbers, with no check between them here.
            SYSTEM_RTP_START_PORT = 30000;
            SYSTEM_RTP_RANGE = 200;
            SYSTEM_OBP_ENABLE = 0;
            SYSTEM_SECONDARY_OBPENABLE = 0;
            // The key, CA list and local certificate settings default to empty strings.
            SYSTEM_PRIVATE_KEY = "";
            SYSTEM_CACERT_LIST = "";
            SYSTEM_LOCAL_CERT = "";
            // The SRTP group is set to non-zero values: SRTP 1, SRTCP 2, cipher 1, MAC 1 and KDR
            // offer 24. These differ from the all-zero logging flags above.
            SYSTEM_ENABLE_SRTP = 1;
            SYSTEM_ENABLE_SRTCP = 2;
            SYSTEM_SRTP_CIPHER = 1;
            SYSTEM_SRTP_MAC = 1;
            SYSTEM_SRTP_KDR_OFFER = 24;
            SYSTEM_PRINT_SIP_MESSAGES = 0;

            // The record identity is reset as well. ID goes to 0 and RmrLabel to an empty string,
            // so a defaulted instance has no identity left from before.
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies every setting, including ID and RmrLabel, from the given instance through this
        /// instance's property setters. The list matches SetDefaultValues one for one. A null
        /// argument throws NullReferenceException on the first read, before anything is assigned.
        /// If a setter throws partway through, the properties before it have already been copied
        /// and the rest keep their old values. Passing this same instance reassigns each property
        /// its current value.
        /// </summary>
        public void SetValues(CVoipSettingsSYSTEM voipsettingssystem)
        {
            // The copy order matches SetDefaultValues. When a setting is added, it has to be added
            // to both methods, or this method will leave that setting out.
            SYSTEM_STACK_TCP_PORT = voipsettingssystem.SYSTEM_STACK_TCP_PORT;
            SYSTEM_STACK_UDP_PORT = voipsettingssystem.SYSTEM_STACK_UDP_PORT;
            SYSTEM_STACK_TLS_PORT = voipsettingssystem.SYSTEM_STACK_TLS_PORT;
            SYSTEM_USER_DOMAIN = voipsettingssystem.SYSTEM_USER_DOMAIN;
            SYSTEM_SECONDARY_STACK_TCP_PORT = voipsettingssystem.SYSTEM_SECONDARY_STACK_TCP_PORT;
            SYSTEM_SECONDARY_STACK_UDP_PORT = voipsettingssystem.SYSTEM_SECONDARY_STACK_UDP_PORT;
            SYSTEM_SECONDARY_STACK_TLS_PORT = voipsettingssystem.SYSTEM_SECONDARY_STACK_TLS_PORT;
            SYSTEM_SECONDARY_USER_DOMAIN = voipsettingssystem.SYSTEM_SECONDARY_USER_DOMAIN;
            SYSTEM_REGISTRAR_ADDRESS = voipsettingssystem.SYSTEM_REGISTRAR_ADDRESS;
            SYSTEM_REGISTRAR_PORT = voipsettingssystem.SYSTEM_REGISTRAR_PORT;
            SYSTEM_OUTBOUND_PROXY_ADDRESS = voipsettingssystem.SYSTEM_OUTBOUND_PROXY_ADDRESS;
            SYSTEM_OUTBOUND_PROXY_PORT = voipsettingssystem.SYSTEM_OUTBOUND_PROXY_PORT;
            SYSTEM_TRANSPORT_TYPE = voipsettingssystem.SYSTEM_TRANSPORT_TYPE;
            SYSTEM_SECONDARY_TRANSPORT_TYPE = voipsettingssystem.SYSTEM_SECONDARY_TRANSPORT_TYPE;
            SYSTEM_REGISTRATION_EXPIRE_INSEC = voipsettingssystem.SYSTEM_REGISTRATION_EXPIRE_INSEC;
            SYSTEM_REFER_TIMEOUT_INMSEC = voipsettingssystem.SYSTEM_REFER_TIMEOUT_INMSEC;
            SYSTEM_DIALTONE_DURATION_INMSEC = voipsettingssystem.SYSTEM_DIALTONE_DURATION_INMSEC;
            SYSTEM_DTMF_RELAY = voipsettingssystem.SYSTEM_DTMF_RELAY;
            SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE = voipsettingssystem.SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE;
            SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED = voipsettingssystem.SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED;
            SYSTEM_SESSION_TIMER_SESSION_EXPIRES = voipsettingssystem.SYSTEM_SESSION_TIMER_SESSION_EXPIRES;
            SYSTEM_SEND_OLD_HOLD_FORMAT = voipsettingssystem.SYSTEM_SEND_OLD_HOLD_FORMAT;
            SYSTEM_ADD_UPDATE_SUPPORT = voipsettingssystem.SYSTEM_ADD_UPDATE_SUPPORT;
            SYSTEM_SDP_FILENAME = voipsettingssystem.SYSTEM_SDP_FILENAME;
            SYSTEM_DIGIT_MAP_FILENAME = voipsettingssystem.SYSTEM_DIGIT_MAP_FILENAME;
            SYSTEM_DEBUG_LEVEL = voipsettingssystem.SYSTEM_DEBUG_LEVEL;
            // All logging flags are copied value by value, in the same order they are defaulted
            // above.
            SYSTEM_LOG_SOCKET = voipsettingssystem.SYSTEM_LOG_SOCKET;
            SYSTEM_LOG_THREAD = voipsettingssystem.SYSTEM_LOG_THREAD;
            SYSTEM_LOG_MUTEX = voipsettingssystem.SYSTEM_LOG_MUTEX;
            SYSTEM_LOG_SEMA4 = voipsettingssystem.SYSTEM_LOG_SEMA4;
            SYSTEM_LOG_LOCK = voipsettingssystem.SYSTEM_LOG_LOCK;
            SYSTEM_LOG_MEMORY = voipsettingssystem.SYSTEM_LOG_MEMORY;
            SYSTEM_LOG_TIMER = voipsettingssystem.SYSTEM_LOG_TIMER;
            SYSTEM_LOG_QUEUE = voipsettingssystem.SYSTEM_LOG_QUEUE;
            SYSTEM_LOG_SELECT = voipsettingssystem.SYSTEM_LOG_SELECT;
            SYSTEM_LOG_CLOCK = voipsettingssystem.SYSTEM_LOG_CLOCK;
            SYSTEM_LOG_TIMESTAMP = voipsettingssystem.SYSTEM_LOG_TIMESTAMP;
            SYSTEM_LOG_IPP_UTIL = voipsettingssystem.SYSTEM_LOG_IPP_UTIL;
            SYSTEM_LOG_IPP_USERAPP = voipsettingssystem.SYSTEM_LOG_IPP_USERAPP;
            SYSTEM_LOG_IPP_CALLCON = voipsettingssystem.SYSTEM_LOG_IPP_CALLCON;
            SYSTEM_LOG_IPP_MDM = voipsettingssystem.SYSTEM_LOG_IPP_MDM;
            SYSTEM_LOG_IPP_MDMCONT = voipsettingssystem.SYSTEM_LOG_IPP_MDMCONT;
            SYSTEM_LOG_IPP_SIPCONT = voipsettingssystem.SYSTEM_LOG_IPP_SIPCONT;
            SYSTEM_LOG_RPOOL = voipsettingssystem.SYSTEM_LOG_RPOOL;
            SYSTEM_LOG_RA = voipsettingssystem.SYSTEM_LOG_RA;
            SYSTEM_LOG_RVSIP_CALL = voipsettingssystem.SYSTEM_LOG_RVSIP_CALL;
            SYSTEM_LOG_RVSIP_TRANSACTION = voipsettingssystem.SYSTEM_LOG_RVSIP_TRANSACTION;
            SYSTEM_LOG_RVSIP_MESSAGE = voipsettingssystem.SYSTEM_LOG_RVSIP_MESSAGE;
            SYSTEM_LOG_RVSIP_TRANSPORT = voipsettingssystem.SYSTEM_LOG_RVSIP_TRANSPORT;
            SYSTEM_LOG_RVSIP_PARSER = voipsettingssystem.SYSTEM_LOG_RVSIP_PARSER;
            SYSTEM_LOG_RVSIP_STACK = voipsettingssystem.SYSTEM_LOG_RVSIP_STACK;
            SYSTEM_LOG_RVSIP_MSGBUILDER = voipsettingssystem.SYSTEM_LOG_RVSIP_MSGBUILDER;
            SYSTEM_LOG_RVSIP_AUTHENTICATOR = voipsettingssystem.SYSTEM_LOG_RVSIP_AUTHENTICATOR;
            SYSTEM_LOG_RVSIP_REGCLIENT = voipsettingssystem.SYSTEM_LOG_RVSIP_REGCLIENT;
            SYSTEM_LOG_RVSIP_SUBSCRIPTION = voipsettingssystem.SYSTEM_LOG_RVSIP_SUBSCRIPTION;
            SYSTEM_LOG_RVSIP_COMPARTMENT = voipsettingssystem.SYSTEM_LOG_RVSIP_COMPARTMENT;
            SYSTEM_LOG_RVSIP_TRANSMITTER = voipsettingssystem.SYSTEM_LOG_RVSIP_TRANSMITTER;
            SYSTEM_LOG_RVSIP_ADS_RLIST = voipsettingssystem.SYSTEM_LOG_RVSIP_ADS_RLIST;
            SYSTEM_LOG_RVSIP_ADS_RA = voipsettingssystem.SYSTEM_LOG_RVSIP_ADS_RA;
            SYSTEM_LOG_RVSIP_ADS_RPOOL = voipsettingssystem.SYSTEM_LOG_RVSIP_ADS_RPOOL;
            SYSTEM_LOG_RVSIP_ADS_HASH = voipsettingssystem.SYSTEM_LOG_RVSIP_ADS_HASH;
            SYSTEM_LOG_RVSIP_ADS_PQUEUE = voipsettingssystem.SYSTEM_LOG_RVSIP_ADS_PQUEUE;
            SYSTEM_LOG_RVSIP_CORE_SEMAPHONE = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_SEMAPHONE;
            SYSTEM_LOG_RVSIP_CORE_MUTEX = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_MUTEX;
            SYSTEM_LOG_RVSIP_CORE_LOCK = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_LOCK;
            SYSTEM_LOG_RVSIP_CORE_MEMORY = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_MEMORY;
            SYSTEM_LOG_RVSIP_CORE_THREAD = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_THREAD;
            SYSTEM_LOG_RVSIP_CORE_QUEUE = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_QUEUE;
            SYSTEM_LOG_RVSIP_CORE_TIMER = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_TIMER;
            SYSTEM_LOG_RVSIP_CORE_TIMESTAMP = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_TIMESTAMP;
            SYSTEM_LOG_RVSIP_CORE_CLOCK = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_CLOCK;
            SYSTEM_LOG_RVSIP_CORE_TM = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_TM;
            SYSTEM_LOG_RVSIP_CORE_SOCKET = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_SOCKET;
            SYSTEM_LOG_RVSIP_CORE_PORTRANGE = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_PORTRANGE;
            SYSTEM_LOG_RVSIP_CORE_SELECT = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_SELECT;
            SYSTEM_LOG_RVSIP_CORE_HOST = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_HOST;
            SYSTEM_LOG_RVSIP_CORE_TLS = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_TLS;
            SYSTEM_LOG_RVSIP_CORE_ARES = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE_ARES;
            SYSTEM_LOG_RVSIP_CORE = voipsettingssystem.SYSTEM_LOG_RVSIP_CORE;
            SYSTEM_LOG_RVSIP_ADS = voipsettingssystem.SYSTEM_LOG_RVSIP_ADS;

            // The secondary registrar, proxy and digit-map settings are copied in the same
            // grouping used in SetDefaultValues.
            SYSTEM_SECONDARY_REGISTRAR_ADDRESS = voipsettingssystem.SYSTEM_SECONDARY_REGISTRAR_ADDRESS;
            SYSTEM_SECONDARY_REGISTRAR_PORT = voipsettingssystem.SYSTEM_SECONDARY_REGISTRAR_PORT;
            SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS = voipsettingssystem.SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS;
            SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT = voipsettingssystem.SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT;
            SYSTEM_DIGIT_MAP_SHORT_TIMER = voipsettingssystem.SYSTEM_DIGIT_MAP_SHORT_TIMER;
            SYSTEM_DIGIT_MAP_LONGTIMER = voipsettingssystem.SYSTEM_DIGIT_MAP_LONGTIMER;
            SYSTEM_DIGIT_MAP_START_TIMEOUT = voipsettingssystem.SYSTEM_DIGIT_MAP_START_TIMEOUT;
            SYSTEM_SECONDARY_ENABLE = voipsettingssystem.SYSTEM_SECONDARY_ENABLE;

            SYSTEM_SIP_DSCP_PACKET_TAGGING = voipsettingssystem.SYSTEM_SIP_DSCP_PACKET_TAGGING;
            SYSTEM_RTP_DSCP_PACKET_TAGGING = voipsettingssystem.SYSTEM_RTP_DSCP_PACKET_TAGGING;
            SYSTEM_RTP_START_PORT = voipsettingssystem.SYSTEM_RTP_START_PORT;
            SYSTEM_RTP_RANGE = voipsettingssystem.SYSTEM_RTP_RANGE;
            SYSTEM_OBP_ENABLE = voipsettingssystem.SYSTEM_OBP_ENABLE;
            SYSTEM_SECONDARY_OBPENABLE = voipsettingssystem.SYSTEM_SECONDARY_OBPENABLE;
            // String settings are copied by reference. Because strings are immutable, a later
            // assignment on either instance rebinds only that instance's property.
            SYSTEM_PRIVATE_KEY = voipsettingssystem.SYSTEM_PRIVATE_KEY;
            SYSTEM_CACERT_LIST = voipsettingssystem.SYSTEM_CACERT_LIST;
            SYSTEM_LOCAL_CERT = voipsettingssystem.SYSTEM_LOCAL_CERT;
            SYSTEM_ENABLE_SRTP = voipsettingssystem.SYSTEM_ENABLE_SRTP;
            SYSTEM_ENABLE_SRTCP = voipsettingssystem.SYSTEM_ENABLE_SRTCP;
            SYSTEM_SRTP_CIPHER = voipsettingssystem.SYSTEM_SRTP_CIPHER;
            SYSTEM_SRTP_MAC = voipsettingssystem.SYSTEM_SRTP_MAC;
            SYSTEM_SRTP_KDR_OFFER = voipsettingssystem.SYSTEM_SRTP_KDR_OFFER;
            SYSTEM_PRINT_SIP_MESSAGES = voipsettingssystem.SYSTEM_PRINT_SIP_MESSAGES;

            // ID and RmrLabel are copied too, so after this call both instances carry the same
            // identity values. Any caller that needs them to differ has to reassign them
            // afterwards.
            ID = voipsettingssystem.ID;
            RmrLabel = voipsettingssystem.RmrLabel;
        }

        #endregion
    }
}
