/*
 * Holds two small records of five values each: three text fields, a numeric ID and a label. Each
 * record keeps its values in a private struct and writes them only through property setters, which
 * check the value and then raise PropertyChanged. Each record converts its three text fields to
 * and from one fixed-width payload string, with every field padded with NUL characters to its
 * maximum size. It also builds comma-separated config strings that start with a sub-block number
 * (16 for the unit record, 17 for the version record) followed by the ID. A payload passed back in
 * must be at least the full payload length, or Substring throws.
 */
using System;
using System.Collections.Generic;

using Common;


using System.ComponentModel;
using System.Xml.Linq;
using System.Runtime.InteropServices;



namespace EvveTor {
	/// <summary>
	/// Record of model, serial number and PCB number strings (each at most 32 characters), an ID
	/// and a label, whose changes are reported through INotifyPropertyChanged.
	/// </summary>
	public class CHUD001Beamforming_MicUNIT : INotifyPropertyChanged
	{
		/// <summary>
		/// Backing store for all five values. Because it is a struct, the class holds it directly
		/// and no separate allocation is needed. Its string fields start as null until the
		/// constructor sets them.
		/// </summary>
		private SHUD001Beamforming_MicUNIT _HUD001Beamforming_MicUNIT;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Gates OnPropertyChanged. When it is false, setters still store values but raise no
		/// event. Nothing shown changes it from true.
		/// </summary>
		private bool _SendNotification = true;
		/// <summary>
		/// Writes string.Empty straight into the struct, skipping validation, before
		/// SetDefaultValues runs. The setters can then compare and store without ever seeing null
		/// fields. No handler can be attached yet, so the default assignments raise no visible
		/// events.
		/// </summary>
		public CHUD001Beamforming_MicUNIT() {
			_HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_MODEL = string.Empty;
			_HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_SN = string.Empty;
			_HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER = string.Empty;
			_HUD001Beamforming_MicUNIT.RmrLabel = string.Empty;
			SetDefaultValues();
		}
		/// <summary>
		/// Copies another instance through the setters, after this() has set the defaults. A null
		/// argument throws NullReferenceException inside SetValues.
		/// </summary>
		public CHUD001Beamforming_MicUNIT(CHUD001Beamforming_MicUNIT hud001beamforming_micunit)
			: this()
		{
			SetValues(hud001beamforming_micunit);
		}
		~CHUD001Beamforming_MicUNIT() {
		}
		/// <summary>
		/// A value that fails validation (null, or longer than 32 characters) is ignored without
		/// error. The old value stays and no event is raised. The same pattern applies to every
		/// setter below.
		/// </summary>
		public string HUD001Beamforming_MicUNIT_UNIT_MODEL {
			get { return _HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_MODEL; }
			set {
				string hud001beamforming_micunit_unit_model = value;
				if (IsValidHUD001Beamforming_MicUNIT_UNIT_MODEL(hud001beamforming_micunit_unit_model)) {
_HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_MODEL = hud001beamforming_micunit_unit_model;
					OnPropertyChanged("HUD001Beamforming_MicUNIT_UNIT_MODEL");
				}
			}
		}
		public string HUD001Beamforming_MicUNIT_UNIT_SN {
			get { return _HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_SN; }
			set {
				string hud001beamforming_micunit_unit_sn = value;
				if (IsValidHUD001Beamforming_MicUNIT_UNIT_SN(hud001beamforming_micunit_unit_sn)) {
_HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_SN = hud001beamforming_micunit_unit_sn;
					OnPropertyChanged("HUD001Beamforming_MicUNIT_UNIT_SN");
				}
			}
		}
		public string HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER {
			get { return _HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER; }
			set {
				string hud001beamforming_micunit_unit_pcb_number = value;
				if (IsValidHUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER(hud001beamforming_micunit_unit_pcb_number)) {
_HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER = hud001beamforming_micunit_unit_pcb_number;
					OnPropertyChanged("HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER");
				}
			}
		}
		/// <summary>
		/// Clamps before validating. For example, 0xffffffff becomes 0xffffff00. Any incoming uint
		/// therefore ends up in the range 0 to 0xffffff00, passes IsValidID, and is stored.
		/// </summary>
		public uint ID {
			get { return _HUD001Beamforming_MicUNIT.ID; }
			set {
				uint id = value;
				if (id > 0xffffff00)
				{
					id = 0xffffff00;
				}
				if (id < 0)
				{
					id = 0x00000000;
				}
				if (IsValidID(id)) {
_HUD001Beamforming_MicUNIT.ID = id;
					OnPropertyChanged("ID");
				}
			}
		}
		public string RmrLabel {
			get { return _HUD001Beamforming_MicUNIT.RmrLabel; }
			set {
				string rmrlabel = value;
				if (IsValidRmrLabel(rmrlabel)) {
_HUD001Beamforming_MicUNIT.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		/// <summary>
		/// The parameter numbers 1 to 3 give each field's position in the payload and match the
		/// cases in GetEPAMacroString. Each max size of 0x20 (32) is both the padded width used in
		/// GetEPACommandPayload and the length limit in the validators.
		/// </summary>
		public static uint HUD001Beamforming_MicUNIT_UNIT_MODEL_ParameterNumber { get { return 0x00000001; } }
		public static uint HUD001Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize { get { return 0x00000020; } }
		public static uint HUD001Beamforming_MicUNIT_UNIT_MODEL_PropertyID { get { return 0x00000676; } }
		public static uint HUD001Beamforming_MicUNIT_UNIT_SN_ParameterNumber { get { return 0x00000002; } }
		public static uint HUD001Beamforming_MicUNIT_UNIT_SN_MaxParameterSize { get { return 0x00000020; } }
		public static uint HUD001Beamforming_MicUNIT_UNIT_SN_PropertyID { get { return 0x00000677; } }
		public static uint HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER_ParameterNumber { get { return 0x00000003; } }
		public static uint HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize { get { return 0x00000020; } }
		public static uint HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER_PropertyID { get { return 0x00000678; } }
		/// <summary>
		/// ID and RmrLabel have parameter number 0 and size 0. They add nothing to
		/// GetEPAPayloadLength and are not written into the payload.
		/// </summary>
		public static uint ID_ParameterNumber { get { return 0x00000000; } }
		public static uint ID_MaxParameterSize { get { return 0x00000000; } }
		public static uint ID_PropertyID { get { return 0x00001369; } }
		public static uint RmrLabel_ParameterNumber { get { return 0x00000000; } }
		public static uint RmrLabel_MaxParameterSize { get { return 0x00000000; } }
		public static uint RmrLabel_PropertyID { get { return 0x00010002; } }
		/// <summary>
		/// Virtual and called from the constructor, so an override runs before a derived
		/// constructor body. Values go through the setters, so each default must pass validation.
		/// </summary>
		public virtual void SetDefaultValues() {
			HUD001Beamforming_MicUNIT_UNIT_MODEL = "";
			HUD001Beamforming_MicUNIT_UNIT_SN = "";
			HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER = "";
			ID = 0x00000000;
			RmrLabel = "";
		}
		/// <summary>
		/// Copies the fields one by one through the setters, in the same order as the struct. Each
		/// copy raises its own PropertyChanged event if a handler is attached.
		/// </summary>
		public void SetValues(CHUD001Beamforming_MicUNIT hud001beamforming_micunit) {
			HUD001Beamforming_MicUNIT_UNIT_MODEL = hud001beamforming_micunit.HUD001Beamforming_MicUNIT_UNIT_MODEL;
			HUD001Beamforming_MicUNIT_UNIT_SN = hud001beamforming_micunit.HUD001Beamforming_MicUNIT_UNIT_SN;
			HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER = hud001beamforming_micunit.HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			ID = hud001beamforming_micunit.ID;
			RmrLabel = hud001beamforming_micunit.RmrLabel;
		}
		/// <summary>
		/// Two records are equal only if all five stored values match. Strings are compared by
		/// value with ==. Any object of another type, or null, gives false.
		/// </summary>
		public override bool Equals(object other) {
			return other is CHUD001Beamforming_MicUNIT
				&& _HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_MODEL == (other as CHUD001Beamforming_MicUNIT)._HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_MODEL
				&& _HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_SN == (other as CHUD001Beamforming_MicUNIT)._HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_SN
				&& _HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER == (other as CHUD001Beamforming_MicUNIT)._HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER
				&& _HUD001Beamforming_MicUNIT.ID == (other as CHUD001Beamforming_MicUNIT)._HUD001Beamforming_MicUNIT.ID
				&& _HUD001Beamforming_MicUNIT.RmrLabel == (other as CHUD001Beamforming_MicUNIT)._HUD001Beamforming_MicUNIT.RmrLabel;
		}
		/// <summary>
		/// Hashes only the ID. Equal records always share an ID, so they also share a hash code,
		/// which keeps the hash consistent with Equals.
		/// </summary>
		public override int GetHashCode() {
			return ID.GetHashCode();
		}
		/// <summary>
		/// Checks the stored struct values with the same validators the setters use. A value can
		/// reach the struct only through a setter or the constructor's empty strings, so this
		/// returns true for records built as shown.
		/// </summary>
		public virtual bool IsValid()
        {
			return IsValidHUD001Beamforming_MicUNIT_UNIT_MODEL(_HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_MODEL)
				&& IsValidHUD001Beamforming_MicUNIT_UNIT_SN(_HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_SN)
				&& IsValidHUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER(_HUD001Beamforming_MicUNIT.HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER)
				&& IsValidID(_HUD001Beamforming_MicUNIT.ID)
				&& IsValidRmrLabel(_HUD001Beamforming_MicUNIT.RmrLabel);
        }
		/// <summary>
		/// Builds the prefix "16,&lt;ID&gt;,". For example, ID 5 gives "16,5,". It then hands that
		/// prefix and the caller's string to the overload below.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString) {
			string separator = string.Format("{0},{1},", (UInt16)0x0010, ID);
            GetEPAConfigString(separator, ref configString);
		}
		/// <summary>
		/// The shown body does nothing, so configString comes back unchanged unless a derived class
		/// overrides this overload.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString) {
        }
		/// <summary>
		/// Replaces configString rather than appending to it, with no trailing comma. For example,
		/// ID 5 gives "16,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString) {
			configString = string.Format("{0},{1}", (UInt16)0x0010, ID);
		}
		/// <summary>
		/// Sets macrostring to empty first, so the caller always gets a defined result. The switch
		/// runs only for sub-block 16. In this class none of its cases assigns anything, so the
		/// result stays empty.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix
            , uint subBlockNumber
            , uint parameterNumber
            , ref string macrostring) {
			macrostring = string.Empty;
            string commonportion = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == (UInt16)0x0010)
			switch (parameterNumber) {
				case 0x00000001:
				// HUD001Beamforming_MicUNIT_UNIT_MODEL
					break;
				case 0x00000002:
				// HUD001Beamforming_MicUNIT_UNIT_SN
					break;
				case 0x00000003:
				// HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER
					break;
			}
		}
		/// <summary>
		/// Adds up the max sizes: 32 + 32 + 32 + 0 = 96. It reports the total as a decimal string,
		/// "96", which matches the number of characters GetEPACommandPayload appends.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength) {
			uint payloadlength = 0;
			payloadlength += HUD001Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize;
			payloadlength += HUD001Beamforming_MicUNIT_UNIT_SN_MaxParameterSize;
			payloadlength += HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize;
			payloadlength += ID_MaxParameterSize;
			payloadLength = string.Format("{0}", payloadlength);
		}
		/// <summary>
		/// Appends to the payload rather than replacing it, so several records can be chained into
		/// one string. A null payload is treated as empty by string concatenation. Validation caps
		/// each field at 32 characters, and PadRight fills each one to exactly 32, so every call
		/// adds exactly 96 characters.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload) {
			payload += HUD001Beamforming_MicUNIT_UNIT_MODEL.PadRight((int)HUD001Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize, '\0');
			payload += HUD001Beamforming_MicUNIT_UNIT_SN.PadRight((int)HUD001Beamforming_MicUNIT_UNIT_SN_MaxParameterSize, '\0');
			payload += HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER.PadRight((int)HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
		}
		/// <summary>
		/// Reads three consecutive 32-character slices at offsets 0, 32 and 64. Trim('\0') strips
		/// the NUL padding from both ends, so "AB" written by GetEPACommandPayload reads back as
		/// "AB". A trimmed slice is never longer than 32 characters, so each setter accepts it. A
		/// payload shorter than 96 characters makes Substring throw ArgumentOutOfRangeException,
		/// after any earlier fields have already been assigned.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload) {
			int payloadindex = 0;
            HUD001Beamforming_MicUNIT_UNIT_MODEL = payload.Substring(payloadindex, 32).Trim('\0');
            payloadindex += 32;
            HUD001Beamforming_MicUNIT_UNIT_SN = payload.Substring(payloadindex, 32).Trim('\0');
            payloadindex += 32;
            HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER = payload.Substring(payloadindex, 32).Trim('\0');
            payloadindex += 32;
        }
		/// <summary>
		/// Accepts any non-null string of 0 to 32 characters, including the empty string.
		/// </summary>
		protected bool IsValidHUD001Beamforming_MicUNIT_UNIT_MODEL(string hud001beamforming_micunit_unit_model) {
			bool isValid = true;
			if (hud001beamforming_micunit_unit_model == null || hud001beamforming_micunit_unit_model.Length < 0 || hud001beamforming_micunit_unit_model.Length > 32) {
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidHUD001Beamforming_MicUNIT_UNIT_SN(string hud001beamforming_micunit_unit_sn) {
			bool isValid = true;
			if (hud001beamforming_micunit_unit_sn == null || hud001beamforming_micunit_unit_sn.Length < 0 || hud001beamforming_micunit_unit_sn.Length > 32) {
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidHUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER(string hud001beamforming_micunit_unit_pcb_number) {
			bool isValid = true;
			if (hud001beamforming_micunit_unit_pcb_number == null || hud001beamforming_micunit_unit_pcb_number.Length < 0 || hud001beamforming_micunit_unit_pcb_number.Length > 32) {
				isValid = false;
			}
			return isValid;
		}
		/// <summary>
		/// Accepts 0 through 0xffffff00 inclusive. The ID setter clamps its input to this range
		/// first.
		/// </summary>
		protected bool IsValidID(uint id) {
			bool isValid = true;
			if (id < 0x00000000 || id > 0xffffff00) {
				isValid = false;
			}
			else if (id % 1 != 0 && id != 0xffffff00) {
				isValid = false;
			}
			return isValid;
		}
		/// <summary>
		/// The label allows up to 255 characters, unlike the 32-character limit on the payload
		/// fields, because the label is never written into the payload.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel) {
			bool isValid = true;
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) {
				isValid = false;
			}
			return isValid;
		}
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Handlers run synchronously on the thread that set the property, with the property name
		/// as the argument.
		/// </summary>
		protected virtual void OnPropertyChanged(string name) {
			if (PropertyChanged != null && _SendNotification)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		/// <summary>
		/// Sequential layout with 1-byte packing fixes the field order as declared. CharSet.Auto
		/// chooses the string encoding if the struct is ever marshalled. Within this code it is
		/// used only as plain storage.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SHUD001Beamforming_MicUNIT {
			public string HUD001Beamforming_MicUNIT_UNIT_MODEL;
			public string HUD001Beamforming_MicUNIT_UNIT_SN;
			public string HUD001Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			public uint ID;
			public string RmrLabel;
		}
	}
	
	
	/// <summary>
	/// Version record with the same structure as the unit record, except that its three text fields
	/// each hold up to 128 characters and its sub-block number is 17.
	/// </summary>
	public class CHUD001Beamforming_MicVERSION : INotifyPropertyChanged
	{
		/// <summary>
		/// Holds the five values directly in the object. The constructor replaces the null strings
		/// with string.Empty before any setter runs.
		/// </summary>
		private SHUD001Beamforming_MicVERSION _HUD001Beamforming_MicVERSION;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// When it is false, setters keep storing values but stop raising PropertyChanged. It
		/// starts as true.
		/// </summary>
		private bool _SendNotification = true;
		/// <summary>
		/// Seeds the struct's strings without validation so that SetDefaultValues starts from
		/// non-null values.
		/// </summary>
		public CHUD001Beamforming_MicVERSION() {
			_HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_MDO = string.Empty;
			_HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_APP = string.Empty;
			_HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_FPGA = string.Empty;
			_HUD001Beamforming_MicVERSION.RmrLabel = string.Empty;
			SetDefaultValues();
		}
		/// <summary>
		/// Runs this() first, so the defaults are in place. SetValues then overwrites them with the
		/// other record's values. A null argument throws.
		/// </summary>
		public CHUD001Beamforming_MicVERSION(CHUD001Beamforming_MicVERSION hud001beamforming_micversion)
			: this()
		{
			SetValues(hud001beamforming_micversion);
		}
		~CHUD001Beamforming_MicVERSION() {
		}
		/// <summary>
		/// Strings longer than 128 characters, or null, are dropped without error and the previous
		/// value is kept.
		/// </summary>
		public string HUD001Beamforming_MicVERSION_VERSION_MDO {
			get { return _HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_MDO; }
			set {
				string hud001beamforming_micversion_version_mdo = value;
				if (IsValidHUD001Beamforming_MicVERSION_VERSION_MDO(hud001beamforming_micversion_version_mdo)) {
_HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_MDO = hud001beamforming_micversion_version_mdo;
					OnPropertyChanged("HUD001Beamforming_MicVERSION_VERSION_MDO");
				}
			}
		}
		public string HUD001Beamforming_MicVERSION_VERSION_APP {
			get { return _HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_APP; }
			set {
				string hud001beamforming_micversion_version_app = value;
				if (IsValidHUD001Beamforming_MicVERSION_VERSION_APP(hud001beamforming_micversion_version_app)) {
_HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_APP = hud001beamforming_micversion_version_app;
					OnPropertyChanged("HUD001Beamforming_MicVERSION_VERSION_APP");
				}
			}
		}
		public string HUD001Beamforming_MicVERSION_VERSION_FPGA {
			get { return _HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_FPGA; }
			set {
				string hud001beamforming_micversion_version_fpga = value;
				if (IsValidHUD001Beamforming_MicVERSION_VERSION_FPGA(hud001beamforming_micversion_version_fpga)) {
_HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_FPGA = hud001beamforming_micversion_version_fpga;
					OnPropertyChanged("HUD001Beamforming_MicVERSION_VERSION_FPGA");
				}
			}
		}
		/// <summary>
		/// Values above 0xffffff00 are lowered to 0xffffff00 before the validity check, so every
		/// uint assignment stores something.
		/// </summary>
		public uint ID {
			get { return _HUD001Beamforming_MicVERSION.ID; }
			set {
				uint id = value;
				if (id > 0xffffff00)
				{
					id = 0xffffff00;
				}
				if (id < 0)
				{
					id = 0x00000000;
				}
				if (IsValidID(id)) {
_HUD001Beamforming_MicVERSION.ID = id;
					OnPropertyChanged("ID");
				}
			}
		}
		public string RmrLabel {
			get { return _HUD001Beamforming_MicVERSION.RmrLabel; }
			set {
				string rmrlabel = value;
				if (IsValidRmrLabel(rmrlabel)) {
_HUD001Beamforming_MicVERSION.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		/// <summary>
		/// The max size of 0x80 (128) sets both the padded width in the payload and the validator
		/// limit. The parameter numbers 1 to 3 give the field order.
		/// </summary>
		public static uint HUD001Beamforming_MicVERSION_VERSION_MDO_ParameterNumber { get { return 0x00000001; } }
		public static uint HUD001Beamforming_MicVERSION_VERSION_MDO_MaxParameterSize { get { return 0x00000080; } }
		public static uint HUD001Beamforming_MicVERSION_VERSION_MDO_PropertyID { get { return 0x00000679; } }
		public static uint HUD001Beamforming_MicVERSION_VERSION_APP_ParameterNumber { get { return 0x00000002; } }
		public static uint HUD001Beamforming_MicVERSION_VERSION_APP_MaxParameterSize { get { return 0x00000080; } }
		public static uint HUD001Beamforming_MicVERSION_VERSION_APP_PropertyID { get { return 0x0000067A; } }
		public static uint HUD001Beamforming_MicVERSION_VERSION_FPGA_ParameterNumber { get { return 0x00000003; } }
		public static uint HUD001Beamforming_MicVERSION_VERSION_FPGA_MaxParameterSize { get { return 0x00000080; } }
		public static uint HUD001Beamforming_MicVERSION_VERSION_FPGA_PropertyID { get { return 0x0000067B; } }
		/// <summary>
		/// Size 0 keeps ID and RmrLabel out of the version payload and its length.
		/// </summary>
		public static uint ID_ParameterNumber { get { return 0x00000000; } }
		public static uint ID_MaxParameterSize { get { return 0x00000000; } }
		public static uint ID_PropertyID { get { return 0x00001369; } }
		public static uint RmrLabel_ParameterNumber { get { return 0x00000000; } }
		public static uint RmrLabel_MaxParameterSize { get { return 0x00000000; } }
		public static uint RmrLabel_PropertyID { get { return 0x00010002; } }
		/// <summary>
		/// Virtual and called during construction. Each default goes through a setter and must pass
		/// its validator.
		/// </summary>
		public virtual void SetDefaultValues() {
			HUD001Beamforming_MicVERSION_VERSION_MDO = "";
			HUD001Beamforming_MicVERSION_VERSION_APP = "";
			HUD001Beamforming_MicVERSION_VERSION_FPGA = "";
			ID = 0x00000000;
			RmrLabel = "";
		}
		/// <summary>
		/// Goes through the setters, so each field is checked again and reported through
		/// PropertyChanged.
		/// </summary>
		public void SetValues(CHUD001Beamforming_MicVERSION hud001beamforming_micversion) {
			HUD001Beamforming_MicVERSION_VERSION_MDO = hud001beamforming_micversion.HUD001Beamforming_MicVERSION_VERSION_MDO;
			HUD001Beamforming_MicVERSION_VERSION_APP = hud001beamforming_micversion.HUD001Beamforming_MicVERSION_VERSION_APP;
			HUD001Beamforming_MicVERSION_VERSION_FPGA = hud001beamforming_micversion.HUD001Beamforming_MicVERSION_VERSION_FPGA;
			ID = hud001beamforming_micversion.ID;
			RmrLabel = hud001beamforming_micversion.RmrLabel;
		}
		/// <summary>
		/// Equal only when the other object is a version record and all five stored values match.
		/// </summary>
		public override bool Equals(object other) {
			return other is CHUD001Beamforming_MicVERSION
				&& _HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_MDO == (other as CHUD001Beamforming_MicVERSION)._HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_MDO
				&& _HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_APP == (other as CHUD001Beamforming_MicVERSION)._HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_APP
				&& _HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_FPGA == (other as CHUD001Beamforming_MicVERSION)._HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_FPGA
				&& _HUD001Beamforming_MicVERSION.ID == (other as CHUD001Beamforming_MicVERSION)._HUD001Beamforming_MicVERSION.ID
				&& _HUD001Beamforming_MicVERSION.RmrLabel == (other as CHUD001Beamforming_MicVERSION)._HUD001Beamforming_MicVERSION.RmrLabel;
		}
		/// <summary>
		/// Uses only the ID, which Equals also compares, so equal records hash alike.
		/// </summary>
		public override int GetHashCode() {
			return ID.GetHashCode();
		}
		/// <summary>
		/// Runs each validator over the values currently held in the struct.
		/// </summary>
		public virtual bool IsValid()
        {
			return IsValidHUD001Beamforming_MicVERSION_VERSION_MDO(_HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_MDO)
				&& IsValidHUD001Beamforming_MicVERSION_VERSION_APP(_HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_APP)
				&& IsValidHUD001Beamforming_MicVERSION_VERSION_FPGA(_HUD001Beamforming_MicVERSION.HUD001Beamforming_MicVERSION_VERSION_FPGA)
				&& IsValidID(_HUD001Beamforming_MicVERSION.ID)
				&& IsValidRmrLabel(_HUD001Beamforming_MicVERSION.RmrLabel);
        }
		/// <summary>
		/// Builds the prefix "17,&lt;ID&gt;,". For example, ID 5 gives "17,5,". It then delegates
		/// to the overload.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString) {
			string separator = string.Format("{0},{1},", (UInt16)0x0011, ID);
            GetEPAConfigString(separator, ref configString);
		}
		public virtual void GetEPAConfigString(string configBeginning, ref string configString) {
        }
		/// <summary>
		/// Overwrites configString with "17,&lt;ID&gt;", for example "17,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString) {
			configString = string.Format("{0},{1}", (UInt16)0x0011, ID);
		}
		/// <summary>
		/// Starts macrostring as empty. The switch applies only to sub-block 17, and none of its
		/// cases changes the result.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix
            , uint subBlockNumber
            , uint parameterNumber
            , ref string macrostring) {
			macrostring = string.Empty;
            string commonportion = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == (UInt16)0x0011)
			switch (parameterNumber) {
				case 0x00000001:
				// HUD001Beamforming_MicVERSION_VERSION_MDO
					break;
				case 0x00000002:
				// HUD001Beamforming_MicVERSION_VERSION_APP
					break;
				case 0x00000003:
				// HUD001Beamforming_MicVERSION_VERSION_FPGA
					break;
			}
		}
		/// <summary>
		/// Gives 128 + 128 + 128 + 0 = 384 as a decimal string.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength) {
			uint payloadlength = 0;
			payloadlength += HUD001Beamforming_MicVERSION_VERSION_MDO_MaxParameterSize;
			payloadlength += HUD001Beamforming_MicVERSION_VERSION_APP_MaxParameterSize;
			payloadlength += HUD001Beamforming_MicVERSION_VERSION_FPGA_MaxParameterSize;
			payloadlength += ID_MaxParameterSize;
			payloadLength = string.Format("{0}", payloadlength);
		}
		/// <summary>
		/// Appends three fields of exactly 128 characters each, 384 in total. Validation keeps
		/// every field at or below the pad width, so PadRight never leaves a field longer than 128.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload) {
			payload += HUD001Beamforming_MicVERSION_VERSION_MDO.PadRight((int)HUD001Beamforming_MicVERSION_VERSION_MDO_MaxParameterSize, '\0');
			payload += HUD001Beamforming_MicVERSION_VERSION_APP.PadRight((int)HUD001Beamforming_MicVERSION_VERSION_APP_MaxParameterSize, '\0');
			payload += HUD001Beamforming_MicVERSION_VERSION_FPGA.PadRight((int)HUD001Beamforming_MicVERSION_VERSION_FPGA_MaxParameterSize, '\0');
		}
		/// <summary>
		/// Reads slices of 128 characters at offsets 0, 128 and 256, then strips NUL characters
		/// from both ends. Input shorter than 384 characters throws once a slice runs past its end.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload) {
			int payloadindex = 0;
            HUD001Beamforming_MicVERSION_VERSION_MDO = payload.Substring(payloadindex, 128).Trim('\0');
            payloadindex += 128;
            HUD001Beamforming_MicVERSION_VERSION_APP = payload.Substring(payloadindex, 128).Trim('\0');
            payloadindex += 128;
            HUD001Beamforming_MicVERSION_VERSION_FPGA = payload.Substring(payloadindex, 128).Trim('\0');
            payloadindex += 128;
        }
		/// <summary>
		/// A non-null string of 0 to 128 characters passes.
		/// </summary>
		protected bool IsValidHUD001Beamforming_MicVERSION_VERSION_MDO(string hud001beamforming_micversion_version_mdo) {
			bool isValid = true;
			if (hud001beamforming_micversion_version_mdo == null || hud001beamforming_micversion_version_mdo.Length < 0 || hud001beamforming_micversion_version_mdo.Length > 128) {
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidHUD001Beamforming_MicVERSION_VERSION_APP(string hud001beamforming_micversion_version_app) {
			bool isValid = true;
			if (hud001beamforming_micversion_version_app == null || hud001beamforming_micversion_version_app.Length < 0 || hud001beamforming_micversion_version_app.Length > 128) {
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidHUD001Beamforming_MicVERSION_VERSION_FPGA(string hud001beamforming_micversion_version_fpga) {
			bool isValid = true;
			if (hud001beamforming_micversion_version_fpga == null || hud001beamforming_micversion_version_fpga.Length < 0 || hud001beamforming_micversion_version_fpga.Length > 128) {
				isValid = false;
			}
			return isValid;
		}
		/// <summary>
		/// The valid range runs from 0 to 0xffffff00, the same bound the ID setter clamps to.
		/// </summary>
		protected bool IsValidID(uint id) {
			bool isValid = true;
			if (id < 0x00000000 || id > 0xffffff00) {
				isValid = false;
			}
			else if (id % 1 != 0 && id != 0xffffff00) {
				isValid = false;
			}
			return isValid;
		}
		/// <summary>
		/// The label limit is 255 characters. The label is stored and compared but never placed in
		/// the payload.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel) {
			bool isValid = true;
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) {
				isValid = false;
			}
			return isValid;
		}
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only if at least one handler is attached and notifications are enabled.
		/// </summary>
		protected virtual void OnPropertyChanged(string name) {
			if (PropertyChanged != null && _SendNotification)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		/// <summary>
		/// Private storage struct with the declared field order and 1-byte packing. It is used only
		/// as plain storage here.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SHUD001Beamforming_MicVERSION {
			public string HUD001Beamforming_MicVERSION_VERSION_MDO;
			public string HUD001Beamforming_MicVERSION_VERSION_APP;
			public string HUD001Beamforming_MicVERSION_VERSION_FPGA;
			public uint ID;
			public string RmrLabel;
		}
	}
}
