/*
 * Holds one block-4 record of twenty-eight notification strings plus an ID and a label, checks
 * each property write, and renders the values as comma-separated configuration text. All state
 * lives in one private struct. Public properties read the struct directly and write it only after
 * a per-field IsValid check, then raise PropertyChanged. The constructor fills the struct with
 * empty strings, then SetDefaultValues reapplies the defaults through the setters; the copy
 * constructor then overlays another instance through SetValues. The GetEPA methods read the
 * properties in parameter order 1 to 28 and either append to or overwrite the caller's string.
 */
using System.ComponentModel; //* for property changer
using System.Runtime.InteropServices;
using System;

using System.Collections.Generic;
using System.Xml.Linq;

namespace ZenteZo {
    /// <summary>
    /// Defines a class for TIMP014SFB_User_AgentNOTIFICATION (EPA Object ID: 64, Protocol (EPA Block id): 4) 
    /// </summary>
    public class CTIMP014SFB_User_AgentNOTIFICATION : INotifyPropertyChanged {

        #region private structures
        /// <summary>
        /// Sequential layout with Pack=1 keeps the fields in declaration order with no padding
        /// whenever the struct is marshaled, and CharSet.Auto lets the runtime choose the string
        /// encoding for the platform. The rest of the class reaches every field by name, so
        /// reordering fields changes only that marshaled layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
        private struct STIMP014SFB_User_AgentNOTIFICATION { 
            /// <summary>
            /// The number after THIS IS on each string field equals what its PropertyID getter
            /// returns, 1829 here. The string[0..0] range is the same zero-length limit that
            /// IsValidNOTIFICATION_IM_RECEIVED enforces on writes through the property.
            /// </summary>
            public String NOTIFICATION_IM_RECEIVED; // string[0..0], THIS IS 1829
            public String NOTIFICATION_PRESENCE_UPDATE; // string[0..0], THIS IS 1830
            /// <summary>
            /// The TIMP014SFB_User_AgentNOTIFICATION_ prefix is part of the field name and must
            /// match character for character wherever the field is read or written. That covers the
            /// property, Equals, IsValid and the GetEPA methods.
            /// </summary>
            public String TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED; // string[0..0], THIS IS 1831
            public String TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED; // string[0..0], THIS IS 1832
            public String NOTIFICATION_GROUP_CREATED; // string[0..0], THIS IS 1833
            public String NOTIFICATION_CONTACT_ADDED_TO_GROUP; // string[0..0], THIS IS 1834
            public String NOTIFICATION_CONTACT_REMOVED_FROM_GROUP; // string[0..0], THIS IS 1835
            public String NOTIFICATION_GROUP_REMOVED; // string[0..0], THIS IS 1836
            public String NOTIFICATION_CALL_LOG_CLEARED; // string[0..0], THIS IS 1837
            public String NOTIFICATION_IM_LOG_CLEARED; // string[0..0], THIS IS 1838
            public String NOTIFICATION_SESSION_CREATED; // string[0..0], THIS IS 1839
            public String NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION; // string[0..0], THIS IS 1840
            public String NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION; // string[0..0], THIS IS 1841
            public String NOTIFICATION_SESSION_CALL_STATE_CHANGE; // string[0..0], THIS IS 1842
            public String NOTIFICATION_ACTIVE_SESSION; // string[0..0], THIS IS 1843
            public String NOTIFICATION_SESSION_ENDED; // string[0..0], THIS IS 1844
            /// <summary>
            /// Despite its name, this field carries the same string[0..0] limit as the others, so
            /// its validator refuses any error text of one character or more.
            /// </summary>
            public String TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR; // string[0..0], THIS IS 1845
            /// <summary>
            /// As with the error field, a non-empty message is refused by its validator and the
            /// stored value stays empty.
            /// </summary>
            public String TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE; // string[0..0], THIS IS 1846
            public String NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS; // string[0..0], THIS IS 1847
            public String NOTIFICATION_SESSION_UPDATED; // string[0..0], THIS IS 1848
            public String NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED; // string[0..0], THIS IS 1849
            public String NOTIFICATION_I_WAS_REMOVED_FROM_SESSION; // string[0..0], THIS IS 1850
            public String NOTIFICATION_IM_INVITE; // string[0..0], THIS IS 1851
            /// <summary>
            /// Fields 24 to 28 continue the numbering run, 1852 to 1856, matching parameter numbers
            /// 24 to 28 in the GetEPA methods.
            /// </summary>
            public String NOTIFICATION_SFB_READY; // string[0..0], THIS IS 1852
            public String NOTIFICATION_INVITE_JOIN_AUDIO; // string[0..0], THIS IS 1853
            public String NOTIFICATION_SFB_INITIALIZING; // string[0..0], THIS IS 1854
            public String NOTIFICATION_SFB_RESETTING; // string[0..0], THIS IS 1855
            public String NOTIFICATION_SFB_SHUTTING_DOWN; // string[0..0], THIS IS 1856
            /// <summary>
            /// ID has no range comment here, but the ID setter caps it at 4294967040. It is the
            /// only field used by GetHashCode and by the prefixes that both GetEPAConfigString and
            /// GetEPAGroupConfigString build.
            /// </summary>
            public uint ID;
            /// <summary>
            /// RmrLabel is the one string with a non-zero limit. IsValidRmrLabel accepts 0 to 255
            /// characters, so a 255-character label is stored and a 256-character one is ignored.
            /// </summary>
            public String RmrLabel; // string[0..255]
        };
        /// <summary>
        /// This is the single backing store for every property. Because it is a struct field,
        /// setters assign its members in place, and Equals and IsValid read those members directly
        /// rather than through the getters.
        /// </summary>
        private STIMP014SFB_User_AgentNOTIFICATION _TIMP014SFB_User_AgentNOTIFICATION;
        #endregion
        #region constructors
        /// <summary>
        /// Initializes a new instance of the CTIMP014SFB_User_AgentNOTIFICATION class. 
        /// </summary>
        public CTIMP014SFB_User_AgentNOTIFICATION() {
            // Direct struct writes skip the validators and raise no PropertyChanged. They replace
            // the null that a default String field would hold with empty strings, so every getter
            // returns a non-null value even if an override of SetDefaultValues skips a field.
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_RECEIVED = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PRESENCE_UPDATE = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_CREATED = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_ADDED_TO_GROUP = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_REMOVED = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CALL_LOG_CLEARED = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_LOG_CLEARED = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CREATED = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CALL_STATE_CHANGE = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_ACTIVE_SESSION = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_ENDED = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_UPDATED = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_INVITE = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_READY = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_INVITE_JOIN_AUDIO = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_INITIALIZING = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_RESETTING = string.Empty;
            _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_SHUTTING_DOWN = string.Empty;
            // RmrLabel starts empty as well. ID needs no line here because a uint field already
            // defaults to 0.
            _TIMP014SFB_User_AgentNOTIFICATION.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // constructor body does. The base version pushes each default through its setter, so a
            // default that failed its validator would leave the empty value set above in place.
            this.SetDefaultValues();
        } // CTIMP014SFB_User_AgentNOTIFICATION()

        /// <summary>
        /// Initializes a new instance of the CTIMP014SFB_User_AgentNOTIFICATION class.
        /// </summary>
        /// <param name="CTIMP014SFB_User_AgentNOTIFICATION">A CTIMP014SFB_User_AgentNOTIFICATION object.</param>
        public CTIMP014SFB_User_AgentNOTIFICATION(CTIMP014SFB_User_AgentNOTIFICATION timp014sfb_user_agentnotification) : this() {
            // this() has already set the defaults, so SetValues overwrites them field by field
            // through the setters. A null argument throws NullReferenceException on the first
            // property read. A source value that fails a validator leaves the default in place.
            this.SetValues(timp014sfb_user_agentnotification);
        } // CTIMP014SFB_User_AgentNOTIFICATION(CTIMP014SFB_User_AgentNOTIFICATION timp014sfb_user_agentnotification)

        /// <summary>
        ///  Destructor for CTIMP014SFB_User_AgentNOTIFICATION
        /// </summary>
        ~CTIMP014SFB_User_AgentNOTIFICATION() {
        } // ~CTIMP014SFB_User_AgentNOTIFICATION()
        #endregion

        #region public properties

        /// <summary>
        /// Parameter 1, property ID 1829. Because the setter accepts only a non-null zero-length
        /// value, this getter returns an empty string after construction.
        /// </summary>
        public String NOTIFICATION_IM_RECEIVED {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_RECEIVED; } 
            set { 
                // The local copy passes the same reference to both the validator and the store.
                // Strings are immutable, so the value checked is exactly the value saved.
                String timp014sfb_user_agentnotification_notification_im_received = value;
                // Only a value passing IsValidNOTIFICATION_IM_RECEIVED is stored. "" is kept,
                // while null or "hello" (length 5) is dropped without an exception or event, so
                // the previous value survives.
                if (this.IsValidNOTIFICATION_IM_RECEIVED(timp014sfb_user_agentnotification_notification_im_received)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_RECEIVED = timp014sfb_user_agentnotification_notification_im_received;
                        // This is raised on every accepted write, including one that stores ""
                        // again, because the setter does not compare with the old value. The name
                        // must match the property name for bound listeners to refresh.
                        OnPropertyChanged("NOTIFICATION_IM_RECEIVED");
                } 
            } // set
        } // NOTIFICATION_IM_RECEIVED

