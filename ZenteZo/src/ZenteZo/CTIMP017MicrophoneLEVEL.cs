/*
 * Holds one set of nine level settings: three decimal gains, three small byte codes, a source
 * string, a numeric ID and a label. Each public setter clamps or checks its value before writing
 * it into one private struct, and raises PropertyChanged only when the value is accepted. The same
 * stored values are written out as comma-separated EPA config and macro text and as a fixed-width
 * command payload. SetEPACommandPayload reads a payload back in the same field order and with the
 * same widths that GetEPACommandPayload writes, so the two must be changed together.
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
    /// Bindable wrapper whose whole state sits in the private struct below. Every public property
    /// reads or writes one field of that struct.
    /// </summary>
    public class CTIMP017MicrophoneLEVEL:INotifyPropertyChanged
    {
        #region Internal Properties

        /// <summary>
        /// Single backing store for every property. Setters assign into its fields in place, and
        /// Equals and IsValid read the fields directly rather than through the getters.
        /// </summary>
        private STIMP017MicrophoneLEVEL _TIMP017MicrophoneLEVEL;

	    #region Default Values
	    /// <summary>
	    /// Sequential, byte-packed layout with nine fields in declaration order. The order of these
	    /// fields is independent of the EPA parameter numbers and of the payload order.
	    /// </summary>
	    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
	    struct STIMP017MicrophoneLEVEL
        {
 	        /// <summary>
 	        /// The decimal fields keep whatever scale the accepted value had, so 20.0M and 20.000M
 	        /// are stored as given and print differently, though they compare as equal.
 	        /// </summary>
 	        public decimal TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE;
	        public byte TIMP017MicrophoneLEVEL_LEVEL_MUTE;
	        public byte TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR;
	        public byte TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE;
	        public decimal TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN;
	        public decimal TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN;
	        /// <summary>
	        /// String fields of a struct start as null, and null fails the string validators, so
	        /// the constructor assigns them before anything else reads them.
	        /// </summary>
	        public string TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC;
	        public uint ID;
	        public string RmrLabel;       
        }
	    #endregion
	
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();	
	
        #endregion

        #region Constructors and Destructors

        public CTIMP017MicrophoneLEVEL()
        {
            // Put non-null strings in place before SetDefaultValues runs, so the struct never
            // holds null even if an override skips the string defaults.
            _TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC = string.Empty;
            _TIMP017MicrophoneLEVEL.RmrLabel = string.Empty;
            	
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that derived class's own constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor. this() applies the defaults first, then SetValues copies each value
        /// through the public setters, so every copied value is clamped and validated again. A null
        /// argument throws when SetValues reads its first property.
        /// </summary>
        public CTIMP017MicrophoneLEVEL(CTIMP017MicrophoneLEVEL timp017microphonelevel) : this()
        {
            SetValues(timp017microphonelevel);
        }

        // Destructor
        ~CTIMP017MicrophoneLEVEL()
        {
        }

        #endregion

        #region External Properties

        #region Properties

	// Gain Control
	public decimal TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE
	{
		get
		{
			return _TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE;
		}
		// Setting a value is a clamp followed by a step check. For example, 25 becomes 20.000 and
		// is stored, -70 becomes -65.000 and is stored, and 3.25 stays 3.25 but fails the 0.5
		// step, so the old value and no notification remain.
		set
		{
			decimal colValue = value;
			
			if( colValue > 20.000M ) { colValue = 20.000M; }
			if( colValue < -65.000M ) { colValue = -65.000M; }
			
			if( IsValidTIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE( colValue ) == true )
			{
				_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE = colValue;
				OnPropertyChanged("TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE");
			}
		}
	}

	public byte TIMP017MicrophoneLEVEL_LEVEL_MUTE
	{
		get
		{
			return _TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MUTE;
		}
		set
		{
			byte colValue = value;
			
			// Clamp any byte above 2 down to 2, so 5 is stored as 2. After this clamp every byte
			// passes the validator, so the set always succeeds.
			if( colValue > 2 ) { colValue = 2; }
			if( colValue < 0 ) { colValue = 0; }
			
			if( IsValidTIMP017MicrophoneLEVEL_LEVEL_MUTE( colValue ) == true )
			{
				_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MUTE = colValue;
				OnPropertyChanged("TIMP017MicrophoneLEVEL_LEVEL_MUTE");
			}
		}
	}

	public byte TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR
	{
		get
		{
			return _TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR;
		}
		set
		{
			byte colValue = value;
			
			if( colValue > 2 ) { colValue = 2; }
			if( colValue < 0 ) { colValue = 0; }
			
			// Same rule as the mute code: 0 to 2 with larger bytes clamped to 2, so every
			// assignment is stored and raises a notification.
			if( IsValidTIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR( colValue ) == true )
			{
				_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR = colValue;
				OnPropertyChanged("TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR");
			}
		}
	}

	public byte TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE
	{
		get
		{
			return _TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE;
		}
		set
		{
			byte colValue = value;
			
			// Coarse gain is an integer step from 0 to 56. A byte of 60 is stored as 56, and after
			// clamping every byte is accepted.
			if( colValue > 56 ) { colValue = 56; }
			if( colValue < 0 ) { colValue = 0; }
			
			if( IsValidTIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE( colValue ) == true )
			{
				_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE = colValue;
				OnPropertyChanged("TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE");
			}
		}
	}

	public decimal TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN
	{
		get
		{
			return _TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN;
		}
		set
		{
			decimal colValue = value;
			
			// Same clamp and 0.5 step rule as the fine gain, applied independently. Nothing checks
			// that the maximum stays above the minimum.
			if( colValue > 20.000M ) { colValue = 20.000M; }
			if( colValue < -65.000M ) { colValue = -65.000M; }
			
			if( IsValidTIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN( colValue ) == true )
			{
				_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN = colValue;
				OnPropertyChanged("TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN");
			}
		}
	}

	public decimal TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN
	{
		get
		{
			return _TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN;
		}
		set
		{
			decimal colValue = value;
			
			// Same range as the other gains. Its default of -65.0 is the lowest value the clamp
			// allows.
			if( colValue > 20.000M ) { colValue = 20.000M; }
			if( colValue < -65.000M ) { colValue = -65.000M; }
			
			if( IsValidTIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN( colValue ) == true )
			{
				_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN = colValue;
				OnPropertyChanged("TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN");
			}
		}
	}

	public string TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC
	{
		get
		{
			return _TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC;
		}
		set
		{
			string colValue = value;
			
			// Strings are not clamped or truncated. Null, or text longer than 129 characters, is
			// rejected outright and the previous value is kept.
			if( IsValidTIMP017MicrophoneLEVEL_LEVEL_DIG_SRC( colValue ) == true )
			{
				_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC = colValue;
				OnPropertyChanged("TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC");
			}
		}
	}

	public uint ID
	{
		get
		{
			return _TIMP017MicrophoneLEVEL.ID;
		}
		set
		{
			uint colValue = value;
			
			// IDs above 4294967040 are clamped to that ceiling, for example uint.MaxValue becomes
			// 4294967040. Every uint is then accepted.
			if( colValue > 4294967040U ) { colValue = 4294967040U; }
			if( colValue < 0U ) { colValue = 0U; }
			
			if( IsValidID( colValue ) == true )
			{
				_TIMP017MicrophoneLEVEL.ID = colValue;
				OnPropertyChanged("ID");
			}
		}
	}

	public string RmrLabel
	{
		get
		{
			return _TIMP017MicrophoneLEVEL.RmrLabel;
		}
		set
		{
			string colValue = value;
			
			// Labels are rejected, not cut, when null or longer than 255 characters.
			if( IsValidRmrLabel( colValue ) == true )
			{
				_TIMP017MicrophoneLEVEL.RmrLabel = colValue;
				OnPropertyChanged("RmrLabel");
			}
		}
	}

	#endregion

	#region Static Properties

	/// <summary>
	/// Parameter number used as the third comma field of each config line and as the case selector
	/// in GetEPAMacroString.
	/// </summary>
	public static uint TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE_ParameterNumber
	{
		get
		{
			return 1;
		}
	}
	
	/// <summary>
	/// Width of this field in the command payload. The payload writer and reader both use these
	/// sizes, and GetEPAPayloadLength sums them.
	/// </summary>
	public static uint TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize
	{
		get
		{
			return 8;
		}
	}
	
	/// <summary>
	/// The PropertyID values are constants exposed for callers. No method in this class reads them.
	/// </summary>
	public static uint TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE_PropertyID
	{
		get
		{
			return 127;
		}
	}

	public static uint TIMP017MicrophoneLEVEL_LEVEL_MUTE_ParameterNumber
	{
		get
		{
			return 2;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize
	{
		get
		{
			return 3;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_MUTE_PropertyID
	{
		get
		{
			return 128;
		}
	}

	public static uint TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR_ParameterNumber
	{
		get
		{
			return 3;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize
	{
		get
		{
			return 6;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR_PropertyID
	{
		get
		{
			return 129;
		}
	}

	public static uint TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE_ParameterNumber
	{
		get
		{
			return 4;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize
	{
		get
		{
			return 6;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE_PropertyID
	{
		get
		{
			return 130;
		}
	}

	public static uint TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN_ParameterNumber
	{
		get
		{
			return 7;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
	{
		get
		{
			return 6;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN_PropertyID
	{
		get
		{
			return 131;
		}
	}

	public static uint TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN_ParameterNumber
	{
		get
		{
			return 8;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
	{
		get
		{
			return 6;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN_PropertyID
	{
		get
		{
			return 132;
		}
	}

	public static uint TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC_ParameterNumber
	{
		get
		{
			return 9;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize
	{
		get
		{
			return 129;
		}
	}
	
	public static uint TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC_PropertyID
	{
		get
		{
			return 133;
		}
	}

	/// <summary>
	/// ID has parameter number 0 and payload size 0, so it adds nothing to the payload length sum
	/// and is written by no per-parameter config line. It appears only in the config prefix.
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
	/// RmrLabel likewise has number 0 and size 0. None of the EPA string or payload methods include
	/// it.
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
	
        #endregion   	

	#region Public Functions

        /// <summary>
        /// Defaults go through the public setters, so each one is validated and raises
        /// PropertyChanged for any subscriber. Max and min gain start at the two ends of the
        /// allowed range.
        /// </summary>
        public virtual void SetDefaultValues() 
        {
            TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE = 0.0M;
            TIMP017MicrophoneLEVEL_LEVEL_MUTE = 0;
            TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR = 0;
            TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE = 0;
            TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN = 20.0M;
            TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN = -65.0M;
            TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC = "";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies the nine properties one by one through the setters, in struct order. A source
        /// value that fails a validator leaves this object's current value in place rather than
        /// copying it.
        /// </summary>
        public void SetValues(CTIMP017MicrophoneLEVEL timp017microphonelevel)
        {
            this.TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE = timp017microphonelevel.TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE ;
            this.TIMP017MicrophoneLEVEL_LEVEL_MUTE = timp017microphonelevel.TIMP017MicrophoneLEVEL_LEVEL_MUTE ;
            this.TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR = timp017microphonelevel.TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR ;
            this.TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE = timp017microphonelevel.TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE ;
            this.TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN = timp017microphonelevel.TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN ;
            this.TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN = timp017microphonelevel.TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN ;
            this.TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC = timp017microphonelevel.TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC ;
            this.ID = timp017microphonelevel.ID ;
            this.RmrLabel = timp017microphonelevel.RmrLabel ;
        }

        /// <summary>
        /// Value equality over all nine stored fields, compared directly on the structs. A derived
        /// instance can equal a base instance, and strings compare by content.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is CTIMP017MicrophoneLEVEL) &&
                   (this._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE == ((CTIMP017MicrophoneLEVEL)other)._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE)&&
                   (this._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MUTE == ((CTIMP017MicrophoneLEVEL)other)._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MUTE)&&
                   (this._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR == ((CTIMP017MicrophoneLEVEL)other)._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR)&&
                   (this._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE == ((CTIMP017MicrophoneLEVEL)other)._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE)&&
                   (this._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN == ((CTIMP017MicrophoneLEVEL)other)._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN)&&
                   (this._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN == ((CTIMP017MicrophoneLEVEL)other)._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN)&&
                   (this._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC == ((CTIMP017MicrophoneLEVEL)other)._TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC)&&
                   (this._TIMP017MicrophoneLEVEL.ID == ((CTIMP017MicrophoneLEVEL)other)._TIMP017MicrophoneLEVEL.ID)&&
                   (this._TIMP017MicrophoneLEVEL.RmrLabel == ((CTIMP017MicrophoneLEVEL)other)._TIMP017MicrophoneLEVEL.RmrLabel);
        }

        /// <summary>
        /// Hash follows ID only, which keeps it consistent with Equals, since equal objects share
        /// an ID. Objects differing only in other fields collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }          

        /// <summary>
        /// Runs every validator against the stored values. State written only through the setters
        /// passes, because the setters store nothing that fails validation.
        /// </summary>
        public virtual bool IsValid() 
        {
            return IsValidTIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE(_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE)&&
                   IsValidTIMP017MicrophoneLEVEL_LEVEL_MUTE(_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MUTE)&&
                   IsValidTIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR(_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR)&&
                   IsValidTIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE(_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE)&&
                   IsValidTIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN(_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN)&&
                   IsValidTIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN(_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN)&&
                   IsValidTIMP017MicrophoneLEVEL_LEVEL_DIG_SRC(_TIMP017MicrophoneLEVEL.TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC)&&
                   IsValidID(_TIMP017MicrophoneLEVEL.ID)&&
                   IsValidRmrLabel(_TIMP017MicrophoneLEVEL.RmrLabel);
        }

        /// <summary>
        /// Builds the prefix "1,&lt;ID&gt;," and appends the per-parameter lines. With ID 5 and
        /// default values, the first line is "1,5,1,1,0.0\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", (ushort)1, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        
        /// <summary>
        /// Appends to configString rather than replacing it, so the caller decides whether to start
        /// from empty text. Lines go out in parameter order 1, 2, 3, 4, 7, 8, 9, each as prefix,
        /// sub-block 1, parameter number and value, ending in CRLF.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // The three decimal lines use InvariantCulture, so the decimal separator is always a
            // dot whatever the thread culture. The byte and string lines have no separators that
            // culture could change.
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE_ParameterNumber, TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)TIMP017MicrophoneLEVEL_LEVEL_MUTE_ParameterNumber, TIMP017MicrophoneLEVEL_LEVEL_MUTE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR_ParameterNumber, TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE_ParameterNumber, TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN_ParameterNumber, TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN_ParameterNumber, TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN);
            // The source string is written as stored, so any comma or line break inside it becomes
            // part of the config text.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC_ParameterNumber, TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC);
        }

        /// <summary>
        /// Replaces configString with "1,&lt;ID&gt;", which has no trailing comma, unlike the
        /// prefix built in GetEPAConfigString.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (ushort)1, ID);
        }

        /// <summary>
        /// Returns "&lt;prefix&gt;,&lt;value&gt;" for one parameter, such as "P,-65.0" for
        /// sub-block 1 and parameter 8. Any other sub-block, or a parameter number outside 1 to 4
        /// and 7 to 9, leaves macrostring empty.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first so that every unmatched case still returns a defined empty string, not
            // whatever the caller passed in.
            macrostring = string.Empty;
            string baseMacro = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

	    	if( subBlockNumber == 1 )
	    	{
			    // The cases match the ParameterNumber constants. Decimal values again use
			    // InvariantCulture.
			    switch( parameterNumber )
			    {
				    case 1 :
					    macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE);
                        break;
				    case 2 :
					    macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneLEVEL_LEVEL_MUTE);
                        break;
				    case 3 :
					    macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR);
                        break;
				    case 4 :
					    macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE);
                        break;
				    case 7 :
					    macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN);
                        break;
				    case 8 :
					    macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN);
                        break;
				    case 9 :
					    macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC);
                        break;
            	}
		    }
        }

	    /// <summary>
	    /// Sums the fixed widths: 8 + 3 + 6 + 6 + 6 + 6 + 129 + 0 gives 164, returned as the
	    /// decimal text "164".
	    /// </summary>
	    public virtual void GetEPAPayloadLength(ref string payloadLength)
	    {
		    uint localPayloadLength = TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize+
			TIMP017MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize+
			TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize+
			TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize+
			TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize+
			TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize+
			TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize+
			ID_MaxParameterSize;
            payloadLength = string.Format("{0}", localPayloadLength);
	    }

        /// <summary>
        /// Appends the seven settings as fixed-width fields in parameter order. The last argument
        /// of each call is the length of the value's default ToString text, for example 4 for 20.0.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE, TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize, TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE.ToString().Length);
            payload += C1Packet.ConvertNumberToString((Decimal)TIMP017MicrophoneLEVEL_LEVEL_MUTE, TIMP017MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize, TIMP017MicrophoneLEVEL_LEVEL_MUTE.ToString().Length);
            payload += C1Packet.ConvertNumberToString((Decimal)TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR, TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize, TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR.ToString().Length);
            payload += C1Packet.ConvertNumberToString((Decimal)TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE, TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize, TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN, TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN, TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN.ToString().Length);
            // The source string is right-padded with NUL characters to 129. The validator caps its
            // length at 129, so this field is always exactly that wide.
            payload += TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC.PadRight((int)TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize, '\0');
        }

		/// <summary>
		/// Parses a payload laid out as GetEPACommandPayload writes it. Values are assigned through
		/// the setters, so out-of-range numbers are clamped and off-step ones are ignored.
		/// </summary>
		public virtual void SetEPACommandPayload(string  payload)
		{
			// Single read cursor shared by reference across the number reads, so the fields must
			// be read in the same order and with the same widths used when writing.
			int startPos = 0;
            TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE = C1Packet.ConvertStringToNumber(payload, ref startPos, TIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize );
            // Convert.ToByte rounds the parsed decimal and throws OverflowException outside 0 to
            // 255, before the setter's clamp can apply.
            TIMP017MicrophoneLEVEL_LEVEL_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startPos, TIMP017MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize));
            TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startPos, TIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize));
            TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startPos, TIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize));
            TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN = C1Packet.ConvertStringToNumber(payload, ref startPos, TIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize );
            TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN = C1Packet.ConvertStringToNumber(payload, ref startPos, TIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize );
            // Takes the 129-character field and strips NUL padding from both ends. Substring
            // throws if the payload ends before this field is complete.
            TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC = payload.Substring(startPos,(int)TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize).Trim(new char[] { '\0'});
            startPos+=(int)TIMP017MicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize;
		}

	    #endregion

	    #region Protected Functions

        /// <summary>
        /// Scales the value to whole thousandths, then requires -65000 to 20000 and a multiple of
        /// 500, which means -65 to 20 in steps of 0.5.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneLEVEL_LEVEL_GAIN_FINE(decimal timp017microphonelevel_level_gain_fine)
        {
            bool retVal = true;

            // Convert.ToInt64 rounds the scaled value first. For example, 19.75 gives 19750, and
            // 19750 % 500 is 250, so it fails, while -64.5 gives -64500 and passes.
            if (Convert.ToInt64(timp017microphonelevel_level_gain_fine * 1000M) < Convert.ToInt64(-65000.000M) || Convert.ToInt64(timp017microphonelevel_level_gain_fine * 1000M) > Convert.ToInt64(20000.000M))
            {
                retVal = false;
            }
            else if (Convert.ToInt64(timp017microphonelevel_level_gain_fine * 1000M) % Convert.ToInt64(500.000M) != 0 && timp017microphonelevel_level_gain_fine != 20.000M)
            {
                retVal = false;
            }
            return retVal;
        }
        
        /// <summary>
        /// Accepts bytes 0 to 2. Any integer divided by 1 leaves no remainder, so the second test
        /// never rejects a byte.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneLEVEL_LEVEL_MUTE(byte timp017microphonelevel_level_mute)
        {
            bool retVal = true;
            
            if (timp017microphonelevel_level_mute < 0 || timp017microphonelevel_level_mute > 2)
            {
                retVal = false;
            }
            else if (timp017microphonelevel_level_mute % 1 != 0 && timp017microphonelevel_level_mute != 2)
            {
                retVal = false;
            }
            return retVal;
        }
        
        protected bool IsValidTIMP017MicrophoneLEVEL_LEVEL_PHAN_PWR(byte timp017microphonelevel_level_phan_pwr)
        {
            bool retVal = true;
            
            if (timp017microphonelevel_level_phan_pwr < 0 || timp017microphonelevel_level_phan_pwr > 2)
            {
                retVal = false;
            }
            else if (timp017microphonelevel_level_phan_pwr % 1 != 0 && timp017microphonelevel_level_phan_pwr != 2)
            {
                retVal = false;
            }
            return retVal;
        }
        
        /// <summary>
        /// Accepts bytes 0 to 56 inclusive.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneLEVEL_LEVEL_GAIN_COARSE(byte timp017microphonelevel_level_gain_coarse)
        {
            bool retVal = true;
            
            if (timp017microphonelevel_level_gain_coarse < 0 || timp017microphonelevel_level_gain_coarse > 56)
            {
                retVal = false;
            }
            else if (timp017microphonelevel_level_gain_coarse % 1 != 0 && timp017microphonelevel_level_gain_coarse != 56)
            {
                retVal = false;
            }
            return retVal;
        }
        
        /// <summary>
        /// Same range and 0.5 step as the fine gain. With a negative value the remainder is
        /// negative, so -64.75 gives -250 and fails.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneLEVEL_LEVEL_MAX_GAIN(decimal timp017microphonelevel_level_max_gain)
        {
            bool retVal = true;

            if (Convert.ToInt64(timp017microphonelevel_level_max_gain * 1000M) < Convert.ToInt64(-65000.000M) || Convert.ToInt64(timp017microphonelevel_level_max_gain * 1000M) > Convert.ToInt64(20000.000M))
            {
                retVal = false;
            }
            else if (Convert.ToInt64(timp017microphonelevel_level_max_gain * 1000M) % Convert.ToInt64(500.000M) != 0 && timp017microphonelevel_level_max_gain != 20.000M)
            {
                retVal = false;
            }
            return retVal;
        }
        
        /// <summary>
        /// Same range and step check as the other two gain validators.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneLEVEL_LEVEL_MIN_GAIN(decimal timp017microphonelevel_level_min_gain)
        {
            bool retVal = true;

            if (Convert.ToInt64(timp017microphonelevel_level_min_gain * 1000M) < Convert.ToInt64(-65000.000M) || Convert.ToInt64(timp017microphonelevel_level_min_gain * 1000M) > Convert.ToInt64(20000.000M))
            {
                retVal = false;
            }
            else if (Convert.ToInt64(timp017microphonelevel_level_min_gain * 1000M) % Convert.ToInt64(500.000M) != 0 && timp017microphonelevel_level_min_gain != 20.000M)
            {
                retVal = false;
            }
            return retVal;
        }
        
        /// <summary>
        /// Null, or longer than 129 characters, fails. The empty string passes.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneLEVEL_LEVEL_DIG_SRC(string timp017microphonelevel_level_dig_src)
        {
            bool retVal = true;
            
            if (timp017microphonelevel_level_dig_src == null || timp017microphonelevel_level_dig_src.Length < 0 || timp017microphonelevel_level_dig_src.Length > 129 )
            {
                retVal = false;
            }
            return retVal;
        }
        
        /// <summary>
        /// Accepts every uint up to 4294967040.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool retVal = true;
            
            if (id < 0 || id > 4294967040U)
            {
                retVal = false;
            }
            else if (id % 1 != 0 && id != 4294967040U)
            {
                retVal = false;
            }
            return retVal;
        }
        
        /// <summary>
        /// Null, or longer than 255 characters, fails. The empty string passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool retVal = true;
            
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255 )
            {
                retVal = false;
            }
            return retVal;
        }

	    #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Gate for notifications. It starts true, and OnPropertyChanged raises nothing while it is
        /// false.
        /// </summary>
        private bool _SendNotification = true;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by each setter only after a value is stored, with that property's name.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // Nothing is raised when no handler is attached, which is the case during construction
            // because no caller can subscribe before the constructor returns.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion        
    }
}
