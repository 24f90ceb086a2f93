using System;
using System.ComponentModel;
using System.Globalization;

namespace EvveTor
{
    /// <summary>
    /// The rest of the version 7 VoIP SYSTEM block: the values the other pieces' properties keep,
    /// the properties of the parameters they number but do not declare, the checks their setters
    /// call, and the EPA lines. Parameters 1 to 68 are numbered by the other pieces; the ones
    /// after them follow in the order the pieces declare them.
    /// </summary>
    public partial class CVoipSettingsSYSTEM
    {
        private struct SVoipSettingsSYSTEM
        {
            public UInt16 SYSTEM_STACK_TCP_PORT;
            public UInt16 SYSTEM_STACK_UDP_PORT;
            public UInt16 SYSTEM_STACK_TLS_PORT;
            public String SYSTEM_USER_DOMAIN;
            public UInt16 SYSTEM_SECONDARY_STACK_TCP_PORT;
            public UInt16 SYSTEM_SECONDARY_STACK_UDP_PORT;
            public UInt16 SYSTEM_SECONDARY_STACK_TLS_PORT;
            public String SYSTEM_SECONDARY_USER_DOMAIN;
            public String SYSTEM_REGISTRAR_ADDRESS;
            public UInt16 SYSTEM_REGISTRAR_PORT;
            public String SYSTEM_OUTBOUND_PROXY_ADDRESS;
            public UInt16 SYSTEM_OUTBOUND_PROXY_PORT;
            public byte SYSTEM_TRANSPORT_TYPE;
            public byte SYSTEM_SECONDARY_TRANSPORT_TYPE;
            public UInt32 SYSTEM_REGISTRATION_EXPIRE_INSEC;
            public UInt32 SYSTEM_REFER_TIMEOUT_INMSEC;
            public UInt32 SYSTEM_DIALTONE_DURATION_INMSEC;
            public byte SYSTEM_DTMF_RELAY;
            public byte SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE;
            public UInt32 SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED;
            public UInt32 SYSTEM_SESSION_TIMER_SESSION_EXPIRES;
            public byte SYSTEM_SEND_OLD_HOLD_FORMAT;
            public UInt16 SYSTEM_ADD_UPDATE_SUPPORT;
            public String SYSTEM_SDP_FILENAME;
            public String SYSTEM_DIGIT_MAP_FILENAME;
            public byte SYSTEM_DEBUG_LEVEL;
            public byte SYSTEM_LOG_SOCKET;
            public byte SYSTEM_LOG_THREAD;
            public byte SYSTEM_LOG_MUTEX;
            public byte SYSTEM_LOG_SEMA4;
            public byte SYSTEM_LOG_LOCK;
            public byte SYSTEM_LOG_MEMORY;
            public byte SYSTEM_LOG_TIMER;
            public byte SYSTEM_LOG_QUEUE;
            public byte SYSTEM_LOG_SELECT;
            public byte SYSTEM_LOG_CLOCK;
            public byte SYSTEM_LOG_TIMESTAMP;
            public byte SYSTEM_LOG_IPP_UTIL;
            public byte SYSTEM_LOG_IPP_USERAPP;
            public byte SYSTEM_LOG_IPP_CALLCON;
            public byte SYSTEM_LOG_IPP_MDM;
            public byte SYSTEM_LOG_IPP_MDMCONT;
            public byte SYSTEM_LOG_IPP_SIPCONT;
            public byte SYSTEM_LOG_RPOOL;
            public byte SYSTEM_LOG_RA;
            public byte SYSTEM_LOG_RVSIP_CALL;
            public byte SYSTEM_LOG_RVSIP_TRANSACTION;
            public byte SYSTEM_LOG_RVSIP_MESSAGE;
            public byte SYSTEM_LOG_RVSIP_TRANSPORT;
            public byte SYSTEM_LOG_RVSIP_PARSER;
            public byte SYSTEM_LOG_RVSIP_STACK;
            public byte SYSTEM_LOG_RVSIP_MSGBUILDER;
            public byte SYSTEM_LOG_RVSIP_AUTHENTICATOR;
            public byte SYSTEM_LOG_RVSIP_REGCLIENT;
            public byte SYSTEM_LOG_RVSIP_SUBSCRIPTION;
            public byte SYSTEM_LOG_RVSIP_COMPARTMENT;
            public byte SYSTEM_LOG_RVSIP_TRANSMITTER;
            public byte SYSTEM_LOG_RVSIP_ADS_RLIST;
            public byte SYSTEM_LOG_RVSIP_ADS_RA;
            public byte SYSTEM_LOG_RVSIP_ADS_RPOOL;
            public byte SYSTEM_LOG_RVSIP_ADS_HASH;
            public byte SYSTEM_LOG_RVSIP_ADS_PQUEUE;
            public byte SYSTEM_LOG_RVSIP_CORE_SEMAPHONE;
            public byte SYSTEM_LOG_RVSIP_CORE_MUTEX;
            public byte SYSTEM_LOG_RVSIP_CORE_LOCK;
            public byte SYSTEM_LOG_RVSIP_CORE_MEMORY;
            public byte SYSTEM_LOG_RVSIP_CORE_THREAD;
            public byte SYSTEM_LOG_RVSIP_CORE_QUEUE;
            public UInt16 SYSTEM_DNSSERVERSPORT;
            public String SYSTEM_DNSDOMAIN1;
            public String SYSTEM_DNSDOMAIN2;
            public String SYSTEM_DNSDOMAIN3;
            public String SYSTEM_DNSDOMAIN4;
            public String SYSTEM_DNSDOMAIN5;
            public Byte SYSTEM_MAXDNSDOMAINS;
            public Byte VoipSettingsSYSTEM_SYSTEM_IPADDRTYPE;
            public Byte SYSTEM_DNS_TRANSPORT_TYPE;
            public byte SYSTEM_LOG_RVSIP_CORE_TIMER;
            public byte SYSTEM_LOG_RVSIP_CORE_TIMESTAMP;
            public byte SYSTEM_LOG_RVSIP_CORE_CLOCK;
            public byte SYSTEM_LOG_RVSIP_CORE_TM;
            public byte SYSTEM_LOG_RVSIP_CORE_SOCKET;
            public byte SYSTEM_LOG_RVSIP_CORE_PORTRANGE;
            public byte SYSTEM_LOG_RVSIP_CORE_SELECT;
            public byte SYSTEM_LOG_RVSIP_CORE_HOST;
            public byte SYSTEM_LOG_RVSIP_CORE_TLS;
            public byte SYSTEM_LOG_RVSIP_CORE_ARES;
            public byte SYSTEM_LOG_RVSIP_CORE;
            public byte SYSTEM_LOG_RVSIP_ADS;
            public String SYSTEM_SECONDARY_REGISTRAR_ADDRESS;
            public UInt16 SYSTEM_SECONDARY_REGISTRAR_PORT;
            public String SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS;
            public UInt16 SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT;
            public byte SYSTEM_DIGIT_MAP_SHORT_TIMER;
            public byte SYSTEM_DIGIT_MAP_LONGTIMER;
            public UInt16 SYSTEM_DIGIT_MAP_START_TIMEOUT;
            public byte SYSTEM_SECONDARY_ENABLE;
            public byte SYSTEM_SIP_DSCP_PACKET_TAGGING;
            public byte SYSTEM_RTP_DSCP_PACKET_TAGGING;
            public UInt16 SYSTEM_RTP_START_PORT;
            public UInt16 SYSTEM_RTP_RANGE;
            public byte SYSTEM_OBP_ENABLE;
            public byte SYSTEM_SECONDARY_OBPENABLE;
            public byte SYSTEM_ENABLE_SRTP;
            public byte SYSTEM_PRINT_SIP_MESSAGES;
            public String SYSTEM_DNSSERVER1;
            public String SYSTEM_DNSSERVER2;
            public String SYSTEM_DNSSERVER3;
            public String SYSTEM_DNSSERVER4;
            public String SYSTEM_DNSSERVER5;
            public byte SYSTEM_MAXDNSSERVERS;
            public UInt32 ID;
            public String RmrLabel;
        }

