/*
 * Holds one block of microphone gating settings and turns it into the text forms the rest of the
 * program exchanges. The settings are eleven numeric values, a status string, an ID and a label,
 * all kept in one private struct. Every public setter first clamps its input into a fixed range
 * and then runs a validator. A value the validator rejects is silently dropped, and only an
 * accepted value raises PropertyChanged. The same values feed the comma-separated config lines,
 * the single-parameter macro strings, and a fixed-width payload whose field order and widths come
 * from the static ParameterNumber and MaxParameterSize properties. SetEPACommandPayload reads that
 * payload back in the same order.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ZenteZo
{
    /// <summary>
    /// Change-notifying wrapper around the struct. All reads and writes go through the properties,
    /// apart from Equals and IsValid, which read the struct fields directly.
    /// </summary>
    public class CTIMP018D20MicrophoneGATING : INotifyPropertyChanged
    {
        /// <summary>
        /// Single store for every value. It is a value-type field, so the properties change it in
        /// place, and copying an instance copies its contents rather than sharing them.
        /// </summary>
        CTIMP018D20MicrophoneGATING.STIMP018D20MicrophoneGATING _TIMP018D20MicrophoneGATING;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Gates OnPropertyChanged. It starts true, so events fire whenever a handler is attached
        /// and a setter accepts a value.
        /// </summary>
        private bool _SendNotification = true;

        // Struct type for this message
        [System.Runtime.InteropServices.StructLayout(
        System.Runtime.InteropServices.LayoutKind.Sequential,
        Pack=1,
        CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private struct STIMP018D20MicrophoneGATING
        {
            // The logical data
            public byte TIMP018D20MicrophoneGATING_GATING_GROUP;
            public byte TIMP018D20MicrophoneGATING_GATING_NONE;
            public byte TIMP018D20MicrophoneGATING_GATING_MODE;
            public byte TIMP018D20MicrophoneGATING_GATING_CHAIRMAN;
            public byte TIMP018D20MicrophoneGATING_GATING_PA_ADAPT;
            public byte TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB;
            // NO DEFINITION IN METAMODEL
            public decimal TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL;
            // NO DEFINITION IN METAMODEL
            public decimal TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN;
            // NO DEFINITION IN METAMODEL
            public decimal TIMP018D20MicrophoneGATING_GATING_GATE_RATIO;
            // NO DEFINITION IN METAMODEL
            public decimal TIMP018D20MicrophoneGATING_GATING_HOLD_TIME;
            public byte TIMP018D20MicrophoneGATING_GATING_DECAY_RATE;
            /// <summary>
            /// Only the empty string passes the status validator, so once the constructor has run
            /// this field stays empty.
            /// </summary>
            public string TIMP018D20MicrophoneGATING_GATING_STATUS;
            /// <summary>
            /// ID and RmrLabel sit beside the eleven gating values. ID is used as the block's
            /// address in the config strings and is the only input to GetHashCode. Neither field is
            /// written by GetEPACommandPayload.
            /// </summary>
            public uint ID;
            public string RmrLabel;
        };

        /// <summary>
        /// Builds an instance holding the default values, with one PropertyChanged per property. No
        /// handler can be attached yet, so no events actually fire.
        /// </summary>
        public CTIMP018D20MicrophoneGATING()
        {
            // String fields of a struct start as null, and both string validators reject null.
            // Giving the fields an empty value here means they are never null, even if an override
            // of SetDefaultValues does not assign them.
            _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_STATUS = String.Empty;
            _TIMP018D20MicrophoneGATING.RmrLabel = String.Empty;

            // This is a virtual call made inside the constructor, so an override in a derived
            // class runs before that class's own constructor body.
            SetDefaultValues();

        }

        /// <summary>
        /// Runs the default constructor first and then copies each value from the source through
        /// the setters, so the copied values are clamped and validated again. A null source throws
        /// NullReferenceException inside SetValues.
        /// </summary>
        public CTIMP018D20MicrophoneGATING(CTIMP018D20MicrophoneGATING timp018d20microphonegating)
            : this()
        {
            // Deep copying of data - not references
            this.SetValues(timp018d20microphonegating);
        }

        ~CTIMP018D20MicrophoneGATING()
        {
        }

        // Logical data interface
        public byte TIMP018D20MicrophoneGATING_GATING_GROUP
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_GROUP;
            }
            // Clamps to 1..8 before validating. For example, 0 becomes 1 and 200 becomes 8, so any
            // byte ends up stored and PropertyChanged is raised even when the value did not
            // change.
            set
            {
                byte val = value;
                if (val > 8)
                {
                    val = 8;
                }
                if (val < 1)
                {
                    val = 1;
                }
               
                // enumeration check
                if (IsValidTIMP018D20MicrophoneGATING_GATING_GROUP(val))
                {
                  // The struct is written only after the validator agrees, and the event is raised
                  // after the write, so handlers read the new value.
                  _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_GROUP = val;
                    OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_GROUP");
                }
            }
        }
        public byte TIMP018D20MicrophoneGATING_GATING_NONE
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_NONE;
            }
            // Clamps to 0..2, so an input of 5 is stored as 2. The validator accepts every value
            // in that range, so the setter never drops an input.
            set
            {
                byte val = value;
                if (val > 2)
                {
                    val = 2;
                }
                if (val < 0)
                {
                    val = 0;
                }
               
                // enumeration check
                if (IsValidTIMP018D20MicrophoneGATING_GATING_NONE(val))
                {
                  _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_NONE = val;
                    OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_NONE");
                }
            }
        }
        public byte TIMP018D20MicrophoneGATING_GATING_MODE
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_MODE;
            }
            // Clamps to 1..3. For example, 0 becomes 1 and 9 becomes 3. Every clamped value passes
            // validation.
            set
            {
                byte val = value;
                if (val > 3)
                {
                    val = 3;
                }
                if (val < 1)
                {
                    val = 1;
                }
               
                // enumeration check
                if (IsValidTIMP018D20MicrophoneGATING_GATING_MODE(val))
                {
                  _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_MODE = val;
                    OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_MODE");
                }
            }
        }
        public byte TIMP018D20MicrophoneGATING_GATING_CHAIRMAN
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_CHAIRMAN;
            }
            // Same 0..2 clamp as the NONE setter. An input of 7 is stored as 2 and raises
            // PropertyChanged.
            set
            {
                byte val = value;
                if (val > 2)
                {
                    val = 2;
                }
                if (val < 0)
                {
                    val = 0;
                }
               
                // enumeration check
                if (IsValidTIMP018D20MicrophoneGATING_GATING_CHAIRMAN(val))
                {
                  _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_CHAIRMAN = val;
                    OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_CHAIRMAN");
                }
            }
        }
        public byte TIMP018D20MicrophoneGATING_GATING_PA_ADAPT
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_PA_ADAPT;
            }
            // Clamps to 0..2 and always stores the result, because the range validator accepts 0,
            // 1 and 2.
            set
            {
                byte val = value;
                if (val > 2)
                {
                    val = 2;
                }
                if (val < 0)
                {
                    val = 0;
                }
               
                // enumeration check
                if (IsValidTIMP018D20MicrophoneGATING_GATING_PA_ADAPT(val))
                {
                  _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_PA_ADAPT = val;
                    OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_PA_ADAPT");
                }
            }
        }
        public byte TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB;
            }
            // Clamps to 0..2. The default set in SetDefaultValues is 1.
            set
            {
                byte val = value;
                if (val > 2)
                {
                    val = 2;
                }
                if (val < 0)
                {
                    val = 0;
                }
               
                // enumeration check
                if (IsValidTIMP018D20MicrophoneGATING_GATING_ADAPT_AMB(val))
                {
                  _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB = val;
                    OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB");
                }
            }
        }
        // NO DEFINITION IN METAMODEL
        public decimal TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL;
            }
            // Clamps to -80..0 and then requires a multiple of 0.5. For example, -95 becomes -80
            // and is stored, while -40.3 gives -40300 % 500 = -300, so it is dropped and the
            // previous value stays with no event. The decimal keeps its scale, so -40.0 is later
            // printed as "-40.0".
            set
            {
                decimal val = value;
                // After clamping, the range part of the validator always passes here, so only the
                // 0.5 step test can reject the value.
                if (val > 0.000M)
                {
                    val = 0.000M;
                }
                if (val < -80.000M)
                {
                    val = -80.000M;
                }
               
                // Quantization error check
                if (IsValidTIMP018D20MicrophoneGATING_GATING_AMB_LEVEL(val))
                {
                  // Reached only for values on the 0.5 grid, or exactly 0, which the validator
                  // exempts as the maximum.
                  _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL = val;
                    OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL");
                }
                
            }
        }
        // NO DEFINITION IN METAMODEL
        public decimal TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN;
            }
            // Clamps to 0..60 and requires 0.5 steps. For example, 12.25 gives 12250 % 500 = 250
            // and is dropped, 12.5 is stored, and 75 becomes 60.
            set
            {
                decimal val = value;
                if (val > 60.000M)
                {
                    val = 60.000M;
                }
                if (val < 0.000M)
                {
                    val = 0.000M;
                }
               
                // Quantization error check
                if (IsValidTIMP018D20MicrophoneGATING_GATING_OFF_ATTEN(val))
                {
                  _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN = val;
                    OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN");
                }
                
            }
        }
        // NO DEFINITION IN METAMODEL
        public decimal TIMP018D20MicrophoneGATING_GATING_GATE_RATIO
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_GATE_RATIO;
            }
            // Clamps to 0..50 with 0.5 steps. For example, 15.0 gives 15000 % 500 = 0 and is
            // accepted, while 15.2 is dropped silently.
            set
            {
                decimal val = value;
                if (val > 50.000M)
                {
                    val = 50.000M;
                }
                if (val < 0.000M)
                {
                    val = 0.000M;
                }
               
                // Quantization error check
                if (IsValidTIMP018D20MicrophoneGATING_GATING_GATE_RATIO(val))
                {
                  _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_GATE_RATIO = val;
                    OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_GATE_RATIO");
                }
                
            }
        }
        // NO DEFINITION IN METAMODEL
        public decimal TIMP018D20MicrophoneGATING_GATING_HOLD_TIME
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_HOLD_TIME;
            }
            // Clamps to 0.1..8 and requires 0.1 steps. For example, 0.05 becomes 0.100 and is
            // accepted, 0.25 gives 250 % 100 = 50 and is dropped, and 0.3 gives 300 % 100 = 0 and
            // is stored.
            set
            {
                decimal val = value;
                if (val > 8.000M)
                {
                    val = 8.000M;
                }
                if (val < 0.100M)
                {
                    val = 0.100M;
                }
               
                // Quantization error check
                if (IsValidTIMP018D20MicrophoneGATING_GATING_HOLD_TIME(val))
                {
                  _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_HOLD_TIME = val;
                    OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_HOLD_TIME");
                }
                
            }
        }
        public byte TIMP018D20MicrophoneGATING_GATING_DECAY_RATE
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_DECAY_RATE;
            }
            // Clamps to 1..3, like GATING_MODE, and always stores the clamped value.
            set
            {
                byte val = value;
                if (val > 3)
                {
                    val = 3;
                }
                if (val < 1)
                {
                    val = 1;
                }
               
                // enumeration check
                if (IsValidTIMP018D20MicrophoneGATING_GATING_DECAY_RATE(val))
                {
                  _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_DECAY_RATE = val;
                    OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_DECAY_RATE");
                }
            }
        }
        public string TIMP018D20MicrophoneGATING_GATING_STATUS
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_STATUS;
            }
            // There is no clamp or trim. The validator accepts only a non-null string of length 0,
            // so assigning any text or null leaves the current value unchanged and raises no
            // event.
            set
            {
                string val = value;
                // String length check
                 if (IsValidTIMP018D20MicrophoneGATING_GATING_STATUS(val))
                 {
                      _TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_STATUS = val;
                      OnPropertyChanged("TIMP018D20MicrophoneGATING_GATING_STATUS");
                 }

            }
        }



        public UInt32 ID
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.ID;
            }
            // Clamps to at most 4294967040. For example, 4294967295 becomes 4294967040. Every
            // clamped value passes IsValidID, so the setter always stores a value. Changing ID
            // also changes GetHashCode.
            set
            {
                UInt32 val = value;
                if (val > 4294967040)
                {
                    val = 4294967040;
                }
                if (val < 0)
                {
                    val = 0;
                }
               
                // Quantization error check
                if (IsValidID(val))
                {
                  _TIMP018D20MicrophoneGATING.ID = val;
                    OnPropertyChanged("ID");
                }
                
            }
        }
        public string RmrLabel
        {
            get
            {
                return _TIMP018D20MicrophoneGATING.RmrLabel;
            }
            // Accepts null-free strings of up to 255 characters. A longer string is not truncated;
            // it is rejected as a whole and the old label stays.
            set
            {
                string val = value;
                // String length check
                 if (IsValidRmrLabel(val))
                 {
                      _TIMP018D20MicrophoneGATING.RmrLabel = val;
                      OnPropertyChanged("RmrLabel");
                 }

            }
        }

        // Labelling interface

        // TIMP018D20MicrophoneGATING_GATING_GROUP
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_GROUP_ParameterNumber
        {
            // Parameter numbers 1 to 12 match the second numeric field of each config line and the
            // case labels of GetEPAMacroString, so a renumbering must be made in all three places.
            get
            {
                return 1;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_GROUP_MaxParameterSize
        {
            get
            {
                // Fixed field width used by GetEPAPayloadLength and by both payload methods. The
                // byte-valued fields use 5.
                return 5;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_GROUP_PropertyID
        {
            get
            {
                // Property IDs for the twelve gating values run from 1990 to 2001 in parameter
                // order. ID uses 3413 and RmrLabel uses 65538.
                return 1990;
            }
	    }
        // TIMP018D20MicrophoneGATING_GATING_NONE
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_NONE_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_NONE_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_NONE_PropertyID
        {
            get
            {
                return 1991;
            }
	    }
        // TIMP018D20MicrophoneGATING_GATING_MODE
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_MODE_ParameterNumber
        {
            get
            {
                return 3;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_MODE_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_MODE_PropertyID
        {
            get
            {
                return 1992;
            }
	    }
        // TIMP018D20MicrophoneGATING_GATING_CHAIRMAN
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_CHAIRMAN_ParameterNumber
        {
            get
            {
                return 4;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_CHAIRMAN_PropertyID
        {
            get
            {
                return 1993;
            }
	    }
        // TIMP018D20MicrophoneGATING_GATING_PA_ADAPT
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_PA_ADAPT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_PA_ADAPT_PropertyID
        {
            get
            {
                return 1994;
            }
	    }
        // TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB_ParameterNumber
        {
            get
            {
                return 6;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB_PropertyID
        {
            get
            {
                return 1995;
            }
	    }
        // TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL_ParameterNumber
        {
            get
            {
                return 7;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize
        {
            get
            {
                // Each decimal field uses a width of 7 instead of 5. The widest stored text is
                // something like "-80.000", which is seven characters.
                return 7;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL_PropertyID
        {
            get
            {
                return 1996;
            }
	    }
        // TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN_ParameterNumber
        {
            get
            {
                return 8;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN_PropertyID
        {
            get
            {
                return 1997;
            }
	    }
        // TIMP018D20MicrophoneGATING_GATING_GATE_RATIO
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_GATE_RATIO_ParameterNumber
        {
            get
            {
                return 9;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_GATE_RATIO_PropertyID
        {
            get
            {
                return 1998;
            }
	    }
        // TIMP018D20MicrophoneGATING_GATING_HOLD_TIME
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_HOLD_TIME_ParameterNumber
        {
            get
            {
                return 10;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_HOLD_TIME_PropertyID
        {
            get
            {
                return 1999;
            }
	    }
        // TIMP018D20MicrophoneGATING_GATING_DECAY_RATE
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_DECAY_RATE_ParameterNumber
        {
            get
            {
                return 11;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_DECAY_RATE_PropertyID
        {
            get
            {
                return 2000;
            }
	    }
        // TIMP018D20MicrophoneGATING_GATING_STATUS
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_STATUS_ParameterNumber
        {
            get
            {
                return 12;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_STATUS_MaxParameterSize
        {
            get
            {
                // Width 0 adds nothing to the payload length. GetEPACommandPayload appends the
                // status string unpadded, and that string is always empty.
                return 0;
            }
        }
        public static UInt32 TIMP018D20MicrophoneGATING_GATING_STATUS_PropertyID
        {
            get
            {
                return 2001;
            }
	    }


        public static UInt32 ID_ParameterNumber
        {
            get
            {
                // Parameter number 0 and width 0 leave ID out of the numbered parameters. It
                // appears only as the address in configBeginning and in the group string.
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
                // RmrLabel also has parameter number 0 and width 0, and it never appears in any
                // EPA string.
                return 65538;
            }
	    }

        // Default initialization interface
        public virtual void SetDefaultValues()
        {
        // Each default goes through its setter, so it is clamped, validated and announced like any
        // other assignment. Every value listed here passes its validator.
        TIMP018D20MicrophoneGATING_GATING_GROUP = 1;
        TIMP018D20MicrophoneGATING_GATING_NONE = 1;
        TIMP018D20MicrophoneGATING_GATING_MODE = 1;
        TIMP018D20MicrophoneGATING_GATING_CHAIRMAN = 0;
        TIMP018D20MicrophoneGATING_GATING_PA_ADAPT = 0;
        TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB = 1;
        // -40.0 is a multiple of 0.5 inside -80..0. Its scale of one decimal place is kept and
        // shows up in the text output as "-40.0".
        TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL = -40.0M;
        TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN = 12.0M;
        TIMP018D20MicrophoneGATING_GATING_GATE_RATIO = 15.0M;
        // 0.3 gives 300 % 100 = 0 inside 0.1..8, so it is accepted.
        TIMP018D20MicrophoneGATING_GATING_HOLD_TIME = 0.3M;
        TIMP018D20MicrophoneGATING_GATING_DECAY_RATE = 2;
        // The empty string is the only status value the validator allows.
        TIMP018D20MicrophoneGATING_GATING_STATUS = "";
        ID = 0;
        RmrLabel = "";
            
        }

        // Copy interface
        public void SetValues(CTIMP018D20MicrophoneGATING timp018d20microphonegating)
        {
            // Deep copying of data - not references
        TIMP018D20MicrophoneGATING_GATING_GROUP = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_GROUP;
        // This sits in the same field order as SetDefaultValues. Every value goes through the
        // target's setters, so it is re-clamped and re-validated and raises its own
        // PropertyChanged. Strings are immutable, so sharing the source's string instances is
        // harmless.
        TIMP018D20MicrophoneGATING_GATING_NONE = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_NONE;
        TIMP018D20MicrophoneGATING_GATING_MODE = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_MODE;
        TIMP018D20MicrophoneGATING_GATING_CHAIRMAN = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_CHAIRMAN;
        TIMP018D20MicrophoneGATING_GATING_PA_ADAPT = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_PA_ADAPT;
        TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB;
        TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL;
        TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN;
        TIMP018D20MicrophoneGATING_GATING_GATE_RATIO = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_GATE_RATIO;
        TIMP018D20MicrophoneGATING_GATING_HOLD_TIME = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_HOLD_TIME;
        TIMP018D20MicrophoneGATING_GATING_DECAY_RATE = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_DECAY_RATE;
        TIMP018D20MicrophoneGATING_GATING_STATUS = timp018d20microphonegating.TIMP018D20MicrophoneGATING_GATING_STATUS;
        ID = timp018d20microphonegating.ID;
        RmrLabel = timp018d20microphonegating.RmrLabel;
            
        }

        // Equality operator
        public override bool Equals(object other)
        {
            // Any object of this type, including a derived one, is compared field by field on the
            // raw struct values. Strings use ordinal value equality. Decimals compare by value, so
            // 0.3 equals 0.30.
            if (other is CTIMP018D20MicrophoneGATING)
            {
                return ((this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_GROUP == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_GROUP) &&
    (this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_NONE == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_NONE) &&
    (this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_MODE == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_MODE) &&
    (this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_CHAIRMAN == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_CHAIRMAN) &&
    (this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_PA_ADAPT == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_PA_ADAPT) &&
    (this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB) &&
    (this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL) &&
    (this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN) &&
    (this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_GATE_RATIO == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_GATE_RATIO) &&
    (this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_HOLD_TIME == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_HOLD_TIME) &&
    (this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_DECAY_RATE == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_DECAY_RATE) &&
    (this._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_STATUS == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_STATUS) &&
    (this._TIMP018D20MicrophoneGATING.ID == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.ID) &&
    (this._TIMP018D20MicrophoneGATING.RmrLabel == ((CTIMP018D20MicrophoneGATING)other)._TIMP018D20MicrophoneGATING.RmrLabel));
            }
            else
            {
                // Null and objects of any other type are never equal to this instance.
                return false;
            }
        }

        // GetHashCode from ID
        public override int GetHashCode()
        {
            // Equal instances always have equal IDs, so hashing ID alone keeps the contract with
            // Equals. An instance whose ID changes while it sits in a hash-based collection will
            // no longer be found there.
            return ID.GetHashCode();
        }

        // Check validity operator
        public virtual bool IsValid()
        {
            // Re-runs every field validator on the stored values and stops at the first failure.
            // Values that arrived through the setters already passed these checks, so this mainly
            // guards derived classes or direct struct changes.
            return (IsValidTIMP018D20MicrophoneGATING_GATING_GROUP(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_GROUP)
            		&& IsValidTIMP018D20MicrophoneGATING_GATING_NONE(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_NONE)
            		&& IsValidTIMP018D20MicrophoneGATING_GATING_MODE(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_MODE)
            		&& IsValidTIMP018D20MicrophoneGATING_GATING_CHAIRMAN(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_CHAIRMAN)
            		&& IsValidTIMP018D20MicrophoneGATING_GATING_PA_ADAPT(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_PA_ADAPT)
            		&& IsValidTIMP018D20MicrophoneGATING_GATING_ADAPT_AMB(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB)
            		&& IsValidTIMP018D20MicrophoneGATING_GATING_AMB_LEVEL(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL)
            		&& IsValidTIMP018D20MicrophoneGATING_GATING_OFF_ATTEN(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN)
            		&& IsValidTIMP018D20MicrophoneGATING_GATING_GATE_RATIO(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_GATE_RATIO)
            		&& IsValidTIMP018D20MicrophoneGATING_GATING_HOLD_TIME(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_HOLD_TIME)
            		&& IsValidTIMP018D20MicrophoneGATING_GATING_DECAY_RATE(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_DECAY_RATE)
            		&& IsValidTIMP018D20MicrophoneGATING_GATING_STATUS(_TIMP018D20MicrophoneGATING.TIMP018D20MicrophoneGATING_GATING_STATUS)
            		&& IsValidID(_TIMP018D20MicrophoneGATING.ID)
            		&& IsValidRmrLabel(_TIMP018D20MicrophoneGATING.RmrLabel)
            		);
        }

        // Generate EPA command string - using ',' as separation character.
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the address prefix "4,<ID>,". With ID 7 it is "4,7,", and each line then
            // reads "4,7,4,<param>,<value>".
            string configBeginning = String.Format("{0},{1},", (UInt16)4, ID);
            // Delegates to the overload with an explicit prefix, so callers can supply their own
            // addressing while keeping the same twelve lines.
            GetEPAConfigString(configBeginning, ref configString);
        }

        // Generate EPA command string - using ',' as separation character.
        // Configuration beginning supplied externally
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Appends rather than overwrites, one CRLF-terminated line per parameter in
            // parameter-number order. For example, with prefix "4,7," and GATING_GROUP 1, the
            // first line is "4,7,4,1,1".
            configString += String.Format("{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)1, // TIMP018D20MicrophoneGATING_GATING_GROUP
                               TIMP018D20MicrophoneGATING_GATING_GROUP);
            configString += String.Format("{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)2, // TIMP018D20MicrophoneGATING_GATING_NONE
                               TIMP018D20MicrophoneGATING_GATING_NONE);
            configString += String.Format("{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)3, // TIMP018D20MicrophoneGATING_GATING_MODE
                               TIMP018D20MicrophoneGATING_GATING_MODE);
            configString += String.Format("{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)4, // TIMP018D20MicrophoneGATING_GATING_CHAIRMAN
                               TIMP018D20MicrophoneGATING_GATING_CHAIRMAN);
            configString += String.Format("{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)5, // TIMP018D20MicrophoneGATING_GATING_PA_ADAPT
                               TIMP018D20MicrophoneGATING_GATING_PA_ADAPT);
            configString += String.Format("{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)6, // TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB
                               TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB);
            // The decimal fields are formatted with InvariantCulture, so the decimal separator is
            // always '.'. A culture that uses ',' would otherwise split one value into two
            // comma-separated fields. The byte fields have no separator, so they are left to the
            // current culture.
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)7, // TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL
                               TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)8, // TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN
                               TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)9, // TIMP018D20MicrophoneGATING_GATING_GATE_RATIO
                               TIMP018D20MicrophoneGATING_GATING_GATE_RATIO);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)10, // TIMP018D20MicrophoneGATING_GATING_HOLD_TIME
                               TIMP018D20MicrophoneGATING_GATING_HOLD_TIME);
            configString += String.Format("{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)11, // TIMP018D20MicrophoneGATING_GATING_DECAY_RATE
                               TIMP018D20MicrophoneGATING_GATING_DECAY_RATE);
            // The status line always ends with an empty value, for example "4,7,4,12,", because
            // only an empty status is ever stored.
            configString += String.Format("{0}{1},{2},{3}\r\n",
                               configBeginning,
                               (UInt16)4,
                               (UInt16)12, // TIMP018D20MicrophoneGATING_GATING_STATUS
                               TIMP018D20MicrophoneGATING_GATING_STATUS);
        }
        // Generate EPA group command string
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites the caller's string instead of appending, and carries no CRLF. With ID 7
            // it produces "4,7".
            configString = String.Format("{0},{1}", (UInt16)4, ID);
        }
        // Get a single macrostring for a subblock/parameter
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber,
                                            ref string macrostring)
        {
            // The result is empty unless the sub-block is 4 and the parameter number is 1 to 12.
            // The caller can test for an empty string to detect an unknown address.
            macrostring = String.Empty;
            // 4 is the same sub-block number written into every config line.
            if (4== subBlockNumber)
            {
                switch (parameterNumber)
                {
                    case 1: // TIMP018D20MicrophoneGATING_GATING_GROUP
                        macrostring = String.Format("{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_GROUP);
                        break;
                    case 2: // TIMP018D20MicrophoneGATING_GATING_NONE
                        macrostring = String.Format("{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_NONE);
                        break;
                    case 3: // TIMP018D20MicrophoneGATING_GATING_MODE
                        macrostring = String.Format("{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_MODE);
                        break;
                    case 4: // TIMP018D20MicrophoneGATING_GATING_CHAIRMAN
                        macrostring = String.Format("{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_CHAIRMAN);
                        break;
                    case 5: // TIMP018D20MicrophoneGATING_GATING_PA_ADAPT
                        macrostring = String.Format("{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_PA_ADAPT);
                        break;
                    case 6: // TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB
                        macrostring = String.Format("{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB);
                        break;
                    case 7: // TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL
                        // Invariant formatting for the decimal fields, as in the config lines. For
                        // example, prefix "P" with AMB_LEVEL -40.0 gives "P,-40.0".
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL);
                        break;
                    case 8: // TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN);
                        break;
                    case 9: // TIMP018D20MicrophoneGATING_GATING_GATE_RATIO
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_GATE_RATIO);
                        break;
                    case 10: // TIMP018D20MicrophoneGATING_GATING_HOLD_TIME
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_HOLD_TIME);
                        break;
                    case 11: // TIMP018D20MicrophoneGATING_GATING_DECAY_RATE
                        macrostring = String.Format("{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_DECAY_RATE);
                        break;
                    case 12: // TIMP018D20MicrophoneGATING_GATING_STATUS
                        macrostring = String.Format("{0},{1}", prefix, TIMP018D20MicrophoneGATING_GATING_STATUS);
                        break;
                }
            }

        }
        // Calculate payload length
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Adds up the fixed widths. Seven byte fields at 5 give 35, four decimal fields at 7
            // give 28, and status and ID add 0, so the total is 63 and the result string is "63".
            UInt32 totalLength = 0;
            totalLength += TIMP018D20MicrophoneGATING_GATING_GROUP_MaxParameterSize;
            totalLength += TIMP018D20MicrophoneGATING_GATING_NONE_MaxParameterSize;
            totalLength += TIMP018D20MicrophoneGATING_GATING_MODE_MaxParameterSize;
            totalLength += TIMP018D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize;
            totalLength += TIMP018D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize;
            totalLength += TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize;
            totalLength += TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize;
            totalLength += TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize;
            totalLength += TIMP018D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize;
            totalLength += TIMP018D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize;
            totalLength += TIMP018D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize;
            totalLength += TIMP018D20MicrophoneGATING_GATING_STATUS_MaxParameterSize;
            // ID's width is 0, so this addition leaves the total unchanged.
            totalLength += ID_MaxParameterSize;
            payloadLength = String.Format("{0}", totalLength);
        }
        // Generate payload string
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Each field is written with its fixed width and the length of its default ToString
            // text, which uses the current culture. The fields are concatenated in parameter order
            // with no separator, so the reader must use the same widths and the same order.
            payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneGATING_GATING_GROUP, TIMP018D20MicrophoneGATING_GATING_GROUP_MaxParameterSize , TIMP018D20MicrophoneGATING_GATING_GROUP.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneGATING_GATING_NONE, TIMP018D20MicrophoneGATING_GATING_NONE_MaxParameterSize , TIMP018D20MicrophoneGATING_GATING_NONE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneGATING_GATING_MODE, TIMP018D20MicrophoneGATING_GATING_MODE_MaxParameterSize , TIMP018D20MicrophoneGATING_GATING_MODE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneGATING_GATING_CHAIRMAN, TIMP018D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize , TIMP018D20MicrophoneGATING_GATING_CHAIRMAN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneGATING_GATING_PA_ADAPT, TIMP018D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize , TIMP018D20MicrophoneGATING_GATING_PA_ADAPT.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB, TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize , TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB.ToString().Length);
            // For the decimal fields the passed length includes the sign and separator. For
            // example, "-40.0" has length 5 against a width of 7.
            payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL, TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize , TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN, TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize , TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneGATING_GATING_GATE_RATIO, TIMP018D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize , TIMP018D20MicrophoneGATING_GATING_GATE_RATIO.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneGATING_GATING_HOLD_TIME, TIMP018D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize , TIMP018D20MicrophoneGATING_GATING_HOLD_TIME.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneGATING_GATING_DECAY_RATE, TIMP018D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize , TIMP018D20MicrophoneGATING_GATING_DECAY_RATE.ToString().Length);
            // Status is appended as raw text with no width, after all the fixed-width fields.
            payload += TIMP018D20MicrophoneGATING_GATING_STATUS;
        }
        // Set state from payload string
        public virtual void SetEPACommandPayload(string payload)
        {
        // The single offset is shared by reference across every read, so the fields must be read
        // in the same order and with the same widths that GetEPACommandPayload writes them.
        int offset = 0;
        // Convert.ToByte throws OverflowException for a number outside 0..255, before the setter's
        // clamp can run. In-range numbers are then clamped and validated like any assignment.
        TIMP018D20MicrophoneGATING_GATING_GROUP = 
            Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018D20MicrophoneGATING_GATING_GROUP_MaxParameterSize));
        TIMP018D20MicrophoneGATING_GATING_NONE = 
            Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018D20MicrophoneGATING_GATING_NONE_MaxParameterSize));
        TIMP018D20MicrophoneGATING_GATING_MODE = 
            Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018D20MicrophoneGATING_GATING_MODE_MaxParameterSize));
        TIMP018D20MicrophoneGATING_GATING_CHAIRMAN = 
            Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize));
        TIMP018D20MicrophoneGATING_GATING_PA_ADAPT = 
            Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize));
        TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB = 
            Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize));
        // The decimal fields are assigned directly without a byte conversion, so the setter's
        // clamp and 0.5-step check decide whether the parsed value is kept.
        TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL = 
            C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize);
        TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN = 
            C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize);
        TIMP018D20MicrophoneGATING_GATING_GATE_RATIO = 
            C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize);
        TIMP018D20MicrophoneGATING_GATING_HOLD_TIME = 
            C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize);
        // Reading stops after DECAY_RATE. The status and ID fields are not parsed, so they keep
        // their current values.
        TIMP018D20MicrophoneGATING_GATING_DECAY_RATE = 
            Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize));
        }

        // Logical validation methods
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_GROUP(byte timp018d20microphonegating_gating_group)
        {
            // First rejects values outside 1..8. The step test then uses a step of 1, which leaves
            // a remainder of 0 for any whole number, so the result equals the range test alone.
            bool valid = true;
            // enumeration check
            if (timp018d20microphonegating_gating_group < 1  || timp018d20microphonegating_gating_group > 8)
            {
                valid = false;
            }
            else
            {
                // Subtracting the minimum puts the step grid at 1, and the maximum is exempt from
                // the step test. With a step of 1 this branch never sets valid to false.
                if ((((timp018d20microphonegating_gating_group - 1) % 1 != 0) && // no /0
                       // and not max
                                          timp018d20microphonegating_gating_group != 8))
                {
                    valid = false;
                }
            }

            return valid;
        }
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_NONE(byte timp018d20microphonegating_gating_none)
        {
            bool valid = true;
            // enumeration check
            if (timp018d20microphonegating_gating_none < 0  || timp018d20microphonegating_gating_none > 2)
            {
                valid = false;
            }
            else
            {
                // The range starts at 0, so no offset is subtracted before taking the remainder.
                // Every whole value in 0..2 passes.
                if (((timp018d20microphonegating_gating_none % 1 != 0) && // no /0
                       // and not max
                                          timp018d20microphonegating_gating_none != 2))
                {
                    valid = false;
                }
            }

            return valid;
        }
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_MODE(byte timp018d20microphonegating_gating_mode)
        {
            bool valid = true;
            // enumeration check
            if (timp018d20microphonegating_gating_mode < 1  || timp018d20microphonegating_gating_mode > 3)
            {
                valid = false;
            }
            else
            {
                if ((((timp018d20microphonegating_gating_mode - 1) % 1 != 0) && // no /0
                       // and not max
                                          timp018d20microphonegating_gating_mode != 3))
                {
                    valid = false;
                }
            }

            return valid;
        }
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_CHAIRMAN(byte timp018d20microphonegating_gating_chairman)
        {
            bool valid = true;
            // enumeration check
            if (timp018d20microphonegating_gating_chairman < 0  || timp018d20microphonegating_gating_chairman > 2)
            {
                valid = false;
            }
            else
            {
                if (((timp018d20microphonegating_gating_chairman % 1 != 0) && // no /0
                       // and not max
                                          timp018d20microphonegating_gating_chairman != 2))
                {
                    valid = false;
                }
            }

            return valid;
        }
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_PA_ADAPT(byte timp018d20microphonegating_gating_pa_adapt)
        {
            bool valid = true;
            // enumeration check
            if (timp018d20microphonegating_gating_pa_adapt < 0  || timp018d20microphonegating_gating_pa_adapt > 2)
            {
                valid = false;
            }
            else
            {
                if (((timp018d20microphonegating_gating_pa_adapt % 1 != 0) && // no /0
                       // and not max
                                          timp018d20microphonegating_gating_pa_adapt != 2))
                {
                    valid = false;
                }
            }

            return valid;
        }
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_ADAPT_AMB(byte timp018d20microphonegating_gating_adapt_amb)
        {
            bool valid = true;
            // enumeration check
            if (timp018d20microphonegating_gating_adapt_amb < 0  || timp018d20microphonegating_gating_adapt_amb > 2)
            {
                valid = false;
            }
            else
            {
                if (((timp018d20microphonegating_gating_adapt_amb % 1 != 0) && // no /0
                       // and not max
                                          timp018d20microphonegating_gating_adapt_amb != 2))
                {
                    valid = false;
                }
            }

            return valid;
        }
        // NO DEFINITION IN METAMODEL
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_AMB_LEVEL(decimal timp018d20microphonegating_gating_amb_level)
        {
            // Works in thousandths using Convert.ToInt64, which rounds a decimal to the nearest
            // whole number. For example, -40.3 becomes -40300, which is inside -80000..0, but
            // -40300 % 500 = -300, so the value is rejected.
            bool valid = true;
            // range check
            if ((Convert.ToInt64(timp018d20microphonegating_gating_amb_level*1000) < Convert.ToInt64(-80.000M*1000)) ||
                (Convert.ToInt64(timp018d20microphonegating_gating_amb_level*1000) > Convert.ToInt64(0.000M*1000))
               )
            {
                valid = false;
            }
            else
            {
        // quantization error check
                if ((((Convert.ToInt64(timp018d20microphonegating_gating_amb_level*1000) % Convert.ToInt64(0.500M*1000)) != 0) && // no /0
                 // and not max
                                          timp018d20microphonegating_gating_amb_level != 0.000M
                    ))
                {
                    // The exact maximum 0 is exempt from the step test. Because 0 is itself on the
                    // 0.5 grid, this exemption changes nothing for this field.
                    valid = false;
                }
            }

            return valid;
        }
        // NO DEFINITION IN METAMODEL
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_OFF_ATTEN(decimal timp018d20microphonegating_gating_off_atten)
        {
            // Accepts multiples of 0.5 from 0 to 60. For example, 60 gives 60000, and 60000 % 500
            // = 0, so it passes the step test in any case.
            bool valid = true;
            // range check
            if ((Convert.ToInt64(timp018d20microphonegating_gating_off_atten*1000) < Convert.ToInt64(0.000M*1000)) ||
                (Convert.ToInt64(timp018d20microphonegating_gating_off_atten*1000) > Convert.ToInt64(60.000M*1000))
               )
            {
                valid = false;
            }
            else
            {
        // quantization error check
                if ((((Convert.ToInt64(timp018d20microphonegating_gating_off_atten*1000) % Convert.ToInt64(0.500M*1000)) != 0) && // no /0
                 // and not max
                                          timp018d20microphonegating_gating_off_atten != 60.000M
                    ))
                {
                    valid = false;
                }
            }

            return valid;
        }
        // NO DEFINITION IN METAMODEL
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_GATE_RATIO(decimal timp018d20microphonegating_gating_gate_ratio)
        {
            // Accepts multiples of 0.5 from 0 to 50. A value such as 0.0004 rounds to 0
            // thousandths and passes both tests.
            bool valid = true;
            // range check
            if ((Convert.ToInt64(timp018d20microphonegating_gating_gate_ratio*1000) < Convert.ToInt64(0.000M*1000)) ||
                (Convert.ToInt64(timp018d20microphonegating_gating_gate_ratio*1000) > Convert.ToInt64(50.000M*1000))
               )
            {
                valid = false;
            }
            else
            {
        // quantization error check
                if ((((Convert.ToInt64(timp018d20microphonegating_gating_gate_ratio*1000) % Convert.ToInt64(0.500M*1000)) != 0) && // no /0
                 // and not max
                                          timp018d20microphonegating_gating_gate_ratio != 50.000M
                    ))
                {
                    valid = false;
                }
            }

            return valid;
        }
        // NO DEFINITION IN METAMODEL
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_HOLD_TIME(decimal timp018d20microphonegating_gating_hold_time)
        {
            // Accepts multiples of 0.1 from 0.1 to 8. For example, 7.95 gives 7950 % 100 = 50 and
            // is rejected, while 0.1 gives 100 % 100 = 0 and passes.
            bool valid = true;
            // range check
            if ((Convert.ToInt64(timp018d20microphonegating_gating_hold_time*1000) < Convert.ToInt64(0.100M*1000)) ||
                (Convert.ToInt64(timp018d20microphonegating_gating_hold_time*1000) > Convert.ToInt64(8.000M*1000))
               )
            {
                valid = false;
            }
            else
            {
        // quantization error check
                if ((((Convert.ToInt64(timp018d20microphonegating_gating_hold_time*1000) % Convert.ToInt64(0.100M*1000)) != 0) && // no /0
                 // and not max
                                          timp018d20microphonegating_gating_hold_time != 8.000M
                    ))
                {
                    // Fractions finer than a thousandth are lost in the rounding to whole
                    // thousandths. For example, 0.3004 becomes 300 and passes.
                    valid = false;
                }
            }

            return valid;
        }
        /// <summary>
        /// Range 1..3. As in the other enumeration validators, a step of 1 means every whole value
        /// in range passes.
        /// </summary>
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_DECAY_RATE(byte timp018d20microphonegating_gating_decay_rate)
        {
            bool valid = true;
            // enumeration check
            if (timp018d20microphonegating_gating_decay_rate < 1  || timp018d20microphonegating_gating_decay_rate > 3)
            {
                valid = false;
            }
            else
            {
                if ((((timp018d20microphonegating_gating_decay_rate - 1) % 1 != 0) && // no /0
                       // and not max
                                          timp018d20microphonegating_gating_decay_rate != 3))
                {
                    valid = false;
                }
            }

            return valid;
        }
        protected bool IsValidTIMP018D20MicrophoneGATING_GATING_STATUS(string timp018d20microphonegating_gating_status)
        {
            // A length below 0 cannot occur and the upper limit is 0, so only a non-null empty
            // string is valid.
            bool valid = true;
            // string length check
            if (timp018d20microphonegating_gating_status == null
                || timp018d20microphonegating_gating_status.Length < 0
                || timp018d20microphonegating_gating_status.Length > 0)
            {
                valid = false;
            }

            return valid;
        }


        protected bool IsValidID(UInt32 id)
        {
            // Accepts everything from 0 to 4294967040. The step of 1 passes every whole value, so
            // only the upper bound can reject an ID.
            bool valid = true;
            // range check
            if ((id < 0)  || (id > 4294967040))
            {
                valid = false;
            }
            else
            {
		// quantization error check
                if ((((id - 0) % 1 != 0) && // no /0
			     // and not max
                                          id != 4294967040))
                {
                    valid = false;
                }
            }

            return valid;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            // Null is invalid, and any string of 0 to 255 characters is valid.
            bool valid = true;
            // string length check
            if (rmrlabel == null
                || rmrlabel.Length < 0
                || rmrlabel.Length > 255)
            {
                valid = false;
            }

            return valid;
        }

        #region INotifyPropertyChanged Members
    /// <summary>
    /// Raised once per accepted property assignment, with the property's name. It is declared
    /// virtual so a derived class can override how handlers are stored.
    /// </summary>
    public virtual event PropertyChangedEventHandler PropertyChanged;
        #endregion

        // Create the OnPropertyChanged method to raise the event
        protected virtual void OnPropertyChanged(string name)
        {
          // With no handler attached, or with _SendNotification false, a change is stored but
          // announced to nobody.
          if (PropertyChanged != null && _SendNotification)
            {
              PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
