using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
#pragma warning disable 1591

	//------------------------------------------------------------------------------
	//-------------------------CTIMP013D20MicrophoneOUTPUT_CHANNEL----------------------
	/// <summary>
	/// A class for the TIMP013D20MicrophoneOUTPUT_CHANNEL OUTPUT CHANNEL
	/// </summary>
	//------------------------------------------------------------------------------
	public class CTIMP013D20MicrophoneOUTPUT_CHANNEL  : INotifyPropertyChanged
	{
		/// <summary>
		/// Constructor
		/// </summary>
		//------------------------------------------------------------------------------
		public CTIMP013D20MicrophoneOUTPUT_CHANNEL()
		{
			// Initialize any strings so that they do not point to NULL
			_TIMP013D20MicrophoneOUTPUT_CHANNEL.RmrLabel = string.Empty;
			// The label is set directly first so it is never null, even if its setter rejects a
			// value. SetDefaultValues then assigns every property through its setter.
			SetDefaultValues();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="timp013d20microphoneoutput_channel">The object to copy the values from</param>
		//------------------------------------------------------------------------------
		public CTIMP013D20MicrophoneOUTPUT_CHANNEL(CTIMP013D20MicrophoneOUTPUT_CHANNEL timp013d20microphoneoutput_channel) : this()
		{
			// This constructor chains to this(), so the defaults are in place first. Each value is
			// then copied through its setter, so a value the checks reject leaves the default.
			SetValues(timp013d20microphoneoutput_channel);
		}

		/// <summary>
		/// Destructor
		/// </summary>
		//------------------------------------------------------------------------------
		~CTIMP013D20MicrophoneOUTPUT_CHANNEL()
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
		/// The structure containing the data members of the OUTPUT_CHANNEL
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet=CharSet.Auto)]
		private struct STIMP013D20MicrophoneOUTPUT_CHANNEL
		{		
			/// <summary>
			/// The field order and Pack = 1 fix the sequential layout of this struct. Reordering
			/// the fields changes that layout.
			/// </summary>
			public byte TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER;
			public uint ID;
			public string RmrLabel;
		}		

		//------------------------------------------------------------------------------
		private STIMP013D20MicrophoneOUTPUT_CHANNEL _TIMP013D20MicrophoneOUTPUT_CHANNEL;	
		
		// The following section contains any of the parameters that need to be
		// sent in becauase they were part of the OUTPUT_CHANNEL but not defined by the editor
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		// If the value is set to false, this stops any events from being fired
		// when a parameter is set.
		private bool _SendNotification = true;

		//------------------------------------------------------------------------------
		//---------------------------TIMP013D20MicrophoneOUTPUT_CHANNEL---------------------
		public byte TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
		{
			get
			{
				return _TIMP013D20MicrophoneOUTPUT_CHANNEL.TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER;
			}
			set
			{
				byte TempValue = value;
				
				// If the value is above the maximum acceptable value, set it to the maximum
				if(TempValue > 0)
				{
					TempValue = 0;
				}
				
				// If the value is the below the minimum acceptable value, set it to the minimum
				if(TempValue < 0)
				{
					TempValue = 0;
				}
				// Check the range of the value before setting it
				if (IsValidTIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER(TempValue) == true)
				{
					_TIMP013D20MicrophoneOUTPUT_CHANNEL.TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = TempValue;
					OnPropertyChanged("TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER");
				}
				
			}
		}

		//------------------------------------------------------------------------------
		//---------------------------TIMP013D20MicrophoneOUTPUT_CHANNEL---------------------
		public uint ID
		{
			get
			{
				return _TIMP013D20MicrophoneOUTPUT_CHANNEL.ID;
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
					_TIMP013D20MicrophoneOUTPUT_CHANNEL.ID = TempValue;
					OnPropertyChanged("ID");
				}
				
			}
		}

		//------------------------------------------------------------------------------
		//---------------------------TIMP013D20MicrophoneOUTPUT_CHANNEL---------------------
		public string RmrLabel
		{
			get
			{
				return _TIMP013D20MicrophoneOUTPUT_CHANNEL.RmrLabel;
			}
			set
			{
				// A value the check rejects is dropped silently: the field keeps its old value and
				// no event fires.
				string TempValue = value;
				
				// Check the range of the value before setting it
				if (IsValidRmrLabel(TempValue) == true)
				{
					_TIMP013D20MicrophoneOUTPUT_CHANNEL.RmrLabel = TempValue;
					OnPropertyChanged("RmrLabel");
				}
				
			}
		}



		//------------------------------------------------------------------------------
		//---------------------CTIMP013D20MicrophoneOUTPUT_CHANNEL ParameterNumbers
		public static UInt32 TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_ParameterNumber
		{
			get
			{
				// This number must match the literal sub-block 3, parameter 1 pair in
				// GetEPAConfigString and GetEPAMacroString. Those methods use the literals, not
				// this property.
				return 1;
			}
		}
		public static UInt32 ID_ParameterNumber
		{
			get
			{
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
		//-------------- CTIMP013D20MicrophoneOUTPUT_CHANNEL ParameterSizes
		public static UInt32 TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_MaxParameterSize
		{
			get
			{
				// The same width of 6 is passed to both ConvertNumberToString and
				// ConvertStringToNumber, so payloads that are written and read use the same field
				// size.
				return 6;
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
		//-------------CTIMP013D20MicrophoneOUTPUT_CHANNEL Property IDs Section
		public static UInt32 TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_PropertyID
		{
			get
			{
				return 1869;
			}
		}
		public static UInt32 ID_PropertyID
		{
			get
			{
				// CTIMP013D20MicrophoneNOTIFICATION uses the same property ID 3413 for its ID.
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
		//-------------------------------- TIMP013D20MicrophoneOUTPUT_CHANNEL
		// Sets the default values for the class
		//------------------------------------------------------------------------------
		public virtual void SetDefaultValues()
		{
			// Defaults go through the setters, so each one also raises PropertyChanged when a
			// handler is subscribed.
			TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = 0;
			ID = 0;
			RmrLabel = "";
		}		

		//------------------------------------------------------------------------------
		// Allows the entire class to be set in one call
		//------------------------------------------------------------------------------
		public void SetValues(CTIMP013D20MicrophoneOUTPUT_CHANNEL timp013d20microphoneoutput_channel)
		{
			// Values are read through the other object's getters and written through this object's
			// setters. A value rejected here leaves the current one in place. A null argument
			// throws NullReferenceException.
			TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = timp013d20microphoneoutput_channel.TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER;
			ID = timp013d20microphoneoutput_channel.ID;
			RmrLabel = timp013d20microphoneoutput_channel.RmrLabel;
		}
		
		//------------------------------------------------------------------------------
		// Overrides the default comparison operation
		//------------------------------------------------------------------------------
		public override bool Equals(object other)
		{
			bool rValue = false;
			// Any other type, including null, falls back to Object.Equals, which compares
			// references and gives false here.
			if(other is CTIMP013D20MicrophoneOUTPUT_CHANNEL)
			{
				// This compares the stored fields directly. The label compares by value,
				// ordinally.
				if( (_TIMP013D20MicrophoneOUTPUT_CHANNEL.TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER == ((CTIMP013D20MicrophoneOUTPUT_CHANNEL)(other))._TIMP013D20MicrophoneOUTPUT_CHANNEL.TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER) &&
				    (_TIMP013D20MicrophoneOUTPUT_CHANNEL.ID == ((CTIMP013D20MicrophoneOUTPUT_CHANNEL)(other))._TIMP013D20MicrophoneOUTPUT_CHANNEL.ID) &&
				    (_TIMP013D20MicrophoneOUTPUT_CHANNEL.RmrLabel == ((CTIMP013D20MicrophoneOUTPUT_CHANNEL)(other))._TIMP013D20MicrophoneOUTPUT_CHANNEL.RmrLabel) )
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
				IsValidTIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER(_TIMP013D20MicrophoneOUTPUT_CHANNEL.TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER) &&
				IsValidID(_TIMP013D20MicrophoneOUTPUT_CHANNEL.ID) &&
				IsValidRmrLabel(_TIMP013D20MicrophoneOUTPUT_CHANNEL.RmrLabel));
			
			return rValue;
		}

		//------------------------------------------------------------------------------
		// Gets the EPA Config string that contains all of the parameters for the
		// MacroCommand called ConfigSubBlock
		//------------------------------------------------------------------------------
		public virtual void GetEPAConfigString(ref string configString)
		{
			// Sub-block 3 is the same number that GetEPAMacroString checks. For example, ID 12
			// gives the prefix "3,12,".
			string ConfigsString = string.Format("{0},{1},", (UInt16)(3), ID);
			// With ID 12 and channel number 0, the appended line is "3,12,3,1,0\r\n". configString
			// is appended to, not cleared.
			GetEPAConfigString(ConfigsString, ref configString);
		}
		
		//------------------------------------------------------------------------------
		// Gets the EPA Config string that contains all of the parameters for the
		// MacroCommand called ConfigSubBlock
		//------------------------------------------------------------------------------
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Append the TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER Parameter
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)(3),
				(UInt16)(1), TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER);
		}
		
		//------------------------------------------------------------------------------
		// Gets the EPA string that defines the SubPage Group
		//------------------------------------------------------------------------------
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// This overwrites configString instead of appending to it. ID 12 gives "3,12".
			configString = string.Format("{0},{1}", (UInt16)(3), ID);
		}
		
		//------------------------------------------------------------------------------
		// Gets the EPA Macro string that contains all of the parameters for the EPA Macro
		//------------------------------------------------------------------------------
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// The output is cleared first, so a sub-block other than 3, or a parameter number
			// other than 1, returns an empty string.
			macrostring = string.Empty;
			string preamble =  string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			
			if(subBlockNumber == 3)
			{
				switch(parameterNumber)
				{
					// The result is the prefix, a comma and the channel number in decimal. The
					// sub-block and parameter numbers are not included.
					case 1:
						// Only support 'Get'.  We do not 'Set' this string by Macro because there may be binary set on this string.
						macrostring = string.Format("{0},{1}", prefix, TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER);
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
			// 6 + 0 gives "6". RmrLabel_MaxParameterSize is not part of the sum.
			UInt32 payloadLengthSize = TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_MaxParameterSize +
				ID_MaxParameterSize ;
			payloadLength = string.Format("{0}", payloadLengthSize);
		}
		//------------------------------------------------------------------------------
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The last argument is the number of decimal digits in the value, for example 1 for 0
			// and 3 for 255. The result is appended to the payload, not replacing it.
			payload += C1Packet.ConvertNumberToString(TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER,
				TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_MaxParameterSize,
				TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER.ToString().Length);
		}
		
		//------------------------------------------------------------------------------
		// Parses the data the was streamed from a device.  This function stores the
		// date internaly to this class.
		//------------------------------------------------------------------------------
		public virtual void SetEPACommandPayload(string payload)
		{
			// Reading starts at the first character of the payload. Convert.ToByte throws
			// OverflowException when the parsed number does not fit in a byte. A value that fits
			// then goes through the setter's range check.
			int Index = 0;
			// Copy to the TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
			TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER =
				Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_MaxParameterSize));
		}
		
		//------------------------------------------------------------------------------
		// Checks the TIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER to see if it is within the correct range
		//------------------------------------------------------------------------------
		protected bool IsValidTIMP013D20MicrophoneOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER(byte timp013d20microphoneoutput_channel_output_channel_number)
		{
			bool rValue = true;
			if(timp013d20microphoneoutput_channel_output_channel_number < 0)
			{
				rValue = false;
			}
			else if(timp013d20microphoneoutput_channel_output_channel_number > 0)
			{
				rValue = false;
			}
			// If the number is not one of the increments or the max, it is an invalid number
			else if(timp013d20microphoneoutput_channel_output_channel_number % 1 != 0 && timp013d20microphoneoutput_channel_output_channel_number != 0)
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
