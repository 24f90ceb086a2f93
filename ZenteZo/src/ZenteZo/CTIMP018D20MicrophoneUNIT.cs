using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.ComponentModel;
namespace ZenteZo
{
	/// <summary>
	///Class CTIMP018D20MicrophoneUNIT
	///</summary>
	public class CTIMP018D20MicrophoneUNIT : INotifyPropertyChanged
	{
			
		//Structure holding all variables
		private STIMP018D20MicrophoneUNIT _TIMP018D20MicrophoneUNIT;

		//List of unknown elements
		protected List<XElement> _UnknownNodes = new List<XElement>();
		//  A list of unknown attributes of element
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		//  indicate if the notificaion is need when Set method of each data member invoked.
		bool _SendNotification = true;

		/// <summary>
		/// Constructor
		/// </summary>
		public CTIMP018D20MicrophoneUNIT()
		{
				//initialize the string values....
					_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_MODEL=String.Empty;
					// The struct field starts with null strings and a zero ID. The strings,
					// including the model above, are set to empty here before any getter or setter
					// runs.
					_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_SN=String.Empty;
					_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER=String.Empty;
			_TIMP018D20MicrophoneUNIT.RmrLabel = String.Empty;
			// SetDefaultValues is virtual, so an override in a derived class runs here before that
			// class's own constructor body. No handler can be attached yet, so these setters raise
			// no events.
			SetDefaultValues();
		}
		/// <summary>
		/// Copy Constructor
		/// </summary>
   		public CTIMP018D20MicrophoneUNIT(CTIMP018D20MicrophoneUNIT timp018d20microphoneunit):this()
		{
			 // this() has already applied the defaults. SetValues then overwrites every field
			 // through the setters. A null argument throws NullReferenceException there.
			 SetValues(timp018d20microphoneunit);
		}
		/// <summary>
		/// Destructor
		/// </summary>
		~CTIMP018D20MicrophoneUNIT()
		{
		}

		/// <summary>
		///Possibles values defined in eTIMP018D20MicrophoneUNIT_UNIT_MODEL
		/// </summary>

		public string TIMP018D20MicrophoneUNIT_UNIT_MODEL
		{
			get
			{
				return _TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_MODEL;
			}
			set
			{
				string newValue = value;
				// A null model or one longer than 32 characters is dropped silently: the old value
				// stays, no event is raised and nothing is thrown. A valid value raises
				// PropertyChanged even when it equals the current one.
				if (IsValidTIMP018D20MicrophoneUNIT_UNIT_MODEL(newValue))
				{
					_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_MODEL = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneUNIT_UNIT_MODEL");
				}
			}
		}

		/// <summary>
		///Possibles values defined in eTIMP018D20MicrophoneUNIT_UNIT_SN
		/// </summary>

		public string TIMP018D20MicrophoneUNIT_UNIT_SN
		{
			get
			{
				return _TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_SN;
			}
			set
			{
				string newValue = value;
				if (IsValidTIMP018D20MicrophoneUNIT_UNIT_SN(newValue))
				{
					_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_SN = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneUNIT_UNIT_SN");
				}
			}
		}

		/// <summary>
		///Possibles values defined in eTIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER
		/// </summary>

		public string TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER
		{
			get
			{
				return _TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER;
			}
			set
			{
				string newValue = value;
				if (IsValidTIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER(newValue))
				{
					_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER");
				}
			}
		}

		/// <summary>
		///Possibles values defined in eID
		/// </summary>

