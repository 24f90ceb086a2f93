using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
#pragma warning disable 1591

	//------------------------------------------------------------------------------
	//-------------------------CTIMP013D20MicrophoneNOTIFICATION----------------------
	/// <summary>
	/// A class for the TIMP013D20MicrophoneNOTIFICATION NOTIFICATION
	/// </summary>
	//------------------------------------------------------------------------------
	public class CTIMP013D20MicrophoneNOTIFICATION  : INotifyPropertyChanged
	{
		/// <summary>
		/// Constructor
		/// </summary>
		//------------------------------------------------------------------------------
		public CTIMP013D20MicrophoneNOTIFICATION()
		{
			// Initialize any strings so that they do not point to NULL
			_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_BATT_LOW = string.Empty;
			_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_SIGNAL_LOW = string.Empty;
			_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_TX_OFF = string.Empty;
			_TIMP013D20MicrophoneNOTIFICATION.RmrLabel = string.Empty;
			// The fields are set directly first so they are never null, even if a setter below
			// rejects its value. SetDefaultValues then assigns every property through its setter.
			SetDefaultValues();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="timp013d20microphonenotification">The object to copy the values from</param>
		//------------------------------------------------------------------------------
		public CTIMP013D20MicrophoneNOTIFICATION(CTIMP013D20MicrophoneNOTIFICATION timp013d20microphonenotification) : this()
		{
			// This constructor chains to this(), so the defaults are in place first. Each value is
			// then copied through its setter, so a value the checks reject leaves the default.
			SetValues(timp013d20microphonenotification);
		}

		/// <summary>
		/// Destructor
		/// </summary>
		//------------------------------------------------------------------------------
		~CTIMP013D20MicrophoneNOTIFICATION()
		{
		}

		/// <summary>
		/// An event notifier that a data member has changed
		/// </summary>
		//------------------------------------------------------------------------------
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// A protected function that fires the PropertyChanged event
		/// </summary>
		/// <param name="name">The name of the data member that is changing</param>
		//------------------------------------------------------------------------------
		protected virtual void OnPropertyChanged(string name)
		{
			// If the PropertyChanged event has been set to something
			// and the SendNotification flag is true
			if(PropertyChanged != null && _SendNotification == true)
			{
				// Go ahead and fire the event
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}		

		/// <summary>
		/// The structure containing the data members of the NOTIFICATION
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet=CharSet.Auto)]
		private struct STIMP013D20MicrophoneNOTIFICATION
		{		
			// The following parameter is used to define how the parameter is sent
			// If MaxParameterSize = 0, the notification defaults to the size of the
			// string it is sent.  Otherwise, it will send up to the MaxParameterSize
			// characters of the string
			public string NOTIFICATION_BATT_LOW;

			// The following parameter is used to define how the parameter is sent
			// If MaxParameterSize = 0, the notification defaults to the size of the
			// string it is sent.  Otherwise, it will send up to the MaxParameterSize
			// characters of the string
			public string NOTIFICATION_SIGNAL_LOW;

			// The following parameter is used to define how the parameter is sent
			// If MaxParameterSize = 0, the notification defaults to the size of the
			// string it is sent.  Otherwise, it will send up to the MaxParameterSize
			// characters of the string
			public string NOTIFICATION_TX_OFF;

			/// <summary>
			/// ID and RmrLabel have parameter number 0 and are not sent as numbered parameters. ID
			/// only forms the sub-block prefix of the config strings, and RmrLabel is not sent by
			/// any builder in this class.
			/// </summary>
			public uint ID;
			public string RmrLabel;
		}		

		//------------------------------------------------------------------------------
		private STIMP013D20MicrophoneNOTIFICATION _TIMP013D20MicrophoneNOTIFICATION;	
		
		// The following section contains any of the parameters that need to be
		// sent in becauase they were part of the NOTIFICATION but not defined by the editor
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		// If the value is set to false, this stops any events from being fired
		// when a parameter is set.
		private bool _SendNotification = true;

		//------------------------------------------------------------------------------
		//---------------------------TIMP013D20MicrophoneNOTIFICATION---------------------
		public string NOTIFICATION_BATT_LOW
		{
			get
			{
				return _TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_BATT_LOW;
			}
			set
			{
				// A value the check rejects is dropped silently: the field keeps its old value and
				// no event fires.
				string TempValue = value;
				
				// Check the range of the value before setting it
				if (IsValidNOTIFICATION_BATT_LOW(TempValue) == true)
				{
					_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_BATT_LOW = TempValue;
					OnPropertyChanged("NOTIFICATION_BATT_LOW");
				}
				
			}
		}

		//------------------------------------------------------------------------------
		//---------------------------TIMP013D20MicrophoneNOTIFICATION---------------------
		public string NOTIFICATION_SIGNAL_LOW
		{
			get
			{
				return _TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_SIGNAL_LOW;
			}
			set
			{
				string TempValue = value;
				
				// Check the range of the value before setting it
				if (IsValidNOTIFICATION_SIGNAL_LOW(TempValue) == true)
				{
					_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_SIGNAL_LOW = TempValue;
					OnPropertyChanged("NOTIFICATION_SIGNAL_LOW");
				}
				
			}
		}

		//------------------------------------------------------------------------------
		//---------------------------TIMP013D20MicrophoneNOTIFICATION---------------------
		public string NOTIFICATION_TX_OFF
		{
			get
			{
				return _TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_TX_OFF;
			}
			set
			{
				string TempValue = value;
				
				// Check the range of the value before setting it
				if (IsValidNOTIFICATION_TX_OFF(TempValue) == true)
				{
					_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_TX_OFF = TempValue;
					OnPropertyChanged("NOTIFICATION_TX_OFF");
				}
				
			}
		}

		//------------------------------------------------------------------------------
		//---------------------------TIMP013D20MicrophoneNOTIFICATION---------------------
		public uint ID
		{
			get
			{
				return _TIMP013D20MicrophoneNOTIFICATION.ID;
			}
			set
			{
				uint TempValue = value;
				
				// If the value is above the invalid ID value, set it to the invalid ID value
				if(TempValue > 4294967040u)
				{
					// Values above the limit are clamped rather than rejected, so any larger input
					// is stored as 4294967040.
					TempValue = 4294967040u;
				}
				
				
				// If the value is the below the minimum acceptable value, set it to the minimum
				if(TempValue < 0)
				{
					TempValue = 0;
				}
				// Check the range of the value before setting it
				if (IsValidID(TempValue) == true)
				{
					_TIMP013D20MicrophoneNOTIFICATION.ID = TempValue;
					OnPropertyChanged("ID");
				}
				
			}
		}

		//------------------------------------------------------------------------------
		//---------------------------TIMP013D20MicrophoneNOTIFICATION---------------------
		public string RmrLabel
		{
			get
			{
				return _TIMP013D20MicrophoneNOTIFICATION.RmrLabel;
			}
			set
			{
				string TempValue = value;
				
				// Check the range of the value before setting it
				if (IsValidRmrLabel(TempValue) == true)
				{
					_TIMP013D20MicrophoneNOTIFICATION.RmrLabel = TempValue;
					OnPropertyChanged("RmrLabel");
				}
				
			}
		}



		//------------------------------------------------------------------------------
		//---------------------CTIMP013D20MicrophoneNOTIFICATION ParameterNumbers
		public static UInt32 NOTIFICATION_BATT_LOW_ParameterNumber
		{
			get
			{
				// This number must match the literal parameter numbers in GetEPAConfigString and
				// GetEPAMacroString. Those methods use the literals, not these properties, so
				// changing one does not change the other.
				return 1;
			}
		}
		public static UInt32 NOTIFICATION_SIGNAL_LOW_ParameterNumber
		{
			get
			{
				return 2;
			}
		}
		public static UInt32 NOTIFICATION_TX_OFF_ParameterNumber
		{
			get
			{
				return 3;
			}
		}
		public static UInt32 ID_ParameterNumber
		{
			get
			{
				// A parameter number of 0 keeps ID out of the numbered parameter lines.
				return 0;
			}
		}
		public static UInt32 RmrLabel_ParameterNumber
		{
			get
			{
				return 0;
			}
		}


		//------------------------------------------------------------------------------
		//-------------- CTIMP013D20MicrophoneNOTIFICATION ParameterSizes
		public static UInt32 NOTIFICATION_BATT_LOW_MaxParameterSize
		{
			get
			{
				// A size of 0 means the string is sent at its own length rather than at a fixed
				// width.
				return 0;
			}
		}
		public static UInt32 NOTIFICATION_SIGNAL_LOW_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NOTIFICATION_TX_OFF_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 ID_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}


		//------------------------------------------------------------------------------
		//-------------CTIMP013D20MicrophoneNOTIFICATION Property IDs Section
		public static UInt32 NOTIFICATION_BATT_LOW_PropertyID
		{
			get
			{
				return 1886;
			}
		}
		public static UInt32 NOTIFICATION_SIGNAL_LOW_PropertyID
		{
			get
			{
				return 1887;
			}
		}
		public static UInt32 NOTIFICATION_TX_OFF_PropertyID
		{
			get
			{
				return 1888;
			}
		}
		public static UInt32 ID_PropertyID
		{
			get
			{
				// CTIMP013D20MicrophoneOUTPUT_CHANNEL uses the same property ID 3413 for its ID.
				return 3413;
			}
		}
		public static UInt32 RmrLabel_PropertyID
		{
			get
			{
				return 65538;
			}
		}


		//------------------------------------------------------------------------------
		//-------------------------------- TIMP013D20MicrophoneNOTIFICATION
		// Sets the default values for the class
		//------------------------------------------------------------------------------
		public virtual void SetDefaultValues()
		{
			// Defaults go through the setters, so each one also raises PropertyChanged when a
			// handler is subscribed.
			NOTIFICATION_BATT_LOW = "";
			NOTIFICATION_SIGNAL_LOW = "";
			NOTIFICATION_TX_OFF = "";
			ID = 0;
			RmrLabel = "";
		}		

		//------------------------------------------------------------------------------
		// Allows the entire class to be set in one call
		//------------------------------------------------------------------------------
		public void SetValues(CTIMP013D20MicrophoneNOTIFICATION timp013d20microphonenotification)
		{
			// Values are read through the other object's getters and written through this object's
			// setters. A value rejected here leaves the current one in place. A null argument
			// throws NullReferenceException.
			NOTIFICATION_BATT_LOW = timp013d20microphonenotification.NOTIFICATION_BATT_LOW;
			NOTIFICATION_SIGNAL_LOW = timp013d20microphonenotification.NOTIFICATION_SIGNAL_LOW;
			NOTIFICATION_TX_OFF = timp013d20microphonenotification.NOTIFICATION_TX_OFF;
			ID = timp013d20microphonenotification.ID;
			RmrLabel = timp013d20microphonenotification.RmrLabel;
		}
		
		//------------------------------------------------------------------------------
		// Overrides the default comparison operation
		//------------------------------------------------------------------------------
		public override bool Equals(object other)
		{
			bool rValue = false;
			// Any other type, including null, falls back to Object.Equals, which compares
			// references and gives false here.
			if(other is CTIMP013D20MicrophoneNOTIFICATION)
			{
				// This compares the stored fields directly. String fields compare by value,
				// ordinally.
				if( (_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_BATT_LOW == ((CTIMP013D20MicrophoneNOTIFICATION)(other))._TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_BATT_LOW) &&
				    (_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_SIGNAL_LOW == ((CTIMP013D20MicrophoneNOTIFICATION)(other))._TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_SIGNAL_LOW) &&
				    (_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_TX_OFF == ((CTIMP013D20MicrophoneNOTIFICATION)(other))._TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_TX_OFF) &&
				    (_TIMP013D20MicrophoneNOTIFICATION.ID == ((CTIMP013D20MicrophoneNOTIFICATION)(other))._TIMP013D20MicrophoneNOTIFICATION.ID) &&
				    (_TIMP013D20MicrophoneNOTIFICATION.RmrLabel == ((CTIMP013D20MicrophoneNOTIFICATION)(other))._TIMP013D20MicrophoneNOTIFICATION.RmrLabel) )
				{
					rValue = true;
				}
				else
				{
					rValue = false;
				}
			}
			else
			{
				// Get the default Equals
				rValue = base.Equals(other);
			}
			
			return rValue;
		}

		//------------------------------------------------------------------------------
		// Overrides the default hashing function
		//------------------------------------------------------------------------------
		public override int GetHashCode()
		{
			// Return the default
			return ID.GetHashCode();
		}


		//------------------------------------------------------------------------------
		// Checks whether all of the property values are set correctly
		//------------------------------------------------------------------------------
		public virtual bool IsValid()
		{
			bool rValue = true;
			rValue = (
				IsValidNOTIFICATION_BATT_LOW(_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_BATT_LOW) &&
				IsValidNOTIFICATION_SIGNAL_LOW(_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_SIGNAL_LOW) &&
				IsValidNOTIFICATION_TX_OFF(_TIMP013D20MicrophoneNOTIFICATION.NOTIFICATION_TX_OFF) &&
				IsValidID(_TIMP013D20MicrophoneNOTIFICATION.ID) &&
				IsValidRmrLabel(_TIMP013D20MicrophoneNOTIFICATION.RmrLabel));
			
			return rValue;
		}

		//------------------------------------------------------------------------------
		// Gets the EPA Config string that contains all of the parameters for the
		// MacroCommand called ConfigSubBlock
		//------------------------------------------------------------------------------
		public virtual void GetEPAConfigString(ref string configString)
		{
			// Sub-block 7 is the same number that GetEPAMacroString checks. For example, ID 12
			// gives the prefix "7,12,".
			string ConfigsString = string.Format("{0},{1},", (UInt16)(7), ID);
			// Each parameter becomes one CRLF-terminated line appended to configString, which is
			// not cleared first. With ID 12 and an empty NOTIFICATION_BATT_LOW, the first line is
			// "7,12,7,1,\r\n".
			GetEPAConfigString(ConfigsString, ref configString);
		}
		
		//------------------------------------------------------------------------------
		// Gets the EPA Config string that contains all of the parameters for the
		// MacroCommand called ConfigSubBlock
		//------------------------------------------------------------------------------
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Append the NOTIFICATION_BATT_LOW Parameter
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(7),
				(UInt16)(1), NOTIFICATION_BATT_LOW);

			// Append the NOTIFICATION_SIGNAL_LOW Parameter
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(7),
				(UInt16)(2), NOTIFICATION_SIGNAL_LOW);

			// Append the NOTIFICATION_TX_OFF Parameter
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(7),
				(UInt16)(3), NOTIFICATION_TX_OFF);
		}
		
		//------------------------------------------------------------------------------
		// Gets the EPA string that defines the SubPage Group
		//------------------------------------------------------------------------------
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// This overwrites configString instead of appending to it. ID 12 gives "7,12".
			configString = string.Format("{0},{1}", (UInt16)(7), ID);
		}
		
		//------------------------------------------------------------------------------
		// Gets the EPA Macro string that contains all of the parameters for the EPA Macro
		//------------------------------------------------------------------------------
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// The output is cleared first, so a sub-block other than 7, or an unknown parameter
			// number, returns an empty string.
			macrostring = string.Empty;
			string preamble =  string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			
			if(subBlockNumber == 7)
			{
				switch(parameterNumber)
				{
					// The result is the prefix, a comma and the current value. The sub-block and
					// parameter numbers are not included.
					case 1:
						// Only support 'Get'.  We do not 'Set' this string by Macro because there may be binary set on this string.
						macrostring = string.Format("{0},{1}", prefix, NOTIFICATION_BATT_LOW);
						break;
					case 2:
						// Only support 'Get'.  We do not 'Set' this string by Macro because there may be binary set on this string.
						macrostring = string.Format("{0},{1}", prefix, NOTIFICATION_SIGNAL_LOW);
						break;
					case 3:
						// Only support 'Get'.  We do not 'Set' this string by Macro because there may be binary set on this string.
						macrostring = string.Format("{0},{1}", prefix, NOTIFICATION_TX_OFF);
						break;
				}
			}
		}
		
		//------------------------------------------------------------------------------
		// Gets the EPA Configuration string that contains all of the values from ONLY the
		// configurable parameters
		//------------------------------------------------------------------------------
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Every size here is 0, so the result is "0". RmrLabel_MaxParameterSize is not part of
			// the sum.
			UInt32 payloadLengthSize = NOTIFICATION_BATT_LOW_MaxParameterSize +
				NOTIFICATION_SIGNAL_LOW_MaxParameterSize +
				NOTIFICATION_TX_OFF_MaxParameterSize +
				ID_MaxParameterSize ;
			payloadLength = string.Format("{0}", payloadLengthSize);
		}
		//------------------------------------------------------------------------------
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The three strings are appended back to back in parameter-number order, with no
			// separator or length. The payload is appended to, not replaced.
			payload += NOTIFICATION_BATT_LOW;
			payload += NOTIFICATION_SIGNAL_LOW;
			payload += NOTIFICATION_TX_OFF;
		}
		
		//------------------------------------------------------------------------------
		public virtual void SetEPACommandPayload(string payload)
		{
		}
		
		//------------------------------------------------------------------------------
		// Checks the NOTIFICATION_BATT_LOW to see if it is within the correct range
		//------------------------------------------------------------------------------
		protected bool IsValidNOTIFICATION_BATT_LOW(string notification_batt_low)
		{
			bool rValue = true;
			
			// Spoof the compiler so that it does not complain about the unsigned value >= 0
			int TempVariable1 = 0;
			int TempVariable2;
			
			// A null is rejected before Length is read.
			if(notification_batt_low == null)
			{
				return false;
			}
			
			// Both signed and unsigned variables must be compared with the same type or the compiler complains.
			// Therefore, we convert both sides of the equation to doubles because a double can represent
			// all certain values of a signed and unsigned integer
			TempVariable2 = notification_batt_low.Length;
			
			if( ((double)TempVariable2 < (double)TempVariable1) ||
				((double)TempVariable2 > (double)0) )
			{
				rValue = false;
			}
			
			return rValue;
		}
		
		//------------------------------------------------------------------------------
		// Checks the NOTIFICATION_SIGNAL_LOW to see if it is within the correct range
		//------------------------------------------------------------------------------
		protected bool IsValidNOTIFICATION_SIGNAL_LOW(string notification_signal_low)
		{
			bool rValue = true;
			
			// Spoof the compiler so that it does not complain about the unsigned value >= 0
			int TempVariable1 = 0;
			int TempVariable2;
			
			if(notification_signal_low == null)
			{
				return false;
			}
			
			// Both signed and unsigned variables must be compared with the same type or the compiler complains.
			// Therefore, we convert both sides of the equation to doubles because a double can represent
			// all certain values of a signed and unsigned integer
			TempVariable2 = notification_signal_low.Length;
			
			if( ((double)TempVariable2 < (double)TempVariable1) ||
				((double)TempVariable2 > (double)0) )
			{
				rValue = false;
			}
			
			return rValue;
		}
		
		//------------------------------------------------------------------------------
		// Checks the NOTIFICATION_TX_OFF to see if it is within the correct range
		//------------------------------------------------------------------------------
		protected bool IsValidNOTIFICATION_TX_OFF(string notification_tx_off)
		{
			bool rValue = true;
			
			// Spoof the compiler so that it does not complain about the unsigned value >= 0
			int TempVariable1 = 0;
			int TempVariable2;
			
			if(notification_tx_off == null)
			{
				return false;
			}
			
			// Both signed and unsigned variables must be compared with the same type or the compiler complains.
			// Therefore, we convert both sides of the equation to doubles because a double can represent
			// all certain values of a signed and unsigned integer
			TempVariable2 = notification_tx_off.Length;
			
			if( ((double)TempVariable2 < (double)TempVariable1) ||
				((double)TempVariable2 > (double)0) )
			{
				rValue = false;
			}
			
			return rValue;
		}
		
		//------------------------------------------------------------------------------
		// Checks the ID to see if it is within the correct range
		//------------------------------------------------------------------------------
		protected bool IsValidID(uint id)
		{
			bool rValue = true;
			if(id < 0)
			{
				rValue = false;
			}
			else if(id > 4294967040u)
			{
				rValue = false;
			}
			// If the number is not one of the increments or the max, it is an invalid number
			else if(id % 1 != 0 && id != 4294967040u)
			{
				rValue = false;
			}
			return rValue;
		}
		
		//------------------------------------------------------------------------------
		// Checks the RmrLabel to see if it is within the correct range
		//------------------------------------------------------------------------------
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool rValue = true;
			
			// Spoof the compiler so that it does not complain about the unsigned value >= 0
			int TempVariable1 = 0;
			int TempVariable2;
			
			// A null label is rejected, so the setter never stores null.
			if(rmrlabel == null)
			{
				return false;
			}
			
			// Both signed and unsigned variables must be compared with the same type or the compiler complains.
			// Therefore, we convert both sides of the equation to doubles because a double can represent
			// all certain values of a signed and unsigned integer
			TempVariable2 = rmrlabel.Length;
			
			// Labels of 0 to 255 characters pass. A 256-character label is rejected, and the
			// setter keeps the old one.
			if( ((double)TempVariable2 < (double)TempVariable1) ||
				((double)TempVariable2 > (double)255) )
			{
				rValue = false;
			}
			
			return rValue;
		}
		

		//------------------------------------------------------------------------------
		//------------------------------------------------------------------------------
		
	}
#pragma warning restore 1591
}
