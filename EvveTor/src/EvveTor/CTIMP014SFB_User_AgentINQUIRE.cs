/*
 * Holds one record of thirty-six string fields plus a numeric ID and a label, all kept in one
 * private struct. Each field is exposed through a property whose setter stores a value only when
 * the matching IsValid method accepts it, and then raises PropertyChanged. Construction fills the
 * struct with empty strings and runs SetDefaultValues; the copy constructor then pushes another
 * instance's values through the same setters with SetValues. Static members give each field a
 * parameter number, a maximum size and a property ID. The GetEPA methods use the ID, those sizes
 * and the field values to build comma-separated config text, a length string and a concatenated
 * payload. Equals compares every struct field, while GetHashCode looks only at ID.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace EvveTor
{
    /// <summary>
    /// Implements INotifyPropertyChanged through the PropertyChanged event declared at the end of
    /// the class. Every one of the thirty-eight property setters raises it after it accepts and
    /// stores a value.
    /// </summary>
    public class CTIMP014SFB_User_AgentINQUIRE : INotifyPropertyChanged
    {
        /// <summary>
        /// To create a new copy of the data structure containing the fields,
        /// declare a private variable for this structure with a name that matches its datanode name.
        /// Initialize the fields of the structure with constructor.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014SFB_User_AgentINQUIRE
        {
            /// <summary>
            /// All thirty-six INQUIRE string fields start as null in a new struct. The constructor
            /// overwrites each with string.Empty, and every string validator rejects null, so the
            /// property setters can never put a null back.
            /// </summary>
            public string INQUIRE_CONTACT_SEARCH;
            public string INQUIRE_GROUPS;
            public string INQUIRE_GROUP_MEMBERS;
            public string INQUIRE_PRESENCE_STATUS;
            public string INQUIRE_IM_LOG;
            /// <summary>
            /// These three fields carry the class name as a prefix, unlike the rest. Their
            /// properties, static members and validators use the same prefixed names, so renaming
            /// one of them means renaming all of those members together.
            /// </summary>
            public string TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS;
            public string TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS;
            public string TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS;
            public string INQUIRE_CALL_LOG;
            public string INQUIRE_CALL_LOG_RECORD;
            public string INQUIRE_ACTIVE_RINGTONE;
            public string INQUIRE_AUTO_ANSWER_MODE;
            public string INQUIRE_CONTACT_PHOTO;
            public string INQUIRE_CURRENT_SESSIONS;
            public string INQUIRE_SESSION_CALL_STATE;
            public string INQUIRE_CONTACT_DISPLAY_NAME;
            public string INQUIRE_CONTACT_PHONE_NUMBER_LIST;
            public string INQUIRE_CONTACT_EMAIL;
            public string INQUIRE_CONTACT_LOCATION;
            public string INQUIRE_CONTACT_DEPARTMENT;
            public string INQUIRE_CONTACT_TITLE;
            public string INQUIRE_ACTIVE_SESSION_ID;
            public string INQUIRE_MEET_URL;
            public string INQUIRE_SESSION_PARTICIPANTS;
            public string INQUIRE_SESSION_INFO;
            public string INQUIRE_SESSION_IM_STATE;
            public string INQUIRE_CALENDAR_SCHEDULE;
            public string INQUIRE_CALENDAR_NOTIFICATION_RANGE;
            public string INQUIRE_MEETING_ATTENDEES;
            public string INQUIRE_MEETING_DESCRIPTION;
            public string INQUIRE_MEETING_LAUNCH_LINK;
            public string INQUIRE_MEETING_LOCATION;
            public string INQUIRE_MEETING_START_TIME;
            public string INQUIRE_MEETING_END_TIME;
            public string INQUIRE_MEETING_SUBJECT;
            public string INQUIRE_MEETING_ORGANIZER;
            /// <summary>
            /// The only numeric field. The constructor does not assign it, so it starts at the
            /// struct default of 0, the same value SetDefaultValues later writes through the ID
            /// setter.
            /// </summary>
            public uint ID;
            /// <summary>
            /// The one string field that may hold non-empty text: IsValidRmrLabel allows up to 255
            /// characters. It has parameter number 0 and is left out of both GetEPAPayloadLength
            /// and GetEPACommandPayload.
            /// </summary>
            public string RmrLabel;
        }

        /// <summary>
        /// A mutable struct held directly as a field. Statements such as
        /// _TIMP014SFB_User_AgentINQUIRE.ID = vID therefore change this instance's own data in
        /// place. If the struct were reached through a property instead, each write would land on a
        /// temporary copy and be lost.
        /// </summary>
        private STIMP014SFB_User_AgentINQUIRE _TIMP014SFB_User_AgentINQUIRE;

        /// <summary>
        /// Created empty for each instance. Equals, SetValues and the copy constructor all leave
        /// these lists out, so a copied instance starts with empty lists and two instances can be
        /// equal while these lists differ.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Starts true. While it is false, OnPropertyChanged raises nothing, although setters still
        /// store accepted values.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Builds an instance whose strings are all empty, whose ID is 0 and whose label is empty.
        /// A fresh instance therefore passes IsValid.
        /// </summary>
        public CTIMP014SFB_User_AgentINQUIRE()
        {
            // The struct fields are first written directly rather than through the properties.
            // This makes them non-null before the virtual SetDefaultValues runs, even if a derived
            // override skips some of them.
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_SEARCH = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUP_MEMBERS = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_PRESENCE_STATUS = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_IM_LOG = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG_RECORD = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_RINGTONE = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_AUTO_ANSWER_MODE = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHOTO = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CURRENT_SESSIONS = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_CALL_STATE = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DISPLAY_NAME = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHONE_NUMBER_LIST = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_EMAIL = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_LOCATION = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DEPARTMENT = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_TITLE = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_SESSION_ID = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEET_URL = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_PARTICIPANTS = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_INFO = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_IM_STATE = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_SCHEDULE = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_NOTIFICATION_RANGE = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ATTENDEES = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_DESCRIPTION = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LAUNCH_LINK = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LOCATION = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_START_TIME = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_END_TIME = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_SUBJECT = string.Empty;
            _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ORGANIZER = string.Empty;
            // ID is not set here because the struct already holds 0.
            _TIMP014SFB_User_AgentINQUIRE.RmrLabel = string.Empty;
            // This is a virtual call from a constructor, so a derived override runs before the
            // derived constructor's own body. No PropertyChanged handler can be attached yet, so
            // the setter calls raise no events here.
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the parameterless constructor first, then copies the source over those defaults.
        /// Passing null throws a NullReferenceException on the first property read inside
        /// SetValues.
        /// </summary>
        public CTIMP014SFB_User_AgentINQUIRE(CTIMP014SFB_User_AgentINQUIRE timp014sfb_user_agentinquire)
            : this()
        {
            // Each copied value goes through its setter and validator, so the copy holds only
            // values this class accepts.
            SetValues(timp014sfb_user_agentinquire);
        }

        ~CTIMP014SFB_User_AgentINQUIRE()
        {
        }

        /// <summary>
        /// Parameter 1, with property ID 1914, and the first value GetEPACommandPayload appends.
        /// The getter returns the struct field itself, without any check.
        /// </summary>
        public string INQUIRE_CONTACT_SEARCH
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_SEARCH;
            }
            set
            {
                string vINQUIRE_CONTACT_SEARCH = value;

                // The value is stored only if IsValidINQUIRE_CONTACT_SEARCH accepts it, which it
                // does for the empty string alone. For example, assigning "abc" or null leaves the
                // old value in place, raises no event and throws nothing.
                if (IsValidINQUIRE_CONTACT_SEARCH(vINQUIRE_CONTACT_SEARCH))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_SEARCH = vINQUIRE_CONTACT_SEARCH;
                    // Raised after the store even when the new value equals the old one, because
                    // no comparison is made first. A SetDefaultValues or SetValues call therefore
                    // raises it once for this field every time.
                    OnPropertyChanged("INQUIRE_CONTACT_SEARCH");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 2, property ID 1915. Its validator accepts only the empty string, so reading
        /// this property after any assignment returns "".
        /// </summary>
        public string INQUIRE_GROUPS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS;
            }
            set
            {
                // The incoming value is held in a local so that the same reference is validated
                // and then stored.
                string vINQUIRE_GROUPS = value;

                if (IsValidINQUIRE_GROUPS(vINQUIRE_GROUPS))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS = vINQUIRE_GROUPS;
                    OnPropertyChanged("INQUIRE_GROUPS");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 3, property ID 1916. SetValues copies it third, reading the source getter and
        /// writing through this setter.
        /// </summary>
        public string INQUIRE_GROUP_MEMBERS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUP_MEMBERS;
            }
            set
            {
                string vINQUIRE_GROUP_MEMBERS = value;

                if (IsValidINQUIRE_GROUP_MEMBERS(vINQUIRE_GROUP_MEMBERS))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUP_MEMBERS = vINQUIRE_GROUP_MEMBERS;
                    OnPropertyChanged("INQUIRE_GROUP_MEMBERS");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 4, property ID 1917. The setter has no else branch, so a rejected value is
        /// dropped without an exception. A caller that must know whether the value was stored has
        /// to read the property back.
        /// </summary>
        public string INQUIRE_PRESENCE_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_PRESENCE_STATUS;
            }
            set
            {
                string vINQUIRE_PRESENCE_STATUS = value;

                if (IsValidINQUIRE_PRESENCE_STATUS(vINQUIRE_PRESENCE_STATUS))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_PRESENCE_STATUS = vINQUIRE_PRESENCE_STATUS;
                    OnPropertyChanged("INQUIRE_PRESENCE_STATUS");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 5, property ID 1918, fifth in the payload. IsValidINQUIRE_IM_LOG refuses null
        /// before the store, and the constructor starts the field at string.Empty, so this getter
        /// does not return null.
        /// </summary>
        public string INQUIRE_IM_LOG
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_IM_LOG;
            }
            set
            {
                string vINQUIRE_IM_LOG = value;

                if (IsValidINQUIRE_IM_LOG(vINQUIRE_IM_LOG))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_IM_LOG = vINQUIRE_IM_LOG;
                    OnPropertyChanged("INQUIRE_IM_LOG");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 6, property ID 1919. The notification name below is the full prefixed property
        /// name, so a binding must use that exact text to receive updates.
        /// </summary>
        public string TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS;
            }
            set
            {
                string vTIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS = value;

                if (IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS(vTIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS))
                {
                    _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS = vTIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS;
                    OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 7, property ID 1920. Like the other prefixed fields, it has its own validator
        /// and static members that carry the same prefix.
        /// </summary>
        public string TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS;
            }
            set
            {
                string vTIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS = value;

                if (IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS(vTIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS))
                {
                    _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS = vTIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS;
                    OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 8, property ID 1921, the last of the three prefixed fields. Parameter 9
        /// returns to the unprefixed names.
        /// </summary>
        public string TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS;
            }
            set
            {
                string vTIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS = value;

                if (IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS(vTIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS))
                {
                    _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS = vTIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS;
                    OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 9, property ID 1922. When the validator accepts, the return inside the if
        /// block ends the setter after the event. When it rejects, control falls through to the end
        /// with no side effect.
        /// </summary>
        public string INQUIRE_CALL_LOG
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG;
            }
            set
            {
                string vINQUIRE_CALL_LOG = value;

                if (IsValidINQUIRE_CALL_LOG(vINQUIRE_CALL_LOG))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG = vINQUIRE_CALL_LOG;
                    OnPropertyChanged("INQUIRE_CALL_LOG");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 10, property ID 1923. Equals compares this field with string ==, so two
        /// instances match here only when both hold the same characters.
        /// </summary>
        public string INQUIRE_CALL_LOG_RECORD
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG_RECORD;
            }
            set
            {
                string vINQUIRE_CALL_LOG_RECORD = value;

                if (IsValidINQUIRE_CALL_LOG_RECORD(vINQUIRE_CALL_LOG_RECORD))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG_RECORD = vINQUIRE_CALL_LOG_RECORD;
                    OnPropertyChanged("INQUIRE_CALL_LOG_RECORD");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 11, property ID 1924. SetDefaultValues writes "" here, which its validator
        /// accepts, so a reset stores the value and notifies.
        /// </summary>
        public string INQUIRE_ACTIVE_RINGTONE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_RINGTONE;
            }
            set
            {
                string vINQUIRE_ACTIVE_RINGTONE = value;

                if (IsValidINQUIRE_ACTIVE_RINGTONE(vINQUIRE_ACTIVE_RINGTONE))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_RINGTONE = vINQUIRE_ACTIVE_RINGTONE;
                    OnPropertyChanged("INQUIRE_ACTIVE_RINGTONE");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 12, property ID 1925. It corresponds to case 12 in the GetEPAMacroString
        /// switch.
        /// </summary>
        public string INQUIRE_AUTO_ANSWER_MODE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_AUTO_ANSWER_MODE;
            }
            set
            {
                string vINQUIRE_AUTO_ANSWER_MODE = value;

                if (IsValidINQUIRE_AUTO_ANSWER_MODE(vINQUIRE_AUTO_ANSWER_MODE))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_AUTO_ANSWER_MODE = vINQUIRE_AUTO_ANSWER_MODE;
                    OnPropertyChanged("INQUIRE_AUTO_ANSWER_MODE");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 13, property ID 1926. Its MaxParameterSize returns 0, so it adds nothing to
        /// GetEPAPayloadLength whatever text it holds.
        /// </summary>
        public string INQUIRE_CONTACT_PHOTO
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHOTO;
            }
            set
            {
                string vINQUIRE_CONTACT_PHOTO = value;

                if (IsValidINQUIRE_CONTACT_PHOTO(vINQUIRE_CONTACT_PHOTO))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHOTO = vINQUIRE_CONTACT_PHOTO;
                    OnPropertyChanged("INQUIRE_CONTACT_PHOTO");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 14, property ID 1927. IsValid checks the stored value again with the same
        /// validator this setter calls.
        /// </summary>
        public string INQUIRE_CURRENT_SESSIONS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CURRENT_SESSIONS;
            }
            set
            {
                string vINQUIRE_CURRENT_SESSIONS = value;

                if (IsValidINQUIRE_CURRENT_SESSIONS(vINQUIRE_CURRENT_SESSIONS))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CURRENT_SESSIONS = vINQUIRE_CURRENT_SESSIONS;
                    OnPropertyChanged("INQUIRE_CURRENT_SESSIONS");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 15, property ID 1928. PropertyChanged is raised only after the struct holds
        /// the new value, so a handler that reads this property sees the updated text.
        /// </summary>
        public string INQUIRE_SESSION_CALL_STATE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_CALL_STATE;
            }
            set
            {
                string vINQUIRE_SESSION_CALL_STATE = value;

                if (IsValidINQUIRE_SESSION_CALL_STATE(vINQUIRE_SESSION_CALL_STATE))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_CALL_STATE = vINQUIRE_SESSION_CALL_STATE;
                    OnPropertyChanged("INQUIRE_SESSION_CALL_STATE");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 16, property ID 1929. The copy constructor fills it from the source through
        /// SetValues, after the defaults have been applied.
        /// </summary>
        public string INQUIRE_CONTACT_DISPLAY_NAME
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DISPLAY_NAME;
            }
            set
            {
                string vINQUIRE_CONTACT_DISPLAY_NAME = value;

                if (IsValidINQUIRE_CONTACT_DISPLAY_NAME(vINQUIRE_CONTACT_DISPLAY_NAME))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DISPLAY_NAME = vINQUIRE_CONTACT_DISPLAY_NAME;
                    OnPropertyChanged("INQUIRE_CONTACT_DISPLAY_NAME");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 17, property ID 1930. The value is kept as one string; nothing in the class
        /// splits or parses it.
        /// </summary>
        public string INQUIRE_CONTACT_PHONE_NUMBER_LIST
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHONE_NUMBER_LIST;
            }
            set
            {
                string vINQUIRE_CONTACT_PHONE_NUMBER_LIST = value;

                if (IsValidINQUIRE_CONTACT_PHONE_NUMBER_LIST(vINQUIRE_CONTACT_PHONE_NUMBER_LIST))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHONE_NUMBER_LIST = vINQUIRE_CONTACT_PHONE_NUMBER_LIST;
                    OnPropertyChanged("INQUIRE_CONTACT_PHONE_NUMBER_LIST");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 18, property ID 1931. No format check is made beyond its validator, which
        /// allows only empty text.
        /// </summary>
        public string INQUIRE_CONTACT_EMAIL
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_EMAIL;
            }
            set
            {
                string vINQUIRE_CONTACT_EMAIL = value;

                if (IsValidINQUIRE_CONTACT_EMAIL(vINQUIRE_CONTACT_EMAIL))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_EMAIL = vINQUIRE_CONTACT_EMAIL;
                    OnPropertyChanged("INQUIRE_CONTACT_EMAIL");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 19, property ID 1932. It is separate from INQUIRE_MEETING_LOCATION (parameter
        /// 32); the two share neither storage nor validator.
        /// </summary>
        public string INQUIRE_CONTACT_LOCATION
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_LOCATION;
            }
            set
            {
                string vINQUIRE_CONTACT_LOCATION = value;

                if (IsValidINQUIRE_CONTACT_LOCATION(vINQUIRE_CONTACT_LOCATION))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_LOCATION = vINQUIRE_CONTACT_LOCATION;
                    OnPropertyChanged("INQUIRE_CONTACT_LOCATION");
                    return;
                }
            }
        }
        /// <summary>
        /// Parameter 20, property ID 1933. IsValidINQUIRE_CONTACT_DEPARTMENT is protected and
        /// non-virtual, so a derived class can call it but cannot change the rule this setter
        /// applies.
        /// </summary>
        public string INQUIRE_CONTACT_DEPARTMENT
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DEPARTMENT;
            }
            set
            {
                string vINQUIRE_CONTACT_DEPARTMENT = value;

                if (IsValidINQUIRE_CONTACT_DEPARTMENT(vINQUIRE_CONTACT_DEPARTMENT))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DEPARTMENT = vINQUIRE_CONTACT_DEPARTMENT;
                    OnPropertyChanged("INQUIRE_CONTACT_DEPARTMENT");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 21, property ID 1934, the last of the contact-related parameters in the 16 to
        /// 21 run.
        /// </summary>
        public string INQUIRE_CONTACT_TITLE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_TITLE;
            }
            set
            {
                string vINQUIRE_CONTACT_TITLE = value;

                if (IsValidINQUIRE_CONTACT_TITLE(vINQUIRE_CONTACT_TITLE))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_TITLE = vINQUIRE_CONTACT_TITLE;
                    OnPropertyChanged("INQUIRE_CONTACT_TITLE");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 22, property ID 1935. This string is separate from the uint ID property, which
        /// alone feeds GetHashCode and the config strings.
        /// </summary>
        public string INQUIRE_ACTIVE_SESSION_ID
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_SESSION_ID;
            }
            set
            {
                string vINQUIRE_ACTIVE_SESSION_ID = value;

                if (IsValidINQUIRE_ACTIVE_SESSION_ID(vINQUIRE_ACTIVE_SESSION_ID))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_SESSION_ID = vINQUIRE_ACTIVE_SESSION_ID;
                    OnPropertyChanged("INQUIRE_ACTIVE_SESSION_ID");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 23, property ID 1936. The value is kept as a plain string; no URI parsing
        /// happens here.
        /// </summary>
        public string INQUIRE_MEET_URL
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEET_URL;
            }
            set
            {
                string vINQUIRE_MEET_URL = value;

                if (IsValidINQUIRE_MEET_URL(vINQUIRE_MEET_URL))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEET_URL = vINQUIRE_MEET_URL;
                    OnPropertyChanged("INQUIRE_MEET_URL");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 24, property ID 1937, twenty-fourth in the payload order and in the SetValues
        /// copy order.
        /// </summary>
        public string INQUIRE_SESSION_PARTICIPANTS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_PARTICIPANTS;
            }
            set
            {
                string vINQUIRE_SESSION_PARTICIPANTS = value;

                if (IsValidINQUIRE_SESSION_PARTICIPANTS(vINQUIRE_SESSION_PARTICIPANTS))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_PARTICIPANTS = vINQUIRE_SESSION_PARTICIPANTS;
                    OnPropertyChanged("INQUIRE_SESSION_PARTICIPANTS");
                    return;
                }
            }
        }
        /// <summary>
        /// Parameter 25, property ID 1938. A rejected assignment leaves the field and IsValid
        /// unchanged, because the setter never stores a value its validator refuses.
        /// </summary>
        public string INQUIRE_SESSION_INFO
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_INFO;
            }
            set
            {
                string vINQUIRE_SESSION_INFO = value;

                if (IsValidINQUIRE_SESSION_INFO(vINQUIRE_SESSION_INFO))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_INFO = vINQUIRE_SESSION_INFO;
                    OnPropertyChanged("INQUIRE_SESSION_INFO");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 26, property ID 1939. Like every setter here, it raises PropertyChanged only
        /// while _SendNotification is true and at least one handler is attached.
        /// </summary>
        public string INQUIRE_SESSION_IM_STATE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_IM_STATE;
            }
            set
            {
                string vINQUIRE_SESSION_IM_STATE = value;

                if (IsValidINQUIRE_SESSION_IM_STATE(vINQUIRE_SESSION_IM_STATE))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_IM_STATE = vINQUIRE_SESSION_IM_STATE;
                    OnPropertyChanged("INQUIRE_SESSION_IM_STATE");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 27, property ID 1940. The value is kept as text; no schedule structure is
        /// parsed.
        /// </summary>
        public string INQUIRE_CALENDAR_SCHEDULE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_SCHEDULE;
            }
            set
            {
                string vINQUIRE_CALENDAR_SCHEDULE = value;

                if (IsValidINQUIRE_CALENDAR_SCHEDULE(vINQUIRE_CALENDAR_SCHEDULE))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_SCHEDULE = vINQUIRE_CALENDAR_SCHEDULE;
                    OnPropertyChanged("INQUIRE_CALENDAR_SCHEDULE");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter 28, property ID 1941. The value is text, and no numeric range is parsed or
        /// enforced by this class.
        /// </summary>
        public string INQUIRE_CALENDAR_NOTIFICATION_RANGE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_NOTIFICATION_RANGE;
            }
            set
            {
                string vINQUIRE_CALENDAR_NOTIFICATION_RANGE = value;

                if (IsValidINQUIRE_CALENDAR_NOTIFICATION_RANGE(vINQUIRE_CALENDAR_NOTIFICATION_RANGE))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_NOTIFICATION_RANGE = vINQUIRE_CALENDAR_NOTIFICATION_RANGE;
                    OnPropertyChanged("INQUIRE_CALENDAR_NOTIFICATION_RANGE");
                    return;
                }
            }
        }
        /// <summary>
        /// Parameter 29, property ID 1942. The value is a single string regardless of how many
        /// attendees it may describe.
        /// </summary>
        public string INQUIRE_MEETING_ATTENDEES
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ATTENDEES;
            }
            set
            {
                string vINQUIRE_MEETING_ATTENDEES = value;

                if (IsValidINQUIRE_MEETING_ATTENDEES(vINQUIRE_MEETING_ATTENDEES))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ATTENDEES = vINQUIRE_MEETING_ATTENDEES;
                    OnPropertyChanged("INQUIRE_MEETING_ATTENDEES");
                    return;
                }
            }
        }
        /// <summary>
        /// Parameter 30, property ID 1943. It falls under case 30 of the GetEPAMacroString switch.
        /// </summary>
        public string INQUIRE_MEETING_DESCRIPTION
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_DESCRIPTION;
            }
            set
            {
                string vINQUIRE_MEETING_DESCRIPTION = value;

                if (IsValidINQUIRE_MEETING_DESCRIPTION(vINQUIRE_MEETING_DESCRIPTION))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_DESCRIPTION = vINQUIRE_MEETING_DESCRIPTION;
                    OnPropertyChanged("INQUIRE_MEETING_DESCRIPTION");
                    return;
                }
            }
        }
        /// <summary>
        /// Parameter 31, property ID 1944. Its validator is the same empty-only rule used by every
        /// INQUIRE field.
        /// </summary>
        public string INQUIRE_MEETING_LAUNCH_LINK
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LAUNCH_LINK;
            }
            set
            {
                string vINQUIRE_MEETING_LAUNCH_LINK = value;

                if (IsValidINQUIRE_MEETING_LAUNCH_LINK(vINQUIRE_MEETING_LAUNCH_LINK))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LAUNCH_LINK = vINQUIRE_MEETING_LAUNCH_LINK;
                    OnPropertyChanged("INQUIRE_MEETING_LAUNCH_LINK");
                    return;
                }
            }
        }
        /// <summary>
        /// Parameter 32, property ID 1945. Its storage is independent of INQUIRE_CONTACT_LOCATION.
        /// </summary>
        public string INQUIRE_MEETING_LOCATION
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LOCATION;
            }
            set
            {
                string vINQUIRE_MEETING_LOCATION = value;

                if (IsValidINQUIRE_MEETING_LOCATION(vINQUIRE_MEETING_LOCATION))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LOCATION = vINQUIRE_MEETING_LOCATION;
                    OnPropertyChanged("INQUIRE_MEETING_LOCATION");
                    return;
                }
            }
        }
        /// <summary>
        /// Parameter 33, property ID 1946. The value is held as text; no date parsing happens, and
        /// it is not compared with the end time.
        /// </summary>
        public string INQUIRE_MEETING_START_TIME
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_START_TIME;
            }
            set
            {
                string vINQUIRE_MEETING_START_TIME = value;

                if (IsValidINQUIRE_MEETING_START_TIME(vINQUIRE_MEETING_START_TIME))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_START_TIME = vINQUIRE_MEETING_START_TIME;
                    OnPropertyChanged("INQUIRE_MEETING_START_TIME");
                    return;
                }
            }
        }
        /// <summary>
        /// Parameter 34, property ID 1947. No check ties it to INQUIRE_MEETING_START_TIME; each is
        /// validated on its own.
        /// </summary>
        public string INQUIRE_MEETING_END_TIME
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_END_TIME;
            }
            set
            {
                string vINQUIRE_MEETING_END_TIME = value;

                if (IsValidINQUIRE_MEETING_END_TIME(vINQUIRE_MEETING_END_TIME))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_END_TIME = vINQUIRE_MEETING_END_TIME;
                    OnPropertyChanged("INQUIRE_MEETING_END_TIME");
                    return;
                }
            }
        }
        /// <summary>
        /// Parameter 35, property ID 1948, thirty-fifth in the payload.
        /// </summary>
        public string INQUIRE_MEETING_SUBJECT
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_SUBJECT;
            }
            set
            {
                string vINQUIRE_MEETING_SUBJECT = value;

                if (IsValidINQUIRE_MEETING_SUBJECT(vINQUIRE_MEETING_SUBJECT))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_SUBJECT = vINQUIRE_MEETING_SUBJECT;
                    OnPropertyChanged("INQUIRE_MEETING_SUBJECT");
                    return;
                }
            }
        }
        /// <summary>
        /// Parameter 36, property ID 1949. It is the highest number the GetEPAMacroString switch
        /// handles and the last value GetEPACommandPayload appends. ID and RmrLabel follow it in
        /// the struct but not in the payload.
        /// </summary>
        public string INQUIRE_MEETING_ORGANIZER
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ORGANIZER;
            }
            set
            {
                string vINQUIRE_MEETING_ORGANIZER = value;

                if (IsValidINQUIRE_MEETING_ORGANIZER(vINQUIRE_MEETING_ORGANIZER))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ORGANIZER = vINQUIRE_MEETING_ORGANIZER;
                    OnPropertyChanged("INQUIRE_MEETING_ORGANIZER");
                    return;
                }
            }
        }

        /// <summary>
        /// Backs both GetHashCode and the config strings. Unlike the string properties, it clamps
        /// out-of-range input instead of rejecting it.
        /// </summary>
        public uint ID
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.ID;
            }
            set
            {
                // The value is clamped first, so uint.MaxValue (4294967295) is stored as
                // 4294967040 rather than refused. IsValidID then accepts anything from 0 to
                // 4294967040, so every assignment to ID is stored and notified.
                uint vID = value;

                // Check for surpassing maximum
                if (vID > 4294967040)
                {
                    vID = 4294967040;
                }
                // Check for surpassing minimum
                if (vID < 0)
                {
                    vID = 0;
                }
                // After the clamp this check passes every value. It remains the same test IsValid
                // applies to the stored ID.
                if (IsValidID(vID))
                {
                    _TIMP014SFB_User_AgentINQUIRE.ID = vID;
                    OnPropertyChanged("ID");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter number 0, property ID 65538. Any string from empty up to 255 characters is
        /// accepted, while null and longer strings are dropped.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.RmrLabel;
            }
            set
            {
                string vRmrLabel = value;

                // For example, a 255-character label is stored, but a 256-character one leaves the
                // previous label in place and raises no event.
                if (IsValidRmrLabel(vRmrLabel))
                {
                    _TIMP014SFB_User_AgentINQUIRE.RmrLabel = vRmrLabel;
                    OnPropertyChanged("RmrLabel");
                    return;
                }
            }
        }

        /// <summary>
        /// Parameter numbers run from 1 to 36 in the same order as the struct fields, the payload
        /// and the macro switch cases. Keep all four in step when a field is added or moved.
        /// </summary>
        static public uint INQUIRE_CONTACT_SEARCH_ParameterNumber { get { return 1; } }
        /// <summary>
        /// Every MaxParameterSize in this block returns 0, so GetEPAPayloadLength, which sums them,
        /// reports "0".
        /// </summary>
        static public uint INQUIRE_CONTACT_SEARCH_MaxParameterSize { get { return 0; } }
        /// <summary>
        /// Property IDs run consecutively from 1914 for parameter 1 to 1949 for parameter 36.
        /// </summary>
        static public uint INQUIRE_CONTACT_SEARCH_PropertyID { get { return 1914; } }
        static public uint INQUIRE_GROUPS_ParameterNumber { get { return 2; } }
        static public uint INQUIRE_GROUPS_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_GROUPS_PropertyID { get { return 1915; } }
        static public uint INQUIRE_GROUP_MEMBERS_ParameterNumber { get { return 3; } }
        static public uint INQUIRE_GROUP_MEMBERS_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_GROUP_MEMBERS_PropertyID { get { return 1916; } }
        static public uint INQUIRE_PRESENCE_STATUS_ParameterNumber { get { return 4; } }
        static public uint INQUIRE_PRESENCE_STATUS_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_PRESENCE_STATUS_PropertyID { get { return 1917; } }
        static public uint INQUIRE_IM_LOG_ParameterNumber { get { return 5; } }
        static public uint INQUIRE_IM_LOG_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_IM_LOG_PropertyID { get { return 1918; } }
        /// <summary>
        /// Parameters 6 to 8 belong to the three prefixed fields, and their static members carry
        /// the prefix too.
        /// </summary>
        static public uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS_ParameterNumber { get { return 6; } }
        static public uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS_MaxParameterSize { get { return 0; } }
        static public uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS_PropertyID { get { return 1919; } }
        static public uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS_ParameterNumber { get { return 7; } }
        static public uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS_MaxParameterSize { get { return 0; } }
        static public uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS_PropertyID { get { return 1920; } }
        static public uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS_ParameterNumber { get { return 8; } }
        static public uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS_MaxParameterSize { get { return 0; } }
        static public uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS_PropertyID { get { return 1921; } }
        static public uint INQUIRE_CALL_LOG_ParameterNumber { get { return 9; } }
        static public uint INQUIRE_CALL_LOG_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CALL_LOG_PropertyID { get { return 1922; } }
        static public uint INQUIRE_CALL_LOG_RECORD_ParameterNumber { get { return 10; } }
        static public uint INQUIRE_CALL_LOG_RECORD_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CALL_LOG_RECORD_PropertyID { get { return 1923; } }
        static public uint INQUIRE_ACTIVE_RINGTONE_ParameterNumber { get { return 11; } }
        static public uint INQUIRE_ACTIVE_RINGTONE_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_ACTIVE_RINGTONE_PropertyID { get { return 1924; } }
        static public uint INQUIRE_AUTO_ANSWER_MODE_ParameterNumber { get { return 12; } }
        static public uint INQUIRE_AUTO_ANSWER_MODE_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_AUTO_ANSWER_MODE_PropertyID { get { return 1925; } }
        static public uint INQUIRE_CONTACT_PHOTO_ParameterNumber { get { return 13; } }
        static public uint INQUIRE_CONTACT_PHOTO_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CONTACT_PHOTO_PropertyID { get { return 1926; } }
        static public uint INQUIRE_CURRENT_SESSIONS_ParameterNumber { get { return 14; } }
        static public uint INQUIRE_CURRENT_SESSIONS_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CURRENT_SESSIONS_PropertyID { get { return 1927; } }
        static public uint INQUIRE_SESSION_CALL_STATE_ParameterNumber { get { return 15; } }
        static public uint INQUIRE_SESSION_CALL_STATE_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_SESSION_CALL_STATE_PropertyID { get { return 1928; } }
        static public uint INQUIRE_CONTACT_DISPLAY_NAME_ParameterNumber { get { return 16; } }
        static public uint INQUIRE_CONTACT_DISPLAY_NAME_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CONTACT_DISPLAY_NAME_PropertyID { get { return 1929; } }
        static public uint INQUIRE_CONTACT_PHONE_NUMBER_LIST_ParameterNumber { get { return 17; } }
        static public uint INQUIRE_CONTACT_PHONE_NUMBER_LIST_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CONTACT_PHONE_NUMBER_LIST_PropertyID { get { return 1930; } }
        static public uint INQUIRE_CONTACT_EMAIL_ParameterNumber { get { return 18; } }
        static public uint INQUIRE_CONTACT_EMAIL_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CONTACT_EMAIL_PropertyID { get { return 1931; } }
        static public uint INQUIRE_CONTACT_LOCATION_ParameterNumber { get { return 19; } }
        static public uint INQUIRE_CONTACT_LOCATION_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CONTACT_LOCATION_PropertyID { get { return 1932; } }
        static public uint INQUIRE_CONTACT_DEPARTMENT_ParameterNumber { get { return 20; } }
        static public uint INQUIRE_CONTACT_DEPARTMENT_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CONTACT_DEPARTMENT_PropertyID { get { return 1933; } }
        static public uint INQUIRE_CONTACT_TITLE_ParameterNumber { get { return 21; } }
        static public uint INQUIRE_CONTACT_TITLE_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CONTACT_TITLE_PropertyID { get { return 1934; } }
        static public uint INQUIRE_ACTIVE_SESSION_ID_ParameterNumber { get { return 22; } }
        static public uint INQUIRE_ACTIVE_SESSION_ID_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_ACTIVE_SESSION_ID_PropertyID { get { return 1935; } }
        static public uint INQUIRE_MEET_URL_ParameterNumber { get { return 23; } }
        static public uint INQUIRE_MEET_URL_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_MEET_URL_PropertyID { get { return 1936; } }
        static public uint INQUIRE_SESSION_PARTICIPANTS_ParameterNumber { get { return 24; } }
        static public uint INQUIRE_SESSION_PARTICIPANTS_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_SESSION_PARTICIPANTS_PropertyID { get { return 1937; } }
        static public uint INQUIRE_SESSION_INFO_ParameterNumber { get { return 25; } }
        static public uint INQUIRE_SESSION_INFO_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_SESSION_INFO_PropertyID { get { return 1938; } }
        static public uint INQUIRE_SESSION_IM_STATE_ParameterNumber { get { return 26; } }
        static public uint INQUIRE_SESSION_IM_STATE_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_SESSION_IM_STATE_PropertyID { get { return 1939; } }
        static public uint INQUIRE_CALENDAR_SCHEDULE_ParameterNumber { get { return 27; } }
        static public uint INQUIRE_CALENDAR_SCHEDULE_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CALENDAR_SCHEDULE_PropertyID { get { return 1940; } }
        static public uint INQUIRE_CALENDAR_NOTIFICATION_RANGE_ParameterNumber { get { return 28; } }
        static public uint INQUIRE_CALENDAR_NOTIFICATION_RANGE_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_CALENDAR_NOTIFICATION_RANGE_PropertyID { get { return 1941; } }
        static public uint INQUIRE_MEETING_ATTENDEES_ParameterNumber { get { return 29; } }
        static public uint INQUIRE_MEETING_ATTENDEES_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_MEETING_ATTENDEES_PropertyID { get { return 1942; } }
        static public uint INQUIRE_MEETING_DESCRIPTION_ParameterNumber { get { return 30; } }
        static public uint INQUIRE_MEETING_DESCRIPTION_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_MEETING_DESCRIPTION_PropertyID { get { return 1943; } }
        static public uint INQUIRE_MEETING_LAUNCH_LINK_ParameterNumber { get { return 31; } }
        static public uint INQUIRE_MEETING_LAUNCH_LINK_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_MEETING_LAUNCH_LINK_PropertyID { get { return 1944; } }
        static public uint INQUIRE_MEETING_LOCATION_ParameterNumber { get { return 32; } }
        static public uint INQUIRE_MEETING_LOCATION_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_MEETING_LOCATION_PropertyID { get { return 1945; } }
        static public uint INQUIRE_MEETING_START_TIME_ParameterNumber { get { return 33; } }
        static public uint INQUIRE_MEETING_START_TIME_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_MEETING_START_TIME_PropertyID { get { return 1946; } }
        static public uint INQUIRE_MEETING_END_TIME_ParameterNumber { get { return 34; } }
        static public uint INQUIRE_MEETING_END_TIME_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_MEETING_END_TIME_PropertyID { get { return 1947; } }
        static public uint INQUIRE_MEETING_SUBJECT_ParameterNumber { get { return 35; } }
        static public uint INQUIRE_MEETING_SUBJECT_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_MEETING_SUBJECT_PropertyID { get { return 1948; } }
        static public uint INQUIRE_MEETING_ORGANIZER_ParameterNumber { get { return 36; } }
        static public uint INQUIRE_MEETING_ORGANIZER_MaxParameterSize { get { return 0; } }
        static public uint INQUIRE_MEETING_ORGANIZER_PropertyID { get { return 1949; } }
        /// <summary>
        /// ID and RmrLabel both report parameter number 0. Passed to GetEPAMacroString, that number
        /// takes the default branch.
        /// </summary>
        static public uint ID_ParameterNumber { get { return 0; } }
        static public uint ID_MaxParameterSize { get { return 0; } }
        /// <summary>
        /// The property IDs of ID and RmrLabel lie outside the 1914 to 1949 run used by the INQUIRE
        /// fields.
        /// </summary>
        static public uint ID_PropertyID { get { return 4969; } }
        static public uint RmrLabel_ParameterNumber { get { return 0; } }
        static public uint RmrLabel_MaxParameterSize { get { return 0; } }
        /// <summary>
        /// RmrLabel_MaxParameterSize is not part of the GetEPAPayloadLength sum, while
        /// ID_MaxParameterSize is.
        /// </summary>
        static public uint RmrLabel_PropertyID { get { return 65538; } }

        /// <summary>
        /// Function to set data node and all field values to default
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // The values are assigned through the properties rather than the struct. Each one
            // therefore passes its validator and raises PropertyChanged, so resetting an instance
            // that has handlers attached fires thirty-eight notifications in this order.
            INQUIRE_CONTACT_SEARCH = "";
            INQUIRE_GROUPS = "";
            INQUIRE_GROUP_MEMBERS = "";
            INQUIRE_PRESENCE_STATUS = "";
            INQUIRE_IM_LOG = "";
            TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS = "";
            TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS = "";
            TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS = "";
            INQUIRE_CALL_LOG = "";
            INQUIRE_CALL_LOG_RECORD = "";
            INQUIRE_ACTIVE_RINGTONE = "";
            INQUIRE_AUTO_ANSWER_MODE = "";
            INQUIRE_CONTACT_PHOTO = "";
            INQUIRE_CURRENT_SESSIONS = "";
            INQUIRE_SESSION_CALL_STATE = "";
            INQUIRE_CONTACT_DISPLAY_NAME = "";
            INQUIRE_CONTACT_PHONE_NUMBER_LIST = "";
            INQUIRE_CONTACT_EMAIL = "";
            INQUIRE_CONTACT_LOCATION = "";
            INQUIRE_CONTACT_DEPARTMENT = "";
            INQUIRE_CONTACT_TITLE = "";
            INQUIRE_ACTIVE_SESSION_ID = "";
            INQUIRE_MEET_URL = "";
            INQUIRE_SESSION_PARTICIPANTS = "";
            INQUIRE_SESSION_INFO = "";
            INQUIRE_SESSION_IM_STATE = "";
            INQUIRE_CALENDAR_SCHEDULE = "";
            INQUIRE_CALENDAR_NOTIFICATION_RANGE = "";
            INQUIRE_MEETING_ATTENDEES = "";
            INQUIRE_MEETING_DESCRIPTION = "";
            INQUIRE_MEETING_LAUNCH_LINK = "";
            INQUIRE_MEETING_LOCATION = "";
            INQUIRE_MEETING_START_TIME = "";
            INQUIRE_MEETING_END_TIME = "";
            INQUIRE_MEETING_SUBJECT = "";
            INQUIRE_MEETING_ORGANIZER = "";
            // 0 is below the clamp limit and passes IsValidID, so ID is stored as 0.
            ID = 0;
            // An empty label is within the 0 to 255 length range, so it is stored.
            RmrLabel = "";
        }

        /// <summary>
        /// To copy the values of another data node to this data node
        /// </summary>
        /// <param name="timp014sfb_user_agentinquire"></param>
        public void SetValues(CTIMP014SFB_User_AgentINQUIRE timp014sfb_user_agentinquire)
        {
            // Copies field by field from the source getters into this object's setters, so each
            // value is validated again on arrival. A null argument throws on this first read,
            // leaving nothing copied.
            INQUIRE_CONTACT_SEARCH = timp014sfb_user_agentinquire.INQUIRE_CONTACT_SEARCH;
            INQUIRE_GROUPS = timp014sfb_user_agentinquire.INQUIRE_GROUPS;
            INQUIRE_GROUP_MEMBERS = timp014sfb_user_agentinquire.INQUIRE_GROUP_MEMBERS;
            INQUIRE_PRESENCE_STATUS = timp014sfb_user_agentinquire.INQUIRE_PRESENCE_STATUS;
            INQUIRE_IM_LOG = timp014sfb_user_agentinquire.INQUIRE_IM_LOG;
            TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS = timp014sfb_user_agentinquire.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS;
            TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS = timp014sfb_user_agentinquire.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS;
            TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS = timp014sfb_user_agentinquire.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS;
            INQUIRE_CALL_LOG = timp014sfb_user_agentinquire.INQUIRE_CALL_LOG;
            INQUIRE_CALL_LOG_RECORD = timp014sfb_user_agentinquire.INQUIRE_CALL_LOG_RECORD;
            INQUIRE_ACTIVE_RINGTONE = timp014sfb_user_agentinquire.INQUIRE_ACTIVE_RINGTONE;
            INQUIRE_AUTO_ANSWER_MODE = timp014sfb_user_agentinquire.INQUIRE_AUTO_ANSWER_MODE;
            INQUIRE_CONTACT_PHOTO = timp014sfb_user_agentinquire.INQUIRE_CONTACT_PHOTO;
            INQUIRE_CURRENT_SESSIONS = timp014sfb_user_agentinquire.INQUIRE_CURRENT_SESSIONS;
            INQUIRE_SESSION_CALL_STATE = timp014sfb_user_agentinquire.INQUIRE_SESSION_CALL_STATE;
            INQUIRE_CONTACT_DISPLAY_NAME = timp014sfb_user_agentinquire.INQUIRE_CONTACT_DISPLAY_NAME;
            INQUIRE_CONTACT_PHONE_NUMBER_LIST = timp014sfb_user_agentinquire.INQUIRE_CONTACT_PHONE_NUMBER_LIST;
            INQUIRE_CONTACT_EMAIL = timp014sfb_user_agentinquire.INQUIRE_CONTACT_EMAIL;
            INQUIRE_CONTACT_LOCATION = timp014sfb_user_agentinquire.INQUIRE_CONTACT_LOCATION;
            INQUIRE_CONTACT_DEPARTMENT = timp014sfb_user_agentinquire.INQUIRE_CONTACT_DEPARTMENT;
            INQUIRE_CONTACT_TITLE = timp014sfb_user_agentinquire.INQUIRE_CONTACT_TITLE;
            INQUIRE_ACTIVE_SESSION_ID = timp014sfb_user_agentinquire.INQUIRE_ACTIVE_SESSION_ID;
            INQUIRE_MEET_URL = timp014sfb_user_agentinquire.INQUIRE_MEET_URL;
            INQUIRE_SESSION_PARTICIPANTS = timp014sfb_user_agentinquire.INQUIRE_SESSION_PARTICIPANTS;
            INQUIRE_SESSION_INFO = timp014sfb_user_agentinquire.INQUIRE_SESSION_INFO;
            INQUIRE_SESSION_IM_STATE = timp014sfb_user_agentinquire.INQUIRE_SESSION_IM_STATE;
            INQUIRE_CALENDAR_SCHEDULE = timp014sfb_user_agentinquire.INQUIRE_CALENDAR_SCHEDULE;
            INQUIRE_CALENDAR_NOTIFICATION_RANGE = timp014sfb_user_agentinquire.INQUIRE_CALENDAR_NOTIFICATION_RANGE;
            INQUIRE_MEETING_ATTENDEES = timp014sfb_user_agentinquire.INQUIRE_MEETING_ATTENDEES;
            INQUIRE_MEETING_DESCRIPTION = timp014sfb_user_agentinquire.INQUIRE_MEETING_DESCRIPTION;
            INQUIRE_MEETING_LAUNCH_LINK = timp014sfb_user_agentinquire.INQUIRE_MEETING_LAUNCH_LINK;
            INQUIRE_MEETING_LOCATION = timp014sfb_user_agentinquire.INQUIRE_MEETING_LOCATION;
            INQUIRE_MEETING_START_TIME = timp014sfb_user_agentinquire.INQUIRE_MEETING_START_TIME;
            INQUIRE_MEETING_END_TIME = timp014sfb_user_agentinquire.INQUIRE_MEETING_END_TIME;
            INQUIRE_MEETING_SUBJECT = timp014sfb_user_agentinquire.INQUIRE_MEETING_SUBJECT;
            INQUIRE_MEETING_ORGANIZER = timp014sfb_user_agentinquire.INQUIRE_MEETING_ORGANIZER;
            // ID passes through the clamp in its setter. A value read from another instance is
            // already within range, so it is copied unchanged.
            ID = timp014sfb_user_agentinquire.ID;
            // The label copies last. Any handler attached to this instance sees one event per
            // property, in this order.
            RmrLabel = timp014sfb_user_agentinquire.RmrLabel;
        }

        /// <summary>
        /// Compares the struct fields directly with string ==, which compares by value and
        /// character by character, plus the uint ID. The _UnknownNodes and _UnknownAttributes lists
        /// take no part.
        /// </summary>
        public override bool Equals(object other)
        {
            // A null argument, or an object of another type, fails the is test and returns false.
            // An instance of a derived class passes and is compared on these fields alone.
            if (!(other is CTIMP014SFB_User_AgentINQUIRE))
                return false;
            // Check all fields for equality
            return this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_SEARCH == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_SEARCH &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUP_MEMBERS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUP_MEMBERS &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_PRESENCE_STATUS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_PRESENCE_STATUS &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_IM_LOG == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_IM_LOG &&
             this._TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS &&
             this._TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS &&
             this._TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG_RECORD == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG_RECORD &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_RINGTONE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_RINGTONE &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_AUTO_ANSWER_MODE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_AUTO_ANSWER_MODE &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHOTO == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHOTO &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CURRENT_SESSIONS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CURRENT_SESSIONS &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_CALL_STATE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_CALL_STATE &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DISPLAY_NAME == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DISPLAY_NAME &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHONE_NUMBER_LIST == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHONE_NUMBER_LIST &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_EMAIL == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_EMAIL &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_LOCATION == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_LOCATION &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DEPARTMENT == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DEPARTMENT &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_TITLE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_TITLE &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_SESSION_ID == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_SESSION_ID &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEET_URL == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEET_URL &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_PARTICIPANTS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_PARTICIPANTS &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_INFO == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_INFO &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_IM_STATE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_IM_STATE &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_SCHEDULE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_SCHEDULE &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_NOTIFICATION_RANGE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_NOTIFICATION_RANGE &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ATTENDEES == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ATTENDEES &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_DESCRIPTION == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_DESCRIPTION &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LAUNCH_LINK == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LAUNCH_LINK &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LOCATION == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LOCATION &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_START_TIME == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_START_TIME &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_END_TIME == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_END_TIME &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_SUBJECT == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_SUBJECT &&
             this._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ORGANIZER == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ORGANIZER &&
             this._TIMP014SFB_User_AgentINQUIRE.ID == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.ID &&
             this._TIMP014SFB_User_AgentINQUIRE.RmrLabel == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.RmrLabel;
        }

        /// <summary>
        /// Uses only ID, which is consistent with Equals because equal instances share their ID.
        /// Instances that differ elsewhere but share an ID hash alike, and changing ID on an
        /// instance held as a dictionary key or set member changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// To check if all of the fields are set and have a valid value
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {
            // The validator results are combined with AND, so the method returns true only when
            // every field passes its validator. A freshly built instance returns true, because
            // its empty strings, ID 0 and empty label all pass.
            return IsValidINQUIRE_CONTACT_SEARCH(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_SEARCH) &&
             IsValidINQUIRE_GROUPS(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS) &&
             IsValidINQUIRE_GROUP_MEMBERS(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUP_MEMBERS) &&
             IsValidINQUIRE_PRESENCE_STATUS(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_PRESENCE_STATUS) &&
             IsValidINQUIRE_IM_LOG(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_IM_LOG) &&
             IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS(_TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS) &&
             IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS(_TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS) &&
             IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS(_TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS) &&
             IsValidINQUIRE_CALL_LOG(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG) &&
             IsValidINQUIRE_CALL_LOG_RECORD(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG_RECORD) &&
             IsValidINQUIRE_ACTIVE_RINGTONE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_RINGTONE) &&
             IsValidINQUIRE_AUTO_ANSWER_MODE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_AUTO_ANSWER_MODE) &&
             IsValidINQUIRE_CONTACT_PHOTO(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHOTO) &&
             IsValidINQUIRE_CURRENT_SESSIONS(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CURRENT_SESSIONS) &&
             IsValidINQUIRE_SESSION_CALL_STATE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_CALL_STATE) &&
             IsValidINQUIRE_CONTACT_DISPLAY_NAME(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DISPLAY_NAME) &&
             IsValidINQUIRE_CONTACT_PHONE_NUMBER_LIST(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHONE_NUMBER_LIST) &&
             IsValidINQUIRE_CONTACT_EMAIL(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_EMAIL) &&
             IsValidINQUIRE_CONTACT_LOCATION(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_LOCATION) &&
             IsValidINQUIRE_CONTACT_DEPARTMENT(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DEPARTMENT) &&
             IsValidINQUIRE_CONTACT_TITLE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_TITLE) &&
             IsValidINQUIRE_ACTIVE_SESSION_ID(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_SESSION_ID) &&
             IsValidINQUIRE_MEET_URL(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEET_URL) &&
             IsValidINQUIRE_SESSION_PARTICIPANTS(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_PARTICIPANTS) &&
             IsValidINQUIRE_SESSION_INFO(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_INFO) &&
             IsValidINQUIRE_SESSION_IM_STATE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_IM_STATE) &&
             IsValidINQUIRE_CALENDAR_SCHEDULE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_SCHEDULE) &&
             IsValidINQUIRE_CALENDAR_NOTIFICATION_RANGE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALENDAR_NOTIFICATION_RANGE) &&
             IsValidINQUIRE_MEETING_ATTENDEES(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ATTENDEES) &&
             IsValidINQUIRE_MEETING_DESCRIPTION(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_DESCRIPTION) &&
             IsValidINQUIRE_MEETING_LAUNCH_LINK(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LAUNCH_LINK) &&
             IsValidINQUIRE_MEETING_LOCATION(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_LOCATION) &&
             IsValidINQUIRE_MEETING_START_TIME(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_START_TIME) &&
             IsValidINQUIRE_MEETING_END_TIME(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_END_TIME) &&
             IsValidINQUIRE_MEETING_SUBJECT(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_SUBJECT) &&
             IsValidINQUIRE_MEETING_ORGANIZER(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEETING_ORGANIZER) &&
             IsValidID(_TIMP014SFB_User_AgentINQUIRE.ID) &&
             IsValidRmrLabel(_TIMP014SFB_User_AgentINQUIRE.RmrLabel);
        }

        /// <summary>
        /// Builds a prefix from a fixed leading number and the ID, then hands it to the
        /// two-argument overload.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // (ushort)(2) formats as "2". This part is constant and does not depend on any field.
            string configBeginning = string.Format("{0}", (ushort)(2));
            // The ID is wrapped in commas, so ID 7 gives ",7," and a combined prefix of "2,7,".
            string idString = string.Format(",{0},", ID);
            configBeginning += idString;
            // In this class the two-argument overload has an empty body, so configString comes
            // back as the caller passed it unless a derived class overrides that overload.
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Virtual, with no body here. It receives the prefix built by the one-argument overload
        /// above.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        /// <summary>
        /// Replaces whatever configString held with the fixed leading number and the ID.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0}", (ushort)(2));
            // For ID 7 this yields "2,7", with no trailing comma, unlike the "2,7," prefix
            // GetEPAConfigString builds.
            configString = string.Format("{0},{1}",configString, ID);
        }

        /// <summary>
        /// Assembles prefix, sub-block number and, for sub-block 2, a parameter number in a local
        /// string.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // The caller's string is cleared first, so any text it held is discarded whichever
            // branch follows.
            macrostring = string.Empty;

            // The prefix is used as given; a null prefix formats as an empty string.
            string messageClassIDString = string.Format("{0}", prefix);
            string subBlockNumberString = string.Format(",{0}", subBlockNumber);
            string datanodeString;

            // Local accumulator. It is a separate variable from the ref parameter macrostring,
            // whose name differs from it only in letter case.
            string macroString = messageClassIDString + subBlockNumberString;

            // Only sub-block 2 gets a parameter part. With prefix "M" and sub-block 1, the local
            // text stays "M,1".
            if (subBlockNumber == 2)
            {
                datanodeString = string.Format(",{0}", parameterNumber);
                macroString += datanodeString;

                // Cases 1 to 36 match the INQUIRE fields' parameter numbers, and each appends a
                // trailing comma. With prefix "M", sub-block 2 and parameter 5, the local text
                // becomes "M,2,5,".
                switch (parameterNumber)
                {
                    case 1:
                        macroString += ",";
                        break;
                    case 2:
                        macroString += ",";
                        break;
                    case 3:
                        macroString += ",";
                        break;
                    case 4:
                        macroString += ",";
                        break;
                    case 5:
                        macroString += ",";
                        break;
                    case 6:
                        macroString += ",";
                        break;
                    case 7:
                        macroString += ",";
                        break;
                    case 8:
                        macroString += ",";
                        break;
                    case 9:
                        macroString += ",";
                        break;
                    case 10:
                        macroString += ",";
                        break;
                    case 11:
                        macroString += ",";
                        break;
                    case 12:
                        macroString += ",";
                        break;
                    case 13:
                        macroString += ",";
                        break;
                    case 14:
                        macroString += ",";
                        break;
                    case 15:
                        macroString += ",";
                        break;
                    case 16:
                        macroString += ",";
                        break;
                    case 17:
                        macroString += ",";
                        break;
                    case 18:
                        macroString += ",";
                        break;
                    case 19:
                        macroString += ",";
                        break;
                    case 20:
                        macroString += ",";
                        break;
                    case 21:
                        macroString += ",";
                        break;
                    case 22:
                        macroString += ",";
                        break;
                    case 23:
                        macroString += ",";
                        break;
                    case 24:
                        macroString += ",";
                        break;
                    case 25:
                        macroString += ",";
                        break;
                    case 26:
                        macroString += ",";
                        break;
                    case 27:
                        macroString += ",";
                        break;
                    case 28:
                        macroString += ",";
                        break;
                    case 29:
                        macroString += ",";
                        break;
                    case 30:
                        macroString += ",";
                        break;
                    case 31:
                        macroString += ",";
                        break;
                    case 32:
                        macroString += ",";
                        break;
                    case 33:
                        macroString += ",";
                        break;
                    case 34:
                        macroString += ",";
                        break;
                    case 35:
                        macroString += ",";
                        break;
                    case 36:
                        macroString += ",";
                        break;
                    // Numbers outside 1 to 36, such as 0 for ID and RmrLabel or 37, return here
                    // without the trailing comma.
                    default:
                        return;
                }

            }
        }

        /// <summary>
        /// Adds the static maximum sizes of the thirty-six INQUIRE fields and of ID, thirty-seven
        /// terms in all, and writes the total as decimal text.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // The sum starts at 0. Every term added below is also 0, so the result is "0".
            uint vLength = 0;
            vLength += INQUIRE_CONTACT_SEARCH_MaxParameterSize;
            vLength += INQUIRE_GROUPS_MaxParameterSize;
            vLength += INQUIRE_GROUP_MEMBERS_MaxParameterSize;
            vLength += INQUIRE_PRESENCE_STATUS_MaxParameterSize;
            vLength += INQUIRE_IM_LOG_MaxParameterSize;
            vLength += TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS_MaxParameterSize;
            vLength += TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS_MaxParameterSize;
            vLength += TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS_MaxParameterSize;
            vLength += INQUIRE_CALL_LOG_MaxParameterSize;
            vLength += INQUIRE_CALL_LOG_RECORD_MaxParameterSize;
            vLength += INQUIRE_ACTIVE_RINGTONE_MaxParameterSize;
            vLength += INQUIRE_AUTO_ANSWER_MODE_MaxParameterSize;
            vLength += INQUIRE_CONTACT_PHOTO_MaxParameterSize;
            vLength += INQUIRE_CURRENT_SESSIONS_MaxParameterSize;
            vLength += INQUIRE_SESSION_CALL_STATE_MaxParameterSize;
            vLength += INQUIRE_CONTACT_DISPLAY_NAME_MaxParameterSize;
            vLength += INQUIRE_CONTACT_PHONE_NUMBER_LIST_MaxParameterSize;
            vLength += INQUIRE_CONTACT_EMAIL_MaxParameterSize;
            vLength += INQUIRE_CONTACT_LOCATION_MaxParameterSize;
            vLength += INQUIRE_CONTACT_DEPARTMENT_MaxParameterSize;
            vLength += INQUIRE_CONTACT_TITLE_MaxParameterSize;
            vLength += INQUIRE_ACTIVE_SESSION_ID_MaxParameterSize;
            vLength += INQUIRE_MEET_URL_MaxParameterSize;
            vLength += INQUIRE_SESSION_PARTICIPANTS_MaxParameterSize;
            vLength += INQUIRE_SESSION_INFO_MaxParameterSize;
            vLength += INQUIRE_SESSION_IM_STATE_MaxParameterSize;
            vLength += INQUIRE_CALENDAR_SCHEDULE_MaxParameterSize;
            vLength += INQUIRE_CALENDAR_NOTIFICATION_RANGE_MaxParameterSize;
            vLength += INQUIRE_MEETING_ATTENDEES_MaxParameterSize;
            vLength += INQUIRE_MEETING_DESCRIPTION_MaxParameterSize;
            vLength += INQUIRE_MEETING_LAUNCH_LINK_MaxParameterSize;
            vLength += INQUIRE_MEETING_LOCATION_MaxParameterSize;
            vLength += INQUIRE_MEETING_START_TIME_MaxParameterSize;
            vLength += INQUIRE_MEETING_END_TIME_MaxParameterSize;
            vLength += INQUIRE_MEETING_SUBJECT_MaxParameterSize;
            vLength += INQUIRE_MEETING_ORGANIZER_MaxParameterSize;
            // RmrLabel's size is not included, so the label never counts toward this length.
            vLength += ID_MaxParameterSize;

            // Overwrites payloadLength with the total, for example "0" with the present sizes.
            payloadLength = string.Format("{0}", vLength);

        }

        /// <summary>
        /// Appends the thirty-six INQUIRE values to the caller's string in parameter-number order,
        /// with no separators. Whatever text payload already held is kept in front.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // If payload is null, C# string concatenation treats it as empty, so the result is
            // still a valid string. ID and RmrLabel are not appended anywhere in this method.
            payload += this.INQUIRE_CONTACT_SEARCH;
            payload += this.INQUIRE_GROUPS;
            payload += this.INQUIRE_GROUP_MEMBERS;
            payload += this.INQUIRE_PRESENCE_STATUS;
            payload += this.INQUIRE_IM_LOG;
            payload += this.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS;
            payload += this.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS;
            payload += this.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS;
            payload += this.INQUIRE_CALL_LOG;
            payload += this.INQUIRE_CALL_LOG_RECORD;
            payload += this.INQUIRE_ACTIVE_RINGTONE;
            payload += this.INQUIRE_AUTO_ANSWER_MODE;
            payload += this.INQUIRE_CONTACT_PHOTO;
            payload += this.INQUIRE_CURRENT_SESSIONS;
            payload += this.INQUIRE_SESSION_CALL_STATE;
            payload += this.INQUIRE_CONTACT_DISPLAY_NAME;
            payload += this.INQUIRE_CONTACT_PHONE_NUMBER_LIST;
            payload += this.INQUIRE_CONTACT_EMAIL;
            payload += this.INQUIRE_CONTACT_LOCATION;
            payload += this.INQUIRE_CONTACT_DEPARTMENT;
            payload += this.INQUIRE_CONTACT_TITLE;
            payload += this.INQUIRE_ACTIVE_SESSION_ID;
            payload += this.INQUIRE_MEET_URL;
            payload += this.INQUIRE_SESSION_PARTICIPANTS;
            payload += this.INQUIRE_SESSION_INFO;
            payload += this.INQUIRE_SESSION_IM_STATE;
            payload += this.INQUIRE_CALENDAR_SCHEDULE;
            payload += this.INQUIRE_CALENDAR_NOTIFICATION_RANGE;
            payload += this.INQUIRE_MEETING_ATTENDEES;
            payload += this.INQUIRE_MEETING_DESCRIPTION;
            payload += this.INQUIRE_MEETING_LAUNCH_LINK;
            payload += this.INQUIRE_MEETING_LOCATION;
            payload += this.INQUIRE_MEETING_START_TIME;
            payload += this.INQUIRE_MEETING_END_TIME;
            payload += this.INQUIRE_MEETING_SUBJECT;
            payload += this.INQUIRE_MEETING_ORGANIZER;
        }

        public virtual void SetEPACommandPayload(string payload)
        {

        }

        #region Validation

        /// <summary>
        /// Accepts exactly one value, the empty string. Null fails the first test, and any text of
        /// length 1 or more, even a single space, fails the length test, so "" returns true and "a"
        /// returns false.
        /// </summary>
        protected bool IsValidINQUIRE_CONTACT_SEARCH(string inquire_contact_search)
        {
            bool validity = true;
            if (inquire_contact_search == null || inquire_contact_search.Length < 0 || inquire_contact_search.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Same rule as the contact-search check: true only for "", so the INQUIRE_GROUPS setter
        /// stores nothing else.
        /// </summary>
        protected bool IsValidINQUIRE_GROUPS(string inquire_groups)
        {
            bool validity = true;
            if (inquire_groups == null || inquire_groups.Length < 0 || inquire_groups.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// The null test comes first, so Length is never read on a null argument and no exception
        /// occurs.
        /// </summary>
        protected bool IsValidINQUIRE_GROUP_MEMBERS(string inquire_group_members)
        {
            bool validity = true;
            if (inquire_group_members == null || inquire_group_members.Length < 0 || inquire_group_members.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Starts from true and flips to false on rejection. For input "x" it returns false; for ""
        /// it returns true.
        /// </summary>
        protected bool IsValidINQUIRE_PRESENCE_STATUS(string inquire_presence_status)
        {
            bool validity = true;
            if (inquire_presence_status == null || inquire_presence_status.Length < 0 || inquire_presence_status.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Used both by the INQUIRE_IM_LOG setter and by IsValid. A value the setter refused could
        /// never be stored, so IsValid also passes here for any instance built through the setters.
        /// </summary>
        protected bool IsValidINQUIRE_IM_LOG(string inquire_im_log)
        {
            bool validity = true;
            if (inquire_im_log == null || inquire_im_log.Length < 0 || inquire_im_log.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Checks the first prefixed field. The parameter name is the lowercase form of the field
        /// name, and the rule is the same empty-only test.
        /// </summary>
        protected bool IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS(string timp014sfb_user_agentinquire_inquire_reg_status)
        {
            bool validity = true;
            if (timp014sfb_user_agentinquire_inquire_reg_status == null || timp014sfb_user_agentinquire_inquire_reg_status.Length < 0 || timp014sfb_user_agentinquire_inquire_reg_status.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// A whitespace-only string such as "  " has length 2 and is rejected here, just like
        /// visible text.
        /// </summary>
        protected bool IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS(string timp014sfb_user_agentinquire_inquire_dnd_status)
        {
            bool validity = true;
            if (timp014sfb_user_agentinquire_inquire_dnd_status == null || timp014sfb_user_agentinquire_inquire_dnd_status.Length < 0 || timp014sfb_user_agentinquire_inquire_dnd_status.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Rejects null and any non-empty text for the third prefixed field, allowing only "".
        /// </summary>
        protected bool IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS(string timp014sfb_user_agentinquire_inquire_cfw_status)
        {
            bool validity = true;
            if (timp014sfb_user_agentinquire_inquire_cfw_status == null || timp014sfb_user_agentinquire_inquire_cfw_status.Length < 0 || timp014sfb_user_agentinquire_inquire_cfw_status.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Returns true for "" and false for anything else. Called by the INQUIRE_CALL_LOG setter
        /// before each store.
        /// </summary>
        protected bool IsValidINQUIRE_CALL_LOG(string inquire_call_log)
        {
            bool validity = true;
            if (inquire_call_log == null || inquire_call_log.Length < 0 || inquire_call_log.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Protected and non-virtual, so derived classes can call it but cannot replace the rule
        /// the setter applies.
        /// </summary>
        protected bool IsValidINQUIRE_CALL_LOG_RECORD(string inquire_call_log_record)
        {
            bool validity = true;
            if (inquire_call_log_record == null || inquire_call_log_record.Length < 0 || inquire_call_log_record.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// For string.Empty, Length is 0, so neither failure test matches and validity stays true.
        /// </summary>
        protected bool IsValidINQUIRE_ACTIVE_RINGTONE(string inquire_active_ringtone)
        {
            bool validity = true;
            if (inquire_active_ringtone == null || inquire_active_ringtone.Length < 0 || inquire_active_ringtone.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// A one-character argument gives Length 1, which is greater than 0, so the result is
        /// false.
        /// </summary>
        protected bool IsValidINQUIRE_AUTO_ANSWER_MODE(string inquire_auto_answer_mode)
        {
            bool validity = true;
            if (inquire_auto_answer_mode == null || inquire_auto_answer_mode.Length < 0 || inquire_auto_answer_mode.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Applied to INQUIRE_CONTACT_PHOTO; no content type or encoding is examined, only
        /// null-ness and length.
        /// </summary>
        protected bool IsValidINQUIRE_CONTACT_PHOTO(string inquire_contact_photo)
        {
            bool validity = true;
            if (inquire_contact_photo == null || inquire_contact_photo.Length < 0 || inquire_contact_photo.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Called from the INQUIRE_CURRENT_SESSIONS setter and again from IsValid against the
        /// stored field.
        /// </summary>
        protected bool IsValidINQUIRE_CURRENT_SESSIONS(string inquire_current_sessions)
        {
            bool validity = true;
            if (inquire_current_sessions == null || inquire_current_sessions.Length < 0 || inquire_current_sessions.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// The result depends only on the argument; no instance state is read, although the method
        /// is an instance member.
        /// </summary>
        protected bool IsValidINQUIRE_SESSION_CALL_STATE(string inquire_session_call_state)
        {
            bool validity = true;
            if (inquire_session_call_state == null || inquire_session_call_state.Length < 0 || inquire_session_call_state.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Returns false for null, so assigning null to INQUIRE_CONTACT_DISPLAY_NAME leaves its
        /// previous value.
        /// </summary>
        protected bool IsValidINQUIRE_CONTACT_DISPLAY_NAME(string inquire_contact_display_name)
        {
            bool validity = true;
            if (inquire_contact_display_name == null || inquire_contact_display_name.Length < 0 || inquire_contact_display_name.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Treats the whole list as one string: any non-empty text, whatever separators it
        /// contains, is rejected.
        /// </summary>
        protected bool IsValidINQUIRE_CONTACT_PHONE_NUMBER_LIST(string inquire_contact_phone_number_list)
        {
            bool validity = true;
            if (inquire_contact_phone_number_list == null || inquire_contact_phone_number_list.Length < 0 || inquire_contact_phone_number_list.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Performs no address-format check; the length test alone decides, and only "" passes.
        /// </summary>
        protected bool IsValidINQUIRE_CONTACT_EMAIL(string inquire_contact_email)
        {
            bool validity = true;
            if (inquire_contact_email == null || inquire_contact_email.Length < 0 || inquire_contact_email.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Guards INQUIRE_CONTACT_LOCATION with the same empty-only rule as every other INQUIRE
        /// field.
        /// </summary>
        protected bool IsValidINQUIRE_CONTACT_LOCATION(string inquire_contact_location)
        {
            bool validity = true;
            if (inquire_contact_location == null || inquire_contact_location.Length < 0 || inquire_contact_location.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Input "" gives true. Input "Sales" gives Length 5, which is greater than 0, so false.
        /// </summary>
        protected bool IsValidINQUIRE_CONTACT_DEPARTMENT(string inquire_contact_department)
        {
            bool validity = true;
            if (inquire_contact_department == null || inquire_contact_department.Length < 0 || inquire_contact_department.Length > 0)
            {
                validity = false;
            }

            return validity;
        }
        /// <summary>
        /// Null is tested before Length, so a null title returns false without throwing.
        /// </summary>
        protected bool IsValidINQUIRE_CONTACT_TITLE(string inquire_contact_title)
        {
            bool validity = true;
            if (inquire_contact_title == null || inquire_contact_title.Length < 0 || inquire_contact_title.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Validates the string session field, not the numeric ID; the two have separate validators
        /// with different rules.
        /// </summary>
        protected bool IsValidINQUIRE_ACTIVE_SESSION_ID(string inquire_active_session_id)
        {
            bool validity = true;
            if (inquire_active_session_id == null || inquire_active_session_id.Length < 0 || inquire_active_session_id.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// No URI parsing is done; the string is judged only by null-ness and length.
        /// </summary>
        protected bool IsValidINQUIRE_MEET_URL(string inquire_meet_url)
        {
            bool validity = true;
            if (inquire_meet_url == null || inquire_meet_url.Length < 0 || inquire_meet_url.Length > 0)
            {
                validity = false;
            }

            return validity;
        }
        /// <summary>
        /// Used by the INQUIRE_SESSION_PARTICIPANTS setter. Rejection there is silent, as with
        /// every setter in the class.
        /// </summary>
        protected bool IsValidINQUIRE_SESSION_PARTICIPANTS(string inquire_session_participants)
        {
            bool validity = true;
            if (inquire_session_participants == null || inquire_session_participants.Length < 0 || inquire_session_participants.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Returns true only for "", which is also the value SetDefaultValues assigns, so a reset
        /// always passes this check.
        /// </summary>
        protected bool IsValidINQUIRE_SESSION_INFO(string inquire_session_info)
        {
            bool validity = true;
            if (inquire_session_info == null || inquire_session_info.Length < 0 || inquire_session_info.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Same empty-only test, applied to INQUIRE_SESSION_IM_STATE.
        /// </summary>
        protected bool IsValidINQUIRE_SESSION_IM_STATE(string inquire_session_im_state)
        {
            bool validity = true;
            if (inquire_session_im_state == null || inquire_session_im_state.Length < 0 || inquire_session_im_state.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// A schedule string of any length above zero is refused, so the stored value stays "".
        /// </summary>
        protected bool IsValidINQUIRE_CALENDAR_SCHEDULE(string inquire_calendar_schedule)
        {
            bool validity = true;
            if (inquire_calendar_schedule == null || inquire_calendar_schedule.Length < 0 || inquire_calendar_schedule.Length > 0)
            {
                validity = false;
            }

            return validity;
        }
        /// <summary>
        /// No numeric parsing takes place; "" passes, and "10" fails on its length of 2.
        /// </summary>
        protected bool IsValidINQUIRE_CALENDAR_NOTIFICATION_RANGE(string inquire_calendar_notification_range)
        {
            bool validity = true;
            if (inquire_calendar_notification_range == null || inquire_calendar_notification_range.Length < 0 || inquire_calendar_notification_range.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Any attendee text, however it is formatted, has a positive length and is rejected.
        /// </summary>
        protected bool IsValidINQUIRE_MEETING_ATTENDEES(string inquire_meeting_attendees)
        {
            bool validity = true;
            if (inquire_meeting_attendees == null || inquire_meeting_attendees.Length < 0 || inquire_meeting_attendees.Length > 0)
            {
                validity = false;
            }

            return validity;
        }
        /// <summary>
        /// The result is true for "" and false otherwise, checked the same way as the other
        /// description-like fields.
        /// </summary>
        protected bool IsValidINQUIRE_MEETING_DESCRIPTION(string inquire_meeting_description)
        {
            bool validity = true;
            if (inquire_meeting_description == null || inquire_meeting_description.Length < 0 || inquire_meeting_description.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Validates INQUIRE_MEETING_LAUNCH_LINK without any URI check; only "" is accepted.
        /// </summary>
        protected bool IsValidINQUIRE_MEETING_LAUNCH_LINK(string inquire_meeting_launch_link)
        {
            bool validity = true;
            if (inquire_meeting_launch_link == null || inquire_meeting_launch_link.Length < 0 || inquire_meeting_launch_link.Length > 0)
            {
                validity = false;
            }

            return validity;
        }
        /// <summary>
        /// Separate from the contact-location validator but applies an identical rule.
        /// </summary>
        protected bool IsValidINQUIRE_MEETING_LOCATION(string inquire_meeting_location)
        {
            bool validity = true;
            if (inquire_meeting_location == null || inquire_meeting_location.Length < 0 || inquire_meeting_location.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// No date or time parsing is done here; a time written as text has a positive length and
        /// fails.
        /// </summary>
        protected bool IsValidINQUIRE_MEETING_START_TIME(string inquire_meeting_start_time)
        {
            bool validity = true;
            if (inquire_meeting_start_time == null || inquire_meeting_start_time.Length < 0 || inquire_meeting_start_time.Length > 0)
            {
                validity = false;
            }

            return validity;
        }
        /// <summary>
        /// Checked independently of the start time; there is no ordering test between the two.
        /// </summary>
        protected bool IsValidINQUIRE_MEETING_END_TIME(string inquire_meeting_end_time)
        {
            bool validity = true;
            if (inquire_meeting_end_time == null || inquire_meeting_end_time.Length < 0 || inquire_meeting_end_time.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Returns false for null and for any subject text, true for "".
        /// </summary>
        protected bool IsValidINQUIRE_MEETING_SUBJECT(string inquire_meeting_subject)
        {
            bool validity = true;
            if (inquire_meeting_subject == null || inquire_meeting_subject.Length < 0 || inquire_meeting_subject.Length > 0)
            {
                validity = false;
            }

            return validity;
        }
        /// <summary>
        /// The last INQUIRE validator, matching parameter 36. It uses the same empty-only rule.
        /// </summary>
        protected bool IsValidINQUIRE_MEETING_ORGANIZER(string inquire_meeting_organizer)
        {
            bool validity = true;
            if (inquire_meeting_organizer == null || inquire_meeting_organizer.Length < 0 || inquire_meeting_organizer.Length > 0)
            {
                validity = false;
            }

            return validity;
        }

        /// <summary>
        /// Returns false only for values above 4294967040. For example, 0 and 4294967040 pass and
        /// 4294967041 fails. The ID setter clamps before calling, so from there it accepts every
        /// value.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool validity = true;
            // Check for surpassing minimum or maximum
            if (id < 0 || id > 4294967040)
            {
                validity = false;
            }
            // Check least significant value of datafield
            else if ((id % (1)) != 0 && id != 4294967040)
            {
                validity = false;
            }
            return validity;
        }

        /// <summary>
        /// Allows lengths from 0 to 255. Null returns false before Length is read, and a
        /// 256-character string returns false on the upper bound.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool validity = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                validity = false;
            }

            return validity;
        }

        #endregion


        #region PropertyChanged
        /// <summary>
        /// Setters raise this with their own property name. Handlers attached to it receive this
        /// instance as sender.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Central point for notifications: every accepting setter calls it with the name of the
        /// property it just changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // With no handler attached, nothing is raised. This is why the constructor's default
            // assignments produce no events.
            if (PropertyChanged != null)
            {
                // A false _SendNotification suppresses the event even when handlers exist; stored
                // values are unaffected.
                if (_SendNotification == true)
                {
                    // The PropertyChangedEventArgs carries the name string exactly as the setter
                    // passed it, including the prefix on the three prefixed fields.
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }
        #endregion
    }
}
