using System;
using RmrProtocol_V10;

namespace ZalviVio
{
	/// <summary>
	/// Auto-generated class for 
	/// TIMP017Output_LineGRAPHICEQ
	/// </summary>
	public class CTIMP017Output_LineGRAPHICEQ : System.ComponentModel.INotifyPropertyChanged
	{
		#region Constructors

		public CTIMP017Output_LineGRAPHICEQ()
		{
			// The label is set in the struct before SetDefaultValues, so it starts as an empty
			// string rather than null even if an override of SetDefaultValues does not assign it.
			_TIMP017Output_LineGRAPHICEQ.RmrLabel = String.Empty;
			// SetDefaultValues is virtual and is called from the base constructor, so an override
			// runs before the body of any derived constructor. Each assignment in it goes through
			// a setter and calls OnPropertyChanged, but no handler can be attached yet.
			SetDefaultValues();
		}

		/// <summary>
		/// this() applies the defaults first, then SetValues copies the source through the setters.
		/// A null source throws NullReferenceException inside SetValues.
		/// </summary>
		public CTIMP017Output_LineGRAPHICEQ(
			CTIMP017Output_LineGRAPHICEQ timp017output_linegraphiceq) : this()
		{
			// Set the values passed in
			SetValues(timp017output_linegraphiceq);
		}


		~CTIMP017Output_LineGRAPHICEQ()
		{
		}

		#endregion

		#region Enums/Structs

