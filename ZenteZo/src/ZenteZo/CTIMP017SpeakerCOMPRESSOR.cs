using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Linq;

using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace ZenteZo
{
    /// <summary>
    /// Holds one speaker compressor block, written as sub-block 9. Each setter clamps to the
    /// field's limits, then stores the value only if it also passes that field's IsValid check.
    /// </summary>
    public class CTIMP017SpeakerCOMPRESSOR : INotifyPropertyChanged
    {
        #region Structs
        /// <summary>
        /// These are structs that mimic the struct in the target and must match perfectly
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct STIMP017SpeakerCOMPRESSOR
        {
            /// <summary>
            ///  Speaker Compressor Enable  This parameter controls whether the speaker compressor will be: OFF, ON, or ON if the Master Compressor/Limiter is Enabled.
            /// </summary>
            public byte TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE;

            /// <summary>
            ///  Speaker Compressor Group   This determines which speaker compressor group to act upon.
            /// </summary>
            public byte TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP;

            /// <summary>
            ///  Speaker Compressor Post Gain  This parameter controls the gain of the speaker compressor\'s output signal.
            /// </summary>
            public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN;

            /// <summary>
            ///  Speaker Compressor Threshold  This determines the level at which the speaker compressor begins action.
            /// </summary>
            public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD;

            /// <summary>
            ///  Speaker Compressor Attack  This parameter sets the attack time for the compressors and limiter. Attack time is the length of time the compressor/limiter takes to achieve the compression ratio once the threshold level has been reached.
            /// </summary>
            public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK;

            /// <summary>
            ///  Speaker Compressor Ratio  This parameter controls the ratio of input signal change and output signal change after the threshold has been reached.
            /// </summary>
            public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO;

            /// <summary>
            ///  Speaker Compressor Release 
            /// </summary>
            public ushort TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE;

            /// <summary>
            ///  Speaker Compressor Delay Enable  This parameter controls whether the speaker compressor delay will be: OFF, ON, or ON if the Master Compressor/Limiter is Enabled.
            /// </summary>
            public byte TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;

            /// <summary>
            ///  Speaker Compressor Delay  This parameter controls the delay of the compressor\'s output audio relative to the actual ACT output (without the compressor) to be heard at the same time.
            /// </summary>
            public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY;

            /// <summary>
            ///  ID  This device ID must match the Chassis ID.
            /// </summary>
            public uint ID;

            /// <summary>
            ///  Rmr Label
            /// </summary>
            public string RmrLabel;
        };
        #endregion

        #region Member Variables
        /// <summary>
        /// All state lives in this one value-type field. From outside, the properties are the only
        /// way in, while Equals reads its fields directly.
        /// </summary>
        STIMP017SpeakerCOMPRESSOR _TIMP017SpeakerCOMPRESSOR;

        /// <summary>
        /// Neither list is read or written by SetValues, Equals or any of the EPA string methods.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        bool _SendNotification = true;

        #endregion
        #region Class Methods
        /// <summary>
        /// Every field starts at the value set by SetDefaultValues, not at the zero values of the
        /// struct.
        /// </summary>
        public CTIMP017SpeakerCOMPRESSOR()
        {
            // The string field of a new struct is null, so this makes the label non-null from the
            // start.
            _TIMP017SpeakerCOMPRESSOR.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that class's own constructor body. No PropertyChanged handler can be attached yet,
            // so the setters it calls raise no events.
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, then copies through the setters, so each copied
        /// value is clamped and validated again. Passing null throws NullReferenceException inside
        /// SetValues. The unknown node and attribute lists are not copied.
        /// </summary>
        public CTIMP017SpeakerCOMPRESSOR(CTIMP017SpeakerCOMPRESSOR timp017speakercompressor)
            : this()
        {
            SetValues(timp017speakercompressor);
        }

        ~CTIMP017SpeakerCOMPRESSOR()
        {
        }

        #endregion
        #region Class Property Accessors
        public byte TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE
        {
            get
            {
                return _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE;
            }
            set
            {
                // We allow the incoming value to be greater than the max, but we store max so we 
                // know what the value is supposed to be 
                byte tmpValue = (byte)(value);

                // Don't allow the incoming value to be greater than Maximum
                if (tmpValue > 2)
                {
                    tmpValue = 2;
                }

                // Don't allow the incoming value to be less than Minimum 
                if (tmpValue < 0)
                {
                    tmpValue = 0;
                }

                // Validate the incoming value against Class validation 
                if (IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE(tmpValue))
                {
                    // Always reached, because every byte from 0 to 2 passes validation; any input
                    // is stored, for example 200 becomes 2. The same holds for the group and
                    // delay-enable setters.
                    _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE = tmpValue;
                    // Raised on every accepted set, including one that stores the same value
                    // again. The same holds for every setter below.
                    OnPropertyChanged("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE");
                }
            }
        }

        public byte TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP
        {
            get
            {
                return _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP;
            }
            set
            {
                // We allow the incoming value to be greater than the max, but we store max so we 
                // know what the value is supposed to be 
                byte tmpValue = (byte)(value);

                // Don't allow the incoming value to be greater than Maximum
                if (tmpValue > 4)
                {
                    tmpValue = 4;
                }

                // Don't allow the incoming value to be less than Minimum 
                if (tmpValue < 0)
                {
                    tmpValue = 0;
                }

                // Validate the incoming value against Class validation 
                if (IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP(tmpValue))
                {
                    _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP = tmpValue;
                    OnPropertyChanged("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP");
                }
            }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN
        {
            get
            {
                return _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN;
            }
            set
            {
                // We allow the incoming value to be greater than the max, but we store max so we 
                // know what the value is supposed to be 
                decimal tmpValue = (decimal)(value);

                // Don't allow the incoming value to be greater than Maximum
                if (tmpValue > 20.0m)
                {
                    tmpValue = 20.0m;
                }

                // Don't allow the incoming value to be less than Minimum 
                if (tmpValue < 0.0m)
                {
                    tmpValue = 0.0m;
                }

                // Validate the incoming value against Class validation 
                if (IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN(tmpValue))
                {
                    // Reached only when the clamped value lies on a 0.5 step. Otherwise the set is
                    // silently ignored, the old gain stays, and no event is raised. For example,
                    // 25 is clamped to 20 and stored, while 3.2 (3200, not a multiple of 500)
                    // leaves the previous gain.
                    _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN = tmpValue;
                    OnPropertyChanged("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN");
                }
            }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD
        {
            get
            {
                return _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD;
            }
            set
            {
                // We allow the incoming value to be greater than the max, but we store max so we 
                // know what the value is supposed to be 
                decimal tmpValue = (decimal)(value);

                // Don't allow the incoming value to be greater than Maximum
                if (tmpValue > 20.0m)
                {
                    tmpValue = 20.0m;
                }

                // Don't allow the incoming value to be less than Minimum 
                if (tmpValue < -60.0m)
                {
                    tmpValue = -60.0m;
                }

                // Validate the incoming value against Class validation 
                if (IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD(tmpValue))
                {
                    // Values below -60 are raised to -60 before validation, so only off-step
                    // values such as -12.3 are ignored here.
                    _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD = tmpValue;
                    OnPropertyChanged("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD");
                }
            }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK
        {
            get
            {
                return _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK;
            }
            set
            {
                // We allow the incoming value to be greater than the max, but we store max so we 
                // know what the value is supposed to be 
                decimal tmpValue = (decimal)(value);

                // Don't allow the incoming value to be greater than Maximum
                if (tmpValue > 100.0m)
                {
                    tmpValue = 100.0m;
                }

                // Don't allow the incoming value to be less than Minimum 
                if (tmpValue < 0.0m)
                {
                    tmpValue = 0.0m;
                }

                // Validate the incoming value against Class validation 
                if (IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK(tmpValue))
                {
                    // For example, 150 becomes 100 and is stored, while 10.2 is off-step and
                    // leaves the previous attack.
                    _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK = tmpValue;
                    OnPropertyChanged("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK");
                }
            }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO
        {
            get
            {
                return _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO;
            }
            set
            {
                // We allow the incoming value to be greater than the max, but we store max so we 
                // know what the value is supposed to be 
                decimal tmpValue = (decimal)(value);

                // Don't allow the incoming value to be greater than Maximum
                if (tmpValue > 20.0m)
                {
                    tmpValue = 20.0m;
                }

                // Don't allow the incoming value to be less than Minimum 
                if (tmpValue < 1.0m)
                {
                    tmpValue = 1.0m;
                }

                // Validate the incoming value against Class validation 
                if (IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO(tmpValue))
                {
                    // For example, 0.5 is raised to 1 and stored, while 2.2 is off-step and
                    // ignored.
                    _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO = tmpValue;
                    OnPropertyChanged("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO");
                }
            }
        }

        public ushort TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE
        {
            get
            {
                return _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE;
            }
            set
            {
                // We allow the incoming value to be greater than the max, but we store max so we 
                // know what the value is supposed to be 
                ushort tmpValue = (ushort)(value);

                // Don't allow the incoming value to be greater than Maximum
                if (tmpValue > 2000)
                {
                    tmpValue = 2000;
                }

                // Don't allow the incoming value to be less than Minimum 
                if (tmpValue < 100)
                {
                    tmpValue = 100;
                }

                // Validate the incoming value against Class validation 
                if (IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE(tmpValue))
                {
                    // Always reached, because clamping forces 100..2000 and every whole number in
                    // that range is valid. For example, 50 is stored as 100 and 5000 as 2000.
                    _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE = tmpValue;
                    OnPropertyChanged("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE");
                }
            }
        }

        public byte TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        {
            get
            {
                return _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
            }
            set
            {
                // We allow the incoming value to be greater than the max, but we store max so we 
                // know what the value is supposed to be 
                byte tmpValue = (byte)(value);

                // Don't allow the incoming value to be greater than Maximum
                if (tmpValue > 2)
                {
                    tmpValue = 2;
                }

                // Don't allow the incoming value to be less than Minimum 
                if (tmpValue < 0)
                {
                    tmpValue = 0;
                }

                // Validate the incoming value against Class validation 
                if (IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(tmpValue))
                {
                    _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = tmpValue;
                    OnPropertyChanged("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE");
                }
            }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY
        {
            get
            {
                return _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY;
            }
            set
            {
                // We allow the incoming value to be greater than the max, but we store max so we 
                // know what the value is supposed to be 
                decimal tmpValue = (decimal)(value);

                // Don't allow the incoming value to be greater than Maximum
                if (tmpValue > 250.0m)
                {
                    tmpValue = 250.0m;
                }

                // Don't allow the incoming value to be less than Minimum 
                if (tmpValue < 0.0m)
                {
                    tmpValue = 0.0m;
                }

                // Validate the incoming value against Class validation 
                if (IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY(tmpValue))
                {
                    // For example, 300 becomes 250 and is stored, while 12.25 is off-step and
                    // ignored.
                    _TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY = tmpValue;
                    OnPropertyChanged("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY");
                }
            }
        }

        public uint ID
        {
            get
            {
                return _TIMP017SpeakerCOMPRESSOR.ID;
            }
            set
            {
                // We allow the incoming value to be greater than the max, but we store max so we 
                // know what the value is supposed to be 
                uint tmpValue = (uint)(value);

                // Don't allow the incoming value to be greater than Maximum
                if (tmpValue > 4294967040)
                {
                    tmpValue = 4294967040;
                }

                // Don't allow the incoming value to be less than Minimum 
                if (tmpValue < 0)
                {
                    tmpValue = 0;
                }

                // Validate the incoming value against Class validation 
                if (IsValidID(tmpValue))
                {
                    // Always reached, because the clamped ID never exceeds the limit in IsValidID.
                    _TIMP017SpeakerCOMPRESSOR.ID = tmpValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP017SpeakerCOMPRESSOR.RmrLabel;
            }
            set
            {
                string tmpValue = (string)(value);

                // Validate the incoming value against Class validation 
                if (IsValidRmrLabel(tmpValue))
                {
                    // Not reached for null or for a label over 255 characters. The old label
                    // stays, no event is raised, and a long label is not cut short.
                    _TIMP017SpeakerCOMPRESSOR.RmrLabel = tmpValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region Constant Accessors
        // TIMP017SpeakerCOMPRESSOR 
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE_ParameterNumber { get { return 1; } }
        /// <summary>
        /// The ParameterNumber values 1 to 9 are the same numbers written into the config lines and
        /// matched in GetEPAMacroString. Each MaxParameterSize is passed to C1Packet when a payload
        /// field is written or read, and the sizes are summed by GetEPAPayloadLength, so changing
        /// one moves every later field.
        /// </summary>
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize { get { return 3; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE_PropertyID { get { return 592; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP_ParameterNumber { get { return 2; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize { get { return 5; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP_PropertyID { get { return 593; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN_ParameterNumber { get { return 3; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize { get { return 6; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN_PropertyID { get { return 594; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD_ParameterNumber { get { return 4; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize { get { return 7; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD_PropertyID { get { return 595; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK_ParameterNumber { get { return 5; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize { get { return 7; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK_PropertyID { get { return 596; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO_ParameterNumber { get { return 6; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize { get { return 6; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO_PropertyID { get { return 597; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE_ParameterNumber { get { return 7; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize { get { return 8; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE_PropertyID { get { return 598; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_ParameterNumber { get { return 8; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize { get { return 3; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_PropertyID { get { return 599; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ParameterNumber { get { return 9; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize { get { return 8; } }
        public static uint TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_PropertyID { get { return 600; } }
        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0. Neither is in the command payload,
        /// and ID appears only in the config prefix.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }
        #endregion


        #region Class Methods

        /// <summary>
        /// Each default passes through its setter, so it must be in range and on its step. Changing
        /// the attack default to 10.2 would be ignored and leave the attack at its previous value,
        /// which is 0 in a new instance. Attack 10.0, ratio 1.0 and release 500 are the only
        /// non-zero numeric defaults.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE = 0;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP = 0;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN = 0.0m;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD = 0.0m;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK = 10.0m;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO = 1.0m;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE = 500;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = 0;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY = 0.0m;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies the eleven values from another instance through this instance's setters, raising
        /// PropertyChanged for each one to any attached handler. Passing null throws
        /// NullReferenceException at the first read. _UnknownNodes and _UnknownAttributes are left
        /// as they are.
        /// </summary>
        public void SetValues(CTIMP017SpeakerCOMPRESSOR timp017speakercompressor)
        {
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE = timp017speakercompressor.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP = timp017speakercompressor.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN = timp017speakercompressor.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD = timp017speakercompressor.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK = timp017speakercompressor.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO = timp017speakercompressor.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE = timp017speakercompressor.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = timp017speakercompressor.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY = timp017speakercompressor.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY;
            ID = timp017speakercompressor.ID;
            RmrLabel = timp017speakercompressor.RmrLabel;
        }

        /// <summary>
        /// Compares the stored fields directly rather than through the getters. The label
        /// comparison is ordinal and case-sensitive. The unknown node and attribute lists take no
        /// part.
        /// </summary>
        public override bool Equals(Object other)
        {
            return ((other is CTIMP017SpeakerCOMPRESSOR) &&
                (this._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE == ((CTIMP017SpeakerCOMPRESSOR)other)._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE) &&
                (this._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP == ((CTIMP017SpeakerCOMPRESSOR)other)._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP) &&
                (this._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN == ((CTIMP017SpeakerCOMPRESSOR)other)._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN) &&
                (this._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD == ((CTIMP017SpeakerCOMPRESSOR)other)._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD) &&
                (this._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK == ((CTIMP017SpeakerCOMPRESSOR)other)._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK) &&
                (this._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO == ((CTIMP017SpeakerCOMPRESSOR)other)._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO) &&
                (this._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE == ((CTIMP017SpeakerCOMPRESSOR)other)._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE) &&
                (this._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE == ((CTIMP017SpeakerCOMPRESSOR)other)._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE) &&
                (this._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY == ((CTIMP017SpeakerCOMPRESSOR)other)._TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY) &&
                (this._TIMP017SpeakerCOMPRESSOR.ID == ((CTIMP017SpeakerCOMPRESSOR)other)._TIMP017SpeakerCOMPRESSOR.ID) &&
                (this._TIMP017SpeakerCOMPRESSOR.RmrLabel == ((CTIMP017SpeakerCOMPRESSOR)other)._TIMP017SpeakerCOMPRESSOR.RmrLabel));
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Performs a Validation check on the params and returns bool true when every param is valid 
            return (
                IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE(_TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE) &&
                IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP(_TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP) &&
                IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN(_TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN) &&
                IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD(_TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD) &&
                IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK(_TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK) &&
                IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO(_TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO) &&
                IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE(_TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE) &&
                IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(_TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE) &&
                IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY(_TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY) &&
                IsValidID(_TIMP017SpeakerCOMPRESSOR.ID) &&
                IsValidRmrLabel(_TIMP017SpeakerCOMPRESSOR.RmrLabel));
        }

        /// <summary>
        /// Builds the prefix from sub-block 9 and the device ID. For example, ID 3 gives "9,3,",
        /// and with enable set to 1 the first line appended is "9,3,9,1,1\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Build up the config string for each block of the struct 
            string configBeginning = string.Format("{0},{1},", (UInt16)9, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends nine CRLF-terminated lines, one for each parameter 1 to 9, to configString
        /// without clearing it; a null configString is treated as empty by the concatenation. The 9
        /// and the parameter number in each line must match the sub-block and cases in
        /// GetEPAMacroString and the ParameterNumber constants. ID and RmrLabel get no line of
        /// their own.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Config information for TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE 
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning,
                (UInt16)9, (UInt16)1, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE);
            // Config information for TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP 
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning,
                (UInt16)9, (UInt16)2, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP);
            // Config information for TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN 
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning,
                (UInt16)9, (UInt16)3, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN);
            // Config information for TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD 
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning,
                (UInt16)9, (UInt16)4, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD);
            // Config information for TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK 
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning,
                (UInt16)9, (UInt16)5, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK);
            // Config information for TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO 
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning,
                (UInt16)9, (UInt16)6, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO);
            // Config information for TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE 
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning,
                (UInt16)9, (UInt16)7, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE);
            // Config information for TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE 
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning,
                (UInt16)9, (UInt16)8, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
            // Config information for TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY 
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning,
                (UInt16)9, (UInt16)9, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY);
        }

        /// <summary>
        /// Replaces configString instead of appending to it, and adds no trailing comma or line
        /// ending: ID 3 gives "9,3".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Build up the config string for each block of the struct 
            configString = string.Format("{0},{1}", (UInt16)9, ID);
        }

        /// <summary>
        /// Only sub-block 9 with a parameter number from 1 to 9 produces text; any other pair
        /// leaves macrostring empty. For example, prefix "P" with release 500 gives "P,500".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Initialize to string empty 
            macrostring = string.Empty;

            // Build up the Macro for each block of the struct 
            switch (subBlockNumber)
            {
                case 9:
                    switch (parameterNumber)
                    {
                        case (1):
                            macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE);
                            break;
                        case (2):
                            macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP);
                            break;
                        case (3):
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN);
                            break;
                        case (4):
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD);
                            break;
                        case (5):
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK);
                            break;
                        case (6):
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO);
                            break;
                        case (7):
                            macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE);
                            break;
                        case (8):
                            macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
                            break;
                        case (9):
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY);
                            break;
                    }
                    break;
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Determine the size of properties that are marshalled by ref. 
            uint size = 0;
            // Sums the size constants: 3+5+6+7+7+6+8+3+8 for the nine settings, plus 0 for ID,
            // gives 53, returned as the text "53". RmrLabel is not counted. Changing any size
            // constant changes this total.
            size = size + TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize + TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize + TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize + TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize + TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize + TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize + TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize + TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize + TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", size);
        }

        /// <summary>
        /// Appends one field per setting, in parameter order 1 to 9, to whatever the caller already
        /// holds in payload. The order and sizes must stay in step with SetEPACommandPayload and
        /// GetEPAPayloadLength. ID and RmrLabel are not part of the payload.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Build up the payload for each block of the struct.  
            payload = payload + C1Packet.ConvertNumberToString(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP.ToString().Length);
            // The third argument is the length of the value's own text. For a decimal that depends
            // on its scale, because decimal keeps the trailing zeros it was set with: 2.5m gives
            // "2.5" (3 characters) and 2.50m gives "2.50" (4).
            payload = payload + C1Packet.ConvertNumberToString(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY.ToString().Length);
        }

        /// <summary>
        /// Reads the nine compressor fields back from a unit's reply, in the same order and with
        /// the same MaxParameterSize values that GetEPACommandPayload writes them with. index is
        /// passed by ref, so each ConvertStringToNumber call moves it past the field it just read.
        /// Reordering these lines or changing one size shifts every later field. ID and RmrLabel
        /// are not read here and keep their current values.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Extract the data return from the unit and set the structure 
            // Start the index at 0 
            int index = 0;
            // Each value goes through its property setter, so a reply outside the range is clamped
            // and an off-step value is dropped, leaving the previous one. Convert.ToByte and
            // Convert.ToUInt16 throw OverflowException for a number outside 0..255 or 0..65535
            // before any clamping can happen. Fields assigned before the throw stay changed.
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize));
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize));
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize);
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize);
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize);
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize);
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE = System.Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize));
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize));
            TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize);
        }
        #endregion

        #region IsValid virtual functions
        protected bool IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE(byte timp017speakercompressor_compressor_enable)
        {
            // Make sure the input parameters are valid 
            bool valid = true;

            // Accepts 0, 1 and 2. The setter clamps larger values to 2 before this runs.
            if ((timp017speakercompressor_compressor_enable < 0) || (timp017speakercompressor_compressor_enable > 2))
            {
                // Out of bounds 
                valid = false;
            }
            else if ((timp017speakercompressor_compressor_enable % 1 != 0) && (timp017speakercompressor_compressor_enable != 2))
            {
                // Incorrect step 
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP(byte timp017speakercompressor_compressor_group)
        {
            // Make sure the input parameters are valid 
            bool valid = true;

            // Accepts 0 to 4. The setter clamps larger values to 4 before this runs.
            if ((timp017speakercompressor_compressor_group < 0) || (timp017speakercompressor_compressor_group > 4))
            {
                // Out of bounds 
                valid = false;
            }
            else if ((timp017speakercompressor_compressor_group % 1 != 0) && (timp017speakercompressor_compressor_group != 4))
            {
                // Incorrect step 
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN(decimal timp017speakercompressor_compressor_post_gain)
        {
            // Make sure the input parameters are valid 
            bool valid = true;

            // Values are compared in thousandths, and Convert.ToInt64 rounds to the nearest whole
            // thousandth. The range is 0 to 20 in steps of 0.5. 2.5 gives 2500, a multiple of 500,
            // and passes; 2.25 gives 2250 and fails the step check. The rounding applies only to
            // the check: 0.5004 passes as 500, but the setter stores 0.5004 with its own digits.
            if ((Convert.ToInt64(timp017speakercompressor_compressor_post_gain * 1000) < Convert.ToInt64(0.0m)) || (Convert.ToInt64(timp017speakercompressor_compressor_post_gain * 1000) > Convert.ToInt64(20000.0m)))
            {
                // Out of bounds 
                valid = false;
            }
            else if ((Convert.ToInt64(timp017speakercompressor_compressor_post_gain * 1000) % Convert.ToInt64(500.0m) != 0) && (timp017speakercompressor_compressor_post_gain != 20.0m))
            {
                // Incorrect step 
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD(decimal timp017speakercompressor_compressor_threshold)
        {
            // Make sure the input parameters are valid 
            bool valid = true;

            // The range is -60 to 20 in steps of 0.5, and negative values follow the same rule.
            // -12.5 gives -12500 with remainder 0 and is accepted. -12.3 gives -12300 with
            // remainder -300 and is rejected.
            if ((Convert.ToInt64(timp017speakercompressor_compressor_threshold * 1000) < Convert.ToInt64(-60000.0m)) || (Convert.ToInt64(timp017speakercompressor_compressor_threshold * 1000) > Convert.ToInt64(20000.0m)))
            {
                // Out of bounds 
                valid = false;
            }
            else if ((Convert.ToInt64(timp017speakercompressor_compressor_threshold * 1000) % Convert.ToInt64(500.0m) != 0) && (timp017speakercompressor_compressor_threshold != 20.0m))
            {
                // Incorrect step 
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK(decimal timp017speakercompressor_compressor_attack)
        {
            // Make sure the input parameters are valid 
            bool valid = true;

            // The range is 0 to 100 in steps of 0.5. The default 10.0 gives 10000 and passes.
            if ((Convert.ToInt64(timp017speakercompressor_compressor_attack * 1000) < Convert.ToInt64(0.0m)) || (Convert.ToInt64(timp017speakercompressor_compressor_attack * 1000) > Convert.ToInt64(100000.0m)))
            {
                // Out of bounds 
                valid = false;
            }
            else if ((Convert.ToInt64(timp017speakercompressor_compressor_attack * 1000) % Convert.ToInt64(500.0m) != 0) && (timp017speakercompressor_compressor_attack != 100.0m))
            {
                // Incorrect step 
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO(decimal timp017speakercompressor_compressor_ratio)
        {
            // Make sure the input parameters are valid 
            bool valid = true;

            // The range is 1 to 20 in steps of 0.5. A ratio below 1 fails here, though the setter
            // raises it to 1 first.
            if ((Convert.ToInt64(timp017speakercompressor_compressor_ratio * 1000) < Convert.ToInt64(1000.0m)) || (Convert.ToInt64(timp017speakercompressor_compressor_ratio * 1000) > Convert.ToInt64(20000.0m)))
            {
                // Out of bounds 
                valid = false;
            }
            else if ((Convert.ToInt64(timp017speakercompressor_compressor_ratio * 1000) % Convert.ToInt64(500.0m) != 0) && (timp017speakercompressor_compressor_ratio != 20.0m))
            {
                // Incorrect step 
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE(ushort timp017speakercompressor_compressor_release)
        {
            // Make sure the input parameters are valid 
            bool valid = true;

            // Accepts every whole number from 100 to 2000.
            if ((timp017speakercompressor_compressor_release < 100) || (timp017speakercompressor_compressor_release > 2000))
            {
                // Out of bounds 
                valid = false;
            }
            else if (((timp017speakercompressor_compressor_release - 100) % 1 != 0) && (timp017speakercompressor_compressor_release != 2000))
            {
                // Incorrect step 
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(byte timp017speakercompressor_compressor_delay_enable)
        {
            // Make sure the input parameters are valid 
            bool valid = true;

            if ((timp017speakercompressor_compressor_delay_enable < 0) || (timp017speakercompressor_compressor_delay_enable > 2))
            {
                // Out of bounds 
                valid = false;
            }
            else if ((timp017speakercompressor_compressor_delay_enable % 1 != 0) && (timp017speakercompressor_compressor_delay_enable != 2))
            {
                // Incorrect step 
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY(decimal timp017speakercompressor_compressor_delay)
        {
            // Make sure the input parameters are valid 
            bool valid = true;

            // The range is 0 to 250 in steps of 0.5. For example, 0.75 gives 750 and is rejected.
            if ((Convert.ToInt64(timp017speakercompressor_compressor_delay * 1000) < Convert.ToInt64(0.0m)) || (Convert.ToInt64(timp017speakercompressor_compressor_delay * 1000) > Convert.ToInt64(250000.0m)))
            {
                // Out of bounds 
                valid = false;
            }
            else if ((Convert.ToInt64(timp017speakercompressor_compressor_delay * 1000) % Convert.ToInt64(500.0m) != 0) && (timp017speakercompressor_compressor_delay != 250.0m))
            {
                // Incorrect step 
                valid = false;
            }

            return valid;
        }

        protected bool IsValidID(uint id)
        {
            // Make sure the input parameters are valid 
            bool valid = true;

            // Accepts any value up to 4294967040. The setter clamps larger ones to that limit.
            if ((id < 0) || (id > 4294967040))
            {
                // Out of bounds 
                valid = false;
            }
            else if ((id % 1 != 0) && (id != 4294967040))
            {
                // Incorrect step 
                valid = false;
            }

            return valid;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            // Make sure the input parameters are valid 
            bool valid = true;

            // Rejects null and any label longer than 255 characters. An empty label is accepted.
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                // Out of bounds 
                valid = false;
            }
            return valid;
        }
        #endregion


        #region Notifier virtual functions 
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called synchronously by each setter after the new value is stored, so handlers already
        /// read the new value.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
