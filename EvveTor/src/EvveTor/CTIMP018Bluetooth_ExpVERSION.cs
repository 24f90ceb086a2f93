/*
 * Holds a record of four text fields, VERSION_MDO, VERSION_BASE, VERSION_APP1 and VERSION_APP2, of
 * up to 128 characters each, plus a numeric ID and a label, and raises PropertyChanged whenever a
 * setter accepts a value. Every write goes through a property setter that validates the value and
 * keeps the old one when the check fails. The constructors, SetDefaultValues and SetValues all use
 * these same setters. The static MaxParameterSize values set the NUL-padded fixed-width block that
 * GetEPACommandPayload builds and SetEPACommandPayload parses in the same field order, and they
 * also give the total that GetEPAPayloadLength reports. Config strings start with the subblock
 * number 4 followed by the ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace EvveTor
{
    public class CTIMP018Bluetooth_ExpVERSION : INotifyPropertyChanged
    {

            /// <summary>
            /// Backing store for all six property values. As a struct it sits inline in each
            /// instance, and Equals compares its fields directly instead of going through the
            /// getters.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
            struct STIMP018Bluetooth_ExpVERSION
            {
                /// <summary>
                /// Each of the four VERSION strings is limited to 128 characters by its validator,
                /// the same width its payload slot uses.
                /// </summary>
                public string  TIMP018Bluetooth_ExpVERSION_VERSION_MDO;
                public string  TIMP018Bluetooth_ExpVERSION_VERSION_BASE;
                public string  TIMP018Bluetooth_ExpVERSION_VERSION_APP1;
                public string  TIMP018Bluetooth_ExpVERSION_VERSION_APP2;
                public uint ID;
                public string RmrLabel;
    
        }

        /// <summary>
        /// Written only by the default constructor and by setters after validation, so its strings
        /// never exceed their limits.
        /// </summary>
        private STIMP018Bluetooth_ExpVERSION _TIMP018Bluetooth_ExpVERSION;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged: events go out only while this is true, and it starts true.
        /// </summary>
        private bool _SendNotification = true;

        #region Constructor


        /// <summary>Initializes a new instance of the <see cref="CTIMP018Bluetooth_ExpVERSION" />
        /// using the default values.</summary>
        public CTIMP018Bluetooth_ExpVERSION()
        {
            // The strings are set to empty directly, without validation or events, so none is null
            // before SetDefaultValues assigns the defaults through the setters.
            _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_MDO = string.Empty;
            _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_BASE = string.Empty;
            _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP1 = string.Empty;
            _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP2 = string.Empty;
            _TIMP018Bluetooth_ExpVERSION.RmrLabel = string.Empty;
           
            // Defaults pass through the property setters and so follow the same rules as any later
            // assignment.
            SetDefaultValues();
        }

        /// <summary>Initializes a new instance of the <see cref= "CTIMP018Bluetooth_ExpVERSION" />
        /// copying the values passed as argument.</summary>
        public CTIMP018Bluetooth_ExpVERSION(CTIMP018Bluetooth_ExpVERSION timp018bluetooth_expversion) : this()
        {
            // this() has already set the defaults. Copying then goes through the setters, so every
            // value is validated again. A null argument makes SetValues throw
            // NullReferenceException on its first read.
            SetValues(timp018bluetooth_expversion);
        }
        
        #endregion
    
        ~CTIMP018Bluetooth_ExpVERSION()
        {
        }
    

        #region Properties

        public string TIMP018Bluetooth_ExpVERSION_VERSION_MDO
        {
            get { return _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_MDO; }
            // A null value or one longer than 128 characters is dropped without an error: the
            // previous value stays and no PropertyChanged is raised.
            set
            {
                string newVal = (string)(value);
                if (IsValidTIMP018Bluetooth_ExpVERSION_VERSION_MDO(newVal))
                {
                    _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_MDO = newVal;
                    OnPropertyChanged("TIMP018Bluetooth_ExpVERSION_VERSION_MDO");
                }
            }
        }
        public string TIMP018Bluetooth_ExpVERSION_VERSION_BASE
        {
            get { return _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_BASE; }
            // Same rule as VERSION_MDO: a null value or one over 128 characters is ignored
            // silently.
            set
            {
                string newVal = (string)(value);
                if (IsValidTIMP018Bluetooth_ExpVERSION_VERSION_BASE(newVal))
                {
                    _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_BASE = newVal;
                    OnPropertyChanged("TIMP018Bluetooth_ExpVERSION_VERSION_BASE");
                }
            }
        }
        public string TIMP018Bluetooth_ExpVERSION_VERSION_APP1
        {
            get { return _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP1; }
            // Same rule: a rejected value leaves VERSION_APP1 unchanged and raises no event.
            set
            {
                string newVal = (string)(value);
                if (IsValidTIMP018Bluetooth_ExpVERSION_VERSION_APP1(newVal))
                {
                    _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP1 = newVal;
                    OnPropertyChanged("TIMP018Bluetooth_ExpVERSION_VERSION_APP1");
                }
            }
        }
        public string TIMP018Bluetooth_ExpVERSION_VERSION_APP2
        {
            get { return _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP2; }
            // Same rule: a rejected value leaves VERSION_APP2 unchanged and raises no event.
            set
            {
                string newVal = (string)(value);
                if (IsValidTIMP018Bluetooth_ExpVERSION_VERSION_APP2(newVal))
                {
                    _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP2 = newVal;
                    OnPropertyChanged("TIMP018Bluetooth_ExpVERSION_VERSION_APP2");
                }
            }
        }
        public uint ID
        {
            get { return _TIMP018Bluetooth_ExpVERSION.ID; }
            set
            {
                uint newVal = (uint)(value);
                // Values above the limit are clamped rather than rejected. For example, 0xFFFFFFF5
                // becomes 0xFFFFFF00, which IsValidID accepts, so this setter stores every value
                // it receives.
                if (newVal > 0xFFFFFF00)
                {
                    // if you have read the specification of
                    // the EPA and this is still not clear then
                    // consider that: if the value is not
                    // numerical it is stored as 0xFFFFFF00
                    // e.g. "Undef Val" 
                    newVal = 0xFFFFFF00;
                }
                if (newVal < 0)
                {
                    newVal = 0;
                }
                if (IsValidID(newVal))
                {
                    _TIMP018Bluetooth_ExpVERSION.ID = newVal;
                    OnPropertyChanged("ID");
                }
            }
        }
        public string RmrLabel
        {
            get { return _TIMP018Bluetooth_ExpVERSION.RmrLabel; }
            // A null label or one longer than 255 characters is ignored and the old label is kept.
            set
            {
                string newVal = (string)(value);
                if (IsValidRmrLabel(newVal))
                {
                    _TIMP018Bluetooth_ExpVERSION.RmrLabel = newVal;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
          #endregion



        #region Static Methods

        /// <summary>
        /// ParameterNumber runs 1 to 4 across the text fields, the same order the payload methods
        /// use and the same cases GetEPAMacroString checks.
        /// </summary>
        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_MDO_ParameterNumber
        {
            get { return 1; }
        }
        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_MDO_MaxParameterSize
        {
            // 128 must stay in step with the literal 128 in the matching validator and in
            // SetEPACommandPayload, because the writer pads to this value while the reader slices
            // by the literal.
            get { return 128; }
        }
        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_MDO_PropertyID
        {
            get { return 2980; }
        }

        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_BASE_ParameterNumber
        {
            get { return 2; }
        }
        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_BASE_MaxParameterSize
        {
            get { return 128; }
        }
        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_BASE_PropertyID
        {
            get { return 2981; }
        }

        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_APP1_ParameterNumber
        {
            get { return 3; }
        }
        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_APP1_MaxParameterSize
        {
            get { return 128; }
        }
        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_APP1_PropertyID
        {
            get { return 2982; }
        }

        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_APP2_ParameterNumber
        {
            get { return 4; }
        }
        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_APP2_MaxParameterSize
        {
            get { return 128; }
        }
        public static uint TIMP018Bluetooth_ExpVERSION_VERSION_APP2_PropertyID
        {
            get { return 2983; }
        }

        public static uint ID_ParameterNumber
        {
            get { return 0; }
        }
        /// <summary>
        /// ID and RmrLabel have size 0, so they add nothing to GetEPAPayloadLength and are not part
        /// of the command payload.
        /// </summary>
        public static uint ID_MaxParameterSize
        {
            get { return 0; }
        }
        public static uint ID_PropertyID
        {
            get { return 4969; }
        }
        public static uint RmrLabel_ParameterNumber
        {
            get { return 0; }
        }
        public static uint RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }
        public static uint RmrLabel_PropertyID
        {
            get { return 65538; }
        }
        #endregion
        


        #region Public Methods


        /// <summary>Sets the property values to default values.</summary>
        public virtual void SetDefaultValues()
        {
            // Each default is assigned through its setter, which raises PropertyChanged for every
            // field when handlers are attached.
            this.TIMP018Bluetooth_ExpVERSION_VERSION_MDO = @"";
            this.TIMP018Bluetooth_ExpVERSION_VERSION_BASE = @"";
            this.TIMP018Bluetooth_ExpVERSION_VERSION_APP1 = @"";
            this.TIMP018Bluetooth_ExpVERSION_VERSION_APP2 = @"";
            this.ID = 0;
            this.RmrLabel = @"";
            
        }
    
        /// <summary>Sets the property values using the values passed as argument.</summary>
        public void SetValues(CTIMP018Bluetooth_ExpVERSION timp018bluetooth_expversion)
        {
            // Copies one field at a time through the setters in this order, so a handler sees six
            // separate notifications. String references are shared, which is harmless because
            // strings are immutable.
            TIMP018Bluetooth_ExpVERSION_VERSION_MDO = timp018bluetooth_expversion.TIMP018Bluetooth_ExpVERSION_VERSION_MDO;
            TIMP018Bluetooth_ExpVERSION_VERSION_BASE = timp018bluetooth_expversion.TIMP018Bluetooth_ExpVERSION_VERSION_BASE;
            TIMP018Bluetooth_ExpVERSION_VERSION_APP1 = timp018bluetooth_expversion.TIMP018Bluetooth_ExpVERSION_VERSION_APP1;
            TIMP018Bluetooth_ExpVERSION_VERSION_APP2 = timp018bluetooth_expversion.TIMP018Bluetooth_ExpVERSION_VERSION_APP2;
            ID = timp018bluetooth_expversion.ID;
            RmrLabel = timp018bluetooth_expversion.RmrLabel;
            
        }

        /// <summary>Indicates whether this instance contains the same values
        /// as the instance given as argument.</summary>
        public override bool Equals(object other)
        {
            // Compares all six stored values, with strings compared by content. Any other type, or
            // null, gives false, because the is-check fails first and && stops evaluation.
            return  other is CTIMP018Bluetooth_ExpVERSION &&
                    _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_MDO == ((CTIMP018Bluetooth_ExpVERSION)other)._TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_MDO &&
                    _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_BASE == ((CTIMP018Bluetooth_ExpVERSION)other)._TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_BASE &&
                    _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP1 == ((CTIMP018Bluetooth_ExpVERSION)other)._TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP1 &&
                    _TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP2 == ((CTIMP018Bluetooth_ExpVERSION)other)._TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP2 &&
                    _TIMP018Bluetooth_ExpVERSION.ID == ((CTIMP018Bluetooth_ExpVERSION)other)._TIMP018Bluetooth_ExpVERSION.ID &&
                    _TIMP018Bluetooth_ExpVERSION.RmrLabel == ((CTIMP018Bluetooth_ExpVERSION)other)._TIMP018Bluetooth_ExpVERSION.RmrLabel;
        }

        public override int GetHashCode()
        {
            // Hashes only ID. Equal objects always share an ID, so the hash agrees with Equals,
            // while objects that differ only in their version strings collide.
            return ID.GetHashCode();
        }

 

        public virtual bool IsValid()
        {
            // Runs each validator again on the stored values and stops at the first one that
            // fails.
            return IsValidTIMP018Bluetooth_ExpVERSION_VERSION_MDO(_TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_MDO) && 
				IsValidTIMP018Bluetooth_ExpVERSION_VERSION_BASE(_TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_BASE) && 
				IsValidTIMP018Bluetooth_ExpVERSION_VERSION_APP1(_TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP1) && 
				IsValidTIMP018Bluetooth_ExpVERSION_VERSION_APP2(_TIMP018Bluetooth_ExpVERSION.TIMP018Bluetooth_ExpVERSION_VERSION_APP2) && 
				IsValidID(_TIMP018Bluetooth_ExpVERSION.ID) && 
				IsValidRmrLabel(_TIMP018Bluetooth_ExpVERSION.RmrLabel);
		}

        /// <summary> Gets the EPA string (RoomR Configuration File)
        /// that represents this instance.</summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is the subblock number 4, the ID and a trailing comma. For example, ID 12
            // gives "4,12,". The overload receives this prefix together with the caller's string.
            string configBeginning = string.Format("{0},{1},", 4 , ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary> Gets the EPA string (RoomR Configuration File)
        /// that represents this instance (external blocks are included in the configString).</summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        /// <summary> Gets the EPA group string (RoomR Configuration File)
        /// that represents this instance (only the ID and the subblock num).</summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString rather than appending to it. ID 12 gives "4,12", with no
            // trailing comma.
            configString = string.Format("{0},{1}", 4 , ID);
        }

        /// <summary>Gets the macro string used to create financial folder for the macro counters.</summary>
        /// <param name="prefix">The string used to identify a particular macro name.</param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // The output is cleared first, so any text the caller passed in is discarded.
            macrostring = string.Empty;
            string preParams = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 4)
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

        /// <summary> Gets the EPA payload length.</summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the field widths: 128 × 4 + 0 = 512, returned as the text "512". This matches
            // the number of characters GetEPACommandPayload appends.
            uint length = TIMP018Bluetooth_ExpVERSION_VERSION_MDO_MaxParameterSize + 
				TIMP018Bluetooth_ExpVERSION_VERSION_BASE_MaxParameterSize + 
				TIMP018Bluetooth_ExpVERSION_VERSION_APP1_MaxParameterSize + 
				TIMP018Bluetooth_ExpVERSION_VERSION_APP2_MaxParameterSize + 
				ID_MaxParameterSize;
            payloadLength = String.Format("{0}", length);
        }

        /// <summary> Gets the command payload.</summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends to the caller's string rather than replacing it. The setters cap each field
            // at 128 characters, so each PadRight adds exactly 128 characters. For example, a
            // VERSION_MDO of "1.2" becomes "1.2" followed by 125 NULs, and the four fields
            // together add 512 characters.
            payload += TIMP018Bluetooth_ExpVERSION_VERSION_MDO.PadRight((int)TIMP018Bluetooth_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
            payload += TIMP018Bluetooth_ExpVERSION_VERSION_BASE.PadRight((int)TIMP018Bluetooth_ExpVERSION_VERSION_BASE_MaxParameterSize, '\0');
            payload += TIMP018Bluetooth_ExpVERSION_VERSION_APP1.PadRight((int)TIMP018Bluetooth_ExpVERSION_VERSION_APP1_MaxParameterSize, '\0');
            payload += TIMP018Bluetooth_ExpVERSION_VERSION_APP2.PadRight((int)TIMP018Bluetooth_ExpVERSION_VERSION_APP2_MaxParameterSize, '\0');
        }

        /// <summary> Sets the command payload.</summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Parses the layout written by GetEPACommandPayload from offset 0: VERSION_MDO at
            // 0–127, VERSION_BASE at 128–255, VERSION_APP1 at 256–383 and VERSION_APP2 at 384–511.
            // The payload must be at least 512 characters, or Substring throws
            // ArgumentOutOfRangeException, and any fields already assigned keep their new values.
            int index = 0;
            
				// Trim strips NUL padding from both ends, so "1.2" plus 125 NULs reads back as
				// "1.2". The result is at most 128 characters, so the setter accepts it.
				TIMP018Bluetooth_ExpVERSION_VERSION_MDO = payload.Substring(index, 128).Trim((char)0);
				index += 128;
			
            
				TIMP018Bluetooth_ExpVERSION_VERSION_BASE = payload.Substring(index, 128).Trim((char)0);
				index += 128;
			
            
				TIMP018Bluetooth_ExpVERSION_VERSION_APP1 = payload.Substring(index, 128).Trim((char)0);
				index += 128;
			
            
				TIMP018Bluetooth_ExpVERSION_VERSION_APP2 = payload.Substring(index, 128).Trim((char)0);
				index += 128;
			
        }

        #endregion




        #region Protected Methods

        /// <summary>Gets whether a particular value is valid for TIMP018Bluetooth_ExpVERSION_VERSION_MDO.</summary>
        protected bool IsValidTIMP018Bluetooth_ExpVERSION_VERSION_MDO(string timp018bluetooth_expversion_version_mdo)
        {
            // Accepts any non-null string of 0 to 128 characters, including the empty default.
            bool isValid = true;
            if ((timp018bluetooth_expversion_version_mdo == null) ||
                timp018bluetooth_expversion_version_mdo.Length < 0 ||
                timp018bluetooth_expversion_version_mdo.Length > 128)
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>Gets whether a particular value is valid for TIMP018Bluetooth_ExpVERSION_VERSION_BASE.</summary>
        protected bool IsValidTIMP018Bluetooth_ExpVERSION_VERSION_BASE(string timp018bluetooth_expversion_version_base)
        {
            // Same limits as VERSION_MDO: non-null and at most 128 characters.
            bool isValid = true;
            if ((timp018bluetooth_expversion_version_base == null) ||
                timp018bluetooth_expversion_version_base.Length < 0 ||
                timp018bluetooth_expversion_version_base.Length > 128)
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>Gets whether a particular value is valid for TIMP018Bluetooth_ExpVERSION_VERSION_APP1.</summary>
        protected bool IsValidTIMP018Bluetooth_ExpVERSION_VERSION_APP1(string timp018bluetooth_expversion_version_app1)
        {
            // Same limits: non-null and at most 128 characters, matching the payload slot width.
            bool isValid = true;
            if ((timp018bluetooth_expversion_version_app1 == null) ||
                timp018bluetooth_expversion_version_app1.Length < 0 ||
                timp018bluetooth_expversion_version_app1.Length > 128)
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>Gets whether a particular value is valid for TIMP018Bluetooth_ExpVERSION_VERSION_APP2.</summary>
        protected bool IsValidTIMP018Bluetooth_ExpVERSION_VERSION_APP2(string timp018bluetooth_expversion_version_app2)
        {
            // Same limits: non-null and at most 128 characters.
            bool isValid = true;
            if ((timp018bluetooth_expversion_version_app2 == null) ||
                timp018bluetooth_expversion_version_app2.Length < 0 ||
                timp018bluetooth_expversion_version_app2.Length > 128)
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>Gets whether a particular value is valid for ID.</summary>
        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            // The valid range is 0 to 0xFFFFFF00 inclusive. The ID setter clamps larger values to
            // the top of this range before it calls here.
            if (id < 0 || id > 0xFFFFFF00)
            {
                isValid = false;
            }
            else if (id % 1 != 0 && id != 0xFFFFFF00)
            {
                // specific rule if the ID might have 
               // special value when read from the DMU
                isValid = false;
            }
            return isValid;
        }
        /// <summary>Gets whether a particular value is valid for RmrLabel.</summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;
            // The limit here is 255, not the 128 used for the version fields, because RmrLabel is
            // not packed into the payload.
            if ((rmrlabel == null) ||
                rmrlabel.Length < 0 ||
                rmrlabel.Length > 255)
            {
                isValid = false;
            }
            return isValid;
        }

        #endregion



        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;


        protected virtual void OnPropertyChanged(string name)
        {
            // Raises the event only when a handler is attached and notifications are enabled. The
            // name passed in is the property's own name.
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

    }
} 
