/*
 * Holds one set of seven filter settings plus an ID and a label, and converts them to and from
 * several text forms. Every public setter clamps or validates its input, stores it in a private
 * struct, and raises PropertyChanged only when the value is accepted. Construction,
 * SetDefaultValues and SetValues all assign through those setters, so the same rules apply however
 * a value arrives. Static accessors give each setting a parameter number, a maximum width and a
 * property ID. The EPA methods reuse those numbers: the config and macro strings number the
 * settings 1 to 7 under sub-block 0x08, and GetEPACommandPayload and SetEPACommandPayload lay the
 * settings out in one fixed order that both sides must share.
 */
namespace ZenteZo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    /// <summary>
    /// TIMP017MicrophoneFILTER_2 
    /// </summary>
    public class CTIMP017MicrophoneFILTER_2 : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage for every property. Because it is a struct held by value in this field,
        /// the setters write straight into its members. Equals and IsValid read those members
        /// directly rather than through the getters.
        /// </summary>
        private STIMP017MicrophoneFILTER_2 _TIMP017MicrophoneFILTER_2;
        /// <summary>
        /// Created empty for each instance and exposed to derived classes, together with the
        /// attribute list below.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gate checked by OnPropertyChanged. While it is false, setters still store accepted
        /// values but no PropertyChanged event is raised. It starts as true.
        /// </summary>
        private bool _SendNotification = true;

        #region Construction/Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public CTIMP017MicrophoneFILTER_2()
        {
            // The struct's string members start out null. Setting them to empty here means the
            // getters return "" rather than null, even if an overriding SetDefaultValues leaves
            // some of them unassigned. The byte and uint members already default to 0.
            _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_FCY = string.Empty;
            _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_GAIN = string.Empty;
            _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE = string.Empty;
            _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SFT = string.Empty;
            _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_BW = string.Empty;
            _TIMP017MicrophoneFILTER_2.RmrLabel = string.Empty;

            // SetDefaultValues is virtual, so a derived override runs here, before the derived
            // constructor's own body has executed. Any state that override relies on must be ready
            // by then.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        public CTIMP017MicrophoneFILTER_2(CTIMP017MicrophoneFILTER_2 timp017microphonefilter_2)
            : this()
        {
            // this() runs first, so every field is reset to defaults before the source's values
            // are copied over through the setters. A null source throws NullReferenceException at
            // the first read inside SetValues.
            SetValues(timp017microphonefilter_2);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~CTIMP017MicrophoneFILTER_2() { }

        #endregion

        #region Properties

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_TYPE
        /// </summary>
        public byte TIMP017MicrophoneFILTER_2_FILTER_2_TYPE
        {
            get
            {
                return _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_TYPE;
            }
            set
            {
                // Input above 11 is clamped to 11 rather than rejected. For example, setting 200
                // stores 11 and raises PropertyChanged. The validator below accepts every value
                // from 0 to 11, so any byte assigned here ends up stored in some form.
                byte desiredValue = value;

                // Fix improper values
                if (desiredValue > (byte)11) desiredValue = (byte)11;
                if (desiredValue < (byte)0) desiredValue = (byte)0;

                if (IsValidTIMP017MicrophoneFILTER_2_FILTER_2_TYPE(desiredValue))
                {
                    _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_TYPE = desiredValue;
                    // The name passed must match the property name exactly, because
                    // PropertyChanged listeners identify the changed property by this string.
                    OnPropertyChanged("TIMP017MicrophoneFILTER_2_FILTER_2_TYPE");
                }
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_FCY
        /// </summary>
        public string TIMP017MicrophoneFILTER_2_FILTER_2_FCY
        {
            get
            {
                return _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_FCY;
            }
            set
            {
                string desiredValue = value;

                // A null value, or one longer than 10 characters, is dropped silently: the stored
                // value stays as it was and no event fires. For example, an 11-character string
                // leaves FCY unchanged. Strings are never trimmed or truncated to fit.
                if (IsValidTIMP017MicrophoneFILTER_2_FILTER_2_FCY(desiredValue))
                {
                    _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_FCY = desiredValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_2_FILTER_2_FCY");
                }
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_GAIN
        /// </summary>
        public string TIMP017MicrophoneFILTER_2_FILTER_2_GAIN
        {
            get
            {
                return _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_GAIN;
            }
            set
            {
                string desiredValue = value;

                // Same silent-reject rule with a 7-character limit. A value like "abcdefg" is
                // stored, while "abcdefgh" leaves GAIN as it was.
                if (IsValidTIMP017MicrophoneFILTER_2_FILTER_2_GAIN(desiredValue))
                {
                    _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_GAIN = desiredValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_2_FILTER_2_GAIN");
                }
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE
        /// </summary>
        public string TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE
        {
            get
            {
                return _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE;
            }
            set
            {
                string desiredValue = value;

                // Limit of 7 characters, matching SLOPE_MaxParameterSize and the 7-character slot
                // that SetEPACommandPayload reads back.
                if (IsValidTIMP017MicrophoneFILTER_2_FILTER_2_SLOPE(desiredValue))
                {
                    _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE = desiredValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE");
                }
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_SFT
        /// </summary>
        public string TIMP017MicrophoneFILTER_2_FILTER_2_SFT
        {
            get
            {
                return _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SFT;
            }
            set
            {
                string desiredValue = value;

                // Limit of 3 characters, the narrowest string slot. A fourth character makes the
                // whole assignment a no-op.
                if (IsValidTIMP017MicrophoneFILTER_2_FILTER_2_SFT(desiredValue))
                {
                    _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SFT = desiredValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_2_FILTER_2_SFT");
                }
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_BW
        /// </summary>
        public string TIMP017MicrophoneFILTER_2_FILTER_2_BW
        {
            get
            {
                return _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_BW;
            }
            set
            {
                string desiredValue = value;

                // Limit of 7 characters, the same as GAIN and SLOPE.
                if (IsValidTIMP017MicrophoneFILTER_2_FILTER_2_BW(desiredValue))
                {
                    _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_BW = desiredValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_2_FILTER_2_BW");
                }
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE
        /// </summary>
        public byte TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE
        {
            get
            {
                return _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE;
            }
            set
            {
                // Input above 2 is clamped to 2, so 5 stores 2. The values 0, 1 and 2 pass through
                // unchanged, and every clamped value passes the validator.
                byte desiredValue = value;

                // Fix improper values
                if (desiredValue > (byte)2) desiredValue = (byte)2;
                if (desiredValue < (byte)0) desiredValue = (byte)0;

                if (IsValidTIMP017MicrophoneFILTER_2_FILTER_2_ENABLE(desiredValue))
                {
                    _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE = desiredValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE");
                }
            }
        }

        /// <summary>
        /// ID
        /// </summary>
        public uint ID
        {
            get
            {
                return _TIMP017MicrophoneFILTER_2.ID;
            }
            set
            {
                // Values above 0xFFFFFF00 are clamped down to it, so 0xFFFFFFFF stores 0xFFFFFF00.
                // Every smaller value is stored as given and raises PropertyChanged.
                uint desiredValue = value;

                // Fix improper values
                if (desiredValue > (uint)0xFFFFFF00) desiredValue = (uint)0xFFFFFF00;
                if (desiredValue < (uint)0) desiredValue = (uint)0;

                if (IsValidID(desiredValue))
                {
                    _TIMP017MicrophoneFILTER_2.ID = desiredValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// RmrLabel
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP017MicrophoneFILTER_2.RmrLabel;
            }
            set
            {
                string desiredValue = value;

                // Accepts up to 255 characters. A null or longer label is ignored without an
                // event.
                if (IsValidRmrLabel(desiredValue))
                {
                    _TIMP017MicrophoneFILTER_2.RmrLabel = desiredValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region EPA Accessors

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_TYPE Parameter Number
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_TYPE_ParameterNumber
        {
            get
            {
                // The parameter numbers 1 to 7 here are the same literals that GetEPAConfigString
                // writes and GetEPAMacroString switches on. Changing one means changing it in
                // those methods as well.
                return 1;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_TYPE Max Parameter Size
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize
        {
            get
            {
                // The max sizes feed GetEPAPayloadLength and the width arguments of the command
                // payload methods. For TYPE and ENABLE they are passed to C1Packet rather than
                // used for padding.
                return 3;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_TYPE Property ID
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_TYPE_PropertyID
        {
            get
            {
                // The property IDs 164 to 170 run consecutively, in the same order as parameter
                // numbers 1 to 7.
                return 164;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_FCY Parameter Number
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_FCY_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_FCY Max Parameter Size
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_FCY_MaxParameterSize
        {
            get
            {
                // This width of 10 equals the FCY validator's limit and the literal 10 in
                // SetEPACommandPayload. All three must stay equal for a payload to round-trip.
                return 10;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_FCY Property ID
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_FCY_PropertyID
        {
            get
            {
                return 165;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_GAIN Parameter Number
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_GAIN_ParameterNumber
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_GAIN Max Parameter Size
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_GAIN_MaxParameterSize
        {
            get
            {
                // The width of 7 matches the GAIN validator and the literal 7 in
                // SetEPACommandPayload.
                return 7;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_GAIN Property ID
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_GAIN_PropertyID
        {
            get
            {
                return 166;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE Parameter Number
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE_ParameterNumber
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE Max Parameter Size
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE_MaxParameterSize
        {
            get
            {
                // The width of 7 matches the SLOPE validator and its read width.
                return 7;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE Property ID
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE_PropertyID
        {
            get
            {
                return 167;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_SFT Parameter Number
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_SFT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_SFT Max Parameter Size
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_SFT_MaxParameterSize
        {
            get
            {
                // The width of 3 matches the SFT validator and its read width.
                return 3;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_SFT Property ID
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_SFT_PropertyID
        {
            get
            {
                return 168;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_BW Parameter Number
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_BW_ParameterNumber
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_BW Max Parameter Size
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_BW_MaxParameterSize
        {
            get
            {
                // The width of 7 matches the BW validator and its read width.
                return 7;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_BW Property ID
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_BW_PropertyID
        {
            get
            {
                return 169;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE Parameter Number
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE Max Parameter Size
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize
        {
            get
            {
                // This width of 6 is passed to C1Packet for both writing and reading ENABLE, the
                // last field of the command payload.
                return 6;
            }
        }

        /// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE Property ID
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE_PropertyID
        {
            get
            {
                return 170;
            }
        }

        /// <summary>
        /// ID Parameter Number
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            {
                // ID has parameter number 0 and width 0. It adds nothing to GetEPAPayloadLength
                // and is not part of the command payload; it appears only in the config and group
                // prefixes.
                return 0;
            }
        }

        /// <summary>
        /// ID Max Parameter Size
        /// </summary>
        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// ID Property ID
        /// </summary>
        public static uint ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }

        /// <summary>
        /// RmrLabel Parameter Number
        /// </summary>
        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                // RmrLabel also has parameter number 0 and width 0. It takes no part in any EPA
                // string and is left out of the payload-length sum.
                return 0;
            }
        }

        /// <summary>
        /// RmrLabel Max Parameter Size
        /// </summary>
        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// RmrLabel Property ID
        /// </summary>
        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Set Default Values
        /// </summary>
        public virtual void SetDefaultValues()
        {

            // Property defaults
            TIMP017MicrophoneFILTER_2_FILTER_2_TYPE = 0;
            // Defaults go through the setters, so each one is validated and raises PropertyChanged
            // if a listener is attached. The empty string passes every string validator, and 0
            // passes both byte validators and the ID validator.
            TIMP017MicrophoneFILTER_2_FILTER_2_FCY = "";
            TIMP017MicrophoneFILTER_2_FILTER_2_GAIN = "";
            TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE = "";
            TIMP017MicrophoneFILTER_2_FILTER_2_SFT = "";
            TIMP017MicrophoneFILTER_2_FILTER_2_BW = "";
            TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE = 0;

            // Common attribute defaults
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Set Values
        /// </summary>
        public void SetValues(CTIMP017MicrophoneFILTER_2 timp017microphonefilter_2)
        {

            // Property values
            TIMP017MicrophoneFILTER_2_FILTER_2_TYPE = timp017microphonefilter_2.TIMP017MicrophoneFILTER_2_FILTER_2_TYPE;
            // Each value is read through the source's getters and written through this object's
            // setters. It is therefore re-clamped and re-validated, and raises one PropertyChanged
            // per field. Passing this same instance simply reassigns each value to itself.
            TIMP017MicrophoneFILTER_2_FILTER_2_FCY = timp017microphonefilter_2.TIMP017MicrophoneFILTER_2_FILTER_2_FCY;
            TIMP017MicrophoneFILTER_2_FILTER_2_GAIN = timp017microphonefilter_2.TIMP017MicrophoneFILTER_2_FILTER_2_GAIN;
            TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE = timp017microphonefilter_2.TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE;
            TIMP017MicrophoneFILTER_2_FILTER_2_SFT = timp017microphonefilter_2.TIMP017MicrophoneFILTER_2_FILTER_2_SFT;
            TIMP017MicrophoneFILTER_2_FILTER_2_BW = timp017microphonefilter_2.TIMP017MicrophoneFILTER_2_FILTER_2_BW;
            TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE = timp017microphonefilter_2.TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE;

            // Common attribute values
            ID = timp017microphonefilter_2.ID;
            RmrLabel = timp017microphonefilter_2.RmrLabel;
        }

        /// <summary>
        /// Equal
        /// </summary>
        public override bool Equals(object other)
        {
            // Compares all nine stored values. The string comparisons use ==, which compares
            // contents ordinally. A null argument, or an object of another type, yields false
            // before any cast; an instance of a derived class passes the type test.
            return other is CTIMP017MicrophoneFILTER_2 &&
                _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_TYPE == ((CTIMP017MicrophoneFILTER_2)other)._TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_TYPE &&
                _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_FCY == ((CTIMP017MicrophoneFILTER_2)other)._TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_FCY &&
                _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_GAIN == ((CTIMP017MicrophoneFILTER_2)other)._TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_GAIN &&
                _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE == ((CTIMP017MicrophoneFILTER_2)other)._TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE &&
                _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SFT == ((CTIMP017MicrophoneFILTER_2)other)._TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SFT &&
                _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_BW == ((CTIMP017MicrophoneFILTER_2)other)._TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_BW &&
                _TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE == ((CTIMP017MicrophoneFILTER_2)other)._TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE &&
                _TIMP017MicrophoneFILTER_2.ID == ((CTIMP017MicrophoneFILTER_2)other)._TIMP017MicrophoneFILTER_2.ID &&
                _TIMP017MicrophoneFILTER_2.RmrLabel == ((CTIMP017MicrophoneFILTER_2)other)._TIMP017MicrophoneFILTER_2.RmrLabel;
        }

        /// <summary>
        /// Hash Code
        /// </summary>
        public override int GetHashCode()
        {
            // Instances that are Equal always have equal IDs, so hashing ID alone stays consistent
            // with Equals. Instances that differ only in other fields get the same hash code.
            return ID.GetHashCode();
        }

        /// <summary>
        /// Check if valid
        /// </summary>
        public virtual bool IsValid()
        {
            // Rechecks each stored field with the same validators the setters use. The && chain
            // stops at the first field that fails.
            return
                IsValidTIMP017MicrophoneFILTER_2_FILTER_2_TYPE(_TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_TYPE) &&
                IsValidTIMP017MicrophoneFILTER_2_FILTER_2_FCY(_TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_FCY) &&
                IsValidTIMP017MicrophoneFILTER_2_FILTER_2_GAIN(_TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_GAIN) &&
                IsValidTIMP017MicrophoneFILTER_2_FILTER_2_SLOPE(_TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE) &&
                IsValidTIMP017MicrophoneFILTER_2_FILTER_2_SFT(_TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_SFT) &&
                IsValidTIMP017MicrophoneFILTER_2_FILTER_2_BW(_TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_BW) &&
                IsValidTIMP017MicrophoneFILTER_2_FILTER_2_ENABLE(_TIMP017MicrophoneFILTER_2.TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE) &&
                IsValidID(_TIMP017MicrophoneFILTER_2.ID) &&
                IsValidRmrLabel(_TIMP017MicrophoneFILTER_2.RmrLabel);
        }

        /// <summary>
        /// EPA Payload String
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // For ID 5 this builds "8,5,", because 0x08 formats as decimal 8. The result becomes
            // the prefix of every line the overload appends.
            string configBeginning = string.Format("{0},{1},", 0x08, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// EPA Payload String
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Appends to configString, keeping any existing content, one line per setting: prefix,
            // sub-block 8, parameter number, value, CRLF. With the prefix "8,5," and TYPE 3, the
            // first line is "8,5,8,1,3\r\n". Seven lines follow in parameter order.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x08, 1, TIMP017MicrophoneFILTER_2_FILTER_2_TYPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x08, 2, TIMP017MicrophoneFILTER_2_FILTER_2_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x08, 3, TIMP017MicrophoneFILTER_2_FILTER_2_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x08, 4, TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x08, 5, TIMP017MicrophoneFILTER_2_FILTER_2_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x08, 6, TIMP017MicrophoneFILTER_2_FILTER_2_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0x08, 7, TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE);
        }

        /// <summary>
        /// EPA Prefix
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString instead of appending to it. For ID 5 the result is "8,5",
            // without the trailing comma that GetEPAConfigString adds.
            configString = string.Format("{0},{1}", 0x08, ID);
        }

        /// <summary>
        /// EPA Macro Format 
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so an unrecognised sub-block or parameter number returns an empty
            // string rather than the caller's previous text.
            macrostring = string.Empty;

            // Only sub-block 0x08 is recognised. Any other sub-block leaves macrostring empty.
            if (subBlockNumber == 0x08)
            {
                // Parameter numbers 1 to 7 select the same settings as in GetEPAConfigString. For
                // example, prefix "P", parameter 3 and GAIN "abc" give "P,abc"; 0, or 8 and above,
                // give "".
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_2_FILTER_2_TYPE);
                        break;
                    case 2:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_2_FILTER_2_FCY);
                        break;
                    case 3:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_2_FILTER_2_GAIN);
                        break;
                    case 4:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE);
                        break;
                    case 5:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_2_FILTER_2_SFT);
                        break;
                    case 6:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_2_FILTER_2_BW);
                        break;
                    case 7:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE);
                        break;
                    default:
                        break;
                }
            }

            return;
        }

        /// <summary>
        /// Payload Length
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the static widths: 3+10+7+7+3+7+6+0 = 43. RmrLabel is not included. The total
            // depends only on the fixed sizes, never on the current values.
            uint maxPayloadLength = (uint)(
                TIMP017MicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize +
                TIMP017MicrophoneFILTER_2_FILTER_2_FCY_MaxParameterSize +
                TIMP017MicrophoneFILTER_2_FILTER_2_GAIN_MaxParameterSize +
                TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE_MaxParameterSize +
                TIMP017MicrophoneFILTER_2_FILTER_2_SFT_MaxParameterSize +
                TIMP017MicrophoneFILTER_2_FILTER_2_BW_MaxParameterSize +
                TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize +
                ID_MaxParameterSize);

            // Always the decimal text of the sum, "43" with the sizes above.
            payloadLength = string.Format("{0}", maxPayloadLength);
        }

        /// <summary> 
        /// Epa Payload String
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // TYPE is handed to C1Packet.ConvertNumberToString with its width of 3 and the digit
            // count of its decimal text. For example, the value 11 passes a length of 2.
            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneFILTER_2_FILTER_2_TYPE, TIMP017MicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize, TIMP017MicrophoneFILTER_2_FILTER_2_TYPE.ToString().Length);
            // The string fields are padded with '\0' to the widths SetEPACommandPayload reads
            // them back at: FCY 10, GAIN 7, SLOPE 7, SFT 3, BW 7.
            payload += TIMP017MicrophoneFILTER_2_FILTER_2_FCY.PadRight((int)TIMP017MicrophoneFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');
            // PadRight never truncates. Because the string setters cap each value at its width,
            // every padded slot comes out exactly that wide. For example, GAIN "ab" becomes "ab"
            // followed by five '\0' characters.
            payload += TIMP017MicrophoneFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP017MicrophoneFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');
            payload += TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');
            payload += TIMP017MicrophoneFILTER_2_FILTER_2_SFT.PadRight((int)TIMP017MicrophoneFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');
            payload += TIMP017MicrophoneFILTER_2_FILTER_2_BW.PadRight((int)TIMP017MicrophoneFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');
            // ENABLE goes last, with width 6, matching the order in which SetEPACommandPayload
            // reads it.
            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE, TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize, TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Set Epa Payload String
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Tracks the read position. It is passed by reference to the C1Packet calls, and the
            // fixed-width reads below start from whatever value it holds after the TYPE read.
            int offset = 0;
            // Convert.ToByte throws OverflowException for a number above 255. An in-range number
            // then goes through the setter and is clamped: 20 stores 11.
            TIMP017MicrophoneFILTER_2_FILTER_2_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017MicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize));

            // Trim('\0') strips padding from both ends of the slot. If the payload is too short,
            // Substring throws ArgumentOutOfRangeException, and fields assigned before that point
            // keep their new values.
            TIMP017MicrophoneFILTER_2_FILTER_2_FCY = payload.Substring(offset, 10).Trim('\0');
            // These literal widths must stay equal to the MaxParameterSize values used when
            // writing. Otherwise every later field is read from the wrong position.
            offset += 10;

            TIMP017MicrophoneFILTER_2_FILTER_2_GAIN = payload.Substring(offset, 7).Trim('\0');
            offset += 7;

            TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE = payload.Substring(offset, 7).Trim('\0');
            offset += 7;

            // SFT occupies 3 characters, the narrowest slot. A string longer than the validator
            // allows cannot come from this read.
            TIMP017MicrophoneFILTER_2_FILTER_2_SFT = payload.Substring(offset, 3).Trim('\0');
            offset += 3;

            TIMP017MicrophoneFILTER_2_FILTER_2_BW = payload.Substring(offset, 7).Trim('\0');
            offset += 7;

            // ENABLE is parsed from the remaining offset and clamped by its setter, so a parsed 7
            // stores 2.
            TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize));
        }

        #endregion

        #region Property Validators

		/// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_TYPE Validator
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_2_FILTER_2_TYPE(byte timp017microphonefilter_2_filter_2_type)
        {
            // Accepts 0 through 11 inclusive. The setter's clamp keeps stored values inside this
            // range, and IsValid reuses this check.
            bool returnValue = true;
            if (timp017microphonefilter_2_filter_2_type < 0)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_type > 11)
                returnValue = false;
            else if (!((timp017microphonefilter_2_filter_2_type % 1 == 0 || timp017microphonefilter_2_filter_2_type == 11)))
                returnValue = false;
            return returnValue;
        }
        
		/// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_FCY Validator
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_2_FILTER_2_FCY(string timp017microphonefilter_2_filter_2_fcy)
        {
            // Rejects null and anything longer than 10 characters. The empty string, which is the
            // default, is accepted.
            bool returnValue = true;
            if (timp017microphonefilter_2_filter_2_fcy == null)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_fcy.Length < 0)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_fcy.Length > 10)
                returnValue = false;
            return returnValue;
        }
        
		/// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_GAIN Validator
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_2_FILTER_2_GAIN(string timp017microphonefilter_2_filter_2_gain)
        {
            // Rejects null or more than 7 characters; the empty string passes.
            bool returnValue = true;
            if (timp017microphonefilter_2_filter_2_gain == null)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_gain.Length < 0)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_gain.Length > 7)
                returnValue = false;
            return returnValue;
        }
        
		/// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE Validator
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_2_FILTER_2_SLOPE(string timp017microphonefilter_2_filter_2_slope)
        {
            // Rejects null or more than 7 characters; the empty string passes.
            bool returnValue = true;
            if (timp017microphonefilter_2_filter_2_slope == null)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_slope.Length < 0)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_slope.Length > 7)
                returnValue = false;
            return returnValue;
        }
        
		/// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_SFT Validator
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_2_FILTER_2_SFT(string timp017microphonefilter_2_filter_2_sft)
        {
            // Rejects null or more than 3 characters; the empty string passes.
            bool returnValue = true;
            if (timp017microphonefilter_2_filter_2_sft == null)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_sft.Length < 0)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_sft.Length > 3)
                returnValue = false;
            return returnValue;
        }
        
		/// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_BW Validator
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_2_FILTER_2_BW(string timp017microphonefilter_2_filter_2_bw)
        {
            // Rejects null or more than 7 characters; the empty string passes.
            bool returnValue = true;
            if (timp017microphonefilter_2_filter_2_bw == null)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_bw.Length < 0)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_bw.Length > 7)
                returnValue = false;
            return returnValue;
        }
        
		/// <summary>
        /// TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE Validator
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_2_FILTER_2_ENABLE(byte timp017microphonefilter_2_filter_2_enable)
        {
            // Accepts 0, 1 and 2. The setter's clamp means a stored value is always one of these.
            bool returnValue = true;
            if (timp017microphonefilter_2_filter_2_enable < 0)
                returnValue = false;
            else if (timp017microphonefilter_2_filter_2_enable > 2)
                returnValue = false;
            else if (!((timp017microphonefilter_2_filter_2_enable % 1 == 0 || timp017microphonefilter_2_filter_2_enable == 2)))
                returnValue = false;
            return returnValue;
        }
        
		/// <summary>
        /// ID Validator
        /// </summary>
        protected bool IsValidID(uint id)
        {
            // Accepts every value up to and including 0xFFFFFF00.
            bool returnValue = true;
            if (id < 0)
                returnValue = false;
            else if (id > 0xFFFFFF00)
                returnValue = false;
            else if (!((id % 1 == 0 || id == 0xFFFFFF00)))
                returnValue = false;
            return returnValue;
        }
        
		/// <summary>
        /// RmrLabel Validator
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            // Accepts any non-null label of at most 255 characters, including the empty default.
            bool returnValue = true;
            if (rmrlabel == null)
                returnValue = false;
            else if (rmrlabel.Length < 0)
                returnValue = false;
            else if (rmrlabel.Length > 255)
                returnValue = false;
            return returnValue;
        }
        
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Property changed event
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// On Property Changed
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // Raised synchronously on the caller's thread, after the setter has stored the new
            // value, so handlers already see the updated property.
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region Nested type: STIMP017MicrophoneFILTER_2

        /// <summary>
        /// TIMP017MicrophoneFILTER_2 Structure
        /// </summary>
        #region Structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP017MicrophoneFILTER_2
        {

            // Properties
            public byte TIMP017MicrophoneFILTER_2_FILTER_2_TYPE;
            /// <summary>
            /// Struct string members default to null. The constructor sets each of them to empty
            /// before any setter or getter runs.
            /// </summary>
            public string TIMP017MicrophoneFILTER_2_FILTER_2_FCY;
            public string TIMP017MicrophoneFILTER_2_FILTER_2_GAIN;
            public string TIMP017MicrophoneFILTER_2_FILTER_2_SLOPE;
            public string TIMP017MicrophoneFILTER_2_FILTER_2_SFT;
            public string TIMP017MicrophoneFILTER_2_FILTER_2_BW;
            public byte TIMP017MicrophoneFILTER_2_FILTER_2_ENABLE;

            // Common attributes
            public uint ID;
            public string RmrLabel;
        }
        #endregion

        #endregion
    }
}