        private SVoipSettingsSYSTEM _VoipSettingsSYSTEM = new SVoipSettingsSYSTEM { RmrLabel = string.Empty };

        public UInt16 SYSTEM_STACK_TCP_PORT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_STACK_TCP_PORT; }
            set
            {
                if (IsValidSYSTEM_STACK_TCP_PORT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_STACK_TCP_PORT = value;
                    OnPropertyChanged("SYSTEM_STACK_TCP_PORT");
                }
            }
        }

        public UInt16 SYSTEM_STACK_UDP_PORT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_STACK_UDP_PORT; }
            set
            {
                if (IsValidSYSTEM_STACK_UDP_PORT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_STACK_UDP_PORT = value;
                    OnPropertyChanged("SYSTEM_STACK_UDP_PORT");
                }
            }
        }

        public UInt16 SYSTEM_STACK_TLS_PORT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_STACK_TLS_PORT; }
            set
            {
                if (IsValidSYSTEM_STACK_TLS_PORT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_STACK_TLS_PORT = value;
                    OnPropertyChanged("SYSTEM_STACK_TLS_PORT");
                }
            }
        }

        public String SYSTEM_USER_DOMAIN
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_USER_DOMAIN; }
            set
            {
                if (IsValidSYSTEM_USER_DOMAIN(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_USER_DOMAIN = value;
                    OnPropertyChanged("SYSTEM_USER_DOMAIN");
                }
            }
        }

        public UInt16 SYSTEM_SECONDARY_STACK_TCP_PORT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TCP_PORT; }
            set
            {
                if (IsValidSYSTEM_SECONDARY_STACK_TCP_PORT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TCP_PORT = value;
                    OnPropertyChanged("SYSTEM_SECONDARY_STACK_TCP_PORT");
                }
            }
        }

        public UInt16 SYSTEM_SECONDARY_STACK_UDP_PORT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_UDP_PORT; }
            set
            {
                if (IsValidSYSTEM_SECONDARY_STACK_UDP_PORT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_UDP_PORT = value;
                    OnPropertyChanged("SYSTEM_SECONDARY_STACK_UDP_PORT");
                }
            }
        }

        public UInt16 SYSTEM_SECONDARY_STACK_TLS_PORT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TLS_PORT; }
            set
            {
                if (IsValidSYSTEM_SECONDARY_STACK_TLS_PORT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TLS_PORT = value;
                    OnPropertyChanged("SYSTEM_SECONDARY_STACK_TLS_PORT");
                }
            }
        }

        public String SYSTEM_SECONDARY_USER_DOMAIN
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_USER_DOMAIN; }
            set
            {
                if (IsValidSYSTEM_SECONDARY_USER_DOMAIN(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_USER_DOMAIN = value;
                    OnPropertyChanged("SYSTEM_SECONDARY_USER_DOMAIN");
                }
            }
        }

        public String SYSTEM_REGISTRAR_ADDRESS
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_REGISTRAR_ADDRESS; }
            set
            {
                if (IsValidSYSTEM_REGISTRAR_ADDRESS(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_REGISTRAR_ADDRESS = value;
                    OnPropertyChanged("SYSTEM_REGISTRAR_ADDRESS");
                }
            }
        }

        public UInt16 SYSTEM_REGISTRAR_PORT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_REGISTRAR_PORT; }
            set
            {
                if (IsValidSYSTEM_REGISTRAR_PORT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_REGISTRAR_PORT = value;
                    OnPropertyChanged("SYSTEM_REGISTRAR_PORT");
                }
            }
        }

        public String SYSTEM_OUTBOUND_PROXY_ADDRESS
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_ADDRESS; }
            set
            {
                if (IsValidSYSTEM_OUTBOUND_PROXY_ADDRESS(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_ADDRESS = value;
                    OnPropertyChanged("SYSTEM_OUTBOUND_PROXY_ADDRESS");
                }
            }
        }

        public UInt16 SYSTEM_OUTBOUND_PROXY_PORT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_PORT; }
            set
            {
                if (IsValidSYSTEM_OUTBOUND_PROXY_PORT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_PORT = value;
                    OnPropertyChanged("SYSTEM_OUTBOUND_PROXY_PORT");
                }
            }
        }

        public byte SYSTEM_TRANSPORT_TYPE
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_TRANSPORT_TYPE; }
            set
            {
                if (IsValidSYSTEM_TRANSPORT_TYPE(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_TRANSPORT_TYPE = value;
                    OnPropertyChanged("SYSTEM_TRANSPORT_TYPE");
                }
            }
        }

        public byte SYSTEM_SECONDARY_TRANSPORT_TYPE
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_TRANSPORT_TYPE; }
            set
            {
                if (IsValidSYSTEM_SECONDARY_TRANSPORT_TYPE(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_TRANSPORT_TYPE = value;
                    OnPropertyChanged("SYSTEM_SECONDARY_TRANSPORT_TYPE");
                }
            }
        }

        public UInt32 SYSTEM_REGISTRATION_EXPIRE_INSEC
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_REGISTRATION_EXPIRE_INSEC; }
            set
            {
                if (IsValidSYSTEM_REGISTRATION_EXPIRE_INSEC(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_REGISTRATION_EXPIRE_INSEC = value;
                    OnPropertyChanged("SYSTEM_REGISTRATION_EXPIRE_INSEC");
                }
            }
        }

        public UInt32 SYSTEM_REFER_TIMEOUT_INMSEC
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_REFER_TIMEOUT_INMSEC; }
            set
            {
                if (IsValidSYSTEM_REFER_TIMEOUT_INMSEC(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_REFER_TIMEOUT_INMSEC = value;
                    OnPropertyChanged("SYSTEM_REFER_TIMEOUT_INMSEC");
                }
            }
        }

        public UInt32 SYSTEM_DIALTONE_DURATION_INMSEC
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_DIALTONE_DURATION_INMSEC; }
            set
            {
                if (IsValidSYSTEM_DIALTONE_DURATION_INMSEC(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_DIALTONE_DURATION_INMSEC = value;
                    OnPropertyChanged("SYSTEM_DIALTONE_DURATION_INMSEC");
                }
            }
        }

        public byte SYSTEM_DTMF_RELAY
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY; }
            set
            {
                if (IsValidSYSTEM_DTMF_RELAY(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY = value;
                    OnPropertyChanged("SYSTEM_DTMF_RELAY");
                }
            }
        }

        public byte SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE; }
            set
            {
                if (IsValidSYSTEM_SESSION_TIMER_REFRESH_BYUPDATE(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE = value;
                    OnPropertyChanged("SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE");
                }
            }
        }

        public UInt32 SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED; }
            set
            {
                if (IsValidSYSTEM_SESSION_TIMER_MINIMUM_ALLOWED(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED = value;
                    OnPropertyChanged("SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED");
                }
            }
        }

        public UInt32 SYSTEM_SESSION_TIMER_SESSION_EXPIRES
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_SESSION_EXPIRES; }
            set
            {
                if (IsValidSYSTEM_SESSION_TIMER_SESSION_EXPIRES(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_SESSION_EXPIRES = value;
                    OnPropertyChanged("SYSTEM_SESSION_TIMER_SESSION_EXPIRES");
                }
            }
        }

        public byte SYSTEM_SEND_OLD_HOLD_FORMAT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_SEND_OLD_HOLD_FORMAT; }
            set
            {
                if (IsValidSYSTEM_SEND_OLD_HOLD_FORMAT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SEND_OLD_HOLD_FORMAT = value;
                    OnPropertyChanged("SYSTEM_SEND_OLD_HOLD_FORMAT");
                }
            }
        }

        public UInt16 SYSTEM_ADD_UPDATE_SUPPORT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_ADD_UPDATE_SUPPORT; }
            set
            {
                if (IsValidSYSTEM_ADD_UPDATE_SUPPORT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_ADD_UPDATE_SUPPORT = value;
                    OnPropertyChanged("SYSTEM_ADD_UPDATE_SUPPORT");
                }
            }
        }

        public String SYSTEM_SDP_FILENAME
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_SDP_FILENAME; }
            set
            {
                if (IsValidSYSTEM_SDP_FILENAME(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SDP_FILENAME = value;
                    OnPropertyChanged("SYSTEM_SDP_FILENAME");
                }
            }
        }

        public String SYSTEM_DIGIT_MAP_FILENAME
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_FILENAME; }
            set
            {
                if (IsValidSYSTEM_DIGIT_MAP_FILENAME(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_FILENAME = value;
                    OnPropertyChanged("SYSTEM_DIGIT_MAP_FILENAME");
                }
            }
        }

        public byte SYSTEM_DEBUG_LEVEL
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_DEBUG_LEVEL; }
            set
            {
                if (IsValidSYSTEM_DEBUG_LEVEL(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_DEBUG_LEVEL = value;
                    OnPropertyChanged("SYSTEM_DEBUG_LEVEL");
                }
            }
        }

        public byte SYSTEM_LOG_SOCKET
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_SOCKET; }
            set
            {
                if (IsValidSYSTEM_LOG_SOCKET(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_SOCKET = value;
                    OnPropertyChanged("SYSTEM_LOG_SOCKET");
                }
            }
        }

        public byte SYSTEM_LOG_THREAD
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_THREAD; }
            set
            {
                if (IsValidSYSTEM_LOG_THREAD(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_THREAD = value;
                    OnPropertyChanged("SYSTEM_LOG_THREAD");
                }
            }
        }

        public byte SYSTEM_LOG_MUTEX
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_MUTEX; }
            set
            {
                if (IsValidSYSTEM_LOG_MUTEX(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_MUTEX = value;
                    OnPropertyChanged("SYSTEM_LOG_MUTEX");
                }
            }
        }

        public byte SYSTEM_LOG_SEMA4
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_SEMA4; }
            set
            {
                if (IsValidSYSTEM_LOG_SEMA4(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_SEMA4 = value;
                    OnPropertyChanged("SYSTEM_LOG_SEMA4");
                }
            }
        }

        public byte SYSTEM_LOG_LOCK
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_LOCK; }
            set
            {
                if (IsValidSYSTEM_LOG_LOCK(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_LOCK = value;
                    OnPropertyChanged("SYSTEM_LOG_LOCK");
                }
            }
        }

        public byte SYSTEM_LOG_MEMORY
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_MEMORY; }
            set
            {
                if (IsValidSYSTEM_LOG_MEMORY(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_MEMORY = value;
                    OnPropertyChanged("SYSTEM_LOG_MEMORY");
                }
            }
        }

        public byte SYSTEM_LOG_TIMER
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_TIMER; }
            set
            {
                if (IsValidSYSTEM_LOG_TIMER(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_TIMER = value;
                    OnPropertyChanged("SYSTEM_LOG_TIMER");
                }
            }
        }

        public byte SYSTEM_LOG_QUEUE
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_QUEUE; }
            set
            {
                if (IsValidSYSTEM_LOG_QUEUE(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_QUEUE = value;
                    OnPropertyChanged("SYSTEM_LOG_QUEUE");
                }
            }
        }

        public byte SYSTEM_LOG_SELECT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_SELECT; }
            set
            {
                if (IsValidSYSTEM_LOG_SELECT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_SELECT = value;
                    OnPropertyChanged("SYSTEM_LOG_SELECT");
                }
            }
        }

        public byte SYSTEM_LOG_CLOCK
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_CLOCK; }
            set
            {
                if (IsValidSYSTEM_LOG_CLOCK(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_CLOCK = value;
                    OnPropertyChanged("SYSTEM_LOG_CLOCK");
                }
            }
        }

        public byte SYSTEM_LOG_TIMESTAMP
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_TIMESTAMP; }
            set
            {
                if (IsValidSYSTEM_LOG_TIMESTAMP(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_TIMESTAMP = value;
                    OnPropertyChanged("SYSTEM_LOG_TIMESTAMP");
                }
            }
        }

        public byte SYSTEM_LOG_IPP_UTIL
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_UTIL; }
            set
            {
                if (IsValidSYSTEM_LOG_IPP_UTIL(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_UTIL = value;
                    OnPropertyChanged("SYSTEM_LOG_IPP_UTIL");
                }
            }
        }

        public byte SYSTEM_LOG_IPP_USERAPP
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_USERAPP; }
            set
            {
                if (IsValidSYSTEM_LOG_IPP_USERAPP(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_USERAPP = value;
                    OnPropertyChanged("SYSTEM_LOG_IPP_USERAPP");
                }
            }
        }

        public byte SYSTEM_LOG_IPP_CALLCON
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_CALLCON; }
            set
            {
                if (IsValidSYSTEM_LOG_IPP_CALLCON(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_CALLCON = value;
                    OnPropertyChanged("SYSTEM_LOG_IPP_CALLCON");
                }
            }
        }

        public byte SYSTEM_LOG_IPP_MDM
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_MDM; }
            set
            {
                if (IsValidSYSTEM_LOG_IPP_MDM(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_MDM = value;
                    OnPropertyChanged("SYSTEM_LOG_IPP_MDM");
                }
            }
        }

        public byte SYSTEM_LOG_IPP_MDMCONT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_MDMCONT; }
            set
            {
                if (IsValidSYSTEM_LOG_IPP_MDMCONT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_MDMCONT = value;
                    OnPropertyChanged("SYSTEM_LOG_IPP_MDMCONT");
                }
            }
        }

        public byte SYSTEM_LOG_IPP_SIPCONT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_SIPCONT; }
            set
            {
                if (IsValidSYSTEM_LOG_IPP_SIPCONT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_SIPCONT = value;
                    OnPropertyChanged("SYSTEM_LOG_IPP_SIPCONT");
                }
            }
        }

        public byte SYSTEM_LOG_RPOOL
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_RPOOL; }
            set
            {
                if (IsValidSYSTEM_LOG_RPOOL(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RPOOL = value;
                    OnPropertyChanged("SYSTEM_LOG_RPOOL");
                }
            }
        }

        public byte SYSTEM_LOG_RA
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_RA; }
            set
            {
                if (IsValidSYSTEM_LOG_RA(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RA = value;
                    OnPropertyChanged("SYSTEM_LOG_RA");
                }
            }
        }

        public byte SYSTEM_LOG_RVSIP_CALL
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CALL; }
            set
            {
                if (IsValidSYSTEM_LOG_RVSIP_CALL(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CALL = value;
                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CALL");
                }
            }
        }

        public byte SYSTEM_LOG_RVSIP_TRANSACTION
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSACTION; }
            set
            {
                if (IsValidSYSTEM_LOG_RVSIP_TRANSACTION(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSACTION = value;
                    OnPropertyChanged("SYSTEM_LOG_RVSIP_TRANSACTION");
                }
            }
        }

        public byte SYSTEM_LOG_RVSIP_MESSAGE
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_MESSAGE; }
            set
            {
                if (IsValidSYSTEM_LOG_RVSIP_MESSAGE(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_MESSAGE = value;
                    OnPropertyChanged("SYSTEM_LOG_RVSIP_MESSAGE");
                }
            }
        }

        public byte SYSTEM_LOG_RVSIP_TRANSPORT
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSPORT; }
            set
            {
                if (IsValidSYSTEM_LOG_RVSIP_TRANSPORT(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSPORT = value;
                    OnPropertyChanged("SYSTEM_LOG_RVSIP_TRANSPORT");
                }
            }
        }

        public byte SYSTEM_LOG_RVSIP_PARSER
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_PARSER; }
            set
            {
                if (IsValidSYSTEM_LOG_RVSIP_PARSER(value))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_PARSER = value;
                    OnPropertyChanged("SYSTEM_LOG_RVSIP_PARSER");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// One line per parameter: "&lt;prefix&gt;1,&lt;parameter&gt;,&lt;value&gt;".
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 1, SYSTEM_STACK_TCP_PORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 2, SYSTEM_STACK_UDP_PORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 3, SYSTEM_STACK_TLS_PORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 4, SYSTEM_USER_DOMAIN);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 5, SYSTEM_SECONDARY_STACK_TCP_PORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 6, SYSTEM_SECONDARY_STACK_UDP_PORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 7, SYSTEM_SECONDARY_STACK_TLS_PORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 8, SYSTEM_SECONDARY_USER_DOMAIN);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 9, SYSTEM_REGISTRAR_ADDRESS);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 10, SYSTEM_REGISTRAR_PORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 11, SYSTEM_OUTBOUND_PROXY_ADDRESS);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 12, SYSTEM_OUTBOUND_PROXY_PORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 13, SYSTEM_TRANSPORT_TYPE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 14, SYSTEM_SECONDARY_TRANSPORT_TYPE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 15, SYSTEM_REGISTRATION_EXPIRE_INSEC);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 16, SYSTEM_REFER_TIMEOUT_INMSEC);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 17, SYSTEM_DIALTONE_DURATION_INMSEC);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 18, SYSTEM_DTMF_RELAY);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 19, SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 20, SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 21, SYSTEM_SESSION_TIMER_SESSION_EXPIRES);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 22, SYSTEM_SEND_OLD_HOLD_FORMAT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 23, SYSTEM_ADD_UPDATE_SUPPORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 24, SYSTEM_SDP_FILENAME);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 25, SYSTEM_DIGIT_MAP_FILENAME);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 26, SYSTEM_DEBUG_LEVEL);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 27, SYSTEM_LOG_SOCKET);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 28, SYSTEM_LOG_THREAD);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 29, SYSTEM_LOG_MUTEX);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 30, SYSTEM_LOG_SEMA4);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 31, SYSTEM_LOG_LOCK);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 32, SYSTEM_LOG_MEMORY);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 33, SYSTEM_LOG_TIMER);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 34, SYSTEM_LOG_QUEUE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 35, SYSTEM_LOG_SELECT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 36, SYSTEM_LOG_CLOCK);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 37, SYSTEM_LOG_TIMESTAMP);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 38, SYSTEM_LOG_IPP_UTIL);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 39, SYSTEM_LOG_IPP_USERAPP);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 40, SYSTEM_LOG_IPP_CALLCON);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 41, SYSTEM_LOG_IPP_MDM);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 42, SYSTEM_LOG_IPP_MDMCONT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 43, SYSTEM_LOG_IPP_SIPCONT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 44, SYSTEM_LOG_RPOOL);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 45, SYSTEM_LOG_RA);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 46, SYSTEM_LOG_RVSIP_CALL);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 47, SYSTEM_LOG_RVSIP_TRANSACTION);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 48, SYSTEM_LOG_RVSIP_MESSAGE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 49, SYSTEM_LOG_RVSIP_TRANSPORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 50, SYSTEM_LOG_RVSIP_PARSER);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 51, SYSTEM_LOG_RVSIP_STACK);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 52, SYSTEM_LOG_RVSIP_MSGBUILDER);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 53, SYSTEM_LOG_RVSIP_AUTHENTICATOR);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 54, SYSTEM_LOG_RVSIP_REGCLIENT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 55, SYSTEM_LOG_RVSIP_SUBSCRIPTION);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 56, SYSTEM_LOG_RVSIP_COMPARTMENT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 57, SYSTEM_LOG_RVSIP_TRANSMITTER);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 58, SYSTEM_LOG_RVSIP_ADS_RLIST);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 59, SYSTEM_LOG_RVSIP_ADS_RA);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 60, SYSTEM_LOG_RVSIP_ADS_RPOOL);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 61, SYSTEM_LOG_RVSIP_ADS_HASH);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 62, SYSTEM_LOG_RVSIP_ADS_PQUEUE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 63, SYSTEM_LOG_RVSIP_CORE_SEMAPHONE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 64, SYSTEM_LOG_RVSIP_CORE_MUTEX);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 65, SYSTEM_LOG_RVSIP_CORE_LOCK);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 66, SYSTEM_LOG_RVSIP_CORE_MEMORY);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 67, SYSTEM_LOG_RVSIP_CORE_THREAD);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 68, SYSTEM_LOG_RVSIP_CORE_QUEUE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 69, SYSTEM_DNSSERVERSPORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 70, SYSTEM_DNSDOMAIN1);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 71, SYSTEM_DNSDOMAIN2);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 72, SYSTEM_DNSDOMAIN3);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 73, SYSTEM_DNSDOMAIN4);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 74, SYSTEM_DNSDOMAIN5);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 75, SYSTEM_MAXDNSDOMAINS);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 76, VoipSettingsSYSTEM_SYSTEM_IPADDRTYPE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 77, SYSTEM_DNS_TRANSPORT_TYPE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 78, SYSTEM_LOG_RVSIP_CORE_TIMER);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 79, SYSTEM_LOG_RVSIP_CORE_TIMESTAMP);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 80, SYSTEM_LOG_RVSIP_CORE_CLOCK);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 81, SYSTEM_LOG_RVSIP_CORE_TM);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 82, SYSTEM_LOG_RVSIP_CORE_SOCKET);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 83, SYSTEM_LOG_RVSIP_CORE_PORTRANGE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 84, SYSTEM_LOG_RVSIP_CORE_SELECT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 85, SYSTEM_LOG_RVSIP_CORE_HOST);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 86, SYSTEM_LOG_RVSIP_CORE_TLS);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 87, SYSTEM_LOG_RVSIP_CORE_ARES);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 88, SYSTEM_LOG_RVSIP_CORE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 89, SYSTEM_LOG_RVSIP_ADS);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 90, SYSTEM_SECONDARY_REGISTRAR_ADDRESS);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 91, SYSTEM_SECONDARY_REGISTRAR_PORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 92, SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 93, SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 94, SYSTEM_DIGIT_MAP_SHORT_TIMER);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 95, SYSTEM_DIGIT_MAP_LONGTIMER);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 96, SYSTEM_DIGIT_MAP_START_TIMEOUT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 97, SYSTEM_SECONDARY_ENABLE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 98, SYSTEM_SIP_DSCP_PACKET_TAGGING);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 99, SYSTEM_RTP_DSCP_PACKET_TAGGING);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 100, SYSTEM_RTP_START_PORT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 101, SYSTEM_RTP_RANGE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 102, SYSTEM_OBP_ENABLE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 103, SYSTEM_SECONDARY_OBPENABLE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 104, SYSTEM_ENABLE_SRTP);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 105, SYSTEM_PRINT_SIP_MESSAGES);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 106, SYSTEM_DNSSERVER1);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 107, SYSTEM_DNSSERVER2);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 108, SYSTEM_DNSSERVER3);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 109, SYSTEM_DNSSERVER4);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 110, SYSTEM_DNSSERVER5);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 111, SYSTEM_MAXDNSSERVERS);
        }

        /// <summary>
        /// "&lt;prefix&gt;,&lt;value&gt;" of the parameter asked for; empty for another block or an
        /// unknown parameter.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            if (subBlockNumber == 1)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_STACK_TCP_PORT);
                        break;
                    case 2:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_STACK_UDP_PORT);
                        break;
                    case 3:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_STACK_TLS_PORT);
                        break;
                    case 4:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_USER_DOMAIN);
                        break;
                    case 5:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SECONDARY_STACK_TCP_PORT);
                        break;
                    case 6:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SECONDARY_STACK_UDP_PORT);
                        break;
                    case 7:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SECONDARY_STACK_TLS_PORT);
                        break;
                    case 8:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SECONDARY_USER_DOMAIN);
                        break;
                    case 9:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_REGISTRAR_ADDRESS);
                        break;
                    case 10:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_REGISTRAR_PORT);
                        break;
                    case 11:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_OUTBOUND_PROXY_ADDRESS);
                        break;
                    case 12:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_OUTBOUND_PROXY_PORT);
                        break;
                    case 13:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_TRANSPORT_TYPE);
                        break;
                    case 14:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SECONDARY_TRANSPORT_TYPE);
                        break;
                    case 15:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_REGISTRATION_EXPIRE_INSEC);
                        break;
                    case 16:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_REFER_TIMEOUT_INMSEC);
                        break;
                    case 17:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DIALTONE_DURATION_INMSEC);
                        break;
                    case 18:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DTMF_RELAY);
                        break;
                    case 19:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE);
                        break;
                    case 20:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED);
                        break;
                    case 21:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SESSION_TIMER_SESSION_EXPIRES);
                        break;
                    case 22:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SEND_OLD_HOLD_FORMAT);
                        break;
                    case 23:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_ADD_UPDATE_SUPPORT);
                        break;
                    case 24:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SDP_FILENAME);
                        break;
                    case 25:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DIGIT_MAP_FILENAME);
                        break;
                    case 26:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DEBUG_LEVEL);
                        break;
                    case 27:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_SOCKET);
                        break;
                    case 28:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_THREAD);
                        break;
                    case 29:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_MUTEX);
                        break;
                    case 30:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_SEMA4);
                        break;
                    case 31:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_LOCK);
                        break;
                    case 32:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_MEMORY);
                        break;
                    case 33:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_TIMER);
                        break;
                    case 34:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_QUEUE);
                        break;
                    case 35:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_SELECT);
                        break;
                    case 36:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_CLOCK);
                        break;
                    case 37:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_TIMESTAMP);
                        break;
                    case 38:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_IPP_UTIL);
                        break;
                    case 39:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_IPP_USERAPP);
                        break;
                    case 40:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_IPP_CALLCON);
                        break;
                    case 41:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_IPP_MDM);
                        break;
                    case 42:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_IPP_MDMCONT);
                        break;
                    case 43:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_IPP_SIPCONT);
                        break;
                    case 44:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RPOOL);
                        break;
                    case 45:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RA);
                        break;
                    case 46:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CALL);
                        break;
                    case 47:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_TRANSACTION);
                        break;
                    case 48:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_MESSAGE);
                        break;
                    case 49:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_TRANSPORT);
                        break;
                    case 50:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_PARSER);
                        break;
                    case 51:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_STACK);
                        break;
                    case 52:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_MSGBUILDER);
                        break;
                    case 53:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_AUTHENTICATOR);
                        break;
                    case 54:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_REGCLIENT);
                        break;
                    case 55:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_SUBSCRIPTION);
                        break;
                    case 56:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_COMPARTMENT);
                        break;
                    case 57:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_TRANSMITTER);
                        break;
                    case 58:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_ADS_RLIST);
                        break;
                    case 59:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_ADS_RA);
                        break;
                    case 60:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_ADS_RPOOL);
                        break;
                    case 61:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_ADS_HASH);
                        break;
                    case 62:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_ADS_PQUEUE);
                        break;
                    case 63:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_SEMAPHONE);
                        break;
                    case 64:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_MUTEX);
                        break;
                    case 65:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_LOCK);
                        break;
                    case 66:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_MEMORY);
                        break;
                    case 67:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_THREAD);
                        break;
                    case 68:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_QUEUE);
                        break;
                    case 69:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNSSERVERSPORT);
                        break;
                    case 70:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNSDOMAIN1);
                        break;
                    case 71:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNSDOMAIN2);
                        break;
                    case 72:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNSDOMAIN3);
                        break;
                    case 73:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNSDOMAIN4);
                        break;
                    case 74:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNSDOMAIN5);
                        break;
                    case 75:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_MAXDNSDOMAINS);
                        break;
                    case 76:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, VoipSettingsSYSTEM_SYSTEM_IPADDRTYPE);
                        break;
                    case 77:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNS_TRANSPORT_TYPE);
                        break;
                    case 78:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_TIMER);
                        break;
                    case 79:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_TIMESTAMP);
                        break;
                    case 80:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_CLOCK);
                        break;
                    case 81:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_TM);
                        break;
                    case 82:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_SOCKET);
                        break;
                    case 83:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_PORTRANGE);
                        break;
                    case 84:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_SELECT);
                        break;
                    case 85:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_HOST);
                        break;
                    case 86:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_TLS);
                        break;
                    case 87:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE_ARES);
                        break;
                    case 88:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_CORE);
                        break;
                    case 89:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_LOG_RVSIP_ADS);
                        break;
                    case 90:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SECONDARY_REGISTRAR_ADDRESS);
                        break;
                    case 91:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SECONDARY_REGISTRAR_PORT);
                        break;
                    case 92:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS);
                        break;
                    case 93:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT);
                        break;
                    case 94:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DIGIT_MAP_SHORT_TIMER);
                        break;
                    case 95:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DIGIT_MAP_LONGTIMER);
                        break;
                    case 96:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DIGIT_MAP_START_TIMEOUT);
                        break;
                    case 97:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SECONDARY_ENABLE);
                        break;
                    case 98:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SIP_DSCP_PACKET_TAGGING);
                        break;
                    case 99:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_RTP_DSCP_PACKET_TAGGING);
                        break;
                    case 100:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_RTP_START_PORT);
                        break;
                    case 101:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_RTP_RANGE);
                        break;
                    case 102:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_OBP_ENABLE);
                        break;
                    case 103:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_SECONDARY_OBPENABLE);
                        break;
                    case 104:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_ENABLE_SRTP);
                        break;
                    case 105:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_PRINT_SIP_MESSAGES);
                        break;
                    case 106:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNSSERVER1);
                        break;
                    case 107:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNSSERVER2);
                        break;
                    case 108:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNSSERVER3);
                        break;
                    case 109:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNSSERVER4);
                        break;
                    case 110:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_DNSSERVER5);
                        break;
                    case 111:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SYSTEM_MAXDNSSERVERS);
                        break;
                }
            }
        }

        protected bool IsValidID(UInt32 id)
        {
            return true;
        }

        protected bool IsValidRmrLabel(String rmrLabel)
        {
            return rmrLabel != null && rmrLabel.Length <= 255;
        }

        protected bool IsValidSYSTEM_ADD_UPDATE_SUPPORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_DEBUG_LEVEL(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_DIALTONE_DURATION_INMSEC(UInt32 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_DIGIT_MAP_FILENAME(String value)
        {
            return value != null && value.Length <= 256;
        }

        protected bool IsValidSYSTEM_DIGIT_MAP_LONGTIMER(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_DIGIT_MAP_SHORT_TIMER(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_DIGIT_MAP_START_TIMEOUT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_DNSDOMAIN1(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_DNSDOMAIN2(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_DNSDOMAIN3(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_DNSDOMAIN4(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_DNSDOMAIN5(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_DNSSERVER1(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_DNSSERVER2(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_DNSSERVER3(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_DNSSERVER4(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_DNSSERVER5(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_DNSSERVERSPORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_DNS_TRANSPORT_TYPE(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_DTMF_RELAY(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_ENABLE_SRTP(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_CLOCK(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_CALLCON(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_MDM(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_MDMCONT(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_SIPCONT(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_USERAPP(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_UTIL(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_LOCK(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_MEMORY(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_MUTEX(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_QUEUE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RA(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RPOOL(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS_HASH(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS_PQUEUE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS_RA(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS_RLIST(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS_RPOOL(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_AUTHENTICATOR(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CALL(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_COMPARTMENT(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_ARES(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_CLOCK(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_HOST(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_LOCK(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_MEMORY(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_MUTEX(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_PORTRANGE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_QUEUE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_SELECT(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_SEMAPHONE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_SOCKET(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_THREAD(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_TIMER(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_TIMESTAMP(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_TLS(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_TM(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_MESSAGE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_MSGBUILDER(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_PARSER(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_REGCLIENT(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_STACK(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_SUBSCRIPTION(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_TRANSACTION(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_TRANSMITTER(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_TRANSPORT(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_SELECT(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_SEMA4(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_SOCKET(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_THREAD(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_TIMER(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_TIMESTAMP(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_MAXDNSDOMAINS(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_MAXDNSSERVERS(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_OBP_ENABLE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_OUTBOUND_PROXY_ADDRESS(String value)
        {
            return value != null && value.Length <= 256;
        }

        protected bool IsValidSYSTEM_OUTBOUND_PROXY_PORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_PRINT_SIP_MESSAGES(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_REFER_TIMEOUT_INMSEC(UInt32 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_REGISTRAR_ADDRESS(String value)
        {
            return value != null && value.Length <= 256;
        }

        protected bool IsValidSYSTEM_REGISTRAR_PORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_REGISTRATION_EXPIRE_INSEC(UInt32 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_RTP_DSCP_PACKET_TAGGING(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_RTP_RANGE(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_RTP_START_PORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SDP_FILENAME(String value)
        {
            return value != null && value.Length <= 256;
        }

        protected bool IsValidSYSTEM_SECONDARY_ENABLE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SECONDARY_OBPENABLE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_SECONDARY_OUTBOUND_PROXY_PORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SECONDARY_REGISTRAR_ADDRESS(String value)
        {
            return value != null && value.Length <= 129;
        }

        protected bool IsValidSYSTEM_SECONDARY_REGISTRAR_PORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SECONDARY_STACK_TCP_PORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SECONDARY_STACK_TLS_PORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SECONDARY_STACK_UDP_PORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SECONDARY_TRANSPORT_TYPE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SECONDARY_USER_DOMAIN(String value)
        {
            return value != null && value.Length <= 256;
        }

        protected bool IsValidSYSTEM_SEND_OLD_HOLD_FORMAT(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SESSION_TIMER_MINIMUM_ALLOWED(UInt32 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SESSION_TIMER_REFRESH_BYUPDATE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SESSION_TIMER_SESSION_EXPIRES(UInt32 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SIP_DSCP_PACKET_TAGGING(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_STACK_TCP_PORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_STACK_TLS_PORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_STACK_UDP_PORT(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_TRANSPORT_TYPE(byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_USER_DOMAIN(String value)
        {
            return value != null && value.Length <= 256;
        }

        protected bool IsValidVoipSettingsSYSTEM_SYSTEM_IPADDRTYPE(Byte value)
        {
            return true;
        }
    }
}
