using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// The EvveTor namespace.
/// </summary>
namespace EvveTor
{
	#region Blocks

	/// <summary>
	/// HUD001Moab_MicBF class.
	/// </summary>
    public class CHUD001Moab_MicBF : INotifyPropertyChanged
    {
        #region Internal Structure Definition
        /// <summary>
        /// Internal structure definition.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct SHUD001Moab_MicBF
        {
            /// <summary>
            /// Field order follows the parameter numbers 1 to 11, then ID and RmrLabel, which have
            /// no parameter number. Keep this order in step with the ParameterNumber properties.
            /// </summary>
            public byte HUD001Moab_MicBF_BF_BF_MODE; // HUD001Moab_MicBF.BF_BF_MODE
            public byte HUD001Moab_MicBF_BF_ZONE_1; // HUD001Moab_MicBF.BF_ZONE_1
            public byte HUD001Moab_MicBF_BF_ZONE_2; // HUD001Moab_MicBF.BF_ZONE_2
            public byte HUD001Moab_MicBF_BF_ZONE_3; // HUD001Moab_MicBF.BF_ZONE_3
            public byte HUD001Moab_MicBF_BF_ZONE_4; // HUD001Moab_MicBF.BF_ZONE_4
            public byte HUD001Moab_MicBF_BF_ZONE_5; // HUD001Moab_MicBF.BF_ZONE_5
            public byte HUD001Moab_MicBF_BF_ZONE_6; // HUD001Moab_MicBF.BF_ZONE_6
            public string HUD001Moab_MicBF_BF_MUTE_ON; // HUD001Moab_MicBF.BF_MUTE_ON
            public string HUD001Moab_MicBF_BF_MUTE_OFF; // HUD001Moab_MicBF.BF_MUTE_OFF
            public string HUD001Moab_MicBF_BF_SER_NUMBER; // HUD001Moab_MicBF.BF_SER_NUMBER
            public string HUD001Moab_MicBF_BF_PCB_NUMBER; // HUD001Moab_MicBF.BF_PCB_NUMBER
            public uint ID; // HUD001Moab_MicBF.ID
            public string RmrLabel; // HUD001Moab_MicBF.RmrLabel
        };
        #endregion // Internal Structure Definition
        

        #region Member variable definition
		
		/// <summary>
		/// The settings live in a value-type struct held inline. Equals reads these fields directly
		/// rather than through the properties.
		/// </summary>
		private SHUD001Moab_MicBF _HUD001Moab_MicBF;
        // Container for unknown XML elements
        protected List<XElement> _UnknownNodes;
        // Container for unknown XML attributes
        protected List<XAttribute> _UnknownAttributes;
        // Property change notification control
        private bool _SendNotification = true;
		
		#endregion // Member variable definition
	
	
		/// <summary>
		/// Every string field is set to empty before SetDefaultValues runs. This keeps the struct's
		/// strings non-null even if an override of SetDefaultValues skips them.
		/// </summary>
		public CHUD001Moab_MicBF()
        {
            _HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_ON = string.Empty;
			_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_OFF = string.Empty;
			_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_SER_NUMBER = string.Empty;
			_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_PCB_NUMBER = string.Empty;
			_HUD001Moab_MicBF.RmrLabel = string.Empty;

            // initialize the unknown XML elements
            _UnknownNodes = new List<XElement>();
            // initialize the unknown XML attributes
            _UnknownAttributes = new List<XAttribute>();

            // initialize the default member variables
            SetDefaultValues();
        }
		
		/// <summary>
		/// The defaults are applied first by this(), then overwritten through the setters, so
		/// copied values are clamped and validated again. A null argument makes SetValues throw
		/// NullReferenceException.
		/// </summary>
		public CHUD001Moab_MicBF(CHUD001Moab_MicBF hud001moab_micbf) : this()
        {
            SetValues(hud001moab_micbf);
        }
		
		~CHUD001Moab_MicBF()
        {
        }

