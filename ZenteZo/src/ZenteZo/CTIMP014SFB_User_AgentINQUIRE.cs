/*
 * Keeps one inquire record as a bindable object. Its 26 text members, an unsigned ID and an
 * RmrLabel string all sit in one private struct. Each public property wraps one struct member: its
 * setter passes the new value to a matching IsValid method, stores the value only if that check
 * accepts it, and then raises PropertyChanged. Construction first writes an empty string into each
 * text member, then runs SetDefaultValues through the setters; the copy constructor adds SetValues
 * after that, so copied values face the same checks. Static accessors give each property a fixed
 * parameter number, size and property ID. The EPA methods turn ID, those sizes and the stored
 * strings into configuration, length and payload text.
 */
namespace ZenteZo {
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <summary>
    /// Raises INotifyPropertyChanged events so that bound views or listeners learn about accepted
    /// changes. All property values sit in the one struct field below, beside two protected lists
    /// of XML elements and attributes.
    /// </summary>
    public class CTIMP014SFB_User_AgentINQUIRE : INotifyPropertyChanged 
    {
        #region Variables
    
        #region Private Variables

        /// <summary>
        /// Declared as a field of struct type, not as a property, so writes such as
        /// _TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS = x change this instance's own copy in
        /// place. If it were a property, the getter would return a copy, and the compiler rejects
        /// assignments to members of that copy.
        /// </summary>
        private  STIMP014SFB_User_AgentINQUIRE _TIMP014SFB_User_AgentINQUIRE;

        #region Unknown Elements and Attributes

        /// <summary>
        /// Starts as an empty list for each instance. SetValues, Equals, IsValid and the EPA
        /// methods never read it, so copies and comparisons ignore whatever it holds.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        /// Like the element list above, it starts empty for each instance, and the copy, equality
        /// and validation methods here never touch it.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion
 
        /// <summary>
        /// OnPropertyChanged reads this flag before it raises the event. It starts true, and
        /// nothing in this class sets it to false.
        /// </summary>
        private bool _SendNotification = true;
        #endregion
        #endregion
    
        #region Constructors
    
        /// <summary>
        /// Builds an instance in two steps: first direct struct writes, which skip validation and
        /// events, then SetDefaultValues, which goes through the public setters.
        /// </summary>
        public CTIMP014SFB_User_AgentINQUIRE()
        {
            // The struct's string members start as null. Writing empty strings straight into the
            // struct means the getters return "" rather than null, even before any setter runs and
            // even if a later setter rejects its value.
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

            // RmrLabel is seeded the same way. An empty label has length 0, which lies inside the
            // 0 to 255 range that IsValidRmrLabel allows.
            _TIMP014SFB_User_AgentINQUIRE.RmrLabel = string.Empty; // Default No RMR Label

            // This runs after the direct seeding, so the virtual SetDefaultValues (or a subclass
            // override of it) starts from non-null fields. No handler can be attached yet, so the
            // events it raises reach no one.
            SetDefaultValues();
        }
    
        /// <summary>
        /// Copy constructor: chains to the default constructor, so every field holds its default
        /// before any source value is copied in. A null argument throws a NullReferenceException
        /// inside SetValues.
        /// </summary>
        public CTIMP014SFB_User_AgentINQUIRE(CTIMP014SFB_User_AgentINQUIRE timp014sfb_user_agentinquire)
            : this()
        {
            // The copy goes through the public setters. Any source value that a validator rejects
            // leaves the default from this() in place, so the copy can differ from the source.
            SetValues(timp014sfb_user_agentinquire);
        }
    
        #endregion
    
        #region Destructors
    
        ~CTIMP014SFB_User_AgentINQUIRE()
        {
        
        }
    
        #endregion
    
        #region Properties
    
