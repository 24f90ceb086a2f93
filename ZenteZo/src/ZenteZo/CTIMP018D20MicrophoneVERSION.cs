using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.ComponentModel;
namespace ZenteZo
{
	/// <summary>
	///Class CTIMP018D20MicrophoneVERSION
	///</summary>
	public class CTIMP018D20MicrophoneVERSION : INotifyPropertyChanged
	{
			
		//Structure holding all variables
		private STIMP018D20MicrophoneVERSION _TIMP018D20MicrophoneVERSION;

		//List of unknown elements
		protected List<XElement> _UnknownNodes = new List<XElement>();
		//  A list of unknown attributes of element
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		//  indicate if the notificaion is need when Set method of each data member invoked.
		bool _SendNotification = true;

		/// <summary>
		/// Constructor
		/// </summary>
		public CTIMP018D20MicrophoneVERSION()
		{
				//initialize the string values....
					_TIMP018D20MicrophoneVERSION.TIMP018D20MicrophoneVERSION_VERSION_APP_TX=String.Empty;
			// The struct field starts with null strings and a zero ID. Both strings are set to
			// empty here before SetDefaultValues.
			_TIMP018D20MicrophoneVERSION.RmrLabel = String.Empty;
			// SetDefaultValues is virtual, so a derived override runs before that class's
			// constructor body. No handler is attached yet, so no events fire.
			SetDefaultValues();
		}
		/// <summary>
		/// Copy Constructor
		/// </summary>
   		public CTIMP018D20MicrophoneVERSION(CTIMP018D20MicrophoneVERSION timp018d20microphoneversion):this()
		{
			 // this() has already applied the defaults, and SetValues overwrites them. A null
			 // argument throws NullReferenceException.
			 SetValues(timp018d20microphoneversion);
		}
		/// <summary>
		/// Destructor
		/// </summary>
		~CTIMP018D20MicrophoneVERSION()
		{
		}

		/// <summary>
		///Possibles values defined in eTIMP018D20MicrophoneVERSION_VERSION_APP_TX
		/// </summary>

