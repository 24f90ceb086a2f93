/*
 * Holds one unit's identifying text, which is four length-limited strings plus a numeric ID and a
 * label, and converts it to and from fixed-width text payloads and comma-separated configuration
 * strings. Every public setter runs a validator first and silently keeps the old value when the
 * new one fails, raising PropertyChanged only for accepted values. Static parameter properties
 * supply the widths that GetEPAPayloadLength, GetEPACommandPayload and SetEPACommandPayload share,
 * so writer and reader stay aligned only while those widths match the validators' length limits.
 * Construction clears the backing strings, then applies defaults through the same validated
 * setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
    /// <summary>
    /// Equality is by value across all six fields, while the hash uses ID alone; that stays
    /// consistent because two equal instances must share the same ID.
    /// </summary>
    public class CTIMP018D20Microphone_ExpUNIT : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for all six public properties: getters and setters read and write it
        /// directly, and Equals and IsValid read its fields without going through the getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct STIMP018D20Microphone_ExpUNIT
        {
            public string TIMP018D20Microphone_ExpUNIT_UNIT_MODEL;
            public string TIMP018D20Microphone_ExpUNIT_UNIT_SN;
            public string TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER;
            public string TIMP018D20Microphone_ExpUNIT_UNIT_TEMP;
            public uint ID;
            public string RmrLabel;
        };

        /// <summary>
        /// A value-type field stored inline in each object, so copying between instances happens
        /// field by field through the setters rather than by sharing one struct.
        /// </summary>
        private STIMP018D20Microphone_ExpUNIT _TIMP018D20Microphone_ExpUNIT;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Gate checked by OnPropertyChanged; it starts true and nothing here changes it, so
        /// notifications go out whenever a handler is attached.
        /// </summary>
        bool _SendNotification = true;


        #region Constructors and Destructors
        public CTIMP018D20Microphone_ExpUNIT()
        {
            // String fields of a new struct start as null; setting them to empty first keeps the
            // getters from returning null even if an overriding SetDefaultValues leaves some field
            // untouched.
            _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_MODEL = string.Empty;
            _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_SN = string.Empty;
            _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = string.Empty;
            _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_TEMP = string.Empty;
            _TIMP018D20Microphone_ExpUNIT.RmrLabel = string.Empty;

            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // class's own constructor body has executed.
            SetDefaultValues();
        }

        public CTIMP018D20Microphone_ExpUNIT(CTIMP018D20Microphone_ExpUNIT timp018d20microphone_expunit)
            : this()
        {
            // Defaults are applied by this() first, then each field is copied through the
            // validated setters; a null source throws NullReferenceException on the first property
            // read, before anything is copied.
            SetValues(timp018d20microphone_expunit);
        }

        ~CTIMP018D20Microphone_ExpUNIT()
        {
        }
        #endregion

        #region Properties
        public string TIMP018D20Microphone_ExpUNIT_UNIT_MODEL
        {
            get
            {
                return _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_MODEL;
            }
            set
            {
                string timp018d20microphone_expunit_unit_model = value;

                // An invalid value (null or longer than 32 characters) is dropped without an
                // exception, leaving the previous value and raising no event; an accepted value
                // always raises PropertyChanged, even when it equals the current one.
                if (IsValidTIMP018D20Microphone_ExpUNIT_UNIT_MODEL(timp018d20microphone_expunit_unit_model))
                {
                    _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_MODEL = timp018d20microphone_expunit_unit_model;
                    OnPropertyChanged("TIMP018D20Microphone_ExpUNIT_UNIT_MODEL");
                }
            }
        }

        public string TIMP018D20Microphone_ExpUNIT_UNIT_SN
        {
            get
            {
                return _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_SN;
            }
            set
            {
                string timp018d20microphone_expunit_unit_sn = value;

                // Same rule as the model: null or more than 32 characters is ignored.
                if (IsValidTIMP018D20Microphone_ExpUNIT_UNIT_SN(timp018d20microphone_expunit_unit_sn))
                {
                    _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_SN = timp018d20microphone_expunit_unit_sn;
                    OnPropertyChanged("TIMP018D20Microphone_ExpUNIT_UNIT_SN");
                }
            }
        }

        public string TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER
        {
            get
            {
                return _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER;
            }
            set
            {
                string timp018d20microphone_expunit_unit_pcb_number = value;

                // Same 32-character limit, which matches the 32-character payload slice for this
                // field.
                if (IsValidTIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER(timp018d20microphone_expunit_unit_pcb_number))
                {
                    _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = timp018d20microphone_expunit_unit_pcb_number;
                    OnPropertyChanged("TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER");
                }
            }
        }

        public string TIMP018D20Microphone_ExpUNIT_UNIT_TEMP
        {
            get
            {
                return _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_TEMP;
            }
            set
            {
                string timp018d20microphone_expunit_unit_temp = value;

                // The limit here is 8 characters, matching
                // TIMP018D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize so the value fills at
                // most its payload slice.
                if (IsValidTIMP018D20Microphone_ExpUNIT_UNIT_TEMP(timp018d20microphone_expunit_unit_temp))
                {
                    _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_TEMP = timp018d20microphone_expunit_unit_temp;
                    OnPropertyChanged("TIMP018D20Microphone_ExpUNIT_UNIT_TEMP");
                }
            }
        }

        public uint ID
        {
            get
            {
                return _TIMP018D20Microphone_ExpUNIT.ID;
            }
            set
            {
                uint id = value;

                // Values above 0xFFFFFF00 are clamped rather than rejected: assigning 4294967295
                // (0xFFFFFFFF) stores 4294967040 (0xFFFFFF00).
                if (id > (uint)(0xFFFFFF00L)) id = (uint)(0xFFFFFF00L);
                if (id < (uint)(0x00000000L)) id = (uint)(0x00000000L);

                // After clamping, IsValidID accepts the value, so every assignment to ID is stored
                // and raises PropertyChanged.
                if (IsValidID(id))
                {
                    _TIMP018D20Microphone_ExpUNIT.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP018D20Microphone_ExpUNIT.RmrLabel;
            }
            set
            {
                string rmrlabel = value;

                // Labels of up to 255 characters are accepted; RmrLabel takes no part in the
                // command payload or its length.
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP018D20Microphone_ExpUNIT.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region Parameter Properties
        /// <summary>
        /// Parameter numbers 1 to 4 follow the same order in which GetEPACommandPayload writes the
        /// four strings.
        /// </summary>
        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_MODEL_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The four MaxParameterSize values (32, 32, 32, 8) are the slice widths used to pad and to
        /// split the command payload; each must change together with the hard-coded limit in its
        /// validator, or a longer accepted string would overrun its slice and shift every later
        /// field.
        /// </summary>
        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize
        {
            get
            {
                return  32;
            }
        }

        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_MODEL_PropertyID
        {
            get
            {
                return (uint)  2241;
            }
        }

        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_SN_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize
        {
            get
            {
                return  32;
            }
        }

        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_SN_PropertyID
        {
            get
            {
                return (uint)  2242;
            }
        }

        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber
        {
            get
            {
                return 3;
            }
        }

        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize
        {
            get
            {
                return  32;
            }
        }

        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_PropertyID
        {
            get
            {
                return (uint)  2243;
            }
        }

        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_TEMP_ParameterNumber
        {
            get
            {
                return 4;
            }
        }

        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize
        {
            get
            {
                return  8;
            }
        }

        static public uint TIMP018D20Microphone_ExpUNIT_UNIT_TEMP_PropertyID
        {
            get
            {
                return (uint)  2244;
            }
        }

        /// <summary>
        /// ID has parameter number 0 and zero width: it adds nothing to the payload length and is
        /// not written into the command payload.
        /// </summary>
        static public uint ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        static public uint ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        static public uint ID_PropertyID
        {
            get
            {
                return (uint)3413;
            }
        }

        /// <summary>
        /// RmrLabel likewise has zero width and is absent from the payload.
        /// </summary>
        static public uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        static public uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        static public uint RmrLabel_PropertyID
        {
            get
            {
                return (uint)65538;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each default goes through its setter, so validation runs and one PropertyChanged event
        /// is raised per field.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP018D20Microphone_ExpUNIT_UNIT_MODEL = "";
            TIMP018D20Microphone_ExpUNIT_UNIT_SN = "";
            TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = "";
            TIMP018D20Microphone_ExpUNIT_UNIT_TEMP = "";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies through the public setters, so the target re-validates every value and raises one
        /// event per field; the source's _UnknownNodes and _UnknownAttributes are not copied.
        /// </summary>
        public void SetValues(CTIMP018D20Microphone_ExpUNIT timp018d20microphone_expunit)
        {
            TIMP018D20Microphone_ExpUNIT_UNIT_MODEL = timp018d20microphone_expunit.TIMP018D20Microphone_ExpUNIT_UNIT_MODEL;
            TIMP018D20Microphone_ExpUNIT_UNIT_SN = timp018d20microphone_expunit.TIMP018D20Microphone_ExpUNIT_UNIT_SN;
            TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = timp018d20microphone_expunit.TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER;
            TIMP018D20Microphone_ExpUNIT_UNIT_TEMP = timp018d20microphone_expunit.TIMP018D20Microphone_ExpUNIT_UNIT_TEMP;
            ID = timp018d20microphone_expunit.ID;
            RmrLabel = timp018d20microphone_expunit.RmrLabel;
        }

        public override bool Equals(object other)
        {
            // `is` rejects null and accepts derived types, so a base instance and a derived one
            // with the same six fields compare equal; string == is ordinal and case-sensitive.
            return other is CTIMP018D20Microphone_ExpUNIT &&
                _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_MODEL == ((CTIMP018D20Microphone_ExpUNIT)other)._TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_MODEL &&
                _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_SN == ((CTIMP018D20Microphone_ExpUNIT)other)._TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_SN &&
                _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER == ((CTIMP018D20Microphone_ExpUNIT)other)._TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER &&
                _TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_TEMP == ((CTIMP018D20Microphone_ExpUNIT)other)._TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_TEMP &&
                _TIMP018D20Microphone_ExpUNIT.ID == ((CTIMP018D20Microphone_ExpUNIT)other)._TIMP018D20Microphone_ExpUNIT.ID &&
                _TIMP018D20Microphone_ExpUNIT.RmrLabel == ((CTIMP018D20Microphone_ExpUNIT)other)._TIMP018D20Microphone_ExpUNIT.RmrLabel;
        }

        public override int GetHashCode()
        {
            // Uses only ID, so instances that differ only in their strings land in the same hash
            // bucket.
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Applies the setters' validators to the stored fields in property order; && stops at
            // the first failure.
            return IsValidTIMP018D20Microphone_ExpUNIT_UNIT_MODEL(_TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_MODEL) &&
                IsValidTIMP018D20Microphone_ExpUNIT_UNIT_SN(_TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_SN) &&
                IsValidTIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER(_TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER) &&
                IsValidTIMP018D20Microphone_ExpUNIT_UNIT_TEMP(_TIMP018D20Microphone_ExpUNIT.TIMP018D20Microphone_ExpUNIT_UNIT_TEMP) &&
                IsValidID(_TIMP018D20Microphone_ExpUNIT.ID) &&
                IsValidRmrLabel(_TIMP018D20Microphone_ExpUNIT.RmrLabel);
        }

        public virtual void GetEPAConfigString(ref string configString)
        {

            // For ID 7 the prefix is "4,7," with a trailing comma, ready for the overload to
            // append field text.
            string configBeginning = string.Format("{0},{1},", (ushort)4, ID);

            // The overload is virtual, and its shown body leaves configString as the caller passed
            // it, so any field text must come from an override.
            GetEPAConfigString(configBeginning, ref configString);

        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {

        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString entirely; for ID 7 the result is "4,7", with no trailing
            // comma, unlike the prefix built by GetEPAConfigString.
            configString = string.Format("{0},{1}",
                (ushort)4,
                ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // The output is cleared before anything else, so the caller receives an empty string
            // when no branch assigns it.
            macrostring = string.Empty;

            // For prefix "P", sub-block 4 and parameter 2 this gives "P,4,2,".
            string suffix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Only sub-block 4 reaches the parameter switch; its cases 1 to 4 match the numbers
            // from the ParameterNumber properties.
            if (subBlockNumber == 4u)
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
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed widths: 32 + 32 + 32 + 8 + 0 = 104, which is exactly how many
            // characters GetEPACommandPayload appends and SetEPACommandPayload consumes.
            UInt32 epaPayloadLength =
                TIMP018D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize +
                TIMP018D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize +
                TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize +
                TIMP018D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize +
                ID_MaxParameterSize;
            // Returned as decimal text, "104".
            payloadLength = string.Format("{0}", epaPayloadLength);
        }

        /// <summary>
        /// Appends model, serial, board number and temperature to whatever payload already holds,
        /// in the order SetEPACommandPayload reads them back. Values are padded with '\0' to
        /// their widths.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // PadRight never truncates, so each segment is exactly its width only because the
            // setters reject longer strings; a 5-character model becomes those 5 characters plus
            // 27 '\0'.
            payload = payload + TIMP018D20Microphone_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP018D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
            payload = payload + TIMP018D20Microphone_ExpUNIT_UNIT_SN.PadRight((int)TIMP018D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
            payload = payload + TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
            payload = payload + TIMP018D20Microphone_ExpUNIT_UNIT_TEMP.PadRight((int)TIMP018D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize, '\0');
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            // Reading starts at index 0, so a payload built by appending to a non-empty string
            // must have that prefix removed before it is passed here.
            int startIndex = 0;
            // Slices are characters 0-31, 32-63, 64-95 and 96-103. Trim strips '\0' from both ends
            // but keeps spaces, and the trimmed text never exceeds its width, so each setter
            // accepts it. A payload shorter than 104 characters makes Substring throw
            // ArgumentOutOfRangeException after earlier fields have already been set; a null
            // payload throws before any field changes.
            TIMP018D20Microphone_ExpUNIT_UNIT_MODEL = payload.Substring(startIndex, (int)TIMP018D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize).Trim('\0');
            startIndex += (int)TIMP018D20Microphone_ExpUNIT_UNIT_MODEL_MaxParameterSize;
            TIMP018D20Microphone_ExpUNIT_UNIT_SN = payload.Substring(startIndex, (int)TIMP018D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize).Trim('\0');
            startIndex += (int)TIMP018D20Microphone_ExpUNIT_UNIT_SN_MaxParameterSize;
            TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(startIndex, (int)TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize).Trim('\0');
            startIndex += (int)TIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize;
            TIMP018D20Microphone_ExpUNIT_UNIT_TEMP = payload.Substring(startIndex, (int)TIMP018D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize).Trim('\0');
            startIndex += (int)TIMP018D20Microphone_ExpUNIT_UNIT_TEMP_MaxParameterSize;
        }

        protected bool IsValidTIMP018D20Microphone_ExpUNIT_UNIT_MODEL(string timp018d20microphone_expunit_unit_model)
        {
            bool isValid = true;

            // Empty strings pass; the check fails for null or more than 32 characters.
            if (timp018d20microphone_expunit_unit_model == null ||
                 timp018d20microphone_expunit_unit_model.Length < 0 ||
                 timp018d20microphone_expunit_unit_model.Length > 32)
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidTIMP018D20Microphone_ExpUNIT_UNIT_SN(string timp018d20microphone_expunit_unit_sn)
        {
            bool isValid = true;

            // Same rule as the model: null or more than 32 characters fails.
            if (timp018d20microphone_expunit_unit_sn == null ||
                 timp018d20microphone_expunit_unit_sn.Length < 0 ||
                 timp018d20microphone_expunit_unit_sn.Length > 32)
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidTIMP018D20Microphone_ExpUNIT_UNIT_PCB_NUMBER(string timp018d20microphone_expunit_unit_pcb_number)
        {
            bool isValid = true;

            // Same rule: null or more than 32 characters fails.
            if (timp018d20microphone_expunit_unit_pcb_number == null ||
                 timp018d20microphone_expunit_unit_pcb_number.Length < 0 ||
                 timp018d20microphone_expunit_unit_pcb_number.Length > 32)
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidTIMP018D20Microphone_ExpUNIT_UNIT_TEMP(string timp018d20microphone_expunit_unit_temp)
        {
            bool isValid = true;

            // Null or more than 8 characters fails; empty passes.
            if (timp018d20microphone_expunit_unit_temp == null ||
                 timp018d20microphone_expunit_unit_temp.Length < 0 ||
                 timp018d20microphone_expunit_unit_temp.Length > 8)
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidID(uint id)
        {
            bool isValid = true;

            // Rejects values above 0xFFFFFF00. The second branch cannot reject anything, because a
            // remainder modulo 1 is always 0.
            if ((id < (uint)(0x00000000L)) ||
                (id > (uint)(0xFFFFFF00L)))
            {
                isValid = false;
            }
            else if ((((uint)(id) % (uint)(0x00000001L)) != (uint)(0x00000000L)) &&
                (id != (uint)(0xFFFFFF00L)))
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;

            // Null or more than 255 characters fails; empty passes.
            if (rmrlabel == null ||
                 rmrlabel.Length < 0 ||
                 rmrlabel.Length > 255)
            {
                isValid = false;
            }

            return isValid;
        }
        #endregion

        #region Events
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Raises only when at least one handler is attached and _SendNotification is true,
            // passing the property's name so bound listeners know which value changed.
            if ((PropertyChanged != null) && (_SendNotification == true))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
