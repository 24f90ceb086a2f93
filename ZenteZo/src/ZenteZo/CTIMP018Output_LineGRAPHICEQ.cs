/*
 * Holds one block of settings: an enable value of 0 to 2, ten decimal gains limited to -12..12, a
 * numeric ID and a text label. It turns these settings into the comma-separated strings and
 * payloads built below, and can read a payload back in. Every public setter validates before it
 * stores into one private struct and raises PropertyChanged, and the numeric setters clamp first.
 * SetDefaultValues, SetValues and SetEPACommandPayload all write through those setters, so the
 * same limits apply everywhere. The GetEPA methods emit fields under sub-block 6, in the order of
 * their ParameterNumber constants. SetEPACommandPayload reads fields back in the same order and
 * with the same widths that GetEPACommandPayload writes them.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using ZenteZo;

namespace ZenteZo
{
    /// <summary>
    /// Wraps the private struct in validated properties with change notification. Two instances are
    /// equal when all thirteen stored fields match, and they are hashed by ID alone. Copy one with
    /// the copy constructor or with SetValues.
    /// </summary>
    public class CTIMP018Output_LineGRAPHICEQ : INotifyPropertyChanged
    {
        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declaration order with no padding.
        /// The class keeps all of its data in one instance of this struct. Equals and IsValid read
        /// the struct's fields directly, without going through the property getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP018Output_LineGRAPHICEQ
        {
            public System.Byte TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
            public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
            public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
            public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
            public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
            public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
            public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
            public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
            public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
            public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
            public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
            public System.UInt32 ID;
            /// <summary>
            /// In a freshly created struct this reference is null. The constructor replaces it with
            /// an empty string before anything else runs.
            /// </summary>
            public System.String RmrLabel;
        }

        /// <summary>
        /// The single store for every property value. It is a value-type field, so the setters
        /// update its members in place on this object.
        /// </summary>
        STIMP018Output_LineGRAPHICEQ _TIMP018Output_LineGRAPHICEQ;

        // Stores unknown xml child nodes
        protected List<XElement> _UnknownNodes = new List<XElement>();
        // Stores unknown xml attributes
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #region Property specific variables
        // Items which should not cause an automatic send
        private bool _SendNotification = true;
        #endregion

        /// <summary>
        /// Sets the label first, then lets SetDefaultValues assign every field through its setter.
        /// No handler can be attached while the constructor runs, so these assignments raise no
        /// PropertyChanged events.
        /// </summary>
        public CTIMP018Output_LineGRAPHICEQ()
        {
            // Gives the label a non-null value from the very start, so the getter never returns
            // the struct's default null. The empty string also passes IsValidRmrLabel.
            _TIMP018Output_LineGRAPHICEQ.RmrLabel = System.String.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so all fields start at their defaults, then
        /// copies every field from the source through SetValues. A null argument throws
        /// NullReferenceException as soon as SetValues reads its first property.
        /// </summary>
        public CTIMP018Output_LineGRAPHICEQ(CTIMP018Output_LineGRAPHICEQ timp018output_linegraphiceq) : this() { SetValues(timp018output_linegraphiceq); }

        ~CTIMP018Output_LineGRAPHICEQ() { }


        #region class properties
        /// <summary>
        /// GRAPHICEQ_ENABLE
        /// </summary>
        public System.Byte TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE
        {
            get { return _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE; }
            // Clamps to 0..2 before validating, so assigning 5 stores 2 instead of being refused.
            // No comparison with the stored value is made, so assigning the current value again
            // still raises PropertyChanged.
            set
            {
                System.Byte checkValue = value;
                if (checkValue > 2)
                    checkValue = 2;
                else if (checkValue < 0)
                    checkValue = 0;

                // The struct is updated and the event raised only when the check passes. A
                // rejected value leaves the old one in place and sends no notification.
                if (IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = checkValue;
                    OnPropertyChanged("TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE");
                }
            }
        }
        /// <summary>
        /// GRAPHICEQ_GAIN_1
        /// </summary>
        public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1
        {
            get { return _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1; }
            // Out-of-range input is clamped rather than refused: 15.5 becomes 12.000M and -20
            // becomes -12.000M, and both then pass the range check and are stored. A listener
            // therefore sees the clamped value, not the one assigned. In-range values such as 3.25
            // are stored unchanged.
            set
            {
                decimal checkValue = value;
                // The clamp constants carry three decimal places, so a clamped gain later prints
                // as "12.000" in config and macro strings. An explicitly assigned 12M is not above
                // 12, keeps its own scale and prints as "12".
                if (checkValue > 12)
                    checkValue = 12.000M;
                else if (checkValue < -12)
                    checkValue = -12.000M;

                if (IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = checkValue;
                    // The string passed here must match the property name exactly, because
                    // listeners tell properties apart by this name.
                    OnPropertyChanged("TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1");
                }
            }
        }
        /// <summary>
        /// GRAPHICEQ_GAIN_2
        /// </summary>
        public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2
        {
            get { return _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2; }
            // Same clamp, validate, store and notify sequence as gain 1. Gain 2 is parameter
            // number 3 of sub-block 6 and the third value in the command payload.
            set
            {
                decimal checkValue = value;
                if (checkValue > 12)
                    checkValue = 12.000M;
                else if (checkValue < -12)
                    checkValue = -12.000M;

                if (IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = checkValue;
                    // If the property is renamed without updating this string, listeners keyed on
                    // the name stop receiving updates for it.
                    OnPropertyChanged("TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2");
                }
            }
        }
        /// <summary>
        /// GRAPHICEQ_GAIN_3
        /// </summary>
        public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3
        {
            get { return _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3; }
            // Gain 3 is parameter number 4, so GetEPAMacroString serves it from case 4. An
            // assignment of 12.5 is clamped and stored as 12.000.
            set
            {
                decimal checkValue = value;
                if (checkValue > 12)
                    checkValue = 12.000M;
                else if (checkValue < -12)
                    checkValue = -12.000M;

                if (IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = checkValue;
                    OnPropertyChanged("TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3");
                }
            }
        }
        /// <summary>
        /// GRAPHICEQ_GAIN_4
        /// </summary>
        public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4
        {
            get { return _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4; }
            // Gain 4 is parameter number 5 and reserves a width of 6 in the payload length sum. An
            // assignment of -13 is stored as -12.000.
            set
            {
                decimal checkValue = value;
                if (checkValue > 12)
                    checkValue = 12.000M;
                else if (checkValue < -12)
                    checkValue = -12.000M;

                if (IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = checkValue;
                    OnPropertyChanged("TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4");
                }
            }
        }
        /// <summary>
        /// GRAPHICEQ_GAIN_5
        /// </summary>
        public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5
        {
            get { return _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5; }
            // Gain 5 is parameter number 6. Note that this number equals the sub-block number 6,
            // but the two play different roles in the strings built below.
            set
            {
                decimal checkValue = value;
                if (checkValue > 12)
                    checkValue = 12.000M;
                else if (checkValue < -12)
                    checkValue = -12.000M;

                if (IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = checkValue;
                    OnPropertyChanged("TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5");
                }
            }
        }
        /// <summary>
        /// GRAPHICEQ_GAIN_6
        /// </summary>
        public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6
        {
            get { return _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6; }
            // Gain 6 is parameter number 7. As with every gain, the clamp bounds here must stay
            // inside the bounds of its IsValid method, or a clamped value would be refused and
            // silently dropped.
            set
            {
                decimal checkValue = value;
                if (checkValue > 12)
                    checkValue = 12.000M;
                else if (checkValue < -12)
                    checkValue = -12.000M;

                if (IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = checkValue;
                    OnPropertyChanged("TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6");
                }
            }
        }
        /// <summary>
        /// GRAPHICEQ_GAIN_7
        /// </summary>
        public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7
        {
            get { return _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7; }
            // Gain 7 is parameter number 8. Fractional values inside the range, such as -4.75, are
            // stored exactly, because decimal keeps them without rounding.
            set
            {
                decimal checkValue = value;
                if (checkValue > 12)
                    checkValue = 12.000M;
                else if (checkValue < -12)
                    checkValue = -12.000M;

                if (IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = checkValue;
                    OnPropertyChanged("TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7");
                }
            }
        }
        /// <summary>
        /// GRAPHICEQ_GAIN_8
        /// </summary>
        public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8
        {
            get { return _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8; }
            // Gain 8 is parameter number 9. SetEPACommandPayload writes the ninth payload value
            // through this setter, so a parsed value beyond the limits is clamped here too.
            set
            {
                decimal checkValue = value;
                if (checkValue > 12)
                    checkValue = 12.000M;
                else if (checkValue < -12)
                    checkValue = -12.000M;

                if (IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = checkValue;
                    OnPropertyChanged("TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8");
                }
            }
        }
        /// <summary>
        /// GRAPHICEQ_GAIN_9
        /// </summary>
        public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9
        {
            get { return _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9; }
            // Gain 9 is parameter number 10 and is emitted as the tenth line of the per-parameter
            // config string.
            set
            {
                decimal checkValue = value;
                if (checkValue > 12)
                    checkValue = 12.000M;
                else if (checkValue < -12)
                    checkValue = -12.000M;

                if (IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = checkValue;
                    OnPropertyChanged("TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9");
                }
            }
        }
        /// <summary>
        /// GRAPHICEQ_GAIN_10
        /// </summary>
        public decimal TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10
        {
            get { return _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10; }
            // Gain 10 is parameter number 11, the highest handled by GetEPAMacroString. It is also
            // the last value written to and read from the command payload.
            set
            {
                decimal checkValue = value;
                if (checkValue > 12)
                    checkValue = 12.000M;
                else if (checkValue < -12)
                    checkValue = -12.000M;

                if (IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = checkValue;
                    OnPropertyChanged("TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10");
                }
            }
        }
        /// <summary>
        /// Defines the ID parameter value for the group entry
        /// </summary>
        public System.UInt32 ID
        {
            get { return _TIMP018Output_LineGRAPHICEQ.ID; }
            set
            {
                // Values above 4294967040 are clamped to that value, so uint.MaxValue (4294967295)
                // is stored as 4294967040. ID goes into the config prefix and the group string,
                // but not into the command payload.
                System.UInt32 checkValue = value;
                if (checkValue > 4294967040)
                    checkValue = 4294967040;
                else if (checkValue < 0)
                    checkValue = 0;

                if (IsValidID(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.ID = checkValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Not clamped. A null value or one longer than 255 characters is refused by
        /// IsValidRmrLabel and silently ignored, so the previous label stays. An empty string is
        /// accepted.
        /// </summary>
        public System.String RmrLabel
        {
            get { return _TIMP018Output_LineGRAPHICEQ.RmrLabel; }
            set
            {
                System.String checkValue = value;

                if (IsValidRmrLabel(checkValue))
                {
                    _TIMP018Output_LineGRAPHICEQ.RmrLabel = checkValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }


        /// <summary>
        /// Each field has three constants. ParameterNumber is its index in the sub-block 6 strings
        /// and in the macro switch. MaxParameterSize is the width used to build, parse and size the
        /// command payload. PropertyID is a fixed identifier for the field. GetEPAMacroString
        /// switches on literal numbers, so changing a ParameterNumber here means changing the
        /// matching case there too.
        /// </summary>
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_ParameterNumber { get { return 1; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize { get { return 3; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_PropertyID { get { return 519; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_ParameterNumber { get { return 2; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize { get { return 6; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_PropertyID { get { return 520; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_ParameterNumber { get { return 3; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize { get { return 6; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_PropertyID { get { return 521; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_ParameterNumber { get { return 4; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize { get { return 6; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_PropertyID { get { return 522; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_ParameterNumber { get { return 5; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize { get { return 6; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_PropertyID { get { return 523; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_ParameterNumber { get { return 6; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize { get { return 6; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_PropertyID { get { return 524; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_ParameterNumber { get { return 7; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize { get { return 6; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_PropertyID { get { return 525; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_ParameterNumber { get { return 8; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize { get { return 6; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_PropertyID { get { return 526; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_ParameterNumber { get { return 9; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize { get { return 6; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_PropertyID { get { return 527; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_ParameterNumber { get { return 10; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize { get { return 6; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_PropertyID { get { return 528; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_ParameterNumber { get { return 11; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize { get { return 6; } }
        public static System.UInt32 TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_PropertyID { get { return 529; } }
        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0. They get no per-parameter line or
        /// macro case, and they add nothing to the payload length.
        /// </summary>
        public static System.UInt32 ID_ParameterNumber { get { return 0; } }
        public static System.UInt32 ID_MaxParameterSize { get { return 0; } }
        public static System.UInt32 ID_PropertyID { get { return 3413; } }
        public static System.UInt32 RmrLabel_ParameterNumber { get { return 0; } }
        public static System.UInt32 RmrLabel_MaxParameterSize { get { return 0; } }
        public static System.UInt32 RmrLabel_PropertyID { get { return 65538; } }
        #endregion

        #region Class level methods
        /// <summary>
        /// Sets each variable to a default value.  Does not call SetValues().
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Every assignment goes through its setter, so after construction this raises one
            // PropertyChanged per field. Being virtual, a derived class can change the defaults.
            // The defaults are enable 0, gains 0.0, ID 0 and an empty label. Because 0.0M has one
            // decimal place, a default gain prints as "0.0".
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = 0;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = 0.0M;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = 0.0M;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = 0.0M;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = 0.0M;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = 0.0M;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = 0.0M;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = 0.0M;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = 0.0M;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = 0.0M;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = 0.0M;
            ID = 0;
            // An empty string has length 0 and passes IsValidRmrLabel, so the label is always
            // reset here.
            RmrLabel = ("");
        }
        /// <summary>
        /// Sets each variable to its corresponding value in object timp018output_linegraphiceq.
        /// </summary>
        public void SetValues(CTIMP018Output_LineGRAPHICEQ timp018output_linegraphiceq)
        {
            // Copies field by field through the setters, so each value is checked again and each
            // field raises its own notification. The source's values were stored by the same
            // setters and already satisfy these checks. Passing this instance as the source sets
            // every field to itself.
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = timp018output_linegraphiceq.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = timp018output_linegraphiceq.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = timp018output_linegraphiceq.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = timp018output_linegraphiceq.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = timp018output_linegraphiceq.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = timp018output_linegraphiceq.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = timp018output_linegraphiceq.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = timp018output_linegraphiceq.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = timp018output_linegraphiceq.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = timp018output_linegraphiceq.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = timp018output_linegraphiceq.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
            ID = timp018output_linegraphiceq.ID;
            RmrLabel = timp018output_linegraphiceq.RmrLabel;
        }
        /// <summary>
        /// Compares each variable in this with each in other and returns true if they are equal.
        /// </summary>
        public override bool Equals(object other)
        {
            // The type test fails for null, so Equals(null) returns false. Decimal equality
            // compares numeric value, so a gain of 12.000 equals one of 12 even though the two
            // print differently. The label is compared by string content with ==.
            return other is CTIMP018Output_LineGRAPHICEQ
                && _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE
                    && _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1
                    && _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2
                    && _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3
                    && _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4
                    && _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5
                    && _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6
                    && _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7
                    && _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8
                    && _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9
                    && _TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10
                    && _TIMP018Output_LineGRAPHICEQ.ID == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.ID
                    && _TIMP018Output_LineGRAPHICEQ.RmrLabel == ((CTIMP018Output_LineGRAPHICEQ)other)._TIMP018Output_LineGRAPHICEQ.RmrLabel;
        }
        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // Instances that are Equal share their ID and so their hash. Instances with the same
            // ID but different gains are unequal and share a hash code.
            return ID.GetHashCode();
        }
        /// <summary>
        /// Checks the variables in this for validity.
        /// </summary>
        public virtual bool IsValid()
        {
            // Runs each field's check on the stored value directly. The setters store only values
            // that pass these same checks, and the constructor gives the label an empty string, so
            // values written through this class's members satisfy every condition here.
            return IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(_TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE) == true
                    && IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(_TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1) == true
                    && IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(_TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2) == true
                    && IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(_TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3) == true
                    && IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(_TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4) == true
                    && IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(_TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5) == true
                    && IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(_TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6) == true
                    && IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(_TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7) == true
                    && IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(_TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8) == true
                    && IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(_TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9) == true
                    && IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(_TIMP018Output_LineGRAPHICEQ.TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10) == true
                    && IsValidID(_TIMP018Output_LineGRAPHICEQ.ID) == true
                    && IsValidRmrLabel(_TIMP018Output_LineGRAPHICEQ.RmrLabel) == true;
        }
        /// <summary>
        /// Gets the configuration string that configures all properties of the Line GRAPHICEQ EPA Output
        /// </summary>
        /// <param name="configString">The resultant string</param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the prefix from sub-block 6 and the ID; ID 7 gives "6,7,". The overload then
            // puts this prefix at the start of every line it adds.
            string configBeginning = string.Format("{0},{1},", (UInt16)6, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }
        /// <summary>
        /// Gets the individual configuration strings(s) for all items in the object
        /// </summary>
        /// <param name="configBeginning">The prefix of each line</param>
        /// <param name="configString">The resultant string</param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line is the prefix, sub-block 6, the parameter number and the value, ended by
            // CRLF. With prefix "6,7,", enable 1 and gain 1 of -3.5, the first two lines are
            // "6,7,6,1,1" and "6,7,6,2,-3.5". The text is appended, so anything the caller already
            // had is kept. ID and label get no line of their own.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_ParameterNumber, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE);
            // InvariantCulture always writes the decimal point as ".". Otherwise -3.5 could come
            // out as "-3,5", which would add an extra comma-separated field to the line.
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_ParameterNumber, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_ParameterNumber, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_ParameterNumber, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_ParameterNumber, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_ParameterNumber, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_ParameterNumber, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_ParameterNumber, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_ParameterNumber, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_ParameterNumber, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_ParameterNumber, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10);
        }
        /// <summary>
        /// Gets the group configuration string that configures the group container of the Line GRAPHICEQ EPA Output
        /// </summary>
        /// <param name="configString">The resultant string</param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites rather than appends. ID 7 gives "6,7", with no trailing comma and no line
            // ending, unlike the per-parameter lines.
            configString = string.Format("{0},{1}", (UInt16)6, ID);
        }
        /// <summary>
        /// Gets the timp macro string that represents a timp parameter block containing the specified parameter
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // Cleared first, so a request for another sub-block or an unknown parameter returns an
            // empty string rather than whatever the caller passed in.
            macrostring = string.Empty;

            // Only sub-block 6 is handled. Any other number leaves the string empty.
            if (subBlockNumber == (UInt32)6)
            {
                // The cases follow the ParameterNumber constants: 1 is enable, and 2 through 11
                // are gains 1 through 10. With prefix "P", parameter 4 and gain 3 set to 1.5, the
                // result is "P,1.5". Parameter 0 (ID or label) and 12 fall to default and stay
                // empty.
                switch (parameterNumber)
                {
                    case (1):
                        macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE.ToString());
                        break;
                    case (2):
                        // Decimal formatting keeps the stored scale, so a clamped gain gives
                        // "P,12.000" and a default gain gives "P,0.0". The invariant culture keeps
                        // "." as the separator.
                        macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1.ToString(CultureInfo.InvariantCulture));
                        break;
                    case (3):
                        macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2.ToString(CultureInfo.InvariantCulture));
                        break;
                    case (4):
                        macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3.ToString(CultureInfo.InvariantCulture));
                        break;
                    case (5):
                        macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4.ToString(CultureInfo.InvariantCulture));
                        break;
                    case (6):
                        macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5.ToString(CultureInfo.InvariantCulture));
                        break;
                    case (7):
                        macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6.ToString(CultureInfo.InvariantCulture));
                        break;
                    case (8):
                        macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7.ToString(CultureInfo.InvariantCulture));
                        break;
                    case (9):
                        macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8.ToString(CultureInfo.InvariantCulture));
                        break;
                    case (10):
                        macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9.ToString(CultureInfo.InvariantCulture));
                        break;
                    case (11):
                        macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10.ToString(CultureInfo.InvariantCulture));
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Get the port command interface length
        /// </summary>
        /// <param name="payloadLength"></param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // The sum is 3 for enable, plus 6 for each of the ten gains, plus 0 for ID: 3 + 60 + 0
            // = 63, returned as "63". Keep this sum in step with the fields GetEPACommandPayload
            // writes.
            UInt32 length = TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize
                + TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize
                + TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize
                + TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize
                + TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize
                + TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize
                + TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize
                + TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize
                + TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize
                + TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize
                + TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize
                + ID_MaxParameterSize;

            // Replaces the caller's string instead of appending to it.
            payloadLength = string.Format("{0}", length);
        }
        /// <summary>
        /// Get the Port Command that can be sent to operate the port
        /// </summary>
        /// <param name="payload">the command payload</param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends in a fixed order, enable first and then gains 1 to 10; ID and label are not
            // written. Each call receives the value, its MaxParameterSize and the length of its
            // text form. These widths are the ones SetEPACommandPayload reads back, and they add
            // up to the 63 that GetEPAPayloadLength reports.
            payload += C1Packet.ConvertNumberToString(TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE.ToString().Length);
            // The text length depends on the stored scale: 12.000M gives 6, 12M gives 2 and 0.0M
            // gives 3. The same numeric gain can therefore pass different lengths here.
            payload += C1Packet.ConvertNumberToString(TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10.ToString().Length);
        }
        /// <summary>
        /// Sets each variable to its corresponding value in the command payload.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // One offset starts at 0 and is passed by reference to every read. The reads run in
            // the order GetEPACommandPayload writes, with the same widths, so reordering either
            // method alone would put values into the wrong fields. ID and label are not read and
            // keep their current values.
            int offset = 0;
            // Convert.ToByte throws OverflowException if the parsed number is outside 0..255.
            // Values from 3 to 255 pass that conversion and the setter then clamps them to 2.
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize));
            // Parsed gains go through the setter like any other assignment. A parsed 20 is stored
            // as 12.000 rather than refused, and PropertyChanged fires for each field read.
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize);
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize);
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize);
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize);
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize);
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize);
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize);
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize);
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize);
            TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize);
        }
        #endregion

        #region IsValid Methods
        /// <summary>
        /// Checks to see if timp018output_linegraphiceq_graphiceq_enable is valid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(System.Byte timp018output_linegraphiceq_graphiceq_enable)
        {
            // Accepts 0, 1 and 2; 3 or more returns false. Through the setter a 7 never reaches
            // this check, because it has already been clamped to 2.
            bool isValid = true;

            // Check to see if the value is valid
            if (timp018output_linegraphiceq_graphiceq_enable < 0 || timp018output_linegraphiceq_graphiceq_enable > 2)
                isValid = false;
            // Check to see if the increment value is valid
            else if ((timp018output_linegraphiceq_graphiceq_enable % 1) != 0 && timp018output_linegraphiceq_graphiceq_enable != 2)
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Checks to see if timp018output_linegraphiceq_graphiceq_gain_1 is valid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(decimal timp018output_linegraphiceq_graphiceq_gain_1)
        {
            // Both range bounds are inclusive, so -12.000 and 12.000 pass and 12.001 fails.
            // Fractional values inside the range, such as 0.5, are accepted.
            bool isValid = true;

            // Check to see if the value is valid
            if (timp018output_linegraphiceq_graphiceq_gain_1 < -12 || timp018output_linegraphiceq_graphiceq_gain_1 > 12)
                isValid = false;
            // Check to see if the increment value is valid
            else if (((Int16)(timp018output_linegraphiceq_graphiceq_gain_1) - (-12)) % 1 != 0 && ((decimal)((Int16)(timp018output_linegraphiceq_graphiceq_gain_1))) != 12)
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Checks to see if timp018output_linegraphiceq_graphiceq_gain_2 is valid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(decimal timp018output_linegraphiceq_graphiceq_gain_2)
        {
            // Uses the same inclusive -12 to 12 bounds as gain 1. These bounds must keep matching
            // the clamp constants in the GAIN_2 setter.
            bool isValid = true;

            // Check to see if the value is valid
            if (timp018output_linegraphiceq_graphiceq_gain_2 < -12 || timp018output_linegraphiceq_graphiceq_gain_2 > 12)
                isValid = false;
            // Check to see if the increment value is valid
            else if (((Int16)(timp018output_linegraphiceq_graphiceq_gain_2) - (-12)) % 1 != 0 && ((decimal)((Int16)(timp018output_linegraphiceq_graphiceq_gain_2))) != 12)
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Checks to see if timp018output_linegraphiceq_graphiceq_gain_3 is valid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(decimal timp018output_linegraphiceq_graphiceq_gain_3)
        {
            // Gain 3 check: -12 passes, -12.5 fails. IsValid calls this on the stored value.
            bool isValid = true;

            // Check to see if the value is valid
            if (timp018output_linegraphiceq_graphiceq_gain_3 < -12 || timp018output_linegraphiceq_graphiceq_gain_3 > 12)
                isValid = false;
            // Check to see if the increment value is valid
            else if (((Int16)(timp018output_linegraphiceq_graphiceq_gain_3) - (-12)) % 1 != 0 && ((decimal)((Int16)(timp018output_linegraphiceq_graphiceq_gain_3))) != 12)
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Checks to see if timp018output_linegraphiceq_graphiceq_gain_4 is valid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(decimal timp018output_linegraphiceq_graphiceq_gain_4)
        {
            // Gain 4 check, with the same inclusive limits. A value refused here is never written
            // by the setter.
            bool isValid = true;

            // Check to see if the value is valid
            if (timp018output_linegraphiceq_graphiceq_gain_4 < -12 || timp018output_linegraphiceq_graphiceq_gain_4 > 12)
                isValid = false;
            // Check to see if the increment value is valid
            else if (((Int16)(timp018output_linegraphiceq_graphiceq_gain_4) - (-12)) % 1 != 0 && ((decimal)((Int16)(timp018output_linegraphiceq_graphiceq_gain_4))) != 12)
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Checks to see if timp018output_linegraphiceq_graphiceq_gain_5 is valid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(decimal timp018output_linegraphiceq_graphiceq_gain_5)
        {
            // Gain 5 check. Values exactly on either bound are accepted.
            bool isValid = true;

            // Check to see if the value is valid
            if (timp018output_linegraphiceq_graphiceq_gain_5 < -12 || timp018output_linegraphiceq_graphiceq_gain_5 > 12)
                isValid = false;
            // Check to see if the increment value is valid
            else if (((Int16)(timp018output_linegraphiceq_graphiceq_gain_5) - (-12)) % 1 != 0 && ((decimal)((Int16)(timp018output_linegraphiceq_graphiceq_gain_5))) != 12)
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Checks to see if timp018output_linegraphiceq_graphiceq_gain_6 is valid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(decimal timp018output_linegraphiceq_graphiceq_gain_6)
        {
            // Gain 6 check. 11.999 passes and 12.0001 fails.
            bool isValid = true;

            // Check to see if the value is valid
            if (timp018output_linegraphiceq_graphiceq_gain_6 < -12 || timp018output_linegraphiceq_graphiceq_gain_6 > 12)
                isValid = false;
            // Check to see if the increment value is valid
            else if (((Int16)(timp018output_linegraphiceq_graphiceq_gain_6) - (-12)) % 1 != 0 && ((decimal)((Int16)(timp018output_linegraphiceq_graphiceq_gain_6))) != 12)
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Checks to see if timp018output_linegraphiceq_graphiceq_gain_7 is valid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(decimal timp018output_linegraphiceq_graphiceq_gain_7)
        {
            // Gain 7 check, with the same inclusive -12 to 12 limits as the other gains.
            bool isValid = true;

            // Check to see if the value is valid
            if (timp018output_linegraphiceq_graphiceq_gain_7 < -12 || timp018output_linegraphiceq_graphiceq_gain_7 > 12)
                isValid = false;
            // Check to see if the increment value is valid
            else if (((Int16)(timp018output_linegraphiceq_graphiceq_gain_7) - (-12)) % 1 != 0 && ((decimal)((Int16)(timp018output_linegraphiceq_graphiceq_gain_7))) != 12)
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Checks to see if timp018output_linegraphiceq_graphiceq_gain_8 is valid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(decimal timp018output_linegraphiceq_graphiceq_gain_8)
        {
            // Gain 8 check. It also guards values parsed from a payload, after the setter's clamp.
            bool isValid = true;

            // Check to see if the value is valid
            if (timp018output_linegraphiceq_graphiceq_gain_8 < -12 || timp018output_linegraphiceq_graphiceq_gain_8 > 12)
                isValid = false;
            // Check to see if the increment value is valid
            else if (((Int16)(timp018output_linegraphiceq_graphiceq_gain_8) - (-12)) % 1 != 0 && ((decimal)((Int16)(timp018output_linegraphiceq_graphiceq_gain_8))) != 12)
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Checks to see if timp018output_linegraphiceq_graphiceq_gain_9 is valid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(decimal timp018output_linegraphiceq_graphiceq_gain_9)
        {
            // Gain 9 check. The bounds are written as integer literals, which compare exactly
            // against decimals.
            bool isValid = true;

            // Check to see if the value is valid
            if (timp018output_linegraphiceq_graphiceq_gain_9 < -12 || timp018output_linegraphiceq_graphiceq_gain_9 > 12)
                isValid = false;
            // Check to see if the increment value is valid
            else if (((Int16)(timp018output_linegraphiceq_graphiceq_gain_9) - (-12)) % 1 != 0 && ((decimal)((Int16)(timp018output_linegraphiceq_graphiceq_gain_9))) != 12)
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Checks to see if timp018output_linegraphiceq_graphiceq_gain_10 is valid.
        /// </summary>
        protected bool IsValidTIMP018Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(decimal timp018output_linegraphiceq_graphiceq_gain_10)
        {
            // Gain 10 check, the last of the ten gain validators. IsValid calls it last among the
            // gains.
            bool isValid = true;

            // Check to see if the value is valid
            if (timp018output_linegraphiceq_graphiceq_gain_10 < -12 || timp018output_linegraphiceq_graphiceq_gain_10 > 12)
                isValid = false;
            // Check to see if the increment value is valid
            else if (((Int16)(timp018output_linegraphiceq_graphiceq_gain_10) - (-12)) % 1 != 0 && ((decimal)((Int16)(timp018output_linegraphiceq_graphiceq_gain_10))) != 12)
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Checks to see if id is valid.
        /// </summary>
        protected bool IsValidID(System.UInt32 id)
        {
            // Accepts IDs from 0 to 4294967040 inclusive. The setter clamps anything larger to
            // that top value before calling this check.
            bool isValid = true;

            // Check to see if the value is valid
            if (id < 0 || id > 4294967040)
                isValid = false;
            // Check to see if the increment value is valid
            else if ((id % 1) != 0 && id != 4294967040)
                isValid = false;

            return isValid;
        }
        protected bool IsValidRmrLabel(System.String rmrlabel)
        {
            // The null test comes first, so Length is never read on a null reference. Lengths from
            // 0 to 255 pass; a 256-character label fails.
            bool isValid = true;

            // Check to see if the value is valid
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
                isValid = false;

            return isValid;
        }

        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Virtual, so a derived class can override how handlers are added and removed. Handlers
        /// receive the property name as a string.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Raises the event only when a handler is attached and _SendNotification is true. This
            // class assigns that flag only at its declaration.
            if ((PropertyChanged != null) && (_SendNotification))
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
