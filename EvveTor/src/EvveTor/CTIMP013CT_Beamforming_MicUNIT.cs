/*
 * Holds one unit record (three text fields, four byte fields, a numeric ID and a label) in a
 * private struct, and exposes each value through a property. Each setter clamps numbers, silently
 * drops invalid text and raises a change notification on every accepted write. Construction resets
 * every field through those setters, and SetValues copies another instance the same way. The EPA
 * methods use the static size constants to place each field: they turn the seven payload fields
 * into a fixed-width string or parse one back. The config strings carry block number 17 and the
 * ID, and Equals compares all nine stored values while the hash uses only ID.
 */
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;

namespace EvveTor
{
    public class CTIMP013CT_Beamforming_MicUNIT : INotifyPropertyChanged
    {
        /// <summary>
        /// Every property reads and writes this struct; as a value-type field it belongs to this
        /// instance alone, so the copy constructor moves data only through SetValues.
        /// </summary>
        private STIMP013CT_Beamforming_MicUNIT _TIMP013CT_Beamforming_MicUNIT;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// When false, OnPropertyChanged sends nothing; it starts true and nothing in this class
        /// changes it.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Leaves every field in its default state: empty strings, zero flags and ID, and a power
        /// of 15.
        /// </summary>
        public CTIMP013CT_Beamforming_MicUNIT()
        {
            // The string fields of a new struct are null; these direct writes give them empty
            // strings without running validation or raising events, before SetDefaultValues sets
            // every field again through the setters.
            _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL = "";
            _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN = "";
            _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = "";
            _TIMP013CT_Beamforming_MicUNIT.RmrLabel = "";
        
            // SetDefaultValues is virtual, so a derived override runs here, before the derived
            // constructor body has run.
            SetDefaultValues(); // make sure all of the data is set back to its initial value.
        }

        /// <summary>
        /// Chains to the default constructor first, so every field holds its default before the
        /// source values are copied; a null source throws NullReferenceException inside SetValues.
        /// </summary>
        public CTIMP013CT_Beamforming_MicUNIT(CTIMP013CT_Beamforming_MicUNIT timp013ct_beamforming_micunit) : this ()
        {
            SetValues(timp013ct_beamforming_micunit);
        }

        ~CTIMP013CT_Beamforming_MicUNIT()
        {
            // Leave this destructor.
        }

        public string TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL
        {
            get { return _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL; }
            set
            {
                string newValue = value;
                
                // Null or longer than 32 characters: the write is dropped without error, the old
                // value stays and no event is raised. An accepted value always notifies, even when
                // it equals the current one.
                if (IsValidTIMP013CT_Beamforming_MicUNIT_UNIT_MODEL(newValue))
                {
                    _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL = newValue;                    
                    OnPropertyChanged("TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL");
                }
            }
        }

        public string TIMP013CT_Beamforming_MicUNIT_UNIT_SN
        {
            get { return _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN; }
            set
            {
                string newValue = value;
                
                if (IsValidTIMP013CT_Beamforming_MicUNIT_UNIT_SN(newValue))
                {
                    _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN = newValue;                    
                    OnPropertyChanged("TIMP013CT_Beamforming_MicUNIT_UNIT_SN");
                }
            }
        }

        public string TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER
        {
            get { return _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER; }
            set
            {
                string newValue = value;
                
                if (IsValidTIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER(newValue))
                {
                    _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = newValue;                    
                    OnPropertyChanged("TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER");
                }
            }
        }

        public byte UNIT_SWITCH
        {
            get { return _TIMP013CT_Beamforming_MicUNIT.UNIT_SWITCH; }
            set
            {
                byte newValue = value;
                // Clamps before validating, so any byte above 1 is stored as 1; for example 5
                // becomes 1 and is accepted.
                if (newValue > 1) newValue = 1;
                if (newValue < 0) newValue = 0;
                if (IsValidUNIT_SWITCH(newValue))
                {
                    _TIMP013CT_Beamforming_MicUNIT.UNIT_SWITCH = newValue;
                    OnPropertyChanged("UNIT_SWITCH");
                }
            }
        }

