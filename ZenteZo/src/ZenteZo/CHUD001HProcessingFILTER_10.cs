/*
 * Holds one filter's settings (a numeric type code, five text values and an enable code) plus an
 * ID and a label, checks every assignment, raises PropertyChanged on accepted writes, and turns
 * the values into EPA text and back. All values live in the private struct
 * m_HUD001HProcessingFILTER_10. The public setters are the only checking path, so the
 * constructors, SetDefaultValues, SetValues and SetEPACommandPayload all write through them, while
 * Equals, IsValid and GetHashCode read the struct directly. The static ParameterNumber and
 * MaxParameterSize getters fix the field order and widths that the config, macro, payload-length
 * and payload methods share, so GetEPACommandPayload and SetEPACommandPayload must keep the same
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ZenteZo
{
    /// <summary>
    /// Timp2RoomR
    /// Module - C1HUD001HProcessing
    /// Registry - C1SHUD_MX001HProcessingFILTER_10
    /// PropertyID - C1PID_MX001HProcessingFILTER_10
    /// ClassID - C1CHUD_MX001HProcessingFILTER_10
    /// </summary>

    public class CHUD001HProcessingFILTER_10 : INotifyPropertyChanged {

        /// <summary>
        /// Structure containing each property for the Timp module associated with this object
        /// </summary>	
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SHUD001HProcessingFILTER_10 {

            /* Filter 10 parameters */
            public byte HUD001HProcessingFILTER_10_FILTER_10_TYPE;

            /// <summary>
            /// The parameterless constructor sets this to string.Empty and the setter refuses null,
            /// so it is not null after construction; the setter also accepts at most 10 characters.
            /// </summary>
            public string HUD001HProcessingFILTER_10_FILTER_10_FCY;

            /// <summary>
            /// The setter accepts at most 7 characters, which equals GAIN_MaxParameterSize, so the
            /// padded payload field is exactly 7 wide.
            /// </summary>
            public string HUD001HProcessingFILTER_10_FILTER_10_GAIN;

            /// <summary>
            /// The setter accepts at most 7 characters, matching SLOPE_MaxParameterSize.
            /// </summary>
            public string HUD001HProcessingFILTER_10_FILTER_10_SLOPE;

            /// <summary>
            /// The setter accepts at most 3 characters, matching SFT_MaxParameterSize.
            /// </summary>
            public string HUD001HProcessingFILTER_10_FILTER_10_SFT;

            /// <summary>
            /// The setter accepts at most 7 characters, matching BW_MaxParameterSize.
            /// </summary>
            public string HUD001HProcessingFILTER_10_FILTER_10_BW;

            /// <summary>
            /// Held in the range 0 to 2 by its setter, which clamps larger values to 2.
            /// </summary>
            public byte HUD001HProcessingFILTER_10_FILTER_10_ENABLE;

            // Timp Index/Channel Number
            public uint ID;
            // Adapter label
            public string RmrLabel;

        }

        /// <summary>
        /// Single backing store for every property. It is a struct held in a field, so the setters
        /// change it in place, and Equals compares it member by member.
        /// </summary>
        private SHUD001HProcessingFILTER_10 m_HUD001HProcessingFILTER_10;

        /// <summary>
        /// Unrecognized XML nodes encountered during import from XML configuration file
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Unrecognized XML attributes encountered during import from XML configuration file
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Indicates whether modification of our properties triggers change notifications
        /// </summary>
        private bool m_SendNotification = true;

        /// <summary>
        /// Create a new instance of the CHUD001HProcessingFILTER_10 class and initialize its properties to internal default values
        /// </summary>	
		public CHUD001HProcessingFILTER_10() {
            // These fields are assigned directly, without checks or notification, so the strings
            // are non-null before the virtual SetDefaultValues runs. An override of it executes
            // here, before any derived constructor body.
            this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_FCY = string.Empty;
            this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_GAIN = string.Empty;
            this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SLOPE = string.Empty;
            this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SFT = string.Empty;
            this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_BW = string.Empty;
            this.m_HUD001HProcessingFILTER_10.RmrLabel = string.Empty;
            // Goes through the public setters, so defaults get the same checks as later writes; no
            // handler can be attached yet, so nothing is raised during construction.
            this.SetDefaultValues();
        }

        /// <summary>
        /// Create a new instance of the CHUD001HProcessingFILTER_10 class and initialize its properties to match the values of an existing object
        /// </summary>
        /// <param name="hud001hprocessingfilter_10">Object providing initial values</param>	
		public CHUD001HProcessingFILTER_10(CHUD001HProcessingFILTER_10 hud001hprocessingfilter_10) : this() {
            // this() has already applied defaults. Every value is then copied through the setters.
            // A null argument makes SetValues throw NullReferenceException at its first member
            // access.
            this.SetValues(hud001hprocessingfilter_10);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~CHUD001HProcessingFILTER_10() {
        }

        /// <summary>
        /// Value
        /// </summary>	
        public byte HUD001HProcessingFILTER_10_FILTER_10_TYPE {
            get { return this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_TYPE; }

            set {
                byte hud001hprocessingfilter_10_filter_10_type = value;

                // A byte above 11 is clamped rather than rejected, so assigning 200 stores 11.
                // After the clamp every byte passes the check below, so this setter never discards
                // a value.
                if(hud001hprocessingfilter_10_filter_10_type > 11)
                    hud001hprocessingfilter_10_filter_10_type = 11;
                if(hud001hprocessingfilter_10_filter_10_type < 0)
                    hud001hprocessingfilter_10_filter_10_type = 0;

                if(this.IsValidHUD001HProcessingFILTER_10_FILTER_10_TYPE(hud001hprocessingfilter_10_filter_10_type)) {
                    this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_TYPE = hud001hprocessingfilter_10_filter_10_type;
                    // Raised on every accepted write, even when the new value equals the stored
                    // one.
                    this.OnPropertyChanged("HUD001HProcessingFILTER_10_FILTER_10_TYPE");
                }
            }
        }
        /// <summary>
        /// Value
        /// </summary>	
        public string HUD001HProcessingFILTER_10_FILTER_10_FCY {
            get { return this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_FCY; }

            set {
                string hud001hprocessingfilter_10_filter_10_fcy = value;

                // Null, or text longer than 10 characters, fails the check and the write is
                // dropped without notice: the old value stays and no event is raised. Longer text
                // is not cut down to fit.
                if(this.IsValidHUD001HProcessingFILTER_10_FILTER_10_FCY(hud001hprocessingfilter_10_filter_10_fcy)) {
                    this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_FCY = hud001hprocessingfilter_10_filter_10_fcy;
                    this.OnPropertyChanged("HUD001HProcessingFILTER_10_FILTER_10_FCY");
                }
            }
        }
        /// <summary>
        /// Value
        /// </summary>	
        public string HUD001HProcessingFILTER_10_FILTER_10_GAIN {
            get { return this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_GAIN; }

            set {
                string hud001hprocessingfilter_10_filter_10_gain = value;

                // Same rule with a 7-character limit: "-12.5" is stored, while "12345678" is
                // ignored and the previous gain remains.
                if(this.IsValidHUD001HProcessingFILTER_10_FILTER_10_GAIN(hud001hprocessingfilter_10_filter_10_gain)) {
                    this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_GAIN = hud001hprocessingfilter_10_filter_10_gain;
                    this.OnPropertyChanged("HUD001HProcessingFILTER_10_FILTER_10_GAIN");
                }
            }
        }
        /// <summary>
        /// Value
        /// </summary>	
        public string HUD001HProcessingFILTER_10_FILTER_10_SLOPE {
            get { return this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SLOPE; }

            set {
                string hud001hprocessingfilter_10_filter_10_slope = value;

                // Null or text over 7 characters is ignored and the old slope is kept.
                if(this.IsValidHUD001HProcessingFILTER_10_FILTER_10_SLOPE(hud001hprocessingfilter_10_filter_10_slope)) {
                    this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SLOPE = hud001hprocessingfilter_10_filter_10_slope;
                    this.OnPropertyChanged("HUD001HProcessingFILTER_10_FILTER_10_SLOPE");
                }
            }
        }
        /// <summary>
        /// Value
        /// </summary>	
        public string HUD001HProcessingFILTER_10_FILTER_10_SFT {
            get { return this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SFT; }

            set {
                string hud001hprocessingfilter_10_filter_10_sft = value;

                // The limit here is 3 characters, so "1234" is ignored and the previous value
                // stays.
                if(this.IsValidHUD001HProcessingFILTER_10_FILTER_10_SFT(hud001hprocessingfilter_10_filter_10_sft)) {
                    this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SFT = hud001hprocessingfilter_10_filter_10_sft;
                    this.OnPropertyChanged("HUD001HProcessingFILTER_10_FILTER_10_SFT");
                }
            }
        }
        /// <summary>
        /// Value
        /// </summary>	
        public string HUD001HProcessingFILTER_10_FILTER_10_BW {
            get { return this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_BW; }

            set {
                string hud001hprocessingfilter_10_filter_10_bw = value;

                // Null or text over 7 characters is ignored and the old bandwidth is kept.
                if(this.IsValidHUD001HProcessingFILTER_10_FILTER_10_BW(hud001hprocessingfilter_10_filter_10_bw)) {
                    this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_BW = hud001hprocessingfilter_10_filter_10_bw;
                    this.OnPropertyChanged("HUD001HProcessingFILTER_10_FILTER_10_BW");
                }
            }
        }
        /// <summary>
        /// Value
        /// </summary>	
        public byte HUD001HProcessingFILTER_10_FILTER_10_ENABLE {
            get { return this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_ENABLE; }

            set {
                byte hud001hprocessingfilter_10_filter_10_enable = value;

                // Clamps to 2, so assigning 5 stores 2. With the clamp, the check below accepts
                // every byte.
                if(hud001hprocessingfilter_10_filter_10_enable > 2)
                    hud001hprocessingfilter_10_filter_10_enable = 2;
                if(hud001hprocessingfilter_10_filter_10_enable < 0)
                    hud001hprocessingfilter_10_filter_10_enable = 0;

                if(this.IsValidHUD001HProcessingFILTER_10_FILTER_10_ENABLE(hud001hprocessingfilter_10_filter_10_enable)) {
                    this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_ENABLE = hud001hprocessingfilter_10_filter_10_enable;
                    this.OnPropertyChanged("HUD001HProcessingFILTER_10_FILTER_10_ENABLE");
                }
            }
        }
        /// <summary>
        /// Property ID / Index / Channel
        /// </summary>	
        public uint ID {
            get { return this.m_HUD001HProcessingFILTER_10.ID; }

            set {
                uint id = value;

                // Values above 4294967040 are clamped to it, so uint.MaxValue (4294967295) stores
                // 4294967040. Every uint then passes IsValidID.
                if(id > 4294967040)
                    id = 4294967040;
                if(id < 0)
                    id = 0;

                if(this.IsValidID(id)) {
                    this.m_HUD001HProcessingFILTER_10.ID = id;
                    // GetHashCode follows ID, so changing it on an instance that is a key in a
                    // hash-based collection leaves the instance under its old hash.
                    this.OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Label associated by RMR with this adapter
        /// </summary>	
        public string RmrLabel {
            get { return this.m_HUD001HProcessingFILTER_10.RmrLabel; }

            set {
                string rmrlabel = value;

                // Null or a label over 255 characters is ignored. The label takes part in Equals,
                // but the EPA text methods never write it.
                if(this.IsValidRmrLabel(rmrlabel)) {
                    this.m_HUD001HProcessingFILTER_10.RmrLabel = rmrlabel;
                    this.OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Parameter number in EPA messages for property C1PID_MX001HPROCESSING_FILTERTYPE_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_TYPE_ParameterNumber {
            // Parameter numbers 1 to 7 give each filter field's position. GetEPAConfigString
            // writes one line per number, and GetEPAMacroString picks a field by it.
            get { return 1; }
        }
        /// <summary>
        /// Maximum parameter length in EPA messages for property C1PID_MX001HPROCESSING_FILTERTYPE_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_TYPE_MaxParameterSize {
            // These widths fix where each field sits in the command payload. GetEPAPayloadLength
            // sums them and SetEPACommandPayload advances its offset by them, so changing one
            // shifts every later field.
            get { return 3; }
        }
        /// <summary>
        /// Property ID for property C1PID_MX001HPROCESSING_FILTERTYPE_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_TYPE_PropertyID {
            get { return (uint)0xa0d; }
        }
        /// <summary>
        /// Parameter number in EPA message for property C1PID_MX001HPROCESSING_FILTERFCY_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_FCY_ParameterNumber {
            get { return 2; }
        }
        /// <summary>
        /// Maximum paramater length in EPA message for property C1PID_MX001HPROCESSING_FILTERFCY_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_FCY_MaxParameterSize {
            // FCY is written and read as exactly 10 characters. The hard-coded 10 in
            // IsValidHUD001HProcessingFILTER_10_FILTER_10_FCY must stay equal to this width,
            // because padding never shortens a longer string.
            get { return 10; }
        }
        /// <summary>
        /// Property ID for property C1PID_MX001HPROCESSING_FILTERFCY_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_FCY_PropertyID {
            get { return (uint)0xa0e; }
        }
        /// <summary>
        /// Parameter number in EPA messages for property C1PID_MX001HPROCESSING_FILTERGAIN_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_GAIN_ParameterNumber {
            get { return 3; }
        }
        /// <summary>
        /// Maximum paramater length in EPA messages for property C1PID_MX001HPROCESSING_FILTERGAIN_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_GAIN_MaxParameterSize {
            get { return 7; }
        }
        /// <summary>
        /// Property ID for property C1PID_MX001HPROCESSING_FILTERGAIN_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_GAIN_PropertyID {
            get { return (uint)0xa0f; }
        }
        /// <summary>
        /// Parameter number in EPA message for property C1PID_MX001HPROCESSING_FILTERSLOPE_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_SLOPE_ParameterNumber {
            get { return 4; }
        }
        /// <summary>
        /// Maximum paramater length in EPA message for property C1PID_MX001HPROCESSING_FILTERSLOPE_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_SLOPE_MaxParameterSize {
            get { return 7; }
        }
        /// <summary>
        /// Property ID for property C1PID_MX001HPROCESSING_FILTERSLOPE_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_SLOPE_PropertyID {
            get { return (uint)0xa10; }
        }
        /// <summary>
        /// Parameter number in EPA message for property C1PID_MX001HPROCESSING_FILTERSFT_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_SFT_ParameterNumber {
            get { return 5; }
        }
        /// <summary>
        /// Maximum paramater length in EPA message for property C1PID_MX001HPROCESSING_FILTERSFT_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_SFT_MaxParameterSize {
            get { return 3; }
        }
        /// <summary>
        /// Property ID for property C1PID_MX001HPROCESSING_FILTERSFT_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_SFT_PropertyID {
            get { return (uint)0xa11; }
        }
        /// <summary>
        /// Parameter number in EPA message for property C1PID_MX001HPROCESSING_FILTERBW_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_BW_ParameterNumber {
            get { return 6; }
        }
        /// <summary>
        /// Maximum paramater length in EPA message for property C1PID_MX001HPROCESSING_FILTERBW_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_BW_MaxParameterSize {
            get { return 7; }
        }
        /// <summary>
        /// Property ID for property C1PID_MX001HPROCESSING_FILTERBW_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_BW_PropertyID {
            get { return (uint)0xa12; }
        }
        /// <summary>
        /// Parameter number in EPA messages for property C1PID_MX001HPROCESSING_FILTERENABLE_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_ENABLE_ParameterNumber {
            get { return 7; }
        }
        /// <summary>
        /// Maximum paramater length in EPA messages for property C1PID_MX001HPROCESSING_FILTERENABLE_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_ENABLE_MaxParameterSize {
            // ENABLE's payload field is 6 wide even though the setter keeps its value at 2 or
            // below.
            get { return 6; }
        }
        /// <summary>
        /// Property ID for property C1PID_MX001HPROCESSING_FILTERENABLE_10
        /// </summary>
        public static uint HUD001HProcessingFILTER_10_FILTER_10_ENABLE_PropertyID {
            get { return (uint)0xa13; }
        }
        /// <summary>
        /// Parameter number in EPA message for property C1PID_MX000HUNDEF_INDEX
        /// </summary>
        public static uint ID_ParameterNumber {
            // ID and RmrLabel use parameter number 0, which matches no branch in
            // GetEPAMacroString, so neither can be fetched as a macro value.
            get { return 0; }
        }
        /// <summary>
        /// Maximum paramater length in EPA message for property C1PID_MX000HUNDEF_INDEX
        /// </summary>
        public static uint ID_MaxParameterSize {
            // A width of 0 means ID adds nothing to GetEPAPayloadLength's total, matching its
            // absence from the command payload.
            get { return 0; }
        }
        /// <summary>
        /// Property ID for property C1PID_MX000HUNDEF_INDEX
        /// </summary>
        public static uint ID_PropertyID {
            get { return (uint)0xd55; }
        }
        /// <summary>
        /// Parameter number in EPA message for property C1PID_MX000HUNDEF_RMRLABEL
        /// </summary>
        public static uint RmrLabel_ParameterNumber {
            get { return 0; }
        }
        /// <summary>
        /// Maximum paramater length in EPA message for property C1PID_MX000HUNDEF_RMRLABEL
        /// </summary>
        public static uint RmrLabel_MaxParameterSize {
            get { return 0; }
        }
        /// <summary>
        /// Property ID for property C1PID_MX000HUNDEF_RMRLABEL
        /// </summary>
        public static uint RmrLabel_PropertyID {
            get { return (uint)0x10002; }
        }

        /// <summary>
        /// Sets properties of this object to their default values
        /// </summary>	
		public virtual void SetDefaultValues() {
		    // Each default goes through its setter, so calling this on an existing instance raises
		    // PropertyChanged once per property for any attached handler.
		    this.HUD001HProcessingFILTER_10_FILTER_10_TYPE = 0;
            this.HUD001HProcessingFILTER_10_FILTER_10_FCY = "";
            this.HUD001HProcessingFILTER_10_FILTER_10_GAIN = "";
            this.HUD001HProcessingFILTER_10_FILTER_10_SLOPE = "";
            this.HUD001HProcessingFILTER_10_FILTER_10_SFT = "";
            this.HUD001HProcessingFILTER_10_FILTER_10_BW = "";
            this.HUD001HProcessingFILTER_10_FILTER_10_ENABLE = 0;
            this.ID = 0;
            this.RmrLabel = "";
        }

        /// <summary>
        /// Copy property values from another object into this one
        /// </summary>
        /// <param name="hud001hprocessingfilter_10">Object providing values to be copied</param>
        public void SetValues(CHUD001HProcessingFILTER_10 hud001hprocessingfilter_10) {
            // Copies through the setters in field order. The source's values were themselves
            // stored through the same checks or set to empty by its constructor, so every one is
            // accepted.
            this.HUD001HProcessingFILTER_10_FILTER_10_TYPE = hud001hprocessingfilter_10.HUD001HProcessingFILTER_10_FILTER_10_TYPE;
            this.HUD001HProcessingFILTER_10_FILTER_10_FCY = hud001hprocessingfilter_10.HUD001HProcessingFILTER_10_FILTER_10_FCY;
            this.HUD001HProcessingFILTER_10_FILTER_10_GAIN = hud001hprocessingfilter_10.HUD001HProcessingFILTER_10_FILTER_10_GAIN;
            this.HUD001HProcessingFILTER_10_FILTER_10_SLOPE = hud001hprocessingfilter_10.HUD001HProcessingFILTER_10_FILTER_10_SLOPE;
            this.HUD001HProcessingFILTER_10_FILTER_10_SFT = hud001hprocessingfilter_10.HUD001HProcessingFILTER_10_FILTER_10_SFT;
            this.HUD001HProcessingFILTER_10_FILTER_10_BW = hud001hprocessingfilter_10.HUD001HProcessingFILTER_10_FILTER_10_BW;
            this.HUD001HProcessingFILTER_10_FILTER_10_ENABLE = hud001hprocessingfilter_10.HUD001HProcessingFILTER_10_FILTER_10_ENABLE;
            this.ID = hud001hprocessingfilter_10.ID;
            this.RmrLabel = hud001hprocessingfilter_10.RmrLabel;

        }

        /// <summary>
        /// Compare this object to another for equality of values
        /// </summary>
        /// <param name="other">The other object to compare with</param>
		public override bool Equals(object other) {
			// Compares stored fields directly. Strings use ordinal value equality, so case
			// matters. Null or an object of another type gives false. A derived-type instance
			// passes the is test and can equal a base instance with the same values.
			return (
                other is CHUD001HProcessingFILTER_10 &&
                this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_TYPE == ((CHUD001HProcessingFILTER_10)other).m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_TYPE && 
                this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_FCY == ((CHUD001HProcessingFILTER_10)other).m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_FCY && 
                this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_GAIN == ((CHUD001HProcessingFILTER_10)other).m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_GAIN && 
                this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SLOPE == ((CHUD001HProcessingFILTER_10)other).m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SLOPE && 
                this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SFT == ((CHUD001HProcessingFILTER_10)other).m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SFT && 
                this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_BW == ((CHUD001HProcessingFILTER_10)other).m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_BW && 
                this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_ENABLE == ((CHUD001HProcessingFILTER_10)other).m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_ENABLE && 
                this.m_HUD001HProcessingFILTER_10.ID == ((CHUD001HProcessingFILTER_10)other).m_HUD001HProcessingFILTER_10.ID && 
                this.m_HUD001HProcessingFILTER_10.RmrLabel == ((CHUD001HProcessingFILTER_10)other).m_HUD001HProcessingFILTER_10.RmrLabel);		        
		}

        /// <summary>
        /// Calculate a hash code for this object
        /// </summary>
        public override int GetHashCode() {
            // Only ID feeds the hash. This agrees with Equals because equal objects share an ID;
            // instances that differ only in filter values get the same hash.
            return ID.GetHashCode();
        }

        /// <summary>
        /// Check validity of this object's properties
        /// </summary>
		public virtual bool IsValid() {
            // Re-runs every per-field check on the raw struct values rather than the getters, and
            // stops at the first field that fails.
            return (this.IsValidHUD001HProcessingFILTER_10_FILTER_10_TYPE(this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_TYPE) &&
                    this.IsValidHUD001HProcessingFILTER_10_FILTER_10_FCY(this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_FCY) &&
                    this.IsValidHUD001HProcessingFILTER_10_FILTER_10_GAIN(this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_GAIN) &&
                    this.IsValidHUD001HProcessingFILTER_10_FILTER_10_SLOPE(this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SLOPE) &&
                    this.IsValidHUD001HProcessingFILTER_10_FILTER_10_SFT(this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SFT) &&
                    this.IsValidHUD001HProcessingFILTER_10_FILTER_10_BW(this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_BW) &&
                    this.IsValidHUD001HProcessingFILTER_10_FILTER_10_ENABLE(this.m_HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_ENABLE) &&
                    this.IsValidID(this.m_HUD001HProcessingFILTER_10.ID) &&
                    this.IsValidRmrLabel(this.m_HUD001HProcessingFILTER_10.RmrLabel));
        }

        public virtual void GetEPAConfigString(ref string configString) {
            string configBeginning;

            // The prefix is block number 13 followed by the ID and a comma, so ID 5 gives "13,5,".
            configBeginning = string.Format("{0},{1},", (ushort)13, ID);
            // Delegates to the overload, so callers that supply their own prefix get the same
            // per-field lines.
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends rather than replaces. It writes seven lines, one per filter field in
        /// parameter-number order, each made of the prefix, "13,", the parameter number, a comma,
        /// the value and CRLF. With prefix "13,5," and TYPE 3 the first line is "13,5,13,1,3\r\n".
        /// A null configString acts as empty in the concatenation. ID and RmrLabel get no line of
        /// their own.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString) {
            /* RmrLabel is not an Epa accessible property */
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, HUD001HProcessingFILTER_10_FILTER_10_TYPE_ParameterNumber, HUD001HProcessingFILTER_10_FILTER_10_TYPE);
            // String values are inserted as stored, with no quoting or escaping.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, HUD001HProcessingFILTER_10_FILTER_10_FCY_ParameterNumber, HUD001HProcessingFILTER_10_FILTER_10_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, HUD001HProcessingFILTER_10_FILTER_10_GAIN_ParameterNumber, HUD001HProcessingFILTER_10_FILTER_10_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, HUD001HProcessingFILTER_10_FILTER_10_SLOPE_ParameterNumber, HUD001HProcessingFILTER_10_FILTER_10_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, HUD001HProcessingFILTER_10_FILTER_10_SFT_ParameterNumber, HUD001HProcessingFILTER_10_FILTER_10_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, HUD001HProcessingFILTER_10_FILTER_10_BW_ParameterNumber, HUD001HProcessingFILTER_10_FILTER_10_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, HUD001HProcessingFILTER_10_FILTER_10_ENABLE_ParameterNumber, HUD001HProcessingFILTER_10_FILTER_10_ENABLE);
        }

        public virtual void GetEPAGroupConfigString(ref string configString) {
            // Overwrites configString instead of appending, so ID 5 gives exactly "13,5".
            configString = string.Format("{0},{1}", (ushort)13, ID);
        }

        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring) {
            string paraString;

            // Cleared first, so a subBlockNumber other than 13, or a parameter number outside 1 to
            // 7, leaves an empty string.
            macrostring = string.Empty;
            paraString = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            // The output is the prefix, a comma and the selected value. With prefix "P", sub-block
            // 13, parameter 3 and GAIN "6", the result is "P,6". The sub-block and parameter
            // numbers are not part of it.
            if (subBlockNumber == 13) {
                if (parameterNumber == HUD001HProcessingFILTER_10_FILTER_10_TYPE_ParameterNumber)
                    macrostring += string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_10_FILTER_10_TYPE);
                else if (parameterNumber == HUD001HProcessingFILTER_10_FILTER_10_FCY_ParameterNumber)
                    macrostring += string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_10_FILTER_10_FCY);
                else if (parameterNumber == HUD001HProcessingFILTER_10_FILTER_10_GAIN_ParameterNumber)
                    macrostring += string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_10_FILTER_10_GAIN);
                else if (parameterNumber == HUD001HProcessingFILTER_10_FILTER_10_SLOPE_ParameterNumber)
                    macrostring += string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_10_FILTER_10_SLOPE);
                else if (parameterNumber == HUD001HProcessingFILTER_10_FILTER_10_SFT_ParameterNumber)
                    macrostring += string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_10_FILTER_10_SFT);
                else if (parameterNumber == HUD001HProcessingFILTER_10_FILTER_10_BW_ParameterNumber)
                    macrostring += string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_10_FILTER_10_BW);
                else if (parameterNumber == HUD001HProcessingFILTER_10_FILTER_10_ENABLE_ParameterNumber)
                    macrostring += string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_10_FILTER_10_ENABLE);
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength) {
            // Sums the fixed widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. The getters are
            // constants, so payloadLength is overwritten with "43".
            uint length = HUD001HProcessingFILTER_10_FILTER_10_TYPE_MaxParameterSize + HUD001HProcessingFILTER_10_FILTER_10_FCY_MaxParameterSize + 
                            HUD001HProcessingFILTER_10_FILTER_10_GAIN_MaxParameterSize + HUD001HProcessingFILTER_10_FILTER_10_SLOPE_MaxParameterSize + 
                            HUD001HProcessingFILTER_10_FILTER_10_SFT_MaxParameterSize + HUD001HProcessingFILTER_10_FILTER_10_BW_MaxParameterSize + 
                            HUD001HProcessingFILTER_10_FILTER_10_ENABLE_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
        }

        public virtual void GetEPACommandPayload(ref string payload) {
            // Appends to payload, TYPE first. C1Packet.ConvertNumberToString gets the value, the
            // width 3 and the value's digit count, which is 2 for TYPE 10.
            payload += C1Packet.ConvertNumberToString(HUD001HProcessingFILTER_10_FILTER_10_TYPE, HUD001HProcessingFILTER_10_FILTER_10_TYPE_MaxParameterSize, HUD001HProcessingFILTER_10_FILTER_10_TYPE.ToString().Length);
            // String fields are padded with '\0' to their MaxParameterSize, so every later field
            // starts where the fixed-width reader expects it.
            payload += HUD001HProcessingFILTER_10_FILTER_10_FCY.PadRight((int)HUD001HProcessingFILTER_10_FILTER_10_FCY_MaxParameterSize, '\0');
            // Padding never truncates, so this field is exactly 7 wide only because the GAIN
            // setter rejects longer text; the same holds for each padded string.
            payload += HUD001HProcessingFILTER_10_FILTER_10_GAIN.PadRight((int)HUD001HProcessingFILTER_10_FILTER_10_GAIN_MaxParameterSize, '\0');
            payload += HUD001HProcessingFILTER_10_FILTER_10_SLOPE.PadRight((int)HUD001HProcessingFILTER_10_FILTER_10_SLOPE_MaxParameterSize, '\0');
            payload += HUD001HProcessingFILTER_10_FILTER_10_SFT.PadRight((int)HUD001HProcessingFILTER_10_FILTER_10_SFT_MaxParameterSize, '\0');
            payload += HUD001HProcessingFILTER_10_FILTER_10_BW.PadRight((int)HUD001HProcessingFILTER_10_FILTER_10_BW_MaxParameterSize, '\0');
            // ENABLE is written last, with width 6. ID and RmrLabel are not written, which matches
            // ID's width of 0 in GetEPAPayloadLength.
            payload += C1Packet.ConvertNumberToString(HUD001HProcessingFILTER_10_FILTER_10_ENABLE, HUD001HProcessingFILTER_10_FILTER_10_ENABLE_MaxParameterSize, HUD001HProcessingFILTER_10_FILTER_10_ENABLE.ToString().Length);

        }

        public virtual void SetEPACommandPayload(string payload) {
            // The offset walks the payload in the order GetEPACommandPayload writes it, so the
            // reads below must stay in that order.
            int offset = 0;

            // Offset is passed by ref, and the FCY read starts wherever this call leaves it. The
            // result goes through the TYPE setter, so a decoded value from 12 to 255 is stored as
            // 11.
            HUD001HProcessingFILTER_10_FILTER_10_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, HUD001HProcessingFILTER_10_FILTER_10_TYPE_MaxParameterSize));
            // Takes exactly 10 characters and trims '\0' from both ends, which removes the
            // padding. Substring throws ArgumentOutOfRangeException if fewer than 10 characters
            // remain.
            HUD001HProcessingFILTER_10_FILTER_10_FCY = payload.Substring(offset, (int)HUD001HProcessingFILTER_10_FILTER_10_FCY_MaxParameterSize).Trim('\0');
            // String fields advance the offset by hand, by their fixed width; the numeric reads
            // advance it through the ref parameter.
            offset += (int)HUD001HProcessingFILTER_10_FILTER_10_FCY_MaxParameterSize;
            HUD001HProcessingFILTER_10_FILTER_10_GAIN = payload.Substring(offset, (int)HUD001HProcessingFILTER_10_FILTER_10_GAIN_MaxParameterSize).Trim('\0');
            offset += (int)HUD001HProcessingFILTER_10_FILTER_10_GAIN_MaxParameterSize;
            HUD001HProcessingFILTER_10_FILTER_10_SLOPE = payload.Substring(offset, (int)HUD001HProcessingFILTER_10_FILTER_10_SLOPE_MaxParameterSize).Trim('\0');
            offset += (int)HUD001HProcessingFILTER_10_FILTER_10_SLOPE_MaxParameterSize;
            HUD001HProcessingFILTER_10_FILTER_10_SFT = payload.Substring(offset, (int)HUD001HProcessingFILTER_10_FILTER_10_SFT_MaxParameterSize).Trim('\0');
            offset += (int)HUD001HProcessingFILTER_10_FILTER_10_SFT_MaxParameterSize;
            // After BW the string fields have used 10 + 7 + 7 + 3 + 7 = 34 characters past the end
            // of TYPE.
            HUD001HProcessingFILTER_10_FILTER_10_BW = payload.Substring(offset, (int)HUD001HProcessingFILTER_10_FILTER_10_BW_MaxParameterSize).Trim('\0');
            offset += (int)HUD001HProcessingFILTER_10_FILTER_10_BW_MaxParameterSize;
            // ENABLE is read last, and a value above 2 is stored as 2. If a read throws partway
            // through, the fields already assigned keep their new values and their events have
            // already been raised.
            HUD001HProcessingFILTER_10_FILTER_10_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, HUD001HProcessingFILTER_10_FILTER_10_ENABLE_MaxParameterSize));
        }

        /// <summary>
        /// Check validity of property HUD001HProcessingFILTER_10_FILTER_10_TYPE
        /// </summary>	
        protected bool IsValidHUD001HProcessingFILTER_10_FILTER_10_TYPE(Byte hud001hprocessingfilter_10_filter_10_type) {
            bool valid = true;
            
  
            // Accepts 0 through 11 inclusive. Through the setter it only sees clamped values;
            // IsValid calls it on the raw field.
            if(hud001hprocessingfilter_10_filter_10_type < 0 || hud001hprocessingfilter_10_filter_10_type > 11) {
                valid = false;
            }
            else if(hud001hprocessingfilter_10_filter_10_type % 1 != 0 && hud001hprocessingfilter_10_filter_10_type != 11) {
                valid = false;
            }
            
            return valid;
        }

        /// <summary>
        /// Check validity of property HUD001HProcessingFILTER_10_FILTER_10_FCY
        /// </summary>	
        protected bool IsValidHUD001HProcessingFILTER_10_FILTER_10_FCY(string hud001hprocessingfilter_10_filter_10_fcy) {
            bool valid = true;
            
  
            // Null is rejected, the empty string is accepted, and the upper bound of 10 equals
            // FCY_MaxParameterSize.
            if(hud001hprocessingfilter_10_filter_10_fcy == null || hud001hprocessingfilter_10_filter_10_fcy.Length < 0 || hud001hprocessingfilter_10_filter_10_fcy.Length > 10) {
                valid = false;
            }
            
            return valid;
        }

        /// <summary>
        /// Check validity of property HUD001HProcessingFILTER_10_FILTER_10_GAIN
        /// </summary>	
        protected bool IsValidHUD001HProcessingFILTER_10_FILTER_10_GAIN(string hud001hprocessingfilter_10_filter_10_gain) {
            bool valid = true;
            
  
            // Accepts empty text up to 7 characters, the GAIN payload width.
            if(hud001hprocessingfilter_10_filter_10_gain == null || hud001hprocessingfilter_10_filter_10_gain.Length < 0 || hud001hprocessingfilter_10_filter_10_gain.Length > 7) {
                valid = false;
            }
            
            return valid;
        }

        /// <summary>
        /// Check validity of property HUD001HProcessingFILTER_10_FILTER_10_SLOPE
        /// </summary>	
        protected bool IsValidHUD001HProcessingFILTER_10_FILTER_10_SLOPE(string hud001hprocessingfilter_10_filter_10_slope) {
            bool valid = true;
            
  
            // Accepts empty text up to 7 characters, the SLOPE payload width.
            if(hud001hprocessingfilter_10_filter_10_slope == null || hud001hprocessingfilter_10_filter_10_slope.Length < 0 || hud001hprocessingfilter_10_filter_10_slope.Length > 7) {
                valid = false;
            }
            
            return valid;
        }

        /// <summary>
        /// Check validity of property HUD001HProcessingFILTER_10_FILTER_10_SFT
        /// </summary>	
        protected bool IsValidHUD001HProcessingFILTER_10_FILTER_10_SFT(string hud001hprocessingfilter_10_filter_10_sft) {
            bool valid = true;
            
  
            // Accepts empty text up to 3 characters, the SFT payload width.
            if(hud001hprocessingfilter_10_filter_10_sft == null || hud001hprocessingfilter_10_filter_10_sft.Length < 0 || hud001hprocessingfilter_10_filter_10_sft.Length > 3) {
                valid = false;
            }
            
            return valid;
        }

        /// <summary>
        /// Check validity of property HUD001HProcessingFILTER_10_FILTER_10_BW
        /// </summary>	
        protected bool IsValidHUD001HProcessingFILTER_10_FILTER_10_BW(string hud001hprocessingfilter_10_filter_10_bw) {
            bool valid = true;
            
  
            // Accepts empty text up to 7 characters, the BW payload width.
            if(hud001hprocessingfilter_10_filter_10_bw == null || hud001hprocessingfilter_10_filter_10_bw.Length < 0 || hud001hprocessingfilter_10_filter_10_bw.Length > 7) {
                valid = false;
            }
            
            return valid;
        }

        /// <summary>
        /// Check validity of property HUD001HProcessingFILTER_10_FILTER_10_ENABLE
        /// </summary>	
        protected bool IsValidHUD001HProcessingFILTER_10_FILTER_10_ENABLE(Byte hud001hprocessingfilter_10_filter_10_enable) {
            bool valid = true;
            
  
            // Accepts 0 through 2 inclusive, the same range the ENABLE setter clamps to.
            if(hud001hprocessingfilter_10_filter_10_enable < 0 || hud001hprocessingfilter_10_filter_10_enable > 2) {
                valid = false;
            }
            else if(hud001hprocessingfilter_10_filter_10_enable % 1 != 0 && hud001hprocessingfilter_10_filter_10_enable != 2) {
                valid = false;
            }
            
            return valid;
        }

        /// <summary>
        /// Check validity of property ID
        /// </summary>	
        protected bool IsValidID(UInt32 id) {
            bool valid = true;
            
  
            // Accepts 0 through 4294967040, the same bound the ID setter clamps to.
            if(id < 0 || id > 4294967040) {
                valid = false;
            }
            else if(id % 1 != 0 && id != 4294967040) {
                valid = false;
            }
            
            return valid;
        }

        /// <summary>
        /// Check validity of property RmrLabel
        /// </summary>	
        protected bool IsValidRmrLabel(string rmrlabel) {
            bool valid = true;
            
  
            // The label may be empty or up to 255 characters. No payload width depends on it.
            if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Registerable event to signal changes to the value of a property
        /// </summary>	
        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Signal changes to the value of a property
        /// </summary>
        /// <param name="name">The name of property for which we are signaling a change</param>	
        protected virtual void OnPropertyChanged(string name) {
            // Raises only when a handler is attached and m_SendNotification is true. The sender is
            // this instance and the name comes from a string literal in each setter, so renaming a
            // property means updating its literal too.
            if(this.PropertyChanged != null && this.m_SendNotification) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
