/*
 * Holds one block of graphic-equalizer settings: an enable byte limited to 0..2, ten decimal gains
 * limited to -12..12, a numeric ID and a text label, all kept in one private struct. Every write
 * goes through a property setter that clamps, validates, stores and then raises PropertyChanged,
 * and the default, copy and payload-parsing paths all reuse those setters. The values are written
 * out as CRLF-terminated config lines, a group header, single macro values and a fixed-width
 * command payload built with C1Packet, in parameter-number order: 1 for enable, then 2..11 for the
 * gains. SetEPACommandPayload reads the fields back in that same order, so the two payload methods
 * must change together.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ZenteZo
{
    /// <summary>
    /// Observable holder whose public properties are the only way shown to change the stored
    /// struct. Equality compares all thirteen stored fields, while the hash uses ID alone.
    /// </summary>
    public class CHUD001HSpeakerGRAPHICEQ : INotifyPropertyChanged
    {
#region Members


        /// <summary>
        /// Every setting lives in this one struct value, and the setters write its fields in place.
        /// Before the constructor body runs, each numeric field is zero and RmrLabel is null.
        /// </summary>
        private SHUD001HSpeakerGRAPHICEQ _HUD001HSpeakerGRAPHICEQ;

        /// <summary>
        /// These start empty for each instance. SetValues and Equals don't include them, so a copy
        /// made through the copy constructor starts with empty lists, and two instances that differ
        /// only here still compare equal.
        /// </summary>
        protected List<XElement> _UnknownNodes                                  =   new List<XElement>();
        protected List<XAttribute> _UnknownAttributes                           =   new List<XAttribute>();

        /// <summary>
        /// Gate read by OnPropertyChanged. It starts true; while it is false, setters still store
        /// their values but raise no event.
        /// </summary>
        private bool _SendNotification                                          =   true;
#endregion



#region Constructors
        /// <summary>
        /// The defaults run through the setters. No handler can be attached yet, so construction
        /// raises no PropertyChanged event.
        /// </summary>
        public CHUD001HSpeakerGRAPHICEQ()
        { 
            // Writes the struct field directly before SetDefaultValues runs. That method is
            // virtual, so an override runs here before any derived constructor body; this keeps
            // the label non-null even if an override never assigns it, and a null label would fail
            // IsValid.
            this._HUD001HSpeakerGRAPHICEQ.RmrLabel = string.Empty;
            this.SetDefaultValues();
        }

        /// <summary>
        /// Chains to the default constructor first, so every field holds its default before
        /// SetValues copies the source through this instance's setters. A null argument throws
        /// NullReferenceException on the first property read inside SetValues.
        /// </summary>
        public CHUD001HSpeakerGRAPHICEQ(CHUD001HSpeakerGRAPHICEQ hud001hspeakergraphiceq)
            :this()
        {
            SetValues(hud001hspeakergraphiceq);
        }
        ~CHUD001HSpeakerGRAPHICEQ() { }
#endregion

#region Properties
        /// <summary>
        /// Enable is parameter 1, written first in every config line set and payload. The setter
        /// clamps anything above 2 down to 2, so 5 is stored as 2. It then stores the value and
        /// raises PropertyChanged, even when the new value equals the old one.
        /// </summary>
        public byte HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE
        { 
            get
            { return this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE; }

            set 
            { 
                byte val = value;

                if (val > 2)
                { val = 2; } 

                if (val < 0)
                { val = 0; } 

                // After clamping, the value is always within 0..2, so this check passes and the
                // store happens for every input byte.
                if (IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = val;
                    OnPropertyChanged("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE");
                }
            }
        }
 
        /// <summary>
        /// First of ten gain properties that share the same rules. Inputs outside -12..12 are
        /// clamped to a bound written with three decimals, so 15.5M is stored as 12.000M and -20M
        /// as -12.000M. Because decimal keeps its scale, the stored 12.000M prints as "12.000" in
        /// the config, macro and payload strings. In-range fractions are kept unchanged, so 3.5M
        /// stays 3.5M.
        /// </summary>
        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1
        { 
            get
            { return this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1; }

            set 
            { 
                decimal val = value;

                if (val > 12.000M)
                { val = 12.000M; } 

                if (val < -12.000M)
                { val = -12.000M; } 

                // The clamped value always passes IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1,
                // so every assignment stores and notifies, including one that repeats the current
                // value.
                if (IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = val;
                    OnPropertyChanged("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1");
                }
            }
        }
 
        /// <summary>
        /// Same clamp-to-±12.000M, store and notify rules as GAIN_1. This gain is parameter 3,
        /// written as the third config line and read third from the payload.
        /// </summary>
        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2
        { 
            get
            { return this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2; }

            set 
            { 
                decimal val = value;

                if (val > 12.000M)
                { val = 12.000M; } 

                if (val < -12.000M)
                { val = -12.000M; } 

                if (IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = val;
                    OnPropertyChanged("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2");
                }
            }
        }
 
        /// <summary>
        /// Same clamp and notify rules as GAIN_1. It is parameter 4, so its config line carries
        /// ",4," after the sub-block number 6.
        /// </summary>
        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3
        { 
            get
            { return this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3; }

            set 
            { 
                decimal val = value;

                if (val > 12.000M)
                { val = 12.000M; } 

                if (val < -12.000M)
                { val = -12.000M; } 

                if (IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = val;
                    OnPropertyChanged("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3");
                }
            }
        }
 
        /// <summary>
        /// Same clamp and notify rules as GAIN_1. It is parameter 5, the fifth field in the command
        /// payload.
        /// </summary>
        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4
        { 
            get
            { return this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4; }

            set 
            { 
                decimal val = value;

                if (val > 12.000M)
                { val = 12.000M; } 

                if (val < -12.000M)
                { val = -12.000M; } 

                if (IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = val;
                    OnPropertyChanged("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4");
                }
            }
        }
 
        /// <summary>
        /// Same clamp and notify rules as GAIN_1. It is parameter 6, which is also the sub-block
        /// number, so its config line reads "...,6,6,&lt;value&gt;".
        /// </summary>
        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5
        { 
            get
            { return this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5; }

            set 
            { 
                decimal val = value;

                if (val > 12.000M)
                { val = 12.000M; } 

                if (val < -12.000M)
                { val = -12.000M; } 

                if (IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = val;
                    OnPropertyChanged("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5");
                }
            }
        }
 
        /// <summary>
        /// Same clamp and notify rules as GAIN_1. It is parameter 7, the seventh field in the
        /// payload and the seventh config line.
        /// </summary>
        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6
        { 
            get
            { return this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6; }

            set 
            { 
                decimal val = value;

                if (val > 12.000M)
                { val = 12.000M; } 

                if (val < -12.000M)
                { val = -12.000M; } 

                if (IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = val;
                    OnPropertyChanged("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6");
                }
            }
        }
 
        /// <summary>
        /// Same clamp and notify rules as GAIN_1. It is parameter 8 and macro case 8.
        /// </summary>
        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7
        { 
            get
            { return this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7; }

            set 
            { 
                decimal val = value;

                if (val > 12.000M)
                { val = 12.000M; } 

                if (val < -12.000M)
                { val = -12.000M; } 

                if (IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = val;
                    OnPropertyChanged("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7");
                }
            }
        }
 
        /// <summary>
        /// Same clamp and notify rules as GAIN_1. It is parameter 9 and macro case 9.
        /// </summary>
        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8
        { 
            get
            { return this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8; }

            set 
            { 
                decimal val = value;

                if (val > 12.000M)
                { val = 12.000M; } 

                if (val < -12.000M)
                { val = -12.000M; } 

                if (IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = val;
                    OnPropertyChanged("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8");
                }
            }
        }
 
        /// <summary>
        /// Same clamp and notify rules as GAIN_1. It is parameter 10 and macro case 10.
        /// </summary>
        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9
        { 
            get
            { return this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9; }

            set 
            { 
                decimal val = value;

                if (val > 12.000M)
                { val = 12.000M; } 

                if (val < -12.000M)
                { val = -12.000M; } 

                if (IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = val;
                    OnPropertyChanged("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9");
                }
            }
        }
 
        /// <summary>
        /// Same clamp and notify rules as GAIN_1. It is parameter 11, the last config line, the
        /// last payload field and the last value SetEPACommandPayload decodes.
        /// </summary>
        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10
        { 
            get
            { return this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10; }

            set 
            { 
                decimal val = value;

                if (val > 12.000M)
                { val = 12.000M; } 

                if (val < -12.000M)
                { val = -12.000M; } 

                if (IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = val;
                    OnPropertyChanged("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10");
                }
            }
        }

        /// <summary>
        /// Identifies this block in the config prefix and group string, and is the only input to
        /// GetHashCode. It is not part of the command payload. Values above 4294967040 are clamped
        /// to it, so 4294967295 is stored as 4294967040.
        /// </summary>
        public UInt32 ID
        {
            get { return this._HUD001HSpeakerGRAPHICEQ.ID;}
            set 
            {
                UInt32 val = value;

                if (val > (UInt32)4294967040)
                { val = (UInt32)4294967040; }

                if (val < 0)
                { val = 0;} 

                // The clamped value is always within the accepted range, so the store and
                // notification always happen.
                if (IsValidID(val))
                { 
                    this._HUD001HSpeakerGRAPHICEQ.ID = val; 
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// No clamping here. A null or a string longer than 255 characters is rejected silently,
        /// leaving the previous label and raising no event, so assigning a 300-character string
        /// changes nothing. Empty strings are accepted. The label is not written into any config,
        /// macro or payload string in this class.
        /// </summary>
        public string RmrLabel
        {
            get { return this._HUD001HSpeakerGRAPHICEQ.RmrLabel; }
            set
            {
                string val = value;

                if (IsValidRmrLabel(val))
                {
                    this._HUD001HSpeakerGRAPHICEQ.RmrLabel = val;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }


        /// <summary>
        /// Per-parameter metadata. ParameterNumber is the index used in config lines and in the
        /// macro switch, and MaxParameterSize is the field width passed to C1Packet and summed by
        /// GetEPAPayloadLength. Enable is parameter 1 with width 3.
        /// </summary>
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_ParameterNumber
        { get { return 1; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize
        { get { return 3; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_PropertyID
        { get { return 2639; } }
        /// <summary>
        /// The gains are parameters 2 through 11, each with width 6, and property IDs 2640 through
        /// 2649 in the same order. Changing a width changes both the reported payload length and
        /// the field boundaries SetEPACommandPayload reads.
        /// </summary>
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_ParameterNumber
        { get { return 2; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize
        { get { return 6; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_PropertyID
        { get { return 2640; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_ParameterNumber
        { get { return 3; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize
        { get { return 6; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_PropertyID
        { get { return 2641; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_ParameterNumber
        { get { return 4; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize
        { get { return 6; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_PropertyID
        { get { return 2642; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_ParameterNumber
        { get { return 5; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize
        { get { return 6; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_PropertyID
        { get { return 2643; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_ParameterNumber
        { get { return 6; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize
        { get { return 6; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_PropertyID
        { get { return 2644; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_ParameterNumber
        { get { return 7; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize
        { get { return 6; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_PropertyID
        { get { return 2645; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_ParameterNumber
        { get { return 8; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize
        { get { return 6; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_PropertyID
        { get { return 2646; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_ParameterNumber
        { get { return 9; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize
        { get { return 6; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_PropertyID
        { get { return 2647; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_ParameterNumber
        { get { return 10; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize
        { get { return 6; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_PropertyID
        { get { return 2648; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_ParameterNumber
        { get { return 11; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize
        { get { return 6; } }
        public static uint HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_PropertyID
        { get { return 2649; } }
        /// <summary>
        /// ID and RmrLabel have parameter number 0 and width 0, so they add nothing to the payload
        /// length and have no macro case.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        { get { return 0; } }
        public static UInt32 ID_MaxParameterSize
        { get { return 0; } }
        public static UInt32 ID_PropertyID
        { get { return 3413; } }
        public static UInt32 RmrLabel_ParameterNumber
        { get { return 0; } }
        public static UInt32 RmrLabel_MaxParameterSize
        { get { return 0; } }
        public static UInt32 RmrLabel_PropertyID
        { get { return 65538; } }

#endregion
#region Default and Copy Methods
		/// <summary>
		/// Resets everything through the setters, so each assignment is clamped and validated. On a
		/// live instance with subscribers this raises up to thirteen PropertyChanged events.
		/// Because the method is virtual and the constructor calls it, an override runs before a
		/// derived constructor body.
		/// </summary>
		public virtual void SetDefaultValues() 
		{ 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = 0; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = 0.0M; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = 0.0M; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = 0.0M; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = 0.0M; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = 0.0M; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = 0.0M; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = 0.0M; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = 0.0M; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = 0.0M; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = 0.0M; 
			ID = 0; 
			RmrLabel = "";
		}

		/// <summary>
		/// Copies the source's getter values through this instance's setters: enable, then the
		/// gains in parameter order, then ID and label. The source values already satisfy the same
		/// rules, so none are altered by clamping, but each assignment raises PropertyChanged on
		/// this instance. Passing this same instance rewrites each value onto itself.
		/// </summary>
		public void SetValues(CHUD001HSpeakerGRAPHICEQ hud001hspeakergraphiceq) 
		{ 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = hud001hspeakergraphiceq.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = hud001hspeakergraphiceq.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = hud001hspeakergraphiceq.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = hud001hspeakergraphiceq.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = hud001hspeakergraphiceq.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = hud001hspeakergraphiceq.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = hud001hspeakergraphiceq.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = hud001hspeakergraphiceq.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = hud001hspeakergraphiceq.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = hud001hspeakergraphiceq.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9; 
         HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = hud001hspeakergraphiceq.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10; 
			ID = hud001hspeakergraphiceq.ID; 
			RmrLabel = hud001hspeakergraphiceq.RmrLabel;
		}

        /// <summary>
        /// Compares the struct fields directly rather than through the properties. Decimal equality
        /// ignores scale, so a gain of 12.000M equals 12M. Labels compare by ordinal string value.
        /// Null or any other type returns false.
        /// </summary>
        public override bool Equals(object other)
        { 
            return	    other is CHUD001HSpeakerGRAPHICEQ
					    && 
                        this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.ID == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.ID
                        && 
                        this._HUD001HSpeakerGRAPHICEQ.RmrLabel == ((CHUD001HSpeakerGRAPHICEQ)other)._HUD001HSpeakerGRAPHICEQ.RmrLabel;

        }

        /// <summary>
        /// The hash uses ID only, which keeps equal instances on equal hashes because Equals also
        /// requires equal IDs. Setting ID on an instance held in a hashed collection changes its
        /// hash while it is stored there.
        /// </summary>
        public override int GetHashCode() { return ID.GetHashCode(); }
#endregion
#region EPA Config and Commands
        /// <summary>
        /// Rechecks the stored struct fields, bypassing the getters. Those fields change only
        /// through validating setters and the constructor's empty label, so this implementation
        /// returns true for any instance of this class; overrides may add rules.
        /// </summary>
        public virtual bool IsValid() 
		{ 
			return

      IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE(_HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE)
			&&  
      IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1(_HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1)
			&&  
      IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2(_HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2)
			&&  
      IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3(_HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3)
			&&  
      IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4(_HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4)
			&&  
      IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5(_HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5)
			&&  
      IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6(_HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6)
			&&  
      IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7(_HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7)
			&&  
      IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8(_HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8)
			&&  
      IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9(_HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9)
			&&  
      IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10(_HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10)
			&&  
			IsValidID(_HUD001HSpeakerGRAPHICEQ.ID) 
			&& IsValidRmrLabel(_HUD001HSpeakerGRAPHICEQ.RmrLabel);
        }

        /// <summary>
        /// Builds the prefix from sub-block number 6, the same value GetEPAMacroString matches on,
        /// followed by the ID. It then delegates to the overload, which appends, so any text the
        /// caller already holds in configString is kept.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string beginning = string.Format("{0},{1},", (ushort)6, this.ID);

            GetEPAConfigString(beginning, ref configString);
        }

        /// <summary>
        /// Appends eleven CRLF-terminated lines, one per parameter, in parameter-number order.
        /// Concatenating onto a null configString behaves like concatenating onto an empty string.
        /// Values use invariant-culture formatting because string.Format is called with that
        /// provider. With prefix "6,42," and enable 1, the first line is "6,42,6,1,1".
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)6, (ushort)1, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6, (ushort)2, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6, (ushort)3, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2);
            // With a prefix of "6,42," and GAIN_3 at -4.5M, this appends "6,42,6,4,-4.5" followed
            // by CRLF.
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6, (ushort)4, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6, (ushort)5, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6, (ushort)6, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6, (ushort)7, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6, (ushort)8, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6, (ushort)9, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6, (ushort)10, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9);
            // This last line also ends in CRLF, so the accumulated string ends with a line break
            // and another block's lines can be appended directly.
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)6, (ushort)11, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10);
        }

        /// <summary>
        /// Unlike the config methods, this overwrites configString instead of appending, and it
        /// adds no trailing comma or line break. An ID of 42 gives "6,42".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (ushort)6, this.ID);
        }

        /// <summary>
        /// Resets macrostring first, so a sub-block other than 6, or a parameter number outside
        /// 1..11, returns an empty string. The result is the prefix, a comma and one value;
        /// subBlockNumber and parameterNumber only select the value and don't appear in the output.
        /// For example, prefix "P", sub-block 6, parameter 4 and GAIN_3 of -2M give "P,-2".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string beginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            if (subBlockNumber == 6)
            {
                switch (parameterNumber)
                {
                    // Listed first, but in C# case order doesn't matter; it leaves the empty
                    // string set above.
                    default:
                    {
                        break;
                    }

                    case 1:
                    {
                        // Parameter 1 maps to enable, so an enable of 2 with prefix "P" gives
                        // "P,2".
                        macrostring = string.Format("{0},{1}", prefix, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE);
                        break;
                    }

                    case 2:
                    {
                        // Parameters 2 through 11 map to GAIN_1 through GAIN_10, formatted with
                        // the invariant culture, so the decimal separator is always a period.
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1);
                        break;
                    }

                    case 3:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2);
                        break;
                    }

                    case 4:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3);
                        break;
                    }

                    case 5:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4);
                        break;
                    }

                    case 6:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5);
                        break;
                    }

                    case 7:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6);
                        break;
                    }

                    case 8:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7);
                        break;
                    }

                    case 9:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8);
                        break;
                    }

                    case 10:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9);
                        break;
                    }

                    case 11:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sums the fixed widths, not the current values: 3 for enable, plus ten gains at 6 each,
        /// plus 0 for ID, gives 63. The result is therefore "63" whatever the settings are, until a
        /// width changes. It overwrites payloadLength rather than appending.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize +
                HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize +
                HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize +
                HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize +
                HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize +
                HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize +
                HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize +
                HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize +
                HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize +
                HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize +
                HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize +
            ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
        }

        /// <summary>
        /// Appends eleven fields, enable then GAIN_1..GAIN_10, in the same order
        /// SetEPACommandPayload reads them; ID and label are not included. Each call passes the
        /// value, that parameter's width and the length of the value's ToString text.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload) 
		{
			// Enable is widened to decimal so it can use the same conversion helper as the gains.
			payload = payload +	C1Packet.ConvertNumberToString((decimal)this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE.ToString().Length);
			// For GAIN_1 of 3.5M the third argument is 3, the length of "3.5". A clamped 12.000M
			// gives 6, and -12.000M gives 7.
			payload = payload +	C1Packet.ConvertNumberToString(this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1.ToString().Length);
			payload = payload +	C1Packet.ConvertNumberToString(this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2.ToString().Length);
			payload = payload +	C1Packet.ConvertNumberToString(this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3.ToString().Length);
			payload = payload +	C1Packet.ConvertNumberToString(this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4.ToString().Length);
			payload = payload +	C1Packet.ConvertNumberToString(this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5.ToString().Length);
			payload = payload +	C1Packet.ConvertNumberToString(this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6.ToString().Length);
			payload = payload +	C1Packet.ConvertNumberToString(this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7.ToString().Length);
			payload = payload +	C1Packet.ConvertNumberToString(this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8.ToString().Length);
			payload = payload +	C1Packet.ConvertNumberToString(this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9.ToString().Length);
			payload = payload +	C1Packet.ConvertNumberToString(this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize, this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10.ToString().Length);
        }

        /// <summary>
        /// Decodes from position 0 with one running index shared by ref across all eleven reads, so
        /// each field starts where C1Packet left off after the previous one. The order and widths
        /// must match GetEPACommandPayload. ID and label are left unchanged. Every decoded value
        /// goes through its setter, so out-of-range numbers are clamped and each assignment raises
        /// PropertyChanged.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload) 
		{
			int startIndex = 0; 

			// Convert.ToByte rounds the decoded decimal to the nearest integer, with ties to even,
			// and throws OverflowException outside 0..255. In-range results above 2 are then
			// clamped by the setter, so a decoded 7 becomes 2.
			this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize));
			// A decoded gain of 20 is stored as 12.000M, and -15 as -12.000M.
			this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = C1Packet.ConvertStringToNumber(payload, ref startIndex, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize);
			this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = C1Packet.ConvertStringToNumber(payload, ref startIndex, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize);
			this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = C1Packet.ConvertStringToNumber(payload, ref startIndex, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize);
			this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = C1Packet.ConvertStringToNumber(payload, ref startIndex, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize);
			this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = C1Packet.ConvertStringToNumber(payload, ref startIndex, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize);
			this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = C1Packet.ConvertStringToNumber(payload, ref startIndex, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize);
			this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = C1Packet.ConvertStringToNumber(payload, ref startIndex, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize);
			this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = C1Packet.ConvertStringToNumber(payload, ref startIndex, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize);
			this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = C1Packet.ConvertStringToNumber(payload, ref startIndex, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize);
			this.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = C1Packet.ConvertStringToNumber(payload, ref startIndex, HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize);

        }
#endregion
#region Validation
        /// <summary>
        /// Accepts 0, 1 and 2; any larger byte returns false. The enable setter and IsValid both
        /// call it.
        /// </summary>
        protected bool IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE(byte hud001hspeakergraphiceq_graphiceq_enable)
        { 
            bool result = true;
            
            
            if ((hud001hspeakergraphiceq_graphiceq_enable < 0) || (hud001hspeakergraphiceq_graphiceq_enable > 2))
            { 
                result = false; 
            }
            else if ((hud001hspeakergraphiceq_graphiceq_enable % 1 != 0) && (hud001hspeakergraphiceq_graphiceq_enable != 2))
            {
                result = false; 
            }


            return result; 
        }

        /// <summary>
        /// Accepts any decimal from -12 to 12 inclusive. The step test truncates to int before
        /// taking the remainder by 1, so fractional values pass as well: 3.5M gives (int)3 - (-12)
        /// = 15, and 15 % 1 is 0, so it is valid.
        /// </summary>
        protected bool IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1(decimal hud001hspeakergraphiceq_graphiceq_gain_1)
        { 
            bool result = true;
            
            
            if ((hud001hspeakergraphiceq_graphiceq_gain_1 < -12M) || (hud001hspeakergraphiceq_graphiceq_gain_1 > 12M))
            { 
                result = false; 
            }
            else if ( ((int)hud001hspeakergraphiceq_graphiceq_gain_1 - (-12)) % 1 != 0 && ((decimal)(int)hud001hspeakergraphiceq_graphiceq_gain_1 != 12M))
            {
                result = false; 
            }


            return result; 
        }

        /// <summary>
        /// Same inclusive -12..12 rule as the GAIN_1 check; 12.5M returns false and 12M returns
        /// true.
        /// </summary>
        protected bool IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2(decimal hud001hspeakergraphiceq_graphiceq_gain_2)
        { 
            bool result = true;
            
            
            if ((hud001hspeakergraphiceq_graphiceq_gain_2 < -12M) || (hud001hspeakergraphiceq_graphiceq_gain_2 > 12M))
            { 
                result = false; 
            }
            else if ( ((int)hud001hspeakergraphiceq_graphiceq_gain_2 - (-12)) % 1 != 0 && ((decimal)(int)hud001hspeakergraphiceq_graphiceq_gain_2 != 12M))
            {
                result = false; 
            }


            return result; 
        }

        /// <summary>
        /// Same inclusive -12..12 rule as the GAIN_1 check, applied to GAIN_3.
        /// </summary>
        protected bool IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3(decimal hud001hspeakergraphiceq_graphiceq_gain_3)
        { 
            bool result = true;
            
            
            if ((hud001hspeakergraphiceq_graphiceq_gain_3 < -12M) || (hud001hspeakergraphiceq_graphiceq_gain_3 > 12M))
            { 
                result = false; 
            }
            else if ( ((int)hud001hspeakergraphiceq_graphiceq_gain_3 - (-12)) % 1 != 0 && ((decimal)(int)hud001hspeakergraphiceq_graphiceq_gain_3 != 12M))
            {
                result = false; 
            }


            return result; 
        }

        /// <summary>
        /// Same inclusive -12..12 rule as the GAIN_1 check; -12.000M is accepted because decimal
        /// comparison ignores scale.
        /// </summary>
        protected bool IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4(decimal hud001hspeakergraphiceq_graphiceq_gain_4)
        { 
            bool result = true;
            
            
            if ((hud001hspeakergraphiceq_graphiceq_gain_4 < -12M) || (hud001hspeakergraphiceq_graphiceq_gain_4 > 12M))
            { 
                result = false; 
            }
            else if ( ((int)hud001hspeakergraphiceq_graphiceq_gain_4 - (-12)) % 1 != 0 && ((decimal)(int)hud001hspeakergraphiceq_graphiceq_gain_4 != 12M))
            {
                result = false; 
            }


            return result; 
        }

        /// <summary>
        /// Same inclusive -12..12 rule as the GAIN_1 check, applied to GAIN_5.
        /// </summary>
        protected bool IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5(decimal hud001hspeakergraphiceq_graphiceq_gain_5)
        { 
            bool result = true;
            
            
            if ((hud001hspeakergraphiceq_graphiceq_gain_5 < -12M) || (hud001hspeakergraphiceq_graphiceq_gain_5 > 12M))
            { 
                result = false; 
            }
            else if ( ((int)hud001hspeakergraphiceq_graphiceq_gain_5 - (-12)) % 1 != 0 && ((decimal)(int)hud001hspeakergraphiceq_graphiceq_gain_5 != 12M))
            {
                result = false; 
            }


            return result; 
        }

        /// <summary>
        /// Same inclusive -12..12 rule as the GAIN_1 check, applied to GAIN_6.
        /// </summary>
        protected bool IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6(decimal hud001hspeakergraphiceq_graphiceq_gain_6)
        { 
            bool result = true;
            
            
            if ((hud001hspeakergraphiceq_graphiceq_gain_6 < -12M) || (hud001hspeakergraphiceq_graphiceq_gain_6 > 12M))
            { 
                result = false; 
            }
            else if ( ((int)hud001hspeakergraphiceq_graphiceq_gain_6 - (-12)) % 1 != 0 && ((decimal)(int)hud001hspeakergraphiceq_graphiceq_gain_6 != 12M))
            {
                result = false; 
            }


            return result; 
        }

        /// <summary>
        /// Same inclusive -12..12 rule as the GAIN_1 check, applied to GAIN_7.
        /// </summary>
        protected bool IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7(decimal hud001hspeakergraphiceq_graphiceq_gain_7)
        { 
            bool result = true;
            
            
            if ((hud001hspeakergraphiceq_graphiceq_gain_7 < -12M) || (hud001hspeakergraphiceq_graphiceq_gain_7 > 12M))
            { 
                result = false; 
            }
            else if ( ((int)hud001hspeakergraphiceq_graphiceq_gain_7 - (-12)) % 1 != 0 && ((decimal)(int)hud001hspeakergraphiceq_graphiceq_gain_7 != 12M))
            {
                result = false; 
            }


            return result; 
        }

        /// <summary>
        /// Same inclusive -12..12 rule as the GAIN_1 check, applied to GAIN_8.
        /// </summary>
        protected bool IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8(decimal hud001hspeakergraphiceq_graphiceq_gain_8)
        { 
            bool result = true;
            
            
            if ((hud001hspeakergraphiceq_graphiceq_gain_8 < -12M) || (hud001hspeakergraphiceq_graphiceq_gain_8 > 12M))
            { 
                result = false; 
            }
            else if ( ((int)hud001hspeakergraphiceq_graphiceq_gain_8 - (-12)) % 1 != 0 && ((decimal)(int)hud001hspeakergraphiceq_graphiceq_gain_8 != 12M))
            {
                result = false; 
            }


            return result; 
        }

        /// <summary>
        /// Same inclusive -12..12 rule as the GAIN_1 check, applied to GAIN_9.
        /// </summary>
        protected bool IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9(decimal hud001hspeakergraphiceq_graphiceq_gain_9)
        { 
            bool result = true;
            
            
            if ((hud001hspeakergraphiceq_graphiceq_gain_9 < -12M) || (hud001hspeakergraphiceq_graphiceq_gain_9 > 12M))
            { 
                result = false; 
            }
            else if ( ((int)hud001hspeakergraphiceq_graphiceq_gain_9 - (-12)) % 1 != 0 && ((decimal)(int)hud001hspeakergraphiceq_graphiceq_gain_9 != 12M))
            {
                result = false; 
            }


            return result; 
        }

        /// <summary>
        /// Same inclusive -12..12 rule as the GAIN_1 check, applied to GAIN_10, the last value
        /// IsValid checks before ID and label.
        /// </summary>
        protected bool IsValidHUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10(decimal hud001hspeakergraphiceq_graphiceq_gain_10)
        { 
            bool result = true;
            
            
            if ((hud001hspeakergraphiceq_graphiceq_gain_10 < -12M) || (hud001hspeakergraphiceq_graphiceq_gain_10 > 12M))
            { 
                result = false; 
            }
            else if ( ((int)hud001hspeakergraphiceq_graphiceq_gain_10 - (-12)) % 1 != 0 && ((decimal)(int)hud001hspeakergraphiceq_graphiceq_gain_10 != 12M))
            {
                result = false; 
            }


            return result; 
        }

        /// <summary>
        /// Accepts 0 through 4294967040 inclusive; 4294967041 and above return false.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        { 
                bool result = true;
                
                if ((id < 0) || (id > (UInt32)4294967040))
                { 
                    result = false; 
                }
                else if ((id % 1 != 0) && (id != 4294967040))
                { 
                    result = false; 
                }


                return result; 
        }

        /// <summary>
        /// Null returns false. Any length from 0 to 255 passes, so an empty label is valid, while
        /// 256 characters fail.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        { 
                bool result = true;
                
                
                if (rmrlabel == null)
                { 
                    result = false; 
                }
                else if ((rmrlabel.Length < 0) || (rmrlabel.Length > 255))
                { 
                    result = false; 
                }


                return result; 
        }
#endregion
#region Static Methods
        /// <summary>
        /// Sequential layout with Pack=1 fixes the field order and removes padding when the struct
        /// is marshaled. Within this class it serves only as a plain value holder for the settings.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto,Pack=1)]
        private struct SHUD001HSpeakerGRAPHICEQ
        { 
            public byte HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE;
            public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1;
            public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2;
            public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3;
            public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4;
            public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5;
            public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6;
            public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7;
            public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8;
            public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9;
            public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10;
            public UInt32 ID;
            public string RmrLabel;
            
        }
        #endregion

        #region INotifyPropertyChanged implementation
        #region Events
        /// <summary>
        /// Virtual event. OnPropertyChanged raises it only while _SendNotification is true.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Event Invokers
        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true. Callers
        /// pass the property name as a string literal, so renaming a property also requires
        /// updating the matching literal in its setter.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && _SendNotification)
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
#endregion
        #endregion

        

    }
}
