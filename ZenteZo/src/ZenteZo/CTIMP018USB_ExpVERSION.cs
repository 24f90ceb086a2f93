/*
 * Keeps three version strings, each up to 128 characters, with a numeric ID and a label, and
 * serializes the version strings as a packed string payload. The class follows the same scheme as
 * CTIMP018USB_ExpUNIT: a private struct holds every value, setters validate before storing and
 * raise PropertyChanged, and defaults, copies and parsed payloads all go through those setters.
 * Its block number is 5, and the payload is three NUL-padded 128-character slots, 384 characters
 * in total.
 */
namespace ZenteZo {
	using System;
	using System.Collections.Generic;
	using System.Xml.Linq;
	using System.ComponentModel;

	public class CTIMP018USB_ExpVERSION : INotifyPropertyChanged {
		#region Private Stuff
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]

		private struct STIMP018USB_ExpVERSION {
			public string TIMP018USB_ExpVERSION_VERSION_MDO;
			public string TIMP018USB_ExpVERSION_VERSION_APP;
			public string TIMP018USB_ExpVERSION_VERSION_FPGA;
			public uint ID;
			public string RmrLabel;
		}

		/// <summary>
		/// Only storage for the five values; Equals and IsValid compare and check these fields
		/// without going through the getters.
		/// </summary>
		private STIMP018USB_ExpVERSION _TIMP018USB_ExpVERSION;

		#endregion

		#region Information, debugger, and diagnostic stuff
		protected List<XElement> _UnknownNodes = new List<XElement>();

		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		#endregion

		#region Protected stuff
		/// <summary>
		/// Checked alongside the handler list in OnPropertyChanged.
		/// </summary>
		private bool _SendNotification = true;

		#endregion

		#region Constructors

		public CTIMP018USB_ExpVERSION() {
			// Empty strings are stored first because SetDefaultValues is virtual and, when
			// overridden, runs before the derived constructor body; fields it skips stay valid
			// instead of null.
			_TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_MDO = string.Empty;
			_TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_APP = string.Empty;
			_TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_FPGA = string.Empty;
			_TIMP018USB_ExpVERSION.RmrLabel = string.Empty;

			// No handler is attached during construction, so these setter calls raise no events.
			SetDefaultValues();
		}

		/// <summary>
		/// this() sets defaults, then SetValues overwrites them from the source; passing null
		/// throws NullReferenceException.
		/// </summary>
		public CTIMP018USB_ExpVERSION(CTIMP018USB_ExpVERSION timp018usb_expversion) : this() {
			SetValues(timp018usb_expversion);
		}

		#endregion

		#region Destructors
		~CTIMP018USB_ExpVERSION() {

		}
		#endregion

		#region Public Properties

		public string TIMP018USB_ExpVERSION_VERSION_MDO {
			get {
				return _TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_MDO;
			}

			// Stores the value only if it is non-null and at most 128 characters; otherwise the
			// old value stays and no event fires, so a 129-character string is ignored.
			set {
				string formattedValue = value;
				if (IsValidTIMP018USB_ExpVERSION_VERSION_MDO(formattedValue)) {
					_TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_MDO = formattedValue;
					OnPropertyChanged("TIMP018USB_ExpVERSION_VERSION_MDO");
				}
			}
		}

		public string TIMP018USB_ExpVERSION_VERSION_APP {
			get {
				return _TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_APP;
			}

			set {
				string formattedValue = value;
				if (IsValidTIMP018USB_ExpVERSION_VERSION_APP(formattedValue)) {
					_TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_APP = formattedValue;
					OnPropertyChanged("TIMP018USB_ExpVERSION_VERSION_APP");
				}
			}
		}

		public string TIMP018USB_ExpVERSION_VERSION_FPGA {
			get {
				return _TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_FPGA;
			}

			set {
				string formattedValue = value;
				if (IsValidTIMP018USB_ExpVERSION_VERSION_FPGA(formattedValue)) {
					_TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_FPGA = formattedValue;
					OnPropertyChanged("TIMP018USB_ExpVERSION_VERSION_FPGA");
				}
			}
		}



