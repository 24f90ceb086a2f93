/*
 * Holds one unit record (seven device parameters plus an ID and a label), guards every write,
 * raises change notifications, and converts the seven parameters to and from a fixed-width payload
 * string. All values sit in one private struct. Each public setter clamps numbers into range,
 * checks the result with its IsValid method, and only then stores it and raises PropertyChanged.
 * The static ParameterNumber, MaxParameterSize and PropertyID members describe the payload layout
 * that GetEPACommandPayload writes, SetEPACommandPayload reads and GetEPAPayloadLength sums.
 * SetValues and SetEPACommandPayload also assign through the setters, so copied or parsed values
 * obey the same ranges.
 */
namespace EvveTor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;
    
    public class CTIMP014Moab_MicUNIT: INotifyPropertyChanged
    {
        /// <summary>
        /// Every property value lives in this one struct. Equals and IsValid read its fields
        /// directly, bypassing the property setters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014Moab_MicUNIT
        {
            public string TIMP014Moab_MicUNIT_UNIT_MODEL;
            public string TIMP014Moab_MicUNIT_UNIT_SN;
            public string TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER;
            public byte TIMP014Moab_MicUNIT_UNIT_SWITCH;
            public byte TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR;
            public byte TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR;
            public byte TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER;
            public UInt32 ID;
            public string RmrLabel;
        }

        private STIMP014Moab_MicUNIT _TIMP014Moab_MicUNIT;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged. While it is true, every accepted write raises the event; if it
        /// were false, setters would still store values but stay silent.
        /// </summary>
        private bool _SendNotification = true;

        public CTIMP014Moab_MicUNIT()
        {
            // The struct's strings start as null. Setting them to empty first keeps them non-null
            // even if an override of SetDefaultValues leaves some unassigned.
            _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_MODEL = string.Empty;
            _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_SN = string.Empty;
            _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER = string.Empty;
            _TIMP014Moab_MicUNIT.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so an override runs here, before any derived
            // constructor body. No handler can be attached yet, so the defaults raise no events.
            SetDefaultValues();
        }

        public CTIMP014Moab_MicUNIT(CTIMP014Moab_MicUNIT timp014moab_micunit)
            : this()
        {
            // The copy starts from defaults and then assigns each value through the setters, so
            // the source's values are validated again on the way in.
            SetValues(timp014moab_micunit);
        }

        ~CTIMP014Moab_MicUNIT()
        { }

        public string TIMP014Moab_MicUNIT_UNIT_MODEL
        {
            get { return _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_MODEL; }
            set
            {
                // A null value or one longer than 32 characters is dropped without an exception:
                // the old value stays and no event fires. An empty string is accepted. The serial
                // and board number setters below follow the same rule.
                string val = value;
                if (IsValidTIMP014Moab_MicUNIT_UNIT_MODEL(val))
                {
                    _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_MODEL = val;
                    OnPropertyChanged("TIMP014Moab_MicUNIT_UNIT_MODEL");
                }
            }
        }
        public string TIMP014Moab_MicUNIT_UNIT_SN
        {
            get { return _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_SN; }
            set
            {
                string val = value;
                if (IsValidTIMP014Moab_MicUNIT_UNIT_SN(val))
                {
                    _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_SN = val;
                    OnPropertyChanged("TIMP014Moab_MicUNIT_UNIT_SN");
                }
            }
        }
        public string TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER
        {
            get { return _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER; }
            set
            {
                string val = value;
                if (IsValidTIMP014Moab_MicUNIT_UNIT_PCB_NUMBER(val))
                {
                    _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER = val;
                    OnPropertyChanged("TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER");
                }
            }
        }
        public byte TIMP014Moab_MicUNIT_UNIT_SWITCH
        {
            get { return _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_SWITCH; }
            set
            {
                // The value is clamped to 0..1 before validation, so any byte is accepted. For
                // example, 7 is stored as 1. The event fires on every write, even when the stored
                // value does not change. Both error flags below use the same 0..1 clamp.
                byte val = value;
                if (val > 1)
                    val = 1;
                if (val < (byte)0)
                    val = (byte)0;
                if (IsValidTIMP014Moab_MicUNIT_UNIT_SWITCH(val))
                {
                    _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_SWITCH = val;
                    OnPropertyChanged("TIMP014Moab_MicUNIT_UNIT_SWITCH");
                }
            }
        }
        public byte TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR
        {
            get { return _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR; }
            set
            {
                byte val = value;
                if (val > 1)
                    val = 1;
                if (val < (byte)0)
                    val = (byte)0;
                if (IsValidTIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR(val))
                {
                    _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR = val;
                    OnPropertyChanged("TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR");
                }
            }
        }
        public byte TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR
        {
            get { return _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR; }
            set
            {
                byte val = value;
                if (val > 1)
                    val = 1;
                if (val < (byte)0)
                    val = (byte)0;
                if (IsValidTIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR(val))
                {
                    _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR = val;
                    OnPropertyChanged("TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR");
                }
            }
        }
        public byte TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER
        {
            get { return _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER; }
            set
            {
                // The value is clamped to 15..30 before validation. So SetDefaultValues assigning
                // 0 stores 15, and 200 stores 30.
                byte val = value;
                if (val > 30)
                    val = 30;
                if (val < (byte)15)
                    val = (byte)15;
                if (IsValidTIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER(val))
                {
                    _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER = val;
                    OnPropertyChanged("TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER");
                }
            }
        }
        public UInt32 ID
        {
            get { return _TIMP014Moab_MicUNIT.ID; }
            set
            {
                // Values above 4294967040 are clamped to it. For example, setting UInt32.MaxValue
                // stores 4294967040.
                UInt32 val = value;
                if (val > 4294967040)
                    val = 4294967040;
                if (val < (UInt32)0)
                    val = (UInt32)0;
                if (IsValidID(val))
                {
                    _TIMP014Moab_MicUNIT.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }
        public string RmrLabel
        {
            get { return _TIMP014Moab_MicUNIT.RmrLabel; }
            set
            {
                // The label may be up to 255 characters. Null or longer values are dropped without
                // an exception, keeping the old label.
                string val = value;
                if (IsValidRmrLabel(val))
                {
                    _TIMP014Moab_MicUNIT.RmrLabel = val;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Each of the seven payload fields has a ParameterNumber (1 to 7 in payload order), a
        /// MaxParameterSize (32 for text, 6 for numbers) and a PropertyID. ID and RmrLabel have
        /// number and size 0, so they take no room in the payload.
        /// </summary>
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_MODEL_ParameterNumber
        {
            get { return 1; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_MODEL_MaxParameterSize
        {
            get { return 32; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_MODEL_PropertyID
        {
            get { return 3671; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_SN_ParameterNumber
        {
            get { return 2; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_SN_MaxParameterSize
        {
            get { return 32; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_SN_PropertyID
        {
            get { return 3672; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER_ParameterNumber
        {
            get { return 3; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize
        {
            get { return 32; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER_PropertyID
        {
            get { return 3673; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_SWITCH_ParameterNumber
        {
            get { return 4; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_SWITCH_MaxParameterSize
        {
            get { return 6; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_SWITCH_PropertyID
        {
            get { return 3674; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR_ParameterNumber
        {
            get { return 5; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize
        {
            get { return 6; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR_PropertyID
        {
            get { return 3675; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR_ParameterNumber
        {
            get { return 6; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize
        {
            get { return 6; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR_PropertyID
        {
            get { return 3676; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER_ParameterNumber
        {
            get { return 7; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize
        {
            get { return 6; }
        }
        public static UInt32 TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER_PropertyID
        {
            get { return 3677; }
        }
        public static UInt32 ID_ParameterNumber
        {
            get { return 0; }
        }
        public static UInt32 ID_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 ID_PropertyID
        {
            get { return 4969; }
        }
        public static UInt32 RmrLabel_ParameterNumber
        {
            get { return 0; }
        }
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 RmrLabel_PropertyID
        {
            get { return 65538; }
        }

        /// <summary>
        /// Assigns through the setters, so the injector power ends at 15, not 0. Called on a live
        /// object, each of the nine setters raises its own PropertyChanged event.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP014Moab_MicUNIT_UNIT_MODEL = "";
            TIMP014Moab_MicUNIT_UNIT_SN = "";
            TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER = "";
            TIMP014Moab_MicUNIT_UNIT_SWITCH = 0;
            TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR = 0;
            TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR = 0;
            TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER = 0;
            ID = 0;
            RmrLabel = "";
        }

        public void SetValues(CTIMP014Moab_MicUNIT timp014moab_micunit)
        {
            // A null argument throws NullReferenceException at this first read, before any value
            // is copied.
            TIMP014Moab_MicUNIT_UNIT_MODEL = timp014moab_micunit.TIMP014Moab_MicUNIT_UNIT_MODEL;
            TIMP014Moab_MicUNIT_UNIT_SN = timp014moab_micunit.TIMP014Moab_MicUNIT_UNIT_SN;
            TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER = timp014moab_micunit.TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER;
            TIMP014Moab_MicUNIT_UNIT_SWITCH = timp014moab_micunit.TIMP014Moab_MicUNIT_UNIT_SWITCH;
            TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR = timp014moab_micunit.TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR;
            TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR = timp014moab_micunit.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR;
            TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER = timp014moab_micunit.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER;
            ID = timp014moab_micunit.ID;
            RmrLabel = timp014moab_micunit.RmrLabel;
        }

        public override bool Equals(object other)
        {
            // Compares all nine stored fields, including ID and RmrLabel, which the payload does
            // not carry. Strings compare by value. Any other type, or null, gives false.
            if (other is CTIMP014Moab_MicUNIT)
                return _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_MODEL == ((CTIMP014Moab_MicUNIT)other)._TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_MODEL &&
                       _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_SN == ((CTIMP014Moab_MicUNIT)other)._TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_SN &&
                       _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER == ((CTIMP014Moab_MicUNIT)other)._TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER &&
                       _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_SWITCH == ((CTIMP014Moab_MicUNIT)other)._TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_SWITCH &&
                       _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR == ((CTIMP014Moab_MicUNIT)other)._TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR &&
                       _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR == ((CTIMP014Moab_MicUNIT)other)._TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR &&
                       _TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER == ((CTIMP014Moab_MicUNIT)other)._TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER &&
                       _TIMP014Moab_MicUNIT.ID == ((CTIMP014Moab_MicUNIT)other)._TIMP014Moab_MicUNIT.ID &&
                       _TIMP014Moab_MicUNIT.RmrLabel == ((CTIMP014Moab_MicUNIT)other)._TIMP014Moab_MicUNIT.RmrLabel;
            else
                return false;
        }

        public override int GetHashCode()
        {
            // Equal instances always share an ID, so hashing on ID alone agrees with Equals.
            // Changing ID changes the hash.
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // The checks run in field order and use &&, so every check after the first failure is
            // skipped. Since the setters only store values that pass these same checks, this can
            // be false only if the struct is changed some other way.
            bool val = IsValidTIMP014Moab_MicUNIT_UNIT_MODEL(_TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_MODEL);
            val = val && IsValidTIMP014Moab_MicUNIT_UNIT_SN(_TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_SN);
            val = val && IsValidTIMP014Moab_MicUNIT_UNIT_PCB_NUMBER(_TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER);
            val = val && IsValidTIMP014Moab_MicUNIT_UNIT_SWITCH(_TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_SWITCH);
            val = val && IsValidTIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR(_TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR);
            val = val && IsValidTIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR(_TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR);
            val = val && IsValidTIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER(_TIMP014Moab_MicUNIT.TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER);
            val = val && IsValidID(_TIMP014Moab_MicUNIT.ID);
            val = val && IsValidRmrLabel(_TIMP014Moab_MicUNIT.RmrLabel);
            return val;
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // 0x11 prints as decimal, so an ID of 5 gives "17,5,", with a trailing comma, which is
            // then handed to the overload that takes a prefix.
            string beggining = string.Format("{0},{1},", 0x11, ID);
            GetEPAConfigString(beggining, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // This overwrites configString instead of appending to it. An ID of 5 gives "17,5",
            // with no trailing comma.
            configString = string.Format("{0},{1}", 0x11, ID);
        }

        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // The caller's string is cleared first, so any text it held is discarded.
            macrostring = string.Empty;
            string PrefixSubBlockParam = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            // Sub-block 17 is the same number that the config strings write as 0x11. Cases 1 to 7
            // match the ParameterNumber values of the seven payload fields.
            if (subBlockNumber == 17)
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

                    default:
                        break;
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums three 32-character text fields, four 6-wide numbers and ID's size of 0, giving
            // 96 + 24 = 120. RmrLabel is not part of the sum.
            UInt32 val = TIMP014Moab_MicUNIT_UNIT_MODEL_MaxParameterSize + TIMP014Moab_MicUNIT_UNIT_SN_MaxParameterSize + TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize + TIMP014Moab_MicUNIT_UNIT_SWITCH_MaxParameterSize + TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize + TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize + TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", val);
        }

        /// <summary>
        /// Writes model, serial and board number, each NUL-padded to 32 characters, then the switch, the two error flags
        /// and the injector power, each with width 6.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The method appends to payload, so callers must pass it empty or with a prefix.
            // PadRight never truncates, but the setters cap these strings at 32 characters, so
            // each text block is exactly 32 characters long.
            payload += TIMP014Moab_MicUNIT_UNIT_MODEL.PadRight((int)TIMP014Moab_MicUNIT_UNIT_MODEL_MaxParameterSize, '\0');
            payload += TIMP014Moab_MicUNIT_UNIT_SN.PadRight((int)TIMP014Moab_MicUNIT_UNIT_SN_MaxParameterSize, '\0');
            payload += TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
            // The last argument is the number of decimal digits in the value. For example, a
            // switch of 1 passes 1, and an injector power of 15 passes 2.
            payload += C1Packet.ConvertNumberToString(TIMP014Moab_MicUNIT_UNIT_SWITCH, TIMP014Moab_MicUNIT_UNIT_SWITCH_MaxParameterSize, TIMP014Moab_MicUNIT_UNIT_SWITCH.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR, TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize, TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR, TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize, TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER, TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize, TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER.ToString().Length);
         }


        public virtual void SetEPACommandPayload(string payload)
        {
            int index = 0;
            // Fields are read at fixed offsets: model at 0, serial at 32, board number at 64. NULs
            // are trimmed from both ends. A payload shorter than a field's end throws
            // ArgumentOutOfRangeException.
            TIMP014Moab_MicUNIT_UNIT_MODEL = payload.Substring(index, (int)TIMP014Moab_MicUNIT_UNIT_MODEL_MaxParameterSize).Trim(new char[] { '\0' });
            index += (int)TIMP014Moab_MicUNIT_UNIT_MODEL_MaxParameterSize;
            TIMP014Moab_MicUNIT_UNIT_SN = payload.Substring(index, (int)TIMP014Moab_MicUNIT_UNIT_SN_MaxParameterSize).Trim(new char[] { '\0' });
            index += (int)TIMP014Moab_MicUNIT_UNIT_SN_MaxParameterSize;
            TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER = payload.Substring(index, (int)TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize).Trim(new char[] { '\0' });
            index += (int)TIMP014Moab_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize;
            // The numbers start at index 96, with index passed by reference to each call.
            // Convert.ToByte throws OverflowException for results outside 0..255. In-range results
            // still pass through the setters' clamps, so a parsed power of 40 is stored as 30.
            TIMP014Moab_MicUNIT_UNIT_SWITCH = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Moab_MicUNIT_UNIT_SWITCH_MaxParameterSize));
            TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize));
            TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize));
            TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize));
        }

        /// <summary>
        /// Accepts any non-null string of at most 32 characters, including an empty one. The serial
        /// and board number checks below apply the same limit.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicUNIT_UNIT_MODEL(string timp014moab_micunit_unit_model)
        {
            bool val = true;
            if (timp014moab_micunit_unit_model == null || timp014moab_micunit_unit_model.Length < 0 || timp014moab_micunit_unit_model.Length > 32)
                val = false;
            return val;
        }

        protected bool IsValidTIMP014Moab_MicUNIT_UNIT_SN(string timp014moab_micunit_unit_sn)
        {
            bool val = true;
            if (timp014moab_micunit_unit_sn == null || timp014moab_micunit_unit_sn.Length < 0 || timp014moab_micunit_unit_sn.Length > 32)
                val = false;
            return val;
        }

        protected bool IsValidTIMP014Moab_MicUNIT_UNIT_PCB_NUMBER(string timp014moab_micunit_unit_pcb_number)
        {
            bool val = true;
            if (timp014moab_micunit_unit_pcb_number == null || timp014moab_micunit_unit_pcb_number.Length < 0 || timp014moab_micunit_unit_pcb_number.Length > 32)
                val = false;
            return val;
        }

        /// <summary>
        /// Accepts only 0 and 1. The two error flag checks below are the same.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicUNIT_UNIT_SWITCH(byte timp014moab_micunit_unit_switch)
        {
            bool val = true;
            if (timp014moab_micunit_unit_switch < 0 || timp014moab_micunit_unit_switch > 1)
                val = false;
            else
                if ((timp014moab_micunit_unit_switch % 1 != 0) && (timp014moab_micunit_unit_switch != 1))
                val = false;
            return val;
        }

        protected bool IsValidTIMP014Moab_MicUNIT_UNIT_POE_SWITCH_ERROR(byte timp014moab_micunit_unit_poe_switch_error)
        {
            bool val = true;
            if (timp014moab_micunit_unit_poe_switch_error < 0 || timp014moab_micunit_unit_poe_switch_error > 1)
                val = false;
            else
                if ((timp014moab_micunit_unit_poe_switch_error % 1 != 0) && (timp014moab_micunit_unit_poe_switch_error != 1))
                val = false;
            return val;
        }

        protected bool IsValidTIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_ERROR(byte timp014moab_micunit_unit_poe_injector_error)
        {
            bool val = true;
            if (timp014moab_micunit_unit_poe_injector_error < 0 || timp014moab_micunit_unit_poe_injector_error > 1)
                val = false;
            else
                if ((timp014moab_micunit_unit_poe_injector_error % 1 != 0) && (timp014moab_micunit_unit_poe_injector_error != 1))
                val = false;
            return val;
        }

        /// <summary>
        /// Accepts 15 to 30 inclusive, so a raw 0 fails. That is why the setter clamps the value
        /// before calling this check.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicUNIT_UNIT_POE_INJECTOR_POWER(byte timp014moab_micunit_unit_poe_injector_power)
        {
            bool val = true;
            if (timp014moab_micunit_unit_poe_injector_power < 15 || timp014moab_micunit_unit_poe_injector_power > 30)
                val = false;
            else
                if (((timp014moab_micunit_unit_poe_injector_power - 15) % 1 != 0) && (timp014moab_micunit_unit_poe_injector_power != 30))
                val = false;
            return val;
        }

        /// <summary>
        /// Accepts any ID up to 4294967040, which matches the clamp in the ID setter.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool val = true;
            if (id < 0 || id > 4294967040)
                val = false;
            else
                if ((id % 1 != 0) && (id != 4294967040))
                val = false;
            return val;
        }

        /// <summary>
        /// Accepts any non-null label of at most 255 characters, including an empty one.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool val = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
                val = false;
            return val;
        }

        #region INotifyPropertyChanged Members
        public virtual event PropertyChangedEventHandler PropertyChanged;
        #endregion

        protected virtual void OnPropertyChanged(string name)
        {
            // The event is raised only when a handler is attached and notifications are enabled.
            // The changed property's name is passed exactly as the setter spells it.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
