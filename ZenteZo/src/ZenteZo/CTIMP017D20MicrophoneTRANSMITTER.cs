/*
 * Holds one wireless microphone transmitter's settings: twelve small numeric options, a 32-bit ID
 * and a text label. All values live in one private struct and are written only through property
 * setters. Each setter clamps the value into its range, checks it with a matching IsValid method,
 * stores it and raises PropertyChanged. The EPA methods turn the stored options into text: config
 * lines, a single macro value, a payload length and a fixed-width command payload.
 * SetEPACommandPayload reads such a payload back in the same field order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace ZenteZo
{
   /// <summary>
   /// Change notification goes through OnPropertyChanged, so binding clients see every successful
   /// assignment, including those made by SetDefaultValues, SetValues and SetEPACommandPayload.
   /// </summary>
   public class CTIMP017D20MicrophoneTRANSMITTER : INotifyPropertyChanged
	{
		#region Constructors
		/// <summary>
		/// Builds an instance whose every field holds its default, so a new object always passes
		/// IsValid.
		/// </summary>
		public CTIMP017D20MicrophoneTRANSMITTER()
		{
			// Writes the label straight into the struct, so it is non-null before any setter runs.
			// SetDefaultValues then sets it again through the property.
			_TIMP017D20MicrophoneTRANSMITTER.RmrLabel = string.Empty;
			// SetDefaultValues is virtual and is called here. An override in a derived class
			// therefore runs before that class's own constructor body.
			SetDefaultValues();
		}

		/// <summary>
		/// Copy constructor. this() first applies the defaults, then SetValues copies each value
		/// from the source through the setters. A null argument throws when SetValues reads its
		/// first property.
		/// </summary>
		public CTIMP017D20MicrophoneTRANSMITTER(CTIMP017D20MicrophoneTRANSMITTER timp017d20microphonetransmitter)
			: this()
		{
			// Copying through the setters re-clamps and re-checks each value. A source built by
			// this class already holds in-range values, so the copy comes out equal to it under
			// Equals.
			SetValues(timp017d20microphonetransmitter);
		}

		~CTIMP017D20MicrophoneTRANSMITTER()
		{
		}
		#endregion

		#region Structs
		#pragma warning disable
		/// <summary>
		/// Backing storage for all properties. Sequential layout with Pack = 1 keeps the fields in
		/// declared order with no padding bytes between the byte fields.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
		private struct STIMP017D20MicrophoneTRANSMITTER
		{
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE;
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK;
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD;
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM;
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY;
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE;
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER;
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE;
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE;
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE;
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN;
			public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT;
			/// <summary>
			/// Stored as an unsigned 32-bit value. The ID setter caps it at 4294967040.
			/// </summary>
			public UInt32 ID;
			/// <summary>
			/// May hold any string up to 255 characters. The setter rejects null, so after
			/// construction this stays non-null.
			/// </summary>
			public string RmrLabel;
		};
		#pragma warning restore
		#endregion

		#region Private Members

		/// <summary>
		/// The only copy of this object's setting values. Equals and IsValid read it directly,
		/// bypassing the getters.
		/// </summary>
		private STIMP017D20MicrophoneTRANSMITTER _TIMP017D20MicrophoneTRANSMITTER;

		#pragma warning disable
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		#pragma warning restore
		#endregion

		#region Properties
		/// <summary>
		/// Settable range 0 to 4. Every byte property below follows the same pattern: clamp to the
		/// range, check again with its IsValid method, store, then notify. Only the bounds differ.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_type = value;
				// Values above the top of the range are pulled down rather than rejected. For
				// example, assigning 9 stores 4.
				if (timp017d20microphonetransmitter_transmitter_type > 4)
				{
					timp017d20microphonetransmitter_transmitter_type = (byte)4;
				}
				if (timp017d20microphonetransmitter_transmitter_type < 0)
				{
					timp017d20microphonetransmitter_transmitter_type = (byte)0;
				}
				// After the clamp the value is always inside 0..4, so this check passes and the
				// assignment is always stored.
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE(timp017d20microphonetransmitter_transmitter_type))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = timp017d20microphonetransmitter_transmitter_type;
					// The event is raised on every store, even when the new value equals the old
					// one.
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE");
				}
			}
		}

		/// <summary>
		/// Range 0 to 2. Assigning 5 stores 2.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack = value;
				if (timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack > 2)
				{
					timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack = (byte)2;
				}
				if (timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack < 0)
				{
					timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack = (byte)0;
				}
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK(timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack;
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK");
				}
			}
		}

		/// <summary>
		/// Range 0 to 2, clamped the same way as the bodypack lock.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld = value;
				if (timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld > 2)
				{
					timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld = (byte)2;
				}
				if (timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld < 0)
				{
					timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld = (byte)0;
				}
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD(timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld;
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD");
				}
			}
		}

		/// <summary>
		/// Range 1 to 3. Because the range starts at 1, zero is not a storable value.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_button_mode_podium = value;
				if (timp017d20microphonetransmitter_transmitter_button_mode_podium > 3)
				{
					timp017d20microphonetransmitter_transmitter_button_mode_podium = (byte)3;
				}
				// Assigning 0 is raised to 1 here, so a zero read from a payload ends up stored as
				// 1.
				if (timp017d20microphonetransmitter_transmitter_button_mode_podium < 1)
				{
					timp017d20microphonetransmitter_transmitter_button_mode_podium = (byte)1;
				}
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM(timp017d20microphonetransmitter_transmitter_button_mode_podium))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = timp017d20microphonetransmitter_transmitter_button_mode_podium;
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM");
				}
			}
		}

		/// <summary>
		/// Range 1 to 3. For example, 0 becomes 1 and 7 becomes 3.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_button_mode_boundary = value;
				if (timp017d20microphonetransmitter_transmitter_button_mode_boundary > 3)
				{
					timp017d20microphonetransmitter_transmitter_button_mode_boundary = (byte)3;
				}
				if (timp017d20microphonetransmitter_transmitter_button_mode_boundary < 1)
				{
					timp017d20microphonetransmitter_transmitter_button_mode_boundary = (byte)1;
				}
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY(timp017d20microphonetransmitter_transmitter_button_mode_boundary))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = timp017d20microphonetransmitter_transmitter_button_mode_boundary;
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY");
				}
			}
		}

		/// <summary>
		/// Range 1 to 3, clamped like the button modes.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_power_switch_mode = value;
				if (timp017d20microphonetransmitter_transmitter_power_switch_mode > 3)
				{
					timp017d20microphonetransmitter_transmitter_power_switch_mode = (byte)3;
				}
				if (timp017d20microphonetransmitter_transmitter_power_switch_mode < 1)
				{
					timp017d20microphonetransmitter_transmitter_power_switch_mode = (byte)1;
				}
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE(timp017d20microphonetransmitter_transmitter_power_switch_mode))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = timp017d20microphonetransmitter_transmitter_power_switch_mode;
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE");
				}
			}
		}

		/// <summary>
		/// Range 1 to 2. For example, 0 stores 1 and 200 stores 2.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_power = value;
				if (timp017d20microphonetransmitter_transmitter_power > 2)
				{
					timp017d20microphonetransmitter_transmitter_power = (byte)2;
				}
				if (timp017d20microphonetransmitter_transmitter_power < 1)
				{
					timp017d20microphonetransmitter_transmitter_power = (byte)1;
				}
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER(timp017d20microphonetransmitter_transmitter_power))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = timp017d20microphonetransmitter_transmitter_power;
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER");
				}
			}
		}

		/// <summary>
		/// Range 0 to 2.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_rf_standby_mode = value;
				if (timp017d20microphonetransmitter_transmitter_rf_standby_mode > 2)
				{
					timp017d20microphonetransmitter_transmitter_rf_standby_mode = (byte)2;
				}
				if (timp017d20microphonetransmitter_transmitter_rf_standby_mode < 0)
				{
					timp017d20microphonetransmitter_transmitter_rf_standby_mode = (byte)0;
				}
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE(timp017d20microphonetransmitter_transmitter_rf_standby_mode))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = timp017d20microphonetransmitter_transmitter_rf_standby_mode;
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE");
				}
			}
		}

		/// <summary>
		/// Range 1 to 2. 0 stores 1 and anything above 2 stores 2.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_mute_mode = value;
				if (timp017d20microphonetransmitter_transmitter_mute_mode > 2)
				{
					timp017d20microphonetransmitter_transmitter_mute_mode = (byte)2;
				}
				if (timp017d20microphonetransmitter_transmitter_mute_mode < 1)
				{
					timp017d20microphonetransmitter_transmitter_mute_mode = (byte)1;
				}
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE(timp017d20microphonetransmitter_transmitter_mute_mode))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = timp017d20microphonetransmitter_transmitter_mute_mode;
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE");
				}
			}
		}

		/// <summary>
		/// Range 1 to 2, clamped like the mute mode.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_led_mode = value;
				if (timp017d20microphonetransmitter_transmitter_led_mode > 2)
				{
					timp017d20microphonetransmitter_transmitter_led_mode = (byte)2;
				}
				if (timp017d20microphonetransmitter_transmitter_led_mode < 1)
				{
					timp017d20microphonetransmitter_transmitter_led_mode = (byte)1;
				}
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE(timp017d20microphonetransmitter_transmitter_led_mode))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = timp017d20microphonetransmitter_transmitter_led_mode;
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE");
				}
			}
		}

		/// <summary>
		/// Range 0 to 2.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_auto_scan = value;
				if (timp017d20microphonetransmitter_transmitter_auto_scan > 2)
				{
					timp017d20microphonetransmitter_transmitter_auto_scan = (byte)2;
				}
				if (timp017d20microphonetransmitter_transmitter_auto_scan < 0)
				{
					timp017d20microphonetransmitter_transmitter_auto_scan = (byte)0;
				}
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN(timp017d20microphonetransmitter_transmitter_auto_scan))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = timp017d20microphonetransmitter_transmitter_auto_scan;
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN");
				}
			}
		}

		/// <summary>
		/// Range 0 to 2.
		/// </summary>
		public byte TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT; }

			set
			{
				// Make sure they don't exceed the bounds
				byte timp017d20microphonetransmitter_transmitter_low_cut = value;
				if (timp017d20microphonetransmitter_transmitter_low_cut > 2)
				{
					timp017d20microphonetransmitter_transmitter_low_cut = (byte)2;
				}
				if (timp017d20microphonetransmitter_transmitter_low_cut < 0)
				{
					timp017d20microphonetransmitter_transmitter_low_cut = (byte)0;
				}
				if (IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT(timp017d20microphonetransmitter_transmitter_low_cut))
				{
					_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = timp017d20microphonetransmitter_transmitter_low_cut;
					OnPropertyChanged("TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT");
				}
			}
		}

		/// <summary>
		/// Capped at 4294967040 rather than the full UInt32 maximum. The lower bound of 0 is the
		/// type's own minimum.
		/// </summary>
		public UInt32 ID
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.ID; }

			set
			{
				// Make sure they don't exceed the bounds
				UInt32 id = value;
				// For example, assigning 4294967295 stores 4294967040. Any value at or below the
				// cap is stored unchanged.
				if (id > 4294967040)
				{
					id = (UInt32)4294967040;
				}
				if (id < 0)
				{
					id = (UInt32)0;
				}
				if (IsValidID(id))
				{
					_TIMP017D20MicrophoneTRANSMITTER.ID = id;
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Unlike the numeric properties, the label is not clamped or trimmed. An invalid value is
		/// dropped.
		/// </summary>
		public string RmrLabel
		{
			get { return _TIMP017D20MicrophoneTRANSMITTER.RmrLabel; }

			set
			{
				// Make sure they don't exceed the bounds
				string rmrlabel = value;
				// If the value is null or longer than 255 characters, the old label stays and no
				// event is raised. For example, a 300-character string is ignored entirely.
				if (IsValidRmrLabel(rmrlabel))
				{
					_TIMP017D20MicrophoneTRANSMITTER.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		/// <summary>
		/// Each option has three static descriptors. ParameterNumber is the index that
		/// GetEPAConfigString and GetEPAMacroString use for the option (1 to 12). MaxParameterSize
		/// is the digit width given to the payload converters. PropertyID is a fixed number per
		/// option.
		/// </summary>
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_ParameterNumber
		{
			get { return 1; }
		}
		/// <summary>
		/// Each of the twelve options has a width of 3. GetEPAPayloadLength sums these widths, and
		/// the payload methods pass them to C1Packet.
		/// </summary>
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize
		{
			get { return 3; }
		}
		/// <summary>
		/// The twelve options use the consecutive IDs 1969 to 1980, in the same order as their
		/// parameter numbers.
		/// </summary>
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_PropertyID
		{
			get { return 1969; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_ParameterNumber
		{
			get { return 2; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_PropertyID
		{
			get { return 1970; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_ParameterNumber
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_PropertyID
		{
			get { return 1971; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_ParameterNumber
		{
			get { return 4; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_PropertyID
		{
			get { return 1972; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_ParameterNumber
		{
			get { return 5; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_PropertyID
		{
			get { return 1973; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_ParameterNumber
		{
			get { return 6; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_PropertyID
		{
			get { return 1974; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_ParameterNumber
		{
			get { return 7; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_PropertyID
		{
			get { return 1975; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_ParameterNumber
		{
			get { return 8; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_PropertyID
		{
			get { return 1976; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_ParameterNumber
		{
			get { return 9; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_PropertyID
		{
			get { return 1977; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_ParameterNumber
		{
			get { return 10; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_PropertyID
		{
			get { return 1978; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_ParameterNumber
		{
			get { return 11; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_PropertyID
		{
			get { return 1979; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_ParameterNumber
		{
			get { return 12; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize
		{
			get { return 3; }
		}
		public static UInt32 TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_PropertyID
		{
			get { return 1980; }
		}
		/// <summary>
		/// ID has parameter number 0 and width 0. It never appears in a per-parameter line or in
		/// the command payload, and it adds nothing to the payload length.
		/// </summary>
		public static UInt32 ID_ParameterNumber
		{
			get { return 0; }
		}
		public static UInt32 ID_MaxParameterSize
		{
			get { return 0; }
		}
		public static UInt32 ID_PropertyID
		{
			get { return 3413; }
		}
		/// <summary>
		/// The label also has number and width 0. It is not sent by any of the EPA methods here.
		/// </summary>
		public static UInt32 RmrLabel_ParameterNumber
		{
			get { return 0; }
		}
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}
		public static UInt32 RmrLabel_PropertyID
		{
			get { return 65538; }
		}
		#endregion

		#region Methods

		#region Virtual Methods

		/// <summary>
		/// Sets each field through its setter, so each assignment raises PropertyChanged if a
		/// handler is already attached. Fields whose range starts at 1 get 1, the rest get 0, the
		/// ID gets 0 and the label becomes empty.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = (byte)0;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = (byte)0;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = (byte)0;
			// 1 is the lowest value these four settings accept, so the defaults sit at the bottom
			// of each range.
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = (byte)1;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = (byte)1;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = (byte)1;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = (byte)1;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = (byte)0;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = (byte)1;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = (byte)1;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = (byte)0;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = (byte)0;
			ID = (UInt32)0;
			// The empty string passes IsValidRmrLabel, so this replaces the label set directly in
			// the constructor.
			RmrLabel = ("");
		}

		/// <summary>
		/// Copies all fourteen values from another instance, one setter call each, so a handler on
		/// this object gets up to fourteen notifications. Event handlers and the _SendNotification
		/// flag are not copied.
		/// </summary>
		public void SetValues(CTIMP017D20MicrophoneTRANSMITTER timp017d20microphonetransmitter)
		{
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN;
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = timp017d20microphonetransmitter.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT;
			ID = timp017d20microphonetransmitter.ID;
			RmrLabel = timp017d20microphonetransmitter.RmrLabel;
		}

		/// <summary>
		/// Two objects are equal when the other is this class or a subclass and all fourteen stored
		/// values match. The labels are compared by string content.
		/// </summary>
		public override bool Equals(Object other)
		{
			return other is CTIMP017D20MicrophoneTRANSMITTER &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN &&
				_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT &&
				_TIMP017D20MicrophoneTRANSMITTER.ID == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.ID &&
				_TIMP017D20MicrophoneTRANSMITTER.RmrLabel == ((CTIMP017D20MicrophoneTRANSMITTER)other)._TIMP017D20MicrophoneTRANSMITTER.RmrLabel;
		}

		/// <summary>
		/// Uses only the ID. Objects that are equal under Equals share an ID, so they share a hash
		/// code, while objects differing only in other fields collide.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Runs every range check against the stored values and stops at the first failure. Because
		/// the setters clamp and filter, an object changed only through its properties returns
		/// true.
		/// </summary>
		public virtual bool IsValid() 
		{ 
			return IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE) && 
				IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK) && 
				IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD) && 
				IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM) && 
				IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY) && 
				IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE) && 
				IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER) && 
				IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE) && 
				IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE) && 
				IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE) && 
				IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN) && 
				IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT(_TIMP017D20MicrophoneTRANSMITTER.TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT) && 
				IsValidID(_TIMP017D20MicrophoneTRANSMITTER.ID) && 
				IsValidRmrLabel(_TIMP017D20MicrophoneTRANSMITTER.RmrLabel);
		}

		/// <summary>
		/// Builds the default line prefix from group 8 and this object's ID, then delegates. For
		/// example, ID 5 gives the prefix "8,5,".
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// The trailing comma lets the overload append the next fields directly after the
			// prefix.
			string prefixPart = string.Format("{0},{1},", 8, ID);
			GetEPAConfigString(prefixPart, ref configString);
		}

		/// <summary>
		/// Appends one CRLF-terminated line per parameter 2 through 12, eleven lines in all; the
		/// transmitter type is not written. Each line is the prefix, then 8, the parameter number
		/// and the value. Text already in configString is kept.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// With prefix "8,5," and a bodypack lock of 1, this appends "8,5,8,2,1" followed by
			// CRLF.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 2, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 3, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 4, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 5, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 6, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 7, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 8, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 9, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 10, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 11, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 12, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT);
		}

		/// <summary>
		/// Overwrites rather than appends. For ID 5 the result is "8,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", 8, ID);
		}

		/// <summary>
		/// Produces the current value of one parameter in the form "prefix,value". The result is
		/// empty unless the sub-block is 8 and the parameter number is 2 to 12.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// Cleared first, so any input that matches no case below returns an empty string
			// rather than the caller's old text.
			macrostring = string.Empty;
			string prefixBlockParam = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			// Only sub-block 8 is handled. Any other number leaves the result empty.
			if (subBlockNumber == 8)
			{
				switch (parameterNumber)
				{
					// Parameter 1, the transmitter type, produces no macro text.
					case 1:
						break;
					case 2:
						macrostring = string.Format("{0},{1}", prefix, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK);
						break;
					case 3:
						macrostring = string.Format("{0},{1}", prefix, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD);
						break;
					// For example, prefix "M", parameter 4 and a podium button mode of 3 give
					// "M,3".
					case 4:
						macrostring = string.Format("{0},{1}", prefix, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM);
						break;
					case 5:
						macrostring = string.Format("{0},{1}", prefix, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY);
						break;
					case 6:
						macrostring = string.Format("{0},{1}", prefix, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE);
						break;
					case 7:
						macrostring = string.Format("{0},{1}", prefix, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER);
						break;
					case 8:
						macrostring = string.Format("{0},{1}", prefix, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE);
						break;
					case 9:
						macrostring = string.Format("{0},{1}", prefix, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE);
						break;
					case 10:
						macrostring = string.Format("{0},{1}", prefix, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE);
						break;
					case 11:
						macrostring = string.Format("{0},{1}", prefix, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN);
						break;
					case 12:
						macrostring = string.Format("{0},{1}", prefix, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT);
						break;
				}
			}
		}

		/// <summary>
		/// The sum is 12 × 3 for the options plus 0 for the ID, giving "36". The value comes from
		/// the static sizes only, so it does not depend on the stored values.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			UInt32 payloadLengthInt = TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize +
				TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize +
				TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize +
				TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize +
				TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize +
				TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize +
				TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize +
				TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize +
				TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize +
				TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize +
				TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize +
				TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize +
				ID_MaxParameterSize;
			payloadLength = string.Format("{0}", payloadLengthInt);
		}

		/// <summary>
		/// Appends all twelve options to payload, in parameter order 1 to 12. Each option is passed
		/// to C1Packet with its width of 3 and the length of its decimal text. SetEPACommandPayload
		/// must read the options back in this same order.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The third argument is the number of decimal digits in the value. For example, a type
			// of 4 passes 1, because "4" has one character.
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT.ToString().Length);
		}

		/// <summary>
		/// Reads the twelve options from payload in the order GetEPACommandPayload writes them.
		/// Each value goes through its setter, so it is clamped and raises a notification. The ID
		/// and the label are left unchanged.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// A single index shared by reference across all twelve reads. Each conversion
			// continues from where the previous one left it, so reordering these lines would
			// misassign fields.
			int index = 0;
			// Convert.ToByte throws if the parsed number does not fit in a byte. The setter then
			// clamps a fitting but out-of-range value; for example, 7 read as the type is stored
			// as 4.
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize));
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize));
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize));
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize));
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize));
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize));
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize));
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize));
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize));
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize));
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize));
			TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize));
		}

		#endregion
		#region Property Range Checking
		/// <summary>
		/// Accepts 0 to 4 inclusive. Every other check below has the same shape with its own
		/// bounds, and each setter clamps into exactly these bounds before calling its check.
		/// </summary>
		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE(byte timp017d20microphonetransmitter_transmitter_type)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_type < 0 || timp017d20microphonetransmitter_transmitter_type > 4)
			{
				isValid = false;
			}
			else if ((timp017d20microphonetransmitter_transmitter_type % 1) != 0 && timp017d20microphonetransmitter_transmitter_type != 4)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Accepts 0 to 2 inclusive, the same bounds the bodypack setter clamps to.
		/// </summary>
		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK(byte timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack < 0 || timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack > 2)
			{
				isValid = false;
			}
			else if ((timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack % 1) != 0 && timp017d20microphonetransmitter_transmitter_ctrl_lock_bodypack != 2)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD(byte timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld < 0 || timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld > 2)
			{
				isValid = false;
			}
			else if ((timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld % 1) != 0 && timp017d20microphonetransmitter_transmitter_ctrl_lock_handheld != 2)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Accepts 1 to 3 inclusive, so 0 is rejected.
		/// </summary>
		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM(byte timp017d20microphonetransmitter_transmitter_button_mode_podium)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_button_mode_podium < 1 || timp017d20microphonetransmitter_transmitter_button_mode_podium > 3)
			{
				isValid = false;
			}
			else if (((timp017d20microphonetransmitter_transmitter_button_mode_podium - 1) % 1) != 0 && timp017d20microphonetransmitter_transmitter_button_mode_podium != 3)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY(byte timp017d20microphonetransmitter_transmitter_button_mode_boundary)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_button_mode_boundary < 1 || timp017d20microphonetransmitter_transmitter_button_mode_boundary > 3)
			{
				isValid = false;
			}
			else if (((timp017d20microphonetransmitter_transmitter_button_mode_boundary - 1) % 1) != 0 && timp017d20microphonetransmitter_transmitter_button_mode_boundary != 3)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE(byte timp017d20microphonetransmitter_transmitter_power_switch_mode)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_power_switch_mode < 1 || timp017d20microphonetransmitter_transmitter_power_switch_mode > 3)
			{
				isValid = false;
			}
			else if (((timp017d20microphonetransmitter_transmitter_power_switch_mode - 1) % 1) != 0 && timp017d20microphonetransmitter_transmitter_power_switch_mode != 3)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Accepts 1 or 2 only.
		/// </summary>
		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_POWER(byte timp017d20microphonetransmitter_transmitter_power)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_power < 1 || timp017d20microphonetransmitter_transmitter_power > 2)
			{
				isValid = false;
			}
			else if (((timp017d20microphonetransmitter_transmitter_power - 1) % 1) != 0 && timp017d20microphonetransmitter_transmitter_power != 2)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE(byte timp017d20microphonetransmitter_transmitter_rf_standby_mode)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_rf_standby_mode < 0 || timp017d20microphonetransmitter_transmitter_rf_standby_mode > 2)
			{
				isValid = false;
			}
			else if ((timp017d20microphonetransmitter_transmitter_rf_standby_mode % 1) != 0 && timp017d20microphonetransmitter_transmitter_rf_standby_mode != 2)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE(byte timp017d20microphonetransmitter_transmitter_mute_mode)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_mute_mode < 1 || timp017d20microphonetransmitter_transmitter_mute_mode > 2)
			{
				isValid = false;
			}
			else if (((timp017d20microphonetransmitter_transmitter_mute_mode - 1) % 1) != 0 && timp017d20microphonetransmitter_transmitter_mute_mode != 2)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE(byte timp017d20microphonetransmitter_transmitter_led_mode)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_led_mode < 1 || timp017d20microphonetransmitter_transmitter_led_mode > 2)
			{
				isValid = false;
			}
			else if (((timp017d20microphonetransmitter_transmitter_led_mode - 1) % 1) != 0 && timp017d20microphonetransmitter_transmitter_led_mode != 2)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN(byte timp017d20microphonetransmitter_transmitter_auto_scan)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_auto_scan < 0 || timp017d20microphonetransmitter_transmitter_auto_scan > 2)
			{
				isValid = false;
			}
			else if ((timp017d20microphonetransmitter_transmitter_auto_scan % 1) != 0 && timp017d20microphonetransmitter_transmitter_auto_scan != 2)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT(byte timp017d20microphonetransmitter_transmitter_low_cut)
		{
			bool isValid = true;
			if (timp017d20microphonetransmitter_transmitter_low_cut < 0 || timp017d20microphonetransmitter_transmitter_low_cut > 2)
			{
				isValid = false;
			}
			else if ((timp017d20microphonetransmitter_transmitter_low_cut % 1) != 0 && timp017d20microphonetransmitter_transmitter_low_cut != 2)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Accepts 0 through 4294967040. A larger UInt32 such as 4294967295 fails. The ID setter
		/// never reaches that case, because it caps the value first.
		/// </summary>
		protected bool IsValidID(UInt32 id)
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
		/// Passes for any non-null string of at most 255 characters, including the empty string.
		/// This is the only check whose setter has no clamp in front of it.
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
		#endregion
		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Raised through OnPropertyChanged with the public property's name after each stored
		/// value.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when no handler is attached. The event is also skipped whenever
		/// _SendNotification is false.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			// Send notification
			if (PropertyChanged != null)
			{
				// Events go out only while this flag is true.
				if (_SendNotification == true)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}
		}

		#endregion
		#region Private Members
		/// <summary>
		/// Starts true, so notifications are on from construction onward.
		/// </summary>
		private bool _SendNotification = true;
		#endregion
	}
}
