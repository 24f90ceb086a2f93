/*
 * Keeps one block of twelve numbered settings, plus an ID and a label, in a private struct and
 * exposes each one as a property that clamps, validates, stores and raises PropertyChanged. The
 * constructors, SetDefaultValues, SetValues and SetEPACommandPayload all write through these
 * setters, so every path into the struct obeys the same range and step rules. Static
 * ParameterNumber, MaxParameterSize and PropertyID properties describe each setting. The EPA
 * methods use them to emit config lines, macro strings, a payload length and a fixed-order command
 * payload. SetEPACommandPayload reads fields back in the same order GetEPACommandPayload writes
 * them, so the two must change together.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ZenteZo
{
    /// <summary>
    /// TIMP013D20MicrophoneGATING_GATING_GROUP    1        [1] TO 8, STEP 1 {8} R/W
    /// TIMP013D20MicrophoneGATING_GATING_NONE    2        [0.0=PERMANENTLY OFF, 1.0=PERMANENTLY ON, 2] R/W
    /// TIMP013D20MicrophoneGATING_GATING_MODE    3        [1, 2, 3]  R/W
    /// TIMP013D20MicrophoneGATING_GATING_CHAIRMAN    4        [0.0=OFF, 1.0=ON, 2] R/W
    /// TIMP013D20MicrophoneGATING_GATING_PA_ADAPT    5        [0.0=OFF, 1.0=ON, 2] R/W
    /// TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB    6        [0.0=OFF, 1.0=ON, 2] R/W
    /// TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL    7        [-80 TO 0, STEP .5] R/W
    /// TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN    8        [0 TO 60, STEP .5] R/W
    /// TIMP013D20MicrophoneGATING_GATING_GATE_RATIO    9        [0 TO 50, STEP .5] R/W
    /// TIMP013D20MicrophoneGATING_GATING_HOLD_TIME    10        [.1 TO 8, STEP .1] R/W
    /// TIMP013D20MicrophoneGATING_GATING_DECAY_RATE    11        [1] R/W
    /// TIMP013D20MicrophoneGATING_GATING_STATUS    12         R/W
    /// 
    /// ID
    /// 
    /// RmrLabel
    /// </summary>
    public class CTIMP013D20MicrophoneGATING : INotifyPropertyChanged
    {
        #region Data members

        /// <summary>
        /// holds the block's data structure
        /// </summary>
        private STIMP013D20MicrophoneGATING _TIMP013D20MicrophoneGATING;
        /// <summary>
        /// holds the incoming unknown nodes
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// holds the incoming unknown attributes
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// determines whether the OnPropertyChanged event fires
        /// </summary>
        private bool _SendNotification = true;

        #endregion Data members

        #region Constructors and Destructor

        /// <summary>
        /// default constructor
        /// </summary> 
        public CTIMP013D20MicrophoneGATING()
        {
            // The struct's string fields start as null. Setting both to empty here means they are
            // never null, even if a derived SetDefaultValues override does not assign them.
            _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_STATUS = string.Empty;
            _TIMP013D20MicrophoneGATING.RmrLabel = string.Empty;

            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // constructor body. No handler can be attached yet, so the setters' PropertyChanged
            // calls reach no one.
            this.SetDefaultValues();
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="timp013d20microphonegating">object to copy</param>
        public CTIMP013D20MicrophoneGATING(CTIMP013D20MicrophoneGATING timp013d20microphonegating)
            : this()
        {
            // The chained this() has already applied the defaults. Every field is then overwritten
            // through the setters, so the copied values pass the same clamps and checks again. A
            // null argument throws NullReferenceException on its first property read.
            SetValues(timp013d20microphonegating);
        }

        /// <summary>
        /// destructor
        /// </summary> 
        ~CTIMP013D20MicrophoneGATING()
        {

        }

        #endregion Constructors and Destructor

        #region Methods

        /// <summary>
        /// The byte setters clamp to the same range their validator accepts, so every assignment is
        /// stored and raises PropertyChanged, even when the value is unchanged. For example, 12 is
        /// stored as 8 and 0 as 1.
        /// </summary>
        public byte TIMP013D20MicrophoneGATING_GATING_GROUP
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP;
            }
            set
            {
                byte timp013d20microphonegating_gating_group = value;

                // check for min and max
                if (timp013d20microphonegating_gating_group > 8)
                {
                    timp013d20microphonegating_gating_group = 8;
                }
                if (timp013d20microphonegating_gating_group < 1)
                {
                    timp013d20microphonegating_gating_group = 1;
                }

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_GROUP(timp013d20microphonegating_gating_group))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP = timp013d20microphonegating_gating_group;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_GROUP");
                }
            }
        }
        /// <summary>
        /// Values above 2 are cut to 2, so assigning 5 stores 2 and raises the event. Any value
        /// from 0 to 2 is kept as given.
        /// </summary>
        public byte TIMP013D20MicrophoneGATING_GATING_NONE
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE;
            }
            set
            {
                byte timp013d20microphonegating_gating_none = value;

                // check for min and max
                if (timp013d20microphonegating_gating_none > 2)
                {
                    timp013d20microphonegating_gating_none = 2;
                }
                if (timp013d20microphonegating_gating_none < 0)
                {
                    timp013d20microphonegating_gating_none = 0;
                }

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_NONE(timp013d20microphonegating_gating_none))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE = timp013d20microphonegating_gating_none;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_NONE");
                }
            }
        }
        /// <summary>
        /// The range is 1 to 3, so 0 becomes 1 and 9 becomes 3. The clamped value always passes
        /// IsValidTIMP013D20MicrophoneGATING_GATING_MODE.
        /// </summary>
        public byte TIMP013D20MicrophoneGATING_GATING_MODE
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE;
            }
            set
            {
                byte timp013d20microphonegating_gating_mode = value;

                // check for min and max
                if (timp013d20microphonegating_gating_mode > 3)
                {
                    timp013d20microphonegating_gating_mode = 3;
                }
                if (timp013d20microphonegating_gating_mode < 1)
                {
                    timp013d20microphonegating_gating_mode = 1;
                }

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_MODE(timp013d20microphonegating_gating_mode))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE = timp013d20microphonegating_gating_mode;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_MODE");
                }
            }
        }
        /// <summary>
        /// Like the other 0-to-2 byte settings, anything above 2 is stored as 2, for example 200
        /// becomes 2. Every assignment fires PropertyChanged.
        /// </summary>
        public byte TIMP013D20MicrophoneGATING_GATING_CHAIRMAN
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN;
            }
            set
            {
                byte timp013d20microphonegating_gating_chairman = value;

                // check for min and max
                if (timp013d20microphonegating_gating_chairman > 2)
                {
                    timp013d20microphonegating_gating_chairman = 2;
                }
                if (timp013d20microphonegating_gating_chairman < 0)
                {
                    timp013d20microphonegating_gating_chairman = 0;
                }

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_CHAIRMAN(timp013d20microphonegating_gating_chairman))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN = timp013d20microphonegating_gating_chairman;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_CHAIRMAN");
                }
            }
        }
        /// <summary>
        /// Same clamp as the chairman setting: 0, 1 and 2 are kept, and larger values become 2.
        /// </summary>
        public byte TIMP013D20MicrophoneGATING_GATING_PA_ADAPT
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT;
            }
            set
            {
                byte timp013d20microphonegating_gating_pa_adapt = value;

                // check for min and max
                if (timp013d20microphonegating_gating_pa_adapt > 2)
                {
                    timp013d20microphonegating_gating_pa_adapt = 2;
                }
                if (timp013d20microphonegating_gating_pa_adapt < 0)
                {
                    timp013d20microphonegating_gating_pa_adapt = 0;
                }

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_PA_ADAPT(timp013d20microphonegating_gating_pa_adapt))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT = timp013d20microphonegating_gating_pa_adapt;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_PA_ADAPT");
                }
            }
        }
        /// <summary>
        /// Same 0-to-2 clamp. SetDefaultValues starts this setting at 1, unlike the two settings
        /// above, which start at 0.
        /// </summary>
        public byte TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB;
            }
            set
            {
                byte timp013d20microphonegating_gating_adapt_amb = value;

                // check for min and max
                if (timp013d20microphonegating_gating_adapt_amb > 2)
                {
                    timp013d20microphonegating_gating_adapt_amb = 2;
                }
                if (timp013d20microphonegating_gating_adapt_amb < 0)
                {
                    timp013d20microphonegating_gating_adapt_amb = 0;
                }

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_ADAPT_AMB(timp013d20microphonegating_gating_adapt_amb))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB = timp013d20microphonegating_gating_adapt_amb;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB");
                }
            }
        }
        /// <summary>
        /// Decimal setters clamp first, then apply the step test, and a value off the 0.5 step is
        /// silently dropped: the old value stays and no event fires. For example, -100 becomes -80
        /// and is stored, 0.2 becomes 0 and is stored, and -0.25 survives the clamp but fails the
        /// step test, so it is ignored.
        /// </summary>
        public decimal TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL;
            }
            set
            {
                decimal timp013d20microphonegating_gating_amb_level = value;

                // check for min and max
                if (timp013d20microphonegating_gating_amb_level > 0.0M)
                {
                    timp013d20microphonegating_gating_amb_level = 0.0M;
                }
                if (timp013d20microphonegating_gating_amb_level < -80.0M)
                {
                    timp013d20microphonegating_gating_amb_level = -80.0M;
                }

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_AMB_LEVEL(timp013d20microphonegating_gating_amb_level))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL = timp013d20microphonegating_gating_amb_level;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL");
                }
            }
        }
        /// <summary>
        /// The clamp is 0 to 60 with a 0.5 step. Assigning 75 stores 60. Assigning 12.3 gives 12300
        /// thousandths, which leaves 300 after division by 500, so it is rejected and the previous
        /// value remains.
        /// </summary>
        public decimal TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN;
            }
            set
            {
                decimal timp013d20microphonegating_gating_off_atten = value;

                // check for min and max
                if (timp013d20microphonegating_gating_off_atten > 60.0M)
                {
                    timp013d20microphonegating_gating_off_atten = 60.0M;
                }
                if (timp013d20microphonegating_gating_off_atten < 0.0M)
                {
                    timp013d20microphonegating_gating_off_atten = 0.0M;
                }

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_OFF_ATTEN(timp013d20microphonegating_gating_off_atten))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN = timp013d20microphonegating_gating_off_atten;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN");
                }
            }
        }
        /// <summary>
        /// The clamp is 0 to 50 with a 0.5 step. Assigning -3 stores 0. Assigning 15.25 gives 15250
        /// % 500 = 250, so it is ignored.
        /// </summary>
        public decimal TIMP013D20MicrophoneGATING_GATING_GATE_RATIO
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO;
            }
            set
            {
                decimal timp013d20microphonegating_gating_gate_ratio = value;

                // check for min and max
                if (timp013d20microphonegating_gating_gate_ratio > 50.0M)
                {
                    timp013d20microphonegating_gating_gate_ratio = 50.0M;
                }
                if (timp013d20microphonegating_gating_gate_ratio < 0.0M)
                {
                    timp013d20microphonegating_gating_gate_ratio = 0.0M;
                }

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_GATE_RATIO(timp013d20microphonegating_gating_gate_ratio))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO = timp013d20microphonegating_gating_gate_ratio;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_GATE_RATIO");
                }
            }
        }
        /// <summary>
        /// The clamp is 0.1 to 8 with a 0.1 step. Assigning 0.05 is raised to 0.1 and stored, 9 is
        /// cut to 8, and 0.35 gives 350 % 100 = 50, so it is rejected.
        /// </summary>
        public decimal TIMP013D20MicrophoneGATING_GATING_HOLD_TIME
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME;
            }
            set
            {
                decimal timp013d20microphonegating_gating_hold_time = value;

                // check for min and max
                if (timp013d20microphonegating_gating_hold_time > 8.0M)
                {
                    timp013d20microphonegating_gating_hold_time = 8.0M;
                }
                if (timp013d20microphonegating_gating_hold_time < 0.1M)
                {
                    timp013d20microphonegating_gating_hold_time = 0.1M;
                }

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_HOLD_TIME(timp013d20microphonegating_gating_hold_time))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME = timp013d20microphonegating_gating_hold_time;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_HOLD_TIME");
                }
            }
        }
        /// <summary>
        /// The clamp is 1 to 3, so 0 becomes 1 and 4 becomes 3. The default set in SetDefaultValues
        /// is 2.
        /// </summary>
        public byte TIMP013D20MicrophoneGATING_GATING_DECAY_RATE
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE;
            }
            set
            {
                byte timp013d20microphonegating_gating_decay_rate = value;

                // check for min and max
                if (timp013d20microphonegating_gating_decay_rate > 3)
                {
                    timp013d20microphonegating_gating_decay_rate = 3;
                }
                if (timp013d20microphonegating_gating_decay_rate < 1)
                {
                    timp013d20microphonegating_gating_decay_rate = 1;
                }

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_DECAY_RATE(timp013d20microphonegating_gating_decay_rate))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE = timp013d20microphonegating_gating_decay_rate;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_DECAY_RATE");
                }
            }
        }
        /// <summary>
        /// The validator accepts only the empty string. Any non-empty assignment is dropped without
        /// an event, so this property keeps the empty value set in the constructor.
        /// </summary>
        public string TIMP013D20MicrophoneGATING_GATING_STATUS
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_STATUS;
            }
            set
            {
                string timp013d20microphonegating_gating_status = value;

                // check for valid number 
                if (IsValidTIMP013D20MicrophoneGATING_GATING_STATUS(timp013d20microphonegating_gating_status))
                {
                    _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_STATUS = timp013d20microphonegating_gating_status;
                    OnPropertyChanged("TIMP013D20MicrophoneGATING_GATING_STATUS");
                }
            }
        }
        /// <summary>
        /// Values above UInt32.MaxValue - 255 (4294967040) are cut to that bound. For example,
        /// 4294967295 is stored as 4294967040. Every assignment is stored, and because GetHashCode
        /// uses only ID, changing it also changes the hash code.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.ID;
            }
            set
            {
                UInt32 id = value;

                // check for min and max
                if (id > UInt32.MaxValue - 255)
                {
                    id = UInt32.MaxValue - 255;
                }
                if (id < 0)
                {
                    id = 0;
                }

                // check for valid number 
                if (IsValidID(id))
                {
                    _TIMP013D20MicrophoneGATING.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// A null label, or one longer than 255 characters, fails IsValidRmrLabel and is ignored,
        /// leaving the previous label. Lengths from 0 to 255 are stored.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP013D20MicrophoneGATING.RmrLabel;
            }
            set
            {
                string rmrlabel = value;

                // check for valid number 
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP013D20MicrophoneGATING.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        /// <summary>
        /// Each setting has three static descriptors. ParameterNumber is the number written into
        /// config lines and matched by GetEPAMacroString's switch. MaxParameterSize is summed by
        /// GetEPAPayloadLength and passed to the payload converters. PropertyID runs from 1870 to
        /// 1881 across the twelve settings.
        /// </summary>
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_GROUP_ParameterNumber
        {
            get
            {
                return 1;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_GROUP_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_GROUP_PropertyID
        {
            get
            {
                return 1870;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_NONE_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_NONE_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_NONE_PropertyID
        {
            get
            {
                return 1871;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_MODE_ParameterNumber
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_MODE_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_MODE_PropertyID
        {
            get
            {
                return 1872;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_CHAIRMAN_ParameterNumber
        {
            get
            {
                return 4;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_CHAIRMAN_PropertyID
        {
            get
            {
                return 1873;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_PA_ADAPT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_PA_ADAPT_PropertyID
        {
            get
            {
                return 1874;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB_ParameterNumber
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB_PropertyID
        {
            get
            {
                return 1875;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL_ParameterNumber
        {
            get
            {
                return 7;
            }
        }
        /// <summary>
        /// The four decimal settings reserve 7 characters each in the payload, two more than the
        /// byte settings, which reserve 5.
        /// </summary>
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL_PropertyID
        {
            get
            {
                return 1876;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN_ParameterNumber
        {
            get
            {
                return 8;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN_PropertyID
        {
            get
            {
                return 1877;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_GATE_RATIO_ParameterNumber
        {
            get
            {
                return 9;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_GATE_RATIO_PropertyID
        {
            get
            {
                return 1878;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_HOLD_TIME_ParameterNumber
        {
            get
            {
                return 10;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_HOLD_TIME_PropertyID
        {
            get
            {
                return 1879;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_DECAY_RATE_ParameterNumber
        {
            get
            {
                return 11;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_DECAY_RATE_PropertyID
        {
            get
            {
                return 1880;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_STATUS_ParameterNumber
        {
            get
            {
                return 12;
            }
        }
        /// <summary>
        /// With a size of 0, the status adds nothing to GetEPAPayloadLength. GetEPACommandPayload
        /// appends it as raw text instead of passing it through the number converter.
        /// </summary>
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_STATUS_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 TIMP013D20MicrophoneGATING_GATING_STATUS_PropertyID
        {
            get
            {
                return 1881;
            }
        }
        /// <summary>
        /// ID has parameter number 0 and size 0. It never appears as its own parameter line;
        /// instead it is carried in the "4,ID" prefix built by GetEPAConfigString and
        /// GetEPAGroupConfigString.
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
        /// <summary>
        /// Each default is assigned through its setter, so every one is clamped and checked, and
        /// PropertyChanged fires once per field when handlers are attached. All of these values
        /// pass their validators, for example 0.3 gives 300 % 100 = 0.
        /// </summary>
        public virtual void SetDefaultValues()
        {

            TIMP013D20MicrophoneGATING_GATING_GROUP = 1;
            TIMP013D20MicrophoneGATING_GATING_NONE = 1;
            TIMP013D20MicrophoneGATING_GATING_MODE = 1;
            TIMP013D20MicrophoneGATING_GATING_CHAIRMAN = 0;
            TIMP013D20MicrophoneGATING_GATING_PA_ADAPT = 0;
            TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB = 1;
            TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL = -40.0M;
            TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN = 12.0M;
            TIMP013D20MicrophoneGATING_GATING_GATE_RATIO = 15.0M;
            TIMP013D20MicrophoneGATING_GATING_HOLD_TIME = 0.3M;
            TIMP013D20MicrophoneGATING_GATING_DECAY_RATE = 2;
            TIMP013D20MicrophoneGATING_GATING_STATUS = "";
            ID = 0;
            RmrLabel = "";

        }
        /// <summary>
        /// The copy goes through the public setters, so the target raises one PropertyChanged per
        /// field and re-applies every clamp and check. The source's status can only be empty, so
        /// copying it always succeeds.
        /// </summary>
        public void SetValues(CTIMP013D20MicrophoneGATING timp013d20microphonegating)
        {

            TIMP013D20MicrophoneGATING_GATING_GROUP = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_GROUP;
            TIMP013D20MicrophoneGATING_GATING_NONE = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_NONE;
            TIMP013D20MicrophoneGATING_GATING_MODE = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_MODE;
            TIMP013D20MicrophoneGATING_GATING_CHAIRMAN = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN;
            TIMP013D20MicrophoneGATING_GATING_PA_ADAPT = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT;
            TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB;
            TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL;
            TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN;
            TIMP013D20MicrophoneGATING_GATING_GATE_RATIO = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO;
            TIMP013D20MicrophoneGATING_GATING_HOLD_TIME = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME;
            TIMP013D20MicrophoneGATING_GATING_DECAY_RATE = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE;
            TIMP013D20MicrophoneGATING_GATING_STATUS = timp013d20microphonegating.TIMP013D20MicrophoneGATING_GATING_STATUS;
            ID = timp013d20microphonegating.ID;
            RmrLabel = timp013d20microphonegating.RmrLabel;

        }
        /// <summary>
        /// Fields are compared directly on the struct, bypassing the getters, and strings compare
        /// by value with ==. A null argument, or an object that is not this type or a type derived
        /// from it, returns false before any cast.
        /// </summary>
        public override bool Equals(object other)
        {
            bool isEqual;

            if (!(other is CTIMP013D20MicrophoneGATING))
                return false;

            isEqual = _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_STATUS == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_STATUS;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.ID == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.ID;
            isEqual = isEqual && _TIMP013D20MicrophoneGATING.RmrLabel == ((CTIMP013D20MicrophoneGATING)other)._TIMP013D20MicrophoneGATING.RmrLabel;

            return isEqual;
        }
        /// <summary>
        /// Only ID feeds the hash. Objects that are equal have the same ID, so their hashes agree.
        /// An instance whose ID changes while it is a dictionary key or set member will no longer
        /// be found under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        /// <summary>
        /// Each stored field is rechecked with the validator its setter uses. The &amp;&amp; chain
        /// stops at the first field that fails.
        /// </summary>
        public virtual bool IsValid()
        {
            bool isValid;

            isValid = IsValidTIMP013D20MicrophoneGATING_GATING_GROUP(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP);
            isValid = isValid && IsValidTIMP013D20MicrophoneGATING_GATING_NONE(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE);
            isValid = isValid && IsValidTIMP013D20MicrophoneGATING_GATING_MODE(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE);
            isValid = isValid && IsValidTIMP013D20MicrophoneGATING_GATING_CHAIRMAN(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN);
            isValid = isValid && IsValidTIMP013D20MicrophoneGATING_GATING_PA_ADAPT(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT);
            isValid = isValid && IsValidTIMP013D20MicrophoneGATING_GATING_ADAPT_AMB(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB);
            isValid = isValid && IsValidTIMP013D20MicrophoneGATING_GATING_AMB_LEVEL(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL);
            isValid = isValid && IsValidTIMP013D20MicrophoneGATING_GATING_OFF_ATTEN(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN);
            isValid = isValid && IsValidTIMP013D20MicrophoneGATING_GATING_GATE_RATIO(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO);
            isValid = isValid && IsValidTIMP013D20MicrophoneGATING_GATING_HOLD_TIME(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME);
            isValid = isValid && IsValidTIMP013D20MicrophoneGATING_GATING_DECAY_RATE(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE);
            isValid = isValid && IsValidTIMP013D20MicrophoneGATING_GATING_STATUS(_TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_STATUS);
            isValid = isValid && IsValidID(_TIMP013D20MicrophoneGATING.ID);
            isValid = isValid && IsValidRmrLabel(_TIMP013D20MicrophoneGATING.RmrLabel);

            return isValid;
        }
        /// <summary>
        /// The prefix is sub-block marker 4 and the ID followed by a comma. For ID 7 it is "4,7,",
        /// which the overload below puts in front of every line.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = String.Format("{0},{1},", (ushort)4, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        /// <summary>
        /// Appends to configString rather than replacing it, so callers can collect several blocks
        /// into one string. It writes twelve lines, one per setting, in parameter-number order.
        /// </summary>
        public virtual void GetEPAConfigString(
            string configBeginning,
            ref string configString)
        {
            // Each line is the prefix, sub-block 4, the parameter number and the value, ending in
            // CRLF. With ID 7 and group 1 the line is "4,7,4,1,1". Decimals print with their
            // stored scale and a decimal point, so the default ambient level gives "-40.0".
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_GROUP);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_NONE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_MODE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB);
            // The decimal lines format with InvariantCulture, so the decimal separator is always a
            // point. Under a culture that uses a comma, the value would otherwise add an extra
            // comma-separated field. With ID 7 and defaults, this line reads "4,7,4,7,-40.0".
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO);
            // With the default hold time and ID 7, this line is "4,7,4,10,0.3".
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE);
            // The status is always empty, so with ID 7 this last line is "4,7,4,12," with nothing
            // after the final comma.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, (ushort)CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_STATUS_ParameterNumber, this.TIMP013D20MicrophoneGATING_GATING_STATUS);
 
        }
        /// <summary>
        /// Unlike the config prefix, this replaces configString and has no trailing comma. For ID 7
        /// it gives "4,7".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", (ushort)4, ID);
        }
        /// <summary>
        /// Produces the caller's prefix, a comma and the value of the one setting selected by
        /// parameterNumber. For example, prefix "M" with sub-block 4 and parameter 10 gives "M,0.3"
        /// under defaults.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // Cleared first, so a sub-block other than 4, or an unknown parameter number, hands
            // back an empty string rather than the caller's old text.
            macrostring = string.Empty;

            string tempstring = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            if (subBlockNumber == 4)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = String.Format("{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_GROUP);
                        break;

                    case 2:
                        macrostring = String.Format("{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_NONE);
                        break;

                    case 3:
                        macrostring = String.Format("{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_MODE);
                        break;

                    case 4:
                        macrostring = String.Format("{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN);
                        break;

                    case 5:
                        macrostring = String.Format("{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT);
                        break;

                    case 6:
                        macrostring = String.Format("{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB);
                        break;

                    case 7:
                        // Parameters 7 to 10 are the decimal settings, so these cases format with
                        // InvariantCulture to keep a point as the decimal separator.
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL);
                        break;

                    case 8:
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN);
                        break;

                    case 9:
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO);
                        break;

                    case 10:
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME);
                        break;

                    case 11:
                        macrostring = String.Format("{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE);
                        break;

                    case 12:
                        macrostring = String.Format("{0},{1}", prefix, this.TIMP013D20MicrophoneGATING_GATING_STATUS);
                        break;

                    // Parameter numbers outside 1 to 12 fall through here and leave macrostring
                    // empty.
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Adds up the fixed MaxParameterSize of each setting and the ID: six bytes at 5 (30), four
        /// decimals at 7 (28), the decay rate at 5 (63 so far), then the status and ID at 0 each.
        /// The result is "63".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 totalPayloadSize = 0;

            //Parameters
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP_MaxParameterSize;
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE_MaxParameterSize;
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE_MaxParameterSize;
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize;
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize;
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize;
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize;
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize;
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize;
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize;
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize;
            totalPayloadSize += CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_STATUS_MaxParameterSize;

            totalPayloadSize += CTIMP013D20MicrophoneGATING.ID_MaxParameterSize;

            payloadLength = String.Format("{0}", totalPayloadSize);
        }
        /// <summary>
        /// Appends the twelve settings to payload in parameter-number order. Each number goes
        /// through C1Packet.ConvertNumberToString with its MaxParameterSize and the length of its
        /// ToString text, for example 5 for "-40.0". The status is added last as raw text.
        /// SetEPACommandPayload depends on this exact order and these sizes.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            //TIMP013D20MicrophoneGATING_GATING_GROUP is a byte
            payload += C1Packet.ConvertNumberToString(this.TIMP013D20MicrophoneGATING_GATING_GROUP, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP_MaxParameterSize, this.TIMP013D20MicrophoneGATING_GATING_GROUP.ToString().Length);

            //TIMP013D20MicrophoneGATING_GATING_NONE is a byte
            payload += C1Packet.ConvertNumberToString(this.TIMP013D20MicrophoneGATING_GATING_NONE, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE_MaxParameterSize, this.TIMP013D20MicrophoneGATING_GATING_NONE.ToString().Length);

            //TIMP013D20MicrophoneGATING_GATING_MODE is a byte
            payload += C1Packet.ConvertNumberToString(this.TIMP013D20MicrophoneGATING_GATING_MODE, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE_MaxParameterSize, this.TIMP013D20MicrophoneGATING_GATING_MODE.ToString().Length);

            //TIMP013D20MicrophoneGATING_GATING_CHAIRMAN is a byte
            payload += C1Packet.ConvertNumberToString(this.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize, this.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN.ToString().Length);

            //TIMP013D20MicrophoneGATING_GATING_PA_ADAPT is a byte
            payload += C1Packet.ConvertNumberToString(this.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize, this.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT.ToString().Length);

            //TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB is a byte
            payload += C1Packet.ConvertNumberToString(this.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize, this.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB.ToString().Length);

            //TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL is a decimal
            payload += C1Packet.ConvertNumberToString(this.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize, this.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL.ToString().Length);

            //TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN is a decimal
            payload += C1Packet.ConvertNumberToString(this.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize, this.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN.ToString().Length);

            //TIMP013D20MicrophoneGATING_GATING_GATE_RATIO is a decimal
            payload += C1Packet.ConvertNumberToString(this.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize, this.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO.ToString().Length);

            //TIMP013D20MicrophoneGATING_GATING_HOLD_TIME is a decimal
            payload += C1Packet.ConvertNumberToString(this.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize, this.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME.ToString().Length);

            //TIMP013D20MicrophoneGATING_GATING_DECAY_RATE is a byte
            payload += C1Packet.ConvertNumberToString(this.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize, this.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE.ToString().Length);

            //TIMP013D20MicrophoneGATING_GATING_STATUS is a string
            payload += this.TIMP013D20MicrophoneGATING_GATING_STATUS;
        }
        /// <summary>
        /// Reads the settings back in the order GetEPACommandPayload writes them, from group
        /// through decay rate. The status, ID and label are left unchanged. Each value passes
        /// through its setter, so an off-step decimal is dropped and the old value kept.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // One index is shared by every read and passed by ref, so each
            // C1Packet.ConvertStringToNumber call can continue where the previous field's size
            // left off.
            int startindex = 0;

            //TIMP013D20MicrophoneGATING_GATING_GROUP is a byte
            this.TIMP013D20MicrophoneGATING_GATING_GROUP = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP_MaxParameterSize));

            //TIMP013D20MicrophoneGATING_GATING_NONE is a byte
            this.TIMP013D20MicrophoneGATING_GATING_NONE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE_MaxParameterSize));

            //TIMP013D20MicrophoneGATING_GATING_MODE is a byte
            this.TIMP013D20MicrophoneGATING_GATING_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE_MaxParameterSize));

            //TIMP013D20MicrophoneGATING_GATING_CHAIRMAN is a byte
            this.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize));

            //TIMP013D20MicrophoneGATING_GATING_PA_ADAPT is a byte
            this.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize));

            //TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB is a byte
            this.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize));

            //TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL is a decimal
            this.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL = C1Packet.ConvertStringToNumber(payload, ref startindex, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize);

            //TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN is a decimal
            this.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN = C1Packet.ConvertStringToNumber(payload, ref startindex, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize);

            //TIMP013D20MicrophoneGATING_GATING_GATE_RATIO is a decimal
            this.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO = C1Packet.ConvertStringToNumber(payload, ref startindex, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize);

            //TIMP013D20MicrophoneGATING_GATING_HOLD_TIME is a decimal
            this.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME = C1Packet.ConvertStringToNumber(payload, ref startindex, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize);

            //TIMP013D20MicrophoneGATING_GATING_DECAY_RATE is a byte
            this.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startindex, CTIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize));
        }
        /// <summary>
        /// Accepts 1 to 8 inclusive. The setter's clamp already keeps values in this range, so a
        /// false result here comes only from a direct call with an outside value.
        /// </summary>
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_GROUP(byte timp013d20microphonegating_gating_group)
        {
            bool isValid = true;

            //check for min and max

            if (timp013d20microphonegating_gating_group < 1 || timp013d20microphonegating_gating_group > 8)
            {
                isValid = false;
            }
            else if((timp013d20microphonegating_gating_group - 1) % 1 != 0 && timp013d20microphonegating_gating_group != 8)
            {
                isValid = false;
            }
 
            return isValid;
        }
        /// <summary>
        /// Accepts 0 to 2 inclusive. The same rule holds for the chairman, PA adapt and
        /// adapt-ambient validators below.
        /// </summary>
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_NONE(byte timp013d20microphonegating_gating_none)
        {
            bool isValid = true;

            //check for min and max

            if (timp013d20microphonegating_gating_none < 0 || timp013d20microphonegating_gating_none > 2)
            {
                isValid = false;
            }
            else if(timp013d20microphonegating_gating_none % 1 != 0 && timp013d20microphonegating_gating_none != 2)
            {
                isValid = false;
            }
 
            return isValid;
        }
        /// <summary>
        /// Accepts 1 to 3. The decay-rate validator uses the same range.
        /// </summary>
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_MODE(byte timp013d20microphonegating_gating_mode)
        {
            bool isValid = true;

            //check for min and max

            if (timp013d20microphonegating_gating_mode < 1 || timp013d20microphonegating_gating_mode > 3)
            {
                isValid = false;
            }
            else if((timp013d20microphonegating_gating_mode - 1) % 1 != 0 && timp013d20microphonegating_gating_mode != 3)
            {
                isValid = false;
            }
 
            return isValid;
        }
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_CHAIRMAN(byte timp013d20microphonegating_gating_chairman)
        {
            bool isValid = true;

            //check for min and max

            if (timp013d20microphonegating_gating_chairman < 0 || timp013d20microphonegating_gating_chairman > 2)
            {
                isValid = false;
            }
            else if(timp013d20microphonegating_gating_chairman % 1 != 0 && timp013d20microphonegating_gating_chairman != 2)
            {
                isValid = false;
            }
 
            return isValid;
        }
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_PA_ADAPT(byte timp013d20microphonegating_gating_pa_adapt)
        {
            bool isValid = true;

            //check for min and max

            if (timp013d20microphonegating_gating_pa_adapt < 0 || timp013d20microphonegating_gating_pa_adapt > 2)
            {
                isValid = false;
            }
            else if(timp013d20microphonegating_gating_pa_adapt % 1 != 0 && timp013d20microphonegating_gating_pa_adapt != 2)
            {
                isValid = false;
            }
 
            return isValid;
        }
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_ADAPT_AMB(byte timp013d20microphonegating_gating_adapt_amb)
        {
            bool isValid = true;

            //check for min and max

            if (timp013d20microphonegating_gating_adapt_amb < 0 || timp013d20microphonegating_gating_adapt_amb > 2)
            {
                isValid = false;
            }
            else if(timp013d20microphonegating_gating_adapt_amb % 1 != 0 && timp013d20microphonegating_gating_adapt_amb != 2)
            {
                isValid = false;
            }
 
            return isValid;
        }
        /// <summary>
        /// Both the bounds and the step are tested on whole thousandths. The value times 1000 is
        /// rounded to an Int64, so -40.0 becomes -40000, which lies inside -80000 to 0 and divides
        /// evenly by 500.
        /// </summary>
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_AMB_LEVEL(decimal timp013d20microphonegating_gating_amb_level)
        {
            bool isValid = true;
 
            //check for min and max

            if (Convert.ToInt64(timp013d20microphonegating_gating_amb_level * 1000) < (Convert.ToInt64(-80.0M * 1000)) || Convert.ToInt64(timp013d20microphonegating_gating_amb_level * 1000) > (Convert.ToInt64(0.0M * 1000)))
            {
                isValid = false;
            }
            else if((Convert.ToInt64(timp013d20microphonegating_gating_amb_level * 1000) % Convert.ToInt64(0.5M * 1000) != 0) && (timp013d20microphonegating_gating_amb_level != 0.0M))
            {
                // Reached when the thousandths are not a multiple of 500. For example, -40.3 gives
                // -40300 % 500 = -300. The upper bound 0.0 is exempt from this step test.
                isValid = false;
            }
 
            return isValid;
        }
        /// <summary>
        /// Range 0 to 60 in thousandths (0 to 60000) with a step of 500. The upper bound 60 is
        /// exempt from the step test.
        /// </summary>
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_OFF_ATTEN(decimal timp013d20microphonegating_gating_off_atten)
        {
            bool isValid = true;

            //check for min and max

            if (Convert.ToInt64(timp013d20microphonegating_gating_off_atten * 1000) < (Convert.ToInt64(0.0M * 1000)) || Convert.ToInt64(timp013d20microphonegating_gating_off_atten * 1000) > (Convert.ToInt64(60.0M * 1000)))
            {
                isValid = false;
            }
            else if((Convert.ToInt64(timp013d20microphonegating_gating_off_atten * 1000) % Convert.ToInt64(0.5M * 1000) != 0) && (timp013d20microphonegating_gating_off_atten != 60.0M))
            {
                isValid = false;
            }
 
            return isValid;
        }
        /// <summary>
        /// Range 0 to 50000 thousandths with a step of 500. For example, 15.0 gives 15000, which is
        /// valid.
        /// </summary>
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_GATE_RATIO(decimal timp013d20microphonegating_gating_gate_ratio)
        {
            bool isValid = true;

            //check for min and max

            if (Convert.ToInt64(timp013d20microphonegating_gating_gate_ratio * 1000) < (Convert.ToInt64(0.0M * 1000)) || Convert.ToInt64(timp013d20microphonegating_gating_gate_ratio * 1000) > (Convert.ToInt64(50.0M * 1000)))
            {
                isValid = false;
            }
            else if((Convert.ToInt64(timp013d20microphonegating_gating_gate_ratio * 1000) % Convert.ToInt64(0.5M * 1000) != 0) && (timp013d20microphonegating_gating_gate_ratio != 50.0M))
            {
                isValid = false;
            }
 
            return isValid;
        }
        /// <summary>
        /// Range 100 to 8000 thousandths with a step of 100. Convert.ToInt64 rounds to the nearest
        /// whole thousandth first, so only the first three decimal places decide the step test.
        /// </summary>
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_HOLD_TIME(decimal timp013d20microphonegating_gating_hold_time)
        {
            bool isValid = true;

            //check for min and max

            if (Convert.ToInt64(timp013d20microphonegating_gating_hold_time * 1000) < (Convert.ToInt64(0.1M * 1000)) || Convert.ToInt64(timp013d20microphonegating_gating_hold_time * 1000) > (Convert.ToInt64(8.0M * 1000)))
            {
                isValid = false;
            }
            else if((Convert.ToInt64(timp013d20microphonegating_gating_hold_time * 1000) % Convert.ToInt64(0.1M * 1000) != 0) && (timp013d20microphonegating_gating_hold_time != 8.0M))
            {
                isValid = false;
            }
 
            return isValid;
        }
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_DECAY_RATE(byte timp013d20microphonegating_gating_decay_rate)
        {
            bool isValid = true;

            //check for min and max

            if (timp013d20microphonegating_gating_decay_rate < 1 || timp013d20microphonegating_gating_decay_rate > 3)
            {
                isValid = false;
            }
            else if((timp013d20microphonegating_gating_decay_rate - 1) % 1 != 0 && timp013d20microphonegating_gating_decay_rate != 3)
            {
                isValid = false;
            }
 
            return isValid;
        }
        /// <summary>
        /// Any non-empty string makes the length test fail, and null fails too. Only the empty
        /// string returns true.
        /// </summary>
        protected bool IsValidTIMP013D20MicrophoneGATING_GATING_STATUS(string timp013d20microphonegating_gating_status)
        {
            bool isValid = true;

            //check for min and max

            if (timp013d20microphonegating_gating_status == null || timp013d20microphonegating_gating_status.Length < 0 || timp013d20microphonegating_gating_status.Length > 0)
            {
                isValid = false;
            }
 
            return isValid;
        }

        /// <summary>
        /// A UInt32 is never negative, so the only limit that can fail is the upper bound,
        /// UInt32.MaxValue - 255, which is 4294967040.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool isValid = true;

            //check for min and max

            if (id < 0 || id > UInt32.MaxValue - 255)
            {
                isValid = false;
            }
            else if (id % 1 != 0 && id != (UInt32.MaxValue - 255))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Null fails, and so does any string longer than 255 characters. Lengths from 0 to 255,
        /// including the empty string, pass.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;

            //check for min and max

            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                isValid = false;
            }

            return isValid;
        }

        #endregion Methods

        #region Events
        /// <summary>
        /// Raised by every setter that stores a value, including when the new value equals the old
        /// one.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true. The name
        /// passed in is the property's own name, for example "ID".
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && this._SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion Events

        #region Structures
        #region Datablock Structure
        /// <summary>
        /// Holds the stored values the properties wrap. It is private and nested, so only this
        /// class's setters and constructor write to it, and Equals and IsValid read it directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP013D20MicrophoneGATING
        {
            public byte TIMP013D20MicrophoneGATING_GATING_GROUP;
            public byte TIMP013D20MicrophoneGATING_GATING_NONE;
            public byte TIMP013D20MicrophoneGATING_GATING_MODE;
            public byte TIMP013D20MicrophoneGATING_GATING_CHAIRMAN;
            public byte TIMP013D20MicrophoneGATING_GATING_PA_ADAPT;
            public byte TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB;
            public decimal TIMP013D20MicrophoneGATING_GATING_AMB_LEVEL;
            public decimal TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN;
            public decimal TIMP013D20MicrophoneGATING_GATING_GATE_RATIO;
            public decimal TIMP013D20MicrophoneGATING_GATING_HOLD_TIME;
            public byte TIMP013D20MicrophoneGATING_GATING_DECAY_RATE;
            public string TIMP013D20MicrophoneGATING_GATING_STATUS;
            public UInt32 ID;
            public string RmrLabel;

        };

        #endregion Datablock Structure

        #endregion Structures
    }
}