		[System.Runtime.InteropServices.StructLayout(
			System.Runtime.InteropServices.LayoutKind.Sequential, 
			Pack=1, 
			CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		struct STIMP017Output_LineGRAPHICEQ
		{
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_ENABLE
			/// </summary>
			public byte TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_1
			/// </summary>
			public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_2
			/// </summary>
			public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_3
			/// </summary>
			public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_4
			/// </summary>
			public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_5
			/// </summary>
			public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_6
			/// </summary>
			public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_7
			/// </summary>
			public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_8
			/// </summary>
			public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_9
			/// </summary>
			public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_10
			/// </summary>
			public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.ID
			/// </summary>
			public UInt32 ID;
			
			/// <summary>
			/// TIMP017Output_LineGRAPHICEQ.RmrLabel
			/// </summary>
			public string RmrLabel;
		}

		#endregion

		#region Member Variables

		private STIMP017Output_LineGRAPHICEQ _TIMP017Output_LineGRAPHICEQ;
		/// <summary>
		/// OnPropertyChanged raises events only while this is true. It starts true.
		/// </summary>
		private bool _SendNotification = true;

		#endregion

		#region Properties

		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_ENABLE accessor property
		/// </summary>
		public byte TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
			}
			set
			{
				byte val = value;
				// Values above 2 are stored as 2, so 5 becomes 2 and the check below only sees 0,
				// 1 or 2.
				if (val > 2)
				{
					val = 2;
				}
				if (val < 0)
				{
					val = 0;
				}
				
				// Check the tolerance
				if (!IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(
					val))
				{
					// A rejected value leaves the previous one in place and raises no
					// PropertyChanged.
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = val;
				// Notify value changed
				OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_1 accessor property
		/// </summary>
		public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
			}
			set
			{
				decimal val = value;
				// The gain is clamped rather than rejected: 15 is stored as 12.000 and -20 as
				// -12.000. A decimal keeps the scale of the literal, so a clamped gain formats as
				// "12.000" in config, macro and payload strings. A gain of exactly 12 passed in is
				// not clamped and formats as "12". Equals treats the two as equal.
				if (val > 12.000M)
				{
					val = 12.000M;
				}
				if (val < -12.000M)
				{
					val = -12.000M;
				}
				
				// Check the tolerance
				if (!IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(
					val))
				{
					// A value that fails the check is dropped without an event. The previous gain
					// stays, and the caller is not told.
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = val;
				// Notify value changed
				OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_2 accessor property
		/// </summary>
		public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
			}
			set
			{
				decimal val = value;
				// Clamped to -12.000 to 12.000 as for band 1. A clamped value keeps three decimal
				// places in every string built from it.
				if (val > 12.000M)
				{
					val = 12.000M;
				}
				if (val < -12.000M)
				{
					val = -12.000M;
				}
				
				// Check the tolerance
				if (!IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(
					val))
				{
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = val;
				// Notify value changed
				OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_3 accessor property
		/// </summary>
		public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
			}
			set
			{
				decimal val = value;
				// Clamped to -12.000 to 12.000 as for band 1. A clamped value keeps three decimal
				// places in every string built from it.
				if (val > 12.000M)
				{
					val = 12.000M;
				}
				if (val < -12.000M)
				{
					val = -12.000M;
				}
				
				// Check the tolerance
				if (!IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(
					val))
				{
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = val;
				// Notify value changed
				OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_4 accessor property
		/// </summary>
		public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
			}
			set
			{
				decimal val = value;
				// Clamped to -12.000 to 12.000 as for band 1. A clamped value keeps three decimal
				// places in every string built from it.
				if (val > 12.000M)
				{
					val = 12.000M;
				}
				if (val < -12.000M)
				{
					val = -12.000M;
				}
				
				// Check the tolerance
				if (!IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(
					val))
				{
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = val;
				// Notify value changed
				OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_5 accessor property
		/// </summary>
		public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
			}
			set
			{
				decimal val = value;
				// Clamped to -12.000 to 12.000 as for band 1. A clamped value keeps three decimal
				// places in every string built from it.
				if (val > 12.000M)
				{
					val = 12.000M;
				}
				if (val < -12.000M)
				{
					val = -12.000M;
				}
				
				// Check the tolerance
				if (!IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(
					val))
				{
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = val;
				// Notify value changed
				OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_6 accessor property
		/// </summary>
		public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
			}
			set
			{
				decimal val = value;
				// Clamped to -12.000 to 12.000 as for band 1. A clamped value keeps three decimal
				// places in every string built from it.
				if (val > 12.000M)
				{
					val = 12.000M;
				}
				if (val < -12.000M)
				{
					val = -12.000M;
				}
				
				// Check the tolerance
				if (!IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(
					val))
				{
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = val;
				// Notify value changed
				OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_7 accessor property
		/// </summary>
		public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
			}
			set
			{
				decimal val = value;
				// Clamped to -12.000 to 12.000 as for band 1. A clamped value keeps three decimal
				// places in every string built from it.
				if (val > 12.000M)
				{
					val = 12.000M;
				}
				if (val < -12.000M)
				{
					val = -12.000M;
				}
				
				// Check the tolerance
				if (!IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(
					val))
				{
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = val;
				// Notify value changed
				OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_8 accessor property
		/// </summary>
		public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
			}
			set
			{
				decimal val = value;
				// Clamped to -12.000 to 12.000 as for band 1. A clamped value keeps three decimal
				// places in every string built from it.
				if (val > 12.000M)
				{
					val = 12.000M;
				}
				if (val < -12.000M)
				{
					val = -12.000M;
				}
				
				// Check the tolerance
				if (!IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(
					val))
				{
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = val;
				// Notify value changed
				OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_9 accessor property
		/// </summary>
		public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
			}
			set
			{
				decimal val = value;
				// Clamped to -12.000 to 12.000 as for band 1. A clamped value keeps three decimal
				// places in every string built from it.
				if (val > 12.000M)
				{
					val = 12.000M;
				}
				if (val < -12.000M)
				{
					val = -12.000M;
				}
				
				// Check the tolerance
				if (!IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(
					val))
				{
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = val;
				// Notify value changed
				OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_10 accessor property
		/// </summary>
		public decimal TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
			}
			set
			{
				decimal val = value;
				// Clamped to -12.000 to 12.000 as for band 1. A clamped value keeps three decimal
				// places in every string built from it.
				if (val > 12.000M)
				{
					val = 12.000M;
				}
				if (val < -12.000M)
				{
					val = -12.000M;
				}
				
				// Check the tolerance
				if (!IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(
					val))
				{
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = val;
				// Notify value changed
				OnPropertyChanged("TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.ID accessor property
		/// </summary>
		public UInt32 ID
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.ID;
			}
			set
			{
				UInt32 val = value;
				// IDs above 4294967040 are stored as 4294967040, so the values from 4294967041 to
				// UInt32.MaxValue are never held. The ID is written into every config line and
				// into the group string.
				if (val > 4294967040)
				{
					val = 4294967040;
				}
				if (val < 0)
				{
					val = 0;
				}
				
				// Check the tolerance
				if (!IsValidID(
					val))
				{
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.ID = val;
				// Notify value changed
				OnPropertyChanged("ID");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ.RmrLabel accessor property
		/// </summary>
		public string RmrLabel
		{
			get
			{
				return _TIMP017Output_LineGRAPHICEQ.RmrLabel;
			}
			set
			{
				// The label is neither clamped nor trimmed. A null label, or one longer than 255
				// characters, is dropped and the old label is kept. An empty label is accepted.
				string val = value;
				
				// Check the tolerance
				if (!IsValidRmrLabel(
					val))
				{
					return;
				}
				
				// Set the value
				_TIMP017Output_LineGRAPHICEQ.RmrLabel = val;
				// Notify value changed
				OnPropertyChanged("RmrLabel");
				
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE Parameter Number
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_ParameterNumber
		{
			// Parameter numbers 1 to 11 are the numbers written into config lines and matched in
			// GetEPAMacroString. They also fix the order of the fields in the command payload.
			get
			{
				return 1;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE Max Parameter Size
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize
		{
			// The MaxParameterSize values are summed by GetEPAPayloadLength and passed to the
			// packet conversion for each field, so changing one changes both the total and the
			// field handling.
			get
			{
				return 3;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE Property ID
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_PropertyID
		{
			// Property IDs run from 450 to 460 in the same order as parameter numbers 1 to 11.
			// They are a separate numbering from the parameter and sub-block numbers.
			get
			{
				return 450;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 Parameter Number
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_ParameterNumber
		{
			get
			{
				return 2;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 Max Parameter Size
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 Property ID
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_PropertyID
		{
			get
			{
				return 451;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 Parameter Number
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_ParameterNumber
		{
			get
			{
				return 3;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 Max Parameter Size
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 Property ID
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_PropertyID
		{
			get
			{
				return 452;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 Parameter Number
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_ParameterNumber
		{
			get
			{
				return 4;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 Max Parameter Size
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 Property ID
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_PropertyID
		{
			get
			{
				return 453;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 Parameter Number
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_ParameterNumber
		{
			get
			{
				return 5;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 Max Parameter Size
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 Property ID
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_PropertyID
		{
			get
			{
				return 454;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 Parameter Number
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_ParameterNumber
		{
			get
			{
				return 6;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 Max Parameter Size
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 Property ID
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_PropertyID
		{
			get
			{
				return 455;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 Parameter Number
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_ParameterNumber
		{
			get
			{
				return 7;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 Max Parameter Size
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 Property ID
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_PropertyID
		{
			get
			{
				return 456;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 Parameter Number
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_ParameterNumber
		{
			get
			{
				return 8;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 Max Parameter Size
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 Property ID
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_PropertyID
		{
			get
			{
				return 457;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 Parameter Number
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_ParameterNumber
		{
			get
			{
				return 9;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 Max Parameter Size
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 Property ID
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_PropertyID
		{
			get
			{
				return 458;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 Parameter Number
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_ParameterNumber
		{
			get
			{
				return 10;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 Max Parameter Size
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 Property ID
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_PropertyID
		{
			get
			{
				return 459;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 Parameter Number
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_ParameterNumber
		{
			get
			{
				return 11;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 Max Parameter Size
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		/// <summary>
		/// TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 Property ID
		/// </summary>
		public static uint TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_PropertyID
		{
			get
			{
				return 460;
			}
		}
		
		/// <summary>
		/// ID Parameter Number
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get
			{
				// ID and RmrLabel have parameter number 0 and maximum size 0. They get no config
				// line, no macro case and no payload field.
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
				return 3082;
			}
		}
		
		/// <summary>
		/// RmrLabel Parameter Number
		/// </summary>
		public static uint RmrLabel_ParameterNumber
		{
			get
			{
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

		#region Methods

		/// <summary>
		/// Set the values contained in the class to default values.
		/// Use this instead of the default constructor.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// Defaults go through the setters. The enable flag becomes 0, every gain 0.0
			// (formatted as "0.0"), ID 0 and the label empty.
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = 0;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = 0.0M;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = 0.0M;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = 0.0M;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = 0.0M;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = 0.0M;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = 0.0M;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = 0.0M;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = 0.0M;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = 0.0M;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = 0.0M;
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// Set the values in this instance to the values passed in.  Use this instead
		/// of the assignment operator.
		/// </summary>
		/// <param name="timp017output_linegraphiceq">
		/// Object to copy values from to this object.
		/// </param>
		public void SetValues(CTIMP017Output_LineGRAPHICEQ timp017output_linegraphiceq)
		{
			// Copying goes through the setters, so each value is clamped and checked again, and
			// each one raises its own PropertyChanged on this instance. The label string reference
			// is shared with the source.
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = timp017output_linegraphiceq.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
			ID = timp017output_linegraphiceq.ID;
			RmrLabel = timp017output_linegraphiceq.RmrLabel;
		}

		/// <summary>
		/// Compare an object passed in with this instance.
		/// </summary>
		/// <param name="other">
		/// Object to compare with this instance.
		/// </param>
		/// <returns>
		/// True if the values are equivalent, false otherwise
		/// </returns>
		public override bool Equals(object other)
		{
			// A null or differently typed other gives false. Fields are read straight from the
			// struct, so values are compared as stored, and all thirteen take part, including ID
			// and RmrLabel. Decimal equality ignores scale, so gains of 12 and 12.000 compare
			// equal. The labels are compared by ordinal string value.
			return other is CTIMP017Output_LineGRAPHICEQ &&
				 _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE &&
				 _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 &&
				 _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 &&
				 _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 &&
				 _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 &&
				 _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 &&
				 _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 &&
				 _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 &&
				 _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 &&
				 _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 &&
				 _TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 &&
				 _TIMP017Output_LineGRAPHICEQ.ID == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.ID &&
				 _TIMP017Output_LineGRAPHICEQ.RmrLabel == ((CTIMP017Output_LineGRAPHICEQ)other)._TIMP017Output_LineGRAPHICEQ.RmrLabel;
		}

		/// <summary>
		/// Returns a hash code for this object.
		/// </summary>
		/// <returns>
		/// Hash code 
		/// </returns>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Check if the values are valid according to their specified
		/// tolerances.
		/// </summary>
		/// <returns>
		/// True if all of the values are valid, false otherwise.  
		/// If False the values were not modified.
		///</returns>
		public virtual bool IsValid()
		{
			// Check all the values to find if they are valid
			return IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE) &&
			        IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1) &&
			        IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2) &&
			        IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3) &&
			        IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4) &&
			        IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5) &&
			        IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6) &&
			        IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7) &&
			        IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8) &&
			        IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9) &&
			        IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(_TIMP017Output_LineGRAPHICEQ.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10) &&
			        IsValidID(_TIMP017Output_LineGRAPHICEQ.ID) &&
			        IsValidRmrLabel(_TIMP017Output_LineGRAPHICEQ.RmrLabel);
		}

		/// <summary>
		/// Returns the EPA configure string for the values in this
		/// configuration.
		/// </summary>
		/// <param name="configString">
		/// A reference to the string that is being built up.
		/// New lines will be added onto what is already in there.
		/// </param>
		public virtual void GetEPAConfigString(
			ref string configString)
		{
			// The leading "6,<ID>," is repeated at the start of every line the overload writes.
			// This 6 must match the sub-block number written inside each line and the case (6) in
			// GetEPAMacroString.
			string configBeginning = String.Format("{0},{1},", 6, ID);
			
			// The overload is virtual, so a subclass that overrides it also changes what this
			// method produces.
			GetEPAConfigString(
				configBeginning,
				ref configString);
		}

		/// <summary>
		/// Returns the EPA configure string passed in with this object's parameters
		/// appended to the end of the string.
		/// </summary>
		/// <param name="configBeginning">
		/// The command so far built.  Appending to this string should be done to
		/// add the config for this configuration.
		/// </param>
		/// <param name="configString">
		/// A reference to the string that is being built up.
		/// New lines will be added onto what is already in there.
		/// </param>
		public virtual void GetEPAConfigString(
			string configBeginning,
			ref string configString)
		{
			configString += String.Format(
				"{0}{1},{2},{3}\r\n",
				configBeginning,
				6,
				1,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE);
			configString += String.Format(
				"{0}{1},{2},{3}\r\n",
				configBeginning,
				6,
				2,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format(
				"{0}{1},{2},{3}\r\n",
				configBeginning,
				6,
				3,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format(
				"{0}{1},{2},{3}\r\n",
				configBeginning,
				6,
				4,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format(
				"{0}{1},{2},{3}\r\n",
				configBeginning,
				6,
				5,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format(
				"{0}{1},{2},{3}\r\n",
				configBeginning,
				6,
				6,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format(
				"{0}{1},{2},{3}\r\n",
				configBeginning,
				6,
				7,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format(
				"{0}{1},{2},{3}\r\n",
				configBeginning,
				6,
				8,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format(
				"{0}{1},{2},{3}\r\n",
				configBeginning,
				6,
				9,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format(
				"{0}{1},{2},{3}\r\n",
				configBeginning,
				6,
				10,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format(
				"{0}{1},{2},{3}\r\n",
				configBeginning,
				6,
				11,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Returns a string that describes the EPA groups in the EPA configure
		/// string for this configuration. For example:
		/// "4,101" this would describe the display sub panel beginning.
		/// </summary>
		/// <param name="configString">
		/// A reference to the string that is being built up.
		/// New lines will be added onto what is already in there.
		/// </param>
		public virtual void GetEPAGroupConfigString(
			ref string configString)
		{
			// Unlike GetEPAConfigString, this replaces configString rather than appending to it.
			// With ID 12 the result is "6,12", with no trailing comma or line break.
			configString = String.Format(
				"{0},{1}",
				6,
				ID);
		}

		/// <summary>
		/// Returns a string that can be sent to the EPA to set a value in this
		/// object.  The string is the prefix followed by a comma and the current
		/// value of the parameter selected by subBlockNumber and parameterNumber.
		/// If the block or parameter is unknown, an empty string is returned.
		/// </summary>
		/// <param name="prefix">
		/// String that should be added before the value.
		/// </param>
		/// <param name="subBlockNumber">
		/// A number that specifies the block that is going to be set.  The
		/// parameterNumber specifies which property within this block should be set.
		/// NOTE: this is not the same as propertyID.  This ID is the same ID used to
		/// specify block numbers in configure commands.
		/// </param>
		/// <param name="parameterNumber">
		/// A number that specifies the parameter that is going to be set.  The
		/// subBlockNumber specifies which block this property is within.
		/// </param>
		/// <param name="macrostring">
		/// The returned string in the form &lt;prefix&gt;,&lt;value&gt;
		/// </param>
		public virtual void GetEPAMacroString(
			string prefix,
			uint subBlockNumber,
			uint parameterNumber,
			ref string macrostring)
		{
			// The string is cleared first, so an unknown sub-block or parameter number returns an
			// empty string rather than whatever the caller passed in.
			macrostring = String.Empty;
			// Only sub-block 6 is handled. ID and RmrLabel have parameter number 0 and no case, so
			// asking for them also gives an empty string.
			switch (subBlockNumber)
			{
				case (6) :
				{
					switch (parameterNumber)
					{
						case 1 :
						{
							// With prefix "P" and the enable flag at 2, the result is "P,2".
							macrostring = String.Format(
								"{0},{1}",
								prefix,
								TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE);
							break;
						}
						case 2 :
						{
							// With prefix "P" and gain 1 at -3.5, the result is "P,-3.5". The gain
							// is formatted in the invariant culture with its stored scale.
							macrostring = String.Format(
								"{0},{1}",
								prefix,
								TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1.ToString(System.Globalization.CultureInfo.InvariantCulture));
							break;
						}
						case 3 :
						{
							macrostring = String.Format(
								"{0},{1}",
								prefix,
								TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2.ToString(System.Globalization.CultureInfo.InvariantCulture));
							break;
						}
						case 4 :
						{
							macrostring = String.Format(
								"{0},{1}",
								prefix,
								TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3.ToString(System.Globalization.CultureInfo.InvariantCulture));
							break;
						}
						case 5 :
						{
							macrostring = String.Format(
								"{0},{1}",
								prefix,
								TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4.ToString(System.Globalization.CultureInfo.InvariantCulture));
							break;
						}
						case 6 :
						{
							macrostring = String.Format(
								"{0},{1}",
								prefix,
								TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5.ToString(System.Globalization.CultureInfo.InvariantCulture));
							break;
						}
						case 7 :
						{
							macrostring = String.Format(
								"{0},{1}",
								prefix,
								TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6.ToString(System.Globalization.CultureInfo.InvariantCulture));
							break;
						}
						case 8 :
						{
							macrostring = String.Format(
								"{0},{1}",
								prefix,
								TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7.ToString(System.Globalization.CultureInfo.InvariantCulture));
							break;
						}
						case 9 :
						{
							macrostring = String.Format(
								"{0},{1}",
								prefix,
								TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8.ToString(System.Globalization.CultureInfo.InvariantCulture));
							break;
						}
						case 10 :
						{
							macrostring = String.Format(
								"{0},{1}",
								prefix,
								TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9.ToString(System.Globalization.CultureInfo.InvariantCulture));
							break;
						}
						case 11 :
						{
							macrostring = String.Format(
								"{0},{1}",
								prefix,
								TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10.ToString(System.Globalization.CultureInfo.InvariantCulture));
							break;
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// This will return the largest possible length that a command can be that is
		/// sent to set the properties in this object.  For example, if the class has
		/// two strings in it that are defined to have maximum length of 255 (each
		/// string takes up one byte in the sent string to describe its length so 2
		/// bytes in addition to the 255 bytes for each string) and one uint16_t it
		/// will return a size of 514 bytes.  This should be a upperbound on the
		/// almost any length string that would actually be sent from this object in a
		/// set command.  For example, using the example above, if the strings are
		/// defined as having the max length of 10 characters it will still return 514.
		/// It is just definings the maximum possible length the command could be.
		/// </summary>
		/// <param name="payloadLength">
		/// The maximum possible command length
		/// </param>
		public virtual void GetEPAPayloadLength(
			ref string payloadLength)
		{
			// Worked total: 3 for the enable flag, plus 10 gains of 6 each, plus 0 for ID, gives
			// 63. It is returned as the string "63".
			uint maximumPayloadSize = TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize + TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize + TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize + TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize + TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize + TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize + TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize + TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize + TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize + TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize + TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize + ID_MaxParameterSize;
			payloadLength = String.Format("{0}", maximumPayloadSize);
		}

		/// <summary>
		/// Returns the command payload needed to send an EPA set command
		/// The command sent to the box has the form:
		/// 	TIMP017OUTPUT_LINEGRAPHICEQ_ID =254,&lt;data for each parameter&gt;
		/// This will return the data for each parameter in the command sent to
		/// set the properties in this object.  For example, if the class has
		/// two strings in it with the values "test" and "of the first one" and one
		/// uint16_t of 30, the returned data will be:
		/// 	,4,test,17,of the first one,30
		/// </summary>
		/// <param name="payload">
		/// Reference to the command to send to the device
		/// </param>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Values are appended in parameter-number order, 1 for the enable flag and 2 to 11 for
			// the gains, and nothing is added between them here. SetEPACommandPayload reads them
			// back in the same order. ID and RmrLabel are not sent. The last argument is the
			// length of the value's text in the current culture: for example 4 for a gain of -3.5,
			// 6 for a clamped gain of 12.000, and 1 for an enable value of 2.
			payload += C1Packet.ConvertNumberToString(
				(decimal) TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(
				(decimal) TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1.ToString().Length);
			payload += C1Packet.ConvertNumberToString(
				(decimal) TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2.ToString().Length);
			payload += C1Packet.ConvertNumberToString(
				(decimal) TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3.ToString().Length);
			payload += C1Packet.ConvertNumberToString(
				(decimal) TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4.ToString().Length);
			payload += C1Packet.ConvertNumberToString(
				(decimal) TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5.ToString().Length);
			payload += C1Packet.ConvertNumberToString(
				(decimal) TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6.ToString().Length);
			payload += C1Packet.ConvertNumberToString(
				(decimal) TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7.ToString().Length);
			payload += C1Packet.ConvertNumberToString(
				(decimal) TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8.ToString().Length);
			payload += C1Packet.ConvertNumberToString(
				(decimal) TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9.ToString().Length);
			payload += C1Packet.ConvertNumberToString(
				(decimal) TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10.ToString().Length);
		}

		/// <summary>
		/// Sets the parameters in this class based on the command
		/// The command sent to the box has the form:
		/// 	TIMP017OUTPUT_LINEGRAPHICEQ_ID =254,&lt;data for each parameter&gt;
		/// This will set the values in this class to the data passed in.
		/// For example the command:
		/// 	,4,test,17,of the first one,30
		/// Causes the values in the class to be set to: a string with the value "test"
		/// and one with the value "of the first one" and one uint16_t of 30.
		/// </summary>
		/// <param name="payload">
		/// The command to use to set the properties of this block.
		/// </param>
		public virtual void SetEPACommandPayload(string payload)
		{
			// All eleven reads share this one position. ID and RmrLabel have no field in the
			// payload and are left as they are.
			int payloadStartPosition = 0;
			// Each read moves payloadStartPosition forward, so the reads must stay in the same
			// order as the appends in GetEPACommandPayload: the enable flag first, then gains 1 to
			// 10. Every value goes through its property setter, so it is clamped, checked and
			// announced as it is read. If a read throws, the properties read before it keep their
			// new values and the rest keep their old ones. Convert.ToByte throws OverflowException
			// for a number outside 0 to 255 before the setter can clamp it.
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(
				payload,
				ref payloadStartPosition,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize));
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = (decimal) C1Packet.ConvertStringToNumber(
				payload,
				ref payloadStartPosition,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize);
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = (decimal) C1Packet.ConvertStringToNumber(
				payload,
				ref payloadStartPosition,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize);
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = (decimal) C1Packet.ConvertStringToNumber(
				payload,
				ref payloadStartPosition,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize);
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = (decimal) C1Packet.ConvertStringToNumber(
				payload,
				ref payloadStartPosition,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize);
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = (decimal) C1Packet.ConvertStringToNumber(
				payload,
				ref payloadStartPosition,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize);
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = (decimal) C1Packet.ConvertStringToNumber(
				payload,
				ref payloadStartPosition,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize);
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = (decimal) C1Packet.ConvertStringToNumber(
				payload,
				ref payloadStartPosition,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize);
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = (decimal) C1Packet.ConvertStringToNumber(
				payload,
				ref payloadStartPosition,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize);
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = (decimal) C1Packet.ConvertStringToNumber(
				payload,
				ref payloadStartPosition,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize);
			TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = (decimal) C1Packet.ConvertStringToNumber(
				payload,
				ref payloadStartPosition,
				TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize);
		}

		/// <summary>
		/// Returns true if the TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="timp017output_linegraphiceq_graphiceq_enable">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(byte timp017output_linegraphiceq_graphiceq_enable)
		{
			bool isValid = true;
			
			// An enable value of 0, 1 or 2 passes, and 3 to 255 fails.
			if (timp017output_linegraphiceq_graphiceq_enable < 0 ||
				timp017output_linegraphiceq_graphiceq_enable > 2)
			{
				isValid = false;
			}
			else if (timp017output_linegraphiceq_graphiceq_enable % (1) != 0 &&
				timp017output_linegraphiceq_graphiceq_enable != 2)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="timp017output_linegraphiceq_graphiceq_gain_1">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(decimal timp017output_linegraphiceq_graphiceq_gain_1)
		{
			bool isValid = true;
			
			// The setters clamp before they call this check, so a value that arrives from a setter
			// is already within -12 to 12. The cast to int truncates before the modulo, so a
			// fractional gain is accepted. For 3.5, (int)(3.5 + 12) is 15 and 15 % 1 is 0.
			if (timp017output_linegraphiceq_graphiceq_gain_1 < -12.000M ||
				timp017output_linegraphiceq_graphiceq_gain_1 > 12.000M)
			{
				isValid = false;
			}
			else if ((int) (timp017output_linegraphiceq_graphiceq_gain_1 - -12) % (1) != 0 &&
				timp017output_linegraphiceq_graphiceq_gain_1 != 12.000M)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="timp017output_linegraphiceq_graphiceq_gain_2">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(decimal timp017output_linegraphiceq_graphiceq_gain_2)
		{
			bool isValid = true;
			
			if (timp017output_linegraphiceq_graphiceq_gain_2 < -12.000M ||
				timp017output_linegraphiceq_graphiceq_gain_2 > 12.000M)
			{
				isValid = false;
			}
			else if ((int) (timp017output_linegraphiceq_graphiceq_gain_2 - -12) % (1) != 0 &&
				timp017output_linegraphiceq_graphiceq_gain_2 != 12.000M)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="timp017output_linegraphiceq_graphiceq_gain_3">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(decimal timp017output_linegraphiceq_graphiceq_gain_3)
		{
			bool isValid = true;
			
			if (timp017output_linegraphiceq_graphiceq_gain_3 < -12.000M ||
				timp017output_linegraphiceq_graphiceq_gain_3 > 12.000M)
			{
				isValid = false;
			}
			else if ((int) (timp017output_linegraphiceq_graphiceq_gain_3 - -12) % (1) != 0 &&
				timp017output_linegraphiceq_graphiceq_gain_3 != 12.000M)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="timp017output_linegraphiceq_graphiceq_gain_4">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(decimal timp017output_linegraphiceq_graphiceq_gain_4)
		{
			bool isValid = true;
			
			if (timp017output_linegraphiceq_graphiceq_gain_4 < -12.000M ||
				timp017output_linegraphiceq_graphiceq_gain_4 > 12.000M)
			{
				isValid = false;
			}
			else if ((int) (timp017output_linegraphiceq_graphiceq_gain_4 - -12) % (1) != 0 &&
				timp017output_linegraphiceq_graphiceq_gain_4 != 12.000M)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="timp017output_linegraphiceq_graphiceq_gain_5">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(decimal timp017output_linegraphiceq_graphiceq_gain_5)
		{
			bool isValid = true;
			
			if (timp017output_linegraphiceq_graphiceq_gain_5 < -12.000M ||
				timp017output_linegraphiceq_graphiceq_gain_5 > 12.000M)
			{
				isValid = false;
			}
			else if ((int) (timp017output_linegraphiceq_graphiceq_gain_5 - -12) % (1) != 0 &&
				timp017output_linegraphiceq_graphiceq_gain_5 != 12.000M)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="timp017output_linegraphiceq_graphiceq_gain_6">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(decimal timp017output_linegraphiceq_graphiceq_gain_6)
		{
			bool isValid = true;
			
			if (timp017output_linegraphiceq_graphiceq_gain_6 < -12.000M ||
				timp017output_linegraphiceq_graphiceq_gain_6 > 12.000M)
			{
				isValid = false;
			}
			else if ((int) (timp017output_linegraphiceq_graphiceq_gain_6 - -12) % (1) != 0 &&
				timp017output_linegraphiceq_graphiceq_gain_6 != 12.000M)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="timp017output_linegraphiceq_graphiceq_gain_7">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(decimal timp017output_linegraphiceq_graphiceq_gain_7)
		{
			bool isValid = true;
			
			if (timp017output_linegraphiceq_graphiceq_gain_7 < -12.000M ||
				timp017output_linegraphiceq_graphiceq_gain_7 > 12.000M)
			{
				isValid = false;
			}
			else if ((int) (timp017output_linegraphiceq_graphiceq_gain_7 - -12) % (1) != 0 &&
				timp017output_linegraphiceq_graphiceq_gain_7 != 12.000M)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="timp017output_linegraphiceq_graphiceq_gain_8">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(decimal timp017output_linegraphiceq_graphiceq_gain_8)
		{
			bool isValid = true;
			
			if (timp017output_linegraphiceq_graphiceq_gain_8 < -12.000M ||
				timp017output_linegraphiceq_graphiceq_gain_8 > 12.000M)
			{
				isValid = false;
			}
			else if ((int) (timp017output_linegraphiceq_graphiceq_gain_8 - -12) % (1) != 0 &&
				timp017output_linegraphiceq_graphiceq_gain_8 != 12.000M)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="timp017output_linegraphiceq_graphiceq_gain_9">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(decimal timp017output_linegraphiceq_graphiceq_gain_9)
		{
			bool isValid = true;
			
			if (timp017output_linegraphiceq_graphiceq_gain_9 < -12.000M ||
				timp017output_linegraphiceq_graphiceq_gain_9 > 12.000M)
			{
				isValid = false;
			}
			else if ((int) (timp017output_linegraphiceq_graphiceq_gain_9 - -12) % (1) != 0 &&
				timp017output_linegraphiceq_graphiceq_gain_9 != 12.000M)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="timp017output_linegraphiceq_graphiceq_gain_10">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidTIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(decimal timp017output_linegraphiceq_graphiceq_gain_10)
		{
			bool isValid = true;
			
			if (timp017output_linegraphiceq_graphiceq_gain_10 < -12.000M ||
				timp017output_linegraphiceq_graphiceq_gain_10 > 12.000M)
			{
				isValid = false;
			}
			else if ((int) (timp017output_linegraphiceq_graphiceq_gain_10 - -12) % (1) != 0 &&
				timp017output_linegraphiceq_graphiceq_gain_10 != 12.000M)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the ID property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="id">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidID(UInt32 id)
		{
			bool isValid = true;
			
			// Every UInt32 from 0 to 4294967040 passes, and the setter's clamp keeps its input
			// inside that range.
			if (id < 0 ||
				id > 4294967040)
			{
				isValid = false;
			}
			else if (id % (1) != 0 &&
				id != 4294967040)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Returns true if the RmrLabel property
		/// is a valid value according to its tolerance in the EPA.  The EPA will
		/// discard commands the are not within this tolerance.
		/// </summary>
		/// <param name="rmrlabel">
		/// Value to check against the properties tolerance.
		/// </param>
		/// <returns>
		/// True if the value is within tolerance.
		/// </returns>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			
			// Length counts UTF-16 code units, so 255 limits characters, not encoded bytes.
			if (rmrlabel == null ||
				rmrlabel.Length < 0 ||
				rmrlabel.Length > 255)
			{
				isValid = false;
			}
			return isValid;
		}
		#endregion 

		/// <summary>
		/// Notifies observers when the value of the object has changed.
		/// </summary>
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Notifies observers that a value has changed.
		/// </summary>
		/// <param name="name">
		/// Change name.
		/// </param>
		protected virtual void OnPropertyChanged(string name)
		{
			// The event is raised only when a handler is attached and _SendNotification is true.
			// Setters call this after every accepted assignment, even when the stored value is
			// unchanged. SetValues, SetDefaultValues and SetEPACommandPayload therefore raise one
			// event per property they assign.
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this,
					 new System.ComponentModel.PropertyChangedEventArgs(name));
			}
		}
	}
}
