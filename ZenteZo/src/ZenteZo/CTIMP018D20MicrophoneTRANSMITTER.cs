using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
	/// <summary>
	/// Each byte setting is clamped into a fixed range and raises PropertyChanged on every
	/// assignment. The settings are laid out as parameters 1 to 12 of one device record, and the
	/// same numbering drives the config lines, the macro text and the fixed-width payload.
	/// </summary>
	public class CTIMP018D20MicrophoneTRANSMITTER : INotifyPropertyChanged
	{
		/// <summary>
		/// With Pack=1 no padding is added when this is marshaled: the twelve byte fields sit at
		/// offsets 0 to 11 and the uint follows at offset 12. The byte fields are in
		/// parameter-number order, 1 to 12.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		private struct STIMP018D20MicrophoneTRANSMITTER
		{
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE;
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK;
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD;
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM;
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY;
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE;
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER;
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE;
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE;
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE;
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN;
			public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT;
			/// <summary>
			/// ID and RmrLabel are carried only in the config prefix and in this object. They are
			/// not in the command payload.
			/// </summary>
			public uint ID;
			public string RmrLabel;
		};

		/// <summary>
		/// Every write except the constructor's label initialisation goes through the property
		/// setters. Those setters hold each value inside its range.
		/// </summary>
		private STIMP018D20MicrophoneTRANSMITTER _TIMP018D20MicrophoneTRANSMITTER;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		private bool _SendNotification = true;

		public CTIMP018D20MicrophoneTRANSMITTER()
		{
			// The struct's string field starts out null. Setting it here means the label is never
			// null, even if an override of the virtual SetDefaultValues does not assign it.
			_TIMP018D20MicrophoneTRANSMITTER.RmrLabel = string.Empty;
			// This is a virtual call from the constructor. An override runs before any derived
			// constructor body, so it must not depend on derived fields being initialised.
			SetDefaultValues();
		}
		public CTIMP018D20MicrophoneTRANSMITTER(CTIMP018D20MicrophoneTRANSMITTER timp018d20microphonetransmitter)
			: this()
		{
			// The defaults from this() are applied first, then overwritten with the source's
			// values.
			SetValues(timp018d20microphonetransmitter);
		}
		~CTIMP018D20MicrophoneTRANSMITTER()
		{
		}
		#region Properties
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE;} 
			set 
			{ 
				byte newValue = value;
				// The range is 0 to 4, and larger values are clamped to 4; 9 is stored as 4.
				if (newValue > 4)
				{
					newValue = 4;
				}
				if (newValue < 0)
				{
					newValue = 0;
				}
				// After the clamping above this check cannot fail. Every assignment therefore
				// stores the value and raises PropertyChanged, even when the value has not
				// changed.
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK;} 
			set 
			{ 
				byte newValue = value;
				// The range is 0 to 2, and anything above is stored as 2.
				if (newValue > 2)
				{
					newValue = 2;
				}
				if (newValue < 0)
				{
					newValue = 0;
				}
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD;} 
			set 
			{ 
				byte newValue = value;
				// The range is 0 to 2, the same as the body-pack lock; 200 is stored as 2.
				if (newValue > 2)
				{
					newValue = 2;
				}
				if (newValue < 0)
				{
					newValue = 0;
				}
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM;} 
			set 
			{ 
				byte newValue = value;
				// The range is 1 to 3; values above 3 are stored as 3.
				if (newValue > 3)
				{
					newValue = 3;
				}
				// 0 is below the minimum of 1 and is raised to 1.
				if (newValue < 1)
				{
					newValue = 1;
				}
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY;} 
			set 
			{ 
				byte newValue = value;
				// The range is 1 to 3, with the same clamping as the podium mode.
				if (newValue > 3)
				{
					newValue = 3;
				}
				if (newValue < 1)
				{
					// 0 becomes 1, so this setting never holds 0.
					newValue = 1;
				}
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE;} 
			set 
			{ 
				byte newValue = value;
				// The range is 1 to 3; 0 becomes 1 and 5 becomes 3.
				if (newValue > 3)
				{
					newValue = 3;
				}
				if (newValue < 1)
				{
					newValue = 1;
				}
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER;} 
			set 
			{ 
				byte newValue = value;
				// The range is 1 to 2; 0 becomes 1 and 3 becomes 2.
				if (newValue > 2)
				{
					newValue = 2;
				}
				if (newValue < 1)
				{
					newValue = 1;
				}
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE;} 
			set 
			{ 
				byte newValue = value;
				// The range is 0 to 2, so 0 is a legal value here, unlike for the mute or LED
				// mode.
				if (newValue > 2)
				{
					newValue = 2;
				}
				if (newValue < 0)
				{
					newValue = 0;
				}
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE;} 
			set 
			{ 
				byte newValue = value;
				// The range is 1 to 2; a reply of 0 is stored as 1.
				if (newValue > 2)
				{
					newValue = 2;
				}
				if (newValue < 1)
				{
					newValue = 1;
				}
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE;} 
			set 
			{ 
				byte newValue = value;
				// The range is 1 to 2; 0 becomes 1 and 3 becomes 2.
				if (newValue > 2)
				{
					newValue = 2;
				}
				if (newValue < 1)
				{
					newValue = 1;
				}
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN;} 
			set 
			{ 
				byte newValue = value;
				// The range is 0 to 2; 3 is stored as 2.
				if (newValue > 2)
				{
					newValue = 2;
				}
				if (newValue < 0)
				{
					newValue = 0;
				}
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT property. .
        /// </summary>
		public byte TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT;} 
			set 
			{ 
				byte newValue = value;
				// The range is 0 to 2; 3 is stored as 2.
				if (newValue > 2)
				{
					newValue = 2;
				}
				if (newValue < 0)
				{
					newValue = 0;
				}
				if (IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = newValue;
					OnPropertyChanged("TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the ID property. This parameter IS NOT defined in ICD. It is a Product Property used to index Component within Device Type. .
        /// </summary>
		public UInt32 ID 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.ID;} 
			set 
			{ 
				UInt32 newValue = value;
				// IDs above 4294967040 are clamped to 4294967040 rather than rejected. The clamp
				// uses the same bound that IsValidID checks, so a clamped ID always passes.
				if (newValue > 4294967040)
				{
					newValue = 4294967040;
				}
				if (newValue < 0)
				{
					newValue = 0;
				}
				if (IsValidID(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.ID = newValue;
					OnPropertyChanged("ID");
				}
			} 
		}
        /// <summary>
		/// Gets or sets the RmrLabel property. This parameter IS NOT defined in ICD. It is a Product Property used to add a unique ascii name to a Device record - example "DSP1", or "DSP2". .
        /// </summary>
		public string RmrLabel 
		{ 
			get { return _TIMP018D20MicrophoneTRANSMITTER.RmrLabel;} 
			set 
			{ 
				string newValue = value;
				// Null, or a label longer than 255 characters, is dropped without an exception or
				// a notification, and the previous label stays. An empty string is accepted.
				if (IsValidRmrLabel(newValue))
				{
					_TIMP018D20MicrophoneTRANSMITTER.RmrLabel = newValue;
					OnPropertyChanged("RmrLabel");
				}
			} 
		}
		#endregion Properties
		#region Parameter Info Getters
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_ParameterNumber
		{
			// Parameter numbers 1 to 12 are also written as literals in GetEPAConfigString and
			// GetEPAMacroString, and those literals must stay equal to these getters.
			get{return 1;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize
		{
			// This is the width each field takes in the command payload. Changing it changes both
			// the payload and the total reported by GetEPAPayloadLength.
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_PropertyID
		{
			get{return 2009;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_ParameterNumber
		{
			get{return 2;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_PropertyID
		{
			get{return 2010;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_ParameterNumber
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_PropertyID
		{
			get{return 2011;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_ParameterNumber
		{
			get{return 4;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_PropertyID
		{
			get{return 2012;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_ParameterNumber
		{
			get{return 5;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_PropertyID
		{
			get{return 2013;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_ParameterNumber
		{
			get{return 6;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_PropertyID
		{
			get{return 2014;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_ParameterNumber
		{
			get{return 7;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_PropertyID
		{
			get{return 2015;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_ParameterNumber
		{
			get{return 8;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_PropertyID
		{
			get{return 2016;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_ParameterNumber
		{
			get{return 9;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_PropertyID
		{
			get{return 2017;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_ParameterNumber
		{
			get{return 10;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_PropertyID
		{
			get{return 2018;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_ParameterNumber
		{
			get{return 11;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_PropertyID
		{
			get{return 2019;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_ParameterNumber constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_ParameterNumber
		{
			get{return 12;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize
		{
			get{return 3;}
		}
        /// <summary>
		/// Defines the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_PropertyID constant. .
        /// </summary>
		public static UInt32 TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_PropertyID
		{
			get{return 2020;}
		}
        /// <summary>
		/// Defines the ID_ParameterNumber constant. .
        /// </summary>
		public static UInt32 ID_ParameterNumber
		{
			// 0 means ID has no parameter slot, so it never appears as its own config line, macro
			// case or payload field.
			get{return 0;}
		}
        /// <summary>
		/// Defines the ID_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 ID_MaxParameterSize
		{
			// A width of 0 adds nothing to the payload length sum.
			get{return 0;}
		}
        /// <summary>
		/// Defines the ID_PropertyID constant. .
        /// </summary>
		public static UInt32 ID_PropertyID
		{
			get{return 3413;}
		}
        /// <summary>
		/// Defines the RmrLabel_ParameterNumber constant. .
        /// </summary>
		public static UInt32 RmrLabel_ParameterNumber
		{
			// RmrLabel has no parameter slot either and is never sent to the device.
			get{return 0;}
		}
        /// <summary>
		/// Defines the RmrLabel_MaxParameterSize constant. .
        /// </summary>
		public static UInt32 RmrLabel_MaxParameterSize
		{
			// This value is not used in the payload length sum.
			get{return 0;}
		}
        /// <summary>
		/// Defines the RmrLabel_PropertyID constant. .
        /// </summary>
		public static UInt32 RmrLabel_PropertyID
		{
			get{return 65538;}
		}
		#endregion Parameter Info Getters
		/// <summary>
		/// Sets all allowed class member variables to their defaulted values. Includes all array elements if the member is an array. 
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// The defaults are the lowest legal value of each range: 0 where the range starts at
			// 0, and 1 where it starts at 1. Each assignment goes through its setter and raises
			// PropertyChanged.
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = 0;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = 0;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = 0;
			// These four settings and the two below that start at 1 cannot default to 0, because
			// the setter would raise it to 1 anyway.
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = 1;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = 1;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = 1;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = 1;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = 0;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = 1;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = 1;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = 0;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = 0;
			// 0 is inside the legal ID range, so this is stored as given.
			ID = 0;
			// An empty label passes validation, since only null or more than 255 characters is
			// refused.
			RmrLabel = "";
		}
		/// <summary>
		/// Sets all class member variables to the passed in argument's values. Includes all array elements if the member is an array. 
		/// </summary>
		///<param name="timp018d20microphonetransmitter">
		///CTIMP018D20MicrophoneTRANSMITTER - Object to assign member values from
		///</param>
		public void SetValues(CTIMP018D20MicrophoneTRANSMITTER timp018d20microphonetransmitter)
		{
			// A null argument throws NullReferenceException on the first line. Each value goes
			// back through its setter, so it is clamped again and each one raises PropertyChanged.
			// If a label is dropped by the RmrLabel setter, the label that was already here stays.
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN;
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = timp018d20microphonetransmitter.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT;
			ID = timp018d20microphonetransmitter.ID;
			RmrLabel = timp018d20microphonetransmitter.RmrLabel;
		}
		///<summary>
		///Compares the this object to another CTIMP018D20MicrophoneTRANSMITTER
		///and checks if each value is the same.
		///</summary>
		///<param name="other">
		///Object - Another CTIMP018D20MicrophoneTRANSMITTER to compare with
		///</param>
		///<returns>
		///bool - True if this CTIMP018D20MicrophoneTRANSMITTER and passed in CTIMP018D20MicrophoneTRANSMITTER are equal, otherwise False.
		///</returns>
		public override bool Equals(object other)
		{
			// The comparison reads the backing fields directly, so no setter or notification is
			// involved. A null or a different type gives false. RmrLabel is compared by its string
			// contents, case-sensitively.
			return (other is CTIMP018D20MicrophoneTRANSMITTER) 
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE)
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK)
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD)
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM)
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY)
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE)
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER)
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE)
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE)
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE)
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN)
				&& (_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT)
				&& (_TIMP018D20MicrophoneTRANSMITTER.ID == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.ID)
				&& (_TIMP018D20MicrophoneTRANSMITTER.RmrLabel == ((CTIMP018D20MicrophoneTRANSMITTER)other)._TIMP018D20MicrophoneTRANSMITTER.RmrLabel);
		}
		///<summary> Calculates the hashcode of the CTIMP018D20MicrophoneTRANSMITTER</summary>
		///<returns>int - The calculated hashcode</returns>
		public override int GetHashCode()
		{
		    return ID.GetHashCode();
		}
		///<summary> Checks to see if all the values in the CTIMP018D20MicrophoneTRANSMITTER are valid</summary>
		///<returns>bool - True if all CTIMP018D20MicrophoneTRANSMITTER values are valid otherwise False</returns>
		public virtual bool IsValid()
		{
			return IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE)
				&& IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK)
				&& IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD)
				&& IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM)
				&& IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY)
				&& IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE)
				&& IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER)
				&& IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE)
				&& IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE)
				&& IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE)
				&& IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN)
				&& IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT(_TIMP018D20MicrophoneTRANSMITTER.TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT)
				&& IsValidID(_TIMP018D20MicrophoneTRANSMITTER.ID)
				&& IsValidRmrLabel(_TIMP018D20MicrophoneTRANSMITTER.RmrLabel);
		}
		#region CommandHandler
		///<summary> Gets a configuration string for the EPA configuration file
		///</summary>
		///<param name="configString">
		///String - The config string to be appended to
		///</param>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// the guidStr used to match the tag/attribute/value is made up of INTERFACE_TYPE,COMMUNICATION_ADDR,SUBSCRIPTION_TYPE,RECORD_NBR, SUB_BLOCK_NBR, PARM_NBR (with commas between them)
			string configBeginning = string.Format("{0},{1},", (UInt16)8, ID);
			// The prefix is "<device>,<ID>,". The first overload builds it from this object's ID;
			// the second overload takes it ready-made from the caller. Both append to configString
			// and keep whatever it already held.
			GetEPAConfigString(configBeginning, ref configString);
		}
		///<summary> Gets a configuration string for the EPA configuration file
		///</summary>
		///<param name="configString">
		///String - The config string to be appended to
		///</param>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// the guidStr used to match the tag/attribute/value is made up of INTERFACE_TYPE,COMMUNICATION_ADDR,SUBSCRIPTION_TYPE,RECORD_NBR, SUB_BLOCK_NBR, PARM_NBR (with commas between them)
			configString += (string)String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt32)8, (UInt32)2, (UInt32)TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK);
			// Each line is the prefix, then the device value, the parameter number and the current
			// value, ending in CRLF. With ID 5 and a body-pack lock of 2, the line for parameter 2
			// reads "<device>,5,<device>,2,2". Parameter 1 (TYPE) never gets a line, so only
			// parameters 2 to 12 are written: eleven lines.
			configString += (string)String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt32)8, (UInt32)3, (UInt32)TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD);
			configString += (string)String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt32)8, (UInt32)4, (UInt32)TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM);
			configString += (string)String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt32)8, (UInt32)5, (UInt32)TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY);
			configString += (string)String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt32)8, (UInt32)6, (UInt32)TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE);
			configString += (string)String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt32)8, (UInt32)7, (UInt32)TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER);
			configString += (string)String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt32)8, (UInt32)8, (UInt32)TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE);
			configString += (string)String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt32)8, (UInt32)9, (UInt32)TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE);
			configString += (string)String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt32)8, (UInt32)10, (UInt32)TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE);
			configString += (string)String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt32)8, (UInt32)11, (UInt32)TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN);
			configString += (string)String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt32)8, (UInt32)12, (UInt32)TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT);
		}
		///<summary> Gets a group configuration string for the EPA configuration file
		///</summary>
		///<param name="configString">
		///String - The config string to be appended to
		///</param>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// the guidStr used to match the tag/attribute/value is made up of INTERFACE_TYPE,COMMUNICATION_ADDR,SUBSCRIPTION_TYPE,RECORD_NBR
			configString = String.Format("{0},{1}", (UInt16)8, ID);
		}
		///<summary> Gets a Macro Text string for the EPA button macros
		///</summary>
		///<param name="configString">
		///String - The config string to be appended to
		///</param>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// The output is reset on every call, so a caller never sees text left over from an
			// earlier call.
			macrostring = string.Empty;
			// Only a request for this device's sub-block produces text. Any other sub-block number
			// leaves macrostring empty.
			if (subBlockNumber == (UInt32)8)
			{
				switch (parameterNumber)
				{
					// Parameter 1 (TYPE) and any number above 12 give an empty string, which
					// matches the config lines that also skip TYPE.
					case 1:
					default:
						break;
					case 2:
						// The format is "prefix,value"; for a prefix P and a body-pack lock of 2
						// it gives "P,2". The case numbers have to match the _ParameterNumber
						// getters and the literals used in GetEPAConfigString.
						macrostring = string.Format("{0},{1}", prefix, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK);
						break;
					case 3:
						macrostring = string.Format("{0},{1}", prefix, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD);
						break;
					case 4:
						macrostring = string.Format("{0},{1}", prefix, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM);
						break;
					case 5:
						macrostring = string.Format("{0},{1}", prefix, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY);
						break;
					case 6:
						macrostring = string.Format("{0},{1}", prefix, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE);
						break;
					case 7:
						macrostring = string.Format("{0},{1}", prefix, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER);
						break;
					case 8:
						macrostring = string.Format("{0},{1}", prefix, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE);
						break;
					case 9:
						macrostring = string.Format("{0},{1}", prefix, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE);
						break;
					case 10:
						macrostring = string.Format("{0},{1}", prefix, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE);
						break;
					case 11:
						macrostring = string.Format("{0},{1}", prefix, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN);
						break;
					case 12:
						macrostring = string.Format("{0},{1}", prefix, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT);
						break;
				}
			}
		}
		///<summary> Gets the payload length for the command payload.
		///</summary>
		///<param name="configString">
		///String - The config string to be appended to
		///</param>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Worked number: twelve fields of 3 each, plus an ID_MaxParameterSize of 0, gives 36.
			// RmrLabel_MaxParameterSize is not part of the sum. This total has to stay equal to
			// the widths that GetEPACommandPayload writes.
			UInt32 payloadLengthVal = TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize + 
									  TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize + 
									  TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize + 
									  TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize + 
									  TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize + 
									  TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize + 
									  TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize + 
									  TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize + 
									  TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize + 
									  TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize + 
									  TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize + 
									  TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize + 
									  ID_MaxParameterSize;
			payloadLength = string.Format("{0}", payloadLengthVal);
		}
		///<summary> Gets a payload string that can be sent to a C1Device.
		///</summary>
		///<param name="payload">
		///String - The payload string to be appended to
		///</param>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Fields are appended in parameter order 1 to 12, each given a MaxParameterSize of 3.
			// ID and RmrLabel are never part of the payload. The last argument is the digit count
			// of the current value; for a value of 2 that is "2".Length, which is 1.
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT.ToString().Length);
		}
		///<summary> Parses a Payload string that is returned from the C1Device.
		///</summary>
		///<param name="payload">
		///String - The payload string
		///</param>
		public virtual void SetEPACommandPayload(string payload)
		{
			// The reply is read back in the same field order and with the same widths that
			// GetEPACommandPayload writes. index is shared by ref across all twelve reads, so
			// adding, removing or reordering a field on one side without the other shifts every
			// later field.
			int index = 0;
			// A number outside 0 to 255 makes Convert.ToByte throw before the setter runs. Fields
			// assigned before that point keep their new values and have already raised
			// PropertyChanged. A value that fits in a byte but is out of range is clamped by the
			// setter, not rejected; a reply of 7 for this field is stored as 4.
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize));
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize));
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize));
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize));
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize));
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize));
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize));
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize));
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize));
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize));
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize));
			TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize));
		}
		#endregion CommandHandler
		#region Validation
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_type">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE(byte timp018d20microphonetransmitter_transmitter_type)
		{
			bool isValid = true; // Assume true
			// do { } while (false) lets each failed check break out with isValid false and skip
			// the checks after it.
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_type < (byte)0)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_type > (byte)4)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if(((timp018d20microphonetransmitter_transmitter_type % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_type != (byte)4))
				{
					// With a step of 1, every whole value between the bounds passes.
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_ctrl_lock_bodypack">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK(byte timp018d20microphonetransmitter_transmitter_ctrl_lock_bodypack)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_ctrl_lock_bodypack < (byte)0)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_ctrl_lock_bodypack > (byte)2)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if(((timp018d20microphonetransmitter_transmitter_ctrl_lock_bodypack % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_ctrl_lock_bodypack != (byte)2))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_ctrl_lock_handheld">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD(byte timp018d20microphonetransmitter_transmitter_ctrl_lock_handheld)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_ctrl_lock_handheld < (byte)0)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_ctrl_lock_handheld > (byte)2)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if(((timp018d20microphonetransmitter_transmitter_ctrl_lock_handheld % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_ctrl_lock_handheld != (byte)2))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_button_mode_podium">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM(byte timp018d20microphonetransmitter_transmitter_button_mode_podium)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_button_mode_podium < (byte)1)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_button_mode_podium > (byte)3)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if((((timp018d20microphonetransmitter_transmitter_button_mode_podium - (byte)1) % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_button_mode_podium != (byte)3))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_button_mode_boundary">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY(byte timp018d20microphonetransmitter_transmitter_button_mode_boundary)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_button_mode_boundary < (byte)1)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_button_mode_boundary > (byte)3)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if((((timp018d20microphonetransmitter_transmitter_button_mode_boundary - (byte)1) % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_button_mode_boundary != (byte)3))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_power_switch_mode">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE(byte timp018d20microphonetransmitter_transmitter_power_switch_mode)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_power_switch_mode < (byte)1)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_power_switch_mode > (byte)3)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if((((timp018d20microphonetransmitter_transmitter_power_switch_mode - (byte)1) % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_power_switch_mode != (byte)3))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_power">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_POWER(byte timp018d20microphonetransmitter_transmitter_power)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_power < (byte)1)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_power > (byte)2)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if((((timp018d20microphonetransmitter_transmitter_power - (byte)1) % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_power != (byte)2))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_rf_standby_mode">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE(byte timp018d20microphonetransmitter_transmitter_rf_standby_mode)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_rf_standby_mode < (byte)0)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_rf_standby_mode > (byte)2)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if(((timp018d20microphonetransmitter_transmitter_rf_standby_mode % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_rf_standby_mode != (byte)2))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_mute_mode">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE(byte timp018d20microphonetransmitter_transmitter_mute_mode)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_mute_mode < (byte)1)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_mute_mode > (byte)2)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if((((timp018d20microphonetransmitter_transmitter_mute_mode - (byte)1) % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_mute_mode != (byte)2))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_led_mode">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE(byte timp018d20microphonetransmitter_transmitter_led_mode)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_led_mode < (byte)1)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_led_mode > (byte)2)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if((((timp018d20microphonetransmitter_transmitter_led_mode - (byte)1) % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_led_mode != (byte)2))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_auto_scan">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN(byte timp018d20microphonetransmitter_transmitter_auto_scan)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_auto_scan < (byte)0)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_auto_scan > (byte)2)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if(((timp018d20microphonetransmitter_transmitter_auto_scan % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_auto_scan != (byte)2))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT value is valid</summary>
		///<param name="timp018d20microphonetransmitter_transmitter_low_cut">
		///byte - The value to be validated
		///</param>
		///<returns>bool - True if the TIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT is valid otherwise False</returns>
		protected bool IsValidTIMP018D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT(byte timp018d20microphonetransmitter_transmitter_low_cut)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(timp018d20microphonetransmitter_transmitter_low_cut < (byte)0)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(timp018d20microphonetransmitter_transmitter_low_cut > (byte)2)
				{
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if(((timp018d20microphonetransmitter_transmitter_low_cut % (byte)1) != 0) && (timp018d20microphonetransmitter_transmitter_low_cut != (byte)2))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the ID value is valid</summary>
		///<param name="id">
		///UInt32 - The value to be validated
		///</param>
		///<returns>bool - True if the ID is valid otherwise False</returns>
		protected bool IsValidID(UInt32 id)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if(id < (UInt32)0)
				{
					isValid = false;
					break;
				}
				// Check max value
				if(id > (UInt32)4294967040)
				{
					// This is the same bound the ID setter clamps to.
					isValid = false;
					break;
				}
				// Check resolution value and max value
				if(((id % (UInt32)1) != 0) && (id != (UInt32)4294967040))
				{
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		///<summary> Checks to see if the RmrLabel value is valid</summary>
		///<param name="rmrlabel">
		///string - The value to be validated
		///</param>
		///<returns>bool - True if the RmrLabel is valid otherwise False</returns>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true; // Assume true
			do 
			{
				// Check min value
				if((null == rmrlabel) || (rmrlabel.Length < 0))
				{
					// Null fails here, so the length test below is never reached with a null
					// label.
					isValid = false;
					break;
				}
				// Check max value
				if((null == rmrlabel) || (rmrlabel.Length > 255))
				{
					// A label of exactly 255 characters passes, and 256 characters fails.
					isValid = false;
					break;
				}
			} while(false);
			return isValid;
		}
		#endregion Validation
		#region INotifyPropertyChanged implementation
		/// <summary>
        /// Occurs when a property value changes.
        /// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Provides the implementation for OnPropertyChanged.
        /// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			// With no subscribers nothing is raised, and the setter still stores its value.
			if (PropertyChanged != null)
			{
				if (_SendNotification)
				{
					// Handlers run synchronously on the caller's thread, before the setter
					// returns. A handler that reads other properties during SetValues or
					// SetEPACommandPayload sees a mix of new and old values.
					PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
				}
			}
		}
		#endregion INotifyPropertyChanged implementation
	}
}