		public string TIMP018D20MicrophoneVERSION_VERSION_APP_TX
		{
			get
			{
				return _TIMP018D20MicrophoneVERSION.TIMP018D20MicrophoneVERSION_VERSION_APP_TX;
			}
			set
			{
				string newValue = value;
				// A null string or one longer than 128 characters is dropped silently: the old
				// value stays, with no event and no exception. A valid value raises
				// PropertyChanged even when unchanged.
				if (IsValidTIMP018D20MicrophoneVERSION_VERSION_APP_TX(newValue))
				{
					_TIMP018D20MicrophoneVERSION.TIMP018D20MicrophoneVERSION_VERSION_APP_TX = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneVERSION_VERSION_APP_TX");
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
				return _TIMP018D20MicrophoneVERSION.ID;
			}
			set
			{
				UInt32 newValue = value;
				// Values above 4294967040 are capped, e.g. UInt32.MaxValue is stored as
				// 4294967040.
				if(newValue > 4294967040)
				{
					newValue = 4294967040;
				}
				if(newValue < 0)
				{
					newValue = 0;
				}
				// After the cap every value passes IsValidID, so ID is always stored and notified.
				if (IsValidID(newValue))
				{
					_TIMP018D20MicrophoneVERSION.ID = newValue;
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
				return _TIMP018D20MicrophoneVERSION.RmrLabel;
			}
			set
			{
				string newValue = value;
				if (IsValidRmrLabel(newValue))
				{
					_TIMP018D20MicrophoneVERSION.RmrLabel = newValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneVERSION_VERSION_APP_TX
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneVERSION_VERSION_APP_TX_ParameterNumber 
		{
 			get 
			{ 
				return 1; 
			}
		}

		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneVERSION_VERSION_APP_TX
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneVERSION_VERSION_APP_TX_MaxParameterSize 
		{
 			get 
			{ 
				// 128 is both the setter's limit and the field width read by SetEPACommandPayload.
				// With ID adding 0, GetEPAPayloadLength reports "128".
				return 128; 
			}
		}

		/// <summary>
		///Interface defining data of member  TIMP018D20MicrophoneVERSION_VERSION_APP_TX
		/// </summary>
		public static UInt32 TIMP018D20MicrophoneVERSION_VERSION_APP_TX_PropertyID
		{
 			get 
			{ 
				return 2002; 
			}
		}
		/// <summary>
		///Interface defining data of member  ID
		/// </summary>
		public static UInt32 ID_ParameterNumber 
		{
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
 			// ID travels in the command header, not in the payload, so its size is 0.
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
			// Defaults go through the setters and must pass their checks, or the previous value
			// stays.
			TIMP018D20MicrophoneVERSION_VERSION_APP_TX = "";
			ID = 0;
			RmrLabel = "";


		}

		/// <summary>
		/// A Set values method
		/// </summary>
		public void SetValues(CTIMP018D20MicrophoneVERSION timp018d20microphoneversion)
		{
			// The source's values already passed the same checks, so all are copied, each raising
			// PropertyChanged.
			TIMP018D20MicrophoneVERSION_VERSION_APP_TX = timp018d20microphoneversion.TIMP018D20MicrophoneVERSION_VERSION_APP_TX;
			ID = timp018d20microphoneversion.ID;
			RmrLabel = timp018d20microphoneversion.RmrLabel;
		}
		/// <summary>
		///method comparing this instance  with other instance
		/// </summary>
		public override bool Equals(object other)
		{
			return other is CTIMP018D20MicrophoneVERSION &&
							(_TIMP018D20MicrophoneVERSION.TIMP018D20MicrophoneVERSION_VERSION_APP_TX == ((CTIMP018D20MicrophoneVERSION)other)._TIMP018D20MicrophoneVERSION.TIMP018D20MicrophoneVERSION_VERSION_APP_TX) &&
							(_TIMP018D20MicrophoneVERSION.ID == ((CTIMP018D20MicrophoneVERSION)other)._TIMP018D20MicrophoneVERSION.ID) &&
							(_TIMP018D20MicrophoneVERSION.RmrLabel == ((CTIMP018D20MicrophoneVERSION)other)._TIMP018D20MicrophoneVERSION.RmrLabel);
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
			
			return ( IsValidTIMP018D20MicrophoneVERSION_VERSION_APP_TX(_TIMP018D20MicrophoneVERSION.TIMP018D20MicrophoneVERSION_VERSION_APP_TX) )	&&
				( IsValidID(_TIMP018D20MicrophoneVERSION.ID) )	&&
				( IsValidRmrLabel(_TIMP018D20MicrophoneVERSION.RmrLabel) );
		}

		/// <summary>
		///Convert value of all parameters into string for the EPA configure  command
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			/* The command header for the Configure STRUC has  selector (property ID) 
	 		 * of 5  and unit index of the instance ID=TIMP018D20MicrophoneVERSION. 
	 		 * All other parameters are passed in the payload of the command.
	 		*/
			string configBeginning;
			// For example, ID 3 gives "5,3,". The trailing comma separates the header from what
			// the overload appends.
			configBeginning = System.String.Format("{0},{1},", 
												    (ushort)5, ID);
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
	 		 * of 5  and unit index of the instance ID=TIMP018D20MicrophoneVERSION.
	 		*/
				configString = System.String.Format("{0},{1}", 
												    (ushort)5, ID);
		}
		/// <summary>
		///Convert one parameter into string for the EPA configure Macro command
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			/* The command header for the Configure STRUC has  selector (property ID) 
	 		 * of 5  and unit index of the instance ID=TIMP018D20MicrophoneVERSION. 
	 		 * All other parameters are passed in the payload of the command.
	 		 */
			macrostring = String.Empty;
			string header;
			header = String.Format("{0},{1},{2},", prefix,subBlockNumber, parameterNumber);
			
	
			switch(subBlockNumber)
			{
				//====================================
				//  The parameters for block type: VERSION, are listed below:
				//====================================
				case (uint)5:
					switch(parameterNumber)
					{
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
			UInt32 configurationBlockSize = TIMP018D20MicrophoneVERSION_VERSION_APP_TX_MaxParameterSize
+ ID_MaxParameterSize;
			//payload length
			payloadLength = String.Format("{0}",configurationBlockSize);
		}
		/// <summary>
		///Convert value of parameters into string of payload of the command
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
				// Appends the string padded with '\0' to 128. String concatenation treats
				// a null payload as empty.
				payload += TIMP018D20MicrophoneVERSION_VERSION_APP_TX.PadRight((int)TIMP018D20MicrophoneVERSION_VERSION_APP_TX_MaxParameterSize, '\0');
		}

		/// <summary>
		///Convert payload string to date members of variables
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int index=0;
								// Reads one fixed 128-character field from offset 0. Shorter input
								// throws ArgumentOutOfRangeException, and null throws
								// NullReferenceException. '\0' is trimmed from both ends; spaces
								// are kept.
								TIMP018D20MicrophoneVERSION_VERSION_APP_TX = payload.Substring(index, (int)TIMP018D20MicrophoneVERSION_VERSION_APP_TX_MaxParameterSize).Trim(new char[] { '\0' });
			//index.. 			
			index += (int)TIMP018D20MicrophoneVERSION_VERSION_APP_TX_MaxParameterSize;


		}
		

		/// <summary>
		///Interface data member  TIMP018D20MicrophoneVERSION_VERSION_APP_TX
		/// </summary>
		protected bool IsValidTIMP018D20MicrophoneVERSION_VERSION_APP_TX(String timp018d20microphoneversion_version_app_tx)
		{
			bool bValid = true;
			// Null is rejected, empty is accepted, and 128 characters is the longest accepted.
			if ((timp018d20microphoneversion_version_app_tx == null) || (timp018d20microphoneversion_version_app_tx.Length < 0) || (timp018d20microphoneversion_version_app_tx.Length > 128))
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
				// Handlers run synchronously after the value is stored. An exception from a
				// handler leaves the new value in place and reaches the setter's caller.
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		/// <summary>
		///Define the Structure of all variables.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=1, CharSet=CharSet.Auto)]
		private struct STIMP018D20MicrophoneVERSION
		{
	    				public string TIMP018D20MicrophoneVERSION_VERSION_APP_TX;
	    				public UInt32 ID;
	    				public string RmrLabel;
		}

	}
}
