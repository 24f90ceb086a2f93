/*
 * Holds one block of SIP and media stack settings as a bindable object whose public properties
 * read and write the fields of a private SVoipSettingsSYSTEM struct. Setters first clamp numbers
 * into a fixed range, then ask a matching IsValid method, and only then store the value and raise
 * PropertyChanged. GetParameterValues flattens the 103 settings into one ordered array, and a
 * setting's position in that array is its parameter number. Equality, the null check in IsValid
 * and all text export read that one array. GetEPAConfigString writes every setting as a numbered
 * line, GetEPAMacroString picks one setting by number, and GetEPAGroupConfigString writes only the
 * block and ID. Construction fills the string fields with empty strings before SetDefaultValues
 * runs, and the copy constructor then calls SetValues.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace ZenteZo
{
    public partial class CVoipSettingsSYSTEM : INotifyPropertyChanged
    {
        #region Types/Variables
        /// <summary>
        /// Kept as a field, not a property, so a statement such as
        /// _VoipSettingsSYSTEM.SYSTEM_USER_DOMAIN = x changes the stored struct itself. Read
        /// through a property, the struct would come back as a copy, and such member assignments
        /// would not compile. Until the constructor runs, every number is zero and every string is
        /// null.
        /// </summary>
        SVoipSettingsSYSTEM _VoipSettingsSYSTEM;






        /// <summary>
        /// Its own auto-property, separate from the struct's RmrLabel field. The constructor sets
        /// only the struct field, so this property starts null, and it is this property that Equals
        /// compares. It raises no PropertyChanged event and is not one of the numbered parameters.
        /// </summary>
        public String RmrLabel { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null. Nothing in the parameter array, Equals or the
        /// export methods reads it.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        /// Starts as an empty list, like _UnknownNodes. It plays no part in equality or in the
        /// exported text.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Gate read by OnPropertyChanged. While it is false, every setter still stores its value
        /// but raises no event. It starts true, so notifications are on by default.
        /// </summary>
        private Boolean _SendNotification = true;
        #endregion

        #region Constructors/Destructor
        public CVoipSettingsSYSTEM()
        {
            // Without these assignments the string entries of GetParameterValues would start null,
            // and IsValid would return false for a new object unless a later step set them. They
            // write the struct directly, so no IsValid check runs and no event is raised here.
            _VoipSettingsSYSTEM.SYSTEM_USER_DOMAIN = String.Empty;
            _VoipSettingsSYSTEM.SYSTEM_SECONDARY_USER_DOMAIN = String.Empty;
            _VoipSettingsSYSTEM.SYSTEM_REGISTRAR_ADDRESS = String.Empty;
            _VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_ADDRESS = String.Empty;
            _VoipSettingsSYSTEM.SYSTEM_SDP_FILENAME = String.Empty;
            _VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_FILENAME = String.Empty;
            _VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_ADDRESS = String.Empty;
            _VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS = String.Empty;
            _VoipSettingsSYSTEM.SYSTEM_PRIVATE_KEY = String.Empty;
            _VoipSettingsSYSTEM.SYSTEM_CACERT_LIST = String.Empty;
            _VoipSettingsSYSTEM.SYSTEM_LOCAL_CERT = String.Empty;
            // Sets the struct's RmrLabel field only. The RmrLabel property declared above is a
            // separate store and stays null.
            _VoipSettingsSYSTEM.RmrLabel = String.Empty;

            // Runs after the empty strings are in place, so anything it assigns replaces them. If
            // it goes through the property setters, it meets their clamping and raises events for
            // any subscribers already attached, although none can be attached during construction.
            this.SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor. The call to this() first gives the new object its empty strings and
        /// default values. SetValues then receives the given instance and runs last, so whatever it
        /// writes wins over those defaults.
        /// </summary>
        public CVoipSettingsSYSTEM(CVoipSettingsSYSTEM voipsettingssystem)
            : this()
        {
            this.SetValues(voipsettingssystem);
        }

        ~CVoipSettingsSYSTEM()
        {

        }
        #endregion

        #region Methods
        /// <summary>
        /// The unit gives each setting a parameter number: its place in SetValues, as the numbers this
        /// class holds (79 to 103, for the last settings there) show. The settings are block 1 of the
        /// VoIP settings.
        /// </summary>
        private object[] GetParameterValues()
        {
            // Index i holds parameter number i + 1. SYSTEM_STACK_TCP_PORT is parameter 1,
            // SYSTEM_TRANSPORT_TYPE is 13, SYSTEM_DEBUG_LEVEL is 26 and SYSTEM_PRINT_SIP_MESSAGES
            // is the last, 103. Each call builds a new array and boxes every value-type setting.
            // Inserting, removing or reordering an entry renumbers every later parameter in the
            // exported lines and changes what GetEPAMacroString returns for those numbers. ID and
            // RmrLabel are not in the array.
            return new object[]
            {
                SYSTEM_STACK_TCP_PORT,
                SYSTEM_STACK_UDP_PORT,
                SYSTEM_STACK_TLS_PORT,
                SYSTEM_USER_DOMAIN,
                SYSTEM_SECONDARY_STACK_TCP_PORT,
                SYSTEM_SECONDARY_STACK_UDP_PORT,
                SYSTEM_SECONDARY_STACK_TLS_PORT,
                SYSTEM_SECONDARY_USER_DOMAIN,
                SYSTEM_REGISTRAR_ADDRESS,
                SYSTEM_REGISTRAR_PORT,
                SYSTEM_OUTBOUND_PROXY_ADDRESS,
                SYSTEM_OUTBOUND_PROXY_PORT,
                SYSTEM_TRANSPORT_TYPE,
                SYSTEM_SECONDARY_TRANSPORT_TYPE,
                SYSTEM_REGISTRATION_EXPIRE_INSEC,
                SYSTEM_REFER_TIMEOUT_INMSEC,
                SYSTEM_DIALTONE_DURATION_INMSEC,
                SYSTEM_DTMF_RELAY,
                SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE,
                SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED,
                SYSTEM_SESSION_TIMER_SESSION_EXPIRES,
                SYSTEM_SEND_OLD_HOLD_FORMAT,
                SYSTEM_ADD_UPDATE_SUPPORT,
                SYSTEM_SDP_FILENAME,
                SYSTEM_DIGIT_MAP_FILENAME,
                SYSTEM_DEBUG_LEVEL,
                SYSTEM_LOG_SOCKET,
                SYSTEM_LOG_THREAD,
                SYSTEM_LOG_MUTEX,
                SYSTEM_LOG_SEMA4,
                SYSTEM_LOG_LOCK,
                SYSTEM_LOG_MEMORY,
                SYSTEM_LOG_TIMER,
                SYSTEM_LOG_QUEUE,
                SYSTEM_LOG_SELECT,
                SYSTEM_LOG_CLOCK,
                SYSTEM_LOG_TIMESTAMP,
                SYSTEM_LOG_IPP_UTIL,
                SYSTEM_LOG_IPP_USERAPP,
                SYSTEM_LOG_IPP_CALLCON,
                SYSTEM_LOG_IPP_MDM,
                SYSTEM_LOG_IPP_MDMCONT,
                SYSTEM_LOG_IPP_SIPCONT,
                SYSTEM_LOG_RPOOL,
                SYSTEM_LOG_RA,
                SYSTEM_LOG_RVSIP_CALL,
                SYSTEM_LOG_RVSIP_TRANSACTION,
                SYSTEM_LOG_RVSIP_MESSAGE,
                SYSTEM_LOG_RVSIP_TRANSPORT,
                SYSTEM_LOG_RVSIP_PARSER,
                SYSTEM_LOG_RVSIP_STACK,
                SYSTEM_LOG_RVSIP_MSGBUILDER,
                SYSTEM_LOG_RVSIP_AUTHENTICATOR,
                SYSTEM_LOG_RVSIP_REGCLIENT,
                SYSTEM_LOG_RVSIP_SUBSCRIPTION,
                SYSTEM_LOG_RVSIP_COMPARTMENT,
                SYSTEM_LOG_RVSIP_TRANSMITTER,
                SYSTEM_LOG_RVSIP_ADS_RLIST,
                SYSTEM_LOG_RVSIP_ADS_RA,
                SYSTEM_LOG_RVSIP_ADS_RPOOL,
                SYSTEM_LOG_RVSIP_ADS_HASH,
                SYSTEM_LOG_RVSIP_ADS_PQUEUE,
                SYSTEM_LOG_RVSIP_CORE_SEMAPHONE,
                SYSTEM_LOG_RVSIP_CORE_MUTEX,
                SYSTEM_LOG_RVSIP_CORE_LOCK,
                SYSTEM_LOG_RVSIP_CORE_MEMORY,
                SYSTEM_LOG_RVSIP_CORE_THREAD,
                SYSTEM_LOG_RVSIP_CORE_QUEUE,
                SYSTEM_LOG_RVSIP_CORE_TIMER,
                SYSTEM_LOG_RVSIP_CORE_TIMESTAMP,
                SYSTEM_LOG_RVSIP_CORE_CLOCK,
                SYSTEM_LOG_RVSIP_CORE_TM,
                SYSTEM_LOG_RVSIP_CORE_SOCKET,
                SYSTEM_LOG_RVSIP_CORE_PORTRANGE,
                SYSTEM_LOG_RVSIP_CORE_SELECT,
                SYSTEM_LOG_RVSIP_CORE_HOST,
                SYSTEM_LOG_RVSIP_CORE_TLS,
                SYSTEM_LOG_RVSIP_CORE_ARES,
                SYSTEM_LOG_RVSIP_CORE,
                SYSTEM_LOG_RVSIP_ADS,
                SYSTEM_SECONDARY_REGISTRAR_ADDRESS,
                SYSTEM_SECONDARY_REGISTRAR_PORT,
                SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS,
                SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT,
                SYSTEM_DIGIT_MAP_SHORT_TIMER,
                SYSTEM_DIGIT_MAP_LONGTIMER,
                SYSTEM_DIGIT_MAP_START_TIMEOUT,
                SYSTEM_SECONDARY_ENABLE,
                SYSTEM_SIP_DSCP_PACKET_TAGGING,
                SYSTEM_RTP_DSCP_PACKET_TAGGING,
                SYSTEM_RTP_START_PORT,
                SYSTEM_RTP_RANGE,
                SYSTEM_OBP_ENABLE,
                SYSTEM_SECONDARY_OBPENABLE,
                SYSTEM_PRIVATE_KEY,
                SYSTEM_CACERT_LIST,
                SYSTEM_LOCAL_CERT,
                SYSTEM_ENABLE_SRTP,
                SYSTEM_ENABLE_SRTCP,
                SYSTEM_SRTP_CIPHER,
                SYSTEM_SRTP_MAC,
                SYSTEM_SRTP_KDR_OFFER,
                SYSTEM_PRINT_SIP_MESSAGES
            };
        }

        /// <summary>
        /// Not one of the 103 numbered parameters. It goes into the config prefix and the group
        /// string, Equals compares it, and it is the only input to GetHashCode. No clamp or IsValid
        /// check applies, so any UInt32 is stored and announced.
        /// </summary>
        public UInt32 ID
        {
            get { return _VoipSettingsSYSTEM.ID; }
            set
            {
                _VoipSettingsSYSTEM.ID = value;
                this.OnPropertyChanged("ID");
            }
        }

        /// <summary>
        /// Unlike the other setters shown here, this one neither clamps nor calls an IsValid
        /// method. Every Byte from 0 to 255 is stored and announced. It is parameter 103, the last
        /// entry of the array.
        /// </summary>
        public Byte SYSTEM_PRINT_SIP_MESSAGES
        {
            get { return _VoipSettingsSYSTEM.SYSTEM_PRINT_SIP_MESSAGES; }
            set
            {
                _VoipSettingsSYSTEM.SYSTEM_PRINT_SIP_MESSAGES = value;
                this.OnPropertyChanged("SYSTEM_PRINT_SIP_MESSAGES");
            }
        }

        /// <summary>
        /// Two objects are equal when the other is this type or derived from it, has the same ID
        /// and RmrLabel, and has the same 103 values in the same order. SequenceEqual compares each
        /// boxed pair with object Equals, so numbers compare by value and strings by content. A
        /// null string equals only another null. A null argument gives false.
        /// </summary>
        public override bool Equals(object other)
        {
            CVoipSettingsSYSTEM settings = other as CVoipSettingsSYSTEM;
            return settings != null && settings.ID == ID && settings.RmrLabel == RmrLabel
                && GetParameterValues().SequenceEqual(settings.GetParameterValues());
        }

        /// <summary>
        /// Uses ID alone. Equal objects therefore always share a hash, because Equals requires
        /// equal IDs, while objects that differ only in their settings collide. Changing ID while
        /// the object sits in a hash-based collection leaves it filed under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Boxed numbers are never null, so only reference-type entries, such as the domain,
        /// address, file-name, key and certificate strings, can make this false. The length limits
        /// of the IsValid methods below are not checked again here, and an empty string passes.
        /// </summary>
        public virtual bool IsValid()
        {
            return GetParameterValues().All(v => v != null);
        }

        /// <summary>
        /// The prefix is block 1 and then the ID, each followed by a comma. ID 7 gives "1,7,", so
        /// every line the overload writes starts "1,7,1," and then gives the parameter number and
        /// value.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            GetEPAConfigString(String.Format("{0},{1},", 1, ID), ref configString);
        }

        /// <summary>
        /// Appends "beginning 1,parameter,value" for each setting in parameter-number order.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Fetched once, so all 103 lines come from the same set of values even if a property
            // changes while the loop runs.
            object[] values = GetParameterValues();
            for (int i = 0; i < values.Length; i++)
            {
                // With ID 7 and a TCP port of 5060, the first line is "1,7,1,1,5060" followed by
                // CRLF. Lines are added to whatever configString already holds, and under string
                // concatenation a null configString acts as empty. The en-US culture keeps number
                // formatting independent of the current thread culture. A null string value prints
                // as nothing, so an unset SDP file name gives "1,7,1,24,". Strings are written as
                // they are, commas included.
                configString += String.Format(new CultureInfo("en-US"), "{0}{1},{2},{3}\r\n", configBeginning, 1, i + 1, values[i]);
            }
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites rather than appends, and ends without a trailing comma. ID 7 gives "1,7",
            // which differs from the "1,7," prefix used for config lines.
            configString = String.Format("{0},{1}", 1, ID);
        }

        /// <summary>
        /// "prefix,value" for the setting with that parameter number in block 1; an empty string
        /// otherwise.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // Cleared first, so a request outside the valid range returns an empty string instead
            // of whatever the caller passed in.
            macrostring = String.Empty;
            object[] values = GetParameterValues();
            // Only sub-block 1 is served. The test parameterNumber >= 1 must stay ahead of the
            // subtraction below, because UInt32 0 minus 1 wraps around instead of going negative.
            // Comparing the UInt32 with the int Length promotes both to long, so 103 passes and
            // 104 fails.
            if (subBlockNumber == 1 && parameterNumber >= 1 && parameterNumber <= values.Length)
            {
                // With prefix "P", parameter 13 and SYSTEM_TRANSPORT_TYPE set to 2, the result is
                // "P,2". Parameter 104 or sub-block 2 gives the empty string set above. Unlike the
                // config lines, no block number, ID or line break is added.
                macrostring = String.Format(new CultureInfo("en-US"), "{0},{1}", prefix, values[parameterNumber - 1]);
            }
        }

        /// <summary>
        /// Each numeric IsValid method returns true for every input. The ranges live in the
        /// setters' clamps, which run before the check, so once a value is clamped the store and
        /// the event always follow.
        /// </summary>
        protected bool IsValidSYSTEM_ADD_UPDATE_SUPPORT(Byte value)
        {
            return true;
        }

        /// <summary>
        /// A null argument fails here, and so does a string longer than
        /// SYSTEM_CACERT_LIST_MaxParameterSize. A string at exactly the limit passes.
        /// </summary>
        protected bool IsValidSYSTEM_CACERT_LIST(String value)
        {
            return value != null && value.Length <= SYSTEM_CACERT_LIST_MaxParameterSize;
        }

        /// <summary>
        /// Accepts every Byte. SYSTEM_DEBUG_LEVEL has already been clamped to 0..4 by its setter
        /// before this runs.
        /// </summary>
        protected bool IsValidSYSTEM_DEBUG_LEVEL(Byte value)
        {
            return true;
        }

        /// <summary>
        /// Accepts every value. The setter has already capped the duration at 120000.
        /// </summary>
        protected bool IsValidSYSTEM_DIALTONE_DURATION_INMSEC(UInt32 value)
        {
            return true;
        }

        /// <summary>
        /// The limit is inclusive. A 256-character name passes; a 257-character name, like null,
        /// makes the setter keep the old value and raise no event.
        /// </summary>
        protected bool IsValidSYSTEM_DIGIT_MAP_FILENAME(String value)
        {
            return value != null && value.Length <= 256;
        }

        protected bool IsValidSYSTEM_DIGIT_MAP_LONGTIMER(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_DIGIT_MAP_SHORT_TIMER(Byte value)
        {
            return true;
        }

        /// <summary>
        /// Accepts every UInt16, so this check alone imposes no limit on the start timeout.
        /// </summary>
        protected bool IsValidSYSTEM_DIGIT_MAP_START_TIMEOUT(UInt16 value)
        {
            return true;
        }

        /// <summary>
        /// Accepts every Byte. The 0..3 range comes from the SYSTEM_DTMF_RELAY setter's clamp.
        /// </summary>
        protected bool IsValidSYSTEM_DTMF_RELAY(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_ENABLE_SRTCP(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_ENABLE_SRTP(Byte value)
        {
            return true;
        }

        /// <summary>
        /// Bounded by SYSTEM_LOCAL_CERT_MaxParameterSize rather than by the fixed 256 used for the
        /// primary addresses and file names.
        /// </summary>
        protected bool IsValidSYSTEM_LOCAL_CERT(String value)
        {
            return value != null && value.Length <= SYSTEM_LOCAL_CERT_MaxParameterSize;
        }

        /// <summary>
        /// Like every SYSTEM_LOG_* check below, this accepts every Byte. The 0..8 range comes from
        /// each log setter's clamp.
        /// </summary>
        protected bool IsValidSYSTEM_LOG_CLOCK(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_CALLCON(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_MDM(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_MDMCONT(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_SIPCONT(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_USERAPP(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_IPP_UTIL(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_LOCK(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_MEMORY(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_MUTEX(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_QUEUE(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RA(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RPOOL(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS_HASH(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS_PQUEUE(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS_RA(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS_RLIST(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_ADS_RPOOL(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_AUTHENTICATOR(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CALL(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_COMPARTMENT(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_ARES(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_CLOCK(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_HOST(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_LOCK(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_MEMORY(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_MUTEX(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_PORTRANGE(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_QUEUE(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_SELECT(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_SEMAPHONE(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_SOCKET(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_THREAD(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_TIMER(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_TIMESTAMP(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_TLS(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_CORE_TM(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_MESSAGE(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_MSGBUILDER(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_PARSER(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_REGCLIENT(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_STACK(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_SUBSCRIPTION(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_TRANSACTION(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_TRANSMITTER(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_RVSIP_TRANSPORT(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_SELECT(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_SEMA4(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_SOCKET(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_THREAD(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_TIMER(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_LOG_TIMESTAMP(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_OBP_ENABLE(Byte value)
        {
            return true;
        }

        /// <summary>
        /// Null fails, and so does any string longer than 256 characters. An empty string passes.
        /// </summary>
        protected bool IsValidSYSTEM_OUTBOUND_PROXY_ADDRESS(String value)
        {
            return value != null && value.Length <= 256;
        }

        /// <summary>
        /// Accepts every value. The SYSTEM_OUTBOUND_PROXY_PORT setter has already raised anything
        /// below 1025.
        /// </summary>
        protected bool IsValidSYSTEM_OUTBOUND_PROXY_PORT(UInt16 value)
        {
            return true;
        }

        /// <summary>
        /// Bounded by SYSTEM_PRIVATE_KEY_MaxParameterSize, and null fails. Key text is checked for
        /// length only, never for content.
        /// </summary>
        protected bool IsValidSYSTEM_PRIVATE_KEY(String value)
        {
            return value != null && value.Length <= SYSTEM_PRIVATE_KEY_MaxParameterSize;
        }

        /// <summary>
        /// Accepts every value. The setter has already clamped the timeout into 500..10000.
        /// </summary>
        protected bool IsValidSYSTEM_REFER_TIMEOUT_INMSEC(UInt16 value)
        {
            return true;
        }

        /// <summary>
        /// Same inclusive 256-character limit and null rejection as the user domain check.
        /// </summary>
        protected bool IsValidSYSTEM_REGISTRAR_ADDRESS(String value)
        {
            return value != null && value.Length <= 256;
        }

        protected bool IsValidSYSTEM_REGISTRAR_PORT(UInt16 value)
        {
            return true;
        }

        /// <summary>
        /// Accepts every value. The setter has already capped the value at 5000, and zero is
        /// allowed.
        /// </summary>
        protected bool IsValidSYSTEM_REGISTRATION_EXPIRE_INSEC(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_RTP_DSCP_PACKET_TAGGING(Byte value)
        {
            return true;
        }

        /// <summary>
        /// Accepts every UInt16, so nothing here keeps the start port plus the range within 65535.
        /// </summary>
        protected bool IsValidSYSTEM_RTP_RANGE(UInt16 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_RTP_START_PORT(UInt16 value)
        {
            return true;
        }

        /// <summary>
        /// Inclusive 256-character limit with null rejected, the same rule as the digit map file
        /// name.
        /// </summary>
        protected bool IsValidSYSTEM_SDP_FILENAME(String value)
        {
            return value != null && value.Length <= 256;
        }

        protected bool IsValidSYSTEM_SECONDARY_ENABLE(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SECONDARY_OBPENABLE(Byte value)
        {
            return true;
        }

        /// <summary>
        /// Limited by SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS_MaxParameterSize, while the primary
        /// proxy address uses a fixed 256. The two limits can differ.
        /// </summary>
        protected bool IsValidSYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS(String value)
        {
            return value != null && value.Length <= SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS_MaxParameterSize;
        }

        protected bool IsValidSYSTEM_SECONDARY_OUTBOUND_PROXY_PORT(UInt16 value)
        {
            return true;
        }

        /// <summary>
        /// Limited by SYSTEM_SECONDARY_REGISTRAR_ADDRESS_MaxParameterSize, while the primary
        /// registrar address uses a fixed 256.
        /// </summary>
        protected bool IsValidSYSTEM_SECONDARY_REGISTRAR_ADDRESS(String value)
        {
            return value != null && value.Length <= SYSTEM_SECONDARY_REGISTRAR_ADDRESS_MaxParameterSize;
        }

        protected bool IsValidSYSTEM_SECONDARY_REGISTRAR_PORT(UInt16 value)
        {
            return true;
        }

        /// <summary>
        /// Accepts every value. The secondary stack port setters clamp to 1025..65535 first, the
        /// same as the primary ones.
        /// </summary>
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

        protected bool IsValidSYSTEM_SECONDARY_TRANSPORT_TYPE(Byte value)
        {
            return true;
        }

        /// <summary>
        /// Null fails, and so does any string over 256 characters, the same rule as the primary
        /// user domain.
        /// </summary>
        protected bool IsValidSYSTEM_SECONDARY_USER_DOMAIN(String value)
        {
            return value != null && value.Length <= 256;
        }

        protected bool IsValidSYSTEM_SEND_OLD_HOLD_FORMAT(Byte value)
        {
            return true;
        }

        /// <summary>
        /// Accepts every value. Nothing here or in the setters keeps the minimum at or below
        /// SYSTEM_SESSION_TIMER_SESSION_EXPIRES.
        /// </summary>
        protected bool IsValidSYSTEM_SESSION_TIMER_MINIMUM_ALLOWED(UInt32 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SESSION_TIMER_REFRESH_BYUPDATE(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SESSION_TIMER_SESSION_EXPIRES(UInt32 value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SIP_DSCP_PACKET_TAGGING(Byte value)
        {
            return true;
        }

        /// <summary>
        /// Accepts every Byte, so the SRTP cipher code is not limited by this check.
        /// </summary>
        protected bool IsValidSYSTEM_SRTP_CIPHER(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SRTP_KDR_OFFER(Byte value)
        {
            return true;
        }

        protected bool IsValidSYSTEM_SRTP_MAC(Byte value)
        {
            return true;
        }

        /// <summary>
        /// Accepts every value. Each stack port setter has already raised anything below 1025, so
        /// 80 arrives here as 1025.
        /// </summary>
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

        /// <summary>
        /// Accepts every value. The transport type setters have already clamped to 0..2.
        /// </summary>
        protected bool IsValidSYSTEM_TRANSPORT_TYPE(Byte value)
        {
            return true;
        }

        /// <summary>
        /// Null fails, and so does any string over 256 characters. Setting null through
        /// SYSTEM_USER_DOMAIN therefore keeps the previous value.
        /// </summary>
        protected bool IsValidSYSTEM_USER_DOMAIN(String value)
        {
            return value != null && value.Length <= 256;
        }
        #endregion

        #region Events
        /// <summary>
        /// Handlers receive the property's name as a literal string that matches the property name
        /// exactly. Renaming a property means changing the string passed in its setter too, or
        /// bound listeners stop updating.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setters call this after the struct field has been written, so a handler that reads the
        /// property sees the new value.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // Both conditions must hold. With no subscribers there is nothing to call, and with
            // _SendNotification false every setter is muted at once while still storing values.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Parameter 1. The value ends up in 1025..65535: 80 or 0 is stored and announced as 1025,
        /// never refused. Because the clamp precedes IsValidSYSTEM_STACK_TCP_PORT, this setter
        /// always stores.
        /// </summary>
        public UInt16 SYSTEM_STACK_TCP_PORT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_STACK_TCP_PORT;
            }
            set
            {
                UInt16 value_inUInt16 = value;
                if (value_inUInt16 > 65535)
                {
                    value_inUInt16 = 65535;
                }
                if (value_inUInt16 < 1025)
                {
                    value_inUInt16 = 1025;
                }
                if (this.IsValidSYSTEM_STACK_TCP_PORT(value_inUInt16))
                {
                    _VoipSettingsSYSTEM.SYSTEM_STACK_TCP_PORT = value_inUInt16;
                    this.OnPropertyChanged("SYSTEM_STACK_TCP_PORT");
                }
            }
        }

        /// <summary>
        /// Parameter 2. Same clamp as the TCP port, so a request for 53 is stored as 1025.
        /// </summary>
        public UInt16 SYSTEM_STACK_UDP_PORT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_STACK_UDP_PORT;
            }
            set
            {
                UInt16 value_inUInt16 = value;
                if (value_inUInt16 > 65535)
                {
                    value_inUInt16 = 65535;
                }
                if (value_inUInt16 < 1025)
                {
                    value_inUInt16 = 1025;
                }
                if (this.IsValidSYSTEM_STACK_UDP_PORT(value_inUInt16))
                {
                    _VoipSettingsSYSTEM.SYSTEM_STACK_UDP_PORT = value_inUInt16;
                    this.OnPropertyChanged("SYSTEM_STACK_UDP_PORT");
                }
            }
        }

        /// <summary>
        /// Parameter 3. Same 1025 floor: 443 is stored as 1025 and announced under
        /// "SYSTEM_STACK_TLS_PORT".
        /// </summary>
        public UInt16 SYSTEM_STACK_TLS_PORT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_STACK_TLS_PORT;
            }
            set
            {
                UInt16 value_inUInt16 = value;
                if (value_inUInt16 > 65535)
                {
                    value_inUInt16 = 65535;
                }
                if (value_inUInt16 < 1025)
                {
                    value_inUInt16 = 1025;
                }
                if (this.IsValidSYSTEM_STACK_TLS_PORT(value_inUInt16))
                {
                    _VoipSettingsSYSTEM.SYSTEM_STACK_TLS_PORT = value_inUInt16;
                    this.OnPropertyChanged("SYSTEM_STACK_TLS_PORT");
                }
            }
        }

        /// <summary>
        /// Parameter 4. No trimming or clamping is done. A null value or one over 256 characters is
        /// dropped silently, leaving the old value and raising no event.
        /// </summary>
        public String SYSTEM_USER_DOMAIN
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_USER_DOMAIN;
            }
            set
            {
                String value_inString = value;
                //Check validity
                if (this.IsValidSYSTEM_USER_DOMAIN(value_inString))
                {
                    _VoipSettingsSYSTEM.SYSTEM_USER_DOMAIN = value_inString;
                    this.OnPropertyChanged("SYSTEM_USER_DOMAIN");
                }
            }
        }

        /// <summary>
        /// Parameter 5. Clamped into 1025..65535 separately from the primary TCP port, so the two
        /// may hold the same number.
        /// </summary>
        public UInt16 SYSTEM_SECONDARY_STACK_TCP_PORT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TCP_PORT;
            }
            set
            {
                UInt16 value_inUInt16 = value;
                if (value_inUInt16 > 65535)
                {
                    value_inUInt16 = 65535;
                }
                if (value_inUInt16 < 1025)
                {
                    value_inUInt16 = 1025;
                }
                if (this.IsValidSYSTEM_SECONDARY_STACK_TCP_PORT(value_inUInt16))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TCP_PORT = value_inUInt16;
                    this.OnPropertyChanged("SYSTEM_SECONDARY_STACK_TCP_PORT");
                }
            }
        }

        /// <summary>
        /// Parameter 6. Same clamp: 0 is stored as 1025.
        /// </summary>
        public UInt16 SYSTEM_SECONDARY_STACK_UDP_PORT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_UDP_PORT;
            }
            set
            {
                UInt16 value_inUInt16 = value;
                if (value_inUInt16 > 65535)
                {
                    value_inUInt16 = 65535;
                }
                if (value_inUInt16 < 1025)
                {
                    value_inUInt16 = 1025;
                }
                if (this.IsValidSYSTEM_SECONDARY_STACK_UDP_PORT(value_inUInt16))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_UDP_PORT = value_inUInt16;
                    this.OnPropertyChanged("SYSTEM_SECONDARY_STACK_UDP_PORT");
                }
            }
        }

        /// <summary>
        /// Parameter 7. Same 1025 floor as every stack port setter here.
        /// </summary>
        public UInt16 SYSTEM_SECONDARY_STACK_TLS_PORT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TLS_PORT;
            }
            set
            {
                UInt16 value_inUInt16 = value;
                if (value_inUInt16 > 65535)
                {
                    value_inUInt16 = 65535;
                }
                if (value_inUInt16 < 1025)
                {
                    value_inUInt16 = 1025;
                }
                if (this.IsValidSYSTEM_SECONDARY_STACK_TLS_PORT(value_inUInt16))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TLS_PORT = value_inUInt16;
                    this.OnPropertyChanged("SYSTEM_SECONDARY_STACK_TLS_PORT");
                }
            }
        }

        /// <summary>
        /// Parameter 8. Null or a value over 256 characters is dropped with no event, as for the
        /// primary domain.
        /// </summary>
        public String SYSTEM_SECONDARY_USER_DOMAIN
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_USER_DOMAIN;
            }
            set
            {
                String value_inString = value;
                //Check validity
                if (this.IsValidSYSTEM_SECONDARY_USER_DOMAIN(value_inString))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_USER_DOMAIN = value_inString;
                    this.OnPropertyChanged("SYSTEM_SECONDARY_USER_DOMAIN");
                }
            }
        }

        /// <summary>
        /// Parameter 9. The value is stored as given once it is non-null and no longer than 256
        /// characters. Its form is not checked.
        /// </summary>
        public String SYSTEM_REGISTRAR_ADDRESS
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_REGISTRAR_ADDRESS;
            }
            set
            {
                String value_inString = value;
                //Check validity
                if (this.IsValidSYSTEM_REGISTRAR_ADDRESS(value_inString))
                {
                    _VoipSettingsSYSTEM.SYSTEM_REGISTRAR_ADDRESS = value_inString;
                    this.OnPropertyChanged("SYSTEM_REGISTRAR_ADDRESS");
                }
            }
        }

        /// <summary>
        /// Parameter 10. Clamped to 1025..65535 like the stack ports, so a requested 1000 is stored
        /// as 1025.
        /// </summary>
        public UInt16 SYSTEM_REGISTRAR_PORT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_REGISTRAR_PORT;
            }
            set
            {
                UInt16 value_inUInt16 = value;
                if (value_inUInt16 > 65535)
                {
                    value_inUInt16 = 65535;
                }
                if (value_inUInt16 < 1025)
                {
                    value_inUInt16 = 1025;
                }
                if (this.IsValidSYSTEM_REGISTRAR_PORT(value_inUInt16))
                {
                    _VoipSettingsSYSTEM.SYSTEM_REGISTRAR_PORT = value_inUInt16;
                    this.OnPropertyChanged("SYSTEM_REGISTRAR_PORT");
                }
            }
        }

        /// <summary>
        /// Parameter 11. Null or more than 256 characters is refused silently, and an empty string
        /// is accepted.
        /// </summary>
        public String SYSTEM_OUTBOUND_PROXY_ADDRESS
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_ADDRESS;
            }
            set
            {
                String value_inString = value;
                //Check validity
                if (this.IsValidSYSTEM_OUTBOUND_PROXY_ADDRESS(value_inString))
                {
                    _VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_ADDRESS = value_inString;
                    this.OnPropertyChanged("SYSTEM_OUTBOUND_PROXY_ADDRESS");
                }
            }
        }

        /// <summary>
        /// Parameter 12. A requested value under 1025 is raised to 1025 before storing.
        /// </summary>
        public UInt16 SYSTEM_OUTBOUND_PROXY_PORT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_PORT;
            }
            set
            {
                UInt16 value_inUInt16 = value;
                if (value_inUInt16 > 65535)
                {
                    value_inUInt16 = 65535;
                }
                if (value_inUInt16 < 1025)
                {
                    value_inUInt16 = 1025;
                }
                if (this.IsValidSYSTEM_OUTBOUND_PROXY_PORT(value_inUInt16))
                {
                    _VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_PORT = value_inUInt16;
                    this.OnPropertyChanged("SYSTEM_OUTBOUND_PROXY_PORT");
                }
            }
        }

        /// <summary>
        /// Parameter 13. Clamped to 0..2, so 7 is stored as 2. SYSTEM_SECONDARY_TRANSPORT_TYPE uses
        /// the same range.
        /// </summary>
        public Byte SYSTEM_TRANSPORT_TYPE
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_TRANSPORT_TYPE;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 2)
                {
                    value_inByte = 2;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_TRANSPORT_TYPE(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_TRANSPORT_TYPE = value_inByte;
                    this.OnPropertyChanged("SYSTEM_TRANSPORT_TYPE");
                }
            }
        }

        /// <summary>
        /// Parameter 14. The same 0..2 clamp is applied on its own: setting 9 here stores 2 and
        /// leaves SYSTEM_TRANSPORT_TYPE untouched.
        /// </summary>
        public Byte SYSTEM_SECONDARY_TRANSPORT_TYPE
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_TRANSPORT_TYPE;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 2)
                {
                    value_inByte = 2;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_SECONDARY_TRANSPORT_TYPE(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_TRANSPORT_TYPE = value_inByte;
                    this.OnPropertyChanged("SYSTEM_SECONDARY_TRANSPORT_TYPE");
                }
            }
        }

        /// <summary>
        /// Parameter 15. Capped at 5000, so 9000 is stored as 5000. Zero is allowed and kept.
        /// </summary>
        public UInt16 SYSTEM_REGISTRATION_EXPIRE_INSEC
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_REGISTRATION_EXPIRE_INSEC;
            }
            set
            {
                UInt16 value_inUInt16 = value;
                if (value_inUInt16 > 5000)
                {
                    value_inUInt16 = 5000;
                }
                if (value_inUInt16 < 00)
                {
                    value_inUInt16 = 0;
                }
                if (this.IsValidSYSTEM_REGISTRATION_EXPIRE_INSEC(value_inUInt16))
                {
                    _VoipSettingsSYSTEM.SYSTEM_REGISTRATION_EXPIRE_INSEC = value_inUInt16;
                    this.OnPropertyChanged("SYSTEM_REGISTRATION_EXPIRE_INSEC");
                }
            }
        }

        /// <summary>
        /// Parameter 16. Clamped to 500..10000: 100 becomes 500 and 20000 becomes 10000.
        /// </summary>
        public UInt16 SYSTEM_REFER_TIMEOUT_INMSEC
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_REFER_TIMEOUT_INMSEC;
            }
            set
            {
                UInt16 value_inUInt16 = value;
                if (value_inUInt16 > 10000)
                {
                    value_inUInt16 = 10000;
                }
                if (value_inUInt16 < 500)
                {
                    value_inUInt16 = 500;
                }
                if (this.IsValidSYSTEM_REFER_TIMEOUT_INMSEC(value_inUInt16))
                {
                    _VoipSettingsSYSTEM.SYSTEM_REFER_TIMEOUT_INMSEC = value_inUInt16;
                    this.OnPropertyChanged("SYSTEM_REFER_TIMEOUT_INMSEC");
                }
            }
        }

        /// <summary>
        /// Parameter 17. A UInt32 capped at 120000, so 200000 is stored as 120000. Zero passes
        /// unchanged.
        /// </summary>
        public UInt32 SYSTEM_DIALTONE_DURATION_INMSEC
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_DIALTONE_DURATION_INMSEC;
            }
            set
            {
                UInt32 value_inUInt32 = value;
                if (value_inUInt32 > 120000)
                {
                    value_inUInt32 = 120000;
                }
                if (value_inUInt32 < 00)
                {
                    value_inUInt32 = 0;
                }
                if (this.IsValidSYSTEM_DIALTONE_DURATION_INMSEC(value_inUInt32))
                {
                    _VoipSettingsSYSTEM.SYSTEM_DIALTONE_DURATION_INMSEC = value_inUInt32;
                    this.OnPropertyChanged("SYSTEM_DIALTONE_DURATION_INMSEC");
                }
            }
        }

        /// <summary>
        /// Parameter 18. Clamped to 0..3, so 5 is stored as 3. With ID 3 and a value of 2, its
        /// config line reads "1,3,1,18,2".
        /// </summary>
        public Byte SYSTEM_DTMF_RELAY
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 3)
                {
                    value_inByte = 3;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_DTMF_RELAY(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY = value_inByte;
                    this.OnPropertyChanged("SYSTEM_DTMF_RELAY");
                }
            }
        }

        /// <summary>
        /// Parameter 19. Any nonzero input above 1 becomes 1, so the stored value is only ever 0 or
        /// 1.
        /// </summary>
        public Byte SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 1)
                {
                    value_inByte = 1;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_SESSION_TIMER_REFRESH_BYUPDATE(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE = value_inByte;
                    this.OnPropertyChanged("SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE");
                }
            }
        }

        /// <summary>
        /// Parameter 20. Capped at 262140, so 300000 is stored as 262140.
        /// </summary>
        public UInt32 SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED;
            }
            set
            {
                UInt32 value_inUInt32 = value;
                if (value_inUInt32 > 262140)
                {
                    value_inUInt32 = 262140;
                }
                if (value_inUInt32 < 00)
                {
                    value_inUInt32 = 0;
                }
                if (this.IsValidSYSTEM_SESSION_TIMER_MINIMUM_ALLOWED(value_inUInt32))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED = value_inUInt32;
                    this.OnPropertyChanged("SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED");
                }
            }
        }

        /// <summary>
        /// Parameter 21. Capped at 262140 on its own. The two session-timer setters clamp
        /// independently of each other.
        /// </summary>
        public UInt32 SYSTEM_SESSION_TIMER_SESSION_EXPIRES
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_SESSION_EXPIRES;
            }
            set
            {
                UInt32 value_inUInt32 = value;
                if (value_inUInt32 > 262140)
                {
                    value_inUInt32 = 262140;
                }
                if (value_inUInt32 < 00)
                {
                    value_inUInt32 = 0;
                }
                if (this.IsValidSYSTEM_SESSION_TIMER_SESSION_EXPIRES(value_inUInt32))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_SESSION_EXPIRES = value_inUInt32;
                    this.OnPropertyChanged("SYSTEM_SESSION_TIMER_SESSION_EXPIRES");
                }
            }
        }

        /// <summary>
        /// Parameter 22. Stored as 0 or 1, with any input above 1 becoming 1.
        /// </summary>
        public Byte SYSTEM_SEND_OLD_HOLD_FORMAT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SEND_OLD_HOLD_FORMAT;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 1)
                {
                    value_inByte = 1;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_SEND_OLD_HOLD_FORMAT(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SEND_OLD_HOLD_FORMAT = value_inByte;
                    this.OnPropertyChanged("SYSTEM_SEND_OLD_HOLD_FORMAT");
                }
            }
        }

        /// <summary>
        /// Parameter 23. Same 0 or 1 clamp as SYSTEM_SEND_OLD_HOLD_FORMAT.
        /// </summary>
        public Byte SYSTEM_ADD_UPDATE_SUPPORT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_ADD_UPDATE_SUPPORT;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 1)
                {
                    value_inByte = 1;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_ADD_UPDATE_SUPPORT(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_ADD_UPDATE_SUPPORT = value_inByte;
                    this.OnPropertyChanged("SYSTEM_ADD_UPDATE_SUPPORT");
                }
            }
        }

        /// <summary>
        /// Parameter 24. A null value or one over 256 characters is refused, and an empty name is
        /// kept as empty.
        /// </summary>
        public string SYSTEM_SDP_FILENAME
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SDP_FILENAME;
            }
            set
            {
                String value_inString = value;
                //Check validity
                if (this.IsValidSYSTEM_SDP_FILENAME(value_inString))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SDP_FILENAME = value_inString;
                    this.OnPropertyChanged("SYSTEM_SDP_FILENAME");
                }
            }
        }

        /// <summary>
        /// Parameter 25. The file name is checked only for null and for length up to 256.
        /// </summary>
        public string SYSTEM_DIGIT_MAP_FILENAME
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_FILENAME;
            }
            set
            {
                String value_inString = value;
                //Check validity
                if (this.IsValidSYSTEM_DIGIT_MAP_FILENAME(value_inString))
                {
                    _VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_FILENAME = value_inString;
                    this.OnPropertyChanged("SYSTEM_DIGIT_MAP_FILENAME");
                }
            }
        }

        /// <summary>
        /// Parameter 26. Clamped to 0..4, so 9 is stored as 4.
        /// </summary>
        public Byte SYSTEM_DEBUG_LEVEL
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_DEBUG_LEVEL;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 4)
                {
                    value_inByte = 4;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_DEBUG_LEVEL(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_DEBUG_LEVEL = value_inByte;
                    this.OnPropertyChanged("SYSTEM_DEBUG_LEVEL");
                }
            }
        }

        /// <summary>
        /// Parameter 27, the first of the per-module log levels. Each SYSTEM_LOG_* setter below
        /// clamps to 0..8, so 200 is stored as 8.
        /// </summary>
        public Byte SYSTEM_LOG_SOCKET
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_SOCKET;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_SOCKET(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_SOCKET = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_SOCKET");
                }
            }
        }

        /// <summary>
        /// Parameter 28. Same 0..8 clamp as SYSTEM_LOG_SOCKET.
        /// </summary>
        public Byte SYSTEM_LOG_THREAD
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_THREAD;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_THREAD(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_THREAD = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_THREAD");
                }
            }
        }

        /// <summary>
        /// Parameter 29. The value is clamped to 0..8 and then always stored.
        /// </summary>
        public Byte SYSTEM_LOG_MUTEX
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_MUTEX;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_MUTEX(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_MUTEX = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_MUTEX");
                }
            }
        }

        /// <summary>
        /// Parameter 30. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_SEMA4
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_SEMA4;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_SEMA4(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_SEMA4 = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_SEMA4");
                }
            }
        }

        /// <summary>
        /// Parameter 31. Same 0..8 clamp, so 12 is stored as 8.
        /// </summary>
        public Byte SYSTEM_LOG_LOCK
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_LOCK;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_LOCK(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_LOCK = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_LOCK");
                }
            }
        }

        /// <summary>
        /// Parameter 32. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_MEMORY
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_MEMORY;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_MEMORY(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_MEMORY = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_MEMORY");
                }
            }
        }

        /// <summary>
        /// Parameter 33. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_TIMER
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_TIMER;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_TIMER(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_TIMER = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_TIMER");
                }
            }
        }

        /// <summary>
        /// Parameter 34. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_QUEUE
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_QUEUE;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_QUEUE(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_QUEUE = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_QUEUE");
                }
            }
        }

        /// <summary>
        /// Parameter 35. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_SELECT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_SELECT;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_SELECT(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_SELECT = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_SELECT");
                }
            }
        }

        /// <summary>
        /// Parameter 36. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_CLOCK
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_CLOCK;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_CLOCK(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_CLOCK = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_CLOCK");
                }
            }
        }

        /// <summary>
        /// Parameter 37. Same 0..8 clamp, announced as "SYSTEM_LOG_TIMESTAMP".
        /// </summary>
        public Byte SYSTEM_LOG_TIMESTAMP
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_TIMESTAMP;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_TIMESTAMP(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_TIMESTAMP = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_TIMESTAMP");
                }
            }
        }

        /// <summary>
        /// Parameter 38, the first of the IPP log levels, with the same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_IPP_UTIL
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_UTIL;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_IPP_UTIL(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_UTIL = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_IPP_UTIL");
                }
            }
        }

        /// <summary>
        /// Parameter 39. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_IPP_USERAPP
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_USERAPP;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_IPP_USERAPP(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_USERAPP = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_IPP_USERAPP");
                }
            }
        }

        /// <summary>
        /// Parameter 40. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_IPP_CALLCON
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_CALLCON;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_IPP_CALLCON(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_CALLCON = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_IPP_CALLCON");
                }
            }
        }

        /// <summary>
        /// Parameter 41. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_IPP_MDM
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_MDM;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_IPP_MDM(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_MDM = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_IPP_MDM");
                }
            }
        }

        /// <summary>
        /// Parameter 42. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_IPP_MDMCONT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_MDMCONT;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_IPP_MDMCONT(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_MDMCONT = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_IPP_MDMCONT");
                }
            }
        }

        /// <summary>
        /// Parameter 43. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_IPP_SIPCONT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_SIPCONT;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_IPP_SIPCONT(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_IPP_SIPCONT = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_IPP_SIPCONT");
                }
            }
        }

        /// <summary>
        /// Parameter 44. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_RPOOL
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RPOOL;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_RPOOL(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RPOOL = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_RPOOL");
                }
            }
        }

        /// <summary>
        /// Parameter 45. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_RA
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RA;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_RA(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RA = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_RA");
                }
            }
        }

        /// <summary>
        /// Parameter 46, the first of the RVSIP log levels, with the same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_RVSIP_CALL
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CALL;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_RVSIP_CALL(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CALL = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CALL");
                }
            }
        }

        /// <summary>
        /// Parameter 47. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_RVSIP_TRANSACTION
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSACTION;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_RVSIP_TRANSACTION(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSACTION = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_TRANSACTION");
                }
            }
        }

        /// <summary>
        /// Parameter 48. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_RVSIP_MESSAGE
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_MESSAGE;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_RVSIP_MESSAGE(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_MESSAGE = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_MESSAGE");
                }
            }
        }

        /// <summary>
        /// Parameter 49. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_RVSIP_TRANSPORT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSPORT;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_RVSIP_TRANSPORT(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSPORT = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_TRANSPORT");
                }
            }
        }

        /// <summary>
        /// Parameter 50. Same 0..8 clamp.
        /// </summary>
        public Byte SYSTEM_LOG_RVSIP_PARSER
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_PARSER;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_RVSIP_PARSER(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_PARSER = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_PARSER");
                }
            }
        }

        /// <summary>
        /// Parameter 51. Same 0..8 clamp, so 10 is stored as 8.
        /// </summary>
        public Byte SYSTEM_LOG_RVSIP_STACK
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_STACK;
            }
            set
            {
                Byte value_inByte = value;
                if (value_inByte > 8)
                {
                    value_inByte = 8;
                }
                if (value_inByte < 0)
                {
                    value_inByte = 0;
                }
                if (this.IsValidSYSTEM_LOG_RVSIP_STACK(value_inByte))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_STACK = value_inByte;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_STACK");
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// The values behind CVoipSettingsSYSTEM's settings.
    /// </summary>
    internal struct SVoipSettingsSYSTEM
    {
        /// <summary>
        /// The fields follow the same order as GetParameterValues, so the k-th field, counting from
        /// 1, holds parameter k through SYSTEM_PRINT_SIP_MESSAGES at 103. As a struct, a default
        /// instance has every number at zero and every string null.
        /// </summary>
        public UInt16 SYSTEM_STACK_TCP_PORT;
        public UInt16 SYSTEM_STACK_UDP_PORT;
        public UInt16 SYSTEM_STACK_TLS_PORT;
        /// <summary>
        /// Null in a default struct. The class constructor sets it to an empty string so IsValid
        /// does not fail on it.
        /// </summary>
        public String SYSTEM_USER_DOMAIN;
        public UInt16 SYSTEM_SECONDARY_STACK_TCP_PORT;
        public UInt16 SYSTEM_SECONDARY_STACK_UDP_PORT;
        public UInt16 SYSTEM_SECONDARY_STACK_TLS_PORT;
        public String SYSTEM_SECONDARY_USER_DOMAIN;
        public String SYSTEM_REGISTRAR_ADDRESS;
        public UInt16 SYSTEM_REGISTRAR_PORT;
        public String SYSTEM_OUTBOUND_PROXY_ADDRESS;
        public UInt16 SYSTEM_OUTBOUND_PROXY_PORT;
        public Byte SYSTEM_TRANSPORT_TYPE;
        public Byte SYSTEM_SECONDARY_TRANSPORT_TYPE;
        public UInt16 SYSTEM_REGISTRATION_EXPIRE_INSEC;
        public UInt16 SYSTEM_REFER_TIMEOUT_INMSEC;
        public UInt32 SYSTEM_DIALTONE_DURATION_INMSEC;
        public Byte SYSTEM_DTMF_RELAY;
        public Byte SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE;
        public UInt32 SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED;
        public UInt32 SYSTEM_SESSION_TIMER_SESSION_EXPIRES;
        public Byte SYSTEM_SEND_OLD_HOLD_FORMAT;
        public Byte SYSTEM_ADD_UPDATE_SUPPORT;
        /// <summary>
        /// Declared with the string keyword rather than String, which is the same type.
        /// </summary>
        public string SYSTEM_SDP_FILENAME;
        public string SYSTEM_DIGIT_MAP_FILENAME;
        public Byte SYSTEM_DEBUG_LEVEL;
        public Byte SYSTEM_LOG_SOCKET;
        public Byte SYSTEM_LOG_THREAD;
        public Byte SYSTEM_LOG_MUTEX;
        public Byte SYSTEM_LOG_SEMA4;
        public Byte SYSTEM_LOG_LOCK;
        public Byte SYSTEM_LOG_MEMORY;
        public Byte SYSTEM_LOG_TIMER;
        public Byte SYSTEM_LOG_QUEUE;
        public Byte SYSTEM_LOG_SELECT;
        public Byte SYSTEM_LOG_CLOCK;
        public Byte SYSTEM_LOG_TIMESTAMP;
        public Byte SYSTEM_LOG_IPP_UTIL;
        public Byte SYSTEM_LOG_IPP_USERAPP;
        public Byte SYSTEM_LOG_IPP_CALLCON;
        public Byte SYSTEM_LOG_IPP_MDM;
        public Byte SYSTEM_LOG_IPP_MDMCONT;
        public Byte SYSTEM_LOG_IPP_SIPCONT;
        public Byte SYSTEM_LOG_RPOOL;
        public Byte SYSTEM_LOG_RA;
        public Byte SYSTEM_LOG_RVSIP_CALL;
        public Byte SYSTEM_LOG_RVSIP_TRANSACTION;
        public Byte SYSTEM_LOG_RVSIP_MESSAGE;
        public Byte SYSTEM_LOG_RVSIP_TRANSPORT;
        public Byte SYSTEM_LOG_RVSIP_PARSER;
        public Byte SYSTEM_LOG_RVSIP_STACK;
        public Byte SYSTEM_LOG_RVSIP_MSGBUILDER;
        public Byte SYSTEM_LOG_RVSIP_AUTHENTICATOR;
        public Byte SYSTEM_LOG_RVSIP_REGCLIENT;
        public Byte SYSTEM_LOG_RVSIP_SUBSCRIPTION;
        public Byte SYSTEM_LOG_RVSIP_COMPARTMENT;
        public Byte SYSTEM_LOG_RVSIP_TRANSMITTER;
        public Byte SYSTEM_LOG_RVSIP_ADS_RLIST;
        public Byte SYSTEM_LOG_RVSIP_ADS_RA;
        public Byte SYSTEM_LOG_RVSIP_ADS_RPOOL;
        public Byte SYSTEM_LOG_RVSIP_ADS_HASH;
        public Byte SYSTEM_LOG_RVSIP_ADS_PQUEUE;
        public Byte SYSTEM_LOG_RVSIP_CORE_SEMAPHONE;
        public Byte SYSTEM_LOG_RVSIP_CORE_MUTEX;
        public Byte SYSTEM_LOG_RVSIP_CORE_LOCK;
        public Byte SYSTEM_LOG_RVSIP_CORE_MEMORY;
        public Byte SYSTEM_LOG_RVSIP_CORE_THREAD;
        public Byte SYSTEM_LOG_RVSIP_CORE_QUEUE;
        public Byte SYSTEM_LOG_RVSIP_CORE_TIMER;
        public Byte SYSTEM_LOG_RVSIP_CORE_TIMESTAMP;
        public Byte SYSTEM_LOG_RVSIP_CORE_CLOCK;
        public Byte SYSTEM_LOG_RVSIP_CORE_TM;
        public Byte SYSTEM_LOG_RVSIP_CORE_SOCKET;
        public Byte SYSTEM_LOG_RVSIP_CORE_PORTRANGE;
        public Byte SYSTEM_LOG_RVSIP_CORE_SELECT;
        public Byte SYSTEM_LOG_RVSIP_CORE_HOST;
        public Byte SYSTEM_LOG_RVSIP_CORE_TLS;
        public Byte SYSTEM_LOG_RVSIP_CORE_ARES;
        public Byte SYSTEM_LOG_RVSIP_CORE;
        public Byte SYSTEM_LOG_RVSIP_ADS;
        /// <summary>
        /// Parameter 81. Like the other string fields, the class constructor sets it to an empty
        /// string.
        /// </summary>
        public String SYSTEM_SECONDARY_REGISTRAR_ADDRESS;
        public UInt16 SYSTEM_SECONDARY_REGISTRAR_PORT;
        public String SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS;
        public UInt16 SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT;
        public Byte SYSTEM_DIGIT_MAP_SHORT_TIMER;
        public Byte SYSTEM_DIGIT_MAP_LONGTIMER;
        public UInt16 SYSTEM_DIGIT_MAP_START_TIMEOUT;
        public Byte SYSTEM_SECONDARY_ENABLE;
        public Byte SYSTEM_SIP_DSCP_PACKET_TAGGING;
        public Byte SYSTEM_RTP_DSCP_PACKET_TAGGING;
        public UInt16 SYSTEM_RTP_START_PORT;
        public UInt16 SYSTEM_RTP_RANGE;
        public Byte SYSTEM_OBP_ENABLE;
        public Byte SYSTEM_SECONDARY_OBPENABLE;
        /// <summary>
        /// Parameter 95. The class constructor sets it to empty, and the exported config line
        /// carries its text as it is.
        /// </summary>
        public String SYSTEM_PRIVATE_KEY;
        public String SYSTEM_CACERT_LIST;
        public String SYSTEM_LOCAL_CERT;
        public Byte SYSTEM_ENABLE_SRTP;
        public Byte SYSTEM_ENABLE_SRTCP;
        public Byte SYSTEM_SRTP_CIPHER;
        public Byte SYSTEM_SRTP_MAC;
        public Byte SYSTEM_SRTP_KDR_OFFER;
        /// <summary>
        /// Parameter 103, the last numbered setting.
        /// </summary>
        public Byte SYSTEM_PRINT_SIP_MESSAGES;
        /// <summary>
        /// Not a numbered parameter. It appears only in the config prefix, the group string, Equals
        /// and GetHashCode.
        /// </summary>
        public UInt32 ID;
        /// <summary>
        /// Set to an empty string by the class constructor. The class's RmrLabel property never
        /// reads this field, and Equals never compares it.
        /// </summary>
        public String RmrLabel;
    }
}
