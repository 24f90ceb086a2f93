/*
 * Holds the settings of one serial port (baud rate, data bits, stop bits, parity, flow control,
 * echo and enable) plus an ID and a label, and renders them as configuration lines, macro strings
 * and a fixed-width command payload that can also be parsed back. All values live in one private
 * struct, and every write goes through a property setter that clamps, validates and raises
 * PropertyChanged. The static ParameterNumber and MaxParameterSize members tie each field to its
 * position and width. GetEPAPayloadLength, GetEPACommandPayload and SetEPACommandPayload must
 * therefore agree on them. Equality compares all nine fields, while hashing uses only ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
	/// <summary>
	/// Settings of one serial port. Every setter clamps its value into range and then validates it.
	/// A value that still fails is dropped without an exception: the old value stays and no
	/// PropertyChanged is raised. SetValues, the copy constructor and SetEPACommandPayload all
	/// go through these setters, so they obey the same rules.
	/// </summary>
	public class CTIMP014GPIO_ExpSERIAL_PORT : INotifyPropertyChanged
	{
		/// <summary>
		/// Backing store for all nine values, laid out sequentially with 1-byte packing; the
		/// properties read and write its fields directly, and Equals and IsValid compare these
		/// fields without going through the getters.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct STIMP014GPIO_ExpSERIAL_PORT
		{
			public uint     TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
			public byte     TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
			public decimal  TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
			public byte     TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
			public byte     TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
			public byte     TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
			public byte     TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
			public uint     ID;
			public string   RmrLabel;
		}
		/// <summary>
		/// Being a struct field, it is part of this object itself; copying between instances goes
		/// field by field through SetValues.
		/// </summary>
		private STIMP014GPIO_ExpSERIAL_PORT _TIMP014GPIO_ExpSERIAL_PORT;
		
		// Custom properties (attributes or subelements of the main element)
		// that are not handled by the model.
		protected List<XElement>	_UnknownNodes = new List<XElement>();
		protected List<XAttribute>	_UnknownAttributes = new List<XAttribute>();
		private bool _SendNotification = true; // Notifications are sent only while this is true
		
		public CTIMP014GPIO_ExpSERIAL_PORT()
		{
			// A default struct holds null for RmrLabel, which IsValidRmrLabel rejects; seeding an
			// empty string first keeps the stored label non-null even before SetDefaultValues
			// assigns it through the setter.
			_TIMP014GPIO_ExpSERIAL_PORT.RmrLabel = String.Empty;
			// SetDefaultValues is virtual, so a derived override runs here before the derived
			// class's own constructor body; no handler can be attached yet, so these assignments
			// raise no events.
			SetDefaultValues();
		}
		
		/// <summary>
		/// Starts from defaults via this(), then copies every field through the setters; a null
		/// argument throws NullReferenceException inside SetValues.
		/// </summary>
		public CTIMP014GPIO_ExpSERIAL_PORT(CTIMP014GPIO_ExpSERIAL_PORT timp014gpio_expserial_port)
			: this()
		{
			SetValues(timp014gpio_expserial_port);
		}
		
		~CTIMP014GPIO_ExpSERIAL_PORT()
		{
		}
		
		public UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE
		{
			get
			{
				return _TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
			}
			
			set
			{
				// Clamps into 9600..115200 before validation, e.g. 4800 becomes 9600 and 230400
				// becomes 115200; after clamping the validator accepts every value, so each write
				// stores one. PropertyChanged is raised even when the new value equals the old
				// one.
				UInt32 ModelValue = value;
				
				if (ModelValue > 115200)
				{
					ModelValue = 115200;
				}
				
				if (ModelValue < 9600)
				{
					ModelValue = 9600;
				}
				
				// Assign value if no error happened
				if (IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(ModelValue) == true)
				{
					_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = ModelValue;
					OnPropertyChanged("TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE");
				}
			}
		}
		public Byte TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS
		{
			get
			{
				return _TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
			}
			
			set
			{
				// Clamps into 8..10, e.g. 7 becomes 8 and 12 becomes 10, so every byte written
				// ends up stored.
				Byte ModelValue = value;
				
				if (ModelValue > 10)
				{
					ModelValue = 10;
				}
				
				if (ModelValue < 8)
				{
					ModelValue = 8;
				}
				
				// Assign value if no error happened
				if (IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(ModelValue) == true)
				{
					_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = ModelValue;
					OnPropertyChanged("TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS");
				}
			}
		}
		public Decimal TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS
		{
			get
			{
				return _TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
			}
			
			set
			{
				// Clamping into 0..2 does not make every value valid: the validator also requires
				// a multiple of 0.5, so 1.2 is dropped while 1.5 is stored.
				Decimal ModelValue = value;
				
				if (ModelValue > 2.000M)
				{
					ModelValue = 2.000M;
				}
				
				if (ModelValue < 0.000M)
				{
					ModelValue = 0.000M;
				}
				
				// Assign value if no error happened
				if (IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(ModelValue) == true)
				{
					_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = ModelValue;
					OnPropertyChanged("TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS");
				}
			}
		}
		public Byte TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY
		{
			get
			{
				return _TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
			}
			
			set
			{
				// Any byte above 1 is stored as 1, e.g. 5 becomes 1, so the stored value is 0 or
				// 1.
				Byte ModelValue = value;
				
				if (ModelValue > 1)
				{
					ModelValue = 1;
				}
				
				if (ModelValue < 0)
				{
					ModelValue = 0;
				}
				
				// Assign value if no error happened
				if (IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY(ModelValue) == true)
				{
					_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = ModelValue;
					OnPropertyChanged("TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY");
				}
			}
		}
		public Byte TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
		{
			get
			{
				return _TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
			}
			
			set
			{
				// Same 0..1 clamp as parity: 2 becomes 1.
				Byte ModelValue = value;
				
				if (ModelValue > 1)
				{
					ModelValue = 1;
				}
				
				if (ModelValue < 0)
				{
					ModelValue = 0;
				}
				
				// Assign value if no error happened
				if (IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(ModelValue) == true)
				{
					_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = ModelValue;
					OnPropertyChanged("TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL");
				}
			}
		}
		public Byte TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO
		{
			get
			{
				return _TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
			}
			
			set
			{
				// Same 0..1 clamp as parity: 2 becomes 1.
				Byte ModelValue = value;
				
				if (ModelValue > 1)
				{
					ModelValue = 1;
				}
				
				if (ModelValue < 0)
				{
					ModelValue = 0;
				}
				
				// Assign value if no error happened
				if (IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO(ModelValue) == true)
				{
					_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = ModelValue;
					OnPropertyChanged("TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO");
				}
			}
		}
		public Byte TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE
		{
			get
			{
				return _TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
			}
			
			set
			{
				// Same 0..1 clamp as parity: 2 becomes 1.
				Byte ModelValue = value;
				
				if (ModelValue > 1)
				{
					ModelValue = 1;
				}
				
				if (ModelValue < 0)
				{
					ModelValue = 0;
				}
				
				// Assign value if no error happened
				if (IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(ModelValue) == true)
				{
					_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = ModelValue;
					OnPropertyChanged("TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE");
				}
			}
		}
		public UInt32 ID
		{
			get
			{
				return _TIMP014GPIO_ExpSERIAL_PORT.ID;
			}
			
			set
			{
				// Values above 0xFFFFFF00 are clamped to it, e.g. 0xFFFFFFFF is stored as
				// 0xFFFFFF00; every other value is kept as given.
				UInt32 ModelValue = value;
				
				if (ModelValue > 0xFFFFFF00)
				{
					ModelValue = 0xFFFFFF00;
				}
				
				if (ModelValue < 0)
				{
					ModelValue = 0;
				}
				
				// Assign value if no error happened
				if (IsValidID(ModelValue) == true)
				{
					_TIMP014GPIO_ExpSERIAL_PORT.ID = ModelValue;
					OnPropertyChanged("ID");
				}
			}
		}
		public String RmrLabel
		{
			get
			{
				return _TIMP014GPIO_ExpSERIAL_PORT.RmrLabel;
			}
			
			set
			{
				// Unlike the numeric properties there is no clamping: null or a label longer than
				// 255 characters is rejected and the old label stays, so a 300-character string is
				// not truncated.
				String ModelValue = value;
				
				// Assign value if no error happened
				if (IsValidRmrLabel(ModelValue) == true)
				{
					_TIMP014GPIO_ExpSERIAL_PORT.RmrLabel = ModelValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		
		/// <summary>
		/// ParameterNumber gives each field's position (1 to 7, matching the numbers
		/// GetEPAConfigString and GetEPAMacroString use) and MaxParameterSize its fixed width in
		/// GetEPACommandPayload and SetEPACommandPayload.
		/// </summary>
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_ParameterNumber { get{return 1; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize { get{return 8; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_PropertyID { get{return 0x00000943; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_ParameterNumber { get{return 2; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize { get{return 3; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_PropertyID { get{return 0x00000944; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_ParameterNumber { get{return 3; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize { get{return 4; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_PropertyID { get{return 0x00000945; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_ParameterNumber { get{return 4; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize { get{return 3; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_PropertyID { get{return 0x00000946; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_ParameterNumber { get{return 5; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize { get{return 3; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_PropertyID { get{return 0x00000947; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_ParameterNumber { get{return 6; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize { get{return 3; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_PropertyID { get{return 0x00000948; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_ParameterNumber { get{return 7; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize { get{return 3; } }
		public static UInt32 TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_PropertyID { get{return 0x00000949; } }
		/// <summary>
		/// ID and RmrLabel have parameter number and width 0, so they take no room in the payload
		/// and are not part of it.
		/// </summary>
		public static UInt32 ID_ParameterNumber { get{return 0; } }
		public static UInt32 ID_MaxParameterSize { get{return 0; } }
		public static UInt32 ID_PropertyID { get{return 0x00000d55; } }
		public static UInt32 RmrLabel_ParameterNumber { get{return 0; } }
		public static UInt32 RmrLabel_MaxParameterSize { get{return 0; } }
		public static UInt32 RmrLabel_PropertyID { get{return 0x00010002; } }
		
		public virtual void SetDefaultValues()
		{
			// Each default goes through its setter and is in range, so all are stored; on a later
			// call with handlers attached, one PropertyChanged is raised per field.
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = 57600;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = 8;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = 1;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = 0;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = 0;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = 0;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}
		
		// Will assign all the attributes value with what is in the other VariableModule
		public void SetValues(CTIMP014GPIO_ExpSERIAL_PORT timp014gpio_expserial_port)
		{
			// Reads the source through its getters and writes through this instance's setters, so
			// each of the nine fields raises PropertyChanged here whether or not it changed.
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = timp014gpio_expserial_port.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = timp014gpio_expserial_port.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = timp014gpio_expserial_port.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = timp014gpio_expserial_port.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = timp014gpio_expserial_port.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = timp014gpio_expserial_port.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO;
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = timp014gpio_expserial_port.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE;
			ID = timp014gpio_expserial_port.ID;
			RmrLabel = timp014gpio_expserial_port.RmrLabel;
		}
		
		// Serious considerations should be made if you were to override the Equal comparator
		// since this class will be used in a Dictionary and or an ArrayList.
		public override bool Equals(object other)
		{
			// The is test lets a derived instance compare equal to a base one holding the same
			// values; RmrLabel is compared with string ==, which is ordinal and case-sensitive.
			return (other is CTIMP014GPIO_ExpSERIAL_PORT) && (_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE == ((CTIMP014GPIO_ExpSERIAL_PORT)other)._TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE)
&& (_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS == ((CTIMP014GPIO_ExpSERIAL_PORT)other)._TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS)
&& (_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS == ((CTIMP014GPIO_ExpSERIAL_PORT)other)._TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS)
&& (_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY == ((CTIMP014GPIO_ExpSERIAL_PORT)other)._TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY)
&& (_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL == ((CTIMP014GPIO_ExpSERIAL_PORT)other)._TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL)
&& (_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO == ((CTIMP014GPIO_ExpSERIAL_PORT)other)._TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO)
&& (_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE == ((CTIMP014GPIO_ExpSERIAL_PORT)other)._TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE)
&& (_TIMP014GPIO_ExpSERIAL_PORT.ID == ((CTIMP014GPIO_ExpSERIAL_PORT)other)._TIMP014GPIO_ExpSERIAL_PORT.ID)
&& (_TIMP014GPIO_ExpSERIAL_PORT.RmrLabel == ((CTIMP014GPIO_ExpSERIAL_PORT)other)._TIMP014GPIO_ExpSERIAL_PORT.RmrLabel)
				;
		}
		
		public override int GetHashCode()
		{
			// Only ID feeds the hash, which stays consistent with Equals because equal objects
			// share an ID; objects differing only in other fields share a hash. Changing ID on an
			// object already stored as a dictionary key changes its hash.
			return ID.GetHashCode();
		}

		public virtual bool IsValid()
		{
			// Re-checks each stored value with the same validators the setters use and stops at
			// the first failure.
			return IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE)
				&& IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS)
				&& IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS)
				&& IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY(_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY)
				&& IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL)
				&& IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO(_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO)
				&& IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(_TIMP014GPIO_ExpSERIAL_PORT.TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE)
				&& IsValidID(_TIMP014GPIO_ExpSERIAL_PORT.ID)
				&& IsValidRmrLabel(_TIMP014GPIO_ExpSERIAL_PORT.RmrLabel)
				;
		}

		public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds the line prefix from the literal 2 and the ID, e.g. ID 5 gives "2,5,".
			string ConfigBeginning = String.Format("{0},{1},", 2, ID);
			GetEPAConfigString(ConfigBeginning, ref configString);
		}
		
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Appends rather than replaces two CRLF-terminated lines, for parameters 1 (baud rate)
			// and 7 (enable) only; with prefix "2,5," and defaults this adds "2,5,2,1,57600" and
			// "2,5,2,7,0". Concatenating onto a null string treats it as empty.
			configString += string.Format("{0}{1},{2},{3}{4}", configBeginning, 2, 1, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE, "\r\n");
			configString += string.Format("{0}{1},{2},{3}{4}", configBeginning, 2, 7, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE, "\r\n");
		}
		
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Overwrites configString instead of appending and has no trailing comma: ID 5 gives
			// "2,5".
			configString = string.Format("{0},{1}", 2, ID);
		}
		
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first so that any sub-block other than 2, or any parameter other than 1 or
			// 7, returns an empty string.
			macrostring = string.Empty;
			string macroBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			
			if (subBlockNumber == 2)
			{
				switch(parameterNumber)
				{
					case 1:
						// Only the prefix and the value are written, e.g. prefix "M" with the
						// default baud rate gives "M,57600".
						macrostring = string.Format("{0},{1}", prefix, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE);
						break;
					// Parameters 2 to 6 are matched but produce no text.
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
						macrostring = string.Format("{0},{1}", prefix, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE);
						break;
				}
			}
		}
		
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sum of the fixed widths: 8+3+4+3+3+3+3+0 = 27. It must stay equal to what
			// GetEPACommandPayload writes, which omits ID and RmrLabel.
			uint length = TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize
			+ TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize
			+ TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize
			+ TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize
			+ TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize
			+ TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize
			+ TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize
			+ ID_MaxParameterSize
			;
			// Returned as decimal text, e.g. "27".
			payloadLength = string.Format("{0}", length);
		}
		
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Fields are appended in parameter-number order, each at its fixed width.
			// SetEPACommandPayload reads them back in the same order and widths, so both
			// methods must change together.
			payload += C1Packet.ConvertNumberToString(TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE.ToString().Length);
			// As for every field here, the third argument is the length of the value's decimal
			// text, e.g. data bits 8 gives 1 and baud rate 57600 gives 5.
			payload += C1Packet.ConvertNumberToString(TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS.ToString().Length);
			// Decimal text keeps its scale, so 1.5M passes a length of 3 while a value clamped to
			// 2.000M passes 5.
			payload += C1Packet.ConvertNumberToString(TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE.ToString().Length);
		}
		
		public virtual void SetEPACommandPayload(string payload)
		{
			// One position counter is passed by ref through all seven reads, in the order
			// GetEPACommandPayload writes them. ID and RmrLabel are not in the payload and
			// keep their values.
			int numberOfCharProcessed = 0;
			// Convert.ToUInt32 rounds a fractional result and throws OverflowException outside the
			// UInt32 range; a number that fits is then clamped by the setter, e.g. 4800 becomes
			// 9600.
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = Convert.ToUInt32(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE_MaxParameterSize));
			// Convert.ToByte throws OverflowException for a number above 255; fields assigned
			// before the throw keep their new values and the rest keep their old ones.
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS_MaxParameterSize));
			// Assigned without conversion, so a stop-bits value that is not a multiple of 0.5 is
			// dropped by the setter and the old value remains, while reading still continues at
			// the next field.
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS_MaxParameterSize);
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY_MaxParameterSize));
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL_MaxParameterSize));
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO_MaxParameterSize));
			TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref numberOfCharProcessed, TIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE_MaxParameterSize));
		}
		
		/// <summary>
		/// With a step of 1, every whole number in 9600..115200 is valid.
		/// </summary>
		protected bool IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE(UInt32 timp014gpio_expserial_port_serial_port_baud_rate)
		{
			// Test Max/Min
			bool rIsValid = true;
			if(timp014gpio_expserial_port_serial_port_baud_rate < 9600 || timp014gpio_expserial_port_serial_port_baud_rate > 115200)
			{
				rIsValid = false;
			}
			// Test enums/resolution
			else if(((timp014gpio_expserial_port_serial_port_baud_rate - 9600) % 1) != 0 && timp014gpio_expserial_port_serial_port_baud_rate != 115200)
			{
				rIsValid = false;
			}
			return rIsValid;
		}
		/// <summary>
		/// Valid values are 8, 9 and 10.
		/// </summary>
		protected bool IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS(Byte timp014gpio_expserial_port_serial_port_data_bits)
		{
			// Test Max/Min
			bool rIsValid = true;
			if(timp014gpio_expserial_port_serial_port_data_bits < 8 || timp014gpio_expserial_port_serial_port_data_bits > 10)
			{
				rIsValid = false;
			}
			// Test enums/resolution
			else if(((timp014gpio_expserial_port_serial_port_data_bits - 8) % 1) != 0 && timp014gpio_expserial_port_serial_port_data_bits != 10)
			{
				rIsValid = false;
			}
			return rIsValid;
		}
		/// <summary>
		/// Works in thousandths to test the 0.5 step: 1.5 gives 1500, a multiple of 500, and
		/// passes, while 1.2 gives 1200 and fails. Convert.ToInt64 rounds to the nearest whole
		/// number with ties to even, so 0.5004 gives 500 and passes although the stored value stays
		/// 0.5004.
		/// </summary>
		protected bool IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS(Decimal timp014gpio_expserial_port_serial_port_stop_bits)
		{
			// Test Max/Min
			bool rIsValid = true;
			if(Convert.ToInt64(timp014gpio_expserial_port_serial_port_stop_bits*1000) < Convert.ToInt64(0.000M) || Convert.ToInt64(timp014gpio_expserial_port_serial_port_stop_bits*1000) > Convert.ToInt64(2000.000M))
			{
				rIsValid = false;
			}
			// Test enums/resolution
			else if(Convert.ToInt64(timp014gpio_expserial_port_serial_port_stop_bits*1000) % Convert.ToInt64(500.000M) != 0 && timp014gpio_expserial_port_serial_port_stop_bits != 2)
			{
				rIsValid = false;
			}
			return rIsValid;
		}
		/// <summary>
		/// Only 0 and 1 are valid; the same holds for flow control, echo and enable below.
		/// </summary>
		protected bool IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY(Byte timp014gpio_expserial_port_serial_port_parity)
		{
			// Test Max/Min
			bool rIsValid = true;
			if(timp014gpio_expserial_port_serial_port_parity < 0 || timp014gpio_expserial_port_serial_port_parity > 1)
			{
				rIsValid = false;
			}
			// Test enums/resolution
			else if((timp014gpio_expserial_port_serial_port_parity % 1) != 0 && timp014gpio_expserial_port_serial_port_parity != 1)
			{
				rIsValid = false;
			}
			return rIsValid;
		}
		protected bool IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL(Byte timp014gpio_expserial_port_serial_port_flow_control)
		{
			// Test Max/Min
			bool rIsValid = true;
			if(timp014gpio_expserial_port_serial_port_flow_control < 0 || timp014gpio_expserial_port_serial_port_flow_control > 1)
			{
				rIsValid = false;
			}
			// Test enums/resolution
			else if((timp014gpio_expserial_port_serial_port_flow_control % 1) != 0 && timp014gpio_expserial_port_serial_port_flow_control != 1)
			{
				rIsValid = false;
			}
			return rIsValid;
		}
		protected bool IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO(Byte timp014gpio_expserial_port_serial_port_echo)
		{
			// Test Max/Min
			bool rIsValid = true;
			if(timp014gpio_expserial_port_serial_port_echo < 0 || timp014gpio_expserial_port_serial_port_echo > 1)
			{
				rIsValid = false;
			}
			// Test enums/resolution
			else if((timp014gpio_expserial_port_serial_port_echo % 1) != 0 && timp014gpio_expserial_port_serial_port_echo != 1)
			{
				rIsValid = false;
			}
			return rIsValid;
		}
		protected bool IsValidTIMP014GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE(Byte timp014gpio_expserial_port_serial_port_enable)
		{
			// Test Max/Min
			bool rIsValid = true;
			if(timp014gpio_expserial_port_serial_port_enable < 0 || timp014gpio_expserial_port_serial_port_enable > 1)
			{
				rIsValid = false;
			}
			// Test enums/resolution
			else if((timp014gpio_expserial_port_serial_port_enable % 1) != 0 && timp014gpio_expserial_port_serial_port_enable != 1)
			{
				rIsValid = false;
			}
			return rIsValid;
		}
		/// <summary>
		/// Any value from 0 to 0xFFFFFF00 inclusive is valid.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			// Test Max/Min
			bool rIsValid = true;
			if(id < 0 || id > 0xFFFFFF00)
			{
				rIsValid = false;
			}
			// Test enums/resolution
			else if((id % 1) != 0 && id != 0xFFFFFF00)
			{
				rIsValid = false;
			}
			return rIsValid;
		}
		/// <summary>
		/// Valid labels are non-null with at most 255 characters; the empty string qualifies, which
		/// is the default.
		/// </summary>
		protected bool IsValidRmrLabel(String rmrlabel)
		{
			// Test Max/Min
			bool rIsValid = true;
			if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				rIsValid = false;
			}
			return rIsValid;
		}

		// There is no get accessor for the event, only the "+=" or "-=" are allowed. It is NOT legal to do: myObj.PropertyChanged();
		// Create this event to respect the System.ComponentModel.INotifyPropertyChanged interface (binding on property work with WPF)
		public virtual event PropertyChangedEventHandler PropertyChanged;
		
		// This is the method that will actually send the event
		protected virtual void OnPropertyChanged(string name)
		{
			// No event is raised while _SendNotification is false or nothing is subscribed;
			// callers pass the property name as a literal, so renaming a property needs that
			// literal changed as well.
			if (PropertyChanged != null && _SendNotification == true)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
