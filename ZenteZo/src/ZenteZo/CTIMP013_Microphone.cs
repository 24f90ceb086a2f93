using System;
using System.Globalization;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
	/// <summary>
	/// Holds the sub-block 3 parameters NC_ENABLE and NC_DEPTH, plus the ID placed at the start of
	/// each protocol line. Writes through the properties are clamped and validated first.
	/// </summary>
	public class CTIMP013MicrophoneNC : INotifyPropertyChanged
	{
		#region SubBlock 3 - NC

		#region Local Definitions
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct STIMP013MicrophoneNC
		{
			public byte       NC_ENABLE;
			public byte       NC_DEPTH;
			public UInt32     ID;
			public String     RmrLabel;
		}
#endregion

		#region Local Variables
		private STIMP013MicrophoneNC _TIMP013MicrophoneNC;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		private bool _SendNotification = true;
		#endregion
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the CTIMP013MicrophoneNC.
		/// Sets default values for all properties in this instance.
		/// </summary>
		/// 
		public CTIMP013MicrophoneNC()
		{
			// Gives the stored label a non-null start before SetDefaultValues runs every property
			// through its setter.
			_TIMP013MicrophoneNC.RmrLabel  = string.Empty;
			SetDefaultValues();
		}

		/// <summary>
		/// Initializes a new instance of the class CTIMP013MicrophoneNC,
		/// and sets all properties in this instance to a given set of values.
		/// </summary>
		/// <param name="timp013microphonenc">The CTIMP013MicrophoneNC used to
		/// pre-set the property values.
		/// See SetValues for more information about setting value.</param>
		///
		public CTIMP013MicrophoneNC(CTIMP013MicrophoneNC timp013microphonenc) : this()
		{     
			// this() has already applied the defaults. The copy then goes through the setters, so
			// every value is clamped and validated again. A null source throws
			// NullReferenceException.
			SetValues(timp013microphonenc);
		}
	
		/// <summary>
		/// Finalizes the instance of the class CTIMP013MicrophoneNC.
		/// </summary>
		/// 
		~CTIMP013MicrophoneNC()
		{
		}
		#endregion

		#region Public Events
		public virtual event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the value of the NC_ENABLE property in this CTIMP013MicrophoneNC.
		/// NoCookies Enable Options
		///    0    Off
		///    1    Fixed
		///    2    Dynamic
		/// The value is clamped to the valid range; invalid values are ignored.
		/// </summary>
		public Byte NC_ENABLE
		{
			get { return _TIMP013MicrophoneNC.NC_ENABLE; }
			set
			{
				// Values above 2 are stored as 2 rather than rejected. PropertyChanged fires on
				// every accepted assignment, even when the value is unchanged.
				Byte newValue = value;
				if (newValue > 2) newValue = 2;
				if (newValue < 0) newValue = 0;
                if (IsValidNC_ENABLE(newValue))
				{
					_TIMP013MicrophoneNC.NC_ENABLE = newValue;
					OnPropertyChanged("NC_ENABLE");
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the value of the NC_DEPTH property in this CTIMP013MicrophoneNC.
		/// Depth of data used for noCookies 10's matrix calculation
		/// 
		/// Min Value: 6
		/// Max Value: 25
		/// The value is clamped to the valid range; invalid values are ignored.
		/// </summary>
		public Byte NC_DEPTH
		{
			get { return _TIMP013MicrophoneNC.NC_DEPTH; }
			set
			{
				// Out-of-range depths are pulled to a bound: 3 becomes 6 and 40 becomes 25.
				Byte newValue = value;
				if (newValue > 25) newValue = 25;
				if (newValue < 6) newValue = 6;
                if (IsValidNC_DEPTH(newValue))
				{
					_TIMP013MicrophoneNC.NC_DEPTH = newValue;
					OnPropertyChanged("NC_DEPTH");
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the value of the ID property in this CTIMP013MicrophoneNC.
		/// The value is clamped to the valid range; invalid values are ignored.
		/// </summary>
		public UInt32 ID
		{
			get { return _TIMP013MicrophoneNC.ID; }
			set
			{
				// IDs above 4294967040 are stored as 4294967040.
				UInt32 newValue = value;
				if (newValue > 4294967040) newValue = 4294967040;
				if (newValue < 0) newValue = 0;
                if (IsValidID(newValue))
				{
					_TIMP013MicrophoneNC.ID = newValue;
					OnPropertyChanged("ID");
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the value of the RmrLabel property in this CTIMP013MicrophoneNC.
		/// Invalid values are ignored.
		/// </summary>
		public String RmrLabel
		{
			get { return _TIMP013MicrophoneNC.RmrLabel; }
			set
			{
				// A null label, or one longer than 255 characters, is dropped. The old label stays
				// and no event is raised.
				String newValue = value;
                if (IsValidRmrLabel(newValue))
				{
					_TIMP013MicrophoneNC.RmrLabel = newValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		#endregion

		#region Parameter Identification
		/// <summary>
		/// Gets the Parameter number of the NC_ENABLE property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 NC_ENABLE_ParameterNumber
		{ 
			// Parameter numbers 1 and 2 are the ones written into config lines and matched in
			// GetEPAMacroString. MaxParameterSize is the field width in the command payload.
			get { return 1; }
 		}
	
		/// <summary>
		/// Gets the MaxParameterSize of the NC_ENABLE property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 NC_ENABLE_MaxParameterSize
		{
			get { return 3; }
 		}
	

		/// <summary>
		/// Gets the Global Property ID of the NC_ENABLE property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 NC_ENABLE_PropertyID
		{
			get { return 12; }
		}
	
		/// <summary>
		/// Gets the Parameter number of the NC_DEPTH property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 NC_DEPTH_ParameterNumber
		{ 
			get { return 2; }
 		}
	
		/// <summary>
		/// Gets the MaxParameterSize of the NC_DEPTH property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 NC_DEPTH_MaxParameterSize
		{
			get { return 6; }
 		}
	

		/// <summary>
		/// Gets the Global Property ID of the NC_DEPTH property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 NC_DEPTH_PropertyID
		{
			get { return 13; }
		}
	
		/// <summary>
		/// Gets the Parameter number of the ID property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 ID_ParameterNumber
		{ 
			// ID and RmrLabel have parameter number 0 and size 0. Neither has its own config line
			// or payload field; only the ID goes into the line prefix.
			get { return 0; }
 		}
	
		/// <summary>
		/// Gets the MaxParameterSize of the ID property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 ID_MaxParameterSize
		{
			get { return 0; }
 		}
	

		/// <summary>
		/// Gets the Global Property ID of the ID property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 ID_PropertyID
		{
			get { return 3413; }
		}
	
		/// <summary>
		/// Gets the Parameter number of the RmrLabel property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 RmrLabel_ParameterNumber
		{ 
			get { return 0; }
 		}
	
		/// <summary>
		/// Gets the MaxParameterSize of the RmrLabel property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get { return 0; }
 		}
	

		/// <summary>
		/// Gets the Global Property ID of the RmrLabel property in this CTIMP013MicrophoneNC.
		/// </summary>
		public static UInt32 RmrLabel_PropertyID
		{
			get { return 65538; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Sets default values to all parameters in this instance.
		/// </summary>
		/// 
		public virtual void SetDefaultValues()
		{
			NC_ENABLE = 0;
			NC_DEPTH = 6;
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// This method sets all parameters in this CTIMP013MicrophoneNC to the
		/// same values as the given CTIMP013MicrophoneNC.
		/// </summary>
		/// <param name="timp013microphonenc">The CTIMP013MicrophoneNC used to set the new values.
		/// </param>
		///
		public void SetValues(CTIMP013MicrophoneNC timp013microphonenc)
		{
			// Each assignment goes through its setter and raises PropertyChanged once per
			// property. A null argument throws NullReferenceException on this first line.
			NC_ENABLE = timp013microphonenc.NC_ENABLE;
			NC_DEPTH = timp013microphonenc.NC_DEPTH;
			ID = timp013microphonenc.ID;
			RmrLabel = timp013microphonenc.RmrLabel;
		}
		public override bool Equals(object other)
		{
			// Compares the stored fields directly; the label is compared with ordinal string
			// equality.
			return other is CTIMP013MicrophoneNC && _TIMP013MicrophoneNC.NC_ENABLE == ((CTIMP013MicrophoneNC)other)._TIMP013MicrophoneNC.NC_ENABLE
			 && _TIMP013MicrophoneNC.NC_DEPTH == ((CTIMP013MicrophoneNC)other)._TIMP013MicrophoneNC.NC_DEPTH
			 && _TIMP013MicrophoneNC.ID == ((CTIMP013MicrophoneNC)other)._TIMP013MicrophoneNC.ID
			 && _TIMP013MicrophoneNC.RmrLabel == ((CTIMP013MicrophoneNC)other)._TIMP013MicrophoneNC.RmrLabel;
		}

		public override int GetHashCode()
		{     
			return ID.GetHashCode();
		}
	    /// <summary>
        /// This method determines if an CTIMP013MicrophoneNC is valid. For specific restrictions,
        /// please the documentation of the IsValidXXX method for the individual parameters
        /// of the CTIMP013MicrophoneNC.
        /// </summary>
        /// <returns>Returns true if every parameter has a valid value.</returns>
        /// 
        public virtual Boolean IsValid()
        {
			return (IsValidNC_ENABLE(_TIMP013MicrophoneNC.NC_ENABLE) 
			 	&& IsValidNC_DEPTH(_TIMP013MicrophoneNC.NC_DEPTH) 
			 	&& IsValidID(_TIMP013MicrophoneNC.ID) 
			 	&& IsValidRmrLabel(_TIMP013MicrophoneNC.RmrLabel) 
			);
        }

		public virtual void GetEPAConfigString(ref String configString)
		{
		  	// This method is called to get the EPA protocol string that represents the NC
		    // in the CTIMP013MicrophoneNC.
		    //
		    // There are a total of  2 EPA protocol strings representing the NC.
		    // These strings are delimited by a newline ('\r\n') character. 

			
			String SubNameSpace = string.Format("{0},{1},", 3, ID);
			GetEPAConfigString(SubNameSpace,ref configString);
		}

		public virtual void GetEPAConfigString(String configBeginning, ref String configString)
		{
		  	// This method is called to provide the start of the EPA protocol string with the 
		    // constant elements together with NC information
		    //
		    // Configbeginning is used to identify the module id and instance id.
		    //
		    // There are a total of  2 EPA protocol strings representing the NC.
		    // These strings are delimited by a newline ('\r\n') character. 

			String EPAString = "";
			// With ID 5, NC_ENABLE 1 and NC_DEPTH 6, the one-argument overload yields
			// "3,5,3,1,1\r\n3,5,3,2,6\r\n". Lines are appended, so configString keeps its earlier
			// content. A null configString is treated as empty by string concatenation.
			EPAString = configBeginning + String.Format("{0},{1},{2}\r\n", 3, 1, NC_ENABLE);
			configString += EPAString;
			EPAString = configBeginning + String.Format("{0},{1},{2}\r\n", 3, 2, NC_DEPTH);
			configString += EPAString;
		
		}

		public virtual void GetEPAGroupConfigString(ref String configString)
		{
		  	// This method is called to get the EPA protocol group string that represents the NC
		    // in the CTIMP013MicrophoneNC.
			String EPAString = "";
			EPAString = String.Format("{0},{1}", 3, ID);
			// This overwrites configString rather than appending to it; with ID 5 the result is
			// "3,5".
			configString = EPAString;
		}

		public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
		{
			// This method is called to get the EPA macro string that represents a single
		    // parameter of the NC in the CTIMP013MicrophoneNC.
			macrostring = String.Empty;
			String EPAString = "";
			EPAString = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			switch (subBlockNumber)
			{
				case 3:
                        switch (parameterNumber)
				        {
					        case 1:
						        // Only sub-block 3 with parameter 1 or 2 produces output, in the
						        // form "<prefix>,<value>". Any other combination leaves
						        // macrostring empty.
						        macrostring = String.Format("{0},{1}", prefix, NC_ENABLE);
						        break;
					        case 2:
						        macrostring = String.Format("{0},{1}", prefix, NC_DEPTH);
						        break;
				        }
						break;
			}
		}

		public virtual void GetEPAPayloadLength(ref String payloadLength)
		{
			// This method is called to get the total length of all the command payloads.
			UInt32 maxLength = NC_ENABLE_MaxParameterSize
				+ NC_DEPTH_MaxParameterSize
				+ ID_MaxParameterSize
				;
			payloadLength = String.Format("{0}", maxLength);
		}

		public virtual void GetEPACommandPayload(ref String payload)
		{
			// Get the command payload. 
			payload += C1Packet.ConvertNumberToString((decimal)NC_ENABLE,NC_ENABLE_MaxParameterSize,NC_ENABLE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)NC_DEPTH,NC_DEPTH_MaxParameterSize,NC_DEPTH.ToString().Length);
		}
		
		public virtual void SetEPACommandPayload(String payload)
		{
			// Set the new values for all parameters based on the received payload.
			int index = 0;
			// This uses the same order and widths as GetEPACommandPayload: 3 characters for
			// NC_ENABLE, then 6 for NC_DEPTH, through one index starting at 0. A decoded value
			// outside 0..255 makes Convert.ToByte throw. An in-range value is then clamped, so 9
			// is stored as 2.
			NC_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref index,NC_ENABLE_MaxParameterSize));
			// A decoded depth of 3 is stored as 6 rather than rejected.
			NC_DEPTH = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref index,NC_DEPTH_MaxParameterSize));
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Checks if the given nc_enable is a valid value for the NC
        /// in the CTIMP013MicrophoneNC. Returns true if it is valid, false otherwise.
		/// </summary>
		/// <param name="nc_enable">The UInt32 value that represents the nc_enable in this CTIMP013MicrophoneNC.
		/// </param>
		///
		protected Boolean IsValidNC_ENABLE(Byte nc_enable)
		{
			Boolean retval = true;
			if (nc_enable < 0 || nc_enable > 2)
			{
				retval = false;
			}
			else
				if ((nc_enable - 0) % 1 != 0 && nc_enable != 2)
			{
				retval = false;
			}
			return (retval);
		}

		/// <summary>
		/// Checks if the given nc_depth is a valid value for the NC
        /// in the CTIMP013MicrophoneNC. Returns true if it is valid, false otherwise.
		/// </summary>
		/// <param name="nc_depth">The UInt32 value that represents the nc_depth in this CTIMP013MicrophoneNC.
		/// </param>
		///
		protected Boolean IsValidNC_DEPTH(Byte nc_depth)
		{
			Boolean retval = true;
			if (nc_depth < 6 || nc_depth > 25)
			{
				retval = false;
			}
			else
				if ((nc_depth - 6) % 1 != 0 && nc_depth != 25)
			{
				retval = false;
			}
			return (retval);
		}

		/// <summary>
		/// Checks if the given id is a valid value for the ID
        /// in the CTIMP013MicrophoneNC. Returns true if it is valid, false otherwise.
		/// </summary>
		/// <param name="id">The UInt32 value that represents the id in this CTIMP013MicrophoneNC.
		/// </param>
		///
		protected Boolean IsValidID(UInt32 id)
		{
			Boolean retval = true;
			if (id < 0 || id > 4294967040)
			{
				retval = false;
			}
			else
				if ((id - 0) % 1 != 0 && id != 4294967040)
			{
				retval = false;
			}
			return (retval);
		}

		/// <summary>
		/// Checks if the given rmrlabel is a valid value for the RmrLabel
        /// in the CTIMP013MicrophoneNC. Returns true if it is valid, false otherwise.
		/// </summary>
		/// <param name="rmrlabel">The String value that represents the rmrlabel in this CTIMP013MicrophoneNC.
		/// </param>
		///
		protected Boolean IsValidRmrLabel(String rmrlabel)
		{
			Boolean retval = true;
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				retval = false;
			}
			return (retval);
		}
		#endregion

		#region Other
        /// <summary>
        /// Checks if the PropertyChanged event has been subscribed to and, if so, calls the event handler.
        /// </summary>
        /// <param name="name">Name of the property that has changed.</param>
        ///
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

		#endregion

		#endregion
	}

	/// <summary>
	/// Holds the sub-block 12 parameters SIG_GEN_TYPE, SIG_GEN_FCY, SIG_GEN_ENABLE and
	/// SIG_GEN_GAIN, plus the ID placed at the start of each protocol line. Writes through the
	/// properties are clamped and validated first.
	/// </summary>
	public class CTIMP013MicrophoneSIG_GEN : INotifyPropertyChanged
	{
		#region SubBlock 12 - SIG_GEN

		#region Local Definitions
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct STIMP013MicrophoneSIG_GEN
		{
			public byte       SIG_GEN_TYPE;
			public UInt16     SIG_GEN_FCY;
			public byte       SIG_GEN_ENABLE;
			public Decimal    SIG_GEN_GAIN;
			public UInt32     ID;
			public String     RmrLabel;
		}
#endregion

		#region Local Variables
		private STIMP013MicrophoneSIG_GEN _TIMP013MicrophoneSIG_GEN;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		private bool _SendNotification = true;
		#endregion
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the CTIMP013MicrophoneSIG_GEN.
		/// Sets default values for all properties in this instance.
		/// </summary>
		/// 
		public CTIMP013MicrophoneSIG_GEN()
		{
			// Gives the stored label a non-null start before SetDefaultValues runs every property
			// through its setter.
			_TIMP013MicrophoneSIG_GEN.RmrLabel  = string.Empty;
			SetDefaultValues();
		}

		/// <summary>
		/// Initializes a new instance of the class CTIMP013MicrophoneSIG_GEN,
		/// and sets all properties in this instance to a given set of values.
		/// </summary>
		/// <param name="timp013microphonesig_gen">The CTIMP013MicrophoneSIG_GEN used to
		/// pre-set the property values.
		/// See SetValues for more information about setting value.</param>
		///
		public CTIMP013MicrophoneSIG_GEN(CTIMP013MicrophoneSIG_GEN timp013microphonesig_gen) : this()
		{     
			// this() has already applied the defaults. The copy then goes through the setters, so
			// every value is clamped and validated again. A null source throws
			// NullReferenceException.
			SetValues(timp013microphonesig_gen);
		}
	
		/// <summary>
		/// Finalizes the instance of the class CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		/// 
		~CTIMP013MicrophoneSIG_GEN()
		{
		}
		#endregion

		#region Public Events
		public virtual event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the value of the SIG_GEN_TYPE property in this CTIMP013MicrophoneSIG_GEN.
		/// The value is clamped to the valid range; invalid values are ignored.
		/// </summary>
		public Byte SIG_GEN_TYPE
		{
			get { return _TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE; }
			set
			{
				// Out-of-range types are pulled to a bound: 0 becomes 1 and 9 becomes 5.
				Byte newValue = value;
				if (newValue > 5) newValue = 5;
				if (newValue < 1) newValue = 1;
                if (IsValidSIG_GEN_TYPE(newValue))
				{
					_TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE = newValue;
					OnPropertyChanged("SIG_GEN_TYPE");
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the value of the SIG_GEN_FCY property in this CTIMP013MicrophoneSIG_GEN.
		/// Center Frequency of generated signal in Hz
		/// 
		/// Min Value: 20
		/// Max Value: 24000
		/// The value is clamped to the valid range; invalid values are ignored.
		/// </summary>
		public UInt16 SIG_GEN_FCY
		{
			get { return _TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY; }
			set
			{
				// Out-of-range frequencies are pulled to a bound: 10 becomes 20 and 30000 becomes
				// 24000.
				UInt16 newValue = value;
				if (newValue > 24000) newValue = 24000;
				if (newValue < 20) newValue = 20;
                if (IsValidSIG_GEN_FCY(newValue))
				{
					_TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY = newValue;
					OnPropertyChanged("SIG_GEN_FCY");
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the value of the SIG_GEN_ENABLE property in this CTIMP013MicrophoneSIG_GEN.
		/// Enable Option
		/// 
		/// 0   Off
		/// 1   On
		/// 2  Pulse one interval
		/// The value is clamped to the valid range; invalid values are ignored.
		/// </summary>
		public Byte SIG_GEN_ENABLE
		{
			get { return _TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE; }
			set
			{
				Byte newValue = value;
				// Values above 2 are stored as 2 rather than rejected.
				if (newValue > 2) newValue = 2;
				if (newValue < 0) newValue = 0;
                if (IsValidSIG_GEN_ENABLE(newValue))
				{
					_TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE = newValue;
					OnPropertyChanged("SIG_GEN_ENABLE");
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the value of the SIG_GEN_GAIN property in this CTIMP013MicrophoneSIG_GEN.
		/// Gain to be added to SignalProcessor setting
		/// 
		/// Min Value: -65
		/// Max Value: 20
		/// Increment: 0.5
		/// The value is clamped to the valid range; invalid values are ignored.
		/// </summary>
		public Decimal SIG_GEN_GAIN
		{
			get { return _TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN; }
			set
			{
				Decimal newValue = value;
				if (newValue > 20.000m) newValue = 20.000m;
				if (newValue < -65.000m) newValue = -65.000m;
                // Clamping runs before validation. An out-of-range gain is pulled to the nearest
                // bound, but an in-range gain off the 0.5 step is dropped: the old value stays and
                // no event is raised.
                if (IsValidSIG_GEN_GAIN(newValue))
				{
					_TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN = newValue;
					OnPropertyChanged("SIG_GEN_GAIN");
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the value of the ID property in this CTIMP013MicrophoneSIG_GEN.
		/// The value is clamped to the valid range; invalid values are ignored.
		/// </summary>
		public UInt32 ID
		{
			get { return _TIMP013MicrophoneSIG_GEN.ID; }
			set
			{
				UInt32 newValue = value;
				// IDs above 4294967040 are stored as 4294967040.
				if (newValue > 4294967040) newValue = 4294967040;
				if (newValue < 0) newValue = 0;
                if (IsValidID(newValue))
				{
					_TIMP013MicrophoneSIG_GEN.ID = newValue;
					OnPropertyChanged("ID");
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the value of the RmrLabel property in this CTIMP013MicrophoneSIG_GEN.
		/// Invalid values are ignored.
		/// </summary>
		public String RmrLabel
		{
			get { return _TIMP013MicrophoneSIG_GEN.RmrLabel; }
			set
			{
				// A null label, or one longer than 255 characters, is dropped. The old label stays
				// and no event is raised.
				String newValue = value;
                if (IsValidRmrLabel(newValue))
				{
					_TIMP013MicrophoneSIG_GEN.RmrLabel = newValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		#endregion

		#region Parameter Identification
		/// <summary>
		/// Gets the Parameter number of the SIG_GEN_TYPE property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_TYPE_ParameterNumber
		{ 
			// Parameter numbers 1 to 4 are the ones written into config lines and matched in
			// GetEPAMacroString. MaxParameterSize is the field width in the command payload.
			get { return 1; }
 		}
	
		/// <summary>
		/// Gets the MaxParameterSize of the SIG_GEN_TYPE property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_TYPE_MaxParameterSize
		{
			get { return 3; }
 		}
	

		/// <summary>
		/// Gets the Global Property ID of the SIG_GEN_TYPE property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_TYPE_PropertyID
		{
			get { return 60; }
		}
	
		/// <summary>
		/// Gets the Parameter number of the SIG_GEN_FCY property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_FCY_ParameterNumber
		{ 
			get { return 2; }
 		}
	
		/// <summary>
		/// Gets the MaxParameterSize of the SIG_GEN_FCY property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_FCY_MaxParameterSize
		{
			get { return 10; }
 		}
	

		/// <summary>
		/// Gets the Global Property ID of the SIG_GEN_FCY property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_FCY_PropertyID
		{
			get { return 61; }
		}
	
		/// <summary>
		/// Gets the Parameter number of the SIG_GEN_ENABLE property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_ENABLE_ParameterNumber
		{ 
			get { return 3; }
 		}
	
		/// <summary>
		/// Gets the MaxParameterSize of the SIG_GEN_ENABLE property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_ENABLE_MaxParameterSize
		{
			get { return 3; }
 		}
	

		/// <summary>
		/// Gets the Global Property ID of the SIG_GEN_ENABLE property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_ENABLE_PropertyID
		{
			get { return 62; }
		}
	
		/// <summary>
		/// Gets the Parameter number of the SIG_GEN_GAIN property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_GAIN_ParameterNumber
		{ 
			get { return 4; }
 		}
	
		/// <summary>
		/// Gets the MaxParameterSize of the SIG_GEN_GAIN property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_GAIN_MaxParameterSize
		{
			get { return 7; }
 		}
	

		/// <summary>
		/// Gets the Global Property ID of the SIG_GEN_GAIN property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 SIG_GEN_GAIN_PropertyID
		{
			get { return 63; }
		}
	
		/// <summary>
		/// Gets the Parameter number of the ID property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 ID_ParameterNumber
		{ 
			get { return 0; }
 		}
	
		/// <summary>
		/// Gets the MaxParameterSize of the ID property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 ID_MaxParameterSize
		{
			get { return 0; }
 		}
	

		/// <summary>
		/// Gets the Global Property ID of the ID property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 ID_PropertyID
		{
			get { return 3413; }
		}
	
		/// <summary>
		/// Gets the Parameter number of the RmrLabel property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 RmrLabel_ParameterNumber
		{ 
			get { return 0; }
 		}
	
		/// <summary>
		/// Gets the MaxParameterSize of the RmrLabel property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get { return 0; }
 		}
	

		/// <summary>
		/// Gets the Global Property ID of the RmrLabel property in this CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		public static UInt32 RmrLabel_PropertyID
		{
			get { return 65538; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Sets default values to all parameters in this instance.
		/// </summary>
		/// 
		public virtual void SetDefaultValues()
		{
			SIG_GEN_TYPE = 1;
			// 1000 lies within 20..24000, so the setter keeps it unchanged.
			SIG_GEN_FCY = 1000;
			SIG_GEN_ENABLE = 0;
			SIG_GEN_GAIN = 0.0m;
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// This method sets all parameters in this CTIMP013MicrophoneSIG_GEN to the
		/// same values as the given CTIMP013MicrophoneSIG_GEN.
		/// </summary>
		/// <param name="timp013microphonesig_gen">The CTIMP013MicrophoneSIG_GEN used to set the new values.
		/// </param>
		///
		public void SetValues(CTIMP013MicrophoneSIG_GEN timp013microphonesig_gen)
		{
			// Each assignment goes through its setter and raises PropertyChanged once per
			// property. A null argument throws NullReferenceException on this first line.
			SIG_GEN_TYPE = timp013microphonesig_gen.SIG_GEN_TYPE;
			SIG_GEN_FCY = timp013microphonesig_gen.SIG_GEN_FCY;
			SIG_GEN_ENABLE = timp013microphonesig_gen.SIG_GEN_ENABLE;
			SIG_GEN_GAIN = timp013microphonesig_gen.SIG_GEN_GAIN;
			ID = timp013microphonesig_gen.ID;
			RmrLabel = timp013microphonesig_gen.RmrLabel;
		}
		public override bool Equals(object other)
		{
			return other is CTIMP013MicrophoneSIG_GEN && _TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE == ((CTIMP013MicrophoneSIG_GEN)other)._TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE
			 && _TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY == ((CTIMP013MicrophoneSIG_GEN)other)._TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY
			 && _TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE == ((CTIMP013MicrophoneSIG_GEN)other)._TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE
			 && _TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN == ((CTIMP013MicrophoneSIG_GEN)other)._TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN
			 && _TIMP013MicrophoneSIG_GEN.ID == ((CTIMP013MicrophoneSIG_GEN)other)._TIMP013MicrophoneSIG_GEN.ID
			 && _TIMP013MicrophoneSIG_GEN.RmrLabel == ((CTIMP013MicrophoneSIG_GEN)other)._TIMP013MicrophoneSIG_GEN.RmrLabel;
		}

		public override int GetHashCode()
		{     
			return ID.GetHashCode();
		}
	    /// <summary>
        /// This method determines if an CTIMP013MicrophoneSIG_GEN is valid. For specific restrictions,
        /// please the documentation of the IsValidXXX method for the individual parameters
        /// of the CTIMP013MicrophoneSIG_GEN.
        /// </summary>
        /// <returns>Returns true if every parameter has a valid value.</returns>
        /// 
        public virtual Boolean IsValid()
        {
			return (IsValidSIG_GEN_TYPE(_TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE) 
			 	&& IsValidSIG_GEN_FCY(_TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY) 
			 	&& IsValidSIG_GEN_ENABLE(_TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE) 
			 	&& IsValidSIG_GEN_GAIN(_TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN) 
			 	&& IsValidID(_TIMP013MicrophoneSIG_GEN.ID) 
			 	&& IsValidRmrLabel(_TIMP013MicrophoneSIG_GEN.RmrLabel) 
			);
        }

		public virtual void GetEPAConfigString(ref String configString)
		{
		  	// This method is called to get the EPA protocol string that represents the SIG_GEN
		    // in the CTIMP013MicrophoneSIG_GEN.
		    //
		    // There are a total of  4 EPA protocol strings representing the SIG_GEN.
		    // These strings are delimited by a newline ('\r\n') character. 

			
			String SubNameSpace = string.Format("{0},{1},", 12, ID);
			GetEPAConfigString(SubNameSpace,ref configString);
		}

		public virtual void GetEPAConfigString(String configBeginning, ref String configString)
		{
		  	// This method is called to provide the start of the EPA protocol string with the 
		    // constant elements together with SIG_GEN information
		    //
		    // Configbeginning is used to identify the module id and instance id.
		    //
		    // There are a total of  4 EPA protocol strings representing the SIG_GEN.
		    // These strings are delimited by a newline ('\r\n') character. 

			String EPAString = "";
			EPAString = configBeginning + String.Format("{0},{1},{2}\r\n", 12, 1, SIG_GEN_TYPE);
			configString += EPAString;
			EPAString = configBeginning + String.Format("{0},{1},{2}\r\n", 12, 2, SIG_GEN_FCY);
			configString += EPAString;
			EPAString = configBeginning + String.Format("{0},{1},{2}\r\n", 12, 3, SIG_GEN_ENABLE);
			configString += EPAString;
			EPAString = configBeginning + String.Format(CultureInfo.InvariantCulture, "{0},{1},{2}\r\n", 12, 4, SIG_GEN_GAIN);
			configString += EPAString;
		
		}

		public virtual void GetEPAGroupConfigString(ref String configString)
		{
		  	// This method is called to get the EPA protocol group string that represents the SIG_GEN
		    // in the CTIMP013MicrophoneSIG_GEN.
			String EPAString = "";
			EPAString = String.Format("{0},{1}", 12, ID);
			// This overwrites configString rather than appending to it; with ID 7 the result is
			// "12,7".
			configString = EPAString;
		}

		public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
		{
			// This method is called to get the EPA macro string that represents a single
		    // parameter of the SIG_GEN in the CTIMP013MicrophoneSIG_GEN.
			macrostring = String.Empty;
			String EPAString = "";
			EPAString = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			switch (subBlockNumber)
			{
				case 12:
                        switch (parameterNumber)
				        {
					        case 1:
						        // Only sub-block 12 with parameters 1 to 4 produces output, in the
						        // form "<prefix>,<value>". Any other combination leaves
						        // macrostring empty.
						        macrostring = String.Format("{0},{1}", prefix, SIG_GEN_TYPE);
						        break;
					        case 2:
						        macrostring = String.Format("{0},{1}", prefix, SIG_GEN_FCY);
						        break;
					        case 3:
						        macrostring = String.Format("{0},{1}", prefix, SIG_GEN_ENABLE);
						        break;
					        case 4:
						        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, SIG_GEN_GAIN);
						        break;
				        }
						break;
			}
		}

		public virtual void GetEPAPayloadLength(ref String payloadLength)
		{
			// This method is called to get the total length of all the command payloads.
			UInt32 maxLength = SIG_GEN_TYPE_MaxParameterSize
				+ SIG_GEN_FCY_MaxParameterSize
				+ SIG_GEN_ENABLE_MaxParameterSize
				+ SIG_GEN_GAIN_MaxParameterSize
				+ ID_MaxParameterSize
				;
			payloadLength = String.Format("{0}", maxLength);
		}

		public virtual void GetEPACommandPayload(ref String payload)
		{
			// Get the command payload. 
			payload += C1Packet.ConvertNumberToString((decimal)SIG_GEN_TYPE,SIG_GEN_TYPE_MaxParameterSize,SIG_GEN_TYPE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)SIG_GEN_FCY,SIG_GEN_FCY_MaxParameterSize,SIG_GEN_FCY.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)SIG_GEN_ENABLE,SIG_GEN_ENABLE_MaxParameterSize,SIG_GEN_ENABLE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(SIG_GEN_GAIN,SIG_GEN_GAIN_MaxParameterSize,SIG_GEN_GAIN.ToString().Length);
		}
		
		public virtual void SetEPACommandPayload(String payload)
		{
			// Set the new values for all parameters based on the received payload.
			int index = 0;
			// Fields are read in the same order and widths that GetEPACommandPayload writes them,
			// and index advances across all four. Because index starts at 0, the payload must
			// begin with this block's SIG_GEN_TYPE field. Convert.ToByte throws OverflowException
			// outside 0..255 before the setter can clamp, and it rounds fractions to the nearest
			// even number.
			SIG_GEN_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref index,SIG_GEN_TYPE_MaxParameterSize));
			// Convert.ToUInt16 throws above 65535. Values from 24001 to 65535 get through the
			// conversion and are clamped to 24000 by the setter.
			SIG_GEN_FCY = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload,ref index,SIG_GEN_FCY_MaxParameterSize));
			SIG_GEN_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref index,SIG_GEN_ENABLE_MaxParameterSize));
			// The decoded gain needs no byte or ushort conversion, so any value reaches the
			// setter. There it is clamped to -65..20 and must then sit on a 0.5 step. For example,
			// -80 is stored as -65, while 3.25 leaves the previous gain in place.
			SIG_GEN_GAIN = C1Packet.ConvertStringToNumber(payload,ref index,SIG_GEN_GAIN_MaxParameterSize);
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Checks if the given sig_gen_type is a valid value for the SIG_GEN_TYPE
        /// in the CTIMP013MicrophoneSIG_GEN. Returns true if it is valid, false otherwise.
		/// </summary>
		/// <param name="sig_gen_type">The UInt32 value that represents the sig_gen_type in this CTIMP013MicrophoneSIG_GEN.
		/// </param>
		///
		protected Boolean IsValidSIG_GEN_TYPE(Byte sig_gen_type)
		{
			Boolean retval = true;
			if (sig_gen_type < 1 || sig_gen_type > 5)
			{
				retval = false;
			}
			else
				if ((sig_gen_type - 1) % 1 != 0 && sig_gen_type != 5)
			{
				retval = false;
			}
			return (retval);
		}

		/// <summary>
		/// Checks if the given sig_gen_fcy is a valid value for the SIG_GEN_FCY
        /// in the CTIMP013MicrophoneSIG_GEN. Returns true if it is valid, false otherwise.
		/// </summary>
		/// <param name="sig_gen_fcy">The UInt32 value that represents the sig_gen_fcy in this CTIMP013MicrophoneSIG_GEN.
		/// </param>
		///
		protected Boolean IsValidSIG_GEN_FCY(UInt16 sig_gen_fcy)
		{
			Boolean retval = true;
			if (sig_gen_fcy < 20 || sig_gen_fcy > 24000)
			{
				retval = false;
			}
			else
				if ((sig_gen_fcy - 20) % 1 != 0 && sig_gen_fcy != 24000)
			{
				retval = false;
			}
			return (retval);
		}

		/// <summary>
		/// Checks if the given sig_gen_enable is a valid value for the SIG_GEN_ENABLE
        /// in the CTIMP013MicrophoneSIG_GEN. Returns true if it is valid, false otherwise.
		/// </summary>
		/// <param name="sig_gen_enable">The UInt32 value that represents the sig_gen_enable in this CTIMP013MicrophoneSIG_GEN.
		/// </param>
		///
		protected Boolean IsValidSIG_GEN_ENABLE(Byte sig_gen_enable)
		{
			Boolean retval = true;
			if (sig_gen_enable < 0 || sig_gen_enable > 2)
			{
				retval = false;
			}
			else
				if ((sig_gen_enable - 0) % 1 != 0 && sig_gen_enable != 2)
			{
				retval = false;
			}
			return (retval);
		}

		/// <summary>
		/// Checks if the given sig_gen_gain is a valid value for the SIG_GEN_GAIN
        /// in the CTIMP013MicrophoneSIG_GEN. Returns true if it is valid, false otherwise.
		/// </summary>
		/// <param name="sig_gen_gain">The UInt32 value that represents the sig_gen_gain in this CTIMP013MicrophoneSIG_GEN.
		/// </param>
		///
		protected Boolean IsValidSIG_GEN_GAIN(Decimal sig_gen_gain)
		{
			Boolean retval = true;
			// Values are compared in thousandths as Int64, which turns the 0.5 step into an
			// integer remainder test. For example, -64.5 gives -64500 % 500 = 0 and passes, while
			// 1.25 gives 1250 % 500 = 250 and fails.
			if (System.Convert.ToInt64(sig_gen_gain * 1000) < System.Convert.ToInt64(-65.000m * 1000) || System.Convert.ToInt64(sig_gen_gain * 1000) > System.Convert.ToInt64(20.000m * 1000))
			{
				retval = false;
			}
			else
				if (System.Convert.ToInt64(sig_gen_gain * 1000) % System.Convert.ToInt64(0.500m * 1000) != 0 && sig_gen_gain != 20)
			{
				retval = false;
			}
			return (retval);
		}

		/// <summary>
		/// Checks if the given id is a valid value for the ID
        /// in the CTIMP013MicrophoneSIG_GEN. Returns true if it is valid, false otherwise.
		/// </summary>
		/// <param name="id">The UInt32 value that represents the id in this CTIMP013MicrophoneSIG_GEN.
		/// </param>
		///
		protected Boolean IsValidID(UInt32 id)
		{
			Boolean retval = true;
			if (id < 0 || id > 4294967040)
			{
				retval = false;
			}
			else
				if ((id - 0) % 1 != 0 && id != 4294967040)
			{
				retval = false;
			}
			return (retval);
		}

		/// <summary>
		/// Checks if the given rmrlabel is a valid value for the RmrLabel
        /// in the CTIMP013MicrophoneSIG_GEN. Returns true if it is valid, false otherwise.
		/// </summary>
		/// <param name="rmrlabel">The String value that represents the rmrlabel in this CTIMP013MicrophoneSIG_GEN.
		/// </param>
		///
		protected Boolean IsValidRmrLabel(String rmrlabel)
		{
			Boolean retval = true;
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				retval = false;
			}
			return (retval);
		}
		#endregion

		#region Other
        /// <summary>
        /// Checks if the PropertyChanged event has been subscribed to and, if so, calls the event handler.
        /// </summary>
        /// <param name="name">Name of the property that has changed.</param>
        ///
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

		#endregion

		#endregion
	}
}
