/*
 * Holds one filter's settings as a bindable object and turns them into comma-separated
 * configuration lines, macro strings and a fixed-width command payload, and reads the payload
 * back. Each public property reads and writes one field of a private backing struct. Setters cap
 * numeric input, run the matching IsValid check, store the value only if it passes, and then raise
 * PropertyChanged. In every text output the parameters are numbered 1 to 7 under sub-block 3. The
 * static ParameterNumber and MaxParameterSize values set the order and widths that
 * GetEPACommandPayload writes and SetEPACommandPayload reads. ID and RmrLabel count toward
 * equality and validation but are not part of the payload.
 */
namespace EvveTor {
    public class CHUD001CT_Beamforming_SpeakerFILTER_2 : System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declared order with no padding bytes
        /// if the struct is marshalled. Inside this class it is the single store behind every
        /// property, and Equals and IsValid read it directly instead of going through the getters.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct SHUD001CT_Beamforming_SpeakerFILTER_2 {
            public byte HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE;
            public string HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY;
            public string HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN;
            public string HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE;
            public string HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT;
            public string HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW;
            public byte HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE;
            public uint ID;
            public string RmrLabel;
        }
        /// <summary>
        /// Because this is a struct field, its data sits inside each instance. SetValues copies
        /// values one at a time through the setters rather than assigning one struct to another.
        /// </summary>
        private SHUD001CT_Beamforming_SpeakerFILTER_2 _HUD001CT_Beamforming_SpeakerFILTER_2;
        /// <summary>
        /// The string fields are set to empty before the virtual SetDefaultValues runs. A derived
        /// override that leaves a field untouched therefore still finds it non-null, so the
        /// validators accept it and PadRight in GetEPACommandPayload does not throw on it.
        /// </summary>
        public CHUD001CT_Beamforming_SpeakerFILTER_2() {
            _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY = string.Empty;
            _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN = string.Empty;
            _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE = string.Empty;
            _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT = string.Empty;
            _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW = string.Empty;
            _HUD001CT_Beamforming_SpeakerFILTER_2.RmrLabel = string.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// this() runs first, so the new object starts from the defaults and then takes each value
        /// from the source through the setters. A null source throws inside SetValues.
        /// </summary>
        public CHUD001CT_Beamforming_SpeakerFILTER_2(CHUD001CT_Beamforming_SpeakerFILTER_2 hud001ct_beamforming_speakerfilter_2) : this() { SetValues(hud001ct_beamforming_speakerfilter_2); }
        ~CHUD001CT_Beamforming_SpeakerFILTER_2() { }
        protected System.Collections.Generic.List<System.Xml.Linq.XElement> _UnknownNodes = new System.Collections.Generic.List<System.Xml.Linq.XElement>();
        protected System.Collections.Generic.List<System.Xml.Linq.XAttribute> _UnknownAttributes = new System.Collections.Generic.List<System.Xml.Linq.XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged. While it is false, setters still store values but raise no
        /// event.
        /// </summary>
        private bool _SendNotification = true;
        /// <summary>
        /// The value is capped before it is validated, so 200 becomes 11 and is stored; numeric
        /// input above the range is limited rather than rejected. Every accepted assignment raises
        /// PropertyChanged, even when the stored value does not change.
        /// </summary>
        public byte HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE {
            get { return _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE; }
            set {
                byte localVal = value;
                if (localVal > 11) localVal = 11;
                if (localVal < 0) localVal = 0;
                if (IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE(localVal)) {
                    _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE = localVal;
                    OnPropertyChanged(@"HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE");
                }
            }
        }
        /// <summary>
        /// String setters neither cap nor truncate. A null value, or one longer than 10 characters,
        /// fails validation and is dropped without notice, so the previous value stays and no event
        /// is raised. The empty string is accepted.
        /// </summary>
        public string HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY {
            get { return _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY; }
            set {
                string localVal = value;
                if (IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY(localVal)) {
                    _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY = localVal;
                    OnPropertyChanged(@"HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY");
                }
            }
        }
        /// <summary>
        /// Same rule with a limit of 7 characters, which is also this field's width in the command
        /// payload.
        /// </summary>
        public string HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN {
            get { return _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN; }
            set {
                string localVal = value;
                if (IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN(localVal)) {
                    _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN = localVal;
                    OnPropertyChanged(@"HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN");
                }
            }
        }
        /// <summary>
        /// Same rule with a limit of 7 characters, matching this field's payload width.
        /// </summary>
        public string HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE {
            get { return _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE; }
            set {
                string localVal = value;
                if (IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE(localVal)) {
                    _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE = localVal;
                    OnPropertyChanged(@"HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE");
                }
            }
        }
        /// <summary>
        /// Same rule with a limit of 3 characters, matching this field's payload width.
        /// </summary>
        public string HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT {
            get { return _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT; }
            set {
                string localVal = value;
                if (IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT(localVal)) {
                    _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT = localVal;
                    OnPropertyChanged(@"HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT");
                }
            }
        }
        /// <summary>
        /// Same rule with a limit of 7 characters, matching this field's payload width.
        /// </summary>
        public string HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW {
            get { return _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW; }
            set {
                string localVal = value;
                if (IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW(localVal)) {
                    _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW = localVal;
                    OnPropertyChanged(@"HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW");
                }
            }
        }
        /// <summary>
        /// Capped at 2 in the same way TYPE is capped at 11, so a value of 5 is stored as 2.
        /// </summary>
        public byte HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE {
            get { return _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE; }
            set {
                byte localVal = value;
                if (localVal > 2) localVal = 2;
                if (localVal < 0) localVal = 0;
                if (IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE(localVal)) {
                    _HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE = localVal;
                    OnPropertyChanged(@"HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE");
                }
            }
        }
        /// <summary>
        /// The cap is 4294967040, which is 255 below uint.MaxValue, so any value in that top band
        /// is stored as 4294967040. ID is the only input to GetHashCode and is the number written
        /// after the leading 3 in the configuration strings.
        /// </summary>
        public uint ID {
            get { return _HUD001CT_Beamforming_SpeakerFILTER_2.ID; }
            set {
                uint localVal = value;
                if (localVal > 4294967040) localVal = 4294967040;
                if (localVal < 0) localVal = 0;
                if (IsValidID(localVal)) {
                    _HUD001CT_Beamforming_SpeakerFILTER_2.ID = localVal;
                    OnPropertyChanged(@"ID");
                }
            }
        }
        /// <summary>
        /// Accepts up to 255 characters and rejects null. It is compared by Equals but never
        /// written to the configuration strings, macro strings or payload.
        /// </summary>
        public string RmrLabel {
            get { return _HUD001CT_Beamforming_SpeakerFILTER_2.RmrLabel; }
            set {
                string localVal = value;
                if (IsValidRmrLabel(localVal)) {
                    _HUD001CT_Beamforming_SpeakerFILTER_2.RmrLabel = localVal;
                    OnPropertyChanged(@"RmrLabel");
                }
            }
        }
        /// <summary>
        /// ParameterNumber is the index written after sub-block 3 in GetEPAConfigString and matched
        /// in GetEPAMacroString. MaxParameterSize is the field's width in the command payload. ID
        /// and RmrLabel have 0 for both, so they add nothing to GetEPAPayloadLength.
        /// </summary>
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE_ParameterNumber { get { return 1; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE_MaxParameterSize { get { return 3; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE_PropertyID { get { return 3488; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY_ParameterNumber { get { return 2; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY_MaxParameterSize { get { return 10; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY_PropertyID { get { return 3489; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN_ParameterNumber { get { return 3; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN_MaxParameterSize { get { return 7; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN_PropertyID { get { return 3490; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE_ParameterNumber { get { return 4; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE_MaxParameterSize { get { return 7; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE_PropertyID { get { return 3491; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT_ParameterNumber { get { return 5; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT_MaxParameterSize { get { return 3; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT_PropertyID { get { return 3492; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW_ParameterNumber { get { return 6; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW_MaxParameterSize { get { return 7; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW_PropertyID { get { return 3493; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE_ParameterNumber { get { return 7; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE_MaxParameterSize { get { return 6; } }
        public static uint HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE_PropertyID { get { return 3494; } }
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 4969; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }
        /// <summary>
        /// Every default goes through its setter, so it is validated and raises PropertyChanged
        /// when notifications are on; each default passes its check. Because the constructor calls
        /// this method, a derived override runs before the derived constructor's own body.
        /// </summary>
        public virtual void SetDefaultValues() {
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE = 0;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY = "";
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN = "";
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE = "";
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT = "";
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW = "";
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }
        /// <summary>
        /// Copies through the setters rather than assigning the struct, so each value is checked
        /// again and raises its own PropertyChanged. A null argument throws NullReferenceException
        /// at the first read.
        /// </summary>
        public void SetValues(CHUD001CT_Beamforming_SpeakerFILTER_2 hud001ct_beamforming_speakerfilter_2) {
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE = hud001ct_beamforming_speakerfilter_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY = hud001ct_beamforming_speakerfilter_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN = hud001ct_beamforming_speakerfilter_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE = hud001ct_beamforming_speakerfilter_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT = hud001ct_beamforming_speakerfilter_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW = hud001ct_beamforming_speakerfilter_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE = hud001ct_beamforming_speakerfilter_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE;
            ID = hud001ct_beamforming_speakerfilter_2.ID;
            RmrLabel = hud001ct_beamforming_speakerfilter_2.RmrLabel;
        }
        /// <summary>
        /// The is test returns false for null and for unrelated types, but lets a derived instance
        /// compare equal. Strings are compared by value with ==, so an empty string and null
        /// differ. Every field, including RmrLabel, must match.
        /// </summary>
        public override bool Equals(object other) {
            if (!(other is CHUD001CT_Beamforming_SpeakerFILTER_2)) return false;
            return ((_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE == ((CHUD001CT_Beamforming_SpeakerFILTER_2)other)._HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE)
            && (_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY == ((CHUD001CT_Beamforming_SpeakerFILTER_2)other)._HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY)
            && (_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN == ((CHUD001CT_Beamforming_SpeakerFILTER_2)other)._HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN)
            && (_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE == ((CHUD001CT_Beamforming_SpeakerFILTER_2)other)._HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE)
            && (_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT == ((CHUD001CT_Beamforming_SpeakerFILTER_2)other)._HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT)
            && (_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW == ((CHUD001CT_Beamforming_SpeakerFILTER_2)other)._HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW)
            && (_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE == ((CHUD001CT_Beamforming_SpeakerFILTER_2)other)._HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE)
            && (_HUD001CT_Beamforming_SpeakerFILTER_2.ID == ((CHUD001CT_Beamforming_SpeakerFILTER_2)other)._HUD001CT_Beamforming_SpeakerFILTER_2.ID)
            && (_HUD001CT_Beamforming_SpeakerFILTER_2.RmrLabel == ((CHUD001CT_Beamforming_SpeakerFILTER_2)other)._HUD001CT_Beamforming_SpeakerFILTER_2.RmrLabel) );
        }
        /// <summary>
        /// Only ID feeds the hash. Equal objects always share an ID, so the hash stays consistent
        /// with Equals, but objects that differ only in other fields get the same hash.
        /// </summary>
        public override int GetHashCode() {
            return ID.GetHashCode();
        }
        /// <summary>
        /// Applies the per-field checks the setters use to the stored values. Joining them with
        /// &amp;&amp; means the first failing field ends the evaluation.
        /// </summary>
        public virtual bool IsValid() {
            return  (IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE(_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE) 
            && IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY(_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY) 
            && IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN(_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN) 
            && IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE(_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE) 
            && IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT(_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT) 
            && IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW(_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW) 
            && IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE(_HUD001CT_Beamforming_SpeakerFILTER_2.HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE) 
            && IsValidID(_HUD001CT_Beamforming_SpeakerFILTER_2.ID) 
            && IsValidRmrLabel(_HUD001CT_Beamforming_SpeakerFILTER_2.RmrLabel) 
            );
        }
        /// <summary>
        /// Builds the prefix "3,&lt;ID&gt;," and passes it to the overload below; with ID 5 the
        /// prefix is "3,5,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString) {
            string strBeginning = string.Format(@"{0},{1},", (ushort)3, ID);
            GetEPAConfigString(strBeginning, ref configString);
        }
        /// <summary>
        /// Appends to configString and never clears it. It adds one CRLF-terminated line for each
        /// parameter 1 to 7, each shaped "&lt;beginning&gt;3,&lt;n&gt;,&lt;value&gt;". With prefix
        /// "3,5," and TYPE 2, the first line is "3,5,3,1,2". String fields are written as stored,
        /// so an empty FCY gives a line that ends in a comma.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString) {
            configString += string.Format(@"{0}{1},{2},{3}" + "\r\n", configBeginning, (ushort)3, (ushort)1, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE);
            configString += string.Format(@"{0}{1},{2},{3}" + "\r\n", configBeginning, (ushort)3, (ushort)2, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY);
            configString += string.Format(@"{0}{1},{2},{3}" + "\r\n", configBeginning, (ushort)3, (ushort)3, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN);
            configString += string.Format(@"{0}{1},{2},{3}" + "\r\n", configBeginning, (ushort)3, (ushort)4, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE);
            configString += string.Format(@"{0}{1},{2},{3}" + "\r\n", configBeginning, (ushort)3, (ushort)5, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT);
            configString += string.Format(@"{0}{1},{2},{3}" + "\r\n", configBeginning, (ushort)3, (ushort)6, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW);
            configString += string.Format(@"{0}{1},{2},{3}" + "\r\n", configBeginning, (ushort)3, (ushort)7, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE);
        }
        /// <summary>
        /// Replaces configString instead of appending, leaving only "3,&lt;ID&gt;", for example
        /// "3,5" for ID 5.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString) {
            configString = string.Format(@"{0},{1}", (ushort)3, ID);
        }
        /// <summary>
        /// macrostring is cleared first, so a sub-block other than 3, or a parameter outside 1 to
        /// 7, leaves it empty. A match gives "&lt;prefix&gt;,&lt;value&gt;": prefix "P", sub-block
        /// 3, parameter 2 and FCY "1000" produce "P,1000".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring) {
            macrostring = string.Empty;
            string strBegining = string.Format(@"{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            switch (subBlockNumber) {
                case 3:
                    switch (parameterNumber) {
                        case 1: macrostring = string.Format(@"{0},{1}", prefix, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE); return;
                        case 2: macrostring = string.Format(@"{0},{1}", prefix, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY); return;
                        case 3: macrostring = string.Format(@"{0},{1}", prefix, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN); return;
                        case 4: macrostring = string.Format(@"{0},{1}", prefix, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE); return;
                        case 5: macrostring = string.Format(@"{0},{1}", prefix, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT); return;
                        case 6: macrostring = string.Format(@"{0},{1}", prefix, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW); return;
                        case 7: macrostring = string.Format(@"{0},{1}", prefix, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE); return;
                        default: break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Adds up the MaxParameterSize values: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, returned as
        /// the text "43". The padded fields written below and the offsets read in
        /// SetEPACommandPayload rely on these same widths.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength) {
            uint totalsize = HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format(@"{0}", totalsize);
        }
        /// <summary>
        /// Appends to payload rather than replacing it, so the caller must pass in an empty string
        /// to get a payload on its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload) {
            // Numeric fields go through C1Packet with their MaxParameterSize and digit count.
            // String fields are padded with NUL to their MaxParameterSize, in the order
            // SetEPACommandPayload reads them back.
            payload += C1Packet.ConvertNumberToString(HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE_MaxParameterSize, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE.ToString().Length);
            // PadRight never truncates. Because the FCY setter refuses anything over 10
            // characters, the padded field is exactly 10 characters; for example "1000" gains six
            // NUL characters.
            payload += HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY.PadRight((int)HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY_MaxParameterSize, (char)0000);
            payload += HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN.PadRight((int)HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN_MaxParameterSize, (char)0000);
            payload += HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE.PadRight((int)HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE_MaxParameterSize, (char)0000);
            payload += HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT.PadRight((int)HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT_MaxParameterSize, (char)0000);
            payload += HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW.PadRight((int)HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW_MaxParameterSize, (char)0000);
            // The last argument is the length of the value's decimal text, which is 1 for every
            // ENABLE value from 0 to 2.
            payload += C1Packet.ConvertNumberToString(HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE_MaxParameterSize, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE.ToString().Length);
        }
        /// <summary>
        /// Reads the fields in the same order GetEPACommandPayload writes them. pos starts at 0;
        /// C1Packet.ConvertStringToNumber advances it through its ref parameter for the numeric
        /// fields, and the lines below advance it by hand for the strings. A payload shorter than
        /// these offsets need makes Substring throw ArgumentOutOfRangeException. Values pass
        /// through the setters, so a TYPE above 11 is capped.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload) {
            int pos = 0;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE_MaxParameterSize));
            // The widths 10, 7, 7, 3 and 7 are written out here instead of being read from the
            // MaxParameterSize properties, so a size change there needs the same change here. Trim
            // strips NUL from both ends only, so "1000" followed by six NULs becomes "1000", and
            // the result always fits the setter's limit.
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY = payload.Substring(pos, 10).Trim(new char[] {(char)0000});
            pos += 10;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN = payload.Substring(pos, 7).Trim(new char[] {(char)0000});
            pos += 7;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE = payload.Substring(pos, 7).Trim(new char[] {(char)0000});
            pos += 7;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT = payload.Substring(pos, 3).Trim(new char[] {(char)0000});
            pos += 3;
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW = payload.Substring(pos, 7).Trim(new char[] {(char)0000});
            pos += 7;
            // ENABLE is read from wherever pos stands after the five string fields, so a wrong
            // width in any earlier field shifts where it is read.
            HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, HUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE_MaxParameterSize));
        }
        /// <summary>
        /// Accepts 0 through 11. The setter caps values first, so any byte it passes here is
        /// already in range.
        /// </summary>
        protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE(byte hud001ct_beamforming_speakerfilter_2_filter_2_type) {
            bool valid = true;
            if (hud001ct_beamforming_speakerfilter_2_filter_2_type < 0 || hud001ct_beamforming_speakerfilter_2_filter_2_type > 11) valid = false;
            else if (hud001ct_beamforming_speakerfilter_2_filter_2_type % 1 != 0 && hud001ct_beamforming_speakerfilter_2_filter_2_type != 11) valid = false;
            return valid;
        }
        /// <summary>
        /// Rejects null and anything longer than 10 characters; the empty string passes.
        /// </summary>
        protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY(string hud001ct_beamforming_speakerfilter_2_filter_2_fcy) {
            bool valid = true;
            if (hud001ct_beamforming_speakerfilter_2_filter_2_fcy == null || hud001ct_beamforming_speakerfilter_2_filter_2_fcy.Length < 0 || hud001ct_beamforming_speakerfilter_2_filter_2_fcy.Length > 10) valid = false;
            return valid;
        }
        /// <summary>
        /// Rejects null and anything longer than 7 characters; the empty string passes.
        /// </summary>
        protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN(string hud001ct_beamforming_speakerfilter_2_filter_2_gain) {
            bool valid = true;
            if (hud001ct_beamforming_speakerfilter_2_filter_2_gain == null || hud001ct_beamforming_speakerfilter_2_filter_2_gain.Length < 0 || hud001ct_beamforming_speakerfilter_2_filter_2_gain.Length > 7) valid = false;
            return valid;
        }
        /// <summary>
        /// Rejects null and anything longer than 7 characters; the empty string passes.
        /// </summary>
        protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE(string hud001ct_beamforming_speakerfilter_2_filter_2_slope) {
            bool valid = true;
            if (hud001ct_beamforming_speakerfilter_2_filter_2_slope == null || hud001ct_beamforming_speakerfilter_2_filter_2_slope.Length < 0 || hud001ct_beamforming_speakerfilter_2_filter_2_slope.Length > 7) valid = false;
            return valid;
        }
        /// <summary>
        /// Rejects null and anything longer than 3 characters; the empty string passes.
        /// </summary>
        protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT(string hud001ct_beamforming_speakerfilter_2_filter_2_sft) {
            bool valid = true;
            if (hud001ct_beamforming_speakerfilter_2_filter_2_sft == null || hud001ct_beamforming_speakerfilter_2_filter_2_sft.Length < 0 || hud001ct_beamforming_speakerfilter_2_filter_2_sft.Length > 3) valid = false;
            return valid;
        }
        /// <summary>
        /// Rejects null and anything longer than 7 characters; the empty string passes.
        /// </summary>
        protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW(string hud001ct_beamforming_speakerfilter_2_filter_2_bw) {
            bool valid = true;
            if (hud001ct_beamforming_speakerfilter_2_filter_2_bw == null || hud001ct_beamforming_speakerfilter_2_filter_2_bw.Length < 0 || hud001ct_beamforming_speakerfilter_2_filter_2_bw.Length > 7) valid = false;
            return valid;
        }
        /// <summary>
        /// Accepts 0 through 2, the same range the ENABLE setter caps to.
        /// </summary>
        protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE(byte hud001ct_beamforming_speakerfilter_2_filter_2_enable) {
            bool valid = true;
            if (hud001ct_beamforming_speakerfilter_2_filter_2_enable < 0 || hud001ct_beamforming_speakerfilter_2_filter_2_enable > 2) valid = false;
            else if (hud001ct_beamforming_speakerfilter_2_filter_2_enable % 1 != 0 && hud001ct_beamforming_speakerfilter_2_filter_2_enable != 2) valid = false;
            return valid;
        }
        /// <summary>
        /// Accepts up to 4294967040, the same bound the ID setter caps to.
        /// </summary>
        protected bool IsValidID(uint id) {
            bool valid = true;
            if (id < 0 || id > 4294967040) valid = false;
            else if (id % 1 != 0 && id != 4294967040) valid = false;
            return valid;
        }
        /// <summary>
        /// Rejects null and labels longer than 255 characters; the empty string passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel) {
            bool valid = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) valid = false;
            return valid;
        }
        /// <summary>
        /// Raised through OnPropertyChanged, with this object as the sender.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true. The name
        /// passed in is the property's own name, as each setter supplies it.
        /// </summary>
        protected virtual void OnPropertyChanged(string name) {
            if (PropertyChanged != null && _SendNotification) {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
    }
}
