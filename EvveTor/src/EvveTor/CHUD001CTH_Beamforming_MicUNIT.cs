/*
 * Holds one record of nine values (three strings, four bytes, a numeric ID and a label) inside a
 * private struct, and exposes each value through a property whose setter clamps numbers,
 * validates, stores and then raises PropertyChanged. Static properties give each value a parameter
 * number, a slot width and a property ID. The slot widths drive the fixed-width text payload that
 * GetEPACommandPayload writes and SetEPACommandPayload reads back in the same field order.
 * Defaults, copying and payload parsing all assign through the setters, so every stored value
 * passes the same checks and raises the same notifications. Config strings are built from
 * sub-block 17 and the ID.
 */
using System.ComponentModel;
using System.Xml.Linq;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace EvveTor
{
	/// <summary>
	/// Implements INotifyPropertyChanged so listeners see each accepted change; a rejected set
	/// keeps the old value and raises nothing.
	/// </summary>
	public class CHUD001CTH_Beamforming_MicUNIT: INotifyPropertyChanged

	{
		/// <summary>
		/// All state lives in this struct field. Because it is a field and not a property,
		/// assignments such as _HUD001CTH_Beamforming_MicUNIT.ID = id change the stored struct in
		/// place rather than a temporary copy.
		/// </summary>
		private SHUD001CTH_Beamforming_MicUNIT _HUD001CTH_Beamforming_MicUNIT;
		

		/// <summary>
		/// Sequential layout with one-byte packing fixes member order and drops alignment padding
		/// when the struct is marshaled; the code below only reads and writes its members by name.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct SHUD001CTH_Beamforming_MicUNIT
		{
			public string			HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL;
			public string			HUD001CTH_Beamforming_MicUNIT_UNIT_SN;
			public string			HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			/// <summary>
			/// Each byte member stays within the range its setter clamps to: 0–1 for these three,
			/// and 15–30 for the power member below.
			/// </summary>
			public byte			HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH;
			public byte			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR;
			public byte			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR;
			public byte			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER;
			/// <summary>
			/// ID and RmrLabel are not written to the command payload; ID appears in the config
			/// strings, in equality and in the hash.
			/// </summary>
			public uint			ID;
			public string			RmrLabel;
		}

		
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// Gates OnPropertyChanged: while this is false, setters still store values but raise no
		/// events.
		/// </summary>
		private bool _SendNotification = true;
		
		public CHUD001CTH_Beamforming_MicUNIT() 
		{
			// A new struct has null strings; setting them to empty first means the getters never
			// return null, even if an override of SetDefaultValues skips a field.
			_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL = String.Empty;
			_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN = String.Empty;
			_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER = String.Empty;
			_HUD001CTH_Beamforming_MicUNIT.RmrLabel = String.Empty;
			// SetDefaultValues is virtual, so a derived override runs here before the derived
			// constructor body has executed.
			SetDefaultValues();
		}

		/// <summary>
		/// this() resets everything to defaults first, then SetValues copies each value through the
		/// setters; a null source throws NullReferenceException inside SetValues.
		/// </summary>
		public CHUD001CTH_Beamforming_MicUNIT(CHUD001CTH_Beamforming_MicUNIT hud001cth_beamforming_micunit) : this()
		{
			SetValues(hud001cth_beamforming_micunit);
		} 
		// End constructor

		~CHUD001CTH_Beamforming_MicUNIT()
		{
		} // end finalize

		public String HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL
		{
			get {
				return _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL;
			}
			// Strings are validated, not trimmed or cut: null or more than 32 characters is
			// rejected and the old value kept, while empty is accepted. Every accepted set raises
			// PropertyChanged, even when the new value equals the old one.
			set { 
				string hud001cth_beamforming_micunit_unit_model = value;
				if(IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_MODEL(hud001cth_beamforming_micunit_unit_model))
				{
					_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL = hud001cth_beamforming_micunit_unit_model;
					OnPropertyChanged("HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL");
				}
			}
		}
		public String HUD001CTH_Beamforming_MicUNIT_UNIT_SN
		{
			get {
				return _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN;
			}
			set { 
				string hud001cth_beamforming_micunit_unit_sn = value;
				if(IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_SN(hud001cth_beamforming_micunit_unit_sn))
				{
					_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN = hud001cth_beamforming_micunit_unit_sn;
					OnPropertyChanged("HUD001CTH_Beamforming_MicUNIT_UNIT_SN");
				}
			}
		}
		public String HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER
		{
			get {
				return _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			}
			set { 
				string hud001cth_beamforming_micunit_unit_pcb_number = value;
				if(IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER(hud001cth_beamforming_micunit_unit_pcb_number))
				{
					_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER = hud001cth_beamforming_micunit_unit_pcb_number;
					OnPropertyChanged("HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER");
				}
			}
		}
		public byte HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH
		{
			get {
				return _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH;
			}
			// Clamping happens before validation, so out-of-range input is corrected rather than
			// rejected: assigning 5 stores 1 and raises the event.
			set { 
				byte hud001cth_beamforming_micunit_unit_switch = value;
				if(hud001cth_beamforming_micunit_unit_switch > 1) { hud001cth_beamforming_micunit_unit_switch = 1; }
				if(hud001cth_beamforming_micunit_unit_switch < 0) { hud001cth_beamforming_micunit_unit_switch = 0; }
				if(IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH(hud001cth_beamforming_micunit_unit_switch))
				{
					_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH = hud001cth_beamforming_micunit_unit_switch;
					OnPropertyChanged("HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH");
				}
			}
		}
		public byte HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR
		{
			get {
				return _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR;
			}
			set { 
				byte hud001cth_beamforming_micunit_unit_poe_switch_error = value;
				if(hud001cth_beamforming_micunit_unit_poe_switch_error > 1) { hud001cth_beamforming_micunit_unit_poe_switch_error = 1; }
				if(hud001cth_beamforming_micunit_unit_poe_switch_error < 0) { hud001cth_beamforming_micunit_unit_poe_switch_error = 0; }
				if(IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR(hud001cth_beamforming_micunit_unit_poe_switch_error))
				{
					_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = hud001cth_beamforming_micunit_unit_poe_switch_error;
					OnPropertyChanged("HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR");
				}
			}
		}
		public byte HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR
		{
			get {
				return _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR;
			}
			set { 
				byte hud001cth_beamforming_micunit_unit_poe_injector_error = value;
				if(hud001cth_beamforming_micunit_unit_poe_injector_error > 1) { hud001cth_beamforming_micunit_unit_poe_injector_error = 1; }
				if(hud001cth_beamforming_micunit_unit_poe_injector_error < 0) { hud001cth_beamforming_micunit_unit_poe_injector_error = 0; }
				if(IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR(hud001cth_beamforming_micunit_unit_poe_injector_error))
				{
					_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = hud001cth_beamforming_micunit_unit_poe_injector_error;
					OnPropertyChanged("HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR");
				}
			}
		}
		public byte HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER
		{
			get {
				return _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER;
			}
			set { 
				byte hud001cth_beamforming_micunit_unit_poe_injector_power = value;
				// Clamping runs before validation: SetDefaultValues assigns 0, which is raised to
				// 15, so a fresh object reports 15 and not 0.
				if(hud001cth_beamforming_micunit_unit_poe_injector_power > 30) { hud001cth_beamforming_micunit_unit_poe_injector_power = 30; }
				if(hud001cth_beamforming_micunit_unit_poe_injector_power < 15) { hud001cth_beamforming_micunit_unit_poe_injector_power = 15; }
				if(IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER(hud001cth_beamforming_micunit_unit_poe_injector_power))
				{
					_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = hud001cth_beamforming_micunit_unit_poe_injector_power;
					OnPropertyChanged("HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER");
				}
			}
		}
		public uint ID
		{
			get {
				return _HUD001CTH_Beamforming_MicUNIT.ID;
			}
			// Values above 4294967040 are lowered to that bound; for example, 4294967295 becomes
			// 4294967040 and is stored.
			set { 
				uint id = value;
				if(id > 4294967040) { id = 4294967040; }
				if(id < 0) { id = 0; }
				if(IsValidID(id))
				{
					_HUD001CTH_Beamforming_MicUNIT.ID = id;
					OnPropertyChanged("ID");
				}
			}
		}
		public String RmrLabel
		{
			get {
				return _HUD001CTH_Beamforming_MicUNIT.RmrLabel;
			}
			// RmrLabel allows up to 255 characters, unlike the 32-character limit on the other
			// three strings.
			set { 
				string rmrlabel = value;
				if(IsValidRmrLabel(rmrlabel))
				{
					_HUD001CTH_Beamforming_MicUNIT.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		/// <summary>
		/// Parameter numbers 1 to 7 follow the field order in the payload and match the case labels
		/// for sub-block 17 in GetEPAMacroString.
		/// </summary>
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL_ParameterNumber 
		{
			get {
				return 1;
			}
		}
		/// <summary>
		/// MaxParameterSize is the width of the field's slot in the payload: 32 for each of the
		/// three strings and 6 for each of the four byte values. GetEPAPayloadLength adds these
		/// widths up.
		/// </summary>
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize 
		{
			get {
				return 32;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL_PropertyID 
		{
			get {
				return 4085;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_SN_ParameterNumber 
		{
			get {
				return 2;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize 
		{
			get {
				return 32;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_SN_PropertyID 
		{
			get {
				return 4086;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER_ParameterNumber 
		{
			get {
				return 3;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize 
		{
			get {
				return 32;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER_PropertyID 
		{
			get {
				return 4087;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH_ParameterNumber 
		{
			get {
				return 4;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize 
		{
			get {
				return 6;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH_PropertyID 
		{
			get {
				return 4088;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_ParameterNumber 
		{
			get {
				return 5;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize 
		{
			get {
				return 6;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_PropertyID 
		{
			get {
				return 4089;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_ParameterNumber 
		{
			get {
				return 6;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize 
		{
			get {
				return 6;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_PropertyID 
		{
			get {
				return 4090;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_ParameterNumber 
		{
			get {
				return 7;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize 
		{
			get {
				return 6;
			}
		}
		public static uint HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_PropertyID 
		{
			get {
				return 4091;
			}
		}
		/// <summary>
		/// ID and RmrLabel have parameter number 0 and size 0, so they add nothing to
		/// GetEPAPayloadLength.
		/// </summary>
		public static uint ID_ParameterNumber 
		{
			get {
				return 0;
			}
		}
		public static uint ID_MaxParameterSize 
		{
			get {
				return 0;
			}
		}
		public static uint ID_PropertyID 
		{
			get {
				return 4969;
			}
		}
		public static uint RmrLabel_ParameterNumber 
		{
			get {
				return 0;
			}
		}
		public static uint RmrLabel_MaxParameterSize 
		{
			get {
				return 0;
			}
		}
		public static uint RmrLabel_PropertyID 
		{
			get {
				// Evaluates to 65536 | 2 = 65538.
				return (uint)((1 << 16) | (1 << 1));
			}
		}
		/// <summary>
		/// Assigns through the setters, so clamping applies and each assignment raises
		/// PropertyChanged if a handler is attached; the power value ends up at 15.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL = "";
			HUD001CTH_Beamforming_MicUNIT_UNIT_SN = "";
			HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER = "";
			HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH = 0;
			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = 0;
			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = 0;
			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = 0;
			ID = 0;
			RmrLabel = "";
		}
		/// <summary>
		/// Reads the source's getters and writes this object's setters one at a time, so each value
		/// is revalidated. String references are shared, which is harmless because strings are
		/// immutable.
		/// </summary>
		public void SetValues(CHUD001CTH_Beamforming_MicUNIT hud001cth_beamforming_micunit)
		{
			HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL = hud001cth_beamforming_micunit.HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL;
			HUD001CTH_Beamforming_MicUNIT_UNIT_SN = hud001cth_beamforming_micunit.HUD001CTH_Beamforming_MicUNIT_UNIT_SN;
			HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER = hud001cth_beamforming_micunit.HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH = hud001cth_beamforming_micunit.HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH;
			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = hud001cth_beamforming_micunit.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR;
			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = hud001cth_beamforming_micunit.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR;
			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = hud001cth_beamforming_micunit.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER;
			ID = hud001cth_beamforming_micunit.ID;
			RmrLabel = hud001cth_beamforming_micunit.RmrLabel;
		}
		/// <summary>
		/// Compares all nine stored members, with strings compared by content. Null or an unrelated
		/// type gives false, while an instance of a derived type also qualifies.
		/// </summary>
		public override bool Equals(Object other)
		{
			return ( other is CHUD001CTH_Beamforming_MicUNIT && _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL == ((CHUD001CTH_Beamforming_MicUNIT)other)._HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL
			&& _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN == ((CHUD001CTH_Beamforming_MicUNIT)other)._HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN
			&& _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER == ((CHUD001CTH_Beamforming_MicUNIT)other)._HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER
			&& _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH == ((CHUD001CTH_Beamforming_MicUNIT)other)._HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH
			&& _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR == ((CHUD001CTH_Beamforming_MicUNIT)other)._HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR
			&& _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR == ((CHUD001CTH_Beamforming_MicUNIT)other)._HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR
			&& _HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER == ((CHUD001CTH_Beamforming_MicUNIT)other)._HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER
			&& _HUD001CTH_Beamforming_MicUNIT.ID == ((CHUD001CTH_Beamforming_MicUNIT)other)._HUD001CTH_Beamforming_MicUNIT.ID
			&& _HUD001CTH_Beamforming_MicUNIT.RmrLabel == ((CHUD001CTH_Beamforming_MicUNIT)other)._HUD001CTH_Beamforming_MicUNIT.RmrLabel);
		}
		/// <summary>
		/// Uses only ID. Objects that are Equal have the same ID, so they hash alike; unequal
		/// objects can still share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}
		/// <summary>
		/// Re-runs each validator on the stored struct members directly, with no clamping step.
		/// </summary>
		public virtual bool IsValid()
		{
			return (IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_MODEL(_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL) &&
			IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_SN(_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN) &&
			IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER(_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER) &&
			IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH(_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH) &&
			IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR(_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR) &&
			IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR(_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR) &&
			IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER(_HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER) &&
			IsValidID(_HUD001CTH_Beamforming_MicUNIT.ID) &&
			IsValidRmrLabel(_HUD001CTH_Beamforming_MicUNIT.RmrLabel));
		}
		/// <summary>
		/// Builds the prefix from sub-block 17 and the ID; for example, ID 5 gives "17,5,". It then
		/// hands the prefix to the overload below, which in this class leaves configString as
		/// passed and which a derived class can override.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)

		{
			string configBeginning = String.Format("{0},{1},", (ushort)17, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)

		{
		}
		/// <summary>
		/// Overwrites configString rather than appending to it; ID 42 gives "17,42", with no
		/// trailing comma, unlike the prefix built above.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)

		{
			configString = String.Format("{0},{1}", (ushort)17, ID);
		}
		/// <summary>
		/// macrostring is cleared first, so the caller gets a defined string back. prefix is
		/// rebuilt locally (for example, "P", sub-block 17 and parameter 4 give "P,17,4,"), and the
		/// caller's own string is not changed.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)

		{
			macrostring = String.Empty;
			prefix = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			// Only sub-block 17 and parameter numbers 1 to 7 are matched; any other input leaves
			// macrostring empty.
			if(subBlockNumber == 17)
			{
				switch(parameterNumber)
				{
					case 1:
					{
					}
					break;
					case 2:
					{
					}
					break;
					case 3:
					{
					}
					break;
					case 4:
					{
					}
					break;
					case 5:
					{
					}
					break;
					case 6:
					{
					}
					break;
					case 7:
					{
					}
					break;
				}
			}
		}
		public virtual void GetEPAPayloadLength(ref string payloadLength)

		{
			// Sums the slot widths: 32 + 32 + 32 + 6 + 6 + 6 + 6 + 0 = 120, so payloadLength
			// becomes "120".
			uint length = HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize + HUD001CTH_Beamforming_MicUNIT_UNIT_SN_MaxParameterSize + HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize + HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize + HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize + HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize + HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize + ID_MaxParameterSize;
			payloadLength = String.Format("{0}", length);
		}
		/// <summary>
		/// Appends to the existing payload so the caller can build a larger message; a null payload
		/// is treated as empty by string concatenation. The field order here must match the read
		/// order in SetEPACommandPayload.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)

		{
			// The setters cap these strings at 32 characters, so padding with null characters
			// yields exactly 32 characters per slot.
			payload += HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL.PadRight(32, '\0');
			payload += HUD001CTH_Beamforming_MicUNIT_UNIT_SN.PadRight(32, '\0');
			payload += HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER.PadRight(32, '\0');
			// Each byte value is passed with its slot width and its decimal digit count; for
			// example, power 15 passes width 6 and count 2.
			payload += C1Packet.ConvertNumberToString(HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH, HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize, HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH.ToString().Length);
			payload += C1Packet.ConvertNumberToString(HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR, HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize, HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR.ToString().Length);
			payload += C1Packet.ConvertNumberToString(HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR, HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize, HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR.ToString().Length);
			payload += C1Packet.ConvertNumberToString(HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER, HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize, HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER.ToString().Length);
		}
		/// <summary>
		/// Reads the layout that GetEPACommandPayload writes, starting at offset 0: three
		/// 32-character string slots, then four numeric fields. A payload shorter than 96
		/// characters makes Substring throw ArgumentOutOfRangeException before any numeric field is
		/// read.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)

		{
			// index tracks the read position, moving through 0, 32 and 64 to 96, where the numeric
			// fields begin.
			int index = 0;
			// Trim strips null characters from both ends, so a slot made only of padding becomes
			// an empty string, which the setter accepts.
			HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL = payload.Substring(index, 32).Trim('\0');
			index += 32;
			HUD001CTH_Beamforming_MicUNIT_UNIT_SN = payload.Substring(index, 32).Trim('\0');
			index += 32;
			HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER = payload.Substring(index, 32).Trim('\0');
			index += 32;
			// index is passed by reference and shared by the four reads, so their order must
			// follow the write order. A decoded number above 255 makes Convert.ToByte throw
			// OverflowException; an in-range number is then clamped by the setter, so a switch
			// value of 7 becomes 1.
			HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH_MaxParameterSize));
			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR_MaxParameterSize));
			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR_MaxParameterSize));
			HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER_MaxParameterSize));
		}
		
		/// <summary>
		/// Rejects null or more than 32 characters, matching the 32-character slot width used by
		/// the payload methods.
		/// </summary>
		protected bool IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_MODEL(string hud001cth_beamforming_micunit_unit_model)

		{
			bool valid = true;
			if(hud001cth_beamforming_micunit_unit_model == null || hud001cth_beamforming_micunit_unit_model.Length < 0 || hud001cth_beamforming_micunit_unit_model.Length > 32)
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_SN(string hud001cth_beamforming_micunit_unit_sn)

		{
			bool valid = true;
			if(hud001cth_beamforming_micunit_unit_sn == null || hud001cth_beamforming_micunit_unit_sn.Length < 0 || hud001cth_beamforming_micunit_unit_sn.Length > 32)
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER(string hud001cth_beamforming_micunit_unit_pcb_number)

		{
			bool valid = true;
			if(hud001cth_beamforming_micunit_unit_pcb_number == null || hud001cth_beamforming_micunit_unit_pcb_number.Length < 0 || hud001cth_beamforming_micunit_unit_pcb_number.Length > 32)
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Accepts 0 and 1 and rejects any larger byte; the setter has already clamped to 1 before
		/// calling this.
		/// </summary>
		protected bool IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH(byte hud001cth_beamforming_micunit_unit_switch)

		{
			bool valid = true;
			if(hud001cth_beamforming_micunit_unit_switch < 0 || hud001cth_beamforming_micunit_unit_switch > 1 )
			{
				valid = false;
			}
			else if(hud001cth_beamforming_micunit_unit_switch % 1 != 0 && hud001cth_beamforming_micunit_unit_switch != 1)
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_POE_SWITCH_ERROR(byte hud001cth_beamforming_micunit_unit_poe_switch_error)

		{
			bool valid = true;
			if(hud001cth_beamforming_micunit_unit_poe_switch_error < 0 || hud001cth_beamforming_micunit_unit_poe_switch_error > 1 )
			{
				valid = false;
			}
			else if(hud001cth_beamforming_micunit_unit_poe_switch_error % 1 != 0 && hud001cth_beamforming_micunit_unit_poe_switch_error != 1)
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_ERROR(byte hud001cth_beamforming_micunit_unit_poe_injector_error)

		{
			bool valid = true;
			if(hud001cth_beamforming_micunit_unit_poe_injector_error < 0 || hud001cth_beamforming_micunit_unit_poe_injector_error > 1 )
			{
				valid = false;
			}
			else if(hud001cth_beamforming_micunit_unit_poe_injector_error % 1 != 0 && hud001cth_beamforming_micunit_unit_poe_injector_error != 1)
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Accepts 15 through 30; the setter clamps into this range first, so a value from the
		/// setter always passes.
		/// </summary>
		protected bool IsValidHUD001CTH_Beamforming_MicUNIT_UNIT_POE_INJECTOR_POWER(byte hud001cth_beamforming_micunit_unit_poe_injector_power)

		{
			bool valid = true;
			if(hud001cth_beamforming_micunit_unit_poe_injector_power < 15 || hud001cth_beamforming_micunit_unit_poe_injector_power > 30 )
			{
				valid = false;
			}
			else if((hud001cth_beamforming_micunit_unit_poe_injector_power - 15) % 1 != 0 && hud001cth_beamforming_micunit_unit_poe_injector_power != 30)
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Accepts any value up to 4294967040, the same bound the ID setter clamps to.
		/// </summary>
		protected bool IsValidID(uint id)

		{
			bool valid = true;
			if(id < 0 || id > 4294967040 )
			{
				valid = false;
			}
			else if(id % 1 != 0 && id != 4294967040)
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Rejects null or more than 255 characters; an empty string is accepted.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)

		{
			bool valid = true;
			if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				valid = false;
			}
			return valid;
		}
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when a handler is attached and _SendNotification is true. The name
		/// passed is the property's own name, so listeners can match it.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null)
			{
				if (_SendNotification)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}
		}
	}
}
