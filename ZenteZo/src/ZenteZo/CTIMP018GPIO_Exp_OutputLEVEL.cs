/*
 * Holds one labelled output-level record: a text label, a numeric ID and a second label. The
 * values sit behind validating properties that raise PropertyChanged, and the record can be turned
 * into comma-separated config, group and macro strings and a fixed-width payload. The values live
 * in a private sequential struct, and each setter writes its struct field and notifies only if the
 * value passes its check. The copy constructor runs the default constructor first and then copies
 * through SetValues, so every copied value passes the same setter checks. GetEPACommandPayload and
 * SetEPACommandPayload share one 129-character layout for the label.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
	/// <summary>
	/// Sequential layout with Pack = 1 keeps the fields in declared order with no padding between
	/// them.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
	struct STIMP018GPIO_Exp_OutputLEVEL
	{
		public string TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL;
		public UInt32 ID;
		public string RmrLabel;
	}

	public class CTIMP018GPIO_Exp_OutputLEVEL : INotifyPropertyChanged
	{
		/// <summary>
		/// Backing store for all three properties; Equals and IsValid read it directly instead of
		/// going through the getters.
		/// </summary>
		STIMP018GPIO_Exp_OutputLEVEL _TIMP018GPIO_Exp_OutputLEVEL;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Read by OnPropertyChanged; while false, setters still store values but raise no event.
		/// </summary>
		bool _SendNotification = true;

		// default constructor
		public CTIMP018GPIO_Exp_OutputLEVEL()
		{
			// Seeding the strings before the virtual SetDefaultValues call keeps them non-null
			// even if a derived override leaves them untouched.
			_TIMP018GPIO_Exp_OutputLEVEL.TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL = string.Empty;
			_TIMP018GPIO_Exp_OutputLEVEL.RmrLabel = string.Empty;
			SetDefaultValues();
		}

		// constructor to create a CTIMP018GPIO_Exp_OutputLEVEL object from another CTIMP018GPIO_Exp_OutputLEVEL object
		public CTIMP018GPIO_Exp_OutputLEVEL(CTIMP018GPIO_Exp_OutputLEVEL timp018gpio_exp_outputlevel)
			: this()
		{
			// Copies through the property setters, so each value is checked again on this
			// instance.
			SetValues(timp018gpio_exp_outputlevel);
		}

		// destructor
		~CTIMP018GPIO_Exp_OutputLEVEL()
		{
		}


		#region Properties

		// Value and Get/Set functions for the private members TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL and LEVEL_LABEL

		// constant(non-changeable) properties of TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL
		public static UInt32 TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL_ParameterNumber { get { return (UInt32)1; } }
		/// <summary>
		/// 129 is both the longest label the validator accepts and the fixed width of the label in
		/// the command payload.
		/// </summary>
		public static UInt32 TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL_MaxParameterSize { get { return (UInt32)129; } }
		public static UInt32 TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL_PropertyID { get { return (UInt32)2107; } }

		public string TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL
		{
			get { return _TIMP018GPIO_Exp_OutputLEVEL.TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL; }
			// A rejected value (null or longer than 129 characters) is dropped silently: the old
			// label stays and no event fires.
			set
			{
				string val = value;
				if (IsValidTIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL(val))
				{
					_TIMP018GPIO_Exp_OutputLEVEL.TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL = val;
					OnPropertyChanged("TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL");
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
			get { return _TIMP018GPIO_Exp_OutputLEVEL.ID; }
			set
			{
				UInt32 val = value;
				// Clamps before validation, so an oversized ID is stored rather than rejected;
				// setting 4294967295 stores 4294967040.
				if (val > (UInt32)4294967040) { val = (UInt32)4294967040; }
				if (val < (UInt32)0) { val = (UInt32)0; }
				if (IsValidID(val))
				{
					_TIMP018GPIO_Exp_OutputLEVEL.ID = val;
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
		/// Accepts any non-null string of up to 255 characters; RmrLabel takes no part in the
		/// config, macro or payload strings built below.
		/// </summary>
		public string RmrLabel
		{
			get { return _TIMP018GPIO_Exp_OutputLEVEL.RmrLabel; }
			set
			{
				string val = value;
				if (IsValidRmrLabel(val))
				{
					_TIMP018GPIO_Exp_OutputLEVEL.RmrLabel = val;
					OnPropertyChanged("RmrLabel");
				}
			}
		}


		#endregion

		#region Members

		/// <summary>
		/// Goes through the setters, so each default is validated and announced; the constructor
		/// calls a derived override if one exists.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL = "";
			ID = (UInt32)0;
			RmrLabel = "";
		}

		/// <summary>
		/// The argument must be non-null, or the first property read throws NullReferenceException.
		/// </summary>
		public void SetValues(CTIMP018GPIO_Exp_OutputLEVEL timp018gpio_exp_outputlevel)
		{
			TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL = timp018gpio_exp_outputlevel.TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL;
			ID = timp018gpio_exp_outputlevel.ID;
			RmrLabel = timp018gpio_exp_outputlevel.RmrLabel;
		}

		// overrride Equals function
		public override bool Equals(Object other)
		{
			// Compares all three struct fields; the two strings compare by value with the string
			// == operator.
			return (other is CTIMP018GPIO_Exp_OutputLEVEL) &&
			_TIMP018GPIO_Exp_OutputLEVEL.TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL == ((CTIMP018GPIO_Exp_OutputLEVEL)other)._TIMP018GPIO_Exp_OutputLEVEL.TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL &&

			_TIMP018GPIO_Exp_OutputLEVEL.ID == ((CTIMP018GPIO_Exp_OutputLEVEL)other)._TIMP018GPIO_Exp_OutputLEVEL.ID &&

			_TIMP018GPIO_Exp_OutputLEVEL.RmrLabel == ((CTIMP018GPIO_Exp_OutputLEVEL)other)._TIMP018GPIO_Exp_OutputLEVEL.RmrLabel;
		}

		// overrride GetHashCode function
		public override int GetHashCode()
		{
			// Hashes only the ID, which agrees with Equals because equal objects share an ID;
			// records that differ only in their labels collide.
			return ID.GetHashCode();
		}

		/// <summary>
		/// Rechecks the stored values with the same rules the setters use.
		/// </summary>
		public virtual bool IsValid()
		{
			return
			IsValidTIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL(_TIMP018GPIO_Exp_OutputLEVEL.TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL) &&

			IsValidID(_TIMP018GPIO_Exp_OutputLEVEL.ID) &&

			IsValidRmrLabel(_TIMP018GPIO_Exp_OutputLEVEL.RmrLabel);
		}

		public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds the prefix "1,<ID>,"; with ID 7 the final line is "1,7,1,1,<label>\r\n".
			string configBeginning = String.Format("{0},{1},", (UInt16)1, ID);
			// add strings to the beginning
			GetEPAConfigString(configBeginning, ref configString);
		}

		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Appends rather than replaces, so one string can collect several records; the label
			// is written unquoted, so a comma inside it becomes an extra field.
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)1, TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL);
		}

		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Replaces the whole string, unlike GetEPAConfigString, which appends.
			configString = String.Format("{0},{1}", (UInt16)1, ID);
		}

		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			string letterNumber = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			// Only sub-block 1, parameter 1 maps to the label; any other pair leaves macrostring
			// empty. With prefix "A" the result is "A,<label>".
			if (subBlockNumber == 1 && parameterNumber == 1)
			{
				macrostring = String.Format("{0},{1}", prefix, TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL);
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// 129 + 0 = 129, the same width GetEPACommandPayload writes.
			UInt32 plength = TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL_MaxParameterSize +
			ID_MaxParameterSize;
			payloadLength = String.Format("{0}", plength);
		}

		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Appends the label padded with '\0' to the 129 characters that
			// SetEPACommandPayload reads.
			payload += TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL.PadRight((int)TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL_MaxParameterSize, '\0');
		}

		// Set Values from Data Buffer
		public virtual void SetEPACommandPayload(string payload)
		{
			int position = 0;
			// Reads exactly 129 characters from the start and strips '\0' at both ends; a payload
			// shorter than 129 throws ArgumentOutOfRangeException.
			TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL = payload.Substring(position, (int)TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL_MaxParameterSize).Trim('\0');
			position += (int)TIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL_MaxParameterSize;
		}

		#endregion

		#region Validity Checkers

		protected bool IsValidTIMP018GPIO_Exp_OutputLEVEL_LEVEL_LABEL(string timp018gpio_exp_outputlevel_level_label)
		{
			bool valid = true;
			// Fails on null or on more than 129 characters; an empty string passes.
			if (timp018gpio_exp_outputlevel_level_label == null || timp018gpio_exp_outputlevel_level_label.Length < 0
			|| timp018gpio_exp_outputlevel_level_label.Length > 129)
			{
				valid = false;
			}
			return valid;
		}


		protected bool IsValidID(UInt32 id)
		{
			bool valid = true;
			// Returns false only for IDs above 4294967040, which the ID setter's clamp keeps out.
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
			// Same check as the label, but with a 255-character limit.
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
