/*
 * Holds one block of gating settings in a private struct and exposes each value through a setter
 * that clamps it to its range, checks it against a validator and raises PropertyChanged only when
 * the value is stored. The stored values leave the object as text in three forms.
 * GetEPAConfigString writes one CRLF-terminated line per parameter, GetEPAMacroString writes one
 * parameter, and GetEPACommandPayload writes fixed-width fields. SetEPACommandPayload reads those
 * fields back in the same order through the same setters. The constructors, SetDefaultValues and
 * SetValues also write through the setters, so every value stored by this class has passed its
 * validator.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Collections.Generic;

namespace ZenteZo
{
    /// <summary>
    /// All state sits in _TIMP017MicrophoneGATING and is written only through the constructor and
    /// the property setters; subclasses can override SetDefaultValues, IsValid, the EPA string
    /// methods and the PropertyChanged event.
    /// </summary>
    public class CTIMP017MicrophoneGATING : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Holds every stored value. The properties read and write its fields directly, and Equals
        /// and IsValid work on these fields rather than on the getters. Decimal fields keep the
        /// scale of the value assigned, which later shows up in the text output.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP017MicrophoneGATING
        {
            public byte TIMP017MicrophoneGATING_GATING_GROUP;
            public byte TIMP017MicrophoneGATING_GATING_NONE;
            public byte TIMP017MicrophoneGATING_GATING_MODE;
            public byte TIMP017MicrophoneGATING_GATING_CHAIRMAN;
            public byte TIMP017MicrophoneGATING_GATING_PA_ADAPT;
            public byte TIMP017MicrophoneGATING_GATING_ADAPT_AMB;
            public Decimal TIMP017MicrophoneGATING_GATING_AMB_LEVEL;
            public Decimal TIMP017MicrophoneGATING_GATING_OFF_ATTEN;
            public Decimal TIMP017MicrophoneGATING_GATING_GATE_RATIO;
            public Decimal TIMP017MicrophoneGATING_GATING_HOLD_TIME;
            public byte TIMP017MicrophoneGATING_GATING_DECAY_RATE;
            /// <summary>
            /// Starts as String.Empty from the constructor; its validator accepts only the empty
            /// string, so it stays empty for any instance built by this class.
            /// </summary>
            public string TIMP017MicrophoneGATING_GATING_STATUS;
            /// <summary>
            /// ID and RmrLabel have parameter number 0 and are not written as parameter lines; ID
            /// appears only inside the prefix of the config and group strings.
            /// </summary>
            public uint ID;
            public string RmrLabel;
        }
        /// <summary>
        /// Private storage shared by all properties; the struct is a value type, so it lives inside
        /// this object and is never shared with another instance.
        /// </summary>
        private STIMP017MicrophoneGATING _TIMP017MicrophoneGATING;

        /// <summary>
        /// Equals, IsValid and the EPA string methods here neither read nor write these lists, so
        /// their contents have no effect on equality or on output.
        /// </summary>
        protected List<System.Xml.Linq.XElement> _UnknownNodes = new List<System.Xml.Linq.XElement>();
        protected List<System.Xml.Linq.XAttribute> _UnknownAttributes = new List<System.Xml.Linq.XAttribute>();

        /// <summary>
        /// OnPropertyChanged raises the event only while this is true; nothing in this class sets
        /// it to false.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// The two strings are set to String.Empty before SetDefaultValues runs so that neither
        /// getter returns null, even if an override of SetDefaultValues leaves them alone.
        /// </summary>
        public CTIMP017MicrophoneGATING()
        {
            _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_STATUS = String.Empty;

            _TIMP017MicrophoneGATING.RmrLabel = String.Empty;

            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // constructor body. PropertyChanged has no handlers yet, so the setters called from it
            // raise nothing.
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, then copies through SetValues. Each copied value is
        /// checked again by its setter, and a null argument throws NullReferenceException inside
        /// SetValues.
        /// </summary>
        public CTIMP017MicrophoneGATING(CTIMP017MicrophoneGATING timp017microphonegating) : this()
        {
            SetValues(timp017microphonegating);
        }

        ~CTIMP017MicrophoneGATING()
        {
        }

        #region Properties

        /// <summary>
        /// Clamps to 1..8 before validating, so every byte input is stored. For example, 0 becomes
        /// 1 and 200 becomes 8.
        /// </summary>
        public byte TIMP017MicrophoneGATING_GATING_GROUP
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_GROUP; }
            set
            {
                byte newValue = value;

                // Upper clamp first: any value above 8 is replaced by 8 so the validator below
                // accepts it.
                if (newValue > 8)
                    newValue = 8;

                if (newValue < 1)
                    newValue = 1;

                // The validator uses the same 1..8 range, so after clamping this test passes for
                // every input; the value is stored and the event is raised.
                if (IsValidTIMP017MicrophoneGATING_GATING_GROUP(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_GROUP = newValue;
                    // The event fires on every accepted set, including one that writes the value
                    // already stored.
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_GROUP");
                }
            }
        }

        /// <summary>
        /// Clamps into 0..2, so 5 is stored as 2; the validator then always accepts the clamped
        /// byte.
        /// </summary>
        public byte TIMP017MicrophoneGATING_GATING_NONE
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_NONE; }
            set
            {
                byte newValue = value;

                if (newValue > 2)
                    newValue = 2;

                if (newValue < 0)
                    newValue = 0;

                if (IsValidTIMP017MicrophoneGATING_GATING_NONE(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_NONE = newValue;
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_NONE");
                }
            }
        }

        /// <summary>
        /// Clamps into 1..3, so 0 becomes 1 and 9 becomes 3; the clamped value always passes the
        /// validator.
        /// </summary>
        public byte TIMP017MicrophoneGATING_GATING_MODE
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_MODE; }
            set
            {
                byte newValue = value;

                if (newValue > 3)
                    newValue = 3;

                if (newValue < 1)
                    newValue = 1;

                if (IsValidTIMP017MicrophoneGATING_GATING_MODE(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_MODE = newValue;
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_MODE");
                }
            }
        }

        /// <summary>
        /// Clamps into 0..2; any byte above 2 is stored as 2.
        /// </summary>
        public byte TIMP017MicrophoneGATING_GATING_CHAIRMAN
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_CHAIRMAN; }
            set
            {
                byte newValue = value;

                if (newValue > 2)
                    newValue = 2;

                if (newValue < 0)
                    newValue = 0;

                if (IsValidTIMP017MicrophoneGATING_GATING_CHAIRMAN(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_CHAIRMAN = newValue;
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_CHAIRMAN");
                }
            }
        }

        /// <summary>
        /// Clamps into 0..2; any byte above 2 is stored as 2.
        /// </summary>
        public byte TIMP017MicrophoneGATING_GATING_PA_ADAPT
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_PA_ADAPT; }
            set
            {
                byte newValue = value;

                if (newValue > 2)
                    newValue = 2;

                if (newValue < 0)
                    newValue = 0;

                if (IsValidTIMP017MicrophoneGATING_GATING_PA_ADAPT(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_PA_ADAPT = newValue;
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_PA_ADAPT");
                }
            }
        }

        /// <summary>
        /// Clamps into 0..2; any byte above 2 is stored as 2.
        /// </summary>
        public byte TIMP017MicrophoneGATING_GATING_ADAPT_AMB
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_ADAPT_AMB; }
            set
            {
                byte newValue = value;

                if (newValue > 2)
                    newValue = 2;

                if (newValue < 0)
                    newValue = 0;

                if (IsValidTIMP017MicrophoneGATING_GATING_ADAPT_AMB(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_ADAPT_AMB = newValue;
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_ADAPT_AMB");
                }
            }
        }

        /// <summary>
        /// Clamping to -80..0 keeps the value in range, but the validator also requires a step of
        /// 0.5. An off-step value is dropped and no event fires. For example, -40.25 gives -40250
        /// thousandths, and -40250 % 500 = -250, so the previous value stays. An input of -100 is
        /// stored as -80.000, with three decimal places.
        /// </summary>
        public Decimal TIMP017MicrophoneGATING_GATING_AMB_LEVEL
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_AMB_LEVEL; }
            set
            {
                Decimal newValue = value;

                // Values above 0 become 0.000M; the validator treats 0 as always acceptable.
                if (newValue > 0.000M)
                    newValue = 0.000M;

                if (newValue < -80.000M)
                    newValue = -80.000M;

                // Reached with an in-range value; false here means the value is not on a 0.5 step,
                // and the assignment and event are both skipped.
                if (IsValidTIMP017MicrophoneGATING_GATING_AMB_LEVEL(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_AMB_LEVEL = newValue;
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_AMB_LEVEL");
                }
            }
        }

        /// <summary>
        /// Clamps to 0..60, then the validator requires a 0.5 step. An input of 70 is stored as
        /// 60.000. An input of 12.25 gives 12250 % 500 = 250, so it is rejected and the old value
        /// stays.
        /// </summary>
        public Decimal TIMP017MicrophoneGATING_GATING_OFF_ATTEN
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_OFF_ATTEN; }
            set
            {
                Decimal newValue = value;

                if (newValue > 60.000M)
                    newValue = 60.000M;

                if (newValue < 0.000M)
                    newValue = 0.000M;

                if (IsValidTIMP017MicrophoneGATING_GATING_OFF_ATTEN(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_OFF_ATTEN = newValue;
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_OFF_ATTEN");
                }
            }
        }

        /// <summary>
        /// Clamps to 0..50 with a 0.5 step. An input of 15.5 gives 15500 % 500 = 0, so it is
        /// stored. An input of 15.2 gives 15200 % 500 = 200, so it is ignored.
        /// </summary>
        public Decimal TIMP017MicrophoneGATING_GATING_GATE_RATIO
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_GATE_RATIO; }
            set
            {
                Decimal newValue = value;

                if (newValue > 50.000M)
                    newValue = 50.000M;

                if (newValue < 0.000M)
                    newValue = 0.000M;

                if (IsValidTIMP017MicrophoneGATING_GATING_GATE_RATIO(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_GATE_RATIO = newValue;
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_GATE_RATIO");
                }
            }
        }

        /// <summary>
        /// Clamps to 0.1..8 and the validator requires a step of 10 thousandths. An input of 0.05
        /// is stored as 0.100. An input of 0.305 gives 305 % 10 = 5, so it is rejected, while 0.31
        /// gives 310 and is accepted.
        /// </summary>
        public Decimal TIMP017MicrophoneGATING_GATING_HOLD_TIME
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_HOLD_TIME; }
            set
            {
                Decimal newValue = value;

                if (newValue > 8.000M)
                    newValue = 8.000M;

                if (newValue < 0.100M)
                    newValue = 0.100M;

                if (IsValidTIMP017MicrophoneGATING_GATING_HOLD_TIME(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_HOLD_TIME = newValue;
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_HOLD_TIME");
                }
            }
        }

        /// <summary>
        /// Clamps into 1..3, so every byte input is stored; 0 becomes 1.
        /// </summary>
        public byte TIMP017MicrophoneGATING_GATING_DECAY_RATE
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_DECAY_RATE; }
            set
            {
                byte newValue = value;

                if (newValue > 3)
                    newValue = 3;

                if (newValue < 1)
                    newValue = 1;

                if (IsValidTIMP017MicrophoneGATING_GATING_DECAY_RATE(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_DECAY_RATE = newValue;
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_DECAY_RATE");
                }
            }
        }

        /// <summary>
        /// No clamping here; the validator accepts only a non-null empty string, so assigning any
        /// text or null is silently ignored and raises no event.
        /// </summary>
        public String TIMP017MicrophoneGATING_GATING_STATUS
        {
            get { return _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_STATUS; }
            set
            {
                String newValue = value;

                if (IsValidTIMP017MicrophoneGATING_GATING_STATUS(newValue))
                {
                    _TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_STATUS = newValue;
                    OnPropertyChanged("TIMP017MicrophoneGATING_GATING_STATUS");
                }
            }
        }


        /// <summary>
        /// Values above 0xffffff00 are replaced by it, so 0xFFFFFFFF is stored as 0xffffff00; every
        /// clamped value passes IsValidID.
        /// </summary>
        public UInt32 ID
        {
            get { return _TIMP017MicrophoneGATING.ID; }
            set
            {
                UInt32 newValue = value;

                if (newValue > 0xffffff00)
                    newValue = 0xffffff00;

                if (newValue < 0)
                    newValue = 0;

                if (IsValidID(newValue))
                {
                    _TIMP017MicrophoneGATING.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Null, or a string longer than 255 characters, is ignored rather than truncated, and the
        /// previous label stays.
        /// </summary>
        public String RmrLabel
        {
            get { return _TIMP017MicrophoneGATING.RmrLabel; }
            set
            {
                String newValue = value;

                if (IsValidRmrLabel(newValue))
                {
                    _TIMP017MicrophoneGATING.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region Public static fields

        /// <summary>
        /// Parameter numbers 1..12 match the case labels in GetEPAMacroString and the third number
        /// of each line in GetEPAConfigString.
        /// </summary>
        public static UInt32 TIMP017MicrophoneGATING_GATING_GROUP_ParameterNumber
        {
            get { return 1; }
        }

        /// <summary>
        /// Field width passed to C1Packet for this parameter; all widths are summed by
        /// GetEPAPayloadLength.
        /// </summary>
        public static UInt32 TIMP017MicrophoneGATING_GATING_GROUP_MaxParameterSize
        {
            get { return 5; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_GROUP_PropertyID
        {
            get { return 145; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_NONE_ParameterNumber
        {
            get { return 2; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_NONE_MaxParameterSize
        {
            get { return 5; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_NONE_PropertyID
        {
            get { return 146; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_MODE_ParameterNumber
        {
            get { return 3; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_MODE_MaxParameterSize
        {
            get { return 5; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_MODE_PropertyID
        {
            get { return 147; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_CHAIRMAN_ParameterNumber
        {
            get { return 4; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize
        {
            get { return 5; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_CHAIRMAN_PropertyID
        {
            get { return 148; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_PA_ADAPT_ParameterNumber
        {
            get { return 5; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize
        {
            get { return 5; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_PA_ADAPT_PropertyID
        {
            get { return 149; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_ADAPT_AMB_ParameterNumber
        {
            get { return 6; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize
        {
            get { return 5; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_ADAPT_AMB_PropertyID
        {
            get { return 150; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_AMB_LEVEL_ParameterNumber
        {
            get { return 7; }
        }

        /// <summary>
        /// Decimal parameters use width 7, byte parameters width 5.
        /// </summary>
        public static UInt32 TIMP017MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize
        {
            get { return 7; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_AMB_LEVEL_PropertyID
        {
            get { return 151; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_OFF_ATTEN_ParameterNumber
        {
            get { return 8; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize
        {
            get { return 7; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_OFF_ATTEN_PropertyID
        {
            get { return 152; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_GATE_RATIO_ParameterNumber
        {
            get { return 9; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize
        {
            get { return 7; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_GATE_RATIO_PropertyID
        {
            get { return 153; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_HOLD_TIME_ParameterNumber
        {
            get { return 10; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize
        {
            get { return 7; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_HOLD_TIME_PropertyID
        {
            get { return 154; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_DECAY_RATE_ParameterNumber
        {
            get { return 11; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize
        {
            get { return 5; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_DECAY_RATE_PropertyID
        {
            get { return 155; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_STATUS_ParameterNumber
        {
            get { return 12; }
        }

        /// <summary>
        /// Width 0: STATUS adds nothing to the payload length and is appended to the payload
        /// without conversion.
        /// </summary>
        public static UInt32 TIMP017MicrophoneGATING_GATING_STATUS_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 TIMP017MicrophoneGATING_GATING_STATUS_PropertyID
        {
            get { return 156; }
        }


        /// <summary>
        /// Parameter number 0 has no case in GetEPAMacroString, so asking for it yields an empty
        /// string.
        /// </summary>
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
            get { return 3413; }
        }

        public static UInt32 RmrLabel_ParameterNumber
        {
            get { return 0; }
        }

        public static UInt32 RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }

        /// <summary>
        /// RmrLabel_MaxParameterSize is not part of the GetEPAPayloadLength sum, unlike
        /// ID_MaxParameterSize.
        /// </summary>
        public static UInt32 RmrLabel_PropertyID
        {
            get { return 65538; }
        }


        #endregion

        #region Public methods

        /// <summary>
        /// Writes through the setters, so each default is checked and raises PropertyChanged when
        /// handlers exist. HOLD_TIME is stored as 0.30M with two decimal places, so the config line
        /// reads "0.30". AMB_LEVEL -40.0 is on the 0.5 step (-40000 % 500 = 0), so it is accepted.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017MicrophoneGATING_GATING_GROUP = 1;
            TIMP017MicrophoneGATING_GATING_NONE = 1;
            TIMP017MicrophoneGATING_GATING_MODE = 1;
            TIMP017MicrophoneGATING_GATING_CHAIRMAN = 0;
            TIMP017MicrophoneGATING_GATING_PA_ADAPT = 0;
            TIMP017MicrophoneGATING_GATING_ADAPT_AMB = 1;
            TIMP017MicrophoneGATING_GATING_AMB_LEVEL = -40.0M;
            TIMP017MicrophoneGATING_GATING_OFF_ATTEN = 12.0M;
            TIMP017MicrophoneGATING_GATING_GATE_RATIO = 15.0M;
            TIMP017MicrophoneGATING_GATING_HOLD_TIME = 0.30M;
            TIMP017MicrophoneGATING_GATING_DECAY_RATE = 2;
            TIMP017MicrophoneGATING_GATING_STATUS = @"";
            ID = 0;
            RmrLabel = @"";
        }

        /// <summary>
        /// Copies every stored value, including ID and RmrLabel, through the setters. Each value is
        /// re-clamped and re-validated, and each accepted one raises an event. A null argument
        /// throws on the first read.
        /// </summary>
        public void SetValues(CTIMP017MicrophoneGATING timp017microphonegating)
        {
            TIMP017MicrophoneGATING_GATING_GROUP = timp017microphonegating.TIMP017MicrophoneGATING_GATING_GROUP;
            TIMP017MicrophoneGATING_GATING_NONE = timp017microphonegating.TIMP017MicrophoneGATING_GATING_NONE;
            TIMP017MicrophoneGATING_GATING_MODE = timp017microphonegating.TIMP017MicrophoneGATING_GATING_MODE;
            TIMP017MicrophoneGATING_GATING_CHAIRMAN = timp017microphonegating.TIMP017MicrophoneGATING_GATING_CHAIRMAN;
            TIMP017MicrophoneGATING_GATING_PA_ADAPT = timp017microphonegating.TIMP017MicrophoneGATING_GATING_PA_ADAPT;
            TIMP017MicrophoneGATING_GATING_ADAPT_AMB = timp017microphonegating.TIMP017MicrophoneGATING_GATING_ADAPT_AMB;
            TIMP017MicrophoneGATING_GATING_AMB_LEVEL = timp017microphonegating.TIMP017MicrophoneGATING_GATING_AMB_LEVEL;
            TIMP017MicrophoneGATING_GATING_OFF_ATTEN = timp017microphonegating.TIMP017MicrophoneGATING_GATING_OFF_ATTEN;
            TIMP017MicrophoneGATING_GATING_GATE_RATIO = timp017microphonegating.TIMP017MicrophoneGATING_GATING_GATE_RATIO;
            TIMP017MicrophoneGATING_GATING_HOLD_TIME = timp017microphonegating.TIMP017MicrophoneGATING_GATING_HOLD_TIME;
            TIMP017MicrophoneGATING_GATING_DECAY_RATE = timp017microphonegating.TIMP017MicrophoneGATING_GATING_DECAY_RATE;
            TIMP017MicrophoneGATING_GATING_STATUS = timp017microphonegating.TIMP017MicrophoneGATING_GATING_STATUS;
            ID = timp017microphonegating.ID;
            RmrLabel = timp017microphonegating.RmrLabel;
        }

        /// <summary>
        /// Compares the raw struct fields one by one and returns false at the first difference.
        /// Decimal equality ignores scale, so HOLD_TIME 0.3M and 0.30M compare equal even though
        /// their config lines differ ("0.3" against "0.30").
        /// </summary>
        public override Boolean Equals(object other)
        {
            // Null fails the is test and returns false; an instance of a derived class passes and
            // is compared on these fields only.
            if (!(other is CTIMP017MicrophoneGATING))
                return false;

            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_GROUP != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_GROUP)
                return false;

            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_NONE != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_NONE)
                return false;

            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_MODE != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_MODE)
                return false;

            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_CHAIRMAN != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_CHAIRMAN)
                return false;

            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_PA_ADAPT != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_PA_ADAPT)
                return false;

            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_ADAPT_AMB != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_ADAPT_AMB)
                return false;

            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_AMB_LEVEL != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_AMB_LEVEL)
                return false;

            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_OFF_ATTEN != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_OFF_ATTEN)
                return false;

            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_GATE_RATIO != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_GATE_RATIO)
                return false;

            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_HOLD_TIME != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_HOLD_TIME)
                return false;

            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_DECAY_RATE != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_DECAY_RATE)
                return false;

            // String == compares contents ordinally, so two distinct empty strings are equal.
            if (this._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_STATUS != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_STATUS)
                return false;

            if (this._TIMP017MicrophoneGATING.ID != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.ID)
                return false;

            if (this._TIMP017MicrophoneGATING.RmrLabel != ((CTIMP017MicrophoneGATING)other)._TIMP017MicrophoneGATING.RmrLabel)
                return false;

            return true;
        }

        /// <summary>
        /// Uses ID alone; instances that are equal under Equals share an ID, so they also share a
        /// hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Runs the same validators the setters use, over the stored fields, and stops at the first
        /// failure. Values stored through the setters have already passed them.
        /// </summary>
        public virtual bool IsValid()
        {
            if (IsValidTIMP017MicrophoneGATING_GATING_GROUP(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_GROUP) == false)
                return false;

            if (IsValidTIMP017MicrophoneGATING_GATING_NONE(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_NONE) == false)
                return false;

            if (IsValidTIMP017MicrophoneGATING_GATING_MODE(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_MODE) == false)
                return false;

            if (IsValidTIMP017MicrophoneGATING_GATING_CHAIRMAN(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_CHAIRMAN) == false)
                return false;

            if (IsValidTIMP017MicrophoneGATING_GATING_PA_ADAPT(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_PA_ADAPT) == false)
                return false;

            if (IsValidTIMP017MicrophoneGATING_GATING_ADAPT_AMB(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_ADAPT_AMB) == false)
                return false;

            if (IsValidTIMP017MicrophoneGATING_GATING_AMB_LEVEL(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_AMB_LEVEL) == false)
                return false;

            if (IsValidTIMP017MicrophoneGATING_GATING_OFF_ATTEN(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_OFF_ATTEN) == false)
                return false;

            if (IsValidTIMP017MicrophoneGATING_GATING_GATE_RATIO(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_GATE_RATIO) == false)
                return false;

            if (IsValidTIMP017MicrophoneGATING_GATING_HOLD_TIME(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_HOLD_TIME) == false)
                return false;

            if (IsValidTIMP017MicrophoneGATING_GATING_DECAY_RATE(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_DECAY_RATE) == false)
                return false;

            if (IsValidTIMP017MicrophoneGATING_GATING_STATUS(_TIMP017MicrophoneGATING.TIMP017MicrophoneGATING_GATING_STATUS) == false)
                return false;

            if (IsValidID(_TIMP017MicrophoneGATING.ID) == false)
                return false;

            if (IsValidRmrLabel(_TIMP017MicrophoneGATING.RmrLabel) == false)
                return false;

            return true;
        }

        /// <summary>
        /// Builds the prefix from block 6 and the ID, for example "6,12," for ID 12, and hands it
        /// to the overload below.
        /// </summary>
        public virtual void GetEPAConfigString(ref String configString)
        {
            String configBeginning = String.Format("{0},{1},", 6, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends with +=, so text already in configString is kept and repeated calls accumulate;
        /// a null configString is treated as empty by string concatenation.
        /// </summary>
        public virtual void GetEPAConfigString(String configBeginning, ref String configString)
        {

            // Each line has the form beginning, block 6, parameter number, value, CRLF. With ID 12
            // and the defaults, the first line is "6,12,6,1,1" and the AMB_LEVEL line is
            // "6,12,6,7,-40.0". Decimal values keep the scale they were stored with and use the
            // invariant culture's format.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, 1, TIMP017MicrophoneGATING_GATING_GROUP);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, 2, TIMP017MicrophoneGATING_GATING_NONE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, 3, TIMP017MicrophoneGATING_GATING_MODE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, 4, TIMP017MicrophoneGATING_GATING_CHAIRMAN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, 5, TIMP017MicrophoneGATING_GATING_PA_ADAPT);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, 6, TIMP017MicrophoneGATING_GATING_ADAPT_AMB);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 6, 7, TIMP017MicrophoneGATING_GATING_AMB_LEVEL);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 6, 8, TIMP017MicrophoneGATING_GATING_OFF_ATTEN);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 6, 9, TIMP017MicrophoneGATING_GATING_GATE_RATIO);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 6, 10, TIMP017MicrophoneGATING_GATING_HOLD_TIME);
            // Byte values use the plain format; only the four decimal lines pass
            // CultureInfo.InvariantCulture.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, 11, TIMP017MicrophoneGATING_GATING_DECAY_RATE);
            // STATUS is always empty, so this line ends right after the parameter number:
            // "6,12,6,12," then CRLF for ID 12.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, 12, TIMP017MicrophoneGATING_GATING_STATUS);
        }

        /// <summary>
        /// Overwrites configString rather than appending and has no trailing comma: ID 12 gives
        /// "6,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref String configString)
        {
            configString = String.Format("{0},{1}", 6, ID);
        }

        /// <summary>
        /// Produces "prefix,value" for one parameter. With prefix "P", subblock 6 and parameter 7
        /// at the defaults, the result is "P,-40.0".
        /// </summary>
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
        {
            // Cleared first so that an unmatched subblock or parameter number, including 0 for ID
            // and RmrLabel, returns an empty string instead of the caller's old text.
            macrostring = string.Empty;

            switch (subBlockNumber)
            {
                // Only subblock 6 is recognised; every other number leaves the empty string.
                case 6:
                    {
                        switch (parameterNumber)
                        {
                            case 1:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_GROUP);
                                break;
                            case 2:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_NONE);
                                break;
                            case 3:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_MODE);
                                break;
                            case 4:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_CHAIRMAN);
                                break;
                            case 5:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_PA_ADAPT);
                                break;
                            case 6:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_ADAPT_AMB);
                                break;
                            case 7:
                                // Decimal parameters 7 to 10 are formatted with the invariant
                                // culture, matching the decimal lines of GetEPAConfigString.
                                macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_AMB_LEVEL);
                                break;
                            case 8:
                                macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_OFF_ATTEN);
                                break;
                            case 9:
                                macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_GATE_RATIO);
                                break;
                            case 10:
                                macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_HOLD_TIME);
                                break;
                            case 11:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_DECAY_RATE);
                                break;
                            case 12:
                                // STATUS is always empty, so this case gives just the prefix and a
                                // comma, for example "P,".
                                macrostring = String.Format("{0},{1}", prefix, TIMP017MicrophoneGATING_GATING_STATUS);
                                break;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Sums the fixed widths: seven byte parameters at 5 make 35, four decimal parameters at 7
        /// make 28, and STATUS and ID add 0. The total is 63, so payloadLength becomes "63".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref String payloadLength)
        {
            UInt32 length = (UInt32)(TIMP017MicrophoneGATING_GATING_GROUP_MaxParameterSize +
                			TIMP017MicrophoneGATING_GATING_NONE_MaxParameterSize +
                			TIMP017MicrophoneGATING_GATING_MODE_MaxParameterSize +
                			TIMP017MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize +
                			TIMP017MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize +
                			TIMP017MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize +
                			TIMP017MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize +
                			TIMP017MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize +
                			TIMP017MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize +
                			TIMP017MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize +
                			TIMP017MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize +
                			TIMP017MicrophoneGATING_GATING_STATUS_MaxParameterSize +
                			ID_MaxParameterSize);

            payloadLength = String.Format("{0}", length);
        }

        /// <summary>
        /// Appends one field per parameter in parameter-number order 1 to 11, then STATUS.
        /// SetEPACommandPayload depends on this exact order. Each call passes the value, its width
        /// and the length of the value's default text; for example, GROUP 1 passes length 1 and
        /// AMB_LEVEL -40.0 passes length 5.
        /// </summary>
        public virtual void GetEPACommandPayload(ref String payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneGATING_GATING_GROUP, TIMP017MicrophoneGATING_GATING_GROUP_MaxParameterSize, TIMP017MicrophoneGATING_GATING_GROUP.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneGATING_GATING_NONE, TIMP017MicrophoneGATING_GATING_NONE_MaxParameterSize, TIMP017MicrophoneGATING_GATING_NONE.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneGATING_GATING_MODE, TIMP017MicrophoneGATING_GATING_MODE_MaxParameterSize, TIMP017MicrophoneGATING_GATING_MODE.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneGATING_GATING_CHAIRMAN, TIMP017MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize, TIMP017MicrophoneGATING_GATING_CHAIRMAN.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneGATING_GATING_PA_ADAPT, TIMP017MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize, TIMP017MicrophoneGATING_GATING_PA_ADAPT.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneGATING_GATING_ADAPT_AMB, TIMP017MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize, TIMP017MicrophoneGATING_GATING_ADAPT_AMB.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneGATING_GATING_AMB_LEVEL, TIMP017MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize, TIMP017MicrophoneGATING_GATING_AMB_LEVEL.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneGATING_GATING_OFF_ATTEN, TIMP017MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize, TIMP017MicrophoneGATING_GATING_OFF_ATTEN.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneGATING_GATING_GATE_RATIO, TIMP017MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize, TIMP017MicrophoneGATING_GATING_GATE_RATIO.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneGATING_GATING_HOLD_TIME, TIMP017MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize, TIMP017MicrophoneGATING_GATING_HOLD_TIME.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneGATING_GATING_DECAY_RATE, TIMP017MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize, TIMP017MicrophoneGATING_GATING_DECAY_RATE.ToString().Length);

            // Appended as is, with no width; since only the empty string is ever stored, this adds
            // nothing.
            payload += TIMP017MicrophoneGATING_GATING_STATUS;
        }

        /// <summary>
        /// Reads the fields written by GetEPACommandPayload in the same order, 1 to 11, using one
        /// cursor shared by all calls. If the order of either method changes, every later field is
        /// read from the wrong position.
        /// </summary>
        public virtual void SetEPACommandPayload(String payload)
        {
            // Starts at the first character; each ConvertStringToNumber call moves it forward by
            // ref, so the fields must be read one after another in order.
            int payloadIndex = 0;

            // Convert.ToByte throws OverflowException for a number outside 0..255 before the
            // setter can clamp it. Fields assigned before the throw keep their new values.
            TIMP017MicrophoneGATING_GATING_GROUP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017MicrophoneGATING_GATING_GROUP_MaxParameterSize));

            TIMP017MicrophoneGATING_GATING_NONE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017MicrophoneGATING_GATING_NONE_MaxParameterSize));

            TIMP017MicrophoneGATING_GATING_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017MicrophoneGATING_GATING_MODE_MaxParameterSize));

            TIMP017MicrophoneGATING_GATING_CHAIRMAN = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize));

            TIMP017MicrophoneGATING_GATING_PA_ADAPT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize));

            TIMP017MicrophoneGATING_GATING_ADAPT_AMB = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize));

            // Goes through the setter, so a parsed level off the 0.5 step is silently dropped and
            // the previous value stays.
            TIMP017MicrophoneGATING_GATING_AMB_LEVEL = Convert.ToDecimal(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize));

            TIMP017MicrophoneGATING_GATING_OFF_ATTEN = Convert.ToDecimal(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize));

            TIMP017MicrophoneGATING_GATING_GATE_RATIO = Convert.ToDecimal(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize));

            TIMP017MicrophoneGATING_GATING_HOLD_TIME = Convert.ToDecimal(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize));

            // STATUS, ID and RmrLabel are not read from the payload and keep their current values.
            TIMP017MicrophoneGATING_GATING_DECAY_RATE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize));

            // Pseudo-parameter RmrLabel has no parsing.
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Accepts 1..8 inclusive; the setter clamps into the same range first.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneGATING_GATING_GROUP(byte timp017microphonegating_gating_group)
        {
            bool isValid = true;

            if ((timp017microphonegating_gating_group < 1) || (timp017microphonegating_gating_group > 8))
            {
                isValid = false;
            }
            else if (((timp017microphonegating_gating_group - 1) % 1) != 0 && (timp017microphonegating_gating_group != 8))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 0..2 inclusive, the same range the setter clamps into.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneGATING_GATING_NONE(byte timp017microphonegating_gating_none)
        {
            bool isValid = true;

            if ((timp017microphonegating_gating_none < 0) || (timp017microphonegating_gating_none > 2))
            {
                isValid = false;
            }
            else if (((timp017microphonegating_gating_none - 0) % 1) != 0 && (timp017microphonegating_gating_none != 2))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 1..3 inclusive.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneGATING_GATING_MODE(byte timp017microphonegating_gating_mode)
        {
            bool isValid = true;

            if ((timp017microphonegating_gating_mode < 1) || (timp017microphonegating_gating_mode > 3))
            {
                isValid = false;
            }
            else if (((timp017microphonegating_gating_mode - 1) % 1) != 0 && (timp017microphonegating_gating_mode != 3))
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidTIMP017MicrophoneGATING_GATING_CHAIRMAN(byte timp017microphonegating_gating_chairman)
        {
            bool isValid = true;

            if ((timp017microphonegating_gating_chairman < 0) || (timp017microphonegating_gating_chairman > 2))
            {
                isValid = false;
            }
            else if (((timp017microphonegating_gating_chairman - 0) % 1) != 0 && (timp017microphonegating_gating_chairman != 2))
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidTIMP017MicrophoneGATING_GATING_PA_ADAPT(byte timp017microphonegating_gating_pa_adapt)
        {
            bool isValid = true;

            if ((timp017microphonegating_gating_pa_adapt < 0) || (timp017microphonegating_gating_pa_adapt > 2))
            {
                isValid = false;
            }
            else if (((timp017microphonegating_gating_pa_adapt - 0) % 1) != 0 && (timp017microphonegating_gating_pa_adapt != 2))
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidTIMP017MicrophoneGATING_GATING_ADAPT_AMB(byte timp017microphonegating_gating_adapt_amb)
        {
            bool isValid = true;

            if ((timp017microphonegating_gating_adapt_amb < 0) || (timp017microphonegating_gating_adapt_amb > 2))
            {
                isValid = false;
            }
            else if (((timp017microphonegating_gating_adapt_amb - 0) % 1) != 0 && (timp017microphonegating_gating_adapt_amb != 2))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Works in thousandths: the value times 1000 is passed to Convert.ToInt64, which rounds to
        /// the nearest integer, so anything finer than a thousandth is rounded before the checks.
        /// For example, -40.0004 gives -40000.4, which rounds to -40000 and passes, and -40.0004 is
        /// then stored.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneGATING_GATING_AMB_LEVEL(Decimal timp017microphonegating_gating_amb_level)
        {
            bool isValid = true;

            // The range is -80000..0 thousandths, which is -80 to 0.
            if ((Convert.ToInt64(timp017microphonegating_gating_amb_level * 1000) < Convert.ToInt64(-80000.000M)) || (Convert.ToInt64(timp017microphonegating_gating_amb_level * 1000) > Convert.ToInt64(0.000M)))
            {
                isValid = false;
            }
            else if ((Convert.ToInt64(timp017microphonegating_gating_amb_level * 1000) % Convert.ToInt64(500.000M) != 0) && (timp017microphonegating_gating_amb_level != 0.000M))
            {
                // Reached when the value in thousandths is not a multiple of 500 and is not 0, the
                // top of the range. For example, -0.25 gives -250 and fails.
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Range 0..60000 thousandths with a step of 500; 60 is exempt from the step test.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneGATING_GATING_OFF_ATTEN(Decimal timp017microphonegating_gating_off_atten)
        {
            bool isValid = true;

            if ((Convert.ToInt64(timp017microphonegating_gating_off_atten * 1000) < Convert.ToInt64(0.000M)) || (Convert.ToInt64(timp017microphonegating_gating_off_atten * 1000) > Convert.ToInt64(60000.000M)))
            {
                isValid = false;
            }
            else if ((Convert.ToInt64(timp017microphonegating_gating_off_atten * 1000) % Convert.ToInt64(500.000M) != 0) && (timp017microphonegating_gating_off_atten != 60.000M))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Range 0..50000 thousandths with a step of 500; 50 is exempt from the step test.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneGATING_GATING_GATE_RATIO(Decimal timp017microphonegating_gating_gate_ratio)
        {
            bool isValid = true;

            if ((Convert.ToInt64(timp017microphonegating_gating_gate_ratio * 1000) < Convert.ToInt64(0.000M)) || (Convert.ToInt64(timp017microphonegating_gating_gate_ratio * 1000) > Convert.ToInt64(50000.000M)))
            {
                isValid = false;
            }
            else if ((Convert.ToInt64(timp017microphonegating_gating_gate_ratio * 1000) % Convert.ToInt64(500.000M) != 0) && (timp017microphonegating_gating_gate_ratio != 50.000M))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Range 100..8000 thousandths, which is 0.1 to 8, with a step of 10 thousandths; 8 is
        /// exempt from the step test. For example, 0.30 gives 300 and passes, while 0.305 gives 305
        /// and fails.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneGATING_GATING_HOLD_TIME(Decimal timp017microphonegating_gating_hold_time)
        {
            bool isValid = true;

            if ((Convert.ToInt64(timp017microphonegating_gating_hold_time * 1000) < Convert.ToInt64(100.000M)) || (Convert.ToInt64(timp017microphonegating_gating_hold_time * 1000) > Convert.ToInt64(8000.000M)))
            {
                isValid = false;
            }
            else if ((Convert.ToInt64(timp017microphonegating_gating_hold_time * 1000) % Convert.ToInt64(10.000M) != 0) && (timp017microphonegating_gating_hold_time != 8.000M))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 1..3 inclusive.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneGATING_GATING_DECAY_RATE(byte timp017microphonegating_gating_decay_rate)
        {
            bool isValid = true;

            if ((timp017microphonegating_gating_decay_rate < 1) || (timp017microphonegating_gating_decay_rate > 3))
            {
                isValid = false;
            }
            else if (((timp017microphonegating_gating_decay_rate - 1) % 1) != 0 && (timp017microphonegating_gating_decay_rate != 3))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Valid only for a non-null string of length 0; any character makes the value invalid.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneGATING_GATING_STATUS(String timp017microphonegating_gating_status)
        {
            bool isValid = true;
            if ((timp017microphonegating_gating_status == null) || (timp017microphonegating_gating_status.Length < 0) || (timp017microphonegating_gating_status.Length > 0))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 0..0xffffff00, the range the ID setter clamps into.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool isValid = true;

            if ((id < 0) || (id > 0xffffff00))
            {
                isValid = false;
            }
            else if (((id - 0) % 1 != 0) && (id != 0xffffff00))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Valid for any non-null string of up to 255 characters; the empty string passes.
        /// </summary>
        protected bool IsValidRmrLabel(String rmrlabel)
        {
            bool isValid = true;
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                isValid = false;
            }

            return isValid;
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Virtual, so a subclass can replace how handlers are stored; OnPropertyChanged reads this
        /// class's event.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the property name as given, and only when handlers are attached and
        /// _SendNotification is true. The setters call it after storing, so handlers read the new
        /// value.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
