using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
	public class CHUD001HProcessingFILTER_9 : INotifyPropertyChanged
	{
		private SHUD001HProcessingFILTER_9 _HUD001HProcessingFILTER_9;

		#region *** Constants ***

		/// <summary>
		/// ParameterNumber values 1 to 7 are the numbers used in the configuration lines and the
		/// macro switch. MaxParameterSize values are the payload field widths, and PropertyID
		/// values are not used elsewhere in this class.
		/// </summary>
		public static uint HUD001HProcessingFILTER_9_FILTER_9_TYPE_ParameterNumber
		{
			get
			{
				return 1;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_TYPE_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_TYPE_PropertyID
		{
			get
			{
				return 2566;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_FCY_ParameterNumber
		{
			get
			{
				return 2;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_FCY_MaxParameterSize
		{
			get
			{
				return 10;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_FCY_PropertyID
		{
			get
			{
				return 2567;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_GAIN_ParameterNumber
		{
			get
			{
				return 3;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_GAIN_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_GAIN_PropertyID
		{
			get
			{
				return 2568;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_SLOPE_ParameterNumber
		{
			get
			{
				return 4;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_SLOPE_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_SLOPE_PropertyID
		{
			get
			{
				return 2569;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_SFT_ParameterNumber
		{
			get
			{
				return 5;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_SFT_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_SFT_PropertyID
		{
			get
			{
				return 2570;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_BW_ParameterNumber
		{
			get
			{
				return 6;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_BW_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_BW_PropertyID
		{
			get
			{
				return 2571;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_ENABLE_ParameterNumber
		{
			get
			{
				return 7;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_ENABLE_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}

		public static uint HUD001HProcessingFILTER_9_FILTER_9_ENABLE_PropertyID
		{
			get
			{
				return 2572;
			}
		}

		/// <summary>
		/// ID and RmrLabel have parameter number 0 and size 0, so they add nothing to the payload
		/// length.
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get
			{
				return 0;
			}
		}

		public static uint ID_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}

		public static uint ID_PropertyID
		{
			get
			{
				return 3413;
			}
		}

		public static uint RmrLabel_ParameterNumber
		{
			get
			{
				return 0;
			}
		}

		public static uint RmrLabel_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}

		public static uint RmrLabel_PropertyID
		{
			get
			{
				return 65538;
			}
		}

		#endregion

		// The following should be the only members that need to be implemented when editing indivual properties

		#region *** HUD001HProcessingFILTER_9 ***

		#region HUD001HProcessingFILTER_9_FILTER_9_TYPE

		public byte HUD001HProcessingFILTER_9_FILTER_9_TYPE
		{
			get
			{
				return _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_TYPE;
			}

			set
			{
				byte new_hud001hprocessingfilter_9_filter_9_type = value;
				// Any byte is accepted and clamped before validation, so 200 is stored as 11.
				// Every set raises PropertyChanged, even when the value is unchanged.
				if (new_hud001hprocessingfilter_9_filter_9_type > 11) new_hud001hprocessingfilter_9_filter_9_type = 11;
				if (new_hud001hprocessingfilter_9_filter_9_type < 0) new_hud001hprocessingfilter_9_filter_9_type = 0;
				if (IsValidHUD001HProcessingFILTER_9_FILTER_9_TYPE(new_hud001hprocessingfilter_9_filter_9_type))
				{
					_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_TYPE = new_hud001hprocessingfilter_9_filter_9_type;
					OnPropertyChanged("HUD001HProcessingFILTER_9_FILTER_9_TYPE");
				}
			}
		}
		#endregion

		#region HUD001HProcessingFILTER_9_FILTER_9_FCY

		public string HUD001HProcessingFILTER_9_FILTER_9_FCY
		{
			get
			{
				return _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_FCY;
			}

			set
			{
				string new_hud001hprocessingfilter_9_filter_9_fcy = value;
				// A rejected value (null, or longer than 10 characters) is dropped silently. The
				// old value stays and no notification is raised. An empty string is accepted.
				if (IsValidHUD001HProcessingFILTER_9_FILTER_9_FCY(new_hud001hprocessingfilter_9_filter_9_fcy))
				{
					_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_FCY = new_hud001hprocessingfilter_9_filter_9_fcy;
					OnPropertyChanged("HUD001HProcessingFILTER_9_FILTER_9_FCY");
				}
			}
		}
		#endregion

		#region HUD001HProcessingFILTER_9_FILTER_9_GAIN

		public string HUD001HProcessingFILTER_9_FILTER_9_GAIN
		{
			get
			{
				return _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_GAIN;
			}

			set
			{
				string new_hud001hprocessingfilter_9_filter_9_gain = value;
				// Null or more than 7 characters is ignored without notification. An empty string
				// is accepted.
				if (IsValidHUD001HProcessingFILTER_9_FILTER_9_GAIN(new_hud001hprocessingfilter_9_filter_9_gain))
				{
					_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_GAIN = new_hud001hprocessingfilter_9_filter_9_gain;
					OnPropertyChanged("HUD001HProcessingFILTER_9_FILTER_9_GAIN");
				}
			}
		}
		#endregion

		#region HUD001HProcessingFILTER_9_FILTER_9_SLOPE

		public string HUD001HProcessingFILTER_9_FILTER_9_SLOPE
		{
			get
			{
				return _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SLOPE;
			}

			set
			{
				string new_hud001hprocessingfilter_9_filter_9_slope = value;
				// Null or more than 7 characters is ignored without notification.
				if (IsValidHUD001HProcessingFILTER_9_FILTER_9_SLOPE(new_hud001hprocessingfilter_9_filter_9_slope))
				{
					_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SLOPE = new_hud001hprocessingfilter_9_filter_9_slope;
					OnPropertyChanged("HUD001HProcessingFILTER_9_FILTER_9_SLOPE");
				}
			}
		}
		#endregion

		#region HUD001HProcessingFILTER_9_FILTER_9_SFT

		public string HUD001HProcessingFILTER_9_FILTER_9_SFT
		{
			get
			{
				return _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SFT;
			}

			set
			{
				string new_hud001hprocessingfilter_9_filter_9_sft = value;
				// Null or more than 3 characters is ignored without notification.
				if (IsValidHUD001HProcessingFILTER_9_FILTER_9_SFT(new_hud001hprocessingfilter_9_filter_9_sft))
				{
					_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SFT = new_hud001hprocessingfilter_9_filter_9_sft;
					OnPropertyChanged("HUD001HProcessingFILTER_9_FILTER_9_SFT");
				}
			}
		}
		#endregion

		#region HUD001HProcessingFILTER_9_FILTER_9_BW

		public string HUD001HProcessingFILTER_9_FILTER_9_BW
		{
			get
			{
				return _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_BW;
			}

			set
			{
				string new_hud001hprocessingfilter_9_filter_9_bw = value;
				// Null or more than 7 characters is ignored without notification.
				if (IsValidHUD001HProcessingFILTER_9_FILTER_9_BW(new_hud001hprocessingfilter_9_filter_9_bw))
				{
					_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_BW = new_hud001hprocessingfilter_9_filter_9_bw;
					OnPropertyChanged("HUD001HProcessingFILTER_9_FILTER_9_BW");
				}
			}
		}
		#endregion

		#region HUD001HProcessingFILTER_9_FILTER_9_ENABLE

		public byte HUD001HProcessingFILTER_9_FILTER_9_ENABLE
		{
			get
			{
				return _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_ENABLE;
			}

			set
			{
				byte new_hud001hprocessingfilter_9_filter_9_enable = value;
				// Values above 2 are stored as 2, so the field only ever holds 0, 1 or 2.
				if (new_hud001hprocessingfilter_9_filter_9_enable > 2) new_hud001hprocessingfilter_9_filter_9_enable = 2;
				if (new_hud001hprocessingfilter_9_filter_9_enable < 0) new_hud001hprocessingfilter_9_filter_9_enable = 0;
				if (IsValidHUD001HProcessingFILTER_9_FILTER_9_ENABLE(new_hud001hprocessingfilter_9_filter_9_enable))
				{
					_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_ENABLE = new_hud001hprocessingfilter_9_filter_9_enable;
					OnPropertyChanged("HUD001HProcessingFILTER_9_FILTER_9_ENABLE");
				}
			}
		}
		#endregion

		#region ID

		// parameter name: ID
		public UInt32 ID
		{
			get
			{
				return _HUD001HProcessingFILTER_9.ID;
			}

			set
			{
				UInt32 new_id = value;
				// Values above 4294967040 are stored as 4294967040.
				if (new_id > 4294967040) new_id = 4294967040;
				if (new_id < 0) new_id = 0;
				if (IsValidID(new_id))
				{
					_HUD001HProcessingFILTER_9.ID = new_id;
					OnPropertyChanged("ID");
				}
			}
		}
		#endregion

		#region RmrLabel

		// parameter name: RmrLabel
		public string RmrLabel
		{
			get
			{
				return _HUD001HProcessingFILTER_9.RmrLabel;
			}

			set
			{
				string new_rmrlabel = value;
				// Null or more than 255 characters is ignored without notification.
				if (IsValidRmrLabel(new_rmrlabel))
				{
					_HUD001HProcessingFILTER_9.RmrLabel = new_rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		#endregion

		#endregion

		#region *** HUD001HProcessingFILTER_9 ***

		/// <summary>
		/// Backing store for every property. Outside Equals and the getters, all writes go through
		/// the validating setters.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SHUD001HProcessingFILTER_9
		{

			// HUD001HProcessingFILTER_9_FILTER_9_TYPE 
			public byte HUD001HProcessingFILTER_9_FILTER_9_TYPE;

			// HUD001HProcessingFILTER_9_FILTER_9_FCY 
			public string HUD001HProcessingFILTER_9_FILTER_9_FCY;

			// HUD001HProcessingFILTER_9_FILTER_9_GAIN 
			public string HUD001HProcessingFILTER_9_FILTER_9_GAIN;

			// HUD001HProcessingFILTER_9_FILTER_9_SLOPE 
			public string HUD001HProcessingFILTER_9_FILTER_9_SLOPE;

			// HUD001HProcessingFILTER_9_FILTER_9_SFT 
			public string HUD001HProcessingFILTER_9_FILTER_9_SFT;

			// HUD001HProcessingFILTER_9_FILTER_9_BW 
			public string HUD001HProcessingFILTER_9_FILTER_9_BW;

			// HUD001HProcessingFILTER_9_FILTER_9_ENABLE 
			public byte HUD001HProcessingFILTER_9_FILTER_9_ENABLE;

			// ID
			public uint ID;

			// RmrLabel
			public string RmrLabel;
		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public CHUD001HProcessingFILTER_9()
		{
			// The struct's string fields start as null. Setting them here means the getters and
			// Equals see empty strings even if an override of SetDefaultValues skips a field.
			_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_FCY = string.Empty;
			_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_GAIN = string.Empty;
			_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SLOPE = string.Empty;
			_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SFT = string.Empty;
			_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_BW = string.Empty;
			_HUD001HProcessingFILTER_9.RmrLabel = string.Empty;

			SetDefaultValues();
		}

		/// <summary>
		/// Constructor that deep copies the passed in HUD001HProcessingFILTER_9
		/// </summary>
		/// <param name="hud001hprocessingfilter_9"> Instance that will be deep copied into the new instance</param>
		public CHUD001HProcessingFILTER_9(CHUD001HProcessingFILTER_9 hud001hprocessingfilter_9)
			: this()
		{
			// this() runs first, so the defaults are applied and then overwritten. A null argument
			// throws NullReferenceException inside SetValues. No listener can be attached yet, so
			// the per-property notifications reach no one.
			SetValues(hud001hprocessingfilter_9);
		}

		/// <summary>
		/// Destructor which does nothing
		/// </summary>
		~CHUD001HProcessingFILTER_9()
		{
		}

		/// <summary>
		/// Sets the values of this instance to it's default values
		/// <para> Setting values to it's default refers to the values defined in the blank.xml.</para>
		/// </summary>
		public virtual void SetDefaultValues()
		{
			HUD001HProcessingFILTER_9_FILTER_9_TYPE = 0;
			HUD001HProcessingFILTER_9_FILTER_9_FCY = @"";
			HUD001HProcessingFILTER_9_FILTER_9_GAIN = @"";
			HUD001HProcessingFILTER_9_FILTER_9_SLOPE = @"";
			HUD001HProcessingFILTER_9_FILTER_9_SFT = @"";
			HUD001HProcessingFILTER_9_FILTER_9_BW = @"";
			HUD001HProcessingFILTER_9_FILTER_9_ENABLE = 0;
			ID = 0;
			RmrLabel = @"";
		}

		/// <summary>
		/// Sets the values of this instance to the values of the passed in instance
		/// <para> The does a value by value copy not a deep copy.  If the instance </para>
		/// <para> contains collections, the collections will contain the same item </para>
		/// <para> references as the item in the instance </para>
		/// </summary>
		/// <param name="hud001hprocessingfilter_9"> instance to get values from </param>
		public void SetValues(CHUD001HProcessingFILTER_9 hud001hprocessingfilter_9)
		{
			// Copies through the public setters, so each value is clamped and validated again and
			// each one raises PropertyChanged. A null argument throws NullReferenceException.
			HUD001HProcessingFILTER_9_FILTER_9_TYPE = hud001hprocessingfilter_9.HUD001HProcessingFILTER_9_FILTER_9_TYPE;
			HUD001HProcessingFILTER_9_FILTER_9_FCY = hud001hprocessingfilter_9.HUD001HProcessingFILTER_9_FILTER_9_FCY;
			HUD001HProcessingFILTER_9_FILTER_9_GAIN = hud001hprocessingfilter_9.HUD001HProcessingFILTER_9_FILTER_9_GAIN;
			HUD001HProcessingFILTER_9_FILTER_9_SLOPE = hud001hprocessingfilter_9.HUD001HProcessingFILTER_9_FILTER_9_SLOPE;
			HUD001HProcessingFILTER_9_FILTER_9_SFT = hud001hprocessingfilter_9.HUD001HProcessingFILTER_9_FILTER_9_SFT;
			HUD001HProcessingFILTER_9_FILTER_9_BW = hud001hprocessingfilter_9.HUD001HProcessingFILTER_9_FILTER_9_BW;
			HUD001HProcessingFILTER_9_FILTER_9_ENABLE = hud001hprocessingfilter_9.HUD001HProcessingFILTER_9_FILTER_9_ENABLE;
			ID = hud001hprocessingfilter_9.ID;
			RmrLabel = hud001hprocessingfilter_9.RmrLabel;
		}

		/// <summary>
		/// Overidden Equals function 
		/// </summary>
		/// <param name="other">HUD001HProcessingFILTER_9 that will be compared for equality</param>
		/// <returns>true if the two HUD001HProcessingFILTER_9 have the same values</returns>
		public override bool Equals(object other)
		{
			// Compares the backing fields directly, including ID and RmrLabel. Strings are
			// compared by value and are case-sensitive.
			if (other is CHUD001HProcessingFILTER_9)
				return _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_TYPE == ((CHUD001HProcessingFILTER_9)other)._HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_TYPE && _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_FCY == ((CHUD001HProcessingFILTER_9)other)._HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_FCY && _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_GAIN == ((CHUD001HProcessingFILTER_9)other)._HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_GAIN && _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SLOPE == ((CHUD001HProcessingFILTER_9)other)._HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SLOPE && _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SFT == ((CHUD001HProcessingFILTER_9)other)._HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SFT && _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_BW == ((CHUD001HProcessingFILTER_9)other)._HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_BW && _HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_ENABLE == ((CHUD001HProcessingFILTER_9)other)._HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_ENABLE && _HUD001HProcessingFILTER_9.ID == ((CHUD001HProcessingFILTER_9)other)._HUD001HProcessingFILTER_9.ID && _HUD001HProcessingFILTER_9.RmrLabel == ((CHUD001HProcessingFILTER_9)other)._HUD001HProcessingFILTER_9.RmrLabel;
			else
					return false;
		}

		/// <summary>
		/// Overridden GetHashCode function 
		/// </summary>
		/// <returns>Hash code for this instance</returns>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// IsValid function
		/// </summary>
		/// <returns>true if all of the values are valid</returns>
		public virtual bool IsValid()
		{
			// Short-circuits, returning false at the first field that fails its check.
			return IsValidHUD001HProcessingFILTER_9_FILTER_9_TYPE(_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_TYPE) && IsValidHUD001HProcessingFILTER_9_FILTER_9_FCY(_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_FCY) && IsValidHUD001HProcessingFILTER_9_FILTER_9_GAIN(_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_GAIN) && IsValidHUD001HProcessingFILTER_9_FILTER_9_SLOPE(_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SLOPE) && IsValidHUD001HProcessingFILTER_9_FILTER_9_SFT(_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SFT) && IsValidHUD001HProcessingFILTER_9_FILTER_9_BW(_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_BW) && IsValidHUD001HProcessingFILTER_9_FILTER_9_ENABLE(_HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_ENABLE) && IsValidID(_HUD001HProcessingFILTER_9.ID) && IsValidRmrLabel(_HUD001HProcessingFILTER_9.RmrLabel);
		}

		#region *** Epa Configuration String Creation ***

		/// <summary>
		/// Appends current data as a string in the proper EPA Configuration string format, beginning with the sub block number and the ID
		/// </summary>
		/// <param name="configString">A string that will have the current HUD001HProcessingFILTER_9 EPA Configuration string appended to it</param>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// Prefix is the sub block number 12 and the ID, for example "12,5," for ID 5.
			string configBeginning = string.Format("{0},{1},", 12, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}


		/// <summary>
		/// Appends current data as a string in the proper EPA Configuration string
		/// </summary>
		/// <param name="configBeginning">An string that is to be appended to the beginning of the epaConfigurationString</param>
		/// <param name="configString">An out string that will have the current HUD001HProcessingFILTER_9 EPA Configuration string appended to it.</param>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{

			// HUD001HProcessingFILTER_9_FILTER_9_TYPE 
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 1, HUD001HProcessingFILTER_9_FILTER_9_TYPE);

			// HUD001HProcessingFILTER_9_FILTER_9_FCY 
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 2, HUD001HProcessingFILTER_9_FILTER_9_FCY);

			// HUD001HProcessingFILTER_9_FILTER_9_GAIN 
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 3, HUD001HProcessingFILTER_9_FILTER_9_GAIN);

			// HUD001HProcessingFILTER_9_FILTER_9_SLOPE 
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 4, HUD001HProcessingFILTER_9_FILTER_9_SLOPE);

			// HUD001HProcessingFILTER_9_FILTER_9_SFT 
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 5, HUD001HProcessingFILTER_9_FILTER_9_SFT);

			// HUD001HProcessingFILTER_9_FILTER_9_BW 
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 6, HUD001HProcessingFILTER_9_FILTER_9_BW);

			// HUD001HProcessingFILTER_9_FILTER_9_ENABLE 
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 12, 7, HUD001HProcessingFILTER_9_FILTER_9_ENABLE);
		}
		#endregion

		#region *** Epa Configuration Group String Creation ***
		/// <summary>
		/// Sets the string that is to be included as part of a group in a IPT file 
		/// </summary>
		/// <param name="configString">A string that will be set to the sub block number and the ID.</param>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Replaces configString rather than appending to it, for example "12,5" for ID 5.
			configString = string.Format("{0},{1}", 12, ID);
		}
		#endregion

		#region *** Epa Macro Command String ***
		/// <summary>
		/// Sets the string in the proper EPA Configuration string macro request format
		/// </summary>
		/// <param name="prefix">Something to be put before the actual macro command</param>
		/// <param name="subBlockNumber">Sub block number</param>
		/// <param name="parameterNumber">Parameter number</param>
		/// <param name="macrostring">A string that will be set to the current HUD001HProcessingFILTER_9 EPA Macro string.</param>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first, so a sub block other than 12 or a parameter number outside 1 to 7
			// leaves an empty string. The result holds only the prefix and the value, for example
			// prefix "A" with GAIN "3.5" gives "A,3.5".
			macrostring = string.Empty;
			string tempString = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == 12)
			{
				switch (parameterNumber)
				{
					case 1: 
					{
						macrostring = string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_9_FILTER_9_TYPE);
						break;
					}

					case 2: 
					{
						macrostring = string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_9_FILTER_9_FCY);
						break;
					}

					case 3: 
					{
						macrostring = string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_9_FILTER_9_GAIN);
						break;
					}

					case 4: 
					{
						macrostring = string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_9_FILTER_9_SLOPE);
						break;
					}

					case 5: 
					{
						macrostring = string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_9_FILTER_9_SFT);
						break;
					}

					case 6: 
					{
						macrostring = string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_9_FILTER_9_BW);
						break;
					}

					case 7: 
					{
						macrostring = string.Format("{0},{1}", prefix, HUD001HProcessingFILTER_9_FILTER_9_ENABLE);
						break;
					}

				}
			}
		}
		#endregion

		#region *** Epa Payload Length Command String ***
		/// <summary>
		/// Sets the string to the payload length in the proper EPA Configuration string length request format
		/// </summary>
		/// <param name="payloadLength">A string that will be set to the current HUD001HProcessingFILTER_9 EPA payload length.</param>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sum of the fixed field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, so payloadLength
			// is set to "43". The ID width is 0 and adds nothing.
			uint hud001hprocessingfilter_9_epa_length = HUD001HProcessingFILTER_9_FILTER_9_TYPE_MaxParameterSize + HUD001HProcessingFILTER_9_FILTER_9_FCY_MaxParameterSize + HUD001HProcessingFILTER_9_FILTER_9_GAIN_MaxParameterSize + HUD001HProcessingFILTER_9_FILTER_9_SLOPE_MaxParameterSize + HUD001HProcessingFILTER_9_FILTER_9_SFT_MaxParameterSize + HUD001HProcessingFILTER_9_FILTER_9_BW_MaxParameterSize + HUD001HProcessingFILTER_9_FILTER_9_ENABLE_MaxParameterSize + ID_MaxParameterSize;
			payloadLength = string.Format("{0}", hud001hprocessingfilter_9_epa_length);
		}
		#endregion

		#region *** Epa Payload Command String ***
		/// <summary>
		/// Appends current data as a string in the proper EPA Configuration string payload command format
		/// </summary>
		/// <param name="payload">An out string that will have the current HUD001HProcessingFILTER_9 EPA payload command string appended to it.</param>
		public virtual void GetEPACommandPayload(ref string payload)
		{

			// HUD001HProcessingFILTER_9_FILTER_9_TYPE 
			payload += C1Packet.ConvertNumberToString(HUD001HProcessingFILTER_9_FILTER_9_TYPE, HUD001HProcessingFILTER_9_FILTER_9_TYPE_MaxParameterSize, HUD001HProcessingFILTER_9_FILTER_9_TYPE.ToString().Length);

			// HUD001HProcessingFILTER_9_FILTER_9_FCY 
			payload += HUD001HProcessingFILTER_9_FILTER_9_FCY.PadRight((int)HUD001HProcessingFILTER_9_FILTER_9_FCY_MaxParameterSize, '\0');

			// HUD001HProcessingFILTER_9_FILTER_9_GAIN 
			payload += HUD001HProcessingFILTER_9_FILTER_9_GAIN.PadRight((int)HUD001HProcessingFILTER_9_FILTER_9_GAIN_MaxParameterSize, '\0');

			// HUD001HProcessingFILTER_9_FILTER_9_SLOPE 
			payload += HUD001HProcessingFILTER_9_FILTER_9_SLOPE.PadRight((int)HUD001HProcessingFILTER_9_FILTER_9_SLOPE_MaxParameterSize, '\0');

			// HUD001HProcessingFILTER_9_FILTER_9_SFT 
			payload += HUD001HProcessingFILTER_9_FILTER_9_SFT.PadRight((int)HUD001HProcessingFILTER_9_FILTER_9_SFT_MaxParameterSize, '\0');

			// HUD001HProcessingFILTER_9_FILTER_9_BW 
			payload += HUD001HProcessingFILTER_9_FILTER_9_BW.PadRight((int)HUD001HProcessingFILTER_9_FILTER_9_BW_MaxParameterSize, '\0');

			// HUD001HProcessingFILTER_9_FILTER_9_ENABLE 
			payload += C1Packet.ConvertNumberToString(HUD001HProcessingFILTER_9_FILTER_9_ENABLE, HUD001HProcessingFILTER_9_FILTER_9_ENABLE_MaxParameterSize, HUD001HProcessingFILTER_9_FILTER_9_ENABLE.ToString().Length);
		}

		/// <summary>
		/// Sets current data using the string that is in the proper EPA Configuration string payload command format
		/// </summary>
		/// <param name="payload">payload to set the data</param>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Fields are read in the same order GetEPACommandPayload writes them, and currIndex
			// carries the read position from one field to the next. Reordering either method
			// breaks the round trip. ID and RmrLabel are not part of the payload and are left
			// untouched.
			int currIndex = 0;

			// HUD001HProcessingFILTER_9_FILTER_9_TYPE 
			HUD001HProcessingFILTER_9_FILTER_9_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currIndex, HUD001HProcessingFILTER_9_FILTER_9_TYPE_MaxParameterSize));

			// HUD001HProcessingFILTER_9_FILTER_9_FCY 
			HUD001HProcessingFILTER_9_FILTER_9_FCY = payload.Substring(currIndex, 10).Trim('\0');
			// Each string field is read at a fixed width that matches its MaxParameterSize: FCY
			// 10, GAIN 7, SLOPE 7, SFT 3, BW 7. Substring throws ArgumentOutOfRangeException if
			// the payload ends before a field does. Trim('\0') strips NUL padding from both ends
			// only, so "1000" followed by six NULs becomes "1000" and spaces are kept.
			currIndex += 10;

			// HUD001HProcessingFILTER_9_FILTER_9_GAIN 
			HUD001HProcessingFILTER_9_FILTER_9_GAIN = payload.Substring(currIndex, 7).Trim('\0');
			currIndex += 7;

			// HUD001HProcessingFILTER_9_FILTER_9_SLOPE 
			HUD001HProcessingFILTER_9_FILTER_9_SLOPE = payload.Substring(currIndex, 7).Trim('\0');
			currIndex += 7;

			// HUD001HProcessingFILTER_9_FILTER_9_SFT 
			HUD001HProcessingFILTER_9_FILTER_9_SFT = payload.Substring(currIndex, 3).Trim('\0');
			currIndex += 3;

			// HUD001HProcessingFILTER_9_FILTER_9_BW 
			HUD001HProcessingFILTER_9_FILTER_9_BW = payload.Substring(currIndex, 7).Trim('\0');
			currIndex += 7;

			// HUD001HProcessingFILTER_9_FILTER_9_ENABLE 
			HUD001HProcessingFILTER_9_FILTER_9_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currIndex, HUD001HProcessingFILTER_9_FILTER_9_ENABLE_MaxParameterSize));
		}
		#endregion

		#region *** IsValidXXX functions ***

		#region IsValidHUD001HProcessingFILTER_9_FILTER_9_TYPE

		/// <summary>
		/// Validates the value is valid
		/// </summary>
		/// <param name="hud001hprocessingfilter_9_filter_9_type">Value to validate</param>
		/// <returns>true if the value is valid, false otherwise</returns>
		protected bool IsValidHUD001HProcessingFILTER_9_FILTER_9_TYPE(byte hud001hprocessingfilter_9_filter_9_type)
		{
			bool retVal = true;
			// Accepts 0 to 11 inclusive, the same range the setter clamps to.
			if ((hud001hprocessingfilter_9_filter_9_type < 0) || (hud001hprocessingfilter_9_filter_9_type > 11))
				retVal = false;
			else if (((hud001hprocessingfilter_9_filter_9_type % 1) != 0) && (hud001hprocessingfilter_9_filter_9_type != 11))
				retVal = false;
			return retVal;
		}
		#endregion

		#region IsValidHUD001HProcessingFILTER_9_FILTER_9_FCY

		/// <summary>
		/// Validates the value is valid
		/// </summary>
		/// <param name="hud001hprocessingfilter_9_filter_9_fcy">Value to validate</param>
		/// <returns>true if the value is valid, false otherwise</returns>
		protected bool IsValidHUD001HProcessingFILTER_9_FILTER_9_FCY(string hud001hprocessingfilter_9_filter_9_fcy)
		{
			bool retVal = true;
			// Null is rejected. Empty and anything up to 10 characters is accepted, the same width
			// as FCY_MaxParameterSize.
			if (hud001hprocessingfilter_9_filter_9_fcy == null || hud001hprocessingfilter_9_filter_9_fcy.Length < 0 || hud001hprocessingfilter_9_filter_9_fcy.Length > 10)
				retVal = false;
			return retVal;
		}
		#endregion

		#region IsValidHUD001HProcessingFILTER_9_FILTER_9_GAIN

		/// <summary>
		/// Validates the value is valid
		/// </summary>
		/// <param name="hud001hprocessingfilter_9_filter_9_gain">Value to validate</param>
		/// <returns>true if the value is valid, false otherwise</returns>
		protected bool IsValidHUD001HProcessingFILTER_9_FILTER_9_GAIN(string hud001hprocessingfilter_9_filter_9_gain)
		{
			bool retVal = true;
			if (hud001hprocessingfilter_9_filter_9_gain == null || hud001hprocessingfilter_9_filter_9_gain.Length < 0 || hud001hprocessingfilter_9_filter_9_gain.Length > 7)
				retVal = false;
			return retVal;
		}
		#endregion

		#region IsValidHUD001HProcessingFILTER_9_FILTER_9_SLOPE

		/// <summary>
		/// Validates the value is valid
		/// </summary>
		/// <param name="hud001hprocessingfilter_9_filter_9_slope">Value to validate</param>
		/// <returns>true if the value is valid, false otherwise</returns>
		protected bool IsValidHUD001HProcessingFILTER_9_FILTER_9_SLOPE(string hud001hprocessingfilter_9_filter_9_slope)
		{
			bool retVal = true;
			if (hud001hprocessingfilter_9_filter_9_slope == null || hud001hprocessingfilter_9_filter_9_slope.Length < 0 || hud001hprocessingfilter_9_filter_9_slope.Length > 7)
				retVal = false;
			return retVal;
		}
		#endregion

		#region IsValidHUD001HProcessingFILTER_9_FILTER_9_SFT

		/// <summary>
		/// Validates the value is valid
		/// </summary>
		/// <param name="hud001hprocessingfilter_9_filter_9_sft">Value to validate</param>
		/// <returns>true if the value is valid, false otherwise</returns>
		protected bool IsValidHUD001HProcessingFILTER_9_FILTER_9_SFT(string hud001hprocessingfilter_9_filter_9_sft)
		{
			bool retVal = true;
			if (hud001hprocessingfilter_9_filter_9_sft == null || hud001hprocessingfilter_9_filter_9_sft.Length < 0 || hud001hprocessingfilter_9_filter_9_sft.Length > 3)
				retVal = false;
			return retVal;
		}
		#endregion

		#region IsValidHUD001HProcessingFILTER_9_FILTER_9_BW

		/// <summary>
		/// Validates the value is valid
		/// </summary>
		/// <param name="hud001hprocessingfilter_9_filter_9_bw">Value to validate</param>
		/// <returns>true if the value is valid, false otherwise</returns>
		protected bool IsValidHUD001HProcessingFILTER_9_FILTER_9_BW(string hud001hprocessingfilter_9_filter_9_bw)
		{
			bool retVal = true;
			if (hud001hprocessingfilter_9_filter_9_bw == null || hud001hprocessingfilter_9_filter_9_bw.Length < 0 || hud001hprocessingfilter_9_filter_9_bw.Length > 7)
				retVal = false;
			return retVal;
		}
		#endregion

		#region IsValidHUD001HProcessingFILTER_9_FILTER_9_ENABLE

		/// <summary>
		/// Validates the value is valid
		/// </summary>
		/// <param name="hud001hprocessingfilter_9_filter_9_enable">Value to validate</param>
		/// <returns>true if the value is valid, false otherwise</returns>
		protected bool IsValidHUD001HProcessingFILTER_9_FILTER_9_ENABLE(byte hud001hprocessingfilter_9_filter_9_enable)
		{
			bool retVal = true;
			if ((hud001hprocessingfilter_9_filter_9_enable < 0) || (hud001hprocessingfilter_9_filter_9_enable > 2))
				retVal = false;
			else if (((hud001hprocessingfilter_9_filter_9_enable % 1) != 0) && (hud001hprocessingfilter_9_filter_9_enable != 2))
				retVal = false;
			return retVal;
		}
		#endregion

		#region IsValidID
		/// <summary>
		/// Validates the value is valid
		/// </summary>
		/// <param name="id">Value to validate</param>
		/// <returns>true if the value is valid, false otherwise</returns>
		protected bool IsValidID(UInt32 id)
		{
			bool retVal = true;
			if ((id < 0) || (id > 4294967040))
				retVal = false;
			else if (((id % 1) != 0) && (id != 4294967040))
				retVal = false;
			return retVal;
		}
		#endregion

		#region IsValidRmrLabel
		/// <summary>
		/// Validates the value is valid
		/// </summary>
		/// <param name="rmrlabel">Value to validate</param>
		/// <returns>true if the value is valid, false otherwise</returns>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool retVal = true;
			// Up to 255 characters is accepted. RmrLabel is not part of the payload, so this limit
			// has no MaxParameterSize counterpart.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
				retVal = false;
			return retVal;
		}
		#endregion

		#endregion

		#region *** Notify Property Changed ***

		/// <summary>
		/// Fire off this event if one of the values changes so anything listening knows to update
		/// </summary>
		/// <param name="name">Name of the property that has changed</param>
		protected virtual void OnPropertyChanged(string name)
		{
			// Notifications go out only when a listener is attached and _SendNotification is set.
			if (PropertyChanged != null && _SendNotification)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		public virtual event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region *** General Parse Functions ***

		protected List<XElement> _UnknownNodes = new List<XElement>();

		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		private bool _SendNotification = true;

		#endregion
	}
}
