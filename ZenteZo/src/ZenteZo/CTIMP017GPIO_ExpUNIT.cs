/*
 * Two parallel data classes each hold three strings, a numeric ID and a label, validate every
 * assignment and raise PropertyChanged for the values they accept. Values come in through the
 * property setters, through SetValues (which copies another instance) or through
 * SetEPACommandPayload (which parses a fixed-width string). GetEPACommandPayload writes the three
 * strings back out as fixed-width fields. In both directions the field widths come from the static
 * MaxParameterSize members. The config strings start with a fixed code, 3 for the unit class and 5
 * for the version class, followed by the ID. A setter ignores a rejected value without any error,
 * so the previous value stays in place.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;


namespace ZenteZo {
	/// <summary>
	/// Holds three strings of up to 32 characters each, an ID and a label of up to 255 characters.
	/// Its fixed-width payload is 96 characters long, one 32-character slot per string.
	/// </summary>
	public class CTIMP017GPIO_ExpUNIT : INotifyPropertyChanged {
		/// <summary>
		/// Backing store for all five properties. Setters write to it only after validation, but
		/// the constructor writes to it directly so that the strings are non-null before any setter
		/// runs.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct STIMP017GPIO_ExpUNIT {
			public string TIMP017GPIO_ExpUNIT_UNIT_MODEL;
			public string TIMP017GPIO_ExpUNIT_UNIT_SN;
			public string TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER;
			public uint ID;
			public string RmrLabel;
		}
		private STIMP017GPIO_ExpUNIT _TIMP017GPIO_ExpUNIT;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// OnPropertyChanged fires only while this is true. It starts as true.
		/// </summary>
		private bool _SendNotification = true;
		
		/// <summary>
		/// The strings are seeded with string.Empty before SetDefaultValues runs, so the getters
		/// never return null. Because SetDefaultValues is virtual, an override in a derived class
		/// runs here, before the derived constructor body.
		/// </summary>
		public CTIMP017GPIO_ExpUNIT() {
			_TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_MODEL = string.Empty;
			_TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_SN = string.Empty;
			_TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER = string.Empty;
			_TIMP017GPIO_ExpUNIT.RmrLabel = string.Empty;
			SetDefaultValues();
		}
		
		/// <summary>
		/// Runs the default constructor first and then copies through the setters, so every copied
		/// value is validated again. Passing null throws when SetValues reads from it.
		/// </summary>
		public CTIMP017GPIO_ExpUNIT(CTIMP017GPIO_ExpUNIT timp017gpio_expunit):this() {
			SetValues(timp017gpio_expunit);
		}

		~CTIMP017GPIO_ExpUNIT() {
		}
		
		/// <summary>
		/// A null value or one longer than 32 characters is dropped without notice: the old value
		/// stays and no notification fires. For example, a 33-character model leaves the field
		/// unchanged.
		/// </summary>
		public string TIMP017GPIO_ExpUNIT_UNIT_MODEL {
			get { return _TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_MODEL; }
			set {
				string temp = value;
				if (IsValidTIMP017GPIO_ExpUNIT_UNIT_MODEL(temp)) {
					_TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_MODEL = temp;
					OnPropertyChanged("TIMP017GPIO_ExpUNIT_UNIT_MODEL");
				}
			}
		}
		/// <summary>
		/// Same rule as the model: null is rejected, and so is anything longer than 32 characters.
		/// </summary>
		public string TIMP017GPIO_ExpUNIT_UNIT_SN {
			get { return _TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_SN; }
			set {
				string temp = value;
				if (IsValidTIMP017GPIO_ExpUNIT_UNIT_SN(temp)) {
					_TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_SN = temp;
					OnPropertyChanged("TIMP017GPIO_ExpUNIT_UNIT_SN");
				}
			}
		}
		/// <summary>
		/// Same 32-character limit, which keeps this value within its payload slot.
		/// </summary>
		public string TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER {
			get { return _TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER; }
			set {
				string temp = value;
				if (IsValidTIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER(temp)) {
					_TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER = temp;
					OnPropertyChanged("TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER");
				}
			}
		}
		/// <summary>
		/// Values above 4294967040 are clamped rather than rejected. Setting uint.MaxValue stores
		/// 4294967040 and still raises PropertyChanged.
		/// </summary>
		public uint ID {
			get { return _TIMP017GPIO_ExpUNIT.ID; }
			set {
				uint temp = value;
				if (temp > 4294967040) temp = 4294967040;
				if (temp < 0) temp = 0;
				if (IsValidID(temp)) {
					_TIMP017GPIO_ExpUNIT.ID = temp;
					OnPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// Allows up to 255 characters. The label has no slot in the payload, so its length never
		/// affects the payload.
		/// </summary>
		public string RmrLabel {
			get { return _TIMP017GPIO_ExpUNIT.RmrLabel; }
			set {
				string temp = value;
				if (IsValidRmrLabel(temp)) {
					_TIMP017GPIO_ExpUNIT.RmrLabel = temp;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		
		#region Usage members
		/// <summary>
		/// MaxParameterSize is both the validation limit for each string and its padded width in
		/// GetEPACommandPayload. ID and RmrLabel report a size of 0, so GetEPAPayloadLength counts
		/// only the three strings.
		/// </summary>
		public static uint TIMP017GPIO_ExpUNIT_UNIT_MODEL_ParameterNumber { get { return 1; } }
		public static uint TIMP017GPIO_ExpUNIT_UNIT_MODEL_MaxParameterSize { get { return 32; } }
		public static uint TIMP017GPIO_ExpUNIT_UNIT_MODEL_PropertyID { get { return 2397; } }
		public static uint TIMP017GPIO_ExpUNIT_UNIT_SN_ParameterNumber { get { return 2; } }
		public static uint TIMP017GPIO_ExpUNIT_UNIT_SN_MaxParameterSize { get { return 32; } }
		public static uint TIMP017GPIO_ExpUNIT_UNIT_SN_PropertyID { get { return 2398; } }
		public static uint TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber { get { return 3; } }
		public static uint TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize { get { return 32; } }
		public static uint TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER_PropertyID { get { return 2399; } }
		public static uint ID_ParameterNumber { get { return 0; } }
		public static uint ID_MaxParameterSize { get { return 0; } }
		public static uint ID_PropertyID { get { return 3413; } }
		public static uint RmrLabel_ParameterNumber { get { return 0; } }
		public static uint RmrLabel_MaxParameterSize { get { return 0; } }
		public static uint RmrLabel_PropertyID { get { return 65538; } }
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Each reset goes through its setter, so subscribers receive one PropertyChanged per
		/// field, in declaration order.
		/// </summary>
		public virtual void SetDefaultValues() {
			TIMP017GPIO_ExpUNIT_UNIT_MODEL = @"";
			TIMP017GPIO_ExpUNIT_UNIT_SN = @"";
			TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER = @"";
			ID = 0;
			RmrLabel = @"";
		}
		
		/// <summary>
		/// Copies field by field through the setters. A value that is valid in the source is always
		/// accepted here and raises its notification.
		/// </summary>
		public void SetValues(CTIMP017GPIO_ExpUNIT timp017gpio_expunit) {
			TIMP017GPIO_ExpUNIT_UNIT_MODEL = timp017gpio_expunit.TIMP017GPIO_ExpUNIT_UNIT_MODEL;
			TIMP017GPIO_ExpUNIT_UNIT_SN = timp017gpio_expunit.TIMP017GPIO_ExpUNIT_UNIT_SN;
			TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER = timp017gpio_expunit.TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER;
			ID = timp017gpio_expunit.ID;
			RmrLabel = timp017gpio_expunit.RmrLabel;
		}

		/// <summary>
		/// Compares all five values, using ordinal string equality for the strings. Null or any
		/// other type fails the is test and returns false.
		/// </summary>
		public override bool Equals(object other) {
			bool result = other is CTIMP017GPIO_ExpUNIT;
			if (result) {
				result = (TIMP017GPIO_ExpUNIT_UNIT_MODEL == ((CTIMP017GPIO_ExpUNIT)other).TIMP017GPIO_ExpUNIT_UNIT_MODEL)
						 && (TIMP017GPIO_ExpUNIT_UNIT_SN == ((CTIMP017GPIO_ExpUNIT)other).TIMP017GPIO_ExpUNIT_UNIT_SN)
						 && (TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER == ((CTIMP017GPIO_ExpUNIT)other).TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER)
						 && (ID == ((CTIMP017GPIO_ExpUNIT)other).ID)
						 && (RmrLabel == ((CTIMP017GPIO_ExpUNIT)other).RmrLabel);
			}
			return result;
		}
		
		/// <summary>
		/// Uses only ID. This stays consistent with Equals, because equal objects always have equal
		/// IDs. Since ID is settable, the hash changes whenever ID does.
		/// </summary>
		public override int GetHashCode() {
			return ID.GetHashCode();
		}
		
		/// <summary>
		/// Re-runs each validator on the stored fields directly, so checking raises no
		/// notifications.
		/// </summary>
		public virtual bool IsValid() {
			return IsValidTIMP017GPIO_ExpUNIT_UNIT_MODEL(_TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_MODEL) && IsValidTIMP017GPIO_ExpUNIT_UNIT_SN(_TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_SN) && IsValidTIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER(_TIMP017GPIO_ExpUNIT.TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER) && IsValidID(_TIMP017GPIO_ExpUNIT.ID) && IsValidRmrLabel(_TIMP017GPIO_ExpUNIT.RmrLabel);
		}
		
		/// <summary>
		/// With ID 7 the prefix is "3,7,". The base overload below does nothing, so configString
		/// stays unchanged unless a derived class overrides it.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString) {
			System.String configBeginning = string.Format("{0},{1},", (ushort)3, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		public virtual void GetEPAConfigString(string configBeginning, ref string configString) {}
		
		/// <summary>
		/// Replaces configString entirely. With ID 7 it becomes "3,7", with no trailing comma,
		/// unlike the prefix above.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString) {
			configString = string.Format("{0},{1}", (ushort)3, ID);
		}
		
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring) {
			// The output is cleared first, so callers get an empty string whenever no case adds to
			// it.
			macrostring = string.Empty;
			string extendedprefix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			// Sub-block 3 matches the leading code of the config strings. The cases 1 to 3 match
			// the ParameterNumber values of the three strings.
			if (subBlockNumber == 3) {
				switch (parameterNumber) {
					case 1:
						break;
					case 2:
						break;
					case 3:
						break;
				}
			}
		}
		
		/// <summary>
		/// 32 + 32 + 32 + 0 gives 96, so payloadLength becomes "96".
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength) {
			uint totalSize = TIMP017GPIO_ExpUNIT_UNIT_MODEL_MaxParameterSize + TIMP017GPIO_ExpUNIT_UNIT_SN_MaxParameterSize + TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize + ID_MaxParameterSize;
			payloadLength = string.Format("{0}", totalSize);
		}
		
		/// <summary>
		/// Appends to the existing payload rather than replacing it. Each string is right-padded
		/// with '\0' to 32 characters, so "AB" becomes "AB" followed by 30 nulls. Since the setters
		/// cap each string at 32 characters, every slot is exactly 32 long and the call adds 96
		/// characters in total.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload) {
			payload += TIMP017GPIO_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP017GPIO_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
			payload += TIMP017GPIO_ExpUNIT_UNIT_SN.PadRight((int)TIMP017GPIO_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
			payload += TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
		}
		
		/// <summary>
		/// Reads three 32-character slices at offsets 0, 32 and 64, and trims '\0' from both ends
		/// of each. A payload shorter than 96 characters makes Substring throw
		/// ArgumentOutOfRangeException. Any characters after position 96 are ignored. Each value
		/// goes through its setter, so a change raises PropertyChanged.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload) {
			int index = 0;
			TIMP017GPIO_ExpUNIT_UNIT_MODEL = payload.Substring(index, 32).Trim('\0');
			index += 32;
			
			TIMP017GPIO_ExpUNIT_UNIT_SN = payload.Substring(index, 32).Trim('\0');
			index += 32;
			
			TIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(index, 32).Trim('\0');
			index += 32;
			
		}
		#endregion

		
		#region Validation Methods
		/// <summary>
		/// Null and anything longer than 32 characters fail. An empty string passes.
		/// </summary>
		protected bool IsValidTIMP017GPIO_ExpUNIT_UNIT_MODEL(string timp017gpio_expunit_unit_model) {
			bool result = true;
			if ((timp017gpio_expunit_unit_model == null) || (timp017gpio_expunit_unit_model.Length < 0) || (timp017gpio_expunit_unit_model.Length > 32)) {
				result = false;
			}

			return result;
		}
		protected bool IsValidTIMP017GPIO_ExpUNIT_UNIT_SN(string timp017gpio_expunit_unit_sn) {
			bool result = true;
			if ((timp017gpio_expunit_unit_sn == null) || (timp017gpio_expunit_unit_sn.Length < 0) || (timp017gpio_expunit_unit_sn.Length > 32)) {
				result = false;
			}

			return result;
		}
		protected bool IsValidTIMP017GPIO_ExpUNIT_UNIT_PCB_NUMBER(string timp017gpio_expunit_unit_pcb_number) {
			bool result = true;
			if ((timp017gpio_expunit_unit_pcb_number == null) || (timp017gpio_expunit_unit_pcb_number.Length < 0) || (timp017gpio_expunit_unit_pcb_number.Length > 32)) {
				result = false;
			}

			return result;
		}
		/// <summary>
		/// Every value from 0 through 4294967040 passes. Because the ID setter clamps first, every
		/// value it hands in is accepted.
		/// </summary>
		protected bool IsValidID(uint id) {
			bool result = true;
			if ((id < 0) || (id > 4294967040)) {
				result = false;
			}
			else  if( (id % 1 != 0) && (id != 4294967040) ) {
				result = false;	
			}
			return result;
		}
		/// <summary>
		/// Null and labels longer than 255 characters fail. An empty label passes.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel) {
			bool result = true;
			if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255)) {
				result = false;
			}

			return result;
		}

		#endregion

		#region PropertyChanged Members

		/// <summary>
		/// Virtual, so a derived class can replace how handlers are stored.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event only when at least one handler is attached and _SendNotification is
		/// true.
		/// </summary>
		protected virtual void OnPropertyChanged(string name) {
			if (PropertyChanged != null && _SendNotification) {
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
	}
	/// <summary>
	/// Same structure as the unit class, but its three strings are up to 128 characters each, so
	/// its payload is 384 characters long. Its leading config code is 5.
	/// </summary>
	public class CTIMP017GPIO_ExpVERSION : INotifyPropertyChanged {
		/// <summary>
		/// Backing store. The constructor writes here directly, and the setters write here only
		/// after validation.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct STIMP017GPIO_ExpVERSION {
			public string TIMP017GPIO_ExpVERSION_VERSION_MDO;
			public string TIMP017GPIO_ExpVERSION_VERSION_APP;
			public string TIMP017GPIO_ExpVERSION_VERSION_FPGA;
			public uint ID;
			public string RmrLabel;
		}
		private STIMP017GPIO_ExpVERSION _TIMP017GPIO_ExpVERSION;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		private bool _SendNotification = true;
		
		/// <summary>
		/// Seeds non-null strings before the virtual SetDefaultValues runs, so the getters never
		/// return null.
		/// </summary>
		public CTIMP017GPIO_ExpVERSION() {
			_TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_MDO = string.Empty;
			_TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_APP = string.Empty;
			_TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_FPGA = string.Empty;
			_TIMP017GPIO_ExpVERSION.RmrLabel = string.Empty;
			SetDefaultValues();
		}
		
		/// <summary>
		/// Builds the default state first, then copies each value through the validating setters. A
		/// null source throws.
		/// </summary>
		public CTIMP017GPIO_ExpVERSION(CTIMP017GPIO_ExpVERSION timp017gpio_expversion):this() {
			SetValues(timp017gpio_expversion);
		}

		~CTIMP017GPIO_ExpVERSION() {
		}
		
		/// <summary>
		/// Null or anything longer than 128 characters is ignored, with no change and no
		/// notification.
		/// </summary>
		public string TIMP017GPIO_ExpVERSION_VERSION_MDO {
			get { return _TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_MDO; }
			set {
				string temp = value;
				if (IsValidTIMP017GPIO_ExpVERSION_VERSION_MDO(temp)) {
					_TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_MDO = temp;
					OnPropertyChanged("TIMP017GPIO_ExpVERSION_VERSION_MDO");
				}
			}
		}
		public string TIMP017GPIO_ExpVERSION_VERSION_APP {
			get { return _TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_APP; }
			set {
				string temp = value;
				if (IsValidTIMP017GPIO_ExpVERSION_VERSION_APP(temp)) {
					_TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_APP = temp;
					OnPropertyChanged("TIMP017GPIO_ExpVERSION_VERSION_APP");
				}
			}
		}
		public string TIMP017GPIO_ExpVERSION_VERSION_FPGA {
			get { return _TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_FPGA; }
			set {
				string temp = value;
				if (IsValidTIMP017GPIO_ExpVERSION_VERSION_FPGA(temp)) {
					_TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_FPGA = temp;
					OnPropertyChanged("TIMP017GPIO_ExpVERSION_VERSION_FPGA");
				}
			}
		}
		/// <summary>
		/// Clamps anything above 4294967040 down to that value instead of rejecting it.
		/// </summary>
		public uint ID {
			get { return _TIMP017GPIO_ExpVERSION.ID; }
			set {
				uint temp = value;
				if (temp > 4294967040) temp = 4294967040;
				if (temp < 0) temp = 0;
				if (IsValidID(temp)) {
					_TIMP017GPIO_ExpVERSION.ID = temp;
					OnPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// Accepts up to 255 characters. The label takes no part in the payload.
		/// </summary>
		public string RmrLabel {
			get { return _TIMP017GPIO_ExpVERSION.RmrLabel; }
			set {
				string temp = value;
				if (IsValidRmrLabel(temp)) {
					_TIMP017GPIO_ExpVERSION.RmrLabel = temp;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		
		#region Usage members
		/// <summary>
		/// Each string uses a 128-character field. ID and RmrLabel have a size of 0 and add nothing
		/// to the payload length.
		/// </summary>
		public static uint TIMP017GPIO_ExpVERSION_VERSION_MDO_ParameterNumber { get { return 1; } }
		public static uint TIMP017GPIO_ExpVERSION_VERSION_MDO_MaxParameterSize { get { return 128; } }
		public static uint TIMP017GPIO_ExpVERSION_VERSION_MDO_PropertyID { get { return 2402; } }
		public static uint TIMP017GPIO_ExpVERSION_VERSION_APP_ParameterNumber { get { return 2; } }
		public static uint TIMP017GPIO_ExpVERSION_VERSION_APP_MaxParameterSize { get { return 128; } }
		public static uint TIMP017GPIO_ExpVERSION_VERSION_APP_PropertyID { get { return 2403; } }
		public static uint TIMP017GPIO_ExpVERSION_VERSION_FPGA_ParameterNumber { get { return 3; } }
		public static uint TIMP017GPIO_ExpVERSION_VERSION_FPGA_MaxParameterSize { get { return 128; } }
		public static uint TIMP017GPIO_ExpVERSION_VERSION_FPGA_PropertyID { get { return 2404; } }
		public static uint ID_ParameterNumber { get { return 0; } }
		public static uint ID_MaxParameterSize { get { return 0; } }
		public static uint ID_PropertyID { get { return 3413; } }
		public static uint RmrLabel_ParameterNumber { get { return 0; } }
		public static uint RmrLabel_MaxParameterSize { get { return 0; } }
		public static uint RmrLabel_PropertyID { get { return 65538; } }
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Resets through the setters, raising one notification per field.
		/// </summary>
		public virtual void SetDefaultValues() {
			TIMP017GPIO_ExpVERSION_VERSION_MDO = @"";
			TIMP017GPIO_ExpVERSION_VERSION_APP = @"";
			TIMP017GPIO_ExpVERSION_VERSION_FPGA = @"";
			ID = 0;
			RmrLabel = @"";
		}
		
		public void SetValues(CTIMP017GPIO_ExpVERSION timp017gpio_expversion) {
			TIMP017GPIO_ExpVERSION_VERSION_MDO = timp017gpio_expversion.TIMP017GPIO_ExpVERSION_VERSION_MDO;
			TIMP017GPIO_ExpVERSION_VERSION_APP = timp017gpio_expversion.TIMP017GPIO_ExpVERSION_VERSION_APP;
			TIMP017GPIO_ExpVERSION_VERSION_FPGA = timp017gpio_expversion.TIMP017GPIO_ExpVERSION_VERSION_FPGA;
			ID = timp017gpio_expversion.ID;
			RmrLabel = timp017gpio_expversion.RmrLabel;
		}

		/// <summary>
		/// Compares all five values. Null or any other type returns false.
		/// </summary>
		public override bool Equals(object other) {
			bool result = other is CTIMP017GPIO_ExpVERSION;
			if (result) {
				result = (TIMP017GPIO_ExpVERSION_VERSION_MDO == ((CTIMP017GPIO_ExpVERSION)other).TIMP017GPIO_ExpVERSION_VERSION_MDO)
						 && (TIMP017GPIO_ExpVERSION_VERSION_APP == ((CTIMP017GPIO_ExpVERSION)other).TIMP017GPIO_ExpVERSION_VERSION_APP)
						 && (TIMP017GPIO_ExpVERSION_VERSION_FPGA == ((CTIMP017GPIO_ExpVERSION)other).TIMP017GPIO_ExpVERSION_VERSION_FPGA)
						 && (ID == ((CTIMP017GPIO_ExpVERSION)other).ID)
						 && (RmrLabel == ((CTIMP017GPIO_ExpVERSION)other).RmrLabel);
			}
			return result;
		}
		
		/// <summary>
		/// Hashes only ID, which is enough for consistency with Equals.
		/// </summary>
		public override int GetHashCode() {
			return ID.GetHashCode();
		}
		
		public virtual bool IsValid() {
			return IsValidTIMP017GPIO_ExpVERSION_VERSION_MDO(_TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_MDO) && IsValidTIMP017GPIO_ExpVERSION_VERSION_APP(_TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_APP) && IsValidTIMP017GPIO_ExpVERSION_VERSION_FPGA(_TIMP017GPIO_ExpVERSION.TIMP017GPIO_ExpVERSION_VERSION_FPGA) && IsValidID(_TIMP017GPIO_ExpVERSION.ID) && IsValidRmrLabel(_TIMP017GPIO_ExpVERSION.RmrLabel);
		}
		
		/// <summary>
		/// With ID 7 the prefix is "5,7,". The base overload leaves configString unchanged.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString) {
			System.String configBeginning = string.Format("{0},{1},", (ushort)5, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		public virtual void GetEPAConfigString(string configBeginning, ref string configString) {}
		
		/// <summary>
		/// Overwrites configString. With ID 7 it becomes "5,7".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString) {
			configString = string.Format("{0},{1}", (ushort)5, ID);
		}
		
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring) {
			// Cleared first, so callers get an empty string whenever no case adds to it.
			macrostring = string.Empty;
			string extendedprefix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			// Sub-block 5 matches this class's config code. Cases 1 to 3 match its string
			// ParameterNumbers.
			if (subBlockNumber == 5) {
				switch (parameterNumber) {
					case 1:
						break;
					case 2:
						break;
					case 3:
						break;
				}
			}
		}
		
		/// <summary>
		/// 128 × 3 + 0 gives 384.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength) {
			uint totalSize = TIMP017GPIO_ExpVERSION_VERSION_MDO_MaxParameterSize + TIMP017GPIO_ExpVERSION_VERSION_APP_MaxParameterSize + TIMP017GPIO_ExpVERSION_VERSION_FPGA_MaxParameterSize + ID_MaxParameterSize;
			payloadLength = string.Format("{0}", totalSize);
		}
		
		/// <summary>
		/// Appends three slots of 128 characters each, padded with '\0', so the payload grows by
		/// 384 characters.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload) {
			payload += TIMP017GPIO_ExpVERSION_VERSION_MDO.PadRight((int)TIMP017GPIO_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
			payload += TIMP017GPIO_ExpVERSION_VERSION_APP.PadRight((int)TIMP017GPIO_ExpVERSION_VERSION_APP_MaxParameterSize, '\0');
			payload += TIMP017GPIO_ExpVERSION_VERSION_FPGA.PadRight((int)TIMP017GPIO_ExpVERSION_VERSION_FPGA_MaxParameterSize, '\0');
		}
		
		/// <summary>
		/// Reads slices at offsets 0, 128 and 256. An input shorter than 384 characters throws
		/// ArgumentOutOfRangeException. '\0' is trimmed from both ends of each slice.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload) {
			int index = 0;
			TIMP017GPIO_ExpVERSION_VERSION_MDO = payload.Substring(index, 128).Trim('\0');
			index += 128;
			
			TIMP017GPIO_ExpVERSION_VERSION_APP = payload.Substring(index, 128).Trim('\0');
			index += 128;
			
			TIMP017GPIO_ExpVERSION_VERSION_FPGA = payload.Substring(index, 128).Trim('\0');
			index += 128;
			
		}
		#endregion

		
		#region Validation Methods
		/// <summary>
		/// Null and anything longer than 128 characters fail. An empty string passes.
		/// </summary>
		protected bool IsValidTIMP017GPIO_ExpVERSION_VERSION_MDO(string timp017gpio_expversion_version_mdo) {
			bool result = true;
			if ((timp017gpio_expversion_version_mdo == null) || (timp017gpio_expversion_version_mdo.Length < 0) || (timp017gpio_expversion_version_mdo.Length > 128)) {
				result = false;
			}

			return result;
		}
		protected bool IsValidTIMP017GPIO_ExpVERSION_VERSION_APP(string timp017gpio_expversion_version_app) {
			bool result = true;
			if ((timp017gpio_expversion_version_app == null) || (timp017gpio_expversion_version_app.Length < 0) || (timp017gpio_expversion_version_app.Length > 128)) {
				result = false;
			}

			return result;
		}
		protected bool IsValidTIMP017GPIO_ExpVERSION_VERSION_FPGA(string timp017gpio_expversion_version_fpga) {
			bool result = true;
			if ((timp017gpio_expversion_version_fpga == null) || (timp017gpio_expversion_version_fpga.Length < 0) || (timp017gpio_expversion_version_fpga.Length > 128)) {
				result = false;
			}

			return result;
		}
		/// <summary>
		/// Passes every value from 0 through 4294967040, which covers every value the clamping ID
		/// setter hands in.
		/// </summary>
		protected bool IsValidID(uint id) {
			bool result = true;
			if ((id < 0) || (id > 4294967040)) {
				result = false;
			}
			else  if( (id % 1 != 0) && (id != 4294967040) ) {
				result = false;	
			}
			return result;
		}
		/// <summary>
		/// Null and labels longer than 255 characters fail.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel) {
			bool result = true;
			if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255)) {
				result = false;
			}

			return result;
		}

		#endregion

		#region PropertyChanged Members

		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fires only when a handler is attached and _SendNotification is true.
		/// </summary>
		protected virtual void OnPropertyChanged(string name) {
			if (PropertyChanged != null && _SendNotification) {
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
	}
}
