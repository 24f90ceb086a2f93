/*
 * Holds one microphone filter's settings (type, five text fields, enable flag, ID and label) and
 * converts them to and from comma-separated config lines, macro strings and a fixed-width command
 * payload. Every write goes through a property setter, which clamps numeric values, rejects
 * invalid strings and raises PropertyChanged, so construction, copying and payload parsing all
 * share the same rules. The static Parameter Specifics properties supply the parameter numbers and
 * field widths that the config writers and payload methods depend on. The payload writer and
 * reader must keep the same field order and widths to stay inverse to each other.
 */
using System;
using System.Xml.Linq;
using System.ComponentModel;
using System.Collections.Generic;

namespace ZenteZo
{
    /// <summary>
    /// Bindable model whose state lives in one private struct; public properties validate on write,
    /// while Equals and IsValid read the struct fields directly.
    /// </summary>
    public class CTIMP017MicrophoneFILTER_3 : INotifyPropertyChanged
    {

        /// <summary>
        /// Value container for every setting; text fields start as null in the default struct,
        /// which is why the constructor assigns empty strings before anything reads them.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private struct STIMP017MicrophoneFILTER_3
        {
            // TIMP017MicrophoneFILTER_3_FILTER_3_TYPE 
            public byte TIMP017MicrophoneFILTER_3_FILTER_3_TYPE;

            // TIMP017MicrophoneFILTER_3_FILTER_3_FCY 
            public string TIMP017MicrophoneFILTER_3_FILTER_3_FCY;

            // TIMP017MicrophoneFILTER_3_FILTER_3_GAIN 
            public string TIMP017MicrophoneFILTER_3_FILTER_3_GAIN;

            // TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE 
            public string TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE;

            // TIMP017MicrophoneFILTER_3_FILTER_3_SFT 
            public string TIMP017MicrophoneFILTER_3_FILTER_3_SFT;

            // TIMP017MicrophoneFILTER_3_FILTER_3_BW 
            public string TIMP017MicrophoneFILTER_3_FILTER_3_BW;

            // TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE 
            public byte TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE;

            // ID 
            public uint ID;

            // RmrLabel 
            public string RmrLabel;

        }

        /// <summary>
        /// Single backing store shared by the properties, Equals, IsValid and the validation calls.
        /// </summary>
        STIMP017MicrophoneFILTER_3 _TIMP017MicrophoneFILTER_3;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();