		#region Property Access
		/// <summary>
		/// BF_BF_MODE property
		/// </summary>
		public byte HUD001Moab_MicBF_BF_BF_MODE
		{
			get
			{
				return this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_BF_MODE;
			}
			set
			{
				// The value is clamped before it is checked, so an out-of-range mode never fails
				// validation. It becomes the nearest bound instead: 0 becomes 2, and 200 becomes
				// 3.
				byte myvalue = value;
				if (myvalue > 3) myvalue = 3;
				if (myvalue < 2) myvalue = 2;
				if (IsValidHUD001Moab_MicBF_BF_BF_MODE(myvalue))
				{
					this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_BF_MODE = myvalue;
					this.OnPropertyChanged("HUD001Moab_MicBF_BF_BF_MODE");
				}
			}
		}
		/// <summary>
		/// BF_ZONE_1 property
		/// </summary>
		public byte HUD001Moab_MicBF_BF_ZONE_1
		{
			get
			{
				return this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_1;
			}
			set
			{
				// Values above 2 are clamped to 2, so a zone set to 5 is stored as 2, and a change
				// event is raised.
				byte myvalue = value;
				if (myvalue > 2) myvalue = 2;
				if (myvalue < 0) myvalue = 0;
				if (IsValidHUD001Moab_MicBF_BF_ZONE_1(myvalue))
				{
					this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_1 = myvalue;
					this.OnPropertyChanged("HUD001Moab_MicBF_BF_ZONE_1");
				}
			}
		}
		/// <summary>
		/// BF_ZONE_2 property
		/// </summary>
		public byte HUD001Moab_MicBF_BF_ZONE_2
		{
			get
			{
				return this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_2;
			}
			set
			{
				byte myvalue = value;
				if (myvalue > 2) myvalue = 2;
				if (myvalue < 0) myvalue = 0;
				if (IsValidHUD001Moab_MicBF_BF_ZONE_2(myvalue))
				{
					this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_2 = myvalue;
					this.OnPropertyChanged("HUD001Moab_MicBF_BF_ZONE_2");
				}
			}
		}
		/// <summary>
		/// BF_ZONE_3 property
		/// </summary>
		public byte HUD001Moab_MicBF_BF_ZONE_3
		{
			get
			{
				return this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_3;
			}
			set
			{
				byte myvalue = value;
				if (myvalue > 2) myvalue = 2;
				if (myvalue < 0) myvalue = 0;
				if (IsValidHUD001Moab_MicBF_BF_ZONE_3(myvalue))
				{
					this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_3 = myvalue;
					this.OnPropertyChanged("HUD001Moab_MicBF_BF_ZONE_3");
				}
			}
		}
		/// <summary>
		/// BF_ZONE_4 property
		/// </summary>
		public byte HUD001Moab_MicBF_BF_ZONE_4
		{
			get
			{
				return this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_4;
			}
			set
			{
				byte myvalue = value;
				if (myvalue > 2) myvalue = 2;
				if (myvalue < 0) myvalue = 0;
				if (IsValidHUD001Moab_MicBF_BF_ZONE_4(myvalue))
				{
					this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_4 = myvalue;
					this.OnPropertyChanged("HUD001Moab_MicBF_BF_ZONE_4");
				}
			}
		}
		/// <summary>
		/// BF_ZONE_5 property
		/// </summary>
		public byte HUD001Moab_MicBF_BF_ZONE_5
		{
			get
			{
				return this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_5;
			}
			set
			{
				byte myvalue = value;
				if (myvalue > 2) myvalue = 2;
				if (myvalue < 0) myvalue = 0;
				if (IsValidHUD001Moab_MicBF_BF_ZONE_5(myvalue))
				{
					this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_5 = myvalue;
					this.OnPropertyChanged("HUD001Moab_MicBF_BF_ZONE_5");
				}
			}
		}
		/// <summary>
		/// BF_ZONE_6 property
		/// </summary>
		public byte HUD001Moab_MicBF_BF_ZONE_6
		{
			get
			{
				return this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_6;
			}
			set
			{
				byte myvalue = value;
				if (myvalue > 2) myvalue = 2;
				if (myvalue < 0) myvalue = 0;
				if (IsValidHUD001Moab_MicBF_BF_ZONE_6(myvalue))
				{
					this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_6 = myvalue;
					this.OnPropertyChanged("HUD001Moab_MicBF_BF_ZONE_6");
				}
			}
		}
		/// <summary>
		/// BF_MUTE_ON property
		/// </summary>
		public string HUD001Moab_MicBF_BF_MUTE_ON
		{
			get
			{
				return this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_ON;
			}
			set
			{
				// String setters do not clamp. A null value, or one longer than the limit, is
				// dropped silently: the old value stays and no change event is raised.
				string myvalue = value;
					
				if (IsValidHUD001Moab_MicBF_BF_MUTE_ON(myvalue))
				{
					this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_ON = myvalue;
					this.OnPropertyChanged("HUD001Moab_MicBF_BF_MUTE_ON");
				}
			}
		}
		/// <summary>
		/// BF_MUTE_OFF property
		/// </summary>
		public string HUD001Moab_MicBF_BF_MUTE_OFF
		{
			get
			{
				return this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_OFF;
			}
			set
			{
				string myvalue = value;
					
				if (IsValidHUD001Moab_MicBF_BF_MUTE_OFF(myvalue))
				{
					this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_OFF = myvalue;
					this.OnPropertyChanged("HUD001Moab_MicBF_BF_MUTE_OFF");
				}
			}
		}
		/// <summary>
		/// BF_SER_NUMBER property
		/// </summary>
		public string HUD001Moab_MicBF_BF_SER_NUMBER
		{
			get
			{
				return this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_SER_NUMBER;
			}
			set
			{
				string myvalue = value;
					
				if (IsValidHUD001Moab_MicBF_BF_SER_NUMBER(myvalue))
				{
					this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_SER_NUMBER = myvalue;
					this.OnPropertyChanged("HUD001Moab_MicBF_BF_SER_NUMBER");
				}
			}
		}
		/// <summary>
		/// BF_PCB_NUMBER property
		/// </summary>
		public string HUD001Moab_MicBF_BF_PCB_NUMBER
		{
			get
			{
				return this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_PCB_NUMBER;
			}
			set
			{
				string myvalue = value;
					
				if (IsValidHUD001Moab_MicBF_BF_PCB_NUMBER(myvalue))
				{
					this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_PCB_NUMBER = myvalue;
					this.OnPropertyChanged("HUD001Moab_MicBF_BF_PCB_NUMBER");
				}
			}
		}
		/// <summary>
		/// ID property
		/// </summary>
		public uint ID
		{
			get
			{
				return this._HUD001Moab_MicBF.ID;
			}
			set
			{
				uint myvalue = value;
				// IDs above 4294967040 are stored as 4294967040 rather than rejected.
				if (myvalue > 4294967040) myvalue = 4294967040;
				if (myvalue < 0) myvalue = 0;
				if (IsValidID(myvalue))
				{
					this._HUD001Moab_MicBF.ID = myvalue;
					this.OnPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// RmrLabel property
		/// </summary>
		public string RmrLabel
		{
			get
			{
				return this._HUD001Moab_MicBF.RmrLabel;
			}
			set
			{
				// A null label, or one longer than 255 characters, is ignored and leaves the
				// previous label in place.
				string myvalue = value;
				if (IsValidRmrLabel(myvalue))
				{
					this._HUD001Moab_MicBF.RmrLabel = myvalue;
					this.OnPropertyChanged("RmrLabel");
				}
			}
		}
		#endregion // Property Access
	
		/// <summary>
		/// return the parameter number  of HUD001Moab_MicBF_BF_BF_MODE.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_BF_MODE_ParameterNumber
		{
			// Parameter numbers 1 to 9 are the same numbers written by GetEPAConfigString and
			// matched in GetEPAMacroString. Changing one here does not change those methods.
			get
			{
				return 1;
			}
		}
		/// <summary>
		/// return the maximum byte size of HUD001Moab_MicBF_BF_BF_MODE.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_BF_MODE_MaxParameterSize
		{
			get
			{
				// Each numeric field takes 3 characters in the payload. GetEPAPayloadLength and
				// SetEPACommandPayload both depend on this size.
				return 3;
			}
		}
		/// <summary>
		/// return the property identifier of HUD001Moab_MicBF_BF_BF_MODE.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_BF_MODE_PropertyID
		{
			get
			{
				return 3783;
			}
		}
		/// <summary>
		/// return the parameter number  of HUD001Moab_MicBF_BF_ZONE_1.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_1_ParameterNumber
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// return the maximum byte size of HUD001Moab_MicBF_BF_ZONE_1.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_1_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		/// <summary>
		/// return the property identifier of HUD001Moab_MicBF_BF_ZONE_1.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_1_PropertyID
		{
			get
			{
				return 3784;
			}
		}
		/// <summary>
		/// return the parameter number  of HUD001Moab_MicBF_BF_ZONE_2.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_2_ParameterNumber
		{
			get
			{
				return 3;
			}
		}
		/// <summary>
		/// return the maximum byte size of HUD001Moab_MicBF_BF_ZONE_2.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_2_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		/// <summary>
		/// return the property identifier of HUD001Moab_MicBF_BF_ZONE_2.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_2_PropertyID
		{
			get
			{
				return 3785;
			}
		}
		/// <summary>
		/// return the parameter number  of HUD001Moab_MicBF_BF_ZONE_3.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_3_ParameterNumber
		{
			get
			{
				return 4;
			}
		}
		/// <summary>
		/// return the maximum byte size of HUD001Moab_MicBF_BF_ZONE_3.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_3_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		/// <summary>
		/// return the property identifier of HUD001Moab_MicBF_BF_ZONE_3.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_3_PropertyID
		{
			get
			{
				return 3786;
			}
		}
		/// <summary>
		/// return the parameter number  of HUD001Moab_MicBF_BF_ZONE_4.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_4_ParameterNumber
		{
			get
			{
				return 5;
			}
		}
		/// <summary>
		/// return the maximum byte size of HUD001Moab_MicBF_BF_ZONE_4.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_4_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		/// <summary>
		/// return the property identifier of HUD001Moab_MicBF_BF_ZONE_4.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_4_PropertyID
		{
			get
			{
				return 3787;
			}
		}
		/// <summary>
		/// return the parameter number  of HUD001Moab_MicBF_BF_ZONE_5.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_5_ParameterNumber
		{
			get
			{
				return 6;
			}
		}
		/// <summary>
		/// return the maximum byte size of HUD001Moab_MicBF_BF_ZONE_5.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_5_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		/// <summary>
		/// return the property identifier of HUD001Moab_MicBF_BF_ZONE_5.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_5_PropertyID
		{
			get
			{
				return 3788;
			}
		}
		/// <summary>
		/// return the parameter number  of HUD001Moab_MicBF_BF_ZONE_6.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_6_ParameterNumber
		{
			get
			{
				return 7;
			}
		}
		/// <summary>
		/// return the maximum byte size of HUD001Moab_MicBF_BF_ZONE_6.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_6_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		/// <summary>
		/// return the property identifier of HUD001Moab_MicBF_BF_ZONE_6.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_ZONE_6_PropertyID
		{
			get
			{
				return 3789;
			}
		}
		/// <summary>
		/// return the parameter number  of HUD001Moab_MicBF_BF_MUTE_ON.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_MUTE_ON_ParameterNumber
		{
			get
			{
				return 8;
			}
		}
		/// <summary>
		/// return the maximum byte size of HUD001Moab_MicBF_BF_MUTE_ON.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_MUTE_ON_MaxParameterSize
		{
			get
			{
				// This matches the 200-character slice read in SetEPACommandPayload and the
				// 200-character limit in the validator. All three must change together.
				return 200;
			}
		}
		/// <summary>
		/// return the property identifier of HUD001Moab_MicBF_BF_MUTE_ON.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_MUTE_ON_PropertyID
		{
			get
			{
				return 3790;
			}
		}
		/// <summary>
		/// return the parameter number  of HUD001Moab_MicBF_BF_MUTE_OFF.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_MUTE_OFF_ParameterNumber
		{
			get
			{
				return 9;
			}
		}
		/// <summary>
		/// return the maximum byte size of HUD001Moab_MicBF_BF_MUTE_OFF.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_MUTE_OFF_MaxParameterSize
		{
			get
			{
				return 200;
			}
		}
		/// <summary>
		/// return the property identifier of HUD001Moab_MicBF_BF_MUTE_OFF.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_MUTE_OFF_PropertyID
		{
			get
			{
				return 3791;
			}
		}
		/// <summary>
		/// return the parameter number  of HUD001Moab_MicBF_BF_SER_NUMBER.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_SER_NUMBER_ParameterNumber
		{
			get
			{
				return 10;
			}
		}
		/// <summary>
		/// return the maximum byte size of HUD001Moab_MicBF_BF_SER_NUMBER.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_SER_NUMBER_MaxParameterSize
		{
			get
			{
				// This matches the 13-character slice read in SetEPACommandPayload and the
				// 13-character limit in the validator.
				return 13;
			}
		}
		/// <summary>
		/// return the property identifier of HUD001Moab_MicBF_BF_SER_NUMBER.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_SER_NUMBER_PropertyID
		{
			get
			{
				return 3792;
			}
		}
		/// <summary>
		/// return the parameter number  of HUD001Moab_MicBF_BF_PCB_NUMBER.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_PCB_NUMBER_ParameterNumber
		{
			get
			{
				return 11;
			}
		}
		/// <summary>
		/// return the maximum byte size of HUD001Moab_MicBF_BF_PCB_NUMBER.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize
		{
			get
			{
				return 13;
			}
		}
		/// <summary>
		/// return the property identifier of HUD001Moab_MicBF_BF_PCB_NUMBER.
		/// </summary>
		public static uint HUD001Moab_MicBF_BF_PCB_NUMBER_PropertyID
		{
			get
			{
				return 3793;
			}
		}
		/// <summary>
		/// return the parameter number  of ID.
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get
			{
				// ID and RmrLabel have parameter number 0 and size 0, so they add nothing to the
				// payload length and have no macro or config line of their own.
				return 0;
			}
		}
		/// <summary>
		/// return the maximum byte size of ID.
		/// </summary>
		public static uint ID_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// return the property identifier of ID.
		/// </summary>
		public static uint ID_PropertyID
		{
			get
			{
				return 4969;
			}
		}
		/// <summary>
		/// return the parameter number  of RmrLabel.
		/// </summary>
		public static uint RmrLabel_ParameterNumber
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// return the maximum byte size of RmrLabel.
		/// </summary>
		public static uint RmrLabel_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// return the property identifier of RmrLabel.
		/// </summary>
		public static uint RmrLabel_PropertyID
		{
			get
			{
				return 65538;
			}
		}

		/// <summary>
		/// Set the member variables to the default values.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.HUD001Moab_MicBF_BF_BF_MODE = 2;
			this.HUD001Moab_MicBF_BF_ZONE_1 = 1;
			this.HUD001Moab_MicBF_BF_ZONE_2 = 1;
			this.HUD001Moab_MicBF_BF_ZONE_3 = 1;
			this.HUD001Moab_MicBF_BF_ZONE_4 = 1;
			this.HUD001Moab_MicBF_BF_ZONE_5 = 1;
			this.HUD001Moab_MicBF_BF_ZONE_6 = 1;
			this.HUD001Moab_MicBF_BF_MUTE_ON = "";
			this.HUD001Moab_MicBF_BF_MUTE_OFF = "";
			this.HUD001Moab_MicBF_BF_SER_NUMBER = "";
			this.HUD001Moab_MicBF_BF_PCB_NUMBER = "";
			this.ID = 0;
			this.RmrLabel = "";
		}

		/// <summary>
		/// Sets the values from another CHUD001Moab_MicBF object.
		/// </summary>
		public void SetValues(CHUD001Moab_MicBF hud001moab_micbf)
		{
			this.HUD001Moab_MicBF_BF_BF_MODE = hud001moab_micbf.HUD001Moab_MicBF_BF_BF_MODE;
			this.HUD001Moab_MicBF_BF_ZONE_1 = hud001moab_micbf.HUD001Moab_MicBF_BF_ZONE_1;
			this.HUD001Moab_MicBF_BF_ZONE_2 = hud001moab_micbf.HUD001Moab_MicBF_BF_ZONE_2;
			this.HUD001Moab_MicBF_BF_ZONE_3 = hud001moab_micbf.HUD001Moab_MicBF_BF_ZONE_3;
			this.HUD001Moab_MicBF_BF_ZONE_4 = hud001moab_micbf.HUD001Moab_MicBF_BF_ZONE_4;
			this.HUD001Moab_MicBF_BF_ZONE_5 = hud001moab_micbf.HUD001Moab_MicBF_BF_ZONE_5;
			this.HUD001Moab_MicBF_BF_ZONE_6 = hud001moab_micbf.HUD001Moab_MicBF_BF_ZONE_6;
			this.HUD001Moab_MicBF_BF_MUTE_ON = hud001moab_micbf.HUD001Moab_MicBF_BF_MUTE_ON;
			this.HUD001Moab_MicBF_BF_MUTE_OFF = hud001moab_micbf.HUD001Moab_MicBF_BF_MUTE_OFF;
			this.HUD001Moab_MicBF_BF_SER_NUMBER = hud001moab_micbf.HUD001Moab_MicBF_BF_SER_NUMBER;
			this.HUD001Moab_MicBF_BF_PCB_NUMBER = hud001moab_micbf.HUD001Moab_MicBF_BF_PCB_NUMBER;
			this.ID = hud001moab_micbf.ID;
			this.RmrLabel = hud001moab_micbf.RmrLabel;
		}
		
		/// <summary>
		/// Compares every stored field, including ID and RmrLabel, by value. Strings are compared
		/// by content through the string == operator. Any object that is not a CHUD001Moab_MicBF,
		/// including null, is unequal.
		/// </summary>
		public override bool Equals(object other)
		{
			if (other is CHUD001Moab_MicBF)
			{
				return ((this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_BF_MODE == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_BF_MODE) && (this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_1 == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_1) && (this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_2 == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_2) && (this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_3 == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_3) && (this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_4 == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_4) && (this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_5 == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_5) && (this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_6 == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_6) && (this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_ON == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_ON) && (this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_OFF == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_OFF) && (this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_SER_NUMBER == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_SER_NUMBER) && (this._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_PCB_NUMBER == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.HUD001Moab_MicBF_BF_PCB_NUMBER) && (this._HUD001Moab_MicBF.ID == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.ID) && (this._HUD001Moab_MicBF.RmrLabel == ((CHUD001Moab_MicBF)other)._HUD001Moab_MicBF.RmrLabel));
			}
			return false;
		}
		
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Check the validity of the property values.
		/// </summary>
		/// <returns>true if every value is valid.</returns>
		public virtual bool IsValid()
		{
			return (
				IsValidHUD001Moab_MicBF_BF_BF_MODE(_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_BF_MODE) && 
				IsValidHUD001Moab_MicBF_BF_ZONE_1(_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_1) && 
				IsValidHUD001Moab_MicBF_BF_ZONE_2(_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_2) && 
				IsValidHUD001Moab_MicBF_BF_ZONE_3(_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_3) && 
				IsValidHUD001Moab_MicBF_BF_ZONE_4(_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_4) && 
				IsValidHUD001Moab_MicBF_BF_ZONE_5(_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_5) && 
				IsValidHUD001Moab_MicBF_BF_ZONE_6(_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_ZONE_6) && 
				IsValidHUD001Moab_MicBF_BF_MUTE_ON(_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_ON) && 
				IsValidHUD001Moab_MicBF_BF_MUTE_OFF(_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_MUTE_OFF) && 
				IsValidHUD001Moab_MicBF_BF_SER_NUMBER(_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_SER_NUMBER) && 
				IsValidHUD001Moab_MicBF_BF_PCB_NUMBER(_HUD001Moab_MicBF.HUD001Moab_MicBF_BF_PCB_NUMBER) && 
				IsValidID(_HUD001Moab_MicBF.ID) && 
				IsValidRmrLabel(_HUD001Moab_MicBF.RmrLabel)
			);
			
		}

		#region EPA Resolver Related Methods

		/// <summary>
		/// Get this block configuration as a string.
		/// </summary>
		/// <param name="configString">the output configuration string</param>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// The prefix is the sub-block number 7 and the ID. For ID 12 and mode 2, the first
			// line written is "7,12,7,1,2" followed by CRLF.
			string prefix = string.Format("{0},{1},", (ushort)7, this.ID);
			GetEPAConfigString(prefix, ref configString);
		}
		