        /// <summary>
        /// Parameter 2, property ID 1830. GetEPAConfigString writes it on the line whose fields
        /// after the prefix are 4 and 2.
        /// </summary>
        public String NOTIFICATION_PRESENCE_UPDATE {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PRESENCE_UPDATE; } 
            set { 
                String timp014sfb_user_agentnotification_notification_presence_update = value;
                // IsValidNOTIFICATION_PRESENCE_UPDATE passes only "". Assigning null or "abc"
                // leaves the stored value alone and raises nothing.
                if (this.IsValidNOTIFICATION_PRESENCE_UPDATE(timp014sfb_user_agentnotification_notification_presence_update)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PRESENCE_UPDATE = timp014sfb_user_agentnotification_notification_presence_update;
                        OnPropertyChanged("NOTIFICATION_PRESENCE_UPDATE");
                } 
            } // set
        } // NOTIFICATION_PRESENCE_UPDATE

        /// <summary>
        /// Parameter 3, property ID 1831. GetEPAMacroString returns it for sub-block 4, parameter
        /// 3.
        /// </summary>
        public String TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED; } 
            set { 
                String timp014sfb_user_agentnotification_notification_reg_succeed = value;
                // The zero-length rule applies here too: "ok" (length 2) fails the check, so the
                // assignment has no visible effect.
                if (this.IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED(timp014sfb_user_agentnotification_notification_reg_succeed)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED = timp014sfb_user_agentnotification_notification_reg_succeed;
                        OnPropertyChanged("TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED");
                } 
            } // set
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED

        /// <summary>
        /// Parameter 4, property ID 1832. The parameter number equals the block number, so its
        /// configuration line reads prefix followed by "4,4,".
        /// </summary>
        public String TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED; } 
            set { 
                String timp014sfb_user_agentnotification_notification_reg_failed = value;
                // A rejected value is not reported to the caller. Code that needs to know whether
                // the write took effect must read the property back.
                if (this.IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED(timp014sfb_user_agentnotification_notification_reg_failed)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED = timp014sfb_user_agentnotification_notification_reg_failed;
                        OnPropertyChanged("TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED");
                } 
            } // set
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED

        /// <summary>
        /// Parameter 5, property ID 1833. It is the fifth string appended by GetEPACommandPayload.
        /// </summary>
        public String NOTIFICATION_GROUP_CREATED {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_CREATED; } 
            set { 
                String timp014sfb_user_agentnotification_notification_group_created = value;
                // Null fails this check before Length is touched, because || stops at the first
                // true term, so a null assignment cannot throw here.
                if (this.IsValidNOTIFICATION_GROUP_CREATED(timp014sfb_user_agentnotification_notification_group_created)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_CREATED = timp014sfb_user_agentnotification_notification_group_created;
                        OnPropertyChanged("NOTIFICATION_GROUP_CREATED");
                } 
            } // set
        } // NOTIFICATION_GROUP_CREATED

        /// <summary>
        /// Parameter 6, property ID 1834. It holds the sixth position in every ordered walk over
        /// the fields: defaults, copy, equality and output.
        /// </summary>
        public String NOTIFICATION_CONTACT_ADDED_TO_GROUP {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_ADDED_TO_GROUP; } 
            set { 
                String timp014sfb_user_agentnotification_notification_contact_added_to_group = value;
                // Same rule as the other notification strings: only "" passes, and any rejected
                // input leaves the field and listeners untouched.
                if (this.IsValidNOTIFICATION_CONTACT_ADDED_TO_GROUP(timp014sfb_user_agentnotification_notification_contact_added_to_group)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_ADDED_TO_GROUP = timp014sfb_user_agentnotification_notification_contact_added_to_group;
                        OnPropertyChanged("NOTIFICATION_CONTACT_ADDED_TO_GROUP");
                } 
            } // set
        } // NOTIFICATION_CONTACT_ADDED_TO_GROUP

        /// <summary>
        /// Parameter 7, property ID 1835. GetEPAMacroString case 7 formats this value after the
        /// caller's prefix.
        /// </summary>
        public String NOTIFICATION_CONTACT_REMOVED_FROM_GROUP {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP; } 
            set { 
                String timp014sfb_user_agentnotification_notification_contact_removed_from_group = value;
                // With an empty current value, assigning "" still passes and fires a
                // PropertyChanged event for this name.
                if (this.IsValidNOTIFICATION_CONTACT_REMOVED_FROM_GROUP(timp014sfb_user_agentnotification_notification_contact_removed_from_group)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP = timp014sfb_user_agentnotification_notification_contact_removed_from_group;
                        OnPropertyChanged("NOTIFICATION_CONTACT_REMOVED_FROM_GROUP");
                } 
            } // set
        } // NOTIFICATION_CONTACT_REMOVED_FROM_GROUP

        /// <summary>
        /// Parameter 8, property ID 1836. It is emitted as the eighth CRLF-terminated line of
        /// GetEPAConfigString.
        /// </summary>
        public String NOTIFICATION_GROUP_REMOVED {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_REMOVED; } 
            set { 
                String timp014sfb_user_agentnotification_notification_group_removed = value;
                // Input of length 1 or more fails; the validator gives no partial acceptance, such
                // as trimming to the zero-character limit.
                if (this.IsValidNOTIFICATION_GROUP_REMOVED(timp014sfb_user_agentnotification_notification_group_removed)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_REMOVED = timp014sfb_user_agentnotification_notification_group_removed;
                        OnPropertyChanged("NOTIFICATION_GROUP_REMOVED");
                } 
            } // set
        } // NOTIFICATION_GROUP_REMOVED

        /// <summary>
        /// Parameter 9, property ID 1837.
        /// </summary>
        public String NOTIFICATION_CALL_LOG_CLEARED {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CALL_LOG_CLEARED; } 
            set { 
                String timp014sfb_user_agentnotification_notification_call_log_cleared = value;
                // Gated like the others: null and non-empty strings are ignored, and "" is stored
                // and announced.
                if (this.IsValidNOTIFICATION_CALL_LOG_CLEARED(timp014sfb_user_agentnotification_notification_call_log_cleared)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CALL_LOG_CLEARED = timp014sfb_user_agentnotification_notification_call_log_cleared;
                        OnPropertyChanged("NOTIFICATION_CALL_LOG_CLEARED");
                } 
            } // set
        } // NOTIFICATION_CALL_LOG_CLEARED

        /// <summary>
        /// Parameter 10, property ID 1838. From here the parameter numbers are two digits, so its
        /// configuration line after the prefix reads "4,10,".
        /// </summary>
        public String NOTIFICATION_IM_LOG_CLEARED {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_LOG_CLEARED; } 
            set { 
                String timp014sfb_user_agentnotification_notification_im_log_cleared = value;
                // IsValidNOTIFICATION_IM_LOG_CLEARED decides acceptance, so a value like "1" is
                // ignored because its length exceeds 0.
                if (this.IsValidNOTIFICATION_IM_LOG_CLEARED(timp014sfb_user_agentnotification_notification_im_log_cleared)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_LOG_CLEARED = timp014sfb_user_agentnotification_notification_im_log_cleared;
                        OnPropertyChanged("NOTIFICATION_IM_LOG_CLEARED");
                } 
            } // set
        } // NOTIFICATION_IM_LOG_CLEARED

        /// <summary>
        /// Parameter 11, property ID 1839. This starts the run of session-related fields,
        /// parameters 11 to 16.
        /// </summary>
        public String NOTIFICATION_SESSION_CREATED {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CREATED; } 
            set { 
                String timp014sfb_user_agentnotification_notification_session_created = value;
                // Only a zero-length string is stored. Any other assignment is dropped silently,
                // and the event below does not fire.
                if (this.IsValidNOTIFICATION_SESSION_CREATED(timp014sfb_user_agentnotification_notification_session_created)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CREATED = timp014sfb_user_agentnotification_notification_session_created;
                        OnPropertyChanged("NOTIFICATION_SESSION_CREATED");
                } 
            } // set
        } // NOTIFICATION_SESSION_CREATED

        /// <summary>
        /// Parameter 12, property ID 1840.
        /// </summary>
        public String NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION; } 
            set { 
                String timp014sfb_user_agentnotification_notification_participant_added_to_session = value;
                // Same acceptance rule: Length must be 0 and the reference must not be null.
                if (this.IsValidNOTIFICATION_PARTICIPANT_ADDED_TO_SESSION(timp014sfb_user_agentnotification_notification_participant_added_to_session)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION = timp014sfb_user_agentnotification_notification_participant_added_to_session;
                        OnPropertyChanged("NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION");
                } 
            } // set
        } // NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION

        /// <summary>
        /// Parameter 13, property ID 1841. GetEPAMacroString case 13 returns it.
        /// </summary>
        public String NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION; } 
            set { 
                String timp014sfb_user_agentnotification_notification_participant_removed_from_session = value;
                // A rejected write here does not affect the other fields; each property is
                // validated and stored on its own.
                if (this.IsValidNOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION(timp014sfb_user_agentnotification_notification_participant_removed_from_session)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION = timp014sfb_user_agentnotification_notification_participant_removed_from_session;
                        OnPropertyChanged("NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION");
                } 
            } // set
        } // NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION

        /// <summary>
        /// Parameter 14, property ID 1842.
        /// </summary>
        public String NOTIFICATION_SESSION_CALL_STATE_CHANGE {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CALL_STATE_CHANGE; } 
            set { 
                String timp014sfb_user_agentnotification_notification_session_call_state_change = value;
                // Only "" passes, so this field cannot carry a state description through the
                // property. The validator refuses any text.
                if (this.IsValidNOTIFICATION_SESSION_CALL_STATE_CHANGE(timp014sfb_user_agentnotification_notification_session_call_state_change)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CALL_STATE_CHANGE = timp014sfb_user_agentnotification_notification_session_call_state_change;
                        OnPropertyChanged("NOTIFICATION_SESSION_CALL_STATE_CHANGE");
                } 
            } // set
        } // NOTIFICATION_SESSION_CALL_STATE_CHANGE

        /// <summary>
        /// Parameter 15, property ID 1843.
        /// </summary>
        public String NOTIFICATION_ACTIVE_SESSION {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_ACTIVE_SESSION; } 
            set { 
                String timp014sfb_user_agentnotification_notification_active_session = value;
                // The check runs before the store, so the struct never holds a value this
                // validator refuses, and IsValid stays true for this field.
                if (this.IsValidNOTIFICATION_ACTIVE_SESSION(timp014sfb_user_agentnotification_notification_active_session)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_ACTIVE_SESSION = timp014sfb_user_agentnotification_notification_active_session;
                        OnPropertyChanged("NOTIFICATION_ACTIVE_SESSION");
                } 
            } // set
        } // NOTIFICATION_ACTIVE_SESSION

        /// <summary>
        /// Parameter 16, property ID 1844. It closes the session group begun at parameter 11.
        /// </summary>
        public String NOTIFICATION_SESSION_ENDED {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_ENDED; } 
            set { 
                String timp014sfb_user_agentnotification_notification_session_ended = value;
                // A null assignment is ignored, so the getter keeps returning the non-null value
                // set during construction.
                if (this.IsValidNOTIFICATION_SESSION_ENDED(timp014sfb_user_agentnotification_notification_session_ended)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_ENDED = timp014sfb_user_agentnotification_notification_session_ended;
                        OnPropertyChanged("NOTIFICATION_SESSION_ENDED");
                } 
            } // set
        } // NOTIFICATION_SESSION_ENDED

        /// <summary>
        /// Parameter 17, property ID 1845. The name carries the class-name prefix, and
        /// PropertyChanged uses that full name.
        /// </summary>
        public String TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR; } 
            set { 
                String timp014sfb_user_agentnotification_notification_error = value;
                // Error text longer than zero characters fails here, leaving the previous, empty
                // value in place.
                if (this.IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR(timp014sfb_user_agentnotification_notification_error)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR = timp014sfb_user_agentnotification_notification_error;
                        OnPropertyChanged("TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR");
                } 
            } // set
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR

        /// <summary>
        /// Parameter 18, property ID 1846. Listeners see the long prefixed name in
        /// PropertyChangedEventArgs.PropertyName.
        /// </summary>
        public String TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE; } 
            set { 
                String timp014sfb_user_agentnotification_notification_message = value;
                // Same zero-length rule as the error field; "x" is refused and no event is raised.
                if (this.IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE(timp014sfb_user_agentnotification_notification_message)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE = timp014sfb_user_agentnotification_notification_message;
                        OnPropertyChanged("TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE");
                } 
            } // set
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE

        /// <summary>
        /// Parameter 19, property ID 1847.
        /// </summary>
        public String NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS; } 
            set { 
                String timp014sfb_user_agentnotification_notification_contact_removed_from_all_groups = value;
                // Accepted only when the string is empty; a null or non-empty value leaves the
                // field and raises nothing.
                if (this.IsValidNOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS(timp014sfb_user_agentnotification_notification_contact_removed_from_all_groups)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS = timp014sfb_user_agentnotification_notification_contact_removed_from_all_groups;
                        OnPropertyChanged("NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS");
                } 
            } // set
        } // NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS

        /// <summary>
        /// Parameter 20, property ID 1848.
        /// </summary>
        public String NOTIFICATION_SESSION_UPDATED {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_UPDATED; } 
            set { 
                String timp014sfb_user_agentnotification_notification_session_updated = value;
                // The gate is identical to the other session fields: a value must be non-null and
                // zero characters long.
                if (this.IsValidNOTIFICATION_SESSION_UPDATED(timp014sfb_user_agentnotification_notification_session_updated)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_UPDATED = timp014sfb_user_agentnotification_notification_session_updated;
                        OnPropertyChanged("NOTIFICATION_SESSION_UPDATED");
                } 
            } // set
        } // NOTIFICATION_SESSION_UPDATED

        /// <summary>
        /// Parameter 21, property ID 1849.
        /// </summary>
        public String NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED; } 
            set { 
                String timp014sfb_user_agentnotification_notification_participant_media_state_updated = value;
                // Rejected values produce neither an exception nor an event, so a caller cannot
                // tell a refused write from a repeated one without reading back.
                if (this.IsValidNOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED(timp014sfb_user_agentnotification_notification_participant_media_state_updated)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED = timp014sfb_user_agentnotification_notification_participant_media_state_updated;
                        OnPropertyChanged("NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED");
                } 
            } // set
        } // NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED

        /// <summary>
        /// Parameter 22, property ID 1850.
        /// </summary>
        public String NOTIFICATION_I_WAS_REMOVED_FROM_SESSION {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION; } 
            set { 
                String timp014sfb_user_agentnotification_notification_i_was_removed_from_session = value;
                // Only "" passes IsValidNOTIFICATION_I_WAS_REMOVED_FROM_SESSION; every longer
                // value is skipped.
                if (this.IsValidNOTIFICATION_I_WAS_REMOVED_FROM_SESSION(timp014sfb_user_agentnotification_notification_i_was_removed_from_session)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION = timp014sfb_user_agentnotification_notification_i_was_removed_from_session;
                        OnPropertyChanged("NOTIFICATION_I_WAS_REMOVED_FROM_SESSION");
                } 
            } // set
        } // NOTIFICATION_I_WAS_REMOVED_FROM_SESSION

        /// <summary>
        /// Parameter 23, property ID 1851.
        /// </summary>
        public String NOTIFICATION_IM_INVITE {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_INVITE; } 
            set { 
                String timp014sfb_user_agentnotification_notification_im_invite = value;
                // Same rule: length 0 is required, and null is refused before its Length is read.
                if (this.IsValidNOTIFICATION_IM_INVITE(timp014sfb_user_agentnotification_notification_im_invite)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_INVITE = timp014sfb_user_agentnotification_notification_im_invite;
                        OnPropertyChanged("NOTIFICATION_IM_INVITE");
                } 
            } // set
        } // NOTIFICATION_IM_INVITE

        /// <summary>
        /// Parameter 24, property ID 1852. This starts the last group, parameters 24 to 28.
        /// </summary>
        public String NOTIFICATION_SFB_READY {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_READY; } 
            set { 
                String timp014sfb_user_agentnotification_notification_sfb_ready = value;
                // Zero-length rule again: "1" or "ready" is ignored and the stored string stays
                // empty.
                if (this.IsValidNOTIFICATION_SFB_READY(timp014sfb_user_agentnotification_notification_sfb_ready)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_READY = timp014sfb_user_agentnotification_notification_sfb_ready;
                        OnPropertyChanged("NOTIFICATION_SFB_READY");
                } 
            } // set
        } // NOTIFICATION_SFB_READY

        /// <summary>
        /// Parameter 25, property ID 1853.
        /// </summary>
        public String NOTIFICATION_INVITE_JOIN_AUDIO {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_INVITE_JOIN_AUDIO; } 
            set { 
                String timp014sfb_user_agentnotification_notification_invite_join_audio = value;
                // Acceptance depends only on length and null; the text content is not examined.
                if (this.IsValidNOTIFICATION_INVITE_JOIN_AUDIO(timp014sfb_user_agentnotification_notification_invite_join_audio)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_INVITE_JOIN_AUDIO = timp014sfb_user_agentnotification_notification_invite_join_audio;
                        OnPropertyChanged("NOTIFICATION_INVITE_JOIN_AUDIO");
                } 
            } // set
        } // NOTIFICATION_INVITE_JOIN_AUDIO

        /// <summary>
        /// Parameter 26, property ID 1854.
        /// </summary>
        public String NOTIFICATION_SFB_INITIALIZING {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_INITIALIZING; } 
            set { 
                String timp014sfb_user_agentnotification_notification_sfb_initializing = value;
                // Only "" is stored, and its PropertyChanged event follows immediately after.
                if (this.IsValidNOTIFICATION_SFB_INITIALIZING(timp014sfb_user_agentnotification_notification_sfb_initializing)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_INITIALIZING = timp014sfb_user_agentnotification_notification_sfb_initializing;
                        OnPropertyChanged("NOTIFICATION_SFB_INITIALIZING");
                } 
            } // set
        } // NOTIFICATION_SFB_INITIALIZING

        /// <summary>
        /// Parameter 27, property ID 1855.
        /// </summary>
        public String NOTIFICATION_SFB_RESETTING {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_RESETTING; } 
            set { 
                String timp014sfb_user_agentnotification_notification_sfb_resetting = value;
                // Refused input leaves the field unchanged. IsValid would still report true
                // afterwards, because the bad value never reached the struct.
                if (this.IsValidNOTIFICATION_SFB_RESETTING(timp014sfb_user_agentnotification_notification_sfb_resetting)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_RESETTING = timp014sfb_user_agentnotification_notification_sfb_resetting;
                        OnPropertyChanged("NOTIFICATION_SFB_RESETTING");
                } 
            } // set
        } // NOTIFICATION_SFB_RESETTING

        /// <summary>
        /// Parameter 28, property ID 1856. This is the last notification field and the highest
        /// parameter number handled anywhere in this class.
        /// </summary>
        public String NOTIFICATION_SFB_SHUTTING_DOWN {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_SHUTTING_DOWN; } 
            set { 
                String timp014sfb_user_agentnotification_notification_sfb_shutting_down = value;
                // As for all twenty-eight notification strings, only a non-null empty string
                // passes and is stored.
                if (this.IsValidNOTIFICATION_SFB_SHUTTING_DOWN(timp014sfb_user_agentnotification_notification_sfb_shutting_down)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_SHUTTING_DOWN = timp014sfb_user_agentnotification_notification_sfb_shutting_down;
                        // This is the last event in the notification run; SetDefaultValues and
                        // SetValues raise it after the twenty-seven before it.
                        OnPropertyChanged("NOTIFICATION_SFB_SHUTTING_DOWN");
                } 
            } // set
        } // NOTIFICATION_SFB_SHUTTING_DOWN

        /// <summary>
        /// ID is a uint, so an assigned value can be anywhere from 0 to uint.MaxValue before the
        /// setter's clamp brings it down to at most 4294967040.
        /// </summary>
        public uint ID {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.ID; } 
            set { 
                // Values above 4294967040 are clamped rather than rejected; for example,
                // 4294967295 is stored as 4294967040. The string setters behave differently and
                // drop bad input.
                uint value_as_uint = value;
                // ensure that the value of this field is greater than or equal to 0
                if (value_as_uint > (uint)(4294967040))
                    value_as_uint = (uint)(4294967040);
                else if (value_as_uint < (uint)(0))
                    value_as_uint = (uint)(0);
                // The clamped value, not the original, is what gets validated, stored and compared
                // by Equals.
                uint timp014sfb_user_agentnotification_id = value_as_uint;
                // After the clamp, IsValidID returns true for any uint, so an ID assignment is
                // always stored, possibly capped.
                if (this.IsValidID(timp014sfb_user_agentnotification_id)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.ID = timp014sfb_user_agentnotification_id;
                        // This fires even when the clamped value equals the current ID, for
                        // example when 4294967295 is assigned twice.
                        OnPropertyChanged("ID");
                } 
            } // set
        } // ID

        /// <summary>
        /// The label may hold 0 to 255 characters, and it is the only string property that can keep
        /// non-empty text.
        /// </summary>
        public String RmrLabel {
            get { return _TIMP014SFB_User_AgentNOTIFICATION.RmrLabel; } 
            set { 
                String rmrlabel = value;
                // A null or 256-character label fails IsValidRmrLabel; the old label stays and no
                // event fires.
                if (this.IsValidRmrLabel(rmrlabel)) {
                        _TIMP014SFB_User_AgentNOTIFICATION.RmrLabel = rmrlabel;
                        // This is raised after the label is stored, so a handler reading RmrLabel
                        // sees the new text.
                        OnPropertyChanged("RmrLabel");
                } 
            } // set
        } // RmrLabel


        /// <summary>
        /// Parameter number 1 is the value written after block number 4 on this field's
        /// GetEPAConfigString line, and the case label GetEPAMacroString uses. Both methods use
        /// literal numbers, so changing this getter alone moves neither.
        /// </summary>
        public static uint NOTIFICATION_IM_RECEIVED_ParameterNumber {
            get { return (uint)(1); } 
        } // NOTIFICATION_IM_RECEIVED_ParameterNumber

        /// <summary>
        /// Returns 0, matching the string[0..0] limit on the struct field. GetEPAPayloadLength adds
        /// this getter into its total.
        /// </summary>
        public static uint NOTIFICATION_IM_RECEIVED_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_IM_RECEIVED_MaxParameterSize

        /// <summary>
        /// 1829 equals the THIS IS number beside the struct field. The PropertyID getters run 1829
        /// to 1856 for parameters 1 to 28.
        /// </summary>
        public static uint NOTIFICATION_IM_RECEIVED_PropertyID {
            get { return (uint)(1829); } 
        } // NOTIFICATION_IM_RECEIVED_PropertyID


        /// <summary>
        /// Parameter number 2; GetEPAConfigString and GetEPAMacroString both use the literal 2 for
        /// this field.
        /// </summary>
        public static uint NOTIFICATION_PRESENCE_UPDATE_ParameterNumber {
            get { return (uint)(2); } 
        } // NOTIFICATION_PRESENCE_UPDATE_ParameterNumber

        /// <summary>
        /// Zero again, so this field contributes nothing to the payload length.
        /// </summary>
        public static uint NOTIFICATION_PRESENCE_UPDATE_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_PRESENCE_UPDATE_MaxParameterSize

        public static uint NOTIFICATION_PRESENCE_UPDATE_PropertyID {
            get { return (uint)(1830); } 
        } // NOTIFICATION_PRESENCE_UPDATE_PropertyID


        /// <summary>
        /// Parameter number 3 for the registration-succeeded string, matching case 3 in
        /// GetEPAMacroString.
        /// </summary>
        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED_ParameterNumber {
            get { return (uint)(3); } 
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED_ParameterNumber

        /// <summary>
        /// The declared maximum of 0 agrees with the validator, which refuses any length above 0.
        /// </summary>
        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED_MaxParameterSize {
            get { return (uint)(0); }
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED_MaxParameterSize

        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED_PropertyID {
            get { return (uint)(1831); } 
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED_PropertyID


        /// <summary>
        /// Parameter number 4 is the same value as the block number, so on the configuration line
        /// the two 4s sit next to each other.
        /// </summary>
        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED_ParameterNumber {
            get { return (uint)(4); } 
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED_ParameterNumber

        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED_MaxParameterSize {
            get { return (uint)(0); }
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED_MaxParameterSize

        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED_PropertyID {
            get { return (uint)(1832); } 
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED_PropertyID


        /// <summary>
        /// Parameter number 5, the fifth entry in every ordered pass over the fields.
        /// </summary>
        public static uint NOTIFICATION_GROUP_CREATED_ParameterNumber {
            get { return (uint)(5); } 
        } // NOTIFICATION_GROUP_CREATED_ParameterNumber

        public static uint NOTIFICATION_GROUP_CREATED_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_GROUP_CREATED_MaxParameterSize

        public static uint NOTIFICATION_GROUP_CREATED_PropertyID {
            get { return (uint)(1833); } 
        } // NOTIFICATION_GROUP_CREATED_PropertyID


        /// <summary>
        /// Parameter number 6.
        /// </summary>
        public static uint NOTIFICATION_CONTACT_ADDED_TO_GROUP_ParameterNumber {
            get { return (uint)(6); } 
        } // NOTIFICATION_CONTACT_ADDED_TO_GROUP_ParameterNumber

        public static uint NOTIFICATION_CONTACT_ADDED_TO_GROUP_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_CONTACT_ADDED_TO_GROUP_MaxParameterSize

        public static uint NOTIFICATION_CONTACT_ADDED_TO_GROUP_PropertyID {
            get { return (uint)(1834); } 
        } // NOTIFICATION_CONTACT_ADDED_TO_GROUP_PropertyID


        /// <summary>
        /// Parameter number 7.
        /// </summary>
        public static uint NOTIFICATION_CONTACT_REMOVED_FROM_GROUP_ParameterNumber {
            get { return (uint)(7); } 
        } // NOTIFICATION_CONTACT_REMOVED_FROM_GROUP_ParameterNumber

        public static uint NOTIFICATION_CONTACT_REMOVED_FROM_GROUP_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_CONTACT_REMOVED_FROM_GROUP_MaxParameterSize

        public static uint NOTIFICATION_CONTACT_REMOVED_FROM_GROUP_PropertyID {
            get { return (uint)(1835); } 
        } // NOTIFICATION_CONTACT_REMOVED_FROM_GROUP_PropertyID


        /// <summary>
        /// Parameter number 8.
        /// </summary>
        public static uint NOTIFICATION_GROUP_REMOVED_ParameterNumber {
            get { return (uint)(8); } 
        } // NOTIFICATION_GROUP_REMOVED_ParameterNumber

        public static uint NOTIFICATION_GROUP_REMOVED_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_GROUP_REMOVED_MaxParameterSize

        public static uint NOTIFICATION_GROUP_REMOVED_PropertyID {
            get { return (uint)(1836); } 
        } // NOTIFICATION_GROUP_REMOVED_PropertyID


        /// <summary>
        /// Parameter number 9, the last single-digit parameter.
        /// </summary>
        public static uint NOTIFICATION_CALL_LOG_CLEARED_ParameterNumber {
            get { return (uint)(9); } 
        } // NOTIFICATION_CALL_LOG_CLEARED_ParameterNumber

        public static uint NOTIFICATION_CALL_LOG_CLEARED_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_CALL_LOG_CLEARED_MaxParameterSize

        public static uint NOTIFICATION_CALL_LOG_CLEARED_PropertyID {
            get { return (uint)(1837); } 
        } // NOTIFICATION_CALL_LOG_CLEARED_PropertyID


        /// <summary>
        /// Parameter number 10; from here the configuration lines carry two-digit parameter
        /// numbers.
        /// </summary>
        public static uint NOTIFICATION_IM_LOG_CLEARED_ParameterNumber {
            get { return (uint)(10); } 
        } // NOTIFICATION_IM_LOG_CLEARED_ParameterNumber

        public static uint NOTIFICATION_IM_LOG_CLEARED_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_IM_LOG_CLEARED_MaxParameterSize

        public static uint NOTIFICATION_IM_LOG_CLEARED_PropertyID {
            get { return (uint)(1838); } 
        } // NOTIFICATION_IM_LOG_CLEARED_PropertyID


        /// <summary>
        /// Parameter number 11, the first of the session fields.
        /// </summary>
        public static uint NOTIFICATION_SESSION_CREATED_ParameterNumber {
            get { return (uint)(11); } 
        } // NOTIFICATION_SESSION_CREATED_ParameterNumber

        public static uint NOTIFICATION_SESSION_CREATED_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_SESSION_CREATED_MaxParameterSize

        public static uint NOTIFICATION_SESSION_CREATED_PropertyID {
            get { return (uint)(1839); } 
        } // NOTIFICATION_SESSION_CREATED_PropertyID


        /// <summary>
        /// Parameter number 12.
        /// </summary>
        public static uint NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION_ParameterNumber {
            get { return (uint)(12); } 
        } // NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION_ParameterNumber

        public static uint NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION_MaxParameterSize

        public static uint NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION_PropertyID {
            get { return (uint)(1840); } 
        } // NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION_PropertyID


        /// <summary>
        /// Parameter number 13.
        /// </summary>
        public static uint NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION_ParameterNumber {
            get { return (uint)(13); } 
        } // NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION_ParameterNumber

        public static uint NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION_MaxParameterSize

        public static uint NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION_PropertyID {
            get { return (uint)(1841); } 
        } // NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION_PropertyID


        /// <summary>
        /// Parameter number 14.
        /// </summary>
        public static uint NOTIFICATION_SESSION_CALL_STATE_CHANGE_ParameterNumber {
            get { return (uint)(14); } 
        } // NOTIFICATION_SESSION_CALL_STATE_CHANGE_ParameterNumber

        public static uint NOTIFICATION_SESSION_CALL_STATE_CHANGE_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_SESSION_CALL_STATE_CHANGE_MaxParameterSize

        public static uint NOTIFICATION_SESSION_CALL_STATE_CHANGE_PropertyID {
            get { return (uint)(1842); } 
        } // NOTIFICATION_SESSION_CALL_STATE_CHANGE_PropertyID


        /// <summary>
        /// Parameter number 15.
        /// </summary>
        public static uint NOTIFICATION_ACTIVE_SESSION_ParameterNumber {
            get { return (uint)(15); } 
        } // NOTIFICATION_ACTIVE_SESSION_ParameterNumber

        public static uint NOTIFICATION_ACTIVE_SESSION_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_ACTIVE_SESSION_MaxParameterSize

        public static uint NOTIFICATION_ACTIVE_SESSION_PropertyID {
            get { return (uint)(1843); } 
        } // NOTIFICATION_ACTIVE_SESSION_PropertyID


        /// <summary>
        /// Parameter number 16, the last session field before the error and message strings.
        /// </summary>
        public static uint NOTIFICATION_SESSION_ENDED_ParameterNumber {
            get { return (uint)(16); } 
        } // NOTIFICATION_SESSION_ENDED_ParameterNumber

        public static uint NOTIFICATION_SESSION_ENDED_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_SESSION_ENDED_MaxParameterSize

        public static uint NOTIFICATION_SESSION_ENDED_PropertyID {
            get { return (uint)(1844); } 
        } // NOTIFICATION_SESSION_ENDED_PropertyID


        /// <summary>
        /// Parameter number 17 for the error string.
        /// </summary>
        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR_ParameterNumber {
            get { return (uint)(17); } 
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR_ParameterNumber

        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR_MaxParameterSize {
            get { return (uint)(0); }
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR_MaxParameterSize

        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR_PropertyID {
            get { return (uint)(1845); } 
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR_PropertyID


        /// <summary>
        /// Parameter number 18 for the message string.
        /// </summary>
        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE_ParameterNumber {
            get { return (uint)(18); } 
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE_ParameterNumber

        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE_MaxParameterSize {
            get { return (uint)(0); }
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE_MaxParameterSize

        public static uint TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE_PropertyID {
            get { return (uint)(1846); } 
        } // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE_PropertyID


        /// <summary>
        /// Parameter number 19.
        /// </summary>
        public static uint NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS_ParameterNumber {
            get { return (uint)(19); } 
        } // NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS_ParameterNumber

        public static uint NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS_MaxParameterSize

        public static uint NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS_PropertyID {
            get { return (uint)(1847); } 
        } // NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS_PropertyID


        /// <summary>
        /// Parameter number 20.
        /// </summary>
        public static uint NOTIFICATION_SESSION_UPDATED_ParameterNumber {
            get { return (uint)(20); } 
        } // NOTIFICATION_SESSION_UPDATED_ParameterNumber

        public static uint NOTIFICATION_SESSION_UPDATED_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_SESSION_UPDATED_MaxParameterSize

        public static uint NOTIFICATION_SESSION_UPDATED_PropertyID {
            get { return (uint)(1848); } 
        } // NOTIFICATION_SESSION_UPDATED_PropertyID


        /// <summary>
        /// Parameter number 21.
        /// </summary>
        public static uint NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED_ParameterNumber {
            get { return (uint)(21); } 
        } // NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED_ParameterNumber

        public static uint NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED_MaxParameterSize

        public static uint NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED_PropertyID {
            get { return (uint)(1849); } 
        } // NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED_PropertyID


        /// <summary>
        /// Parameter number 22.
        /// </summary>
        public static uint NOTIFICATION_I_WAS_REMOVED_FROM_SESSION_ParameterNumber {
            get { return (uint)(22); } 
        } // NOTIFICATION_I_WAS_REMOVED_FROM_SESSION_ParameterNumber

        public static uint NOTIFICATION_I_WAS_REMOVED_FROM_SESSION_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_I_WAS_REMOVED_FROM_SESSION_MaxParameterSize

        public static uint NOTIFICATION_I_WAS_REMOVED_FROM_SESSION_PropertyID {
            get { return (uint)(1850); } 
        } // NOTIFICATION_I_WAS_REMOVED_FROM_SESSION_PropertyID


        /// <summary>
        /// Parameter number 23.
        /// </summary>
        public static uint NOTIFICATION_IM_INVITE_ParameterNumber {
            get { return (uint)(23); } 
        } // NOTIFICATION_IM_INVITE_ParameterNumber

        public static uint NOTIFICATION_IM_INVITE_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_IM_INVITE_MaxParameterSize

        public static uint NOTIFICATION_IM_INVITE_PropertyID {
            get { return (uint)(1851); } 
        } // NOTIFICATION_IM_INVITE_PropertyID


        /// <summary>
        /// Parameter number 24, the first of the final five fields.
        /// </summary>
        public static uint NOTIFICATION_SFB_READY_ParameterNumber {
            get { return (uint)(24); } 
        } // NOTIFICATION_SFB_READY_ParameterNumber

        public static uint NOTIFICATION_SFB_READY_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_SFB_READY_MaxParameterSize

        public static uint NOTIFICATION_SFB_READY_PropertyID {
            get { return (uint)(1852); } 
        } // NOTIFICATION_SFB_READY_PropertyID


        /// <summary>
        /// Parameter number 25.
        /// </summary>
        public static uint NOTIFICATION_INVITE_JOIN_AUDIO_ParameterNumber {
            get { return (uint)(25); } 
        } // NOTIFICATION_INVITE_JOIN_AUDIO_ParameterNumber

        public static uint NOTIFICATION_INVITE_JOIN_AUDIO_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_INVITE_JOIN_AUDIO_MaxParameterSize

        public static uint NOTIFICATION_INVITE_JOIN_AUDIO_PropertyID {
            get { return (uint)(1853); } 
        } // NOTIFICATION_INVITE_JOIN_AUDIO_PropertyID


        /// <summary>
        /// Parameter number 26.
        /// </summary>
        public static uint NOTIFICATION_SFB_INITIALIZING_ParameterNumber {
            get { return (uint)(26); } 
        } // NOTIFICATION_SFB_INITIALIZING_ParameterNumber

        public static uint NOTIFICATION_SFB_INITIALIZING_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_SFB_INITIALIZING_MaxParameterSize

        public static uint NOTIFICATION_SFB_INITIALIZING_PropertyID {
            get { return (uint)(1854); } 
        } // NOTIFICATION_SFB_INITIALIZING_PropertyID


        /// <summary>
        /// Parameter number 27.
        /// </summary>
        public static uint NOTIFICATION_SFB_RESETTING_ParameterNumber {
            get { return (uint)(27); } 
        } // NOTIFICATION_SFB_RESETTING_ParameterNumber

        public static uint NOTIFICATION_SFB_RESETTING_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_SFB_RESETTING_MaxParameterSize

        public static uint NOTIFICATION_SFB_RESETTING_PropertyID {
            get { return (uint)(1855); } 
        } // NOTIFICATION_SFB_RESETTING_PropertyID


        /// <summary>
        /// Parameter number 28 is the highest. GetEPAMacroString has no case above it, and
        /// GetEPAConfigString writes no line past it.
        /// </summary>
        public static uint NOTIFICATION_SFB_SHUTTING_DOWN_ParameterNumber {
            get { return (uint)(28); } 
        } // NOTIFICATION_SFB_SHUTTING_DOWN_ParameterNumber

        /// <summary>
        /// The last notification size term in GetEPAPayloadLength; like every other size term, it
        /// returns 0.
        /// </summary>
        public static uint NOTIFICATION_SFB_SHUTTING_DOWN_MaxParameterSize {
            get { return (uint)(0); }
        } // NOTIFICATION_SFB_SHUTTING_DOWN_MaxParameterSize

        public static uint NOTIFICATION_SFB_SHUTTING_DOWN_PropertyID {
            // 1856 closes the run that began at 1829, one property ID per parameter.
            get { return (uint)(1856); } 
        } // NOTIFICATION_SFB_SHUTTING_DOWN_PropertyID


        /// <summary>
        /// ID has parameter number 0 and no case in GetEPAMacroString. It reaches the output only
        /// as the second element of the configuration prefix, as in "4,7,".
        /// </summary>
        public static uint ID_ParameterNumber {
            get { return (uint)(0); } 
        } // ID_ParameterNumber

        /// <summary>
        /// ID_MaxParameterSize is included in the GetEPAPayloadLength sum. It is 0 like the others,
        /// so the total stays 0.
        /// </summary>
        public static uint ID_MaxParameterSize {
            get { return (uint)(0); }
        } // ID_MaxParameterSize

        /// <summary>
        /// ID's property number, 3413, lies outside the 1829 to 1856 run that the notification
        /// strings use.
        /// </summary>
        public static uint ID_PropertyID {
            get { return (uint)(3413); } 
        } // ID_PropertyID


        /// <summary>
        /// RmrLabel also has parameter number 0, and no GetEPA method emits it. It affects only
        /// validation, Equals and change events.
        /// </summary>
        public static uint RmrLabel_ParameterNumber {
            get { return (uint)(0); } 
        } // RmrLabel_ParameterNumber

        /// <summary>
        /// RmrLabel_MaxParameterSize is not part of the GetEPAPayloadLength sum, so changing it
        /// would not alter the reported length.
        /// </summary>
        public static uint RmrLabel_MaxParameterSize {
            get { return (uint)(0); }
        } // RmrLabel_MaxParameterSize

        public static uint RmrLabel_PropertyID {
            // RmrLabel's property ID, 65538, is likewise separate from the notification run.
            get { return (uint)(65538); } 
        } // RmrLabel_PropertyID

        #endregion
        #region public methods

        /// <summary>
        /// Sets all values to their default settings as defined in the protocol specifications.
        /// </summary>
        public virtual void SetDefaultValues() {
            // Each assignment goes through its setter, so a default must pass that field's
            // validator to be stored. "" passes every notification check, and each accepted write
            // raises PropertyChanged, 30 events in all on an instance with handlers attached.
            this.NOTIFICATION_IM_RECEIVED = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_PRESENCE_UPDATE = ""; // Set value or object to the default value, defined in the protocol
            this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED = ""; // Set value or object to the default value, defined in the protocol
            this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_GROUP_CREATED = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_CONTACT_ADDED_TO_GROUP = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_GROUP_REMOVED = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_CALL_LOG_CLEARED = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_IM_LOG_CLEARED = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_SESSION_CREATED = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_SESSION_CALL_STATE_CHANGE = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_ACTIVE_SESSION = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_SESSION_ENDED = ""; // Set value or object to the default value, defined in the protocol
            this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR = ""; // Set value or object to the default value, defined in the protocol
            this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_SESSION_UPDATED = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_IM_INVITE = ""; // Set value or object to the default value, defined in the protocol
            // The defaults follow parameter order 1 to 28, so listeners receive the notification
            // events in that order, ending with NOTIFICATION_SFB_SHUTTING_DOWN.
            this.NOTIFICATION_SFB_READY = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_INVITE_JOIN_AUDIO = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_SFB_INITIALIZING = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_SFB_RESETTING = ""; // Set value or object to the default value, defined in the protocol
            this.NOTIFICATION_SFB_SHUTTING_DOWN = ""; // Set value or object to the default value, defined in the protocol
            // 0 lies inside the accepted range, so the ID setter's clamp leaves it unchanged and
            // IsValidID returns true.
            this.ID = (uint)(0); // max value is (4294967040 / 1)
            // An empty label passes IsValidRmrLabel, whose limit is 0 to 255 characters, so the
            // label resets too.
            this.RmrLabel = ""; // Set value or object to the default value, defined in the protocol
        } // SetDefaultValues()

        /// <summary>
        /// Assigns the values from a specified CTIMP014SFB_User_AgentNOTIFICATION object to this object.
        /// </summary>
        /// <param name="CTIMP014SFB_User_AgentNOTIFICATION">A CTIMP014SFB_User_AgentNOTIFICATION object.</param>
        public void SetValues(CTIMP014SFB_User_AgentNOTIFICATION timp014sfb_user_agentnotification) {
            // Copies through the public setters, so each value is rechecked and raises its own
            // event on this instance. The argument is only read. Passing this instance itself
            // rewrites each value onto itself.
            this.NOTIFICATION_IM_RECEIVED = timp014sfb_user_agentnotification.NOTIFICATION_IM_RECEIVED;
            this.NOTIFICATION_PRESENCE_UPDATE = timp014sfb_user_agentnotification.NOTIFICATION_PRESENCE_UPDATE;
            this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED = timp014sfb_user_agentnotification.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED;
            this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED = timp014sfb_user_agentnotification.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED;
            this.NOTIFICATION_GROUP_CREATED = timp014sfb_user_agentnotification.NOTIFICATION_GROUP_CREATED;
            this.NOTIFICATION_CONTACT_ADDED_TO_GROUP = timp014sfb_user_agentnotification.NOTIFICATION_CONTACT_ADDED_TO_GROUP;
            this.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP = timp014sfb_user_agentnotification.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP;
            this.NOTIFICATION_GROUP_REMOVED = timp014sfb_user_agentnotification.NOTIFICATION_GROUP_REMOVED;
            this.NOTIFICATION_CALL_LOG_CLEARED = timp014sfb_user_agentnotification.NOTIFICATION_CALL_LOG_CLEARED;
            this.NOTIFICATION_IM_LOG_CLEARED = timp014sfb_user_agentnotification.NOTIFICATION_IM_LOG_CLEARED;
            this.NOTIFICATION_SESSION_CREATED = timp014sfb_user_agentnotification.NOTIFICATION_SESSION_CREATED;
            this.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION = timp014sfb_user_agentnotification.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION;
            this.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION = timp014sfb_user_agentnotification.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION;
            this.NOTIFICATION_SESSION_CALL_STATE_CHANGE = timp014sfb_user_agentnotification.NOTIFICATION_SESSION_CALL_STATE_CHANGE;
            this.NOTIFICATION_ACTIVE_SESSION = timp014sfb_user_agentnotification.NOTIFICATION_ACTIVE_SESSION;
            // The order matches SetDefaultValues, so a listener sees events in the same sequence
            // whether the object is reset or copied.
            this.NOTIFICATION_SESSION_ENDED = timp014sfb_user_agentnotification.NOTIFICATION_SESSION_ENDED;
            this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR = timp014sfb_user_agentnotification.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR;
            this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE = timp014sfb_user_agentnotification.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE;
            this.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS = timp014sfb_user_agentnotification.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS;
            this.NOTIFICATION_SESSION_UPDATED = timp014sfb_user_agentnotification.NOTIFICATION_SESSION_UPDATED;
            this.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED = timp014sfb_user_agentnotification.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED;
            this.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION = timp014sfb_user_agentnotification.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION;
            this.NOTIFICATION_IM_INVITE = timp014sfb_user_agentnotification.NOTIFICATION_IM_INVITE;
            this.NOTIFICATION_SFB_READY = timp014sfb_user_agentnotification.NOTIFICATION_SFB_READY;
            this.NOTIFICATION_INVITE_JOIN_AUDIO = timp014sfb_user_agentnotification.NOTIFICATION_INVITE_JOIN_AUDIO;
            this.NOTIFICATION_SFB_INITIALIZING = timp014sfb_user_agentnotification.NOTIFICATION_SFB_INITIALIZING;
            this.NOTIFICATION_SFB_RESETTING = timp014sfb_user_agentnotification.NOTIFICATION_SFB_RESETTING;
            this.NOTIFICATION_SFB_SHUTTING_DOWN = timp014sfb_user_agentnotification.NOTIFICATION_SFB_SHUTTING_DOWN;
            // The source ID is already at most 4294967040, so the clamp leaves it unchanged and
            // the copy matches exactly.
            this.ID = timp014sfb_user_agentnotification.ID;
            // A source label of up to 255 characters is copied. RmrLabel comes last, so its event
            // follows the other 29.
            this.RmrLabel = timp014sfb_user_agentnotification.RmrLabel;
        } // SetValues(CTIMP014SFB_User_AgentNOTIFICATION timp014sfb_user_agentnotification)

        /// <summary>
        /// Compares this object to a specified object and returns an indication of their relative equality.
        /// </summary>
        /// <param name="obj">An object to compare to this object.</param>
        /// <returns>true if obj has the same value as this object; otherwise, false.</returns>
        public override bool Equals(object other) {
            // The is test makes null or another type return false before any cast. The remaining
            // terms compare all 30 struct fields pairwise with ==, which compares string content
            // ordinally, and && stops at the first mismatch. Two fresh instances are equal because
            // both hold "" everywhere and ID 0.
            return other is CTIMP014SFB_User_AgentNOTIFICATION &&
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_RECEIVED == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_RECEIVED && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PRESENCE_UPDATE == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PRESENCE_UPDATE && 
                this._TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED && 
                this._TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_CREATED == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_CREATED && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_ADDED_TO_GROUP == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_ADDED_TO_GROUP && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_REMOVED == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_REMOVED && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CALL_LOG_CLEARED == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CALL_LOG_CLEARED && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_LOG_CLEARED == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_LOG_CLEARED && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CREATED == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CREATED && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CALL_STATE_CHANGE == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CALL_STATE_CHANGE && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_ACTIVE_SESSION == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_ACTIVE_SESSION && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_ENDED == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_ENDED && 
                this._TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR && 
                this._TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_UPDATED == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_UPDATED && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_INVITE == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_INVITE && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_READY == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_READY && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_INVITE_JOIN_AUDIO == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_INVITE_JOIN_AUDIO && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_INITIALIZING == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_INITIALIZING && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_RESETTING == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_RESETTING && 
                this._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_SHUTTING_DOWN == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_SHUTTING_DOWN && 
                this._TIMP014SFB_User_AgentNOTIFICATION.ID == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.ID && 
                this._TIMP014SFB_User_AgentNOTIFICATION.RmrLabel == ((CTIMP014SFB_User_AgentNOTIFICATION)(other))._TIMP014SFB_User_AgentNOTIFICATION.RmrLabel 
                ; 
        } // Equals(object other)

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "This exception returns a warning message to tell the developer to override GetHashCode in his program.")]
        public override int GetHashCode() {
                // Hashes only ID, which Equals also compares, so equal objects share a hash code.
                // Objects that differ only in their strings collide; two instances with ID 7 and
                // different labels get the same hash.
                return ID.GetHashCode();
        } // GetHashCode()

        /// <summary>
        /// Determines if the objects parameter values are within defined EPA protocol boundaries.
        /// </summary>
        public virtual bool IsValid() {
            // Rechecks all 30 stored values with the validators the setters use, stopping at the
            // first false. All writes after construction pass those validators, and the
            // constructor writes only empty strings, so an instance built here returns true.
            return 
                this.IsValidNOTIFICATION_IM_RECEIVED(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_RECEIVED) && 
                this.IsValidNOTIFICATION_PRESENCE_UPDATE(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PRESENCE_UPDATE) && 
                this.IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED(_TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED) && 
                this.IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED(_TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED) && 
                this.IsValidNOTIFICATION_GROUP_CREATED(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_CREATED) && 
                this.IsValidNOTIFICATION_CONTACT_ADDED_TO_GROUP(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_ADDED_TO_GROUP) && 
                this.IsValidNOTIFICATION_CONTACT_REMOVED_FROM_GROUP(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP) && 
                this.IsValidNOTIFICATION_GROUP_REMOVED(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_GROUP_REMOVED) && 
                this.IsValidNOTIFICATION_CALL_LOG_CLEARED(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CALL_LOG_CLEARED) && 
                this.IsValidNOTIFICATION_IM_LOG_CLEARED(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_LOG_CLEARED) && 
                this.IsValidNOTIFICATION_SESSION_CREATED(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CREATED) && 
                this.IsValidNOTIFICATION_PARTICIPANT_ADDED_TO_SESSION(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION) && 
                this.IsValidNOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION) && 
                this.IsValidNOTIFICATION_SESSION_CALL_STATE_CHANGE(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_CALL_STATE_CHANGE) && 
                this.IsValidNOTIFICATION_ACTIVE_SESSION(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_ACTIVE_SESSION) && 
                this.IsValidNOTIFICATION_SESSION_ENDED(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_ENDED) && 
                this.IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR(_TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR) && 
                this.IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE(_TIMP014SFB_User_AgentNOTIFICATION.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE) && 
                this.IsValidNOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS) && 
                this.IsValidNOTIFICATION_SESSION_UPDATED(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SESSION_UPDATED) && 
                this.IsValidNOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED) && 
                this.IsValidNOTIFICATION_I_WAS_REMOVED_FROM_SESSION(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION) && 
                this.IsValidNOTIFICATION_IM_INVITE(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_IM_INVITE) && 
                this.IsValidNOTIFICATION_SFB_READY(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_READY) && 
                this.IsValidNOTIFICATION_INVITE_JOIN_AUDIO(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_INVITE_JOIN_AUDIO) && 
                this.IsValidNOTIFICATION_SFB_INITIALIZING(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_INITIALIZING) && 
                this.IsValidNOTIFICATION_SFB_RESETTING(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_RESETTING) && 
                this.IsValidNOTIFICATION_SFB_SHUTTING_DOWN(_TIMP014SFB_User_AgentNOTIFICATION.NOTIFICATION_SFB_SHUTTING_DOWN) && 
                this.IsValidID(_TIMP014SFB_User_AgentNOTIFICATION.ID) && 
                this.IsValidRmrLabel(_TIMP014SFB_User_AgentNOTIFICATION.RmrLabel) 
                ;
        } // IsValid()

        /// <summary>
        /// Returns a string that holds the data to be sent to the EPBR via RS485.
        /// </summary>
        /// <param name="configString">A string containing the EPA configuration data.</param>
        public virtual void GetEPAConfigString(ref string configString) {
            // call with EPA beginning string
            String epaBeginning = string.Format("{0},{1},", (ushort)(4), this.ID); 
            // With ID 7 the prefix is "4,7,", so the first appended line becomes "4,7,4,1," plus
            // CRLF when NOTIFICATION_IM_RECEIVED is empty. The second overload appends 28 such
            // lines for parameters 1 to 28 and keeps existing configString text; a null start is
            // treated as "" by concatenation. ID and RmrLabel get no line of their own, and
            // GetEPAGroupConfigString instead overwrites its argument with "4,7".
            this.GetEPAConfigString(epaBeginning, ref configString);
        } // GetEPAConfigString(ref String configString)

        /// <summary>
        /// Returns a string that holds the data to be sent to the EPBR via RS485.
        /// </summary>
        /// <param name="configBeginning">A string containing the EPA configuration beginning.</param>
        /// <param name="configString">A string containing the EPA configuration data.</param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString) {
            // NOTIFICATION_IM_RECEIVED
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(1), this.NOTIFICATION_IM_RECEIVED);
            // NOTIFICATION_PRESENCE_UPDATE
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(2), this.NOTIFICATION_PRESENCE_UPDATE);
            // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(3), this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED);
            // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(4), this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED);
            // NOTIFICATION_GROUP_CREATED
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(5), this.NOTIFICATION_GROUP_CREATED);
            // NOTIFICATION_CONTACT_ADDED_TO_GROUP
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(6), this.NOTIFICATION_CONTACT_ADDED_TO_GROUP);
            // NOTIFICATION_CONTACT_REMOVED_FROM_GROUP
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(7), this.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP);
            // NOTIFICATION_GROUP_REMOVED
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(8), this.NOTIFICATION_GROUP_REMOVED);
            // NOTIFICATION_CALL_LOG_CLEARED
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(9), this.NOTIFICATION_CALL_LOG_CLEARED);
            // NOTIFICATION_IM_LOG_CLEARED
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(10), this.NOTIFICATION_IM_LOG_CLEARED);
            // NOTIFICATION_SESSION_CREATED
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(11), this.NOTIFICATION_SESSION_CREATED);
            // NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(12), this.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION);
            // NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(13), this.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION);
            // NOTIFICATION_SESSION_CALL_STATE_CHANGE
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(14), this.NOTIFICATION_SESSION_CALL_STATE_CHANGE);
            // NOTIFICATION_ACTIVE_SESSION
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(15), this.NOTIFICATION_ACTIVE_SESSION);
            // NOTIFICATION_SESSION_ENDED
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(16), this.NOTIFICATION_SESSION_ENDED);
            // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(17), this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR);
            // TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(18), this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE);
            // NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(19), this.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS);
            // NOTIFICATION_SESSION_UPDATED
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(20), this.NOTIFICATION_SESSION_UPDATED);
            // NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(21), this.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED);
            // NOTIFICATION_I_WAS_REMOVED_FROM_SESSION
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(22), this.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION);
            // NOTIFICATION_IM_INVITE
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(23), this.NOTIFICATION_IM_INVITE);
            // NOTIFICATION_SFB_READY
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(24), this.NOTIFICATION_SFB_READY);
            // NOTIFICATION_INVITE_JOIN_AUDIO
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(25), this.NOTIFICATION_INVITE_JOIN_AUDIO);
            // NOTIFICATION_SFB_INITIALIZING
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(26), this.NOTIFICATION_SFB_INITIALIZING);
            // NOTIFICATION_SFB_RESETTING
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(27), this.NOTIFICATION_SFB_RESETTING);
            // NOTIFICATION_SFB_SHUTTING_DOWN
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(4), (ushort)(28), this.NOTIFICATION_SFB_SHUTTING_DOWN);
        } // GetEPAConfigString(string configBeginning, ref String configString)

        /// <summary>
        /// Returns a string that holds the data to be sent to the EPBR via RS485.
        /// </summary>
        /// <param name="configString">A string containing the EPA configuration data.</param>
        public virtual void GetEPAGroupConfigString(ref string configString) {
            // call with EPA beginning string
            configString = string.Format("{0},{1}", (ushort)(4), this.ID); 
        } // GetEPAGroupConfigString(ref String configString)

        /// <summary>
        /// Returns a string that holds the data to be sent to the EPBR via RS485.
        /// </summary>
        /// <param name="prefix">The string to be placed in front of the configuration macro.</param>
        /// <param name="subBlockNumber">The sub-block number of the object.</param>
        /// <param name="parameterNumber">The parameter number of the object.</param>
        /// <param name="macrostring">A string containing the parameter's properties.</param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring) {
            // Cleared first, so that any unmatched block or parameter number returns an empty
            // string rather than the caller's previous text.
            macrostring = string.Empty;
            // Only sub-block 4 is handled. For example, subBlockNumber 3 matches no case and
            // leaves macrostring empty.
            switch (subBlockNumber) {
                // 4 is the same block number written at the start of every GetEPAConfigString line
                // after the prefix.
                case (uint)(4):
                    // Parameter numbers 1 to 28 mirror the static ParameterNumber getters. 0, used
                    // by ID and RmrLabel, and anything from 29 up match no case.
                    switch (parameterNumber) {
                        case (uint)(1):
                            // With prefix "P1" and an empty value the result is "P1,". The
                            // separating comma is emitted even when the value is empty, and a null
                            // prefix formats as empty.
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_IM_RECEIVED);
                            break;
                        case (uint)(2):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_PRESENCE_UPDATE);
                            break;
                        case (uint)(3):
                            // Case 3 reads the property, not the struct field, so a derived class
                            // that wraps the getter sees its own value used here.
                            macrostring = string.Format("{0},{1}", (prefix), this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED);
                            break;
                        case (uint)(4):
                            macrostring = string.Format("{0},{1}", (prefix), this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED);
                            break;
                        case (uint)(5):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_GROUP_CREATED);
                            break;
                        case (uint)(6):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_CONTACT_ADDED_TO_GROUP);
                            break;
                        case (uint)(7):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP);
                            break;
                        case (uint)(8):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_GROUP_REMOVED);
                            break;
                        case (uint)(9):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_CALL_LOG_CLEARED);
                            break;
                        case (uint)(10):
                            // Two-digit parameters behave the same; parameter 10 with prefix "X"
                            // gives "X," while the field is empty.
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_IM_LOG_CLEARED);
                            break;
                        case (uint)(11):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_SESSION_CREATED);
                            break;
                        case (uint)(12):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION);
                            break;
                        case (uint)(13):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION);
                            break;
                        case (uint)(14):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_SESSION_CALL_STATE_CHANGE);
                            break;
                        case (uint)(15):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_ACTIVE_SESSION);
                            break;
                        case (uint)(16):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_SESSION_ENDED);
                            break;
                        case (uint)(17):
                            macrostring = string.Format("{0},{1}", (prefix), this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR);
                            break;
                        case (uint)(18):
                            // Case 18 returns the message string after the prefix, with the same
                            // trailing comma rule as the other cases.
                            macrostring = string.Format("{0},{1}", (prefix), this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE);
                            break;
                        case (uint)(19):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS);
                            break;
                        case (uint)(20):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_SESSION_UPDATED);
                            break;
                        case (uint)(21):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED);
                            break;
                        case (uint)(22):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION);
                            break;
                        case (uint)(23):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_IM_INVITE);
                            break;
                        case (uint)(24):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_SFB_READY);
                            break;
                        case (uint)(25):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_INVITE_JOIN_AUDIO);
                            break;
                        case (uint)(26):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_SFB_INITIALIZING);
                            break;
                        case (uint)(27):
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_SFB_RESETTING);
                            break;
                        case (uint)(28):
                            // 28 is the last case and matches
                            // NOTIFICATION_SFB_SHUTTING_DOWN_ParameterNumber.
                            macrostring = string.Format("{0},{1}", (prefix), this.NOTIFICATION_SFB_SHUTTING_DOWN);
                            break;
                    } // switch ((uint)parameterNumber)
                    // Leaves the outer case after the inner switch, whether or not a parameter
                    // case matched.
                    break;
            } // switch ((uint)subBlockNumber)
        } // GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)

        /// <summary>
        /// Returns a string that holds the data to be sent to the EPBR via RS485.
        /// </summary>
        /// <param name="payloadLength">A string containing the EPA-to-EPBR command payload length.</param>
        public virtual void GetEPAPayloadLength(ref string payloadLength) {
            // Sums 29 MaxParameterSize getters: the 28 notification fields plus ID. Each returns
            // 0, so the total is 0 and the uint addition cannot overflow.
            uint uintPayloadLength = 
                NOTIFICATION_IM_RECEIVED_MaxParameterSize + 
                NOTIFICATION_PRESENCE_UPDATE_MaxParameterSize + 
                TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED_MaxParameterSize + 
                TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED_MaxParameterSize + 
                NOTIFICATION_GROUP_CREATED_MaxParameterSize + 
                NOTIFICATION_CONTACT_ADDED_TO_GROUP_MaxParameterSize + 
                NOTIFICATION_CONTACT_REMOVED_FROM_GROUP_MaxParameterSize + 
                NOTIFICATION_GROUP_REMOVED_MaxParameterSize + 
                NOTIFICATION_CALL_LOG_CLEARED_MaxParameterSize + 
                NOTIFICATION_IM_LOG_CLEARED_MaxParameterSize + 
                NOTIFICATION_SESSION_CREATED_MaxParameterSize + 
                NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION_MaxParameterSize + 
                NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION_MaxParameterSize + 
                NOTIFICATION_SESSION_CALL_STATE_CHANGE_MaxParameterSize + 
                NOTIFICATION_ACTIVE_SESSION_MaxParameterSize + 
                NOTIFICATION_SESSION_ENDED_MaxParameterSize + 
                TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR_MaxParameterSize + 
                TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE_MaxParameterSize + 
                NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS_MaxParameterSize + 
                NOTIFICATION_SESSION_UPDATED_MaxParameterSize + 
                NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED_MaxParameterSize + 
                NOTIFICATION_I_WAS_REMOVED_FROM_SESSION_MaxParameterSize + 
                NOTIFICATION_IM_INVITE_MaxParameterSize + 
                NOTIFICATION_SFB_READY_MaxParameterSize + 
                NOTIFICATION_INVITE_JOIN_AUDIO_MaxParameterSize + 
                NOTIFICATION_SFB_INITIALIZING_MaxParameterSize + 
                NOTIFICATION_SFB_RESETTING_MaxParameterSize + 
                NOTIFICATION_SFB_SHUTTING_DOWN_MaxParameterSize + 
                ID_MaxParameterSize + 
                0;
            // The result replaces whatever payloadLength held; with the current getters it is the
            // string "0".
            payloadLength = string.Format("{0}", uintPayloadLength);
        } // GetEPAPayloadLength(ref string payloadLength)

        /// <summary>
        /// Returns a string that holds the data to be sent to the EPBR via RS485.
        /// </summary>
        /// <param name="payload">A string containing the EPA-to-EPBR command payload.</param>
        public virtual void GetEPACommandPayload(ref string payload) {
            // Appends the 28 notification strings in parameter order 1 to 28 with no separator,
            // after any text already in payload. Each is limited to zero length, so a non-null
            // payload comes back unchanged and a null one becomes "".
            payload += this.NOTIFICATION_IM_RECEIVED;
            payload += this.NOTIFICATION_PRESENCE_UPDATE;
            payload += this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED;
            payload += this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED;
            payload += this.NOTIFICATION_GROUP_CREATED;
            payload += this.NOTIFICATION_CONTACT_ADDED_TO_GROUP;
            payload += this.NOTIFICATION_CONTACT_REMOVED_FROM_GROUP;
            payload += this.NOTIFICATION_GROUP_REMOVED;
            payload += this.NOTIFICATION_CALL_LOG_CLEARED;
            payload += this.NOTIFICATION_IM_LOG_CLEARED;
            // The session strings follow the contact and log strings in the same order as the
            // ParameterNumber getters, 11 through 16.
            payload += this.NOTIFICATION_SESSION_CREATED;
            payload += this.NOTIFICATION_PARTICIPANT_ADDED_TO_SESSION;
            payload += this.NOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION;
            payload += this.NOTIFICATION_SESSION_CALL_STATE_CHANGE;
            payload += this.NOTIFICATION_ACTIVE_SESSION;
            payload += this.NOTIFICATION_SESSION_ENDED;
            payload += this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR;
            payload += this.TIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE;
            payload += this.NOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS;
            payload += this.NOTIFICATION_SESSION_UPDATED;
            payload += this.NOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED;
            payload += this.NOTIFICATION_I_WAS_REMOVED_FROM_SESSION;
            payload += this.NOTIFICATION_IM_INVITE;
            payload += this.NOTIFICATION_SFB_READY;
            payload += this.NOTIFICATION_INVITE_JOIN_AUDIO;
            payload += this.NOTIFICATION_SFB_INITIALIZING;
            payload += this.NOTIFICATION_SFB_RESETTING;
            // ID and RmrLabel, both with parameter number 0, are not appended.
            payload += this.NOTIFICATION_SFB_SHUTTING_DOWN;
        } // GetEPACommandPayload(ref string payload)

        /// <summary>
        /// Intentionally blank ... NOT IN PRODUCTION USE NEEDED BY PROTOCOL
        /// </summary>
        public virtual void SetEPACommandPayload(string payload) {
        } // SetEPACommandPayload(string payload)

        #endregion
        #region non-public methods
        /// <summary>
        /// This function returns a value of true if 'notification_im_received' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_IM_RECEIVED(string notification_im_received) {
            // Starts true and is cleared for null or any non-empty string. "" is the only input
            // that passes, which is why the property setter ignores "a".
            bool isValid = true; 

            // rule on data Length
            if (notification_im_received == null || notification_im_received.Length < 0 || notification_im_received.Length > 0)
                isValid = false;

            // The same result gates the property setter and feeds IsValid.
            return isValid;
        } // IsValidNOTIFICATION_IM_RECEIVED(string notification_im_received)

        /// <summary>
        /// This function returns a value of true if 'notification_presence_update' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_PRESENCE_UPDATE(string notification_presence_update) {
            // Returns false for null and for "abc" (length 3); only an empty string yields true.
            bool isValid = true; 

            // rule on data Length
            if (notification_presence_update == null || notification_presence_update.Length < 0 || notification_presence_update.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_PRESENCE_UPDATE(string notification_presence_update)

        /// <summary>
        /// This function returns a value of true if 'timp014sfb_user_agentnotification_notification_reg_succeed' value is valid.
        /// </summary>
        protected bool IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED(string timp014sfb_user_agentnotification_notification_reg_succeed) {
            // The registration-succeeded check uses the identical zero-length test: one character
            // is enough to fail.
            bool isValid = true; 

            // rule on data Length
            if (timp014sfb_user_agentnotification_notification_reg_succeed == null || timp014sfb_user_agentnotification_notification_reg_succeed.Length < 0 || timp014sfb_user_agentnotification_notification_reg_succeed.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED(string timp014sfb_user_agentnotification_notification_reg_succeed)

        /// <summary>
        /// This function returns a value of true if 'timp014sfb_user_agentnotification_notification_reg_failed' value is valid.
        /// </summary>
        protected bool IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED(string timp014sfb_user_agentnotification_notification_reg_failed) {
            // Same rule for the registration-failed string: null or length above 0 returns false.
            bool isValid = true; 

            // rule on data Length
            if (timp014sfb_user_agentnotification_notification_reg_failed == null || timp014sfb_user_agentnotification_notification_reg_failed.Length < 0 || timp014sfb_user_agentnotification_notification_reg_failed.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED(string timp014sfb_user_agentnotification_notification_reg_failed)

        /// <summary>
        /// This function returns a value of true if 'notification_group_created' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_GROUP_CREATED(string notification_group_created) {
            // A whitespace-only string such as " " has length 1 and therefore fails.
            bool isValid = true; 

            // rule on data Length
            if (notification_group_created == null || notification_group_created.Length < 0 || notification_group_created.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_GROUP_CREATED(string notification_group_created)

        /// <summary>
        /// This function returns a value of true if 'notification_contact_added_to_group' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_CONTACT_ADDED_TO_GROUP(string notification_contact_added_to_group) {
            // Returns true only for "". The caller ignores the value on false without reporting
            // it.
            bool isValid = true; 

            // rule on data Length
            if (notification_contact_added_to_group == null || notification_contact_added_to_group.Length < 0 || notification_contact_added_to_group.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_CONTACT_ADDED_TO_GROUP(string notification_contact_added_to_group)

        /// <summary>
        /// This function returns a value of true if 'notification_contact_removed_from_group' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_CONTACT_REMOVED_FROM_GROUP(string notification_contact_removed_from_group) {
            // Same zero-length rule; the content of the string is never inspected.
            bool isValid = true; 

            // rule on data Length
            if (notification_contact_removed_from_group == null || notification_contact_removed_from_group.Length < 0 || notification_contact_removed_from_group.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_CONTACT_REMOVED_FROM_GROUP(string notification_contact_removed_from_group)

        /// <summary>
        /// This function returns a value of true if 'notification_group_removed' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_GROUP_REMOVED(string notification_group_removed) {
            // null, "a" and "group" all return false; "" returns true.
            bool isValid = true; 

            // rule on data Length
            if (notification_group_removed == null || notification_group_removed.Length < 0 || notification_group_removed.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_GROUP_REMOVED(string notification_group_removed)

        /// <summary>
        /// This function returns a value of true if 'notification_call_log_cleared' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_CALL_LOG_CLEARED(string notification_call_log_cleared) {
            // Identical check: this validator accepts exactly one input, the empty string.
            bool isValid = true; 

            // rule on data Length
            if (notification_call_log_cleared == null || notification_call_log_cleared.Length < 0 || notification_call_log_cleared.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_CALL_LOG_CLEARED(string notification_call_log_cleared)

        /// <summary>
        /// This function returns a value of true if 'notification_im_log_cleared' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_IM_LOG_CLEARED(string notification_im_log_cleared) {
            // Zero-length rule again; a newline-only value "\n" has length 1 and fails.
            bool isValid = true; 

            // rule on data Length
            if (notification_im_log_cleared == null || notification_im_log_cleared.Length < 0 || notification_im_log_cleared.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_IM_LOG_CLEARED(string notification_im_log_cleared)

        /// <summary>
        /// This function returns a value of true if 'notification_session_created' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_SESSION_CREATED(string notification_session_created) {
            // Returns false for anything but a non-null empty string.
            bool isValid = true; 

            // rule on data Length
            if (notification_session_created == null || notification_session_created.Length < 0 || notification_session_created.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_SESSION_CREATED(string notification_session_created)

        /// <summary>
        /// This function returns a value of true if 'notification_participant_added_to_session' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_PARTICIPANT_ADDED_TO_SESSION(string notification_participant_added_to_session) {
            // Same test, used by both the setter and IsValid.
            bool isValid = true; 

            // rule on data Length
            if (notification_participant_added_to_session == null || notification_participant_added_to_session.Length < 0 || notification_participant_added_to_session.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_PARTICIPANT_ADDED_TO_SESSION(string notification_participant_added_to_session)

        /// <summary>
        /// This function returns a value of true if 'notification_participant_removed_from_session' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION(string notification_participant_removed_from_session) {
            // Only "" passes; any participant text is refused.
            bool isValid = true; 

            // rule on data Length
            if (notification_participant_removed_from_session == null || notification_participant_removed_from_session.Length < 0 || notification_participant_removed_from_session.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_PARTICIPANT_REMOVED_FROM_SESSION(string notification_participant_removed_from_session)

        /// <summary>
        /// This function returns a value of true if 'notification_session_call_state_change' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_SESSION_CALL_STATE_CHANGE(string notification_session_call_state_change) {
            // One rule, no exceptions: length must be 0, and null counts as invalid.
            bool isValid = true; 

            // rule on data Length
            if (notification_session_call_state_change == null || notification_session_call_state_change.Length < 0 || notification_session_call_state_change.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_SESSION_CALL_STATE_CHANGE(string notification_session_call_state_change)

        /// <summary>
        /// This function returns a value of true if 'notification_active_session' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_ACTIVE_SESSION(string notification_active_session) {
            // Same zero-length requirement as the other session strings.
            bool isValid = true; 

            // rule on data Length
            if (notification_active_session == null || notification_active_session.Length < 0 || notification_active_session.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_ACTIVE_SESSION(string notification_active_session)

        /// <summary>
        /// This function returns a value of true if 'notification_session_ended' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_SESSION_ENDED(string notification_session_ended) {
            // A value of length 1 or more returns false; "" returns true.
            bool isValid = true; 

            // rule on data Length
            if (notification_session_ended == null || notification_session_ended.Length < 0 || notification_session_ended.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_SESSION_ENDED(string notification_session_ended)

        /// <summary>
        /// This function returns a value of true if 'timp014sfb_user_agentnotification_notification_error' value is valid.
        /// </summary>
        protected bool IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR(string timp014sfb_user_agentnotification_notification_error) {
            // The error string gets no extra allowance; its limit is zero characters like the
            // rest.
            bool isValid = true; 

            // rule on data Length
            if (timp014sfb_user_agentnotification_notification_error == null || timp014sfb_user_agentnotification_notification_error.Length < 0 || timp014sfb_user_agentnotification_notification_error.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_ERROR(string timp014sfb_user_agentnotification_notification_error)

        /// <summary>
        /// This function returns a value of true if 'timp014sfb_user_agentnotification_notification_message' value is valid.
        /// </summary>
        protected bool IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE(string timp014sfb_user_agentnotification_notification_message) {
            // Identical to the error check: null or any text fails.
            bool isValid = true; 

            // rule on data Length
            if (timp014sfb_user_agentnotification_notification_message == null || timp014sfb_user_agentnotification_notification_message.Length < 0 || timp014sfb_user_agentnotification_notification_message.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidTIMP014SFB_User_AgentNOTIFICATION_NOTIFICATION_MESSAGE(string timp014sfb_user_agentnotification_notification_message)

        /// <summary>
        /// This function returns a value of true if 'notification_contact_removed_from_all_groups' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS(string notification_contact_removed_from_all_groups) {
            // Returns true only for an empty string.
            bool isValid = true; 

            // rule on data Length
            if (notification_contact_removed_from_all_groups == null || notification_contact_removed_from_all_groups.Length < 0 || notification_contact_removed_from_all_groups.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_CONTACT_REMOVED_FROM_ALL_GROUPS(string notification_contact_removed_from_all_groups)

        /// <summary>
        /// This function returns a value of true if 'notification_session_updated' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_SESSION_UPDATED(string notification_session_updated) {
            // Same rule; the setter relies on this returning false to skip the store.
            bool isValid = true; 

            // rule on data Length
            if (notification_session_updated == null || notification_session_updated.Length < 0 || notification_session_updated.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_SESSION_UPDATED(string notification_session_updated)

        /// <summary>
        /// This function returns a value of true if 'notification_participant_media_state_updated' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED(string notification_participant_media_state_updated) {
            // A single-character value fails, and so does null.
            bool isValid = true; 

            // rule on data Length
            if (notification_participant_media_state_updated == null || notification_participant_media_state_updated.Length < 0 || notification_participant_media_state_updated.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_PARTICIPANT_MEDIA_STATE_UPDATED(string notification_participant_media_state_updated)

        /// <summary>
        /// This function returns a value of true if 'notification_i_was_removed_from_session' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_I_WAS_REMOVED_FROM_SESSION(string notification_i_was_removed_from_session) {
            // Zero-length rule, applied before any store.
            bool isValid = true; 

            // rule on data Length
            if (notification_i_was_removed_from_session == null || notification_i_was_removed_from_session.Length < 0 || notification_i_was_removed_from_session.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_I_WAS_REMOVED_FROM_SESSION(string notification_i_was_removed_from_session)

        /// <summary>
        /// This function returns a value of true if 'notification_im_invite' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_IM_INVITE(string notification_im_invite) {
            // Only "" is accepted.
            bool isValid = true; 

            // rule on data Length
            if (notification_im_invite == null || notification_im_invite.Length < 0 || notification_im_invite.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_IM_INVITE(string notification_im_invite)

        /// <summary>
        /// This function returns a value of true if 'notification_sfb_ready' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_SFB_READY(string notification_sfb_ready) {
            // Same zero-length check as the other four fields at the end of the sequence.
            bool isValid = true; 

            // rule on data Length
            if (notification_sfb_ready == null || notification_sfb_ready.Length < 0 || notification_sfb_ready.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_SFB_READY(string notification_sfb_ready)

        /// <summary>
        /// This function returns a value of true if 'notification_invite_join_audio' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_INVITE_JOIN_AUDIO(string notification_invite_join_audio) {
            // Returns false for null and for any text of length 1 or more.
            bool isValid = true; 

            // rule on data Length
            if (notification_invite_join_audio == null || notification_invite_join_audio.Length < 0 || notification_invite_join_audio.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_INVITE_JOIN_AUDIO(string notification_invite_join_audio)

        /// <summary>
        /// This function returns a value of true if 'notification_sfb_initializing' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_SFB_INITIALIZING(string notification_sfb_initializing) {
            // Identical rule: an empty string is required.
            bool isValid = true; 

            // rule on data Length
            if (notification_sfb_initializing == null || notification_sfb_initializing.Length < 0 || notification_sfb_initializing.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_SFB_INITIALIZING(string notification_sfb_initializing)

        /// <summary>
        /// This function returns a value of true if 'notification_sfb_resetting' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_SFB_RESETTING(string notification_sfb_resetting) {
            // Only a non-null empty string passes.
            bool isValid = true; 

            // rule on data Length
            if (notification_sfb_resetting == null || notification_sfb_resetting.Length < 0 || notification_sfb_resetting.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_SFB_RESETTING(string notification_sfb_resetting)

        /// <summary>
        /// This function returns a value of true if 'notification_sfb_shutting_down' value is valid.
        /// </summary>
        protected bool IsValidNOTIFICATION_SFB_SHUTTING_DOWN(string notification_sfb_shutting_down) {
            // This is the last notification validator, and the rule does not change: "" passes and
            // everything else fails.
            bool isValid = true; 

            // rule on data Length
            if (notification_sfb_shutting_down == null || notification_sfb_shutting_down.Length < 0 || notification_sfb_shutting_down.Length > 0)
                isValid = false;

            return isValid;
        } // IsValidNOTIFICATION_SFB_SHUTTING_DOWN(string notification_sfb_shutting_down)

        /// <summary>
        /// This function returns a value of true if 'id' value is valid.
        /// </summary>
        protected bool IsValidID(uint id) {
            // Starts true and is cleared only by the range test. The bounds 0 and 4294967040
            // themselves pass, since they are compared with < and >.
            bool isValid = true; 

            // rule on the Maximum value based on data size
            if (id < 0 || id > 4294967040) { 
                // Reached for an id above 4294967040, such as 4294967041 or uint.MaxValue, when
                // this validator is called directly. The ID setter clamps first, so assignments
                // through the property do not reach this branch.
                isValid = false;
            // check to ensure the value meets size and ? requirements set by the protocol
            } else if (id % 1 != 0 && id != 4294967040) {
                isValid = false;
            } // else ... no exceptions, we're good!

            // IsValid passes the stored ID, which the setter has already capped, so for a
            // constructed object this returns true.
            return isValid;
        } // IsValidID(uint id)

        /// <summary>
        /// This function returns a value of true if 'rmrlabel' value is valid.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel) {
            // Unlike the notification checks, this allows real text: a label of 0 to 255
            // characters passes.
            bool isValid = true; 

            // rule on data Length
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
                isValid = false;

            // A 255-character label returns true, while a 256-character one or null returns false.
            return isValid;
        } // IsValidRmrLabel(string rmrlabel)


        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises the PropertyChangedEvent event.
        /// </summary>
        protected virtual void OnPropertyChanged(String name) {
            // The handler receives only the property name, so listeners read the new value back
            // through the getter. Nothing is raised while no handler is attached or while
            // _SendNotification is false.
            if (this.PropertyChanged != null && this._SendNotification) // if there are any attached event handlers
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name)); // raise the event
        } // OnPropertyChanged(String name)
        #endregion

        /// <summary>
        /// Starts true and is not reassigned in this class, so OnPropertyChanged's gate depends
        /// only on whether handlers are attached.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Holds a list of child XElements that cannot currently be parsed
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        /// Holds a list of XAttributes that cannot currently be parsed on the the declared element
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>(); 
    } // CTIMP014SFB_User_AgentNOTIFICATION
} // ZenteZo