		public UInt32 ID
		{
			get
			{
				return _TIMP018D20MicrophoneUNIT.ID;
			}
			set
			{
				UInt32 newValue = value;
				// Values above 4294967040 are capped rather than rejected, e.g. UInt32.MaxValue is
				// stored as 4294967040.
				if(newValue > 4294967040)
				{
					newValue = 4294967040;
				}
				if(newValue < 0)
				{
					newValue = 0;
				}
				// After the cap every value passes IsValidID, so assigning ID always stores it and
				// raises PropertyChanged.
				if (IsValidID(newValue))
				{
					_TIMP018D20MicrophoneUNIT.ID = newValue;
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		///Possibles values defined in eRmrLabel
		/// </summary>

		public string RmrLabel
		{
			get
			{
				return _TIMP018D20MicrophoneUNIT.RmrLabel;
			}
			set
			{
				string newValue = value;
				// The label may be empty and up to 255 characters. A null or longer label is
				// ignored without an error.
				if (IsValidRmrLabel(newValue))
				{
					_TIMP018D20MicrophoneUNIT.RmrLabel = newValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneUNIT_UNIT_MODEL
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneUNIT_UNIT_MODEL_ParameterNumber 
		{
 			get 
			{ 
				// Parameter numbers 1 to 3 give the order of the fields in the payload and match
				// the cases in GetEPAMacroString.
				return 1; 
			}
		}

		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneUNIT_UNIT_MODEL
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize 
		{
 			get 
			{ 
				// 32 is both the setter's length limit and the fixed field width read by
				// SetEPACommandPayload. The same holds for SN and PCB number, so change both
				// places together.
				return 32; 
			}
		}

		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneUNIT_UNIT_MODEL
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneUNIT_UNIT_MODEL_PropertyID
		{
 			get 
			{ 
				return 2003; 
			}
		}
		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneUNIT_UNIT_SN
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneUNIT_UNIT_SN_ParameterNumber 
		{
 			get 
			{ 
				return 2; 
			}
		}

		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneUNIT_UNIT_SN
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneUNIT_UNIT_SN_MaxParameterSize 
		{
 			get 
			{ 
				return 32; 
			}
		}

		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneUNIT_UNIT_SN
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneUNIT_UNIT_SN_PropertyID
		{
 			get 
			{ 
				return 2004; 
			}
		}
		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER_ParameterNumber 
		{
 			get 
			{ 
				return 3; 
			}
		}

		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize 
		{
 			get 
			{ 
				return 32; 
			}
		}

		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER_PropertyID
		{
 			get 
			{ 
				return 2005; 
			}
		}
		/// <summary>
		///Interface defining data of member  ID
		/// </summary>
		public static UInt32 ID_ParameterNumber 
		{
 			// ID travels in the command header, not in the payload, so its size 0 adds nothing to
 			// the payload length.
 			get 
			{ 
				return 0; 
			}
		}

		/// <summary>
		///Interface defining data of member  ID
		/// </summary>
		public static UInt32 ID_MaxParameterSize 
		{
 			get 
			{ 
				return 0; 
			}
		}

		/// <summary>
		///Interface defining data of member  ID
		/// </summary>
		public static UInt32 ID_PropertyID
		{
 			get 
			{ 
				return 3413; 
			}
		}
		/// <summary>
		///Interface defining data of member  RmrLabel
		/// </summary>
		public static UInt32 RmrLabel_ParameterNumber 
		{
 			get 
			{ 
				return 0; 
			}
		}

		/// <summary>
		///Interface defining data of member  RmrLabel
		/// </summary>
		public static UInt32 RmrLabel_MaxParameterSize 
		{
 			get 
			{ 
				// RmrLabel is not part of the payload, and size 0 keeps it out of the payload
				// length.
				return 0; 
			}
		}

		/// <summary>
		///Interface defining data of member  RmrLabel
		/// </summary>
		public static UInt32 RmrLabel_PropertyID
		{
 			get 
			{ 
				return 65538; 
			}
		}
		/// <summary>
		/// A Set of default values method
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// Each default goes through its setter, so it must pass validation. A default that
			// failed would leave the previous value in place.
			TIMP018D20MicrophoneUNIT_UNIT_MODEL = "";
			TIMP018D20MicrophoneUNIT_UNIT_SN = "";
			TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER = "";
			ID = 0;
			RmrLabel = "";


		}

		/// <summary>
		/// A Set values method
		/// </summary>
		public void SetValues(CTIMP018D20MicrophoneUNIT timp018d20microphoneunit)
		{
			// The source's values already passed the same checks, so every field is copied, and
			// each copy raises PropertyChanged.
			TIMP018D20MicrophoneUNIT_UNIT_MODEL = timp018d20microphoneunit.TIMP018D20MicrophoneUNIT_UNIT_MODEL;
			TIMP018D20MicrophoneUNIT_UNIT_SN = timp018d20microphoneunit.TIMP018D20MicrophoneUNIT_UNIT_SN;
			TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER = timp018d20microphoneunit.TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER;
			ID = timp018d20microphoneunit.ID;
			RmrLabel = timp018d20microphoneunit.RmrLabel;
		}
		/// <summary>
		///method comparing this instance  with other instance
		/// </summary>
		public override bool Equals(object other)
		{
			// Strings are compared ordinally and case-sensitively.
			return other is CTIMP018D20MicrophoneUNIT &&
							(_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_MODEL == ((CTIMP018D20MicrophoneUNIT)other)._TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_MODEL) &&
							(_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_SN == ((CTIMP018D20MicrophoneUNIT)other)._TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_SN) &&
							(_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER == ((CTIMP018D20MicrophoneUNIT)other)._TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER) &&
							(_TIMP018D20MicrophoneUNIT.ID == ((CTIMP018D20MicrophoneUNIT)other)._TIMP018D20MicrophoneUNIT.ID) &&
							(_TIMP018D20MicrophoneUNIT.RmrLabel == ((CTIMP018D20MicrophoneUNIT)other)._TIMP018D20MicrophoneUNIT.RmrLabel);
		}
	   public override Int32 GetHashCode()
	   {
			return ID.GetHashCode();
	   }
		/// <summary>
		///Checks the validity of whole instance
		/// </summary>
		public virtual bool IsValid()
		{
			
			return ( IsValidTIMP018D20MicrophoneUNIT_UNIT_MODEL(_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_MODEL) )	&&
				( IsValidTIMP018D20MicrophoneUNIT_UNIT_SN(_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_SN) )	&&
				( IsValidTIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER(_TIMP018D20MicrophoneUNIT.TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER) )	&&
				( IsValidID(_TIMP018D20MicrophoneUNIT.ID) )	&&
				( IsValidRmrLabel(_TIMP018D20MicrophoneUNIT.RmrLabel) );
		}

		/// <summary>
		///Convert value of all parameters into string for the EPA configure  command
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			/* The command header for the Configure STRUC has  selector (property ID) 
	 		 * of 6  and unit index of the instance ID=TIMP018D20MicrophoneUNIT. 
	 		 * All other parameters are passed in the payload of the command.
	 		*/
			string configBeginning;
			// For example, ID 12 gives "6,12,". The trailing comma separates the header from what
			// the overload appends.
			configBeginning = System.String.Format("{0},{1},", 
												    (ushort)6, ID);
			GetEPAConfigString(configBeginning, ref configString);
		
		}
		/// <summary>
		///GetEPAConfigString for building configure command string
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			
		}

		/// <summary>
		///Convert value of PropertyID infomation into string for the EPA configure  command when in group mode
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			/* The command header for the Configure STRUC has  selector (property ID) 
	 		 * of 6  and unit index of the instance ID=TIMP018D20MicrophoneUNIT.
	 		*/
				configString = System.String.Format("{0},{1}", 
												    (ushort)6, ID);
		}
		/// <summary>
		///Convert one parameter into string for the EPA configure Macro command
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			/* The command header for the Configure STRUC has  selector (property ID) 
	 		 * of 6  and unit index of the instance ID=TIMP018D20MicrophoneUNIT. 
	 		 * All other parameters are passed in the payload of the command.
	 		 */
			macrostring = String.Empty;
			string header;
			header = String.Format("{0},{1},{2},", prefix,subBlockNumber, parameterNumber);
			
	
			switch(subBlockNumber)
			{
				//====================================
				//  The parameters for block type: UNIT, are listed below:
				//====================================
				case (uint)6:
					// Cases follow the _ParameterNumber values 1, 2 and 3.
					switch(parameterNumber)
					{
						case 1:	//GetEPAMacroString_UNIT_MODEL
						{
							break;
						}

						case 2:	//GetEPAMacroString_UNIT_SN
						{
							break;
						}

						case 3:	//GetEPAMacroString_UNIT_PCB_NUMBER
						{
							break;
						}
						
	
					}
				    break;
					


			}
		}
		/// <summary>
		///Get Epa PayloadLength for calculating payload of Configure Command
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			
			//the size of the payload to be transferred 
			UInt32 configurationBlockSize = TIMP018D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize
+ TIMP018D20MicrophoneUNIT_UNIT_SN_MaxParameterSize
+ TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize
+ ID_MaxParameterSize;
			//payload length
			payloadLength = String.Format("{0}",configurationBlockSize);
		}
		/// <summary>
		///Convert value of parameters into string of payload of the command
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
				// Appends to whatever payload already holds, in parameter-number order, each padded
				// with '\0' to its width, with no separator between fields. String concatenation treats a null payload
				// as empty.
				payload += TIMP018D20MicrophoneUNIT_UNIT_MODEL.PadRight((int)TIMP018D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize, '\0');
				payload += TIMP018D20MicrophoneUNIT_UNIT_SN.PadRight((int)TIMP018D20MicrophoneUNIT_UNIT_SN_MaxParameterSize, '\0');
				payload += TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
		}