        /// <summary>
        /// Empty strings are assigned directly first so no text field is null even if a derived
        /// override of the virtual SetDefaultValues skips one; that override runs before any
        /// derived constructor body.
        /// </summary>
        public CTIMP017MicrophoneFILTER_3()
        {
            _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_FCY = "";
            _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_GAIN = "";
            _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE = "";
            _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SFT = "";
            _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_BW = "";
            _TIMP017MicrophoneFILTER_3.RmrLabel = "";
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, then copies every value through the setters; a null
        /// argument throws NullReferenceException inside SetValues.
        /// </summary>
        public CTIMP017MicrophoneFILTER_3(CTIMP017MicrophoneFILTER_3 timp017microphonefilter_3) : this()
        { 
            SetValues(timp017microphonefilter_3); 
        }

        // destructor
        ~CTIMP017MicrophoneFILTER_3()
        {
        }

        #region Properties
        /// <summary>
        /// Values above 11 are clamped to 11 before validation (200 is stored as 11), so every byte
        /// passed here ends up stored and raises PropertyChanged.
        /// </summary>
        public byte TIMP017MicrophoneFILTER_3_FILTER_3_TYPE
        {
            get
            {
                return _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_TYPE;
            }
            set 
            {
                byte valueToSet = value;
                if (valueToSet > 11) { valueToSet = 11; }  // Maximum Value allowed
                if (valueToSet < 0) { valueToSet = 0; }    // Minimum Value allowed

                if (IsValidTIMP017MicrophoneFILTER_3_FILTER_3_TYPE(valueToSet))
                {
                    _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_TYPE = valueToSet;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_3_FILTER_3_TYPE");
                }
            }
        }

        /// <summary>
        /// No truncation: a null or longer-than-10-character value is silently ignored, keeping the
        /// old value and raising no event. For example, an 11-character string leaves FCY
        /// unchanged.
        /// </summary>
        public string TIMP017MicrophoneFILTER_3_FILTER_3_FCY
        {
            get
            {
                return _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_FCY;
            }
            set 
            {
                string valueToSet = value;

                if (IsValidTIMP017MicrophoneFILTER_3_FILTER_3_FCY( valueToSet))
                {
                    _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_FCY = valueToSet;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_3_FILTER_3_FCY");
                }
            }
        }

        /// <summary>
        /// Same rule as FCY with a 7-character limit; rejected values leave the field unchanged and
        /// raise no event.
        /// </summary>
        public string TIMP017MicrophoneFILTER_3_FILTER_3_GAIN
        {
            get
            {
                return _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_GAIN;
            }
            set 
            {
                string valueToSet = value;

                if (IsValidTIMP017MicrophoneFILTER_3_FILTER_3_GAIN( valueToSet))
                {
                    _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_GAIN = valueToSet;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_3_FILTER_3_GAIN");
                }
            }
        }

        /// <summary>
        /// Accepts up to 7 characters; null or longer input is dropped without notice.
        /// </summary>
        public string TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE
        {
            get
            {
                return _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE;
            }
            set 
            {
                string valueToSet = value;

                if (IsValidTIMP017MicrophoneFILTER_3_FILTER_3_SLOPE( valueToSet))
                {
                    _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE = valueToSet;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE");
                }
            }
        }

        /// <summary>
        /// Limit is 3 characters, matching the 3-character slot this field gets in the command
        /// payload.
        /// </summary>
        public string TIMP017MicrophoneFILTER_3_FILTER_3_SFT
        {
            get
            {
                return _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SFT;
            }
            set 
            {
                string valueToSet = value;

                if (IsValidTIMP017MicrophoneFILTER_3_FILTER_3_SFT( valueToSet))
                {
                    _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SFT = valueToSet;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_3_FILTER_3_SFT");
                }
            }
        }

        /// <summary>
        /// Accepts up to 7 characters; null or longer input is dropped without notice.
        /// </summary>
        public string TIMP017MicrophoneFILTER_3_FILTER_3_BW
        {
            get
            {
                return _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_BW;
            }
            set 
            {
                string valueToSet = value;

                if (IsValidTIMP017MicrophoneFILTER_3_FILTER_3_BW( valueToSet))
                {
                    _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_BW = valueToSet;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_3_FILTER_3_BW");
                }
            }
        }

        /// <summary>
        /// Clamped to 2, so for example 9 is stored as 2; every byte therefore passes validation
        /// and is stored.
        /// </summary>
        public byte TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE
        {
            get
            {
                return _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE;
            }
            set 
            {
                byte valueToSet = value;
                if (valueToSet > 2) { valueToSet = 2; }  // Maximum Value allowed
                if (valueToSet < 0) { valueToSet = 0; }    // Minimum Value allowed

                if (IsValidTIMP017MicrophoneFILTER_3_FILTER_3_ENABLE(valueToSet))
                {
                    _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE = valueToSet;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE");
                }
            }
        }

        /// <summary>
        /// Clamped to 4294967040, so uint.MaxValue is stored as 4294967040; any uint is then
        /// accepted.
        /// </summary>
        public uint ID
        {
            get
            {
                return _TIMP017MicrophoneFILTER_3.ID;
            }
            set 
            {
                uint valueToSet = value;
                if (valueToSet > 4294967040) { valueToSet = 4294967040; }  // Maximum Value allowed
                if (valueToSet < 0) { valueToSet = 0; }    // Minimum Value allowed

                if (IsValidID(valueToSet))
                {
                    _TIMP017MicrophoneFILTER_3.ID = valueToSet;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Label up to 255 characters; it is compared in Equals but never written to config strings
        /// or payloads.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP017MicrophoneFILTER_3.RmrLabel;
            }
            set 
            {
                string valueToSet = value;

                if (IsValidRmrLabel( valueToSet))
                {
                    _TIMP017MicrophoneFILTER_3.RmrLabel = valueToSet;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region Parameter Specifics
        /// <summary>
        /// Parameter numbers 1 to 7 match the second number in each config line and the cases of
        /// the macro switch; changing one here does not change those hard-coded values.
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_TYPE_ParameterNumber
        {
            get { return 1; }
        }

        /// <summary>
        /// MaxParameterSize values set each field's width in the command payload and are summed by
        /// GetEPAPayloadLength.
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_TYPE_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// PropertyIDs for the seven filter fields run consecutively from 171 to 177; nothing in
        /// this class reads them.
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_TYPE_PropertyID
        {
            get { return 171; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_FCY_ParameterNumber
        {
            get { return 2; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_FCY_MaxParameterSize
        {
            get { return 10; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_FCY_PropertyID
        {
            get { return 172; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_GAIN_ParameterNumber
        {
            get { return 3; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_GAIN_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_GAIN_PropertyID
        {
            get { return 173; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE_ParameterNumber
        {
            get { return 4; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE_PropertyID
        {
            get { return 174; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_SFT_ParameterNumber
        {
            get { return 5; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_SFT_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_SFT_PropertyID
        {
            get { return 175; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_BW_ParameterNumber
        {
            get { return 6; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_BW_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_BW_PropertyID
        {
            get { return 176; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE_ParameterNumber
        {
            get { return 7; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE_PropertyID
        {
            get { return 177; }
        }

        /// <summary>
        /// ID has parameter number and size 0, so it adds nothing to the payload length and has no
        /// config line of its own.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get { return 0; }
        }

        public static uint ID_MaxParameterSize
        {
            get { return 0; }
        }

        public static uint ID_PropertyID
        {
            get { return 3413; }
        }

        /// <summary>
        /// RmrLabel likewise has zero number and size and takes no part in any EPA output.
        /// </summary>
        public static uint RmrLabel_ParameterNumber
        {
            get { return 0; }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }

        public static uint RmrLabel_PropertyID
        {
            get { return 65538; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Assigns through the setters, so each assignment is validated and raises PropertyChanged;
        /// during construction no handler can be attached yet, so nothing is raised then.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017MicrophoneFILTER_3_FILTER_3_TYPE = 0;
            TIMP017MicrophoneFILTER_3_FILTER_3_FCY = "";
            TIMP017MicrophoneFILTER_3_FILTER_3_GAIN = "";
            TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE = "";
            TIMP017MicrophoneFILTER_3_FILTER_3_SFT = "";
            TIMP017MicrophoneFILTER_3_FILTER_3_BW = "";
            TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE = 0;
            ID = 0; // Value: 0
            RmrLabel = "";
        }

        /// <summary>
        /// Copies through the setters rather than the struct, so every value is re-validated and
        /// each field raises its own PropertyChanged; ID and RmrLabel are copied too.
        /// </summary>
        public void SetValues(CTIMP017MicrophoneFILTER_3 timp017microphonefilter_3)
        { 
            TIMP017MicrophoneFILTER_3_FILTER_3_TYPE = timp017microphonefilter_3.TIMP017MicrophoneFILTER_3_FILTER_3_TYPE;
            TIMP017MicrophoneFILTER_3_FILTER_3_FCY = timp017microphonefilter_3.TIMP017MicrophoneFILTER_3_FILTER_3_FCY;
            TIMP017MicrophoneFILTER_3_FILTER_3_GAIN = timp017microphonefilter_3.TIMP017MicrophoneFILTER_3_FILTER_3_GAIN;
            TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE = timp017microphonefilter_3.TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE;
            TIMP017MicrophoneFILTER_3_FILTER_3_SFT = timp017microphonefilter_3.TIMP017MicrophoneFILTER_3_FILTER_3_SFT;
            TIMP017MicrophoneFILTER_3_FILTER_3_BW = timp017microphonefilter_3.TIMP017MicrophoneFILTER_3_FILTER_3_BW;
            TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE = timp017microphonefilter_3.TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE;
            ID = timp017microphonefilter_3.ID;
            RmrLabel = timp017microphonefilter_3.RmrLabel;
        }

        /// <summary>
        /// Compares all nine stored fields, with strings compared by value; a non-matching type or
        /// null gives false before any cast.
        /// </summary>
        public override bool Equals(object other)
        {
                return other is CTIMP017MicrophoneFILTER_3 
                    && _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_TYPE==((CTIMP017MicrophoneFILTER_3)other)._TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_TYPE 
                    && _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_FCY==((CTIMP017MicrophoneFILTER_3)other)._TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_FCY 
                    && _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_GAIN==((CTIMP017MicrophoneFILTER_3)other)._TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_GAIN 
                    && _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE==((CTIMP017MicrophoneFILTER_3)other)._TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE 
                    && _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SFT==((CTIMP017MicrophoneFILTER_3)other)._TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SFT 
                    && _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_BW==((CTIMP017MicrophoneFILTER_3)other)._TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_BW 
                    && _TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE==((CTIMP017MicrophoneFILTER_3)other)._TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE 
                    && _TIMP017MicrophoneFILTER_3.ID==((CTIMP017MicrophoneFILTER_3)other)._TIMP017MicrophoneFILTER_3.ID 
                    && _TIMP017MicrophoneFILTER_3.RmrLabel==((CTIMP017MicrophoneFILTER_3)other)._TIMP017MicrophoneFILTER_3.RmrLabel 
                    ;
        }

        /// <summary>
        /// Uses only ID, which stays consistent with Equals because equal objects share an ID;
        /// objects differing only in other fields share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Rechecks the stored values with the same validators the setters use; the trailing true
        /// only lets each check end with &amp;&amp;.
        /// </summary>
        public virtual bool IsValid()
        {
            return
                IsValidTIMP017MicrophoneFILTER_3_FILTER_3_TYPE(_TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_TYPE) && 
                IsValidTIMP017MicrophoneFILTER_3_FILTER_3_FCY(_TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_FCY) && 
                IsValidTIMP017MicrophoneFILTER_3_FILTER_3_GAIN(_TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_GAIN) && 
                IsValidTIMP017MicrophoneFILTER_3_FILTER_3_SLOPE(_TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE) && 
                IsValidTIMP017MicrophoneFILTER_3_FILTER_3_SFT(_TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_SFT) && 
                IsValidTIMP017MicrophoneFILTER_3_FILTER_3_BW(_TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_BW) && 
                IsValidTIMP017MicrophoneFILTER_3_FILTER_3_ENABLE(_TIMP017MicrophoneFILTER_3.TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE) && 
                IsValidID(_TIMP017MicrophoneFILTER_3.ID) && 
                IsValidRmrLabel(_TIMP017MicrophoneFILTER_3.RmrLabel) && 
                true;
        }

        /// <summary>
        /// Builds the prefix from the constant 9 and the ID, e.g. ID 42 gives "9,42,", then
        /// delegates to the overload below.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string baseConfigString = (string.Format("{0},{1},",9,ID));
            GetEPAConfigString(baseConfigString, ref configString);
        }

        /// <summary>
        /// Appends seven CRLF-terminated lines, one per parameter 1 to 7, each as prefix, 9,
        /// parameter number, value; with prefix "9,42," and type 3 the first line is "9,42,9,1,3".
        /// Existing text in configString is kept.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n", 
                configBeginning,
                9,
                1,  // Filter 3 Type
                TIMP017MicrophoneFILTER_3_FILTER_3_TYPE
                );
            configString += string.Format("{0}{1},{2},{3}\r\n", 
                configBeginning,
                9,
                2,  // Filter 3 Frequency of Cancellation
                TIMP017MicrophoneFILTER_3_FILTER_3_FCY
                );
            configString += string.Format("{0}{1},{2},{3}\r\n", 
                configBeginning,
                9,
                3,  // Filter 3 Gain Trim
                TIMP017MicrophoneFILTER_3_FILTER_3_GAIN
                );
            configString += string.Format("{0}{1},{2},{3}\r\n", 
                configBeginning,
                9,
                4,  // Filter 3 Slope
                TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE
                );
            configString += string.Format("{0}{1},{2},{3}\r\n", 
                configBeginning,
                9,
                5,
                TIMP017MicrophoneFILTER_3_FILTER_3_SFT
                );
            configString += string.Format("{0}{1},{2},{3}\r\n", 
                configBeginning,
                9,
                6,  // Filter 3 Bandwidth
                TIMP017MicrophoneFILTER_3_FILTER_3_BW
                );
            configString += string.Format("{0}{1},{2},{3}\r\n", 
                configBeginning,
                9,
                7,  // Filter 3 Enable
                TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE
                );
        }

        /// <summary>
        /// Unlike GetEPAConfigString this replaces configString, and the result has no trailing
        /// comma, e.g. "9,42".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}",9,ID);
        }

        /// <summary>
        /// The output is only the prefix plus the one requested value, e.g. prefix "M", parameter 3
        /// and gain "-2" give "M,-2"; the sub-block and parameter numbers select the value but are
        /// not written.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring="";
            string commandPrefix = string.Format("{0},{1},{2},",prefix,subBlockNumber,parameterNumber);
            // Any sub-block other than 9, or a parameter outside 1 to 7, leaves macrostring as the
            // empty string set above.
            if (subBlockNumber == 9)
            {
                switch(parameterNumber)
                {
                    case 1: 
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_3_FILTER_3_TYPE);
                        break;
                    case 2: 
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_3_FILTER_3_FCY);
                        break;
                    case 3: 
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_3_FILTER_3_GAIN);
                        break;
                    case 4: 
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE);
                        break;
                    case 5: 
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_3_FILTER_3_SFT);
                        break;
                    case 6: 
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_3_FILTER_3_BW);
                        break;
                    case 7: 
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE);
                        break;
                }
            }
        }
        /// <summary>
        /// Sums the field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 gives 43, written as the decimal
        /// string "43". RmrLabel is not included.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length =
                    TIMP017MicrophoneFILTER_3_FILTER_3_TYPE_MaxParameterSize +
                    TIMP017MicrophoneFILTER_3_FILTER_3_FCY_MaxParameterSize +
                    TIMP017MicrophoneFILTER_3_FILTER_3_GAIN_MaxParameterSize +
                    TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE_MaxParameterSize +
                    TIMP017MicrophoneFILTER_3_FILTER_3_SFT_MaxParameterSize +
                    TIMP017MicrophoneFILTER_3_FILTER_3_BW_MaxParameterSize +
                    TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE_MaxParameterSize +
                    ID_MaxParameterSize +
                    0;
            payloadLength = string.Format("{0}", length);
        }

        /// <summary>
        /// Appends to the existing payload rather than replacing it. Numbers are formatted through
        /// C1Packet with their MaxParameterSize, and text fields are padded with '\0' to theirs, in
        /// parameter order 1 to 7. ID and RmrLabel are never written.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The last argument is the digit count of the current value, e.g. type 11 gives "11"
            // and length 2.
            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneFILTER_3_FILTER_3_TYPE, 
                TIMP017MicrophoneFILTER_3_FILTER_3_TYPE_MaxParameterSize,
                TIMP017MicrophoneFILTER_3_FILTER_3_TYPE.ToString().Length); 
            // PadRight only pads, never cuts; because the setters cap each text field at its
            // MaxParameterSize, every text field fills exactly its width, e.g. FCY "1000" plus six
            // '\0' characters.
            payload += TIMP017MicrophoneFILTER_3_FILTER_3_FCY.PadRight((int)TIMP017MicrophoneFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0'); 
            payload += TIMP017MicrophoneFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP017MicrophoneFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0'); 
            payload += TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0'); 
            payload += TIMP017MicrophoneFILTER_3_FILTER_3_SFT.PadRight((int)TIMP017MicrophoneFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0'); 
            payload += TIMP017MicrophoneFILTER_3_FILTER_3_BW.PadRight((int)TIMP017MicrophoneFILTER_3_FILTER_3_BW_MaxParameterSize, '\0'); 
            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE, 
                TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE_MaxParameterSize,
                TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE.ToString().Length); 
        }

        /// <summary>
        /// Reads fields in the same order and widths that GetEPACommandPayload writes; each
        /// assignment goes through its setter, so clamping, validation and PropertyChanged all
        /// apply.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Running offset into the payload; the numeric reads take it by ref, and the text
            // reads advance it by hand.
            int index = 0;
            // Convert.ToByte throws if the parsed number lies outside 0 to 255; values from 12 to
            // 255 are then clamped to 11 by the setter.
            TIMP017MicrophoneFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017MicrophoneFILTER_3_FILTER_3_TYPE_MaxParameterSize));
            // The hard-coded widths 10, 7, 7, 3 and 7 must match the MaxParameterSize values; Trim
            // removes '\0' padding from both ends. Substring throws ArgumentOutOfRangeException if
            // the payload is shorter than the next slot.
            TIMP017MicrophoneFILTER_3_FILTER_3_FCY = (payload.Substring(index,10).Trim('\0'));
            index += 10;
            TIMP017MicrophoneFILTER_3_FILTER_3_GAIN = (payload.Substring(index,7).Trim('\0'));
            index += 7;
            TIMP017MicrophoneFILTER_3_FILTER_3_SLOPE = (payload.Substring(index,7).Trim('\0'));
            index += 7;
            TIMP017MicrophoneFILTER_3_FILTER_3_SFT = (payload.Substring(index,3).Trim('\0'));
            index += 3;
            TIMP017MicrophoneFILTER_3_FILTER_3_BW = (payload.Substring(index,7).Trim('\0'));
            index += 7;
            // The enable value is read last, after the 34 characters of text fields, and is
            // clamped to 2 by its setter.
            TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017MicrophoneFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
        }

        #endregion

        #region ValidationMethods
        /// <summary>
        /// Range check 0 to 11; because the setter clamps first, it rejects values only when
        /// IsValid checks stored state.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_3_FILTER_3_TYPE(byte timp017microphonefilter_3_filter_3_type)
        { 
            bool valid = true;
            if (timp017microphonefilter_3_filter_3_type < 0 || timp017microphonefilter_3_filter_3_type > 11)
            { 
                valid = false;
            }
            else if ((timp017microphonefilter_3_filter_3_type % 1) != (0)) 
            {
                {
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>
        /// Rejects null and strings longer than 10 characters; the empty string is valid.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_3_FILTER_3_FCY(string timp017microphonefilter_3_filter_3_fcy)
        { 
            bool valid = true;
            if (timp017microphonefilter_3_filter_3_fcy == null || timp017microphonefilter_3_filter_3_fcy.Length < 0 || timp017microphonefilter_3_filter_3_fcy.Length > 10)
            { 
                valid = false;
            }
            return valid;
        }

        protected bool IsValidTIMP017MicrophoneFILTER_3_FILTER_3_GAIN(string timp017microphonefilter_3_filter_3_gain)
        { 
            bool valid = true;
            if (timp017microphonefilter_3_filter_3_gain == null || timp017microphonefilter_3_filter_3_gain.Length < 0 || timp017microphonefilter_3_filter_3_gain.Length > 7)
            { 
                valid = false;
            }
            return valid;
        }

        protected bool IsValidTIMP017MicrophoneFILTER_3_FILTER_3_SLOPE(string timp017microphonefilter_3_filter_3_slope)
        { 
            bool valid = true;
            if (timp017microphonefilter_3_filter_3_slope == null || timp017microphonefilter_3_filter_3_slope.Length < 0 || timp017microphonefilter_3_filter_3_slope.Length > 7)
            { 
                valid = false;
            }
            return valid;
        }

        protected bool IsValidTIMP017MicrophoneFILTER_3_FILTER_3_SFT(string timp017microphonefilter_3_filter_3_sft)
        { 
            bool valid = true;
            if (timp017microphonefilter_3_filter_3_sft == null || timp017microphonefilter_3_filter_3_sft.Length < 0 || timp017microphonefilter_3_filter_3_sft.Length > 3)
            { 
                valid = false;
            }
            return valid;
        }

        protected bool IsValidTIMP017MicrophoneFILTER_3_FILTER_3_BW(string timp017microphonefilter_3_filter_3_bw)
        { 
            bool valid = true;
            if (timp017microphonefilter_3_filter_3_bw == null || timp017microphonefilter_3_filter_3_bw.Length < 0 || timp017microphonefilter_3_filter_3_bw.Length > 7)
            { 
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Range check 0 to 2, kept in step with the clamp in the ENABLE setter.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_3_FILTER_3_ENABLE(byte timp017microphonefilter_3_filter_3_enable)
        { 
            bool valid = true;
            if (timp017microphonefilter_3_filter_3_enable < 0 || timp017microphonefilter_3_filter_3_enable > 2)
            { 
                valid = false;
            }
            else if ((timp017microphonefilter_3_filter_3_enable % 1) != (0)) 
            {
                {
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>
        /// Accepts IDs from 0 to 4294967040, the same bound the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        { 
            bool valid = true;
            if (id < 0 || id > 4294967040)
            { 
                valid = false;
            }
            else if ((id % 1) != (0)) 
            {
                {
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>
        /// Rejects null and labels longer than 255 characters; the empty string is valid.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        { 
            bool valid = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            { 
                valid = false;
            }
            return valid;
        }
        #endregion

        #region Notify_Property_Changed
        /// <summary>
        /// Each setter raises this with its own property name as a string literal, so renaming a
        /// property means updating that literal too.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        private bool _SendNotification = true;
        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true;
        /// otherwise a change is stored silently.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                 if (_SendNotification)
                 {
                     PropertyChanged(this, new PropertyChangedEventArgs(name));
                 }
            }
        }
        #endregion
    }
}
