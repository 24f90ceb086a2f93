/*
 * Keeps one sub-block's user agent settings in a private struct behind properties that validate
 * each write and raise PropertyChanged. The settings are four 256-character strings, a
 * 129-character label, a numeric ID and a 255-character RmrLabel. The same values are turned into
 * several text forms: CRLF config lines keyed by sub-block 5 and the ID, a short group string, one
 * macro string per parameter number, and a fixed-width NUL-padded payload that
 * SetEPACommandPayload parses back. The payload writer, the payload length and the payload reader
 * all depend on the MaxParameterSize statics and on one slot order, so they must change together.
 * A new instance gets empty strings and ID 0 before any value is copied in.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Linq;
namespace ZenteZo
{
    /// <summary>
    /// Subscribers to PropertyChanged are told of each accepted write by property name; rejected
    /// writes raise nothing.
    /// </summary>
    public class CTIMP014SFB_User_AgentSETTINGS : INotifyPropertyChanged
    {
        #region Members
        /// <summary>
        /// Backing store for every property. Setters assign its fields in place, which compiles and
        /// sticks because it is a field; a struct returned from a property would be a copy.
        /// </summary>
        private STIMP014SFB_User_AgentSETTINGS _TIMP014SFB_User_AgentSETTINGS = new STIMP014SFB_User_AgentSETTINGS();
        /// <summary>
        /// These two protected lists let derived classes keep extra XML content; they start empty
        /// and take no part in Equals, SetValues or any of the text forms.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gate read by OnPropertyChanged; while it is false, accepted writes still update the
        /// struct but raise no event.
        /// </summary>
        private bool _SendNotification = true;
        #endregion
        #region Constructors
        /// <summary>
        /// The struct's strings start as null, so they are first set to empty directly.
        /// SetDefaultValues then writes the same defaults through the setters; PropertyChanged has
        /// no subscriber yet, so nothing fires.
        /// </summary>
        public CTIMP014SFB_User_AgentSETTINGS()
        {
            _TIMP014SFB_User_AgentSETTINGS.SETTINGS_EMAIL = string.Empty;
            _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD = string.Empty;
            _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME = string.Empty;
            _TIMP014SFB_User_AgentSETTINGS.SETTINGS_DOMAIN = string.Empty;
            _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL = string.Empty;
            _TIMP014SFB_User_AgentSETTINGS.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so a derived override runs here, before the derived
            // constructor's own body.
            SetDefaultValues();
        }
        /// <summary>
        /// this() first sets every field to its default, then SetValues copies the seven values
        /// from the source through the validating setters; a null source throws
        /// NullReferenceException at the first read.
        /// </summary>
        public CTIMP014SFB_User_AgentSETTINGS(CTIMP014SFB_User_AgentSETTINGS timp014sfb_user_agentsettings): this()
        {
            SetValues(timp014sfb_user_agentsettings);
        }
        ~CTIMP014SFB_User_AgentSETTINGS()
        {
        }
        #endregion
        #region Property Wraps
        /// <summary>
        /// The property contains and reports SETTINGS_EMAIL in the range of .*".
        /// </summary>
        public string SETTINGS_EMAIL
        {
            get { return _TIMP014SFB_User_AgentSETTINGS.SETTINGS_EMAIL; }
            // Shared pattern of the string setters: a value that fails its validator, including
            // null, is dropped silently, the old value stays and no event fires. Example:
            // assigning a 257-character email leaves the previous email in place.
            set
            {
                string settings_email = value;
                if (IsValidSETTINGS_EMAIL(settings_email))
                {
                    _TIMP014SFB_User_AgentSETTINGS.SETTINGS_EMAIL = settings_email;
                    OnPropertyChanged("SETTINGS_EMAIL");
                }
            }
        }
        /// <summary>
        /// The property contains and reports TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD in the range of .*".
        /// </summary>
        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD
        {
            get { return _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD; }
            set
            {
                string timp014sfb_user_agentsettings_settings_password = value;
                if (IsValidTIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD(timp014sfb_user_agentsettings_settings_password))
                {
                    _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD = timp014sfb_user_agentsettings_settings_password;
                    OnPropertyChanged("TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD");
                }
            }
        }
        /// <summary>
        /// The property contains and reports TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME in the range of .*".
        /// </summary>
        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME
        {
            get { return _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME; }
            set
            {
                string timp014sfb_user_agentsettings_settings_username = value;
                if (IsValidTIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME(timp014sfb_user_agentsettings_settings_username))
                {
                    _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME = timp014sfb_user_agentsettings_settings_username;
                    OnPropertyChanged("TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME");
                }
            }
        }
        /// <summary>
        /// The property contains and reports SETTINGS_DOMAIN in the range of .*".
        /// </summary>
        public string SETTINGS_DOMAIN
        {
            get { return _TIMP014SFB_User_AgentSETTINGS.SETTINGS_DOMAIN; }
            set
            {
                string settings_domain = value;
                if (IsValidSETTINGS_DOMAIN(settings_domain))
                {
                    _TIMP014SFB_User_AgentSETTINGS.SETTINGS_DOMAIN = settings_domain;
                    OnPropertyChanged("SETTINGS_DOMAIN");
                }
            }
        }
        /// <summary>
        /// The property contains and reports TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL in the range of The User Agent.".
        /// </summary>
        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL
        {
            get { return _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL; }
            set
            {
                string timp014sfb_user_agentsettings_settings_label = value;
                // The label has a narrower limit than the other strings: 129 characters instead of
                // 256.
                if (IsValidTIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL(timp014sfb_user_agentsettings_settings_label))
                {
                    _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL = timp014sfb_user_agentsettings_settings_label;
                    OnPropertyChanged("TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL");
                }
            }
        }
        /// <summary>
        /// The property contains and reports ID in the range of 0u to 4294967040u.
        /// </summary>
        public uint ID
        {
            get { return _TIMP014SFB_User_AgentSETTINGS.ID; }
            set
            {
                uint id = value;
                // Values above 0xFFFFFF00 are clamped rather than rejected, so the validator below
                // accepts them. Example: setting ID to 0xFFFFFFFF stores 4294967040 and raises
                // "ID".
                if (id > 0xFFFFFF00) id = 0xFFFFFF00;
                if (id < 0) id = 0;
                if (IsValidID(id))
                {
                    _TIMP014SFB_User_AgentSETTINGS.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// The property contains and reports RmrLabel with a length of up to 255 characters.
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP014SFB_User_AgentSETTINGS.RmrLabel; }
            set
            {
                string rmrlabel = value;
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP014SFB_User_AgentSETTINGS.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion
        #region Static Attributes
        /// <summary>
        /// ParameterNumber matches the case labels in GetEPAMacroString and the numbers on the
        /// config lines. MaxParameterSize is both the payload slot width and the validator's length
        /// limit. Changing one without the others breaks the round trip.
        /// </summary>
        public static uint SETTINGS_EMAIL_ParameterNumber { get { return 1; } }
        public static uint SETTINGS_EMAIL_MaxParameterSize { get { return 256; } }
        public static uint SETTINGS_EMAIL_PropertyID { get { return 1857; } }
        public static uint TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD_ParameterNumber { get { return 2; } }
        public static uint TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD_MaxParameterSize { get { return 256; } }
        public static uint TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD_PropertyID { get { return 1858; } }
        public static uint TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME_ParameterNumber { get { return 3; } }
        public static uint TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME_MaxParameterSize { get { return 256; } }
        public static uint TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME_PropertyID { get { return 1859; } }
        public static uint SETTINGS_DOMAIN_ParameterNumber { get { return 4; } }
        public static uint SETTINGS_DOMAIN_MaxParameterSize { get { return 256; } }
        public static uint SETTINGS_DOMAIN_PropertyID { get { return 1860; } }
        public static uint TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL_ParameterNumber { get { return 5; } }
        /// <summary>
        /// This width of 129 matches the limit in the label validator, and the label is the last
        /// slot, covering payload offsets 1024 through 1152.
        /// </summary>
        public static uint TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL_MaxParameterSize { get { return 129; } }
        public static uint TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL_PropertyID { get { return 1861; } }
        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0, so they get no config line, macro
        /// case or payload slot. ID appears only in the config prefix and the group string, and
        /// RmrLabel in none of the text forms.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }
        #endregion
        #region Core Functions
        /// <summary>
        /// Writes through the setters, so each default passes validation and raises an event for
        /// any subscriber; ID 0 and empty strings are all in range.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SETTINGS_EMAIL = "";
            TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD = "";
            TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME = "";
            SETTINGS_DOMAIN = "";
            TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL = "";
            ID = 0;
            RmrLabel = "";
        }
        /// <summary>
        /// Each copy goes through this instance's setter, one PropertyChanged per accepted value. A
        /// source value that fails the same validators would leave this instance's value unchanged.
        /// </summary>
        public void SetValues(CTIMP014SFB_User_AgentSETTINGS timp014sfb_user_agentsettings)
        {
            SETTINGS_EMAIL = timp014sfb_user_agentsettings.SETTINGS_EMAIL;
            TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD = timp014sfb_user_agentsettings.TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD;
            TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME = timp014sfb_user_agentsettings.TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME;
            SETTINGS_DOMAIN = timp014sfb_user_agentsettings.SETTINGS_DOMAIN;
            TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL = timp014sfb_user_agentsettings.TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL;
            ID = timp014sfb_user_agentsettings.ID;
            RmrLabel = timp014sfb_user_agentsettings.RmrLabel;
        }
        /// <summary>
        /// Compares all seven struct fields, strings by value with ordinal ==, so two distinct
        /// instances holding the same text and ID are equal.
        /// </summary>
        public override bool Equals(object other)
        {
            return
                other is CTIMP014SFB_User_AgentSETTINGS &&
                _TIMP014SFB_User_AgentSETTINGS.SETTINGS_EMAIL == ((CTIMP014SFB_User_AgentSETTINGS)other)._TIMP014SFB_User_AgentSETTINGS.SETTINGS_EMAIL &&
                _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD == ((CTIMP014SFB_User_AgentSETTINGS)other)._TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD &&
                _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME == ((CTIMP014SFB_User_AgentSETTINGS)other)._TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME &&
                _TIMP014SFB_User_AgentSETTINGS.SETTINGS_DOMAIN == ((CTIMP014SFB_User_AgentSETTINGS)other)._TIMP014SFB_User_AgentSETTINGS.SETTINGS_DOMAIN &&
                _TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL == ((CTIMP014SFB_User_AgentSETTINGS)other)._TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL &&
                _TIMP014SFB_User_AgentSETTINGS.ID == ((CTIMP014SFB_User_AgentSETTINGS)other)._TIMP014SFB_User_AgentSETTINGS.ID &&
                _TIMP014SFB_User_AgentSETTINGS.RmrLabel == ((CTIMP014SFB_User_AgentSETTINGS)other)._TIMP014SFB_User_AgentSETTINGS.RmrLabel;
        }
        /// <summary>
        /// Holds the seven values the properties wrap; being private, it is written only by this
        /// class's constructor and setters. The attribute fixes sequential field order with 1-byte
        /// packing.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP014SFB_User_AgentSETTINGS
        {
            public string SETTINGS_EMAIL;
            public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD;
            public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME;
            public string SETTINGS_DOMAIN;
            public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL;
            public System.UInt32 ID;
            public string RmrLabel;
        }

        /// <summary>
        /// Uses only ID, which Equals also compares, so equal instances share a hash; instances
        /// differing only in their strings collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        /// <summary>
        /// Rechecks the stored values with the same validators the setters use; &amp;&amp; stops at
        /// the first failing field.
        /// </summary>
        public virtual bool IsValid()
        {
            return
                IsValidSETTINGS_EMAIL(_TIMP014SFB_User_AgentSETTINGS.SETTINGS_EMAIL) &&
                IsValidTIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD(_TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD) &&
                IsValidTIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME(_TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME) &&
                IsValidSETTINGS_DOMAIN(_TIMP014SFB_User_AgentSETTINGS.SETTINGS_DOMAIN) &&
                IsValidTIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL(_TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL) &&
                IsValidID(_TIMP014SFB_User_AgentSETTINGS.ID) &&
                IsValidRmrLabel(_TIMP014SFB_User_AgentSETTINGS.RmrLabel);
        }
        /// <summary>
        /// Loads the contents of this instance into the EPA configuration string provided.
        /// </summary>
        /// <param name="configString"></param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the prefix shared by every config line; with ID 7 it is "5,7,".
            string configBeginning =
                string.Format("{0},{1},",
                (ushort)5,
                ID);
            // Appends to configString rather than replacing it, so callers can gather several
            // blocks into one string.
            this.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Loads the contents of this instance into the EPA configuration string provided.
        /// </summary>
        /// <param name="configString"></param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line is prefix, sub-block 5, parameter number, value, then CRLF; with ID 7 and
            // email "a@b" this line is "5,7,5,1,a@b\r\n". The numbers 1 to 5 here must match the
            // ParameterNumber statics and the macro cases.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, 1, SETTINGS_EMAIL);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, 2, TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, 3, TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, 4, SETTINGS_DOMAIN);
            // Only five lines are written; ID and RmrLabel get no line of their own.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, 5, TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL);
        }

        /// <summary>
        /// Replaces configString instead of appending, with no trailing comma or newline; with ID 7
        /// it yields "5,7".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}",
                (ushort)5,
                ID);
        }
        /// <summary>
        /// Clears macrostring first, so a sub-block other than 5 or a parameter number outside 1 to
        /// 5 returns an empty string. Example: prefix "P", sub-block 5, parameter 3 and username
        /// "u" give "P,u".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            if (subBlockNumber == (ushort)5)
            {
                switch (parameterNumber)
                {
                    case 1: macrostring += string.Format("{0},{1}", prefix, SETTINGS_EMAIL); break;
                    case 2: macrostring += string.Format("{0},{1}", prefix, TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD); break;
                    case 3: macrostring += string.Format("{0},{1}", prefix, TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME); break;
                    case 4: macrostring += string.Format("{0},{1}", prefix, SETTINGS_DOMAIN); break;
                    case 5: macrostring += string.Format("{0},{1}", prefix, TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL); break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// Loads the length of the command pay load into the length container specified.
        /// </summary>
        /// <param name="payloadLength"></param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // The total is 256 * 4 + 129 + 0 = 1153, the same width that SetEPACommandPayload
            // reads. RmrLabel has no slot, and ID adds 0.
            UInt32 length =
            SETTINGS_EMAIL_MaxParameterSize +
            TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD_MaxParameterSize +
            TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME_MaxParameterSize +
            SETTINGS_DOMAIN_MaxParameterSize +
            TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL_MaxParameterSize +
            ID_MaxParameterSize;

            payloadLength = string.Format("{0}", length);
        }
        /// <summary>
        /// Loads the contents of this instance into the EPA command payload provided.
        /// </summary>
        /// <param name="payload"></param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The fields are joined in slot order, each padded with '\0' to its slot. The text is appended to
            // whatever the caller passed in.
            payload += SETTINGS_EMAIL.PadRight((int)SETTINGS_EMAIL_MaxParameterSize, '\0');
            // PadRight never truncates, so each slot keeps its width only because each validator
            // caps its field at the same number. Loosening a validator without widening the slot
            // would shift every later field.
            payload += TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD.PadRight((int)TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD_MaxParameterSize, '\0');
            payload += TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME.PadRight((int)TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME_MaxParameterSize, '\0');
            payload += SETTINGS_DOMAIN.PadRight((int)SETTINGS_DOMAIN_MaxParameterSize, '\0');
            payload += TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL.PadRight((int)TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL_MaxParameterSize, '\0');
        }

        /// <summary>
        /// Reads the five slots back in the order GetEPACommandPayload writes them, at offsets 0,
        /// 256, 512, 768 and 1024. The payload must be at least 1153 characters: a shorter one
        /// makes Substring throw ArgumentOutOfRangeException after the earlier fields have already
        /// been assigned. Characters beyond 1153 are ignored.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int offset = 0;

            // Trim('\0') strips padding from both ends, so a value that itself began or ended with
            // NUL characters loses them on the round trip. The setter then validates the result,
            // which is at most 256 characters.
            SETTINGS_EMAIL = payload.Substring(offset, (int)SETTINGS_EMAIL_MaxParameterSize).Trim('\0');
            offset += (int)SETTINGS_EMAIL_MaxParameterSize;

            TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD = payload.Substring(offset, (int)TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD_MaxParameterSize).Trim('\0');
            offset += (int)TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD_MaxParameterSize;

            TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME = payload.Substring(offset, (int)TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME_MaxParameterSize).Trim('\0');
            offset += (int)TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME_MaxParameterSize;

            SETTINGS_DOMAIN = payload.Substring(offset, (int)SETTINGS_DOMAIN_MaxParameterSize).Trim('\0');
            offset += (int)SETTINGS_DOMAIN_MaxParameterSize;

            // The label is the last slot, so after this step offset equals 1153, the width
            // GetEPAPayloadLength reports.
            TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL = payload.Substring(offset, (int)TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL_MaxParameterSize).Trim('\0');
            offset += (int)TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL_MaxParameterSize;
        }

        protected bool IsValidSETTINGS_EMAIL(string settings_email)
        {
            bool RetVal = true;
            // Null and anything over 256 characters are rejected; an empty string passes. The same
            // rule guards the password, username and domain below.
            if (settings_email == null || settings_email.Length < 0 || settings_email.Length > 256) RetVal = false;
            return RetVal;
        }
        protected bool IsValidTIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD(string timp014sfb_user_agentsettings_settings_password)
        {
            bool RetVal = true;
            if (timp014sfb_user_agentsettings_settings_password == null || timp014sfb_user_agentsettings_settings_password.Length < 0 || timp014sfb_user_agentsettings_settings_password.Length > 256) RetVal = false;
            return RetVal;
        }
        protected bool IsValidTIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME(string timp014sfb_user_agentsettings_settings_username)
        {
            bool RetVal = true;
            if (timp014sfb_user_agentsettings_settings_username == null || timp014sfb_user_agentsettings_settings_username.Length < 0 || timp014sfb_user_agentsettings_settings_username.Length > 256) RetVal = false;
            return RetVal;
        }
        protected bool IsValidSETTINGS_DOMAIN(string settings_domain)
        {
            bool RetVal = true;
            if (settings_domain == null || settings_domain.Length < 0 || settings_domain.Length > 256) RetVal = false;
            return RetVal;
        }
        protected bool IsValidTIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL(string timp014sfb_user_agentsettings_settings_label)
        {
            bool RetVal = true;
            // Same rule with the 129-character limit of the label slot.
            if (timp014sfb_user_agentsettings_settings_label == null || timp014sfb_user_agentsettings_settings_label.Length < 0 || timp014sfb_user_agentsettings_settings_label.Length > 129) RetVal = false;
            return RetVal;
        }
        protected bool IsValidID(System.UInt32 id)
        {
            // Accepts 0 through 0xFFFFFF00 inclusive. The ID setter clamps first, so a value
            // reaching this check from the setter passes.
            bool RetVal = true; if (id < 0 || id > 0xFFFFFF00) RetVal = false;
            else if (id % 1 != 0 && id != 0xFFFFFF00) RetVal = false;
            return RetVal;
        }
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool RetVal = true;
            // RmrLabel allows up to 255 characters; it has no payload slot, so this limit is the
            // only bound on its length.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) RetVal = false;
            return RetVal;
        }
        /// <summary>
        /// Declared virtual, so a derived class may override how handlers are added and removed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                // The null check skips raising an event that has no subscribers, which would
                // otherwise throw NullReferenceException; both conditions must hold for the event
                // to fire.
                if (_SendNotification) PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
