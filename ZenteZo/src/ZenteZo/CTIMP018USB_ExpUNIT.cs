/*
 * Stores a model, serial number and board number as validated text, plus a numeric ID and a label,
 * and converts the three text values to and from a packed string payload. Every public property
 * reads the private struct directly and writes to it only after the matching IsValid check passes,
 * then raises PropertyChanged. SetDefaultValues, SetValues and SetEPACommandPayload all assign
 * through those setters, so they obey the same rules. The payload is three NUL-padded 32-character
 * slots, 96 characters in all, which is the total GetEPAPayloadLength reports.
 */
namespace ZenteZo {
	using System;
	using System.Collections.Generic;
	using System.Xml.Linq;
	using System.ComponentModel;

	public class CTIMP018USB_ExpUNIT : INotifyPropertyChanged {
		#region Private Stuff
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]

		private struct STIMP018USB_ExpUNIT {
			public string TIMP018USB_ExpUNIT_UNIT_MODEL;
			public string TIMP018USB_ExpUNIT_UNIT_SN;
			public string TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER;
			public uint ID;
			public string RmrLabel;
		}

		/// <summary>
		/// Sole backing store for the five properties; Equals and IsValid read it directly instead
		/// of going through the getters.
		/// </summary>
		private STIMP018USB_ExpUNIT _TIMP018USB_ExpUNIT;

		#endregion

		#region Information, debugger, and diagnostic stuff
		protected List<XElement> _UnknownNodes = new List<XElement>();

		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		#endregion

		#region Protected stuff
		private bool _SendNotification = true;

		#endregion

		#region Constructors

		public CTIMP018USB_ExpUNIT() {
			// Strings are set to empty before the virtual SetDefaultValues runs, so an override
			// that skips a field still leaves it non-null and valid.
			_TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_MODEL = string.Empty;
			_TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_SN = string.Empty;
			_TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER = string.Empty;
			_TIMP018USB_ExpUNIT.RmrLabel = string.Empty;

			SetDefaultValues();
		}

		/// <summary>
		/// Runs the parameterless constructor first, then copies through the setters; a null source
		/// throws NullReferenceException at the first property read.
		/// </summary>
		public CTIMP018USB_ExpUNIT(CTIMP018USB_ExpUNIT timp018usb_expunit) : this() {
			SetValues(timp018usb_expunit);
		}

		#endregion

		#region Destructors
		~CTIMP018USB_ExpUNIT() {

		}
		#endregion

		#region Public Properties

		public string TIMP018USB_ExpUNIT_UNIT_MODEL {
			get {
				return _TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_MODEL;
			}

			// Null or more than 32 characters is dropped silently: the old value stays and no
			// event is raised. An empty string is accepted.
			set {
				string formattedValue = value;
				if (IsValidTIMP018USB_ExpUNIT_UNIT_MODEL(formattedValue)) {
					_TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_MODEL = formattedValue;
					OnPropertyChanged("TIMP018USB_ExpUNIT_UNIT_MODEL");
				}
			}
		}

		public string TIMP018USB_ExpUNIT_UNIT_SN {
			get {
				return _TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_SN;
			}

			set {
				string formattedValue = value;
				if (IsValidTIMP018USB_ExpUNIT_UNIT_SN(formattedValue)) {
					_TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_SN = formattedValue;
					OnPropertyChanged("TIMP018USB_ExpUNIT_UNIT_SN");
				}
			}
		}

		public string TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER {
			get {
				return _TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER;
			}

			set {
				string formattedValue = value;
				if (IsValidTIMP018USB_ExpUNIT_UNIT_PCB_NUMBER(formattedValue)) {
					_TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER = formattedValue;
					OnPropertyChanged("TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER");
				}
			}
		}



