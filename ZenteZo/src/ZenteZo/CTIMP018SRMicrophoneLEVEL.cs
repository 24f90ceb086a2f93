/*
 * Keeps nine values in one private struct and turns them into text and back. The nine values are
 * three decimals limited to -65..20 in steps of 0.5, three small bytes, a source string, an ID and
 * a label. The text forms are comma-separated config, group and macro lines and a fixed-order
 * command payload, which SetEPACommandPayload reads back. Every setter clamps numeric input, runs
 * the matching IsValid check, and only then stores the value and raises PropertyChanged; input
 * that fails the check is dropped and the old value kept. The constructors, SetValues,
 * SetDefaultValues and SetEPACommandPayload all write through those setters, so copies, defaults
 * and parsed payloads get the same checks. The static ParameterNumber and MaxParameterSize values
 * tie each property to its number in the text lines and to its width and place in the payload.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace ZenteZo
{

	public class CTIMP018SRMicrophoneLEVEL : System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Single backing store for every property: getters read it directly and setters write it
		/// only after validation, while Equals and IsValid read its fields without going through
		/// the properties.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(
			System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1,
			CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		private struct STIMP018SRMicrophoneLEVEL	
		{	
			public decimal TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE;
			public byte TIMP018SRMicrophoneLEVEL_LEVEL_MUTE;
			public byte TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR;
			public byte TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE;
			public decimal TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN;
			public decimal TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN;
			public string TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC;
			public uint ID;
			public string RmrLabel;
		}	
		
		private STIMP018SRMicrophoneLEVEL _TIMP018SRMicrophoneLEVEL;
									
		#region Constructors

        public CTIMP018SRMicrophoneLEVEL()
        {

            // String fields in the struct start as null; setting them here keeps them non-null
            // even if an override of the virtual SetDefaultValues leaves them alone.
            this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC = string.Empty;
            this._TIMP018SRMicrophoneLEVEL.RmrLabel = string.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Runs this() first so defaults are in place, then SetValues overwrites each field through
        /// the setters; a null source throws NullReferenceException.
        /// </summary>
        public CTIMP018SRMicrophoneLEVEL(CTIMP018SRMicrophoneLEVEL timp018srmicrophonelevel) : this()
        {
            SetValues(timp018srmicrophonelevel);
        }

        ~CTIMP018SRMicrophoneLEVEL()
        {
        }

		#endregion

        /// <summary>
        /// Raised by OnPropertyChanged with the property name as text, once per accepted set.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		#region Property Handlers

		public System.Decimal TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE
		{
			get { return this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE; }
			set	
			{ 
				
				// Clamps to -65..20 first, so 25 becomes 20 and -70 becomes -65; the step check
				// then rejects values off the 0.5 grid, such as 3.2, leaving the old value in
				// place with no event.
				decimal timp018srmicrophonelevel_level_gain_fine = value;
				if (timp018srmicrophonelevel_level_gain_fine > (decimal)2.0e+01)
				{
					timp018srmicrophonelevel_level_gain_fine = (decimal)2.0e+01;	
				}
				if (timp018srmicrophonelevel_level_gain_fine < (decimal)-6.5e+01)
				{
					timp018srmicrophonelevel_level_gain_fine = (decimal)-6.5e+01;	
				}
				if (IsValidTIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE(timp018srmicrophonelevel_level_gain_fine) == true) 
				{
					this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE = timp018srmicrophonelevel_level_gain_fine; 
					// Raised on every accepted set, even when the new value equals the stored one,
					// since no comparison is made.
					OnPropertyChanged("TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE");
				} 
			} 
		}
		
		public System.Byte TIMP018SRMicrophoneLEVEL_LEVEL_MUTE
		{
			get { return this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE; }
			set	
			{ 
				
				byte timp018srmicrophonelevel_level_mute = value;
				// Anything above 2 is stored as 2, so 200 becomes 2; the validator then only
				// confirms the 0..2 range.
				if (timp018srmicrophonelevel_level_mute > (byte)2)
				{
					timp018srmicrophonelevel_level_mute = (byte)2;	
				}
				if (timp018srmicrophonelevel_level_mute < (byte)0)
				{
					timp018srmicrophonelevel_level_mute = (byte)0;	
				}
				if (IsValidTIMP018SRMicrophoneLEVEL_LEVEL_MUTE(timp018srmicrophonelevel_level_mute) == true) 
				{
					this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE = timp018srmicrophonelevel_level_mute; 
					OnPropertyChanged("TIMP018SRMicrophoneLEVEL_LEVEL_MUTE");
				} 
			} 
		}
		
		public System.Byte TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR
		{
			get { return this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR; }
			set	
			{ 
				
				byte timp018srmicrophonelevel_level_phan_pwr = value;
				// Same clamp to 0..2 as MUTE, so an out-of-range byte is stored as 2 rather than
				// rejected.
				if (timp018srmicrophonelevel_level_phan_pwr > (byte)2)
				{
					timp018srmicrophonelevel_level_phan_pwr = (byte)2;	
				}
				if (timp018srmicrophonelevel_level_phan_pwr < (byte)0)
				{
					timp018srmicrophonelevel_level_phan_pwr = (byte)0;	
				}
				if (IsValidTIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR(timp018srmicrophonelevel_level_phan_pwr) == true) 
				{
					this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR = timp018srmicrophonelevel_level_phan_pwr; 
					OnPropertyChanged("TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR");
				} 
			} 
		}
		
		public System.Byte TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE
		{
			get { return this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE; }
			set	
			{ 
				
				byte timp018srmicrophonelevel_level_gain_coarse = value;
				// Values above 56 are stored as 56; 0..56 then always passes validation.
				if (timp018srmicrophonelevel_level_gain_coarse > (byte)56)
				{
					timp018srmicrophonelevel_level_gain_coarse = (byte)56;	
				}
				if (timp018srmicrophonelevel_level_gain_coarse < (byte)0)
				{
					timp018srmicrophonelevel_level_gain_coarse = (byte)0;	
				}
				if (IsValidTIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE(timp018srmicrophonelevel_level_gain_coarse) == true) 
				{
					this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE = timp018srmicrophonelevel_level_gain_coarse; 
					OnPropertyChanged("TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE");
				} 
			} 
		}
		
		public System.Decimal TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN
		{
			get { return this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN; }
			set	
			{ 
				
				// Same clamp and 0.5-step rule as GAIN_FINE; nothing here compares MAX_GAIN with
				// MIN_GAIN, so either can be set above the other.
				decimal timp018srmicrophonelevel_level_max_gain = value;
				if (timp018srmicrophonelevel_level_max_gain > (decimal)2.0e+01)
				{
					timp018srmicrophonelevel_level_max_gain = (decimal)2.0e+01;	
				}
				if (timp018srmicrophonelevel_level_max_gain < (decimal)-6.5e+01)
				{
					timp018srmicrophonelevel_level_max_gain = (decimal)-6.5e+01;	
				}
				if (IsValidTIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN(timp018srmicrophonelevel_level_max_gain) == true) 
				{
					this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN = timp018srmicrophonelevel_level_max_gain; 
					OnPropertyChanged("TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN");
				} 
			} 
		}
		
		public System.Decimal TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN
		{
			get { return this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN; }
			set	
			{ 
				
				// Same clamp and 0.5-step rule as GAIN_FINE, e.g. -64.5 is kept and -64.3 is
				// dropped.
				decimal timp018srmicrophonelevel_level_min_gain = value;
				if (timp018srmicrophonelevel_level_min_gain > (decimal)2.0e+01)
				{
					timp018srmicrophonelevel_level_min_gain = (decimal)2.0e+01;	
				}
				if (timp018srmicrophonelevel_level_min_gain < (decimal)-6.5e+01)
				{
					timp018srmicrophonelevel_level_min_gain = (decimal)-6.5e+01;	
				}
				if (IsValidTIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN(timp018srmicrophonelevel_level_min_gain) == true) 
				{
					this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN = timp018srmicrophonelevel_level_min_gain; 
					OnPropertyChanged("TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN");
				} 
			} 
		}
		
		public System.String TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC
		{
			get { return this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC; }
			set	
			{ 
				// No clamping for strings: null or text longer than 129 characters is rejected
				// whole, not cut down, and the old value stays.
				string timp018srmicrophonelevel_level_dig_src = value;

				if (IsValidTIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC(timp018srmicrophonelevel_level_dig_src) == true) 
				{
					this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC = timp018srmicrophonelevel_level_dig_src; 
					OnPropertyChanged("TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC");
				} 
			} 
		}
		
		public System.UInt32 ID
		{
			get { return this._TIMP018SRMicrophoneLEVEL.ID; }
			set	
			{ 
				
				uint id = value;
				// Clamps to 4294967040, the same bound IsValidID uses, so uint.MaxValue 4294967295
				// is stored as 4294967040.
				if (id > (uint)4294967040)
				{
					id = (uint)4294967040;	
				}
				if (id < (uint)0)
				{
					id = (uint)0;	
				}
				if (IsValidID(id) == true) 
				{
					this._TIMP018SRMicrophoneLEVEL.ID = id; 
					OnPropertyChanged("ID");
				} 
			} 
		}
		
		public System.String RmrLabel
		{
			get { return this._TIMP018SRMicrophoneLEVEL.RmrLabel; }
			set	
			{ 
				string rmrlabel = value;

				// Accepts any non-null string up to 255 characters; longer or null input is
				// ignored.
				if (IsValidRmrLabel(rmrlabel) == true) 
				{
					this._TIMP018SRMicrophoneLEVEL.RmrLabel = rmrlabel; 
					OnPropertyChanged("RmrLabel");
				} 
			} 
		}
		
        /// <summary>
        /// ParameterNumber values 1–4 and 7–9 are the numbers written by GetEPAConfigString and
        /// matched by GetEPAMacroString; MaxParameterSize gives each field's width in the command
        /// payload and the terms GetEPAPayloadLength sums.
        /// </summary>
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE_ParameterNumber
        { 
            get { return (uint)1; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize
        { 
            get { return (uint)8; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE_PropertyID
        { 
            get { return (uint)1682; }
        }
        
		
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_MUTE_ParameterNumber
        { 
            get { return (uint)2; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize
        { 
            get { return (uint)3; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_MUTE_PropertyID
        { 
            get { return (uint)1683; }
        }
        
		
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR_ParameterNumber
        { 
            get { return (uint)3; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize
        { 
            get { return (uint)6; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR_PropertyID
        { 
            get { return (uint)1684; }
        }
        
		
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE_ParameterNumber
        { 
            get { return (uint)4; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize
        { 
            get { return (uint)6; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE_PropertyID
        { 
            get { return (uint)1685; }
        }
        
		
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN_ParameterNumber
        { 
            get { return (uint)7; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
        { 
            get { return (uint)6; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN_PropertyID
        { 
            get { return (uint)1686; }
        }
        
		
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN_ParameterNumber
        { 
            get { return (uint)8; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
        { 
            get { return (uint)6; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN_PropertyID
        { 
            get { return (uint)1687; }
        }
        
		
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC_ParameterNumber
        { 
            get { return (uint)9; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize
        { 
            get { return (uint)129; }
        }
        
        public static System.UInt32 TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC_PropertyID
        { 
            get { return (uint)1688; }
        }
        
		
        /// <summary>
        /// ID and RmrLabel have parameter number and size 0: neither is written to the config lines
        /// or payload, and ID's zero size adds nothing to the payload length.
        /// </summary>
        public static System.UInt32 ID_ParameterNumber
        { 
            get { return (uint)0; }
        }
        
        public static System.UInt32 ID_MaxParameterSize
        { 
            get { return (uint)0; }
        }
        
        public static System.UInt32 ID_PropertyID
        { 
            get { return (uint)3413; }
        }
        
		
        public static System.UInt32 RmrLabel_ParameterNumber
        { 
            get { return (uint)0; }
        }
        
        public static System.UInt32 RmrLabel_MaxParameterSize
        { 
            get { return (uint)0; }
        }
        
        public static System.UInt32 RmrLabel_PropertyID
        { 
            get { return (uint)65538; }
        }
        
		#endregion

		#region Properties
		
		#endregion
			
		#region Methods
		
		/// <summary>
		/// SetDefaultValues method
		/// </summary>
		public virtual void SetDefaultValues()
		{
				
			// Each default goes through its setter and so passes the same checks; MAX_GAIN and
			// MIN_GAIN start at the two ends of the -65..20 range.
			this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE = (decimal)0.0e+00;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE = (byte)0;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR = (byte)0;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE = (byte)0;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN = (decimal)2.0e+01;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN = (decimal)-6.5e+01;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC = "";
			this.ID = (uint)0;
			this.RmrLabel = "";
        }		
		
		/// <summary>
		/// SetValues method
		/// </summary>
		public void SetValues(CTIMP018SRMicrophoneLEVEL timp018srmicrophonelevel)
		{
				
			// Copies through the setters, so each value is re-validated and raises
			// PropertyChanged; a null argument throws NullReferenceException on this first read.
			this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE = timp018srmicrophonelevel.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE = timp018srmicrophonelevel.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR = timp018srmicrophonelevel.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE = timp018srmicrophonelevel.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN = timp018srmicrophonelevel.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN = timp018srmicrophonelevel.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN;
			this.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC = timp018srmicrophonelevel.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC;
			this.ID = timp018srmicrophonelevel.ID;
			this.RmrLabel = timp018srmicrophonelevel.RmrLabel;
       }		
		
		/// <summary>
		/// Equals method
		/// </summary>
		public override bool Equals(object other)
		{
            // A null or other-typed argument fails the is test and gives false; otherwise all nine
            // stored fields must match, with strings compared by content.
            return other is CTIMP018SRMicrophoneLEVEL
                && this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE == ((CTIMP018SRMicrophoneLEVEL)other)._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE
                && this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE == ((CTIMP018SRMicrophoneLEVEL)other)._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE
                && this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR == ((CTIMP018SRMicrophoneLEVEL)other)._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR
                && this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE == ((CTIMP018SRMicrophoneLEVEL)other)._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE
                && this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN == ((CTIMP018SRMicrophoneLEVEL)other)._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN
                && this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN == ((CTIMP018SRMicrophoneLEVEL)other)._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN
                && this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC == ((CTIMP018SRMicrophoneLEVEL)other)._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC
                && this._TIMP018SRMicrophoneLEVEL.ID == ((CTIMP018SRMicrophoneLEVEL)other)._TIMP018SRMicrophoneLEVEL.ID
                && this._TIMP018SRMicrophoneLEVEL.RmrLabel == ((CTIMP018SRMicrophoneLEVEL)other)._TIMP018SRMicrophoneLEVEL.RmrLabel;
		}
		
		/// <summary>
		/// GetHashCode method
		/// </summary>
		public override int GetHashCode()
		{
			// Only ID is hashed; Equal objects always share an ID and so hash alike, while objects
			// differing only in other fields share a hash.
			return ID.GetHashCode();
		}
		
        /// <summary>
        /// IsValid method 
        /// -------------------------------------------------------------------------
        /// 
        /// Checks the current values in memory for the properties of this
        /// instance.
        /// 
        /// Returns true if all of the properties hold valid values, else false
        /// is returned.
        /// 
        /// -------------------------------------------------------------------------
        /// </summary>
		public virtual bool IsValid()
		{
			
			// Reads the struct fields directly rather than the properties and stops at the first
			// failing check.
			return this.IsValidTIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE(this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE)
				&& this.IsValidTIMP018SRMicrophoneLEVEL_LEVEL_MUTE(this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE)
				&& this.IsValidTIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR(this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR)
				&& this.IsValidTIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE(this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE)
				&& this.IsValidTIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN(this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN)
				&& this.IsValidTIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN(this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN)
				&& this.IsValidTIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC(this._TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC)
				&& this.IsValidID(this._TIMP018SRMicrophoneLEVEL.ID)
				&& this.IsValidRmrLabel(this._TIMP018SRMicrophoneLEVEL.RmrLabel);
		}
        
		public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds the shared line prefix "24,<ID>,", e.g. "24,5," for ID 5, which the second
			// overload puts in front of every line.
			string configBeginning = String.Format("{0},{1},",(ushort)24, this.ID);
			this.GetEPAConfigString(configBeginning, ref configString);
		}

		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Appends rather than replaces, one line per parameter as prefix, sub-block 1,
			// parameter number, value and CRLF; with ID 5 and MUTE 1 the mute line is
			// "24,5,1,2,1". Decimal lines use InvariantCulture so the separator is a dot, e.g.
			// "3.5"; ID and RmrLabel get no line.
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning,(ushort)1,(ushort)1, this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning,(ushort)1,(ushort)2, this.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning,(ushort)1,(ushort)3, this.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning,(ushort)1,(ushort)4, this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning,(ushort)1,(ushort)7, this.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning,(ushort)1,(ushort)8, this.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning,(ushort)1,(ushort)9, this.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC);
		}

		public virtual void GetEPAGroupConfigString(ref string configString)
		{
            // Unlike GetEPAConfigString this replaces configString, and the result has no trailing
            // comma or line break.
            configString = String.Format("{0},{1}", (ushort)24, this.ID);
		}
        
		public virtual void GetEPAMacroString(String prefix, System.UInt32 subBlockNumber, System.UInt32 parameterNumber, ref string macrostring)
		{
			// Cleared first so an unmatched sub-block or parameter number returns an empty string.
			macrostring = string.Empty;
			string macrostringprefix = String.Format("{0},{1},{2},",prefix, subBlockNumber, parameterNumber);
			// Only sub-block 1 with parameter numbers 1–4 or 7–9 yields text, as
			// "<prefix>,<value>"; with prefix "P" and parameter 2 holding mute 1 the result is
			// "P,1".
			if (subBlockNumber == (uint)1) 
			{
				switch (parameterNumber)
				{
                    case 1:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix, this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE);
                        break;
                    }
                    case 2:
                    {
                        macrostring = string.Format("{0},{1}",prefix, this.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE);
                        break;
                    }
                    case 3:
                    {
                        macrostring = string.Format("{0},{1}",prefix, this.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR);
                        break;
                    }
                    case 4:
                    {
                        macrostring = string.Format("{0},{1}",prefix, this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE);
                        break;
                    }
                    case 7:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix, this.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN);
                        break;
                    }
                    case 8:
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix, this.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN);
                        break;
                    }
                    case 9:
                    {
                        macrostring = string.Format("{0},{1}",prefix, this.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC);
                        break;
                    }
				}
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the fixed widths 8+3+6+6+6+6+129+0, giving the text "164"; RmrLabel's size is
			// not added.
			uint payloadLengthValue = (uint)0;
			payloadLengthValue += CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize;
			payloadLengthValue += CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize;
			payloadLengthValue += CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize;
			payloadLengthValue += CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize;
			payloadLengthValue += CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize;
			payloadLengthValue += CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize;
			payloadLengthValue += CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize;
			payloadLengthValue += CTIMP018SRMicrophoneLEVEL.ID_MaxParameterSize;
			payloadLength = String.Format("{0}",payloadLengthValue);
		}

		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Numeric fields are appended in the exact order SetEPACommandPayload reads them, each
			// sized by its MaxParameterSize; changing the order or a size on one side without the
			// other misaligns every later field.
			payload += C1Packet.ConvertNumberToString(this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize,this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize,this.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize,this.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize,this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize,this.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize,this.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN.ToString().Length);
			// The digital source is padded with NUL characters to its fixed width.
			// SetEPACommandPayload reads this position as a fixed block of 129 characters.
			payload += this.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC.PadRight((int)TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize, '\0');
		}

		public virtual void SetEPACommandPayload(string payload)
		{
			// offset is advanced through ref by each ConvertStringToNumber call, so the reads must
			// keep the payload's field order.
			int offset = 0;
			// Parsed values go through the setters: a gain off the 0.5 grid is dropped and the
			// previous value kept.
			this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE = C1Packet.ConvertStringToNumber(payload,ref offset,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize);
			// Convert.ToByte throws OverflowException for a value outside 0..255; an in-range
			// value then meets the setter's clamp, so 5 is stored as 2.
			this.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref offset,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize));
			this.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref offset,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize));
			this.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref offset,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize));
			this.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN = C1Packet.ConvertStringToNumber(payload,ref offset,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);
			this.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN = C1Packet.ConvertStringToNumber(payload,ref offset,CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);
			// Takes exactly 129 characters, so a payload too short for that block makes Substring
			// throw ArgumentOutOfRangeException; Trim then strips the NUL padding from both ends.
			this.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC = payload.Substring(offset,(int)CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize).Trim('\0');
			offset += (int)CTIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize;
		}

        protected System.Collections.Generic.List<XElement> _UnknownNodes = new System.Collections.Generic.List<XElement>();
        protected System.Collections.Generic.List<XAttribute> _UnknownAttributes = new System.Collections.Generic.List<XAttribute>();
        
        /// <summary>
        /// Gates OnPropertyChanged; it starts true.
        /// </summary>
        private bool _SendNotification = true;

        protected virtual void OnPropertyChanged(string name)
        {
            // Skipped when nobody is subscribed or notifications are off; handlers receive this
            // object and the property name.
            if (null != PropertyChanged && _SendNotification)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
		#endregion


		protected bool IsValidTIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE(decimal timp018srmicrophonelevel_level_gain_fine)
		{
			bool success = true;
			// Scales by 1000 and rounds to a whole number with Convert.ToInt64, then requires
			// -65000..20000 and a multiple of 500, i.e. 0.5 steps: 3.5 gives 3500 and passes; 3.2
			// gives 3200, remainder 200, and fails; -3.2 gives remainder -200 and also fails.
			if(Convert.ToInt64((timp018srmicrophonelevel_level_gain_fine*(decimal)1.0e+03)) < Convert.ToInt64((decimal)-6.5e+04) 
				|| Convert.ToInt64((timp018srmicrophonelevel_level_gain_fine*(decimal)1.0e+03)) > Convert.ToInt64((decimal)2.0e+04) )
			{
				 success = false;
			}
			else if (Convert.ToInt64((timp018srmicrophonelevel_level_gain_fine*(decimal)1.0e+03)) % Convert.ToInt64((decimal)5.0e+02) != 0
				&& timp018srmicrophonelevel_level_gain_fine != (decimal)2.0e+01)
			{
				success = false;
			}
			return success;
		}		
		
		/// <summary>
		/// The remainder by 1 of a whole byte is always 0, so only the 0..2 range decides the
		/// result.
		/// </summary>
		protected bool IsValidTIMP018SRMicrophoneLEVEL_LEVEL_MUTE(byte timp018srmicrophonelevel_level_mute)
		{
			bool success = true;
			if(timp018srmicrophonelevel_level_mute < (decimal)0.0e+00 
				 	|| timp018srmicrophonelevel_level_mute > (decimal)2.0e+00 )
			{
				 success = false;
			}
			else if (timp018srmicrophonelevel_level_mute % (decimal)1.0e+00 != 0
				&& timp018srmicrophonelevel_level_mute != (decimal)2.0e+00)
			{
				success = false;
			}
			return success;
		}		
		
		/// <summary>
		/// As with MUTE, only the 0..2 range decides the result.
		/// </summary>
		protected bool IsValidTIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR(byte timp018srmicrophonelevel_level_phan_pwr)
		{
			bool success = true;
			if(timp018srmicrophonelevel_level_phan_pwr < (decimal)0.0e+00 
				 	|| timp018srmicrophonelevel_level_phan_pwr > (decimal)2.0e+00 )
			{
				 success = false;
			}
			else if (timp018srmicrophonelevel_level_phan_pwr % (decimal)1.0e+00 != 0
				&& timp018srmicrophonelevel_level_phan_pwr != (decimal)2.0e+00)
			{
				success = false;
			}
			return success;
		}		
		
		/// <summary>
		/// Only the 0..56 range decides; the remainder test cannot fail for a whole byte.
		/// </summary>
		protected bool IsValidTIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE(byte timp018srmicrophonelevel_level_gain_coarse)
		{
			bool success = true;
			if(timp018srmicrophonelevel_level_gain_coarse < (decimal)0.0e+00 
				 	|| timp018srmicrophonelevel_level_gain_coarse > (decimal)5.6e+01 )
			{
				 success = false;
			}
			else if (timp018srmicrophonelevel_level_gain_coarse % (decimal)1.0e+00 != 0
				&& timp018srmicrophonelevel_level_gain_coarse != (decimal)5.6e+01)
			{
				success = false;
			}
			return success;
		}		
		
		/// <summary>
		/// Same scaled range and 0.5-step rule as the GAIN_FINE check.
		/// </summary>
		protected bool IsValidTIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN(decimal timp018srmicrophonelevel_level_max_gain)
		{
			bool success = true;
			if(Convert.ToInt64((timp018srmicrophonelevel_level_max_gain*(decimal)1.0e+03)) < Convert.ToInt64((decimal)-6.5e+04) 
				|| Convert.ToInt64((timp018srmicrophonelevel_level_max_gain*(decimal)1.0e+03)) > Convert.ToInt64((decimal)2.0e+04) )
			{
				 success = false;
			}
			else if (Convert.ToInt64((timp018srmicrophonelevel_level_max_gain*(decimal)1.0e+03)) % Convert.ToInt64((decimal)5.0e+02) != 0
				&& timp018srmicrophonelevel_level_max_gain != (decimal)2.0e+01)
			{
				success = false;
			}
			return success;
		}		
		
		/// <summary>
		/// Same scaled range and 0.5-step rule as the GAIN_FINE check.
		/// </summary>
		protected bool IsValidTIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN(decimal timp018srmicrophonelevel_level_min_gain)
		{
			bool success = true;
			if(Convert.ToInt64((timp018srmicrophonelevel_level_min_gain*(decimal)1.0e+03)) < Convert.ToInt64((decimal)-6.5e+04) 
				|| Convert.ToInt64((timp018srmicrophonelevel_level_min_gain*(decimal)1.0e+03)) > Convert.ToInt64((decimal)2.0e+04) )
			{
				 success = false;
			}
			else if (Convert.ToInt64((timp018srmicrophonelevel_level_min_gain*(decimal)1.0e+03)) % Convert.ToInt64((decimal)5.0e+02) != 0
				&& timp018srmicrophonelevel_level_min_gain != (decimal)2.0e+01)
			{
				success = false;
			}
			return success;
		}		
		
		protected bool IsValidTIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC(string timp018srmicrophonelevel_level_dig_src)
		{
			bool success = true;
			// A length is never negative, so this rejects only null and strings longer than 129
			// characters.
			if(timp018srmicrophonelevel_level_dig_src == null || timp018srmicrophonelevel_level_dig_src.Length < (decimal)0.0e+00 
				 || timp018srmicrophonelevel_level_dig_src.Length > (decimal)1.29e+02)
			{
				 success = false;
			}
			return success;
		}		
		
		protected bool IsValidID(uint id)
		{
			bool success = true;
			// A uint is whole and never negative, so only the upper bound of 4294967040 can fail
			// this check.
			if(id < (decimal)0.0e+00 
				 	|| id > (decimal)4.29496704e+09 )
			{
				 success = false;
			}
			else if (id % (decimal)1.0e+00 != 0
				&& id != (decimal)4.29496704e+09)
			{
				success = false;
			}
			return success;
		}		
		
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool success = true;
			// Rejects only null and strings longer than 255 characters.
			if(rmrlabel == null || rmrlabel.Length < (decimal)0.0e+00 
				 || rmrlabel.Length > (decimal)2.55e+02)
			{
				 success = false;
			}
			return success;
		}		
	}
}
