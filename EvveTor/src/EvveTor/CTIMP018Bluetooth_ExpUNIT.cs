/*
 * Holds a record of three text fields, UNIT_MODEL, UNIT_SN and UNIT_PCB_NUMBER, of up to 32
 * characters each, plus a numeric ID and a label, and raises PropertyChanged whenever a setter
 * accepts a value. Every write goes through a property setter that checks the value with its
 * IsValid method and keeps the old value when the check fails. The constructors and SetValues use
 * these same setters. The static ParameterNumber, MaxParameterSize and PropertyID members give
 * fixed numbers for each field. MaxParameterSize drives both GetEPAPayloadLength and the
 * NUL-padded fixed-width block that GetEPACommandPayload writes and SetEPACommandPayload reads
 * back in the same field order. Config strings start with the subblock number 2 followed by the
 * ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace EvveTor
{
    public class CTIMP018Bluetooth_ExpUNIT : INotifyPropertyChanged
    {

            /// <summary>
            /// Backing store for all five property values. Being a struct, it lives inside each
            /// instance, and Equals reads its fields directly rather than through the getters.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
            struct STIMP018Bluetooth_ExpUNIT
            {
                public string  TIMP018Bluetooth_ExpUNIT_UNIT_MODEL;
                public string  TIMP018Bluetooth_ExpUNIT_UNIT_SN;
                public string  TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER;
                public uint ID;
                public string RmrLabel;
    
        }

        /// <summary>
        /// Only the default constructor and the property setters write this struct, and the setters
        /// write only after validation, so its strings stay within their length limits.
        /// </summary>
        private STIMP018Bluetooth_ExpUNIT _TIMP018Bluetooth_ExpUNIT;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged: events are raised only while this is true, and it starts true.
        /// </summary>
        private bool _SendNotification = true;

        #region Constructor


        /// <summary>Initializes a new instance of the <see cref="CTIMP018Bluetooth_ExpUNIT" />
        /// using the default values.</summary>
        public CTIMP018Bluetooth_ExpUNIT()
        {
            // The strings are set to empty directly, without validation or events, so they are not
            // null before SetDefaultValues reapplies the defaults through the setters.
            _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_MODEL = string.Empty;
            _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_SN = string.Empty;
            _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = string.Empty;
            _TIMP018Bluetooth_ExpUNIT.RmrLabel = string.Empty;
           
            // Defaults are applied through the property setters, so they follow the same
            // validation rules as any later assignment.
            SetDefaultValues();
        }

        /// <summary>Initializes a new instance of the <see cref= "CTIMP018Bluetooth_ExpUNIT" />
        /// copying the values passed as argument.</summary>
        public CTIMP018Bluetooth_ExpUNIT(CTIMP018Bluetooth_ExpUNIT timp018bluetooth_expunit) : this()
        {
            // this() has already applied the defaults. Copying then runs through the setters, so
            // every copied value is validated again. A null argument makes SetValues throw
            // NullReferenceException on its first read.
            SetValues(timp018bluetooth_expunit);
        }
        
        #endregion
    
        ~CTIMP018Bluetooth_ExpUNIT()
        {
        }
    

        #region Properties

        public string TIMP018Bluetooth_ExpUNIT_UNIT_MODEL
        {
            get { return _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_MODEL; }
            // A null value or one longer than 32 characters is dropped without an error: the old
            // value stays and no PropertyChanged is raised.
            set
            {
                string newVal = (string)(value);
                if (IsValidTIMP018Bluetooth_ExpUNIT_UNIT_MODEL(newVal))
                {
                    _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_MODEL = newVal;
                    OnPropertyChanged("TIMP018Bluetooth_ExpUNIT_UNIT_MODEL");
                }
            }
        }
        public string TIMP018Bluetooth_ExpUNIT_UNIT_SN
        {
            get { return _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_SN; }
            // Same rule as UNIT_MODEL: a null value or one over 32 characters is ignored silently.
            set
            {
                string newVal = (string)(value);
                if (IsValidTIMP018Bluetooth_ExpUNIT_UNIT_SN(newVal))
                {
                    _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_SN = newVal;
                    OnPropertyChanged("TIMP018Bluetooth_ExpUNIT_UNIT_SN");
                }
            }
        }
        public string TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER
        {
            get { return _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER; }
            // Same rule again: a null value or one over 32 characters leaves the current value and
            // raises no event.
            set
            {
                string newVal = (string)(value);
                if (IsValidTIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER(newVal))
                {
                    _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = newVal;
                    OnPropertyChanged("TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER");
                }
            }
        }
        public uint ID
        {
            get { return _TIMP018Bluetooth_ExpUNIT.ID; }
            set
            {
                uint newVal = (uint)(value);
                // Out-of-range values are clamped rather than rejected. For example, 0xFFFFFFFF
                // becomes 0xFFFFFF00, which IsValidID accepts, so this setter stores every value
                // it is given.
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
                    _TIMP018Bluetooth_ExpUNIT.ID = newVal;
                    OnPropertyChanged("ID");
                }
            }
        }
        public string RmrLabel
        {
            get { return _TIMP018Bluetooth_ExpUNIT.RmrLabel; }
            // A null label or one longer than 255 characters is ignored silently and the old label
            // is kept.
            set
            {
                string newVal = (string)(value);
                if (IsValidRmrLabel(newVal))
                {
                    _TIMP018Bluetooth_ExpUNIT.RmrLabel = newVal;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
          #endregion



        #region Static Methods

        /// <summary>
        /// ParameterNumber runs 1 to 3 across the text fields, the same order in which the payload
        /// methods lay them out.
        /// </summary>
        public static uint TIMP018Bluetooth_ExpUNIT_UNIT_MODEL_ParameterNumber
        {
            get { return 1; }
        }
        public static uint TIMP018Bluetooth_ExpUNIT_UNIT_MODEL_MaxParameterSize
        {
            // 32 must stay in step with the literal 32 in the UNIT_MODEL validator and in
            // SetEPACommandPayload, because the writer pads to this value while the reader slices
            // by the literal.
            get { return 32; }
        }
        public static uint TIMP018Bluetooth_ExpUNIT_UNIT_MODEL_PropertyID
        {
            get { return 2974; }
        }

        public static uint TIMP018Bluetooth_ExpUNIT_UNIT_SN_ParameterNumber
        {
            get { return 2; }
        }
        public static uint TIMP018Bluetooth_ExpUNIT_UNIT_SN_MaxParameterSize
        {
            get { return 32; }
        }
        public static uint TIMP018Bluetooth_ExpUNIT_UNIT_SN_PropertyID
        {
            get { return 2975; }
        }

        public static uint TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber
        {
            get { return 3; }
        }
        public static uint TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize
        {
            get { return 32; }
        }
        public static uint TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_PropertyID
        {
            get { return 2976; }
        }

        public static uint ID_ParameterNumber
        {
            get { return 0; }
        }
        /// <summary>
        /// ID and RmrLabel have size 0, so they add nothing to GetEPAPayloadLength and are not
        /// written into the command payload.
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
            this.TIMP018Bluetooth_ExpUNIT_UNIT_MODEL = @"";
            this.TIMP018Bluetooth_ExpUNIT_UNIT_SN = @"";
            this.TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = @"";
            this.ID = 0;
            this.RmrLabel = @"";
            
        }
    
        /// <summary>Sets the property values using the values passed as argument.</summary>
        public void SetValues(CTIMP018Bluetooth_ExpUNIT timp018bluetooth_expunit)
        {
            // Values are copied one at a time through the setters in this order, so a handler sees
            // five separate notifications. String references are shared, which is harmless because
            // strings are immutable.
            TIMP018Bluetooth_ExpUNIT_UNIT_MODEL = timp018bluetooth_expunit.TIMP018Bluetooth_ExpUNIT_UNIT_MODEL;
            TIMP018Bluetooth_ExpUNIT_UNIT_SN = timp018bluetooth_expunit.TIMP018Bluetooth_ExpUNIT_UNIT_SN;
            TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = timp018bluetooth_expunit.TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER;
            ID = timp018bluetooth_expunit.ID;
            RmrLabel = timp018bluetooth_expunit.RmrLabel;
            
        }

        /// <summary>Indicates whether this instance contains the same values
        /// as the instance given as argument.</summary>
        public override bool Equals(object other)
        {
            // Compares all five stored values, with strings compared by content. Any other type,
            // including null, gives false, because the is-check fails first and && stops
            // evaluation.
            return  other is CTIMP018Bluetooth_ExpUNIT &&
                    _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_MODEL == ((CTIMP018Bluetooth_ExpUNIT)other)._TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_MODEL &&
                    _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_SN == ((CTIMP018Bluetooth_ExpUNIT)other)._TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_SN &&
                    _TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER == ((CTIMP018Bluetooth_ExpUNIT)other)._TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER &&
                    _TIMP018Bluetooth_ExpUNIT.ID == ((CTIMP018Bluetooth_ExpUNIT)other)._TIMP018Bluetooth_ExpUNIT.ID &&
                    _TIMP018Bluetooth_ExpUNIT.RmrLabel == ((CTIMP018Bluetooth_ExpUNIT)other)._TIMP018Bluetooth_ExpUNIT.RmrLabel;
        }

        public override int GetHashCode()
        {
            // Hashes only ID. Objects that Equals calls equal share an ID, so the hash stays
            // consistent with Equals, while objects that differ only in their text collide.
            return ID.GetHashCode();
        }

 

        public virtual bool IsValid()
        {
            // Runs each field validator again on the stored values and stops at the first failure.
            return IsValidTIMP018Bluetooth_ExpUNIT_UNIT_MODEL(_TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_MODEL) && 
				IsValidTIMP018Bluetooth_ExpUNIT_UNIT_SN(_TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_SN) && 
				IsValidTIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER(_TIMP018Bluetooth_ExpUNIT.TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER) && 
				IsValidID(_TIMP018Bluetooth_ExpUNIT.ID) && 
				IsValidRmrLabel(_TIMP018Bluetooth_ExpUNIT.RmrLabel);
		}

        /// <summary> Gets the EPA string (RoomR Configuration File)
        /// that represents this instance.</summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is the subblock number 2, then the ID, then a trailing comma. For
            // example, ID 5 gives "2,5,". The overload receives this prefix together with the
            // caller's string.
            string configBeginning = string.Format("{0},{1},", 2 , ID);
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
            // Overwrites configString rather than appending to it. ID 5 gives "2,5", with no
            // trailing comma.
            configString = string.Format("{0},{1}", 2 , ID);
        }

        /// <summary>Gets the macro string used to create financial folder for the macro counters.</summary>
        /// <param name="prefix">The string used to identify a particular macro name.</param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // The output is cleared first, so whatever the caller passed in is discarded.
            macrostring = string.Empty;
            string preParams = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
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
                }
            }
        }

        /// <summary> Gets the EPA payload length.</summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the field widths: 32 + 32 + 32 + 0 = 96, returned as the text "96". This equals
            // the number of characters GetEPACommandPayload appends.
            uint length = TIMP018Bluetooth_ExpUNIT_UNIT_MODEL_MaxParameterSize + 
				TIMP018Bluetooth_ExpUNIT_UNIT_SN_MaxParameterSize + 
				TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize + 
				ID_MaxParameterSize;
            payloadLength = String.Format("{0}", length);
        }

        /// <summary> Gets the command payload.</summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends to the caller's string rather than replacing it. The setters cap each field
            // at 32 characters, so each PadRight adds exactly 32 characters. For example, a
            // UNIT_MODEL of "AB" becomes "AB" followed by 30 NULs, and the whole block is 96
            // characters.
            payload += TIMP018Bluetooth_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP018Bluetooth_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
            payload += TIMP018Bluetooth_ExpUNIT_UNIT_SN.PadRight((int)TIMP018Bluetooth_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
            payload += TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
        }

        /// <summary> Sets the command payload.</summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Reads the layout that GetEPACommandPayload writes, starting at offset 0: UNIT_MODEL
            // at 0–31, UNIT_SN at 32–63 and UNIT_PCB_NUMBER at 64–95. The payload must hold at
            // least 96 characters, or Substring throws ArgumentOutOfRangeException, and any fields
            // already assigned stay changed.
            int index = 0;
            
				// Trim removes NUL padding from both ends, so "AB" plus 30 NULs reads back as
				// "AB". The result is at most 32 characters, so the setter accepts it.
				TIMP018Bluetooth_ExpUNIT_UNIT_MODEL = payload.Substring(index, 32).Trim((char)0);
				index += 32;
			
            
				TIMP018Bluetooth_ExpUNIT_UNIT_SN = payload.Substring(index, 32).Trim((char)0);
				index += 32;
			
            
				TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(index, 32).Trim((char)0);
				index += 32;
			
        }

        #endregion




        #region Protected Methods

        /// <summary>Gets whether a particular value is valid for TIMP018Bluetooth_ExpUNIT_UNIT_MODEL.</summary>
        protected bool IsValidTIMP018Bluetooth_ExpUNIT_UNIT_MODEL(string timp018bluetooth_expunit_unit_model)
        {
            // Accepts any non-null string of 0 to 32 characters, including the empty string used
            // as the default.
            bool isValid = true;
            if ((timp018bluetooth_expunit_unit_model == null) ||
                timp018bluetooth_expunit_unit_model.Length < 0 ||
                timp018bluetooth_expunit_unit_model.Length > 32)
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>Gets whether a particular value is valid for TIMP018Bluetooth_ExpUNIT_UNIT_SN.</summary>
        protected bool IsValidTIMP018Bluetooth_ExpUNIT_UNIT_SN(string timp018bluetooth_expunit_unit_sn)
        {
            // Same limits as UNIT_MODEL: non-null and at most 32 characters.
            bool isValid = true;
            if ((timp018bluetooth_expunit_unit_sn == null) ||
                timp018bluetooth_expunit_unit_sn.Length < 0 ||
                timp018bluetooth_expunit_unit_sn.Length > 32)
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>Gets whether a particular value is valid for TIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER.</summary>
        protected bool IsValidTIMP018Bluetooth_ExpUNIT_UNIT_PCB_NUMBER(string timp018bluetooth_expunit_unit_pcb_number)
        {
            // Same limits again: non-null and at most 32 characters, matching the payload slot
            // width.
            bool isValid = true;
            if ((timp018bluetooth_expunit_unit_pcb_number == null) ||
                timp018bluetooth_expunit_unit_pcb_number.Length < 0 ||
                timp018bluetooth_expunit_unit_pcb_number.Length > 32)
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
            // The limit here is 255, not the 32 used for the text fields, because RmrLabel is not
            // packed into the payload.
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