		public UInt32 ID {
			get {
				return _TIMP018USB_ExpUNIT.ID;
			}

			set {
				UInt32 formattedValue = value;
				// Values above 4294967040 are clamped to it rather than rejected, so IsValidID
				// then passes and every assignment is stored; 4294967295 becomes 4294967040.
				if (formattedValue > 4294967040) {
					formattedValue = 4294967040;
				}
				if (formattedValue < 0) {
					formattedValue = 0;
				}
				if (IsValidID(formattedValue)) {
					_TIMP018USB_ExpUNIT.ID = formattedValue;
					OnPropertyChanged("ID");
				}
			}
		}


		public string RmrLabel {
			get {
				return _TIMP018USB_ExpUNIT.RmrLabel;
			}

			// Allows up to 255 characters, unlike the 32 of the text fields; null or longer input
			// is ignored.
			set {
				string formattedValue = value;
				if (IsValidRmrLabel(formattedValue)) {
					_TIMP018USB_ExpUNIT.RmrLabel = formattedValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}



		#endregion

		#region Public Static Properties

		/// <summary>
		/// Each text field has a slot position (ParameterNumber), a fixed width in characters
		/// (MaxParameterSize) and a PropertyID. The widths must equal the limits in the IsValid
		/// methods: PadRight never truncates, so a width below the limit would shift later slots.
		/// </summary>
		public static UInt32 TIMP018USB_ExpUNIT_UNIT_MODEL_ParameterNumber {
			get {
				return 1;
			}
		}

		public static UInt32 TIMP018USB_ExpUNIT_UNIT_MODEL_MaxParameterSize {
			get {
				return 32;
			}
		}

		public static UInt32 TIMP018USB_ExpUNIT_UNIT_MODEL_PropertyID {
			get {
				return 2340;
			}
		}

		public static UInt32 TIMP018USB_ExpUNIT_UNIT_SN_ParameterNumber {
			get {
				return 2;
			}
		}

		public static UInt32 TIMP018USB_ExpUNIT_UNIT_SN_MaxParameterSize {
			get {
				return 32;
			}
		}

		public static UInt32 TIMP018USB_ExpUNIT_UNIT_SN_PropertyID {
			get {
				return 2341;
			}
		}

		public static UInt32 TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber {
			get {
				return 3;
			}
		}

		public static UInt32 TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize {
			get {
				return 32;
			}
		}

		public static UInt32 TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER_PropertyID {
			get {
				return 2342;
			}
		}



		/// <summary>
		/// A parameter number and width of 0 keep ID out of the payload, and it adds nothing to
		/// GetEPAPayloadLength.
		/// </summary>
		public static UInt32 ID_ParameterNumber {
			get {
				return 0;
			}
		}

		public static UInt32 ID_MaxParameterSize {
			get {
				return 0;
			}
		}

		public static UInt32 ID_PropertyID {
			get {
				return 3413;
			}
		}


		public static UInt32 RmrLabel_ParameterNumber {
			get {
				return 0;
			}
		}

		public static UInt32 RmrLabel_MaxParameterSize {
			get {
				return 0;
			}
		}

		public static UInt32 RmrLabel_PropertyID {
			get {
				return 65538;
			}
		}



		#endregion

		#region Public Methods
		/// <summary>
		/// Goes through the setters, so each default is validated and an event is raised per field
		/// once a handler is attached.
		/// </summary>
		public virtual void SetDefaultValues() {

			this.TIMP018USB_ExpUNIT_UNIT_MODEL = ("");


			this.TIMP018USB_ExpUNIT_UNIT_SN = ("");


			this.TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER = ("");



			this.ID = (0);


			this.RmrLabel = ("");



		}

		/// <summary>
		/// Copies through the setters in field order, re-validating each value and raising one
		/// event per field when a handler is attached.
		/// </summary>
		public void SetValues(CTIMP018USB_ExpUNIT timp018usb_expunit) {

			this.TIMP018USB_ExpUNIT_UNIT_MODEL = timp018usb_expunit.TIMP018USB_ExpUNIT_UNIT_MODEL;

			this.TIMP018USB_ExpUNIT_UNIT_SN = timp018usb_expunit.TIMP018USB_ExpUNIT_UNIT_SN;

			this.TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER = timp018usb_expunit.TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER;



			this.ID = timp018usb_expunit.ID;


			this.RmrLabel = timp018usb_expunit.RmrLabel;


		}
		/// <summary>
		/// False for null or any other type. Otherwise compares all five stored values; string ==
		/// is ordinal and case-sensitive, and the non-short-circuit &amp; evaluates every
		/// comparison.
		/// </summary>
		public override bool Equals(object other) {
			if (other is CTIMP018USB_ExpUNIT == false) {
				return false;
			}
			CTIMP018USB_ExpUNIT o = other as CTIMP018USB_ExpUNIT;
			return _TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_MODEL == o._TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_MODEL 
			& _TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_SN == o._TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_SN 
			& _TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER == o._TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER 
			& _TIMP018USB_ExpUNIT.ID == o._TIMP018USB_ExpUNIT.ID 
			& _TIMP018USB_ExpUNIT.RmrLabel == o._TIMP018USB_ExpUNIT.RmrLabel 
			;
		}
		/// <summary>
		/// Hashes ID alone; Equals also compares ID, so equal objects share a hash, while objects
		/// that differ only in their text collide.
		/// </summary>
		public override int GetHashCode() {
			return ID.GetHashCode();
		}
		public virtual bool IsValid() {
			return 
			
			IsValidTIMP018USB_ExpUNIT_UNIT_MODEL(_TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_MODEL) 
 			 && 
			
			IsValidTIMP018USB_ExpUNIT_UNIT_SN(_TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_SN) 
 			 && 
			
			IsValidTIMP018USB_ExpUNIT_UNIT_PCB_NUMBER(_TIMP018USB_ExpUNIT.TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER) 
 			 && 
			
			IsValidID(_TIMP018USB_ExpUNIT.ID) 
			 && 
			
			IsValidRmrLabel(_TIMP018USB_ExpUNIT.RmrLabel) 
			
			;
		}

		#endregion

		#region Method Stuff

		/// <summary>
		/// Builds the prefix from block 3 and the current ID, e.g. ID 7 gives "3,7,", then passes
		/// it to the virtual overload for the rest of configString.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString) {
			string configBeginning = string.Format("{0},{1},", (UInt16)3, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}
		public virtual void GetEPAConfigString(string configBeginning, ref string configString) {

		}

		/// <summary>
		/// Overwrites configString; ID 7 gives "3,7", without the trailing comma of the other
		/// prefix.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString) {

			configString = string.Format("{0},{1}", (UInt16)3, ID);
		}

		/// <summary>
		/// Clears macrostring first. Block 3 is the number the config methods write, and parameters
		/// 1 to 3 are the ParameterNumber values of model, serial number and board number.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring) {
			macrostring = string.Empty;
			string PrefixStr = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == 3) {

				switch (parameterNumber) {
				case 1: {

						break;
					}
				case 2: {

						break;
					}
				case 3: {

						break;
					}
				}
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength) {

			// 32 + 32 + 32 + 0 = 96, returned as the decimal string "96".
			UInt32 payloadLengthNumber = 
			
			TIMP018USB_ExpUNIT_UNIT_MODEL_MaxParameterSize 
			+ 
			
			TIMP018USB_ExpUNIT_UNIT_SN_MaxParameterSize 
			+ 
			
			TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize 
			+ 
			
			ID_MaxParameterSize 
			;
			payloadLength = string.Format("{0}", payloadLengthNumber);
		}


