/*
 * Holds one filter's settings: a type code, five text fields, an enable code, an identifier and a
 * label. Every write, including those made by the constructors, by SetDefaultValues, by SetValues
 * and by payload parsing, goes through a public setter. Each setter clamps or validates the value,
 * stores it in the private struct and raises PropertyChanged. The values leave the object as text
 * in several forms: per-parameter configuration lines, a single macro value, and a fixed-width
 * command payload that SetEPACommandPayload reads back in the same field order. The static
 * ParameterNumber, MaxParameterSize and PropertyID values tie each property to its position and
 * width in those outputs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
namespace EvveTor
{
    // CTIMP013CT Channel Beamforming/ECS Filter 2 Type on Beamformer
    public class CTIMP013CT_Beamforming_MicFILTER_2 : INotifyPropertyChanged
    {
        // The BaseStruct structure must contain all non-virtual properties
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP013CT_Beamforming_MicFILTER_2
        {
            /// <summary>
            /// Default value: 0
            /// Minimum value: 0
            /// Maximum value: 11
            /// </summary>
            public byte TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE;
            /// <summary>
            /// Text field of at most 10 characters. The setter enforces that length, and the
            /// command payload gives this field exactly 10 characters.
            /// </summary>
            public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY;
            /// <summary>
            /// Text field of at most 7 characters, with a 7-character slot in the command payload.
            /// </summary>
            public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN;
            /// <summary>
            /// Text field of at most 7 characters, with a 7-character slot in the command payload.
            /// </summary>
            public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE;
            /// <summary>
            /// Text field of at most 3 characters, with a 3-character slot in the command payload.
            /// </summary>
            public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT;
            /// <summary>
            /// Text field of at most 7 characters, with a 7-character slot in the command payload.
            /// </summary>
            public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW;
            /// <summary>
            /// Code in the range 0 to 2. The setter lowers any larger value to 2.
            /// </summary>
            public byte TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE;
            /// <summary>
            /// uint32 (Format Binary)
            /// An Identifier which currently used only within the Software. Will be in the range of [0 - 0xFFFFFF00] where [0 - 0x000000FF] are reserved for
            /// IXDEZO defined MAC addresses.
            /// Default value: 0
            /// </summary>
            public uint ID;
            /// <summary>
            /// Used by IXDEZO Configurator to store the label'
            /// Max string length: 255 characters
            /// </summary>
            public string RmrLabel;
        }
        // The local structure where all properties are actually set and get
        private STIMP013CT_Beamforming_MicFILTER_2 _TIMP013CT_Beamforming_MicFILTER_2;

        // Preserves unparsed nodes, to allow for round-tripping for with old/new versions.		
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// constructor of new Public CTIMP013CT class using member variables
        /// </summary>
        public CTIMP013CT_Beamforming_MicFILTER_2()
        {
            // The strings are written straight into the struct, so no PropertyChanged is raised
            // here. This guarantees they are non-null even if an override of the virtual
            // SetDefaultValues skips them, which matters because GetEPACommandPayload calls
            // PadRight on them.
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY = string.Empty;
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN = string.Empty;
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE = string.Empty;
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT = string.Empty;
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW = string.Empty;
            _TIMP013CT_Beamforming_MicFILTER_2.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs before that
            // class's constructor body. Its setter calls raise no events here because no handler
            // can be attached yet.
            SetDefaultValues();
        }

        /// <summary>
        /// constructor of new Public CTIMP013CT class using another CTIMP013CT class
        /// </summary>
        /// <param name="timp013ct_beamforming_micfilter_2">Another CTIMP013CT_Beamforming_MicFILTER_2 object</param>
        public CTIMP013CT_Beamforming_MicFILTER_2(CTIMP013CT_Beamforming_MicFILTER_2 timp013ct_beamforming_micfilter_2)
            : this()
        {
            // this() has already applied the defaults, so every field starts valid before the
            // copy. A null argument makes SetValues throw NullReferenceException on its first
            // line.
            SetValues(timp013ct_beamforming_micfilter_2);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~CTIMP013CT_Beamforming_MicFILTER_2()
        { }

        /// <summary>
        /// Non-Virtual property
        /// Set and unset properties.  Doesn't always require the class to be valid first
        /// </summary>

        public byte TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE
        {
            // Returns the stored code, which the setter keeps in the range 0 to 11.
            get { return _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE; }
            set
            {
                // Works on a local copy so the clamped value, not the caller's, is validated and
                // stored.
                byte _value = value;
                // Out-of-range input is reduced rather than rejected, for example 200 becomes 11.
                if (_value > 11)
                { // check maximum
                    _value = 11;
                }
                if (_value < 0)
                { // check minimum
                    _value = 0;
                }
                // The validator is the same one IsValid uses, so setter and whole-object checks
                // agree on the allowed range.
                if (IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE(_value))
                {
                    _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE = _value;
                    // Raised on every accepted write, even when the new value equals the stored
                    // one, because the setter never compares them.
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE");
                }
            }
        }

        public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY
        {
            // Never null after construction, because the setter rejects null and the constructor
            // starts it as empty.
            get { return _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY; }
            set
            {
                // String setters do not truncate. A value that fails validation is dropped
                // silently, leaving the old value in place with no event.
                string _value = value;
                // Accepts an empty string or up to 10 characters. For example, an 11-character
                // value leaves the previous one unchanged.
                if (IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY(_value))
                {
                    _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY = _value;
                    // Raised for every accepted write, including a write of the same text.
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY");
                }
            }
        }

        public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN
        {
            get { return _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN; }
            set
            {
                string _value = value;
                // Accepts up to 7 characters. Null or longer text is ignored without error.
                if (IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN(_value))
                {
                    _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN = _value;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN");
                }
            }
        }

        public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE
        {
            get { return _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE; }
            set
            {
                string _value = value;
                // Accepts up to 7 characters. Null or longer text is ignored without error.
                if (IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE(_value))
                {
                    _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE = _value;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE");
                }
            }
        }

        public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT
        {
            get { return _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT; }
            set
            {
                string _value = value;
                // Accepts up to 3 characters. For example, "1234" is rejected and the old value
                // stays.
                if (IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT(_value))
                {
                    _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT = _value;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT");
                }
            }
        }

        public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW
        {
            get { return _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW; }
            set
            {
                string _value = value;
                // Accepts up to 7 characters. Null or longer text is ignored without error.
                if (IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW(_value))
                {
                    _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW = _value;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW");
                }
            }
        }

        public byte TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE
        {
            get { return _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE; }
            set
            {
                // Same clamp-then-validate pattern as the type setter, with an upper bound of 2.
                // For example, 9 is stored as 2.
                byte _value = value;
                if (_value > 2)
                { // check maximum
                    _value = 2;
                }
                if (_value < 0)
                { // check minimum
                    _value = 0;
                }
                if (IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE(_value))
                {
                    _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE = _value;
                    // Raised whenever the clamped value passes validation, whether or not it
                    // changed.
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE");
                }
            }
        }

        /// <summary>
        /// uint32 (Format Binary)
        /// An Identifier which currently used only within the Software. Will be in the range of [0 - 0xFFFFFF00] where [0 - 0x000000FF] are reserved for
        /// IXDEZO defined MAC addresses.
        /// Default value: 0
        /// </summary>
        public uint ID
        {
            get { return _TIMP013CT_Beamforming_MicFILTER_2.ID; }
            set
            {
                uint _value = value;
                // 4294967040 is 0xFFFFFF00. Anything larger, for example 0xFFFFFFFF, is lowered to
                // that bound.
                if (_value > 4294967040)
                { // check maximum
                    _value = 4294967040;
                }
                if (_value < 0)
                { // check minimum
                    _value = 0;
                }
                // IsValidID uses the same upper bound, so a clamped value is always accepted here.
                if (IsValidID(_value))
                {
                    _TIMP013CT_Beamforming_MicFILTER_2.ID = _value;
                    // ID also appears in the prefixes of GetEPAConfigString and
                    // GetEPAGroupConfigString, so changing it changes those outputs too.
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Used by IXDEZO Configurator to store the label'
        /// Max string length: 255 characters
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP013CT_Beamforming_MicFILTER_2.RmrLabel; }
            set
            {
                string _value = value;
                // Accepts up to 255 characters. Null or longer text is discarded and the previous
                // label stays.
                if (IsValidRmrLabel(_value))
                {
                    _TIMP013CT_Beamforming_MicFILTER_2.RmrLabel = _value;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Number
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE_ParameterNumber { get; } = 1;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Max Size
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE_MaxParameterSize { get; } = 3;

        /// <summary>
        /// Non-Virtual property
        /// Property Id
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE_PropertyID { get; } = 3051;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Number
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY_ParameterNumber { get; } = 2;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Max Size
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY_MaxParameterSize { get; } = 10;

        /// <summary>
        /// Non-Virtual property
        /// Property Id
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY_PropertyID { get; } = 3052;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Number
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN_ParameterNumber { get; } = 3;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Max Size
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN_MaxParameterSize { get; } = 7;

        /// <summary>
        /// Non-Virtual property
        /// Property Id
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN_PropertyID { get; } = 3053;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Number
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE_ParameterNumber { get; } = 4;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Max Size
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE_MaxParameterSize { get; } = 7;

        /// <summary>
        /// Non-Virtual property
        /// Property Id
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE_PropertyID { get; } = 3054;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Number
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT_ParameterNumber { get; } = 5;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Max Size
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT_MaxParameterSize { get; } = 3;

        /// <summary>
        /// Non-Virtual property
        /// Property Id
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT_PropertyID { get; } = 3055;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Number
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW_ParameterNumber { get; } = 6;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Max Size
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW_MaxParameterSize { get; } = 7;

        /// <summary>
        /// Non-Virtual property
        /// Property Id
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW_PropertyID { get; } = 3056;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Number
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE_ParameterNumber { get; } = 7;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Max Size
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE_MaxParameterSize { get; } = 6;

        /// <summary>
        /// Non-Virtual property
        /// Property Id
        /// </summary>
        public static uint TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE_PropertyID { get; } = 3057;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Number
        /// </summary>
        public static uint ID_ParameterNumber { get; } = 0;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Max Size
        /// </summary>
        public static uint ID_MaxParameterSize { get; } = 0;

        /// <summary>
        /// Non-Virtual property
        /// Property Id
        /// </summary>
        public static uint ID_PropertyID { get; } = 4969;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Number
        /// </summary>
        public static uint RmrLabel_ParameterNumber { get; } = 0;

        /// <summary>
        /// Non-Virtual property
        /// Property Parameter Max Size
        /// </summary>
        public static uint RmrLabel_MaxParameterSize { get; } = 0;

        /// <summary>
        /// Non-Virtual property
        /// Property Id
        /// </summary>
        public static uint RmrLabel_PropertyID { get; } = 65538;

        /// <summary>
        /// Sets default values
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Each assignment goes through its setter, so with a handler attached and notification
            // on, this raises one PropertyChanged for each of the nine properties.
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE = 0;
            // Empty strings pass every text validator, so each of these resets is accepted.
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY = "";
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN = "";
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE = "";
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT = "";
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW = "";
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE = 0;
            // Zero passes IsValidID, so the identifier is reset along with the filter fields.
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Sets all values into this object
        /// </summary>
        /// <param name="timp013ct_beamforming_micfilter_2">An CTIMP013CT_Beamforming_MicFILTER_2 object to get info from</param>
        public void SetValues(CTIMP013CT_Beamforming_MicFILTER_2 timp013ct_beamforming_micfilter_2)
        {
            // Values are copied one property at a time through the setters. Listeners therefore
            // see nine separate change events, and a half-copied state is visible between them.
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE = timp013ct_beamforming_micfilter_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE;
            // The source's stored strings already passed the same validators, so each copy is
            // accepted rather than silently dropped.
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY = timp013ct_beamforming_micfilter_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY;
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN = timp013ct_beamforming_micfilter_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN;
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE = timp013ct_beamforming_micfilter_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE;
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT = timp013ct_beamforming_micfilter_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT;
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW = timp013ct_beamforming_micfilter_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW;
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE = timp013ct_beamforming_micfilter_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE;
            // The identifier is copied too, so the copy produces the same configuration prefixes
            // as the source.
            ID = timp013ct_beamforming_micfilter_2.ID;
            RmrLabel = timp013ct_beamforming_micfilter_2.RmrLabel;
        }

        /// <summary>
        /// Compares the nine stored values directly, bypassing the getters. Event handlers and the
        /// unknown-node lists play no part in equality.
        /// </summary>
        public override bool Equals(object other)
        {
            // The is test makes a null argument or a different type return false before any cast
            // runs. Strings are compared by content.
            return
            (
            other is CTIMP013CT_Beamforming_MicFILTER_2 &&
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE == ((CTIMP013CT_Beamforming_MicFILTER_2)other)._TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE &&
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY == ((CTIMP013CT_Beamforming_MicFILTER_2)other)._TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY &&
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN == ((CTIMP013CT_Beamforming_MicFILTER_2)other)._TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN &&
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE == ((CTIMP013CT_Beamforming_MicFILTER_2)other)._TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE &&
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT == ((CTIMP013CT_Beamforming_MicFILTER_2)other)._TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT &&
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW == ((CTIMP013CT_Beamforming_MicFILTER_2)other)._TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW &&
            _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE == ((CTIMP013CT_Beamforming_MicFILTER_2)other)._TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE &&
            _TIMP013CT_Beamforming_MicFILTER_2.ID == ((CTIMP013CT_Beamforming_MicFILTER_2)other)._TIMP013CT_Beamforming_MicFILTER_2.ID &&
            _TIMP013CT_Beamforming_MicFILTER_2.RmrLabel == ((CTIMP013CT_Beamforming_MicFILTER_2)other)._TIMP013CT_Beamforming_MicFILTER_2.RmrLabel
            );
        }

        /// <summary>
        /// Combines the same nine fields that Equals compares, so equal objects get equal hashes.
        /// Because every field is mutable, changing a property after the object is used as a
        /// dictionary key or set member makes it unfindable.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap on overflow instead of throwing, even in a
            // checked build.
            unchecked
            {
                // Starts at 17 and multiplies by 31 before adding each field, so swapping two
                // fields' values usually changes the result.
                int hash = 17;
                hash = hash * 31 + _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE.GetHashCode();
                // A null string contributes 0 rather than throwing.
                hash = hash * 31 + (_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY?.GetHashCode() ?? 0);
                hash = hash * 31 + (_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN?.GetHashCode() ?? 0);
                hash = hash * 31 + (_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE?.GetHashCode() ?? 0);
                hash = hash * 31 + (_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT?.GetHashCode() ?? 0);
                hash = hash * 31 + (_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW?.GetHashCode() ?? 0);
                hash = hash * 31 + _TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE.GetHashCode();
                hash = hash * 31 + _TIMP013CT_Beamforming_MicFILTER_2.ID.GetHashCode();
                hash = hash * 31 + (_TIMP013CT_Beamforming_MicFILTER_2.RmrLabel?.GetHashCode() ?? 0);
                return hash;
            }
        }

        /// <summary>
        /// Class object is valid or not
        /// </summary>
        /// <returns>true if the object is valid</returns>
        public virtual bool IsValid()
        {
            // Re-runs every validator on the stored values. It is virtual, so a derived class can
            // add its own checks.
            return
            (
            IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE(_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY(_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN(_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE(_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT(_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW(_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE(_TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE) &&
            IsValidID(_TIMP013CT_Beamforming_MicFILTER_2.ID) &&
            IsValidRmrLabel(_TIMP013CT_Beamforming_MicFILTER_2.RmrLabel)
            );
        }

        /// <summary>
        /// Builds the default prefix from the number 12 and the ID. For example, ID 5 gives
        /// "12,5,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix ends with a comma so each line's own fields can be appended directly
            // after it.
            string sourcePrefix = string.Format("{0},{1},", 12, ID);
            // Delegates to the overload so callers that need a different prefix can supply one.
            GetEPAConfigString(sourcePrefix, ref configString);
        }

        /// <summary>
        /// Appends seven lines to configString, one per parameter, in the order 1 to 7 matching
        /// each ParameterNumber. ID and RmrLabel are not written.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // With prefix "12,5," and type 3 this appends "12,5,12,1,3" followed by CR LF.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 1, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE);
            // Text fields are written as stored, so an empty value leaves nothing after the last
            // comma.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 2, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 3, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 4, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 5, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 6, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 7, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE);
        }

        /// <summary>
        /// Replaces configString rather than appending. For example, ID 5 produces "12,5".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", 12, ID);
        }

        /// <summary>
        /// Returns one parameter's value after the given prefix. The sub-block number must be 12,
        /// and parameterNumber follows the same 1 to 7 numbering as the configuration lines.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so a different sub-block or an unlisted parameter number such as 0 or
            // 8 leaves an empty string.
            macrostring = string.Empty;
            if (subBlockNumber == 12)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE);
                        break;
                    case 2:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY);
                        break;
                    case 3:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN);
                        break;
                    case 4:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE);
                        break;
                    case 5:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT);
                        break;
                    case 6:
                        // For example, with prefix "P" and the BW field "200", parameter 6 yields
                        // "P,200".
                        macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW);
                        break;
                    case 7:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE);
                        break;
                }
            }
        }

        /// <summary>
        /// Reports the size of the command payload from the constant widths alone, not from the
        /// current values.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 gives 43.
            uint length = TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE_MaxParameterSize +
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY_MaxParameterSize +
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN_MaxParameterSize +
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE_MaxParameterSize +
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT_MaxParameterSize +
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW_MaxParameterSize +
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE_MaxParameterSize +
            ID_MaxParameterSize;
            // Written as decimal text, so the result is "43".
            payloadLength = string.Format("{0}", length);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The payload is appended to, not replaced, so the caller passes in whatever text
            // should come before these fields. Fields go out in parameter number order 1 to 7, the
            // same order SetEPACommandPayload reads them back.
            payload += C1Packet.ConvertNumberToString(TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE_MaxParameterSize, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE.ToString().Length);
            // PadRight fills with NUL up to the width but never shortens. Because the setter caps
            // the text at that width, this field is exactly 10 characters.
            payload += TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY.PadRight((int)TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY_MaxParameterSize, (char)0x00);
            // For example, "-3.5" becomes "-3.5" followed by three NULs, filling the 7-character
            // slot.
            payload += TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN_MaxParameterSize, (char)0x00);
            payload += TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE_MaxParameterSize, (char)0x00);
            // The 3-character slot here matches the 3 that SetEPACommandPayload reads at this
            // position.
            payload += TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT.PadRight((int)TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT_MaxParameterSize, (char)0x00);
            payload += TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW.PadRight((int)TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW_MaxParameterSize, (char)0x00);
            // The value's own digit count is passed alongside the width of 6. For example, an
            // enable value of 1 has a digit count of 1.
            payload += C1Packet.ConvertNumberToString(TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE_MaxParameterSize, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE.ToString().Length);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            // Parsing starts at the first character, so the string must hold only this object's
            // fields, with no leading header.
            int position = 0;
            // position is passed by ref so the helper can move it past the type field before the
            // fixed-width slices start. The setter then clamps any value above 11 down to 11.
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE_MaxParameterSize));
            // Each text field occupies a fixed width equal to its MaxParameterSize (10, 7, 7, 3, 7
            // in order), so these widths and this order must stay in step with the size properties
            // and with GetEPACommandPayload. The trim removes NUL padding from both ends.
            // That keeps every slice within the length its setter accepts, so none is dropped. If
            // the payload is too short for a slice, Substring throws ArgumentOutOfRangeException,
            // and the fields already read keep their new values.
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY = payload.Substring(position, 10).Trim(new char[] { (char)0x00 }); position += 10;
            // Uses the position left by the previous slice. If a field is read out of order, every
            // later field shifts.
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN = payload.Substring(position, 7).Trim(new char[] { (char)0x00 }); position += 7;
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE = payload.Substring(position, 7).Trim(new char[] { (char)0x00 }); position += 7;
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT = payload.Substring(position, 3).Trim(new char[] { (char)0x00 }); position += 3;
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW = payload.Substring(position, 7).Trim(new char[] { (char)0x00 }); position += 7;
            // Read last, starting right after the 34 characters of text slots. A value above 2 is
            // lowered to 2 by the setter.
            TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE_MaxParameterSize));
        }

        /// <summary>
        /// Virtual property validators
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE(byte timp013ct_beamforming_micfilter_2_filter_2_type)
        {
            // Starts as valid and only a failed check clears the flag, so the default answer is
            // acceptance.
            bool retVal = true;
            // Rejects anything above 11. This same test serves both the setter and IsValid.
            if ((timp013ct_beamforming_micfilter_2_filter_2_type < 0) || (timp013ct_beamforming_micfilter_2_filter_2_type > 11))
            {
                retVal = false;
            }
            else if ((timp013ct_beamforming_micfilter_2_filter_2_type % 1 != 0) && (timp013ct_beamforming_micfilter_2_filter_2_type != 11))
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Shared by the setter and IsValid. It rejects null and anything over 10 characters, while
        /// an empty string passes.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY(string timp013ct_beamforming_micfilter_2_filter_2_fcy)
        {
            bool retVal = true;
            if (timp013ct_beamforming_micfilter_2_filter_2_fcy == null)
            {
                retVal = false;
            }
            else if (timp013ct_beamforming_micfilter_2_filter_2_fcy.Length < 0)
            {
                retVal = false;
            }
            else if (timp013ct_beamforming_micfilter_2_filter_2_fcy.Length > 10)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Rejects null or more than 7 characters. An empty string passes.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN(string timp013ct_beamforming_micfilter_2_filter_2_gain)
        {
            bool retVal = true;
            if (timp013ct_beamforming_micfilter_2_filter_2_gain == null)
            {
                retVal = false;
            }
            else if (timp013ct_beamforming_micfilter_2_filter_2_gain.Length < 0)
            {
                retVal = false;
            }
            else if (timp013ct_beamforming_micfilter_2_filter_2_gain.Length > 7)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Rejects null or more than 7 characters. An empty string passes.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE(string timp013ct_beamforming_micfilter_2_filter_2_slope)
        {
            bool retVal = true;
            if (timp013ct_beamforming_micfilter_2_filter_2_slope == null)
            {
                retVal = false;
            }
            else if (timp013ct_beamforming_micfilter_2_filter_2_slope.Length < 0)
            {
                retVal = false;
            }
            else if (timp013ct_beamforming_micfilter_2_filter_2_slope.Length > 7)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Rejects null or more than 3 characters. An empty string passes.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT(string timp013ct_beamforming_micfilter_2_filter_2_sft)
        {
            bool retVal = true;
            if (timp013ct_beamforming_micfilter_2_filter_2_sft == null)
            {
                retVal = false;
            }
            else if (timp013ct_beamforming_micfilter_2_filter_2_sft.Length < 0)
            {
                retVal = false;
            }
            else if (timp013ct_beamforming_micfilter_2_filter_2_sft.Length > 3)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Rejects null or more than 7 characters. An empty string passes.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW(string timp013ct_beamforming_micfilter_2_filter_2_bw)
        {
            bool retVal = true;
            if (timp013ct_beamforming_micfilter_2_filter_2_bw == null)
            {
                retVal = false;
            }
            else if (timp013ct_beamforming_micfilter_2_filter_2_bw.Length < 0)
            {
                retVal = false;
            }
            else if (timp013ct_beamforming_micfilter_2_filter_2_bw.Length > 7)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Accepts 0, 1 and 2. The setter clamps larger values to 2 before calling this.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE(byte timp013ct_beamforming_micfilter_2_filter_2_enable)
        {
            bool retVal = true;
            if ((timp013ct_beamforming_micfilter_2_filter_2_enable < 0) || (timp013ct_beamforming_micfilter_2_filter_2_enable > 2))
            {
                retVal = false;
            }
            else if ((timp013ct_beamforming_micfilter_2_filter_2_enable % 1 != 0) && (timp013ct_beamforming_micfilter_2_filter_2_enable != 2))
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Rejects values above 0xFFFFFF00, the same bound the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool retVal = true;
            if ((id < 0) || (id > 4294967040))
            {
                retVal = false;
            }
            else if ((id % 1 != 0) && (id != 4294967040))
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Rejects null or more than 255 characters. The empty default passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool retVal = true;
            if (rmrlabel == null)
            {
                retVal = false;
            }
            else if (rmrlabel.Length < 0)
            {
                retVal = false;
            }
            else if (rmrlabel.Length > 255)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Event to tell the control that a property has changed
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// When false, setters still store accepted values but OnPropertyChanged raises nothing. It
        /// starts true.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Function to tell the control that a property has changed
        /// </summary>
        /// <param name="name">Name of the property that has changed</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // Both a subscribed handler and the notification flag are required. Without a handler,
            // nothing is raised and no event args are allocated.
            if ((PropertyChanged != null) && (_SendNotification))
            {
                // Handlers run synchronously on the setter's thread before the setter returns, and
                // receive the property's exact name so bindings can match it.
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
