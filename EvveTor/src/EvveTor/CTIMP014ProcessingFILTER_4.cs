using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using Common;
using EvveTor;

namespace EvveTor
{
	/// <summary>	
	/// CTIMP014ProcessingFILTER_4	
	/// </summary>	
	public class CTIMP014ProcessingFILTER_4 : INotifyPropertyChanged
	{
		#region Protected/Private Data 
		 
		/// <summary>
		/// Sequential layout with Pack=1 and fixed ByValTStr sizes of 10, 7, 7, 3 and 7 characters.
		/// These are the same widths as the string fields' MaxParameterSize values and the
		/// Substring widths in SetEPACommandPayload, so change them together.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Auto, Pack=1)]
		private struct STIMP014ProcessingFILTER_4
		{
			/// <summary>
			/// Sets the TYPE of active crossover filter 
			/// Databyte range is [0:11]
			/// Setting resolution is 1
			///  0 = OFF - complete bypass selected independently of other control settings
			///  1 = HP PASS - 25Hz High Pass
			///  2 = LP PASS - 600Hz Low Pass
			///  3 = LH PASS - Low-High Pass
			///  4 = HxL P1x - Low Pass
			///  5 = HxL P2x - Low Pass
			///  6 = HxL P3x - Low Pass
			///  7 = HxL P4x - Low Pass
			///  8 = HxL P5x - Low Pass
			///  9 = HxL P6x - Low Pass
			///  10 = HxL P7x - Low Pass
			/// </summary>
			public byte TIMP014ProcessingFILTER_4_FILTER_4_TYPE;
			/// <summary>
			/// Set FCY cut off frequency 
			/// Databyte range is [0:10]
			/// Setting resolution is 1
			/// </summary>
			 [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=10)]    
			public string TIMP014ProcessingFILTER_4_FILTER_4_FCY;
			/// <summary>
			/// Applied amplifier gain 
			/// Databyte range is [0:7]
			/// Setting resolution is 0.01
			/// </summary>
			 [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=7)]    
			public string TIMP014ProcessingFILTER_4_FILTER_4_GAIN;
			/// <summary>
			/// Rolloff Slope Value for FCY 
			/// Databyte range is [0:7]
			/// Setting resolution is 0.01
			/// </summary>
			 [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=7)]    
			public string TIMP014ProcessingFILTER_4_FILTER_4_SLOPE;
			/// <summary>
			/// Transition frequency 
			/// Databyte range is [0:3]
			/// Setting resolution is 0.01
			/// </summary>
			 [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=3)]    
			public string TIMP014ProcessingFILTER_4_FILTER_4_SFT;
			/// <summary>
			/// FCY Bandwidth 
			/// Databyte range is [0:7]
			/// Setting resolution is 0.01
			/// </summary>
			 [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=7)]    
			public string TIMP014ProcessingFILTER_4_FILTER_4_BW;
			/// <summary>
			/// Enables the active crossover filter 
			/// Databyte range is [0:2]
			/// Setting resolution is 1
			/// 0 = Disabled
			/// 1 = Enabled
			/// 2 = Transition
			/// </summary>
			public byte TIMP014ProcessingFILTER_4_FILTER_4_ENABLE;
			/// <summary>
			/// Parameter instance id 
			/// Databyte range is [0:4294967040]
			/// Setting resolution is 1
			/// </summary>
			public uint ID;
			/// <summary>
			/// Label to show in program list 
			/// Databyte range is [0:255]
			/// Setting resolution is String
			/// </summary>
			public string RmrLabel;
		}
		
		 
		/// <summary>
		/// Holds every value. The setters write here, and Equals and IsValid read the fields here
		/// directly.
		/// </summary>
		private STIMP014ProcessingFILTER_4 _TIMP014ProcessingFILTER_4; 
		 
		/// <summary>
		/// List of any unknown RmrNodes that were found while parsing this record.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();

		/// <summary>
		/// List of any unknown RmrAttributes that were found while parsing this record.
		/// </summary>
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		 
		///<summary>
		/// Disables the firing of OnPropertyChanged events when members are set.
		/// Used when large amounts of data are about to be modified and notifications
		/// would cause performance problems.
		///</summary>
		private bool _SendNotification = true;
		 
		#endregion 
		 
		#region Constructor/Destructor 
		 
		///<summary>
		/// Constructor used to create a new instance of the class.
		///</summary>
		public CTIMP014ProcessingFILTER_4()
		{
			/////////////////////////////////////////////
			// Initialize any defaults
			_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY = String.Empty;
			// These direct struct writes, like the FCY one above, skip validation and
			// notification. They leave every string non-null before SetDefaultValues runs through
			// the setters, whose string checks reject null.
			_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN = String.Empty;
			_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE = String.Empty;
			_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT = String.Empty;
			_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW = String.Empty;
			_TIMP014ProcessingFILTER_4.RmrLabel = String.Empty;
			 
			// SetDefaultValues assigns through the setters, but no handler can be attached yet, so
			// no PropertyChanged fires here. It is virtual, so an override in a derived class runs
			// before that class's constructor body.
			SetDefaultValues();
		}
		
		///<summary>
		/// Copy Constructor.
		///</summary>
		public CTIMP014ProcessingFILTER_4(CTIMP014ProcessingFILTER_4 timp014processingfilter_4)
			:this ()
		{
			// The argument's values are copied through the setters after this instance's defaults
			// are set, so each one is validated again. A null argument throws
			// NullReferenceException.
			SetValues(timp014processingfilter_4);
		}

		///<summary>
		/// Destructor
		///</summary>
		~CTIMP014ProcessingFILTER_4()
		{
		}
		#endregion 
		
		#region Properties 
		 
		/// <summary>
		/// Sets the TYPE of active crossover filter 		
		/// Databyte range is [0:11]		
		/// Setting resolution is 1		
		///  0 = OFF - complete bypass selected independently of other control settings		
		///  1 = HP PASS - 25Hz High Pass		
		///  2 = LP PASS - 600Hz Low Pass		
		///  3 = LH PASS - Low-High Pass		
		///  4 = HxL P1x - Low Pass		
		///  5 = HxL P2x - Low Pass		
		///  6 = HxL P3x - Low Pass		
		///  7 = HxL P4x - Low Pass		
		///  8 = HxL P5x - Low Pass		
		///  9 = HxL P6x - Low Pass		
		///  10 = HxL P7x - Low Pass		
		/// </summary>		
		public  byte TIMP014ProcessingFILTER_4_FILTER_4_TYPE
		{
			get
			{
				return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE;
			}
			set
			{
				byte val = value;
				// Out-of-range values are clamped rather than rejected, so assigning 200 stores
				// 11. Validation runs on the clamped value.
				if (val > 11) val = 11;
				if (val < 0) val = 0;
				if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_TYPE(val))
				{
					_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE = val;
					// Raised on every accepted assignment, including one that stores the value
					// already held.
					OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_TYPE");
				}
			}
		}

		/// <summary>
		/// Set FCY cut off frequency 		
		/// Databyte range is [0:10]		
		/// Setting resolution is 1		
		/// </summary>		
		public  string TIMP014ProcessingFILTER_4_FILTER_4_FCY
		{
			get
			{
				return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY;
			}
			set
			{
				string val = value;
				// A null or over-length string is ignored: the old value stays and no notification
				// is raised. An empty string is accepted. For FCY the limit is 10 characters.
				if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_FCY(val))
				{
					_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY = val;
					OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_FCY");
				}
			}
		}

		/// <summary>
		/// Applied amplifier gain 		
		/// Databyte range is [0:7]		
		/// Setting resolution is 0.01		
		/// </summary>		
		public  string TIMP014ProcessingFILTER_4_FILTER_4_GAIN
		{
			get
			{
				return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN;
			}
			set
			{
				string val = value;
				// Same rule as FCY with a 7-character limit. SLOPE and BW also allow 7 characters
				// and SFT allows 3.
				if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_GAIN(val))
				{
					_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN = val;
					OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_GAIN");
				}
			}
		}

		/// <summary>
		/// Rolloff Slope Value for FCY 		
		/// Databyte range is [0:7]		
		/// Setting resolution is 0.01		
		/// </summary>		
		public  string TIMP014ProcessingFILTER_4_FILTER_4_SLOPE
		{
			get
			{
				return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE;
			}
			set
			{
				string val = value;
				if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_SLOPE(val))
				{
					_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE = val;
					OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_SLOPE");
				}
			}
		}

		/// <summary>
		/// Transition frequency 		
		/// Databyte range is [0:3]		
		/// Setting resolution is 0.01		
		/// </summary>		
		public  string TIMP014ProcessingFILTER_4_FILTER_4_SFT
		{
			get
			{
				return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT;
			}
			set
			{
				string val = value;
				if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_SFT(val))
				{
					_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT = val;
					OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_SFT");
				}
			}
		}

		/// <summary>
		/// FCY Bandwidth 		
		/// Databyte range is [0:7]		
		/// Setting resolution is 0.01		
		/// </summary>		
		public  string TIMP014ProcessingFILTER_4_FILTER_4_BW
		{
			get
			{
				return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW;
			}
			set
			{
				string val = value;
				if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_BW(val))
				{
					_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW = val;
					OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_BW");
				}
			}
		}

		/// <summary>
		/// Enables the active crossover filter 		
		/// Databyte range is [0:2]		
		/// Setting resolution is 1		
		/// 0 = Disabled		
		/// 1 = Enabled		
		/// 2 = Transition		
		/// </summary>		
		public  byte TIMP014ProcessingFILTER_4_FILTER_4_ENABLE
		{
			get
			{
				return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE;
			}
			set
			{
				byte val = value;
				// Values above 2 are stored as 2, so assigning 5 stores 2.
				if (val > 2) val = 2;
				if (val < 0) val = 0;
				if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_ENABLE(val))
				{
					_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE = val;
					OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_ENABLE");
				}
			}
		}

		/// <summary>
		/// Parameter instance id 		
		/// Databyte range is [0:4294967040]		
		/// Setting resolution is 1		
		/// </summary>		
		public  uint ID
		{
			get
			{
				return _TIMP014ProcessingFILTER_4.ID;
			}
			set
			{
				uint val = value;
				// Values above 4294967040 are stored as 4294967040 rather than rejected.
				if (val > 4294967040) val = 4294967040;
				if (val < 0) val = 0;
				if (IsValidID(val))
				{
					_TIMP014ProcessingFILTER_4.ID = val;
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Label to show in program list 		
		/// Databyte range is [0:255]		
		/// Setting resolution is String		
		/// </summary>		
		public  string RmrLabel
		{
			get
			{
				return _TIMP014ProcessingFILTER_4.RmrLabel;
			}
			set
			{
				string val = value;
				// A null label or one longer than 255 characters is ignored, with no notification.
				if (IsValidRmrLabel(val))
				{
					_TIMP014ProcessingFILTER_4.RmrLabel = val;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		 
		//////////////////////////////////////////////////////////
		// Constant Member Values... (Taken from file)
				 
		/// <summary>
		/// Sets the TYPE of active crossover filter 
		/// The number of this parameter in the list. Use this number 
		/// when assembling your command packet.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_TYPE_ParameterNumber
		{
			get
			{
				// Parameter numbers 1 to 7 are the numbers written as the fourth field of each
				// config line and matched in GetEPAMacroString.
				return 1;
			}
		}

		/// <summary>
		/// Sets the TYPE of active crossover filter 
		/// The maximum number of bytes that this parameter can contain. The parameter 
		/// will be padded to this length if it is smaller.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}

		/// <summary>
		/// Sets the TYPE of active crossover filter 
		/// The 16 bit id property or property type.
		/// Your can use this value to lookup a property info 
		/// in the collection provided by the ChipInfo class.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_TYPE_PropertyID
		{
			get
			{
				return 835;
			}
		}

		/// <summary>
		/// Set FCY cut off frequency 
		/// The number of this parameter in the list. Use this number 
		/// when assembling your command packet.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_FCY_ParameterNumber
		{
			get
			{
				return 2;
			}
		}

		/// <summary>
		/// Set FCY cut off frequency 
		/// The maximum number of bytes that this parameter can contain. The parameter 
		/// will be padded to this length if it is smaller.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize
		{
			get
			{
				return 10;
			}
		}

		/// <summary>
		/// Set FCY cut off frequency 
		/// The 16 bit id property or property type.
		/// Your can use this value to lookup a property info 
		/// in the collection provided by the ChipInfo class.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_FCY_PropertyID
		{
			get
			{
				return 836;
			}
		}

		/// <summary>
		/// Applied amplifier gain 
		/// The number of this parameter in the list. Use this number 
		/// when assembling your command packet.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_GAIN_ParameterNumber
		{
			get
			{
				return 3;
			}
		}

		/// <summary>
		/// Applied amplifier gain 
		/// The maximum number of bytes that this parameter can contain. The parameter 
		/// will be padded to this length if it is smaller.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		/// <summary>
		/// Applied amplifier gain 
		/// The 16 bit id property or property type.
		/// Your can use this value to lookup a property info 
		/// in the collection provided by the ChipInfo class.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_GAIN_PropertyID
		{
			get
			{
				return 837;
			}
		}

		/// <summary>
		/// Rolloff Slope Value for FCY 
		/// The number of this parameter in the list. Use this number 
		/// when assembling your command packet.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_ParameterNumber
		{
			get
			{
				return 4;
			}
		}

		/// <summary>
		/// Rolloff Slope Value for FCY 
		/// The maximum number of bytes that this parameter can contain. The parameter 
		/// will be padded to this length if it is smaller.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		/// <summary>
		/// Rolloff Slope Value for FCY 
		/// The 16 bit id property or property type.
		/// Your can use this value to lookup a property info 
		/// in the collection provided by the ChipInfo class.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_PropertyID
		{
			get
			{
				return 838;
			}
		}

		/// <summary>
		/// Transition frequency 
		/// The number of this parameter in the list. Use this number 
		/// when assembling your command packet.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_SFT_ParameterNumber
		{
			get
			{
				return 5;
			}
		}

		/// <summary>
		/// Transition frequency 
		/// The maximum number of bytes that this parameter can contain. The parameter 
		/// will be padded to this length if it is smaller.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}

		/// <summary>
		/// Transition frequency 
		/// The 16 bit id property or property type.
		/// Your can use this value to lookup a property info 
		/// in the collection provided by the ChipInfo class.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_SFT_PropertyID
		{
			get
			{
				return 839;
			}
		}

		/// <summary>
		/// FCY Bandwidth 
		/// The number of this parameter in the list. Use this number 
		/// when assembling your command packet.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_BW_ParameterNumber
		{
			get
			{
				return 6;
			}
		}

		/// <summary>
		/// FCY Bandwidth 
		/// The maximum number of bytes that this parameter can contain. The parameter 
		/// will be padded to this length if it is smaller.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		/// <summary>
		/// FCY Bandwidth 
		/// The 16 bit id property or property type.
		/// Your can use this value to lookup a property info 
		/// in the collection provided by the ChipInfo class.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_BW_PropertyID
		{
			get
			{
				return 840;
			}
		}

		/// <summary>
		/// Enables the active crossover filter 
		/// The number of this parameter in the list. Use this number 
		/// when assembling your command packet.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_ParameterNumber
		{
			get
			{
				return 7;
			}
		}

		/// <summary>
		/// Enables the active crossover filter 
		/// The maximum number of bytes that this parameter can contain. The parameter 
		/// will be padded to this length if it is smaller.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}

		/// <summary>
		/// Enables the active crossover filter 
		/// The 16 bit id property or property type.
		/// Your can use this value to lookup a property info 
		/// in the collection provided by the ChipInfo class.
		/// </summary>
		public  static uint TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_PropertyID
		{
			get
			{
				return 841;
			}
		}

		/// <summary>
		/// Parameter instance id 
		/// The number of this parameter in the list. Use this number 
		/// when assembling your command packet.
		/// </summary>
		public  static uint ID_ParameterNumber
		{
			get
			{
				// ID and RmrLabel use parameter number 0 and maximum size 0. They are outside the
				// numbered parameters 1 to 7 and are not written to the command payload.
				return 0;
			}
		}

		/// <summary>
		/// Parameter instance id 
		/// The maximum number of bytes that this parameter can contain. The parameter 
		/// will be padded to this length if it is smaller.
		/// </summary>
		public  static uint ID_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Parameter instance id 
		/// The 16 bit id property or property type.
		/// Your can use this value to lookup a property info 
		/// in the collection provided by the ChipInfo class.
		/// </summary>
		public  static uint ID_PropertyID
		{
			get
			{
				return 4969;
			}
		}

		/// <summary>
		/// Label to show in program list 
		/// The number of this parameter in the list. Use this number 
		/// when assembling your command packet.
		/// </summary>
		public  static uint RmrLabel_ParameterNumber
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Label to show in program list 
		/// The maximum number of bytes that this parameter can contain. The parameter 
		/// will be padded to this length if it is smaller.
		/// </summary>
		public  static uint RmrLabel_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Label to show in program list 
		/// The 16 bit id property or property type.
		/// Your can use this value to lookup a property info 
		/// in the collection provided by the ChipInfo class.
		/// </summary>
		public  static uint RmrLabel_PropertyID
		{
			get
			{
				return 65538;
			}
		}

		#endregion 
		
		#region Public Functions 
		
		///<summary>
		/// Resets all members to the default value
		///</summary>
		public virtual void SetDefaultValues()
		{
			// Assigned through the setters, so each default is validated and may notify
			// subscribers attached by then.
			TIMP014ProcessingFILTER_4_FILTER_4_TYPE = 0;
			TIMP014ProcessingFILTER_4_FILTER_4_FCY = "";
			TIMP014ProcessingFILTER_4_FILTER_4_GAIN = "";
			TIMP014ProcessingFILTER_4_FILTER_4_SLOPE = "";
			TIMP014ProcessingFILTER_4_FILTER_4_SFT = "";
			TIMP014ProcessingFILTER_4_FILTER_4_BW = "";
			TIMP014ProcessingFILTER_4_FILTER_4_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}
		
		///<summary>
		/// Copies all the values from the passed in object
		///</summary>
		public void SetValues(CTIMP014ProcessingFILTER_4 timp014processingfilter_4)
		{
			// Each setter raises its own PropertyChanged, so a subscriber can see up to nine
			// notifications from one call. A null argument throws NullReferenceException at this
			// first line.
			TIMP014ProcessingFILTER_4_FILTER_4_TYPE = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE;
			TIMP014ProcessingFILTER_4_FILTER_4_FCY = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY;
			TIMP014ProcessingFILTER_4_FILTER_4_GAIN = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN;
			TIMP014ProcessingFILTER_4_FILTER_4_SLOPE = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE;
			TIMP014ProcessingFILTER_4_FILTER_4_SFT = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT;
			TIMP014ProcessingFILTER_4_FILTER_4_BW = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_BW;
			TIMP014ProcessingFILTER_4_FILTER_4_ENABLE = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE;
			ID = timp014processingfilter_4.ID;
			RmrLabel = timp014processingfilter_4.RmrLabel;
		}
		
		///<summary>
		/// Compares the values of the passed in object with this object.
		///</summary>
		public override bool Equals(object other)
		{
			// Compares the stored struct fields directly. Strings compare by value with ==, so
			// "1.00" and "1.0" are different. A null argument, or one of another type, returns
			// false.
			return (other is CTIMP014ProcessingFILTER_4 && (_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE) && (_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY) && (_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN) && (_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE) && (_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT) && (_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW) && (_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE) && (_TIMP014ProcessingFILTER_4.ID == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.ID) && (_TIMP014ProcessingFILTER_4.RmrLabel == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.RmrLabel));
		}

		public override int GetHashCode()
		{
			return ID.GetHashCode ();
		}

		///<summary>
		/// Checks the stored values against their valid ranges.
		///</summary>
		public virtual bool IsValid()
		{
			return (IsValidTIMP014ProcessingFILTER_4_FILTER_4_TYPE(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE) && IsValidTIMP014ProcessingFILTER_4_FILTER_4_FCY(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY) && IsValidTIMP014ProcessingFILTER_4_FILTER_4_GAIN(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN) && IsValidTIMP014ProcessingFILTER_4_FILTER_4_SLOPE(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE) && IsValidTIMP014ProcessingFILTER_4_FILTER_4_SFT(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT) && IsValidTIMP014ProcessingFILTER_4_FILTER_4_BW(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW) && IsValidTIMP014ProcessingFILTER_4_FILTER_4_ENABLE(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE) && IsValidID(_TIMP014ProcessingFILTER_4.ID) && IsValidRmrLabel(_TIMP014ProcessingFILTER_4.RmrLabel));
		}

		///<summary>
		/// Builds the EPA configuration string based on the information in the class 
		/// Used with the v8.1+ API.
		///</summary>
		/// <param name = "configString">
		/// The string with all the config data appended to the end 
		/// of the passed in configString
		/// </param>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// The prefix is sub-block number 7 followed by the instance ID, e.g. "7,12," for ID
			// 12. With that prefix, TYPE 3 gives the line "7,12,7,1,3\r\n" in the overload below.
			String configBeginning = String.Format("{0},{1},", ((UInt16)7), ID);
			GetEPAConfigString (configBeginning, ref configString);
		}

		///<summary>
		/// Builds the EPA configuration string based on the information in the class 
		/// Used with the v8.1+ API.
		///</summary>
		/// <param name = "configString">
		/// The string with all the config data appended to the end 
		/// of the passed in configString
		/// </param>
		/// <param name = "configBeginning">
		/// This is appended to the front of each parameter.
		/// </param>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// One line is written per parameter, in parameter-number order 1 to 7, each ending in
			// CRLF. Lines are appended, so any text already in configString is kept, and string
			// concatenation treats a null configString as empty. ID and RmrLabel are not written
			// as lines here. Sub-block 7 and the numbers 1 to 7 must stay in step with the
			// _ParameterNumber properties and with GetEPAMacroString.
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)7), ((UInt16)1), TIMP014ProcessingFILTER_4_FILTER_4_TYPE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)7), ((UInt16)2), TIMP014ProcessingFILTER_4_FILTER_4_FCY);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)7), ((UInt16)3), TIMP014ProcessingFILTER_4_FILTER_4_GAIN);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)7), ((UInt16)4), TIMP014ProcessingFILTER_4_FILTER_4_SLOPE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)7), ((UInt16)5), TIMP014ProcessingFILTER_4_FILTER_4_SFT);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)7), ((UInt16)6), TIMP014ProcessingFILTER_4_FILTER_4_BW);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)7), ((UInt16)7), TIMP014ProcessingFILTER_4_FILTER_4_ENABLE);
		}

		///<summary>
		/// Builds the EPA configuration string based on the information in the class 
		/// Used with the v8.1+ API.
		///</summary>
		/// <param name = "configString">
		/// The string with all the config data appended to the end 
		/// of the passed in configString
		/// </param>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			
			// Unlike the other builders, this replaces configString instead of appending to it and
			// adds no trailing comma or line break, so ID 12 gives "7,12".
			configString = string.Format ("{0},{1}", ((UInt16)7), ID);
		}

		///<summary>
		/// Sets up the macro fields 
		/// Used with the v8.0 API.
		///</summary>
		/// <param name = "prefix">
		/// This is appended to the front of each parameter.
		/// </param>
		/// <param name = "subBlockNumber">
		/// .
		/// </param>
		/// <param name = "parameterNumber">
		/// .
		/// </param>
		/// <param name = "macrostring">
		/// .
		/// </param>
		public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// Cleared first, so any sub-block other than 7, or a parameter number outside 1 to 7,
			// returns an empty string. For prefix "P" and TYPE 3, parameter 1 gives "P,3".
			macrostring = String.Empty;
			if (subBlockNumber == 7) {
				switch (parameterNumber) {
				case 1:
					macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_4_FILTER_4_TYPE); 
					return;
				case 2:
					macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_4_FILTER_4_FCY); 
					return;
				case 3:
					macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_4_FILTER_4_GAIN); 
					return;
				case 4:
					macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_4_FILTER_4_SLOPE); 
					return;
				case 5:
					macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_4_FILTER_4_SFT); 
					return;
				case 6:
					macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_4_FILTER_4_BW); 
					return;
				case 7:
					macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_4_FILTER_4_ENABLE); 
					return;
				default:
					return;
				}
			}
		}

		///<summary>
		/// Gets the combined maximum length of all the parameters.
		/// Used with v8.0 API.
		///</summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			UInt32 totalLength = 0;
			// This is the sum of the maximum widths, 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. ID adds
			// 0 and RmrLabel is not counted, which matches the fields GetEPACommandPayload writes.
			totalLength += TIMP014ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize + TIMP014ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize + TIMP014ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize + TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize + TIMP014ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize + TIMP014ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize + TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize + ID_MaxParameterSize;
			payloadLength = string.Format ("{0}", totalLength);
		}

		///<summary>
		/// Gets the parameters for the command. 
		/// Used with the v8.0 API
		///</summary>
		/// <param name = "payload">
		/// This string contains all the parameters that will be sent 
		/// for this command. This string should be appened to the passed 
		/// in value. 
		/// </param>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Only TYPE and ENABLE are converted with C1Packet.ConvertNumberToString. Each gets
			// its maximum width (3 and 6) and the digit count of the value, e.g. 1 for TYPE 7 and
			// 2 for TYPE 10. The five string fields are padded with NUL to their widths. Keep the order in step with SetEPACommandPayload.
			payload += C1Packet.ConvertNumberToString (((decimal)TIMP014ProcessingFILTER_4_FILTER_4_TYPE), TIMP014ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize, ((TIMP014ProcessingFILTER_4_FILTER_4_TYPE.ToString ())).Length);
			payload += TIMP014ProcessingFILTER_4_FILTER_4_FCY.PadRight((int)TIMP014ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP014ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_4_FILTER_4_SFT.PadRight((int)TIMP014ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_4_FILTER_4_BW.PadRight((int)TIMP014ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString (((decimal)TIMP014ProcessingFILTER_4_FILTER_4_ENABLE), TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize, ((TIMP014ProcessingFILTER_4_FILTER_4_ENABLE.ToString ())).Length);
		}

		///<summary>
		/// Sets the parameters for the command. 
		/// Used with the v8.0 API
		///</summary>
		/// <param name = "payload">
		/// This string contains all the parameters that will be sent 
		/// for this command. 
		/// </param>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Fields are read in the same order GetEPACommandPayload writes them: TYPE, FCY, GAIN,
			// SLOPE, SFT, BW, ENABLE. Reordering only one of the two methods shifts every later
			// field. ID and RmrLabel are not part of the payload and keep their current values.
			// Every assignment goes through a setter, so each accepted field raises its own
			// PropertyChanged.
			int currentIndex = 0;
			// currentIndex is passed by reference, so where FCY starts depends on how far
			// C1Packet.ConvertStringToNumber moves it. Convert.ToByte throws when the decoded
			// number is outside 0 to 255, and the setter then clamps a value from 12 to 255 down
			// to 11.
			TIMP014ProcessingFILTER_4_FILTER_4_TYPE = Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref currentIndex, TIMP014ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize));
			// Each string field is read at a fixed width equal to its MaxParameterSize (10, 7, 7,
			// 3, 7), and NUL characters are trimmed from both ends, so NUL padding never reaches
			// the stored value. Substring throws ArgumentOutOfRangeException when the payload ends
			// before currentIndex plus the width. A trimmed field is never longer than its width,
			// so it always passes the length check in its setter.
			TIMP014ProcessingFILTER_4_FILTER_4_FCY = ((payload.Substring (currentIndex, 10)).Trim (new char[]{(Char)0x0})); 
			currentIndex = currentIndex + 10;
			TIMP014ProcessingFILTER_4_FILTER_4_GAIN = ((payload.Substring (currentIndex, 7)).Trim (new char[]{(Char)0x0})); 
			currentIndex = currentIndex + 7;
			TIMP014ProcessingFILTER_4_FILTER_4_SLOPE = ((payload.Substring (currentIndex, 7)).Trim (new char[]{(Char)0x0})); 
			currentIndex = currentIndex + 7;
			TIMP014ProcessingFILTER_4_FILTER_4_SFT = ((payload.Substring (currentIndex, 3)).Trim (new char[]{(Char)0x0})); 
			currentIndex = currentIndex + 3;
			TIMP014ProcessingFILTER_4_FILTER_4_BW = ((payload.Substring (currentIndex, 7)).Trim (new char[]{(Char)0x0})); 
			currentIndex = currentIndex + 7;
			// Since the TYPE read, currentIndex has moved past 10 + 7 + 7 + 3 + 7 = 34 characters
			// of string fields. ENABLE is decoded from that point with width 6.
			TIMP014ProcessingFILTER_4_FILTER_4_ENABLE = Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref currentIndex, TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
		}

		#endregion 
		 
		#region Private Functions 
		 
		///<summary>
		/// Used to check for valid property values.
		///</summary>
		protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_TYPE(byte timp014processingfilter_4_filter_4_type)
		{
			bool isValid = true;
			// Accepts 0 to 11 inclusive, the same bound the setter clamps to, so every clamped
			// value passes.
			if (timp014processingfilter_4_filter_4_type < 0 || timp014processingfilter_4_filter_4_type > 11) {
				isValid = false;
			} else if (((timp014processingfilter_4_filter_4_type %1) != 0) && timp014processingfilter_4_filter_4_type != 11) {
				isValid = false;
			}
			return isValid;
		}

		///<summary>
		/// Used to check for valid property values.
		///</summary>
		protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_FCY(string timp014processingfilter_4_filter_4_fcy)
		{
			bool isValid = true;
			// Null is rejected and an empty string is accepted. The upper bound is the
			// 10-character width used in the payload.
			if (timp014processingfilter_4_filter_4_fcy == null || timp014processingfilter_4_filter_4_fcy.Length < 0 || timp014processingfilter_4_filter_4_fcy.Length > 10) {
				isValid = false;
			}
			return isValid;
		}

		///<summary>
		/// Used to check for valid property values.
		///</summary>
		protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_GAIN(string timp014processingfilter_4_filter_4_gain)
		{
			bool isValid = true;
			if (timp014processingfilter_4_filter_4_gain == null || timp014processingfilter_4_filter_4_gain.Length < 0 || timp014processingfilter_4_filter_4_gain.Length > 7) {
				isValid = false;
			}
			return isValid;
		}

		///<summary>
		/// Used to check for valid property values.
		///</summary>
		protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_SLOPE(string timp014processingfilter_4_filter_4_slope)
		{
			bool isValid = true;
			if (timp014processingfilter_4_filter_4_slope == null || timp014processingfilter_4_filter_4_slope.Length < 0 || timp014processingfilter_4_filter_4_slope.Length > 7) {
				isValid = false;
			}
			return isValid;
		}

		///<summary>
		/// Used to check for valid property values.
		///</summary>
		protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_SFT(string timp014processingfilter_4_filter_4_sft)
		{
			bool isValid = true;
			if (timp014processingfilter_4_filter_4_sft == null || timp014processingfilter_4_filter_4_sft.Length < 0 || timp014processingfilter_4_filter_4_sft.Length > 3) {
				isValid = false;
			}
			return isValid;
		}

		///<summary>
		/// Used to check for valid property values.
		///</summary>
		protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_BW(string timp014processingfilter_4_filter_4_bw)
		{
			bool isValid = true;
			if (timp014processingfilter_4_filter_4_bw == null || timp014processingfilter_4_filter_4_bw.Length < 0 || timp014processingfilter_4_filter_4_bw.Length > 7) {
				isValid = false;
			}
			return isValid;
		}

		///<summary>
		/// Used to check for valid property values.
		///</summary>
		protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_ENABLE(byte timp014processingfilter_4_filter_4_enable)
		{
			bool isValid = true;
			// Accepts 0 to 2 inclusive, matching the setter's clamp, so every clamped value
			// passes.
			if (timp014processingfilter_4_filter_4_enable < 0 || timp014processingfilter_4_filter_4_enable > 2) {
				isValid = false;
			} else if (((timp014processingfilter_4_filter_4_enable %1) != 0) && timp014processingfilter_4_filter_4_enable != 2) {
				isValid = false;
			}
			return isValid;
		}

		///<summary>
		/// Used to check for valid property values.
		///</summary>
		protected bool IsValidID(uint id)
		{
			bool isValid = true;
			// The upper bound 4294967040 matches the clamp in the ID setter, so a clamped value
			// always passes.
			if (id < 0 || id > 4294967040) {
				isValid = false;
			} else if (((id %1) != 0) && id != 4294967040) {
				isValid = false;
			}
			return isValid;
		}

		///<summary>
		/// Used to check for valid property values.
		///</summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			// Null is rejected, an empty string is accepted, and the limit is 255 characters.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) {
				isValid = false;
			}
			return isValid;
		}
		 
		#endregion 
		 
		#region INotifyPropertyChanged Members 
		 
		///<summary>
		/// Call back event used when the contents of this class have changed.
		///</summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		///<summary>
		/// Function to execute when the Property is updated.
		///</summary>
		///<param name="name">
		/// Name of the property that is changing
		///</param>
		protected virtual void	OnPropertyChanged(string name)
		{
			// Raised only when a handler is attached and _SendNotification is true. The sender is
			// this instance and the argument carries the property name.
			if ((! (PropertyChanged == null)) && _SendNotification) 
			{
				PropertyChanged (this, new PropertyChangedEventArgs (name));
			}
			
		}

		 
		#endregion 
	}

}