        public byte UNIT_POE_SWITCH_ERROR
        {
            get { return _TIMP013CT_Beamforming_MicUNIT.UNIT_POE_SWITCH_ERROR; }
            set
            {
                byte newValue = value;
                // Same clamp to 0 or 1 as UNIT_SWITCH, so 7 is stored as 1.
                if (newValue > 1) newValue = 1;
                if (newValue < 0) newValue = 0;
                if (IsValidUNIT_POE_SWITCH_ERROR(newValue))
                {
                    _TIMP013CT_Beamforming_MicUNIT.UNIT_POE_SWITCH_ERROR = newValue;
                    OnPropertyChanged("UNIT_POE_SWITCH_ERROR");
                }
            }
        }

        public byte UNIT_POE_INJECTOR_ERROR
        {
            get { return _TIMP013CT_Beamforming_MicUNIT.UNIT_POE_INJECTOR_ERROR; }
            set
            {
                byte newValue = value;
                if (newValue > 1) newValue = 1;
                if (newValue < 0) newValue = 0;
                if (IsValidUNIT_POE_INJECTOR_ERROR(newValue))
                {
                    _TIMP013CT_Beamforming_MicUNIT.UNIT_POE_INJECTOR_ERROR = newValue;
                    OnPropertyChanged("UNIT_POE_INJECTOR_ERROR");
                }
            }
        }

        public byte UNIT_POE_INJECTOR_POWER
        {
            get { return _TIMP013CT_Beamforming_MicUNIT.UNIT_POE_INJECTOR_POWER; }
            set
            {
                byte newValue = value;
                // Clamps into 15..30 before validating: 40 becomes 30 and 0 becomes 15, which is
                // why SetDefaultValues leaves this field at 15 rather than 0.
                if (newValue > 30) newValue = 30;
                if (newValue < 15) newValue = 15;
                if (IsValidUNIT_POE_INJECTOR_POWER(newValue))
                {
                    _TIMP013CT_Beamforming_MicUNIT.UNIT_POE_INJECTOR_POWER = newValue;
                    OnPropertyChanged("UNIT_POE_INJECTOR_POWER");
                }
            }
        }