		public UInt32 ID {
			get {
				return _TIMP018USB_ExpVERSION.ID;
			}

			set {
				UInt32 formattedValue = value;
				// Clamping to 4294967040 happens before validation, so IsValidID always passes
				// here; e.g. 4294967200 is stored as 4294967040.
				if (formattedValue > 4294967040) {
					formattedValue = 4294967040;
				}
				if (formattedValue < 0) {
					formattedValue = 0;
				}
				if (IsValidID(formattedValue)) {
					_TIMP018USB_ExpVERSION.ID = formattedValue;
					OnPropertyChanged("ID");
				}
			}
		}


		public string RmrLabel {
			get {
				return _TIMP018USB_ExpVERSION.RmrLabel;
			}

			// RmrLabel takes up to 255 characters; longer or null values leave the label
			// unchanged.
			set {
				string formattedValue = value;
				if (IsValidRmrLabel(formattedValue)) {
					_TIMP018USB_ExpVERSION.RmrLabel = formattedValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}



		#endregion

		#region Public Static Properties

		/// <summary>
		/// Slot order, width and PropertyID for each version string; the 128 widths equal the
		/// setter limits, which keeps every payload slot the same length, since PadRight only pads.
		/// </summary>
		public static UInt32 TIMP018USB_ExpVERSION_VERSION_MDO_ParameterNumber {
			get {
				return 1;
			}
		}

		public static UInt32 TIMP018USB_ExpVERSION_VERSION_MDO_MaxParameterSize {
			get {
				return 128;
			}
		}

		public static UInt32 TIMP018USB_ExpVERSION_VERSION_MDO_PropertyID {
			get {
				return 2345;
			}
		}

		public static UInt32 TIMP018USB_ExpVERSION_VERSION_APP_ParameterNumber {
			get {
				return 2;
			}
		}

		public static UInt32 TIMP018USB_ExpVERSION_VERSION_APP_MaxParameterSize {
			get {
				return 128;
			}
		}

		public static UInt32 TIMP018USB_ExpVERSION_VERSION_APP_PropertyID {
			get {
				return 2346;
			}
		}

		public static UInt32 TIMP018USB_ExpVERSION_VERSION_FPGA_ParameterNumber {
			get {
				return 3;
			}
		}

		public static UInt32 TIMP018USB_ExpVERSION_VERSION_FPGA_MaxParameterSize {
			get {
				return 128;
			}
		}

		public static UInt32 TIMP018USB_ExpVERSION_VERSION_FPGA_PropertyID {
			get {
				return 2347;
			}
		}



		/// <summary>
		/// ID's width of 0 means it contributes nothing to GetEPAPayloadLength and has no slot in
		/// the payload.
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
		/// Each default passes through its setter, so it is validated and, if a handler exists,
		/// announced.
		/// </summary>
		public virtual void SetDefaultValues() {

			this.TIMP018USB_ExpVERSION_VERSION_MDO = ("");


			this.TIMP018USB_ExpVERSION_VERSION_APP = ("");


			this.TIMP018USB_ExpVERSION_VERSION_FPGA = ("");



			this.ID = (0);


			this.RmrLabel = ("");



		}

		/// <summary>
		/// Field-by-field copy via the setters; each copied field raises PropertyChanged when a
		/// handler is attached.
		/// </summary>
		public void SetValues(CTIMP018USB_ExpVERSION timp018usb_expversion) {

			this.TIMP018USB_ExpVERSION_VERSION_MDO = timp018usb_expversion.TIMP018USB_ExpVERSION_VERSION_MDO;

			this.TIMP018USB_ExpVERSION_VERSION_APP = timp018usb_expversion.TIMP018USB_ExpVERSION_VERSION_APP;

			this.TIMP018USB_ExpVERSION_VERSION_FPGA = timp018usb_expversion.TIMP018USB_ExpVERSION_VERSION_FPGA;



			this.ID = timp018usb_expversion.ID;


			this.RmrLabel = timp018usb_expversion.RmrLabel;


		}
		/// <summary>
		/// Any object that is not a CTIMP018USB_ExpVERSION, including null, compares unequal. The
		/// single &amp; operators evaluate all five comparisons; strings compare by ordinal value,
		/// so "1.0" and "1.0 " differ.
		/// </summary>
		public override bool Equals(object other) {
			if (other is CTIMP018USB_ExpVERSION == false) {
				return false;
			}
			CTIMP018USB_ExpVERSION o = other as CTIMP018USB_ExpVERSION;
			return _TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_MDO == o._TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_MDO 
			& _TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_APP == o._TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_APP 
			& _TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_FPGA == o._TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_FPGA 
			& _TIMP018USB_ExpVERSION.ID == o._TIMP018USB_ExpVERSION.ID 
			& _TIMP018USB_ExpVERSION.RmrLabel == o._TIMP018USB_ExpVERSION.RmrLabel 
			;
		}
		/// <summary>
		/// Only ID feeds the hash, which stays consistent with Equals because equal objects have
		/// equal IDs.
		/// </summary>
		public override int GetHashCode() {
			return ID.GetHashCode();
		}
		/// <summary>
		/// Checks fields in declaration order with &amp;&amp; and stops at the first failure.
		/// </summary>
		public virtual bool IsValid() {
			return 
			
			IsValidTIMP018USB_ExpVERSION_VERSION_MDO(_TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_MDO) 
 			 && 
			
			IsValidTIMP018USB_ExpVERSION_VERSION_APP(_TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_APP) 
 			 && 
			
			IsValidTIMP018USB_ExpVERSION_VERSION_FPGA(_TIMP018USB_ExpVERSION.TIMP018USB_ExpVERSION_VERSION_FPGA) 
 			 && 
			
			IsValidID(_TIMP018USB_ExpVERSION.ID) 
			 && 
			
			IsValidRmrLabel(_TIMP018USB_ExpVERSION.RmrLabel) 
			
			;
		}

		#endregion

		#region Method Stuff

		/// <summary>
		/// Block 5 plus the ID form the prefix, e.g. ID 12 gives "5,12,"; the virtual overload
		/// receives it together with configString.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString) {
			string configBeginning = string.Format("{0},{1},", (UInt16)5, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}
		public virtual void GetEPAConfigString(string configBeginning, ref string configString) {

		}

		/// <summary>
		/// Replaces configString with "5,&lt;ID&gt;"; ID 12 gives "5,12", with no trailing comma.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString) {

			configString = string.Format("{0},{1}", (UInt16)5, ID);
		}

		/// <summary>
		/// macrostring is reset to empty first; only block 5, this class's block number, reaches
		/// the switch over parameter numbers 1 to 3.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring) {
			macrostring = string.Empty;
			string PrefixStr = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == 5) {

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

			// 128 + 128 + 128 + 0 = 384, formatted as "384".
			UInt32 payloadLengthNumber = 
			
			TIMP018USB_ExpVERSION_VERSION_MDO_MaxParameterSize 
			+ 
			
			TIMP018USB_ExpVERSION_VERSION_APP_MaxParameterSize 
			+ 
			
			TIMP018USB_ExpVERSION_VERSION_FPGA_MaxParameterSize 
			+ 
			
			ID_MaxParameterSize 
			;
			payloadLength = string.Format("{0}", payloadLengthNumber);
		}


