/*
 * Holds the settings of one unit as an object that reports property changes, and turns them into
 * and back from fixed-width text payloads. Every read and write goes through one private struct
 * field. Each public setter clamps numeric input, checks it with the matching IsValid method and,
 * only if it passes, stores it and raises PropertyChanged. Static per-field members give each
 * field a parameter number, a maximum width and a property ID, and the payload methods use those
 * widths to lay out seven fields in one fixed order. ID and RmrLabel count in equality and config
 * strings but are not written to the payload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace EvveTor
{
	public class CHUD001CT_Beamforming_MicUNIT: INotifyPropertyChanged
	{	
		#region Private Members
		/// <summary>
		/// Sequential layout with Pack=1 fixes the field order and adds no padding when marshalled.
		/// Inside this class the struct is simply the single backing store that every property
		/// reads and writes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack=1)]
		private struct SHUD001CT_Beamforming_MicUNIT
		{
			public string HUD001CT_Beamforming_MicUNIT_UNIT_MODEL;
			public string HUD001CT_Beamforming_MicUNIT_UNIT_SN;
			public string HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			public byte HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH;
			public byte HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR;
			public byte HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR;
			public byte HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER;
			public uint ID;
			public string RmrLabel;
		}
 
		/// <summary>
		/// This is a value-type field, so the setters change its members in place. A copy of this
		/// struct taken elsewhere would not see later changes.
		/// </summary>
		private SHUD001CT_Beamforming_MicUNIT _HUD001CT_Beamforming_MicUNIT;
		#endregion
		
		/// <summary>
		/// Gives the three text fields and RmrLabel non-null values before the virtual
		/// SetDefaultValues runs, since a derived override might not set them.
		/// </summary>
		public CHUD001CT_Beamforming_MicUNIT()
		{
			_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_MODEL = String.Empty;
			_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_SN = String.Empty;
			_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = String.Empty;
			_HUD001CT_Beamforming_MicUNIT.RmrLabel = String.Empty;
			// The defaults go through the public setters, so they get the same clamping as any
			// other value. This also raises PropertyChanged once per field while constructing.
			SetDefaultValues();
		}
		
		/// <summary>
		/// Copy constructor. this() first applies the defaults, then SetValues copies every field
		/// through the setters. A null argument throws NullReferenceException on its first property
		/// read.
		/// </summary>
		public CHUD001CT_Beamforming_MicUNIT(CHUD001CT_Beamforming_MicUNIT hud001ct_beamforming_micunit)
		:
			this()
		{
			SetValues(hud001ct_beamforming_micunit);
		}

		/// <summary>
		/// An empty finalizer still makes the runtime queue each instance for finalization before
		/// its memory is reclaimed.
		/// </summary>
		~CHUD001CT_Beamforming_MicUNIT()
		{
		}

#region Public Properties
		public string HUD001CT_Beamforming_MicUNIT_UNIT_MODEL
		{
			get { return _HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_MODEL; }

			set
			{
				string hud001ct_beamforming_micunit_unit_model = value;
				// A null value, or one longer than 32 characters, is dropped silently. The old
				// value stays and no event is raised.
				if (IsValidHUD001CT_Beamforming_MicUNIT_UNIT_MODEL(hud001ct_beamforming_micunit_unit_model))
				{
					_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_MODEL = hud001ct_beamforming_micunit_unit_model;
					OnPropertyChanged("HUD001CT_Beamforming_MicUNIT_UNIT_MODEL");
				}
			}
		}

		public string HUD001CT_Beamforming_MicUNIT_UNIT_SN
		{
			get { return _HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_SN; }

			set
			{
				string hud001ct_beamforming_micunit_unit_sn = value;
				if (IsValidHUD001CT_Beamforming_MicUNIT_UNIT_SN(hud001ct_beamforming_micunit_unit_sn))
				{
					_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_SN = hud001ct_beamforming_micunit_unit_sn;
					OnPropertyChanged("HUD001CT_Beamforming_MicUNIT_UNIT_SN");
				}
			}
		}

		public string HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER
		{
			get { return _HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER; }

			set
			{
				string hud001ct_beamforming_micunit_unit_pcb_number = value;
				if (IsValidHUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER(hud001ct_beamforming_micunit_unit_pcb_number))
				{
					_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = hud001ct_beamforming_micunit_unit_pcb_number;
					OnPropertyChanged("HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER");
				}
			}
		}

		public byte HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH
		{
			get { return _HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH; }
			set
			{
				byte hud001ct_beamforming_micunit_unit_switch = value;
				// Clamps into 0..1 before validating, so for example 7 is stored as 1. After this
				// step the validator below always accepts the value.
				if(hud001ct_beamforming_micunit_unit_switch > (byte)1)
				{
					hud001ct_beamforming_micunit_unit_switch = (byte)1;
				}
				if(hud001ct_beamforming_micunit_unit_switch < 0)
				{
					hud001ct_beamforming_micunit_unit_switch = 0;
				}

				if (IsValidHUD001CT_Beamforming_MicUNIT_UNIT_SWITCH(hud001ct_beamforming_micunit_unit_switch))
				{
					_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH = hud001ct_beamforming_micunit_unit_switch;
					OnPropertyChanged("HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH");
				}
			}
		}

		public byte HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR
		{
			get { return _HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR; }
			set
			{
				byte hud001ct_beamforming_micunit_unit_poe_switch_error = value;
				// The same 0..1 clamp as the switch field: any nonzero input above 1 becomes 1.
				if(hud001ct_beamforming_micunit_unit_poe_switch_error > (byte)1)
				{
					hud001ct_beamforming_micunit_unit_poe_switch_error = (byte)1;
				}
				if(hud001ct_beamforming_micunit_unit_poe_switch_error < 0)
				{
					hud001ct_beamforming_micunit_unit_poe_switch_error = 0;
				}

				if (IsValidHUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR(hud001ct_beamforming_micunit_unit_poe_switch_error))
				{
					_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = hud001ct_beamforming_micunit_unit_poe_switch_error;
					OnPropertyChanged("HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR");
				}
			}
		}

		public byte HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR
		{
			get { return _HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR; }
			set
			{
				byte hud001ct_beamforming_micunit_unit_poe_injector_error = value;
				// The same 0..1 clamp: any value above 1 is stored as 1.
				if(hud001ct_beamforming_micunit_unit_poe_injector_error > (byte)1)
				{
					hud001ct_beamforming_micunit_unit_poe_injector_error = (byte)1;
				}
				if(hud001ct_beamforming_micunit_unit_poe_injector_error < 0)
				{
					hud001ct_beamforming_micunit_unit_poe_injector_error = 0;
				}

				if (IsValidHUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR(hud001ct_beamforming_micunit_unit_poe_injector_error))
				{
					_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = hud001ct_beamforming_micunit_unit_poe_injector_error;
					OnPropertyChanged("HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR");
				}
			}
		}

		public byte HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER
		{
			get { return _HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER; }
			set
			{
				byte hud001ct_beamforming_micunit_unit_poe_injector_power = value;
				// Clamps into 15..30, so 40 becomes 30 and 0 becomes 15. The range check that
				// follows then always passes for this setter.
				if(hud001ct_beamforming_micunit_unit_poe_injector_power > (byte)30)
				{
					hud001ct_beamforming_micunit_unit_poe_injector_power = (byte)30;
				}
				if(hud001ct_beamforming_micunit_unit_poe_injector_power < (byte)15)
				{
					hud001ct_beamforming_micunit_unit_poe_injector_power = (byte)15;
				}

				if (IsValidHUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER(hud001ct_beamforming_micunit_unit_poe_injector_power))
				{
					_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = hud001ct_beamforming_micunit_unit_poe_injector_power;
					OnPropertyChanged("HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER");
				}
			}
		}

		public uint ID
		{
			get { return _HUD001CT_Beamforming_MicUNIT.ID; }
			set
			{
 				uint id = value;
				// Caps the ID at 4294967040, so for example 4294967295 is stored as 4294967040.
				// Every smaller uint is kept unchanged.
				if (id > (uint)4294967040)
				{
					id = (uint)4294967040;
				}
				if (id < 0)
				{
					id = 0;
				}

				if (IsValidID(id))
				{
					_HUD001CT_Beamforming_MicUNIT.ID = id;
					OnPropertyChanged("ID");
				}
			}
		}

		public string RmrLabel
		{
			get { return _HUD001CT_Beamforming_MicUNIT.RmrLabel; }

			set
			{
				string rmrlabel = value;
				// RmrLabel allows up to 255 characters, not the 32 that the other text fields
				// allow. Null is rejected, and the old value is kept.
				if (IsValidRmrLabel(rmrlabel))
				{
					_HUD001CT_Beamforming_MicUNIT.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}

		}
#endregion
		#region Consts
		/// <summary>
		/// ParameterNumber 1 to 7 follows the order in which GetEPACommandPayload writes the
		/// fields. It also matches the cases in GetEPAMacroString.
		/// </summary>
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_MODEL_ParameterNumber
		{
			get { return (uint)1; }
		}
		/// <summary>
		/// MaxParameterSize is the fixed character width of the field in the payload. For the text
		/// fields it is 32, the same limit their validators enforce, so padding never has to cut
		/// anything.
		/// </summary>
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize
		{
			get { return (uint)32; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_MODEL_PropertyID
		{
			get { return (uint)3343; }
		}

		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_SN_ParameterNumber
		{
			get { return (uint)2; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize
		{
			get { return (uint)32; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_SN_PropertyID
		{
			get { return (uint)3344; }
		}

		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_ParameterNumber
		{
			get { return (uint)3; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize
		{
			get { return (uint)32; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_PropertyID
		{
			get { return (uint)3345; }
		}

		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH_ParameterNumber
		{
			get { return (uint)4; }
		}
		/// <summary>
		/// Each of the four numeric fields takes 6 characters in the payload, whatever the number
		/// of digits in its value.
		/// </summary>
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize
		{
			get { return (uint)6; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH_PropertyID
		{
			get { return (uint)3346; }
		}

		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_ParameterNumber
		{
			get { return (uint)5; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize
		{
			get { return (uint)6; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_PropertyID
		{
			get { return (uint)3347; }
		}

		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_ParameterNumber
		{
			get { return (uint)6; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize
		{
			get { return (uint)6; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_PropertyID
		{
			get { return (uint)3348; }
		}

		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_ParameterNumber
		{
			get { return (uint)7; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize
		{
			get { return (uint)6; }
		}
		public static uint HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_PropertyID
		{
			get { return (uint)3349; }
		}

		/// <summary>
		/// ID and RmrLabel have parameter number 0 and width 0. They add nothing to
		/// GetEPAPayloadLength and are not part of the command payload.
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get { return (uint)0; }
		}
		public static uint ID_MaxParameterSize
		{
			get { return (uint)0; }
		}
		public static uint ID_PropertyID
		{
			get { return (uint)4969; }
		}

		public static uint RmrLabel_ParameterNumber
		{
			get { return (uint)0; }
		}
		public static uint RmrLabel_MaxParameterSize
		{
			get { return (uint)0; }
		}
		public static uint RmrLabel_PropertyID
		{
			get { return (uint)65538; }
		}

		#endregion
		/// <summary>
		/// Virtual, so derived classes can change the defaults. Because these assignments pass
		/// through the setters, the power default of 0 is raised to 15, so a new object reports 15
		/// for that field.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			HUD001CT_Beamforming_MicUNIT_UNIT_MODEL = "";
			HUD001CT_Beamforming_MicUNIT_UNIT_SN = "";
			HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = "";
			HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH = 0;
			HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = 0;
			HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = 0;
			HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = 0;
			// new uint() is 0, which lies inside the allowed ID range.
			ID = new uint();
			RmrLabel = "";
		}
		
		/// <summary>
		/// Copies field by field through the setters, so every copied value is clamped and
		/// validated again and PropertyChanged fires for each field. The argument must not be null.
		/// </summary>
		public void SetValues(CHUD001CT_Beamforming_MicUNIT hud001ct_beamforming_micunit)
		{
			HUD001CT_Beamforming_MicUNIT_UNIT_MODEL = hud001ct_beamforming_micunit.HUD001CT_Beamforming_MicUNIT_UNIT_MODEL;
			HUD001CT_Beamforming_MicUNIT_UNIT_SN = hud001ct_beamforming_micunit.HUD001CT_Beamforming_MicUNIT_UNIT_SN;
			HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = hud001ct_beamforming_micunit.HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH = hud001ct_beamforming_micunit.HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH;
			HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = hud001ct_beamforming_micunit.HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR;
			HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = hud001ct_beamforming_micunit.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR;
			HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = hud001ct_beamforming_micunit.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER;
			ID = hud001ct_beamforming_micunit.ID;
			RmrLabel = hud001ct_beamforming_micunit.RmrLabel;
		}

		/// <summary>
		/// Two objects are equal only when the other is this type and all nine stored fields match.
		/// The strings are compared by value and are case-sensitive.
		/// </summary>
		public override bool Equals (object other)
		{
			return (
				(other is CHUD001CT_Beamforming_MicUNIT)
				&&
				_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_MODEL == ((CHUD001CT_Beamforming_MicUNIT)other)._HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_MODEL
				&&
				_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_SN == ((CHUD001CT_Beamforming_MicUNIT)other)._HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_SN
				&&
				_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER == ((CHUD001CT_Beamforming_MicUNIT)other)._HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER
				&&
				_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH == ((CHUD001CT_Beamforming_MicUNIT)other)._HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH
				&&
				_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR == ((CHUD001CT_Beamforming_MicUNIT)other)._HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR
				&&
				_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR == ((CHUD001CT_Beamforming_MicUNIT)other)._HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR
				&&
				_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER == ((CHUD001CT_Beamforming_MicUNIT)other)._HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER
				&&
				_HUD001CT_Beamforming_MicUNIT.ID == ((CHUD001CT_Beamforming_MicUNIT)other)._HUD001CT_Beamforming_MicUNIT.ID
				&&
				_HUD001CT_Beamforming_MicUNIT.RmrLabel == ((CHUD001CT_Beamforming_MicUNIT)other)._HUD001CT_Beamforming_MicUNIT.RmrLabel 
			);
		}
		/// <summary>
		/// Hashes only the ID. This stays consistent with Equals because equal objects always share
		/// an ID, but objects that differ only in other fields will collide.
		/// </summary>
		public override int GetHashCode ()
		{
  			return ID.GetHashCode ();
		}

		/// <summary>
		/// Runs every validator on the stored values and stops at the first failure.
		/// </summary>
		public virtual bool IsValid()
		{
			return
			
			IsValidHUD001CT_Beamforming_MicUNIT_UNIT_MODEL(_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_MODEL)
			&&
			IsValidHUD001CT_Beamforming_MicUNIT_UNIT_SN(_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_SN)
			&&
			IsValidHUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER(_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER)
			&&
			IsValidHUD001CT_Beamforming_MicUNIT_UNIT_SWITCH(_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH)
			&&
			IsValidHUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR(_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR)
			&&
			IsValidHUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR(_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR)
			&&
			IsValidHUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER(_HUD001CT_Beamforming_MicUNIT.HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER)
			&&
			IsValidID(_HUD001CT_Beamforming_MicUNIT.ID)
			&&
			IsValidRmrLabel(_HUD001CT_Beamforming_MicUNIT.RmrLabel)
			
			;
		}
		
        /// <summary>
        /// Builds a "block,ID," prefix, for example "&lt;block&gt;,5," for ID 5, and hands it to
        /// the overload below. That overload does nothing in this class, so configString comes back
        /// unchanged here.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
			string beginning = string.Format("{0},{1},", (UInt16)Blocks.HUD001CT_Beamforming_MicUNIT, ID);
			
			GetEPAConfigString(beginning, ref configString);
		}
		
        /// <summary>
        /// An extension point for derived classes that turn the prefix into a full config string.
        /// The base version leaves configString untouched.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
			// Replaces configString completely with "block,ID", which has no trailing comma,
			// unlike the prefix built above.
			configString = string.Format("{0},{1}", (UInt16)Blocks.HUD001CT_Beamforming_MicUNIT, ID);
		}
        
        /// <summary>
        /// Clears macrostring first, so a caller always gets a defined value. The cases 1 to 7
        /// match the field ParameterNumbers, but none of them assigns anything, so in this class
        /// the result is always empty.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
			macrostring = string.Empty;
			
			string beginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			// Requests for any other sub-block skip the switch and also return an empty string.
			if (subBlockNumber == (UInt16)Blocks.HUD001CT_Beamforming_MicUNIT)
			{
				switch (parameterNumber)
				{
					case 1:
						break;
					case 2:
						break;
					case 3:
						break;
					case 4:
						break;
					case 5:
						break;
					case 6:
						break;
					case 7:
						break;
				}
			}
		}

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
			// Adds up the field widths: 32+32+32+6+6+6+6+0 gives 120. That equals the length
			// GetEPACommandPayload appends, because the text fields never exceed 32 characters.
			uint length =
				HUD001CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize
				+
				HUD001CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize
				+
				HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize
				+
				HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize
				+
				HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize
				+
				HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize
				+
				HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize
				+
				ID_MaxParameterSize
				
			;
			// The total is returned as plain decimal text, for example "120".
			payloadLength = string.Format("{0}", length);
		}

		/// <summary>
		/// Appends to whatever payload already holds, so the caller controls any prefix. The write
		/// order here must match the read order in SetEPACommandPayload.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Pads with NUL characters up to 32. Because the setter caps the value at 32
			// characters, this field always takes exactly 32 characters.
			payload += HUD001CT_Beamforming_MicUNIT_UNIT_MODEL.PadRight((int)HUD001CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize, (char)0);
			payload += HUD001CT_Beamforming_MicUNIT_UNIT_SN.PadRight((int)HUD001CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize, (char)0);
			payload += HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER.PadRight((int)HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize, (char)0);
			// Passes the value, its fixed width of 6, and the number of decimal digits in the
			// value, so 1 passes a length of 1 and 30 passes 2.
			payload += C1Packet.ConvertNumberToString((decimal)HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH, HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize, HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR, HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize, HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR, HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize, HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER, HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize, HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER.ToString().Length);
		}

		/// <summary>
		/// Reads the text fields as fixed 32-character slices at offsets 0, 32 and 64. A payload
		/// shorter than 96 characters makes Substring throw ArgumentOutOfRangeException.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int start = 0;
			// Trim removes NUL characters from both ends, so leading NULs are dropped as well as
			// the padding. The result still goes through the setter's 32-character check.
			HUD001CT_Beamforming_MicUNIT_UNIT_MODEL = payload.Substring(start, (int)HUD001CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize).Trim(new char[]{(char)0});
			start += (int)HUD001CT_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize;
			HUD001CT_Beamforming_MicUNIT_UNIT_SN = payload.Substring(start, (int)HUD001CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize).Trim(new char[]{(char)0});
			start += (int)HUD001CT_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize;
			HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = payload.Substring(start, (int)HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize).Trim(new char[]{(char)0});
			start += (int)HUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize;
			// start is passed by reference and is not advanced in this method, so the read
			// position for the next numeric field relies on C1Packet.ConvertStringToNumber
			// updating it. Each value then goes through its setter's clamp, for example a decoded
			// power of 40 is stored as 30.
			HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start, HUD001CT_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize));
			HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start, HUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize));
			HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start, HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize));
			HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start, HUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize));
		}

		
		/// <summary>
		/// The three text validators share one rule: reject null or longer than 32 characters. An
		/// empty string is valid.
		/// </summary>
		protected bool IsValidHUD001CT_Beamforming_MicUNIT_UNIT_MODEL(string hud001ct_beamforming_micunit_unit_model)
		{
			bool valid = true;
			if(hud001ct_beamforming_micunit_unit_model == null || hud001ct_beamforming_micunit_unit_model.Length < 0 || hud001ct_beamforming_micunit_unit_model.Length > 32)
				valid = false;
			return valid;
		}

		protected bool IsValidHUD001CT_Beamforming_MicUNIT_UNIT_SN(string hud001ct_beamforming_micunit_unit_sn)
		{
			bool valid = true;
			if(hud001ct_beamforming_micunit_unit_sn == null || hud001ct_beamforming_micunit_unit_sn.Length < 0 || hud001ct_beamforming_micunit_unit_sn.Length > 32)
				valid = false;
			return valid;
		}

		protected bool IsValidHUD001CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER(string hud001ct_beamforming_micunit_unit_pcb_number)
		{
			bool valid = true;
			if(hud001ct_beamforming_micunit_unit_pcb_number == null || hud001ct_beamforming_micunit_unit_pcb_number.Length < 0 || hud001ct_beamforming_micunit_unit_pcb_number.Length > 32)
				valid = false;
			return valid;
		}

		protected bool IsValidHUD001CT_Beamforming_MicUNIT_UNIT_SWITCH(byte hud001ct_beamforming_micunit_unit_switch)
		{
			bool valid = true;
			double dMax = (double)1;
			double dMin = (double)0;
			// The byte is compared against doubles, and both ends of the range count, so 0 and 1
			// pass and 2 fails.
			if(hud001ct_beamforming_micunit_unit_switch < dMin || hud001ct_beamforming_micunit_unit_switch > dMax)
			{
				valid = false;
			}
			else
			{
				if((hud001ct_beamforming_micunit_unit_switch % 1) != 0 && hud001ct_beamforming_micunit_unit_switch != dMax)
					valid = false;
			}

			return valid;
		}


		protected bool IsValidHUD001CT_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR(byte hud001ct_beamforming_micunit_unit_poe_switch_error)
		{
			bool valid = true;
			double dMax = (double)1;
			double dMin = (double)0;
			if(hud001ct_beamforming_micunit_unit_poe_switch_error < dMin || hud001ct_beamforming_micunit_unit_poe_switch_error > dMax)
			{
				valid = false;
			}
			else
			{
				if((hud001ct_beamforming_micunit_unit_poe_switch_error % 1) != 0 && hud001ct_beamforming_micunit_unit_poe_switch_error != dMax)
					valid = false;
			}

			return valid;
		}


		protected bool IsValidHUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR(byte hud001ct_beamforming_micunit_unit_poe_injector_error)
		{
			bool valid = true;
			double dMax = (double)1;
			double dMin = (double)0;
			if(hud001ct_beamforming_micunit_unit_poe_injector_error < dMin || hud001ct_beamforming_micunit_unit_poe_injector_error > dMax)
			{
				valid = false;
			}
			else
			{
				if((hud001ct_beamforming_micunit_unit_poe_injector_error % 1) != 0 && hud001ct_beamforming_micunit_unit_poe_injector_error != dMax)
					valid = false;
			}

			return valid;
		}


		/// <summary>
		/// Accepts 15 through 30 inclusive, so 14 and 31 fail. The setter clamps before calling
		/// this, so the setter never meets a value this check rejects.
		/// </summary>
		protected bool IsValidHUD001CT_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER(byte hud001ct_beamforming_micunit_unit_poe_injector_power)
		{
			bool valid = true;
			double dMax = (double)30;
			double dMin = (double)15;
			if(hud001ct_beamforming_micunit_unit_poe_injector_power < dMin || hud001ct_beamforming_micunit_unit_poe_injector_power > dMax)
			{
				valid = false;
			}
			else
			{
				if(((hud001ct_beamforming_micunit_unit_poe_injector_power-15) % 1) != 0 && hud001ct_beamforming_micunit_unit_poe_injector_power != dMax)
					valid = false;
			}

			return valid;
		}

			/// <summary>
			/// Accepts 0 through 4294967040, so only the top 255 uint values fail.
			/// </summary>
			protected bool IsValidID(uint id)
		{
			bool valid = true;
			double dMax = (double)4294967040;
			double dMin = (double)0;
			if(id < dMin || id > dMax)
			{
				valid = false;
			}
			else
			{
				if((id % 1) != 0 && id != dMax)
					valid = false;
			}

			return valid;
		}


		/// <summary>
		/// Accepts null-free labels of 0 to 255 characters.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool valid = true;
			if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
				valid = false;
			return valid;
		}


#region INotifyPropertyChanged Members
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// An event is raised only when there is at least one subscriber and _SendNotification is
		/// true. Both conditions must hold.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if(PropertyChanged != null && _SendNotification == true)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
#endregion

#region Unknown XML Members
        /// <summary>
        /// Each instance starts with its own empty lists. They are protected, so derived classes
        /// can fill and read them.
        /// </summary>
        protected List<XElement> _UnknownNodes = new System.Collections.Generic.List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Starts true, so property changes are announced from construction on, including the
		/// default and copy assignments.
		/// </summary>
		private bool _SendNotification = true;
#endregion
    }
}