        public uint ID
        {
            get { return _TIMP013CT_Beamforming_MicUNIT.ID; }
            set
            {
                uint newValue = value;
                // Values above 4294967040 are lowered to it, so after clamping the setter accepts
                // every uint.
                if (newValue > 4294967040) newValue = 4294967040;
                if (newValue < 0) newValue = 0;
                if (IsValidID(newValue))
                {
                    _TIMP013CT_Beamforming_MicUNIT.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        public string RmrLabel
        {
            get { return _TIMP013CT_Beamforming_MicUNIT.RmrLabel; }
            set
            {
                string newValue = value;
                
                // Allows up to 255 characters, unlike the 32 of the other text fields; null is
                // ignored.
                if (IsValidRmrLabel(newValue))
                {
                    _TIMP013CT_Beamforming_MicUNIT.RmrLabel = newValue;                    
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Sequential layout with one-byte packing only matters if the struct is marshaled; inside
        /// this class it is the storage for all nine values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP013CT_Beamforming_MicUNIT
        {
            public string TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL;
            public string TIMP013CT_Beamforming_MicUNIT_UNIT_SN;
            public string TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER;
            public byte UNIT_SWITCH;
            public byte UNIT_POE_SWITCH_ERROR;
            public byte UNIT_POE_INJECTOR_ERROR;
            public byte UNIT_POE_INJECTOR_POWER;
            public uint ID;
            public string RmrLabel;
        }

        /// <summary>
        /// Per-field metadata: ParameterNumber matches the inner switch cases of GetEPAMacroString,
        /// MaxParameterSize sets the width each field takes in the payload, and PropertyID is a
        /// fixed number per field.
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL_ParameterNumber { get { return 1; } }
        public static uint TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize { get { return 32; } }
        public static uint TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL_PropertyID { get { return 3085; } }
        public static uint TIMP013CT_Beamforming_MicUNIT_UNIT_SN_ParameterNumber { get { return 2; } }
        public static uint TIMP013CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize { get { return 32; } }
        public static uint TIMP013CT_Beamforming_MicUNIT_UNIT_SN_PropertyID { get { return 3086; } }
        public static uint TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_ParameterNumber { get { return 3; } }
        public static uint TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize { get { return 32; } }
        public static uint TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_PropertyID { get { return 3087; } }
        public static uint UNIT_SWITCH_ParameterNumber { get { return 4; } }
        public static uint UNIT_SWITCH_MaxParameterSize { get { return 6; } }
        public static uint UNIT_SWITCH_PropertyID { get { return 3088; } }
        public static uint UNIT_POE_SWITCH_ERROR_ParameterNumber { get { return 5; } }
        public static uint UNIT_POE_SWITCH_ERROR_MaxParameterSize { get { return 6; } }
        public static uint UNIT_POE_SWITCH_ERROR_PropertyID { get { return 3089; } }
        public static uint UNIT_POE_INJECTOR_ERROR_ParameterNumber { get { return 6; } }
        public static uint UNIT_POE_INJECTOR_ERROR_MaxParameterSize { get { return 6; } }
        public static uint UNIT_POE_INJECTOR_ERROR_PropertyID { get { return 3090; } }
        public static uint UNIT_POE_INJECTOR_POWER_ParameterNumber { get { return 7; } }
        public static uint UNIT_POE_INJECTOR_POWER_MaxParameterSize { get { return 6; } }
        public static uint UNIT_POE_INJECTOR_POWER_PropertyID { get { return 3091; } }
        /// <summary>
        /// ID and RmrLabel have parameter number and size 0; neither is written to or read from the
        /// command payload, and ID adds nothing to the payload length.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 4969; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }

        /// <summary>
        /// Assigns through the setters, so clamping applies: UNIT_POE_INJECTOR_POWER ends at 15,
        /// and each assignment raises PropertyChanged when a handler is attached and notifications
        /// are on.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL = "";
            TIMP013CT_Beamforming_MicUNIT_UNIT_SN = "";
            TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = "";
            UNIT_SWITCH = 0;
            UNIT_POE_SWITCH_ERROR = 0;
            UNIT_POE_INJECTOR_ERROR = 0;
            UNIT_POE_INJECTOR_POWER = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies field by field through the public setters, so each value is validated again and
        /// notifies; a value the target rejects leaves the target's old value in place.
        /// </summary>
        public void SetValues(CTIMP013CT_Beamforming_MicUNIT timp013ct_beamforming_micunit)
        {
            TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL = timp013ct_beamforming_micunit.TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL;
            TIMP013CT_Beamforming_MicUNIT_UNIT_SN = timp013ct_beamforming_micunit.TIMP013CT_Beamforming_MicUNIT_UNIT_SN;
            TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = timp013ct_beamforming_micunit.TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER;
            UNIT_SWITCH = timp013ct_beamforming_micunit.UNIT_SWITCH;
            UNIT_POE_SWITCH_ERROR = timp013ct_beamforming_micunit.UNIT_POE_SWITCH_ERROR;
            UNIT_POE_INJECTOR_ERROR = timp013ct_beamforming_micunit.UNIT_POE_INJECTOR_ERROR;
            UNIT_POE_INJECTOR_POWER = timp013ct_beamforming_micunit.UNIT_POE_INJECTOR_POWER;
            ID = timp013ct_beamforming_micunit.ID;
            RmrLabel = timp013ct_beamforming_micunit.RmrLabel;
        }

        /// <summary>
        /// Compares all nine stored fields, strings by ordinal value through ==; the type test uses
        /// is, so a derived instance can equal a base one.
        /// </summary>
        public override bool Equals(object other)
        {
            if (!(other is CTIMP013CT_Beamforming_MicUNIT)) //If other is not a CTIMP013CT_Beamforming_MicUNIT then return false.
            {
                return false;
            }
            // Evaluate every element of the structure element to see if they are equal, if not, return false.
            if (
               _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL != ((CTIMP013CT_Beamforming_MicUNIT)other)._TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL
               || _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN != ((CTIMP013CT_Beamforming_MicUNIT)other)._TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN
               || _TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER != ((CTIMP013CT_Beamforming_MicUNIT)other)._TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER
               || _TIMP013CT_Beamforming_MicUNIT.UNIT_SWITCH != ((CTIMP013CT_Beamforming_MicUNIT)other)._TIMP013CT_Beamforming_MicUNIT.UNIT_SWITCH
               || _TIMP013CT_Beamforming_MicUNIT.UNIT_POE_SWITCH_ERROR != ((CTIMP013CT_Beamforming_MicUNIT)other)._TIMP013CT_Beamforming_MicUNIT.UNIT_POE_SWITCH_ERROR
               || _TIMP013CT_Beamforming_MicUNIT.UNIT_POE_INJECTOR_ERROR != ((CTIMP013CT_Beamforming_MicUNIT)other)._TIMP013CT_Beamforming_MicUNIT.UNIT_POE_INJECTOR_ERROR
               || _TIMP013CT_Beamforming_MicUNIT.UNIT_POE_INJECTOR_POWER != ((CTIMP013CT_Beamforming_MicUNIT)other)._TIMP013CT_Beamforming_MicUNIT.UNIT_POE_INJECTOR_POWER
               || _TIMP013CT_Beamforming_MicUNIT.ID != ((CTIMP013CT_Beamforming_MicUNIT)other)._TIMP013CT_Beamforming_MicUNIT.ID
               || _TIMP013CT_Beamforming_MicUNIT.RmrLabel != ((CTIMP013CT_Beamforming_MicUNIT)other)._TIMP013CT_Beamforming_MicUNIT.RmrLabel

            )
            {
                    return false;
            }
            // We've gotten to this point, the objects must be equal, so return true.
            return true;
        }
        /// <summary>
        /// Uses only ID; objects that Equals accepts always share an ID, so equal objects hash
        /// alike, though unequal ones with the same ID collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        /// <summary>
        /// Runs each field validator again on the stored struct values and stops at the first
        /// failure; values that came in through the setters already pass.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidTIMP013CT_Beamforming_MicUNIT_UNIT_MODEL(_TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL)
                   && IsValidTIMP013CT_Beamforming_MicUNIT_UNIT_SN(_TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN)
                   && IsValidTIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER(_TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER)
                   && IsValidUNIT_SWITCH(_TIMP013CT_Beamforming_MicUNIT.UNIT_SWITCH)
                   && IsValidUNIT_POE_SWITCH_ERROR(_TIMP013CT_Beamforming_MicUNIT.UNIT_POE_SWITCH_ERROR)
                   && IsValidUNIT_POE_INJECTOR_ERROR(_TIMP013CT_Beamforming_MicUNIT.UNIT_POE_INJECTOR_ERROR)
                   && IsValidUNIT_POE_INJECTOR_POWER(_TIMP013CT_Beamforming_MicUNIT.UNIT_POE_INJECTOR_POWER)
                   && IsValidID(_TIMP013CT_Beamforming_MicUNIT.ID)
                   && IsValidRmrLabel(_TIMP013CT_Beamforming_MicUNIT.RmrLabel)
                   ;
        }
        /// <summary>
        /// Builds the prefix "17,&lt;ID&gt;," (for ID 42 that is "17,42,") and hands it to the
        /// two-argument overload along with configString by reference.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string preString = String.Format("{0},{1},", (ushort)17, ID);
            
            GetEPAConfigString(preString, ref configString);
        }
        /// <summary>
        /// Virtual hook that receives the prefix built above; in this class its body leaves
        /// configString as it was.
        /// </summary>
        public virtual void GetEPAConfigString(String configBeginning, ref string configString)
        {
        }
        /// <summary>
        /// Overwrites configString rather than appending; unlike the prefix above there is no
        /// trailing comma, so ID 42 gives "17,42".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", (ushort)17, ID);
        }

        /// <summary>
        /// Switches on the block number 17 used by the config strings, then on parameter numbers 1
        /// to 7, which are the ParameterNumber values of the seven payload fields.
        /// </summary>
        public virtual void GetEPAMacroString(String prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so the caller gets String.Empty unless a case assigns a value.
            macrostring = String.Empty;
            String outString = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            switch (subBlockNumber)
            {
                case 17:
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

                        break;
                    }

                default:

                    break;
            }
        }

        /// <summary>
        /// Adds the MaxParameterSize of the seven payload fields plus ID: 32 + 32 + 32 + 6 + 6 + 6
        /// + 6 + 0 = 120, returned as the text "120". RmrLabel is not counted.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint payloadLen = TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize + TIMP013CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize + TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize + UNIT_SWITCH_MaxParameterSize + UNIT_POE_SWITCH_ERROR_MaxParameterSize + UNIT_POE_INJECTOR_ERROR_MaxParameterSize + UNIT_POE_INJECTOR_POWER_MaxParameterSize + ID_MaxParameterSize ;
            payloadLength = String.Format("{0}", payloadLen );
        }

        /// <summary>
        /// Appends to whatever payload already holds, so callers can chain several records; fields
        /// go in the order SetEPACommandPayload reads them back.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            
            // PadRight fills to 32 characters with '\0' and never truncates, so the setters'
            // 32-character limit keeps each slot exactly 32 wide; "AB" becomes "AB" followed by 30
            // nulls.
            payload = payload + TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL.PadRight((int)TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize, '\0');

            payload = payload + TIMP013CT_Beamforming_MicUNIT_UNIT_SN.PadRight((int)TIMP013CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize, '\0');

            payload = payload + TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');

            // Each number goes to C1Packet with its width of 6 and its count of decimal digits,
            // e.g. 1 for a switch value of 0 and 2 for a power of 15.
            payload = payload + C1Packet.ConvertNumberToString(UNIT_SWITCH, UNIT_SWITCH_MaxParameterSize, UNIT_SWITCH.ToString().Length);

            payload = payload + C1Packet.ConvertNumberToString(UNIT_POE_SWITCH_ERROR, UNIT_POE_SWITCH_ERROR_MaxParameterSize, UNIT_POE_SWITCH_ERROR.ToString().Length);

            payload = payload + C1Packet.ConvertNumberToString(UNIT_POE_INJECTOR_ERROR, UNIT_POE_INJECTOR_ERROR_MaxParameterSize, UNIT_POE_INJECTOR_ERROR.ToString().Length);

            payload = payload + C1Packet.ConvertNumberToString(UNIT_POE_INJECTOR_POWER, UNIT_POE_INJECTOR_POWER_MaxParameterSize, UNIT_POE_INJECTOR_POWER.ToString().Length);
        }

