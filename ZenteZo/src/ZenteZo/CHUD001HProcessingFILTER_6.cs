/*
 * Holds one filter's seven settings plus an ID and a label, checks each value in its setter, and
 * turns the settings into text in several comma-separated and fixed-width forms. All values live
 * in one private struct. Every public setter clamps numeric input where a cap exists, runs the
 * matching IsValid method, and only then stores the value and raises PropertyChanged. Both
 * constructors fill the struct through SetDefaultValues, and copies also go through SetValues, so
 * every path meets the same checks. GetEPAConfigString, GetEPAMacroString and GetEPACommandPayload
 * read the seven settings in a fixed order tagged with the number 9 and parameter numbers 1 to 7,
 * and SetEPACommandPayload parses the fixed-width payload back in that same order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace ZenteZo
{
	///<summary>
	///Filter Parameter #6
	///</summary>
	///<remarks>
	///auto-generated
	///</remarks>
	public class CHUD001HProcessingFILTER_6 : INotifyPropertyChanged
	{
		 /// <summary>
		 /// Fields are laid out in declaration order with one-byte packing; the struct only groups
		 /// the backing values, and the class reaches it solely through the single field that holds
		 /// it.
		 /// </summary>
		 [StructLayout(LayoutKind.Sequential,Pack=1,CharSet=CharSet.Auto)]
		        
		private struct SHUD001HProcessingFILTER_6
		{
			
			public byte HUD001HProcessingFILTER_6_FILTER_6_TYPE;
			public string HUD001HProcessingFILTER_6_FILTER_6_FCY;
			public string HUD001HProcessingFILTER_6_FILTER_6_GAIN;
			public string HUD001HProcessingFILTER_6_FILTER_6_SLOPE;
			public string HUD001HProcessingFILTER_6_FILTER_6_SFT;
			public string HUD001HProcessingFILTER_6_FILTER_6_BW;
			public byte HUD001HProcessingFILTER_6_FILTER_6_ENABLE;
			/// <summary>
			/// ID and RmrLabel are kept here with the settings, but the config lines and the
			/// command payload leave them out.
			/// </summary>
			public UInt32 ID;
			public string RmrLabel;
			
		}
		
		/// <summary>
		/// Single store for every property; because it is a struct held in a field, the setters
		/// write straight into it through this field.
		/// </summary>
		private SHUD001HProcessingFILTER_6 _HUD001HProcessingFILTER_6;
		/// <summary>
		/// Both lists start empty and are protected, so derived types can reach them; SetValues,
		/// Equals and GetHashCode do not look at them, so a copy starts with empty lists.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();

		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		//Boolean variable to control (when false) whether NotifyPropertyChanged() sends notifications
		private bool _SendNotification = true;
		///<summary>
		///Initializes the value of each property to its default
		///</summary>
		public CHUD001HProcessingFILTER_6()
		{
			// The strings are set to empty before SetDefaultValues runs so they are never null,
			// even if a derived override of SetDefaultValues skips some of them; Equals calls
			// Equals on these strings and GetEPACommandPayload calls PadRight on them, and both
			// would throw on null.
			this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_FCY=string.Empty;
			this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_GAIN=string.Empty;
			this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SLOPE=string.Empty;
			this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SFT=string.Empty;
			this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_BW=string.Empty;
			this._HUD001HProcessingFILTER_6.RmrLabel=string.Empty;
			
			// SetDefaultValues is virtual, so a derived override runs here before the derived
			// constructor body; it goes through the setters, which raise PropertyChanged, though
			// no handler can be attached yet.
			this.SetDefaultValues();
		}
		
		///<summary>
		///Copy Constructor
		///</summary>
		public CHUD001HProcessingFILTER_6(CHUD001HProcessingFILTER_6 hud001hprocessingfilter_6) :this()
		{
			// this() has already applied the defaults, so SetValues then overwrites every property
			// with the source's values; a null source throws NullReferenceException at its first
			// read. Strings are immutable, so sharing them with the source is harmless.
			this.SetValues(hud001hprocessingfilter_6);
		}
		
		~CHUD001HProcessingFILTER_6()
		{
		}
		
		public Byte HUD001HProcessingFILTER_6_FILTER_6_TYPE
		{
			get { return this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_TYPE; }				
			set 
			{ 
				Byte hud001hprocessingfilter_6_filter_6_type = value;
				// Values above 11 are clamped instead of rejected, e.g. 20 becomes 11 and is
				// stored, so this setter always stores a value in the range 0 to 11.
				if(hud001hprocessingfilter_6_filter_6_type > 11)
				{
					hud001hprocessingfilter_6_filter_6_type = 11;
				}
				
				if(hud001hprocessingfilter_6_filter_6_type < 0)
				{
					hud001hprocessingfilter_6_filter_6_type = 0;
				}
				
				
				
				if(this.IsValidHUD001HProcessingFILTER_6_FILTER_6_TYPE(hud001hprocessingfilter_6_filter_6_type))
				{
					this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_TYPE = hud001hprocessingfilter_6_filter_6_type;
					// Raised on every store, even when the new value equals the old one; the
					// string must match the property name exactly for bound listeners to react.
					this.OnPropertyChanged("HUD001HProcessingFILTER_6_FILTER_6_TYPE");
														
				}
			}
		}
		
		public string HUD001HProcessingFILTER_6_FILTER_6_FCY
		{
			get { return this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_FCY; }				
			set 
			{ 
				string hud001hprocessingfilter_6_filter_6_fcy = value;
				
				
				
				// Strings are not clamped: null or text over 10 characters fails the check and the
				// assignment is silently dropped, keeping the old value and raising no event. An
				// 11-character string is ignored, while an empty string is stored.
				if(this.IsValidHUD001HProcessingFILTER_6_FILTER_6_FCY(hud001hprocessingfilter_6_filter_6_fcy))
				{
					this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_FCY = hud001hprocessingfilter_6_filter_6_fcy;
					this.OnPropertyChanged("HUD001HProcessingFILTER_6_FILTER_6_FCY");
														
				}
			}
		}
		
		public string HUD001HProcessingFILTER_6_FILTER_6_GAIN
		{
			get { return this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_GAIN; }				
			set 
			{ 
				string hud001hprocessingfilter_6_filter_6_gain = value;
				
				
				
				// Same rule with a limit of 7 characters: longer text or null leaves the old value
				// in place with no event.
				if(this.IsValidHUD001HProcessingFILTER_6_FILTER_6_GAIN(hud001hprocessingfilter_6_filter_6_gain))
				{
					this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_GAIN = hud001hprocessingfilter_6_filter_6_gain;
					this.OnPropertyChanged("HUD001HProcessingFILTER_6_FILTER_6_GAIN");
														
				}
			}
		}
		
		public string HUD001HProcessingFILTER_6_FILTER_6_SLOPE
		{
			get { return this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SLOPE; }				
			set 
			{ 
				string hud001hprocessingfilter_6_filter_6_slope = value;
				
				
				
				// Same rule with a limit of 7 characters.
				if(this.IsValidHUD001HProcessingFILTER_6_FILTER_6_SLOPE(hud001hprocessingfilter_6_filter_6_slope))
				{
					this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SLOPE = hud001hprocessingfilter_6_filter_6_slope;
					this.OnPropertyChanged("HUD001HProcessingFILTER_6_FILTER_6_SLOPE");
														
				}
			}
		}
		
		public string HUD001HProcessingFILTER_6_FILTER_6_SFT
		{
			get { return this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SFT; }				
			set 
			{ 
				string hud001hprocessingfilter_6_filter_6_sft = value;
				
				
				
				// Same rule with a limit of 3 characters, e.g. "1234" is dropped and "123" is
				// stored.
				if(this.IsValidHUD001HProcessingFILTER_6_FILTER_6_SFT(hud001hprocessingfilter_6_filter_6_sft))
				{
					this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SFT = hud001hprocessingfilter_6_filter_6_sft;
					this.OnPropertyChanged("HUD001HProcessingFILTER_6_FILTER_6_SFT");
														
				}
			}
		}
		
		public string HUD001HProcessingFILTER_6_FILTER_6_BW
		{
			get { return this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_BW; }				
			set 
			{ 
				string hud001hprocessingfilter_6_filter_6_bw = value;
				
				
				
				// Same rule with a limit of 7 characters.
				if(this.IsValidHUD001HProcessingFILTER_6_FILTER_6_BW(hud001hprocessingfilter_6_filter_6_bw))
				{
					this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_BW = hud001hprocessingfilter_6_filter_6_bw;
					this.OnPropertyChanged("HUD001HProcessingFILTER_6_FILTER_6_BW");
														
				}
			}
		}
		
		public Byte HUD001HProcessingFILTER_6_FILTER_6_ENABLE
		{
			get { return this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_ENABLE; }				
			set 
			{ 
				Byte hud001hprocessingfilter_6_filter_6_enable = value;
				// Values above 2 are clamped, e.g. 5 becomes 2 and is stored, so this setter
				// always stores a value from 0 to 2.
				if(hud001hprocessingfilter_6_filter_6_enable > 2)
				{
					hud001hprocessingfilter_6_filter_6_enable = 2;
				}
				
				if(hud001hprocessingfilter_6_filter_6_enable < 0)
				{
					hud001hprocessingfilter_6_filter_6_enable = 0;
				}
				
				
				
				if(this.IsValidHUD001HProcessingFILTER_6_FILTER_6_ENABLE(hud001hprocessingfilter_6_filter_6_enable))
				{
					this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_ENABLE = hud001hprocessingfilter_6_filter_6_enable;
					this.OnPropertyChanged("HUD001HProcessingFILTER_6_FILTER_6_ENABLE");
														
				}
			}
		}
		
		public UInt32 ID
		{
			get { return this._HUD001HProcessingFILTER_6.ID; }				
			set 
			{ 
				UInt32 id = value;
				// The cap is 4294967040, so 4294967295 is stored as 4294967040; anything at or
				// below the cap is stored unchanged.
				if(id > 4294967040)
				{
					id = 4294967040;
				}
				
				if(id < 0)
				{
					id = 0;
				}
				
				
				
				if(this.IsValidID(id))
				{
					this._HUD001HProcessingFILTER_6.ID = id;
					this.OnPropertyChanged("ID");
														
				}
			}
		}
		
		public string RmrLabel
		{
			get { return this._HUD001HProcessingFILTER_6.RmrLabel; }				
			set 
			{ 
				string rmrlabel = value;
				
				
				
				// Null or text over 255 characters is dropped without an event; the empty string
				// is accepted.
				if(this.IsValidRmrLabel(rmrlabel))
				{
					this._HUD001HProcessingFILTER_6.RmrLabel = rmrlabel;
					this.OnPropertyChanged("RmrLabel");
														
				}
			}
		}
		
		/// <summary>
		/// Parameter number 1 matches the value written after the 9 in the first GetEPAConfigString
		/// line and the case chosen in GetEPAMacroString; the other settings follow in order up to
		/// 7.
		/// </summary>
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_TYPE_ParameterNumber
		{
			get { return 1; }
		}

		/// <summary>
		/// The width 3 is handed to the C1Packet conversions for this number in both payload
		/// methods and counts toward GetEPAPayloadLength.
		/// </summary>
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize
		{
			get { return 3; }
		}
		                
		/// <summary>
		/// The property IDs 2545 to 2551 run in the same order as the parameter numbers 1 to 7.
		/// </summary>
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_TYPE_PropertyID
		{
			get { return 2545; }
		}

		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_FCY_ParameterNumber
		{
			get { return 2; }
		}

		/// <summary>
		/// The width 10 also appears as the length limit in
		/// IsValidHUD001HProcessingFILTER_6_FILTER_6_FCY and as the Substring width in
		/// SetEPACommandPayload; all three must change together or parsing shifts every later
		/// field.
		/// </summary>
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_FCY_MaxParameterSize
		{
			get { return 10; }
		}
		                
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_FCY_PropertyID
		{
			get { return 2546; }
		}

		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_GAIN_ParameterNumber
		{
			get { return 3; }
		}

		/// <summary>
		/// The width 7 is repeated in the GAIN length check and as a literal in
		/// SetEPACommandPayload.
		/// </summary>
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_GAIN_MaxParameterSize
		{
			get { return 7; }
		}
		                
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_GAIN_PropertyID
		{
			get { return 2547; }
		}

		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_SLOPE_ParameterNumber
		{
			get { return 4; }
		}

		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_SLOPE_MaxParameterSize
		{
			get { return 7; }
		}
		                
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_SLOPE_PropertyID
		{
			get { return 2548; }
		}

		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_SFT_ParameterNumber
		{
			get { return 5; }
		}

		/// <summary>
		/// The width 3 is repeated in the SFT length check and as a literal in
		/// SetEPACommandPayload.
		/// </summary>
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_SFT_MaxParameterSize
		{
			get { return 3; }
		}
		                
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_SFT_PropertyID
		{
			get { return 2549; }
		}

		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_BW_ParameterNumber
		{
			get { return 6; }
		}

		/// <summary>
		/// The width 7 is repeated in the BW length check and as a literal in SetEPACommandPayload.
		/// </summary>
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_BW_MaxParameterSize
		{
			get { return 7; }
		}
		                
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_BW_PropertyID
		{
			get { return 2550; }
		}

		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_ENABLE_ParameterNumber
		{
			get { return 7; }
		}

		/// <summary>
		/// The width 6 is what the payload conversions use for this number, although the stored
		/// value never exceeds 2.
		/// </summary>
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize
		{
			get { return 6; }
		}
		                
		public static UInt32 HUD001HProcessingFILTER_6_FILTER_6_ENABLE_PropertyID
		{
			get { return 2551; }
		}

		/// <summary>
		/// ID has parameter number 0 and width 0, so it is not one of the numbered settings and
		/// adds nothing to GetEPAPayloadLength.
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

		/// <summary>
		/// RmrLabel also has number and width 0 and is not part of the payload length sum at all.
		/// </summary>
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
		                
		#region Methods
		/// <summary>
		/// Assigns through the setters, so each default is validated and raises PropertyChanged;
		/// every value here passes its check.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.HUD001HProcessingFILTER_6_FILTER_6_TYPE = 0;
			this.HUD001HProcessingFILTER_6_FILTER_6_FCY = "";
			this.HUD001HProcessingFILTER_6_FILTER_6_GAIN = "";
			this.HUD001HProcessingFILTER_6_FILTER_6_SLOPE = "";
			this.HUD001HProcessingFILTER_6_FILTER_6_SFT = "";
			this.HUD001HProcessingFILTER_6_FILTER_6_BW = "";
			this.HUD001HProcessingFILTER_6_FILTER_6_ENABLE = 0;
			this.ID = 0;
			this.RmrLabel = "";
			
		}
		
		/// <summary>
		/// Copies in the same order through the setters, so each value is checked again and
		/// listeners on this object see nine PropertyChanged events.
		/// </summary>
		public void SetValues(CHUD001HProcessingFILTER_6 hud001hprocessingfilter_6)
		{
			this.HUD001HProcessingFILTER_6_FILTER_6_TYPE = hud001hprocessingfilter_6.HUD001HProcessingFILTER_6_FILTER_6_TYPE;
			this.HUD001HProcessingFILTER_6_FILTER_6_FCY = hud001hprocessingfilter_6.HUD001HProcessingFILTER_6_FILTER_6_FCY;
			this.HUD001HProcessingFILTER_6_FILTER_6_GAIN = hud001hprocessingfilter_6.HUD001HProcessingFILTER_6_FILTER_6_GAIN;
			this.HUD001HProcessingFILTER_6_FILTER_6_SLOPE = hud001hprocessingfilter_6.HUD001HProcessingFILTER_6_FILTER_6_SLOPE;
			this.HUD001HProcessingFILTER_6_FILTER_6_SFT = hud001hprocessingfilter_6.HUD001HProcessingFILTER_6_FILTER_6_SFT;
			this.HUD001HProcessingFILTER_6_FILTER_6_BW = hud001hprocessingfilter_6.HUD001HProcessingFILTER_6_FILTER_6_BW;
			this.HUD001HProcessingFILTER_6_FILTER_6_ENABLE = hud001hprocessingfilter_6.HUD001HProcessingFILTER_6_FILTER_6_ENABLE;
			this.ID = hud001hprocessingfilter_6.ID;
			this.RmrLabel = hud001hprocessingfilter_6.RmrLabel;
			
		}
		
		/// <summary>
		/// The equals operator.
		/// </summary>
		/// <param name="other">The other object.</param>
		/// <returns>
		///      <c>true</c> if this instance is equal to the other parameter; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object other)
		{
			if( null == other )
			{
				return false;
			}
			
			if( object.ReferenceEquals( this, other ) )
			{
				return true;
			}
			
			// After this check the casts below cannot fail, including for instances of derived
			// types.
			if( !(other is CHUD001HProcessingFILTER_6) )
			{
				return false;
			}
			
			// Fields are compared one by one and the first mismatch returns false; string.Equals
			// compares ordinally and case-sensitively, and cannot meet null because the setters
			// reject null.
			if( !this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_TYPE.Equals( ( (CHUD001HProcessingFILTER_6)other )._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_TYPE ) )
			{
				return false;
			}
			if( !this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_FCY.Equals( ( (CHUD001HProcessingFILTER_6)other )._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_FCY ) )
			{
				return false;
			}
			if( !this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_GAIN.Equals( ( (CHUD001HProcessingFILTER_6)other )._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_GAIN ) )
			{
				return false;
			}
			if( !this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SLOPE.Equals( ( (CHUD001HProcessingFILTER_6)other )._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SLOPE ) )
			{
				return false;
			}
			if( !this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SFT.Equals( ( (CHUD001HProcessingFILTER_6)other )._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SFT ) )
			{
				return false;
			}
			if( !this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_BW.Equals( ( (CHUD001HProcessingFILTER_6)other )._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_BW ) )
			{
				return false;
			}
			if( !this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_ENABLE.Equals( ( (CHUD001HProcessingFILTER_6)other )._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_ENABLE ) )
			{
				return false;
			}
			if( !this._HUD001HProcessingFILTER_6.ID.Equals( ( (CHUD001HProcessingFILTER_6)other )._HUD001HProcessingFILTER_6.ID ) )
			{
				return false;
			}
			// RmrLabel takes part in equality, so two filters with the same settings and ID but
			// different labels are unequal.
			if( !this._HUD001HProcessingFILTER_6.RmrLabel.Equals( ( (CHUD001HProcessingFILTER_6)other )._HUD001HProcessingFILTER_6.RmrLabel ) )
			{
				return false;
			}
			return true;
			
		}
		
		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <returns>An integer value that specifies the hash code for this instance.</returns>
		public override int GetHashCode()
		{
			// Only ID feeds the hash; since Equals requires equal IDs, equal objects still share a
			// hash, but changing ID while the object is a key in a hash set or dictionary leaves
			// it in the wrong bucket.
			return ID.GetHashCode();
		}
		
		public virtual bool IsValid()
		{
			// Re-runs the setter checks on the stored values and stops at the first failure; a
			// state reached only through the setters returns true.
			return IsValidHUD001HProcessingFILTER_6_FILTER_6_TYPE(this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_TYPE) && 
			IsValidHUD001HProcessingFILTER_6_FILTER_6_FCY(this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_FCY) && 
			IsValidHUD001HProcessingFILTER_6_FILTER_6_GAIN(this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_GAIN) && 
			IsValidHUD001HProcessingFILTER_6_FILTER_6_SLOPE(this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SLOPE) && 
			IsValidHUD001HProcessingFILTER_6_FILTER_6_SFT(this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SFT) && 
			IsValidHUD001HProcessingFILTER_6_FILTER_6_BW(this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_BW) && 
			IsValidHUD001HProcessingFILTER_6_FILTER_6_ENABLE(this._HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_ENABLE) && 
			IsValidID(this._HUD001HProcessingFILTER_6.ID) && 
			IsValidRmrLabel(this._HUD001HProcessingFILTER_6.RmrLabel);
			
		}
		
		public virtual void GetEPAConfigString(ref string configString )
		{
			// The prefix is 9, the ID and a trailing comma; with ID 5 it is "9,5,".
			string configBeginning = String.Format( "{0},{1},", (UInt16)9,ID );
			GetEPAConfigString(configBeginning, ref configString );
		}
		
		/// <summary>
		/// Callers may pass their own prefix instead of the ID-based one; it is placed verbatim at
		/// the start of each line.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString )
		{
			// Each line is the prefix, then 9, the parameter number and the value, ending in CR
			// LF; with prefix "9,5," and TYPE 3 the first line is "9,5,9,1,3". Text is appended to
			// whatever configString already holds, so several objects can be collected in one
			// string.
			configString = configString + String.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)9,(UInt16)1,HUD001HProcessingFILTER_6_FILTER_6_TYPE);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)9,(UInt16)2,HUD001HProcessingFILTER_6_FILTER_6_FCY);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)9,(UInt16)3,HUD001HProcessingFILTER_6_FILTER_6_GAIN);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)9,(UInt16)4,HUD001HProcessingFILTER_6_FILTER_6_SLOPE);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)9,(UInt16)5,HUD001HProcessingFILTER_6_FILTER_6_SFT);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)9,(UInt16)6,HUD001HProcessingFILTER_6_FILTER_6_BW);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)9,(UInt16)7,HUD001HProcessingFILTER_6_FILTER_6_ENABLE);
			
		}
		
		public virtual void GetEPAGroupConfigString( ref string configString )
		{
			// Unlike the config methods this replaces configString instead of appending, and the
			// result has no trailing comma or line break, e.g. "9,5" for ID 5.
			configString = String.Format("{0},{1}",(UInt16)9,this.ID);
		}
		
		public virtual void GetEPAMacroString( string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring )
		{
			// Cleared first, so a sub-block number other than 9 or a parameter number outside 1 to
			// 7 returns an empty string.
			macrostring = String.Empty;
			String defaultString = String.Format("{0},{1},{2},",prefix,subBlockNumber,parameterNumber);
			if( subBlockNumber == 9 )
			{
				switch( parameterNumber )
				{
					case 1:
					{
						// The result is only the prefix and the value, e.g. prefix "M" with TYPE 4
						// gives "M,4"; the sub-block and parameter numbers are not repeated in it.
						macrostring = String.Format("{0},{1}", prefix, HUD001HProcessingFILTER_6_FILTER_6_TYPE);
					}
					break;
					case 2:
					{
						macrostring = String.Format("{0},{1}", prefix, HUD001HProcessingFILTER_6_FILTER_6_FCY);
					}
					break;
					case 3:
					{
						macrostring = String.Format("{0},{1}", prefix, HUD001HProcessingFILTER_6_FILTER_6_GAIN);
					}
					break;
					case 4:
					{
						macrostring = String.Format("{0},{1}", prefix, HUD001HProcessingFILTER_6_FILTER_6_SLOPE);
					}
					break;
					case 5:
					{
						macrostring = String.Format("{0},{1}", prefix, HUD001HProcessingFILTER_6_FILTER_6_SFT);
					}
					break;
					case 6:
					{
						macrostring = String.Format("{0},{1}", prefix, HUD001HProcessingFILTER_6_FILTER_6_BW);
					}
					break;
					case 7:
					{
						macrostring = String.Format("{0},{1}", prefix, HUD001HProcessingFILTER_6_FILTER_6_ENABLE);
					}
					break;
					
					default:
					{
						break;
					}
				}
				
			}
			
		}
		
		public virtual void GetEPAPayloadLength(ref string payloadLength )
		{
			// Sum of the fixed widths: 3+10+7+7+3+7+6+0 = 43, returned as the text "43".
			UInt32 payloadLengthUInt32 = HUD001HProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize+
			HUD001HProcessingFILTER_6_FILTER_6_FCY_MaxParameterSize+
			HUD001HProcessingFILTER_6_FILTER_6_GAIN_MaxParameterSize+
			HUD001HProcessingFILTER_6_FILTER_6_SLOPE_MaxParameterSize+
			HUD001HProcessingFILTER_6_FILTER_6_SFT_MaxParameterSize+
			HUD001HProcessingFILTER_6_FILTER_6_BW_MaxParameterSize+
			HUD001HProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize+
			ID_MaxParameterSize;
			payloadLength = String.Format("{0}", payloadLengthUInt32);
			
		}
		
		/// <summary>
		/// Appends in the order SetEPACommandPayload reads. The string fields are padded with '\0'
		/// to their maximum size, with no separator. The two numbers go through C1Packet.ConvertNumberToString
		/// with their maximum size.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload )
		{
			// The last argument is the digit count of the current value, e.g. TYPE 11 passes 2
			// alongside the fixed width 3.
			payload = payload + C1Packet.ConvertNumberToString(this.HUD001HProcessingFILTER_6_FILTER_6_TYPE,CHUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize,this.HUD001HProcessingFILTER_6_FILTER_6_TYPE.ToString().Length);
			// PadRight never shortens, so each slice has its full width only because the setters
			// cap the string lengths; e.g. FCY "100" becomes "100" followed by seven '\0'
			// characters.
			payload = payload + this.HUD001HProcessingFILTER_6_FILTER_6_FCY.PadRight((int)HUD001HProcessingFILTER_6_FILTER_6_FCY_MaxParameterSize, '\0');
			payload = payload + this.HUD001HProcessingFILTER_6_FILTER_6_GAIN.PadRight((int)HUD001HProcessingFILTER_6_FILTER_6_GAIN_MaxParameterSize, '\0');
			payload = payload + this.HUD001HProcessingFILTER_6_FILTER_6_SLOPE.PadRight((int)HUD001HProcessingFILTER_6_FILTER_6_SLOPE_MaxParameterSize, '\0');
			payload = payload + this.HUD001HProcessingFILTER_6_FILTER_6_SFT.PadRight((int)HUD001HProcessingFILTER_6_FILTER_6_SFT_MaxParameterSize, '\0');
			payload = payload + this.HUD001HProcessingFILTER_6_FILTER_6_BW.PadRight((int)HUD001HProcessingFILTER_6_FILTER_6_BW_MaxParameterSize, '\0');
			payload = payload + C1Packet.ConvertNumberToString(this.HUD001HProcessingFILTER_6_FILTER_6_ENABLE,CHUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize,this.HUD001HProcessingFILTER_6_FILTER_6_ENABLE.ToString().Length);
			
		}
		
		public virtual void SetEPACommandPayload( string payload)
		{
			int index = 0;
			// index starts at 0 and is passed by ref to the conversion, so the Substring reads
			// that follow begin wherever that call leaves it.
			this.HUD001HProcessingFILTER_6_FILTER_6_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref index,CHUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize));
			// The widths here are literals matching the MaxParameterSize values; a payload shorter
			// than the next slice makes Substring throw ArgumentOutOfRangeException. Trim removes
			// the '\0' padding from both ends of each slice.
			this.HUD001HProcessingFILTER_6_FILTER_6_FCY = payload.Substring(index, 10).Trim('\0');
			index += 10;
			this.HUD001HProcessingFILTER_6_FILTER_6_GAIN = payload.Substring(index, 7).Trim('\0');
			index += 7;
			this.HUD001HProcessingFILTER_6_FILTER_6_SLOPE = payload.Substring(index, 7).Trim('\0');
			index += 7;
			this.HUD001HProcessingFILTER_6_FILTER_6_SFT = payload.Substring(index, 3).Trim('\0');
			index += 3;
			this.HUD001HProcessingFILTER_6_FILTER_6_BW = payload.Substring(index, 7).Trim('\0');
			index += 7;
			// Values go through the setters, so ENABLE above 2 is clamped to 2 and each field
			// raises PropertyChanged; Convert.ToByte throws OverflowException above 255. ID and
			// RmrLabel are not in the payload and keep their values.
			this.HUD001HProcessingFILTER_6_FILTER_6_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref index,CHUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize));
			
		}
		
		
		/// <summary>
		/// Validates the value of HUD001HProcessingFILTER_6_FILTER_6_TYPE
		/// </summary>
		/// <param name="hud001hprocessingfilter_6_filter_6_type">HUD001HProcessingFILTER_6_FILTER_6_TYPE</param>
		/// <returns>true or false</returns>
		protected bool IsValidHUD001HProcessingFILTER_6_FILTER_6_TYPE(Byte hud001hprocessingfilter_6_filter_6_type)
		{
			bool isValid = true;
			// Accepts 0 through 11; the setter clamps first, so there it never fails, but a direct
			// call with a value above 11 returns false.
			if(hud001hprocessingfilter_6_filter_6_type < 0 || hud001hprocessingfilter_6_filter_6_type > 11)
			{
				isValid = false;
			}
			else if(hud001hprocessingfilter_6_filter_6_type % 1 != 0 && hud001hprocessingfilter_6_filter_6_type != 11)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Validates the value of HUD001HProcessingFILTER_6_FILTER_6_FCY
		/// </summary>
		/// <param name="hud001hprocessingfilter_6_filter_6_fcy">HUD001HProcessingFILTER_6_FILTER_6_FCY</param>
		/// <returns>true or false</returns>
		protected bool IsValidHUD001HProcessingFILTER_6_FILTER_6_FCY(string hud001hprocessingfilter_6_filter_6_fcy)
		{
			bool isValid = true;
			// Null and anything over 10 characters fail; the empty string passes.
			if(hud001hprocessingfilter_6_filter_6_fcy == null || hud001hprocessingfilter_6_filter_6_fcy.Length < 0  || hud001hprocessingfilter_6_filter_6_fcy.Length > 10 )
			{
				isValid = false;
			}
			
			return isValid;
		}
		
		/// <summary>
		/// Validates the value of HUD001HProcessingFILTER_6_FILTER_6_GAIN
		/// </summary>
		/// <param name="hud001hprocessingfilter_6_filter_6_gain">HUD001HProcessingFILTER_6_FILTER_6_GAIN</param>
		/// <returns>true or false</returns>
		protected bool IsValidHUD001HProcessingFILTER_6_FILTER_6_GAIN(string hud001hprocessingfilter_6_filter_6_gain)
		{
			bool isValid = true;
			// Null and anything over 7 characters fail.
			if(hud001hprocessingfilter_6_filter_6_gain == null || hud001hprocessingfilter_6_filter_6_gain.Length < 0  || hud001hprocessingfilter_6_filter_6_gain.Length > 7 )
			{
				isValid = false;
			}
			
			return isValid;
		}
		
		/// <summary>
		/// Validates the value of HUD001HProcessingFILTER_6_FILTER_6_SLOPE
		/// </summary>
		/// <param name="hud001hprocessingfilter_6_filter_6_slope">HUD001HProcessingFILTER_6_FILTER_6_SLOPE</param>
		/// <returns>true or false</returns>
		protected bool IsValidHUD001HProcessingFILTER_6_FILTER_6_SLOPE(string hud001hprocessingfilter_6_filter_6_slope)
		{
			bool isValid = true;
			// Null and anything over 7 characters fail.
			if(hud001hprocessingfilter_6_filter_6_slope == null || hud001hprocessingfilter_6_filter_6_slope.Length < 0  || hud001hprocessingfilter_6_filter_6_slope.Length > 7 )
			{
				isValid = false;
			}
			
			return isValid;
		}
		
		/// <summary>
		/// Validates the value of HUD001HProcessingFILTER_6_FILTER_6_SFT
		/// </summary>
		/// <param name="hud001hprocessingfilter_6_filter_6_sft">HUD001HProcessingFILTER_6_FILTER_6_SFT</param>
		/// <returns>true or false</returns>
		protected bool IsValidHUD001HProcessingFILTER_6_FILTER_6_SFT(string hud001hprocessingfilter_6_filter_6_sft)
		{
			bool isValid = true;
			// Null and anything over 3 characters fail.
			if(hud001hprocessingfilter_6_filter_6_sft == null || hud001hprocessingfilter_6_filter_6_sft.Length < 0  || hud001hprocessingfilter_6_filter_6_sft.Length > 3 )
			{
				isValid = false;
			}
			
			return isValid;
		}
		
		/// <summary>
		/// Validates the value of HUD001HProcessingFILTER_6_FILTER_6_BW
		/// </summary>
		/// <param name="hud001hprocessingfilter_6_filter_6_bw">HUD001HProcessingFILTER_6_FILTER_6_BW</param>
		/// <returns>true or false</returns>
		protected bool IsValidHUD001HProcessingFILTER_6_FILTER_6_BW(string hud001hprocessingfilter_6_filter_6_bw)
		{
			bool isValid = true;
			// Null and anything over 7 characters fail.
			if(hud001hprocessingfilter_6_filter_6_bw == null || hud001hprocessingfilter_6_filter_6_bw.Length < 0  || hud001hprocessingfilter_6_filter_6_bw.Length > 7 )
			{
				isValid = false;
			}
			
			return isValid;
		}
		
		/// <summary>
		/// Validates the value of HUD001HProcessingFILTER_6_FILTER_6_ENABLE
		/// </summary>
		/// <param name="hud001hprocessingfilter_6_filter_6_enable">HUD001HProcessingFILTER_6_FILTER_6_ENABLE</param>
		/// <returns>true or false</returns>
		protected bool IsValidHUD001HProcessingFILTER_6_FILTER_6_ENABLE(Byte hud001hprocessingfilter_6_filter_6_enable)
		{
			bool isValid = true;
			// Accepts 0 through 2; after the setter's clamp every value passes.
			if(hud001hprocessingfilter_6_filter_6_enable < 0 || hud001hprocessingfilter_6_filter_6_enable > 2)
			{
				isValid = false;
			}
			else if(hud001hprocessingfilter_6_filter_6_enable % 1 != 0 && hud001hprocessingfilter_6_filter_6_enable != 2)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Validates the value of ID
		/// </summary>
		/// <param name="id">ID</param>
		/// <returns>true or false</returns>
		protected bool IsValidID(UInt32 id)
		{
			bool isValid = true;
			// Accepts any ID up to 4294967040, the same cap the ID setter clamps to.
			if(id < 0 || id > 4294967040)
			{
				isValid = false;
			}
			else if(id % 1 != 0 && id != 4294967040)
			{
				isValid = false;
			}
			
			return isValid;
		}
		
		/// <summary>
		/// Validates the value of RmrLabel
		/// </summary>
		/// <param name="rmrlabel">RmrLabel</param>
		/// <returns>true or false</returns>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			// Null and labels over 255 characters fail.
			if(rmrlabel == null || rmrlabel.Length < 0  || rmrlabel.Length > 255 )
			{
				isValid = false;
			}
			
			return isValid;
		}
		
		#region INotifyPropertyChanged Members
		public virtual event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string name)
		{
			// A notification goes out only when at least one handler is attached and
			// _SendNotification is true; otherwise the new value is stored silently.
			if ( (null != PropertyChanged) && this._SendNotification )
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
		#endregion
	}
} //end of root namespace
