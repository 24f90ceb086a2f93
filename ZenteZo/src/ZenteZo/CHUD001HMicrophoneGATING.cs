/*
 * Keeps eleven numeric settings, a status text, an ID and a label in one private packed struct.
 * Each one is exposed through a property that clamps the value to its range, checks it against a
 * step rule, and raises a change notification only when the value is accepted. Construction fills
 * the struct through SetDefaultValues, and the copy constructor and SetValues reuse the same
 * setters, so every stored value has passed its check. Static ParameterNumber, MaxParameterSize
 * and PropertyID members describe each field: the numbers 1 to 12 label lines in the config and
 * macro strings, and the sizes fix each field's width in the command payload and its total length.
 * GetEPACommandPayload and SetEPACommandPayload write and read the same fields in the same order,
 * so the two must change together.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Resources;
namespace ZenteZo
{
	//HUD001HMicrophoneGATING
	public class CHUD001HMicrophoneGATING:  INotifyPropertyChanged
	{
		/// <summary>
		/// Sequential layout with Pack=1 keeps the fields in declared order with no padding when
		/// marshalled. The two strings are marshalled as inline buffers of sizes 0 and 255, the
		/// same numbers their validators use as length limits.
		/// </summary>
		[ StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
		private struct SHUD001HMicrophoneGATING  
		{
			/// <summary>
			/// The byte settings hold small whole values that the setters keep within 1 to 8, 0 to
			/// 2 or 1 to 3, depending on the field.
			/// </summary>
			public byte HUD001HMicrophoneGATING_GATING_GROUP;
			public byte HUD001HMicrophoneGATING_GATING_NONE;
			public byte HUD001HMicrophoneGATING_GATING_MODE;
			public byte HUD001HMicrophoneGATING_GATING_CHAIRMAN;
			public byte HUD001HMicrophoneGATING_GATING_PA_ADAPT;
			public byte HUD001HMicrophoneGATING_GATING_ADAPT_AMB;
			/// <summary>
			/// The four decimal settings keep whatever scale the caller gave, so 0.3m and 0.30m can
			/// both be stored, and they later print differently in the config and macro strings.
			/// </summary>
			public decimal HUD001HMicrophoneGATING_GATING_AMB_LEVEL;
			public decimal HUD001HMicrophoneGATING_GATING_OFF_ATTEN;
			public decimal HUD001HMicrophoneGATING_GATING_GATE_RATIO;
			public decimal HUD001HMicrophoneGATING_GATING_HOLD_TIME;
			public byte HUD001HMicrophoneGATING_GATING_DECAY_RATE;
			[ MarshalAs(UnmanagedType.ByValTStr, SizeConst=0)] 
			public string HUD001HMicrophoneGATING_GATING_STATUS;
			public uint ID;
			[ MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)] 
			public string RmrLabel;
		};
		
		/// <summary>
		/// This is the single backing store: every getter and setter, Equals and IsValid read or
		/// write this struct directly.
		/// </summary>
		private SHUD001HMicrophoneGATING _HUD001HMicrophoneGATING;

		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		
		/// <summary>
		/// Strings are set to empty before SetDefaultValues runs, so the struct does not hold null
		/// strings. SetDefaultValues is virtual, so an override in a derived class runs here,
		/// before the derived constructor body.
		/// </summary>
		public CHUD001HMicrophoneGATING()
		{
			_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_STATUS = string.Empty;
			_HUD001HMicrophoneGATING.RmrLabel = string.Empty;
			SetDefaultValues();
		}
		
		/// <summary>
		/// this() first installs the defaults, then SetValues copies the source through the
		/// setters, so every copied value is clamped and checked again. A null source throws
		/// NullReferenceException inside SetValues.
		/// </summary>
		public CHUD001HMicrophoneGATING(CHUD001HMicrophoneGATING hud001hmicrophonegating)
			:this()
		{
			SetValues(hud001hmicrophonegating);
		}
		
		~CHUD001HMicrophoneGATING()
		{
		}

		public byte HUD001HMicrophoneGATING_GATING_GROUP
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP;
			}
			// Clamps to 1..8 before validating, so setting 12 stores 8 and setting 0 stores 1.
			// After the clamp the check always passes, and the notification is raised on every
			// assignment, even when the value is unchanged.
			set
			{
				var newValue = value;
				if (newValue > 8) newValue = 8;
				if (newValue < 1) newValue = 1;
				if (IsValidHUD001HMicrophoneGATING_GATING_GROUP(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_GROUP");
				}
			}
		}

		public byte HUD001HMicrophoneGATING_GATING_NONE
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE;
			}
			// Same clamp-then-check pattern with range 0..2, so assigning 5 stores 2.
			set
			{
				var newValue = value;
				if (newValue > 2) newValue = 2;
				if (newValue < 0) newValue = 0;
				if (IsValidHUD001HMicrophoneGATING_GATING_NONE(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_NONE");
				}
			}
		}

		public byte HUD001HMicrophoneGATING_GATING_MODE
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_MODE;
			}
			// Range 1..3, so assigning 200 stores 3; the default from SetDefaultValues is 1.
			set
			{
				var newValue = value;
				if (newValue > 3) newValue = 3;
				if (newValue < 1) newValue = 1;
				if (IsValidHUD001HMicrophoneGATING_GATING_MODE(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_MODE = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_MODE");
				}
			}
		}

		public byte HUD001HMicrophoneGATING_GATING_CHAIRMAN
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_CHAIRMAN;
			}
			// Range 0..2. This setting and the next two share that range and default to 0, 0 and 1
			// respectively.
			set
			{
				var newValue = value;
				if (newValue > 2) newValue = 2;
				if (newValue < 0) newValue = 0;
				if (IsValidHUD001HMicrophoneGATING_GATING_CHAIRMAN(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_CHAIRMAN = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_CHAIRMAN");
				}
			}
		}

		public byte HUD001HMicrophoneGATING_GATING_PA_ADAPT
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_PA_ADAPT;
			}
			set
			{
				var newValue = value;
				if (newValue > 2) newValue = 2;
				if (newValue < 0) newValue = 0;
				if (IsValidHUD001HMicrophoneGATING_GATING_PA_ADAPT(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_PA_ADAPT = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_PA_ADAPT");
				}
			}
		}

		public byte HUD001HMicrophoneGATING_GATING_ADAPT_AMB
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_ADAPT_AMB;
			}
			set
			{
				var newValue = value;
				if (newValue > 2) newValue = 2;
				if (newValue < 0) newValue = 0;
				if (IsValidHUD001HMicrophoneGATING_GATING_ADAPT_AMB(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_ADAPT_AMB = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_ADAPT_AMB");
				}
			}
		}

		public decimal HUD001HMicrophoneGATING_GATING_AMB_LEVEL
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_AMB_LEVEL;
			}
			// Clamps to -80..0, then the validator requires a multiple of 0.5 measured in
			// thousandths. An off-step value inside the range fails: for -40.25, -40250 % 500 is
			// -250, so the field keeps its old value and no notification is raised.
			set
			{
				var newValue = value;
				if (newValue > 0.000m) newValue = 0.000m;
				if (newValue < -80.000m) newValue = -80.000m;
				if (IsValidHUD001HMicrophoneGATING_GATING_AMB_LEVEL(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_AMB_LEVEL = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_AMB_LEVEL");
				}
			}
		}

		public decimal HUD001HMicrophoneGATING_GATING_OFF_ATTEN
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_OFF_ATTEN;
			}
			// Clamped to 0..60 with a 0.5 step. 75 becomes 60 and is stored, while 12.3 is
			// rejected because 12300 % 500 is 300.
			set
			{
				var newValue = value;
				if (newValue > 60.000m) newValue = 60.000m;
				if (newValue < 0.000m) newValue = 0.000m;
				if (IsValidHUD001HMicrophoneGATING_GATING_OFF_ATTEN(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_OFF_ATTEN = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_OFF_ATTEN");
				}
			}
		}

		public decimal HUD001HMicrophoneGATING_GATING_GATE_RATIO
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GATE_RATIO;
			}
			// Clamped to 0..50 with a 0.5 step. For example, -3 becomes 0 and is stored, and 15.5
			// is accepted because 15500 % 500 is 0.
			set
			{
				var newValue = value;
				if (newValue > 50.000m) newValue = 50.000m;
				if (newValue < 0.000m) newValue = 0.000m;
				if (IsValidHUD001HMicrophoneGATING_GATING_GATE_RATIO(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GATE_RATIO = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_GATE_RATIO");
				}
			}
		}

		public decimal HUD001HMicrophoneGATING_GATING_HOLD_TIME
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_HOLD_TIME;
			}
			// Clamped to 0.1..8 with a 0.01 step. 0.05 becomes 0.100m and is stored with three
			// decimal places, which is how the config string then prints it. 0.305 is rejected
			// because 305 % 10 is 5, while 0.30 passes.
			set
			{
				var newValue = value;
				if (newValue > 8.000m) newValue = 8.000m;
				if (newValue < 0.100m) newValue = 0.100m;
				if (IsValidHUD001HMicrophoneGATING_GATING_HOLD_TIME(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_HOLD_TIME = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_HOLD_TIME");
				}
			}
		}

		public byte HUD001HMicrophoneGATING_GATING_DECAY_RATE
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_DECAY_RATE;
			}
			// Range 1..3, with 2 as the default from SetDefaultValues.
			set
			{
				var newValue = value;
				if (newValue > 3) newValue = 3;
				if (newValue < 1) newValue = 1;
				if (IsValidHUD001HMicrophoneGATING_GATING_DECAY_RATE(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_DECAY_RATE = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_DECAY_RATE");
				}
			}
		}

		public string HUD001HMicrophoneGATING_GATING_STATUS
		{
			get
			{
				return _HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_STATUS;
			}
			// There is no clamp here. The validator accepts only a non-null empty string, so any
			// other assignment, null included, is ignored and the status stays empty.
			set
			{
				var newValue = value;
				if (IsValidHUD001HMicrophoneGATING_GATING_STATUS(newValue))
				{
					_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_STATUS = newValue;
					OnPropertyChanged("HUD001HMicrophoneGATING_GATING_STATUS");
				}
			}
		}

		public uint ID
		{
			get
			{
				return _HUD001HMicrophoneGATING.ID;
			}
			// Clamped to at most 4294967040, so uint.MaxValue is stored as 4294967040 and raises a
			// notification.
			set
			{
				var newValue = value;
				if (newValue > 4294967040) newValue = (uint)4294967040;
				if (newValue < 0) newValue = (uint)0;
				if (IsValidID(newValue))
				{
					_HUD001HMicrophoneGATING.ID = newValue;
					OnPropertyChanged("ID");
				}
			}
		}

		public string RmrLabel
		{
			get
			{
				return _HUD001HMicrophoneGATING.RmrLabel;
			}
			// A null label, or one longer than 255 characters, is rejected whole rather than cut;
			// the previous label stays and no notification is raised.
			set
			{
				var newValue = value;
				if (IsValidRmrLabel(newValue))
				{
					_HUD001HMicrophoneGATING.RmrLabel = newValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		/// <summary>
		/// Read by OnPropertyChanged. While it is false, no notification is raised; it starts true.
		/// </summary>
		private bool _SendNotification = true;




		/// <summary>
		/// ParameterNumber is the index that GetEPAConfigString writes after the 6 on each line and
		/// that GetEPAMacroString expects as parameterNumber. The twelve settings use 1 to 12 in
		/// declaration order.
		/// </summary>
		public static uint HUD001HMicrophoneGATING_GATING_GROUP_ParameterNumber
		{
			get { return 1; }
		}

		/// <summary>
		/// MaxParameterSize is the fixed width GetEPACommandPayload passes for each value and
		/// SetEPACommandPayload advances by when reading. Byte settings use 5 and decimal settings
		/// use 7.
		/// </summary>
		public static uint HUD001HMicrophoneGATING_GATING_GROUP_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_GROUP_PropertyID
		{
			get { return 0x993; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_NONE_ParameterNumber
		{
			get { return 2; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_NONE_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_NONE_PropertyID
		{
			get { return 0x994; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_MODE_ParameterNumber
		{
			get { return 3; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_MODE_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_MODE_PropertyID
		{
			get { return 0x995; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_CHAIRMAN_ParameterNumber
		{
			get { return 4; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_CHAIRMAN_PropertyID
		{
			get { return 0x996; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_PA_ADAPT_ParameterNumber
		{
			get { return 5; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_PA_ADAPT_PropertyID
		{
			get { return 0x997; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_ADAPT_AMB_ParameterNumber
		{
			get { return 6; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_ADAPT_AMB_PropertyID
		{
			get { return 0x998; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_AMB_LEVEL_ParameterNumber
		{
			get { return 7; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize
		{
			get { return 7; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_AMB_LEVEL_PropertyID
		{
			get { return 0x999; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_OFF_ATTEN_ParameterNumber
		{
			get { return 8; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize
		{
			get { return 7; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_OFF_ATTEN_PropertyID
		{
			get { return 0x99A; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_GATE_RATIO_ParameterNumber
		{
			get { return 9; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize
		{
			get { return 7; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_GATE_RATIO_PropertyID
		{
			get { return 0x99B; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_HOLD_TIME_ParameterNumber
		{
			get { return 10; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize
		{
			get { return 7; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_HOLD_TIME_PropertyID
		{
			get { return 0x99C; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_DECAY_RATE_ParameterNumber
		{
			get { return 11; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_DECAY_RATE_PropertyID
		{
			get { return 0x99D; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_STATUS_ParameterNumber
		{
			get { return 12; }
		}

		/// <summary>
		/// A size of 0 adds nothing to the payload length; the status text is appended to the
		/// payload as it is rather than at a fixed width.
		/// </summary>
		public static uint HUD001HMicrophoneGATING_GATING_STATUS_MaxParameterSize
		{
			get { return 0; }
		}

		public static uint HUD001HMicrophoneGATING_GATING_STATUS_PropertyID
		{
			get { return 0x99E; }
		}

		public static uint ID_ParameterNumber
		{
			get { return 0; }
		}

		/// <summary>
		/// ID is counted in the payload length but with size 0, so it adds nothing, and the payload
		/// methods neither write nor read it.
		/// </summary>
		public static uint ID_MaxParameterSize
		{
			get { return 0; }
		}

		public static uint ID_PropertyID
		{
			get { return 0xD55; }
		}

		/// <summary>
		/// Parameter number 0 lies outside the 1 to 12 handled by the config and macro methods, so
		/// the label never appears in their output.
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
			get { return 0x10002; }
		}

		/// <summary>
		/// Assigns through the setters, so the defaults pass the same clamps and checks. Each
		/// default is on its step; for example, hold time 0.30 is 300 thousandths, a multiple of
		/// 10. Each assignment raises a notification to any attached handler.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			HUD001HMicrophoneGATING_GATING_GROUP = 1;
			HUD001HMicrophoneGATING_GATING_NONE = 1;
			HUD001HMicrophoneGATING_GATING_MODE = 1;
			HUD001HMicrophoneGATING_GATING_CHAIRMAN = 0;
			HUD001HMicrophoneGATING_GATING_PA_ADAPT = 0;
			HUD001HMicrophoneGATING_GATING_ADAPT_AMB = 1;
			HUD001HMicrophoneGATING_GATING_AMB_LEVEL = -40.0m;
			HUD001HMicrophoneGATING_GATING_OFF_ATTEN = 12.0m;
			HUD001HMicrophoneGATING_GATING_GATE_RATIO = 15.0m;
			HUD001HMicrophoneGATING_GATING_HOLD_TIME = 0.30m;
			HUD001HMicrophoneGATING_GATING_DECAY_RATE = 2;
			HUD001HMicrophoneGATING_GATING_STATUS = @"";
			ID = (uint) 0;
			RmrLabel = @"";
		}

		/// <summary>
		/// Copies all fourteen values, ID and label included, through the setters, so each one
		/// raises a notification on this instance. Values read from another instance already passed
		/// the same checks, so all are accepted.
		/// </summary>
		public void SetValues(CHUD001HMicrophoneGATING hud001hmicrophonegating)
		{
			HUD001HMicrophoneGATING_GATING_GROUP = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_GROUP;
			HUD001HMicrophoneGATING_GATING_NONE = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_NONE;
			HUD001HMicrophoneGATING_GATING_MODE = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_MODE;
			HUD001HMicrophoneGATING_GATING_CHAIRMAN = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_CHAIRMAN;
			HUD001HMicrophoneGATING_GATING_PA_ADAPT = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_PA_ADAPT;
			HUD001HMicrophoneGATING_GATING_ADAPT_AMB = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_ADAPT_AMB;
			HUD001HMicrophoneGATING_GATING_AMB_LEVEL = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_AMB_LEVEL;
			HUD001HMicrophoneGATING_GATING_OFF_ATTEN = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_OFF_ATTEN;
			HUD001HMicrophoneGATING_GATING_GATE_RATIO = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_GATE_RATIO;
			HUD001HMicrophoneGATING_GATING_HOLD_TIME = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_HOLD_TIME;
			HUD001HMicrophoneGATING_GATING_DECAY_RATE = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_DECAY_RATE;
			HUD001HMicrophoneGATING_GATING_STATUS = hud001hmicrophonegating.HUD001HMicrophoneGATING_GATING_STATUS;
			ID = hud001hmicrophonegating.ID;
			RmrLabel = hud001hmicrophonegating.RmrLabel;
		}

		/// <summary>
		/// Compares the raw struct fields of any CHUD001HMicrophoneGATING, subclasses included, and
		/// returns false for null. Decimals compare by value, so hold time 0.3m equals 0.30m even
		/// though the two print differently in the config string.
		/// </summary>
		public override bool Equals(object other)
		{
			return ((((((((((((((((other is CHUD001HMicrophoneGATING)) && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP))
				 && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE))
				 && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_MODE == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_MODE))
				 && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_CHAIRMAN == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_CHAIRMAN))
				 && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_PA_ADAPT == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_PA_ADAPT))
				 && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_ADAPT_AMB == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_ADAPT_AMB))
				 && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_AMB_LEVEL == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_AMB_LEVEL))
				 && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_OFF_ATTEN == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_OFF_ATTEN))
				 && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GATE_RATIO == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GATE_RATIO))
				 && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_HOLD_TIME == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_HOLD_TIME))
				 && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_DECAY_RATE == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_DECAY_RATE))
				 && (_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_STATUS == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_STATUS))
				 && (_HUD001HMicrophoneGATING.ID == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.ID))
				 && (_HUD001HMicrophoneGATING.RmrLabel == ((CHUD001HMicrophoneGATING)other)._HUD001HMicrophoneGATING.RmrLabel));
		}

		/// <summary>
		/// Uses only ID, which Equals also compares, so equal instances share a hash code;
		/// instances that differ only in other settings collide.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Reads the struct directly, bypassing the getters, and checks the fields in the order the
		/// struct declares them.
		/// </summary>
		public virtual bool IsValid()
		{
			// Returns true only when every field passes its check.
			return (
			IsValidHUD001HMicrophoneGATING_GATING_GROUP(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP) && 
			IsValidHUD001HMicrophoneGATING_GATING_NONE(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE) && 
			IsValidHUD001HMicrophoneGATING_GATING_MODE(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_MODE) && 
			IsValidHUD001HMicrophoneGATING_GATING_CHAIRMAN(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_CHAIRMAN) && 
			IsValidHUD001HMicrophoneGATING_GATING_PA_ADAPT(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_PA_ADAPT) && 
			IsValidHUD001HMicrophoneGATING_GATING_ADAPT_AMB(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_ADAPT_AMB) && 
			IsValidHUD001HMicrophoneGATING_GATING_AMB_LEVEL(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_AMB_LEVEL) && 
			IsValidHUD001HMicrophoneGATING_GATING_OFF_ATTEN(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_OFF_ATTEN) && 
			IsValidHUD001HMicrophoneGATING_GATING_GATE_RATIO(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GATE_RATIO) && 
			IsValidHUD001HMicrophoneGATING_GATING_HOLD_TIME(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_HOLD_TIME) && 
			IsValidHUD001HMicrophoneGATING_GATING_DECAY_RATE(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_DECAY_RATE) && 
			IsValidHUD001HMicrophoneGATING_GATING_STATUS(_HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_STATUS) && 
			IsValidID(_HUD001HMicrophoneGATING.ID) && 
			IsValidRmrLabel(_HUD001HMicrophoneGATING.RmrLabel));
		}

		/// <summary>
		/// Builds the prefix "6,{ID}," and hands it to the overload. With ID 3 and default values,
		/// the first appended line is "6,3,6,1,1" and the hold-time line is "6,3,6,10,0.30".
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			var configBeginning = string.Format("{0},{1},",6,ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Appends one CRLF-terminated line per parameter 1 to 12, as
		/// "{configBeginning}6,{n},{value}", and keeps any text already in configString. A null
		/// configString acts as empty, since string concatenation treats null that way. Decimals
		/// keep their scale, so hold time 0.30m prints "0.30". string.Format uses the invariant
		/// culture, so the decimal separator is a point. An empty status yields a line ending in
		/// ",12,".
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,1,(HUD001HMicrophoneGATING_GATING_GROUP));
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,2,(HUD001HMicrophoneGATING_GATING_NONE));
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,3,(HUD001HMicrophoneGATING_GATING_MODE));
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,4,(HUD001HMicrophoneGATING_GATING_CHAIRMAN));
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,5,(HUD001HMicrophoneGATING_GATING_PA_ADAPT));
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,6,(HUD001HMicrophoneGATING_GATING_ADAPT_AMB));
			// Invariant formatting applies only from this line through the hold-time line. Byte
			// values print the same under any culture, since they carry no separator or sign.
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",configBeginning,6,7,(HUD001HMicrophoneGATING_GATING_AMB_LEVEL));
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",configBeginning,6,8,(HUD001HMicrophoneGATING_GATING_OFF_ATTEN));
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",configBeginning,6,9,(HUD001HMicrophoneGATING_GATING_GATE_RATIO));
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",configBeginning,6,10,(HUD001HMicrophoneGATING_GATING_HOLD_TIME));
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,11,(HUD001HMicrophoneGATING_GATING_DECAY_RATE));
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,6,12,(HUD001HMicrophoneGATING_GATING_STATUS));
		}

		/// <summary>
		/// Overwrites rather than appends: configString becomes "6,{ID}" with no trailing comma,
		/// for example "6,3" for ID 3.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}",6,ID);
		}

		/// <summary>
		/// Starts from an empty result, so any sub-block other than 6, or any parameter outside 1
		/// to 12, returns "". The result is only the prefix and the value: prefix "P", sub-block 6
		/// and parameter 10 with defaults give "P,0.30".
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			var macroBeginning = string.Format("{0},{1},{2},",prefix,subBlockNumber,parameterNumber);
			switch ((int)(subBlockNumber))
			{
				case (int)(6):
					switch ((int)(parameterNumber))
					{
						case (int)(1):
							
							macrostring = string.Format("{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_GROUP));
							break;
						case (int)(2):
							
							macrostring = string.Format("{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_NONE));
							break;
						case (int)(3):
							
							macrostring = string.Format("{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_MODE));
							break;
						case (int)(4):
							
							macrostring = string.Format("{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_CHAIRMAN));
							break;
						case (int)(5):
							
							macrostring = string.Format("{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_PA_ADAPT));
							break;
						case (int)(6):
							
							macrostring = string.Format("{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_ADAPT_AMB));
							break;
						case (int)(7):
							
							// The decimal cases format with the invariant culture, so the decimal
							// separator is always a point.
							macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_AMB_LEVEL));
							break;
						case (int)(8):
							
							macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_OFF_ATTEN));
							break;
						case (int)(9):
							
							macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_GATE_RATIO));
							break;
						case (int)(10):
							
							macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_HOLD_TIME));
							break;
						case (int)(11):
							
							macrostring = string.Format("{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_DECAY_RATE));
							break;
						case (int)(12):
							
							macrostring = string.Format("{0},{1}",prefix,(HUD001HMicrophoneGATING_GATING_STATUS));
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Sums the fixed widths: seven byte settings at 5 and four decimals at 7 give 35 + 28 =
		/// 63, and status and ID add 0, so payloadLength is "63". The result comes from static
		/// sizes only and does not depend on the current settings.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			var length = HUD001HMicrophoneGATING_GATING_GROUP_MaxParameterSize + HUD001HMicrophoneGATING_GATING_NONE_MaxParameterSize + HUD001HMicrophoneGATING_GATING_MODE_MaxParameterSize + HUD001HMicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize + HUD001HMicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize + HUD001HMicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize + HUD001HMicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize + HUD001HMicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize + HUD001HMicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize + HUD001HMicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize + HUD001HMicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize + HUD001HMicrophoneGATING_GATING_STATUS_MaxParameterSize + ID_MaxParameterSize;
			payloadLength = string.Format("{0}",length);
		}

		/// <summary>
		/// Appends to whatever payload already holds. Each setting is passed as a decimal, together
		/// with its fixed width and the length of its current-culture text; for example, amb level
		/// -40.0 gives text of length 5. Status is appended raw after the eleven numbers.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			payload += C1Packet.ConvertNumberToString((decimal)HUD001HMicrophoneGATING_GATING_GROUP, HUD001HMicrophoneGATING_GATING_GROUP_MaxParameterSize, HUD001HMicrophoneGATING_GATING_GROUP.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001HMicrophoneGATING_GATING_NONE, HUD001HMicrophoneGATING_GATING_NONE_MaxParameterSize, HUD001HMicrophoneGATING_GATING_NONE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001HMicrophoneGATING_GATING_MODE, HUD001HMicrophoneGATING_GATING_MODE_MaxParameterSize, HUD001HMicrophoneGATING_GATING_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001HMicrophoneGATING_GATING_CHAIRMAN, HUD001HMicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize, HUD001HMicrophoneGATING_GATING_CHAIRMAN.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001HMicrophoneGATING_GATING_PA_ADAPT, HUD001HMicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize, HUD001HMicrophoneGATING_GATING_PA_ADAPT.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001HMicrophoneGATING_GATING_ADAPT_AMB, HUD001HMicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize, HUD001HMicrophoneGATING_GATING_ADAPT_AMB.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001HMicrophoneGATING_GATING_AMB_LEVEL, HUD001HMicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize, HUD001HMicrophoneGATING_GATING_AMB_LEVEL.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001HMicrophoneGATING_GATING_OFF_ATTEN, HUD001HMicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize, HUD001HMicrophoneGATING_GATING_OFF_ATTEN.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001HMicrophoneGATING_GATING_GATE_RATIO, HUD001HMicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize, HUD001HMicrophoneGATING_GATING_GATE_RATIO.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001HMicrophoneGATING_GATING_HOLD_TIME, HUD001HMicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize, HUD001HMicrophoneGATING_GATING_HOLD_TIME.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001HMicrophoneGATING_GATING_DECAY_RATE, HUD001HMicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize, HUD001HMicrophoneGATING_GATING_DECAY_RATE.ToString().Length);
			payload += HUD001HMicrophoneGATING_GATING_STATUS;
		}

		/// <summary>
		/// Reads the fields in the same order GetEPACommandPayload writes them. Each call advances
		/// the shared offset numberOfCharProcessed by that field's MaxParameterSize, so moving or resizing one field
		/// shifts every field after it. The status text is not read back.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Reading starts at character 0 of payload. Each parsed value goes through its setter,
			// so 9 for group is stored as 8, and an off-step decimal is dropped with the old value
			// kept. A byte-field value outside 0..255 makes Convert.ToByte throw, leaving the
			// earlier fields already updated.
			int numberOfCharProcessed=0;
			HUD001HMicrophoneGATING_GATING_GROUP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, HUD001HMicrophoneGATING_GATING_GROUP_MaxParameterSize));
			HUD001HMicrophoneGATING_GATING_NONE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, HUD001HMicrophoneGATING_GATING_NONE_MaxParameterSize));
			HUD001HMicrophoneGATING_GATING_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, HUD001HMicrophoneGATING_GATING_MODE_MaxParameterSize));
			HUD001HMicrophoneGATING_GATING_CHAIRMAN = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, HUD001HMicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize));
			HUD001HMicrophoneGATING_GATING_PA_ADAPT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, HUD001HMicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize));
			HUD001HMicrophoneGATING_GATING_ADAPT_AMB = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, HUD001HMicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize));
			HUD001HMicrophoneGATING_GATING_AMB_LEVEL = (decimal)(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, HUD001HMicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize));
			HUD001HMicrophoneGATING_GATING_OFF_ATTEN = (decimal)(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, HUD001HMicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize));
			HUD001HMicrophoneGATING_GATING_GATE_RATIO = (decimal)(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, HUD001HMicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize));
			HUD001HMicrophoneGATING_GATING_HOLD_TIME = (decimal)(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, HUD001HMicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize));
			HUD001HMicrophoneGATING_GATING_DECAY_RATE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, HUD001HMicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize));
		}

		/// <summary>
		/// Range check 1..8. The step test (x - 1) % 1 is 0 for every integer, so only the range
		/// decides.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneGATING_GATING_GROUP(byte hud001hmicrophonegating_gating_group)
		{
			var isValid = true;
			if (hud001hmicrophonegating_gating_group < 1 || hud001hmicrophonegating_gating_group > 8)
				isValid = false;
			else
				if((hud001hmicrophonegating_gating_group - 1) % 1 != 0 && hud001hmicrophonegating_gating_group != 8)
					isValid = false;
			return isValid;
		}

		/// <summary>
		/// Same shape with range 0..2. A value that has already been through the setter's clamp
		/// always passes.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneGATING_GATING_NONE(byte hud001hmicrophonegating_gating_none)
		{
			var isValid = true;
			if (hud001hmicrophonegating_gating_none < 0 || hud001hmicrophonegating_gating_none > 2)
				isValid = false;
			else
				if((hud001hmicrophonegating_gating_none) % 1 != 0 && hud001hmicrophonegating_gating_none != 2)
					isValid = false;
			return isValid;
		}

		protected bool IsValidHUD001HMicrophoneGATING_GATING_MODE(byte hud001hmicrophonegating_gating_mode)
		{
			var isValid = true;
			if (hud001hmicrophonegating_gating_mode < 1 || hud001hmicrophonegating_gating_mode > 3)
				isValid = false;
			else
				if((hud001hmicrophonegating_gating_mode - 1) % 1 != 0 && hud001hmicrophonegating_gating_mode != 3)
					isValid = false;
			return isValid;
		}

		protected bool IsValidHUD001HMicrophoneGATING_GATING_CHAIRMAN(byte hud001hmicrophonegating_gating_chairman)
		{
			var isValid = true;
			if (hud001hmicrophonegating_gating_chairman < 0 || hud001hmicrophonegating_gating_chairman > 2)
				isValid = false;
			else
				if((hud001hmicrophonegating_gating_chairman) % 1 != 0 && hud001hmicrophonegating_gating_chairman != 2)
					isValid = false;
			return isValid;
		}

		protected bool IsValidHUD001HMicrophoneGATING_GATING_PA_ADAPT(byte hud001hmicrophonegating_gating_pa_adapt)
		{
			var isValid = true;
			if (hud001hmicrophonegating_gating_pa_adapt < 0 || hud001hmicrophonegating_gating_pa_adapt > 2)
				isValid = false;
			else
				if((hud001hmicrophonegating_gating_pa_adapt) % 1 != 0 && hud001hmicrophonegating_gating_pa_adapt != 2)
					isValid = false;
			return isValid;
		}

		protected bool IsValidHUD001HMicrophoneGATING_GATING_ADAPT_AMB(byte hud001hmicrophonegating_gating_adapt_amb)
		{
			var isValid = true;
			if (hud001hmicrophonegating_gating_adapt_amb < 0 || hud001hmicrophonegating_gating_adapt_amb > 2)
				isValid = false;
			else
				if((hud001hmicrophonegating_gating_adapt_amb) % 1 != 0 && hud001hmicrophonegating_gating_adapt_amb != 2)
					isValid = false;
			return isValid;
		}

		/// <summary>
		/// Scales the value and both bounds by 1000 and converts to Int64, which rounds to the
		/// nearest integer. So -40.0001 becomes -40000, counts as on-step, and is stored unrounded.
		/// A value of 0 is exempt from the step test.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneGATING_GATING_AMB_LEVEL(decimal hud001hmicrophonegating_gating_amb_level)
		{
			var isValid = true;
			if (Convert.ToInt64(hud001hmicrophonegating_gating_amb_level * 1000) < Convert.ToInt64(new decimal(-80.0) * 1000) || Convert.ToInt64(hud001hmicrophonegating_gating_amb_level * 1000) > Convert.ToInt64(new decimal(0.0) * 1000))
				isValid = false;
			else
				if(Convert.ToInt64(hud001hmicrophonegating_gating_amb_level * 1000) % Convert.ToInt64(new decimal(0.5) * 1000) != 0 && hud001hmicrophonegating_gating_amb_level != new decimal(0.0))
					isValid = false;
			return isValid;
		}

		/// <summary>
		/// Bounds 0..60 in thousandths with a step of 500. The upper bound 60 is exempt from the
		/// step test, though it is a multiple of the step anyway.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneGATING_GATING_OFF_ATTEN(decimal hud001hmicrophonegating_gating_off_atten)
		{
			var isValid = true;
			if (Convert.ToInt64(hud001hmicrophonegating_gating_off_atten * 1000) < Convert.ToInt64(new decimal(0.0) * 1000) || Convert.ToInt64(hud001hmicrophonegating_gating_off_atten * 1000) > Convert.ToInt64(new decimal(60.0) * 1000))
				isValid = false;
			else
				if(Convert.ToInt64(hud001hmicrophonegating_gating_off_atten * 1000) % Convert.ToInt64(new decimal(0.5) * 1000) != 0 && hud001hmicrophonegating_gating_off_atten != new decimal(60.0))
					isValid = false;
			return isValid;
		}

		/// <summary>
		/// Bounds 0..50 with a step of 500 thousandths; 49.75 gives 49750 % 500 = 250 and fails.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneGATING_GATING_GATE_RATIO(decimal hud001hmicrophonegating_gating_gate_ratio)
		{
			var isValid = true;
			if (Convert.ToInt64(hud001hmicrophonegating_gating_gate_ratio * 1000) < Convert.ToInt64(new decimal(0.0) * 1000) || Convert.ToInt64(hud001hmicrophonegating_gating_gate_ratio * 1000) > Convert.ToInt64(new decimal(50.0) * 1000))
				isValid = false;
			else
				if(Convert.ToInt64(hud001hmicrophonegating_gating_gate_ratio * 1000) % Convert.ToInt64(new decimal(0.5) * 1000) != 0 && hud001hmicrophonegating_gating_gate_ratio != new decimal(50.0))
					isValid = false;
			return isValid;
		}

		/// <summary>
		/// Bounds of 100..8000 thousandths with a step of 10, that is 0.01; 7.999 gives 7999 % 10 =
		/// 9 and fails.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneGATING_GATING_HOLD_TIME(decimal hud001hmicrophonegating_gating_hold_time)
		{
			var isValid = true;
			if (Convert.ToInt64(hud001hmicrophonegating_gating_hold_time * 1000) < Convert.ToInt64(new decimal(0.1) * 1000) || Convert.ToInt64(hud001hmicrophonegating_gating_hold_time * 1000) > Convert.ToInt64(new decimal(8.0) * 1000))
				isValid = false;
			else
				if(Convert.ToInt64(hud001hmicrophonegating_gating_hold_time * 1000) % Convert.ToInt64(new decimal(0.01) * 1000) != 0 && hud001hmicrophonegating_gating_hold_time != new decimal(8.0))
					isValid = false;
			return isValid;
		}

		/// <summary>
		/// Range 1..3; as with the other byte checks, only the range decides.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneGATING_GATING_DECAY_RATE(byte hud001hmicrophonegating_gating_decay_rate)
		{
			var isValid = true;
			if (hud001hmicrophonegating_gating_decay_rate < 1 || hud001hmicrophonegating_gating_decay_rate > 3)
				isValid = false;
			else
				if((hud001hmicrophonegating_gating_decay_rate - 1) % 1 != 0 && hud001hmicrophonegating_gating_decay_rate != 3)
					isValid = false;
			return isValid;
		}

		/// <summary>
		/// Length is never below 0, so this test accepts exactly one value: a non-null string of
		/// length 0.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneGATING_GATING_STATUS(string hud001hmicrophonegating_gating_status)
		{
			var isValid = true;
			if (hud001hmicrophonegating_gating_status == null || hud001hmicrophonegating_gating_status.Length < 0 || hud001hmicrophonegating_gating_status.Length > 0)
				isValid = false;
			return isValid;
		}

		/// <summary>
		/// Accepts 0 through 4294967040; the % 1 step test passes for every integer.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			var isValid = true;
			if (id < 0 || id > 4294967040)
				isValid = false;
			else
				if((id) % 1 != 0 && id != (uint)4294967040)
					isValid = false;
			return isValid;
		}

		/// <summary>
		/// Accepts any non-null string of up to 255 characters, including the empty string.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			var isValid = true;
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
				isValid = false;
			return isValid;
		}

		/// <summary>
		/// Raised by OnPropertyChanged with the property's name exactly as each setter spells it.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event only when at least one handler is attached and _SendNotification is
		/// true, passing this instance as the sender.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if(PropertyChanged != null && ( _SendNotification ))
			{
				this.PropertyChanged(this,new PropertyChangedEventArgs(name));
			}
		}

	}
}