		/// <summary>
		/// Appends to whatever the caller passed, in parameter order: model, serial number, board
		/// number. Values are padded with '\0' to their widths.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload) {

			// Setters cap each value at 32 characters, so every slot is exactly 32 long and 96
			// characters are appended; model "AB" adds "AB" and 30 NULs.
			payload += TIMP018USB_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP018USB_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
			payload += TIMP018USB_ExpUNIT_UNIT_SN.PadRight((int)TIMP018USB_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
			payload += TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
		}

		/// <summary>
		/// Reads slices at offsets 0, 32 and 64, trims NULs from both ends and assigns through the
		/// setters, so it inverts GetEPACommandPayload except for values that carry their own
		/// leading or trailing NULs. Null throws before anything changes; input shorter than 96
		/// characters makes Substring throw ArgumentOutOfRangeException, possibly after earlier
		/// slots were already assigned.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload) {
			int startIndex = 0;
			TIMP018USB_ExpUNIT_UNIT_MODEL = payload.Substring(startIndex,
									 (int)TIMP018USB_ExpUNIT_UNIT_MODEL_MaxParameterSize).Trim((char)0x00);
			startIndex += (int)TIMP018USB_ExpUNIT_UNIT_MODEL_MaxParameterSize;
			TIMP018USB_ExpUNIT_UNIT_SN = payload.Substring(startIndex,
									 (int)TIMP018USB_ExpUNIT_UNIT_SN_MaxParameterSize).Trim((char)0x00);
			startIndex += (int)TIMP018USB_ExpUNIT_UNIT_SN_MaxParameterSize;
			TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(startIndex,
									 (int)TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize).Trim((char)0x00);
			startIndex += (int)TIMP018USB_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize;

		}
		#endregion

		#region IsValid Stuff
		/// <summary>
		/// Accepts any non-null string of 0 to 32 characters; the serial and board checks below use
		/// the same rule.
		/// </summary>
		protected bool IsValidTIMP018USB_ExpUNIT_UNIT_MODEL (string timp018usb_expunit_unit_model) {
			bool retVal = true;

			if (timp018usb_expunit_unit_model == null)
				retVal = false;

			else if (timp018usb_expunit_unit_model.Length < 0)
				retVal = false;
			else if (timp018usb_expunit_unit_model.Length > 32)
				retVal = false;

			return retVal;
		}
		protected bool IsValidTIMP018USB_ExpUNIT_UNIT_SN (string timp018usb_expunit_unit_sn) {
			bool retVal = true;

			if (timp018usb_expunit_unit_sn == null)
				retVal = false;

			else if (timp018usb_expunit_unit_sn.Length < 0)
				retVal = false;
			else if (timp018usb_expunit_unit_sn.Length > 32)
				retVal = false;

			return retVal;
		}
		protected bool IsValidTIMP018USB_ExpUNIT_UNIT_PCB_NUMBER (string timp018usb_expunit_unit_pcb_number) {
			bool retVal = true;

			if (timp018usb_expunit_unit_pcb_number == null)
				retVal = false;

			else if (timp018usb_expunit_unit_pcb_number.Length < 0)
				retVal = false;
			else if (timp018usb_expunit_unit_pcb_number.Length > 32)
				retVal = false;

			return retVal;
		}
		/// <summary>
		/// Rejects only values above 4294967040, the bound the ID setter clamps to.
		/// </summary>
		protected bool IsValidID (UInt32 id) {
			bool retVal = true;
			if (id < 0) {
				retVal = false;
			} else if (id > 4294967040) {
				retVal = false;
			} else if (((id % 1) != 0) && (id != 4294967040)) {
				retVal = false;
			}

			return retVal;
		}
		protected bool IsValidRmrLabel (string rmrlabel) {
			bool retVal = true;

			if (rmrlabel == null)
				retVal = false;

			else if (rmrlabel.Length < 0)
				retVal = false;
			else if (rmrlabel.Length > 255)
				retVal = false;

			return retVal;
		}

		#endregion

		#region Things That Must Be Implemented
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises only when a handler is attached and _SendNotification is true; the name passed is
		/// the property's own name.
		/// </summary>
		protected virtual void OnPropertyChanged(string name) {
			if (PropertyChanged != null && _SendNotification == true) {
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
	}
}
