/*
 * Holds one set of auto-gate settings (group, mode, chairman override, PA and ambient adaptation,
 * ambient level, off attenuation, gate ratio, hold time, decay rate and status), plus an ID and a
 * label. All of them live in one private struct, and every property reads from it and writes to
 * it. Each setter first clamps the incoming value to its range and then runs the matching IsValid
 * check; it stores the value and raises PropertyChanged only when that check passes, so an
 * out-of-step value is dropped without an error. The static ParameterNumber and MaxParameterSize
 * values tie the properties to the text formats. GetEPAConfigString and GetEPAMacroString write
 * entries keyed by parameter number, while GetEPACommandPayload and SetEPACommandPayload write and
 * read a packed payload through C1Packet in parameter order. SetDefaultValues and SetValues both
 * assign through the setters, so default and copied values pass the same clamps and checks.
 */
#region Using directives


using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

#endregion


namespace ZenteZo
{
/// <summary>
// Auto Gate Setting
/// </summary>
 public class CTIMP018SRMicrophoneGATING : INotifyPropertyChanged
{

        #region Private Data

        /// <summary>
        /// Builds an instance with default settings. The two strings are set to empty first because
        /// the struct starts with null strings, and SetDefaultValues is virtual; an override that
        /// skipped them would otherwise leave nulls, which make IsValid return false.
        /// </summary>
        public CTIMP018SRMicrophoneGATING()
        {
            _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_STATUS = String.Empty;
            _TIMP018SRMicrophoneGATING.RmrLabel = String.Empty;

            // Runs while PropertyChanged has no subscribers yet, so the setter calls made inside
            // raise no events here.
            SetDefaultValues();
        }

        
        /// <summary>
        /// Chains to the default constructor first, so the defaults are in place before SetValues
        /// copies each value from the source through the setters. A null source throws on the first
        /// property read.
        /// </summary>
        public CTIMP018SRMicrophoneGATING(CTIMP018SRMicrophoneGATING timp018srmicrophonegating)
        : this()
        {
            // Set the values.
            SetValues(timp018srmicrophonegating);
        }


        /// <summary>
        /// The finalizer has an empty body and releases nothing.
        /// </summary>
        ~CTIMP018SRMicrophoneGATING()
        {
        }
        #endregion


        #region Properties
        /// <summary>
        /// Gating group
        /// </summary>
        public byte TIMP018SRMicrophoneGATING_GATING_GROUP
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP;
   	
   	        }
            set
            {
                // Works on a copy so that clamping never changes what the caller passed. The value
                // is forced into 1..8, so 0 becomes 1 and 200 becomes 8, and every clamped value
                // then passes the validator.
                byte temp = value;
                // Bound check
                if (temp > 8) // Max Value
                {
                    temp = 8;
                }
                if (temp < 1) // Min Value
                {
                    temp = 1;
                }
                // Stores and notifies only when the validator accepts. A rejected value leaves the
                // previous group in place and raises no event.
                if (IsValidTIMP018SRMicrophoneGATING_GATING_GROUP(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP = temp;
                    // Fires on every accepted assignment, including one that writes the value
                    // already held.
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_GROUP");
                }
            }
        }


