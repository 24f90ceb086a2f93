/*
 * Holds one set of line-output graphic EQ settings: an enable byte, ten band gains, an ID and a
 * label, all kept in one packed private struct and exposed through properties that raise
 * PropertyChanged. Apart from the constructor's first label write, values are written through the
 * property setters, which clamp the value into range, check it with the matching IsValid method
 * and, when it is accepted, store it and notify. The constructors, SetValues, SetDefaultValues and
 * SetEPACommandPayload all reuse that setter path. Static per-parameter numbers, sizes and IDs
 * drive the EPA text builders, which produce sub-block 6 config lines, macro strings, a payload
 * length and a payload of fixed-width fields. The order of parameters 1 to 11 must match between
 * GetEPACommandPayload and SetEPACommandPayload, because the reader walks the payload with a
 * single moving offset.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Linq;

namespace ZenteZo
{
    /// <summary>
    /// Equality covers all thirteen stored fields while the hash uses ID alone; objects that are
    /// equal share an ID, so the two stay consistent.
    /// </summary>
    public class CTIMP017Output_LineGRAPHICEQ : INotifyPropertyChanged
    {
        #region struct_def
        /// <summary>
        /// Sequential layout with Pack = 1 fixes the marshalled field order to the declaration
        /// order with no padding, and CharSet.Auto lets the platform choose the string encoding for
        /// RmrLabel.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP017Output_LineGRAPHICEQ
        {
            /// <summary>
            /// Raw storage behind the ENABLE property; Equals and the getters read these fields
            /// directly, without going through any setter logic.
            /// </summary>
            public byte TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
            /// <summary>
            /// First of ten band gains, each held between -12 and 12 by its setter; decimals keep
            /// their scale, so 0.0 and 12.000 print differently.
            /// </summary>
            public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
            public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
            public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
            public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
            public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
            public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
            public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
            public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
            public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
            public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
            /// <summary>
            /// Used in the EPA config prefixes and as the whole hash code; its setter caps it at
            /// 4294967040.
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// In a default struct this field is null; the constructor writes an empty string here
            /// directly before any setter runs.
            /// </summary>
            public string RmrLabel;
        }
        #endregion //struct_def

        #region constructors
        /// <summary>
        /// Writes the empty label straight into the struct, bypassing the setter, and then loads
        /// every default through the setters, so each property raises PropertyChanged once during
        /// construction.
        /// </summary>
        public CTIMP017Output_LineGRAPHICEQ()
            : base()
        {
            _TIMP017Output_LineGRAPHICEQ.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so when a derived class overrides it, the override runs
            // here before the derived constructor's own body has run.
            this.SetDefaultValues();
        }
        /// <summary>
        /// Runs the default constructor first and then copies each property from the source through
        /// the setters; a null source throws NullReferenceException inside SetValues, after the
        /// defaults are already in place.
        /// </summary>
        public CTIMP017Output_LineGRAPHICEQ(CTIMP017Output_LineGRAPHICEQ timp017output_linegraphiceq)
            : this()
        {
            this.SetValues(timp017output_linegraphiceq);
        }
        ~CTIMP017Output_LineGRAPHICEQ()
        {
        }
        #endregion // constructors

        #region properties
        /// <summary>
        /// Getter returns the stored byte; the setter below is the only route the class methods use
        /// to change it.
        /// </summary>
        public byte TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
            }
            set
            {
                // Values above 2 are clamped to 2, so assigning 5 stores 2; the validator, which
                // accepts 0 to 2, decides afterwards.
                Byte val = value;
                if (val > 2)
                {
                    val = 2;
                }
                else if (val < 0)
                {
                    val = 0;
                }

                // After clamping, any byte passes this check, so every assignment stores the value
                // and notifies, even when the value is unchanged.
                if (IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = val;

                    OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE");
                }
            }
        }
        /// <summary>
        /// The setter clamps to the range -12 to 12 before validating: 15 becomes 12.000, -20
        /// becomes -12.000, and in-range values such as -4.5 are kept exactly as given.
        /// </summary>
        public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
            }
            set
            {
                Decimal val = value;
                if (val > 12)
                {
                    val = 12.000m;
                }
                else if (val < -12)
                {
                    val = -12.000m;
                }

                // Clamped values always pass this check, so each assignment stores the gain and
                // raises PropertyChanged. The name string must stay equal to the property name,
                // because listeners receive it as PropertyName.
                if (IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = val;

                    OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1");
                }
            }
        }
        /// <summary>
        /// Same clamp to -12..12 and the same notify path as GAIN_1, stored in the struct's GAIN_2
        /// field.
        /// </summary>
        public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
            }
            set
            {
                Decimal val = value;
                if (val > 12)
                {
                    val = 12.000m;
                }
                else if (val < -12)
                {
                    val = -12.000m;
                }

                if (IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = val;

                    OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2");
                }
            }
        }
        /// <summary>
        /// Same clamp and notify rules as GAIN_1, writing the GAIN_3 field.
        /// </summary>
        public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
            }
            set
            {
                Decimal val = value;
                if (val > 12)
                {
                    val = 12.000m;
                }
                else if (val < -12)
                {
                    val = -12.000m;
                }

                if (IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = val;

                    OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3");
                }
            }
        }
        /// <summary>
        /// Same clamp and notify rules as GAIN_1, writing the GAIN_4 field.
        /// </summary>
        public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
            }
            set
            {
                Decimal val = value;
                if (val > 12)
                {
                    val = 12.000m;
                }
                else if (val < -12)
                {
                    val = -12.000m;
                }

                if (IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = val;

                    OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4");
                }
            }
        }
        /// <summary>
        /// Same clamp and notify rules as GAIN_1, writing the GAIN_5 field.
        /// </summary>
        public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
            }
            set
            {
                Decimal val = value;
                if (val > 12)
                {
                    val = 12.000m;
                }
                else if (val < -12)
                {
                    val = -12.000m;
                }

                if (IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = val;

                    OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5");
                }
            }
        }
        /// <summary>
        /// Same clamp and notify rules as GAIN_1, writing the GAIN_6 field.
        /// </summary>
        public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
            }
            set
            {
                Decimal val = value;
                if (val > 12)
                {
                    val = 12.000m;
                }
                else if (val < -12)
                {
                    val = -12.000m;
                }

                if (IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = val;

                    OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6");
                }
            }
        }
        /// <summary>
        /// Same clamp and notify rules as GAIN_1, writing the GAIN_7 field.
        /// </summary>
        public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
            }
            set
            {
                Decimal val = value;
                if (val > 12)
                {
                    val = 12.000m;
                }
                else if (val < -12)
                {
                    val = -12.000m;
                }

                if (IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = val;

                    OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7");
                }
            }
        }
        /// <summary>
        /// Same clamp and notify rules as GAIN_1, writing the GAIN_8 field.
        /// </summary>
        public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
            }
            set
            {
                Decimal val = value;
                if (val > 12)
                {
                    val = 12.000m;
                }
                else if (val < -12)
                {
                    val = -12.000m;
                }

                if (IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = val;

                    OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8");
                }
            }
        }
        /// <summary>
        /// Same clamp and notify rules as GAIN_1, writing the GAIN_9 field.
        /// </summary>
        public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
            }
            set
            {
                Decimal val = value;
                if (val > 12)
                {
                    val = 12.000m;
                }
                else if (val < -12)
                {
                    val = -12.000m;
                }

                if (IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = val;

                    OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9");
                }
            }
        }
        /// <summary>
        /// Same clamp and notify rules as GAIN_1, writing the GAIN_10 field, the last band.
        /// </summary>
        public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
            }
            set
            {
                Decimal val = value;
                if (val > 12)
                {
                    val = 12.000m;
                }
                else if (val < -12)
                {
                    val = -12.000m;
                }

                if (IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = val;

                    OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10");
                }
            }
        }

        /// <summary>
        /// Values above 4294967040 are clamped down to it, so assigning UInt32.MaxValue stores
        /// 4294967040.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.ID;
            }
            set
            {
                UInt32 val = value;
                if (val > 4294967040u)
                {
                    val = 4294967040u;
                }
                else if (val < 0)
                {
                    val = 0;
                }

                // After clamping, IsValidID accepts the value, so every assignment stores the ID
                // and notifies. Changing ID also changes the hash code.
                if (IsValidID(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.ID = val;

                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// No clamping here: a null label or one longer than 255 characters is dropped silently,
        /// keeping the old label and raising no PropertyChanged, while an empty string is accepted.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP017Output_LineGRAPHICEQ.RmrLabel;
            }
            set
            {
                string val = value;
                if (IsValidRmrLabel(val))
                {
                    _TIMP017Output_LineGRAPHICEQ.RmrLabel = val;

                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #region Subscribe/Publish Property Member Definitions
        /// <summary>
        /// Parameter number 1 is ENABLE's position in sub-block 6; the config lines, the macro
        /// switch and the payload order all place ENABLE first.
        /// </summary>
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_ParameterNumber
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Three characters are reserved for ENABLE in the command payload, and it adds 3 to the
        /// payload length.
        /// </summary>
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        /// <summary>
        /// Property IDs run 459 for ENABLE, then 460 to 469 for GAIN_1 to GAIN_10, each one above
        /// the previous.
        /// </summary>
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_PropertyID
        {
            get
            {
                return 459;
            }
        }
        /// <summary>
        /// Gains take parameter numbers 2 to 11, so GAIN_n is number n + 1; the macro switch
        /// repeats this mapping with literal cases, so changing a number here means changing the
        /// matching case too.
        /// </summary>
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// Six characters per gain in the payload; the ten gains make up 60 of the 63 characters
        /// that GetEPAPayloadLength reports.
        /// </summary>
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_PropertyID
        {
            get
            {
                return 460;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_ParameterNumber
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_PropertyID
        {
            get
            {
                return 461;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_ParameterNumber
        {
            get
            {
                return 4;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_PropertyID
        {
            get
            {
                return 462;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_ParameterNumber
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_PropertyID
        {
            get
            {
                return 463;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_ParameterNumber
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_PropertyID
        {
            get
            {
                return 464;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_ParameterNumber
        {
            get
            {
                return 7;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_PropertyID
        {
            get
            {
                return 465;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_ParameterNumber
        {
            get
            {
                return 8;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_PropertyID
        {
            get
            {
                return 466;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_ParameterNumber
        {
            get
            {
                return 9;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_PropertyID
        {
            get
            {
                return 467;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_ParameterNumber
        {
            get
            {
                return 10;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_PropertyID
        {
            get
            {
                return 468;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_ParameterNumber
        {
            get
            {
                return 11;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_PropertyID
        {
            get
            {
                return 469;
            }
        }

        /// <summary>
        /// ID has parameter number 0 and width 0; it travels only in the config prefixes and adds
        /// nothing to the payload length.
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
        /// <summary>
        /// Like ID, the label has number 0 and size 0; it appears in none of the EPA strings built
        /// here.
        /// </summary>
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
        #endregion //Subscribe/Publish Property Member Definitions

        #endregion // properties

        #region methods


        /// <summary>
        /// Resets through the setters, so each of the thirteen properties raises PropertyChanged
        /// once and every default passes the same clamping as any other assignment.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = 0;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = 0.0m;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = 0.0m;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = 0.0m;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = 0.0m;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = 0.0m;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = 0.0m;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = 0.0m;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = 0.0m;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = 0.0m;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = 0.0m;
            this.ID = 0;
            // An empty label rather than null, since the label setter would ignore null and keep
            // the previous value.
            this.RmrLabel = "";

        }

        /// <summary>
        /// Copies property by property through the setters, so values are clamped again and each
        /// property notifies; the unknown XML node and attribute lists are not copied. A null
        /// argument throws on the first read.
        /// </summary>
        public void SetValues(CTIMP017Output_LineGRAPHICEQ timp017output_linegraphiceq)
        {
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
            this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
            this.ID = timp017output_linegraphiceq.ID;
            this.RmrLabel = timp017output_linegraphiceq.RmrLabel;
        }

        /// <summary>
        /// Compares the raw struct fields of both objects. Null or another type gives false through
        /// the is test, and a derived instance can compare equal. Decimal == ignores scale, so
        /// gains 12 and 12.000 match, and labels compare by string content.
        /// </summary>
        public override bool Equals(Object other)
        {
            return (other is CTIMP017Output_LineGRAPHICEQ &&
                this._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE &&
                this._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 &&
                this._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 &&
                this._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 &&
                this._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 &&
                this._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 &&
                this._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 &&
                this._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 &&
                this._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 &&
                this._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 &&
                this._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 &&
                this._TIMP017Output_LineGRAPHICEQ.ID == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.ID &&
                this._TIMP017Output_LineGRAPHICEQ.RmrLabel == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.RmrLabel
                ); 
        }

        /// <summary>
        /// Hash from ID alone: objects equal under Equals share an ID and so hash alike, but
        /// changing ID while the object sits in a hashed collection changes its hash there.
        /// </summary>
        public override int GetHashCode()
        {
            return (ID.GetHashCode());
        }

        /// <summary>
        /// Runs each field's validator over the stored values and stops at the first one that
        /// returns false.
        /// </summary>
        public virtual bool IsValid()
        {
            return (
                this.IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE) &&
                this.IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1) &&
                this.IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2) &&
                this.IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3) &&
                this.IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4) &&
                this.IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5) &&
                this.IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6) &&
                this.IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7) &&
                this.IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8) &&
                this.IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9) &&
                this.IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10) &&
                this.IsValidID(_TIMP017Output_LineGRAPHICEQ.ID) && 
                this.IsValidRmrLabel(_TIMP017Output_LineGRAPHICEQ.RmrLabel)); 
        }

        #region EPAFunctions

        /// <summary>
        /// Builds the prefix from sub-block 6 and the ID, each followed by a comma, for example
        /// "6,3," for ID 3, and passes it to the overload, which appends to configString rather
        /// than replacing it.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning;

            configBeginning = String.Format("{0},{1},", (ushort)6,
                this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// When configString is null, += treats it as empty, so the result then holds just the
        /// eleven lines built here.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line is the prefix, sub-block 6, the parameter number and the value, ending in
            // CRLF. Example: ID 3 with GAIN_1 -4.5 gives "6,3,6,2,-4.5\r\n". Decimal values are
            // formatted with the invariant culture, so the text always has a decimal point.
            // Only ENABLE and the ten gains produce lines.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)6,
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_ParameterNumber, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE);
            // Gain lines keep the decimal's scale: a gain clamped to 12 prints as 12.000, while a
            // default gain prints as 0.0.
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6,
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_ParameterNumber, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6,
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_ParameterNumber, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6,
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_ParameterNumber, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6,
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_ParameterNumber, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6,
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_ParameterNumber, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6,
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_ParameterNumber, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6,
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_ParameterNumber, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6,
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_ParameterNumber, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6,
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_ParameterNumber, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6,
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_ParameterNumber, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10);
        }

        /// <summary>
        /// Overwrites configString with sub-block 6 and the ID, with no trailing comma, so ID 3
        /// gives "6,3"; unlike GetEPAConfigString, it does not append.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", (ushort)6,
                this.ID);
        }

        /// <summary>
        /// Starts from an empty result, so a sub-block other than 6, or a parameter number outside
        /// 1 to 11, returns an empty string. With prefix "P", parameter 2 and GAIN_1 at -4.5, the
        /// result is "P,-4.5".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber,
            ref string macrostring)
        {

            macrostring = string.Empty;

            if (subBlockNumber == 6u)
            {

                // Case 1 reads ENABLE and case n + 1 reads GAIN_n, matching the static
                // ParameterNumber values; numbers 0 and 12 or higher fall through with no case.
                switch (parameterNumber)
                {

                    case 1:
                        {
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE);
                            break;
                        }
                    case 2:
                        {
                            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1);
                            break;
                        }
                    case 3:
                        {
                            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2);
                            break;
                        }
                    case 4:
                        {
                            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3);
                            break;
                        }
                    case 5:
                        {
                            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4);
                            break;
                        }
                    case 6:
                        {
                            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5);
                            break;
                        }
                    case 7:
                        {
                            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6);
                            break;
                        }
                    case 8:
                        {
                            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7);
                            break;
                        }
                    case 9:
                        {
                            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8);
                            break;
                        }
                    case 10:
                        {
                            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9);
                            break;
                        }
                    case 11:
                        {
                            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10);
                            break;
                        }
                }//switch
            }//if
         }

        /// <summary>
        /// Sums the MaxParameterSize values: 3 for ENABLE, 6 for each of the ten gains and 0 for
        /// ID, giving 63, which is returned as the text "63". The label's size is not part of the
        /// sum.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize +
                TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize +
                TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize +
                TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize +
                TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize +
                TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize +
                TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize +
                TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize +
                TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize +
                TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize +
                TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize +
                ID_MaxParameterSize;
            payloadLength = String.Format("{0}", length);
        }

        /// <summary>
        /// Appends ENABLE and then GAIN_1 to GAIN_10 in parameter-number order. Each call to
        /// C1Packet.ConvertNumberToString gets the value, its MaxParameterSize and the length of
        /// the value's ToString text. ID and RmrLabel are left out. This order is what
        /// SetEPACommandPayload reads back.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10.ToString().Length);
        }

        /// <summary>
        /// Reads the fields back in the same order GetEPACommandPayload wrote them. Each
        /// ConvertStringToNumber call moves the startOfPayload offset forward by ref, so reordering
        /// any line shifts every later field. Values land through the setters, so gains are clamped
        /// to -12..12 and each property notifies.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Reading starts at the first character; the payload carries no ID or label, so those
            // keep their current values.
            Int32 startOfPayload = 0;

            // ENABLE passes through Convert.ToByte before its setter, which then caps it at 2.
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startOfPayload, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize));
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = C1Packet.ConvertStringToNumber(payload, ref startOfPayload, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize);
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = C1Packet.ConvertStringToNumber(payload, ref startOfPayload, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize);
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = C1Packet.ConvertStringToNumber(payload, ref startOfPayload, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize);
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = C1Packet.ConvertStringToNumber(payload, ref startOfPayload, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize);
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = C1Packet.ConvertStringToNumber(payload, ref startOfPayload, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize);
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = C1Packet.ConvertStringToNumber(payload, ref startOfPayload, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize);
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = C1Packet.ConvertStringToNumber(payload, ref startOfPayload, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize);
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = C1Packet.ConvertStringToNumber(payload, ref startOfPayload, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize);
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = C1Packet.ConvertStringToNumber(payload, ref startOfPayload, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize);
            TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = C1Packet.ConvertStringToNumber(payload, ref startOfPayload, TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize);
        }
        #endregion //EPAFunctions

        #region BooleanValidations
        /// <summary>
        /// The range check decides: 0, 1 and 2 pass, and 3 or more fails. The setter clamps before
        /// calling this, and IsValid calls it on the stored value.
        /// </summary>
        protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(byte timp017output_linegraphiceq_graphiceq_enable)
        {
            bool returnValue = true;
            if ((timp017output_linegraphiceq_graphiceq_enable < 0) || (timp017output_linegraphiceq_graphiceq_enable > 2))
            {
                returnValue = false;
            }
            else if ((timp017output_linegraphiceq_graphiceq_enable % 1 != 0) && (timp017output_linegraphiceq_graphiceq_enable != 2))
            {
                returnValue = false;
            }
            return (returnValue); 
        }
        /// <summary>
        /// Values from -12 to 12 inclusive pass, fractions included. For -4.5 the cast to int gives
        /// -4, and -4 + 12 = 8 leaves no remainder by 1. Outside the range, for example 12.5, it
        /// returns false.
        /// </summary>
        protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(decimal timp017output_linegraphiceq_graphiceq_gain_1)
        {
            bool returnValue = true;
            if ((timp017output_linegraphiceq_graphiceq_gain_1 < -12) || (timp017output_linegraphiceq_graphiceq_gain_1 > 12))
            {
                returnValue = false;
            }
            else if (((int)timp017output_linegraphiceq_graphiceq_gain_1 - (-12)) % 1 != 0 && timp017output_linegraphiceq_graphiceq_gain_1 != 12)
            {
                returnValue = false;
            }
            return (returnValue); 
        }
        /// <summary>
        /// Same -12 to 12 rule as the GAIN_1 check, used by the GAIN_2 setter and by IsValid.
        /// </summary>
        protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(decimal timp017output_linegraphiceq_graphiceq_gain_2)
        {
            bool returnValue = true;
            if ((timp017output_linegraphiceq_graphiceq_gain_2 < -12) || (timp017output_linegraphiceq_graphiceq_gain_2 > 12))
            {
                returnValue = false;
            }
            else if (((int)timp017output_linegraphiceq_graphiceq_gain_2 - (-12)) % 1 != 0 && timp017output_linegraphiceq_graphiceq_gain_2 != 12)
            {
                returnValue = false;
            }
            return (returnValue); 
        }
        /// <summary>
        /// Same -12 to 12 rule, applied to GAIN_3.
        /// </summary>
        protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(decimal timp017output_linegraphiceq_graphiceq_gain_3)
        {
            bool returnValue = true;
            if ((timp017output_linegraphiceq_graphiceq_gain_3 < -12) || (timp017output_linegraphiceq_graphiceq_gain_3 > 12))
            {
                returnValue = false;
            }
            else if (((int)timp017output_linegraphiceq_graphiceq_gain_3 - (-12)) % 1 != 0 && timp017output_linegraphiceq_graphiceq_gain_3 != 12)
            {
                returnValue = false;
            }
            return (returnValue); 
        }
        /// <summary>
        /// Same -12 to 12 rule, applied to GAIN_4.
        /// </summary>
        protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(decimal timp017output_linegraphiceq_graphiceq_gain_4)
        {
            bool returnValue = true;
            if ((timp017output_linegraphiceq_graphiceq_gain_4 < -12) || (timp017output_linegraphiceq_graphiceq_gain_4 > 12))
            {
                returnValue = false;
            }
            else if (((int)timp017output_linegraphiceq_graphiceq_gain_4 - (-12)) % 1 != 0 && timp017output_linegraphiceq_graphiceq_gain_4 != 12)
            {
                returnValue = false;
            }
            return (returnValue); 
        }
        /// <summary>
        /// Same -12 to 12 rule, applied to GAIN_5.
        /// </summary>
        protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(decimal timp017output_linegraphiceq_graphiceq_gain_5)
        {
            bool returnValue = true;
            if ((timp017output_linegraphiceq_graphiceq_gain_5 < -12) || (timp017output_linegraphiceq_graphiceq_gain_5 > 12))
            {
                returnValue = false;
            }
            else if (((int)timp017output_linegraphiceq_graphiceq_gain_5 - (-12)) % 1 != 0 && timp017output_linegraphiceq_graphiceq_gain_5 != 12)
            {
                returnValue = false;
            }
            return (returnValue); 
        }
        /// <summary>
        /// Same -12 to 12 rule, applied to GAIN_6.
        /// </summary>
        protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(decimal timp017output_linegraphiceq_graphiceq_gain_6)
        {
            bool returnValue = true;
            if ((timp017output_linegraphiceq_graphiceq_gain_6 < -12) || (timp017output_linegraphiceq_graphiceq_gain_6 > 12))
            {
                returnValue = false;
            }
            else if (((int)timp017output_linegraphiceq_graphiceq_gain_6 - (-12)) % 1 != 0 && timp017output_linegraphiceq_graphiceq_gain_6 != 12)
            {
                returnValue = false;
            }
            return (returnValue); 
        }
        /// <summary>
        /// Same -12 to 12 rule, applied to GAIN_7.
        /// </summary>
        protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(decimal timp017output_linegraphiceq_graphiceq_gain_7)
        {
            bool returnValue = true;
            if ((timp017output_linegraphiceq_graphiceq_gain_7 < -12) || (timp017output_linegraphiceq_graphiceq_gain_7 > 12))
            {
                returnValue = false;
            }
            else if (((int)timp017output_linegraphiceq_graphiceq_gain_7 - (-12)) % 1 != 0 && timp017output_linegraphiceq_graphiceq_gain_7 != 12)
            {
                returnValue = false;
            }
            return (returnValue); 
        }
        /// <summary>
        /// Same -12 to 12 rule, applied to GAIN_8.
        /// </summary>
        protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(decimal timp017output_linegraphiceq_graphiceq_gain_8)
        {
            bool returnValue = true;
            if ((timp017output_linegraphiceq_graphiceq_gain_8 < -12) || (timp017output_linegraphiceq_graphiceq_gain_8 > 12))
            {
                returnValue = false;
            }
            else if (((int)timp017output_linegraphiceq_graphiceq_gain_8 - (-12)) % 1 != 0 && timp017output_linegraphiceq_graphiceq_gain_8 != 12)
            {
                returnValue = false;
            }
            return (returnValue); 
        }
        /// <summary>
        /// Same -12 to 12 rule, applied to GAIN_9.
        /// </summary>
        protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(decimal timp017output_linegraphiceq_graphiceq_gain_9)
        {
            bool returnValue = true;
            if ((timp017output_linegraphiceq_graphiceq_gain_9 < -12) || (timp017output_linegraphiceq_graphiceq_gain_9 > 12))
            {
                returnValue = false;
            }
            else if (((int)timp017output_linegraphiceq_graphiceq_gain_9 - (-12)) % 1 != 0 && timp017output_linegraphiceq_graphiceq_gain_9 != 12)
            {
                returnValue = false;
            }
            return (returnValue); 
        }
        /// <summary>
        /// Same -12 to 12 rule, applied to GAIN_10.
        /// </summary>
        protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(decimal timp017output_linegraphiceq_graphiceq_gain_10)
        {
            bool returnValue = true;
            if ((timp017output_linegraphiceq_graphiceq_gain_10 < -12) || (timp017output_linegraphiceq_graphiceq_gain_10 > 12))
            {
                returnValue = false;
            }
            else if (((int)timp017output_linegraphiceq_graphiceq_gain_10 - (-12)) % 1 != 0 && timp017output_linegraphiceq_graphiceq_gain_10 != 12)
            {
                returnValue = false;
            }
            return (returnValue); 
        }
        /// <summary>
        /// Accepts 0 through 4294967040 and rejects anything above it, for example UInt32.MaxValue;
        /// the ID setter clamps to this bound before asking.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool returnValue = true;
            if ((id < 0) || (id > 4294967040u))
            {
                returnValue = false;
            }
            else if ((id % 1 != 0) && (id != 4294967040u))
            {
                returnValue = false;
            }
            return (returnValue);
        }
        /// <summary>
        /// Rejects null and labels longer than 255 characters; exactly 255 characters pass, and so
        /// does the empty string.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool returnValue = true;
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                returnValue = false;
            }
            return (returnValue);
        }
        #endregion // BooleanValidations

        #region PropertyChangedHookup
        #region PropertyChanged Definitions
        /// <summary>
        /// A virtual event, so a derived class may override how handlers are added and removed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised only when a handler is attached and _SendNotification is true; handlers run
        /// synchronously on the thread that assigned the property, before the setter returns.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion //PropertyChanged Definitions
        #endregion //PropertyChangedHookup

        #region Notification
        /// <summary>
        /// Gate for OnPropertyChanged; it starts true, so notifications go out by default.
        /// </summary>
        private bool _SendNotification = true;
        #endregion //Notification

        #endregion //methods

        #region member data
        /// <summary>
        /// Value-type struct holding all of the state; the properties change its fields in place
        /// because this is a field, not a property that would return a copy.
        /// </summary>
        STIMP017Output_LineGRAPHICEQ _TIMP017Output_LineGRAPHICEQ;
        /// <summary>
        /// Each instance gets its own empty list; SetValues, Equals and the EPA methods leave both
        /// lists out.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion //member data

    }
}// namespace ZenteZo
