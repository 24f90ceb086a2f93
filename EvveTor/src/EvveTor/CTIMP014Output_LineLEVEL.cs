/*
 * Holds one output line-level block (gain, mute, polarity, mic/line, maximum and minimum gain, two
 * text fields, an ID and a label) in a private struct. Each value is exposed through a property
 * whose setter clamps the value, validates it and raises PropertyChanged. Values come in through
 * the constructors, SetValues, the setters or SetEPACommandPayload. They go out as comma-separated
 * config lines, single-value macro strings or a fixed-width command payload. Every write goes
 * through the same setters, so text and payload input meet the same ranges and steps as direct
 * assignment. The static ParameterNumber and MaxParameterSize properties set both the numbering in
 * the text forms and the field widths in the payload.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace EvveTor
{
    /// <summary>
    /// Summary:
    ///  TIMP014Output_LineLEVEL
    /// </summary>
    public class CTIMP014Output_LineLEVEL : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The struct is read and written field by field through the _TIMP014Output_LineLEVEL
        /// field, never passed as a block, so none of the text or payload conversions below depend
        /// on this layout.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct STIMP014Output_LineLEVEL
        {
            public decimal TIMP014Output_LineLEVEL_LEVEL_GAIN; // Parameter number 1, Max parameter size 7
            public byte TIMP014Output_LineLEVEL_LEVEL_MUTE; // Parameter number 2, Max parameter size 3
            public byte TIMP014Output_LineLEVEL_LEVEL_POLARITY; // Parameter number 3, Max parameter size 3
            public byte TIMP014Output_LineLEVEL_LEVEL_MICLINE; // Parameter number 4, Max parameter size 3
            public decimal TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN; // Parameter number 7, Max parameter size 6
            public decimal TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN; // Parameter number 8, Max parameter size 6
            public string TIMP014Output_LineLEVEL_LEVEL_DIG_CPY; // Parameter number 9, Max parameter size 129
            public string TIMP014Output_LineLEVEL_LEVEL_LABEL; // Parameter number 10, Max parameter size 129

            /// <summary>
            /// ID and RmrLabel are outside the numbered parameters. ID appears only in the config
            /// prefixes, and RmrLabel appears in no config, macro or payload text.
            /// </summary>
            public uint ID; // Parameter ID
            public string RmrLabel;

        }

        /// <summary>
        /// Single backing store for every property. As a struct held in a field, its members are
        /// assigned in place by the setters, and Equals reads another instance's copy directly.
        /// </summary>
        private STIMP014Output_LineLEVEL _TIMP014Output_LineLEVEL;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gate for OnPropertyChanged: events fire only while this is true and a handler is
        /// attached.
        /// </summary>
        private bool _SendNotification = true;

        public CTIMP014Output_LineLEVEL()
        {
            // A fresh struct has null strings, so they are set to empty here; SetDefaultValues is
            // virtual and an override need not assign them.
            _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY = string.Empty;
            _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_LABEL = string.Empty;
            _TIMP014Output_LineLEVEL.RmrLabel = string.Empty;

            // Runs before any handler can subscribe, so the default assignments raise no events;
            // as a virtual call from a constructor, a derived override runs before the derived
            // constructor body.
            SetDefaultValues();
        }
        /// <summary>
        /// Defaults are applied first through this(), then SetValues copies the source through the
        /// setters, so the copy holds the source's values re-checked against this class's rules. A
        /// null source throws NullReferenceException on the first property read.
        /// </summary>
        public CTIMP014Output_LineLEVEL(CTIMP014Output_LineLEVEL timp014output_linelevel)
            : this()
        {
            SetValues(timp014output_linelevel);
        }
        ~CTIMP014Output_LineLEVEL()
        {
        }
        
        public decimal TIMP014Output_LineLEVEL_LEVEL_GAIN
        {
            get
            {
                return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_GAIN;
            }
            set
            {
                // Clamps to the range -65.000 to 20.000 first, then validates. An in-range value
                // off a 0.5 step fails validation and is dropped without error, keeping the old
                // value and raising no event. Example: 25 becomes 20.000 and is stored; 3.7 gives
                // 3700 % 500 = 200 and is ignored.
                decimal v = value;

                // 20000 * 0.001m yields 20.000m with three decimals, so a clamped value prints as
                // "20.000" in config and macro text, not "20".
                if (v > 20000 * (decimal).001)
                    v = 20000 * (decimal).001;
                if (v < 65000 * (decimal).001 * -1)
                    v = 65000 * (decimal).001 * -1;

                if (IsValidTIMP014Output_LineLEVEL_LEVEL_GAIN(v))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_GAIN = v;
                    // Raised on every accepted assignment, even when the new value equals the old
                    // one.
                    OnPropertyChanged( "TIMP014Output_LineLEVEL_LEVEL_GAIN" );
                }
            }
        }
        public byte TIMP014Output_LineLEVEL_LEVEL_MUTE
        {
            get
            {
                return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MUTE;
            }
            set
            {
                // Anything above 2 is clamped to 2, so 7 is stored as 2; the validator then
                // accepts 0, 1 or 2.
                byte v = value;

                if (v > 2)
                    v = 2;
                if (v < 0)
                    v = 0;

                if (IsValidTIMP014Output_LineLEVEL_LEVEL_MUTE(v))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MUTE = v;
                    OnPropertyChanged( "TIMP014Output_LineLEVEL_LEVEL_MUTE" );
                }
            }
        }
        /// <summary>
        /// Same clamp-then-validate rule as mute: values above 2 are stored as 2.
        /// </summary>
        public byte TIMP014Output_LineLEVEL_LEVEL_POLARITY
        {
            get
            {
                return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_POLARITY;
            }
            set
            {
                byte v = value;

                if (v > 2)
                    v = 2;
                if (v < 0)
                    v = 0;

                if (IsValidTIMP014Output_LineLEVEL_LEVEL_POLARITY(v))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_POLARITY = v;
                    OnPropertyChanged( "TIMP014Output_LineLEVEL_LEVEL_POLARITY" );
                }
            }
        }
        /// <summary>
        /// Same clamp-then-validate rule as mute: values above 2 are stored as 2.
        /// </summary>
        public byte TIMP014Output_LineLEVEL_LEVEL_MICLINE
        {
            get
            {
                return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MICLINE;
            }
            set
            {
                byte v = value;

                if (v > 2)
                    v = 2;
                if (v < 0)
                    v = 0;

                if (IsValidTIMP014Output_LineLEVEL_LEVEL_MICLINE(v))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MICLINE = v;
                    OnPropertyChanged( "TIMP014Output_LineLEVEL_LEVEL_MICLINE" );
                }
            }
        }
        /// <summary>
        /// Same range and 0.5 step rule as gain, checked by its own validator; no relation to the
        /// minimum gain is enforced here.
        /// </summary>
        public decimal TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN
        {
            get
            {
                return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN;
            }
            set
            {
                decimal v = value;

                if (v > 20000 * (decimal).001)
                    v = 20000 * (decimal).001;
                if (v < 65000 * (decimal).001 * -1)
                    v = 65000 * (decimal).001 * -1;

                if (IsValidTIMP014Output_LineLEVEL_LEVEL_MAX_GAIN(v))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN = v;
                    OnPropertyChanged( "TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN" );
                }
            }
        }
        /// <summary>
        /// Same range and step rule as gain; a minimum set above the maximum gain is still
        /// accepted.
        /// </summary>
        public decimal TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN
        {
            get
            {
                return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN;
            }
            set
            {
                decimal v = value;

                if (v > 20000 * (decimal).001)
                    v = 20000 * (decimal).001;
                if (v < 65000 * (decimal).001 * -1)
                    v = 65000 * (decimal).001 * -1;

                if (IsValidTIMP014Output_LineLEVEL_LEVEL_MIN_GAIN(v))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN = v;
                    OnPropertyChanged( "TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN" );
                }
            }
        }
        public string TIMP014Output_LineLEVEL_LEVEL_DIG_CPY
        {
            get
            {
                return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY;
            }
            set
            {
                // Null or longer than 129 characters fails validation and the old text is kept;
                // nothing is trimmed or truncated here.
                string v = value;

                if (IsValidTIMP014Output_LineLEVEL_LEVEL_DIG_CPY(v))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY = v;
                    OnPropertyChanged( "TIMP014Output_LineLEVEL_LEVEL_DIG_CPY" );
                }
            }
        }
        public string TIMP014Output_LineLEVEL_LEVEL_LABEL
        {
            get
            {
                return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_LABEL;
            }
            set
            {
                // Same rule as DIG_CPY: null or over 129 characters is ignored and the old text
                // stays.
                string v = value;

                if (IsValidTIMP014Output_LineLEVEL_LEVEL_LABEL(v))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_LABEL = v;
                    OnPropertyChanged( "TIMP014Output_LineLEVEL_LEVEL_LABEL" );
                }
            }
        }
        public uint ID
        {
            get
            {
                return _TIMP014Output_LineLEVEL.ID;
            }
            set
            {
                // Values above 0xffffff00 (4294967040) are stored as 0xffffff00. GetHashCode uses
                // only ID, so changing ID changes the hash of an object already held in a
                // hash-based collection.
                uint v = value;

                if (v > 0xffffff00)
                    v = 0xffffff00;
                if (v < 0)
                    v = 0;

                if (IsValidID(v))
                {
                    _TIMP014Output_LineLEVEL.ID = v;
                    OnPropertyChanged( "ID" );
                }
            }
        }
        public string RmrLabel
        {
            get
            {
                return _TIMP014Output_LineLEVEL.RmrLabel;
            }
            set
            {
                // Allows up to 255 characters, unlike the 129-character limit on the two numbered
                // text fields; null is ignored.
                string v = value;

                if (IsValidRmrLabel(v))
                {
                    _TIMP014Output_LineLEVEL.RmrLabel = v;
                    OnPropertyChanged( "RmrLabel" );
                }
            }
        }

        /// <summary>
        /// ParameterNumber is the number written in config and macro text and matched in
        /// GetEPAMacroString. MaxParameterSize is the field width in the command payload and is
        /// summed in GetEPAPayloadLength. PropertyID values are fixed at 379 through 386 for the
        /// numbered parameters.
        /// </summary>
        public static uint TIMP014Output_LineLEVEL_LEVEL_GAIN_ParameterNumber
        {
            get
            {
                return 1;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_GAIN_PropertyID
        {
            get
            {
                {
                    return 379;
                }
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MUTE_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MUTE_PropertyID
        {
            get
            {
                {
                    return 380;
                }
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_POLARITY_ParameterNumber
        {
            get
            {
                return 3;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_POLARITY_PropertyID
        {
            get
            {
                {
                    return 381;
                }
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MICLINE_ParameterNumber
        {
            get
            {
                return 4;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MICLINE_PropertyID
        {
            get
            {
                {
                    return 382;
                }
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_ParameterNumber
        {
            get
            {
                return 7;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_PropertyID
        {
            get
            {
                {
                    return 383;
                }
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_ParameterNumber
        {
            get
            {
                return 8;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_PropertyID
        {
            get
            {
                {
                    return 384;
                }
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_ParameterNumber
        {
            get
            {
                return 9;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize
        {
            get
            {
                return 129;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_PropertyID
        {
            get
            {
                {
                    return 385;
                }
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_LABEL_ParameterNumber
        {
            get
            {
                return 10;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_LABEL_MaxParameterSize
        {
            get
            {
                return 129;
            }
        }
        public static uint TIMP014Output_LineLEVEL_LEVEL_LABEL_PropertyID
        {
            get
            {
                {
                    return 386;
                }
            }
        }
        /// <summary>
        /// ID and RmrLabel report 0 for both number and size, so adding ID_MaxParameterSize leaves
        /// the payload length unchanged.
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
                {
                    return 4969;
                }
            }
        }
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
                {
                    return 65538;
                }
            }
        }


        /// <summary>
        /// Defaults go through the setters and are validated like any input: 0.0, 20.0 and -65.0
        /// are all in range and on 0.5 steps. Each keeps one decimal, so config text shows "20.0"
        /// and "-65.0".
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP014Output_LineLEVEL_LEVEL_GAIN = 0.0m;
            TIMP014Output_LineLEVEL_LEVEL_MUTE = 0;
            TIMP014Output_LineLEVEL_LEVEL_POLARITY = 0;
            TIMP014Output_LineLEVEL_LEVEL_MICLINE = 0;
            TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN = 20.0m;
            TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN = -65.0m;
            TIMP014Output_LineLEVEL_LEVEL_DIG_CPY = "";
            TIMP014Output_LineLEVEL_LEVEL_LABEL = "";
            
            ID = 0;
            RmrLabel = "";
        }
        /// <summary>
        /// Copies through the public setters rather than the struct, so each value is re-clamped
        /// and revalidated. Each accepted assignment raises PropertyChanged on this instance, in
        /// the order listed. A null argument throws NullReferenceException.
        /// </summary>
        public void SetValues(CTIMP014Output_LineLEVEL timp014output_linelevel)
        {
            TIMP014Output_LineLEVEL_LEVEL_GAIN = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_GAIN;
            TIMP014Output_LineLEVEL_LEVEL_MUTE = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_MUTE;
            TIMP014Output_LineLEVEL_LEVEL_POLARITY = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_POLARITY;
            TIMP014Output_LineLEVEL_LEVEL_MICLINE = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_MICLINE;
            TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN;
            TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN;
            TIMP014Output_LineLEVEL_LEVEL_DIG_CPY = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY;
            TIMP014Output_LineLEVEL_LEVEL_LABEL = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_LABEL;
            
            ID = timp014output_linelevel.ID;
            RmrLabel = timp014output_linelevel.RmrLabel;
        }

        /// <summary>
        /// Compares all ten stored members directly, with strings compared by value; null or an
        /// unrelated type gives false. A derived instance also passes the is check, so it can equal
        /// a base instance whose stored members match.
        /// </summary>
        public override bool Equals(object other)
        {
            bool equal = true;

            equal = equal && (other is CTIMP014Output_LineLEVEL);
            
            if (equal)
            {
                equal = equal && (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_GAIN == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_GAIN);
                equal = equal && (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MUTE == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MUTE);
                equal = equal && (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_POLARITY == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_POLARITY);
                equal = equal && (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MICLINE == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MICLINE);
                equal = equal && (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN);
                equal = equal && (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN);
                equal = equal && (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY);
                equal = equal && (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_LABEL == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_LABEL);
                equal = equal && (_TIMP014Output_LineLEVEL.ID == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.ID);
                equal = equal && (_TIMP014Output_LineLEVEL.RmrLabel == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.RmrLabel);
            }

            return equal;
        }
        public override int GetHashCode()
        {
            // Objects that are Equal share an ID and so share a hash; objects that differ only in
            // other members collide.
            int hashCode = ID.GetHashCode();

            return hashCode;
        }
        /// <summary>
        /// Re-runs each validator on the stored members. In this class every member is written only
        /// through setters that store passing values, or set to empty in the constructor, so
        /// instances built here report true.
        /// </summary>
        public virtual bool IsValid()
        {
            return
                IsValidTIMP014Output_LineLEVEL_LEVEL_GAIN(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_GAIN) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_MUTE(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MUTE) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_POLARITY(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_POLARITY) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_MICLINE(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MICLINE) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_MAX_GAIN(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_MIN_GAIN(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_DIG_CPY(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_LABEL(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_LABEL) &&
                IsValidID(_TIMP014Output_LineLEVEL.ID) &&
                IsValidRmrLabel(_TIMP014Output_LineLEVEL.RmrLabel);
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the prefix "1,{ID}," and passes it to the overload below; for example, ID 5
            // gives "1,5,".
            string configBeginning = string.Format("{0},{1},", (ushort)1, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends one CRLF-terminated line per numbered parameter in the form prefix, sub-block 1,
        /// parameter number, value. With prefix "1,5," and gain -3.5, the first line is
        /// "1,5,1,1,-3.5". The string is appended to, not replaced, so several blocks can be
        /// gathered into one string.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // The three decimal values use invariant culture so the decimal separator is a period
            // whatever the machine's culture.
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 1, TIMP014Output_LineLEVEL_LEVEL_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, 2, TIMP014Output_LineLEVEL_LEVEL_MUTE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, 3, TIMP014Output_LineLEVEL_LEVEL_POLARITY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, 4, TIMP014Output_LineLEVEL_LEVEL_MICLINE);
            // Numbers 7 and 8 match the MAX_GAIN and MIN_GAIN ParameterNumber values; 5 and 6 are
            // not written.
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 7, TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 8, TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, 9, TIMP014Output_LineLEVEL_LEVEL_DIG_CPY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, 10, TIMP014Output_LineLEVEL_LEVEL_LABEL);
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Replaces the caller's string outright with "1,{ID}", with no trailing comma or line
            // end, unlike the appending config method.
            configString = string.Format("{0},{1}", (ushort)1, ID);
        }

        /// <summary>
        /// Looks up one value by sub-block and parameter number and returns it as "prefix,value".
        /// Because the output is cleared first, a sub-block other than 1 or a parameter number
        /// outside 1–4 and 7–10 returns an empty string. Example: prefix "M", sub-block 1,
        /// parameter 8 on a default instance gives "M,-65.0".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;

            string macro = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            if (subBlockNumber == 1)
            {
                switch (parameterNumber)
                {
                    case 1:
                        // Invariant culture keeps the decimal separator a period, as in the config
                        // lines.
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_GAIN);
                        break;
                    case 2:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_MUTE);
                        break;
                    case 3:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_POLARITY);
                        break;
                    case 4:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_MICLINE);
                        break;
                    case 7:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN);
                        break;
                    case 8:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN);
                        break;
                    case 9:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_DIG_CPY);
                        break;
                    case 10:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_LABEL);
                        break;
                }
            }
        }

        /// <summary>
        /// Sums the fixed widths: 7 + 3 + 3 + 3 + 6 + 6 + 129 + 129 + 0 = 286, returned as the text
        /// "286". The widths and their order are the same ones the two payload methods below use,
        /// and the result does not depend on current values.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length =

                TIMP014Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize +
                TIMP014Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize +
                TIMP014Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize +
                TIMP014Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize +
                TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize +
                TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize +
                TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize +
                TIMP014Output_LineLEVEL_LEVEL_LABEL_MaxParameterSize +
                ID_MaxParameterSize;

            payloadLength = string.Format("{0}", length);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Fields are appended in parameter-number order (gain, mute, polarity, mic/line, max,
            // min, then the two texts), each at its MaxParameterSize width. SetEPACommandPayload
            // reads them in the same order, so both must change together. Each number is passed to
            // C1Packet.ConvertNumberToString with its width and the length of its default ToString
            // text.
            payload += C1Packet.ConvertNumberToString( this.TIMP014Output_LineLEVEL_LEVEL_GAIN, TIMP014Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize, this.TIMP014Output_LineLEVEL_LEVEL_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString( this.TIMP014Output_LineLEVEL_LEVEL_MUTE, TIMP014Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize, this.TIMP014Output_LineLEVEL_LEVEL_MUTE.ToString().Length);
            payload += C1Packet.ConvertNumberToString( this.TIMP014Output_LineLEVEL_LEVEL_POLARITY, TIMP014Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize, this.TIMP014Output_LineLEVEL_LEVEL_POLARITY.ToString().Length);
            payload += C1Packet.ConvertNumberToString( this.TIMP014Output_LineLEVEL_LEVEL_MICLINE, TIMP014Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize, this.TIMP014Output_LineLEVEL_LEVEL_MICLINE.ToString().Length);
            payload += C1Packet.ConvertNumberToString( this.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN, TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, this.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString( this.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN, TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, this.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN.ToString().Length);
            // The two text fields are padded with NUL to their widths.
            payload += this.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY.PadRight((int)TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize, '\0');
            // The setters keep both texts at 129 characters or fewer, so each padded text field
            // comes out exactly 129 characters wide.
            payload += this.TIMP014Output_LineLEVEL_LEVEL_LABEL.PadRight((int)TIMP014Output_LineLEVEL_LEVEL_LABEL_MaxParameterSize, '\0');
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            // One cursor is shared by all reads: the numeric reads take it by ref, and the text
            // reads take 129 characters each and advance it themselves.
            int index = 0;
            
            // Values pass through the setters, so an out-of-range gain is clamped and an off-step
            // gain is ignored. Fields assigned before any later exception keep their new values.
            TIMP014Output_LineLEVEL_LEVEL_GAIN = C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize);
            // Convert.ToByte throws OverflowException for a number outside 0–255; values from 3 to
            // 255 reach the setter and are clamped to 2.
            TIMP014Output_LineLEVEL_LEVEL_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize));
            TIMP014Output_LineLEVEL_LEVEL_POLARITY = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize));
            TIMP014Output_LineLEVEL_LEVEL_MICLINE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize));
            TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN = C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);
            TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN = C1Packet.ConvertStringToNumber(payload, ref index, TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);
            // Substring throws ArgumentOutOfRangeException if the payload is too short. Trimming
            // NUL strips padding from both ends but keeps spaces, and an all-NUL field becomes
            // empty.
            TIMP014Output_LineLEVEL_LEVEL_DIG_CPY = payload.Substring(index, (int)TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize).Trim(new char[] { (char)0 });
            index += (int)TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize;
            TIMP014Output_LineLEVEL_LEVEL_LABEL = payload.Substring(index, (int)TIMP014Output_LineLEVEL_LEVEL_LABEL_MaxParameterSize).Trim(new char[] { (char)0 });
            index += (int)TIMP014Output_LineLEVEL_LEVEL_LABEL_MaxParameterSize;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_GAIN(decimal timp014output_linelevel_level_gain)
        {
            // The value is multiplied by 1000 and converted to Int64, which rounds to the nearest
            // integer (ties to even), and must be a multiple of 500, a 0.5 step from -65 to 20.
            // Example: -12.5 gives -12500, remainder 0, valid. Because of the rounding, 0.5004
            // gives 500 and passes, and the setter then stores 0.5004 unrounded.
            bool valid = true;

            if (Convert.ToInt64(timp014output_linelevel_level_gain * 1000) < Convert.ToInt64(-65000m) ||
                Convert.ToInt64(timp014output_linelevel_level_gain * 1000) > Convert.ToInt64(20000m))
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp014output_linelevel_level_gain * 1000) % Convert.ToInt64(500) != 0 &&
                     timp014output_linelevel_level_gain != 20.000m)
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_MUTE(byte timp014output_linelevel_level_mute)
        {
            // Accepts 0, 1 and 2, the same range the setter clamps to.
            bool valid = true;

            if (timp014output_linelevel_level_mute < 0 ||
                timp014output_linelevel_level_mute > 2)
            {
                valid = false;
            }
            else if (timp014output_linelevel_level_mute % 1 != 0 &&
                    timp014output_linelevel_level_mute != 2)
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_POLARITY(byte timp014output_linelevel_level_polarity)
        {
            bool valid = true;

            if (timp014output_linelevel_level_polarity < 0 ||
                timp014output_linelevel_level_polarity > 2)
            {
                valid = false;
            }
            else if (timp014output_linelevel_level_polarity % 1 != 0 &&
                    timp014output_linelevel_level_polarity != 2)
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_MICLINE(byte timp014output_linelevel_level_micline)
        {
            bool valid = true;

            if (timp014output_linelevel_level_micline < 0 ||
                timp014output_linelevel_level_micline > 2)
            {
                valid = false;
            }
            else if (timp014output_linelevel_level_micline % 1 != 0 &&
                    timp014output_linelevel_level_micline != 2)
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_MAX_GAIN(decimal timp014output_linelevel_level_max_gain)
        {
            // Same rounding, range and 0.5 step test as the gain validator, applied to the maximum
            // gain.
            bool valid = true;

            if (Convert.ToInt64(timp014output_linelevel_level_max_gain * 1000) < Convert.ToInt64(-65000m) ||
                Convert.ToInt64(timp014output_linelevel_level_max_gain * 1000) > Convert.ToInt64(20000m))
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp014output_linelevel_level_max_gain * 1000) % Convert.ToInt64(500) != 0 &&
                     timp014output_linelevel_level_max_gain != 20.000m)
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_MIN_GAIN(decimal timp014output_linelevel_level_min_gain)
        {
            // Same rounding, range and 0.5 step test as the gain validator, applied to the minimum
            // gain.
            bool valid = true;

            if (Convert.ToInt64(timp014output_linelevel_level_min_gain * 1000) < Convert.ToInt64(-65000m) ||
                Convert.ToInt64(timp014output_linelevel_level_min_gain * 1000) > Convert.ToInt64(20000m))
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp014output_linelevel_level_min_gain * 1000) % Convert.ToInt64(500) != 0 &&
                     timp014output_linelevel_level_min_gain != 20.000m)
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_DIG_CPY(string timp014output_linelevel_level_dig_cpy)
        {
            // Null or more than 129 characters fails; the empty string passes.
            bool valid = true;
            
            if (timp014output_linelevel_level_dig_cpy == null ||
                timp014output_linelevel_level_dig_cpy.Length < 0 ||
                timp014output_linelevel_level_dig_cpy.Length > 129)
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_LABEL(string timp014output_linelevel_level_label)
        {
            // Null or more than 129 characters fails; the empty string passes.
            bool valid = true;
            
            if (timp014output_linelevel_level_label == null ||
                timp014output_linelevel_level_label.Length < 0 ||
                timp014output_linelevel_level_label.Length > 129)
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidID(uint id)
        {
            // Passes any value from 0 to 0xffffff00; the setter clamps larger values first, so any
            // ID it receives passes.
            bool valid = true;
         
            if (id < 0 ||
                id > 0xffffff00)
            {
                valid = false;
            }
            else if (id % 1 != 0 &&
                     id != 0xffffff00)
            {
                valid = false;
            }

            return valid;
        }
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            // Null fails; any length from 0 to 255 passes, including empty.
            bool valid = true;
         
            if (rmrlabel == null ||
                rmrlabel.Length < 0 ||
                rmrlabel.Length > 255)
            {
                valid = false;
            }

            return valid;
        }
        /// <summary>
        /// Declared virtual, so a derived class may override how handlers are added and removed.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Handlers run synchronously inside the setter, so one SetValues or SetEPACommandPayload
        /// call raises one event per accepted field, in assignment order, each carrying the
        /// property's name.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
    }
}