        /// <summary>
        /// None Gating
        /// </summary>
        public byte TIMP018SRMicrophoneGATING_GATING_NONE
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE;
   	
   	        }
            set
            {
                // Keeps the value within 0..2; for example, 5 is stored as 2.
                byte temp = value;
                // Bound check
                if (temp > 2) // Max Value
                {
                    temp = 2;
                }
                if (temp < 0) // Min Value
                {
                    temp = 0;
                }
                // Each of 0, 1 and 2 passes IsValidTIMP018SRMicrophoneGATING_GATING_NONE, so every
                // clamped value is stored.
                if (IsValidTIMP018SRMicrophoneGATING_GATING_NONE(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE = temp;
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_NONE");
                }
            }
        }


        /// <summary>
        /// gating mode of gate
        /// </summary>
        public byte TIMP018SRMicrophoneGATING_GATING_MODE
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_MODE;
   	
   	        }
            set
            {
                // Keeps the value within 1..3: 0 becomes 1, 9 becomes 3, and 1, 2 and 3 pass
                // unchanged.
                byte temp = value;
                // Bound check
                if (temp > 3) // Max Value
                {
                    temp = 3;
                }
                if (temp < 1) // Min Value
                {
                    temp = 1;
                }
                if (IsValidTIMP018SRMicrophoneGATING_GATING_MODE(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_MODE = temp;
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_MODE");
                }
            }
        }


        /// <summary>
        /// Chairman override
        /// </summary>
        public byte TIMP018SRMicrophoneGATING_GATING_CHAIRMAN
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_CHAIRMAN;
   	
   	        }
            set
            {
                // Range is 0..2, the same as the other 0-to-2 settings; 7 is stored as 2.
                byte temp = value;
                // Bound check
                if (temp > 2) // Max Value
                {
                    temp = 2;
                }
                if (temp < 0) // Min Value
                {
                    temp = 0;
                }
                if (IsValidTIMP018SRMicrophoneGATING_GATING_CHAIRMAN(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_CHAIRMAN = temp;
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_CHAIRMAN");
                }
            }
        }


        /// <summary>
        /// PA adaptation
        /// </summary>
        public byte TIMP018SRMicrophoneGATING_GATING_PA_ADAPT
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_PA_ADAPT;
   	
   	        }
            set
            {
                // Clamped into 0..2 before validation, so any byte input ends up stored.
                byte temp = value;
                // Bound check
                if (temp > 2) // Max Value
                {
                    temp = 2;
                }
                if (temp < 0) // Min Value
                {
                    temp = 0;
                }
                if (IsValidTIMP018SRMicrophoneGATING_GATING_PA_ADAPT(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_PA_ADAPT = temp;
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_PA_ADAPT");
                }
            }
        }


        /// <summary>
        /// Adapt ambient
        /// </summary>
        public byte TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB;
   	
   	        }
            set
            {
                // Clamped into 0..2; the default set by SetDefaultValues is 1.
                byte temp = value;
                // Bound check
                if (temp > 2) // Max Value
                {
                    temp = 2;
                }
                if (temp < 0) // Min Value
                {
                    temp = 0;
                }
                if (IsValidTIMP018SRMicrophoneGATING_GATING_ADAPT_AMB(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB = temp;
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB");
                }
            }
        }


        /// <summary>
        /// Ambient level
        /// unit is dB
        /// </summary>
        public decimal TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL;
   	
   	        }
            set
            {
                // Clamps to -80..0 dB, so -95 becomes -80 and 3 becomes 0. The validator then also
                // requires a multiple of 0.5, which clamping does not provide.
                decimal temp = value;
                // Bound check
                if (temp > (decimal)0) // Max Value
                {
                    temp = (decimal)0;
                }
                if (temp < (decimal)-80) // Min Value
                {
                    temp = (decimal)-80;
                }
                // Example: -40.3 scales to -40300, which leaves a remainder of -300 when divided
                // by 500, so it is rejected and the previous level stays. -40.5 gives -40500,
                // remainder 0, and is stored.
                if (IsValidTIMP018SRMicrophoneGATING_GATING_AMB_LEVEL(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL = temp;
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL");
                }
            }
        }


        /// <summary>
        /// Gating off attenuation
        /// unit is dB
        /// </summary>
        public decimal TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN;
   	
   	        }
            set
            {
                // Clamped to 0..60 dB, so 75 is stored as 60 and a negative value as 0.
                decimal temp = value;
                // Bound check
                if (temp > (decimal)60) // Max Value
                {
                    temp = (decimal)60;
                }
                if (temp < (decimal)0) // Min Value
                {
                    temp = (decimal)0;
                }
                // Accepted values are multiples of 0.5. 12.5 passes; 12.25 scales to 12250, which
                // leaves 250 by 500, so it is dropped without notice.
                if (IsValidTIMP018SRMicrophoneGATING_GATING_OFF_ATTEN(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN = temp;
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN");
                }
            }
        }


        /// <summary>
        /// Gating ratio
        /// unit is dB
        /// </summary>
        public decimal TIMP018SRMicrophoneGATING_GATING_GATE_RATIO
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GATE_RATIO;
   	
   	        }
            set
            {
                // Clamped to 0..50 dB before the 0.5 step check. 51.3 becomes 50 and is kept,
                // while 20.2 stays 20.2 and then fails the step check.
                decimal temp = value;
                // Bound check
                if (temp > (decimal)50) // Max Value
                {
                    temp = (decimal)50;
                }
                if (temp < (decimal)0) // Min Value
                {
                    temp = (decimal)0;
                }
                if (IsValidTIMP018SRMicrophoneGATING_GATING_GATE_RATIO(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GATE_RATIO = temp;
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_GATE_RATIO");
                }
            }
        }


        /// <summary>
        /// Gate hold time
        /// unit is s
        /// </summary>
        public decimal TIMP018SRMicrophoneGATING_GATING_HOLD_TIME
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_HOLD_TIME;
   	
   	        }
            set
            {
                // Clamped to 0.1..8 seconds, so 0 becomes 0.1 and 10 becomes 8.
                decimal temp = value;
                // Bound check
                if (temp > (decimal)8) // Max Value
                {
                    temp = (decimal)8;
                }
                if (temp < (decimal)0.1) // Min Value
                {
                    temp = (decimal)0.1;
                }
                // The step is 0.1 s. 0.3 scales to 300, remainder 0 by 100, and is stored; 0.35
                // scales to 350, remainder 50, and is dropped. The scaled value is rounded to a
                // whole number first, so 0.3004 becomes 300.4 and then 300, passes, and is stored
                // exactly as given.
                if (IsValidTIMP018SRMicrophoneGATING_GATING_HOLD_TIME(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_HOLD_TIME = temp;
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_HOLD_TIME");
                }
            }
        }


        /// <summary>
        /// Gate decay rate
        /// </summary>
        public byte TIMP018SRMicrophoneGATING_GATING_DECAY_RATE
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_DECAY_RATE;
   	
   	        }
            set
            {
                // Kept within 1..3 in the same way as the mode; the default is 2.
                byte temp = value;
                // Bound check
                if (temp > 3) // Max Value
                {
                    temp = 3;
                }
                if (temp < 1) // Min Value
                {
                    temp = 1;
                }
                if (IsValidTIMP018SRMicrophoneGATING_GATING_DECAY_RATE(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_DECAY_RATE = temp;
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_DECAY_RATE");
                }
            }
        }


        /// <summary>
        /// Gating status
        /// </summary>
        public string TIMP018SRMicrophoneGATING_GATING_STATUS
        {
   	        get
   	        {
                // Returns an empty string after construction: the constructor seeds it empty and
                // the setter accepts nothing else.
                return _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_STATUS;
   	
   	        }
            set
            {
                string temp = value;
                // The validator accepts only the empty string. Any non-empty or null status leaves
                // the stored value unchanged and raises no event.
                if (IsValidTIMP018SRMicrophoneGATING_GATING_STATUS(temp))
                {
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_STATUS = temp;
                    OnPropertyChanged("TIMP018SRMicrophoneGATING_GATING_STATUS");
                }
            }
        }


        public uint ID
        {
   	        get
   	        {
                return _TIMP018SRMicrophoneGATING.ID;
   	
   	        }
            set
            {
                // Values above 4294967040 are lowered to it, so uint.MaxValue is stored as
                // 4294967040. Every smaller value is accepted as given.
                uint temp = value;
                // Bound check
                if (temp > 4294967040) // Max Value
                {
                    temp = 4294967040;
                }
                if (temp < 0) // Min Value
                {
                    temp = 0;
                }
                if (IsValidID(temp))
                {
                    _TIMP018SRMicrophoneGATING.ID = temp;
                    OnPropertyChanged("ID");
                }
            }
        }


        public string RmrLabel
        {
   	        get
   	        {
                // Never null after construction: the constructor seeds it empty and the setter
                // rejects null.
                return _TIMP018SRMicrophoneGATING.RmrLabel;
   	
   	        }
            set
            {
                string temp = value;
                // Null, or a label longer than 255 characters, is ignored. Any label from empty to
                // 255 characters is stored as given.
                if (IsValidRmrLabel(temp))
                {
                    _TIMP018SRMicrophoneGATING.RmrLabel = temp;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion


        #region Xml Information
        /// <summary>
        /// Parameter number 1. It is the key on the group's config line and the case in
        /// GetEPAMacroString that returns the group; the other settings follow in order up to 12
        /// for the status.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_GROUP_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Width 5 is passed to C1Packet when the group is packed or read, and it is one term of
        /// the sum in GetEPAPayloadLength.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_GROUP_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Fixed identifier for the group. The following settings use consecutive IDs, ending at
        /// 1705 for the status.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_GROUP_PropertyID
        {
            get
            {
                return 1694;
            }
        }

        /// <summary>
        /// Parameter number 2 positions this setting second in the config lines and in the packed
        /// payload.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_NONE_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_NONE_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_NONE_PropertyID
        {
            get
            {
                return 1695;
            }
        }

        /// <summary>
        /// Parameter number 3, packed third with width 5.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_MODE_ParameterNumber
        {
            get
            {
                return 3;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_MODE_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_MODE_PropertyID
        {
            get
            {
                return 1696;
            }
        }

        /// <summary>
        /// Parameter number 4, packed fourth with width 5.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_CHAIRMAN_ParameterNumber
        {
            get
            {
                return 4;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_CHAIRMAN_PropertyID
        {
            get
            {
                return 1697;
            }
        }

        /// <summary>
        /// Parameter number 5, packed fifth with width 5.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_PA_ADAPT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_PA_ADAPT_PropertyID
        {
            get
            {
                return 1698;
            }
        }

        /// <summary>
        /// Parameter number 6, the last byte setting before the decimals in payload order.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB_ParameterNumber
        {
            get
            {
                return 6;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB_PropertyID
        {
            get
            {
                return 1699;
            }
        }

        /// <summary>
        /// The decimal settings, parameters 7 to 10, use width 7 where the byte settings use 5.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL_ParameterNumber
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Width 7 for the ambient level. Together with the other three decimals this contributes
        /// 28 to the payload length.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL_PropertyID
        {
            get
            {
                return 1700;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN_ParameterNumber
        {
            get
            {
                return 8;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN_PropertyID
        {
            get
            {
                return 1701;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_GATE_RATIO_ParameterNumber
        {
            get
            {
                return 9;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_GATE_RATIO_PropertyID
        {
            get
            {
                return 1702;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_HOLD_TIME_ParameterNumber
        {
            get
            {
                return 10;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_HOLD_TIME_PropertyID
        {
            get
            {
                return 1703;
            }
        }

        /// <summary>
        /// The decay rate, parameter 11, is the last value packed by C1Packet in the command
        /// payload.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_DECAY_RATE_ParameterNumber
        {
            get
            {
                return 11;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_DECAY_RATE_PropertyID
        {
            get
            {
                return 1704;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_STATUS_ParameterNumber
        {
            get
            {
                return 12;
            }
        }

        /// <summary>
        /// Size 0 adds nothing to the payload length; the status text is appended to the payload as
        /// it is, without packing.
        /// </summary>
        public static uint TIMP018SRMicrophoneGATING_GATING_STATUS_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static uint TIMP018SRMicrophoneGATING_GATING_STATUS_PropertyID
        {
            get
            {
                return 1705;
            }
        }

        /// <summary>
        /// The ID has parameter number 0 and size 0. It is not one of the numbered entries in the
        /// config or macro output, and it adds 0 to the payload length.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static uint ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }

        /// <summary>
        /// RmrLabel has no numbered entry in the config, macro or payload output, and its size is
        /// not added in GetEPAPayloadLength.
        /// </summary>
        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Assigns through the setters, so each default passes clamping and validation and raises
        /// PropertyChanged when a subscriber exists. Each default lies on its step: -40.0 dB is a
        /// multiple of 0.5, and 0.3 s is a multiple of 0.1. Because the method is virtual, the base
        /// constructor runs an override before any derived constructor body.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP018SRMicrophoneGATING_GATING_GROUP = 1;
            TIMP018SRMicrophoneGATING_GATING_NONE = 1;
            TIMP018SRMicrophoneGATING_GATING_MODE = 1;
            TIMP018SRMicrophoneGATING_GATING_CHAIRMAN = 0;
            TIMP018SRMicrophoneGATING_GATING_PA_ADAPT = 0;
            TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB = 1;
            // The decimal literals keep one decimal place, so the config lines print these values
            // as -40.0, 12.0, 15.0 and 0.3.
            TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL = -40.0m;
            TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN = 12.0m;
            TIMP018SRMicrophoneGATING_GATING_GATE_RATIO = 15.0m;
            TIMP018SRMicrophoneGATING_GATING_HOLD_TIME = 0.3m;
            TIMP018SRMicrophoneGATING_GATING_DECAY_RATE = 2;
            // Empty is the only status the validator accepts.
            TIMP018SRMicrophoneGATING_GATING_STATUS = "";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies field by field through the setters in parameter order, so each value is checked
        /// again and one PropertyChanged event fires per accepted field. ID and RmrLabel are copied
        /// as well, so the two instances compare equal once every value is accepted.
        /// </summary>
        public void SetValues(CTIMP018SRMicrophoneGATING timp018srmicrophonegating)
        {
            TIMP018SRMicrophoneGATING_GATING_GROUP = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_GROUP;
            TIMP018SRMicrophoneGATING_GATING_NONE = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_NONE;
            TIMP018SRMicrophoneGATING_GATING_MODE = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_MODE;
            TIMP018SRMicrophoneGATING_GATING_CHAIRMAN = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_CHAIRMAN;
            TIMP018SRMicrophoneGATING_GATING_PA_ADAPT = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_PA_ADAPT;
            TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB;
            TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL;
            TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN;
            TIMP018SRMicrophoneGATING_GATING_GATE_RATIO = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_GATE_RATIO;
            TIMP018SRMicrophoneGATING_GATING_HOLD_TIME = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_HOLD_TIME;
            TIMP018SRMicrophoneGATING_GATING_DECAY_RATE = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_DECAY_RATE;
            TIMP018SRMicrophoneGATING_GATING_STATUS = timp018srmicrophonegating.TIMP018SRMicrophoneGATING_GATING_STATUS;
            ID = timp018srmicrophonegating.ID;
            RmrLabel = timp018srmicrophonegating.RmrLabel;
        }

        /// <summary>
        /// Compares every stored field, including ID and RmrLabel, directly on the backing structs.
        /// Strings compare by content and decimals by value, so 12.0 equals 12. Any other type, and
        /// null, gives false.
        /// </summary>
        public override bool Equals(Object other)
        {
            // Check to see if the other object is an CTIMP018SRMicrophoneGATING object.
            if (other is CTIMP018SRMicrophoneGATING)
            {
                // Check to see if the values are the same.
                return (
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP && 
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE && 
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_MODE == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_MODE && 
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_CHAIRMAN == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_CHAIRMAN && 
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_PA_ADAPT == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_PA_ADAPT && 
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB && 
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL && 
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN && 
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GATE_RATIO == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GATE_RATIO && 
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_HOLD_TIME == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_HOLD_TIME && 
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_DECAY_RATE == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_DECAY_RATE && 
                    _TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_STATUS == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_STATUS && 
                    _TIMP018SRMicrophoneGATING.ID == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.ID && 
                    _TIMP018SRMicrophoneGATING.RmrLabel == ((CTIMP018SRMicrophoneGATING)other)._TIMP018SRMicrophoneGATING.RmrLabel);
            }
            // Otherwise the two objects are not equal.
            return false;
        }
        /// <summary>
        /// Hashes only the ID. Equal instances always share an ID, so this stays consistent with
        /// Equals, though instances that differ only in other settings share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Runs each validator again on the raw stored fields and stops at the first failure. Since
        /// setters store only accepted values, it can fail only when a field was never set through
        /// a setter, such as a group left at 0 by an override of SetDefaultValues.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidTIMP018SRMicrophoneGATING_GATING_GROUP(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP)
                && IsValidTIMP018SRMicrophoneGATING_GATING_NONE(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE)
                && IsValidTIMP018SRMicrophoneGATING_GATING_MODE(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_MODE)
                && IsValidTIMP018SRMicrophoneGATING_GATING_CHAIRMAN(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_CHAIRMAN)
                && IsValidTIMP018SRMicrophoneGATING_GATING_PA_ADAPT(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_PA_ADAPT)
                && IsValidTIMP018SRMicrophoneGATING_GATING_ADAPT_AMB(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB)
                && IsValidTIMP018SRMicrophoneGATING_GATING_AMB_LEVEL(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL)
                && IsValidTIMP018SRMicrophoneGATING_GATING_OFF_ATTEN(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN)
                && IsValidTIMP018SRMicrophoneGATING_GATING_GATE_RATIO(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GATE_RATIO)
                && IsValidTIMP018SRMicrophoneGATING_GATING_HOLD_TIME(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_HOLD_TIME)
                && IsValidTIMP018SRMicrophoneGATING_GATING_DECAY_RATE(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_DECAY_RATE)
                && IsValidTIMP018SRMicrophoneGATING_GATING_STATUS(_TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_STATUS)
                && IsValidID(_TIMP018SRMicrophoneGATING.ID)
                && IsValidRmrLabel(_TIMP018SRMicrophoneGATING.RmrLabel));
        }

        /// <summary>
        /// Builds the prefix "6,&lt;ID&gt;," and hands it to the overload, which appends the lines.
        /// For ID 12 the group line reads "6,12,6,1,1" followed by CRLF.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Variable to hold the configuration beginning.
            string configBeginning;

            // Create the configuration beginning.
            configBeginning = string.Format("{0},{1},", 6, ID);

            // Call the overloaded version of this method.
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends twelve lines ending in CRLF, each of the form prefix, 6, parameter number,
        /// value, in parameter order 1 to 12. Text already in configString is kept, and a null
        /// configString is treated as empty by string concatenation. ID and RmrLabel get no lines
        /// of their own.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // The byte settings are formatted with the current culture; the decimal lines below
            // switch to the invariant culture.
            configString += 	
                           string.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_GROUP_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_GROUP);
            configString += 	
                           string.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_NONE_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_NONE);
            configString += 	
                           string.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_MODE_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_MODE);
            configString += 	
                           string.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_CHAIRMAN_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_CHAIRMAN);
            configString += 	
                           string.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_PA_ADAPT_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_PA_ADAPT);
            configString += 	
                           string.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB);
            // Decimals use the invariant culture, so the decimal separator is always a period.
            // -40.0 prints as "-40.0" and keeps the scale of the stored decimal.
            configString += 	
                           string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL);
            configString += 	
                           string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN);
            configString += 	
                           string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_GATE_RATIO_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_GATE_RATIO);
            configString += 	
                           string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_HOLD_TIME_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_HOLD_TIME);
            configString += 	
                           string.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_DECAY_RATE_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_DECAY_RATE);
            // With an empty status, the line ends right after the comma: for ID 12 it is
            // "6,12,6,12," followed by CRLF.
            configString += 	
                           string.Format("{0}{1},{2},{3}\r\n", configBeginning, 6, TIMP018SRMicrophoneGATING_GATING_STATUS_ParameterNumber, TIMP018SRMicrophoneGATING_GATING_STATUS);
            }

        /// <summary>
        /// Replaces configString instead of appending to it, and adds no trailing comma: ID 12
        /// gives "6,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Set the configuration string.
            configString = string.Format("{0},{1}", 6, ID);
        }

        /// <summary>
        /// Always resets macrostring first, so it stays empty unless subBlockNumber is 6 and
        /// parameterNumber is between 1 and 12. The result is the prefix, a comma and the value;
        /// for example, prefix "P" with parameter 10 and a 0.3 s hold time gives "P,0.3".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Set the macro string to empty string.
            macrostring = string.Empty;

            // Variable to hold the macro header.
            string macroHeader = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Check the subblock number.
            if (subBlockNumber == 6)
            {
                // Set the macro based on the parameter number.
                  switch (parameterNumber)
                  {
                        // The case labels match the ParameterNumber values, so numbering the
                        // settings differently means changing these labels as well.
                        case 1:
                              macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_GROUP);
                              break;
                        case 2:
                              macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_NONE);
                              break;
                        case 3:
                              macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_MODE);
                              break;
                        case 4:
                              macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_CHAIRMAN);
                              break;
                        case 5:
                              macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_PA_ADAPT);
                              break;
                        case 6:
                              macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB);
                              break;
                        case 7:
                              // Decimal cases 7 to 10 use the invariant culture, matching the
                              // config lines.
                              macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL);
                              break;
                        case 8:
                              macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN);
                              break;
                        case 9:
                              macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_GATE_RATIO);
                              break;
                        case 10:
                              macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_HOLD_TIME);
                              break;
                        case 11:
                              macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_DECAY_RATE);
                              break;
                        case 12:
                              // An empty status gives the prefix followed by a lone comma.
                              macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneGATING_GATING_STATUS);
                              break;
                  }
            }
        }

        /// <summary>
        /// Sums the fixed widths: six byte settings at 5 each (30), four decimals at 7 each (28),
        /// the decay rate at 5, and 0 for the status and the ID, for a total of 63, returned as the
        /// text "63". RmrLabel's size is not part of the sum.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Create the total packet length.
            uint payloadLengthUint = TIMP018SRMicrophoneGATING_GATING_GROUP_MaxParameterSize + 
                   TIMP018SRMicrophoneGATING_GATING_NONE_MaxParameterSize + 
                   TIMP018SRMicrophoneGATING_GATING_MODE_MaxParameterSize + 
                   TIMP018SRMicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize + 
                   TIMP018SRMicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize + 
                   TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize + 
                   TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize + 
                   TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize + 
                   TIMP018SRMicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize + 
                   TIMP018SRMicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize + 
                   TIMP018SRMicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize + 
                   TIMP018SRMicrophoneGATING_GATING_STATUS_MaxParameterSize + 
                   ID_MaxParameterSize;
            
            // Create the payload length packet.
            payloadLength = string.Format("{0}", payloadLengthUint);
        }

        /// <summary>
        /// Appends each numeric setting in parameter order 1 to 11, packed by
        /// C1Packet.ConvertNumberToString with its MaxParameterSize and the length of its ToString
        /// text, and then the raw status text. Existing content of payload is kept.
        /// SetEPACommandPayload reads the fields back in this same order, so the two methods must
        /// change together.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
    
            // Append the payload.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneGATING_GATING_GROUP, TIMP018SRMicrophoneGATING_GATING_GROUP_MaxParameterSize, TIMP018SRMicrophoneGATING_GATING_GROUP.ToString().Length);

    
            // Append the payload.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneGATING_GATING_NONE, TIMP018SRMicrophoneGATING_GATING_NONE_MaxParameterSize, TIMP018SRMicrophoneGATING_GATING_NONE.ToString().Length);

    
            // Append the payload.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneGATING_GATING_MODE, TIMP018SRMicrophoneGATING_GATING_MODE_MaxParameterSize, TIMP018SRMicrophoneGATING_GATING_MODE.ToString().Length);

    
            // Append the payload.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneGATING_GATING_CHAIRMAN, TIMP018SRMicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize, TIMP018SRMicrophoneGATING_GATING_CHAIRMAN.ToString().Length);

    
            // Append the payload.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneGATING_GATING_PA_ADAPT, TIMP018SRMicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize, TIMP018SRMicrophoneGATING_GATING_PA_ADAPT.ToString().Length);

    
            // Append the payload.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB, TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize, TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB.ToString().Length);

    
            // Append the payload.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL, TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize, TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL.ToString().Length);

    
            // Append the payload.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN, TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize, TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN.ToString().Length);

    
            // Append the payload.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneGATING_GATING_GATE_RATIO, TIMP018SRMicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize, TIMP018SRMicrophoneGATING_GATING_GATE_RATIO.ToString().Length);

    
            // Append the payload.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneGATING_GATING_HOLD_TIME, TIMP018SRMicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize, TIMP018SRMicrophoneGATING_GATING_HOLD_TIME.ToString().Length);

    
            // Append the payload.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneGATING_GATING_DECAY_RATE, TIMP018SRMicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize, TIMP018SRMicrophoneGATING_GATING_DECAY_RATE.ToString().Length);

    
            // Append the payload.
            payload += (TIMP018SRMicrophoneGATING_GATING_STATUS);

        }

        /// <summary>
        /// Reads the eleven numeric settings back in the order GetEPACommandPayload writes them,
        /// sharing one offset passed by ref to C1Packet.ConvertStringToNumber. The status, ID and
        /// RmrLabel are not read. Each value goes through its setter, so it is clamped and checked,
        /// and one that fails the step check leaves the old setting. Convert.ToByte rounds halves
        /// to even and throws OverflowException for values outside 0 to 255, which stops the
        /// remaining reads.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Set the starting offset.
            int offset = 0;

    
            // Update the structure.
            TIMP018SRMicrophoneGATING_GATING_GROUP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018SRMicrophoneGATING_GATING_GROUP_MaxParameterSize));
    
            // Update the structure.
            TIMP018SRMicrophoneGATING_GATING_NONE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018SRMicrophoneGATING_GATING_NONE_MaxParameterSize));
    
            // Update the structure.
            TIMP018SRMicrophoneGATING_GATING_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018SRMicrophoneGATING_GATING_MODE_MaxParameterSize));
    
            // Update the structure.
            TIMP018SRMicrophoneGATING_GATING_CHAIRMAN = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018SRMicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize));
    
            // Update the structure.
            TIMP018SRMicrophoneGATING_GATING_PA_ADAPT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018SRMicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize));
    
            // Update the structure.
            TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize));
    
            // Update the structure.
            TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL = (C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize));
    
            // Update the structure.
            TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN = (C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize));
    
            // Update the structure.
            TIMP018SRMicrophoneGATING_GATING_GATE_RATIO = (C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018SRMicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize));
    
            // Update the structure.
            TIMP018SRMicrophoneGATING_GATING_HOLD_TIME = (C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018SRMicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize));
    
            // Update the structure.
            TIMP018SRMicrophoneGATING_GATING_DECAY_RATE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018SRMicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize));
        }
        #endregion


        #region Validation Methods

        /// <summary>
        /// Accepts each whole number from 1 to 8. The setter clamps before calling it, while
        /// IsValid passes it the raw stored field.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_GROUP(byte timp018srmicrophonegating_gating_group)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((timp018srmicrophonegating_gating_group < 1) || (timp018srmicrophonegating_gating_group > 8))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if((((timp018srmicrophonegating_gating_group - 1) % 1) != 0) && 
            (timp018srmicrophonegating_gating_group != 8))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Accepts 0, 1 and 2.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_NONE(byte timp018srmicrophonegating_gating_none)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((timp018srmicrophonegating_gating_none < 0) || (timp018srmicrophonegating_gating_none > 2))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if(((timp018srmicrophonegating_gating_none % 1) != 0) && 
            (timp018srmicrophonegating_gating_none != 2))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Accepts 1, 2 and 3.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_MODE(byte timp018srmicrophonegating_gating_mode)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((timp018srmicrophonegating_gating_mode < 1) || (timp018srmicrophonegating_gating_mode > 3))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if((((timp018srmicrophonegating_gating_mode - 1) % 1) != 0) && 
            (timp018srmicrophonegating_gating_mode != 3))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Accepts 0, 1 and 2.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_CHAIRMAN(byte timp018srmicrophonegating_gating_chairman)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((timp018srmicrophonegating_gating_chairman < 0) || (timp018srmicrophonegating_gating_chairman > 2))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if(((timp018srmicrophonegating_gating_chairman % 1) != 0) && 
            (timp018srmicrophonegating_gating_chairman != 2))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Accepts 0, 1 and 2.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_PA_ADAPT(byte timp018srmicrophonegating_gating_pa_adapt)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((timp018srmicrophonegating_gating_pa_adapt < 0) || (timp018srmicrophonegating_gating_pa_adapt > 2))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if(((timp018srmicrophonegating_gating_pa_adapt % 1) != 0) && 
            (timp018srmicrophonegating_gating_pa_adapt != 2))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Accepts 0, 1 and 2.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_ADAPT_AMB(byte timp018srmicrophonegating_gating_adapt_amb)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((timp018srmicrophonegating_gating_adapt_amb < 0) || (timp018srmicrophonegating_gating_adapt_amb > 2))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if(((timp018srmicrophonegating_gating_adapt_amb % 1) != 0) && 
            (timp018srmicrophonegating_gating_adapt_amb != 2))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Scales by 1000 and rounds to a long, so that the range and the 0.5 dB step can be
        /// checked with integer arithmetic: the bounds become -80000 and 0, and the step becomes
        /// 500. The -40.0 default gives -40000, remainder 0, and passes.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_AMB_LEVEL(decimal timp018srmicrophonegating_gating_amb_level)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((Convert.ToInt64((timp018srmicrophonegating_gating_amb_level) * 1000) < Convert.ToInt64((-80) * 1000)) || 
             (Convert.ToInt64((timp018srmicrophonegating_gating_amb_level) * 1000) > Convert.ToInt64((0) * 1000)))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if(((Convert.ToInt64((timp018srmicrophonegating_gating_amb_level) * 1000) % Convert.ToInt64(0.5 * 1000)) != 0) && 
            (timp018srmicrophonegating_gating_amb_level != (0)))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Same scaled check over 0 to 60000 with a step of 500; the 12.0 default gives 12000 and
        /// passes.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_OFF_ATTEN(decimal timp018srmicrophonegating_gating_off_atten)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((Convert.ToInt64((timp018srmicrophonegating_gating_off_atten) * 1000) < Convert.ToInt64((0) * 1000)) || 
             (Convert.ToInt64((timp018srmicrophonegating_gating_off_atten) * 1000) > Convert.ToInt64((60) * 1000)))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if(((Convert.ToInt64((timp018srmicrophonegating_gating_off_atten) * 1000) % Convert.ToInt64(0.5 * 1000)) != 0) && 
            (timp018srmicrophonegating_gating_off_atten != (60)))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Same check over 0 to 50000 with a step of 500; the 15.0 default gives 15000, remainder
        /// 0.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_GATE_RATIO(decimal timp018srmicrophonegating_gating_gate_ratio)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((Convert.ToInt64((timp018srmicrophonegating_gating_gate_ratio) * 1000) < Convert.ToInt64((0) * 1000)) || 
             (Convert.ToInt64((timp018srmicrophonegating_gating_gate_ratio) * 1000) > Convert.ToInt64((50) * 1000)))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if(((Convert.ToInt64((timp018srmicrophonegating_gating_gate_ratio) * 1000) % Convert.ToInt64(0.5 * 1000)) != 0) && 
            (timp018srmicrophonegating_gating_gate_ratio != (50)))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// The bounds come from doubles: 0.1 times 1000 rounds to 100, so the range is 100 to 8000
        /// and the step is 100. The 8 s maximum gives 8000 and passes.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_HOLD_TIME(decimal timp018srmicrophonegating_gating_hold_time)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((Convert.ToInt64((timp018srmicrophonegating_gating_hold_time) * 1000) < Convert.ToInt64((0.1) * 1000)) || 
             (Convert.ToInt64((timp018srmicrophonegating_gating_hold_time) * 1000) > Convert.ToInt64((8) * 1000)))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if(((Convert.ToInt64((timp018srmicrophonegating_gating_hold_time) * 1000) % Convert.ToInt64(0.1 * 1000)) != 0) && 
            (timp018srmicrophonegating_gating_hold_time != (8)))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Accepts 1, 2 and 3.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_DECAY_RATE(byte timp018srmicrophonegating_gating_decay_rate)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((timp018srmicrophonegating_gating_decay_rate < 1) || (timp018srmicrophonegating_gating_decay_rate > 3))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if((((timp018srmicrophonegating_gating_decay_rate - 1) % 1) != 0) && 
            (timp018srmicrophonegating_gating_decay_rate != 3))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Fails for null and for any length above 0, so the empty string is the only accepted
        /// status.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneGATING_GATING_STATUS(string timp018srmicrophonegating_gating_status)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((timp018srmicrophonegating_gating_status == null) || 
                (timp018srmicrophonegating_gating_status.Length < 0) || 
                (timp018srmicrophonegating_gating_status.Length > 0))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Accepts every uint up to 4294967040 and rejects the values above it.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((id < 0) || (id > 4294967040))
            {
                // Update the validity flag.
                validity = false;
            }
            // Check for step size.
            else if(((id % 1) != 0) && 
            (id != 4294967040))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        /// <summary>
        /// Accepts non-null strings of 0 to 255 characters. A null fails before Length is read,
        /// because the || short-circuits.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            // Flag to check the validity of the data.
            bool validity = true;

            // Check to see if the data is valid.
            if ((rmrlabel == null) || 
                (rmrlabel.Length < 0) || 
                (rmrlabel.Length > 255))
            {
                // Update the validity flag.
                validity = false;
            }

            // Return the validity.
            return validity;
        }
        #endregion
  

        #region INotifyPropertyChanged interface implementation
        /// <summary>
        /// Raised by OnPropertyChanged for every accepted setter call, with the public property
        /// name as the argument.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true. It is
        /// virtual, so subclasses can intercept or suppress notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region Data

      /// <summary>
      /// Each instance gets its own empty lists of XElement and XAttribute. They are protected, so
      /// subclasses can reach them directly.
      /// </summary>
      protected List<XElement> _UnknownNodes = new List<XElement>();
      protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Starts as true and is checked together with the handler in OnPropertyChanged.
        /// </summary>
        private bool _SendNotification = true;
        #endregion


        #region _data structure

        /// <summary>
        /// Sequential layout with 1-byte packing and CharSet.Auto for the strings. These settings
        /// take effect only when the struct is marshaled; inside the class it is a value-type field
        /// holding every setting, and the properties read and write it in place.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct STIMP018SRMicrophoneGATING                                                     	
        {
                /// <summary>
                /// Gating group
                /// </summary>
                public byte TIMP018SRMicrophoneGATING_GATING_GROUP;

                /// <summary>
                /// None Gating
                /// </summary>
                public byte TIMP018SRMicrophoneGATING_GATING_NONE;

                /// <summary>
                /// gating mode of gate
                /// </summary>
                public byte TIMP018SRMicrophoneGATING_GATING_MODE;

                /// <summary>
                /// Chairman override
                /// </summary>
                public byte TIMP018SRMicrophoneGATING_GATING_CHAIRMAN;

                /// <summary>
                /// PA adaptation
                /// </summary>
                public byte TIMP018SRMicrophoneGATING_GATING_PA_ADAPT;

                /// <summary>
                /// Adapt ambient
                /// </summary>
                public byte TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB;

                /// <summary>
                /// Ambient level
                /// unit is dB
                /// </summary>
                public decimal TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL;

                /// <summary>
                /// Gating off attenuation
                /// unit is dB
                /// </summary>
                public decimal TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN;

                /// <summary>
                /// Gating ratio
                /// unit is dB
                /// </summary>
                public decimal TIMP018SRMicrophoneGATING_GATING_GATE_RATIO;

                /// <summary>
                /// Gate hold time
                /// unit is s
                /// </summary>
                public decimal TIMP018SRMicrophoneGATING_GATING_HOLD_TIME;

                /// <summary>
                /// Gate decay rate
                /// </summary>
                public byte TIMP018SRMicrophoneGATING_GATING_DECAY_RATE;

                /// <summary>
                /// Gating status
                /// </summary>
				public string TIMP018SRMicrophoneGATING_GATING_STATUS;

				/// <summary>
				/// Kept in the struct with the settings, so Equals and IsValid cover it; its setter
				/// caps it at 4294967040.
				/// </summary>
				public uint ID;

				/// <summary>
				/// Limited to 255 characters by IsValidRmrLabel. It is compared in Equals but has
				/// no entry in the config, macro or payload output.
				/// </summary>
				public string RmrLabel;

        };
        #endregion

        #region _data member

        /// <summary>
        /// Data
        /// </summary>
        private STIMP018SRMicrophoneGATING _TIMP018SRMicrophoneGATING;
        #endregion
    }
}
