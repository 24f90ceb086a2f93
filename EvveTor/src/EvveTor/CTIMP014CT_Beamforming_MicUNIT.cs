using System;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace EvveTor
{
	/// <summary>
	///	<para><para>TIMP014CT_Beamforming_MicUNIT</para>       BeamForming Microphone Unit (platform specific)
	/// This block is unique in EPA, in that value constraints depend on platform.
	/// This block occurs in the controller map, once in each beamforming microphone unit that is present in the platform.
	/// </para>
	/// <para>Reference: RMR_493:
	/// TIMP014CT_Beamforming_MicUNIT shall be coded in accordance with the following table:
	/// (see table in requirement).</para>
	/// </summary>
	public class CTIMP014CT_Beamforming_MicUNIT : INotifyPropertyChanged
	{
		/// <summary>
		/// <para>TIMP014CT_Beamforming_MicUNIT</para>
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct STIMP014CT_Beamforming_MicUNIT
		{
			/// <summary>
			/// <para>Setting: Contains the descriptive identification (e.g. BA-0A, BA-0A-LNA, etc.)
			/// for the beamforming microphone unit</para>
			/// <para>ConstraintType:  * and<- values are treated as unsigned -></para>
			/// <para>FirstValidValue:  NA</para>
			/// <para>SecondValidValue:  NA</para>
			/// <para>MinimumValue:  NA</para>
			/// <para>MaximumValue:  NA</para>
			/// <para>Step:  NA</para>
			/// <para>MaximumStringSize: 32</para>
			/// </summary>
			public string TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL;
			/// <summary>
			/// <para>Setting: Contains the unique serial number of the beamforming microphone unit</para>
			/// <para>ConstraintType:  * and<- values are treated as unsigned -></para>
			/// <para>FirstValidValue:  NA</para>
			/// <para>SecondValidValue:  NA</para>
			/// <para>MinimumValue:  NA</para>
			/// <para>MaximumValue:  NA</para>
			/// <para>Step:  NA</para>
			/// <para>MaximumStringSize: 32</para>
			/// </summary>
			public string TIMP014CT_Beamforming_MicUNIT_UNIT_SN;
			/// <summary>
			/// <para>Setting: Contains the manufacturing part number (not including any change letters)
			/// for the beamforming microphone unit</para>
			/// <para>ConstraintType:  * and<- values are treated as unsigned -></para>
			/// <para>FirstValidValue:  NA</para>
			/// <para>SecondValidValue:  NA</para>
			/// <para>MinimumValue:  NA</para>
			/// <para>MaximumValue:  NA</para>
			/// <para>Step:  NA</para>
			/// <para>MaximumStringSize: 32</para>
			/// </summary>
			public string TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			/// <summary>
			/// <para>Setting: This digital FC input indicates the presence fault of beamforming microphone ON/OFF switch at the MUD.</para>
			/// <para>ConstraintType: Constant</para>
			/// <para>FirstValidValue:  0</para>
			/// <para>SecondValidValue:  NA</para>
			/// <para>MinimumValue:  0</para>
			/// <para>MaximumValue:  1</para>
			/// <para>Step:  NA</para>
			/// <para>MaximumStringSize: 6</para>
			/// </summary>
			public byte TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH;
			/// <summary>
			/// <para>Setting: This digital FC input indicates the presence fault of beamforming microphone's Power-over-Ethernet (POE) switch at the MUD.</para>
			/// <para>ConstraintType: Constant</para>
			/// <para>FirstValidValue:  0</para>
			/// <para>SecondValidValue:  NA</para>
			/// <para>MinimumValue:  0</para>
			/// <para>MaximumValue:  1</para>
			/// <para>Step:  NA</para>
			/// <para>MaximumStringSize: 6</para>
			/// </summary>
			public byte TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR;
			/// <summary>
			/// <para>Setting: This digital FC output enables the power supply of beamforming microphone Power-over-Ethernet injector supplies.</para>
			/// <para>ConstraintType: Constant</para>
			/// <para>FirstValidValue:  0</para>
			/// <para>SecondValidValue:  NA</para>
			/// <para>MinimumValue:  0</para>
			/// <para>MaximumValue:  1</para>
			/// <para>Step:  NA</para>
			/// <para>MaximumStringSize: 6</para>
			/// </summary>
			public byte TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR;
			/// <summary>
			/// <para>Setting: This analog FC output delivers the reference voltage setting to the beamforming microphone
			/// Power-over-Ethernet injector supplies</para>
			/// <para>ConstraintType:  Constant</para>
			/// <para>FirstValidValue:  15</para>
			/// <para>SecondValidValue:  NA</para>
			/// <para>MinimumValue:  15</para>
			/// <para>MaximumValue:  30</para>
			/// <para>Step:  1</para>
			/// <para>MaximumStringSize: 6</para>
			/// </summary>
			public byte TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER;
			/// <summary>
			/// <para>Setting: Unique Identifier of a dynamic block.  The header field BlockID is used by the
			/// Datadictionary to normally associate a dynamic block to a single surface type.
			/// It is imperative that the association between the block id and the surface type is kept.
			/// It will have different values depending on the hardware configuration, including mountless configurations.
			/// The id not only distiguishes itself from the block id, but also gives a unique value for each possible body which could be installed in the system. It is used primarily for data dictionary initialization.
			/// The value of it is defined by the combination of board id (obtained from valid channel sets) and sub slot id (obtained from individiual boards).
			/// </para>
			/// <para>ConstraintType: Set</para>
			/// <para>FirstValidValue:  1</para>
			/// <para>SecondValidValue:  256</para>
			/// <para>MinimumValue:  0</para>
			/// <para>MaximumValue:  4294967040</para>
			/// <para>Step:  0</para>
			/// <para>MaximumStringSize: 0</para>
			/// </summary>
			public uint ID;
			/// <summary>
			/// <para>Setting:</para>
			/// <para>ConstraintType:  * and<- values are treated as unsigned -></para>
			/// <para>FirstValidValue:  NA</para>
			/// <para>SecondValidValue:  NA</para>
			/// <para>MinimumValue:  NA</para>
			/// <para>MaximumValue:  NA</para>
			/// <para>Step:  NA</para>
			/// <para>MaximumStringSize: 0</para>
			/// </summary>
			public string RmrLabel;
		};


		/// <summary>
		/// TIMP014CT_Beamforming_MicUNIT points to an instance of the TIMP014CT_Beamforming_MicUNIT structure
		/// </summary>
		private STIMP014CT_Beamforming_MicUNIT _TIMP014CT_Beamforming_MicUNIT;
		/// <summary>
		/// Holds unknown XML nodes of a CTIMP014CT_Beamforming_MicUNIT object.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		/// <summary>
		/// Holds unknown XML attributes of a CTIMP014CT_Beamforming_MicUNIT object.
		/// </summary>
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// This property disables notifications when properties are changed
		/// If false, the PropertyChanged event will not be invoked.
		/// </summary>
		private bool _SendNotification = true;

		/// <summary>
		/// Creates a CTIMP014CT_Beamforming_MicUNIT with default values
		/// </summary>
		public CTIMP014CT_Beamforming_MicUNIT()
		{
			// Strings start empty rather than null, so the struct never holds null while
			// SetDefaultValues runs. The string setters reject null and would leave the field
			// unchanged.
			_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL = string.Empty;
			_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SN = string.Empty;
			_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = string.Empty;
			_TIMP014CT_Beamforming_MicUNIT.RmrLabel = string.Empty;
			// SetDefaultValues is virtual, so an override in a derived class runs here, before
			// that class's own constructor body.
			SetDefaultValues();
		}

		/// <summary>
		/// Copy constructor for CTIMP014CT_Beamforming_MicUNIT
		/// </summary>
		public CTIMP014CT_Beamforming_MicUNIT(CTIMP014CT_Beamforming_MicUNIT timp014ct_beamforming_micunit)
		: this()
		{
			// this() has already applied the defaults. Copying then goes through the setters, so
			// every copied value is clamped and validated again. A null argument throws
			// NullReferenceException.
			SetValues(timp014ct_beamforming_micunit);
		}

		/// <summary>
		/// Destructor for when an object is destroyed.
		/// </summary>
		~CTIMP014CT_Beamforming_MicUNIT()
		{}


		/// <summary>
		/// <para>Setting: Contains the descriptive identification (e.g. BA-0A, BA-0A-LNA, etc.)
		/// for the beamforming microphone unit</para>
		/// <para>ConstraintType:  * and<- values are treated as unsigned -></para>
		/// <para>FirstValidValue:  NA</para>
		/// <para>SecondValidValue:  NA</para>
		/// <para>MinimumValue:  NA</para>
		/// <para>MaximumValue:  NA</para>
		/// <para>Step:  NA</para>
		/// <para>MaximumStringSize: 32</para>
		/// </summary>
		public string TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL
		{
			get { return _TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL; }
			set
			{
				// A null value or one longer than 32 characters is ignored silently and the
				// previous value is kept. An empty string is accepted. Any accepted value raises
				// PropertyChanged, even if it equals the current one.
				string constrainedvalue = value;
				if(IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_MODEL(constrainedvalue))
				{
					_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL = constrainedvalue;
					OnPropertyChanged("TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL");
				}
			}
		}

		/// <summary>
		/// <para>Setting: Contains the unique serial number of the beamforming microphone unit</para>
		/// <para>ConstraintType:  * and<- values are treated as unsigned -></para>
		/// <para>FirstValidValue:  NA</para>
		/// <para>SecondValidValue:  NA</para>
		/// <para>MinimumValue:  NA</para>
		/// <para>MaximumValue:  NA</para>
		/// <para>Step:  NA</para>
		/// <para>MaximumStringSize: 32</para>
		/// </summary>
		public string TIMP014CT_Beamforming_MicUNIT_UNIT_SN
		{
			get { return _TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SN; }
			set
			{
				string constrainedvalue = value;
				// Same rule as the model: null or more than 32 characters leaves the serial number
				// unchanged.
				if(IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_SN(constrainedvalue))
				{
					_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SN = constrainedvalue;
					OnPropertyChanged("TIMP014CT_Beamforming_MicUNIT_UNIT_SN");
				}
			}
		}

		/// <summary>
		/// <para>Setting: Contains the manufacturing part number (not including any change letters)
		/// for the beamforming microphone unit</para>
		/// <para>ConstraintType:  * and<- values are treated as unsigned -></para>
		/// <para>FirstValidValue:  NA</para>
		/// <para>SecondValidValue:  NA</para>
		/// <para>MinimumValue:  NA</para>
		/// <para>MaximumValue:  NA</para>
		/// <para>Step:  NA</para>
		/// <para>MaximumStringSize: 32</para>
		/// </summary>
		public string TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER
		{
			get { return _TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER; }
			set
			{
				string constrainedvalue = value;
				// Same rule as the model: null or more than 32 characters leaves the part number
				// unchanged.
				if(IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER(constrainedvalue))
				{
					_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = constrainedvalue;
					OnPropertyChanged("TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER");
				}
			}
		}

		/// <summary>
		/// <para>Setting: This digital FC input indicates the presence fault of beamforming microphone ON/OFF switch at the MUD.</para>
		/// <para>ConstraintType: Constant</para>
		/// <para>FirstValidValue:  0</para>
		/// <para>SecondValidValue:  NA</para>
		/// <para>MinimumValue:  0</para>
		/// <para>MaximumValue:  1</para>
		/// <para>Step:  NA</para>
		/// <para>MaximumStringSize: 6</para>
		/// </summary>
		public byte TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH
		{
			get { return _TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH; }
			set
			{
				byte constrainedvalue = value;
				// Values above 1 are clamped rather than rejected, so assigning 5 stores 1.
				if(constrainedvalue > 1)
					constrainedvalue = 1;
				if(constrainedvalue < 0)
					constrainedvalue = 0;
				// The check runs after clamping, so every byte assigned here ends up stored as 0
				// or 1 and raises a notification.
				if(IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH(constrainedvalue))
				{
					_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH = constrainedvalue;
					OnPropertyChanged("TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH");
				}
			}
		}

		/// <summary>
		/// <para>Setting: This digital FC input indicates the presence fault of beamforming microphone's Power-over-Ethernet (POE) switch at the MUD.</para>
		/// <para>ConstraintType: Constant</para>
		/// <para>FirstValidValue:  0</para>
		/// <para>SecondValidValue:  NA</para>
		/// <para>MinimumValue:  0</para>
		/// <para>MaximumValue:  1</para>
		/// <para>Step:  NA</para>
		/// <para>MaximumStringSize: 6</para>
		/// </summary>
		public byte TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR
		{
			get { return _TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR; }
			set
			{
				byte constrainedvalue = value;
				// Values above 1 are clamped to 1, so assigning 200 stores 1.
				if(constrainedvalue > 1)
					constrainedvalue = 1;
				if(constrainedvalue < 0)
					constrainedvalue = 0;
				if(IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR(constrainedvalue))
				{
					_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = constrainedvalue;
					OnPropertyChanged("TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR");
				}
			}
		}

		/// <summary>
		/// <para>Setting: This digital FC output enables the power supply of beamforming microphone Power-over-Ethernet injector supplies.</para>
		/// <para>ConstraintType: Constant</para>
		/// <para>FirstValidValue:  0</para>
		/// <para>SecondValidValue:  NA</para>
		/// <para>MinimumValue:  0</para>
		/// <para>MaximumValue:  1</para>
		/// <para>Step:  NA</para>
		/// <para>MaximumStringSize: 6</para>
		/// </summary>
		public byte TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR
		{
			get { return _TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR; }
			set
			{
				byte constrainedvalue = value;
				// Values above 1 are clamped to 1, so assigning 9 stores 1.
				if(constrainedvalue > 1)
					constrainedvalue = 1;
				if(constrainedvalue < 0)
					constrainedvalue = 0;
				if(IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR(constrainedvalue))
				{
					_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = constrainedvalue;
					OnPropertyChanged("TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR");
				}
			}
		}

		/// <summary>
		/// <para>Setting: This analog FC output delivers the reference voltage setting to the beamforming microphone
		/// Power-over-Ethernet injector supplies</para>
		/// <para>ConstraintType:  Constant</para>
		/// <para>FirstValidValue:  15</para>
		/// <para>SecondValidValue:  NA</para>
		/// <para>MinimumValue:  15</para>
		/// <para>MaximumValue:  30</para>
		/// <para>Step:  1</para>
		/// <para>MaximumStringSize: 6</para>
		/// </summary>
		public byte TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER
		{
			get { return _TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER; }
			set
			{
				byte constrainedvalue = value;
				// The power is clamped into 15 to 30 before validation: assigning 40 stores 30 and
				// assigning 10 stores 15. Every assignment is therefore stored and notifies.
				if(constrainedvalue > 30)
					constrainedvalue = 30;
				if(constrainedvalue < 15)
					constrainedvalue = 15;
				if(IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER(constrainedvalue))
				{
					_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = constrainedvalue;
					OnPropertyChanged("TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER");
				}
			}
		}

		/// <summary>
		/// <para>Setting: Unique Identifier of a dynamic block.  The header field BlockID is used by the
		/// Datadictionary to normally associate a dynamic block to a single surface type.
		/// It is imperative that the association between the block id and the surface type is kept.
		/// It will have different values depending on the hardware configuration, including mountless configurations.
		/// The id not only distiguishes itself from the block id, but also gives a unique value for each possible body which could be installed in the system. It is used primarily for data dictionary initialization.
		/// The value of it is defined by the combination of board id (obtained from valid channel sets) and sub slot id (obtained from individiual boards).
		/// </para>
		/// <para>ConstraintType: Set</para>
		/// <para>FirstValidValue:  1</para>
		/// <para>SecondValidValue:  256</para>
		/// <para>MinimumValue:  0</para>
		/// <para>MaximumValue:  4294967040</para>
		/// <para>Step:  0</para>
		/// <para>MaximumStringSize: 0</para>
		/// </summary>
		public uint ID
		{
			get { return _TIMP014CT_Beamforming_MicUNIT.ID; }
			set
			{
				uint constrainedvalue = value;
				// IDs above 4294967040 are stored as 4294967040, so assigning uint.MaxValue stores
				// 4294967040.
				if(constrainedvalue > 4294967040)
					constrainedvalue = 4294967040;
				if(constrainedvalue < 0)
					constrainedvalue = 0;
				// After clamping, the value is always in the accepted range, so every assignment
				// is stored and notifies.
				if(IsValidID(constrainedvalue))
				{
					_TIMP014CT_Beamforming_MicUNIT.ID = constrainedvalue;
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// <para>Setting:</para>
		/// <para>ConstraintType:  * and<- values are treated as unsigned -></para>
		/// <para>FirstValidValue:  NA</para>
		/// <para>SecondValidValue:  NA</para>
		/// <para>MinimumValue:  NA</para>
		/// <para>MaximumValue:  NA</para>
		/// <para>Step:  NA</para>
		/// <para>MaximumStringSize: 0</para>
		/// </summary>
		public string RmrLabel
		{
			get { return _TIMP014CT_Beamforming_MicUNIT.RmrLabel; }
			set
			{
				string constrainedvalue = value;
				// RmrLabel allows up to 255 characters, unlike the 32 allowed for the other
				// strings. Null or longer values are ignored.
				if(IsValidRmrLabel(constrainedvalue))
				{
					_TIMP014CT_Beamforming_MicUNIT.RmrLabel = constrainedvalue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL_ParameterNumber</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL_ParameterNumber
		{
			// Parameter numbers 1 to 7 match the order the fields are written in
			// GetEPACommandPayload and read in SetEPACommandPayload.
			get { return 1; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize
		{
			// This is the width in characters of the model slot in the payload.
			// SetEPACommandPayload reads exactly 32 characters for each of the three string
			// fields.
			get { return 32; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL_PropertyID</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL_PropertyID
		{
			get { return 3171; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_SN_ParameterNumber</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_SN_ParameterNumber
		{
			get { return 2; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize
		{
			get { return 32; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_SN_PropertyID</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_SN_PropertyID
		{
			get { return 3172; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_ParameterNumber</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_ParameterNumber
		{
			get { return 3; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize
		{
			get { return 32; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_PropertyID</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_PropertyID
		{
			get { return 3173; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH_ParameterNumber</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH_ParameterNumber
		{
			get { return 4; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize
		{
			// Each numeric field has a width of 6 characters. This width is passed to the number
			// conversions when writing and reading the payload.
			get { return 6; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH_PropertyID</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH_PropertyID
		{
			get { return 3174; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_ParameterNumber</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_ParameterNumber
		{
			get { return 5; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize
		{
			get { return 6; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_PropertyID</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_PropertyID
		{
			get { return 3175; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_ParameterNumber</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_ParameterNumber
		{
			get { return 6; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize
		{
			get { return 6; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_PropertyID</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_PropertyID
		{
			get { return 3176; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_ParameterNumber</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_ParameterNumber
		{
			get { return 7; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize
		{
			get { return 6; }
		}

		/// <summary>
		/// <para>Gets the value of TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_PropertyID</para>
		/// </summary>
		public static uint TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_PropertyID
		{
			get { return 3177; }
		}

		/// <summary>
		/// <para>Gets the value of ID_ParameterNumber</para>
		/// </summary>
		public static uint ID_ParameterNumber
		{
			// ID has parameter number 0 and is not written to the command payload. It appears only
			// in the configuration strings.
			get { return 0; }
		}

		/// <summary>
		/// <para>Gets the value of ID_MaxParameterSize</para>
		/// </summary>
		public static uint ID_MaxParameterSize
		{
			// A width of 0 keeps ID from adding to the payload length.
			get { return 0; }
		}

		/// <summary>
		/// <para>Gets the value of ID_PropertyID</para>
		/// </summary>
		public static uint ID_PropertyID
		{
			get { return 4969; }
		}

		/// <summary>
		/// <para>Gets the value of RmrLabel_ParameterNumber</para>
		/// </summary>
		public static uint RmrLabel_ParameterNumber
		{
			// RmrLabel has parameter number 0 and width 0, so it never takes part in the command
			// payload.
			get { return 0; }
		}

		/// <summary>
		/// <para>Gets the value of RmrLabel_MaxParameterSize</para>
		/// </summary>
		public static uint RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}

		/// <summary>
		/// <para>Gets the value of RmrLabel_PropertyID</para>
		/// </summary>
		public static uint RmrLabel_PropertyID
		{
			get { return 65538; }
		}

		/// <summary>
		/// Sets or resets the CTIMP014CT_Beamforming_MicUNIT to the default values defined in EPA
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// Resets each field through its setter, so bound views are notified of each default as
			// it is applied.
			TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL = "";
			TIMP014CT_Beamforming_MicUNIT_UNIT_SN = "";
			TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = "";
			TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH = 0;
			TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = 0;
			TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = 0;
			// Assigning 0 goes through the setter's clamp, so the default actually stored for the
			// injector power is 15, the minimum of its range.
			TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = 0;
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// Sets the CTIMP014CT_Beamforming_MicUNIT data to that of the passed in CTIMP014CT_Beamforming_MicUNIT
		/// </summary>
		public void SetValues(CTIMP014CT_Beamforming_MicUNIT timp014ct_beamforming_micunit)
		{
			// Each assignment goes through its property setter and raises its own PropertyChanged
			// notification. Subscribers therefore see nine separate changes rather than a single
			// one.
			TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL = timp014ct_beamforming_micunit.TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL;
			TIMP014CT_Beamforming_MicUNIT_UNIT_SN = timp014ct_beamforming_micunit.TIMP014CT_Beamforming_MicUNIT_UNIT_SN;
			TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = timp014ct_beamforming_micunit.TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH = timp014ct_beamforming_micunit.TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH;
			TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = timp014ct_beamforming_micunit.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR;
			TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = timp014ct_beamforming_micunit.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR;
			TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = timp014ct_beamforming_micunit.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER;
			ID = timp014ct_beamforming_micunit.ID;
			RmrLabel = timp014ct_beamforming_micunit.RmrLabel;
		}

		/// <summary>
		/// Determines whether two CTIMP014CT_Beamforming_MicUNIT objects are equivalent.
		/// </summary>
		public override bool Equals(object other)
		{
			// Compares only the nine stored fields, including ID and RmrLabel. The unknown XML
			// nodes and attributes are not compared. String fields use the ordinal == comparison,
			// so case matters.
			return (other is CTIMP014CT_Beamforming_MicUNIT &&
				(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL == ((CTIMP014CT_Beamforming_MicUNIT)other)._TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL) &&
				(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SN == ((CTIMP014CT_Beamforming_MicUNIT)other)._TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SN) &&
				(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER == ((CTIMP014CT_Beamforming_MicUNIT)other)._TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER) &&
				(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH == ((CTIMP014CT_Beamforming_MicUNIT)other)._TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH) &&
				(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR == ((CTIMP014CT_Beamforming_MicUNIT)other)._TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR) &&
				(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR == ((CTIMP014CT_Beamforming_MicUNIT)other)._TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR) &&
				(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER == ((CTIMP014CT_Beamforming_MicUNIT)other)._TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER) &&
				(_TIMP014CT_Beamforming_MicUNIT.ID == ((CTIMP014CT_Beamforming_MicUNIT)other)._TIMP014CT_Beamforming_MicUNIT.ID) &&
				(_TIMP014CT_Beamforming_MicUNIT.RmrLabel == ((CTIMP014CT_Beamforming_MicUNIT)other)._TIMP014CT_Beamforming_MicUNIT.RmrLabel));
		}
		/// <summary>
		/// GetHashCode
		/// </summary>
		public override int GetHashCode()
		{ 
			return ID.GetHashCode(); 
		}

		/// <summary>
		/// Determines whether property values are currently valid.
		/// </summary>
		public virtual bool IsValid()
		{
			return (IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_MODEL(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL) &&
				IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_SN(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SN) &&
				IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER) &&
				IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH) &&
				IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR) &&
				IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR) &&
				IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER(_TIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER) &&
				IsValidID(_TIMP014CT_Beamforming_MicUNIT.ID) &&
				IsValidRmrLabel(_TIMP014CT_Beamforming_MicUNIT.RmrLabel));
		}

		/// <summary>
		/// Generates a string representing the EPA configuration string based on current data
		/// This configuration string can be used to configure another PPC with the same TIMP014CT_Beamforming_MicUNIT details.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// The prefix is the block number 17 followed by the ID, each with a trailing comma; an
			// ID of 256 gives "17,256,".
			string configBeginning = string.Format("{0},{1},", (ushort)17, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Generates a string representing the EPA configuration string based on current data
		/// This configuration string can be used to configure another PPC with the same TIMP014CT_Beamforming_MicUNIT details.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
		}

		/// <summary>
		/// Generates a EPA string representing a EPA return parameter macro for the CTIMP014CT_Beamforming_MicUNIT
		/// ConfigString is replaced and set when called.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Replaces configString instead of appending to it. There is no trailing comma, so an
			// ID of 256 gives "17,256".
			configString = string.Format("{0},{1}", (ushort)17, ID);
		}
		

		/// <summary>
		/// Generates a EPA string representing a EPA return parameter macro for the CTIMP014CT_Beamforming_MicUNIT
		/// Macrostring is replaced and set when called.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Any string passed in is discarded, so the caller always receives an empty string at
			// minimum.
			macrostring = string.Empty;
			string prefix2 = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == 17)
			{
				switch(parameterNumber)
				{
					case 1:
					break;
					case 2:
					break;
					case 3:
					break;
					case 4:
					break;
					case 5:
					break;
					case 6:
					break;
					case 7:
					break;
				}
			}
		}

		/// <summary>
		/// Generates a EPA string representing the length in bytes of the CTIMP014CT_Beamforming_MicUNIT
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sum of the fixed field widths: 32 + 32 + 32 + 6 + 6 + 6 + 6 + 0 = 120. ID adds
			// nothing because its width is 0, and RmrLabel is not part of the sum.
			uint payload = (TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize +
				TIMP014CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize +
				TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize +
				TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize +
				TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize +
				TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize +
				TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize +
				ID_MaxParameterSize);
			// Written as a plain decimal string, so the length above is returned as "120".
			payloadLength = string.Format("{0}", payload);
		}

		/// <summary>
		/// Generates a string representing the EPA object payload based on current data
		/// This configuration string can be used to configure another PPC with the same TIMP014CT_Beamforming_MicUNIT details.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Appends to whatever string the caller passes in rather than replacing it. Fields are
			// written in parameter-number order 1 to 7, which is also the order
			// SetEPACommandPayload reads them.
			payload += TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL.PadRight((int)TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize, '\0');
			payload += TIMP014CT_Beamforming_MicUNIT_UNIT_SN.PadRight((int)TIMP014CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize, '\0');
			payload += TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
			// The last argument is the number of decimal digits in the current value. That is 1
			// for a flag of 0 or 1, and 2 for any injector power from 15 to 30.
			payload += C1Packet.ConvertNumberToString(TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH, CTIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize, TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR, CTIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize, TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR, CTIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize, TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER, CTIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize, TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER.ToString().Length);
		}
		/// <summary>
		/// Sets the CTIMP014CT_Beamforming_MicUNIT data based on a EPA string representing the object payload.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Expects the three string fields as 32-character slots at offsets 0, 32 and 64, with
			// the numeric fields starting at offset 96. Substring throws
			// ArgumentOutOfRangeException if the payload is shorter than that, and a null payload
			// throws before anything is assigned.
			int startLocation = 0;
			// Trim('\0') strips NUL padding from both ends of the slot, so a model padded to 32
			// characters comes back at its real length. Other characters, including spaces, are
			// kept.
			TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL = payload.Substring(startLocation, (int)32).Trim('\0');
			startLocation += 32;
			TIMP014CT_Beamforming_MicUNIT_UNIT_SN = payload.Substring(startLocation, (int)32).Trim('\0');
			startLocation += 32;
			TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = payload.Substring(startLocation, (int)32).Trim('\0');
			startLocation += 32;
			// Each ConvertStringToNumber call takes startLocation by ref and moves it on, so these
			// four lines must stay in the same order as the writes in GetEPACommandPayload. A
			// number that fits in a byte is then clamped by the setter, so 7 read for a flag
			// stores 1 and 40 read for the power stores 30.
			TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startLocation, CTIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize));
			TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startLocation, CTIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize));
			TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startLocation, CTIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize));
			TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startLocation, CTIMP014CT_Beamforming_MicUNIT.TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize));
		}

		/// <summary>
		/// Determines whether the TIMP014CT_Beamforming_MicUNIT_UNIT_MODEL property is valid.
		/// </summary>
		protected bool IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_MODEL(string timp014ct_beamforming_micunit_unit_model)
		{
			// Null and strings over 32 characters are invalid. An empty string is valid, so the
			// defaults pass.
			bool validvalue = true;
			if(timp014ct_beamforming_micunit_unit_model == null)
				validvalue = false;
			else if(timp014ct_beamforming_micunit_unit_model.Length < 0)
				validvalue = false;
			else if(timp014ct_beamforming_micunit_unit_model.Length > 32)
				validvalue = false;
			return validvalue;
		}

		/// <summary>
		/// Determines whether the TIMP014CT_Beamforming_MicUNIT_UNIT_SN property is valid.
		/// </summary>
		protected bool IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_SN(string timp014ct_beamforming_micunit_unit_sn)
		{
			bool validvalue = true;
			if(timp014ct_beamforming_micunit_unit_sn == null)
				validvalue = false;
			else if(timp014ct_beamforming_micunit_unit_sn.Length < 0)
				validvalue = false;
			else if(timp014ct_beamforming_micunit_unit_sn.Length > 32)
				validvalue = false;
			return validvalue;
		}

		/// <summary>
		/// Determines whether the TIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER property is valid.
		/// </summary>
		protected bool IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER(string timp014ct_beamforming_micunit_unit_pcb_number)
		{
			bool validvalue = true;
			if(timp014ct_beamforming_micunit_unit_pcb_number == null)
				validvalue = false;
			else if(timp014ct_beamforming_micunit_unit_pcb_number.Length < 0)
				validvalue = false;
			else if(timp014ct_beamforming_micunit_unit_pcb_number.Length > 32)
				validvalue = false;
			return validvalue;
		}

		/// <summary>
		/// Determines whether the TIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH property is valid.
		/// </summary>
		protected bool IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_SWITCH(byte timp014ct_beamforming_micunit_unit_switch)
		{
			// Only 0 and 1 are valid for the switch fault flag.
			bool validvalue = true;
			if(timp014ct_beamforming_micunit_unit_switch < 0 || timp014ct_beamforming_micunit_unit_switch > 1)
			{
				validvalue = false;
			}
			else if((timp014ct_beamforming_micunit_unit_switch % 1) != 0 && timp014ct_beamforming_micunit_unit_switch != ((byte)1))
			{
				validvalue = false;
			}
			return validvalue;
		}

		/// <summary>
		/// Determines whether the TIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR property is valid.
		/// </summary>
		protected bool IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR(byte timp014ct_beamforming_micunit_unit_poe_switch_error)
		{
			// Only 0 and 1 are valid for the switch error flag.
			bool validvalue = true;
			if(timp014ct_beamforming_micunit_unit_poe_switch_error < 0 || timp014ct_beamforming_micunit_unit_poe_switch_error > 1)
			{
				validvalue = false;
			}
			else if((timp014ct_beamforming_micunit_unit_poe_switch_error % 1) != 0 && timp014ct_beamforming_micunit_unit_poe_switch_error != ((byte)1))
			{
				validvalue = false;
			}
			return validvalue;
		}

		/// <summary>
		/// Determines whether the TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR property is valid.
		/// </summary>
		protected bool IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR(byte timp014ct_beamforming_micunit_unit_poe_injector_error)
		{
			// Only 0 and 1 are valid for the injector flag.
			bool validvalue = true;
			if(timp014ct_beamforming_micunit_unit_poe_injector_error < 0 || timp014ct_beamforming_micunit_unit_poe_injector_error > 1)
			{
				validvalue = false;
			}
			else if((timp014ct_beamforming_micunit_unit_poe_injector_error % 1) != 0 && timp014ct_beamforming_micunit_unit_poe_injector_error != ((byte)1))
			{
				validvalue = false;
			}
			return validvalue;
		}

		/// <summary>
		/// Determines whether the TIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER property is valid.
		/// </summary>
		protected bool IsValidTIMP014CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER(byte timp014ct_beamforming_micunit_unit_poe_injector_power)
		{
			// Valid powers are 15 to 30 inclusive. A raw 0 fails this check, but the setter clamps
			// before calling it.
			bool validvalue = true;
			if(timp014ct_beamforming_micunit_unit_poe_injector_power < 15 || timp014ct_beamforming_micunit_unit_poe_injector_power > 30)
			{
				validvalue = false;
			}
			else if(((timp014ct_beamforming_micunit_unit_poe_injector_power - 15) % 1) != 0 && timp014ct_beamforming_micunit_unit_poe_injector_power != ((byte)30))
			{
				validvalue = false;
			}
			return validvalue;
		}

		/// <summary>
		/// Determines whether the ID property is valid.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			// Valid IDs are 0 to 4294967040 inclusive.
			bool validvalue = true;
			if(id < 0 || id > 4294967040)
			{
				validvalue = false;
			}
			else if((id % 1) != 0 && id != ((uint)4294967040))
			{
				validvalue = false;
			}
			return validvalue;
		}

		/// <summary>
		/// Determines whether the RmrLabel property is valid.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			// RmrLabel accepts up to 255 characters, so its limit differs from the 32-character
			// limit on the payload strings.
			bool validvalue = true;
			if(rmrlabel == null)
				validvalue = false;
			else if(rmrlabel.Length < 0)
				validvalue = false;
			else if(rmrlabel.Length > 255)
				validvalue = false;
			return validvalue;
		}

		/// <summary>
		/// Event fired when a property is changed
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Method that invokes the event that a property has been changed.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			// Null/Nothing means there are no hook ups to the event.
			if(PropertyChanged != null && _SendNotification == true)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
	}
}
