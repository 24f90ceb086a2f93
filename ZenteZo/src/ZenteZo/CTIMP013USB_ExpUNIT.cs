/*
 * Keeps three text fields of up to 32 characters, a numeric ID and a label of up to 255 characters
 * in one private struct, and exposes each through a property. Each setter validates the value,
 * stores it only when it is valid and then raises PropertyChanged. A rejected write is dropped
 * without an exception, so the old value stays. The three text fields form a fixed-width
 * 96-character payload that GetEPACommandPayload builds and SetEPACommandPayload parses in the
 * same field order, and GetEPAPayloadLength reports that width. Config strings start with block
 * number 3 followed by the ID.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Linq;
using System;

namespace ZenteZo
{
    public class CTIMP013USB_ExpUNIT : INotifyPropertyChanged
    {
        // define a struct to encapsulate the variables.  By default, notification messages are generated
        // whenever a member variable is changed.  This can be overridden.
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct STIMP013USB_ExpUNIT
        {
            public string TIMP013USB_ExpUNIT_UNIT_MODEL; //8 bit String 
            public string TIMP013USB_ExpUNIT_UNIT_SN; //8 bit String 
            public string TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER; //8 bit String 
            public uint ID;  //sub block ID
            public string RmrLabel;
        };

        /// <summary>
        /// Backing store for every property. Getters read it and setters write it after validation,
        /// while Equals and IsValid read its fields directly without going through the properties.
        /// </summary>
        private STIMP013USB_ExpUNIT _TIMP013USB_ExpUNIT;  //create an instance of the struct

        //a list of unknown nodes and attributes, used for serialization
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gate checked by OnPropertyChanged. It starts true and is private, and nothing in this
        /// class assigns it afterwards.
        /// </summary>
        private bool _SendNotification = true;
        public CTIMP013USB_ExpUNIT()
        {
            // Writing the struct directly leaves the strings non-null even if a derived override
            // of SetDefaultValues does not assign every field.
            _TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_MODEL = String.Empty;
            _TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN = String.Empty;
            _TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER = String.Empty;
            _TIMP013USB_ExpUNIT.RmrLabel = String.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that derived class's own constructor body.
            SetDefaultValues();
        }
        /// <summary>
        /// Starts from the defaults of the parameterless constructor and then copies every field of
        /// the source through the setters. A null source throws NullReferenceException inside
        /// SetValues.
        /// </summary>
        public CTIMP013USB_ExpUNIT(CTIMP013USB_ExpUNIT timp013usb_expunit)
            : this()
        {
            SetValues(timp013usb_expunit);
        }
        ~CTIMP013USB_ExpUNIT()
        {

        }

        /// <summary>
        /// A null value or one longer than 32 characters is ignored: the field keeps its old value
        /// and no event is raised. An empty string is accepted.
        /// </summary>
        public string TIMP013USB_ExpUNIT_UNIT_MODEL
        {
            get { return _TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_MODEL; }
            set
            {
                string timp013usb_expunit_unit_model = value;
                if (IsValidTIMP013USB_ExpUNIT_UNIT_MODEL(timp013usb_expunit_unit_model) == true)
                {
                    _TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_MODEL = timp013usb_expunit_unit_model;
                    OnPropertyChanged("TIMP013USB_ExpUNIT_UNIT_MODEL");
                }
            }
        }

        /// <summary>
        /// Same rule as the model setter: null or more than 32 characters is dropped silently.
        /// </summary>
        public string TIMP013USB_ExpUNIT_UNIT_SN
        {
            get { return _TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN; }
            set
            {
                string timp013usb_expunit_unit_sn = value;
                if (IsValidTIMP013USB_ExpUNIT_UNIT_SN(timp013usb_expunit_unit_sn) == true)
                {
                    _TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN = timp013usb_expunit_unit_sn;
                    OnPropertyChanged("TIMP013USB_ExpUNIT_UNIT_SN");
                }
            }
        }

        /// <summary>
        /// Same 32-character rule. This field fills the third 32-character slot of the command
        /// payload.
        /// </summary>
        public string TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER
        {
            get { return _TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER; }
            set
            {
                string timp013usb_expunit_unit_pcb_number = value;
                if (IsValidTIMP013USB_ExpUNIT_UNIT_PCB_NUMBER(timp013usb_expunit_unit_pcb_number) == true)
                {
                    _TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER = timp013usb_expunit_unit_pcb_number;
                    OnPropertyChanged("TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER");
                }
            }
        }

        /// <summary>
        /// Values above 0xffffff00 are clamped rather than rejected, so 0xffffffff is stored as
        /// 0xffffff00. After the clamp, IsValidID accepts the value, so every write stores it and
        /// raises ID.
        /// </summary>
        public uint ID
        {
            get { return _TIMP013USB_ExpUNIT.ID; }
            set
            {
                uint id = value;
                if (id > 0xffffff00) id = 0xffffff00;
                if (id < 0) id = 0;

                if (IsValidID(id) == true)
                {
                    _TIMP013USB_ExpUNIT.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Accepts up to 255 characters. The label has no payload slot, so GetEPACommandPayload and
        /// SetEPACommandPayload never touch it.
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP013USB_ExpUNIT.RmrLabel; }
            set
            {
                string rmrlabel = value;
                if (IsValidRmrLabel(rmrlabel) == true)
                {
                    _TIMP013USB_ExpUNIT.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// MaxParameterSize is the fixed field width in the command payload and also the length
        /// limit in the validators. Change it together with the Substring widths in
        /// SetEPACommandPayload.
        /// </summary>
        public static uint TIMP013USB_ExpUNIT_UNIT_MODEL_ParameterNumber { get { return 1; } }
        public static uint TIMP013USB_ExpUNIT_UNIT_MODEL_MaxParameterSize { get { return 32; } }
        public static uint TIMP013USB_ExpUNIT_UNIT_MODEL_PropertyID { get { return 2283; } }
        public static uint TIMP013USB_ExpUNIT_UNIT_SN_ParameterNumber { get { return 2; } }
        public static uint TIMP013USB_ExpUNIT_UNIT_SN_MaxParameterSize { get { return 32; } }
        public static uint TIMP013USB_ExpUNIT_UNIT_SN_PropertyID { get { return 2284; } }
        public static uint TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber { get { return 3; } }
        public static uint TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize { get { return 32; } }
        public static uint TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER_PropertyID { get { return 2285; } }
        /// <summary>
        /// ID and RmrLabel have no slot in the command payload, so their size of 0 adds nothing to
        /// GetEPAPayloadLength.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }

        /// <summary>
        /// Assigns through the setters, so calling this on an instance with subscribers raises
        /// PropertyChanged once for each of the five properties. Every default passes its
        /// validator.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP013USB_ExpUNIT_UNIT_MODEL = "";
            TIMP013USB_ExpUNIT_UNIT_SN = "";
            TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER = "";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies field by field through the setters and raises an event after each one, so a
        /// listener reacting to the first event sees the remaining fields not yet copied. A null
        /// argument throws NullReferenceException on the first line. Values taken from another
        /// instance already passed the same validators, so every one is stored.
        /// </summary>
        public void SetValues(CTIMP013USB_ExpUNIT timp013usb_expunit)
        {
            TIMP013USB_ExpUNIT_UNIT_MODEL = timp013usb_expunit.TIMP013USB_ExpUNIT_UNIT_MODEL;
            TIMP013USB_ExpUNIT_UNIT_SN = timp013usb_expunit.TIMP013USB_ExpUNIT_UNIT_SN;
            TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER = timp013usb_expunit.TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER;
            ID = timp013usb_expunit.ID;
            RmrLabel = timp013usb_expunit.RmrLabel;
        }

        /// <summary>
        /// Compares all five stored values, with strings compared by content using ordinal ==.
        /// Null, or an object that is not this type, gives false. An instance of a derived type is
        /// compared on these five fields only.
        /// </summary>
        public override bool Equals(object other)
        {
            bool other_equals = false;
            if (other is CTIMP013USB_ExpUNIT)
            {
                other_equals = (this._TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_MODEL == ((CTIMP013USB_ExpUNIT)other)._TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_MODEL)
                            && (this._TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN == ((CTIMP013USB_ExpUNIT)other)._TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN)
                            && (this._TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER == ((CTIMP013USB_ExpUNIT)other)._TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER)
                            && (this._TIMP013USB_ExpUNIT.ID == ((CTIMP013USB_ExpUNIT)other)._TIMP013USB_ExpUNIT.ID)
                            && (this._TIMP013USB_ExpUNIT.RmrLabel == ((CTIMP013USB_ExpUNIT)other)._TIMP013USB_ExpUNIT.RmrLabel);
            }
            return other_equals;
        }
        /// <summary>
        /// Uses only ID, which keeps the hash consistent with Equals because equal objects always
        /// share an ID. Instances that differ only in their text fields get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-runs the setters' validators on the stored fields and stops at the first one that
        /// fails.
        /// </summary>
        public virtual bool IsValid()
        {
            return  (IsValidTIMP013USB_ExpUNIT_UNIT_MODEL(_TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_MODEL))
                 && (IsValidTIMP013USB_ExpUNIT_UNIT_SN(_TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN))
                 && (IsValidTIMP013USB_ExpUNIT_UNIT_PCB_NUMBER(_TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER))
                 && (IsValidID(_TIMP013USB_ExpUNIT.ID))
                 && (IsValidRmrLabel(_TIMP013USB_ExpUNIT.RmrLabel));
        }

        /// <summary>
        /// For ID 7 the prefix is "3,7,". The two-argument overload receives it, and that overload
        /// is the one a derived class overrides to build configString.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            ushort blockNumber = 3;
            string configBeginning = String.Format("{0},{1},", blockNumber, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Virtual hook. The body here leaves configString as the caller passed it.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        /// <summary>
        /// Replaces configString rather than appending to it. For ID 7 it becomes "3,7", without
        /// the trailing comma that GetEPAConfigString uses.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            ushort blockNumber = 3;
            configString = String.Format("{0},{1}", blockNumber, ID);
        }

        /// <summary>
        /// The caller's macrostring is always set to empty here. The switch runs only when
        /// subBlockNumber is 3, the block number used by the config strings, and its cases 1 to 3
        /// match the ParameterNumber values of the three text fields.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string macroString = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 3)
            {
                switch (parameterNumber)
                {
                    case 1: // String  -- 32 MaxParameterSize
                        break;
                    case 2: // String  -- 32 MaxParameterSize
                        break;
                    case 3: // String  -- 32 MaxParameterSize
                        break;
                    default: // error
                        break;
                }
            }
        }

        /// <summary>
        /// 32 + 32 + 32 + 0 = 96, written as the decimal string "96". That equals the number of
        /// characters GetEPACommandPayload appends.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint len = 0;
            len += TIMP013USB_ExpUNIT_UNIT_MODEL_MaxParameterSize;
            len += TIMP013USB_ExpUNIT_UNIT_SN_MaxParameterSize;
            len += TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize;
            len += ID_MaxParameterSize;

            payloadLength = string.Format("{0}", len);
        }

        /// <summary>
        /// Appends to the caller's string in model, serial, board order, the same order
        /// SetEPACommandPayload reads.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The setters cap each field at 32 characters, so PadRight always yields exactly 32.
            // For example, "AB" becomes "AB" followed by 30 null characters, and the three fields
            // together add 96 characters to whatever the caller passed in.
            payload += TIMP013USB_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP013USB_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
            payload += TIMP013USB_ExpUNIT_UNIT_SN.PadRight((int)TIMP013USB_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
            payload += TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
        }
        /// <summary>
        /// Expects at least 96 characters starting at index 0. A shorter string makes Substring
        /// throw ArgumentOutOfRangeException partway through, after earlier fields may already have
        /// been assigned; with 50 characters, the model is set and the serial read throws.
        /// Trim('\0') strips nulls from both ends of each slot, so padding is removed but spaces
        /// are kept. Each trimmed slot is at most 32 characters, so the setters accept it.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int startIndex = 0;

            TIMP013USB_ExpUNIT_UNIT_MODEL = payload.Substring(startIndex, 32).Trim('\0'); startIndex += 32;
            TIMP013USB_ExpUNIT_UNIT_SN = payload.Substring(startIndex, 32).Trim('\0'); startIndex += 32;
            TIMP013USB_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(startIndex, 32).Trim('\0'); startIndex += 32;
        }

        /// <summary>
        /// Accepts lengths 0 to 32, so "" passes, while null or a 33-character string fails.
        /// </summary>
        protected bool IsValidTIMP013USB_ExpUNIT_UNIT_MODEL(string timp013usb_expunit_unit_model)
        {
            bool valid = true; //set valid to true by default

            //the string must be between 0 and 32 charactes
            if (timp013usb_expunit_unit_model == null || timp013usb_expunit_unit_model.Length < 0 || timp013usb_expunit_unit_model.Length > 32)
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidTIMP013USB_ExpUNIT_UNIT_SN(string timp013usb_expunit_unit_sn)
        {
            bool valid = true; //set valid to true by default

            //the string must be between 0 and 32 charactes
            if (timp013usb_expunit_unit_sn == null || timp013usb_expunit_unit_sn.Length < 0 || timp013usb_expunit_unit_sn.Length > 32)
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidTIMP013USB_ExpUNIT_UNIT_PCB_NUMBER(string timp013usb_expunit_unit_pcb_number)
        {
            bool valid = true; //set valid to true by default

            //the string must be between 0 and 32 charactes
            if (timp013usb_expunit_unit_pcb_number == null || timp013usb_expunit_unit_pcb_number.Length < 0 || timp013usb_expunit_unit_pcb_number.Length > 32)
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Accepts 0 through 0xffffff00, the same upper bound the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool valid = true;
            if (id < 0 || id > 0xffffff00) { valid = false; }
            else if ((id % 1) != 0 && id != 0xffffff00) { valid = false;  }

            return valid;
        }

        /// <summary>
        /// Accepts 0 to 255 characters; null fails.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true; //set valid to true by default

            //the string must be between 0 and 255 characters
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }
            return valid;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when there is at least one subscriber and _SendNotification is
        /// true. Callers pass the exact property name so bound listeners can match it.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
