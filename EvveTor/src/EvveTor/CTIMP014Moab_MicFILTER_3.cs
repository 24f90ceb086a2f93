/*
 * Holds one filter's settings as a bindable object and converts them to and from several text
 * formats. Every instance property setter checks its value with a matching IsValid method (the
 * byte and uint ones clamp first) and, only if it passes, stores it in one private struct and
 * raises PropertyChanged. GetEPAConfigString, GetEPAGroupConfigString and GetEPAMacroString render
 * values as comma-separated text keyed by sub-block 13 and parameter numbers 1 to 7.
 * GetEPACommandPayload and SetEPACommandPayload write and read a fixed-width block of 43
 * characters. The widths in that block come from the static MaxParameterSize properties, so the
 * writer, the reader and GetEPAPayloadLength must stay in step.
 */
namespace EvveTor
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Linq;
	using System.Xml.XPath;
	using System.ComponentModel;
	
	public class CTIMP014Moab_MicFILTER_3 : INotifyPropertyChanged
	{
		// Fields
		// Private
		private STIMP014Moab_MicFILTER_3 _TIMP014Moab_MicFILTER_3;
		
		// Protected
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		
		/// <summary>
		/// Gate checked by OnPropertyChanged. While it is false, setters still store values but
		/// raise no events.
		/// </summary>
		private bool _SendNotification = true;


		// Private Structs
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Auto, Pack=1)]
		private struct STIMP014Moab_MicFILTER_3
		{
			public byte TIMP014Moab_MicFILTER_3_FILTER_3_TYPE;
			public string TIMP014Moab_MicFILTER_3_FILTER_3_FCY;
			public string TIMP014Moab_MicFILTER_3_FILTER_3_GAIN;
			public string TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE;
			public string TIMP014Moab_MicFILTER_3_FILTER_3_SFT;
			public string TIMP014Moab_MicFILTER_3_FILTER_3_BW;
			public byte TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE;
			/// <summary>
			/// ID is carried only in the comma-separated strings, as the second element of their
			/// prefix, and never in the fixed-width payload.
			/// </summary>
			public uint ID;
			/// <summary>
			/// RmrLabel takes part in copying, equality and hashing but in none of the EPA string
			/// or payload methods.
			/// </summary>
			public string RmrLabel;
		}
		
		// Constructors
		public CTIMP014Moab_MicFILTER_3()
		{
			// Strings are set to empty directly on the struct, so it holds no null string before
			// SetDefaultValues runs. SetDefaultValues then assigns the same empty values again
			// through the setters.
			_TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_FCY = String.Empty;
			_TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN = String.Empty;
			_TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE = String.Empty;
			_TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SFT = String.Empty;
			_TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_BW = String.Empty;
			_TIMP014Moab_MicFILTER_3.RmrLabel = String.Empty;
			// Defaults go through the property setters. Nothing outside can have subscribed while
			// the constructor runs, so no PropertyChanged event reaches a listener here.
			this.SetDefaultValues();
		}
		
		/// <summary>
		/// The this() call sets defaults first, then SetValues copies each value from the source
		/// through the setters. A null argument throws NullReferenceException inside SetValues.
		/// </summary>
		public CTIMP014Moab_MicFILTER_3(CTIMP014Moab_MicFILTER_3 timp014moab_micfilter_3):this()
		{
			this.SetValues(timp014moab_micfilter_3);
		}
		
		~CTIMP014Moab_MicFILTER_3()
		{
		}
		
		// Public Properties
		public byte TIMP014Moab_MicFILTER_3_FILTER_3_TYPE
		{
			get 
			{ 
				return this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE; 
			}
			
			set 
			{
				byte stimp014moab_micfilter_3_filter_3_type = value;

				// Values above 11 are clamped rather than rejected, so assigning 20 stores 11. The
				// event is raised even when the new value equals the old one.
				if (stimp014moab_micfilter_3_filter_3_type > 11)
					stimp014moab_micfilter_3_filter_3_type = 11;
				if (stimp014moab_micfilter_3_filter_3_type < 0)
					stimp014moab_micfilter_3_filter_3_type = 0;
				
				if (this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_TYPE(stimp014moab_micfilter_3_filter_3_type))
				{
					this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE = stimp014moab_micfilter_3_filter_3_type;
					this.OnPropertyChanged("TIMP014Moab_MicFILTER_3_FILTER_3_TYPE");
				}
			}
		}
		
		public string TIMP014Moab_MicFILTER_3_FILTER_3_FCY
		{
			get 
			{ 
				return this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_FCY; 
			}
			
			set 
			{
				string stimp014moab_micfilter_3_filter_3_fcy = value;

				// Null or over-length text is dropped silently. Assigning the 11-character string
				// 12345678901 leaves the previous value in place and raises no event. An empty
				// string passes.
				if(this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_FCY(stimp014moab_micfilter_3_filter_3_fcy))
				{
					this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_FCY = stimp014moab_micfilter_3_filter_3_fcy;
					this.OnPropertyChanged("TIMP014Moab_MicFILTER_3_FILTER_3_FCY");
				}
			}
		}
		
		public string TIMP014Moab_MicFILTER_3_FILTER_3_GAIN
		{
			get 
			{ 
				return this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN; 
			}
			
			set 
			{
				string stimp014moab_micfilter_3_filter_3_gain = value;

				// Same rule as FCY, but with a limit of 7 characters. SLOPE and BW also allow 7,
				// and SFT allows 3.
				if(this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_GAIN(stimp014moab_micfilter_3_filter_3_gain))
				{
					this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN = stimp014moab_micfilter_3_filter_3_gain;
					this.OnPropertyChanged("TIMP014Moab_MicFILTER_3_FILTER_3_GAIN");
				}
			}
		}
		
		public string TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE
		{
			get 
			{ 
				return this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE; 
			}
			
			set 
			{
				string stimp014moab_micfilter_3_filter_3_slope = value;

				if(this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_SLOPE(stimp014moab_micfilter_3_filter_3_slope))
				{
					this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE = stimp014moab_micfilter_3_filter_3_slope;
					this.OnPropertyChanged("TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE");
				}
			}
		}
		
		public string TIMP014Moab_MicFILTER_3_FILTER_3_SFT
		{
			get 
			{ 
				return this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SFT; 
			}
			
			set 
			{
				string stimp014moab_micfilter_3_filter_3_sft = value;

				if(this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_SFT(stimp014moab_micfilter_3_filter_3_sft))
				{
					this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SFT = stimp014moab_micfilter_3_filter_3_sft;
					this.OnPropertyChanged("TIMP014Moab_MicFILTER_3_FILTER_3_SFT");
				}
			}
		}
		
		public string TIMP014Moab_MicFILTER_3_FILTER_3_BW
		{
			get 
			{ 
				return this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_BW; 
			}
			
			set 
			{
				string stimp014moab_micfilter_3_filter_3_bw = value;

				if(this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_BW(stimp014moab_micfilter_3_filter_3_bw))
				{
					this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_BW = stimp014moab_micfilter_3_filter_3_bw;
					this.OnPropertyChanged("TIMP014Moab_MicFILTER_3_FILTER_3_BW");
				}
			}
		}
		
		public byte TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE
		{
			get 
			{ 
				return this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE; 
			}
			
			set 
			{
				byte stimp014moab_micfilter_3_filter_3_enable = value;

				// Clamped to at most 2, so assigning 5 stores 2, and the clamped value always
				// passes IsValidTIMP014Moab_MicFILTER_3_FILTER_3_ENABLE.
				if (stimp014moab_micfilter_3_filter_3_enable > 2)
					stimp014moab_micfilter_3_filter_3_enable = 2;
				if (stimp014moab_micfilter_3_filter_3_enable < 0)
					stimp014moab_micfilter_3_filter_3_enable = 0;
				
				if (this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_ENABLE(stimp014moab_micfilter_3_filter_3_enable))
				{
					this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE = stimp014moab_micfilter_3_filter_3_enable;
					this.OnPropertyChanged("TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE");
				}
			}
		}
		
		public uint ID
		{
			get 
			{ 
				return this._TIMP014Moab_MicFILTER_3.ID; 
			}
			
			set 
			{
				uint id = value;

				// Anything above 4294967040 is clamped down to it, so uint.MaxValue, 4294967295,
				// is stored as 4294967040.
				if (id > 4294967040)
					id = 4294967040;
				if (id < 0)
					id = 0;
				
				if (this.IsValidID(id))
				{
					this._TIMP014Moab_MicFILTER_3.ID = id;
					this.OnPropertyChanged("ID");
				}
			}
		}
		
		public string RmrLabel
		{
			get 
			{ 
				return this._TIMP014Moab_MicFILTER_3.RmrLabel; 
			}
			
			set 
			{
				string rmrlabel = value;

				// Labels up to 255 characters are accepted. A null or longer label is ignored and
				// raises no event.
				if(this.IsValidRmrLabel(rmrlabel))
				{
					this._TIMP014Moab_MicFILTER_3.RmrLabel = rmrlabel;
					this.OnPropertyChanged("RmrLabel");
				}
			}
		}

		
		// Public Static Properties
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_TYPE_ParameterNumber
		{
			// Parameter numbers 1 to 7 are repeated as literals in GetEPAConfigString and
			// GetEPAMacroString. Changing a number here does not change those methods.
			get
			{
				return 1;
			}
		}
		
		/// <summary>
		/// Width of TYPE in the command payload. GetEPAPayloadLength adds it to the total, and
		/// GetEPACommandPayload and SetEPACommandPayload use it as the slice width.
		/// </summary>
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_TYPE_PropertyID
		{
			get
			{
				return 3644;
			}
		}
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_FCY_ParameterNumber
		{
			get
			{
				return 2;
			}
		}
		
		/// <summary>
		/// The string validators repeat their widths as literals: 10, 7, 7, 3 and 7. A width change
		/// here must be matched there, or stored text could grow longer than its payload slice.
		/// </summary>
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_FCY_MaxParameterSize
		{
			get
			{
				return 10;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_FCY_PropertyID
		{
			get
			{
				return 3645;
			}
		}
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_GAIN_ParameterNumber
		{
			get
			{
				return 3;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_GAIN_PropertyID
		{
			get
			{
				return 3646;
			}
		}
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE_ParameterNumber
		{
			get
			{
				return 4;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE_PropertyID
		{
			get
			{
				return 3647;
			}
		}
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_SFT_ParameterNumber
		{
			get
			{
				return 5;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_SFT_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_SFT_PropertyID
		{
			get
			{
				return 3648;
			}
		}
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_BW_ParameterNumber
		{
			get
			{
				return 6;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_BW_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_BW_PropertyID
		{
			get
			{
				return 3649;
			}
		}
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE_ParameterNumber
		{
			get
			{
				return 7;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		public static uint TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE_PropertyID
		{
			get
			{
				return 3650;
			}
		}
		/// <summary>
		/// ID has parameter number 0 and width 0. It therefore adds nothing to the payload length
		/// and has no case in GetEPAMacroString.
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
				return 4969;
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
				return 65538;
			}
		}

		
		// Public Methods
		public virtual void SetDefaultValues()
		{
			// Each default goes through its setter, so an attached listener gets one
			// PropertyChanged per property. Because the constructor calls this virtual method, an
			// override also replaces the defaults used at construction.
			this.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE = 0;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_FCY = "";
			this.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN = "";
			this.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE = "";
			this.TIMP014Moab_MicFILTER_3_FILTER_3_SFT = "";
			this.TIMP014Moab_MicFILTER_3_FILTER_3_BW = "";
			this.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE = 0;
			this.ID = 0;
			this.RmrLabel = "";
		}
		
		public void SetValues(CTIMP014Moab_MicFILTER_3 timp014moab_micfilter_3)
		{
			// Copies through the setters in declaration order. Each value is validated again, and
			// each assignment raises its own event.
			this.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE = timp014moab_micfilter_3.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_FCY = timp014moab_micfilter_3.TIMP014Moab_MicFILTER_3_FILTER_3_FCY;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN = timp014moab_micfilter_3.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE = timp014moab_micfilter_3.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_SFT = timp014moab_micfilter_3.TIMP014Moab_MicFILTER_3_FILTER_3_SFT;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_BW = timp014moab_micfilter_3.TIMP014Moab_MicFILTER_3_FILTER_3_BW;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE = timp014moab_micfilter_3.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE;
			this.ID = timp014moab_micfilter_3.ID;
			this.RmrLabel = timp014moab_micfilter_3.RmrLabel;
		}
		
		public override bool Equals(Object other)
		{
			// Gives false for null and for any object that is not this class or a subclass of it.
			if (!(other is CTIMP014Moab_MicFILTER_3))
				return false;
			
			// Compares all nine stored values. Strings use ==, an ordinal, case-sensitive value
			// comparison, so null and empty count as different. The unknown node and attribute
			// lists are not compared.
			return (( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE == ((CTIMP014Moab_MicFILTER_3)other)._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE ) && ( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_FCY == ((CTIMP014Moab_MicFILTER_3)other)._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_FCY ) && ( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN == ((CTIMP014Moab_MicFILTER_3)other)._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN ) && ( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE == ((CTIMP014Moab_MicFILTER_3)other)._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE ) && ( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SFT == ((CTIMP014Moab_MicFILTER_3)other)._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SFT ) && ( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_BW == ((CTIMP014Moab_MicFILTER_3)other)._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_BW ) && ( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE == ((CTIMP014Moab_MicFILTER_3)other)._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE ) && ( this._TIMP014Moab_MicFILTER_3.ID == ((CTIMP014Moab_MicFILTER_3)other)._TIMP014Moab_MicFILTER_3.ID ) && ( this._TIMP014Moab_MicFILTER_3.RmrLabel == ((CTIMP014Moab_MicFILTER_3)other)._TIMP014Moab_MicFILTER_3.RmrLabel ));
		}
		
		public override int GetHashCode()
		{
			unchecked
			{
				// Starts at 17, then computes hash * 31 plus the field's hash for each field, in
				// the same order Equals checks them. unchecked lets the multiplication wrap
				// instead of throwing in a checked build. Null strings hash like empty ones, so
				// equal objects still get equal hashes. Any setter call can change the result.
				int hash = 17;
				hash = hash * 31 + this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE.GetHashCode();
				hash = hash * 31 + (this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_FCY ?? String.Empty).GetHashCode();
				hash = hash * 31 + (this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN ?? String.Empty).GetHashCode();
				hash = hash * 31 + (this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE ?? String.Empty).GetHashCode();
				hash = hash * 31 + (this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SFT ?? String.Empty).GetHashCode();
				hash = hash * 31 + (this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_BW ?? String.Empty).GetHashCode();
				hash = hash * 31 + this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE.GetHashCode();
				hash = hash * 31 + this._TIMP014Moab_MicFILTER_3.ID.GetHashCode();
				hash = hash * 31 + (this._TIMP014Moab_MicFILTER_3.RmrLabel ?? String.Empty).GetHashCode();
				return hash;
			}
		}
		
		public virtual bool IsValid()
		{
			// Rechecks every stored value in declaration order and stops at the first failure.
			// Values that came in through the setters have already passed these same checks.
			return 
				this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_TYPE( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE ) &&
				this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_FCY( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_FCY ) &&
				this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_GAIN( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN ) &&
				this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_SLOPE( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE ) &&
				this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_SFT( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_SFT ) &&
				this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_BW( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_BW ) &&
				this.IsValidTIMP014Moab_MicFILTER_3_FILTER_3_ENABLE( this._TIMP014Moab_MicFILTER_3.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE ) &&
				this.IsValidID( this._TIMP014Moab_MicFILTER_3.ID ) &&
				this.IsValidRmrLabel( this._TIMP014Moab_MicFILTER_3.RmrLabel );
		}
		
		public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds the prefix 13,ID, with a trailing comma. ID 5 gives 13,5, and each line that
			// follows reads 13,5,13,n,value.
			string configBeginning = String.Format("{0},{1},", (System.UInt16)13, this.ID);
			this.GetEPAConfigString(configBeginning, ref configString);			
		}
		
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Appends one CRLF-terminated line for each of parameters 1 to 7 after the caller's
			// prefix and never clears configString first. With prefix 13,5, and TYPE 3, the first
			// line is 13,5,13,1,3. An empty FCY leaves its line ending in a comma, as 13,5,13,2,
			// shows.
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (System.UInt16)13, (System.UInt16)1, this.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (System.UInt16)13, (System.UInt16)2, this.TIMP014Moab_MicFILTER_3_FILTER_3_FCY);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (System.UInt16)13, (System.UInt16)3, this.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (System.UInt16)13, (System.UInt16)4, this.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (System.UInt16)13, (System.UInt16)5, this.TIMP014Moab_MicFILTER_3_FILTER_3_SFT);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (System.UInt16)13, (System.UInt16)6, this.TIMP014Moab_MicFILTER_3_FILTER_3_BW);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (System.UInt16)13, (System.UInt16)7, this.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE);
			
		}
		
		
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Overwrites configString, unlike GetEPAConfigString, which appends. ID 5 gives
			// "13,5".
			configString = String.Format("{0},{1}", (System.UInt16)13, this.ID);
		}
		
		
		public virtual void GetEPAMacroString (string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {	
			// Cleared first, so an unknown sub-block or parameter number returns an empty string
			// rather than the caller's earlier text.
			macrostring = String.Empty;
			
			if (subBlockNumber == 13)
			{
				// Prefix P with parameterNumber 3 and GAIN -6 gives P,-6. Only cases 1 to 7 exist,
				// so ID and RmrLabel cannot be selected here.
				switch (parameterNumber)
				{
					case 1:
						macrostring = String.Format("{0},{1}", prefix, this.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE);
						break;
					case 2:
						macrostring = String.Format("{0},{1}", prefix, this.TIMP014Moab_MicFILTER_3_FILTER_3_FCY);
						break;
					case 3:
						macrostring = String.Format("{0},{1}", prefix, this.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN);
						break;
					case 4:
						macrostring = String.Format("{0},{1}", prefix, this.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE);
						break;
					case 5:
						macrostring = String.Format("{0},{1}", prefix, this.TIMP014Moab_MicFILTER_3_FILTER_3_SFT);
						break;
					case 6:
						macrostring = String.Format("{0},{1}", prefix, this.TIMP014Moab_MicFILTER_3_FILTER_3_BW);
						break;
					case 7:
						macrostring = String.Format("{0},{1}", prefix, this.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE);
						break;
				}
			}
		}
		
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			uint payloadSize = 0;
			
			// 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. ID adds nothing, and neither ID nor RmrLabel is
			// carried in the payload. These sizes also set the slice widths in
			// SetEPACommandPayload.
			payloadSize = TIMP014Moab_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize + TIMP014Moab_MicFILTER_3_FILTER_3_FCY_MaxParameterSize + TIMP014Moab_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize + TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize + TIMP014Moab_MicFILTER_3_FILTER_3_SFT_MaxParameterSize + TIMP014Moab_MicFILTER_3_FILTER_3_BW_MaxParameterSize + TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize + ID_MaxParameterSize;

			// Written as a decimal string, 43 with the present widths, replacing whatever
			// payloadLength held.
			payloadLength = String.Format("{0}", payloadSize);
		}
		
		/// <summary>
		/// Appends to payload instead of replacing it, so the caller decides what comes before
		/// these fields. Numeric fields go through ConvertNumberToString with their width. String
		/// fields are padded on the right with NUL characters to their width.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			string paramPayload = String.Empty;
			
			// The width passed is 3. The last argument is the number of decimal digits in the
			// current value: 2 for TYPE 11, 1 for TYPE 3.
			paramPayload = EvveTor.C1Packet.ConvertNumberToString((decimal)TIMP014Moab_MicFILTER_3_FILTER_3_TYPE, TIMP014Moab_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize, TIMP014Moab_MicFILTER_3_FILTER_3_TYPE.ToString().Length);
			payload += paramPayload;
			
			
			// PadRight never truncates. Each slice is exactly its width only because the setters
			// cap each string at the same length, so an empty FCY becomes ten NUL characters. The
			// setters also keep these strings non-null, so PadRight never receives null.
			paramPayload = TIMP014Moab_MicFILTER_3_FILTER_3_FCY.PadRight((int)TIMP014Moab_MicFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');
			payload += paramPayload;
			
			
			paramPayload = TIMP014Moab_MicFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP014Moab_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');
			payload += paramPayload;
			
			
			paramPayload = TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');
			payload += paramPayload;
			
			
			paramPayload = TIMP014Moab_MicFILTER_3_FILTER_3_SFT.PadRight((int)TIMP014Moab_MicFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');
			payload += paramPayload;
			
			
			paramPayload = TIMP014Moab_MicFILTER_3_FILTER_3_BW.PadRight((int)TIMP014Moab_MicFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');
			payload += paramPayload;
			
			
			// ENABLE is written with width 6. Its digit count is always 1, because the setter
			// keeps the value between 0 and 2.
			paramPayload = EvveTor.C1Packet.ConvertNumberToString((decimal)TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE, TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize, TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE.ToString().Length);
			payload += paramPayload;
			

		}
		
		/// <summary>
		/// Reads the fields in the same order and widths that GetEPACommandPayload writes
		/// them: TYPE 3, FCY 10, GAIN 7, SLOPE 7, SFT 3, BW 7, ENABLE 6, which is 43 characters in
		/// all. Reordering either method on its own shifts every later field.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Current position in payload. It is passed by ref to ConvertStringToNumber, and each
			// string slice starts from whatever value it holds afterward.
			int currentTraversed = 0;
			string parameterValue = String.Empty;
			
			// Convert.ToByte throws if the number lies outside 0 to 255. A value from 12 to 255 is
			// then clamped to 11 by the setter.
			this.TIMP014Moab_MicFILTER_3_FILTER_3_TYPE = System.Convert.ToByte(EvveTor.C1Packet.ConvertStringToNumber(payload, ref currentTraversed, TIMP014Moab_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize));
			
			// Substring throws ArgumentOutOfRangeException when payload is too short for this
			// slice. Trim strips NUL padding from both ends, so an FCY of 500 followed by seven
			// NULs reads back as 500.
			parameterValue = payload.Substring(currentTraversed, (int)TIMP014Moab_MicFILTER_3_FILTER_3_FCY_MaxParameterSize).Trim(new char[]{'\0'} );
			currentTraversed += (int)TIMP014Moab_MicFILTER_3_FILTER_3_FCY_MaxParameterSize;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_FCY = parameterValue;
			
			
			parameterValue = payload.Substring(currentTraversed, (int)TIMP014Moab_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize).Trim(new char[]{'\0'} );
			currentTraversed += (int)TIMP014Moab_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_GAIN = parameterValue;
			
			
			parameterValue = payload.Substring(currentTraversed, (int)TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize).Trim(new char[]{'\0'} );
			currentTraversed += (int)TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_SLOPE = parameterValue;
			
			
			parameterValue = payload.Substring(currentTraversed, (int)TIMP014Moab_MicFILTER_3_FILTER_3_SFT_MaxParameterSize).Trim(new char[]{'\0'} );
			currentTraversed += (int)TIMP014Moab_MicFILTER_3_FILTER_3_SFT_MaxParameterSize;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_SFT = parameterValue;
			
			
			parameterValue = payload.Substring(currentTraversed, (int)TIMP014Moab_MicFILTER_3_FILTER_3_BW_MaxParameterSize).Trim(new char[]{'\0'} );
			currentTraversed += (int)TIMP014Moab_MicFILTER_3_FILTER_3_BW_MaxParameterSize;
			this.TIMP014Moab_MicFILTER_3_FILTER_3_BW = parameterValue;
			
			
			// ENABLE is read last. A value from 3 to 255 is stored as 2 by the setter.
			this.TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE = System.Convert.ToByte(EvveTor.C1Packet.ConvertStringToNumber(payload, ref currentTraversed, TIMP014Moab_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
			
		}
		
		// Protected Methods
		protected bool IsValidTIMP014Moab_MicFILTER_3_FILTER_3_TYPE(byte timp014moab_micfilter_3_filter_3_type)
		{   
			bool isValid = true;
			
			// Accepts 0 to 11, the same range the setter clamps to.
			if (timp014moab_micfilter_3_filter_3_type < 0 || timp014moab_micfilter_3_filter_3_type > 11)
				isValid = false;

			
			// Check if there is a stepping requirement			
			if(timp014moab_micfilter_3_filter_3_type % 1 != 0 && timp014moab_micfilter_3_filter_3_type != 11)
				isValid = false;
			
			return isValid;
		}
		protected bool IsValidTIMP014Moab_MicFILTER_3_FILTER_3_FCY(string timp014moab_micfilter_3_filter_3_fcy)
		{   
			bool isValid = true;
			
			// Rejects null and anything longer than 10 characters. The empty string passes, and it
			// is the value the constructor and SetDefaultValues store.
			if (timp014moab_micfilter_3_filter_3_fcy == null || timp014moab_micfilter_3_filter_3_fcy.Length < 0 || timp014moab_micfilter_3_filter_3_fcy.Length > 10)
				isValid = false;
			
			return isValid;
		}
		protected bool IsValidTIMP014Moab_MicFILTER_3_FILTER_3_GAIN(string timp014moab_micfilter_3_filter_3_gain)
		{   
			bool isValid = true;
			
			if (timp014moab_micfilter_3_filter_3_gain == null || timp014moab_micfilter_3_filter_3_gain.Length < 0 || timp014moab_micfilter_3_filter_3_gain.Length > 7)
				isValid = false;
			
			return isValid;
		}
		protected bool IsValidTIMP014Moab_MicFILTER_3_FILTER_3_SLOPE(string timp014moab_micfilter_3_filter_3_slope)
		{   
			bool isValid = true;
			
			if (timp014moab_micfilter_3_filter_3_slope == null || timp014moab_micfilter_3_filter_3_slope.Length < 0 || timp014moab_micfilter_3_filter_3_slope.Length > 7)
				isValid = false;
			
			return isValid;
		}
		protected bool IsValidTIMP014Moab_MicFILTER_3_FILTER_3_SFT(string timp014moab_micfilter_3_filter_3_sft)
		{   
			bool isValid = true;
			
			if (timp014moab_micfilter_3_filter_3_sft == null || timp014moab_micfilter_3_filter_3_sft.Length < 0 || timp014moab_micfilter_3_filter_3_sft.Length > 3)
				isValid = false;
			
			return isValid;
		}
		protected bool IsValidTIMP014Moab_MicFILTER_3_FILTER_3_BW(string timp014moab_micfilter_3_filter_3_bw)
		{   
			bool isValid = true;
			
			if (timp014moab_micfilter_3_filter_3_bw == null || timp014moab_micfilter_3_filter_3_bw.Length < 0 || timp014moab_micfilter_3_filter_3_bw.Length > 7)
				isValid = false;
			
			return isValid;
		}
		protected bool IsValidTIMP014Moab_MicFILTER_3_FILTER_3_ENABLE(byte timp014moab_micfilter_3_filter_3_enable)
		{   
			bool isValid = true;
			
			// Accepts 0 to 2, the same range the setter clamps to.
			if (timp014moab_micfilter_3_filter_3_enable < 0 || timp014moab_micfilter_3_filter_3_enable > 2)
				isValid = false;

			
			// Check if there is a stepping requirement			
			if(timp014moab_micfilter_3_filter_3_enable % 1 != 0 && timp014moab_micfilter_3_filter_3_enable != 2)
				isValid = false;
			
			return isValid;
		}
		protected bool IsValidID(uint id)
		{   
			bool isValid = true;
			
			// Accepts values up to 4294967040, the same ceiling the ID setter clamps to.
			if (id < 0 || id > 4294967040)
				isValid = false;

			
			// Check if there is a stepping requirement			
			if(id % 1 != 0 && id != 4294967040)
				isValid = false;
			
			return isValid;
		}
		protected bool IsValidRmrLabel(string rmrlabel)
		{   
			bool isValid = true;
			
			// Same null and length rule as the other string checks, with a limit of 255
			// characters.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
				isValid = false;
			
			return isValid;
		}

		
		// Events
		public virtual event PropertyChangedEventHandler PropertyChanged;
		

		// Event handlers
		protected virtual void OnPropertyChanged(string name)
		{
			// Raises the event only when a handler is attached and _SendNotification is true,
			// which it is from construction. The sender is this instance, and the arguments carry
			// the property name the setter passed.
			if (this.PropertyChanged != null && this._SendNotification)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