		public virtual void GetEPACommandPayload(ref string payload) {

			// Appends in parameter order to whatever payload already holds; since the setters cap
			// length at 128, each slot is exactly 128 characters, so a version "1.2" adds "1.2"
			// followed by 125 NULs.
			payload += TIMP018USB_ExpVERSION_VERSION_MDO.PadRight((int)TIMP018USB_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
			payload += TIMP018USB_ExpVERSION_VERSION_APP.PadRight((int)TIMP018USB_ExpVERSION_VERSION_APP_MaxParameterSize, '\0');
			payload += TIMP018USB_ExpVERSION_VERSION_FPGA.PadRight((int)TIMP018USB_ExpVERSION_VERSION_FPGA_MaxParameterSize, '\0');
		}

		/// <summary>
		/// Slices at 0, 128 and 256 are each trimmed of NULs at both ends and assigned through the
		/// setters. A null payload throws before any change; one shorter than 384 characters throws
		/// ArgumentOutOfRangeException from Substring, possibly after earlier slots were already
		/// assigned. Output of GetEPACommandPayload reads back unchanged unless a value itself
		/// starts or ends with NUL.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload) {
			int startIndex = 0;
			TIMP018USB_ExpVERSION_VERSION_MDO = payload.Substring(startIndex,
									 (int)TIMP018USB_ExpVERSION_VERSION_MDO_MaxParameterSize).Trim((char)0x00);
			startIndex += (int)TIMP018USB_ExpVERSION_VERSION_MDO_MaxParameterSize;
			TIMP018USB_ExpVERSION_VERSION_APP = payload.Substring(startIndex,
									 (int)TIMP018USB_ExpVERSION_VERSION_APP_MaxParameterSize).Trim((char)0x00);
			startIndex += (int)TIMP018USB_ExpVERSION_VERSION_APP_MaxParameterSize;
			TIMP018USB_ExpVERSION_VERSION_FPGA = payload.Substring(startIndex,
									 (int)TIMP018USB_ExpVERSION_VERSION_FPGA_MaxParameterSize).Trim((char)0x00);
			startIndex += (int)TIMP018USB_ExpVERSION_VERSION_FPGA_MaxParameterSize;

		}
		#endregion

