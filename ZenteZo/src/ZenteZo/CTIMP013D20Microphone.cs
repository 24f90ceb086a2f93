/*
 * Models two device records that keep validated values, raise PropertyChanged when a change is
 * accepted, and turn their contents into comma-separated config text and fixed-width payloads.
 * Every scalar setter checks its value, stores it in a private struct and then notifies; a
 * rejected value is dropped silently. Constructors start from SetDefaultValues, and copy
 * constructors then copy a source through the same setters. The version record packs three strings
 * into a 384-character payload padded with '\0' and reads it back at the same offsets. The
 * microphone record owns nine child objects: it gives all of them one shared config prefix, routes
 * macro requests to one of them by sub-block number, and replaces them with copies in SetValues.
 */
using System;
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Holds three version strings, a numeric ID and a label, with validating setters that raise
    /// PropertyChanged. It also converts the three strings to and from a fixed-width payload
    /// string; equality compares all five stored values, while hashing uses only the ID.
    /// </summary>
    public class CTIMP013Beamforming_MicVERSION : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage for all five properties. The getters read it directly, and Equals and
        /// IsValid read its fields without going through the getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP013Beamforming_MicVERSION
        {
            public string VERSION_MDO;
            public string VERSION_APP;
            public string VERSION_FPGA;
            public UInt32 ID;
            public string RmrLabel;
        }

        /// <summary>
        /// The struct's default value leaves its strings null, which is why the constructor puts
        /// empty strings into them before anything else runs.
        /// </summary>
        private STIMP013Beamforming_MicVERSION _TIMP013Beamforming_MicVERSION;

    /// <summary>Unknown XML elements that could not parsed by this module </summary>
    protected List<XElement> _UnknownNodes = new List<XElement>();

    /// <summary>Unknown XML attributes that could not parsed by this module </summary>
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

	/// <summary>Send a notification when a property's value has been changed </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// The strings are set to empty first, so none stays null even if an override of the
        /// virtual SetDefaultValues skips one. Because SetDefaultValues is virtual, an override in
        /// a derived class runs here before the derived constructor's body.
        /// </summary>
        public CTIMP013Beamforming_MicVERSION()
        {
            _TIMP013Beamforming_MicVERSION.VERSION_MDO = String.Empty;
            _TIMP013Beamforming_MicVERSION.VERSION_APP = String.Empty;
            _TIMP013Beamforming_MicVERSION.VERSION_FPGA = String.Empty;
            _TIMP013Beamforming_MicVERSION.RmrLabel = String.Empty;
            SetDefaultValues();
        }

        /// <summary> Copy constructor </summary>
        /// <param name="timp013beamforming_micversion"> The original element to copy </param>
        public CTIMP013Beamforming_MicVERSION(CTIMP013Beamforming_MicVERSION timp013beamforming_micversion)
            : this()
        {
            // Runs after this() has applied defaults and copies through the setters, so each value
            // is validated again. No handler can be attached yet, so no PropertyChanged event
            // reaches anyone; a null argument throws NullReferenceException.
            SetValues(timp013beamforming_micversion);
        }

	/// <summary> Destructor </summary>
	~CTIMP013Beamforming_MicVERSION()
	{
	}


        /// <summary>
        /// Every string setter follows the same rule: a null value or one longer than 128
        /// characters is ignored, keeping the old value and raising no event. An accepted value
        /// raises PropertyChanged with the property name, even when it equals the old value.
        /// </summary>
        public string VERSION_MDO
        {
            get { return _TIMP013Beamforming_MicVERSION.VERSION_MDO; }
            set { 
                if (IsValidVERSION_MDO(value)) {
                    _TIMP013Beamforming_MicVERSION.VERSION_MDO = value;
                    OnPropertyChanged("VERSION_MDO");
                }
            }
        }
	public string VERSION_APP
        {
            get { return _TIMP013Beamforming_MicVERSION.VERSION_APP; }
            set { 
                if (IsValidVERSION_APP(value)) {
                    _TIMP013Beamforming_MicVERSION.VERSION_APP = value;
                    OnPropertyChanged("VERSION_APP");
                }
            }
        }
	public string VERSION_FPGA
        {
            get { return _TIMP013Beamforming_MicVERSION.VERSION_FPGA; }
            set { 
                if (IsValidVERSION_FPGA(value)) {
                    _TIMP013Beamforming_MicVERSION.VERSION_FPGA = value;
                    OnPropertyChanged("VERSION_FPGA");
                }
            }
        }
	public UInt32 ID
        {
            get { return _TIMP013Beamforming_MicVERSION.ID; }
            set { 
                UInt32 val = value;
                // Values above 4294967040 are clamped rather than rejected, so 4294967295, for
                // example, is stored as 4294967040 and still raises PropertyChanged.
                if(val > 4294967040) {
                    val = 4294967040;
                }
                if(val < 0) {
                    val = 0;
                }
                if (IsValidID(val)) {
                    _TIMP013Beamforming_MicVERSION.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }
	/// <summary>
	/// Accepts any non-null label of up to 255 characters; unlike the version strings, it is not
	/// written to the payload.
	/// </summary>
	public string RmrLabel
        {
            get { return _TIMP013Beamforming_MicVERSION.RmrLabel; }
            set { 
                if (IsValidRmrLabel(value)) {
                    _TIMP013Beamforming_MicVERSION.RmrLabel = value;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }


        /// <summary>
        /// The MaxParameterSize values fix the payload layout: GetEPACommandPayload pads each
        /// version string to its size, SetEPACommandPayload slices at the same offsets, and
        /// GetEPAPayloadLength adds the sizes together. ID and RmrLabel have size 0, so they add
        /// nothing to the length and are not written.
        /// </summary>
        public static UInt32 VERSION_MDO_ParameterNumber
        {
            get { return 1; }
        }
        public static UInt32 VERSION_MDO_MaxParameterSize
        {
            get { return 128; }
        }
        public static UInt32 VERSION_MDO_PropertyID
        {
	    get { return 1398; }
        }

        public static UInt32 VERSION_APP_ParameterNumber
        {
            get { return 2; }
        }
        public static UInt32 VERSION_APP_MaxParameterSize
        {
            get { return 128; }
        }
        public static UInt32 VERSION_APP_PropertyID
        {
	    get { return 1399; }
        }

        public static UInt32 VERSION_FPGA_ParameterNumber
        {
            get { return 3; }
        }
        public static UInt32 VERSION_FPGA_MaxParameterSize
        {
            get { return 128; }
        }
        public static UInt32 VERSION_FPGA_PropertyID
        {
	    get { return 1400; }
        }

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

        /// <summary>
        /// Goes through the setters, so when handlers are attached each assignment raises
        /// PropertyChanged; calling it on a live object resets it and notifies for all five
        /// properties.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            VERSION_MDO = "";
            VERSION_APP = "";
            VERSION_FPGA = "";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies one property at a time in the order shown, so handlers see one event per accepted
        /// value; a value the setter rejects leaves the current one in place.
        /// </summary>
        public void SetValues(CTIMP013Beamforming_MicVERSION timp013beamforming_micversion)
        {
            VERSION_MDO = timp013beamforming_micversion.VERSION_MDO;
            VERSION_APP = timp013beamforming_micversion.VERSION_APP;
            VERSION_FPGA = timp013beamforming_micversion.VERSION_FPGA;
            ID = timp013beamforming_micversion.ID;
            RmrLabel = timp013beamforming_micversion.RmrLabel;
        }

        /// <summary>
        /// Compares the raw stored values, with string == comparing content. Two distinct instances
        /// with the same text and ID are therefore equal, and the result is false for null or for
        /// an object that is neither this type nor derived from it.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP013Beamforming_MicVERSION &&
                   _TIMP013Beamforming_MicVERSION.VERSION_MDO == ((CTIMP013Beamforming_MicVERSION)other)._TIMP013Beamforming_MicVERSION.VERSION_MDO &&
                   _TIMP013Beamforming_MicVERSION.VERSION_APP == ((CTIMP013Beamforming_MicVERSION)other)._TIMP013Beamforming_MicVERSION.VERSION_APP &&
                   _TIMP013Beamforming_MicVERSION.VERSION_FPGA == ((CTIMP013Beamforming_MicVERSION)other)._TIMP013Beamforming_MicVERSION.VERSION_FPGA &&
                   _TIMP013Beamforming_MicVERSION.ID == ((CTIMP013Beamforming_MicVERSION)other)._TIMP013Beamforming_MicVERSION.ID &&
                   _TIMP013Beamforming_MicVERSION.RmrLabel == ((CTIMP013Beamforming_MicVERSION)other)._TIMP013Beamforming_MicVERSION.RmrLabel;
        }

        /// <summary>
        /// Hashing on ID alone is consistent with Equals, because equal objects always share an ID;
        /// objects that differ only in their strings get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Applies the same validators the setters use, so it reports false only if a value reached
        /// the struct without passing through a setter.
        /// </summary>
        public virtual bool IsValid()
        {
			return IsValidVERSION_MDO(_TIMP013Beamforming_MicVERSION.VERSION_MDO) && 
				IsValidVERSION_APP(_TIMP013Beamforming_MicVERSION.VERSION_APP) && 
				IsValidVERSION_FPGA(_TIMP013Beamforming_MicVERSION.VERSION_FPGA) && 
				IsValidID(_TIMP013Beamforming_MicVERSION.ID) && 
				IsValidRmrLabel(_TIMP013Beamforming_MicVERSION.RmrLabel);
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is the constant 17, the ID and a trailing comma; for ID 5 it is "17,5,".
            // It goes to the two-argument overload, which does nothing here and leaves
            // configString unchanged unless a derived class overrides it.
            string configBeginning = string.Format("{0},{1},", 17, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
		    // Overwrites configString instead of appending to it: ID 5 gives "17,5", with no
		    // trailing comma.
		    configString = string.Format("{0},{1}", 17, ID);
        }

        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            macrostring = String.Empty;
            string macroBegin = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if(subBlockNumber == 17)
            switch(parameterNumber) {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
		    // Adds up the fixed widths, 128 + 128 + 128 + 0, so this class reports "384".
		    UInt32 len = VERSION_MDO_MaxParameterSize + VERSION_APP_MaxParameterSize + VERSION_FPGA_MaxParameterSize + ID_MaxParameterSize;
		    payloadLength = string.Format("{0}", len);
        }

        /// <summary>
        /// The setters cap each string at 128 characters, so PadRight always yields exactly 128;
        /// starting from an empty payload the result is 384 characters long, matching
        /// GetEPAPayloadLength. For example, "1.2" becomes "1.2" followed by 125 '\0' characters,
        /// and a null payload is treated as empty by the concatenation.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
		    // Appends to whatever payload already holds. The three strings are padded with '\0' to the
		    // widths SetEPACommandPayload reads back, with no separator.
		    payload = payload + VERSION_MDO.PadRight((int)VERSION_MDO_MaxParameterSize, '\0');
		    payload = payload + VERSION_APP.PadRight((int)VERSION_APP_MaxParameterSize, '\0');
		    payload = payload + VERSION_FPGA.PadRight((int)VERSION_FPGA_MaxParameterSize, '\0');
        }

        /// <summary>
        /// Reads three 128-character slices starting at offset 0, so payload must hold at least 384
        /// characters or Substring throws ArgumentOutOfRangeException; characters past 384 are
        /// ignored. Trim strips '\0' from both ends, which removes the padding, and a slice made
        /// only of '\0' becomes the empty string.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
		    int pos = 0;
            VERSION_MDO = payload.Substring(pos, (int)VERSION_MDO_MaxParameterSize).Trim(new char[]{'\0'});
		    pos += (int)VERSION_MDO_MaxParameterSize;
            VERSION_APP = payload.Substring(pos, (int)VERSION_APP_MaxParameterSize).Trim(new char[]{'\0'});
		    pos += (int)VERSION_APP_MaxParameterSize;
            VERSION_FPGA = payload.Substring(pos, (int)VERSION_FPGA_MaxParameterSize).Trim(new char[]{'\0'});
		    pos += (int)VERSION_FPGA_MaxParameterSize;
        }

    /// <summary>
    /// Null and anything longer than 128 characters are invalid; the empty string is valid, which
    /// SetDefaultValues relies on.
    /// </summary>
    protected bool IsValidVERSION_MDO(string version_mdo)
    {
        bool valid = true;
        if(version_mdo == null || version_mdo.Length < 0 || version_mdo.Length > 128) {
            valid = false;
        }
        return valid;
    }
    protected bool IsValidVERSION_APP(string version_app)
    {
        bool valid = true;
        if(version_app == null || version_app.Length < 0 || version_app.Length > 128) {
            valid = false;
        }
        return valid;
    }
    protected bool IsValidVERSION_FPGA(string version_fpga)
    {
        bool valid = true;
        if(version_fpga == null || version_fpga.Length < 0 || version_fpga.Length > 128) {
            valid = false;
        }
        return valid;
    }
    /// <summary>
    /// Accepts every value up to 4294967040, the same limit the ID setter clamps to before calling
    /// this.
    /// </summary>
    protected bool IsValidID(UInt32 id)
    {
        bool valid = true;
        if(id < 0 || id > 4294967040) {
            valid = false;
        }
	else if ((((id - 0)%1 != 0) && id != 4294967040)) {
            valid = false;
        }
        return valid;
    }
    /// <summary>
    /// Null is invalid and up to 255 characters are allowed, so the empty default passes.
    /// </summary>
    protected bool IsValidRmrLabel(string rmrlabel)
    {
        bool valid = true;
        if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) {
            valid = false;
        }
        return valid;
    }
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached and _SendNotification is
        /// true; that flag starts out true.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
    }
    /// <summary>
    /// A composite holding its own ID and label plus nine child objects. It builds config text by
    /// handing one shared prefix to every child, and routes macro requests to the child chosen by
    /// sub-block numbers 1 to 9.
    /// </summary>
    public class CTIMP013D20Microphone : INotifyPropertyChanged
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP013D20Microphone
        {
            public UInt32 ID;
            public string RmrLabel;
        }

        private STIMP013D20Microphone _TIMP013D20Microphone;