        /// <summary>
        /// First of the 26 text properties. Each one follows the same pattern: the getter returns
        /// the struct member, and the setter calls the matching IsValid method. This one pairs with
        /// parameter number 1 and property ID 1777 below.
        /// </summary>
        public string INQUIRE_CONTACT_SEARCH
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_SEARCH;
            }
            set
            {
                // value is already a string, so the cast changes nothing. The local only gives the
                // validator and the store the same reference.
                string adjustedValue = (string)(value);

                // If validation fails, the setter returns without storing anything and without
                // raising an event. The old value stays, and the caller gets no exception or other
                // sign.
                if (IsValidINQUIRE_CONTACT_SEARCH(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_SEARCH = adjustedValue;
                    // The event name is a literal string that must match the property name
                    // exactly. Renaming the property without changing this literal would leave
                    // listeners for the new name unnotified.
                    OnPropertyChanged("INQUIRE_CONTACT_SEARCH");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 2 and property ID 1778. It is the second value that
        /// GetEPACommandPayload appends.
        /// </summary>
        public string INQUIRE_GROUPS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_GROUPS(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS = adjustedValue;
                    OnPropertyChanged("INQUIRE_GROUPS");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 3 and property ID 1779. Rejected values leave the previous
        /// text unchanged.
        /// </summary>
        public string INQUIRE_GROUP_MEMBERS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUP_MEMBERS;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_GROUP_MEMBERS(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUP_MEMBERS = adjustedValue;
                    OnPropertyChanged("INQUIRE_GROUP_MEMBERS");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 4 and property ID 1780. It is checked by
        /// IsValidINQUIRE_PRESENCE_STATUS, both here and in IsValid.
        /// </summary>
        public string INQUIRE_PRESENCE_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_PRESENCE_STATUS;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_PRESENCE_STATUS(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_PRESENCE_STATUS = adjustedValue;
                    OnPropertyChanged("INQUIRE_PRESENCE_STATUS");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 5 and property ID 1781. It is the fifth value in the command
        /// payload.
        /// </summary>
        public string INQUIRE_IM_LOG
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_IM_LOG;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_IM_LOG(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_IM_LOG = adjustedValue;
                    OnPropertyChanged("INQUIRE_IM_LOG");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 6 and property ID 1782. Its name repeats the class prefix,
        /// and the event string and the static accessor names repeat it exactly too.
        /// </summary>
        public string TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS = adjustedValue;
                    OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 7 and property ID 1783. It uses the same long prefixed name
        /// in its event string.
        /// </summary>
        public string TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS = adjustedValue;
                    OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 8 and property ID 1784. It is the last of the three members
        /// whose names carry the class prefix.
        /// </summary>
        public string TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS = adjustedValue;
                    OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 9 and property ID 1785. It comes ninth in the payload.
        /// </summary>
        public string INQUIRE_CALL_LOG
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_CALL_LOG(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG = adjustedValue;
                    OnPropertyChanged("INQUIRE_CALL_LOG");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 10 and property ID 1786. Rejected values leave it unchanged.
        /// </summary>
        public string INQUIRE_CALL_LOG_RECORD
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG_RECORD;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_CALL_LOG_RECORD(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG_RECORD = adjustedValue;
                    OnPropertyChanged("INQUIRE_CALL_LOG_RECORD");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 11 and property ID 1787.
        /// </summary>
        public string INQUIRE_ACTIVE_RINGTONE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_RINGTONE;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_ACTIVE_RINGTONE(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_RINGTONE = adjustedValue;
                    OnPropertyChanged("INQUIRE_ACTIVE_RINGTONE");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 12 and property ID 1788.
        /// </summary>
        public string INQUIRE_AUTO_ANSWER_MODE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_AUTO_ANSWER_MODE;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_AUTO_ANSWER_MODE(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_AUTO_ANSWER_MODE = adjustedValue;
                    OnPropertyChanged("INQUIRE_AUTO_ANSWER_MODE");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 13 and property ID 1789. It is stored as a string, like
        /// every member except ID.
        /// </summary>
        public string INQUIRE_CONTACT_PHOTO
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHOTO;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_CONTACT_PHOTO(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHOTO = adjustedValue;
                    OnPropertyChanged("INQUIRE_CONTACT_PHOTO");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 14 and property ID 1790.
        /// </summary>
        public string INQUIRE_CURRENT_SESSIONS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CURRENT_SESSIONS;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_CURRENT_SESSIONS(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CURRENT_SESSIONS = adjustedValue;
                    OnPropertyChanged("INQUIRE_CURRENT_SESSIONS");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 15 and property ID 1791.
        /// </summary>
        public string INQUIRE_SESSION_CALL_STATE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_CALL_STATE;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_SESSION_CALL_STATE(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_CALL_STATE = adjustedValue;
                    OnPropertyChanged("INQUIRE_SESSION_CALL_STATE");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 16 and property ID 1792.
        /// </summary>
        public string INQUIRE_CONTACT_DISPLAY_NAME
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DISPLAY_NAME;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_CONTACT_DISPLAY_NAME(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DISPLAY_NAME = adjustedValue;
                    OnPropertyChanged("INQUIRE_CONTACT_DISPLAY_NAME");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 17 and property ID 1793. It holds one string, not a
        /// collection.
        /// </summary>
        public string INQUIRE_CONTACT_PHONE_NUMBER_LIST
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHONE_NUMBER_LIST;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_CONTACT_PHONE_NUMBER_LIST(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHONE_NUMBER_LIST = adjustedValue;
                    OnPropertyChanged("INQUIRE_CONTACT_PHONE_NUMBER_LIST");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 18 and property ID 1794.
        /// </summary>
        public string INQUIRE_CONTACT_EMAIL
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_EMAIL;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_CONTACT_EMAIL(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_EMAIL = adjustedValue;
                    OnPropertyChanged("INQUIRE_CONTACT_EMAIL");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 19 and property ID 1795.
        /// </summary>
        public string INQUIRE_CONTACT_LOCATION
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_LOCATION;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_CONTACT_LOCATION(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_LOCATION = adjustedValue;
                    OnPropertyChanged("INQUIRE_CONTACT_LOCATION");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 20 and property ID 1796.
        /// </summary>
        public string INQUIRE_CONTACT_DEPARTMENT
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DEPARTMENT;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_CONTACT_DEPARTMENT(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DEPARTMENT = adjustedValue;
                    OnPropertyChanged("INQUIRE_CONTACT_DEPARTMENT");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 21 and property ID 1797.
        /// </summary>
        public string INQUIRE_CONTACT_TITLE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_TITLE;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_CONTACT_TITLE(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_TITLE = adjustedValue;
                    OnPropertyChanged("INQUIRE_CONTACT_TITLE");
                }
            }
        }
    
        /// <summary>
        /// Pairs with parameter number 22 and property ID 1798. It is a text member, separate from
        /// the numeric ID property.
        /// </summary>
        public string INQUIRE_ACTIVE_SESSION_ID
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_SESSION_ID;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_ACTIVE_SESSION_ID(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_SESSION_ID = adjustedValue;
                    OnPropertyChanged("INQUIRE_ACTIVE_SESSION_ID");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 23 and property ID 1799.
        /// </summary>
        public string INQUIRE_MEET_URL
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEET_URL;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_MEET_URL(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEET_URL = adjustedValue;
                    OnPropertyChanged("INQUIRE_MEET_URL");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 24 and property ID 1800.
        /// </summary>
        public string INQUIRE_SESSION_PARTICIPANTS
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_PARTICIPANTS;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_SESSION_PARTICIPANTS(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_PARTICIPANTS = adjustedValue;
                    OnPropertyChanged("INQUIRE_SESSION_PARTICIPANTS");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 25 and property ID 1801.
        /// </summary>
        public string INQUIRE_SESSION_INFO
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_INFO;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_SESSION_INFO(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_INFO = adjustedValue;
                    OnPropertyChanged("INQUIRE_SESSION_INFO");
    }
}
        }
    
        /// <summary>
        /// Pairs with parameter number 26 and property ID 1802. It is the last text member and the
        /// last value that GetEPACommandPayload appends.
        /// </summary>
        public string INQUIRE_SESSION_IM_STATE
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_IM_STATE;
            }
            set
            {
                string adjustedValue = (string)(value);

                if (IsValidINQUIRE_SESSION_IM_STATE(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_IM_STATE = adjustedValue;
                    OnPropertyChanged("INQUIRE_SESSION_IM_STATE");
    }
}
        }
    
        /// <summary>
        /// The record's numeric identifier. GetHashCode uses it, and it starts the strings built by
        /// GetEPAConfigString and GetEPAGroupConfigString. Unlike the text members, its setter
        /// clamps the value before it checks it.
        /// </summary>
        public uint ID
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.ID;
            }
            set
            {
                uint adjustedValue = (uint)(value);
                
                // Check if value is out of bounds. Adjust or ignore
                // Note, the max and min clause is needed as the range in the XML might exceed the underlying datatypes capability
                if (adjustedValue > (uint)4294967040)
                {
                    // Values above the ceiling are cut down rather than rejected. For example,
                    // setting 4294967295 stores 4294967040 and raises the event, while setting 500
                    // stores 500 unchanged.
                    adjustedValue = (uint)4294967040;
                }
                if (adjustedValue < (uint)0)
                {
                    adjustedValue = (uint)0;
                }
                
                // After the clamp, IsValidID applies the same upper limit, so every clamped value
                // passes, and the store and the event follow.
                if (IsValidID(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.ID = adjustedValue;
                    OnPropertyChanged("ID");
                }
            }
        }
    
        /// <summary>
        /// A free-text label that is not part of the command payload. Its setter accepts null-free
        /// strings of 0 to 255 characters: a 300-character string is ignored and the old label
        /// stays.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP014SFB_User_AgentINQUIRE.RmrLabel;
            }
            set
            {
                string adjustedValue =(string) value;

                if (IsValidRmrLabel(adjustedValue))
                {
                    _TIMP014SFB_User_AgentINQUIRE.RmrLabel = adjustedValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
    

        /// <summary>
        /// Static accessors numbered from 1 to 26 follow the order of the text properties. For
        /// every text member, the PropertyID equals 1776 plus its ParameterNumber; for example,
        /// parameter 1 gives 1777.
        /// </summary>
        public static uint INQUIRE_CONTACT_SEARCH_ParameterNumber
        {
            get
            {
                return (uint)1;
            }
        }

        /// <summary>
        /// Every MaxParameterSize accessor in this class returns 0, and GetEPAPayloadLength adds
        /// these values up.
        /// </summary>
        public static uint INQUIRE_CONTACT_SEARCH_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        /// <summary>
        /// The constant is returned as a uint and never changes at run time. It gives no
        /// information about the value held in an instance.
        /// </summary>
        public static uint INQUIRE_CONTACT_SEARCH_PropertyID
        {
            get
            {
                return (uint)1777;
            }
        }

        public static uint INQUIRE_GROUPS_ParameterNumber
        {
            get
            {
                return (uint)2;
            }
        }

        public static uint INQUIRE_GROUPS_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_GROUPS_PropertyID
        {
            get
            {
                return (uint)1778;
            }
        }

        public static uint INQUIRE_GROUP_MEMBERS_ParameterNumber
        {
            get
            {
                return (uint)3;
            }
        }

        public static uint INQUIRE_GROUP_MEMBERS_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_GROUP_MEMBERS_PropertyID
        {
            get
            {
                return (uint)1779;
            }
        }

        public static uint INQUIRE_PRESENCE_STATUS_ParameterNumber
        {
            get
            {
                return (uint)4;
            }
        }

        public static uint INQUIRE_PRESENCE_STATUS_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_PRESENCE_STATUS_PropertyID
        {
            get
            {
                return (uint)1780;
            }
        }

        public static uint INQUIRE_IM_LOG_ParameterNumber
        {
            get
            {
                return (uint)5;
            }
        }

        public static uint INQUIRE_IM_LOG_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_IM_LOG_PropertyID
        {
            get
            {
                return (uint)1781;
            }
        }

        public static uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS_ParameterNumber
        {
            get
            {
                return (uint)6;
            }
        }

        public static uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS_PropertyID
        {
            get
            {
                return (uint)1782;
            }
        }

        public static uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS_ParameterNumber
        {
            get
            {
                return (uint)7;
            }
        }

        public static uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS_PropertyID
        {
            get
            {
                return (uint)1783;
            }
        }

        public static uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS_ParameterNumber
        {
            get
            {
                return (uint)8;
            }
        }

        public static uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS_PropertyID
        {
            get
            {
                return (uint)1784;
            }
        }

        public static uint INQUIRE_CALL_LOG_ParameterNumber
        {
            get
            {
                return (uint)9;
            }
        }

        public static uint INQUIRE_CALL_LOG_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_CALL_LOG_PropertyID
        {
            get
            {
                return (uint)1785;
            }
        }

        public static uint INQUIRE_CALL_LOG_RECORD_ParameterNumber
        {
            get
            {
                return (uint)10;
            }
        }

        public static uint INQUIRE_CALL_LOG_RECORD_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_CALL_LOG_RECORD_PropertyID
        {
            get
            {
                return (uint)1786;
            }
        }

        public static uint INQUIRE_ACTIVE_RINGTONE_ParameterNumber
        {
            get
            {
                return (uint)11;
            }
        }

        public static uint INQUIRE_ACTIVE_RINGTONE_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_ACTIVE_RINGTONE_PropertyID
        {
            get
            {
                return (uint)1787;
            }
        }

        public static uint INQUIRE_AUTO_ANSWER_MODE_ParameterNumber
        {
            get
            {
                return (uint)12;
            }
        }

        public static uint INQUIRE_AUTO_ANSWER_MODE_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_AUTO_ANSWER_MODE_PropertyID
        {
            get
            {
                return (uint)1788;
            }
        }

        public static uint INQUIRE_CONTACT_PHOTO_ParameterNumber
        {
            get
            {
                return (uint)13;
            }
        }

        public static uint INQUIRE_CONTACT_PHOTO_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_CONTACT_PHOTO_PropertyID
        {
            get
            {
                return (uint)1789;
            }
        }

        public static uint INQUIRE_CURRENT_SESSIONS_ParameterNumber
        {
            get
            {
                return (uint)14;
            }
        }

        public static uint INQUIRE_CURRENT_SESSIONS_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_CURRENT_SESSIONS_PropertyID
        {
            get
            {
                return (uint)1790;
            }
        }

        public static uint INQUIRE_SESSION_CALL_STATE_ParameterNumber
        {
            get
            {
                return (uint)15;
            }
        }

        public static uint INQUIRE_SESSION_CALL_STATE_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_SESSION_CALL_STATE_PropertyID
        {
            get
            {
                return (uint)1791;
            }
        }

        public static uint INQUIRE_CONTACT_DISPLAY_NAME_ParameterNumber
        {
            get
            {
                return (uint)16;
            }
        }

        public static uint INQUIRE_CONTACT_DISPLAY_NAME_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_CONTACT_DISPLAY_NAME_PropertyID
        {
            get
            {
                return (uint)1792;
            }
        }

        public static uint INQUIRE_CONTACT_PHONE_NUMBER_LIST_ParameterNumber
        {
            get
            {
                return (uint)17;
            }
        }

        public static uint INQUIRE_CONTACT_PHONE_NUMBER_LIST_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_CONTACT_PHONE_NUMBER_LIST_PropertyID
        {
            get
            {
                return (uint)1793;
            }
        }

        public static uint INQUIRE_CONTACT_EMAIL_ParameterNumber
        {
            get
            {
                return (uint)18;
            }
        }

        public static uint INQUIRE_CONTACT_EMAIL_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_CONTACT_EMAIL_PropertyID
        {
            get
            {
                return (uint)1794;
            }
        }

        public static uint INQUIRE_CONTACT_LOCATION_ParameterNumber
        {
            get
            {
                return (uint)19;
            }
        }

        public static uint INQUIRE_CONTACT_LOCATION_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_CONTACT_LOCATION_PropertyID
        {
            get
            {
                return (uint)1795;
            }
        }

        public static uint INQUIRE_CONTACT_DEPARTMENT_ParameterNumber
        {
            get
            {
                return (uint)20;
            }
        }

        public static uint INQUIRE_CONTACT_DEPARTMENT_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_CONTACT_DEPARTMENT_PropertyID
        {
            get
            {
                return (uint)1796;
            }
        }

        public static uint INQUIRE_CONTACT_TITLE_ParameterNumber
        {
            get
            {
                return (uint)21;
            }
        }

        public static uint INQUIRE_CONTACT_TITLE_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_CONTACT_TITLE_PropertyID
        {
            get
            {
                return (uint)1797;
            }
        }

        public static uint INQUIRE_ACTIVE_SESSION_ID_ParameterNumber
        {
            get
            {
                return (uint)22;
            }
        }

        public static uint INQUIRE_ACTIVE_SESSION_ID_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_ACTIVE_SESSION_ID_PropertyID
        {
            get
            {
                return (uint)1798;
            }
        }

        public static uint INQUIRE_MEET_URL_ParameterNumber
        {
            get
            {
                return (uint)23;
            }
        }

        public static uint INQUIRE_MEET_URL_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_MEET_URL_PropertyID
        {
            get
            {
                return (uint)1799;
            }
        }

        public static uint INQUIRE_SESSION_PARTICIPANTS_ParameterNumber
        {
            get
            {
                return (uint)24;
            }
        }

        public static uint INQUIRE_SESSION_PARTICIPANTS_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_SESSION_PARTICIPANTS_PropertyID
        {
            get
            {
                return (uint)1800;
            }
        }

        public static uint INQUIRE_SESSION_INFO_ParameterNumber
        {
            get
            {
                return (uint)25;
            }
        }

        public static uint INQUIRE_SESSION_INFO_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_SESSION_INFO_PropertyID
        {
            get
            {
                return (uint)1801;
            }
        }

        public static uint INQUIRE_SESSION_IM_STATE_ParameterNumber
        {
            get
            {
                return (uint)26;
            }
        }

        public static uint INQUIRE_SESSION_IM_STATE_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint INQUIRE_SESSION_IM_STATE_PropertyID
        {
            get
            {
                return (uint)1802;
            }
        }

        /// <summary>
        /// ID and RmrLabel both use parameter number 0, so they sit outside the 1 to 26 sequence of
        /// the text members.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint ID_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        /// <summary>
        /// This value does not follow the 1776 plus parameter number pattern that the text members
        /// use.
        /// </summary>
        public static uint ID_PropertyID
        {
            get
            {
                return (uint)3413;
            }
        }

        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return (uint)0;
            }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return (uint)0;
            }
        }

        /// <summary>
        /// A constant outside both the text-member range and the ID value. No method in this class
        /// reads it.
        /// </summary>
        public static uint RmrLabel_PropertyID
        {
            get
            {
                return (uint)65538;
            }
        }

        #endregion
        
        #region Methods

    	/// <summary>
    	/// Resets each member through its public setter, so the validators apply and
    	/// PropertyChanged fires once per accepted property. It is virtual, and the constructor
    	/// calls it, so an override runs before the derived constructor's body.
    	/// </summary>
    	public virtual void SetDefaultValues() 
    	{
        		// An empty string has length 0, so it passes both the null check and the length
        		// check in each text validator, and the assignment is stored.
        		this.INQUIRE_CONTACT_SEARCH = "";
        		this.INQUIRE_GROUPS = "";
        		this.INQUIRE_GROUP_MEMBERS = "";
        		this.INQUIRE_PRESENCE_STATUS = "";
        		this.INQUIRE_IM_LOG = "";
        		this.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS = "";
        		this.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS = "";
        		this.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS = "";
        		this.INQUIRE_CALL_LOG = "";
        		this.INQUIRE_CALL_LOG_RECORD = "";
        		this.INQUIRE_ACTIVE_RINGTONE = "";
        		this.INQUIRE_AUTO_ANSWER_MODE = "";
        		this.INQUIRE_CONTACT_PHOTO = "";
        		this.INQUIRE_CURRENT_SESSIONS = "";
        		this.INQUIRE_SESSION_CALL_STATE = "";
        		this.INQUIRE_CONTACT_DISPLAY_NAME = "";
        		this.INQUIRE_CONTACT_PHONE_NUMBER_LIST = "";
        		this.INQUIRE_CONTACT_EMAIL = "";
        		this.INQUIRE_CONTACT_LOCATION = "";
        		this.INQUIRE_CONTACT_DEPARTMENT = "";
        		this.INQUIRE_CONTACT_TITLE = "";
        		this.INQUIRE_ACTIVE_SESSION_ID = "";
        		this.INQUIRE_MEET_URL = "";
        		this.INQUIRE_SESSION_PARTICIPANTS = "";
        		this.INQUIRE_SESSION_INFO = "";
        		this.INQUIRE_SESSION_IM_STATE = "";

        		// Zero is inside the ID range, so it is stored without clamping.
        		this.ID = (uint)0;
        		this.RmrLabel = "";
    	}

    	/// <summary>
    	/// Copies the members one at a time in struct order through the setters. A source value
    	/// that fails validation leaves this instance's current value, and each accepted value
    	/// raises its own event. A null argument throws at the first line.
    	/// </summary>
    	public void SetValues(CTIMP014SFB_User_AgentINQUIRE timp014sfb_user_agentinquire)
    	{
        		// This reads through the source's getter, not its struct, so a subclass that
        		// overrides nothing still gets exactly the stored text.
        		this.INQUIRE_CONTACT_SEARCH = timp014sfb_user_agentinquire.INQUIRE_CONTACT_SEARCH;
        		this.INQUIRE_GROUPS = timp014sfb_user_agentinquire.INQUIRE_GROUPS;
        		this.INQUIRE_GROUP_MEMBERS = timp014sfb_user_agentinquire.INQUIRE_GROUP_MEMBERS;
        		this.INQUIRE_PRESENCE_STATUS = timp014sfb_user_agentinquire.INQUIRE_PRESENCE_STATUS;
        		this.INQUIRE_IM_LOG = timp014sfb_user_agentinquire.INQUIRE_IM_LOG;
        		this.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS = timp014sfb_user_agentinquire.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS;
        		this.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS = timp014sfb_user_agentinquire.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS;
        		this.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS = timp014sfb_user_agentinquire.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS;
        		this.INQUIRE_CALL_LOG = timp014sfb_user_agentinquire.INQUIRE_CALL_LOG;
        		this.INQUIRE_CALL_LOG_RECORD = timp014sfb_user_agentinquire.INQUIRE_CALL_LOG_RECORD;
        		this.INQUIRE_ACTIVE_RINGTONE = timp014sfb_user_agentinquire.INQUIRE_ACTIVE_RINGTONE;
        		this.INQUIRE_AUTO_ANSWER_MODE = timp014sfb_user_agentinquire.INQUIRE_AUTO_ANSWER_MODE;
        		this.INQUIRE_CONTACT_PHOTO = timp014sfb_user_agentinquire.INQUIRE_CONTACT_PHOTO;
        		this.INQUIRE_CURRENT_SESSIONS = timp014sfb_user_agentinquire.INQUIRE_CURRENT_SESSIONS;
        		this.INQUIRE_SESSION_CALL_STATE = timp014sfb_user_agentinquire.INQUIRE_SESSION_CALL_STATE;
        		this.INQUIRE_CONTACT_DISPLAY_NAME = timp014sfb_user_agentinquire.INQUIRE_CONTACT_DISPLAY_NAME;
        		this.INQUIRE_CONTACT_PHONE_NUMBER_LIST = timp014sfb_user_agentinquire.INQUIRE_CONTACT_PHONE_NUMBER_LIST;
        		this.INQUIRE_CONTACT_EMAIL = timp014sfb_user_agentinquire.INQUIRE_CONTACT_EMAIL;
        		this.INQUIRE_CONTACT_LOCATION = timp014sfb_user_agentinquire.INQUIRE_CONTACT_LOCATION;
        		this.INQUIRE_CONTACT_DEPARTMENT = timp014sfb_user_agentinquire.INQUIRE_CONTACT_DEPARTMENT;
        		this.INQUIRE_CONTACT_TITLE = timp014sfb_user_agentinquire.INQUIRE_CONTACT_TITLE;
        		this.INQUIRE_ACTIVE_SESSION_ID = timp014sfb_user_agentinquire.INQUIRE_ACTIVE_SESSION_ID;
        		this.INQUIRE_MEET_URL = timp014sfb_user_agentinquire.INQUIRE_MEET_URL;
        		this.INQUIRE_SESSION_PARTICIPANTS = timp014sfb_user_agentinquire.INQUIRE_SESSION_PARTICIPANTS;
        		this.INQUIRE_SESSION_INFO = timp014sfb_user_agentinquire.INQUIRE_SESSION_INFO;
        		this.INQUIRE_SESSION_IM_STATE = timp014sfb_user_agentinquire.INQUIRE_SESSION_IM_STATE;

        		// ID passes through the setter's clamp again. A value already within the limit
        		// comes through unchanged.
        		this.ID = timp014sfb_user_agentinquire.ID;
        		this.RmrLabel = timp014sfb_user_agentinquire.RmrLabel;
    	}

    	/// <summary>
    	/// Two instances are equal when the other object is of this type or a subtype and all 28
    	/// struct members match. Strings compare with ==, which compares their characters. The XML
    	/// lists are not compared, and a null argument returns false from the first test.
    	/// </summary>
    	public override bool Equals(object other)
    	{
        		return ((other is CTIMP014SFB_User_AgentINQUIRE) &&     
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_SEARCH == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_SEARCH) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUP_MEMBERS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUP_MEMBERS) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_PRESENCE_STATUS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_PRESENCE_STATUS) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_IM_LOG == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_IM_LOG) && 
                (_TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS) && 
                (_TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS) && 
                (_TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG_RECORD == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG_RECORD) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_RINGTONE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_RINGTONE) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_AUTO_ANSWER_MODE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_AUTO_ANSWER_MODE) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHOTO == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHOTO) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CURRENT_SESSIONS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CURRENT_SESSIONS) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_CALL_STATE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_CALL_STATE) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DISPLAY_NAME == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DISPLAY_NAME) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHONE_NUMBER_LIST == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHONE_NUMBER_LIST) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_EMAIL == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_EMAIL) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_LOCATION == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_LOCATION) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DEPARTMENT == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DEPARTMENT) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_TITLE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_TITLE) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_SESSION_ID == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_SESSION_ID) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEET_URL == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEET_URL) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_PARTICIPANTS == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_PARTICIPANTS) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_INFO == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_INFO) && 
                (_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_IM_STATE == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_IM_STATE) && 

                (_TIMP014SFB_User_AgentINQUIRE.ID == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.ID) && 
                (_TIMP014SFB_User_AgentINQUIRE.RmrLabel == ((CTIMP014SFB_User_AgentINQUIRE)other)._TIMP014SFB_User_AgentINQUIRE.RmrLabel));
    	}

    	/// <summary>
    	/// Uses only ID. Objects that Equals calls equal always share an ID, so they hash alike,
    	/// while objects that differ only in text collide, which is allowed.
    	/// </summary>
    	public override int GetHashCode()
    	{
        		return ID.GetHashCode();
    	}

    	/// <summary>
    	/// Runs the stored values back through the same validators that the setters use and stops
    	/// at the first failure. After construction through the setters, each member holds either a
    	/// value that passed or its seeded empty string.
    	/// </summary>
    	public virtual bool IsValid() 
    	{
        		return (this.IsValidINQUIRE_CONTACT_SEARCH(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_SEARCH) && 

            this.IsValidINQUIRE_GROUPS(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUPS) && 

            this.IsValidINQUIRE_GROUP_MEMBERS(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_GROUP_MEMBERS) && 

            this.IsValidINQUIRE_PRESENCE_STATUS(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_PRESENCE_STATUS) && 

            this.IsValidINQUIRE_IM_LOG(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_IM_LOG) && 

            this.IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS(_TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS) && 

            this.IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS(_TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS) && 

            this.IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS(_TIMP014SFB_User_AgentINQUIRE.TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS) && 

            this.IsValidINQUIRE_CALL_LOG(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG) && 

            this.IsValidINQUIRE_CALL_LOG_RECORD(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CALL_LOG_RECORD) && 

            this.IsValidINQUIRE_ACTIVE_RINGTONE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_RINGTONE) && 

            this.IsValidINQUIRE_AUTO_ANSWER_MODE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_AUTO_ANSWER_MODE) && 

            this.IsValidINQUIRE_CONTACT_PHOTO(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHOTO) && 

            this.IsValidINQUIRE_CURRENT_SESSIONS(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CURRENT_SESSIONS) && 

            this.IsValidINQUIRE_SESSION_CALL_STATE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_CALL_STATE) && 

            this.IsValidINQUIRE_CONTACT_DISPLAY_NAME(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DISPLAY_NAME) && 

            this.IsValidINQUIRE_CONTACT_PHONE_NUMBER_LIST(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_PHONE_NUMBER_LIST) && 

            this.IsValidINQUIRE_CONTACT_EMAIL(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_EMAIL) && 

            this.IsValidINQUIRE_CONTACT_LOCATION(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_LOCATION) && 

            this.IsValidINQUIRE_CONTACT_DEPARTMENT(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_DEPARTMENT) && 

            this.IsValidINQUIRE_CONTACT_TITLE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_CONTACT_TITLE) && 

            this.IsValidINQUIRE_ACTIVE_SESSION_ID(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_ACTIVE_SESSION_ID) && 

            this.IsValidINQUIRE_MEET_URL(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_MEET_URL) && 

            this.IsValidINQUIRE_SESSION_PARTICIPANTS(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_PARTICIPANTS) && 

            this.IsValidINQUIRE_SESSION_INFO(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_INFO) && 

            this.IsValidINQUIRE_SESSION_IM_STATE(_TIMP014SFB_User_AgentINQUIRE.INQUIRE_SESSION_IM_STATE) && 
 
            this.IsValidID(_TIMP014SFB_User_AgentINQUIRE.ID) && 
            this.IsValidRmrLabel(_TIMP014SFB_User_AgentINQUIRE.RmrLabel));
    	}

    	/// <summary>
    	/// Builds a prefix from the constant 2 and ID, then hands it to the overload below. For
    	/// example, ID 17 gives "2,17,".
    	/// </summary>
    	public virtual void GetEPAConfigString(ref string configString)
    	{
        		// The trailing comma is part of the prefix. Code that appends fields after it must
        		// not add another comma first.
        		string configBeginning = string.Format("{0},{1},", ((ushort) 2), ID);
        		// The call is virtual, so an override of the two-argument form decides what
        		// reaches configString. The base form's body is empty, so configString stays as
        		// the caller passed it in.
        		this.GetEPAConfigString(configBeginning, ref configString);
            	}

    	/// <summary>
    	/// The prefix and the ref string are passed in, but the base body touches neither.
    	/// </summary>
    	public virtual void GetEPAConfigString(string configBeginning, ref string configString)
    	{
       	        	}

    	/// <summary>
    	/// Overwrites configString entirely and does not append to it. For example, ID 17 gives
    	/// "2,17", with no trailing comma, unlike the prefix above.
    	/// </summary>
    	public virtual void GetEPAGroupConfigString(ref string configString)
    	{
        		configString = string.Format("{0},{1}", ((ushort) 2), ID);
    	}

    	/// <summary>
    	/// Starts by clearing macrostring, so the caller's earlier content is always lost. It then
    	/// builds an identifier from prefix, subBlockNumber and parameterNumber separated by
    	/// commas.
    	/// </summary>
    	public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
    	{
        		macrostring = string.Empty;
        		// For example, prefix "A", sub-block 2 and parameter 5 give "A,2,5,".
        		string vipidentifier = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

        		// Only sub-block 2 enters the switch, and its cases cover parameter numbers 1 to
        		// 26, the same numbers the static ParameterNumber accessors return.
        		if (subBlockNumber == 2)
        		{
            			switch (parameterNumber)
            			{
                				case 1:
                    					break;
                				case 2:
                    					break;
                				case 3:
                    					break;
                				case 4:
                    					break;
                				case 5:
                    					break;
                				case 6:
                    					break;
                				case 7:
                    					break;
                				case 8:
                    					break;
                				case 9:
                    					break;
                				case 10:
                    					break;
                				case 11:
                    					break;
                				case 12:
                    					break;
                				case 13:
                    					break;
                				case 14:
                    					break;
                				case 15:
                    					break;
                				case 16:
                    					break;
                				case 17:
                    					break;
                				case 18:
                    					break;
                				case 19:
                    					break;
                				case 20:
                    					break;
                				case 21:
                    					break;
                				case 22:
                    					break;
                				case 23:
                    					break;
                				case 24:
                    					break;
                				case 25:
                    					break;
                				case 26:
                    					break;
            			}
        		}
    	}

    	/// <summary>
    	/// Adds up the MaxParameterSize of the 26 text members and ID, then writes the total into
    	/// payloadLength as decimal text, replacing the caller's string. RmrLabel's size is left
    	/// out.
    	/// </summary>
    	public virtual void GetEPAPayloadLength(ref string payloadLength)
    	{
        		// The total is a uint. With every size currently 0, the result is "0".
        		uint payloadlength = (uint)0;

        		payloadlength += (uint)INQUIRE_CONTACT_SEARCH_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_GROUPS_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_GROUP_MEMBERS_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_PRESENCE_STATUS_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_IM_LOG_MaxParameterSize;
        		payloadlength += (uint)TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS_MaxParameterSize;
        		payloadlength += (uint)TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS_MaxParameterSize;
        		payloadlength += (uint)TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_CALL_LOG_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_CALL_LOG_RECORD_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_ACTIVE_RINGTONE_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_AUTO_ANSWER_MODE_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_CONTACT_PHOTO_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_CURRENT_SESSIONS_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_SESSION_CALL_STATE_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_CONTACT_DISPLAY_NAME_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_CONTACT_PHONE_NUMBER_LIST_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_CONTACT_EMAIL_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_CONTACT_LOCATION_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_CONTACT_DEPARTMENT_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_CONTACT_TITLE_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_ACTIVE_SESSION_ID_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_MEET_URL_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_SESSION_PARTICIPANTS_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_SESSION_INFO_MaxParameterSize;
        		payloadlength += (uint)INQUIRE_SESSION_IM_STATE_MaxParameterSize;
        		payloadlength += (uint)ID_MaxParameterSize;

        		// The total is formatted with no padding or separators. For example, a sum of 42
        		// would give "42".
        		payloadLength = string.Format("{0}",payloadlength);
    	}

    	/// <summary>
    	/// Appends the 26 text values in parameter-number order directly after whatever payload
    	/// already holds, with no separators. ID and RmrLabel are not added. A null payload is
    	/// treated as empty by string concatenation.
    	/// </summary>
    	public virtual void GetEPACommandPayload(ref string payload)
    	{
        		// Reads through the getters, so a subclass override of a property would change
        		// what goes into the payload.
        		payload += INQUIRE_CONTACT_SEARCH;
        		payload += INQUIRE_GROUPS;
        		payload += INQUIRE_GROUP_MEMBERS;
        		payload += INQUIRE_PRESENCE_STATUS;
        		payload += INQUIRE_IM_LOG;
        		payload += TIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS;
        		payload += TIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS;
        		payload += TIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS;
        		payload += INQUIRE_CALL_LOG;
        		payload += INQUIRE_CALL_LOG_RECORD;
        		payload += INQUIRE_ACTIVE_RINGTONE;
        		payload += INQUIRE_AUTO_ANSWER_MODE;
        		payload += INQUIRE_CONTACT_PHOTO;
        		payload += INQUIRE_CURRENT_SESSIONS;
        		payload += INQUIRE_SESSION_CALL_STATE;
        		payload += INQUIRE_CONTACT_DISPLAY_NAME;
        		payload += INQUIRE_CONTACT_PHONE_NUMBER_LIST;
        		payload += INQUIRE_CONTACT_EMAIL;
        		payload += INQUIRE_CONTACT_LOCATION;
        		payload += INQUIRE_CONTACT_DEPARTMENT;
        		payload += INQUIRE_CONTACT_TITLE;
        		payload += INQUIRE_ACTIVE_SESSION_ID;
        		payload += INQUIRE_MEET_URL;
        		payload += INQUIRE_SESSION_PARTICIPANTS;
        		payload += INQUIRE_SESSION_INFO;
        		payload += INQUIRE_SESSION_IM_STATE;
    	}

    	public virtual void SetEPACommandPayload(string payload)
    	{
    	}

    	/// <summary>
    	/// Text validator used by both the setter and IsValid. A null input returns false, so
    	/// assigning null never clears the stored value. The 25 text validators that follow have
    	/// the same structure.
    	/// </summary>
    	protected bool IsValidINQUIRE_CONTACT_SEARCH(string inquire_contact_search)
    	{
        		bool valid = true;
        		if (inquire_contact_search == null || inquire_contact_search.Length < 0 || inquire_contact_search.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	/// <summary>
    	/// Shares the structure of the validator above: null fails, and "" passes because its
    	/// length is 0.
    	/// </summary>
    	protected bool IsValidINQUIRE_GROUPS(string inquire_groups)
    	{
        		bool valid = true;
        		if (inquire_groups == null || inquire_groups.Length < 0 || inquire_groups.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	/// <summary>
    	/// Same shape as the other text validators. The result decides whether the GROUP_MEMBERS
    	/// setter stores the value.
    	/// </summary>
    	protected bool IsValidINQUIRE_GROUP_MEMBERS(string inquire_group_members)
    	{
        		bool valid = true;
        		if (inquire_group_members == null || inquire_group_members.Length < 0 || inquire_group_members.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_PRESENCE_STATUS(string inquire_presence_status)
    	{
        		bool valid = true;
        		if (inquire_presence_status == null || inquire_presence_status.Length < 0 || inquire_presence_status.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_IM_LOG(string inquire_im_log)
    	{
        		bool valid = true;
        		if (inquire_im_log == null || inquire_im_log.Length < 0 || inquire_im_log.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	/// <summary>
    	/// The parameter name repeats the long prefixed property name in lower case. The check is
    	/// the same as in the other text validators.
    	/// </summary>
    	protected bool IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_REG_STATUS(string timp014sfb_user_agentinquire_inquire_reg_status)
    	{
        		bool valid = true;
        		if (timp014sfb_user_agentinquire_inquire_reg_status == null || timp014sfb_user_agentinquire_inquire_reg_status.Length < 0 || timp014sfb_user_agentinquire_inquire_reg_status.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_DND_STATUS(string timp014sfb_user_agentinquire_inquire_dnd_status)
    	{
        		bool valid = true;
        		if (timp014sfb_user_agentinquire_inquire_dnd_status == null || timp014sfb_user_agentinquire_inquire_dnd_status.Length < 0 || timp014sfb_user_agentinquire_inquire_dnd_status.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidTIMP014SFB_User_AgentINQUIRE_INQUIRE_CFW_STATUS(string timp014sfb_user_agentinquire_inquire_cfw_status)
    	{
        		bool valid = true;
        		if (timp014sfb_user_agentinquire_inquire_cfw_status == null || timp014sfb_user_agentinquire_inquire_cfw_status.Length < 0 || timp014sfb_user_agentinquire_inquire_cfw_status.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_CALL_LOG(string inquire_call_log)
    	{
        		bool valid = true;
        		if (inquire_call_log == null || inquire_call_log.Length < 0 || inquire_call_log.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_CALL_LOG_RECORD(string inquire_call_log_record)
    	{
        		bool valid = true;
        		if (inquire_call_log_record == null || inquire_call_log_record.Length < 0 || inquire_call_log_record.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_ACTIVE_RINGTONE(string inquire_active_ringtone)
    	{
        		bool valid = true;
        		if (inquire_active_ringtone == null || inquire_active_ringtone.Length < 0 || inquire_active_ringtone.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_AUTO_ANSWER_MODE(string inquire_auto_answer_mode)
    	{
        		bool valid = true;
        		if (inquire_auto_answer_mode == null || inquire_auto_answer_mode.Length < 0 || inquire_auto_answer_mode.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_CONTACT_PHOTO(string inquire_contact_photo)
    	{
        		bool valid = true;
        		if (inquire_contact_photo == null || inquire_contact_photo.Length < 0 || inquire_contact_photo.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_CURRENT_SESSIONS(string inquire_current_sessions)
    	{
        		bool valid = true;
        		if (inquire_current_sessions == null || inquire_current_sessions.Length < 0 || inquire_current_sessions.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_SESSION_CALL_STATE(string inquire_session_call_state)
    	{
        		bool valid = true;
        		if (inquire_session_call_state == null || inquire_session_call_state.Length < 0 || inquire_session_call_state.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_CONTACT_DISPLAY_NAME(string inquire_contact_display_name)
    	{
        		bool valid = true;
        		if (inquire_contact_display_name == null || inquire_contact_display_name.Length < 0 || inquire_contact_display_name.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_CONTACT_PHONE_NUMBER_LIST(string inquire_contact_phone_number_list)
    	{
        		bool valid = true;
        		if (inquire_contact_phone_number_list == null || inquire_contact_phone_number_list.Length < 0 || inquire_contact_phone_number_list.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_CONTACT_EMAIL(string inquire_contact_email)
    	{
        		bool valid = true;
        		if (inquire_contact_email == null || inquire_contact_email.Length < 0 || inquire_contact_email.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_CONTACT_LOCATION(string inquire_contact_location)
    	{
        		bool valid = true;
        		if (inquire_contact_location == null || inquire_contact_location.Length < 0 || inquire_contact_location.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_CONTACT_DEPARTMENT(string inquire_contact_department)
    	{
        		bool valid = true;
        		if (inquire_contact_department == null || inquire_contact_department.Length < 0 || inquire_contact_department.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_CONTACT_TITLE(string inquire_contact_title)
    	{
        		bool valid = true;
        		if (inquire_contact_title == null || inquire_contact_title.Length < 0 || inquire_contact_title.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_ACTIVE_SESSION_ID(string inquire_active_session_id)
    	{
        		bool valid = true;
        		if (inquire_active_session_id == null || inquire_active_session_id.Length < 0 || inquire_active_session_id.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_MEET_URL(string inquire_meet_url)
    	{
        		bool valid = true;
        		if (inquire_meet_url == null || inquire_meet_url.Length < 0 || inquire_meet_url.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_SESSION_PARTICIPANTS(string inquire_session_participants)
    	{
        		bool valid = true;
        		if (inquire_session_participants == null || inquire_session_participants.Length < 0 || inquire_session_participants.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_SESSION_INFO(string inquire_session_info)
    	{
        		bool valid = true;
        		if (inquire_session_info == null || inquire_session_info.Length < 0 || inquire_session_info.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	protected bool IsValidINQUIRE_SESSION_IM_STATE(string inquire_session_im_state)
    	{
        		bool valid = true;
        		if (inquire_session_im_state == null || inquire_session_im_state.Length < 0 || inquire_session_im_state.Length > 0)
        		{
            			valid = false;
        		}

        		return valid;
    	}

    	/// <summary>
    	/// Returns false for any value above 4294967040, the same limit the ID setter clamps to.
    	/// This is why a clamped value always passes here.
    	/// </summary>
    	protected bool IsValidID(uint id)
    	{
        		bool valid = true;

        		// Check if value is out of bounds
        		if (id < 0 || id > 4294967040)
        		{
            			valid = false;
        		}
        		// Check for data type constraints - fractionDigits
        		else if (id % 1 != 0 && id != 4294967040)
        		{
            			valid = false;
        		}

        		return valid;
    	}
    
    	/// <summary>
    	/// Accepts any non-null string of up to 255 characters. For example, a 255-character label
    	/// passes, while 256 characters fail and the setter keeps the old label.
    	/// </summary>
    	protected bool IsValidRmrLabel(string rmrlabel) 
    	{
        		bool valid = true;
        		if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
        		{
            			valid = false;
        		}

        		return valid;
    	}
        #endregion
    	#region INotifyPropertyChanged Members

    	/// <summary>
    	/// Virtual, so a subclass can override how handlers are added and removed. Handlers run on
    	/// whatever thread calls the setter.
    	/// </summary>
    	public virtual event PropertyChangedEventHandler PropertyChanged;
    
    	/// <summary>
    	/// Raises the event only when at least one handler is attached and _SendNotification is
    	/// true. The handler list is read twice, once in the null test and once in the call.
    	/// </summary>
    	protected virtual void OnPropertyChanged(string name)
    	{
        		if (this.PropertyChanged != null && _SendNotification)
        		{
            			// The sender is this instance. The name argument is exactly the literal
            			// that the setter passed in.
            			this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        		}
    	}
    	#endregion
    	/// <summary>
    	/// Sequential layout with one-byte packing and the Auto character set; these attributes
    	/// only affect how the struct is marshalled to unmanaged code. Inside this class it is used
    	/// only as the private value field.
    	/// </summary>
    	[StructLayout(LayoutKind.Sequential, Pack=1,CharSet=CharSet.Auto)]
    	private  struct STIMP014SFB_User_AgentINQUIRE 
    	{
    	/// <summary>
    	/// Like the other string members, it starts as null in a new struct, which is why the
    	/// constructor seeds it before any getter can run.
    	/// </summary>
    	public string INQUIRE_CONTACT_SEARCH;
    	public string INQUIRE_GROUPS;
    	public string INQUIRE_GROUP_MEMBERS;
    	public string INQUIRE_PRESENCE_STATUS;
    	public string INQUIRE_IM_LOG;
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

    	/// <summary>
    	/// The only numeric member. The ID setter keeps it at or below 4294967040, and it defaults
    	/// to 0.
    	/// </summary>
    	public uint ID;

    	/// <summary>
    	/// It is the last member, outside the text sequence, and GetEPACommandPayload leaves it
    	/// out.
    	/// </summary>
    	public string RmrLabel; // RMR Label
    	}
    }
}
