/*
 * Holds the seven parameters of one filter block, plus an ID and a label, and converts them to and
 * from several text formats. All values live in one private struct. Each public setter checks its
 * value before storing it and raising PropertyChanged: byte and ID values are first clamped to
 * their maximum, and null or over-long strings are dropped. The constructors and SetValues assign
 * through those setters, so copied values are checked again. The EPA methods write config lines, a
 * one-value macro string, a payload length and a fixed-width payload whose widths come from the
 * MaxParameterSize constants, and SetEPACommandPayload reads that payload back in the same field
 * order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace EvveTor
{
	public class CHUD001CT_Beamforming_SpeakerFILTER_3 : INotifyPropertyChanged
	{
		/// <summary>
		/// Backing storage for every public property. Equals and IsValid read its fields directly,
		/// while all other code in the class goes through the properties and their checks.
		/// </summary>
		private SHUD001CT_Beamforming_SpeakerFILTER_3 _HUD001CT_Beamforming_SpeakerFILTER_3;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// OnPropertyChanged raises the event only while this is true.
		/// </summary>
		private bool _SendNotification = true;
		
		/// <summary>
		/// The layout is sequential with one-byte packing, so the fields sit in declaration order
		/// with no padding.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private struct SHUD001CT_Beamforming_SpeakerFILTER_3
		{
			/// <summary>
			/// Kept in 0..11 by its setter.
			/// </summary>
			public byte HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE;
			/// <summary>
			/// The five string fields default to null as struct members until the constructor sets
			/// them.
			/// </summary>
			public string HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY;
			public string HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN;
			public string HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE;
			public string HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT;
			public string HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW;
			/// <summary>
			/// Kept in 0..2 by its setter.
			/// </summary>
			public byte HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE;
			/// <summary>
			/// Kept at or below 4294967040 by its setter.
			/// </summary>
			public uint ID;
			public string RmrLabel;
		};
		

		/// <summary>
		/// The string fields are set to String.Empty here, before SetDefaultValues runs. Because
		/// SetDefaultValues is virtual, an override that skips a field would otherwise leave its
		/// getter returning null.
		/// </summary>
		public CHUD001CT_Beamforming_SpeakerFILTER_3()
		{
			_HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY = String.Empty;
			_HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN = String.Empty;
			_HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE = String.Empty;
			_HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT = String.Empty;
			_HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW = String.Empty;
			_HUD001CT_Beamforming_SpeakerFILTER_3.RmrLabel = String.Empty;
			SetDefaultValues();
		}

		/// <summary>
		/// Default construction runs first through this(). SetValues then copies each field of the
		/// argument through the setters, so every copied value is checked and raises
		/// PropertyChanged. A null argument throws NullReferenceException in SetValues.
		/// </summary>
		public CHUD001CT_Beamforming_SpeakerFILTER_3(CHUD001CT_Beamforming_SpeakerFILTER_3 hud001ct_beamforming_speakerfilter_3) : this()
		{
			SetValues(hud001ct_beamforming_speakerfilter_3);
		}

		~CHUD001CT_Beamforming_SpeakerFILTER_3()
		{
		}

		/// <summary>
		/// Used for 4.[1]
		/// </summary>
		public byte HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE
		{
			get
			{
				return this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE;
			}
			// Values above 11 are clamped rather than rejected: 20 is stored as 11. The clamped
			// value always passes the validity check. PropertyChanged fires even when the stored
			// value does not change.
			set
			{
				byte value_ = value;
				if (value_ > 11)
				{
					value_ = 11;
				}
				if (value_ < 0)
				{
					value_ = 0;
				}
				if (IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE(value_))
				{
					this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE = value_;
					OnPropertyChanged("HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE");
				}
			}
		}

		/// <summary>
		/// Used for 4.[2]
		/// </summary>
		public string HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY
		{
			get
			{
				return this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY;
			}
			// A null value, or one longer than 10 characters, is ignored: the old value stays and
			// no event fires. An 11-character string is dropped entirely, not cut to 10. The empty
			// string is accepted.
			set
			{
				string value_ = value;
				if (IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY(value_))
				{
					this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY = value_;
					OnPropertyChanged("HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY");
				}
			}
		}

		/// <summary>
		/// Used for 4.[3]
		/// </summary>
		public string HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN
		{
			get
			{
				return this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN;
			}
			// Accepts null-free strings of up to 7 characters and silently ignores anything else,
			// keeping the previous value.
			set
			{
				string value_ = value;
				if (IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN(value_))
				{
					this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN = value_;
					OnPropertyChanged("HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN");
				}
			}
		}

		/// <summary>
		/// Used for 4.[4]
		/// </summary>
		public string HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE
		{
			get
			{
				return this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE;
			}
			// Same rule as GAIN: at most 7 characters and not null, otherwise the assignment is
			// ignored.
			set
			{
				string value_ = value;
				if (IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE(value_))
				{
					this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE = value_;
					OnPropertyChanged("HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE");
				}
			}
		}

		/// <summary>
		/// Used for 4.[5]
		/// </summary>
		public string HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT
		{
			get
			{
				return this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT;
			}
			// The width limit here is 3 characters, the smallest of the string fields. A
			// 4-character value is ignored.
			set
			{
				string value_ = value;
				if (IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT(value_))
				{
					this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT = value_;
					OnPropertyChanged("HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT");
				}
			}
		}

		/// <summary>
		/// Used for 4.[6]
		/// </summary>
		public string HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW
		{
			get
			{
				return this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW;
			}
			// At most 7 characters and not null, otherwise the old value is kept and no event
			// fires.
			set
			{
				string value_ = value;
				if (IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW(value_))
				{
					this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW = value_;
					OnPropertyChanged("HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW");
				}
			}
		}

		/// <summary>
		/// Used for 4.[7]
		/// </summary>
		public byte HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE
		{
			get
			{
				return this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE;
			}
			// Clamps anything above 2 down to 2, so 5 is stored as 2. Assignment therefore never
			// fails for this field.
			set
			{
				byte value_ = value;
				if (value_ > 2)
				{
					value_ = 2;
				}
				if (value_ < 0)
				{
					value_ = 0;
				}
				if (IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE(value_))
				{
					this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE = value_;
					OnPropertyChanged("HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE");
				}
			}
		}

		/// <summary>
		/// ID used for BLOCK 4
		/// </summary>
		public uint ID
		{
			get
			{
				return this._HUD001CT_Beamforming_SpeakerFILTER_3.ID;
			}
			// Clamps values above 4294967040 to that value instead of rejecting them. Equality and
			// hashing both depend on this field.
			set
			{
				uint value_ = value;
				if (value_ > 4294967040)
				{
					value_ = 4294967040;
				}
				if (value_ < 0)
				{
					value_ = 0;
				}
				if (IsValidID(value_))
				{
					this._HUD001CT_Beamforming_SpeakerFILTER_3.ID = value_;
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// A RoomR ChocolateDUCK level Label of this Block.
		/// </summary>
		public string RmrLabel
		{
			get
			{
				return this._HUD001CT_Beamforming_SpeakerFILTER_3.RmrLabel;
			}
			// Accepts any non-null string of up to 255 characters. Longer strings and null are
			// ignored.
			set
			{
				string value_ = value;
				if (IsValidRmrLabel(value_))
				{
					this._HUD001CT_Beamforming_SpeakerFILTER_3.RmrLabel = value_;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		/// <summary>
		/// The ParameterNumber constants match the parameter indices 1..7 that GetEPAConfigString
		/// writes and GetEPAMacroString switches on. They must change together.
		/// </summary>
		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE_ParameterNumber
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// The MaxParameterSize constants give each field's width in the payload and are summed by
		/// GetEPAPayloadLength.
		/// </summary>
		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE_PropertyID
		{
			get
			{
				return 3495;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY_ParameterNumber
		{
			get
			{
				return 2;
			}
		}

		/// <summary>
		/// This width of 10 is also hard-coded in SetEPACommandPayload. Changing one without the
		/// other shifts every later field when reading.
		/// </summary>
		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY_MaxParameterSize
		{
			get
			{
				return 10;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY_PropertyID
		{
			get
			{
				return 3496;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN_ParameterNumber
		{
			get
			{
				return 3;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN_PropertyID
		{
			get
			{
				return 3497;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE_ParameterNumber
		{
			get
			{
				return 4;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE_PropertyID
		{
			get
			{
				return 3498;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT_ParameterNumber
		{
			get
			{
				return 5;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT_PropertyID
		{
			get
			{
				return 3499;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW_ParameterNumber
		{
			get
			{
				return 6;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW_PropertyID
		{
			get
			{
				return 3500;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE_ParameterNumber
		{
			get
			{
				return 7;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}

		public static uint HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE_PropertyID
		{
			get
			{
				return 3501;
			}
		}

		/// <summary>
		/// ID and RmrLabel have parameter number 0 and width 0, so they are not part of the
		/// payload, and ID adds 0 to the payload length.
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
				return 4969;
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
		/// Sets all default values.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// Each default goes through its setter, so every assignment raises PropertyChanged if
			// anyone is subscribed.
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE = 0;
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY = "";
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN = "";
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE = "";
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT = "";
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW = "";
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// Sets all values from another CHUD001CT_Beamforming_SpeakerFILTER_3 object.
		/// </summary>
		/// <param name="hud001ct_beamforming_speakerfilter_3"></param>
		public void SetValues(CHUD001CT_Beamforming_SpeakerFILTER_3 hud001ct_beamforming_speakerfilter_3)
		{
			// Fields are copied in declaration order, each through the matching setter. The
			// source's values already passed the same checks, so none are dropped.
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE = hud001ct_beamforming_speakerfilter_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE;
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY = hud001ct_beamforming_speakerfilter_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY;
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN = hud001ct_beamforming_speakerfilter_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN;
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE = hud001ct_beamforming_speakerfilter_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE;
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT = hud001ct_beamforming_speakerfilter_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT;
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW = hud001ct_beamforming_speakerfilter_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW;
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE = hud001ct_beamforming_speakerfilter_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE;
			ID = hud001ct_beamforming_speakerfilter_3.ID;
			RmrLabel = hud001ct_beamforming_speakerfilter_3.RmrLabel;
		}

		/// <summary>
		/// Compares the struct fields of both objects directly. Strings are compared by value with
		/// ==. Any non-CHUD001CT_Beamforming_SpeakerFILTER_3 object, including null, gives false.
		/// </summary>
		public override bool Equals(object other)
		{
			return
			(
				other is CHUD001CT_Beamforming_SpeakerFILTER_3 &&
				this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE == ((CHUD001CT_Beamforming_SpeakerFILTER_3)other)._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE &&
				this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY == ((CHUD001CT_Beamforming_SpeakerFILTER_3)other)._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY &&
				this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN == ((CHUD001CT_Beamforming_SpeakerFILTER_3)other)._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN &&
				this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE == ((CHUD001CT_Beamforming_SpeakerFILTER_3)other)._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE &&
				this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT == ((CHUD001CT_Beamforming_SpeakerFILTER_3)other)._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT &&
				this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW == ((CHUD001CT_Beamforming_SpeakerFILTER_3)other)._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW &&
				this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE == ((CHUD001CT_Beamforming_SpeakerFILTER_3)other)._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE &&
				this._HUD001CT_Beamforming_SpeakerFILTER_3.ID == ((CHUD001CT_Beamforming_SpeakerFILTER_3)other)._HUD001CT_Beamforming_SpeakerFILTER_3.ID &&
				this._HUD001CT_Beamforming_SpeakerFILTER_3.RmrLabel == ((CHUD001CT_Beamforming_SpeakerFILTER_3)other)._HUD001CT_Beamforming_SpeakerFILTER_3.RmrLabel
			);
		}

		/// <summary>
		/// Uses only ID. Equal objects have equal IDs, so this agrees with Equals. Objects that
		/// differ only in their filter values share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Runs the same predicates the setters use over the stored fields and stops at the first
		/// failure. Property changes therefore depend on the checks in each validator.
		/// </summary>
		public virtual bool IsValid()
		{
			return
			(
				IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE(this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE) &&
				IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY(this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY) &&
				IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN(this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN) &&
				IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE(this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE) &&
				IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT(this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT) &&
				IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW(this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW) &&
				IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE(this._HUD001CT_Beamforming_SpeakerFILTER_3.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE) &&
				IsValidID(this._HUD001CT_Beamforming_SpeakerFILTER_3.ID) &&
				IsValidRmrLabel(this._HUD001CT_Beamforming_SpeakerFILTER_3.RmrLabel)
				
			);
		}

		/// <summary>
		/// Builds the prefix "4,&lt;ID&gt;," and appends the per-parameter lines. For example, ID
		/// 12 gives the prefix "4,12,".
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = String.Format("{0},{1},", (ushort)4, this.ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Appends one CRLF-terminated line per parameter, in the form prefix, then 4, then the
		/// parameter number 1..7, then the value. With prefix "4,12," and TYPE 3, the first line is
		/// "4,12,4,1,3". The text is appended rather than replacing configString, and a null
		/// configString acts as empty when concatenated.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString += 		String.Format("{0}{1},{2},{3}", configBeginning, (ushort)4, (ushort)1, HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE)+ "\r\n";
			configString += 		String.Format("{0}{1},{2},{3}", configBeginning, (ushort)4, (ushort)2, HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY)+ "\r\n";
			configString += 		String.Format("{0}{1},{2},{3}", configBeginning, (ushort)4, (ushort)3, HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN)+ "\r\n";
			configString += 		String.Format("{0}{1},{2},{3}", configBeginning, (ushort)4, (ushort)4, HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE)+ "\r\n";
			configString += 		String.Format("{0}{1},{2},{3}", configBeginning, (ushort)4, (ushort)5, HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT)+ "\r\n";
			configString += 		String.Format("{0}{1},{2},{3}", configBeginning, (ushort)4, (ushort)6, HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW)+ "\r\n";
			configString += 		String.Format("{0}{1},{2},{3}", configBeginning, (ushort)4, (ushort)7, HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE)+ "\r\n";
		}

		/// <summary>
		/// Overwrites configString instead of appending, and adds no trailing comma. ID 12 gives
		/// "4,12".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = String.Format("{0},{1}", (ushort)4, this.ID);
		}

		/// <summary>
		/// The result is only the prefix and the selected value. Sub-block and parameter numbers
		/// select the field but are not written. With prefix "M" and parameter 2 holding FCY
		/// "1000", the result is "M,1000". Any sub-block other than 4, or a parameter outside 1..7,
		/// leaves macrostring empty.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			macrostring = String.Empty;
			string baseMacrostring = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			switch (subBlockNumber)
			{
				case 4:
					switch (parameterNumber)
					{
						case 1:
							macrostring = String.Format("{0},{1}", prefix, this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE);
							break;
						case 2:
							macrostring = String.Format("{0},{1}", prefix, this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY);
							break;
						case 3:
							macrostring = String.Format("{0},{1}", prefix, this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN);
							break;
						case 4:
							macrostring = String.Format("{0},{1}", prefix, this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE);
							break;
						case 5:
							macrostring = String.Format("{0},{1}", prefix, this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT);
							break;
						case 6:
							macrostring = String.Format("{0},{1}", prefix, this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW);
							break;
						case 7:
							macrostring = String.Format("{0},{1}", prefix, this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE);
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
		/// Adds up the field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. The result is written as
		/// the decimal string "43".
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			uint maxPayloadLengthNumber = HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW_MaxParameterSize + HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE_MaxParameterSize + ID_MaxParameterSize;
			payloadLength = String.Format("{0}", maxPayloadLengthNumber);
		}
	
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The two byte fields are written by C1Packet.ConvertNumberToString, given the field
			// width and the number of decimal digits in the value.
			payload += C1Packet.ConvertNumberToString(this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE, HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE_MaxParameterSize, this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE.ToString().Length);
			// String fields are padded with '\0' to their field width. The setters cap their
			// length at the field width.
			payload += this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY.PadRight((int)HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');
			// The setters keep each string within its width, so PadRight only adds NULs and never
			// needs to shorten anything. The five string fields together take 34 characters.
			payload += this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN.PadRight((int)HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');
			payload += this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE.PadRight((int)HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');
			payload += this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT.PadRight((int)HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');
			payload += this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW.PadRight((int)HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString(this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE, HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE_MaxParameterSize, this.HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE.ToString().Length);
		}

		/// <summary>
		/// Reads the fields in the same order GetEPACommandPayload writes them.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int currentParameterStart = 0;
			// currentParameterStart is passed by ref, and the string fields that follow are read
			// from wherever this call leaves it.
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currentParameterStart, HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE_MaxParameterSize));
			// These widths (10, 7, 7, 3, 7) repeat the MaxParameterSize constants. Substring
			// throws ArgumentOutOfRangeException if the payload is too short.
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY = payload.Substring(currentParameterStart, 10).Trim('\0');
			currentParameterStart += 10;
			// Trim('\0') removes the NUL padding from both ends, so a field of only NULs becomes
			// the empty string.
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN = payload.Substring(currentParameterStart, 7).Trim('\0');
			currentParameterStart += 7;
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE = payload.Substring(currentParameterStart, 7).Trim('\0');
			currentParameterStart += 7;
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT = payload.Substring(currentParameterStart, 3).Trim('\0');
			currentParameterStart += 3;
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW = payload.Substring(currentParameterStart, 7).Trim('\0');
			currentParameterStart += 7;
			// The value goes through the setter, so anything above 2 is stored as 2, just as TYPE
			// above is clamped to 11.
			HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currentParameterStart, HUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
		}

		/// <summary>
		/// Accepts 0..11. Only values above 11 can fail, and since the setter clamps first, this
		/// fails only for direct calls.
		/// </summary>
		protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE(byte hud001ct_beamforming_speakerfilter_3_filter_3_type)
		{
			bool isValid = true;
			if(hud001ct_beamforming_speakerfilter_3_filter_3_type < 0 || hud001ct_beamforming_speakerfilter_3_filter_3_type > 11)
			{
				isValid = false;
			}
			else if((hud001ct_beamforming_speakerfilter_3_filter_3_type % 1) != 0 && hud001ct_beamforming_speakerfilter_3_filter_3_type != 11)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Rejects null or strings longer than 10 characters. The empty string passes.
		/// </summary>
		protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY(string hud001ct_beamforming_speakerfilter_3_filter_3_fcy)
		{
			bool isValid = true;
			if(hud001ct_beamforming_speakerfilter_3_filter_3_fcy == null || hud001ct_beamforming_speakerfilter_3_filter_3_fcy.Length < 0 || hud001ct_beamforming_speakerfilter_3_filter_3_fcy.Length > 10)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN(string hud001ct_beamforming_speakerfilter_3_filter_3_gain)
		{
			bool isValid = true;
			if(hud001ct_beamforming_speakerfilter_3_filter_3_gain == null || hud001ct_beamforming_speakerfilter_3_filter_3_gain.Length < 0 || hud001ct_beamforming_speakerfilter_3_filter_3_gain.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE(string hud001ct_beamforming_speakerfilter_3_filter_3_slope)
		{
			bool isValid = true;
			if(hud001ct_beamforming_speakerfilter_3_filter_3_slope == null || hud001ct_beamforming_speakerfilter_3_filter_3_slope.Length < 0 || hud001ct_beamforming_speakerfilter_3_filter_3_slope.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// The 3-character limit matches SFT_MaxParameterSize. The other string validators use 10
		/// or 7, matching their own width constants.
		/// </summary>
		protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT(string hud001ct_beamforming_speakerfilter_3_filter_3_sft)
		{
			bool isValid = true;
			if(hud001ct_beamforming_speakerfilter_3_filter_3_sft == null || hud001ct_beamforming_speakerfilter_3_filter_3_sft.Length < 0 || hud001ct_beamforming_speakerfilter_3_filter_3_sft.Length > 3)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW(string hud001ct_beamforming_speakerfilter_3_filter_3_bw)
		{
			bool isValid = true;
			if(hud001ct_beamforming_speakerfilter_3_filter_3_bw == null || hud001ct_beamforming_speakerfilter_3_filter_3_bw.Length < 0 || hud001ct_beamforming_speakerfilter_3_filter_3_bw.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Accepts 0..2. Only values above 2 can fail.
		/// </summary>
		protected bool IsValidHUD001CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE(byte hud001ct_beamforming_speakerfilter_3_filter_3_enable)
		{
			bool isValid = true;
			if(hud001ct_beamforming_speakerfilter_3_filter_3_enable < 0 || hud001ct_beamforming_speakerfilter_3_filter_3_enable > 2)
			{
				isValid = false;
			}
			else if((hud001ct_beamforming_speakerfilter_3_filter_3_enable % 1) != 0 && hud001ct_beamforming_speakerfilter_3_filter_3_enable != 2)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Any uint up to 4294967040 is valid.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool isValid = true;
			if (id < 0 || id > 4294967040)
			{
				isValid = false;
			}
			else if ((id % 1) != 0 && id != 4294967040)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Rejects null and strings over 255 characters. The limit has no width constant because
		/// the label is not part of the payload.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			if(rmrlabel == null || rmrlabel.Length < 0  || rmrlabel.Length > 255)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Raised by every setter that stores a value, including during construction and SetValues,
		/// but only while _SendNotification is true.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string name)
		{
			// The handler is copied to a local so that an unsubscribe between the null check and
			// the call cannot leave a null delegate to invoke.
			PropertyChangedEventHandler handler = PropertyChanged;
			if(handler != null && this._SendNotification)
			{
				handler(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
