/*
 * Holds the settings of one output line filter: a TYPE byte, five strings (FCY, GAIN, SLOPE, SFT,
 * BW), an ENABLE byte, an ID and a label. Every write goes through a property setter that clamps
 * numeric values, rejects strings that are null or too long, and raises PropertyChanged. The
 * constructors, the defaults, the copy path and the payload parser all reuse these setters. The
 * static ParameterNumber and MaxParameterSize values tie each field to a position and a width.
 * Config and macro strings address fields by parameter numbers 1 to 7 under sub-block 3, while the
 * command payload is a fixed-width concatenation that SetEPACommandPayload slices apart in the
 * same order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    public class CTIMP018Output_LineFILTER_2 : INotifyPropertyChanged
    {

        /// <summary>
        /// The string fields of the backing struct start as null, so they are set to empty here
        /// before SetDefaultValues runs. Because SetDefaultValues is virtual, a derived override
        /// that skips a field still leaves that field empty rather than null.
        /// </summary>
        public CTIMP018Output_LineFILTER_2() 
        { 
            this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_FCY = string.Empty; 
            this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_GAIN = string.Empty; 
            this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SLOPE = string.Empty; 
            this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SFT = string.Empty; 
            this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_BW = string.Empty; 
			

            
            this._TIMP018Output_LineFILTER_2.RmrLabel = string.Empty; 
            this.SetDefaultValues(); 
        } 
 
 
        /// <summary>
        /// Builds a default instance and then copies the source through the public setters, so each
        /// copied value is checked again on the way in. A null source throws a
        /// NullReferenceException when its first property is read in SetValues.
        /// </summary>
        public CTIMP018Output_LineFILTER_2( CTIMP018Output_LineFILTER_2 timp018output_linefilter_2 ) 
			: this()
        {
            this.SetValues(timp018output_linefilter_2); 
        } 
		
        ~CTIMP018Output_LineFILTER_2() { }

		/// <summary>
		/// Values above 11 are clamped to 11 before validation, so setting 200 stores 11. Any
		/// clamped value in 0..11 passes IsValidTIMP018Output_LineFILTER_2_FILTER_2_TYPE, so every
		/// assignment is stored. The change notification fires even when the new value equals the
		/// old one.
		/// </summary>
		public byte TIMP018Output_LineFILTER_2_FILTER_2_TYPE {
			get {
				return this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_TYPE;
			}
			set {
				byte val = value;
				if (( (int)val > (int)11 )) 
				{
					val = ((byte)(11));
				}
				if (( (int)val < (int)0 )) 
				{
					val = ((byte)(0));
				}
				
				if( this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_TYPE( val ) )
				{
					this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_TYPE = val;
					this.OnPropertyChanged( "TIMP018Output_LineFILTER_2_FILTER_2_TYPE" );
					
				}
			}
		}
		
		/// <summary>
		/// A null value, or a value longer than 10 characters, fails validation and is silently
		/// ignored: the previous value stays and no event is raised. The limit matches
		/// FCY_MaxParameterSize, which keeps the value inside its padded slot in the command
		/// payload.
		/// </summary>
		public string TIMP018Output_LineFILTER_2_FILTER_2_FCY {
			get {
				return this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_FCY;
			}
			set {
				string val = value;
				
				if( this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_FCY( val ) )
				{
					this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_FCY = val;
					this.OnPropertyChanged( "TIMP018Output_LineFILTER_2_FILTER_2_FCY" );
					
				}
			}
		}
		
		/// <summary>
		/// Same rule as FCY with a 7-character limit: a null or over-long value is dropped without
		/// notice. For example, "12345678" leaves the old gain in place.
		/// </summary>
		public string TIMP018Output_LineFILTER_2_FILTER_2_GAIN {
			get {
				return this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_GAIN;
			}
			set {
				string val = value;
				
				if( this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_GAIN( val ) )
				{
					this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_GAIN = val;
					this.OnPropertyChanged( "TIMP018Output_LineFILTER_2_FILTER_2_GAIN" );
					
				}
			}
		}
		
		/// <summary>
		/// Accepts null-free strings of up to 7 characters, matching SLOPE_MaxParameterSize.
		/// Anything else is ignored without raising PropertyChanged.
		/// </summary>
		public string TIMP018Output_LineFILTER_2_FILTER_2_SLOPE {
			get {
				return this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SLOPE;
			}
			set {
				string val = value;
				
				if( this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_SLOPE( val ) )
				{
					this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SLOPE = val;
					this.OnPropertyChanged( "TIMP018Output_LineFILTER_2_FILTER_2_SLOPE" );
					
				}
			}
		}
		
		/// <summary>
		/// The limit here is 3 characters, the narrowest of the string fields. "100" is stored,
		/// while "1000" is ignored and the old value is kept.
		/// </summary>
		public string TIMP018Output_LineFILTER_2_FILTER_2_SFT {
			get {
				return this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SFT;
			}
			set {
				string val = value;
				
				if( this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_SFT( val ) )
				{
					this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SFT = val;
					this.OnPropertyChanged( "TIMP018Output_LineFILTER_2_FILTER_2_SFT" );
					
				}
			}
		}
		
		/// <summary>
		/// Accepts strings of up to 7 characters, the width BW occupies in the command payload.
		/// Null or longer input leaves the field unchanged.
		/// </summary>
		public string TIMP018Output_LineFILTER_2_FILTER_2_BW {
			get {
				return this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_BW;
			}
			set {
				string val = value;
				
				if( this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_BW( val ) )
				{
					this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_BW = val;
					this.OnPropertyChanged( "TIMP018Output_LineFILTER_2_FILTER_2_BW" );
					
				}
			}
		}
		
		/// <summary>
		/// Values above 2 are clamped to 2, so setting 9 stores 2. The clamped value always passes
		/// its check, so every assignment is stored and announced.
		/// </summary>
		public byte TIMP018Output_LineFILTER_2_FILTER_2_ENABLE {
			get {
				return this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE;
			}
			set {
				byte val = value;
				if (( (int)val > (int)2 )) 
				{
					val = ((byte)(2));
				}
				if (( (int)val < (int)0 )) 
				{
					val = ((byte)(0));
				}
				
				if( this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_ENABLE( val ) )
				{
					this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE = val;
					this.OnPropertyChanged( "TIMP018Output_LineFILTER_2_FILTER_2_ENABLE" );
					
				}
			}
		}
		
		/// <summary>
		/// IDs above 0xFFFFFF00 are clamped down to 0xFFFFFF00 before the check. The ID appears in
		/// the config and group strings and is the only input to GetHashCode.
		/// </summary>
		public uint ID {
			get {
				return this._TIMP018Output_LineFILTER_2.ID;
			}
			set {
				uint val = value;
				if( val > (uint)0xFFFFFF00u ) 
				{
					val = (uint)0xFFFFFF00u;
				}
				if (( val < (uint)0 )) 
				{
					val = (uint)(0);
				}
				
				if( this.IsValidID( val ) )
				{
					this._TIMP018Output_LineFILTER_2.ID = val;
					this.OnPropertyChanged( "ID" );
					
				}
			}
		}
		
		/// <summary>
		/// The label may be empty or up to 255 characters long; null or longer input is ignored.
		/// The label takes no part in any config, macro or payload output of this class.
		/// </summary>
		public string RmrLabel {
			get {
				return this._TIMP018Output_LineFILTER_2.RmrLabel;
			}
			set {
				string val = value;
				
				if( this.IsValidRmrLabel( val ) )
				{
					this._TIMP018Output_LineFILTER_2.RmrLabel = val;
					this.OnPropertyChanged( "RmrLabel" );
					
				}
			}
		}
		
		
		/// <summary>
		/// Parameter numbers 1 to 7 are the same indices GetEPAConfigString writes and
		/// GetEPAMacroString switches on, so any renumbering has to change all three places
		/// together.
		/// </summary>
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_TYPE_ParameterNumber
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Each MaxParameterSize is the fixed width of its field in the command payload. It is used
		/// both when padding in GetEPACommandPayload and when slicing in SetEPACommandPayload.
		/// </summary>
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize
		{
			get { return 3; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_TYPE_PropertyID
		{
			get { return 498; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_FCY_ParameterNumber
		{
			get { return 2; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize
		{
			// FCY has the widest slot, 10 characters, which is also the length limit its validator
			// enforces.
			get { return 10; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_FCY_PropertyID
		{
			get { return 499; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_GAIN_ParameterNumber
		{
			get { return 3; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize
		{
			get { return 7; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_GAIN_PropertyID
		{
			get { return 500; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_SLOPE_ParameterNumber
		{
			get { return 4; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize
		{
			get { return 7; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_SLOPE_PropertyID
		{
			get { return 501; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_SFT_ParameterNumber
		{
			get { return 5; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize
		{
			get { return 3; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_SFT_PropertyID
		{
			get { return 502; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_BW_ParameterNumber
		{
			get { return 6; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize
		{
			get { return 7; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_BW_PropertyID
		{
			get { return 503; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_ENABLE_ParameterNumber
		{
			get { return 7; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize
		{
			// ENABLE gets a 6-character numeric slot in the payload, even though its stored value
			// is at most 2.
			get { return 6; }
		}
		
		public static uint TIMP018Output_LineFILTER_2_FILTER_2_ENABLE_PropertyID
		{
			get { return 504; }
		}
		
		/// <summary>
		/// ID and RmrLabel carry parameter number 0 and size 0. They have no slot in the command
		/// payload, and ID adds nothing to the payload length sum.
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
		

        #region Overrides
		
        /// <summary>
        /// Resets every field through its setter, so each reset raises PropertyChanged for any
        /// subscriber. TYPE, ENABLE and ID go to 0, and the strings go to empty.
        /// </summary>
        public virtual void SetDefaultValues()
        {
			this.TIMP018Output_LineFILTER_2_FILTER_2_TYPE = 0;
			this.TIMP018Output_LineFILTER_2_FILTER_2_FCY = "";
			this.TIMP018Output_LineFILTER_2_FILTER_2_GAIN = "";
			this.TIMP018Output_LineFILTER_2_FILTER_2_SLOPE = "";
			this.TIMP018Output_LineFILTER_2_FILTER_2_SFT = "";
			this.TIMP018Output_LineFILTER_2_FILTER_2_BW = "";
			this.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE = 0;
			this.ID = 0;
			this.RmrLabel = "";
        }

        /// <summary>
        /// Copies field by field through the setters, so values are validated again and
        /// notifications are raised for each field. Fields are copied in the same order as their
        /// parameter numbers.
        /// </summary>
        public void SetValues( CTIMP018Output_LineFILTER_2 timp018output_linefilter_2 )
        {
			this.TIMP018Output_LineFILTER_2_FILTER_2_TYPE = timp018output_linefilter_2.TIMP018Output_LineFILTER_2_FILTER_2_TYPE;
			this.TIMP018Output_LineFILTER_2_FILTER_2_FCY = timp018output_linefilter_2.TIMP018Output_LineFILTER_2_FILTER_2_FCY;
			this.TIMP018Output_LineFILTER_2_FILTER_2_GAIN = timp018output_linefilter_2.TIMP018Output_LineFILTER_2_FILTER_2_GAIN;
			this.TIMP018Output_LineFILTER_2_FILTER_2_SLOPE = timp018output_linefilter_2.TIMP018Output_LineFILTER_2_FILTER_2_SLOPE;
			this.TIMP018Output_LineFILTER_2_FILTER_2_SFT = timp018output_linefilter_2.TIMP018Output_LineFILTER_2_FILTER_2_SFT;
			this.TIMP018Output_LineFILTER_2_FILTER_2_BW = timp018output_linefilter_2.TIMP018Output_LineFILTER_2_FILTER_2_BW;
			this.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE = timp018output_linefilter_2.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE;
			this.ID = timp018output_linefilter_2.ID;
			this.RmrLabel = timp018output_linefilter_2.RmrLabel;
        }
		
        /// <summary>
        /// The type test runs first, so the casts that follow cannot fail, and a null argument
        /// returns false. Strings are compared with ==, which compares characters. The label counts
        /// toward equality even though it is absent from every output format.
        /// </summary>
        public override bool Equals(object other)
        {
            return
                    other is CTIMP018Output_LineFILTER_2
                && this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_TYPE == ((CTIMP018Output_LineFILTER_2)other)._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_TYPE
                && this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_FCY == ((CTIMP018Output_LineFILTER_2)other)._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_FCY
                && this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_GAIN == ((CTIMP018Output_LineFILTER_2)other)._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_GAIN
                && this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SLOPE == ((CTIMP018Output_LineFILTER_2)other)._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SLOPE
                && this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SFT == ((CTIMP018Output_LineFILTER_2)other)._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SFT
                && this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_BW == ((CTIMP018Output_LineFILTER_2)other)._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_BW
                && this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE == ((CTIMP018Output_LineFILTER_2)other)._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE
                && this._TIMP018Output_LineFILTER_2.ID == ((CTIMP018Output_LineFILTER_2)other)._TIMP018Output_LineFILTER_2.ID
                && this._TIMP018Output_LineFILTER_2.RmrLabel == ((CTIMP018Output_LineFILTER_2)other)._TIMP018Output_LineFILTER_2.RmrLabel
				;
        }

        /// <summary>
        /// Hashes only the ID. Objects that are Equals to each other share an ID and therefore a
        /// hash code, while objects that differ only in other fields collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        #endregion

        #region Validation

        /// <summary>
        /// Runs each field's validator on the stored value and stops at the first failure. The
        /// order follows the parameter order, with ID and label last.
        /// </summary>
        public virtual bool IsValid()
        {
            return 
                    this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_TYPE( this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_TYPE )
                && this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_FCY( this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_FCY )
                && this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_GAIN( this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_GAIN )
                && this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_SLOPE( this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SLOPE )
                && this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_SFT( this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_SFT )
                && this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_BW( this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_BW )
                && this.IsValidTIMP018Output_LineFILTER_2_FILTER_2_ENABLE( this._TIMP018Output_LineFILTER_2.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE )
                && this.IsValidID( this._TIMP018Output_LineFILTER_2.ID )
                && this.IsValidRmrLabel( this._TIMP018Output_LineFILTER_2.RmrLabel )
				;
        }

        #endregion

        #region Interface

        /// <summary>
        /// Builds the prefix "3,&lt;ID&gt;," and delegates. With ID 42 and TYPE 5, the first
        /// appended line is "3,42,3,1,5" followed by CR LF.
        /// </summary>
        public virtual void GetEPAConfigString( ref string configString )
        {
            string configBeginning = string.Format( "{0},{1},", (UInt16)3, this.ID );
            this.GetEPAConfigString( configBeginning , ref configString );
        }

        /// <summary>
        /// Appends one CR LF terminated line per parameter in the form prefix, sub-block 3,
        /// parameter number, value. It appends with += rather than assigning, so callers can
        /// collect several blocks in one string. A null configString concatenates as empty. The
        /// caller-supplied prefix lets other code replace the "3,&lt;ID&gt;," beginning.
        /// </summary>
        public virtual void GetEPAConfigString( string configBeginning , ref string configString )
        {
            configString += string.Format( "{0}{1},{2},{3}\x0D\x0A", configBeginning, (UInt16)3,(UInt16)1, this.TIMP018Output_LineFILTER_2_FILTER_2_TYPE);
            
            configString += string.Format( "{0}{1},{2},{3}\x0D\x0A", configBeginning, (UInt16)3,(UInt16)2, this.TIMP018Output_LineFILTER_2_FILTER_2_FCY);
            
            configString += string.Format( "{0}{1},{2},{3}\x0D\x0A", configBeginning, (UInt16)3,(UInt16)3, this.TIMP018Output_LineFILTER_2_FILTER_2_GAIN);
            
            configString += string.Format( "{0}{1},{2},{3}\x0D\x0A", configBeginning, (UInt16)3,(UInt16)4, this.TIMP018Output_LineFILTER_2_FILTER_2_SLOPE);
            
            configString += string.Format( "{0}{1},{2},{3}\x0D\x0A", configBeginning, (UInt16)3,(UInt16)5, this.TIMP018Output_LineFILTER_2_FILTER_2_SFT);
            
            configString += string.Format( "{0}{1},{2},{3}\x0D\x0A", configBeginning, (UInt16)3,(UInt16)6, this.TIMP018Output_LineFILTER_2_FILTER_2_BW);
            
            configString += string.Format( "{0}{1},{2},{3}\x0D\x0A", configBeginning, (UInt16)3,(UInt16)7, this.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE);
        }
		/// <summary>
		/// Unlike the config builder, this overwrites configString. With ID 42 the result is
		/// "3,42", with no trailing comma or line break.
		/// </summary>
		public virtual void GetEPAGroupConfigString( ref string configString )
        {
            configString = string.Format( "{0},{1}", (UInt16)3, this.ID); 
        }

        /// <summary>
        /// Writes "prefix,value" for one parameter. Only sub-block 3 with parameter numbers 1 to 7
        /// produces text; any other combination leaves the result empty. For example, prefix "M",
        /// sub-block 3, parameter 2 and FCY "1000" give "M,1000".
        /// </summary>
        public virtual void GetEPAMacroString( string prefix , uint subBlockNumber , uint parameterNumber, ref string macrostring )
        {
            //Initialize to blank string
            macrostring = string.Empty; 
            string beginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if( subBlockNumber == 3 )
			{
				switch(parameterNumber)
				{
					
					case 1 :
						macrostring = string.Format("{0},{1}",prefix,this.TIMP018Output_LineFILTER_2_FILTER_2_TYPE);
						break;
								
					case 2 :
						macrostring = string.Format("{0},{1}",prefix,this.TIMP018Output_LineFILTER_2_FILTER_2_FCY);
						break;
								
					case 3 :
						macrostring = string.Format("{0},{1}",prefix,this.TIMP018Output_LineFILTER_2_FILTER_2_GAIN);
						break;
								
					case 4 :
						macrostring = string.Format("{0},{1}",prefix,this.TIMP018Output_LineFILTER_2_FILTER_2_SLOPE);
						break;
								
					case 5 :
						macrostring = string.Format("{0},{1}",prefix,this.TIMP018Output_LineFILTER_2_FILTER_2_SFT);
						break;
								
					case 6 :
						macrostring = string.Format("{0},{1}",prefix,this.TIMP018Output_LineFILTER_2_FILTER_2_BW);
						break;
								
					case 7 :
						macrostring = string.Format("{0},{1}",prefix,this.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE);
						break;
				
				}
			}
        }

        /// <summary>
        /// Sums the fixed widths of all payload slots: 3+10+7+7+3+7+6+0 = 43, so payloadLength
        /// becomes "43". This matches the string length GetEPACommandPayload produces, because
        /// every string slot is padded to exactly its width.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = 
                  TIMP018Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize
                + TIMP018Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize
                + TIMP018Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize
                + TIMP018Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize
                + TIMP018Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize
                + TIMP018Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize
                + TIMP018Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize
                + ID_MaxParameterSize
                ;
            payloadLength = string.Format("{0}",length);
        }
		
		

        /// <summary>
        /// Appends fields in parameter order. TYPE and ENABLE are formatted by
        /// C1Packet.ConvertNumberToString with their slot width and digit count. Strings are
        /// right-padded with NUL characters to their slot width; for example, SFT "5" becomes "5"
        /// plus two NULs. The setters keep strings within their widths, so each slot has a fixed
        /// size and offsets stay aligned for parsing.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString( this.TIMP018Output_LineFILTER_2_FILTER_2_TYPE, TIMP018Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize, this.TIMP018Output_LineFILTER_2_FILTER_2_TYPE.ToString().Length);
            payload += TIMP018Output_LineFILTER_2_FILTER_2_FCY.PadRight((int)TIMP018Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');
            payload += TIMP018Output_LineFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP018Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');
            payload += TIMP018Output_LineFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP018Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');
            payload += TIMP018Output_LineFILTER_2_FILTER_2_SFT.PadRight((int)TIMP018Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');
            payload += TIMP018Output_LineFILTER_2_FILTER_2_BW.PadRight((int)TIMP018Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString( this.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE, TIMP018Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize, this.TIMP018Output_LineFILTER_2_FILTER_2_ENABLE.ToString().Length);
            
        }
        
        /// <summary>
        /// Reads the slots back in the same order GetEPACommandPayload writes them. start tracks
        /// the read offset: the numeric reads advance it through the ref argument, and each string
        /// read adds its slot width. A payload shorter than the running offset makes Substring
        /// throw ArgumentOutOfRangeException. Results pass through the setters, so a TYPE above 11
        /// is clamped. ID and RmrLabel are left unchanged.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int start = 0;
			
			TIMP018Output_LineFILTER_2_FILTER_2_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber( payload, ref start, TIMP018Output_LineFILTER_2_FILTER_2_TYPE_MaxParameterSize ));
			
			// Trim removes the NUL padding from both ends, so a slot holding "5" followed by NULs
			// yields "5".
			TIMP018Output_LineFILTER_2_FILTER_2_FCY =  payload.Substring(start, (int)TIMP018Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize).Trim('\0');
			start +=(int)TIMP018Output_LineFILTER_2_FILTER_2_FCY_MaxParameterSize;
			
			TIMP018Output_LineFILTER_2_FILTER_2_GAIN =  payload.Substring(start, (int)TIMP018Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize).Trim('\0');
			start +=(int)TIMP018Output_LineFILTER_2_FILTER_2_GAIN_MaxParameterSize;
			
			TIMP018Output_LineFILTER_2_FILTER_2_SLOPE =  payload.Substring(start, (int)TIMP018Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize).Trim('\0');
			start +=(int)TIMP018Output_LineFILTER_2_FILTER_2_SLOPE_MaxParameterSize;
			
			TIMP018Output_LineFILTER_2_FILTER_2_SFT =  payload.Substring(start, (int)TIMP018Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize).Trim('\0');
			start +=(int)TIMP018Output_LineFILTER_2_FILTER_2_SFT_MaxParameterSize;
			
			TIMP018Output_LineFILTER_2_FILTER_2_BW =  payload.Substring(start, (int)TIMP018Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize).Trim('\0');
			start +=(int)TIMP018Output_LineFILTER_2_FILTER_2_BW_MaxParameterSize;
			
			TIMP018Output_LineFILTER_2_FILTER_2_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber( payload, ref start, TIMP018Output_LineFILTER_2_FILTER_2_ENABLE_MaxParameterSize ));
			
        }
		
		/// <summary>
		/// Accepts 0 to 11, the same range the TYPE setter clamps to.
		/// </summary>
		protected bool IsValidTIMP018Output_LineFILTER_2_FILTER_2_TYPE( /* byte */ byte timp018output_linefilter_2_filter_2_type )
        {
            bool isValid = true;

            // set bounds
            if( ( timp018output_linefilter_2_filter_2_type < 0 ) || ( timp018output_linefilter_2_filter_2_type > 11 ) ) 
                isValid = false;

            else if( ( timp018output_linefilter_2_filter_2_type % 1 != 0 ) && ( timp018output_linefilter_2_filter_2_type != 11 ))
                isValid = false;
                		
            return isValid;
        }
		
		/// <summary>
		/// Testing for null first means Length is read only on a non-null string, because ||
		/// short-circuits.
		/// </summary>
		protected bool IsValidTIMP018Output_LineFILTER_2_FILTER_2_FCY( /* string */ string timp018output_linefilter_2_filter_2_fcy )
        {
            bool isValid = true;

            // set bounds
            if( timp018output_linefilter_2_filter_2_fcy == null || (timp018output_linefilter_2_filter_2_fcy.Length < 0 ) || (timp018output_linefilter_2_filter_2_fcy.Length > 10 ) ) 
                isValid = false;

                		
            return isValid;
        }
		
		protected bool IsValidTIMP018Output_LineFILTER_2_FILTER_2_GAIN( /* string */ string timp018output_linefilter_2_filter_2_gain )
        {
            bool isValid = true;

            // set bounds
            if( timp018output_linefilter_2_filter_2_gain == null || (timp018output_linefilter_2_filter_2_gain.Length < 0 ) || (timp018output_linefilter_2_filter_2_gain.Length > 7 ) ) 
                isValid = false;

                		
            return isValid;
        }
		
		protected bool IsValidTIMP018Output_LineFILTER_2_FILTER_2_SLOPE( /* string */ string timp018output_linefilter_2_filter_2_slope )
        {
            bool isValid = true;

            // set bounds
            if( timp018output_linefilter_2_filter_2_slope == null || (timp018output_linefilter_2_filter_2_slope.Length < 0 ) || (timp018output_linefilter_2_filter_2_slope.Length > 7 ) ) 
                isValid = false;

                		
            return isValid;
        }
		
		protected bool IsValidTIMP018Output_LineFILTER_2_FILTER_2_SFT( /* string */ string timp018output_linefilter_2_filter_2_sft )
        {
            bool isValid = true;

            // set bounds
            if( timp018output_linefilter_2_filter_2_sft == null || (timp018output_linefilter_2_filter_2_sft.Length < 0 ) || (timp018output_linefilter_2_filter_2_sft.Length > 3 ) ) 
                isValid = false;

                		
            return isValid;
        }
		
		protected bool IsValidTIMP018Output_LineFILTER_2_FILTER_2_BW( /* string */ string timp018output_linefilter_2_filter_2_bw )
        {
            bool isValid = true;

            // set bounds
            if( timp018output_linefilter_2_filter_2_bw == null || (timp018output_linefilter_2_filter_2_bw.Length < 0 ) || (timp018output_linefilter_2_filter_2_bw.Length > 7 ) ) 
                isValid = false;

                		
            return isValid;
        }
		
		/// <summary>
		/// Accepts 0 to 2, the same range the ENABLE setter clamps to.
		/// </summary>
		protected bool IsValidTIMP018Output_LineFILTER_2_FILTER_2_ENABLE( /* byte */ byte timp018output_linefilter_2_filter_2_enable )
        {
            bool isValid = true;

            // set bounds
            if( ( timp018output_linefilter_2_filter_2_enable < 0 ) || ( timp018output_linefilter_2_filter_2_enable > 2 ) ) 
                isValid = false;

            else if( ( timp018output_linefilter_2_filter_2_enable % 1 != 0 ) && ( timp018output_linefilter_2_filter_2_enable != 2 ))
                isValid = false;
                		
            return isValid;
        }

        /// <summary>
        /// Accepts any ID up to 0xFFFFFF00, the ceiling the ID setter clamps to.
        /// </summary>
        protected bool IsValidID( /* uint */ uint id )
        {
            bool isValid = true;

            // set bounds
            if( ( id < 0 ) || ( id > 0xFFFFFF00 ) ) 
                isValid = false;

            else if( ( id % 1 != 0 ) && ( id != 0xFFFFFF00 ))
                isValid = false;

            return isValid;
        }
		
		/// <summary>
		/// Accepts any non-null label of up to 255 characters, including the empty string that the
		/// defaults set.
		/// </summary>
		protected bool IsValidRmrLabel( /* string */ string rmrlabel )
        {
            bool isValid = true;

            // set bounds
            if( rmrlabel == null || (rmrlabel.Length < 0 ) || (rmrlabel.Length > 255 ) ) 
                isValid = false;

                		
            return isValid;
        }


        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by each successful setter, including when a setter stores the same value again.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Events are sent only when someone has subscribed and _SendNotification is true. The flag
        /// starts true.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
		

        #endregion

        #region Private Areas
		/// <summary>
		/// Holds all of the instance's state; every property reads and writes these fields
		/// directly. Because the struct is stored in a field rather than exposed through a
		/// property, assignments such as this._TIMP018Output_LineFILTER_2.ID = val change the
		/// stored copy in place.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct STIMP018Output_LineFILTER_2
        {
			public byte TIMP018Output_LineFILTER_2_FILTER_2_TYPE;
			
            public string TIMP018Output_LineFILTER_2_FILTER_2_FCY;
			
            public string TIMP018Output_LineFILTER_2_FILTER_2_GAIN;
			
            public string TIMP018Output_LineFILTER_2_FILTER_2_SLOPE;
			
            public string TIMP018Output_LineFILTER_2_FILTER_2_SFT;
			
            public string TIMP018Output_LineFILTER_2_FILTER_2_BW;
			
			public byte TIMP018Output_LineFILTER_2_FILTER_2_ENABLE;
			
			public uint ID;
			
            public string RmrLabel;
        }
    
        /// <summary>
        /// Created empty with every instance and protected, so derived types can reach them.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        private STIMP018Output_LineFILTER_2 _TIMP018Output_LineFILTER_2;
        /// <summary>
        /// Gates OnPropertyChanged; when false, setters still store values but raise no events.
        /// </summary>
        private bool _SendNotification = true;
    
	
        #endregion

    }
}