        /// <summary>
        /// Reads the layout GetEPACommandPayload writes: three 32-character text slots at offsets
        /// 0, 32 and 64, then the four numbers from offset 96. A payload too short for a slot makes
        /// Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int position = 0;
            // Trim('\0') strips padding from both ends; the result goes through the setter, so
            // validation and notification apply as for any other write.
            this.TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL = payload.Substring(position, (int)TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize).Trim('\0');
            // The offset is moved by hand after each text slot, to 32, 64 and finally 96.
            position += (int)TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize;
            this.TIMP013CT_Beamforming_MicUNIT_UNIT_SN = payload.Substring(position, (int)TIMP013CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize).Trim('\0');
            position += (int)TIMP013CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize;
            this.TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = payload.Substring(position, (int)TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize).Trim('\0');
            position += (int)TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize;
            // position is passed by reference and shared by the four calls, so each number is read
            // from wherever the helper leaves position.
            UNIT_SWITCH = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, UNIT_SWITCH_MaxParameterSize));

            UNIT_POE_SWITCH_ERROR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, UNIT_POE_SWITCH_ERROR_MaxParameterSize));

            UNIT_POE_INJECTOR_ERROR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, UNIT_POE_INJECTOR_ERROR_MaxParameterSize));

            // The setter clamps the parsed value, so a power read as 10 is stored as 15 and one
            // read as 40 as 30.
            UNIT_POE_INJECTOR_POWER = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, UNIT_POE_INJECTOR_POWER_MaxParameterSize));
        }


        /// <summary>
        /// Accepts any non-null string up to 32 characters, including the empty string.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicUNIT_UNIT_MODEL(string timp013ct_beamforming_micunit_unit_model)
        {
            bool validation = true;
            if (timp013ct_beamforming_micunit_unit_model == null || timp013ct_beamforming_micunit_unit_model.Length < 0 || timp013ct_beamforming_micunit_unit_model.Length > 32 ) //If the data is out of range then return false.
            {
                validation = false;
            }
            return validation;
        }
        
        protected bool IsValidTIMP013CT_Beamforming_MicUNIT_UNIT_SN(string timp013ct_beamforming_micunit_unit_sn)
        {
            bool validation = true;
            if (timp013ct_beamforming_micunit_unit_sn == null || timp013ct_beamforming_micunit_unit_sn.Length < 0 || timp013ct_beamforming_micunit_unit_sn.Length > 32 ) //If the data is out of range then return false.
            {
                validation = false;
            }
            return validation;
        }
        
        protected bool IsValidTIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER(string timp013ct_beamforming_micunit_unit_pcb_number)
        {
            bool validation = true;
            if (timp013ct_beamforming_micunit_unit_pcb_number == null || timp013ct_beamforming_micunit_unit_pcb_number.Length < 0 || timp013ct_beamforming_micunit_unit_pcb_number.Length > 32 ) //If the data is out of range then return false.
            {
                validation = false;
            }
            return validation;
        }
        
        /// <summary>
        /// Accepts only 0 and 1; because the setter clamps first, every value it passes here
        /// succeeds.
        /// </summary>
        protected bool IsValidUNIT_SWITCH(byte unit_switch)
        {
            bool validation = true;
            if (unit_switch < 0 || unit_switch > 1) // If the data is out of range then return false, or if the stepSize does not match then return false.
            {
                validation = false;
            }
            else if (((unit_switch) % 1) != 0 && unit_switch != 1)
            {
                validation = false;
            }
            return validation;
        }
        
        protected bool IsValidUNIT_POE_SWITCH_ERROR(byte unit_poe_switch_error)
        {
            bool validation = true;
            if (unit_poe_switch_error < 0 || unit_poe_switch_error > 1) // If the data is out of range then return false, or if the stepSize does not match then return false.
            {
                validation = false;
            }
            else if (((unit_poe_switch_error) % 1) != 0 && unit_poe_switch_error != 1)
            {
                validation = false;
            }
            return validation;
        }
        
        protected bool IsValidUNIT_POE_INJECTOR_ERROR(byte unit_poe_injector_error)
        {
            bool validation = true;
            if (unit_poe_injector_error < 0 || unit_poe_injector_error > 1) // If the data is out of range then return false, or if the stepSize does not match then return false.
            {
                validation = false;
            }
            else if (((unit_poe_injector_error) % 1) != 0 && unit_poe_injector_error != 1)
            {
                validation = false;
            }
            return validation;
        }
        
        /// <summary>
        /// Accepts 15 through 30 inclusive, so 14 and 31 fail; the setter clamps before calling
        /// this.
        /// </summary>
        protected bool IsValidUNIT_POE_INJECTOR_POWER(byte unit_poe_injector_power)
        {
            bool validation = true;
            if (unit_poe_injector_power < 15 || unit_poe_injector_power > 30) // If the data is out of range then return false, or if the stepSize does not match then return false.
            {
                validation = false;
            }
            else if (((unit_poe_injector_power - 15) % 1) != 0 && unit_poe_injector_power != 30)
            {
                validation = false;
            }
            return validation;
        }
        
        /// <summary>
        /// Accepts 0 through 4294967040; the setter clamps first, so the check there never rejects.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool validation = true;
            if (id < 0 || id > 4294967040) // If the data is out of range then return false, or if the stepSize does not match then return false.
            {
                validation = false;
            }
            else if (((id) % 1) != 0 && id != 4294967040)
            {
                validation = false;
            }
            return validation;
        }
        
        /// <summary>
        /// Same rule as the other text checks, but with a 255-character limit; an empty label is
        /// valid.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool validation = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255 ) //If the data is out of range then return false.
            {
                validation = false;
            }
            return validation;
        }

        /// <summary>
        /// Virtual event; OnPropertyChanged raises it with the name each setter passes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true; the name
        /// passed matches the property's own name, so listeners can tell which value changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
