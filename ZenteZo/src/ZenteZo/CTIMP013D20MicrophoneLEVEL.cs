/*
 * Holds one set of microphone level settings: gain, mute, maximum and minimum gain, mode, a label,
 * an ID and a second label. Every write goes through a property setter, which clamps numbers into
 * range, checks the value with a matching validator and raises PropertyChanged. The same stored
 * values are turned into several text forms: comma-separated config lines, a single macro value
 * selected by sub-block and parameter number, a fixed-width command payload, and its length.
 * SetEPACommandPayload reads that payload back in the same field order that GetEPACommandPayload
 * writes it, so the two methods must stay in step.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZenteZo
{
	public class CTIMP013D20MicrophoneLEVEL: INotifyPropertyChanged
	{
		/// <summary>
		/// Backing storage for every property, packed with no padding between fields. Equals and
		/// IsValid read these fields directly, while the setters are the only path that clamps and
		/// checks values before storing them.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		private struct STIMP013D20MicrophoneLEVEL
		{
			public short TIMP013D20MicrophoneLEVEL_LEVEL_GAIN;
			public byte  TIMP013D20MicrophoneLEVEL_LEVEL_MUTE;
			public short TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN;
			public short TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN;
			public byte  LEVEL_MODE;
			public string TIMP013D20MicrophoneLEVEL_LEVEL_LABEL;
			public uint ID;
			public string RmrLabel;
		};
		
		/// <summary>
		/// The single instance of the packed struct. Because it is a value-type field, the copy
		/// constructor and SetValues copy each field through the properties rather than sharing
		/// this storage.
		/// </summary>
		private STIMP013D20MicrophoneLEVEL _TIMP013D20MicrophoneLEVEL;
		protected List<XElement> _UnknownNodes = new List<XElement>();//All unknown XML. (To be preserved)
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();//All unknown XML Attributes. (To be preserved)
		/// <summary>
		/// Gate for OnPropertyChanged. It starts true, so every accepted set raises an event
		/// whenever a handler is attached.
		/// </summary>
		private bool _SendNotification = true;
		
		public CTIMP013D20MicrophoneLEVEL()
		{
			// Gives both string fields a non-null value before SetDefaultValues runs, so the
			// struct never holds a null label.
			_TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_LABEL = String.Empty;
			_TIMP013D20MicrophoneLEVEL.RmrLabel = String.Empty;
			SetDefaultValues();
		}
		/// <summary>
		/// Chains to the default constructor first, so defaults are applied before SetValues copies
		/// the other object's fields through the setters. A null argument throws on the first
		/// property read.
		/// </summary>
		public CTIMP013D20MicrophoneLEVEL(CTIMP013D20MicrophoneLEVEL timp013d20microphonelevel):this()
		{
			SetValues(timp013d20microphonelevel);
		}
		~CTIMP013D20MicrophoneLEVEL()
		{
		}
		
		/* Properties */
		public short TIMP013D20MicrophoneLEVEL_LEVEL_GAIN
		{
			get
			{
				return _TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_GAIN;
			}
			// Clamps to -20..30 before validating, so an out-of-range input is stored as the
			// nearest bound instead of being dropped. For example, 45 becomes 30 and -25 becomes
			// -20. The event fires on every accepted set, even when the value does not change.
			set
			{
				short timp013d20microphonelevel_level_gain = value;
				if (timp013d20microphonelevel_level_gain > 30)
				{
					timp013d20microphonelevel_level_gain = 30;
				}
				if (timp013d20microphonelevel_level_gain < -20)
				{
					timp013d20microphonelevel_level_gain = -20;
				}
				if (IsValidTIMP013D20MicrophoneLEVEL_LEVEL_GAIN(timp013d20microphonelevel_level_gain))
				{
					_TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_GAIN = timp013d20microphonelevel_level_gain;
					OnPropertyChanged("TIMP013D20MicrophoneLEVEL_LEVEL_GAIN");
				}
			}
		}
		public byte TIMP013D20MicrophoneLEVEL_LEVEL_MUTE
		{
			get
			{
				return _TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MUTE;
			}
			// Clamps to 0..2, so setting 5 stores 2. A byte can never be below zero, so only the
			// upper clamp has any effect.
			set
			{
				byte timp013d20microphonelevel_level_mute = value;
				if (timp013d20microphonelevel_level_mute > 2)
				{
					timp013d20microphonelevel_level_mute = 2;
				}
				if (timp013d20microphonelevel_level_mute < 0)
				{
					timp013d20microphonelevel_level_mute = 0;
				}
				if (IsValidTIMP013D20MicrophoneLEVEL_LEVEL_MUTE(timp013d20microphonelevel_level_mute))
				{
					_TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MUTE = timp013d20microphonelevel_level_mute;
					OnPropertyChanged("TIMP013D20MicrophoneLEVEL_LEVEL_MUTE");
				}
			}
		}
		public short TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN
		{
			get
			{
				return _TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN;
			}
			// Same -20..30 clamp as the gain. Nothing here compares this value against the minimum
			// gain, so the maximum may be set below the minimum.
			set
			{
				short timp013d20microphonelevel_level_max_gain = value;
				if (timp013d20microphonelevel_level_max_gain > 30)
				{
					timp013d20microphonelevel_level_max_gain = 30;
				}
				if (timp013d20microphonelevel_level_max_gain < -20)
				{
					timp013d20microphonelevel_level_max_gain = -20;
				}
				if (IsValidTIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN(timp013d20microphonelevel_level_max_gain))
				{
					_TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN = timp013d20microphonelevel_level_max_gain;
					OnPropertyChanged("TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN");
				}
			}
		}
		public short TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN
		{
			get
			{
				return _TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN;
			}
			// Uses the same range as the maximum gain. Setting 100 stores 30, and setting -100
			// stores -20.
			set
			{
				short timp013d20microphonelevel_level_min_gain = value;
				if (timp013d20microphonelevel_level_min_gain > 30)
				{
					timp013d20microphonelevel_level_min_gain = 30;
				}
				if (timp013d20microphonelevel_level_min_gain < -20)
				{
					timp013d20microphonelevel_level_min_gain = -20;
				}
				if (IsValidTIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN(timp013d20microphonelevel_level_min_gain))
				{
					_TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN = timp013d20microphonelevel_level_min_gain;
					OnPropertyChanged("TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN");
				}
			}
		}
		public byte LEVEL_MODE
		{
			get
			{
				return _TIMP013D20MicrophoneLEVEL.LEVEL_MODE;
			}
			// Clamps to 0..2, so setting 3 stores 2.
			set
			{
				byte level_mode = value;
				if (level_mode > 2)
				{
					level_mode = 2;
				}
				if (level_mode < 0)
				{
					level_mode = 0;
				}
				if (IsValidLEVEL_MODE(level_mode))
				{
					_TIMP013D20MicrophoneLEVEL.LEVEL_MODE = level_mode;
					OnPropertyChanged("LEVEL_MODE");
				}
			}
		}
		public string TIMP013D20MicrophoneLEVEL_LEVEL_LABEL
		{
			get
			{
				return _TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_LABEL;
			}
			// Strings are not clamped. A null value, or a label longer than 129 characters, fails
			// validation and is silently ignored, leaving the old label in place.
			set
			{
				string timp013d20microphonelevel_level_label = value;
				if (IsValidTIMP013D20MicrophoneLEVEL_LEVEL_LABEL(timp013d20microphonelevel_level_label))
				{
					_TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_LABEL = timp013d20microphonelevel_level_label;
					OnPropertyChanged("TIMP013D20MicrophoneLEVEL_LEVEL_LABEL");
				}
			}
		}
		public uint ID
		{
			get
			{
				return _TIMP013D20MicrophoneLEVEL.ID;
			}
			// The upper clamp maps anything above 4294967040 down to it. For example, 4294967295
			// becomes 4294967040.
			set
			{
				uint id = value;
				if (id > 4294967040)
				{
					id = 4294967040;
				}
				if (id < 0)
				{
					id = 0;
				}
				if (IsValidID(id))
				{
					_TIMP013D20MicrophoneLEVEL.ID = id;
					OnPropertyChanged("ID");
				}
			}
		}
		public string RmrLabel
		{
			get
			{
				return _TIMP013D20MicrophoneLEVEL.RmrLabel;
			}
			// A null value, or one longer than 255 characters, is silently ignored. This limit is
			// separate from the 129-character limit on the other label.
			set
			{
				string rmrlabel = value;
				if (IsValidRmrLabel(rmrlabel))
				{
					_TIMP013D20MicrophoneLEVEL.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		/* Properties - Attributes */
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_GAIN_ParameterNumber { get { return 1; } }
		/// <summary>
		/// ParameterNumber values are the parameter positions written by GetEPAConfigString and
		/// matched in GetEPAMacroString. MaxParameterSize values are the fixed widths used to build
		/// and parse the command payload. The ID and RmrLabel have zero for both, so neither takes
		/// part in the payload.
		/// </summary>
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize { get { return 8; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_GAIN_PropertyID { get { return 1862; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_MUTE_ParameterNumber { get { return 2; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize { get { return 3; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_MUTE_PropertyID { get { return 1863; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN_ParameterNumber { get { return 5; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize { get { return 6; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN_PropertyID { get { return 1864; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN_ParameterNumber { get { return 6; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize { get { return 6; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN_PropertyID { get { return 1865; } }
		public static uint LEVEL_MODE_ParameterNumber { get { return 7; } }
		public static uint LEVEL_MODE_MaxParameterSize { get { return 3; } }
		public static uint LEVEL_MODE_PropertyID { get { return 1866; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_LABEL_ParameterNumber { get { return 8; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_LABEL_MaxParameterSize { get { return 129; } }
		public static uint TIMP013D20MicrophoneLEVEL_LEVEL_LABEL_PropertyID { get { return 1867; } }
		public static uint ID_ParameterNumber { get { return 0; } }
		public static uint ID_MaxParameterSize { get { return 0; } }
		public static uint ID_PropertyID { get { return 3413; } }
		public static uint RmrLabel_ParameterNumber { get { return 0; } }
		public static uint RmrLabel_MaxParameterSize { get { return 0; } }
		public static uint RmrLabel_PropertyID { get { return 65538; } }
		/* Methods */
		public virtual void SetDefaultValues()
		{
			// Defaults set the maximum gain and minimum gain to the two ends of the -20..30 range.
			// Each assignment goes through its setter, so listeners attached later than
			// construction would see an event for each line.
			TIMP013D20MicrophoneLEVEL_LEVEL_GAIN = 0;
			TIMP013D20MicrophoneLEVEL_LEVEL_MUTE = 0;
			TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN = 30;
			TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN = -20;
			LEVEL_MODE = 0;
			TIMP013D20MicrophoneLEVEL_LEVEL_LABEL = "";
			ID = 0;
			RmrLabel = "";
		}
		
		/// <summary>
		/// Copies every field, including ID and RmrLabel, by assigning through the setters. Each
		/// value is therefore re-checked and raises its own PropertyChanged.
		/// </summary>
		public void SetValues(CTIMP013D20MicrophoneLEVEL timp013d20microphonelevel)
		{
			TIMP013D20MicrophoneLEVEL_LEVEL_GAIN = timp013d20microphonelevel.TIMP013D20MicrophoneLEVEL_LEVEL_GAIN;
			TIMP013D20MicrophoneLEVEL_LEVEL_MUTE = timp013d20microphonelevel.TIMP013D20MicrophoneLEVEL_LEVEL_MUTE;
			TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN = timp013d20microphonelevel.TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN;
			TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN = timp013d20microphonelevel.TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN;
			LEVEL_MODE = timp013d20microphonelevel.LEVEL_MODE;
			TIMP013D20MicrophoneLEVEL_LEVEL_LABEL = timp013d20microphonelevel.TIMP013D20MicrophoneLEVEL_LEVEL_LABEL;
			ID = timp013d20microphonelevel.ID;
			RmrLabel = timp013d20microphonelevel.RmrLabel;
		}
		/// <summary>
		/// Compares all eight stored fields. The strings are compared by value, so two instances
		/// with the same settings and ID are equal. Any other type, or null, gives false.
		/// </summary>
		public override bool Equals(object other)
		{
			return other is CTIMP013D20MicrophoneLEVEL
				&& _TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_GAIN == ((CTIMP013D20MicrophoneLEVEL)other)._TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_GAIN
				&& _TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MUTE == ((CTIMP013D20MicrophoneLEVEL)other)._TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MUTE
				&& _TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN == ((CTIMP013D20MicrophoneLEVEL)other)._TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN
				&& _TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN == ((CTIMP013D20MicrophoneLEVEL)other)._TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN
				&& _TIMP013D20MicrophoneLEVEL.LEVEL_MODE == ((CTIMP013D20MicrophoneLEVEL)other)._TIMP013D20MicrophoneLEVEL.LEVEL_MODE
				&& _TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_LABEL == ((CTIMP013D20MicrophoneLEVEL)other)._TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_LABEL
				&& _TIMP013D20MicrophoneLEVEL.ID == ((CTIMP013D20MicrophoneLEVEL)other)._TIMP013D20MicrophoneLEVEL.ID
				&& _TIMP013D20MicrophoneLEVEL.RmrLabel == ((CTIMP013D20MicrophoneLEVEL)other)._TIMP013D20MicrophoneLEVEL.RmrLabel;
		}
		
		/// <summary>
		/// Hashes only the ID. Equal objects always share an ID, so this stays consistent with
		/// Equals, though different settings with the same ID collide.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}
		
		/// <summary>
		/// Runs each validator on the stored values, stopping at the first failure.
		/// </summary>
		public virtual bool IsValid()
		{
			return IsValidTIMP013D20MicrophoneLEVEL_LEVEL_GAIN(_TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_GAIN)
				&& IsValidTIMP013D20MicrophoneLEVEL_LEVEL_MUTE(_TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MUTE)
				&& IsValidTIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN(_TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN)
				&& IsValidTIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN(_TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN)
				&& IsValidLEVEL_MODE(_TIMP013D20MicrophoneLEVEL.LEVEL_MODE)
				&& IsValidTIMP013D20MicrophoneLEVEL_LEVEL_LABEL(_TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_LABEL)
				&& IsValidID(_TIMP013D20MicrophoneLEVEL.ID)
				&& IsValidRmrLabel(_TIMP013D20MicrophoneLEVEL.RmrLabel)
				;
		}
		
		/// <summary>
		/// Builds the line prefix from a constant 1 and the ID. For example, ID 7 gives "1,7,",
		/// which the second overload then puts in front of every line.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			String configBeginning = String.Format("{0},{1},", (UInt16)1, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}
		/// <summary>
		/// Appends, without clearing, one CRLF-terminated line per parameter in the form prefix,
		/// sub-block 1, parameter number, value. With prefix "1,7," and gain 5, the first line is
		/// "1,7,1,1,5". Only six parameters are written; the ID appears only through the prefix and
		/// RmrLabel is not written. The label is inserted as is, so a comma inside it ends up
		/// inside the line.
		/// </summary>
		public virtual void GetEPAConfigString( string configBeginning, ref string configString)
		{
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)1, TIMP013D20MicrophoneLEVEL_LEVEL_GAIN);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)2, TIMP013D20MicrophoneLEVEL_LEVEL_MUTE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)5, TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)6, TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)7, LEVEL_MODE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)1, (UInt16)8, TIMP013D20MicrophoneLEVEL_LEVEL_LABEL);
		}
		
		/// <summary>
		/// Overwrites, rather than appends to, the string, producing just "1,&lt;ID&gt;", for
		/// example "1,7".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = String.Format("{0},{1}", (UInt16)1, ID);
		}
		/// <summary>
		/// Starts from an empty result, so an unknown sub-block or parameter number returns an
		/// empty string. Only sub-block 1 with parameters 1, 2, 5, 6, 7 or 8 produces output. For
		/// example, prefix "P", parameter 2 and mute 1 give "P,1".
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			macrostring = String.Empty;
			if (subBlockNumber == 1)
			{
				switch(parameterNumber)
				{
					case 1:
					{
						macrostring = String.Format("{0},{1}", prefix, TIMP013D20MicrophoneLEVEL_LEVEL_GAIN);
						break;
					}
					case 2:
					{
						macrostring = String.Format("{0},{1}", prefix, TIMP013D20MicrophoneLEVEL_LEVEL_MUTE);
						break;
					}
					case 5:
					{
						macrostring = String.Format("{0},{1}", prefix, TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN);
						break;
					}
					case 6:
					{
						macrostring = String.Format("{0},{1}", prefix, TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN);
						break;
					}
					case 7:
					{
						macrostring = String.Format("{0},{1}", prefix, LEVEL_MODE);
						break;
					}
					case 8:
					{
						macrostring = String.Format("{0},{1}", prefix, TIMP013D20MicrophoneLEVEL_LEVEL_LABEL);
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Adds up the fixed field widths: 8 + 3 + 6 + 6 + 3 + 129 + 0 = 155, so the result is the
		/// text "155". The second label's width is not part of the sum.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			UInt32 tempPayloadLength = TIMP013D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize +TIMP013D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize +TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize +TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize +LEVEL_MODE_MaxParameterSize +TIMP013D20MicrophoneLEVEL_LEVEL_LABEL_MaxParameterSize +ID_MaxParameterSize;
			payloadLength = String.Format("{0}", tempPayloadLength);
		}
		/// <summary>
		/// Appends the five numeric fields using their fixed widths, then the label padded with NUL
		/// characters to 129. The order of these appends is the order SetEPACommandPayload reads
		/// them back.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			payload += C1Packet.ConvertNumberToString(TIMP013D20MicrophoneLEVEL_LEVEL_GAIN, TIMP013D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize, TIMP013D20MicrophoneLEVEL_LEVEL_GAIN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP013D20MicrophoneLEVEL_LEVEL_MUTE, TIMP013D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize, TIMP013D20MicrophoneLEVEL_LEVEL_MUTE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN, TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN, TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(LEVEL_MODE, LEVEL_MODE_MaxParameterSize, LEVEL_MODE.ToString().Length);
			// Labels can hold at most 129 characters, so PadRight always yields exactly 129
			// characters and never truncates.
			payload += TIMP013D20MicrophoneLEVEL_LEVEL_LABEL.PadRight((int)TIMP013D20MicrophoneLEVEL_LEVEL_LABEL_MaxParameterSize, '\0');
		}
		/// <summary>
		/// Walks the payload with one shared index. Each numeric read takes the index by ref, and
		/// the label is cut from wherever the index has reached. Values are assigned through the
		/// setters, so out-of-range numbers are clamped and each field raises PropertyChanged.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			Int32 tempIndex = 0;
			TIMP013D20MicrophoneLEVEL_LEVEL_GAIN = Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref tempIndex, TIMP013D20MicrophoneLEVEL_LEVEL_GAIN_MaxParameterSize));
			TIMP013D20MicrophoneLEVEL_LEVEL_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref tempIndex, TIMP013D20MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize));
			TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN = Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref tempIndex, TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize));
			TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN = Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref tempIndex, TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize));
			LEVEL_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref tempIndex, LEVEL_MODE_MaxParameterSize));
			// Substring throws ArgumentOutOfRangeException if fewer than 129 characters remain
			// after the numeric fields. Trim also strips NULs from the start of the label, not
			// only the padding at the end.
			TIMP013D20MicrophoneLEVEL_LEVEL_LABEL = payload.Substring(tempIndex, ((Int32)TIMP013D20MicrophoneLEVEL_LEVEL_LABEL_MaxParameterSize)).Trim('\0');
			// Moves the index past the label so it ends after every field that was read.
			tempIndex += ((Int32)TIMP013D20MicrophoneLEVEL_LEVEL_LABEL_MaxParameterSize);
		}
		/* Methods - Validate */
		protected bool IsValidTIMP013D20MicrophoneLEVEL_LEVEL_GAIN(Int16 timp013d20microphonelevel_level_gain)
		{
			// Rejects values outside -20..30. The same check is used by the setter after clamping
			// and by IsValid on the stored value.
			bool isValid = true;
			if (timp013d20microphonelevel_level_gain < -20
				|| timp013d20microphonelevel_level_gain > 30)
			{
				isValid = false;
			}
			else if ( ((timp013d20microphonelevel_level_gain - -20)%1) != 0 && timp013d20microphonelevel_level_gain != 30)
			{
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidTIMP013D20MicrophoneLEVEL_LEVEL_MUTE(byte timp013d20microphonelevel_level_mute)
		{
			// Accepts 0..2.
			bool isValid = true;
			if (timp013d20microphonelevel_level_mute < 0
				|| timp013d20microphonelevel_level_mute > 2)
			{
				isValid = false;
			}
			else if ( ((timp013d20microphonelevel_level_mute - 0)%1) != 0 && timp013d20microphonelevel_level_mute != 2)
			{
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidTIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN(Int16 timp013d20microphonelevel_level_max_gain)
		{
			// Same -20..30 range as the gain validator.
			bool isValid = true;
			if (timp013d20microphonelevel_level_max_gain < -20
				|| timp013d20microphonelevel_level_max_gain > 30)
			{
				isValid = false;
			}
			else if ( ((timp013d20microphonelevel_level_max_gain - -20)%1) != 0 && timp013d20microphonelevel_level_max_gain != 30)
			{
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidTIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN(Int16 timp013d20microphonelevel_level_min_gain)
		{
			// Same range as the maximum gain validator.
			bool isValid = true;
			if (timp013d20microphonelevel_level_min_gain < -20
				|| timp013d20microphonelevel_level_min_gain > 30)
			{
				isValid = false;
			}
			else if ( ((timp013d20microphonelevel_level_min_gain - -20)%1) != 0 && timp013d20microphonelevel_level_min_gain != 30)
			{
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidLEVEL_MODE(byte level_mode)
		{
			// Accepts 0..2, matching the clamp in the LEVEL_MODE setter.
			bool isValid = true;
			if (level_mode < 0
				|| level_mode > 2)
			{
				isValid = false;
			}
			else if ( ((level_mode - 0)%1) != 0 && level_mode != 2)
			{
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidTIMP013D20MicrophoneLEVEL_LEVEL_LABEL(String timp013d20microphonelevel_level_label)
		{
			// Rejects null and anything over 129 characters. An empty string is accepted.
			bool isValid = true;
			if (timp013d20microphonelevel_level_label == null || timp013d20microphonelevel_level_label.Length < 0
				|| timp013d20microphonelevel_level_label.Length > 129)
			{
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidID(UInt32 id)
		{
			// Accepts every value up to 4294967040 inclusive.
			bool isValid = true;
			if (id < 0
				|| id > 4294967040)
				{
					isValid = false;
				}
				else if ( ((id - 0)%1) != 0 && id != 4294967040)
				{
					isValid = false;
				}
			return isValid;
		}
		protected bool IsValidRmrLabel(String rmrlabel)
		{
			// Rejects null and anything over 255 characters. An empty string is accepted, as
			// SetDefaultValues relies on.
			bool isValid = true;
			if (rmrlabel == null || rmrlabel.Length < 0
				|| rmrlabel.Length > 255)
				{
					isValid = false;
				}
			return isValid;
		}
		/* Events */
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when a handler is attached and _SendNotification is true. It
		/// passes the property name as given, so the names used in the setters must match the
		/// property names exactly for bindings to refresh.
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