		/// <summary>
		/// Get this block configuration as a string.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)1, HUD001Moab_MicBF_BF_BF_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)2, HUD001Moab_MicBF_BF_ZONE_1);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)3, HUD001Moab_MicBF_BF_ZONE_2);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)4, HUD001Moab_MicBF_BF_ZONE_3);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)5, HUD001Moab_MicBF_BF_ZONE_4);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)6, HUD001Moab_MicBF_BF_ZONE_5);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)7, HUD001Moab_MicBF_BF_ZONE_6);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)8, HUD001Moab_MicBF_BF_MUTE_ON);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)9, HUD001Moab_MicBF_BF_MUTE_OFF);
		}
		
		/// <summary>
		/// Get this block configuration as a string.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Unlike the other config methods, this one replaces configString rather than
			// appending to it. For ID 12 the result is "7,12".
			configString = string.Format("{0},{1}", (ushort)7, this.ID);
		}

		/// <summary>
		/// Get a single property as a macro command string.
		/// </summary>
		/// <param name="prefix">command prefix</param>
		/// <param name="subBlockNumber">subblock number</param>
		/// <param name="parameterNumber">parameter number</param>
		/// <param name="macrostring">EPA macro string</param>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// The result is empty unless the sub-block is 7 and the parameter is 1 to 9.
			// Parameters 10 and 11, which are the serial and PCB numbers, and any other numbers
			// also give an empty string.
			macrostring = string.Empty;
			string modifier = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			switch(subBlockNumber)
			{
				case 7:
					switch(parameterNumber)
					{
						case 1:
							// The macro holds only the prefix and the value, for example "P,2" for
							// prefix "P" and mode 2. The sub-block and parameter numbers are not
							// included.
							macrostring = string.Format("{0},{1}", prefix, HUD001Moab_MicBF_BF_BF_MODE);
							break;
						case 2:
							macrostring = string.Format("{0},{1}", prefix, HUD001Moab_MicBF_BF_ZONE_1);
							break;
						case 3:
							macrostring = string.Format("{0},{1}", prefix, HUD001Moab_MicBF_BF_ZONE_2);
							break;
						case 4:
							macrostring = string.Format("{0},{1}", prefix, HUD001Moab_MicBF_BF_ZONE_3);
							break;
						case 5:
							macrostring = string.Format("{0},{1}", prefix, HUD001Moab_MicBF_BF_ZONE_4);
							break;
						case 6:
							macrostring = string.Format("{0},{1}", prefix, HUD001Moab_MicBF_BF_ZONE_5);
							break;
						case 7:
							macrostring = string.Format("{0},{1}", prefix, HUD001Moab_MicBF_BF_ZONE_6);
							break;
						case 8:
							macrostring = string.Format("{0},{1}", prefix, HUD001Moab_MicBF_BF_MUTE_ON);
							break;
						case 9:
							macrostring = string.Format("{0},{1}", prefix, HUD001Moab_MicBF_BF_MUTE_OFF);
							break;
						case 10:
							break;
						case 11:
							break;
						default:
							break;
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Get the payload length of this block.
		/// </summary>
		/// <param name="payloadLength">payload length as a decimal string</param>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the maximum sizes of every field sent on the wire. With the shown sizes this is
			// 7 numeric fields of 3 each (21), plus 200 + 200 + 13 + 13 for the strings (426),
			// plus 0 for ID, giving "447". RmrLabel is not counted.
			uint length = 0;
			length += HUD001Moab_MicBF_BF_BF_MODE_MaxParameterSize;
			length += HUD001Moab_MicBF_BF_ZONE_1_MaxParameterSize;
			length += HUD001Moab_MicBF_BF_ZONE_2_MaxParameterSize;
			length += HUD001Moab_MicBF_BF_ZONE_3_MaxParameterSize;
			length += HUD001Moab_MicBF_BF_ZONE_4_MaxParameterSize;
			length += HUD001Moab_MicBF_BF_ZONE_5_MaxParameterSize;
			length += HUD001Moab_MicBF_BF_ZONE_6_MaxParameterSize;
			length += HUD001Moab_MicBF_BF_MUTE_ON_MaxParameterSize;
			length += HUD001Moab_MicBF_BF_MUTE_OFF_MaxParameterSize;
			length += HUD001Moab_MicBF_BF_SER_NUMBER_MaxParameterSize;
			length += HUD001Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize;
			length += ID_MaxParameterSize;
			payloadLength = string.Format("{0}", length);
		}

		/// <summary>
		/// Get all properties as an EPA command payload.
		/// </summary>
		/// <param name="payload">command payload</param>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The third argument is the digit count of the current value, for example 1 for a mode
			// of 2. The second is the field's maximum size, 3.
			payload += C1Packet.ConvertNumberToString(this.HUD001Moab_MicBF_BF_BF_MODE, HUD001Moab_MicBF_BF_BF_MODE_MaxParameterSize, HUD001Moab_MicBF_BF_BF_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.HUD001Moab_MicBF_BF_ZONE_1, HUD001Moab_MicBF_BF_ZONE_1_MaxParameterSize, HUD001Moab_MicBF_BF_ZONE_1.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.HUD001Moab_MicBF_BF_ZONE_2, HUD001Moab_MicBF_BF_ZONE_2_MaxParameterSize, HUD001Moab_MicBF_BF_ZONE_2.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.HUD001Moab_MicBF_BF_ZONE_3, HUD001Moab_MicBF_BF_ZONE_3_MaxParameterSize, HUD001Moab_MicBF_BF_ZONE_3.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.HUD001Moab_MicBF_BF_ZONE_4, HUD001Moab_MicBF_BF_ZONE_4_MaxParameterSize, HUD001Moab_MicBF_BF_ZONE_4.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.HUD001Moab_MicBF_BF_ZONE_5, HUD001Moab_MicBF_BF_ZONE_5_MaxParameterSize, HUD001Moab_MicBF_BF_ZONE_5.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.HUD001Moab_MicBF_BF_ZONE_6, HUD001Moab_MicBF_BF_ZONE_6_MaxParameterSize, HUD001Moab_MicBF_BF_ZONE_6.ToString().Length);
			// The strings are appended after all numeric fields, in the order SetEPACommandPayload
			// reads them: mute-on, mute-off, serial number, PCB number.
			payload += this.HUD001Moab_MicBF_BF_MUTE_ON.PadRight((int)HUD001Moab_MicBF_BF_MUTE_ON_MaxParameterSize, (char)0x00);
			payload += this.HUD001Moab_MicBF_BF_MUTE_OFF.PadRight((int)HUD001Moab_MicBF_BF_MUTE_OFF_MaxParameterSize, (char)0x00);
			payload += this.HUD001Moab_MicBF_BF_SER_NUMBER.PadRight((int)HUD001Moab_MicBF_BF_SER_NUMBER_MaxParameterSize, (char)0x00);
			payload += this.HUD001Moab_MicBF_BF_PCB_NUMBER.PadRight((int)HUD001Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize, (char)0x00);
		}

		/// <summary>
		/// Set all properties from an EPA command payload.
		/// </summary>
		/// <param name="payload">command payload</param>
		public virtual void SetEPACommandPayload(string payload)
		{
			int pos = 0;
			// The numeric fields are read in parameter order from position 0, and the same pos is
			// carried forward, so the string fields start wherever the last numeric read left it.
			// Changing the order here or in GetEPACommandPayload shifts every later field.
			this.HUD001Moab_MicBF_BF_BF_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, HUD001Moab_MicBF_BF_BF_MODE_MaxParameterSize));
			this.HUD001Moab_MicBF_BF_ZONE_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, HUD001Moab_MicBF_BF_ZONE_1_MaxParameterSize));
			this.HUD001Moab_MicBF_BF_ZONE_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, HUD001Moab_MicBF_BF_ZONE_2_MaxParameterSize));
			this.HUD001Moab_MicBF_BF_ZONE_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, HUD001Moab_MicBF_BF_ZONE_3_MaxParameterSize));
			this.HUD001Moab_MicBF_BF_ZONE_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, HUD001Moab_MicBF_BF_ZONE_4_MaxParameterSize));
			this.HUD001Moab_MicBF_BF_ZONE_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, HUD001Moab_MicBF_BF_ZONE_5_MaxParameterSize));
			this.HUD001Moab_MicBF_BF_ZONE_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, HUD001Moab_MicBF_BF_ZONE_6_MaxParameterSize));
			// Mute-on and mute-off are taken as fixed 200-character slices, and the serial and PCB
			// numbers as 13-character slices: 426 characters after the numeric part. Substring
			// throws ArgumentOutOfRangeException if the payload is shorter than pos plus the slice
			// width.
			this.HUD001Moab_MicBF_BF_MUTE_ON = payload.Substring(pos, 200).Trim((char)0x00);
			pos += 200;
			this.HUD001Moab_MicBF_BF_MUTE_OFF = payload.Substring(pos, 200).Trim((char)0x00);
			pos += 200;
			this.HUD001Moab_MicBF_BF_SER_NUMBER = payload.Substring(pos, 13).Trim((char)0x00);
			pos += 13;
			this.HUD001Moab_MicBF_BF_PCB_NUMBER = payload.Substring(pos, 13).Trim((char)0x00);
			pos += 13;
		}
		#endregion // EPA Resolver Related Methods
		
		#region Property Validation

		/// <summary>
		/// Check if value of HUD001Moab_MicBF_BF_BF_MODE is valid
		/// </summary>
		/// <param name="hud001moab_micbf_bf_bf_mode">Value to be set</param>
		protected bool IsValidHUD001Moab_MicBF_BF_BF_MODE(byte hud001moab_micbf_bf_bf_mode)
		{
			bool isvalid = true;
			// Only 2 and 3 pass. The setter clamps into this range first, so for values coming
			// through the property this check cannot fail.
			if (hud001moab_micbf_bf_bf_mode < 2 || hud001moab_micbf_bf_bf_mode > 3) 
			{
				isvalid = false;
			}
			else if (((hud001moab_micbf_bf_bf_mode-2) % 1) != 0 && hud001moab_micbf_bf_bf_mode != 3) 
			{
				isvalid = false;		
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of HUD001Moab_MicBF_BF_ZONE_1 is valid
		/// </summary>
		/// <param name="hud001moab_micbf_bf_zone_1">Value to be set</param>
		protected bool IsValidHUD001Moab_MicBF_BF_ZONE_1(byte hud001moab_micbf_bf_zone_1)
		{
			bool isvalid = true;
			// Zone states 0, 1 and 2 pass. The default for every zone is 1.
			if (hud001moab_micbf_bf_zone_1 < 0 || hud001moab_micbf_bf_zone_1 > 2) 
			{
				isvalid = false;
			}
			else if ((hud001moab_micbf_bf_zone_1 % 1) != 0 && hud001moab_micbf_bf_zone_1 != 2) 
			{
				isvalid = false;		
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of HUD001Moab_MicBF_BF_ZONE_2 is valid
		/// </summary>
		/// <param name="hud001moab_micbf_bf_zone_2">Value to be set</param>
		protected bool IsValidHUD001Moab_MicBF_BF_ZONE_2(byte hud001moab_micbf_bf_zone_2)
		{
			bool isvalid = true;
			if (hud001moab_micbf_bf_zone_2 < 0 || hud001moab_micbf_bf_zone_2 > 2) 
			{
				isvalid = false;
			}
			else if ((hud001moab_micbf_bf_zone_2 % 1) != 0 && hud001moab_micbf_bf_zone_2 != 2) 
			{
				isvalid = false;		
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of HUD001Moab_MicBF_BF_ZONE_3 is valid
		/// </summary>
		/// <param name="hud001moab_micbf_bf_zone_3">Value to be set</param>
		protected bool IsValidHUD001Moab_MicBF_BF_ZONE_3(byte hud001moab_micbf_bf_zone_3)
		{
			bool isvalid = true;
			if (hud001moab_micbf_bf_zone_3 < 0 || hud001moab_micbf_bf_zone_3 > 2) 
			{
				isvalid = false;
			}
			else if ((hud001moab_micbf_bf_zone_3 % 1) != 0 && hud001moab_micbf_bf_zone_3 != 2) 
			{
				isvalid = false;		
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of HUD001Moab_MicBF_BF_ZONE_4 is valid
		/// </summary>
		/// <param name="hud001moab_micbf_bf_zone_4">Value to be set</param>
		protected bool IsValidHUD001Moab_MicBF_BF_ZONE_4(byte hud001moab_micbf_bf_zone_4)
		{
			bool isvalid = true;
			if (hud001moab_micbf_bf_zone_4 < 0 || hud001moab_micbf_bf_zone_4 > 2) 
			{
				isvalid = false;
			}
			else if ((hud001moab_micbf_bf_zone_4 % 1) != 0 && hud001moab_micbf_bf_zone_4 != 2) 
			{
				isvalid = false;		
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of HUD001Moab_MicBF_BF_ZONE_5 is valid
		/// </summary>
		/// <param name="hud001moab_micbf_bf_zone_5">Value to be set</param>
		protected bool IsValidHUD001Moab_MicBF_BF_ZONE_5(byte hud001moab_micbf_bf_zone_5)
		{
			bool isvalid = true;
			if (hud001moab_micbf_bf_zone_5 < 0 || hud001moab_micbf_bf_zone_5 > 2) 
			{
				isvalid = false;
			}
			else if ((hud001moab_micbf_bf_zone_5 % 1) != 0 && hud001moab_micbf_bf_zone_5 != 2) 
			{
				isvalid = false;		
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of HUD001Moab_MicBF_BF_ZONE_6 is valid
		/// </summary>
		/// <param name="hud001moab_micbf_bf_zone_6">Value to be set</param>
		protected bool IsValidHUD001Moab_MicBF_BF_ZONE_6(byte hud001moab_micbf_bf_zone_6)
		{
			bool isvalid = true;
			if (hud001moab_micbf_bf_zone_6 < 0 || hud001moab_micbf_bf_zone_6 > 2) 
			{
				isvalid = false;
			}
			else if ((hud001moab_micbf_bf_zone_6 % 1) != 0 && hud001moab_micbf_bf_zone_6 != 2) 
			{
				isvalid = false;		
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of HUD001Moab_MicBF_BF_MUTE_ON is valid
		/// </summary>
		/// <param name="hud001moab_micbf_bf_mute_on">Value to be set</param>
		protected bool IsValidHUD001Moab_MicBF_BF_MUTE_ON(string hud001moab_micbf_bf_mute_on)
		{
			bool isvalid = true;
			// An empty string is accepted, and null or more than 200 characters is rejected. The
			// limit counts characters, not encoded bytes.
			if (hud001moab_micbf_bf_mute_on == null || hud001moab_micbf_bf_mute_on.Length < 0 || hud001moab_micbf_bf_mute_on.Length > 200) 
			{
				isvalid = false;
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of HUD001Moab_MicBF_BF_MUTE_OFF is valid
		/// </summary>
		/// <param name="hud001moab_micbf_bf_mute_off">Value to be set</param>
		protected bool IsValidHUD001Moab_MicBF_BF_MUTE_OFF(string hud001moab_micbf_bf_mute_off)
		{
			bool isvalid = true;
			if (hud001moab_micbf_bf_mute_off == null || hud001moab_micbf_bf_mute_off.Length < 0 || hud001moab_micbf_bf_mute_off.Length > 200) 
			{
				isvalid = false;
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of HUD001Moab_MicBF_BF_SER_NUMBER is valid
		/// </summary>
		/// <param name="hud001moab_micbf_bf_ser_number">Value to be set</param>
		protected bool IsValidHUD001Moab_MicBF_BF_SER_NUMBER(string hud001moab_micbf_bf_ser_number)
		{
			bool isvalid = true;
			// Serial numbers up to 13 characters pass, and an empty string is accepted.
			if (hud001moab_micbf_bf_ser_number == null || hud001moab_micbf_bf_ser_number.Length < 0 || hud001moab_micbf_bf_ser_number.Length > 13) 
			{
				isvalid = false;
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of HUD001Moab_MicBF_BF_PCB_NUMBER is valid
		/// </summary>
		/// <param name="hud001moab_micbf_bf_pcb_number">Value to be set</param>
		protected bool IsValidHUD001Moab_MicBF_BF_PCB_NUMBER(string hud001moab_micbf_bf_pcb_number)
		{
			bool isvalid = true;
			if (hud001moab_micbf_bf_pcb_number == null || hud001moab_micbf_bf_pcb_number.Length < 0 || hud001moab_micbf_bf_pcb_number.Length > 13) 
			{
				isvalid = false;
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of ID is valid
		/// </summary>
		/// <param name="id">Value to be set</param>
		protected bool IsValidID(uint id)
		{
			bool isvalid = true;
			// Accepts 0 to 4294967040, the same bound the ID setter clamps to.
			if (id < 0 || id > 4294967040) 
			{
				isvalid = false;
			}
			else if ((id % 1) != 0 && id != 4294967040) 
			{
				isvalid = false;		
			}
			return isvalid;
		}
		
		/// <summary>
		/// Check if value of RmrLabel is valid
		/// </summary>
		/// <param name="rmrlabel">Value to be set</param>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isvalid = true;
			// Labels up to 255 characters pass. The label never appears in a payload or config
			// line.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) 
			{
				isvalid = false;
			}
			return isvalid;
		}
		#endregion // Property Validation

		#region Notification Management

		/// <summary>
		/// Declared virtual, so a derived class may replace the event, but OnPropertyChanged raises
		/// this declaration.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Events fire only while _SendNotification is true and at least one handler is
            // attached. An unsubscribed instance can be changed freely with no cost beyond the
            // assignment.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged( this, new PropertyChangedEventArgs(name) );
            }
        }

		#endregion Notification Management

    }
    #endregion // Blocks
}
