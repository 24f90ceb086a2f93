/*
 * Defines two change-notifying model classes, one holding three identification strings plus an ID
 * and label, the other one version string plus an ID and label. Each class keeps its values in a
 * private struct and writes them only through property setters, which reject strings that are too
 * long and clamp ID before validating it. Accepted writes raise PropertyChanged. The strings sent
 * as payload are written to and read from a fixed-width text payload, each padded with '\0' to its
 * MaxParameterSize. The classes also build comma-separated config prefixes from a fixed sub-block
 * number and the current ID: 6 for the first class and 5 for the second.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Linq;
using System.Windows;
namespace ZenteZo
{
    /// <summary>
    /// Holds three text parameters, numbered 1 to 3 and each at most 32 characters, plus an ID and
    /// a label of at most 255 characters. Every value is stored in one private struct, and callers
    /// reach it only through the validating properties below.
    /// </summary>
    public class CTIMP013D20MicrophoneUNIT : INotifyPropertyChanged
    {
        #region Structs
        /// <summary>
        /// Backing storage for every property value. Because this is a value-type field, Equals and
        /// IsValid read its members directly and do not go through the property getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP013D20MicrophoneUNIT
        {
public  string TIMP013D20MicrophoneUNIT_UNIT_MODEL;   // Unique identifier of a unit model.   
public  string TIMP013D20MicrophoneUNIT_UNIT_SN;   // Contains the serial number of a unit   
public  string TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER;   // Contains the part number of the unit PCB as imprinted on the PCB silkscreen.   
public  UInt32  ID; // 0 = Generic Unique identifier of theobject that contains this parameter. This identifier is for automated client I/O and has no significance outside of that context.
public  string RmrLabel;
        }
        #endregion
        #region Member Data
        /// <summary>
        /// Single owner of all property values; the constructors and setters keep its string
        /// members non-null.
        /// </summary>
        private STIMP013D20MicrophoneUNIT _TIMP013D20MicrophoneUNIT;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion
        /// <summary>
        /// Gates OnPropertyChanged: while it is false, setters still store values but no event is
        /// raised.
        /// </summary>
        bool _SendNotification = true;
        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CTIMP013D20MicrophoneUNIT()
        { 
            // Sets the strings directly before SetDefaultValues runs. SetDefaultValues is virtual,
            // so a derived override that skips a property would otherwise leave that string null,
            // and null would later fail IsValid and make PadRight throw in GetEPACommandPayload.
            _TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_MODEL = string.Empty;
            _TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN = string.Empty;
            _TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER = string.Empty;
            _TIMP013D20MicrophoneUNIT.RmrLabel = string.Empty;
            // Goes through the setters, so the defaults pass the same checks as any other write.
            // No handler can be attached yet, so no PropertyChanged event reaches a caller from
            // here.
            SetDefaultValues();
        }
        
        /// <summary>
        /// Setting Constructor
        /// </summary>
        public CTIMP013D20MicrophoneUNIT(CTIMP013D20MicrophoneUNIT timp013d20microphoneunit)
            :this()
        {
            // Runs after this() has applied the defaults, then copies each value through the
            // setters. Passing null throws NullReferenceException when SetValues reads the first
            // property.
            SetValues(timp013d20microphoneunit);
        }

        ~CTIMP013D20MicrophoneUNIT()
        {
        }
    
        /// <summary>
        /// Unique identifier of a unit model.
        /// </summary>
        /// <remarks>
        /// Supports name:  Yes<para/>
        /// Default Value:  Unspecified<para/>
        /// Valid Values:  See Field Description
        /// </remarks>
        public string TIMP013D20MicrophoneUNIT_UNIT_MODEL
        {
            get
            {
                return _TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_MODEL;
            }
            set
            {
                string tmp_value = value;
                // Invalid input, such as null or a string longer than 32 characters, is dropped
                // silently: the old value stays and no event is raised.
                if (IsValidTIMP013D20MicrophoneUNIT_UNIT_MODEL(tmp_value))
                {
                    _TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_MODEL = tmp_value;
                    OnPropertyChanged("TIMP013D20MicrophoneUNIT_UNIT_MODEL");
                }
            }
        }
    
        /// <summary>
        /// Contains the serial number of a unit
        /// </summary>
        /// <remarks>
        /// Supports name:  Yes<para/>
        /// Default Value:  Unspecified<para/>
        /// Valid Values:  See Field Description
        /// </remarks>
        public string TIMP013D20MicrophoneUNIT_UNIT_SN
        {
            get
            {
                return _TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN;
            }
            set
            {
                string tmp_value = value;
                if (IsValidTIMP013D20MicrophoneUNIT_UNIT_SN(tmp_value))
                {
                    _TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN = tmp_value;
                    OnPropertyChanged("TIMP013D20MicrophoneUNIT_UNIT_SN");
                }
            }
        }
    
        /// <summary>
        /// Contains the part number of the unit PCB as imprinted on the PCB silkscreen.
        /// </summary>
        /// <remarks>
        /// Supports name:  Yes<para/>
        /// Default Value:  Unspecified<para/>
        /// Valid Values:  See Field Description
        /// </remarks>
        public string TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER
        {
            get
            {
                return _TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER;
            }
            set
            {
                string tmp_value = value;
                if (IsValidTIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER(tmp_value))
                {
                    _TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER = tmp_value;
                    OnPropertyChanged("TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER");
                }
            }
        }
    
        /// <summary>
        /// 0 = Generic Unique identifier of theobject that contains this parameter. This identifier is for automated client I/O and has no significance outside of that context.
        /// </summary>
        /// <remarks>
        /// Supports name:  Yes<para/>
        /// Default Value:  Unspecified<para/>
        /// Valid Values:  See Field Description
        /// </remarks>
        public uint ID
        {
            get
            {
                return _TIMP013D20MicrophoneUNIT.ID;
            }
            set
            {
                UInt32 tmp_value = value;
                // Clamps instead of rejecting: for example, 0xFFFFFFFF (4294967295) is stored as
                // 0xFFFFFF00 (4294967040), so any uint that reaches the validity check is already
                // in range.
                if (tmp_value > 0xFFFFFF00)
                {
                    tmp_value = 0xFFFFFF00;
                }
                if (tmp_value < 0)
                {
                    tmp_value = 0;
                }
                // Runs on the clamped value, so the range test in IsValidID sees at most
                // 0xFFFFFF00.
                if (IsValidID(tmp_value))
                {
                    _TIMP013D20MicrophoneUNIT.ID = tmp_value;
                    OnPropertyChanged("ID");
                }
            }
        }
    
        /// <remarks>
        /// Supports name:  Yes<para/>
        /// Default Value:  Unspecified<para/>
        /// Valid Values:  See Field Description
        /// </remarks>
        public string RmrLabel
        {
            get
            {
                return _TIMP013D20MicrophoneUNIT.RmrLabel;
            }
            set
            {
                string tmp_value = value;
                // Accepts up to 255 characters, a wider limit than the 32 used for the three
                // payload strings; RmrLabel is not part of the payload.
                if (IsValidRmrLabel(tmp_value))
                {
                    _TIMP013D20MicrophoneUNIT.RmrLabel = tmp_value;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion
        #region Parameter Properties

        /// <summary>
        /// Static metadata per property: ParameterNumber is the position passed to
        /// GetEPAMacroString, MaxParameterSize sets the padded width in the payload, and PropertyID
        /// is a fixed number returned as is.
        /// </summary>
        public static UInt32 TIMP013D20MicrophoneUNIT_UNIT_MODEL_ParameterNumber
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// The width that GetEPACommandPayload pads to, that GetEPAPayloadLength adds up and that
        /// SetEPACommandPayload reads back. It must agree with the literal 32 in
        /// SetEPACommandPayload and the 32 limit in the validator.
        /// </summary>
        public static UInt32 TIMP013D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize
        {
            get
            {
                return 32;
            }
        }
        public static UInt32 TIMP013D20MicrophoneUNIT_UNIT_MODEL_PropertyID
        {
            get
            {
                return 1883;
            }
        }
        public static UInt32 TIMP013D20MicrophoneUNIT_UNIT_SN_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        public static UInt32 TIMP013D20MicrophoneUNIT_UNIT_SN_MaxParameterSize
        {
            get
            {
                return 32;
            }
        }
        public static UInt32 TIMP013D20MicrophoneUNIT_UNIT_SN_PropertyID
        {
            get
            {
                return 1884;
            }
        }
        public static UInt32 TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER_ParameterNumber
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize
        {
            get
            {
                return 32;
            }
        }
        public static UInt32 TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER_PropertyID
        {
            get
            {
                return 1885;
            }
        }
        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0, so they add nothing to the payload
        /// length and are not written into the payload.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }
        public static UInt32 RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }
        #endregion
        
        /// <summary>
        /// Resets every property through its setter. An empty string passes each string validator
        /// and 0 passes IsValidID, so each assignment is stored and, once handlers are attached,
        /// raises PropertyChanged.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP013D20MicrophoneUNIT_UNIT_MODEL = "";
            TIMP013D20MicrophoneUNIT_UNIT_SN = "";
            TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER = "";
            ID = 0;
            RmrLabel = "";
        }
    
        /// <summary>
        /// Copies field by field through the setters, so each assignment is validated again and
        /// raises its own event. The source must not be null.
        /// </summary>
        public void SetValues(CTIMP013D20MicrophoneUNIT timp013d20microphoneunit)
        {
            TIMP013D20MicrophoneUNIT_UNIT_MODEL = timp013d20microphoneunit.TIMP013D20MicrophoneUNIT_UNIT_MODEL;
            TIMP013D20MicrophoneUNIT_UNIT_SN = timp013d20microphoneunit.TIMP013D20MicrophoneUNIT_UNIT_SN;
            TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER = timp013d20microphoneunit.TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER;
            ID = timp013d20microphoneunit.ID;
            RmrLabel = timp013d20microphoneunit.RmrLabel;
        }
        
        /// <summary>
        /// Compares all five stored values with ordinal string equality. Two instances are equal
        /// only if every value matches, including ID and RmrLabel, which the payload does not
        /// carry.
        /// </summary>
        public override Boolean Equals(object other)
        {
            return other is CTIMP013D20MicrophoneUNIT
                && this._TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_MODEL == ((CTIMP013D20MicrophoneUNIT)other)._TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_MODEL
                && this._TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN == ((CTIMP013D20MicrophoneUNIT)other)._TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN
                && this._TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER == ((CTIMP013D20MicrophoneUNIT)other)._TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER
                && this._TIMP013D20MicrophoneUNIT.ID == ((CTIMP013D20MicrophoneUNIT)other)._TIMP013D20MicrophoneUNIT.ID
                && this._TIMP013D20MicrophoneUNIT.RmrLabel == ((CTIMP013D20MicrophoneUNIT)other)._TIMP013D20MicrophoneUNIT.RmrLabel;
            }
        /// <summary>
        /// Hashes only ID. This stays consistent with Equals because equal instances share an ID,
        /// but the hash changes whenever ID is set, so ID should stay fixed while an instance is a
        /// key in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
    
    
        #region Validation
        /// <summary>
        /// Rechecks the stored values with the same validators the setters use and returns false at
        /// the first one that fails.
        /// </summary>
        public virtual Boolean IsValid()
        {
            return
                this.IsValidTIMP013D20MicrophoneUNIT_UNIT_MODEL(_TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_MODEL)&&
                this.IsValidTIMP013D20MicrophoneUNIT_UNIT_SN(_TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN)&&
                this.IsValidTIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER(_TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER)&&
                this.IsValidID(_TIMP013D20MicrophoneUNIT.ID)&&
                this.IsValidRmrLabel(_TIMP013D20MicrophoneUNIT.RmrLabel);
        }
    
        /// <summary>
        /// Builds the prefix "sub-block,ID," with sub-block 6; for example, ID 12 gives "6,12,". It
        /// then hands that prefix to the overload below.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning;
            configBeginning = string.Format("{0},{1},", (UInt16)6, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        /// <summary>
        /// Has no body, so configString comes back exactly as the caller passed it unless a derived
        /// class overrides this method.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        
        }
    
        /// <summary>
        /// Unlike the config prefix, this string has no trailing comma and replaces configString
        /// entirely; for example, ID 12 gives "6,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (UInt16)6, ID);
        }
    
        /// <summary>
        /// Always sets macrostring to string.Empty first, then formats
        /// "prefix,subBlock,parameter,"; for example, prefix "P", sub-block 6 and parameter 2 give
        /// "P,6,2,".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string configBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            // Only sub-block 6 reaches the switch on parameter numbers 1 to 3. None of the cases
            // assigns macrostring, so the result stays empty.
            if (subBlockNumber == (UInt16)6)
            {
                switch(parameterNumber)
                {
                    case(1):
                       break;
                    case(2):
                       break;
                    case(3):
                       break;
                 }
            }
        }
    
        /// <summary>
        /// Adds the MaxParameterSize of each parameter: 32 + 32 + 32 + 0 = 96. It returns the total
        /// as decimal text, for example "96".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 EPAPayloadLength = 0;
            EPAPayloadLength += TIMP013D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize;
            EPAPayloadLength += TIMP013D20MicrophoneUNIT_UNIT_SN_MaxParameterSize;
            EPAPayloadLength += TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize;
            EPAPayloadLength += ID_MaxParameterSize;
            payloadLength = string.Format("{0}",EPAPayloadLength);
        }
    
        /// <summary>
        /// Appends to the existing payload rather than replacing it. Each string is padded with
        /// '\0' to 32 characters, and since the setters cap length at 32, each field takes exactly
        /// 32 characters. For example, "AB" becomes "AB" followed by 30 '\0'.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = payload + this.TIMP013D20MicrophoneUNIT_UNIT_MODEL.PadRight((int)TIMP013D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize, '\0');
            payload = payload + this.TIMP013D20MicrophoneUNIT_UNIT_SN.PadRight((int)TIMP013D20MicrophoneUNIT_UNIT_SN_MaxParameterSize, '\0');
            payload = payload + this.TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
        }
        /// <summary>
        /// Reads three fixed 32-character fields at offsets 0, 32 and 64, in the order
        /// GetEPACommandPayload writes them. A payload shorter than 96 characters makes Substring
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int sizeOfData = 0;
            // Trim('\0') removes the padding and also any leading '\0'. The setter then validates
            // the result, and a trimmed field is never longer than 32 characters.
            TIMP013D20MicrophoneUNIT_UNIT_MODEL = ((string)payload.Substring(sizeOfData, (int)32)).Trim('\0');
            sizeOfData += 32;
            TIMP013D20MicrophoneUNIT_UNIT_SN = ((string)payload.Substring(sizeOfData, (int)32)).Trim('\0');
            sizeOfData += 32;
            TIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER = ((string)payload.Substring(sizeOfData, (int)32)).Trim('\0');
            sizeOfData += 32;
        }
    
        /// <summary>
        /// Length in characters, not bytes, must be 0 to 32; null is rejected and an empty string
        /// is accepted.
        /// </summary>
        protected bool IsValidTIMP013D20MicrophoneUNIT_UNIT_MODEL(string timp013d20microphoneunit_unit_model)
        {
            bool valid = true;
            if(timp013d20microphoneunit_unit_model == null || timp013d20microphoneunit_unit_model.Length < 0 || timp013d20microphoneunit_unit_model.Length > 32) { valid = false; }
            return valid;
        }
    
        protected bool IsValidTIMP013D20MicrophoneUNIT_UNIT_SN(string timp013d20microphoneunit_unit_sn)
        {
            bool valid = true;
            if(timp013d20microphoneunit_unit_sn == null || timp013d20microphoneunit_unit_sn.Length < 0 || timp013d20microphoneunit_unit_sn.Length > 32) { valid = false; }
            return valid;
        }
    
        protected bool IsValidTIMP013D20MicrophoneUNIT_UNIT_PCB_NUMBER(string timp013d20microphoneunit_unit_pcb_number)
        {
            bool valid = true;
            if(timp013d20microphoneunit_unit_pcb_number == null || timp013d20microphoneunit_unit_pcb_number.Length < 0 || timp013d20microphoneunit_unit_pcb_number.Length > 32) { valid = false; }
            return valid;
        }
    
        /// <summary>
        /// Returns false only for values above 0xFFFFFF00; the ID setter clamps first, so values it
        /// passes in are accepted.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool valid = true;
            if(id < 0 || id > 0xFFFFFF00) { valid = false; }
            else if (id % 1 != 0 && id != 0xFFFFFF00) { valid = false; }
            return valid;
        }
    
        /// <summary>
        /// Rejects null and strings longer than 255 characters; an empty string is valid, which is
        /// what the constructor and SetDefaultValues store.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;
            if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) { valid = false; }
            return valid;
        }
        #endregion
        #region INotifyPropertyChanged Members
    
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached and _SendNotification is
        /// true; the name passed in is the property name as a string literal.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
    /// <summary>
    /// Same pattern as the unit class, with one 128-character text parameter and sub-block number 5
    /// in its config and macro strings.
    /// </summary>
    public class CTIMP013D20MicrophoneVERSION : INotifyPropertyChanged
    {
        #region Structs
        /// <summary>
        /// Private backing storage for the version string, ID and label; Equals and IsValid read it
        /// directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP013D20MicrophoneVERSION
        {
public  string VERSION_APP_TX;   // Version of the application software.   
public  UInt32  ID; // 0 = Generic Unique identifier of theobject that contains this parameter. This identifier is for automated client I/O and has no significance outside of that context.
public  string RmrLabel;
        }
        #endregion
        #region Member Data
        private STIMP013D20MicrophoneVERSION _TIMP013D20MicrophoneVERSION;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion
        bool _SendNotification = true;
        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CTIMP013D20MicrophoneVERSION()
        { 
            // Sets the strings to empty before the virtual SetDefaultValues, so they are non-null
            // even if an override leaves one out.
            _TIMP013D20MicrophoneVERSION.VERSION_APP_TX = string.Empty;
            _TIMP013D20MicrophoneVERSION.RmrLabel = string.Empty;
            SetDefaultValues();
        }
        
        /// <summary>
        /// Setting Constructor
        /// </summary>
        public CTIMP013D20MicrophoneVERSION(CTIMP013D20MicrophoneVERSION timp013d20microphoneversion)
            :this()
        {
            SetValues(timp013d20microphoneversion);
        }

        ~CTIMP013D20MicrophoneVERSION()
        {
        }
    
        /// <summary>
        /// Version of the application software.
        /// </summary>
        /// <remarks>
        /// Supports name:  Yes<para/>
        /// Default Value:  Unspecified<para/>
        /// Valid Values:  See Field Description
        /// </remarks>
        public string VERSION_APP_TX
        {
            get
            {
                return _TIMP013D20MicrophoneVERSION.VERSION_APP_TX;
            }
            set
            {
                string tmp_value = value;
                if (IsValidVERSION_APP_TX(tmp_value))
                {
                    _TIMP013D20MicrophoneVERSION.VERSION_APP_TX = tmp_value;
                    OnPropertyChanged("VERSION_APP_TX");
                }
            }
        }
    
        /// <summary>
        /// 0 = Generic Unique identifier of theobject that contains this parameter. This identifier is for automated client I/O and has no significance outside of that context.
        /// </summary>
        /// <remarks>
        /// Supports name:  Yes<para/>
        /// Default Value:  Unspecified<para/>
        /// Valid Values:  See Field Description
        /// </remarks>
        public uint ID
        {
            get
            {
                return _TIMP013D20MicrophoneVERSION.ID;
            }
            set
            {
                UInt32 tmp_value = value;
                // Values above 0xFFFFFF00 are stored as 0xFFFFFF00 rather than rejected, matching
                // the unit class.
                if (tmp_value > 0xFFFFFF00)
                {
                    tmp_value = 0xFFFFFF00;
                }
                if (tmp_value < 0)
                {
                    tmp_value = 0;
                }
                if (IsValidID(tmp_value))
                {
                    _TIMP013D20MicrophoneVERSION.ID = tmp_value;
                    OnPropertyChanged("ID");
                }
            }
        }
    
        /// <remarks>
        /// Supports name:  Yes<para/>
        /// Default Value:  Unspecified<para/>
        /// Valid Values:  See Field Description
        /// </remarks>
        public string RmrLabel
        {
            get
            {
                return _TIMP013D20MicrophoneVERSION.RmrLabel;
            }
            set
            {
                string tmp_value = value;
                if (IsValidRmrLabel(tmp_value))
                {
                    _TIMP013D20MicrophoneVERSION.RmrLabel = tmp_value;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion
        #region Parameter Properties

        public static UInt32 VERSION_APP_TX_ParameterNumber
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Sets the 128-character width used by the payload methods and the version validator. The
        /// literal 128 in SetEPACommandPayload must change along with it.
        /// </summary>
        public static UInt32 VERSION_APP_TX_MaxParameterSize
        {
            get
            {
                return 128;
            }
        }
        public static UInt32 VERSION_APP_TX_PropertyID
        {
            get
            {
                return 1882;
            }
        }
        public static UInt32 ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }
        public static UInt32 RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }
        #endregion
        
        public virtual void SetDefaultValues()
        {
            VERSION_APP_TX = "";
            ID = 0;
            RmrLabel = "";
        }
    
        public void SetValues(CTIMP013D20MicrophoneVERSION timp013d20microphoneversion)
        {
            VERSION_APP_TX = timp013d20microphoneversion.VERSION_APP_TX;
            ID = timp013d20microphoneversion.ID;
            RmrLabel = timp013d20microphoneversion.RmrLabel;
        }
        
        /// <summary>
        /// Compares the version string, ID and label directly from the backing struct; all three
        /// must match.
        /// </summary>
        public override Boolean Equals(object other)
        {
            return other is CTIMP013D20MicrophoneVERSION
                && this._TIMP013D20MicrophoneVERSION.VERSION_APP_TX == ((CTIMP013D20MicrophoneVERSION)other)._TIMP013D20MicrophoneVERSION.VERSION_APP_TX
                && this._TIMP013D20MicrophoneVERSION.ID == ((CTIMP013D20MicrophoneVERSION)other)._TIMP013D20MicrophoneVERSION.ID
                && this._TIMP013D20MicrophoneVERSION.RmrLabel == ((CTIMP013D20MicrophoneVERSION)other)._TIMP013D20MicrophoneVERSION.RmrLabel;
            }
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
    
    
        #region Validation
        public virtual Boolean IsValid()
        {
            return
                this.IsValidVERSION_APP_TX(_TIMP013D20MicrophoneVERSION.VERSION_APP_TX)&&
                this.IsValidID(_TIMP013D20MicrophoneVERSION.ID)&&
                this.IsValidRmrLabel(_TIMP013D20MicrophoneVERSION.RmrLabel);
        }
    
        /// <summary>
        /// Prefix uses sub-block 5; for example, ID 7 gives "5,7,". The two-argument overload
        /// leaves configString unchanged.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning;
            configBeginning = string.Format("{0},{1},", (UInt16)5, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        
        }
    
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (UInt16)5, ID);
        }
    
        /// <summary>
        /// The switch has no cases, so macrostring always comes back empty whatever the sub-block
        /// or parameter.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string configBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == (UInt16)5)
            {
                switch(parameterNumber)
                {
                 }
            }
        }
    
        /// <summary>
        /// Sums 128 + 0 = 128, returned as the text "128".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 EPAPayloadLength = 0;
            EPAPayloadLength += VERSION_APP_TX_MaxParameterSize;
            EPAPayloadLength += ID_MaxParameterSize;
            payloadLength = string.Format("{0}",EPAPayloadLength);
        }
    
        /// <summary>
        /// Appends the version string padded with '\0' to exactly 128 characters; the setter
        /// guarantees it is never longer.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = payload + this.VERSION_APP_TX.PadRight((int)VERSION_APP_TX_MaxParameterSize, '\0');
        }
        /// <summary>
        /// Reads one 128-character field from offset 0 and trims '\0' from both ends. A payload
        /// shorter than 128 characters makes Substring throw.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int sizeOfData = 0;
            VERSION_APP_TX = ((string)payload.Substring(sizeOfData, (int)128)).Trim('\0');
            sizeOfData += 128;
        }
    
        /// <summary>
        /// Accepts 0 to 128 characters and rejects null.
        /// </summary>
        protected bool IsValidVERSION_APP_TX(string version_app_tx)
        {
            bool valid = true;
            if(version_app_tx == null || version_app_tx.Length < 0 || version_app_tx.Length > 128) { valid = false; }
            return valid;
        }
    
        protected bool IsValidID(UInt32 id)
        {
            bool valid = true;
            if(id < 0 || id > 0xFFFFFF00) { valid = false; }
            else if (id % 1 != 0 && id != 0xFFFFFF00) { valid = false; }
            return valid;
        }
    
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;
            if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) { valid = false; }
            return valid;
        }
        #endregion
        #region INotifyPropertyChanged Members
    
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Notifies attached handlers with the property name, unless _SendNotification is false or
        /// no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
