/*
 * Holds eleven level, gain, mute, label and ID values in a private packed struct and converts them
 * to and from several text forms. Each numeric setter clamps the incoming value into a range.
 * Every setter then runs the matching IsValid check, and stores the value and raises
 * PropertyChanged only if that check passes; otherwise the old value stays. The constructors fill
 * the values through these same setters, either from defaults or by copying another instance. The
 * EPA methods build config lines, single-parameter macro strings, a fixed-width payload and its
 * length, and SetEPACommandPayload reads a payload back in the same field order, using one index
 * shared across the reads.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
    /// <summary>
    /// Exposes each stored value as a property with change notification. The static
    /// ...ParameterNumber and ...MaxParameterSize members give the number and fixed width each
    /// value uses in the EPA strings and the payload.
    /// </summary>
    public class CTIMP013Telco_RxLEVEL : INotifyPropertyChanged
    {
        /// <summary>
        /// Storage for all eleven values. The properties read and write these fields directly, and
        /// Equals and IsValid read them without going through the getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct STIMP013Telco_RxLEVEL
        {
            public decimal TIMP013Telco_RxLEVEL_LEVEL_GAIN;
            public byte TIMP013Telco_RxLEVEL_LEVEL_MUTE;
            public decimal LEVEL_DIAL_TONE_LEVEL;
            public byte LEVEL_BOOST_LEVEL;
            public decimal LEVEL_DTMF_LEVEL;
            public decimal LEVEL_AUDIBLE_CONNECT_LEVEL;
            public decimal TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN;
            public decimal TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN;
            public string LEVEL_LABEL;
            public uint ID;
            public string RmrLabel;
        }

        /// <summary>
        /// Holds the current values; its two string fields stay null until the constructor assigns
        /// them.
        /// </summary>
        STIMP013Telco_RxLEVEL _TIMP013Telco_RxLEVEL;

        /// <summary>
        /// Created empty for each instance; Equals and SetValues take no account of these lists.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Read by OnPropertyChanged; while it is false, setters still store values but raise no
        /// event.
        /// </summary>
        private bool _SendNotification = true;

        public CTIMP013Telco_RxLEVEL()
        {
            // Both strings are set to empty before SetDefaultValues runs, so they are non-null
            // even if an override of that virtual method does not assign them.
            _TIMP013Telco_RxLEVEL.LEVEL_LABEL = string.Empty;
            _TIMP013Telco_RxLEVEL.RmrLabel = string.Empty;

            // Runs every setter with its default; PropertyChanged has no subscribers yet, so the
            // base OnPropertyChanged raises nothing here.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor: this() applies the defaults first and SetValues then overwrites them;
        /// passing null throws a NullReferenceException inside SetValues.
        /// </summary>
        public CTIMP013Telco_RxLEVEL(CTIMP013Telco_RxLEVEL timp013telco_rxlevel) : this()
        {
            SetValues(timp013telco_rxlevel);
        }

        ~CTIMP013Telco_RxLEVEL()
        {
        }

        public decimal TIMP013Telco_RxLEVEL_LEVEL_GAIN
        {
            get
            {
                return _TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_GAIN;
            }
            set
            {
                // Clamps into -65..20 first, then the half-step check runs. For example, 25
                // becomes 20 and is stored, while 1.3 is in range but 1300 % 500 = 300, so it is
                // rejected and the old gain remains with no event.
                decimal ConvertedValue = value;
                if (ConvertedValue > (decimal)20)
                    ConvertedValue = (decimal)20;
                if (ConvertedValue < (decimal)-65)
                    ConvertedValue = (decimal)-65;
                if (IsValidTIMP013Telco_RxLEVEL_LEVEL_GAIN(ConvertedValue))
                {
                    _TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_GAIN = ConvertedValue;
                    // Raised only after the store, so a handler that reads the property sees the
                    // new value.
                    OnPropertyChanged("TIMP013Telco_RxLEVEL_LEVEL_GAIN");
                }
            }
        }
        public byte TIMP013Telco_RxLEVEL_LEVEL_MUTE
        {
            get
            {
                return _TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE;
            }
            set
            {
                // Clamped to at most 2, so setting 7 stores 2; 0, 1 and 2 all pass validation.
                byte ConvertedValue = value;
                if (ConvertedValue > (byte)2)
                    ConvertedValue = (byte)2;
                if (ConvertedValue < (byte)0)
                    ConvertedValue = (byte)0;
                if (IsValidTIMP013Telco_RxLEVEL_LEVEL_MUTE(ConvertedValue))
                {
                    _TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE = ConvertedValue;
                    OnPropertyChanged("TIMP013Telco_RxLEVEL_LEVEL_MUTE");
                }
            }
        }
        public decimal LEVEL_DIAL_TONE_LEVEL
        {
            get
            {
                return _TIMP013Telco_RxLEVEL.LEVEL_DIAL_TONE_LEVEL;
            }
            set
            {
                // Same clamp-then-validate path within -12..12 in half steps: 12.7 becomes 12,
                // -6.5 passes, and -6.2 is dropped, leaving the previous value.
                decimal ConvertedValue = value;
                if (ConvertedValue > (decimal)12)
                    ConvertedValue = (decimal)12;
                if (ConvertedValue < (decimal)-12)
                    ConvertedValue = (decimal)-12;
                if (IsValidLEVEL_DIAL_TONE_LEVEL(ConvertedValue))
                {
                    _TIMP013Telco_RxLEVEL.LEVEL_DIAL_TONE_LEVEL = ConvertedValue;
                    OnPropertyChanged("LEVEL_DIAL_TONE_LEVEL");
                }
            }
        }
        public byte LEVEL_BOOST_LEVEL
        {
            get
            {
                return _TIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL;
            }
            set
            {
                // Clamped to 12, after which only multiples of 3 pass (0, 3, 6, 9, 12). Setting 5
                // leaves the previous value, and 200 becomes 12 and is stored.
                byte ConvertedValue = value;
                if (ConvertedValue > (byte)12)
                    ConvertedValue = (byte)12;
                if (ConvertedValue < (byte)0)
                    ConvertedValue = (byte)0;
                if (IsValidLEVEL_BOOST_LEVEL(ConvertedValue))
                {
                    _TIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL = ConvertedValue;
                    OnPropertyChanged("LEVEL_BOOST_LEVEL");
                }
            }
        }
        public decimal LEVEL_DTMF_LEVEL
        {
            get
            {
                return _TIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL;
            }
            set
            {
                // Same -12..12 half-step rule as the dial tone level.
                decimal ConvertedValue = value;
                if (ConvertedValue > (decimal)12)
                    ConvertedValue = (decimal)12;
                if (ConvertedValue < (decimal)-12)
                    ConvertedValue = (decimal)-12;
                if (IsValidLEVEL_DTMF_LEVEL(ConvertedValue))
                {
                    _TIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL = ConvertedValue;
                    OnPropertyChanged("LEVEL_DTMF_LEVEL");
                }
            }
        }
        public decimal LEVEL_AUDIBLE_CONNECT_LEVEL
        {
            get
            {
                return _TIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL;
            }
            set
            {
                // Same -12..12 half-step rule as the dial tone level.
                decimal ConvertedValue = value;
                if (ConvertedValue > (decimal)12)
                    ConvertedValue = (decimal)12;
                if (ConvertedValue < (decimal)-12)
                    ConvertedValue = (decimal)-12;
                if (IsValidLEVEL_AUDIBLE_CONNECT_LEVEL(ConvertedValue))
                {
                    _TIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL = ConvertedValue;
                    OnPropertyChanged("LEVEL_AUDIBLE_CONNECT_LEVEL");
                }
            }
        }
        public decimal TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN
        {
            get
            {
                return _TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN;
            }
            set
            {
                // Same range and half-step rule as the gain; this value and MIN_GAIN are each
                // validated on their own, with no check between them.
                decimal ConvertedValue = value;
                if (ConvertedValue > (decimal)20)
                    ConvertedValue = (decimal)20;
                if (ConvertedValue < (decimal)-65)
                    ConvertedValue = (decimal)-65;
                if (IsValidTIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN(ConvertedValue))
                {
                    _TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN = ConvertedValue;
                    OnPropertyChanged("TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN");
                }
            }
        }
        public decimal TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN
        {
            get
            {
                return _TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN;
            }
            set
            {
                // Same range and half-step rule as the gain.
                decimal ConvertedValue = value;
                if (ConvertedValue > (decimal)20)
                    ConvertedValue = (decimal)20;
                if (ConvertedValue < (decimal)-65)
                    ConvertedValue = (decimal)-65;
                if (IsValidTIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN(ConvertedValue))
                {
                    _TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN = ConvertedValue;
                    OnPropertyChanged("TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN");
                }
            }
        }
        public string LEVEL_LABEL
        {
            get
            {
                return _TIMP013Telco_RxLEVEL.LEVEL_LABEL;
            }
            set
            {
                // Strings are neither clamped nor truncated: a null label or one longer than 129
                // characters is rejected and the previous label kept, while an empty label is
                // allowed.
                string ConvertedValue = value;
                if (IsValidLEVEL_LABEL(ConvertedValue))
                {
                    _TIMP013Telco_RxLEVEL.LEVEL_LABEL = ConvertedValue;
                    OnPropertyChanged("LEVEL_LABEL");
                }
            }
        }
        /// <summary>
        /// ID is the only value used by GetHashCode, and it appears in every config string prefix.
        /// </summary>
        public uint ID
        {
            get
            {
                return _TIMP013Telco_RxLEVEL.ID;
            }
            set
            {
                // Values above 4294967040 are clamped down to it, and every value at or below that
                // limit passes IsValidID, so this setter always stores and notifies.
                uint ConvertedValue = value;
                if (ConvertedValue > (uint)4294967040)
                    ConvertedValue = (uint)4294967040;
                if (ConvertedValue < (uint)0)
                    ConvertedValue = (uint)0;
                if (IsValidID(ConvertedValue))
                {
                    _TIMP013Telco_RxLEVEL.ID = ConvertedValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        public string RmrLabel
        {
            get
            {
                return _TIMP013Telco_RxLEVEL.RmrLabel;
            }
            set
            {
                // Accepts non-null strings of up to 255 characters, more than LEVEL_LABEL's 129;
                // anything else leaves the old value.
                string ConvertedValue = value;
                if (IsValidRmrLabel(ConvertedValue))
                {
                    _TIMP013Telco_RxLEVEL.RmrLabel = ConvertedValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Parameter numbers run 1 to 6, then 9 to 11. These are the numbers GetEPAConfigString
        /// writes and GetEPAMacroString switches on.
        /// </summary>
        public static uint TIMP013Telco_RxLEVEL_LEVEL_GAIN_ParameterNumber { get { return 1; } }
        /// <summary>
        /// The fixed field widths are summed by GetEPAPayloadLength and passed to the C1Packet
        /// conversions, so changing one shifts the position of every later payload field.
        /// </summary>
        public static uint TIMP013Telco_RxLEVEL_LEVEL_GAIN_MaxParameterSize { get { return 7; } }
        public static uint TIMP013Telco_RxLEVEL_LEVEL_GAIN_PropertyID { get { return 198; } }

        public static uint TIMP013Telco_RxLEVEL_LEVEL_MUTE_ParameterNumber { get { return 2; } }
        public static uint TIMP013Telco_RxLEVEL_LEVEL_MUTE_MaxParameterSize { get { return 7; } }
        public static uint TIMP013Telco_RxLEVEL_LEVEL_MUTE_PropertyID { get { return 199; } }

        public static uint LEVEL_DIAL_TONE_LEVEL_ParameterNumber { get { return 3; } }
        public static uint LEVEL_DIAL_TONE_LEVEL_MaxParameterSize { get { return 7; } }
        public static uint LEVEL_DIAL_TONE_LEVEL_PropertyID { get { return 200; } }

        public static uint LEVEL_BOOST_LEVEL_ParameterNumber { get { return 4; } }
        public static uint LEVEL_BOOST_LEVEL_MaxParameterSize { get { return 4; } }
        public static uint LEVEL_BOOST_LEVEL_PropertyID { get { return 201; } }

        public static uint LEVEL_DTMF_LEVEL_ParameterNumber { get { return 5; } }
        public static uint LEVEL_DTMF_LEVEL_MaxParameterSize { get { return 6; } }
        public static uint LEVEL_DTMF_LEVEL_PropertyID { get { return 202; } }

        public static uint LEVEL_AUDIBLE_CONNECT_LEVEL_ParameterNumber { get { return 6; } }
        public static uint LEVEL_AUDIBLE_CONNECT_LEVEL_MaxParameterSize { get { return 6; } }
        public static uint LEVEL_AUDIBLE_CONNECT_LEVEL_PropertyID { get { return 203; } }

        public static uint TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN_ParameterNumber { get { return 9; } }
        public static uint TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize { get { return 6; } }
        public static uint TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN_PropertyID { get { return 204; } }

        public static uint TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN_ParameterNumber { get { return 10; } }
        public static uint TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize { get { return 6; } }
        public static uint TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN_PropertyID { get { return 205; } }

        public static uint LEVEL_LABEL_ParameterNumber { get { return 11; } }
        public static uint LEVEL_LABEL_MaxParameterSize { get { return 129; } }
        public static uint LEVEL_LABEL_PropertyID { get { return 206; } }

        /// <summary>
        /// ID and RmrLabel have parameter number and size 0. They get no config line, macro case or
        /// payload field, and ID adds 0 to the payload length.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }

        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }

        //Function to set all initial values as default
        public virtual void SetDefaultValues()
        {
            // Each default goes through its setter, so it is clamped, validated and announced like
            // any other assignment; every default here passes its check.
            this.TIMP013Telco_RxLEVEL_LEVEL_GAIN = (decimal)0;
            this.TIMP013Telco_RxLEVEL_LEVEL_MUTE = (byte)0;
            // Dial tone defaults to -6, the only non-zero level default (-6000 is a multiple of
            // 500, so it passes the half-step check).
            this.LEVEL_DIAL_TONE_LEVEL = (decimal)-6;
            this.LEVEL_BOOST_LEVEL = (byte)0;
            this.LEVEL_DTMF_LEVEL = (decimal)0;
            this.LEVEL_AUDIBLE_CONNECT_LEVEL = (decimal)0;
            // Max and min gain default to the two ends of the -65..20 range.
            this.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN = (decimal)20.0;
            this.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN = (decimal)-65.0;
            this.LEVEL_LABEL = "";
            this.ID = (uint)0;
            this.RmrLabel = "";
        }

        //Function to set all values as given.
        public void SetValues(CTIMP013Telco_RxLEVEL timp013telco_rxlevel)
        {
            // Copies through the setters, so every value is re-checked and a change notification
            // is raised for each of the eleven properties on this instance.
            this.TIMP013Telco_RxLEVEL_LEVEL_GAIN = timp013telco_rxlevel.TIMP013Telco_RxLEVEL_LEVEL_GAIN;
            this.TIMP013Telco_RxLEVEL_LEVEL_MUTE = timp013telco_rxlevel.TIMP013Telco_RxLEVEL_LEVEL_MUTE;
            this.LEVEL_DIAL_TONE_LEVEL = timp013telco_rxlevel.LEVEL_DIAL_TONE_LEVEL;
            this.LEVEL_BOOST_LEVEL = timp013telco_rxlevel.LEVEL_BOOST_LEVEL;
            this.LEVEL_DTMF_LEVEL = timp013telco_rxlevel.LEVEL_DTMF_LEVEL;
            this.LEVEL_AUDIBLE_CONNECT_LEVEL = timp013telco_rxlevel.LEVEL_AUDIBLE_CONNECT_LEVEL;
            this.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN = timp013telco_rxlevel.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN;
            this.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN = timp013telco_rxlevel.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN;
            this.LEVEL_LABEL = timp013telco_rxlevel.LEVEL_LABEL;
            this.ID = timp013telco_rxlevel.ID;
            this.RmrLabel = timp013telco_rxlevel.RmrLabel;
        }

        //Function to see if its the same packet.
        public override bool Equals(object other)
        {
            // Compares the stored fields directly. Decimal == is numeric, so 1.0 equals 1.00, and
            // strings compare by content. A null argument or one of another type gives false
            // through the is test.
            return ((other is CTIMP013Telco_RxLEVEL) &&
                   (this._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_GAIN == ((CTIMP013Telco_RxLEVEL)other)._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_GAIN) &&
                   (this._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE == ((CTIMP013Telco_RxLEVEL)other)._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE) &&
                   (this._TIMP013Telco_RxLEVEL.LEVEL_DIAL_TONE_LEVEL == ((CTIMP013Telco_RxLEVEL)other)._TIMP013Telco_RxLEVEL.LEVEL_DIAL_TONE_LEVEL) &&
                   (this._TIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL == ((CTIMP013Telco_RxLEVEL)other)._TIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL) &&
                   (this._TIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL == ((CTIMP013Telco_RxLEVEL)other)._TIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL) &&
                   (this._TIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL == ((CTIMP013Telco_RxLEVEL)other)._TIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL) &&
                   (this._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN == ((CTIMP013Telco_RxLEVEL)other)._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN) &&
                   (this._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN == ((CTIMP013Telco_RxLEVEL)other)._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN) &&
                   (this._TIMP013Telco_RxLEVEL.LEVEL_LABEL == ((CTIMP013Telco_RxLEVEL)other)._TIMP013Telco_RxLEVEL.LEVEL_LABEL) &&
                   (this._TIMP013Telco_RxLEVEL.ID == ((CTIMP013Telco_RxLEVEL)other)._TIMP013Telco_RxLEVEL.ID) &&
                   (this._TIMP013Telco_RxLEVEL.RmrLabel == ((CTIMP013Telco_RxLEVEL)other)._TIMP013Telco_RxLEVEL.RmrLabel));
        }

        public override int GetHashCode()
        {
            // Hashes only ID; because Equals also requires equal IDs, equal objects get equal hash
            // codes. Changing ID on an object used as a dictionary key or held in a hash set makes
            // it unfindable there.
            return ID.GetHashCode();
        }

        //Function to validate all the available data in the packet.
        public virtual bool IsValid()
        {
            // Re-runs every field check on the stored values and stops at the first failure; every
            // stored value already passed these same checks when it was written.
            return (this.IsValidTIMP013Telco_RxLEVEL_LEVEL_GAIN(this._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_GAIN) &&
                    this.IsValidTIMP013Telco_RxLEVEL_LEVEL_MUTE(this._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE) &&
                    this.IsValidLEVEL_DIAL_TONE_LEVEL(this._TIMP013Telco_RxLEVEL.LEVEL_DIAL_TONE_LEVEL) &&
                    this.IsValidLEVEL_BOOST_LEVEL(this._TIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL) &&
                    this.IsValidLEVEL_DTMF_LEVEL(this._TIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL) &&
                    this.IsValidLEVEL_AUDIBLE_CONNECT_LEVEL(this._TIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL) &&
                    this.IsValidTIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN(this._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN) &&
                    this.IsValidTIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN(this._TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN) &&
                    this.IsValidLEVEL_LABEL(this._TIMP013Telco_RxLEVEL.LEVEL_LABEL) &&
                    this.IsValidID(this._TIMP013Telco_RxLEVEL.ID) &&
                    this.IsValidRmrLabel(this._TIMP013Telco_RxLEVEL.RmrLabel));
        }

        //Function to obtain a string with all the config values.
        //Strings are to be copied to the string as given in the reference.
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the prefix "1,<ID>,", for example "1,5," for ID 5, and the overload appends
            // each parameter line after it.
            string configBeginning = string.Format("{0},{1},", (ushort)1, this.ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        //Function to obtain a string with all the config values.
        //This string has to use the configBeginning string as given in the reference.
        //Strings are to be copied to the string as given in the reference.
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line reads "1,<ID>,1,<param>,<value>" ending in CRLF. For example, ID 5 with
            // the default dial tone gives "1,5,1,3,-6". Lines are appended to whatever
            // configString already holds. Parameters 7 and 8 are never written, and neither are ID
            // and RmrLabel. Values are formatted with the invariant culture.
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)1, this.TIMP013Telco_RxLEVEL_LEVEL_GAIN);
            // Mute is written as a plain integer, for example "1,5,1,2,0" with the defaults.
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)2, this.TIMP013Telco_RxLEVEL_LEVEL_MUTE);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)3, this.LEVEL_DIAL_TONE_LEVEL);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)4, this.LEVEL_BOOST_LEVEL);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)5, this.LEVEL_DTMF_LEVEL);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)6, this.LEVEL_AUDIBLE_CONNECT_LEVEL);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)9, this.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)10, this.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN);
            // The label is inserted as-is, without quoting or escaping.
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)11, this.LEVEL_LABEL);
        }

        //Function to obtain a string with all the config values.
        //Strings are to be copied to the string as given in the reference.
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Replaces rather than appends: configString becomes just "1,<ID>", for example "1,5",
            // with no trailing comma or line break.
            configString = string.Format("{0},{1}", (ushort)1, this.ID);
        }

        //Converts all parameters in a subblock to a string in the specified format.
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so an unmatched sub block or parameter number returns an empty
            // string.
            macrostring = string.Empty;

            string prefixPlus = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Only sub block 1 is handled; any other number leaves the result empty.
            if (subBlockNumber == 1)
            {
                // The result is "<prefix>,<value>" without the sub block or parameter number. For
                // example, prefix "M" with parameter 3 and the default dial tone gives "M,-6".
                // Parameters 0, 7, 8 and anything above 11 match no case.
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP013Telco_RxLEVEL_LEVEL_GAIN);
                        break;
                    case 2:
                        macrostring = string.Format("{0},{1}", prefix, this.TIMP013Telco_RxLEVEL_LEVEL_MUTE);
                        break;
                    case 3:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.LEVEL_DIAL_TONE_LEVEL);
                        break;
                    case 4:
                        macrostring = string.Format("{0},{1}", prefix, this.LEVEL_BOOST_LEVEL);
                        break;
                    case 5:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.LEVEL_DTMF_LEVEL);
                        break;
                    case 6:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.LEVEL_AUDIBLE_CONNECT_LEVEL);
                        break;
                    case 9:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN);
                        break;
                    case 10:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN);
                        break;
                    case 11:
                        macrostring = string.Format("{0},{1}", prefix, this.LEVEL_LABEL);
                        break;

                }
            }
        }

        //Function the get the payload length.
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Adds the fixed widths 7+7+7+4+6+6+6+6+129+0, so the result is always "178"; RmrLabel
            // has no size term.
            uint length = CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_GAIN_MaxParameterSize +
                          CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE_MaxParameterSize +
                          CTIMP013Telco_RxLEVEL.LEVEL_DIAL_TONE_LEVEL_MaxParameterSize +
                          CTIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL_MaxParameterSize +
                          CTIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL_MaxParameterSize +
                          CTIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL_MaxParameterSize +
                          CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize +
                          CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize +
                          CTIMP013Telco_RxLEVEL.LEVEL_LABEL_MaxParameterSize +
                          CTIMP013Telco_RxLEVEL.ID_MaxParameterSize +
                          0;
            payloadLength = string.Format("{0}", length);
        }

        //Function the get the payload string.
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Numbers are appended to the existing payload in parameter order 1 to 6, 9, 10, each
            // with its fixed width and the length of its ToString text. SetEPACommandPayload must
            // read them back in this same order with the same widths.
            payload = payload + C1Packet.ConvertNumberToString(this.TIMP013Telco_RxLEVEL_LEVEL_GAIN, CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_GAIN_MaxParameterSize, (this.TIMP013Telco_RxLEVEL_LEVEL_GAIN).ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(this.TIMP013Telco_RxLEVEL_LEVEL_MUTE, CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE_MaxParameterSize, (this.TIMP013Telco_RxLEVEL_LEVEL_MUTE).ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(this.LEVEL_DIAL_TONE_LEVEL, CTIMP013Telco_RxLEVEL.LEVEL_DIAL_TONE_LEVEL_MaxParameterSize, (this.LEVEL_DIAL_TONE_LEVEL).ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(this.LEVEL_BOOST_LEVEL, CTIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL_MaxParameterSize, (this.LEVEL_BOOST_LEVEL).ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(this.LEVEL_DTMF_LEVEL, CTIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL_MaxParameterSize, (this.LEVEL_DTMF_LEVEL).ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(this.LEVEL_AUDIBLE_CONNECT_LEVEL, CTIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL_MaxParameterSize, (this.LEVEL_AUDIBLE_CONNECT_LEVEL).ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(this.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN, CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, (this.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN).ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(this.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN, CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, (this.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN).ToString().Length);
            // The label is padded with '\0' to its 129-character size. RmrLabel and
            // ID are not part of the payload.
            payload = payload + this.LEVEL_LABEL.PadRight((int)LEVEL_LABEL_MaxParameterSize, '\0');

        }

        //Function to set payload values including the size of the payload. This function would be used by the ICD to make packets to be written onto the device.
        public virtual void SetEPACommandPayload(string payload)
        {
            // Shared read cursor: each ConvertStringToNumber call receives it by ref, and the
            // label is read from wherever the numbers end, so the reads must keep the writer's
            // order and widths.
            int payLoadIndex = 0;
            // Each decoded value passes through its setter, so a number outside the range is
            // clamped and one off its step is dropped, leaving the previous value.
            this.TIMP013Telco_RxLEVEL_LEVEL_GAIN = C1Packet.ConvertStringToNumber(payload, ref payLoadIndex, CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_GAIN_MaxParameterSize);
            // Convert.ToByte throws an OverflowException for a decoded number outside 0..255,
            // before the setter's clamp can run.
            this.TIMP013Telco_RxLEVEL_LEVEL_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payLoadIndex, CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE_MaxParameterSize));
            this.LEVEL_DIAL_TONE_LEVEL = C1Packet.ConvertStringToNumber(payload, ref payLoadIndex, CTIMP013Telco_RxLEVEL.LEVEL_DIAL_TONE_LEVEL_MaxParameterSize);
            this.LEVEL_BOOST_LEVEL = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payLoadIndex, CTIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL_MaxParameterSize));
            this.LEVEL_DTMF_LEVEL = C1Packet.ConvertStringToNumber(payload, ref payLoadIndex, CTIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL_MaxParameterSize);
            this.LEVEL_AUDIBLE_CONNECT_LEVEL = C1Packet.ConvertStringToNumber(payload, ref payLoadIndex, CTIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL_MaxParameterSize);
            this.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN = C1Packet.ConvertStringToNumber(payload, ref payLoadIndex, CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);
            this.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN = C1Packet.ConvertStringToNumber(payload, ref payLoadIndex, CTIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);
            // The label takes the 129 characters after the numbers. '\0' padding is trimmed from
            // both ends, and Substring throws an ArgumentOutOfRangeException if fewer than 129
            // characters remain.
            this.LEVEL_LABEL = (payload.Substring(payLoadIndex, 129)).Trim(new char[] { '\0' });
            payLoadIndex += 129;
        }

        //Function to validate data by parameter.
        protected bool IsValidTIMP013Telco_RxLEVEL_LEVEL_GAIN(decimal timp013telco_rxlevel_level_gain)
        {
            bool bIsValid = true;
            // Works in thousandths: the value is multiplied by 1000 and rounded to a whole number
            // by Convert.ToInt64 before the range and step tests. For example, -65.5 gives -65500,
            // which is below -65000 and fails.
            if (Convert.ToInt64(timp013telco_rxlevel_level_gain * (decimal)1000) < Convert.ToInt64((decimal)-65.000 * 1000) || Convert.ToInt64(timp013telco_rxlevel_level_gain * (decimal)1000) > Convert.ToInt64((decimal)20.000 * 1000)) //Range Check Validation
            {
                bIsValid = false;
            }
            else if (Convert.ToInt64(timp013telco_rxlevel_level_gain * (decimal)1000) % (Convert.ToInt64((decimal).500 * 1000)) != 0 && timp013telco_rxlevel_level_gain != (decimal)20.000) //Step Value Check Validation
            {
                // Reached when the thousandths value is not a multiple of 500, that is, off the
                // half-step grid; for example, 2.25 gives 2250 % 500 = 250. The upper bound 20 is
                // exempt from this test.
                bIsValid = false;
            }
            return bIsValid;
        }

        protected bool IsValidTIMP013Telco_RxLEVEL_LEVEL_MUTE(byte timp013telco_rxlevel_level_mute)
        {
            bool bIsValid = true;
            // Any byte from 0 to 2 passes; x % 1 is 0 for every integer, so the step test rejects
            // nothing.
            if (timp013telco_rxlevel_level_mute < 0 || timp013telco_rxlevel_level_mute > 2) //Range Check Validation
            {
                bIsValid = false;
            }
            else if (timp013telco_rxlevel_level_mute % 1 != 0 && timp013telco_rxlevel_level_mute != 2) //Step Value Check Validation
            {
                bIsValid = false;
            }
            return bIsValid;
        }
        protected bool IsValidLEVEL_DIAL_TONE_LEVEL(decimal level_dial_tone_level)
        {
            bool bIsValid = true;
            // Same thousandths scheme on -12..12 with half steps; for example, -6 gives -6000, a
            // multiple of 500, and passes.
            if (Convert.ToInt64(level_dial_tone_level * (decimal)1000) < Convert.ToInt64((decimal)-12.000 * 1000) || Convert.ToInt64(level_dial_tone_level * (decimal)1000) > Convert.ToInt64((decimal)12.000 * 1000)) //Range Check Validation
            {
                bIsValid = false;
            }
            else if (Convert.ToInt64(level_dial_tone_level * (decimal)1000) % (Convert.ToInt64((decimal).500 * 1000)) != 0 && level_dial_tone_level != (decimal)12) //Step Value Check Validation
            {
                bIsValid = false;
            }
            return bIsValid;
        }

        protected bool IsValidLEVEL_BOOST_LEVEL(byte level_boost_level)
        {
            bool bIsValid = true;
            // Accepts only 0, 3, 6, 9 and 12; for example, 7 % 3 = 1, so 7 fails.
            if (level_boost_level < 0 || level_boost_level > 12) //Range Check Validation
            {
                bIsValid = false;
            }
            else if (level_boost_level % 3 != 0 && level_boost_level != 12) //Step Value Check Validation
            {
                bIsValid = false;
            }
            return bIsValid;
        }
        protected bool IsValidLEVEL_DTMF_LEVEL(decimal level_dtmf_level)
        {
            bool bIsValid = true;
            // Same -12..12 half-step rule as the dial tone check.
            if (Convert.ToInt64(level_dtmf_level * (decimal)1000) < Convert.ToInt64((decimal)-12.000 * 1000) || Convert.ToInt64(level_dtmf_level * (decimal)1000) > Convert.ToInt64((decimal)12.000 * 1000)) //Range Check Validation
            {
                bIsValid = false;
            }
            else if (Convert.ToInt64(level_dtmf_level * (decimal)1000) % (Convert.ToInt64((decimal).500 * 1000)) != 0 && level_dtmf_level != (decimal)12) //Step Value Check Validation
            {
                bIsValid = false;
            }
            return bIsValid;
        }

        protected bool IsValidLEVEL_AUDIBLE_CONNECT_LEVEL(decimal level_audible_connect_level)
        {
            bool bIsValid = true;
            // Same -12..12 half-step rule as the dial tone check.
            if (Convert.ToInt64(level_audible_connect_level * (decimal)1000) < Convert.ToInt64((decimal)-12.000 * 1000) || Convert.ToInt64(level_audible_connect_level * (decimal)1000) > Convert.ToInt64((decimal)12.000 * 1000)) //Range Check Validation
            {
                bIsValid = false;
            }
            else if (Convert.ToInt64(level_audible_connect_level * (decimal)1000) % (Convert.ToInt64((decimal).500 * 1000)) != 0 && level_audible_connect_level != (decimal)12) //Step Value Check Validation
            {
                bIsValid = false;
            }
            return bIsValid;
        }
        protected bool IsValidTIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN(decimal timp013telco_rxlevel_level_max_gain)
        {
            bool bIsValid = true;
            // Same rule as the gain check: -65..20 in half steps, measured in thousandths.
            if (Convert.ToInt64(timp013telco_rxlevel_level_max_gain * (decimal)1000) < Convert.ToInt64((decimal)-65.000 * 1000) || Convert.ToInt64(timp013telco_rxlevel_level_max_gain * (decimal)1000) > Convert.ToInt64((decimal)20.000 * 1000)) //Range Check Validation
            {
                bIsValid = false;
            }
            else if (Convert.ToInt64(timp013telco_rxlevel_level_max_gain * (decimal)1000) % (Convert.ToInt64((decimal).500 * 1000)) != 0 && timp013telco_rxlevel_level_max_gain != (decimal)20.000) //Step Value Check Validation
            {
                bIsValid = false;
            }
            return bIsValid;
        }

        protected bool IsValidTIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN(decimal timp013telco_rxlevel_level_min_gain)
        {
            bool bIsValid = true;
            // Same rule as the gain check; as in the other gain checks, the step exemption is for
            // 20, the top of the range.
            if (Convert.ToInt64(timp013telco_rxlevel_level_min_gain * (decimal)1000) < Convert.ToInt64((decimal)-65.000 * 1000) || Convert.ToInt64(timp013telco_rxlevel_level_min_gain * (decimal)1000) > Convert.ToInt64((decimal)20.000 * 1000)) //Range Check Validation
            {
                bIsValid = false;
            }
            else if (Convert.ToInt64(timp013telco_rxlevel_level_min_gain * (decimal)1000) % (Convert.ToInt64((decimal).500 * 1000)) != 0 && timp013telco_rxlevel_level_min_gain != (decimal)20.000) //Step Value Check Validation
            {
                bIsValid = false;
            }
            return bIsValid;
        }

        protected bool IsValidLEVEL_LABEL(string level_label)
        {
            bool bIsValid = true;
            // Null fails, and lengths 0 through 129 pass, matching the 129-character payload field
            // that GetEPACommandPayload pads the label to.
            if (level_label == null || level_label.Length < 0 || level_label.Length > 129) //Length Validation
            {
                bIsValid = false;
            }
            return bIsValid;
        }

        protected bool IsValidID(uint id)
        {
            bool bIsValid = true;
            // Every uint up to 4294967040 passes; the ID setter clamps to that same limit first.
            if (id < (uint)0 || id > (uint)4294967040) //Range Check Validation
            {
                bIsValid = false;
            }
            else if (id % (uint)1 != 0 && id != (uint)4294967040) //Step Value Check Validation
            {
                bIsValid = false;
            }
            return bIsValid;
        }
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool bIsValid = true;
            // Null fails; 0 to 255 characters pass.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) //Length Validation
            {
                bIsValid = false;
            }
            return bIsValid;
        }

        /// <summary>
        /// Raised by OnPropertyChanged with the property's name, from each setter that stores a
        /// value.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local means that a handler removed on another thread
            // between the null test and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            // Nothing fires when no handler is attached or _SendNotification is false; the setter
            // has already stored the value either way.
            if (handler != null && _SendNotification)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
