/*
 * Holds one output-pin record: a pin-state byte limited to 0–2, a numeric ID and a label. The
 * values sit behind validating properties that raise PropertyChanged, and the record can be turned
 * into comma-separated config, group and macro strings and a numeric payload. The values live in a
 * private sequential struct, and each setter clamps or checks its value and then writes the field
 * and notifies. The copy constructor runs the default constructor and then copies through
 * SetValues, so copied values pass the same checks. For the payload, the state is handed to
 * C1Packet helpers with a three-character field size.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
	/// <summary>
	/// Sequential layout with Pack = 1 keeps the fields in declared order with no padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
	struct STIMP018GPIO_Exp_OutputPIN
	{
		public byte TIMP018GPIO_Exp_OutputPIN_PIN_STATE;
		public UInt32 ID;
		public string RmrLabel;
	}

	public class CTIMP018GPIO_Exp_OutputPIN : INotifyPropertyChanged
	{
		/// <summary>
		/// Backing store for all three properties; Equals and IsValid read it directly.
		/// </summary>
		STIMP018GPIO_Exp_OutputPIN _TIMP018GPIO_Exp_OutputPIN;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Read by OnPropertyChanged; while false, values still change silently.
		/// </summary>
		bool _SendNotification = true;

		// default constructor
		public CTIMP018GPIO_Exp_OutputPIN()
		{
			// PIN_STATE is a byte and defaults to 0, so only the string needs seeding before the
			// virtual SetDefaultValues call.
			_TIMP018GPIO_Exp_OutputPIN.RmrLabel = string.Empty;
			SetDefaultValues();
		}

		// constructor to create a CTIMP018GPIO_Exp_OutputPIN object from another CTIMP018GPIO_Exp_OutputPIN object
		public CTIMP018GPIO_Exp_OutputPIN(CTIMP018GPIO_Exp_OutputPIN timp018gpio_exp_outputpin)
			: this()
		{
			// Copies through the setters, so each value is clamped and checked again.
			SetValues(timp018gpio_exp_outputpin);
		}

		// destructor
		~CTIMP018GPIO_Exp_OutputPIN()
		{
		}


		#region Properties

		// Value and Get/Set functions for the private members TIMP018GPIO_Exp_OutputPIN_PIN_STATE and PIN_STATE

		// constant(non-changeable) properties of TIMP018GPIO_Exp_OutputPIN_PIN_STATE
		public static UInt32 TIMP018GPIO_Exp_OutputPIN_PIN_STATE_ParameterNumber { get { return (UInt32)1; } }
		/// <summary>
		/// 3 is the field size used for the state when the payload is written and read, and also
		/// the payload length reported.
		/// </summary>
		public static UInt32 TIMP018GPIO_Exp_OutputPIN_PIN_STATE_MaxParameterSize { get { return (UInt32)3; } }
		public static UInt32 TIMP018GPIO_Exp_OutputPIN_PIN_STATE_PropertyID { get { return (UInt32)2108; } }

		public byte TIMP018GPIO_Exp_OutputPIN_PIN_STATE
		{
			get { return _TIMP018GPIO_Exp_OutputPIN.TIMP018GPIO_Exp_OutputPIN_PIN_STATE; }
			set
			{
				byte val = value;
				// Clamps so any value above 2 is stored as 2; setting 5 stores 2 and raises
				// PropertyChanged.
				if (val > (byte)2) { val = (byte)2; };
				if (val < (byte)0) { val = (byte)0; };
				if (IsValidTIMP018GPIO_Exp_OutputPIN_PIN_STATE(val))
				{
					_TIMP018GPIO_Exp_OutputPIN.TIMP018GPIO_Exp_OutputPIN_PIN_STATE = val;
					OnPropertyChanged("TIMP018GPIO_Exp_OutputPIN_PIN_STATE");
				}
			}
		}


		// Value and Get/Set functions for the private members ID and ID

		// constant(non-changeable) properties of ID
		public static UInt32 ID_ParameterNumber { get { return (UInt32)0; } }
		public static UInt32 ID_MaxParameterSize { get { return (UInt32)0; } }
		public static UInt32 ID_PropertyID { get { return (UInt32)3413; } }

		public UInt32 ID
		{
			get { return _TIMP018GPIO_Exp_OutputPIN.ID; }
			set
			{
				UInt32 val = value;
				// Clamps before validation; setting 4294967295 stores 4294967040.
				if (val > (UInt32)4294967040) { val = (UInt32)4294967040; }
				if (val < (UInt32)0) { val = (UInt32)0; }
				if (IsValidID(val))
				{
					_TIMP018GPIO_Exp_OutputPIN.ID = val;
					OnPropertyChanged("ID");
				}
			}
		}


		// Value and Get/Set functions for the private members RmrLabel and RmrLabel

		// constant(non-changeable) properties of RmrLabel
		public static UInt32 RmrLabel_ParameterNumber { get { return (UInt32)0; } }
		public static UInt32 RmrLabel_MaxParameterSize { get { return (UInt32)0; } }
		public static UInt32 RmrLabel_PropertyID { get { return (UInt32)65538; } }

		/// <summary>
		/// Accepts any non-null string of up to 255 characters; the label appears in none of the
		/// generated strings.
		/// </summary>
		public string RmrLabel
		{
			get { return _TIMP018GPIO_Exp_OutputPIN.RmrLabel; }
			set
			{
				string val = value;
				if (IsValidRmrLabel(val))
				{
					_TIMP018GPIO_Exp_OutputPIN.RmrLabel = val;
					OnPropertyChanged("RmrLabel");
				}
			}
		}


		#endregion

		#region Members

		/// <summary>
		/// Runs through the setters and is called by the constructor, including any derived
		/// override.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			TIMP018GPIO_Exp_OutputPIN_PIN_STATE = (byte)0;
			ID = (UInt32)0;
			RmrLabel = "";
		}

		/// <summary>
		/// The argument must be non-null, or the first property read throws NullReferenceException.
		/// </summary>
		public void SetValues(CTIMP018GPIO_Exp_OutputPIN timp018gpio_exp_outputpin)
		{
			TIMP018GPIO_Exp_OutputPIN_PIN_STATE = timp018gpio_exp_outputpin.TIMP018GPIO_Exp_OutputPIN_PIN_STATE;
			ID = timp018gpio_exp_outputpin.ID;
			RmrLabel = timp018gpio_exp_outputpin.RmrLabel;
		}

		// overrride Equals function
		public override bool Equals(Object other)
		{
			// Compares all three struct fields; the label compares by string value.
			return (other is CTIMP018GPIO_Exp_OutputPIN) &&
			_TIMP018GPIO_Exp_OutputPIN.TIMP018GPIO_Exp_OutputPIN_PIN_STATE == ((CTIMP018GPIO_Exp_OutputPIN)other)._TIMP018GPIO_Exp_OutputPIN.TIMP018GPIO_Exp_OutputPIN_PIN_STATE &&

			_TIMP018GPIO_Exp_OutputPIN.ID == ((CTIMP018GPIO_Exp_OutputPIN)other)._TIMP018GPIO_Exp_OutputPIN.ID &&

			_TIMP018GPIO_Exp_OutputPIN.RmrLabel == ((CTIMP018GPIO_Exp_OutputPIN)other)._TIMP018GPIO_Exp_OutputPIN.RmrLabel;
		}

		// overrride GetHashCode function
		public override int GetHashCode()
		{
			// Hashes only the ID, which agrees with Equals; records that differ only in state or
			// label collide.
			return ID.GetHashCode();
		}

		/// <summary>
		/// Applies the setters' rules to the stored values.
		/// </summary>
		public virtual bool IsValid()
		{
			return
			IsValidTIMP018GPIO_Exp_OutputPIN_PIN_STATE(_TIMP018GPIO_Exp_OutputPIN.TIMP018GPIO_Exp_OutputPIN_PIN_STATE) &&

			IsValidID(_TIMP018GPIO_Exp_OutputPIN.ID) &&

			IsValidRmrLabel(_TIMP018GPIO_Exp_OutputPIN.RmrLabel);
		}

		public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds the prefix "2,<ID>,"; ID 7 and state 1 give "2,7,2,1,1\r\n".
			string configBeginning = String.Format("{0},{1},", (UInt16)2, ID);
			// add strings to the beginning
			GetEPAConfigString(configBeginning, ref configString);
		}

		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Appends, so one string can gather several records; the state is written as a decimal
			// number.
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16)1, TIMP018GPIO_Exp_OutputPIN_PIN_STATE);
		}

		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Overwrites the whole string rather than appending.
			configString = String.Format("{0},{1}", (UInt16)2, ID);
		}

		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			string letterNumber = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			// Only sub-block 2, parameter 1 maps to the state; any other pair leaves macrostring
			// empty. Prefix "B" with state 2 gives "B,2".
			if (subBlockNumber == 2 && parameterNumber == 1)
			{
				macrostring = String.Format("{0},{1}", prefix, TIMP018GPIO_Exp_OutputPIN_PIN_STATE);
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// 3 + 0 = 3.
			UInt32 plength = TIMP018GPIO_Exp_OutputPIN_PIN_STATE_MaxParameterSize +
			ID_MaxParameterSize;
			payloadLength = String.Format("{0}", plength);
		}

		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Passes the state, the field size 3 and the state's decimal digit count; state 2 has
			// a digit count of 1.
			payload += C1Packet.ConvertNumberToString(TIMP018GPIO_Exp_OutputPIN_PIN_STATE, TIMP018GPIO_Exp_OutputPIN_PIN_STATE_MaxParameterSize, TIMP018GPIO_Exp_OutputPIN_PIN_STATE.ToString().Length);
		}

		// Set Values from Data Buffer
		public virtual void SetEPACommandPayload(string payload)
		{
			int position = 0;
			// Reads from position 0 with field size 3; Convert.ToByte throws if the result does
			// not fit a byte, and the setter clamps values from 3 to 255 down to 2.
			TIMP018GPIO_Exp_OutputPIN_PIN_STATE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP018GPIO_Exp_OutputPIN_PIN_STATE_MaxParameterSize));
		}

		#endregion

		#region Validity Checkers

		protected bool IsValidTIMP018GPIO_Exp_OutputPIN_PIN_STATE(byte timp018gpio_exp_outputpin_pin_state)
		{
			bool valid = true;
			// Returns false only for states above 2, which the setter's clamp keeps out.
			if (timp018gpio_exp_outputpin_pin_state < (byte)0 || timp018gpio_exp_outputpin_pin_state > (byte)2)
			{
				valid = false;
			}
			else if (timp018gpio_exp_outputpin_pin_state % 1 != 0 && timp018gpio_exp_outputpin_pin_state != 2)
			{
				valid = false;
			}
			return valid;
		}


		protected bool IsValidID(UInt32 id)
		{
			bool valid = true;
			// Returns false only above 4294967040, which the ID setter's clamp keeps out.
			if (id < (UInt32)0 || id > (UInt32)4294967040)
			{
				valid = false;
			}
			else if (id % 1 != 0 && id != 4294967040)
			{
				valid = false;
			}
			return valid;
		}


		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool valid = true;
			// Fails on null or on more than 255 characters; an empty string passes.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				valid = false;
			}
			return valid;
		}

		#endregion

		#region Property Changed

		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string name)
		{
			// Handlers run synchronously inside the setter that changed the value.
			if ((PropertyChanged != null) && (_SendNotification))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
	}
}
