/*
 * Holds one set of level settings: a gain and its upper and lower limits, each from -20 to 30, two
 * small codes from 0 to 2, a label of up to 129 characters, a 32-bit ID and a second label of up
 * to 255 characters. Every write from outside goes through a property setter, which clamps or
 * checks the value, stores it in one private struct and raises PropertyChanged. Static members
 * give each setting a parameter number, a field width and a property ID. The text builders use
 * these to produce config lines, macro strings, a payload length and a fixed-width command
 * payload. SetEPACommandPayload reads that payload back in the same field order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
	public class CTIMP014D20MicrophoneLEVEL : INotifyPropertyChanged
	{
		/// <summary>
		/// Sequential layout with byte packing holds every stored value. Getters and Equals read
		/// these fields directly, while all outside writes pass through the setters' clamping and
		/// checks.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		struct STIMP014D20MicrophoneLEVEL
		{
			public Int16		TIMP014D20MicrophoneLEVEL_LEVEL_GAIN;
			public byte		TIMP014D20MicrophoneLEVEL_LEVEL_MUTE;
			public Int16		TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN;
			public Int16		TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN;
			public byte		TIMP014D20MicrophoneLEVEL_LEVEL_MODE;
			public string		TIMP014D20MicrophoneLEVEL_LEVEL_LABEL;
			public UInt32		ID;
			public string		RmrLabel;
		}

		/// <summary>
		/// Single backing store for all eight values. It is a struct, so SetValues copies values
		/// field by field rather than sharing state between instances.
		/// </summary>
		private STIMP014D20MicrophoneLEVEL _TIMP014D20MicrophoneLEVEL;

		/// <summary>
		/// Both lists start empty and are protected, so derived classes can reach them.
		/// </summary>
		protected List<XElement>     _UnknownNodes = new List<XElement>();
		protected List<XAttribute>   _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// Starts true. While it is false, OnPropertyChanged raises no events, but setters still
		/// store values.
		/// </summary>
		private bool _SendNotification = true;

		/// <summary>
		/// Both strings are set to empty before SetDefaultValues runs, so neither holds null even
		/// if an override of the virtual SetDefaultValues leaves them alone. No handlers can be
		/// attached yet, so the default assignments raise no events.
		/// </summary>
		public CTIMP014D20MicrophoneLEVEL()
		{
			_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_LABEL = string.Empty;
			_TIMP014D20MicrophoneLEVEL.RmrLabel = string.Empty;

			SetDefaultValues();
		}

		/// <summary>
		/// this() applies the defaults first, then SetValues copies each property through its
		/// setter. A null argument throws NullReferenceException on the first read.
		/// </summary>
		public CTIMP014D20MicrophoneLEVEL(CTIMP014D20MicrophoneLEVEL timp014d20microphonelevel) : this()
		{
			SetValues(timp014d20microphonelevel);
		}

		~CTIMP014D20MicrophoneLEVEL()
		{
		}

		/// <summary>
		/// The value is clamped to -20..30 before validation, so any Int16 is accepted. For
		/// example, 45 stores 30 and -100 stores -20.
		/// </summary>
		public Int16 TIMP014D20MicrophoneLEVEL_LEVEL_GAIN
		{
			get
			{
				return _TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_GAIN;
			}
			set
			{
				// The event fires on every accepted write, even when the stored value does not
				// change.
				Int16 timp014d20microphonelevel_level_gain = value;

				// override value
				if (timp014d20microphonelevel_level_gain > 30) timp014d20microphonelevel_level_gain = 30;
				if (timp014d20microphonelevel_level_gain < -20) timp014d20microphonelevel_level_gain = -20;

				if (IsValidTIMP014D20MicrophoneLEVEL_LEVEL_GAIN(timp014d20microphonelevel_level_gain))
				{
					_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_GAIN = timp014d20microphonelevel_level_gain;

					// notify that value was updated
					OnPropertyChanged("TIMP014D20MicrophoneLEVEL_LEVEL_GAIN");
				}
			}
		}

		/// <summary>
		/// Clamped to 0..2. For example, writing 7 stores 2.
		/// </summary>
		public byte TIMP014D20MicrophoneLEVEL_LEVEL_MUTE
		{
			get
			{
				return _TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MUTE;
			}
			set
			{
				byte timp014d20microphonelevel_level_mute = value;

				// override value
				if (timp014d20microphonelevel_level_mute > 2) timp014d20microphonelevel_level_mute = 2;
				if (timp014d20microphonelevel_level_mute < 0) timp014d20microphonelevel_level_mute = 0;

				if (IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MUTE(timp014d20microphonelevel_level_mute))
				{
					_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MUTE = timp014d20microphonelevel_level_mute;

					// notify that value was updated
					OnPropertyChanged("TIMP014D20MicrophoneLEVEL_LEVEL_MUTE");
				}
			}
		}

		/// <summary>
		/// Same -20..30 clamp as the gain. It is not compared with the gain or with the lower
		/// limit, so a maximum below the minimum is stored as given.
		/// </summary>
		public Int16 TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN
		{
			get
			{
				return _TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN;
			}
			set
			{
				Int16 timp014d20microphonelevel_level_max_gain = value;

				// override value
				if (timp014d20microphonelevel_level_max_gain > 30) timp014d20microphonelevel_level_max_gain = 30;
				if (timp014d20microphonelevel_level_max_gain < -20) timp014d20microphonelevel_level_max_gain = -20;

				if (IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN(timp014d20microphonelevel_level_max_gain))
				{
					_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN = timp014d20microphonelevel_level_max_gain;

					// notify that value was updated
					OnPropertyChanged("TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN");
				}
			}
		}

		/// <summary>
		/// Same -20..30 clamp as the gain, with no check against the upper limit.
		/// </summary>
		public Int16 TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN
		{
			get
			{
				return _TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN;
			}
			set
			{
				Int16 timp014d20microphonelevel_level_min_gain = value;

				// override value
				if (timp014d20microphonelevel_level_min_gain > 30) timp014d20microphonelevel_level_min_gain = 30;
				if (timp014d20microphonelevel_level_min_gain < -20) timp014d20microphonelevel_level_min_gain = -20;

				if (IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN(timp014d20microphonelevel_level_min_gain))
				{
					_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN = timp014d20microphonelevel_level_min_gain;

					// notify that value was updated
					OnPropertyChanged("TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN");
				}
			}
		}

		/// <summary>
		/// Clamped to 0..2 in the same way as the mute value.
		/// </summary>
		public byte TIMP014D20MicrophoneLEVEL_LEVEL_MODE
		{
			get
			{
				return _TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MODE;
			}
			set
			{
				byte timp014d20microphonelevel_level_mode = value;

				// override value
				if (timp014d20microphonelevel_level_mode > 2) timp014d20microphonelevel_level_mode = 2;
				if (timp014d20microphonelevel_level_mode < 0) timp014d20microphonelevel_level_mode = 0;

				if (IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MODE(timp014d20microphonelevel_level_mode))
				{
					_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MODE = timp014d20microphonelevel_level_mode;

					// notify that value was updated
					OnPropertyChanged("TIMP014D20MicrophoneLEVEL_LEVEL_MODE");
				}
			}
		}

		/// <summary>
		/// Not clamped. Null or a string longer than 129 characters is rejected silently: the old
		/// value stays and no event fires.
		/// </summary>
		public string TIMP014D20MicrophoneLEVEL_LEVEL_LABEL
		{
			get
			{
				return _TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_LABEL;
			}
			set
			{
				string timp014d20microphonelevel_level_label = value;

				if (IsValidTIMP014D20MicrophoneLEVEL_LEVEL_LABEL(timp014d20microphonelevel_level_label))
				{
					_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_LABEL = timp014d20microphonelevel_level_label;

					// notify that value was updated
					OnPropertyChanged("TIMP014D20MicrophoneLEVEL_LEVEL_LABEL");
				}
			}
		}

		/// <summary>
		/// Values above 0xFFFFFF00 are stored as 0xFFFFFF00. Smaller values are kept as given.
		/// </summary>
		public UInt32 ID
		{
			get
			{
				return _TIMP014D20MicrophoneLEVEL.ID;
			}
			set
			{
				UInt32 id = value;

				// override value
				if (id > 0xFFFFFF00) id = 0xFFFFFF00;
				if (id < 0x0) id = 0x0;

				if (IsValidID(id))
				{
					_TIMP014D20MicrophoneLEVEL.ID = id;

					// notify that value was updated
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Like the first label but with a 255-character limit. Null or longer text leaves the old
		/// value and raises nothing.
		/// </summary>
		public string RmrLabel
		{
			get
			{
				return _TIMP014D20MicrophoneLEVEL.RmrLabel;
			}
			set
			{
				string rmrlabel = value;

				if (IsValidRmrLabel(rmrlabel))
				{
					_TIMP014D20MicrophoneLEVEL.RmrLabel = rmrlabel;

					// notify that value was updated
					OnPropertyChanged("RmrLabel");
				}
			}
		}


		/// <summary>
		/// The parameter numbers 1, 2, 5, 6, 7 and 8 for the six settings are the same numbers
		/// written by GetEPAConfigString and matched in GetEPAMacroString.
		/// </summary>
		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_GAIN_ParameterNumber
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Width of this field in the command payload. GetEPACommandPayload and
		/// SetEPACommandPayload both use it, so changing it changes the payload layout on both
		/// sides.
		/// </summary>
		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize
		{
			get
			{
				return 8;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_GAIN_PropertyID
		{
			get
			{
				return 1902;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MUTE_ParameterNumber
		{
			get
			{
				return 2;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MUTE_PropertyID
		{
			get
			{
				return 1903;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN_ParameterNumber
		{
			get
			{
				return 5;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN_PropertyID
		{
			get
			{
				return 1904;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN_ParameterNumber
		{
			get
			{
				return 6;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN_PropertyID
		{
			get
			{
				return 1905;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MODE_ParameterNumber
		{
			get
			{
				return 7;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MODE_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_MODE_PropertyID
		{
			get
			{
				return 1906;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_LABEL_ParameterNumber
		{
			get
			{
				return 8;
			}
		}

		/// <summary>
		/// The 129-character payload width equals the label's length limit in
		/// IsValidTIMP014D20MicrophoneLEVEL_LEVEL_LABEL. Because of this, padding to this width
		/// never has to shorten a stored label.
		/// </summary>
		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_LABEL_MaxParameterSize
		{
			get
			{
				return 129;
			}
		}

		public static uint TIMP014D20MicrophoneLEVEL_LEVEL_LABEL_PropertyID
		{
			get
			{
				return 1907;
			}
		}

		/// <summary>
		/// ID and RmrLabel report parameter number 0 and size 0. Neither is written to or read from
		/// the command payload.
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


		/// <summary>
		/// Each default goes through its setter, so defaults are checked like any other write and
		/// raise PropertyChanged when handlers exist. Max 30 and min -20 match the clamp limits.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			TIMP014D20MicrophoneLEVEL_LEVEL_GAIN = 0;
			TIMP014D20MicrophoneLEVEL_LEVEL_MUTE = 0;
			TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN = 30;
			TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN = -20;
			TIMP014D20MicrophoneLEVEL_LEVEL_MODE = 0;
			TIMP014D20MicrophoneLEVEL_LEVEL_LABEL = "";
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// Copies through the setters, so values are checked again and one event fires per
		/// property. The source object is left unchanged.
		/// </summary>
		public void SetValues(CTIMP014D20MicrophoneLEVEL timp014d20microphonelevel)
		{
			TIMP014D20MicrophoneLEVEL_LEVEL_GAIN = timp014d20microphonelevel.TIMP014D20MicrophoneLEVEL_LEVEL_GAIN;
			TIMP014D20MicrophoneLEVEL_LEVEL_MUTE = timp014d20microphonelevel.TIMP014D20MicrophoneLEVEL_LEVEL_MUTE;
			TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN = timp014d20microphonelevel.TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN;
			TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN = timp014d20microphonelevel.TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN;
			TIMP014D20MicrophoneLEVEL_LEVEL_MODE = timp014d20microphonelevel.TIMP014D20MicrophoneLEVEL_LEVEL_MODE;
			TIMP014D20MicrophoneLEVEL_LEVEL_LABEL = timp014d20microphonelevel.TIMP014D20MicrophoneLEVEL_LEVEL_LABEL;
			ID = timp014d20microphonelevel.ID;
			RmrLabel = timp014d20microphonelevel.RmrLabel;
		}

		/// <summary>
		/// Compares all eight stored fields directly, with strings compared by value. The is test
		/// lets an instance of a derived class compare equal.
		/// </summary>
		public override bool Equals(object other)
		{
			if (!(other is CTIMP014D20MicrophoneLEVEL)) return false;
			return	_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_GAIN == ((CTIMP014D20MicrophoneLEVEL)other)._TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_GAIN &&
					_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MUTE == ((CTIMP014D20MicrophoneLEVEL)other)._TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MUTE &&
					_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN == ((CTIMP014D20MicrophoneLEVEL)other)._TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN &&
					_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN == ((CTIMP014D20MicrophoneLEVEL)other)._TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN &&
					_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MODE == ((CTIMP014D20MicrophoneLEVEL)other)._TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MODE &&
					_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_LABEL == ((CTIMP014D20MicrophoneLEVEL)other)._TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_LABEL &&
					_TIMP014D20MicrophoneLEVEL.ID == ((CTIMP014D20MicrophoneLEVEL)other)._TIMP014D20MicrophoneLEVEL.ID &&
					_TIMP014D20MicrophoneLEVEL.RmrLabel == ((CTIMP014D20MicrophoneLEVEL)other)._TIMP014D20MicrophoneLEVEL.RmrLabel;
		}

		/// <summary>
		/// Only ID is hashed. Equal objects always share an ID, so this agrees with Equals. Objects
		/// that differ only in other fields get the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Runs each validator on the stored values. Setters only store values that pass these
		/// checks, so this reports false only if the struct was filled some other way.
		/// </summary>
		public virtual bool IsValid()
		{
			return
				IsValidTIMP014D20MicrophoneLEVEL_LEVEL_GAIN(_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_GAIN) &&
				IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MUTE(_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MUTE) &&
				IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN(_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN) &&
				IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN(_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN) &&
				IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MODE(_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_MODE) &&
				IsValidTIMP014D20MicrophoneLEVEL_LEVEL_LABEL(_TIMP014D20MicrophoneLEVEL.TIMP014D20MicrophoneLEVEL_LEVEL_LABEL) &&
				IsValidID(_TIMP014D20MicrophoneLEVEL.ID) &&
				IsValidRmrLabel(_TIMP014D20MicrophoneLEVEL.RmrLabel);
		}

		/// <summary>
		/// Builds the prefix "1,&lt;ID&gt;,". For example, ID 7 gives "1,7,", which the overload
		/// below puts in front of each line.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = string.Format("{0},{1},", (UInt16)1, ID);

			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Appends, rather than replaces, six CRLF-terminated lines of the form prefix, sub-block
		/// 1, parameter number, value. For example, with prefix "1,7," and gain -5 the first line
		/// is "1,7,1,1,-5". The label is written as plain text.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)1, TIMP014D20MicrophoneLEVEL_LEVEL_GAIN);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)2, TIMP014D20MicrophoneLEVEL_LEVEL_MUTE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)5, TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)6, TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)7, TIMP014D20MicrophoneLEVEL_LEVEL_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)8, TIMP014D20MicrophoneLEVEL_LEVEL_LABEL);
		}

		/// <summary>
		/// Overwrites configString with "1,&lt;ID&gt;", with no trailing comma or line break,
		/// unlike the config lines above.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", (UInt16)1, ID);
		}

		/// <summary>
		/// Clears the output first, so any sub-block other than 1 or an unlisted parameter number,
		/// such as 3 or 4, yields an empty string.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;

			string matchString = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

			if (subBlockNumber == 1)
			{
				// Cases follow the static ParameterNumber values. For example, prefix "P" with
				// parameter 6 and minimum gain -20 gives "P,-20".
				switch (parameterNumber)
				{
					case 1: macrostring = string.Format("{0},{1}", prefix, TIMP014D20MicrophoneLEVEL_LEVEL_GAIN); break;
					case 2: macrostring = string.Format("{0},{1}", prefix, TIMP014D20MicrophoneLEVEL_LEVEL_MUTE); break;
					case 5: macrostring = string.Format("{0},{1}", prefix, TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN); break;
					case 6: macrostring = string.Format("{0},{1}", prefix, TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN); break;
					case 7: macrostring = string.Format("{0},{1}", prefix, TIMP014D20MicrophoneLEVEL_LEVEL_MODE); break;
					case 8: macrostring = string.Format("{0},{1}", prefix, TIMP014D20MicrophoneLEVEL_LEVEL_LABEL); break;
				}
			}
		}

		/// <summary>
		/// Adds up the field widths: 8 + 3 + 6 + 6 + 3 + 129 + 0 for ID = 155, which is returned as
		/// the decimal text "155". The RmrLabel size is not added.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			UInt32 payloadSize = 0;

			payloadSize += TIMP014D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize;
			payloadSize += TIMP014D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize;
			payloadSize += TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize;
			payloadSize += TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize;
			payloadSize += TIMP014D20MicrophoneLEVEL_LEVEL_MODE_MaxParameterSize;
			payloadSize += TIMP014D20MicrophoneLEVEL_LEVEL_LABEL_MaxParameterSize;
			payloadSize += ID_MaxParameterSize;

			payloadLength = string.Format("{0}", payloadSize);
		}

		/// <summary>
		/// Appends the five numbers and then the label, in the order SetEPACommandPayload reads
		/// them. Each number is passed with its width constant and the length of its decimal text.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneLEVEL_LEVEL_GAIN, TIMP014D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize, TIMP014D20MicrophoneLEVEL_LEVEL_GAIN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneLEVEL_LEVEL_MUTE, TIMP014D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize, TIMP014D20MicrophoneLEVEL_LEVEL_MUTE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN, TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN, TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneLEVEL_LEVEL_MODE, TIMP014D20MicrophoneLEVEL_LEVEL_MODE_MaxParameterSize, TIMP014D20MicrophoneLEVEL_LEVEL_MODE.ToString().Length);
			// The label is padded with NUL characters to exactly 129, so "Mic" becomes "Mic"
			// followed by 126 NULs. A 129-character label gets no padding.
			payload += TIMP014D20MicrophoneLEVEL_LEVEL_LABEL.PadRight((int)TIMP014D20MicrophoneLEVEL_LEVEL_LABEL_MaxParameterSize, '\0');
		}

		/// <summary>
		/// Each ConvertStringToNumber call moves payloadIndex forward by reference, so the reads
		/// must stay in the same order and widths as GetEPACommandPayload. Convert throws
		/// OverflowException for a number outside Int16 or byte range. Numbers inside that range
		/// but outside a setting's limits are clamped by the setters.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int payloadIndex = 0;

			TIMP014D20MicrophoneLEVEL_LEVEL_GAIN = Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP014D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize));
			TIMP014D20MicrophoneLEVEL_LEVEL_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP014D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize));
			TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN = Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize));
			TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN = Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize));
			TIMP014D20MicrophoneLEVEL_LEVEL_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP014D20MicrophoneLEVEL_LEVEL_MODE_MaxParameterSize));
			// Substring throws ArgumentOutOfRangeException if fewer than 129 characters remain.
			// Trim removes the NUL padding from both ends.
			TIMP014D20MicrophoneLEVEL_LEVEL_LABEL = payload.Substring(payloadIndex, 129).Trim('\0');
			payloadIndex += 129;
		}

		/// <summary>
		/// Accepts -20 through 30 inclusive. Because the setter clamps first, this test fails only
		/// through IsValid on values written directly to the struct.
		/// </summary>
		protected bool IsValidTIMP014D20MicrophoneLEVEL_LEVEL_GAIN(Int16 timp014d20microphonelevel_level_gain)
		{
			bool isValid = true;

			if (timp014d20microphonelevel_level_gain < -20 || timp014d20microphonelevel_level_gain > 30) isValid = false;
			else if ((timp014d20microphonelevel_level_gain - -20) % 1 != 0 && timp014d20microphonelevel_level_gain != 30) isValid = false;

			return isValid;
		}

		/// <summary>
		/// Accepts 0 through 2 inclusive, the same range the mute setter clamps to.
		/// </summary>
		protected bool IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MUTE(byte timp014d20microphonelevel_level_mute)
		{
			bool isValid = true;

			if (timp014d20microphonelevel_level_mute < 0 || timp014d20microphonelevel_level_mute > 2) isValid = false;
			else if (timp014d20microphonelevel_level_mute % 1 != 0 && timp014d20microphonelevel_level_mute != 2) isValid = false;

			return isValid;
		}

		protected bool IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MAX_GAIN(Int16 timp014d20microphonelevel_level_max_gain)
		{
			bool isValid = true;

			if (timp014d20microphonelevel_level_max_gain < -20 || timp014d20microphonelevel_level_max_gain > 30) isValid = false;
			else if ((timp014d20microphonelevel_level_max_gain - -20) % 1 != 0 && timp014d20microphonelevel_level_max_gain != 30) isValid = false;

			return isValid;
		}

		protected bool IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MIN_GAIN(Int16 timp014d20microphonelevel_level_min_gain)
		{
			bool isValid = true;

			if (timp014d20microphonelevel_level_min_gain < -20 || timp014d20microphonelevel_level_min_gain > 30) isValid = false;
			else if ((timp014d20microphonelevel_level_min_gain - -20) % 1 != 0 && timp014d20microphonelevel_level_min_gain != 30) isValid = false;

			return isValid;
		}

		protected bool IsValidTIMP014D20MicrophoneLEVEL_LEVEL_MODE(byte timp014d20microphonelevel_level_mode)
		{
			bool isValid = true;

			if (timp014d20microphonelevel_level_mode < 0 || timp014d20microphonelevel_level_mode > 2) isValid = false;
			else if (timp014d20microphonelevel_level_mode % 1 != 0 && timp014d20microphonelevel_level_mode != 2) isValid = false;

			return isValid;
		}

		/// <summary>
		/// An empty label is valid. Only null and labels over 129 characters fail.
		/// </summary>
		protected bool IsValidTIMP014D20MicrophoneLEVEL_LEVEL_LABEL(string timp014d20microphonelevel_level_label)
		{
			bool isValid = true;

			if (timp014d20microphonelevel_level_label == null || timp014d20microphonelevel_level_label.Length < 0 || timp014d20microphonelevel_level_label.Length > 129)
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Accepts up to 0xFFFFFF00, the same limit the ID setter clamps to.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			bool isValid = true;

			if (id < 0x0 || id > 0xFFFFFF00) isValid = false;
			else if (id % 1 != 0 && id != 0xFFFFFF00) isValid = false;

			return isValid;
		}

		/// <summary>
		/// An empty string is valid. Only null and strings over 255 characters fail.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;

			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				isValid = false;
			}

			return isValid;
		}

		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when at least one handler is attached and _SendNotification is
		/// true. The name passed is the exact property name, so bindings by name pick up the
		/// change.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