		/// <summary>
		///Convert payload string to date members of variables
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int index=0;
								// Reads three fixed 32-character fields at offsets 0, 32 and 64,
								// which is 96 characters, the figure GetEPAPayloadLength reports.
								// Shorter input makes Substring throw ArgumentOutOfRangeException,
								// and null throws NullReferenceException. '\0' is trimmed from
								// both ends but spaces are kept: "MIC" followed by 29 '\0' becomes
								// "MIC".
								TIMP018D20MicrophoneUNIT_UNIT_MODEL = payload.Substring(index, (int)TIMP018D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize).Trim(new char[] { '\0' });
			//index.. 			
			index += (int)TIMP018D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize;


								TIMP018D20MicrophoneUNIT_UNIT_SN = payload.Substring(index, (int)TIMP018D20MicrophoneUNIT_UNIT_SN_MaxParameterSize).Trim(new char[] { '\0' });
			//index.. 			
			index += (int)TIMP018D20MicrophoneUNIT_UNIT_SN_MaxParameterSize;


								TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER = payload.Substring(index, (int)TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize).Trim(new char[] { '\0' });
			//index.. 			
			index += (int)TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize;


		}
		

		/// <summary>
		///Interface data member  TIMP018D20MicrophoneUNIT_UNIT_MODEL
		/// </summary>
		protected bool IsValidTIMP018D20MicrophoneUNIT_UNIT_MODEL(String timp018d20microphoneunit_unit_model)
		{
			bool bValid = true;
			// Null is rejected, empty is accepted, and 32 characters is the longest accepted.
			if ((timp018d20microphoneunit_unit_model == null) || (timp018d20microphoneunit_unit_model.Length < 0) || (timp018d20microphoneunit_unit_model.Length > 32))
			{
				bValid = false;
			}

			return bValid;
		}

		/// <summary>
		///Interface data member  TIMP018D20MicrophoneUNIT_UNIT_SN
		/// </summary>
		protected bool IsValidTIMP018D20MicrophoneUNIT_UNIT_SN(String timp018d20microphoneunit_unit_sn)
		{
			bool bValid = true;
			if ((timp018d20microphoneunit_unit_sn == null) || (timp018d20microphoneunit_unit_sn.Length < 0) || (timp018d20microphoneunit_unit_sn.Length > 32))
			{
				bValid = false;
			}

			return bValid;
		}

		/// <summary>
		///Interface data member  TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER
		/// </summary>
		protected bool IsValidTIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER(String timp018d20microphoneunit_unit_pcb_number)
		{
			bool bValid = true;
			if ((timp018d20microphoneunit_unit_pcb_number == null) || (timp018d20microphoneunit_unit_pcb_number.Length < 0) || (timp018d20microphoneunit_unit_pcb_number.Length > 32))
			{
				bValid = false;
			}

			return bValid;
		}

		/// <summary>
		///Interface data member  ID
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			bool bValid = true;
			if((( id < 0) || ((id > 4294967040) && (id != 4294967040))))
			{
				bValid = false;
			}
			else if (( id % 1 != 0) && !(id == 4294967040))
			{
				bValid = false;
			}
			// Only values above 4294967040 fail, and the ID setter caps values before calling
			// this.
			return bValid;
		}

		/// <summary>
		///Interface data member  RmrLabel
		/// </summary>
		protected bool IsValidRmrLabel(String rmrlabel)
		{
			bool bValid = true;
			if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
			{
				bValid = false;
			}

			return bValid;
		}

		/// <summary>
		/// Event raised whenever a property is changed
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Helper that calls any registered listeners when the value of a property changes.
		/// </summary>
		/// <param name="name">the name of the property whose value has changed</param>
		protected virtual void OnPropertyChanged(string name)
		{
			if (this.PropertyChanged != null && _SendNotification)
			{
				// Handlers run synchronously after the new value is stored. A handler that throws
				// leaves the new value in place, and the exception reaches the setter's caller.
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		/// <summary>
		///Define the Structure of all variables.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=1, CharSet=CharSet.Auto)]
		private struct STIMP018D20MicrophoneUNIT
		{
	    				/// <summary>
	    				/// As a struct embedded in the class, these fields start null or zero,
	    				/// which is why the constructor assigns the strings first.
	    				/// </summary>
	    				public string TIMP018D20MicrophoneUNIT_UNIT_MODEL;
	    				public string TIMP018D20MicrophoneUNIT_UNIT_SN;
	    				public string TIMP018D20MicrophoneUNIT_UNIT_PCB_NUMBER;
	    				public UInt32 ID;
	    				public string RmrLabel;
		}

	}
}