		#region IsValid Stuff
		/// <summary>
		/// A non-null string of 0 to 128 characters passes, so an empty version is valid; the APP
		/// and FPGA checks apply the same rule.
		/// </summary>
		protected bool IsValidTIMP018USB_ExpVERSION_VERSION_MDO (string timp018usb_expversion_version_mdo) {
			bool retVal = true;

			if (timp018usb_expversion_version_mdo == null)
				retVal = false;

			else if (timp018usb_expversion_version_mdo.Length < 0)
				retVal = false;
			else if (timp018usb_expversion_version_mdo.Length > 128)
				retVal = false;

			return retVal;
		}
		protected bool IsValidTIMP018USB_ExpVERSION_VERSION_APP (string timp018usb_expversion_version_app) {
			bool retVal = true;

			if (timp018usb_expversion_version_app == null)
				retVal = false;

			else if (timp018usb_expversion_version_app.Length < 0)
				retVal = false;
			else if (timp018usb_expversion_version_app.Length > 128)
				retVal = false;

			return retVal;
		}
		protected bool IsValidTIMP018USB_ExpVERSION_VERSION_FPGA (string timp018usb_expversion_version_fpga) {
			bool retVal = true;

			if (timp018usb_expversion_version_fpga == null)
				retVal = false;

			else if (timp018usb_expversion_version_fpga.Length < 0)
				retVal = false;
			else if (timp018usb_expversion_version_fpga.Length > 128)
				retVal = false;

			return retVal;
		}
		/// <summary>
		/// Fails only for IDs above 4294967040, the value the setter clamps to.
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
		/// <summary>
		/// Null fails, and so does anything over 255 characters.
		/// </summary>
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
		/// Sends the event only with a subscriber attached and notifications enabled; the argument
		/// is the name of the property that changed.
		/// </summary>
		protected virtual void OnPropertyChanged(string name) {
			if (PropertyChanged != null && _SendNotification == true) {
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
	}
}
