/*
 * Holds one block of settings in a private struct: a mode byte, six zone bytes, two mute texts,
 * serial and PCB number texts, an ID and a label. It turns them into comma-separated config lines,
 * macro text, a length figure and a fixed-width command payload, and reads that payload back.
 * Every write goes through a property setter that clamps numbers into range, validates, stores and
 * raises PropertyChanged. The constructors, SetDefaultValues, SetValues and SetEPACommandPayload
 * therefore all follow the same rules. GetEPACommandPayload and SetEPACommandPayload must agree on
 * field order and on the slot widths both take from the MaxParameterSize properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace EvveTor
{
	/// <summary>
	/// Each public instance property is a view onto one field of _HUD001CTH_Beamforming_MicBF. The
	/// static properties and private constants supply the numbering, slot widths, ranges and
	/// defaults used by the setters and the text methods.
	/// </summary>
	public class CHUD001CTH_Beamforming_MicBF : INotifyPropertyChanged
	{
		//************************************************
		//
		//    Constructor\destructor
		//
		//************************************************

		#region Constructor\Destructor

		public CHUD001CTH_Beamforming_MicBF()
		{
			// A fresh struct starts with null strings, which every string validator rejects.
			// Setting all five to empty first means a default rejected by its setter would leave
			// "" rather than null, and GetEPACommandPayload calls PadRight on these fields.
			_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON = string.Empty;
			_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF = string.Empty;
			_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER = string.Empty;
			_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER = string.Empty;
			_HUD001CTH_Beamforming_MicBF.RmrLabel = string.Empty;

			// Defaults go through the setters, so they are clamped and validated like any other
			// write. No handler can be attached during construction, so these PropertyChanged
			// calls reach no one.
			SetDefaultValues();
		}

		/// <summary>
		/// Runs the parameterless constructor first, so the copy starts from defaults and then
		/// takes the source's values. A null argument throws NullReferenceException inside
		/// SetValues.
		/// </summary>
		public CHUD001CTH_Beamforming_MicBF(CHUD001CTH_Beamforming_MicBF hud001cth_beamforming_micbf) : this()
		{
			// Copies through the setters rather than assigning the struct, so each value is
			// re-checked. The source's _UnknownNodes and _UnknownAttributes are not carried over.
			SetValues(hud001cth_beamforming_micbf);
		}

		~CHUD001CTH_Beamforming_MicBF() {}

		#endregion

		//************************************************
		//
		//    Properties
		//
		//************************************************

		#region Properties

		public byte HUD001CTH_Beamforming_MicBF_BF_BF_MODE
		{
			get { return _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE; }
			set
			{
				// Works on a local copy so that clamping happens before anything is stored, and
				// the field changes only once validation passes.
				byte transmitHUD001CTH_Beamforming_MicBF_BF_BF_MODE = value;

				// With MinValue 2 and MaxValue 3, setting 0 stores 2 and setting 200 stores 3. The
				// step test with StepValue 1 then passes for both, so with these constants a
				// numeric write is never dropped, only adjusted.
				if (transmitHUD001CTH_Beamforming_MicBF_BF_BF_MODE > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MaxValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_BF_MODE = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MaxValue;
				if (transmitHUD001CTH_Beamforming_MicBF_BF_BF_MODE < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MinValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_BF_MODE = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MinValue;
				if (IsValidHUD001CTH_Beamforming_MicBF_BF_BF_MODE(transmitHUD001CTH_Beamforming_MicBF_BF_BF_MODE))
				{
					_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE = transmitHUD001CTH_Beamforming_MicBF_BF_BF_MODE;
					// Raised on every accepted write, even when the new value equals the old one,
					// provided OnPropertyChanged's conditions hold.
					OnPropertyChanged("HUD001CTH_Beamforming_MicBF_BF_BF_MODE");
				}
			}
		}

		public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_1
		{
			get { return _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1; }
			set
			{
				byte transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_1 = value;

				// Zones run from 0 to 2, so setting 5 is clamped to 2 and stored. A byte cannot
				// fall below the minimum of 0, so the lower clamp never changes a zone value.
				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_1 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MaxValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_1 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MaxValue;
				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_1 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MinValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_1 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MinValue;
				if (IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_1(transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_1))
				{
					_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1 = transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_1;
					OnPropertyChanged("HUD001CTH_Beamforming_MicBF_BF_ZONE_1");
				}
			}
		}

		/// <summary>
		/// Same clamp, check, store and notify sequence as ZONE_1, with the range 0 to 2; writing
		/// 255 stores 2.
		/// </summary>
		public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_2
		{
			get { return _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2; }
			set
			{
				byte transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_2 = value;

				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_2 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MaxValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_2 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MaxValue;
				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_2 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MinValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_2 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MinValue;
				if (IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_2(transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_2))
				{
					_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2 = transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_2;
					OnPropertyChanged("HUD001CTH_Beamforming_MicBF_BF_ZONE_2");
				}
			}
		}

		/// <summary>
		/// Identical to the other zones: clamped to 0 to 2, validated, stored, then announced under
		/// its own property name.
		/// </summary>
		public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_3
		{
			get { return _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3; }
			set
			{
				byte transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_3 = value;

				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_3 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MaxValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_3 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MaxValue;
				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_3 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MinValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_3 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MinValue;
				if (IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_3(transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_3))
				{
					_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3 = transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_3;
					OnPropertyChanged("HUD001CTH_Beamforming_MicBF_BF_ZONE_3");
				}
			}
		}

		/// <summary>
		/// Same zone rules; the name passed to OnPropertyChanged must stay equal to the property
		/// name for bindings to match it.
		/// </summary>
		public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_4
		{
			get { return _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4; }
			set
			{
				byte transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_4 = value;

				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_4 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MaxValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_4 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MaxValue;
				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_4 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MinValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_4 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MinValue;
				if (IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_4(transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_4))
				{
					_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4 = transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_4;
					OnPropertyChanged("HUD001CTH_Beamforming_MicBF_BF_ZONE_4");
				}
			}
		}

		/// <summary>
		/// Same zone rules as ZONE_1 to ZONE_4, with its own constants that currently hold the same
		/// values.
		/// </summary>
		public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_5
		{
			get { return _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5; }
			set
			{
				byte transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_5 = value;

				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_5 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MaxValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_5 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MaxValue;
				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_5 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MinValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_5 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MinValue;
				if (IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_5(transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_5))
				{
					_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5 = transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_5;
					OnPropertyChanged("HUD001CTH_Beamforming_MicBF_BF_ZONE_5");
				}
			}
		}

		/// <summary>
		/// Last zone; same 0 to 2 clamp and default 1, and it is the seventh numeric slot in the
		/// command payload.
		/// </summary>
		public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_6
		{
			get { return _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6; }
			set
			{
				byte transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_6 = value;

				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_6 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MaxValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_6 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MaxValue;
				if (transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_6 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MinValue)
					transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_6 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MinValue;
				if (IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_6(transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_6))
				{
					_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6 = transmitHUD001CTH_Beamforming_MicBF_BF_ZONE_6;
					OnPropertyChanged("HUD001CTH_Beamforming_MicBF_BF_ZONE_6");
				}
			}
		}

		public string HUD001CTH_Beamforming_MicBF_BF_MUTE_ON
		{
			get { return _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON; }
			set
			{
				string transmitHUD001CTH_Beamforming_MicBF_BF_MUTE_ON = value;

				// Texts are neither clamped nor cut. A null or a text over 200 characters fails
				// the check, and the write is dropped silently, leaving the previous value and
				// raising no event.
				if (IsValidHUD001CTH_Beamforming_MicBF_BF_MUTE_ON(transmitHUD001CTH_Beamforming_MicBF_BF_MUTE_ON))
				{
					_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON = transmitHUD001CTH_Beamforming_MicBF_BF_MUTE_ON;
					OnPropertyChanged("HUD001CTH_Beamforming_MicBF_BF_MUTE_ON");
				}
			}
		}

		public string HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF
		{
			get { return _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF; }
			set
			{
				string transmitHUD001CTH_Beamforming_MicBF_BF_MUTE_OFF = value;

				// Same rule as MUTE_ON with its own 200-character limit, which equals this field's
				// payload slot width.
				if (IsValidHUD001CTH_Beamforming_MicBF_BF_MUTE_OFF(transmitHUD001CTH_Beamforming_MicBF_BF_MUTE_OFF))
				{
					_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF = transmitHUD001CTH_Beamforming_MicBF_BF_MUTE_OFF;
					OnPropertyChanged("HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF");
				}
			}
		}

		public string HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER
		{
			get { return _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER; }
			set
			{
				string transmitHUD001CTH_Beamforming_MicBF_BF_SER_NUMBER = value;

				// The 13-character limit matches this field's 13-character payload slot. A
				// 14-character serial number is ignored, not truncated, and the old value stays.
				if (IsValidHUD001CTH_Beamforming_MicBF_BF_SER_NUMBER(transmitHUD001CTH_Beamforming_MicBF_BF_SER_NUMBER))
				{
					_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER = transmitHUD001CTH_Beamforming_MicBF_BF_SER_NUMBER;
					OnPropertyChanged("HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER");
				}
			}
		}

		public string HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER
		{
			get { return _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER; }
			set
			{
				string transmitHUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER = value;

				// Same 13-character rule as SER_NUMBER; an over-long or null value leaves the
				// stored text unchanged.
				if (IsValidHUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER(transmitHUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER))
				{
					_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER = transmitHUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER;
					OnPropertyChanged("HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER");
				}
			}
		}

		public uint ID
		{
			get { return _HUD001CTH_Beamforming_MicBF.ID; }
			set
			{
				uint transmitID = value;

				// Setting uint.MaxValue (4294967295) stores 4294967040. With MinValue 0, the lower
				// clamp never applies to a uint.
				if (transmitID > CHUD001CTH_Beamforming_MicBF.ID_MaxValue)
					transmitID = CHUD001CTH_Beamforming_MicBF.ID_MaxValue;
				if (transmitID < CHUD001CTH_Beamforming_MicBF.ID_MinValue)
					transmitID = CHUD001CTH_Beamforming_MicBF.ID_MinValue;
				if (IsValidID(transmitID))
				{
					_HUD001CTH_Beamforming_MicBF.ID = transmitID;
					// ID also feeds GetHashCode and the prefixes built by GetEPAConfigString and
					// GetEPAGroupConfigString, so a change here alters all three.
					OnPropertyChanged("ID");
				}
			}
		}

		public string RmrLabel
		{
			get { return _HUD001CTH_Beamforming_MicBF.RmrLabel; }
			set
			{
				string transmitRmrLabel = value;

				// Accepts any non-null text up to 255 characters. RmrLabel has no payload slot and
				// no config line, but it does take part in Equals and IsValid.
				if (IsValidRmrLabel(transmitRmrLabel))
				{
					_HUD001CTH_Beamforming_MicBF.RmrLabel = transmitRmrLabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		/// <summary>
		/// Parameter numbers 1 to 11 follow field order. They are the numbers GetEPAConfigString
		/// writes and GetEPAMacroString switches on, so renumbering one means changing the matching
		/// case label too.
		/// </summary>
		static public uint HUD001CTH_Beamforming_MicBF_BF_BF_MODE_ParameterNumber
		{
			get { return 1; }
		}

		/// <summary>
		/// MaxParameterSize is the slot width used when writing and reading the command payload,
		/// and GetEPAPayloadLength sums it; each numeric field uses 3.
		/// </summary>
		static public uint HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize
		{
			get { return 3; }
		}

		/// <summary>
		/// PropertyIDs for the eleven block fields run from 4025 to 4035 in parameter order; ID and
		/// RmrLabel have their own values further down.
		/// </summary>
		static public uint HUD001CTH_Beamforming_MicBF_BF_BF_MODE_PropertyID
		{
			get { return 4025; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_1_ParameterNumber
		{
			get { return 2; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize
		{
			get { return 3; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_1_PropertyID
		{
			get { return 4026; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_2_ParameterNumber
		{
			get { return 3; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize
		{
			get { return 3; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_2_PropertyID
		{
			get { return 4027; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_3_ParameterNumber
		{
			get { return 4; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize
		{
			get { return 3; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_3_PropertyID
		{
			get { return 4028; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_4_ParameterNumber
		{
			get { return 5; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize
		{
			get { return 3; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_4_PropertyID
		{
			get { return 4029; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_5_ParameterNumber
		{
			get { return 6; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize
		{
			get { return 3; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_5_PropertyID
		{
			get { return 4030; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_6_ParameterNumber
		{
			get { return 7; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize
		{
			get { return 3; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_ZONE_6_PropertyID
		{
			get { return 4031; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_ParameterNumber
		{
			get { return 8; }
		}

		/// <summary>
		/// The 200-wide slots for MUTE_ON and MUTE_OFF equal their MaxSize constants, so a stored
		/// text never exceeds its slot and PadRight never has to leave one longer.
		/// </summary>
		static public uint HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize
		{
			get { return 200; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_PropertyID
		{
			get { return 4032; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_ParameterNumber
		{
			get { return 9; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize
		{
			get { return 200; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_PropertyID
		{
			get { return 4033; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_ParameterNumber
		{
			get { return 10; }
		}

		/// <summary>
		/// 13 equals SER_NUMBER_MaxSize; the slot width and the validator limit must move together.
		/// </summary>
		static public uint HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize
		{
			get { return 13; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_PropertyID
		{
			get { return 4034; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_ParameterNumber
		{
			get { return 11; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize
		{
			get { return 13; }
		}

		static public uint HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_PropertyID
		{
			get { return 4035; }
		}

		/// <summary>
		/// ID and RmrLabel have parameter number 0 and width 0. They have no case in
		/// GetEPAMacroString and add nothing to the payload length.
		/// </summary>
		static public uint ID_ParameterNumber
		{
			get { return 0; }
		}

		static public uint ID_MaxParameterSize
		{
			get { return 0; }
		}

		static public uint ID_PropertyID
		{
			get { return 4969; }
		}

		static public uint RmrLabel_ParameterNumber
		{
			get { return 0; }
		}

		static public uint RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}

		static public uint RmrLabel_PropertyID
		{
			get { return 65538; }
		}

		#endregion

		//************************************************
		//
		//    HUD001CTH_Beamforming_MicBF_BF Methods
		//
		//************************************************

		#region CHUD001CTH_Beamforming_MicBF Methods

		public virtual void SetDefaultValues()
		{
			// Defaults are BF_MODE 2, each zone 1, empty texts, ID 0 and an empty label. On a live
			// object with a subscriber this raises PropertyChanged up to thirteen times, once per
			// setter.
			HUD001CTH_Beamforming_MicBF_BF_BF_MODE = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE_DefaultValue;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_1 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1_DefaultValue;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_2 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2_DefaultValue;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_3 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3_DefaultValue;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_4 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4_DefaultValue;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_5 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5_DefaultValue;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_6 = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6_DefaultValue;
			HUD001CTH_Beamforming_MicBF_BF_MUTE_ON = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_DefaultValue;
			HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_DefaultValue;
			HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_DefaultValue;
			HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER = CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_DefaultValue;
			ID = CHUD001CTH_Beamforming_MicBF.ID_DefaultValue;
			RmrLabel = CHUD001CTH_Beamforming_MicBF.RmrLabel_DefaultValue;
		}

		public void SetValues(CHUD001CTH_Beamforming_MicBF hud001cth_beamforming_micbf)
		{
			// Reads the source through its getters and writes through this object's setters in
			// field order. Listeners see each change on its own rather than one combined update.
			HUD001CTH_Beamforming_MicBF_BF_BF_MODE = hud001cth_beamforming_micbf.HUD001CTH_Beamforming_MicBF_BF_BF_MODE;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_1 = hud001cth_beamforming_micbf.HUD001CTH_Beamforming_MicBF_BF_ZONE_1;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_2 = hud001cth_beamforming_micbf.HUD001CTH_Beamforming_MicBF_BF_ZONE_2;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_3 = hud001cth_beamforming_micbf.HUD001CTH_Beamforming_MicBF_BF_ZONE_3;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_4 = hud001cth_beamforming_micbf.HUD001CTH_Beamforming_MicBF_BF_ZONE_4;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_5 = hud001cth_beamforming_micbf.HUD001CTH_Beamforming_MicBF_BF_ZONE_5;
			HUD001CTH_Beamforming_MicBF_BF_ZONE_6 = hud001cth_beamforming_micbf.HUD001CTH_Beamforming_MicBF_BF_ZONE_6;
			HUD001CTH_Beamforming_MicBF_BF_MUTE_ON = hud001cth_beamforming_micbf.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON;
			HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF = hud001cth_beamforming_micbf.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF;
			HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER = hud001cth_beamforming_micbf.HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER;
			HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER = hud001cth_beamforming_micbf.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER;
			ID = hud001cth_beamforming_micbf.ID;
			RmrLabel = hud001cth_beamforming_micbf.RmrLabel;
		}

		public override bool Equals(object other)
		{
			// Compares all thirteen stored fields, strings by value with ==. A null or an object
			// of another type fails the is test and gives false. The is test also accepts
			// subclasses, so a subclass instance with the same fields counts as equal.
			if (other is CHUD001CTH_Beamforming_MicBF && _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE && _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1 == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1 && _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2 == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2 && _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3 == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3 && _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4 == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4 && _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5 == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5 && _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6 == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6 && _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON && _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF && _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER && _HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER && _HUD001CTH_Beamforming_MicBF.ID == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.ID && _HUD001CTH_Beamforming_MicBF.RmrLabel == ((CHUD001CTH_Beamforming_MicBF)other)._HUD001CTH_Beamforming_MicBF.RmrLabel)
				return true;
			else
				return false;
		}

		public override int GetHashCode()
		{
			// Hashes only ID, which Equals also compares, so equal objects give equal hashes.
			// Objects that differ only in other fields share a hash.
			return ID.GetHashCode();
		}

		//----------------------------------------------------------------------------
		// Verify the integrity of the HUD001CTH_Beamforming_MicBF_BF class
		//
		// Parameters:
		//   None
		// Return:
		//   bool: true if every property is valid, false otherwise
		//
		//   Every property has to be valid in order to get a true result
		//----------------------------------------------------------------------------

		virtual public bool IsValid()
		{
			// Checks the stored struct fields directly rather than through the getters, and &&
			// stops at the first field that fails.
			return IsValidHUD001CTH_Beamforming_MicBF_BF_BF_MODE(_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE)
				&& IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_1(_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1)
				&& IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_2(_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2)
				&& IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_3(_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3)
				&& IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_4(_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4)
				&& IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_5(_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5)
				&& IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_6(_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6)
				&& IsValidHUD001CTH_Beamforming_MicBF_BF_MUTE_ON(_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON)
				&& IsValidHUD001CTH_Beamforming_MicBF_BF_MUTE_OFF(_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF)
				&& IsValidHUD001CTH_Beamforming_MicBF_BF_SER_NUMBER(_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER)
				&& IsValidHUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER(_HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER)
				&& IsValidID(_HUD001CTH_Beamforming_MicBF.ID)
				&& IsValidRmrLabel(_HUD001CTH_Beamforming_MicBF.RmrLabel);
		}


		virtual public void GetEPAConfigString(ref string configString)
		{
			// Builds the prefix from sub-block 7 and ID; for example, ID 5 gives "7,5,". It then
			// hands the prefix to the overload, which callers can also use with their own prefix.
			string configBeginning = string.Format("{0},{1},", CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber, ID);

			GetEPAConfigString(configBeginning, ref configString);
		}

		virtual public void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Each line is the prefix, the sub-block number again, the parameter number and the
			// value, ended by \r\n. With prefix "7,5," and BF_MODE 2 this line is "7,5,7,1,2\r\n".
			// += keeps earlier content, and a null start string acts as empty.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE_ParameterNumber, HUD001CTH_Beamforming_MicBF_BF_BF_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1_ParameterNumber, HUD001CTH_Beamforming_MicBF_BF_ZONE_1);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2_ParameterNumber, HUD001CTH_Beamforming_MicBF_BF_ZONE_2);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3_ParameterNumber, HUD001CTH_Beamforming_MicBF_BF_ZONE_3);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4_ParameterNumber, HUD001CTH_Beamforming_MicBF_BF_ZONE_4);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5_ParameterNumber, HUD001CTH_Beamforming_MicBF_BF_ZONE_5);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6_ParameterNumber, HUD001CTH_Beamforming_MicBF_BF_ZONE_6);
			// Only nine lines are written; SER_NUMBER, PCB_NUMBER, ID and RmrLabel get none. Texts
			// go in as they are, so an empty MUTE_ON with prefix "7,5," gives "7,5,7,8,\r\n".
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_ParameterNumber, HUD001CTH_Beamforming_MicBF_BF_MUTE_ON);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber, CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_ParameterNumber, HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF);
		}

		virtual public void GetEPAGroupConfigString(ref string configString)
		{
			// Replaces the caller's string rather than appending, with no trailing comma or line
			// break; ID 12 gives "7,12".
			configString = string.Format("{0},{1}", CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber, ID);
		}

		virtual public void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first, so each early exit leaves the caller an empty string. That covers a
			// different sub-block, parameter 10 or 11, and any number without a case.
			macrostring = string.Empty;
			string configBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

			// Only sub-block 7 is answered; the ushort constant is widened to uint for the
			// compare.
			if (subBlockNumber != CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_SubBlockNumber)
				return;

			// Cases 1 to 9 follow the ParameterNumber values. The result holds only the prefix and
			// the value: prefix "M", parameter 2 and a ZONE_1 of 1 give "M,1".
			switch(parameterNumber)
			{
			case 1 :
				macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicBF_BF_BF_MODE);
				break;

			case 2 :
				macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicBF_BF_ZONE_1);
				break;

			case 3 :
				macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicBF_BF_ZONE_2);
				break;

			case 4 :
				macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicBF_BF_ZONE_3);
				break;

			case 5 :
				macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicBF_BF_ZONE_4);
				break;

			case 6 :
				macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicBF_BF_ZONE_5);
				break;

			case 7 :
				macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicBF_BF_ZONE_6);
				break;

			case 8 :
				macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicBF_BF_MUTE_ON);
				break;

			case 9 :
				macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF);
				break;

			// SER_NUMBER and PCB_NUMBER yield no macro text, the same as an unknown parameter.
			case 10 :
			case 11 :
				return;
			}
		}

		virtual public void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the slot widths: seven numbers at 3 make 21, two mute texts at 200, two number
			// texts at 13, and ID at 0. The result is the text "447". SetEPACommandPayload slices
			// by the same widths, so changing any MaxParameterSize changes both.
			uint count = 0;
			count += HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize;
			count += HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize;
			count += HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize;
			count += HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize;
			count += HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize;
			count += HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize;
			count += HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize;
			count += HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize;
			count += HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize;
			count += HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize;
			count += HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize;
			count += CHUD001CTH_Beamforming_MicBF.ID_MaxParameterSize;
			payloadLength = string.Format("{0}", count);
		}

		/// <summary>
		/// Appends to payload rather than replacing it, so the caller passes in the text built so
		/// far. The seven numbers come first, each given C1Packet.ConvertNumberToString with a
		/// width of 3. The four texts follow, padded with '\0' to their widths, in the order MUTE_ON, MUTE_OFF,
		/// SER_NUMBER, PCB_NUMBER, and SetEPACommandPayload reads them back as 200, 200, 13 and 13
		/// character slices. ID and RmrLabel are not in the payload.
		/// </summary>
		virtual public void GetEPACommandPayload(ref string payload)
		{
			// The second argument is the slot width and the third is the digit count of the
			// current value. A ZONE_1 of 1 passes 1, and the byte is widened to decimal for the
			// call.
			payload += C1Packet.ConvertNumberToString((decimal)HUD001CTH_Beamforming_MicBF_BF_BF_MODE, HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize, HUD001CTH_Beamforming_MicBF_BF_BF_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001CTH_Beamforming_MicBF_BF_ZONE_1, HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize, HUD001CTH_Beamforming_MicBF_BF_ZONE_1.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001CTH_Beamforming_MicBF_BF_ZONE_2, HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize, HUD001CTH_Beamforming_MicBF_BF_ZONE_2.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001CTH_Beamforming_MicBF_BF_ZONE_3, HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize, HUD001CTH_Beamforming_MicBF_BF_ZONE_3.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001CTH_Beamforming_MicBF_BF_ZONE_4, HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize, HUD001CTH_Beamforming_MicBF_BF_ZONE_4.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001CTH_Beamforming_MicBF_BF_ZONE_5, HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize, HUD001CTH_Beamforming_MicBF_BF_ZONE_5.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001CTH_Beamforming_MicBF_BF_ZONE_6, HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize, HUD001CTH_Beamforming_MicBF_BF_ZONE_6.ToString().Length);
			// PadRight only lengthens, never cuts. The setters keep each text within 200 or 13
			// characters and never store null, so every text slot comes out at exactly its width.
			payload += HUD001CTH_Beamforming_MicBF_BF_MUTE_ON.PadRight((int)HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize, '\0');
			payload += HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF.PadRight((int)HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize, '\0');
			payload += HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER.PadRight((int)HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize, '\0');
			payload += HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER.PadRight((int)HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize, '\0');
		}

		virtual public void SetEPACommandPayload(string payload)
		{
			// index is the read position. The numeric reads are given it by ref, and the text
			// slices start wherever it is left, then move it on by each slot width.
			int index = 0;

			// Convert.ToByte throws OverflowException for values outside 0 to 255. An in-range
			// value still goes through the setter, so BF_MODE read as 0 is stored as 2.
			HUD001CTH_Beamforming_MicBF_BF_BF_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize));
			// A zone read as 9 fits in a byte, and its setter then clamps it to 2 rather than
			// rejecting it.
			HUD001CTH_Beamforming_MicBF_BF_ZONE_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize));
			HUD001CTH_Beamforming_MicBF_BF_ZONE_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize));
			HUD001CTH_Beamforming_MicBF_BF_ZONE_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize));
			HUD001CTH_Beamforming_MicBF_BF_ZONE_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize));
			HUD001CTH_Beamforming_MicBF_BF_ZONE_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize));
			HUD001CTH_Beamforming_MicBF_BF_ZONE_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize));
			// If each number slot is 3 wide, MUTE_ON comes from characters 21 to 220, MUTE_OFF
			// from 221 to 420, SER_NUMBER from 421 to 433 and PCB_NUMBER from 434 to 446.
			// Trim('\0') strips padding from both ends. A payload that is too short makes
			// Substring throw ArgumentOutOfRangeException after the earlier fields are already
			// set.
			HUD001CTH_Beamforming_MicBF_BF_MUTE_ON = payload.Substring(index, (int)HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize).Trim('\0');
			index += (int)HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize;
			HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF = payload.Substring(index, (int)HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize).Trim('\0');
			index += (int)HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize;
			HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER = payload.Substring(index, (int)HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize).Trim('\0');
			index += (int)HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize;
			HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER = payload.Substring(index, (int)HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize).Trim('\0');
			index += (int)HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize;
		}
		#endregion

		//************************************************
		//
		//    HUD001CTH_Beamforming_MicBF_BF Validation Methods
		//
		//************************************************

		#region

		protected bool IsValidHUD001CTH_Beamforming_MicBF_BF_BF_MODE(byte hud001cth_beamforming_micbf_bf_bf_mode)
		{
			bool isValid = true;
			// Fails outside 2 to 3; the subtraction is done in int, so it cannot wrap. The second
			// test rejects a value off the step grid unless it equals StepValueEqualValue (3, the
			// maximum); with StepValue 1 every in-range value is on the grid.
			if ((hud001cth_beamforming_micbf_bf_bf_mode < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MinValue) || (hud001cth_beamforming_micbf_bf_bf_mode > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MaxValue))
			{
				isValid = false;
			}
			else if (((hud001cth_beamforming_micbf_bf_bf_mode - CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MinValue) % CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE_StepValue != 0) && (hud001cth_beamforming_micbf_bf_bf_mode != CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE_StepValueEqualValue))
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_1(byte hud001cth_beamforming_micbf_bf_zone_1)
		{
			bool isValid = true;
			// Same two tests with the range 0 to 2 and StepValueEqualValue 2: 0, 1 and 2 pass, and
			// 3 or more fails.
			if ((hud001cth_beamforming_micbf_bf_zone_1 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MinValue) || (hud001cth_beamforming_micbf_bf_zone_1 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MaxValue))
			{
				isValid = false;
			}
			else if (((hud001cth_beamforming_micbf_bf_zone_1 - CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MinValue) % CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1_StepValue != 0) && (hud001cth_beamforming_micbf_bf_zone_1 != CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1_StepValueEqualValue))
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_2(byte hud001cth_beamforming_micbf_bf_zone_2)
		{
			bool isValid = true;
			// Same as ZONE_1; the setter clamps first, so this check fails only for values stored
			// by other routes.
			if ((hud001cth_beamforming_micbf_bf_zone_2 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MinValue) || (hud001cth_beamforming_micbf_bf_zone_2 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MaxValue))
			{
				isValid = false;
			}
			else if (((hud001cth_beamforming_micbf_bf_zone_2 - CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MinValue) % CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2_StepValue != 0) && (hud001cth_beamforming_micbf_bf_zone_2 != CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2_StepValueEqualValue))
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_3(byte hud001cth_beamforming_micbf_bf_zone_3)
		{
			bool isValid = true;
			// Identical zone check; IsValid also calls it on the stored byte.
			if ((hud001cth_beamforming_micbf_bf_zone_3 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MinValue) || (hud001cth_beamforming_micbf_bf_zone_3 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MaxValue))
			{
				isValid = false;
			}
			else if (((hud001cth_beamforming_micbf_bf_zone_3 - CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MinValue) % CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3_StepValue != 0) && (hud001cth_beamforming_micbf_bf_zone_3 != CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3_StepValueEqualValue))
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_4(byte hud001cth_beamforming_micbf_bf_zone_4)
		{
			bool isValid = true;
			// Identical zone check against the ZONE_4 constants.
			if ((hud001cth_beamforming_micbf_bf_zone_4 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MinValue) || (hud001cth_beamforming_micbf_bf_zone_4 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MaxValue))
			{
				isValid = false;
			}
			else if (((hud001cth_beamforming_micbf_bf_zone_4 - CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MinValue) % CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4_StepValue != 0) && (hud001cth_beamforming_micbf_bf_zone_4 != CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4_StepValueEqualValue))
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_5(byte hud001cth_beamforming_micbf_bf_zone_5)
		{
			bool isValid = true;
			// Identical zone check against the ZONE_5 constants.
			if ((hud001cth_beamforming_micbf_bf_zone_5 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MinValue) || (hud001cth_beamforming_micbf_bf_zone_5 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MaxValue))
			{
				isValid = false;
			}
			else if (((hud001cth_beamforming_micbf_bf_zone_5 - CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MinValue) % CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5_StepValue != 0) && (hud001cth_beamforming_micbf_bf_zone_5 != CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5_StepValueEqualValue))
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CTH_Beamforming_MicBF_BF_ZONE_6(byte hud001cth_beamforming_micbf_bf_zone_6)
		{
			bool isValid = true;
			// Identical zone check against the ZONE_6 constants.
			if ((hud001cth_beamforming_micbf_bf_zone_6 < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MinValue) || (hud001cth_beamforming_micbf_bf_zone_6 > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MaxValue))
			{
				isValid = false;
			}
			else if (((hud001cth_beamforming_micbf_bf_zone_6 - CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MinValue) % CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6_StepValue != 0) && (hud001cth_beamforming_micbf_bf_zone_6 != CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6_StepValueEqualValue))
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CTH_Beamforming_MicBF_BF_MUTE_ON(string hud001cth_beamforming_micbf_bf_mute_on)
		{
			bool isValid = true;
			// MinSize is 0, so the lower bound rejects nothing, and the int length is widened for
			// the uint compare. Only null or over 200 characters fails.
			if (hud001cth_beamforming_micbf_bf_mute_on == null || hud001cth_beamforming_micbf_bf_mute_on.Length < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_MinSize || hud001cth_beamforming_micbf_bf_mute_on.Length > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_MaxSize)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CTH_Beamforming_MicBF_BF_MUTE_OFF(string hud001cth_beamforming_micbf_bf_mute_off)
		{
			bool isValid = true;
			// Same rule as MUTE_ON with the MUTE_OFF limit of 200.
			if (hud001cth_beamforming_micbf_bf_mute_off == null || hud001cth_beamforming_micbf_bf_mute_off.Length < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_MinSize || hud001cth_beamforming_micbf_bf_mute_off.Length > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_MaxSize)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CTH_Beamforming_MicBF_BF_SER_NUMBER(string hud001cth_beamforming_micbf_bf_ser_number)
		{
			bool isValid = true;
			// Null fails; any text of 0 to 13 characters passes.
			if (hud001cth_beamforming_micbf_bf_ser_number == null || hud001cth_beamforming_micbf_bf_ser_number.Length < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_MinSize || hud001cth_beamforming_micbf_bf_ser_number.Length > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_MaxSize)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidHUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER(string hud001cth_beamforming_micbf_bf_pcb_number)
		{
			bool isValid = true;
			// Same 13-character rule as SER_NUMBER.
			if (hud001cth_beamforming_micbf_bf_pcb_number == null || hud001cth_beamforming_micbf_bf_pcb_number.Length < CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_MinSize || hud001cth_beamforming_micbf_bf_pcb_number.Length > CHUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_MaxSize)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidID(uint id)
		{
			bool isValid = true;
			// With MinValue 0 and StepValue 1, every uint from 0 to 4294967040 passes, and
			// anything higher fails. The ID setter clamps such values before calling this.
			if ((id < CHUD001CTH_Beamforming_MicBF.ID_MinValue) || (id > CHUD001CTH_Beamforming_MicBF.ID_MaxValue))
			{
				isValid = false;
			}
			else if (((id - CHUD001CTH_Beamforming_MicBF.ID_MinValue) % CHUD001CTH_Beamforming_MicBF.ID_StepValue != 0) && (id != CHUD001CTH_Beamforming_MicBF.ID_StepValueEqualValue))
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			// Length < 0 is never true, so only null or labels over 255 characters fail.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				isValid = false;
			}
			return isValid;
		}
		#endregion

		//************************************************
		//
		//    INotifyPropertyChanged Methods
		//
		//************************************************

		#region INotifyPropertyChanged

		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string name)
		{
			// Fires only when there is a subscriber and _SendNotification is true.
			if ((PropertyChanged != null) && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion

		//************************************************
		//
		//    Internal Structures
		//
		//************************************************

		#region Structures

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		private struct SHUD001CTH_Beamforming_MicBF
		{
			/// <summary>
			/// Stored values in parameter order. The struct is private and kept by value in one
			/// field, so each instance has its own copy, and Equals reads another instance's copy
			/// through same-class access.
			/// </summary>
			public byte HUD001CTH_Beamforming_MicBF_BF_BF_MODE;
			public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_1;
			public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_2;
			public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_3;
			public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_4;
			public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_5;
			public byte HUD001CTH_Beamforming_MicBF_BF_ZONE_6;
			/// <summary>
			/// String fields start null in a fresh struct; the constructor sets them to empty
			/// before anything reads them.
			/// </summary>
			public string HUD001CTH_Beamforming_MicBF_BF_MUTE_ON;
			public string HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF;
			public string HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER;
			public string HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER;
			/// <summary>
			/// ID and RmrLabel sit last. Equals and IsValid cover them, but the command payload
			/// does not.
			/// </summary>
			public uint ID;
			public string RmrLabel;
		}
		#endregion

		//************************************************
		//
		//    Unknown XML Data structures
		//
		//************************************************

		#region Unknown XML Data structures

		protected List<XElement> _UnknownNodes = new List<XElement>();

		/// <summary>
		/// Both lists start empty for each instance. None of this class's own methods read them,
		/// and neither the copy constructor nor Equals considers them.
		/// </summary>
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		#endregion

		//************************************************
		//
		//    Constants
		//
		//************************************************

		#region Constants

		private const ushort HUD001CTH_Beamforming_MicBF_SubBlockNumber = 7;

		/// <summary>
		/// BF_MODE accepts 2 or 3, and its default of 2 is the minimum. StepValueEqualValue equals
		/// MaxValue, so the maximum always passes the step test.
		/// </summary>
		private const byte HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MinValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_BF_MODE_MaxValue = 3;
		private const byte HUD001CTH_Beamforming_MicBF_BF_BF_MODE_StepValue = 1;
		private const byte HUD001CTH_Beamforming_MicBF_BF_BF_MODE_StepValueEqualValue = 3;
		private const byte HUD001CTH_Beamforming_MicBF_BF_BF_MODE_DefaultValue = 2;

		/// <summary>
		/// Each zone takes 0, 1 or 2 and defaults to 1. The six zones have separate but identical
		/// constant groups, so a range change must be made in each.
		/// </summary>
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MinValue = 0;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_1_MaxValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_1_StepValue = 1;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_1_StepValueEqualValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_1_DefaultValue = 1;

		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MinValue = 0;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_2_MaxValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_2_StepValue = 1;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_2_StepValueEqualValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_2_DefaultValue = 1;

		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MinValue = 0;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_3_MaxValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_3_StepValue = 1;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_3_StepValueEqualValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_3_DefaultValue = 1;

		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MinValue = 0;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_4_MaxValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_4_StepValue = 1;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_4_StepValueEqualValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_4_DefaultValue = 1;

		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MinValue = 0;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_5_MaxValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_5_StepValue = 1;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_5_StepValueEqualValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_5_DefaultValue = 1;

		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MinValue = 0;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_6_MaxValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_6_StepValue = 1;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_6_StepValueEqualValue = 2;
		private const byte HUD001CTH_Beamforming_MicBF_BF_ZONE_6_DefaultValue = 1;

		/// <summary>
		/// MinSize is 0 for every text. MaxSize is 200 for the mute texts and 13 for the number
		/// texts, equal to the payload slot widths from the MaxParameterSize properties.
		/// </summary>
		private const uint HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_MinSize = 0;
		private const uint HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_MaxSize = 200;
		private const string HUD001CTH_Beamforming_MicBF_BF_MUTE_ON_DefaultValue = "";

		private const uint HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_MinSize = 0;
		private const uint HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_MaxSize = 200;
		private const string HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF_DefaultValue = "";

		private const uint HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_MinSize = 0;
		private const uint HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_MaxSize = 13;
		private const string HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER_DefaultValue = "";

		private const uint HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_MinSize = 0;
		private const uint HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_MaxSize = 13;
		private const string HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER_DefaultValue = "";

		private const uint ID_MinValue = 0;
		/// <summary>
		/// The ID clamp limit and StepValueEqualValue are the same value, so the top of the range
		/// passes the step test as well as the range test.
		/// </summary>
		private const uint ID_MaxValue = 4294967040;
		private const uint ID_StepValue = 1;
		private const uint ID_StepValueEqualValue = 4294967040;
		private const uint ID_DefaultValue = 0;

		/// <summary>
		/// RmrLabel has no size constants; IsValidRmrLabel uses the literal 255 instead.
		/// </summary>
		private const string RmrLabel_DefaultValue = "";
		#endregion

		//************************************************
		//
		//    PRIVATE MEMBERS
		//
		//************************************************

		#region PRIVATE Members
		private SHUD001CTH_Beamforming_MicBF _HUD001CTH_Beamforming_MicBF;
		/// <summary>
		/// Gates OnPropertyChanged. It starts true, and no method in this class sets it to false.
		/// </summary>
		private bool _SendNotification = true;
		#endregion
	}
}