/// <summary>
/// Each child is created by a field initializer before the constructor body runs, so
/// SetDefaultValues can call into all of them right away.
/// </summary>
private CTIMP013D20MicrophoneLEVEL _TIMP013D20MicrophoneLEVEL = new CTIMP013D20MicrophoneLEVEL();
private CTIMP013D20MicrophoneINPUT_CHANNEL _TIMP013D20MicrophoneINPUT_CHANNEL = new CTIMP013D20MicrophoneINPUT_CHANNEL();
private CTIMP013D20MicrophoneOUTPUT_CHANNEL _TIMP013D20MicrophoneOUTPUT_CHANNEL = new CTIMP013D20MicrophoneOUTPUT_CHANNEL();
private CTIMP013D20MicrophoneGATING _TIMP013D20MicrophoneGATING = new CTIMP013D20MicrophoneGATING();
private CTIMP013D20MicrophoneVERSION _TIMP013D20MicrophoneVERSION = new CTIMP013D20MicrophoneVERSION();
private CTIMP013D20MicrophoneUNIT _TIMP013D20MicrophoneUNIT = new CTIMP013D20MicrophoneUNIT();
private CTIMP013D20MicrophoneNOTIFICATION _TIMP013D20MicrophoneNOTIFICATION = new CTIMP013D20MicrophoneNOTIFICATION();
private CTIMP013D20MicrophoneTRANSMITTER _TIMP013D20MicrophoneTRANSMITTER = new CTIMP013D20MicrophoneTRANSMITTER();
private CTIMP013D20MicrophoneEXP _TIMP013D20MicrophoneEXP = new CTIMP013D20MicrophoneEXP();
	/// <summary>Unknown XML elements that could not parsed by this module </summary>
    protected List<XElement> _UnknownNodes = new List<XElement>();

    /// <summary>Unknown XML attributes that could not parsed by this module </summary>
    protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

	/// <summary>Send a notification when a property's value has been changed </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Only RmrLabel is pre-set, since the numeric ID in the struct already starts at 0;
        /// SetDefaultValues then resets this object and all nine children.
        /// </summary>
        public CTIMP013D20Microphone()
        {
            _TIMP013D20Microphone.RmrLabel = String.Empty;
            SetDefaultValues();
        }

        /// <summary> Copy constructor </summary>
        /// <param name="timp013d20microphone"> The original element to copy </param>
        public CTIMP013D20Microphone(CTIMP013D20Microphone timp013d20microphone)
            : this()
        {
            // After this() has built and defaulted nine children, SetValues replaces each one with
            // a new copy of the source's child. The defaulted children are discarded, and the two
            // instances do not share the child objects themselves.
            SetValues(timp013d20microphone);
        }

	/// <summary> Destructor </summary>
	~CTIMP013D20Microphone()
	{
	}


        public UInt32 ID
        {
            get { return _TIMP013D20Microphone.ID; }
            set { 
                UInt32 val = value;
                if(val > 4294967040) {
                    val = 4294967040;
                }
                if(val < 0) {
                    val = 0;
                }
                if (IsValidID(val)) {
                    _TIMP013D20Microphone.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }
	public string RmrLabel
        {
            get { return _TIMP013D20Microphone.RmrLabel; }
            set { 
                if (IsValidRmrLabel(value)) {
                    _TIMP013D20Microphone.RmrLabel = value;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

	/// <summary>
	/// Child setters store whatever reference they are given, without validation or a
	/// PropertyChanged event. The getter returns the live object, so changes made through it alter
	/// this instance directly.
	/// </summary>
	public CTIMP013D20MicrophoneLEVEL TIMP013D20MicrophoneLEVEL
        {
            get { return _TIMP013D20MicrophoneLEVEL; }
            set { _TIMP013D20MicrophoneLEVEL = value; }
        }

	public CTIMP013D20MicrophoneINPUT_CHANNEL TIMP013D20MicrophoneINPUT_CHANNEL
        {
            get { return _TIMP013D20MicrophoneINPUT_CHANNEL; }
            set { _TIMP013D20MicrophoneINPUT_CHANNEL = value; }
        }

	public CTIMP013D20MicrophoneOUTPUT_CHANNEL TIMP013D20MicrophoneOUTPUT_CHANNEL
        {
            get { return _TIMP013D20MicrophoneOUTPUT_CHANNEL; }
            set { _TIMP013D20MicrophoneOUTPUT_CHANNEL = value; }
        }

	public CTIMP013D20MicrophoneGATING TIMP013D20MicrophoneGATING
        {
            get { return _TIMP013D20MicrophoneGATING; }
            set { _TIMP013D20MicrophoneGATING = value; }
        }

	public CTIMP013D20MicrophoneVERSION TIMP013D20MicrophoneVERSION
        {
            get { return _TIMP013D20MicrophoneVERSION; }
            set { _TIMP013D20MicrophoneVERSION = value; }
        }

	public CTIMP013D20MicrophoneUNIT TIMP013D20MicrophoneUNIT
        {
            get { return _TIMP013D20MicrophoneUNIT; }
            set { _TIMP013D20MicrophoneUNIT = value; }
        }

	public CTIMP013D20MicrophoneNOTIFICATION TIMP013D20MicrophoneNOTIFICATION
        {
            get { return _TIMP013D20MicrophoneNOTIFICATION; }
            set { _TIMP013D20MicrophoneNOTIFICATION = value; }
        }

	public CTIMP013D20MicrophoneTRANSMITTER TIMP013D20MicrophoneTRANSMITTER
        {
            get { return _TIMP013D20MicrophoneTRANSMITTER; }
            set { _TIMP013D20MicrophoneTRANSMITTER = value; }
        }

	public CTIMP013D20MicrophoneEXP TIMP013D20MicrophoneEXP
        {
            get { return _TIMP013D20MicrophoneEXP; }
            set { _TIMP013D20MicrophoneEXP = value; }
        }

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

        /// <summary>
        /// Resets each child with its own SetDefaultValues and then sets its ID to 1, so 1
        /// overrides whatever ID the child's defaults chose. This object's own ID goes to 0, and ID
        /// and RmrLabel raise PropertyChanged when handlers are attached.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            ID = 0;
            RmrLabel = "";
TIMP013D20MicrophoneLEVEL.SetDefaultValues();
TIMP013D20MicrophoneLEVEL.ID = 1;
TIMP013D20MicrophoneINPUT_CHANNEL.SetDefaultValues();
TIMP013D20MicrophoneINPUT_CHANNEL.ID = 1;
TIMP013D20MicrophoneOUTPUT_CHANNEL.SetDefaultValues();
TIMP013D20MicrophoneOUTPUT_CHANNEL.ID = 1;
TIMP013D20MicrophoneGATING.SetDefaultValues();
TIMP013D20MicrophoneGATING.ID = 1;
TIMP013D20MicrophoneVERSION.SetDefaultValues();
TIMP013D20MicrophoneVERSION.ID = 1;
TIMP013D20MicrophoneUNIT.SetDefaultValues();
TIMP013D20MicrophoneUNIT.ID = 1;
TIMP013D20MicrophoneNOTIFICATION.SetDefaultValues();
TIMP013D20MicrophoneNOTIFICATION.ID = 1;
TIMP013D20MicrophoneTRANSMITTER.SetDefaultValues();
TIMP013D20MicrophoneTRANSMITTER.ID = 1;
TIMP013D20MicrophoneEXP.SetDefaultValues();
TIMP013D20MicrophoneEXP.ID = 1;
        }

        /// <summary>
        /// Own values go through the validating setters. Children are replaced by new objects from
        /// their copy constructors, so references to the old children held elsewhere no longer
        /// reach this instance, and handlers attached to those children stay on the old objects.
        /// </summary>
        public void SetValues(CTIMP013D20Microphone timp013d20microphone)
        {
            ID = timp013d20microphone.ID;
            RmrLabel = timp013d20microphone.RmrLabel;
TIMP013D20MicrophoneLEVEL = new CTIMP013D20MicrophoneLEVEL(timp013d20microphone.TIMP013D20MicrophoneLEVEL);
TIMP013D20MicrophoneINPUT_CHANNEL = new CTIMP013D20MicrophoneINPUT_CHANNEL(timp013d20microphone.TIMP013D20MicrophoneINPUT_CHANNEL);
TIMP013D20MicrophoneOUTPUT_CHANNEL = new CTIMP013D20MicrophoneOUTPUT_CHANNEL(timp013d20microphone.TIMP013D20MicrophoneOUTPUT_CHANNEL);
TIMP013D20MicrophoneGATING = new CTIMP013D20MicrophoneGATING(timp013d20microphone.TIMP013D20MicrophoneGATING);
TIMP013D20MicrophoneVERSION = new CTIMP013D20MicrophoneVERSION(timp013d20microphone.TIMP013D20MicrophoneVERSION);
TIMP013D20MicrophoneUNIT = new CTIMP013D20MicrophoneUNIT(timp013d20microphone.TIMP013D20MicrophoneUNIT);
TIMP013D20MicrophoneNOTIFICATION = new CTIMP013D20MicrophoneNOTIFICATION(timp013d20microphone.TIMP013D20MicrophoneNOTIFICATION);
TIMP013D20MicrophoneTRANSMITTER = new CTIMP013D20MicrophoneTRANSMITTER(timp013d20microphone.TIMP013D20MicrophoneTRANSMITTER);
TIMP013D20MicrophoneEXP = new CTIMP013D20MicrophoneEXP(timp013d20microphone.TIMP013D20MicrophoneEXP);
        }

        /// <summary>
        /// Two instances are equal only when both own fields match and each child's Equals reports
        /// a match with the corresponding child of the other instance; what counts as a child match
        /// is decided by the child types.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP013D20Microphone &&
                   _TIMP013D20Microphone.ID == ((CTIMP013D20Microphone)other)._TIMP013D20Microphone.ID &&
                   _TIMP013D20Microphone.RmrLabel == ((CTIMP013D20Microphone)other)._TIMP013D20Microphone.RmrLabel &&
_TIMP013D20MicrophoneLEVEL.Equals(((CTIMP013D20Microphone)other)._TIMP013D20MicrophoneLEVEL) &&
_TIMP013D20MicrophoneINPUT_CHANNEL.Equals(((CTIMP013D20Microphone)other)._TIMP013D20MicrophoneINPUT_CHANNEL) &&
_TIMP013D20MicrophoneOUTPUT_CHANNEL.Equals(((CTIMP013D20Microphone)other)._TIMP013D20MicrophoneOUTPUT_CHANNEL) &&
_TIMP013D20MicrophoneGATING.Equals(((CTIMP013D20Microphone)other)._TIMP013D20MicrophoneGATING) &&
_TIMP013D20MicrophoneVERSION.Equals(((CTIMP013D20Microphone)other)._TIMP013D20MicrophoneVERSION) &&
_TIMP013D20MicrophoneUNIT.Equals(((CTIMP013D20Microphone)other)._TIMP013D20MicrophoneUNIT) &&
_TIMP013D20MicrophoneNOTIFICATION.Equals(((CTIMP013D20Microphone)other)._TIMP013D20MicrophoneNOTIFICATION) &&
_TIMP013D20MicrophoneTRANSMITTER.Equals(((CTIMP013D20Microphone)other)._TIMP013D20MicrophoneTRANSMITTER) &&
_TIMP013D20MicrophoneEXP.Equals(((CTIMP013D20Microphone)other)._TIMP013D20MicrophoneEXP);
        }

        /// <summary>
        /// Hashes only ID, so composites that differ only in their children share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Checks only ID and RmrLabel; the child objects are not consulted, so a true result says
        /// nothing about them.
        /// </summary>
        public virtual bool IsValid()
        {
            return
IsValidID(_TIMP013D20Microphone.ID) &&
IsValidRmrLabel(_TIMP013D20Microphone.RmrLabel);
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // With ID 3 the shared prefix is "28,3,". The own overload runs first, then each child
            // from LEVEL through EXP receives the same prefix and the same configString, so any
            // text the children add appears in this call order.
            string configBeginning = string.Format("{0},{1},", 28, ID);
            GetEPAConfigString(configBeginning, ref configString);
TIMP013D20MicrophoneLEVEL.GetEPAConfigString(configBeginning, ref configString);
TIMP013D20MicrophoneINPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
TIMP013D20MicrophoneOUTPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
TIMP013D20MicrophoneGATING.GetEPAConfigString(configBeginning, ref configString);
TIMP013D20MicrophoneVERSION.GetEPAConfigString(configBeginning, ref configString);
TIMP013D20MicrophoneUNIT.GetEPAConfigString(configBeginning, ref configString);
TIMP013D20MicrophoneNOTIFICATION.GetEPAConfigString(configBeginning, ref configString);
TIMP013D20MicrophoneTRANSMITTER.GetEPAConfigString(configBeginning, ref configString);
TIMP013D20MicrophoneEXP.GetEPAConfigString(configBeginning, ref configString);
        }
        /// <summary>
        /// Empty here; a derived class can override it to add this object's own entries before
        /// those of the children.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
		    // Replaces configString with the constant 28 and the ID, for example "28,3" for ID 3;
		    // the children contribute nothing to it.
		    configString = string.Format("{0},{1}", 28, ID);
        }

        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // macrostring is cleared first, so when subBlockNumber is 28 or outside 1 to 9 the
            // caller gets an empty string. The chosen child receives macroBegin as its prefix
            // along with the unchanged numbers: prefix "P", sub-block 2 and parameter 5 pass
            // "P,2,5," to the INPUT_CHANNEL child.
            macrostring = String.Empty;
            string macroBegin = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if(subBlockNumber != 28)
            switch(subBlockNumber)
            {
                case 1:
TIMP013D20MicrophoneLEVEL.GetEPAMacroString(macroBegin, subBlockNumber, parameterNumber, ref macrostring);
		    break;

                case 2:
TIMP013D20MicrophoneINPUT_CHANNEL.GetEPAMacroString(macroBegin, subBlockNumber, parameterNumber, ref macrostring);
		    break;

                case 3:
TIMP013D20MicrophoneOUTPUT_CHANNEL.GetEPAMacroString(macroBegin, subBlockNumber, parameterNumber, ref macrostring);
		    break;

                case 4:
TIMP013D20MicrophoneGATING.GetEPAMacroString(macroBegin, subBlockNumber, parameterNumber, ref macrostring);
		    break;

                case 5:
TIMP013D20MicrophoneVERSION.GetEPAMacroString(macroBegin, subBlockNumber, parameterNumber, ref macrostring);
		    break;

                case 6:
TIMP013D20MicrophoneUNIT.GetEPAMacroString(macroBegin, subBlockNumber, parameterNumber, ref macrostring);
		    break;

                case 7:
TIMP013D20MicrophoneNOTIFICATION.GetEPAMacroString(macroBegin, subBlockNumber, parameterNumber, ref macrostring);
		    break;

                case 8:
TIMP013D20MicrophoneTRANSMITTER.GetEPAMacroString(macroBegin, subBlockNumber, parameterNumber, ref macrostring);
		    break;

                case 9:
TIMP013D20MicrophoneEXP.GetEPAMacroString(macroBegin, subBlockNumber, parameterNumber, ref macrostring);
		    break;

            }
        }
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
		    // ID has size 0, so the result is "0"; the children's payload sizes are not included.
		    UInt32 len = ID_MaxParameterSize;
		    payloadLength = string.Format("{0}", len);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
        }

        public virtual void SetEPACommandPayload(string payload)
        {
        }

    /// <summary>
    /// Accepts every value up to 4294967040, matching the clamp in the ID setter.
    /// </summary>
    protected bool IsValidID(UInt32 id)
    {
        bool valid = true;
        if(id < 0 || id > 4294967040) {
            valid = false;
        }
	else if ((((id - 0)%1 != 0) && id != 4294967040)) {
            valid = false;
        }
        return valid;
    }
    protected bool IsValidRmrLabel(string rmrlabel)
    {
        bool valid = true;
        if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) {
            valid = false;
        }
        return valid;
    }

    /// <summary>
    /// Each of these helpers compares one stored child with the given object by calling that
    /// child's own Equals, so the child type defines what counts as equal.
    /// </summary>
    public bool TIMP013D20MicrophoneLEVELEquals(CTIMP013D20MicrophoneLEVEL other)
    {
        return _TIMP013D20MicrophoneLEVEL.Equals(other);
    }
    public bool TIMP013D20MicrophoneINPUT_CHANNELEquals(CTIMP013D20MicrophoneINPUT_CHANNEL other)
    {
        return _TIMP013D20MicrophoneINPUT_CHANNEL.Equals(other);
    }
    public bool TIMP013D20MicrophoneOUTPUT_CHANNELEquals(CTIMP013D20MicrophoneOUTPUT_CHANNEL other)
    {
        return _TIMP013D20MicrophoneOUTPUT_CHANNEL.Equals(other);
    }
    public bool TIMP013D20MicrophoneGATINGEquals(CTIMP013D20MicrophoneGATING other)
    {
        return _TIMP013D20MicrophoneGATING.Equals(other);
    }
    public bool TIMP013D20MicrophoneVERSIONEquals(CTIMP013D20MicrophoneVERSION other)
    {
        return _TIMP013D20MicrophoneVERSION.Equals(other);
    }
    public bool TIMP013D20MicrophoneUNITEquals(CTIMP013D20MicrophoneUNIT other)
    {
        return _TIMP013D20MicrophoneUNIT.Equals(other);
    }
    public bool TIMP013D20MicrophoneNOTIFICATIONEquals(CTIMP013D20MicrophoneNOTIFICATION other)
    {
        return _TIMP013D20MicrophoneNOTIFICATION.Equals(other);
    }
    public bool TIMP013D20MicrophoneTRANSMITTEREquals(CTIMP013D20MicrophoneTRANSMITTER other)
    {
        return _TIMP013D20MicrophoneTRANSMITTER.Equals(other);
    }
    public bool TIMP013D20MicrophoneEXPEquals(CTIMP013D20MicrophoneEXP other)
    {
        return _TIMP013D20MicrophoneEXP.Equals(other);
    }
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Within this class the event is raised only for ID and RmrLabel; replacing a child
        /// through its property raises nothing here.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
    }
}
