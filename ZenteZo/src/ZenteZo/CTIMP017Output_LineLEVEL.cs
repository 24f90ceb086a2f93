/*
 * Keeps nine values (three decimal gains held within -65 to 20, three small codes from 0 to 2, a
 * text field of up to 129 characters, a numeric ID and a label of up to 255 characters) in a
 * private struct and exposes them as properties that raise PropertyChanged. Each setter first
 * clamps numbers to fixed bounds, then runs the matching IsValid check, and only then stores the
 * value and notifies. A rejected value leaves the old one in place and raises no event. The same
 * properties feed three text forms: comma-separated config lines for sub-block 1, one-value macro
 * strings chosen by parameter number, and a fixed-width command payload. SetEPACommandPayload
 * reads that payload back using the same static MaxParameterSize widths, in the same field order.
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
    /// Two instances are equal when every stored value matches. Property changes are reported
    /// through INotifyPropertyChanged, so UI bindings can follow edits made through the setters or
    /// through payload loading.
    /// </summary>
    public class CTIMP017Output_LineLEVEL : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// All stored values live in this one private struct, and the properties below read and
        /// write its fields. Pack = 1 with sequential layout fixes the field order and removes
        /// padding, but the class itself never marshals the struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
        private struct STIMP017Output_LineLEVEL
        {
	        public decimal TIMP017Output_LineLEVEL_LEVEL_GAIN;
	        public byte TIMP017Output_LineLEVEL_LEVEL_MUTE;
	        public byte TIMP017Output_LineLEVEL_LEVEL_POLARITY;
	        public byte TIMP017Output_LineLEVEL_LEVEL_MICLINE;
	        public decimal TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN;
	        public decimal TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN;
	        public string TIMP017Output_LineLEVEL_LEVEL_DIG_CPY;
            public uint ID;
            public string RmrLabel;
        };
        /// <summary>
        /// This is the only storage for the property values. Equals compares these raw fields
        /// directly instead of going through the getters.
        /// </summary>
        private CTIMP017Output_LineLEVEL.STIMP017Output_LineLEVEL _TIMP017Output_LineLEVEL;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged. While this is false, setters still store values but raise no
        /// events.
        /// </summary>
        private bool _SendNotification = true;

	    public CTIMP017Output_LineLEVEL()
	    {
		    // The struct's string fields start as null. Setting them here means they are empty,
		    // not null, even if an override of the virtual SetDefaultValues skips them.
		    _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_DIG_CPY = String.Empty;
            _TIMP017Output_LineLEVEL.RmrLabel = String.Empty;
            // SetDefaultValues is virtual, so a derived override runs before the derived
            // constructor body. It writes through the setters, but nothing can have subscribed
            // yet, so no events reach anyone.
            this.SetDefaultValues();
	    }
	    public CTIMP017Output_LineLEVEL(CTIMP017Output_LineLEVEL timp017output_linelevel) : this()
	    {
		    // this() has already applied the defaults. The copy then goes through the setters, so
		    // each value is checked again. A null argument throws at the first member access in
		    // SetValues.
		    this.SetValues(timp017output_linelevel);
	    }

        ~CTIMP017Output_LineLEVEL()
	    {
            // do nothing 
	    }

        public decimal TIMP017Output_LineLEVEL_LEVEL_GAIN
	    {
            get { return _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_GAIN; }
            set
            {
                // Out-of-range input is pulled to the nearest bound rather than rejected. For
                // example 25 is stored as 20 and -70 as -65. Only values between the bounds that
                // miss the 0.5 step are refused later.
                var val = value;
                if (val > (decimal)20.0)
                {
                    // convert in case it's not set to maximum/minimum
                    val = (decimal)20.0;
                }
                else if (val < (decimal)-65.0)
                {
                    val = (decimal)-65.0;
                }
                // After clamping, the range test in the validator always passes, so in practice
                // this check only enforces the 0.5 step. For example 3.3 is dropped and the
                // previous gain is kept.
                if (IsValidTIMP017Output_LineLEVEL_LEVEL_GAIN(val))
                {
                    _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_GAIN = val;
                    OnPropertyChanged("TIMP017Output_LineLEVEL_LEVEL_GAIN");
                }
            }
	    }
        public byte TIMP017Output_LineLEVEL_LEVEL_MUTE
	    {
            get { return _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MUTE; }
            set
            {
                var val = value;
                // A byte cannot be negative, so only the upper clamp can change a value. For
                // example 5 becomes 2, and any result from 0 to 2 then passes the validator.
                if (val > (byte)2)
                {
                    // convert in case it's not set to maximum/minimum
                    val = (byte)2;
                }
                else if (val < (byte)0)
                {
                    val = (byte)0;
                }
                if (IsValidTIMP017Output_LineLEVEL_LEVEL_MUTE(val))
                {
                    _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MUTE = val;
                    OnPropertyChanged("TIMP017Output_LineLEVEL_LEVEL_MUTE");
                }
            }
	    }
        public byte TIMP017Output_LineLEVEL_LEVEL_POLARITY
	    {
            get { return _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_POLARITY; }
            set
            {
                var val = value;
                // Same clamp-then-validate pattern as mute: values above 2 are stored as 2.
                if (val > (byte)2)
                {
                    // convert in case it's not set to maximum/minimum
                    val = (byte)2;
                }
                else if (val < (byte)0)
                {
                    val = (byte)0;
                }
                if (IsValidTIMP017Output_LineLEVEL_LEVEL_POLARITY(val))
                {
                    _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_POLARITY = val;
                    OnPropertyChanged("TIMP017Output_LineLEVEL_LEVEL_POLARITY");
                }
            }
	    }
        public byte TIMP017Output_LineLEVEL_LEVEL_MICLINE
	    {
            get { return _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MICLINE; }
            set
            {
                var val = value;
                // Same pattern again: values above 2 are stored as 2, and 0 to 2 are kept as
                // given.
                if (val > (byte)2)
                {
                    // convert in case it's not set to maximum/minimum
                    val = (byte)2;
                }
                else if (val < (byte)0)
                {
                    val = (byte)0;
                }
                if (IsValidTIMP017Output_LineLEVEL_LEVEL_MICLINE(val))
                {
                    _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MICLINE = val;
                    OnPropertyChanged("TIMP017Output_LineLEVEL_LEVEL_MICLINE");
                }
            }
	    }
        public decimal TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN
	    {
            get { return _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN; }
            set
            {
                var val = value;
                // Clamped to the same -65 to 20 range and 0.5 step as the main gain. This setter
                // puts no ordering rule between the max and min gains.
                if (val > (decimal)20.0)
                {
                    // convert in case it's not set to maximum/minimum
                    val = (decimal)20.0;
                }
                else if (val < (decimal)-65.0)
                {
                    val = (decimal)-65.0;
                }
                if (IsValidTIMP017Output_LineLEVEL_LEVEL_MAX_GAIN(val))
                {
                    _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN = val;
                    OnPropertyChanged("TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN");
                }
            }
	    }
        public decimal TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN
	    {
            get { return _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN; }
            set
            {
                var val = value;
                // Uses the same bounds and step as the other gains, so a value like -64.75 is
                // rejected and the previous value remains.
                if (val > (decimal)20.0)
                {
                    // convert in case it's not set to maximum/minimum
                    val = (decimal)20.0;
                }
                else if (val < (decimal)-65.0)
                {
                    val = (decimal)-65.0;
                }
                if (IsValidTIMP017Output_LineLEVEL_LEVEL_MIN_GAIN(val))
                {
                    _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN = val;
                    OnPropertyChanged("TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN");
                }
            }
	    }
        public string  TIMP017Output_LineLEVEL_LEVEL_DIG_CPY
	    {
            get { return _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_DIG_CPY; }
            set
            {
                var val = value;
                // There is no clamping here. Null or text longer than 129 characters is refused
                // and the old text is kept, which keeps the payload field at its fixed width.
                if (IsValidTIMP017Output_LineLEVEL_LEVEL_DIG_CPY(val))
                {
                    _TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_DIG_CPY = val;
                    OnPropertyChanged("TIMP017Output_LineLEVEL_LEVEL_DIG_CPY");
                }
            }
	    }
        public uint ID
        {
            get { return _TIMP017Output_LineLEVEL.ID; }
            set
            {
                var val = value;
                // Any value above 4294967040 is capped to it. Every value from 0 up to that cap is
                // accepted and stored.
                if (val > (uint)4294967040.0)
                {
                    // convert in case it's not set to maximum/minimum
                    val = (uint)4294967040.0;
                }
                else if (val < (uint)0.0)
                {
                    val = (uint)0.0;
                }
                if (IsValidID(val))
                {
                    _TIMP017Output_LineLEVEL.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }
        public string RmrLabel
        {
            get { return _TIMP017Output_LineLEVEL.RmrLabel; }
            set
            {
                var val = value;
                // Null or text longer than 255 characters is refused. The label is never written
                // into the config strings or the command payload.
                if (IsValidRmrLabel(val))
                {
                    _TIMP017Output_LineLEVEL.RmrLabel = val;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
	    /// <summary>
	    /// ParameterNumber values 1, 2, 3, 4, 7, 8 and 9 match the parameter numbers hard-coded in
	    /// GetEPAConfigString and the cases in GetEPAMacroString. Keep the two in step when
	    /// changing either.
	    /// </summary>
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_GAIN_ParameterNumber
	    {
		    get { return 1; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize
	    {
		    // MaxParameterSize is the number of characters the value takes in the command payload.
		    // GetEPAPayloadLength sums these values, and both payload methods use them as field
		    // widths.
		    get { return 7; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_GAIN_PropertyID
	    {
		    // PropertyID values are fixed per property. No method in this class reads them.
		    get { return 424; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MUTE_ParameterNumber
	    {
		    get { return 2; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize
	    {
		    get { return 3; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MUTE_PropertyID
	    {
		    get { return 425; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_POLARITY_ParameterNumber
	    {
		    get { return 3; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize
	    {
		    get { return 3; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_POLARITY_PropertyID
	    {
		    get { return 426; }
	    }
		public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MICLINE_ParameterNumber
	    {
		    get { return 4; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize
	    {
		    get { return 3; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MICLINE_PropertyID
	    {
		    get { return 427; }
	    }
	    /// <summary>
	    /// Numbering skips 5 and 6, so the max and min gains are parameters 7 and 8.
	    /// </summary>
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN_ParameterNumber
	    {
		    get { return 7; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
	    {
		    get { return 6; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN_PropertyID
	    {
		    get { return 428; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN_ParameterNumber
	    {
		    get { return 8; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
	    {
		    get { return 6; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN_PropertyID
	    {
		    get { return 429; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_DIG_CPY_ParameterNumber
	    {
		    get { return 9; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize
	    {
		    // This 129-character width equals the maximum length that
		    // IsValidTIMP017Output_LineLEVEL_LEVEL_DIG_CPY allows, so the padded payload field is
		    // always exactly this long.
		    get { return 129; }
	    }
	    public static UInt32 TIMP017Output_LineLEVEL_LEVEL_DIG_CPY_PropertyID
	    {
		    get { return 430; }
	    }
        /// <summary>
        /// ID and RmrLabel have parameter number and width 0. ID therefore adds nothing to the
        /// summed payload length, and neither value is part of the payload.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get { return 0; }
        }
        public static UInt32 ID_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 ID_PropertyID
        {
            get { return 3413; }
        }
        public static UInt32 RmrLabel_ParameterNumber
        {
            get { return 0; }
        }
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 RmrLabel_PropertyID
        {
            get { return 65538; }
        }

        /// <summary>
        /// The max and min gain defaults equal the two clamp bounds. Every assignment goes through
        /// a setter and raises PropertyChanged if a listener is attached.
        /// </summary>
        public virtual void SetDefaultValues()
        {
	        TIMP017Output_LineLEVEL_LEVEL_GAIN = (decimal)0.0;
	        TIMP017Output_LineLEVEL_LEVEL_MUTE = 0;
	        TIMP017Output_LineLEVEL_LEVEL_POLARITY = 0;
	        TIMP017Output_LineLEVEL_LEVEL_MICLINE = 0;
	        TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN = (decimal)20.0;
	        TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN = (decimal)-65.0;
	        TIMP017Output_LineLEVEL_LEVEL_DIG_CPY = "";
            ID = 0;
            RmrLabel = "";
        }
        public void SetValues(CTIMP017Output_LineLEVEL timp017output_linelevel)
        {
            // The copy goes through the setters, so the source is checked again and a notification
            // is raised for each of the nine values. Because the struct is private, this public
            // path is how the values get copied.
            TIMP017Output_LineLEVEL_LEVEL_GAIN = timp017output_linelevel.TIMP017Output_LineLEVEL_LEVEL_GAIN;
            TIMP017Output_LineLEVEL_LEVEL_MUTE = timp017output_linelevel.TIMP017Output_LineLEVEL_LEVEL_MUTE;
            TIMP017Output_LineLEVEL_LEVEL_POLARITY = timp017output_linelevel.TIMP017Output_LineLEVEL_LEVEL_POLARITY;
            TIMP017Output_LineLEVEL_LEVEL_MICLINE = timp017output_linelevel.TIMP017Output_LineLEVEL_LEVEL_MICLINE;
            TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN = timp017output_linelevel.TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN;
            TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN = timp017output_linelevel.TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN;
            TIMP017Output_LineLEVEL_LEVEL_DIG_CPY = timp017output_linelevel.TIMP017Output_LineLEVEL_LEVEL_DIG_CPY;
            ID = timp017output_linelevel.ID;
            RmrLabel = timp017output_linelevel.RmrLabel;
        }

	    public override bool Equals(object other)
	    {
		    // The is-check returns false for null and for other types before any cast runs.
		    // Strings are compared by content with ==.
		    return (other is CTIMP017Output_LineLEVEL) &&
			    (_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_GAIN == ((CTIMP017Output_LineLEVEL)other)._TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_GAIN) &&
			    (_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MUTE == ((CTIMP017Output_LineLEVEL)other)._TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MUTE) &&
			    (_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_POLARITY == ((CTIMP017Output_LineLEVEL)other)._TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_POLARITY) &&
			    (_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MICLINE == ((CTIMP017Output_LineLEVEL)other)._TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MICLINE) &&
			    (_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN == ((CTIMP017Output_LineLEVEL)other)._TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN) &&
			    (_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN == ((CTIMP017Output_LineLEVEL)other)._TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN) &&
			    (_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_DIG_CPY == ((CTIMP017Output_LineLEVEL)other)._TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_DIG_CPY) &&
                (_TIMP017Output_LineLEVEL.ID == ((CTIMP017Output_LineLEVEL)other)._TIMP017Output_LineLEVEL.ID) &&
                (_TIMP017Output_LineLEVEL.RmrLabel == ((CTIMP017Output_LineLEVEL)other)._TIMP017Output_LineLEVEL.RmrLabel);
	    }
	    public override int GetHashCode()
	    {
		    // Only ID feeds the hash. Instances that are equal always share an ID and so share a
		    // hash, while instances that differ only in other values collide.
		    return ID.GetHashCode();
	    }
        public virtual bool IsValid()
        {
            // Runs each stored value through the same checks the setters use. Here the values can
            // only have come from those setters, the constructor's empty strings, or the struct's
            // zero defaults, so this base version holds after construction; an override can add
            // further rules.
            return IsValidTIMP017Output_LineLEVEL_LEVEL_GAIN(_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_GAIN) &&
                IsValidTIMP017Output_LineLEVEL_LEVEL_MUTE(_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MUTE) &&
                IsValidTIMP017Output_LineLEVEL_LEVEL_POLARITY(_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_POLARITY) &&
                IsValidTIMP017Output_LineLEVEL_LEVEL_MICLINE(_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MICLINE) &&
                IsValidTIMP017Output_LineLEVEL_LEVEL_MAX_GAIN(_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN) &&
                IsValidTIMP017Output_LineLEVEL_LEVEL_MIN_GAIN(_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN) &&
                IsValidTIMP017Output_LineLEVEL_LEVEL_DIG_CPY(_TIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_DIG_CPY) &&
                IsValidID(_TIMP017Output_LineLEVEL.ID) &&
                IsValidRmrLabel(_TIMP017Output_LineLEVEL.RmrLabel);
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
	        // Builds the prefix "1,<ID>,". For example ID 12 gives "1,12,", which the overload
	        // below puts in front of every parameter line.
	        string configBeginning = String.Format("{0},{1},",
		        (ushort)1,
		        ID);
	        GetEPAConfigString(configBeginning, ref configString);
        }
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
	        // Each line is appended, not assigned, so the caller's existing text is kept. For ID
	        // 12 and gain -3.5 the first line is "1,12,1,1,-3.5" followed by CRLF. The decimal
	        // lines use the invariant culture so the decimal point is always a dot.
	        configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)1, TIMP017Output_LineLEVEL_LEVEL_GAIN); 
	        configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)2, TIMP017Output_LineLEVEL_LEVEL_MUTE); 
	        configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)3, TIMP017Output_LineLEVEL_LEVEL_POLARITY); 
	        configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)4, TIMP017Output_LineLEVEL_LEVEL_MICLINE); 
	        configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)7, TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN); 
	        configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)8, TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN); 
	        configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)9, TIMP017Output_LineLEVEL_LEVEL_DIG_CPY); 
        }
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
	        // Unlike the config method, this overwrites configString. It also has no trailing
	        // comma: ID 12 gives "1,12".
	        configString = String.Format("{0},{1}",
		        (ushort)1,
		        ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so any sub-block other than 1, or a parameter number with no case,
            // returns an empty string.
            macrostring = String.Empty;
            string macrobeginning = String.Format("{0},{1},{2},",
	            prefix,
	            subBlockNumber,
	            parameterNumber);
            if (subBlockNumber == 1)
            {
	            switch (parameterNumber)
	            {
	            // Each case yields "<prefix>,<value>". For example prefix "M" with parameter 2 and
	            // mute 1 gives "M,1". Cases 5 and 6 are absent, matching the numbering of the
	            // constants.
	            case 1:
		            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Output_LineLEVEL_LEVEL_GAIN); 
		            break;
	            case 2:
		            macrostring = String.Format("{0},{1}", prefix, TIMP017Output_LineLEVEL_LEVEL_MUTE); 
		            break;
	            case 3:
		            macrostring = String.Format("{0},{1}", prefix, TIMP017Output_LineLEVEL_LEVEL_POLARITY); 
		            break;
	            case 4:
		            macrostring = String.Format("{0},{1}", prefix, TIMP017Output_LineLEVEL_LEVEL_MICLINE); 
		            break;
	            case 7:
		            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN); 
		            break;
	            case 8:
		            macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN); 
		            break;
	            case 9:
		            macrostring = String.Format("{0},{1}", prefix, TIMP017Output_LineLEVEL_LEVEL_DIG_CPY); 
		            break;
	            }
            }	
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the field widths: 7+3+3+3+6+6+129+0 = 157. This equals the number of characters
            // GetEPACommandPayload produces as long as each numeric field is written at its full
            // width.
            UInt32 length = CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize +
				            CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize +
				            CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize +
				            CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize +
				            CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize +
				            CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize +
				            CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize +
				            CTIMP017Output_LineLEVEL.ID_MaxParameterSize;
	        // The result is returned as decimal text, for example "157".
	        payloadLength = String.Format("{0}", length);
        }

        /// <summary>
        /// Appends rather than replaces, so the caller clears payload first. The field order is
        /// gain, mute, polarity, mic/line, max gain, min gain, then label, and SetEPACommandPayload
        /// depends on that order. The label is padded with '\0' to its width.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The third argument is the length of the value's ToString text in the current
            // culture. For example a gain of -3.5 gives 4, while the field width passed alongside
            // it stays 7.
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineLEVEL_LEVEL_GAIN, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize, TIMP017Output_LineLEVEL_LEVEL_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP017Output_LineLEVEL_LEVEL_MUTE, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize, TIMP017Output_LineLEVEL_LEVEL_MUTE.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP017Output_LineLEVEL_LEVEL_POLARITY, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize, TIMP017Output_LineLEVEL_LEVEL_POLARITY.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP017Output_LineLEVEL_LEVEL_MICLINE, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize, TIMP017Output_LineLEVEL_LEVEL_MICLINE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN.ToString().Length);
            // PadRight never truncates. The setter's 129-character limit is what makes this
            // segment exactly 129 characters and keeps any following data aligned.
            payload += TIMP017Output_LineLEVEL_LEVEL_DIG_CPY.PadRight((int)TIMP017Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize, '\0');
        }
        public virtual void SetEPACommandPayload(string payload)
        {
            int index = 0;
	        // index is passed by ref through every read, so fields must be taken in the order and
	        // widths used when writing. Each decoded value then goes through its setter, so a
	        // decoded gain off the 0.5 step is dropped and the old value kept.
	        TIMP017Output_LineLEVEL_LEVEL_GAIN = C1Packet.ConvertStringToNumber(payload, ref index, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize);
	        // Convert.ToByte rounds the decoded decimal and throws OverflowException outside 0 to
	        // 255. A result such as 3 still fits and is then clamped to 2 by the setter.
	        TIMP017Output_LineLEVEL_LEVEL_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize));
	        TIMP017Output_LineLEVEL_LEVEL_POLARITY = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize));
	        TIMP017Output_LineLEVEL_LEVEL_MICLINE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize));
	        TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN = C1Packet.ConvertStringToNumber(payload, ref index, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);
	        TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN = C1Packet.ConvertStringToNumber(payload, ref index, CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);
            // Substring throws ArgumentOutOfRangeException when fewer than 129 characters remain
            // at index. Trim removes the '\0' padding from both ends of the field.
            TIMP017Output_LineLEVEL_LEVEL_DIG_CPY = payload.Substring(index, (int)CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize).Trim('\0');
            index += (int)CTIMP017Output_LineLEVEL.TIMP017Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize;
        }

	    protected bool IsValidTIMP017Output_LineLEVEL_LEVEL_GAIN(decimal timp017output_linelevel_level_gain)
	    {
		    bool retVal = true;
		    // The value is scaled by 1000 and rounded to a whole number, so checks work on
		    // integers. For example -3.5 becomes -3500, which lies within -65000 to 20000 and is a
		    // multiple of 500, so it passes. 3.5004 becomes 3500 and also passes, even though the
		    // stored value keeps all its digits.
		    if ((Convert.ToInt64(timp017output_linelevel_level_gain * (decimal)1000.0) < Convert.ToInt64((decimal)-65000.0/*((decimal)-65.0 * (decimal)1000.0)*/)) ||
			    (Convert.ToInt64(timp017output_linelevel_level_gain * (decimal)1000.0) > Convert.ToInt64((decimal)20000.0/*((decimal)20.0 * (decimal)1000.0)*/)))
		    {
			    retVal = false;
		    }
		    else if ((Convert.ToInt64(timp017output_linelevel_level_gain * (decimal)1000.0) % Convert.ToInt64((decimal)500.0/*TIMP017Output_LineLEVEL_GAIN_DECIMALSTEP*/) != 0) &&
				    (timp017output_linelevel_level_gain != ((decimal)20.0 /*TIMP017Output_LineLEVEL_GAIN_MAX*/)))
		    {
			    // A value off the 500-per-thousand (0.5) step fails, unless it is exactly 20. For
			    // example 3.3 becomes 3300, and 3300 % 500 = 300, so it fails.
			    retVal = false;
		    }
		    return retVal;
	    }
	    protected bool IsValidTIMP017Output_LineLEVEL_LEVEL_MUTE(byte timp017output_linelevel_level_mute)
	    {
		    bool retVal = true;
		    // Accepts 0, 1 and 2 and rejects anything above 2. The polarity and mic/line checks
		    // below apply the same rule.
		    if ((timp017output_linelevel_level_mute < ((byte)0/*TIMP017Output_LineLEVEL_MUTE_MIN*/)) ||
			    (timp017output_linelevel_level_mute > ((byte)2 /*TIMP017Output_LineLEVEL_MUTE_MAX*/)))
		    {
			    retVal =  false;
		    }
		    else if ((timp017output_linelevel_level_mute % 1 != 0) &&
				    (timp017output_linelevel_level_mute != ((byte)2 /*TIMP017Output_LineLEVEL_MUTE_MAX*/)))
		    {
			    retVal =  false;
		    }
		    return retVal;
	    }
	    protected bool IsValidTIMP017Output_LineLEVEL_LEVEL_POLARITY(byte timp017output_linelevel_level_polarity)
	    {
		    bool retVal = true;
		    if ((timp017output_linelevel_level_polarity < ((byte)0/*TIMP017Output_LineLEVEL_POLARITY_MIN*/)) ||
			    (timp017output_linelevel_level_polarity > ((byte)2 /*TIMP017Output_LineLEVEL_POLARITY_MAX*/)))
		    {
			    retVal =  false;
		    }
		    else if ((timp017output_linelevel_level_polarity % 1 != 0) &&
				    (timp017output_linelevel_level_polarity != ((byte)2 /*TIMP017Output_LineLEVEL_POLARITY_MAX*/)))
		    {
			    retVal =  false;
		    }
		    return retVal;
	    }
	    protected bool IsValidTIMP017Output_LineLEVEL_LEVEL_MICLINE(byte timp017output_linelevel_level_micline)
	    {
		    bool retVal = true;
		    if ((timp017output_linelevel_level_micline < ((byte)0/*TIMP017Output_LineLEVEL_MICLINE_MIN*/)) ||
			    (timp017output_linelevel_level_micline > ((byte)2 /*TIMP017Output_LineLEVEL_MICLINE_MAX*/)))
		    {
			    retVal =  false;
		    }
		    else if ((timp017output_linelevel_level_micline % 1 != 0) &&
				    (timp017output_linelevel_level_micline != ((byte)2 /*TIMP017Output_LineLEVEL_MICLINE_MAX*/)))
		    {
			    retVal =  false;
		    }
		    return retVal;
	    }
	    protected bool IsValidTIMP017Output_LineLEVEL_LEVEL_MAX_GAIN(decimal timp017output_linelevel_level_max_gain)
	    {
		    bool retVal = true;
		    // Same scaled integer test as the main gain: the value must be between -65 and 20 and
		    // on a 0.5 step, so -64.5 passes and -64.7 fails.
		    if ((Convert.ToInt64(timp017output_linelevel_level_max_gain * (decimal)1000.0) < Convert.ToInt64((decimal)-65000.0/*((decimal)-65.0 * (decimal)1000.0)*/)) ||
			    (Convert.ToInt64(timp017output_linelevel_level_max_gain * (decimal)1000.0) > Convert.ToInt64((decimal)20000.0/*((decimal)20.0 * (decimal)1000.0)*/)))
		    {
			    retVal = false;
		    }
		    else if ((Convert.ToInt64(timp017output_linelevel_level_max_gain * (decimal)1000.0) % Convert.ToInt64((decimal)500.0/*TIMP017Output_LineLEVEL_MAX_GAIN_DECIMALSTEP*/) != 0) &&
				    (timp017output_linelevel_level_max_gain != ((decimal)20.0 /*TIMP017Output_LineLEVEL_MAX_GAIN_MAX*/)))
		    {
			    retVal = false;
		    }
		    return retVal;
	    }
	    protected bool IsValidTIMP017Output_LineLEVEL_LEVEL_MIN_GAIN(decimal timp017output_linelevel_level_min_gain)
	    {
		    bool retVal = true;
		    // Identical bounds and step to the max gain check. The extra exemption is for exactly
		    // 20, not for the -65 minimum.
		    if ((Convert.ToInt64(timp017output_linelevel_level_min_gain * (decimal)1000.0) < Convert.ToInt64((decimal)-65000.0/*((decimal)-65.0 * (decimal)1000.0)*/)) ||
			    (Convert.ToInt64(timp017output_linelevel_level_min_gain * (decimal)1000.0) > Convert.ToInt64((decimal)20000.0/*((decimal)20.0 * (decimal)1000.0)*/)))
		    {
			    retVal = false;
		    }
		    else if ((Convert.ToInt64(timp017output_linelevel_level_min_gain * (decimal)1000.0) % Convert.ToInt64((decimal)500.0/*TIMP017Output_LineLEVEL_MIN_GAIN_DECIMALSTEP*/) != 0) &&
				    (timp017output_linelevel_level_min_gain != ((decimal)20.0 /*TIMP017Output_LineLEVEL_MIN_GAIN_MAX*/)))
		    {
			    retVal = false;
		    }
		    return retVal;
	    }
	    protected bool IsValidTIMP017Output_LineLEVEL_LEVEL_DIG_CPY(string timp017output_linelevel_level_dig_cpy)
	    {
		    bool retVal = true;
		    // The only rules are non-null and at most 129 characters. An empty string is valid.
		    if ((timp017output_linelevel_level_dig_cpy == null) ||
                (timp017output_linelevel_level_dig_cpy.Length < 0) || 
                (timp017output_linelevel_level_dig_cpy.Length > 129))
		    {
			    retVal = false;
		    }
		    return retVal;
	    }
        protected bool IsValidID(UInt32 id)
        {
            bool retVal = true;
            // The accepted range is 0 through 4294967040, the same cap the ID setter clamps to.
            if ((id < (uint)0.0) ||
                (id > 4294967040))
            {
                retVal = false;
            }
            else if ((id % 1 != 0) &&
                    (id != 4294967040))
            {
                retVal = false;
            }
            return retVal;
        }
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool retVal = true;
            // Null or more than 255 characters fails, and an empty label is valid.
            if ((rmrlabel == null) ||
                (rmrlabel.Length < 0) ||
                (rmrlabel.Length > 255))
            {
                retVal = false;
            }
            return retVal;
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // The event is raised only when a handler is attached and notifications are switched
            // on. Setters call this only after a value has passed its check and been stored, even
            // when the new value equals the old one.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
