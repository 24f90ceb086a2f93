/*
 * Stores one filter block's settings in a private struct behind properties that raise change
 * events, and converts them to config lines, single-parameter macro strings and a fixed-width
 * command payload, and back from such a payload. Each setter clamps numeric input, runs the
 * matching IsValid check, and only on success stores into MemoryData and calls OnPropertyChanged.
 * The constructors, SetDefaultValues, SetValues and SetEPACommandPayload all write through those
 * setters, so every value they set is checked and announced like any other write. The static
 * ParameterNumber and MaxParameterSize values fix each field's position and width in the outgoing
 * formats. SetEPACommandPayload reads the fields in the order GetEPACommandPayload writes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace EvveTor {
    /// <summary>
    /// Change notification runs through OnPropertyChanged, which raises the event only while a
    /// handler is attached and _SendNotification is true.
    /// </summary>
    public class CTIMP017CT_Beamforming_MicFILTER_4 : INotifyPropertyChanged {
        /// <summary>
        /// The string fields of a new struct start as null. They are set to empty first, so
        /// anything that reads them before or during the virtual SetDefaultValues, including an
        /// override, gets an empty string rather than null. The byte and uint fields already start
        /// at 0.
        /// </summary>
        public CTIMP017CT_Beamforming_MicFILTER_4() {
            MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY = System.String.Empty;
            MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN = System.String.Empty;
            MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE = System.String.Empty;
            MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT = System.String.Empty;
            MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW = System.String.Empty;
            MemoryData.RmrLabel = System.String.Empty;
            // Runs every default through its setter, so the stored values pass validation from the
            // start.
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, then copies the source's public properties through
        /// the setters. A source value that fails validation here leaves the default in place
        /// instead of being copied.
        /// </summary>
        public CTIMP017CT_Beamforming_MicFILTER_4(CTIMP017CT_Beamforming_MicFILTER_4 timp017ct_beamforming_micfilter_4) : this () {
            SetValues(timp017ct_beamforming_micfilter_4);
        }

        ~CTIMP017CT_Beamforming_MicFILTER_4() {
        }

        /// <summary>
        /// Values above 11 are clamped before validation rather than rejected, so assigning 200
        /// stores 11 and raises the event. A byte cannot be negative, so only the upper clamp can
        /// change the value. The event fires on every accepted write, even when the new value
        /// equals the old one.
        /// </summary>
        public byte TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE {
            get { return MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE; }
            set { 
                    var local_value = (byte) value;
                    if(local_value > 11) local_value = 11;
                    if(local_value < 0) local_value = 0;
                if (IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE(local_value)) {
                    MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE = (byte)local_value;                    OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE");
                }
            }
        }

        /// <summary>
        /// A null value or one longer than 10 characters is ignored. The old value stays and no
        /// event is raised. The limit of 10 equals FCY_MaxParameterSize, the width read back by
        /// SetEPACommandPayload.
        /// </summary>
        public string TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY {
            get { return MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY; }
            set { 
                    var local_value = (string) value;
                if (IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY(local_value)) {
                    MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY = (string)local_value;                    OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY");
                }
            }
        }

        /// <summary>
        /// A null value or one longer than 7 characters is dropped with no event. The limit of 7
        /// equals GAIN_MaxParameterSize, the width this field takes in the payload.
        /// </summary>
        public string TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN {
            get { return MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN; }
            set { 
                    var local_value = (string) value;
                if (IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN(local_value)) {
                    MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN = (string)local_value;                    OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN");
                }
            }
        }

        /// <summary>
        /// Accepts strings of up to 7 characters, the same as SLOPE_MaxParameterSize. Anything
        /// longer, or null, leaves the old value and raises nothing.
        /// </summary>
        public string TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE {
            get { return MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE; }
            set { 
                    var local_value = (string) value;
                if (IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE(local_value)) {
                    MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE = (string)local_value;                    OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE");
                }
            }
        }

        /// <summary>
        /// Accepts at most 3 characters, which is also the width of SFT in the payload. With so
        /// narrow a field, a fourth character makes the whole assignment a silent no-op.
        /// </summary>
        public string TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT {
            get { return MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT; }
            set { 
                    var local_value = (string) value;
                if (IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT(local_value)) {
                    MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT = (string)local_value;                    OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT");
                }
            }
        }

        /// <summary>
        /// Limited to 7 characters to match BW_MaxParameterSize. A rejected value keeps the
        /// previous one and raises no event.
        /// </summary>
        public string TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW {
            get { return MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW; }
            set { 
                    var local_value = (string) value;
                if (IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW(local_value)) {
                    MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW = (string)local_value;                    OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW");
                }
            }
        }

        /// <summary>
        /// Clamps to at most 2 before checking, so assigning 5 stores 2. The accepted range is 0 to
        /// 2, yet the payload reserves ENABLE_MaxParameterSize of 6 for it.
        /// </summary>
        public byte TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE {
            get { return MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE; }
            set { 
                    var local_value = (byte) value;
                    if(local_value > 2) local_value = 2;
                    if(local_value < 0) local_value = 0;
                if (IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE(local_value)) {
                    MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE = (byte)local_value;                    OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE");
                }
            }
        }

        /// <summary>
        /// Values above 4294967040 are clamped to it, so the 255 largest uint values all store as
        /// 4294967040. ID is also the whole hash code and the second item of the config prefix
        /// built in GetEPAConfigString and GetEPAGroupConfigString.
        /// </summary>
        public uint ID {
            get { return MemoryData.ID; }
            set { 
                    var local_value = (uint) value;
                    if(local_value > 4294967040) local_value = 4294967040;
                    if(local_value < System.UInt32.MinValue) local_value = System.UInt32.MinValue;
                if (IsValidID(local_value)) {
                    MemoryData.ID = (uint)local_value;                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Up to 255 characters; null or longer is ignored. RmrLabel takes part in Equals and
        /// IsValid, but it appears in neither the config lines nor the payload.
        /// </summary>
        public string RmrLabel {
            get { return MemoryData.RmrLabel; }
            set { 
                    var local_value = (string) value;
                if (IsValidRmrLabel(local_value)) {
                    MemoryData.RmrLabel = (string)local_value;                    OnPropertyChanged("RmrLabel");
                }
            }
        }


        /// <summary>
        /// ParameterNumber is the second number on each config line and the case in
        /// GetEPAMacroString. MaxParameterSize is the field width used in the payload. For the
        /// text fields it must stay equal to the length limit in the matching IsValid method, or
        /// accepted values will no longer fit their fields.
        /// </summary>
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE_ParameterNumber { get { return 1; } }
        /// <summary>
        /// TYPE gets 3 payload characters, enough for its largest value 11 written in decimal.
        /// </summary>
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize { get { return 3; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE_PropertyID { get { return 3237; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY_ParameterNumber { get { return 2; } }
        /// <summary>
        /// The FCY width of 10 is the widest of the text fields and must stay equal to the 10 in
        /// its IsValid method.
        /// </summary>
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY_MaxParameterSize { get { return 10; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY_PropertyID { get { return 3238; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN_ParameterNumber { get { return 3; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize { get { return 7; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN_PropertyID { get { return 3239; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE_ParameterNumber { get { return 4; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize { get { return 7; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE_PropertyID { get { return 3240; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT_ParameterNumber { get { return 5; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT_MaxParameterSize { get { return 3; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT_PropertyID { get { return 3241; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW_ParameterNumber { get { return 6; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW_MaxParameterSize { get { return 7; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW_PropertyID { get { return 3242; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE_ParameterNumber { get { return 7; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize { get { return 6; } }
        public static uint TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE_PropertyID { get { return 3243; } }
        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0. They have no case in
        /// GetEPAMacroString and no slot in the payload, and ID's size of 0 adds nothing to
        /// GetEPAPayloadLength.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 4969; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }

        /// <summary>
        /// The field order matches the property order, and for the seven filter fields it also
        /// matches the order of the config lines and the payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
        private struct STIMP017CT_Beamforming_MicFILTER_4 {
            public byte TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE;
            public string TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY;
            public string TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN;
            public string TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE;
            public string TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT;
            public string TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW;
            public byte TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE;
            public uint ID;
            public string RmrLabel;
        }

        /// <summary>
        /// The only storage behind all nine properties. Equals reads another instance's copy
        /// directly, bypassing the getters.
        /// </summary>
        private STIMP017CT_Beamforming_MicFILTER_4 MemoryData;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// While false, accepted writes still store their values but raise no PropertyChanged.
        /// </summary>
        bool _SendNotification = true;

        /// <summary>
        /// All nine defaults pass their validators, so each one is stored, and each raises an event
        /// when a handler is attached and notification is on. The constructor calls this method, so
        /// an override runs before any copy made by the copy constructor.
        /// </summary>
        public virtual void SetDefaultValues() {
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE = 0;
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY = "";
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN = "";
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE = "";
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT = "";
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW = "";
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies through the setters in declaration order, so each field is checked and raises its
        /// own event. A null argument throws NullReferenceException at the first property read,
        /// after nothing has been changed.
        /// </summary>
        public void SetValues(CTIMP017CT_Beamforming_MicFILTER_4 timp017ct_beamforming_micfilter_4) {
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE = timp017ct_beamforming_micfilter_4.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE;
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY = timp017ct_beamforming_micfilter_4.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY;
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN = timp017ct_beamforming_micfilter_4.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN;
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE = timp017ct_beamforming_micfilter_4.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE;
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT = timp017ct_beamforming_micfilter_4.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT;
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW = timp017ct_beamforming_micfilter_4.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW;
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE = timp017ct_beamforming_micfilter_4.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE;
            ID = timp017ct_beamforming_micfilter_4.ID;
            RmrLabel = timp017ct_beamforming_micfilter_4.RmrLabel;
        }

        /// <summary>
        /// True only for another instance of this class whose nine stored fields all match. Strings
        /// are compared by value with ==, and a null or other-typed argument gives false.
        /// </summary>
        public override bool Equals(object other) {
            return ((other is CTIMP017CT_Beamforming_MicFILTER_4) &&
                MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE == ((CTIMP017CT_Beamforming_MicFILTER_4)other).MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE && 
                MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY == ((CTIMP017CT_Beamforming_MicFILTER_4)other).MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY && 
                MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN == ((CTIMP017CT_Beamforming_MicFILTER_4)other).MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN && 
                MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE == ((CTIMP017CT_Beamforming_MicFILTER_4)other).MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE && 
                MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT == ((CTIMP017CT_Beamforming_MicFILTER_4)other).MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT && 
                MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW == ((CTIMP017CT_Beamforming_MicFILTER_4)other).MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW && 
                MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE == ((CTIMP017CT_Beamforming_MicFILTER_4)other).MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE && 
                MemoryData.ID == ((CTIMP017CT_Beamforming_MicFILTER_4)other).MemoryData.ID && 
                MemoryData.RmrLabel == ((CTIMP017CT_Beamforming_MicFILTER_4)other).MemoryData.RmrLabel);
        }

        /// <summary>
        /// Uses only ID, so two instances with the same ID but different filter settings share a
        /// hash code, while Equals still tells them apart.
        /// </summary>
        public override int GetHashCode() {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-checks each stored value and stops at the first failure. Every write in this class
        /// either passes a validator or sets an empty string, which also passes, so the stored
        /// state meets these checks.
        /// </summary>
        public virtual bool IsValid() {
            return IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE(MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE) 
                    && IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY(MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY) 
                    && IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN(MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN) 
                    && IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE(MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE) 
                    && IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT(MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT) 
                    && IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW(MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW) 
                    && IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE(MemoryData.TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE) 
                    && IsValidID(MemoryData.ID) 
                    && IsValidRmrLabel(MemoryData.RmrLabel) 
                    ;
        }

        /// <summary>
        /// Builds the prefix from block 14 and ID, so ID 5 gives "14,5,", then appends the seven
        /// parameter lines after whatever the caller's string already holds.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString) {
            string macroPrefix = System.String.Format("{0},{1},", (ushort)14, ID);
            GetEPAConfigString(macroPrefix, ref configString);
        }

        /// <summary>
        /// Each line is the caller's prefix, block 14, the parameter number 1 to 7 and the value,
        /// ended by CRLF. With prefix "14,5," and TYPE 3 the first line is "14,5,14,1,3". Text
        /// values are written as stored, so an empty FCY gives a line ending in a comma.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString) {
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)1, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)2, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)3, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)4, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)5, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)6, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)7, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE);
        }

        /// <summary>
        /// Replaces the caller's string instead of appending, and holds only the block and ID, so
        /// ID 5 gives "14,5".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString) {
            configString = System.String.Format("{0},{1}", (ushort)14, ID);
        }

        /// <summary>
        /// The output is cleared first, so any block other than 14, or any parameter outside 1 to
        /// 7, returns an empty string. A match gives the prefix, a comma and the value, so prefix
        /// "P" with parameter 2 and FCY "1000" gives "P,1000".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring) {
            macrostring = System.String.Empty;
            string macroPrefix = System.String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 14) {
                switch(parameterNumber) {
                    case 1: // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE
                        macrostring = System.String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE); // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE
                        break;
                    case 2: // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY
                        macrostring = System.String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY); // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY
                        break;
                    case 3: // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN
                        macrostring = System.String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN); // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN
                        break;
                    case 4: // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE
                        macrostring = System.String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE); // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE
                        break;
                    case 5: // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT
                        macrostring = System.String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT); // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT
                        break;
                    case 6: // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW
                        macrostring = System.String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW); // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW
                        break;
                    case 7: // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE
                        macrostring = System.String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE); // TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE
                        break;
                }
            }
        }

        /// <summary>
        /// Sums the fixed widths, not the lengths of the current values, so every instance gives
        /// the same result: 3+10+7+7+3+7+6+0 = 43, returned as the text "43".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength) {
            uint maxPayloadLength = TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize              + TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY_MaxParameterSize              + TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize              + TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize              + TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT_MaxParameterSize              + TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW_MaxParameterSize              + TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize              + ID_MaxParameterSize              ;
            payloadLength = System.String.Format("{0}", maxPayloadLength);
        }

        /// <summary>
        /// Appends to the caller's string and never resets it. The numeric fields go through
        /// C1Packet with their max size and their current digit count, so TYPE 11 passes a length
        /// of 2. The text fields are padded with NUL to their max size.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload) {
            payload += C1Packet.ConvertNumberToString((Decimal) TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize, (TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE.ToString()).Length); 
            // PadRight only adds NULs up to the width and never shortens, so each field keeps its
            // width only as long as the setter's length limit matches its MaxParameterSize. FCY
            // "250" becomes "250" followed by seven NULs.
            payload += TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY.PadRight((int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0'); 
            payload += TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0'); 
            payload += TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0'); 
            payload += TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT.PadRight((int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0'); 
            payload += TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW.PadRight((int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW_MaxParameterSize, '\0'); 
            // ENABLE is passed its width of 6 together with its current digit count, which is 1
            // for any accepted value 0 to 2.
            payload += C1Packet.ConvertNumberToString((Decimal) TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize, (TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE.ToString()).Length); 
        }

        /// <summary>
        /// Reads the fields in the order GetEPACommandPayload writes them. offset is passed by ref
        /// to ConvertStringToNumber and is not advanced here after TYPE, so the FCY read starts
        /// wherever that call leaves it. The text fields then move offset forward by their own
        /// widths. A payload shorter than the total width makes Substring throw
        /// ArgumentOutOfRangeException partway through, and the fields already read keep their new
        /// values.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload) {
            int offset = 0;

            // Convert.ToByte throws OverflowException for a number outside 0 to 255. A number from
            // 12 to 255 is then clamped to 11 by the setter.
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize));
            // Trim('\0') removes NULs at both ends, so an all-NUL slice comes back as an empty
            // string. Because each slice is exactly the field width, the trimmed text always fits
            // the setter's length limit and is accepted.
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY = payload.Substring(offset, (int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY_MaxParameterSize).Trim('\0'); offset += (int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY_MaxParameterSize;
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN = payload.Substring(offset, (int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize).Trim('\0'); offset += (int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize;
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE = payload.Substring(offset, (int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize).Trim('\0'); offset += (int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT = payload.Substring(offset, (int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT_MaxParameterSize).Trim('\0'); offset += (int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT_MaxParameterSize;
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW = payload.Substring(offset, (int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW_MaxParameterSize).Trim('\0'); offset += (int)TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW_MaxParameterSize;
            // ENABLE is read last, from its 6-character slot. A decoded value above 2 is clamped
            // to 2 by the setter.
            TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
        }

        /// <summary>
        /// Accepts 0 to 11 inclusive. After the setter's clamp, every byte that reaches this check
        /// lies in that range.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_TYPE(byte timp017ct_beamforming_micfilter_4_filter_4_type) {
            bool valid = true;
            if (timp017ct_beamforming_micfilter_4_filter_4_type < 0 || 
                timp017ct_beamforming_micfilter_4_filter_4_type > 11) {
                valid = false;
            } else {
                if(((timp017ct_beamforming_micfilter_4_filter_4_type % 1) != 0) && timp017ct_beamforming_micfilter_4_filter_4_type != 11) valid = false;
            }
            return valid;
        }

        /// <summary>
        /// An empty string passes, so a cleared field counts as valid and is sent as NUL padding.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_FCY(string timp017ct_beamforming_micfilter_4_filter_4_fcy) {
            bool valid = true;
            if (timp017ct_beamforming_micfilter_4_filter_4_fcy == null || 
                timp017ct_beamforming_micfilter_4_filter_4_fcy.Length < 0 || 
                timp017ct_beamforming_micfilter_4_filter_4_fcy.Length > 10) {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Null fails, and so does any length over 7. An empty string passes.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_GAIN(string timp017ct_beamforming_micfilter_4_filter_4_gain) {
            bool valid = true;
            if (timp017ct_beamforming_micfilter_4_filter_4_gain == null || 
                timp017ct_beamforming_micfilter_4_filter_4_gain.Length < 0 || 
                timp017ct_beamforming_micfilter_4_filter_4_gain.Length > 7) {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Same rule as GAIN: null is rejected, and the length may be 0 to 7.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE(string timp017ct_beamforming_micfilter_4_filter_4_slope) {
            bool valid = true;
            if (timp017ct_beamforming_micfilter_4_filter_4_slope == null || 
                timp017ct_beamforming_micfilter_4_filter_4_slope.Length < 0 || 
                timp017ct_beamforming_micfilter_4_filter_4_slope.Length > 7) {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Allows 0 to 3 characters and rejects null. This is the shortest text limit in the class.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_SFT(string timp017ct_beamforming_micfilter_4_filter_4_sft) {
            bool valid = true;
            if (timp017ct_beamforming_micfilter_4_filter_4_sft == null || 
                timp017ct_beamforming_micfilter_4_filter_4_sft.Length < 0 || 
                timp017ct_beamforming_micfilter_4_filter_4_sft.Length > 3) {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Null fails, and so does any length over 7, the BW payload width.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_BW(string timp017ct_beamforming_micfilter_4_filter_4_bw) {
            bool valid = true;
            if (timp017ct_beamforming_micfilter_4_filter_4_bw == null || 
                timp017ct_beamforming_micfilter_4_filter_4_bw.Length < 0 || 
                timp017ct_beamforming_micfilter_4_filter_4_bw.Length > 7) {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Accepts 0, 1 or 2. The setter clamps larger bytes to 2 before calling this, so a write
        /// through the property never fails here.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE(byte timp017ct_beamforming_micfilter_4_filter_4_enable) {
            bool valid = true;
            if (timp017ct_beamforming_micfilter_4_filter_4_enable < 0 || 
                timp017ct_beamforming_micfilter_4_filter_4_enable > 2) {
                valid = false;
            } else {
                if(((timp017ct_beamforming_micfilter_4_filter_4_enable % 1) != 0) && timp017ct_beamforming_micfilter_4_filter_4_enable != 2) valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Accepts 0 to 4294967040. The setter's clamp already keeps values in this range, so
        /// assignments through ID pass.
        /// </summary>
        protected bool IsValidID(uint id) {
            bool valid = true;
            if (id < 0 || 
                id > 4294967040) {
                valid = false;
            } else {
                if(((id % 1) != 0) && id != 4294967040) valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Allows 0 to 255 characters and rejects null. No payload width applies, since RmrLabel is
        /// never serialized here.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel) {
            bool valid = true;
            if (rmrlabel == null || 
                rmrlabel.Length < 0 || 
                rmrlabel.Length > 255) {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Virtual, so a derived class can supply its own add and remove behavior for the event.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this after storing an accepted value, passing the property name as
        /// text. It does nothing when no handler is attached or _SendNotification is false.
        /// </summary>
        protected virtual void OnPropertyChanged(string name) {
            if (PropertyChanged != null && _SendNotification) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
