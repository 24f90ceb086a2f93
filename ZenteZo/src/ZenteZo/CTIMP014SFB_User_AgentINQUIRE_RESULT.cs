/*
 * Holds one set of inquire-result values as a change-notifying object whose 26 string parameters,
 * a numeric ID and a label live together in one private struct. Every write goes through a
 * property setter that runs that field's validator and only on success stores the value and raises
 * PropertyChanged, so rejected values are dropped without an error. Static constants pair each
 * field with a parameter number, a maximum size and a property ID, which the EPA helpers use to
 * build config strings, a payload length and a concatenated payload. The constructor fills every
 * string before anything else runs, so later copies, comparisons and checks see non-null text.
 */
namespace ZenteZo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    /// <summary>Auto generated class that implements the TIMP014SFB User_Agent message.</summary>
    /// <remarks>Auto generated class that implements the TIMP014SFB User_Agent message.</remarks>
    public class CTIMP014SFB_User_AgentINQUIRE_RESULT : INotifyPropertyChanged
    {
        #region Structures

        #region STIMP014SFB_User_AgentINQUIRE_RESULT
        /// <summary>Auto generated structure for TIMP014SFB User_Agent message.</summary>
        /// <remarks>Auto generated structure for TIMP014SFB User_Agent message.</remarks>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP014SFB_User_AgentINQUIRE_RESULT
        {
            /// <summary>
            /// The trailing pno marker gives the parameter number, 1 here, matching
            /// INQUIRE_RESULT_CONTACT_SEARCH_ParameterNumber. Fields pno 1 to 26 are listed in the
            /// same order as the ParameterNumber constants, the constructor, SetDefaultValues,
            /// SetValues, Equals, IsValid and GetEPACommandPayload. A field added here has to be
            /// added at the matching position in each of those lists, or the orders drift apart.
            /// </summary>
            public string INQUIRE_RESULT_CONTACT_SEARCH;                                  // pno 1
            public string INQUIRE_RESULT_GROUPS;                                          // pno 2
            public string INQUIRE_RESULT_GROUP_MEMBERS;                                   // pno 3
            public string INQUIRE_RESULT_PRESENCE_STATUS;                                 // pno 4
            public string INQUIRE_RESULT_IM_LOG;                                          // pno 5
            /// <summary>
            /// The three fields with the long prefix (pno 6, 7 and 8) keep that prefix in their
            /// property, constant, validator and event-name spellings too. Renaming one of them
            /// means renaming all of those member sets together, including the string literal
            /// passed to OnPropertyChanged.
            /// </summary>
            public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS;  // pno 6
            public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS;  // pno 7
            public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS;  // pno 8
            public string INQUIRE_RESULT_CALL_LOG;                                        // pno 9
            public string INQUIRE_RESULT_CALL_LOG_RECORD;                                 // pno 10
            public string INQUIRE_RESULT_ACTIVE_RINGTONE;                                 // pno 11
            public string INQUIRE_RESULT_AUTO_ANSWER_MODE;                                // pno 12
            public string INQUIRE_RESULT_CONTACT_PHOTO;                                   // pno 13
            public string INQUIRE_RESULT_CURRENT_SESSIONS;                                // pno 14
            public string INQUIRE_RESULT_SESSION_CALL_STATE;                              // pno 15
            public string INQUIRE_RESULT_CONTACT_DISPLAY_NAME;                            // pno 16
            public string INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST;                       // pno 17
            public string INQUIRE_RESULT_CONTACT_EMAIL;                                   // pno 18
            public string INQUIRE_RESULT_CONTACT_LOCATION;                                // pno 19
            public string INQUIRE_RESULT_CONTACT_DEPARTMENT;                              // pno 20
            public string INQUIRE_RESULT_CONTACT_TITLE;                                   // pno 21
            public string INQUIRE_RESULT_ACTIVE_SESSION_ID;                               // pno 22
            public string INQUIRE_RESULT_MEET_URL;                                        // pno 23
            public string INQUIRE_RESULT_SESSION_PARTICIPANTS;                            // pno 24
            public string INQUIRE_RESULT_SESSION_INFO;                                    // pno 25
            public string INQUIRE_RESULT_SESSION_IM_STATE;                                // pno 26
            /// <summary>
            /// The numeric identifier written after the sub-block number in the EPA config strings.
            /// Its ParameterNumber constant is 0, so it lies outside the 1 to 26 range handled by
            /// the macro switch. Its starting value of 0 comes from the struct's zero
            /// initialisation, and SetDefaultValues then writes 0 again.
            /// </summary>
            public uint ID;
            /// <summary>
            /// A free-text label limited by IsValidRmrLabel to 0 to 255 characters. Unlike the 26
            /// pno fields, it is left out of GetEPACommandPayload and GetEPAPayloadLength. Equals,
            /// IsValid, SetValues and SetDefaultValues do include it.
            /// </summary>
            public string RmrLabel;
        };
        /// <summary>
        /// The struct is a value type stored inside this object, so each instance owns its own copy
        /// of all 28 values, and copying between instances has to go field by field, as SetValues
        /// does. Because the struct is private, derived classes cannot reach its fields and must go
        /// through the public properties and their validators.
        /// </summary>
        private STIMP014SFB_User_AgentINQUIRE_RESULT _TIMP014SFB_User_AgentINQUIRE_RESULT;
        #endregion STIMP014SFB_User_AgentINQUIRE_RESULT

        #endregion Structures

        #region Property IDs
        /// <summary>
        /// Sub-block number 3 starts every string built by GetEPAConfigString and
        /// GetEPAGroupConfigString. It is also the only sub-block for which GetEPAMacroString
        /// enters its switch. Being a const, it is compiled into each use, so changing it here
        /// changes all three methods together.
        /// </summary>
        private const ushort ConfigSubBlock = 3;

        /// <summary>
        /// Each field gets three read-only values: its parameter number, its maximum size and its
        /// property ID. For the run of fields 1 to 26, the property ID is the parameter number plus
        /// 1802. For example, parameter 1 maps to 1803, parameter 9 to 1811 and parameter 26 to
        /// 1828, so within this run either value can be derived from the other.
        /// </summary>
        static public uint INQUIRE_RESULT_CONTACT_SEARCH_ParameterNumber => 1;
        /// <summary>
        /// Every MaxParameterSize in this class is 0, consistent with the string validators, which
        /// accept only length 0. GetEPAPayloadLength sums these values, so giving any field a
        /// nonzero size here changes the reported payload length by exactly that amount.
        /// </summary>
        static public uint INQUIRE_RESULT_CONTACT_SEARCH_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_CONTACT_SEARCH_PropertyID => 1803;
        static public uint INQUIRE_RESULT_GROUPS_ParameterNumber => 2;
        static public uint INQUIRE_RESULT_GROUPS_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_GROUPS_PropertyID => 1804;
        static public uint INQUIRE_RESULT_GROUP_MEMBERS_ParameterNumber => 3;
        static public uint INQUIRE_RESULT_GROUP_MEMBERS_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_GROUP_MEMBERS_PropertyID => 1805;
        static public uint INQUIRE_RESULT_PRESENCE_STATUS_ParameterNumber => 4;
        static public uint INQUIRE_RESULT_PRESENCE_STATUS_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_PRESENCE_STATUS_PropertyID => 1806;
        static public uint INQUIRE_RESULT_IM_LOG_ParameterNumber => 5;
        static public uint INQUIRE_RESULT_IM_LOG_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_IM_LOG_PropertyID => 1807;
        /// <summary>
        /// The long-prefix REG_STATUS, DND_STATUS and CFW_STATUS entries follow the same numbering
        /// as the rest. Parameters 6, 7 and 8 map to property IDs 1808, 1809 and 1810.
        /// </summary>
        static public uint TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS_ParameterNumber => 6;
        static public uint TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS_MaxParameterSize => 0;
        static public uint TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS_PropertyID => 1808;
        static public uint TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS_ParameterNumber => 7;
        static public uint TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS_MaxParameterSize => 0;
        static public uint TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS_PropertyID => 1809;
        static public uint TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS_ParameterNumber => 8;
        static public uint TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS_MaxParameterSize => 0;
        static public uint TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS_PropertyID => 1810;
        static public uint INQUIRE_RESULT_CALL_LOG_ParameterNumber => 9;
        static public uint INQUIRE_RESULT_CALL_LOG_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_CALL_LOG_PropertyID => 1811;
        static public uint INQUIRE_RESULT_CALL_LOG_RECORD_ParameterNumber => 10;
        static public uint INQUIRE_RESULT_CALL_LOG_RECORD_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_CALL_LOG_RECORD_PropertyID => 1812;
        static public uint INQUIRE_RESULT_ACTIVE_RINGTONE_ParameterNumber => 11;
        static public uint INQUIRE_RESULT_ACTIVE_RINGTONE_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_ACTIVE_RINGTONE_PropertyID => 1813;
        static public uint INQUIRE_RESULT_AUTO_ANSWER_MODE_ParameterNumber => 12;
        static public uint INQUIRE_RESULT_AUTO_ANSWER_MODE_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_AUTO_ANSWER_MODE_PropertyID => 1814;
        static public uint INQUIRE_RESULT_CONTACT_PHOTO_ParameterNumber => 13;
        static public uint INQUIRE_RESULT_CONTACT_PHOTO_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_CONTACT_PHOTO_PropertyID => 1815;
        static public uint INQUIRE_RESULT_CURRENT_SESSIONS_ParameterNumber => 14;
        static public uint INQUIRE_RESULT_CURRENT_SESSIONS_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_CURRENT_SESSIONS_PropertyID => 1816;
        static public uint INQUIRE_RESULT_SESSION_CALL_STATE_ParameterNumber => 15;
        static public uint INQUIRE_RESULT_SESSION_CALL_STATE_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_SESSION_CALL_STATE_PropertyID => 1817;
        static public uint INQUIRE_RESULT_CONTACT_DISPLAY_NAME_ParameterNumber => 16;
        static public uint INQUIRE_RESULT_CONTACT_DISPLAY_NAME_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_CONTACT_DISPLAY_NAME_PropertyID => 1818;
        static public uint INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST_ParameterNumber => 17;
        static public uint INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST_PropertyID => 1819;
        static public uint INQUIRE_RESULT_CONTACT_EMAIL_ParameterNumber => 18;
        static public uint INQUIRE_RESULT_CONTACT_EMAIL_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_CONTACT_EMAIL_PropertyID => 1820;
        static public uint INQUIRE_RESULT_CONTACT_LOCATION_ParameterNumber => 19;
        static public uint INQUIRE_RESULT_CONTACT_LOCATION_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_CONTACT_LOCATION_PropertyID => 1821;
        static public uint INQUIRE_RESULT_CONTACT_DEPARTMENT_ParameterNumber => 20;
        static public uint INQUIRE_RESULT_CONTACT_DEPARTMENT_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_CONTACT_DEPARTMENT_PropertyID => 1822;
        static public uint INQUIRE_RESULT_CONTACT_TITLE_ParameterNumber => 21;
        static public uint INQUIRE_RESULT_CONTACT_TITLE_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_CONTACT_TITLE_PropertyID => 1823;
        static public uint INQUIRE_RESULT_ACTIVE_SESSION_ID_ParameterNumber => 22;
        static public uint INQUIRE_RESULT_ACTIVE_SESSION_ID_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_ACTIVE_SESSION_ID_PropertyID => 1824;
        static public uint INQUIRE_RESULT_MEET_URL_ParameterNumber => 23;
        static public uint INQUIRE_RESULT_MEET_URL_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_MEET_URL_PropertyID => 1825;
        static public uint INQUIRE_RESULT_SESSION_PARTICIPANTS_ParameterNumber => 24;
        static public uint INQUIRE_RESULT_SESSION_PARTICIPANTS_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_SESSION_PARTICIPANTS_PropertyID => 1826;
        static public uint INQUIRE_RESULT_SESSION_INFO_ParameterNumber => 25;
        static public uint INQUIRE_RESULT_SESSION_INFO_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_SESSION_INFO_PropertyID => 1827;
        static public uint INQUIRE_RESULT_SESSION_IM_STATE_ParameterNumber => 26;
        static public uint INQUIRE_RESULT_SESSION_IM_STATE_MaxParameterSize => 0;
        static public uint INQUIRE_RESULT_SESSION_IM_STATE_PropertyID => 1828;
        /// <summary>
        /// ID and RmrLabel both carry ParameterNumber 0, and their property IDs (3413 and 65538)
        /// fall outside the 1803 to 1828 run. Logic keyed on parameter numbers 1 to 26, such as the
        /// macro switch, therefore never selects either of them.
        /// </summary>
        static public uint ID_ParameterNumber => 0;
        /// <summary>
        /// ID_MaxParameterSize is one of the terms summed in GetEPAPayloadLength, while
        /// RmrLabel_MaxParameterSize is not. Both are 0, so neither currently affects the total.
        /// </summary>
        static public uint ID_MaxParameterSize => 0;
        static public uint ID_PropertyID => 3413;
        static public uint RmrLabel_ParameterNumber => 0;
        static public uint RmrLabel_MaxParameterSize => 0;
        static public uint RmrLabel_PropertyID => 65538;
        #endregion Property IDs

        #region Properties
        /// <summary>
        /// The getter reads straight from the struct. The setter passes the value to
        /// IsValidINQUIRE_RESULT_CONTACT_SEARCH, which accepts only a non-null empty string.
        /// Setting "abc" therefore leaves the old value in place and raises nothing, while setting
        /// "" stores it and raises the event. No exception is thrown either way, so a caller can
        /// only tell a rejected write from an accepted one by reading the property back.
        /// </summary>
        public string INQUIRE_RESULT_CONTACT_SEARCH
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH;
            }

            set
            {
                var val = value;

                // There is no comparison with the current value before storing. Writing the same
                // empty string twice stores it twice and raises PropertyChanged twice, once per
                // accepted write.
                if (IsValidINQUIRE_RESULT_CONTACT_SEARCH(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH = val;
                    // The event name is a string literal rather than taken from the property
                    // itself. Renaming the property without editing this literal leaves listeners
                    // receiving a name that no longer matches any property.
                    OnPropertyChanged("INQUIRE_RESULT_CONTACT_SEARCH");
                }
            }
        }
        /// <summary>
        /// Parameter 2, property ID 1804. It is validated and notified exactly like
        /// INQUIRE_RESULT_CONTACT_SEARCH, so the only value it can store is the empty string.
        /// </summary>
        public string INQUIRE_RESULT_GROUPS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_GROUPS(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS = val;
                    OnPropertyChanged("INQUIRE_RESULT_GROUPS");
                }
            }
        }
        /// <summary>
        /// Parameter 3, property ID 1805. A null write fails the validator's null test and is
        /// ignored, so the field keeps the non-null value the constructor gave it.
        /// </summary>
        public string INQUIRE_RESULT_GROUP_MEMBERS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_GROUP_MEMBERS(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS = val;
                    OnPropertyChanged("INQUIRE_RESULT_GROUP_MEMBERS");
                }
            }
        }
        /// <summary>
        /// Parameter 4, property ID 1806. Because the validator admits only zero-length text, a
        /// bound editor that writes user input here sees its non-empty entries silently discarded,
        /// and the getter keeps returning "".
        /// </summary>
        public string INQUIRE_RESULT_PRESENCE_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_PRESENCE_STATUS(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS = val;
                    OnPropertyChanged("INQUIRE_RESULT_PRESENCE_STATUS");
                }
            }
        }
        /// <summary>
        /// Parameter 5, property ID 1807. The stored value is the fifth piece appended by
        /// GetEPACommandPayload, and the fifth field compared in Equals.
        /// </summary>
        public string INQUIRE_RESULT_IM_LOG
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_IM_LOG(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG = val;
                    OnPropertyChanged("INQUIRE_RESULT_IM_LOG");
                }
            }
        }
        /// <summary>
        /// Parameter 6, property ID 1808. The literal passed to OnPropertyChanged carries the full
        /// prefixed name, so a listener filtering on the shorter INQUIRE_RESULT_REG_STATUS wording
        /// will not see this change.
        /// </summary>
        public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS;
            }

            set
            {
                var val = value;

                if (IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS = val;
                    OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS");
                }
            }
        }
        /// <summary>
        /// Parameter 7, property ID 1809. It follows the same pattern as REG_STATUS above: the
        /// validator accepts only "", and the event carries the full prefixed name.
        /// </summary>
        public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS;
            }

            set
            {
                var val = value;

                if (IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS = val;
                    OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS");
                }
            }
        }
        /// <summary>
        /// Parameter 8, property ID 1810. This is the last of the three long-prefix fields. Like
        /// the others, an accepted write stores the value and notifies, while a rejected write
        /// changes nothing.
        /// </summary>
        public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS;
            }

            set
            {
                var val = value;

                if (IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS = val;
                    OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS");
                }
            }
        }
        /// <summary>
        /// Parameter 9, property ID 1811. The validator is IsValidINQUIRE_RESULT_CALL_LOG, which
        /// has the same zero-length rule as every other string field except RmrLabel.
        /// </summary>
        public string INQUIRE_RESULT_CALL_LOG
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_CALL_LOG(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG = val;
                    OnPropertyChanged("INQUIRE_RESULT_CALL_LOG");
                }
            }
        }
        /// <summary>
        /// Parameter 10, property ID 1812. Its name extends INQUIRE_RESULT_CALL_LOG, but the two
        /// fields are stored, validated and compared independently.
        /// </summary>
        public string INQUIRE_RESULT_CALL_LOG_RECORD
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_CALL_LOG_RECORD(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD = val;
                    OnPropertyChanged("INQUIRE_RESULT_CALL_LOG_RECORD");
                }
            }
        }
        /// <summary>
        /// Parameter 11, property ID 1813. A null or non-empty write is dropped without an event.
        /// </summary>
        public string INQUIRE_RESULT_ACTIVE_RINGTONE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_ACTIVE_RINGTONE(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE = val;
                    OnPropertyChanged("INQUIRE_RESULT_ACTIVE_RINGTONE");
                }
            }
        }
        /// <summary>
        /// Parameter 12, property ID 1814. An accepted write raises PropertyChanged with
        /// "INQUIRE_RESULT_AUTO_ANSWER_MODE" as the name.
        /// </summary>
        public string INQUIRE_RESULT_AUTO_ANSWER_MODE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_AUTO_ANSWER_MODE(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE = val;
                    OnPropertyChanged("INQUIRE_RESULT_AUTO_ANSWER_MODE");
                }
            }
        }
        /// <summary>
        /// Parameter 13, property ID 1815. Its maximum size is 0, like every other string field
        /// here, so it contributes nothing to GetEPAPayloadLength.
        /// </summary>
        public string INQUIRE_RESULT_CONTACT_PHOTO
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_CONTACT_PHOTO(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO = val;
                    OnPropertyChanged("INQUIRE_RESULT_CONTACT_PHOTO");
                }
            }
        }
        /// <summary>
        /// Parameter 14, property ID 1816. The value is read back by Equals and IsValid directly
        /// from the struct, not through this getter.
        /// </summary>
        public string INQUIRE_RESULT_CURRENT_SESSIONS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_CURRENT_SESSIONS(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS = val;
                    OnPropertyChanged("INQUIRE_RESULT_CURRENT_SESSIONS");
                }
            }
        }
        /// <summary>
        /// Parameter 15, property ID 1817. Setter behaviour is identical to the fields above:
        /// validate, then store and notify only on success.
        /// </summary>
        public string INQUIRE_RESULT_SESSION_CALL_STATE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_SESSION_CALL_STATE(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE = val;
                    OnPropertyChanged("INQUIRE_RESULT_SESSION_CALL_STATE");
                }
            }
        }
        /// <summary>
        /// Parameter 16, property ID 1818. Validation uses
        /// IsValidINQUIRE_RESULT_CONTACT_DISPLAY_NAME, which rejects null and any non-empty text.
        /// </summary>
        public string INQUIRE_RESULT_CONTACT_DISPLAY_NAME
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_CONTACT_DISPLAY_NAME(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME = val;
                    OnPropertyChanged("INQUIRE_RESULT_CONTACT_DISPLAY_NAME");
                }
            }
        }
        /// <summary>
        /// Parameter 17, property ID 1819. The value is appended seventeenth, with no separator, by
        /// GetEPACommandPayload.
        /// </summary>
        public string INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST = val;
                    OnPropertyChanged("INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST");
                }
            }
        }
        /// <summary>
        /// Parameter 18, property ID 1820.
        /// </summary>
        public string INQUIRE_RESULT_CONTACT_EMAIL
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_CONTACT_EMAIL(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL = val;
                    OnPropertyChanged("INQUIRE_RESULT_CONTACT_EMAIL");
                }
            }
        }
        /// <summary>
        /// Parameter 19, property ID 1821.
        /// </summary>
        public string INQUIRE_RESULT_CONTACT_LOCATION
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_CONTACT_LOCATION(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION = val;
                    OnPropertyChanged("INQUIRE_RESULT_CONTACT_LOCATION");
                }
            }
        }
        /// <summary>
        /// Parameter 20, property ID 1822.
        /// </summary>
        public string INQUIRE_RESULT_CONTACT_DEPARTMENT
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_CONTACT_DEPARTMENT(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT = val;
                    OnPropertyChanged("INQUIRE_RESULT_CONTACT_DEPARTMENT");
                }
            }
        }
        /// <summary>
        /// Parameter 21, property ID 1823.
        /// </summary>
        public string INQUIRE_RESULT_CONTACT_TITLE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_CONTACT_TITLE(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE = val;
                    OnPropertyChanged("INQUIRE_RESULT_CONTACT_TITLE");
                }
            }
        }
        /// <summary>
        /// Parameter 22, property ID 1824. Despite the name, this is a string field with the same
        /// zero-length validator, not the numeric ID property.
        /// </summary>
        public string INQUIRE_RESULT_ACTIVE_SESSION_ID
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_ACTIVE_SESSION_ID(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID = val;
                    OnPropertyChanged("INQUIRE_RESULT_ACTIVE_SESSION_ID");
                }
            }
        }
        /// <summary>
        /// Parameter 23, property ID 1825. Its validator admits only the empty string, so the field
        /// never holds non-empty text.
        /// </summary>
        public string INQUIRE_RESULT_MEET_URL
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_MEET_URL(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL = val;
                    OnPropertyChanged("INQUIRE_RESULT_MEET_URL");
                }
            }
        }
        /// <summary>
        /// Parameter 24, property ID 1826.
        /// </summary>
        public string INQUIRE_RESULT_SESSION_PARTICIPANTS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_SESSION_PARTICIPANTS(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS = val;
                    OnPropertyChanged("INQUIRE_RESULT_SESSION_PARTICIPANTS");
                }
            }
        }
        /// <summary>
        /// Parameter 25, property ID 1827.
        /// </summary>
        public string INQUIRE_RESULT_SESSION_INFO
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_SESSION_INFO(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO = val;
                    OnPropertyChanged("INQUIRE_RESULT_SESSION_INFO");
                }
            }
        }
        /// <summary>
        /// Parameter 26, property ID 1828. This is the last string field, the last case in the
        /// macro switch, and the last piece appended to the payload.
        /// </summary>
        public string INQUIRE_RESULT_SESSION_IM_STATE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE;
            }

            set
            {
                var val = value;

                if (IsValidINQUIRE_RESULT_SESSION_IM_STATE(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE = val;
                    OnPropertyChanged("INQUIRE_RESULT_SESSION_IM_STATE");
                }
            }
        }
        /// <summary>
        /// The setter clamps before validating. A write of 4294967295 is lowered to 4294967040,
        /// which IsValidID accepts, so it is stored and notified rather than dropped. Values at or
        /// below 4294967040 pass through unchanged. Every ID write is therefore stored and raises
        /// PropertyChanged.
        /// </summary>
        public uint ID
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.ID;
            }

            set
            {
                var val = value;
                // The clamp value equals the upper bound in IsValidID, so a clamped value lands
                // exactly on the accepted maximum. The two numbers have to stay equal for clamped
                // writes to be kept.
                if (val > 4294967040)
                {
                    val = 4294967040;
                }

                if (val < 0)
                {
                    val = 0;
                }

                if (IsValidID((uint)val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// The setter accepts strings of 0 to 255 characters. A 255-character label is stored and
        /// notified, while a 256-character label or null is dropped and the previous label stays.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel;
            }

            set
            {
                var val = value;

                if (IsValidRmrLabel(val))
                {
                    _TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel = val;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// The constructor writes String.Empty into the struct directly, bypassing the setters and
        /// their events, so every string field is non-null before SetDefaultValues runs. Without
        /// these lines the string fields would start as null, which every validator rejects.
        /// </summary>
        public CTIMP014SFB_User_AgentINQUIRE_RESULT()
        {
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO = String.Empty;
            _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE = String.Empty;
            // RmrLabel starts empty, which its validator accepts. ID needs no line here because
            // the struct's zero default already equals the value SetDefaultValues writes.
            _TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel = String.Empty;

            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that derived constructor's own body. The direct assignments above keep the base
            // fields non-null even if such an override skips the base call. No handler can be
            // attached yet, so none of the setter notifications reach a listener.
            SetDefaultValues();
        }

        /// <summary>
        /// This copy constructor runs the default constructor first, so every field has its default
        /// before copying starts. SetValues then copies field by field through the setters. A null
        /// argument throws a NullReferenceException at the first property read inside SetValues.
        /// </summary>
        public CTIMP014SFB_User_AgentINQUIRE_RESULT(CTIMP014SFB_User_AgentINQUIRE_RESULT timp014sfb_user_agentinquire_result)
            : this()
        {
            SetValues(timp014sfb_user_agentinquire_result);
        }

        ~CTIMP014SFB_User_AgentINQUIRE_RESULT()
        {
        }
        #endregion Constructors

        #region Set and Compare
        /// <summary>Set all parts of this structure to default values.</summary>
        /// <remarks>Set all parts of this structure to default values.</remarks>
        public virtual void SetDefaultValues()
        {
            // Each default goes through its setter, and each value is one its validator accepts.
            // Calling this on an instance that already has a handler attached therefore raises 28
            // PropertyChanged events, one per field in this order, even when nothing changed.
            INQUIRE_RESULT_CONTACT_SEARCH = "";
            INQUIRE_RESULT_GROUPS = "";
            INQUIRE_RESULT_GROUP_MEMBERS = "";
            INQUIRE_RESULT_PRESENCE_STATUS = "";
            INQUIRE_RESULT_IM_LOG = "";
            TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS = "";
            TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS = "";
            TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS = "";
            INQUIRE_RESULT_CALL_LOG = "";
            INQUIRE_RESULT_CALL_LOG_RECORD = "";
            INQUIRE_RESULT_ACTIVE_RINGTONE = "";
            INQUIRE_RESULT_AUTO_ANSWER_MODE = "";
            INQUIRE_RESULT_CONTACT_PHOTO = "";
            INQUIRE_RESULT_CURRENT_SESSIONS = "";
            INQUIRE_RESULT_SESSION_CALL_STATE = "";
            INQUIRE_RESULT_CONTACT_DISPLAY_NAME = "";
            INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST = "";
            INQUIRE_RESULT_CONTACT_EMAIL = "";
            INQUIRE_RESULT_CONTACT_LOCATION = "";
            INQUIRE_RESULT_CONTACT_DEPARTMENT = "";
            INQUIRE_RESULT_CONTACT_TITLE = "";
            INQUIRE_RESULT_ACTIVE_SESSION_ID = "";
            INQUIRE_RESULT_MEET_URL = "";
            INQUIRE_RESULT_SESSION_PARTICIPANTS = "";
            INQUIRE_RESULT_SESSION_INFO = "";
            INQUIRE_RESULT_SESSION_IM_STATE = "";
            // 0 is below the clamp and inside IsValidID's range, so it is stored as written.
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>Set all parts of this structure to values from the parameter.</summary>
        /// <remarks>Set all parts of this structure to values from the parameter.</remarks>
        public void SetValues(CTIMP014SFB_User_AgentINQUIRE_RESULT timp014sfb_user_agentinquire_result)
        {
            // Values are copied using the source's getters and this instance's setters, so each
            // value is validated again on the way in. The source's private struct could only have
            // been filled through the constructor and the same validators, so each copy is
            // accepted and raises one notification, 28 in all. Passing this instance as its own
            // source rewrites every field with itself.
            INQUIRE_RESULT_CONTACT_SEARCH = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_SEARCH;
            INQUIRE_RESULT_GROUPS = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_GROUPS;
            INQUIRE_RESULT_GROUP_MEMBERS = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_GROUP_MEMBERS;
            INQUIRE_RESULT_PRESENCE_STATUS = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_PRESENCE_STATUS;
            INQUIRE_RESULT_IM_LOG = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_IM_LOG;
            TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS = timp014sfb_user_agentinquire_result.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS;
            TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS = timp014sfb_user_agentinquire_result.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS;
            TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS = timp014sfb_user_agentinquire_result.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS;
            INQUIRE_RESULT_CALL_LOG = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CALL_LOG;
            INQUIRE_RESULT_CALL_LOG_RECORD = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CALL_LOG_RECORD;
            INQUIRE_RESULT_ACTIVE_RINGTONE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_ACTIVE_RINGTONE;
            INQUIRE_RESULT_AUTO_ANSWER_MODE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_AUTO_ANSWER_MODE;
            INQUIRE_RESULT_CONTACT_PHOTO = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_PHOTO;
            INQUIRE_RESULT_CURRENT_SESSIONS = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CURRENT_SESSIONS;
            INQUIRE_RESULT_SESSION_CALL_STATE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_SESSION_CALL_STATE;
            INQUIRE_RESULT_CONTACT_DISPLAY_NAME = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_DISPLAY_NAME;
            INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST;
            INQUIRE_RESULT_CONTACT_EMAIL = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_EMAIL;
            INQUIRE_RESULT_CONTACT_LOCATION = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_LOCATION;
            INQUIRE_RESULT_CONTACT_DEPARTMENT = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_DEPARTMENT;
            INQUIRE_RESULT_CONTACT_TITLE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_TITLE;
            INQUIRE_RESULT_ACTIVE_SESSION_ID = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_ACTIVE_SESSION_ID;
            INQUIRE_RESULT_MEET_URL = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_MEET_URL;
            INQUIRE_RESULT_SESSION_PARTICIPANTS = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_SESSION_PARTICIPANTS;
            INQUIRE_RESULT_SESSION_INFO = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_SESSION_INFO;
            INQUIRE_RESULT_SESSION_IM_STATE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_SESSION_IM_STATE;
            // ID goes through the clamping setter. Any ID read from another instance is already at
            // or below the clamp, so it arrives unchanged.
            ID = timp014sfb_user_agentinquire_result.ID;
            RmrLabel = timp014sfb_user_agentinquire_result.RmrLabel;
        }

        /// <summary>
        /// Returns false for null and for any object that is neither this class nor derived from
        /// it. Otherwise it compares all 28 struct fields in declaration order and stops at the
        /// first difference. Strings compare by content through the string equality operator, so
        /// two separately built instances with the same texts, ID and label are equal.
        /// </summary>
        public override bool Equals(Object other)
        {
            if (!(other is CTIMP014SFB_User_AgentINQUIRE_RESULT))
            {
                return false;
            }

            // Each line casts other again and reads its struct directly. That is allowed because
            // private access in C# is granted per class, not per object. The getters are not
            // involved, so the comparison sees exactly the stored values.
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.ID != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.ID) return false;
            if (_TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel != ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel) return false;
            return true;
        }

        /// <summary>
        /// The hash uses only ID, which keeps it consistent with Equals: equal instances share an
        /// ID and so a hash code. Instances that differ only in their strings, for example two with
        /// ID 5 and different RmrLabel values, get the same hash and are told apart by Equals.
        /// Because ID can be set at any time, an instance whose ID changes while it is a dictionary
        /// key or in a hash set will hash to a different bucket than the one it was stored in.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        #endregion Set and Compare

        #region Validity
        /// <summary>Check if every part of this structure has a valid value.</summary>
        /// <remarks>Check if every part of this structure has a valid value.</remarks>
        public virtual bool IsValid()
        {
            // This returns false as soon as any single field fails its validator and checks no
            // further, so it reports whether all fields are valid.
            if (!IsValidINQUIRE_RESULT_CONTACT_SEARCH(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH)) return false;
            if (!IsValidINQUIRE_RESULT_GROUPS(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS)) return false;
            if (!IsValidINQUIRE_RESULT_GROUP_MEMBERS(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS)) return false;
            if (!IsValidINQUIRE_RESULT_PRESENCE_STATUS(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS)) return false;
            if (!IsValidINQUIRE_RESULT_IM_LOG(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG)) return false;
            if (!IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS(_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS)) return false;
            if (!IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS(_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS)) return false;
            if (!IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS(_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS)) return false;
            if (!IsValidINQUIRE_RESULT_CALL_LOG(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG)) return false;
            if (!IsValidINQUIRE_RESULT_CALL_LOG_RECORD(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD)) return false;
            if (!IsValidINQUIRE_RESULT_ACTIVE_RINGTONE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE)) return false;
            if (!IsValidINQUIRE_RESULT_AUTO_ANSWER_MODE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE)) return false;
            if (!IsValidINQUIRE_RESULT_CONTACT_PHOTO(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO)) return false;
            if (!IsValidINQUIRE_RESULT_CURRENT_SESSIONS(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS)) return false;
            if (!IsValidINQUIRE_RESULT_SESSION_CALL_STATE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE)) return false;
            if (!IsValidINQUIRE_RESULT_CONTACT_DISPLAY_NAME(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME)) return false;
            if (!IsValidINQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST)) return false;
            if (!IsValidINQUIRE_RESULT_CONTACT_EMAIL(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL)) return false;
            if (!IsValidINQUIRE_RESULT_CONTACT_LOCATION(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION)) return false;
            if (!IsValidINQUIRE_RESULT_CONTACT_DEPARTMENT(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT)) return false;
            if (!IsValidINQUIRE_RESULT_CONTACT_TITLE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE)) return false;
            if (!IsValidINQUIRE_RESULT_ACTIVE_SESSION_ID(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID)) return false;
            if (!IsValidINQUIRE_RESULT_MEET_URL(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL)) return false;
            if (!IsValidINQUIRE_RESULT_SESSION_PARTICIPANTS(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS)) return false;
            if (!IsValidINQUIRE_RESULT_SESSION_INFO(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO)) return false;
            if (!IsValidINQUIRE_RESULT_SESSION_IM_STATE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE)) return false;
            // Unlike the setter, this reads the stored ID without clamping. Every stored ID passed
            // through the clamp, so this check succeeds for any ID set through the property.
            if (!IsValidID(_TIMP014SFB_User_AgentINQUIRE_RESULT.ID)) return false;
            if (!IsValidRmrLabel(_TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel)) return false;
            return true;
        }
        #endregion Validity

        #region Internal EPA Protocol Conversions and Computations
        /// <summary>Get EPA configuration message string for this instance.</summary>
        /// <remarks>Get EPA configuration message string for this instance.</remarks>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds a prefix of the form sub-block, comma, ID, comma. ID 7 gives "3,7,". The
            // trailing comma leaves the prefix ready for parameter text to follow, and the prefix
            // is handed to the two-argument overload.
            String configBeginning = String.Format("{0},{1},", ConfigSubBlock, ID);
            // The two-argument overload in this class has an empty body, so configString comes
            // back exactly as the caller passed it unless a derived class overrides that overload.
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>Get EPA configuration message string for this instance with specified configBeginning.</summary>
        /// <remarks>Get EPA configuration message string for this instance with specified configBeginning.</remarks>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        /// <summary>Get EPA group configuration message string for this instance.</summary>
        /// <remarks>Get EPA group configuration message string for this instance.</remarks>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString instead of appending to it, and adds no trailing comma. ID 7
            // yields "3,7", whereas GetEPAConfigString builds "3,7," as its prefix.
            configString = string.Format("{0},{1}", ConfigSubBlock, ID);
        }

        /// <summary>Get EPA macro definition for one parameter in this instance.</summary>
        /// <remarks>Get EPA macro definition for one parameter in this instance.</remarks>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // macrostring is cleared first, so the caller never gets back its previous text. For
            // every combination of arguments, this implementation returns an empty string.
            macrostring = string.Empty;
            String configBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            // Only sub-block 3 reaches the switch. For any other sub-block number, the method ends
            // right after the clear.
            if (subBlockNumber == ConfigSubBlock)
            {
                // Cases 1 to 26 match the parameter numbers of the 26 string fields. ID and
                // RmrLabel, both numbered 0, and any number above 26 match no case.
                switch (parameterNumber)
                {
                    case 1: break;
                    case 2: break;
                    case 3: break;
                    case 4: break;
                    case 5: break;
                    case 6: break;
                    case 7: break;
                    case 8: break;
                    case 9: break;
                    case 10: break;
                    case 11: break;
                    case 12: break;
                    case 13: break;
                    case 14: break;
                    case 15: break;
                    case 16: break;
                    case 17: break;
                    case 18: break;
                    case 19: break;
                    case 20: break;
                    case 21: break;
                    case 22: break;
                    case 23: break;
                    case 24: break;
                    case 25: break;
                    case 26: break;
                }
            }
        }

        /// <summary>Get EPA command total payload length for this instance.</summary>
        /// <remarks>Get EPA command total payload length for this instance.</remarks>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Adds the maximum sizes of the 26 string fields and ID, leaving out RmrLabel. Every
            // term is 0, so the sum is 0 and the method returns the text "0". The addition is done
            // in uint, so if the sizes ever totalled more than 4294967295 the result would wrap
            // around rather than throw, unless the build enables overflow checking.
            uint payloadLengthLocal = INQUIRE_RESULT_CONTACT_SEARCH_MaxParameterSize +
                INQUIRE_RESULT_GROUPS_MaxParameterSize +
                INQUIRE_RESULT_GROUP_MEMBERS_MaxParameterSize +
                INQUIRE_RESULT_PRESENCE_STATUS_MaxParameterSize +
                INQUIRE_RESULT_IM_LOG_MaxParameterSize +
                TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS_MaxParameterSize +
                TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS_MaxParameterSize +
                TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS_MaxParameterSize +
                INQUIRE_RESULT_CALL_LOG_MaxParameterSize +
                INQUIRE_RESULT_CALL_LOG_RECORD_MaxParameterSize +
                INQUIRE_RESULT_ACTIVE_RINGTONE_MaxParameterSize +
                INQUIRE_RESULT_AUTO_ANSWER_MODE_MaxParameterSize +
                INQUIRE_RESULT_CONTACT_PHOTO_MaxParameterSize +
                INQUIRE_RESULT_CURRENT_SESSIONS_MaxParameterSize +
                INQUIRE_RESULT_SESSION_CALL_STATE_MaxParameterSize +
                INQUIRE_RESULT_CONTACT_DISPLAY_NAME_MaxParameterSize +
                INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST_MaxParameterSize +
                INQUIRE_RESULT_CONTACT_EMAIL_MaxParameterSize +
                INQUIRE_RESULT_CONTACT_LOCATION_MaxParameterSize +
                INQUIRE_RESULT_CONTACT_DEPARTMENT_MaxParameterSize +
                INQUIRE_RESULT_CONTACT_TITLE_MaxParameterSize +
                INQUIRE_RESULT_ACTIVE_SESSION_ID_MaxParameterSize +
                INQUIRE_RESULT_MEET_URL_MaxParameterSize +
                INQUIRE_RESULT_SESSION_PARTICIPANTS_MaxParameterSize +
                INQUIRE_RESULT_SESSION_INFO_MaxParameterSize +
                INQUIRE_RESULT_SESSION_IM_STATE_MaxParameterSize +
                ID_MaxParameterSize;

            // The length is returned as a decimal string, replacing whatever the caller passed in
            // rather than appending to it.
            payloadLength = string.Format("{0}", payloadLengthLocal);
        }

        /// <summary>Get payload for EPA out queues for this instance.</summary>
        /// <remarks>Get payload for EPA out queues for this instance.</remarks>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends the 26 string fields to the caller's payload in parameter order, with no
            // separators and without ID or RmrLabel. Each of these fields can only hold the empty
            // string, so the appended text is empty. A payload of "X" comes back as "X", and a
            // null payload comes back as "" because concatenating null with a string yields that
            // string.
            payload += INQUIRE_RESULT_CONTACT_SEARCH;
            payload += INQUIRE_RESULT_GROUPS;
            payload += INQUIRE_RESULT_GROUP_MEMBERS;
            payload += INQUIRE_RESULT_PRESENCE_STATUS;
            payload += INQUIRE_RESULT_IM_LOG;
            payload += TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS;
            payload += TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS;
            payload += TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS;
            payload += INQUIRE_RESULT_CALL_LOG;
            payload += INQUIRE_RESULT_CALL_LOG_RECORD;
            payload += INQUIRE_RESULT_ACTIVE_RINGTONE;
            payload += INQUIRE_RESULT_AUTO_ANSWER_MODE;
            payload += INQUIRE_RESULT_CONTACT_PHOTO;
            payload += INQUIRE_RESULT_CURRENT_SESSIONS;
            payload += INQUIRE_RESULT_SESSION_CALL_STATE;
            payload += INQUIRE_RESULT_CONTACT_DISPLAY_NAME;
            payload += INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST;
            payload += INQUIRE_RESULT_CONTACT_EMAIL;
            payload += INQUIRE_RESULT_CONTACT_LOCATION;
            payload += INQUIRE_RESULT_CONTACT_DEPARTMENT;
            payload += INQUIRE_RESULT_CONTACT_TITLE;
            payload += INQUIRE_RESULT_ACTIVE_SESSION_ID;
            payload += INQUIRE_RESULT_MEET_URL;
            payload += INQUIRE_RESULT_SESSION_PARTICIPANTS;
            payload += INQUIRE_RESULT_SESSION_INFO;
            payload += INQUIRE_RESULT_SESSION_IM_STATE;
        }

        public virtual void SetEPACommandPayload(string payload)
        {
        }
        #endregion Internal EPA Protocol Conversions and Computations

        #region Internal Validation Help Functions
        /// <summary>
        /// A value is valid only when it is non-null and has length 0, which matches a maximum size
        /// of 0. "" returns true, while null or "a" returns false. Every setter and IsValid depend
        /// on this result, so widening the accepted length here directly changes which writes the
        /// property keeps.
        /// </summary>
        protected bool IsValidINQUIRE_RESULT_CONTACT_SEARCH(string inquire_result_contact_search)
        {
            bool validINQUIRE_RESULT_CONTACT_SEARCH = true;
            // The null test comes first, and the || operator stops evaluating as soon as it
            // succeeds, so Length is never read on a null reference.
            if (inquire_result_contact_search == null || (inquire_result_contact_search.Length < 0 || inquire_result_contact_search.Length > 0))
            {
                validINQUIRE_RESULT_CONTACT_SEARCH = false;
            }

            return validINQUIRE_RESULT_CONTACT_SEARCH;
        }

        /// <summary>
        /// Applies the same rule as the other string checks: true only for a non-null, zero-length
        /// string.
        /// </summary>
        protected bool IsValidINQUIRE_RESULT_GROUPS(string inquire_result_groups)
        {
            bool validINQUIRE_RESULT_GROUPS = true;
            if (inquire_result_groups == null || (inquire_result_groups.Length < 0 || inquire_result_groups.Length > 0))
            {
                validINQUIRE_RESULT_GROUPS = false;
            }

            return validINQUIRE_RESULT_GROUPS;
        }

        protected bool IsValidINQUIRE_RESULT_GROUP_MEMBERS(string inquire_result_group_members)
        {
            bool validINQUIRE_RESULT_GROUP_MEMBERS = true;
            if (inquire_result_group_members == null || (inquire_result_group_members.Length < 0 || inquire_result_group_members.Length > 0))
            {
                validINQUIRE_RESULT_GROUP_MEMBERS = false;
            }

            return validINQUIRE_RESULT_GROUP_MEMBERS;
        }

        protected bool IsValidINQUIRE_RESULT_PRESENCE_STATUS(string inquire_result_presence_status)
        {
            bool validINQUIRE_RESULT_PRESENCE_STATUS = true;
            if (inquire_result_presence_status == null || (inquire_result_presence_status.Length < 0 || inquire_result_presence_status.Length > 0))
            {
                validINQUIRE_RESULT_PRESENCE_STATUS = false;
            }

            return validINQUIRE_RESULT_PRESENCE_STATUS;
        }

        protected bool IsValidINQUIRE_RESULT_IM_LOG(string inquire_result_im_log)
        {
            bool validINQUIRE_RESULT_IM_LOG = true;
            if (inquire_result_im_log == null || (inquire_result_im_log.Length < 0 || inquire_result_im_log.Length > 0))
            {
                validINQUIRE_RESULT_IM_LOG = false;
            }

            return validINQUIRE_RESULT_IM_LOG;
        }

        /// <summary>
        /// The long-prefix validators for REG_STATUS, DND_STATUS and CFW_STATUS apply the same
        /// zero-length rule. Their parameter names are lower-cased copies of the property names.
        /// </summary>
        protected bool IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS(string timp014sfb_user_agentinquire_result_inquire_result_reg_status)
        {
            bool validTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS = true;
            if (timp014sfb_user_agentinquire_result_inquire_result_reg_status == null || (timp014sfb_user_agentinquire_result_inquire_result_reg_status.Length < 0 || timp014sfb_user_agentinquire_result_inquire_result_reg_status.Length > 0))
            {
                validTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS = false;
            }

            return validTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS;
        }

        protected bool IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS(string timp014sfb_user_agentinquire_result_inquire_result_dnd_status)
        {
            bool validTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS = true;
            if (timp014sfb_user_agentinquire_result_inquire_result_dnd_status == null || (timp014sfb_user_agentinquire_result_inquire_result_dnd_status.Length < 0 || timp014sfb_user_agentinquire_result_inquire_result_dnd_status.Length > 0))
            {
                validTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS = false;
            }
            return validTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS;
        }

        protected bool IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS(string timp014sfb_user_agentinquire_result_inquire_result_cfw_status)
        {
            bool validTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS = true;
            if (timp014sfb_user_agentinquire_result_inquire_result_cfw_status == null || (timp014sfb_user_agentinquire_result_inquire_result_cfw_status.Length < 0 || timp014sfb_user_agentinquire_result_inquire_result_cfw_status.Length > 0))
            {
                validTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS = false;
            }
            return validTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS;
        }

        protected bool IsValidINQUIRE_RESULT_CALL_LOG(string inquire_result_call_log)
        {
            bool validINQUIRE_RESULT_CALL_LOG = true;
            if (inquire_result_call_log == null || (inquire_result_call_log.Length < 0 || inquire_result_call_log.Length > 0))
            {
                validINQUIRE_RESULT_CALL_LOG = false;
            }
            return validINQUIRE_RESULT_CALL_LOG;
        }

        protected bool IsValidINQUIRE_RESULT_CALL_LOG_RECORD(string inquire_result_call_log_record)
        {
            bool validINQUIRE_RESULT_CALL_LOG_RECORD = true;
            if (inquire_result_call_log_record == null || (inquire_result_call_log_record.Length < 0 || inquire_result_call_log_record.Length > 0))
            {
                validINQUIRE_RESULT_CALL_LOG_RECORD = false;
            }
            return validINQUIRE_RESULT_CALL_LOG_RECORD;
        }

        protected bool IsValidINQUIRE_RESULT_ACTIVE_RINGTONE(string inquire_result_active_ringtone)
        {
            bool validINQUIRE_RESULT_ACTIVE_RINGTONE = true;
            if (inquire_result_active_ringtone == null || (inquire_result_active_ringtone.Length < 0 || inquire_result_active_ringtone.Length > 0))
            {
                validINQUIRE_RESULT_ACTIVE_RINGTONE = false;
            }
            return validINQUIRE_RESULT_ACTIVE_RINGTONE;
        }

        protected bool IsValidINQUIRE_RESULT_AUTO_ANSWER_MODE(string inquire_result_auto_answer_mode)
        {
            bool validINQUIRE_RESULT_AUTO_ANSWER_MODE = true;
            if (inquire_result_auto_answer_mode == null || (inquire_result_auto_answer_mode.Length < 0 || inquire_result_auto_answer_mode.Length > 0))
            {
                validINQUIRE_RESULT_AUTO_ANSWER_MODE = false;
            }
            return validINQUIRE_RESULT_AUTO_ANSWER_MODE;
        }

        protected bool IsValidINQUIRE_RESULT_CONTACT_PHOTO(string inquire_result_contact_photo)
        {
            bool validINQUIRE_RESULT_CONTACT_PHOTO = true;
            if (inquire_result_contact_photo == null || (inquire_result_contact_photo.Length < 0 || inquire_result_contact_photo.Length > 0))
            {
                validINQUIRE_RESULT_CONTACT_PHOTO = false;
            }
            return validINQUIRE_RESULT_CONTACT_PHOTO;
        }

        protected bool IsValidINQUIRE_RESULT_CURRENT_SESSIONS(string inquire_result_current_sessions)
        {
            bool validINQUIRE_RESULT_CURRENT_SESSIONS = true;
            if (inquire_result_current_sessions == null || (inquire_result_current_sessions.Length < 0 || inquire_result_current_sessions.Length > 0))
            {
                validINQUIRE_RESULT_CURRENT_SESSIONS = false;
            }
            return validINQUIRE_RESULT_CURRENT_SESSIONS;
        }

        protected bool IsValidINQUIRE_RESULT_SESSION_CALL_STATE(string inquire_result_session_call_state)
        {
            bool validINQUIRE_RESULT_SESSION_CALL_STATE = true;
            if (inquire_result_session_call_state == null || (inquire_result_session_call_state.Length < 0 || inquire_result_session_call_state.Length > 0))
            {
                validINQUIRE_RESULT_SESSION_CALL_STATE = false;
            }
            return validINQUIRE_RESULT_SESSION_CALL_STATE;
        }

        protected bool IsValidINQUIRE_RESULT_CONTACT_DISPLAY_NAME(string inquire_result_contact_display_name)
        {
            bool validINQUIRE_RESULT_CONTACT_DISPLAY_NAME = true;
            if (inquire_result_contact_display_name == null || (inquire_result_contact_display_name.Length < 0 || inquire_result_contact_display_name.Length > 0))
            {
                validINQUIRE_RESULT_CONTACT_DISPLAY_NAME = false;
            }
            return validINQUIRE_RESULT_CONTACT_DISPLAY_NAME;
        }

        /// <summary>
        /// The rule for the phone number list field is the same zero-length check, even though the
        /// name suggests a list. Any separator-joined text is rejected because it has length
        /// greater than 0.
        /// </summary>
        protected bool IsValidINQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST(string inquire_result_contact_phone_number_list               )
        {
            bool validINQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST = true;
            if (inquire_result_contact_phone_number_list == null || (inquire_result_contact_phone_number_list.Length < 0 || inquire_result_contact_phone_number_list.Length > 0))
            {
                validINQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST = false;
            }
            return validINQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST;
        }

        protected bool IsValidINQUIRE_RESULT_CONTACT_EMAIL(string inquire_result_contact_email)
        {
            bool validINQUIRE_RESULT_CONTACT_EMAIL = true;
            if (inquire_result_contact_email == null || (inquire_result_contact_email.Length < 0 || inquire_result_contact_email.Length > 0))
            {
                validINQUIRE_RESULT_CONTACT_EMAIL = false;
            }
            return validINQUIRE_RESULT_CONTACT_EMAIL;
        }

        protected bool IsValidINQUIRE_RESULT_CONTACT_LOCATION(string inquire_result_contact_location)
        {
            bool validINQUIRE_RESULT_CONTACT_LOCATION = true;
            if (inquire_result_contact_location == null || (inquire_result_contact_location.Length < 0 || inquire_result_contact_location.Length > 0))
            {
                validINQUIRE_RESULT_CONTACT_LOCATION = false;
            }
            return validINQUIRE_RESULT_CONTACT_LOCATION;
        }

        protected bool IsValidINQUIRE_RESULT_CONTACT_DEPARTMENT(string inquire_result_contact_department)
        {
            bool validINQUIRE_RESULT_CONTACT_DEPARTMENT = true;
            if (inquire_result_contact_department == null || (inquire_result_contact_department.Length < 0 || inquire_result_contact_department.Length > 0))
            {
                validINQUIRE_RESULT_CONTACT_DEPARTMENT = false;
            }
            return validINQUIRE_RESULT_CONTACT_DEPARTMENT;
        }

        protected bool IsValidINQUIRE_RESULT_CONTACT_TITLE(string inquire_result_contact_title)
        {
            bool validINQUIRE_RESULT_CONTACT_TITLE = true;
            if (inquire_result_contact_title == null || (inquire_result_contact_title.Length < 0 || inquire_result_contact_title.Length > 0))
            {
                validINQUIRE_RESULT_CONTACT_TITLE = false;
            }
            return validINQUIRE_RESULT_CONTACT_TITLE;
        }

        protected bool IsValidINQUIRE_RESULT_ACTIVE_SESSION_ID(string inquire_result_active_session_id              )
        {
            bool validINQUIRE_RESULT_ACTIVE_SESSION_ID = true;
            if (inquire_result_active_session_id == null || (inquire_result_active_session_id.Length < 0 || inquire_result_active_session_id.Length > 0))
            {
                validINQUIRE_RESULT_ACTIVE_SESSION_ID = false;
            }
            return validINQUIRE_RESULT_ACTIVE_SESSION_ID;
        }

        protected bool IsValidINQUIRE_RESULT_MEET_URL(string inquire_result_meet_url)
        {
            bool validINQUIRE_RESULT_MEET_URL = true;
            if (inquire_result_meet_url == null || (inquire_result_meet_url.Length < 0 || inquire_result_meet_url.Length > 0))
            {
                validINQUIRE_RESULT_MEET_URL = false;
            }
            return validINQUIRE_RESULT_MEET_URL;
        }

        protected bool IsValidINQUIRE_RESULT_SESSION_PARTICIPANTS(string inquire_result_session_participants)
        {
            bool validINQUIRE_RESULT_SESSION_PARTICIPANTS = true;
            if (inquire_result_session_participants == null || (inquire_result_session_participants.Length < 0 || inquire_result_session_participants.Length > 0))
            {
                validINQUIRE_RESULT_SESSION_PARTICIPANTS = false;
            }
            return validINQUIRE_RESULT_SESSION_PARTICIPANTS;
        }

        protected bool IsValidINQUIRE_RESULT_SESSION_INFO(string inquire_result_session_info)
        {
            bool validINQUIRE_RESULT_SESSION_INFO = true;
            if (inquire_result_session_info == null || (inquire_result_session_info.Length < 0 || inquire_result_session_info.Length > 0))
            {
                validINQUIRE_RESULT_SESSION_INFO = false;
            }
            return validINQUIRE_RESULT_SESSION_INFO;
        }

        protected bool IsValidINQUIRE_RESULT_SESSION_IM_STATE(string inquire_result_session_im_state)
        {
            bool validINQUIRE_RESULT_SESSION_IM_STATE = true;
            if (inquire_result_session_im_state == null || (inquire_result_session_im_state.Length < 0 || inquire_result_session_im_state.Length > 0))
            {
                validINQUIRE_RESULT_SESSION_IM_STATE = false;
            }
            return validINQUIRE_RESULT_SESSION_IM_STATE;
        }

        /// <summary>
        /// Accepts any uint up to and including 4294967040. 4294967041 and above return false. The
        /// ID setter clamps to the same bound before calling this, so a rejection can come only
        /// from a direct call, for example by a derived class, since the method is protected.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool validID = true;
            // This upper bound and the clamp in the ID setter have to stay equal. If they
            // differed, the setter could clamp to a value this check rejects, and the write would
            // then be dropped without notice.
            if (id < 0 || id > 4294967040)
            {
                validID = false;
            }
            else if (id % 1 != 0 && id != 4294967040)
            {
                validID = false;
            }

            return validID;
        }

        /// <summary>
        /// Lengths from 0 to 255 inclusive pass. An empty label and a 255-character label are
        /// valid, while a 256-character label or null is not. This is the only string validator in
        /// the class that allows non-empty text.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool validRmrLabel = true;
            if (rmrlabel == null || (rmrlabel.Length < 0 || rmrlabel.Length > 255))
            {
                validRmrLabel = false;
            }
            return validRmrLabel;
        }
        #endregion Internal Validation Help Functions

        #region Property changed events and logic
        /// <summary>
        /// The event is declared virtual, so a derived class may override its add and remove
        /// accessors. Handlers attach here and are invoked through OnPropertyChanged, which every
        /// accepted setter write calls.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached and _SendNotification
        /// is true. The sender is this instance, and the argument carries the property name exactly
        /// as the setter's literal spells it.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // _SendNotification starts true and, being private, can be changed only by this class.
            // While it is false, setters still validate and store values but send no events.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion Property changed events and logic

        #region External XML Fragement (used when integrating with fragments)
        /// <summary>Provide access to currently unsupported parts of XML defintion for a one specific instance of this XML fragment.</summary>
        /// <remarks>Provide access to currently unsupported parts of XML defintion for a one specific instance of this XML fragment.</remarks>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>Provide access to currently unsupported parts of XML defintion for a one specific instance of this XML fragment.</summary>
        /// <remarks>Provide access to currently unsupported parts of XML defintion for a one specific instance of this XML fragment.</remarks>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>Flag used to inhibit sending of PropertyChange events towards GUI when importing configuration.</summary>
        /// <remarks>Flag used to inhibit sending of PropertyChange events towards GUI when importing configuration.</remarks>
        private bool _SendNotification = true;
        #endregion External XML Fragement (used when integrating with fragments)
    }
}
