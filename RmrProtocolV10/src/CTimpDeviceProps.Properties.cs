/*
 * Holds one device's editable settings: scalar values in _TimpDeviceProps, plus child objects for
 * Ethernet, GPIO, serial, Dante, VoIP, telco, Skype, VLAN, communication-test and camera settings.
 * The default constructor fills every string and child slot, then calls SetDefaultValues. The
 * copy, payload and byte-array constructors chain to it, load data through SetValues or
 * SetPayloadData, and then call ExtInitializer. Most scalar setters store a value only when it
 * differs and passes its IsValid check, clamping some values first, and they raise PropertyChanged
 * whenever _SendNotification is true. CommandConsumer, EditMode and AllowSendingCommands are
 * stored here and pushed down to the child objects.
 */
using System;
using Common.Interfaces;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using System.ComponentModel;
using System.Collections.Generic;

namespace RmrProtocol_V10
{
	public partial class CTimpDeviceProps : IDeviceProps, IHaveCommunicationTestProps, IDisposable, IRRoomRObj, INotifyPropertyChanged
	{
		/// <summary>
		/// Starts true, so a new instance permits sending until the AllowSendingCommands setter
		/// pushes a different value to the children.
		/// </summary>
		private bool _allowSendingCommands = true;
        /// <summary>
        /// Six Ethernet entries, each created in the default constructor; Network1 and Network2
        /// expose the first two.
        /// </summary>
        CEthernetValues[] _EthernetValues = new CEthernetValues[6];
        CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// Four GPIO pins, each created in the default constructor and reached by the propagation
        /// loops below.
        /// </summary>
        CGPIOPin[] _GPIOPin = new CGPIOPin[4];
        CSerialPort _SerialPort = new CSerialPort();
        CDanteCardInfo _DanteCardInfo = new CDanteCardInfo();
        CVoipBase _VoipBase = new CVoipBase();
        CTelcoConfig _TelcoConfig = new CTelcoConfig();
        CVoipSkypeBase _VoipSkypeBase = new CVoipSkypeBase();
        CVoipVlan _VoipVlan = new CVoipVlan();
        CCommunicationTestProps _CommunicationTestProps = new CCommunicationTestProps();
        CCameraProps _CameraProps = new CCameraProps();
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #region Constructors
        /// <summary>
        /// Sets every string to empty, not null, so comparisons and ToString work before any data
        /// is loaded. SetDefaultValues runs last, after the Ethernet and GPIO arrays have been
        /// filled.
        /// </summary>
        public CTimpDeviceProps()
		{
            _TimpDeviceProps.Name = string.Empty;
			_TimpDeviceProps.SerialNumber = string.Empty;
			_TimpDeviceProps.MacAddress = string.Empty;
			_TimpDeviceProps.CpuTemp = string.Empty;
			_TimpDeviceProps.FanSpeed = string.Empty;
			// IPMask always has eight slots here, which matches the 0..7 range enforced by
			// GetIPMask and SetIPMask.
			_TimpDeviceProps.IPMask = new string[8];
			_TimpDeviceProps.IPMask[0] = string.Empty;
			_TimpDeviceProps.IPMask[1] = string.Empty;
			_TimpDeviceProps.IPMask[2] = string.Empty;
			_TimpDeviceProps.IPMask[3] = string.Empty;
			_TimpDeviceProps.IPMask[4] = string.Empty;
			_TimpDeviceProps.IPMask[5] = string.Empty;
			_TimpDeviceProps.IPMask[6] = string.Empty;
			_TimpDeviceProps.IPMask[7] = string.Empty;

			_TimpDeviceProps.AmpDSPVersion = string.Empty;
			
			_TimpDeviceProps.FpgaVersion = string.Empty;
			_TimpDeviceProps.HostDSPVersion = string.Empty;
			_TimpDeviceProps.SatDSPVersion = string.Empty;
			_TimpDeviceProps.TelcoDSPVersion = string.Empty;
			_TimpDeviceProps.VirtualDID = string.Empty;

			_TimpDeviceProps.DanteCustEvtMulticastIPAddress = string.Empty;

			_TimpDeviceProps.CurrentIPAddress = string.Empty;

			_TimpDeviceProps.PowerSupplyTemp = string.Empty;
			
			// Each slot gets its own instance. The CommandConsumer, EditMode and
			// AllowSendingCommands setters dereference every entry of EthernetValues and GPIOPin,
			// so a null slot would throw there.
			_EthernetValues[0] = new CEthernetValues();
			_EthernetValues[1] = new CEthernetValues();
			_EthernetValues[2] = new CEthernetValues();
			_EthernetValues[3] = new CEthernetValues();
			_EthernetValues[4] = new CEthernetValues();
			_EthernetValues[5] = new CEthernetValues();

			_GPIOPin[0] = new CGPIOPin();
			_GPIOPin[1] = new CGPIOPin();
			_GPIOPin[2] = new CGPIOPin();
			_GPIOPin[3] = new CGPIOPin();

            SetDefaultValues();
		}
		/// <summary>
		/// this() runs first, so the empty strings, arrays and defaults exist before SetValues
		/// copies from the source. ExtInitializer runs only after the copy.
		/// </summary>
		public CTimpDeviceProps(CTimpDeviceProps timpdeviceprops) : this()
		{
            SetValues(timpdeviceprops);
            ExtInitializer();
        }
		/// <summary>
		/// The chained default constructor prepares every field before SetPayloadData overwrites
		/// them from the decoded payload.
		/// </summary>
		public CTimpDeviceProps(C1Packet.SPayload payload) : this()
		{
            SetPayloadData(payload, false, true);
            ExtInitializer();
        }
		/// <summary>
		/// Parsing starts at offset 0. ByteArrayToPayload advances indexInData by reference, and
		/// the final index is not used afterwards.
		/// </summary>
		public CTimpDeviceProps(byte[] data) : this()
		{
			uint indexInData = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref indexInData);
			SetPayloadData(payload, false, true);
            ExtInitializer();
        }
		~CTimpDeviceProps()
		{
		}
		#endregion 

        #region Device values
        /// <summary>
        /// The value is stored only when it differs and IsValidName accepts it. The notification is
        /// raised whenever _SendNotification is true, even for a rejected or unchanged value, so
        /// listeners re-read whatever value is held. Most of the setters that follow use the same
        /// pattern.
        /// </summary>
        public string Name
        {
            get { return _TimpDeviceProps.Name; }
            set
            {
                if (value != _TimpDeviceProps.Name && IsValidName(value))
                    _TimpDeviceProps.Name = value;
                if (_SendNotification)
                    OnPropertyChanged("Name");
            }
        }
        public string SerialNumber
        {
            get { return _TimpDeviceProps.SerialNumber; }
            set
            {
                if (value != _TimpDeviceProps.SerialNumber && IsValidSerialNumber(value))
                    _TimpDeviceProps.SerialNumber = value;
                if (_SendNotification)
                    OnPropertyChanged("SerialNumber");
            }
        }
        /// <summary>
        /// The equality test uses the raw value, and clamping to 1..16 comes after it. For example,
        /// 0 becomes 1, 20 becomes 16 and 5 stays 5. If the current value is 16, setting 20 passes
        /// the test, clamps to 16 and writes the same value again.
        /// </summary>
        public byte CountryCode
        {
            get { return _TimpDeviceProps.CountryCode; }
            set
            {
                if (value != _TimpDeviceProps.CountryCode)
                {
                    byte countryCode = Math.Min(Math.Max(value, (byte)1), (byte)16);
                    if (IsValidCountryCode(countryCode))
                        _TimpDeviceProps.CountryCode = countryCode;
                }
                if (_SendNotification)
                    OnPropertyChanged("CountryCode");
            }
        }
        public uint ErrorLogMask
        {
            get { return _TimpDeviceProps.ErrorLogMask; }
            set
            {
                if (value != _TimpDeviceProps.ErrorLogMask && IsValidErrorLogMask(value))
                    _TimpDeviceProps.ErrorLogMask = value;
                if (_SendNotification)
                    OnPropertyChanged("ErrorLogMask");
            }
        }
        public string MacAddress
        {
            get { return _TimpDeviceProps.MacAddress; }
            set
            {
                if (value != _TimpDeviceProps.MacAddress && IsValidMacAddress(value))
                    _TimpDeviceProps.MacAddress = value;
                if (_SendNotification)
                    OnPropertyChanged("MacAddress");
            }
        }
        public uint ObjectID
        {
            get { return _TimpDeviceProps.ObjectID; }
            set
            {
                if (value != _TimpDeviceProps.ObjectID && IsValidObjectID(value))
                    _TimpDeviceProps.ObjectID = value;
                if (_SendNotification)
                    OnPropertyChanged("ObjectID");
            }
        }
        public byte Index
        {
            get { return _TimpDeviceProps.Index; }
            set
            {
                if (value != _TimpDeviceProps.Index && IsValidIndex(value))
                    _TimpDeviceProps.Index = value;
                if (_SendNotification)
                    OnPropertyChanged("Index");
            }
        }
        public uint ID
        {
            get { return _TimpDeviceProps.ID; }
            set
            {
                if (value != _TimpDeviceProps.ID && IsValidID(value))
                    _TimpDeviceProps.ID = value;
                if (_SendNotification)
                    OnPropertyChanged("ID");
            }
        }
        public byte ExpansionCardType
        {
            get { return _TimpDeviceProps.ExpansionCardType; }
            set
            {
                if (value != _TimpDeviceProps.ExpansionCardType && IsValidExpansionCardType(value))
                    _TimpDeviceProps.ExpansionCardType = value;
                if (_SendNotification)
                    OnPropertyChanged("ExpansionCardType");
            }
        }
        public ushort TelnetPort
        {
            get { return _TimpDeviceProps.TelnetPort; }
            set
            {
                if (value != _TimpDeviceProps.TelnetPort && IsValidTelnetPort(value))
                    _TimpDeviceProps.TelnetPort = value;
                if (_SendNotification)
                    OnPropertyChanged("TelnetPort");
            }
        }
        public bool LongDistancePlink
        {
            get { return _TimpDeviceProps.LongDistancePlink; }
            set
            {
                if (value != _TimpDeviceProps.LongDistancePlink && IsValidLongDistancePlink(value))
                    _TimpDeviceProps.LongDistancePlink = value;
                if (_SendNotification)
                    OnPropertyChanged("LongDistancePlink");
            }
        }
        public string CpuTemp
        {
            get { return _TimpDeviceProps.CpuTemp; }
            set
            {
                if (value != _TimpDeviceProps.CpuTemp && IsValidCpuTemp(value))
                    _TimpDeviceProps.CpuTemp = value;
                if (_SendNotification)
                    OnPropertyChanged("CpuTemp");
            }
        }
        public string FanSpeed
        {
            get { return _TimpDeviceProps.FanSpeed; }
            set
            {
                if (value != _TimpDeviceProps.FanSpeed && IsValidFanSpeed(value))
                    _TimpDeviceProps.FanSpeed = value;
                if (_SendNotification)
                    OnPropertyChanged("FanSpeed");
            }
        }
        /// <summary>
        /// The value is clamped to 1..60 before validation. For example, 0 becomes 1 and 90 becomes
        /// 60.
        /// </summary>
        public uint LocateTimeout
        {
            get { return _TimpDeviceProps.LocateTimeout; }
            set
            {
                if (value != _TimpDeviceProps.LocateTimeout)
                {
                    uint timeout = Math.Min(Math.Max(value, 1u), 60u);
                    if (IsValidLocateTimeout(timeout))
                        _TimpDeviceProps.LocateTimeout = timeout;
                }
                if (_SendNotification)
                    OnPropertyChanged("LocateTimeout");
            }
        }
        public bool EnableFTP
        {
            get { return _TimpDeviceProps.EnableFTP; }
            set
            {
                if (value != _TimpDeviceProps.EnableFTP && IsValidEnableFTP(value))
                    _TimpDeviceProps.EnableFTP = value;
                if (_SendNotification)
                    OnPropertyChanged("EnableFTP");
            }
        }
        public bool TelnetEnable
        {
            get { return _TimpDeviceProps.TelnetEnable; }
            set
            {
                if (value != _TimpDeviceProps.TelnetEnable && IsValidTelnetEnable(value))
                    _TimpDeviceProps.TelnetEnable = value;
                if (_SendNotification)
                    OnPropertyChanged("TelnetEnable");
            }
        }
        public bool SSHEnable
        {
            get { return _TimpDeviceProps.SSHEnable; }
            set
            {
                if (value != _TimpDeviceProps.SSHEnable && IsValidSSHEnable(value))
                    _TimpDeviceProps.SSHEnable = value;
                if (_SendNotification)
                    OnPropertyChanged("SSHEnable");
            }
        }
        public bool CiscoMuteSync
        {
            get { return _TimpDeviceProps.CiscoMuteSync; }
            set
            {
                if (value != _TimpDeviceProps.CiscoMuteSync && IsValidCiscoMuteSync(value))
                    _TimpDeviceProps.CiscoMuteSync = value;
                if (_SendNotification)
                    OnPropertyChanged("CiscoMuteSync");
            }
        }
        public bool UsbAudioMuteSync
        {
            get { return _TimpDeviceProps.UsbAudioMuteSync; }
            set
            {
                if (value != _TimpDeviceProps.UsbAudioMuteSync && IsValidUsbAudioMuteSync(value))
                    _TimpDeviceProps.UsbAudioMuteSync = value;
                if (_SendNotification)
                    OnPropertyChanged("UsbAudioMuteSync");
            }
        }
        /// <summary>
        /// Math.Min caps the value at 1, so every nonzero input becomes 1. For example, 3 gives 1
        /// and 0 stays 0.
        /// </summary>
        public byte EncryptionMode
        {
            get { return _TimpDeviceProps.EncryptionMode; }
            set
            {
                if (value != _TimpDeviceProps.EncryptionMode)
                {
                    byte mode = Math.Min(value, (byte)1);
                    if (IsValidEncryptionMode(mode))
                        _TimpDeviceProps.EncryptionMode = mode;
                }
                if (_SendNotification)
                    OnPropertyChanged("EncryptionMode");
            }
        }
        /// <summary>
        /// The value is capped at 2 before validation. For example, 7 becomes 2, while 0, 1 and 2
        /// pass through unchanged.
        /// </summary>
        public byte TelcoEnable
        {
            get { return _TimpDeviceProps.TelcoEnable; }
            set
            {
                if (value != _TimpDeviceProps.TelcoEnable)
                {
                    byte telcoEnable = Math.Min(value, (byte)2);
                    if (IsValidTelcoEnable(telcoEnable))
                        _TimpDeviceProps.TelcoEnable = telcoEnable;
                }
                if (_SendNotification)
                    OnPropertyChanged("TelcoEnable");
            }
        }
        public ushort TelcoPort
        {
            get { return _TimpDeviceProps.TelcoPort; }
            set
            {
                if (value != _TimpDeviceProps.TelcoPort && IsValidTelcoPort(value))
                    _TimpDeviceProps.TelcoPort = value;
                if (_SendNotification)
                    OnPropertyChanged("TelcoPort");
            }
        }
        /// <summary>
        /// The setter validates every element before it changes anything, throwing an exception
        /// that names the failing index, so a bad entry leaves the old array in place. A null value
        /// throws on value.Length. With more than eight entries, CopyTo throws after validation.
        /// With fewer, the remaining slots stay null rather than empty. This setter raises no
        /// PropertyChanged. The getter returns the stored array itself, not a copy.
        /// </summary>
        public string[] IPMask
        {
            get { return _TimpDeviceProps.IPMask; }
            set
            {
                for (int i = 0; i < value.Length; i++)
                {
                    if (!IsValidIPMask(value[i]))
                        throw new ArgumentOutOfRangeException(string.Format("value[{0}]", i), "value is out of range");
                }
                _TimpDeviceProps.IPMask = new string[8];
                value.CopyTo(_TimpDeviceProps.IPMask, 0);
            }
        }
        /// <summary>
        /// Only indexes 0..7 are accepted; any other index throws.
        /// </summary>
        public string GetIPMask(int index)
        {
            if (index < 0 || index >= 8)
                throw new ArgumentOutOfRangeException("index", "index is out of range");
            return _TimpDeviceProps.IPMask[index];
        }
        /// <summary>
        /// Reports failure through the return value instead of throwing, for a bad index or a mask
        /// that IsValidIPMask rejects. It raises no PropertyChanged.
        /// </summary>
        public bool SetIPMask(int index, string ipmask)
        {
            bool result = false;
            if (index >= 0 && index < 8 && IsValidIPMask(ipmask))
            {
                _TimpDeviceProps.IPMask[index] = ipmask;
                result = true;
            }
            return result;
        }
        public ushort DeviceType
        {
            get { return _TimpDeviceProps.DeviceType; }
            set
            {
                if (value != _TimpDeviceProps.DeviceType && IsValidDeviceType(value))
                    _TimpDeviceProps.DeviceType = value;
                if (_SendNotification)
                    OnPropertyChanged("DeviceType");
            }
        }
        public string AmpDSPVersion
        {
            get { return _TimpDeviceProps.AmpDSPVersion; }
            set
            {
                if (value != _TimpDeviceProps.AmpDSPVersion && IsValidAmpDSPVersion(value))
                    _TimpDeviceProps.AmpDSPVersion = value;
                if (_SendNotification)
                    OnPropertyChanged("AmpDSPVersion");
            }
        }
        public string FpgaVersion
        {
            get { return _TimpDeviceProps.FpgaVersion; }
            set
            {
                if (value != _TimpDeviceProps.FpgaVersion && IsValidFpgaVersion(value))
                    _TimpDeviceProps.FpgaVersion = value;
                if (_SendNotification)
                    OnPropertyChanged("FpgaVersion");
            }
        }
        public string HostDSPVersion
        {
            get { return _TimpDeviceProps.HostDSPVersion; }
            set
            {
                if (value != _TimpDeviceProps.HostDSPVersion && IsValidHostDSPVersion(value))
                    _TimpDeviceProps.HostDSPVersion = value;
                if (_SendNotification)
                    OnPropertyChanged("HostDSPVersion");
            }
        }
        public string SatDSPVersion
        {
            get { return _TimpDeviceProps.SatDSPVersion; }
            set
            {
                if (value != _TimpDeviceProps.SatDSPVersion && IsValidSatDSPVersion(value))
                    _TimpDeviceProps.SatDSPVersion = value;
                if (_SendNotification)
                    OnPropertyChanged("SatDSPVersion");
            }
        }
        public string TelcoDSPVersion
        {
            get { return _TimpDeviceProps.TelcoDSPVersion; }
            set
            {
                if (value != _TimpDeviceProps.TelcoDSPVersion && IsValidTelcoDSPVersion(value))
                    _TimpDeviceProps.TelcoDSPVersion = value;
                if (_SendNotification)
                    OnPropertyChanged("TelcoDSPVersion");
            }
        }
        public string VirtualDID
        {
            get { return _TimpDeviceProps.VirtualDID; }
            set
            {
                if (value != _TimpDeviceProps.VirtualDID && IsValidVirtualDID(value))
                    _TimpDeviceProps.VirtualDID = value;
                if (_SendNotification)
                    OnPropertyChanged("VirtualDID");
            }
        }
        public ushort DanteChannelCount
        {
            get { return _TimpDeviceProps.DanteChannelCount; }
            set
            {
                if (value != _TimpDeviceProps.DanteChannelCount && IsValidDanteChannelCount(value))
                    _TimpDeviceProps.DanteChannelCount = value;
                if (_SendNotification)
                    OnPropertyChanged("DanteChannelCount");
            }
        }
        public ushort ProductID
        {
            get { return _TimpDeviceProps.ProductID; }
            set
            {
                if (value != _TimpDeviceProps.ProductID && IsValidProductID(value))
                    _TimpDeviceProps.ProductID = value;
                if (_SendNotification)
                    OnPropertyChanged("ProductID");
            }
        }
        public ushort DanteCustEvtListenPort
        {
            get { return _TimpDeviceProps.DanteCustEvtListenPort; }
            set
            {
                if (value != _TimpDeviceProps.DanteCustEvtListenPort && IsValidDanteCustEvtListenPort(value))
                    _TimpDeviceProps.DanteCustEvtListenPort = value;
                if (_SendNotification)
                    OnPropertyChanged("DanteCustEvtListenPort");
            }
        }
        public ushort DanteCustEvtDestinationPort
        {
            get { return _TimpDeviceProps.DanteCustEvtDestinationPort; }
            set
            {
                if (value != _TimpDeviceProps.DanteCustEvtDestinationPort && IsValidDanteCustEvtDestinationPort(value))
                    _TimpDeviceProps.DanteCustEvtDestinationPort = value;
                if (_SendNotification)
                    OnPropertyChanged("DanteCustEvtDestinationPort");
            }
        }
        public string DanteCustEvtMulticastIPAddress
        {
            get { return _TimpDeviceProps.DanteCustEvtMulticastIPAddress; }
            set
            {
                if (value != _TimpDeviceProps.DanteCustEvtMulticastIPAddress && IsValidDanteCustEvtMulticastIPAddress(value))
                    _TimpDeviceProps.DanteCustEvtMulticastIPAddress = value;
                if (_SendNotification)
                    OnPropertyChanged("DanteCustEvtMulticastIPAddress");
            }
        }
        /// <summary>
        /// Clamps to 0..2000000000 before validation. For example, -5 becomes 0 and int.MaxValue
        /// becomes 2000000000.
        /// </summary>
        public int DID
        {
            get { return _TimpDeviceProps.DID; }
            set
            {
                if (value != _TimpDeviceProps.DID)
                {
                    int did = Math.Min(Math.Max(value, 0), 2000000000);
                    if (IsValidDID(did))
                        _TimpDeviceProps.DID = did;
                }
                if (_SendNotification)
                    OnPropertyChanged("DID");
            }
        }
        #endregion

		#region Properties

        /// <summary>
        /// The int is narrowed to byte; in the default unchecked context, 300 is stored as 44.
        /// </summary>
        public int Proxy2TransportType
        {
            get
            {
                return Proxy2.TransportType;
            }
            set
            {
                Proxy2.TransportType = (byte)value;
            }
        }
        public bool Proxy2ObpEnable
        {
            get
            {
                return Proxy2.ObpEnable;
            }
            set
            {
                Proxy2.ObpEnable = value;
            }
        }
        #region CVoipBase
        /// <summary>
        /// The getter returns null when the phone array is too short for this slot. The setter
        /// makes no such check, so it throws IndexOutOfRangeException on a shorter array. Phone2
        /// through Phone5 follow the same rule for slots 1 to 4.
        /// </summary>
        public CVoipPhone Phone1
        {
            get
            {
                if (VoipBase.VoipPhone.Length < 1)
                    return null;
                return VoipBase.VoipPhone[0];
            }
            set
            {
                VoipBase.VoipPhone[0] = value;
            }
        }
        public CVoipPhone Phone2
        {
            get
            {
                if (VoipBase.VoipPhone.Length < 2)
                    return null;
                return VoipBase.VoipPhone[1];
            }
            set
            {
                VoipBase.VoipPhone[1] = value;
            }
        }
        public CVoipPhone Phone3
        {
            get
            {
                if (VoipBase.VoipPhone.Length < 3)
                    return null;
                return VoipBase.VoipPhone[2];
            }
            set
            {
                VoipBase.VoipPhone[2] = value;
            }
        }
        public CVoipPhone Phone4
        {
            get
            {
                if (VoipBase.VoipPhone.Length < 4)
                    return null;
                return VoipBase.VoipPhone[3];
            }
            set
            {
                VoipBase.VoipPhone[3] = value;
            }
        }
        public CVoipPhone Phone5
        {
            get
            {
                if (VoipBase.VoipPhone.Length < 5)
                    return null;
                return VoipBase.VoipPhone[4];
            }
            set
            {
                VoipBase.VoipPhone[4] = value;
            }
        }
        public bool EnableTLS
        {
            get
            {
                return VoipBase.EnableTLS;
            }
            set
            {
                VoipBase.EnableTLS = value;
            }
        }
        /// <summary>
        /// The setter stores a new CCertificate built from the value, so the stored object is not
        /// the caller's instance. The getter returns the stored object.
        /// </summary>
        public CCertificate SipPublicCertificate
        {
            get
            {
                return VoipBase.SipPublicCertificate;
            }
            set
            {
                VoipBase.SipPublicCertificate = new CCertificate(value);
            }
        }
        public CCertificate SipPrivateCertificate
        {
            get
            {
                return VoipBase.SipPrivateCertificate;
            }
            set
            {
                VoipBase.SipPrivateCertificate = new CCertificate(value);
            }
        }
        /// <summary>
        /// The loop runs over the existing CaCertificates length, not value's length. A shorter
        /// value throws IndexOutOfRangeException, extra entries are ignored, and each existing slot
        /// is replaced with a new CCertificate.
        /// </summary>
        public CCertificate[] SipCACertificates
        {
            get
            {
                return VoipBase.CaCertificates;
            }
            set
            {
                for (int i = 0; i < VoipBase.CaCertificates.Length; i++)
                    VoipBase.CaCertificates[i] = new CCertificate(value[i]);
            }
        }
        #endregion
        /// <summary>
        /// PhoneCount counts every phone slot; PhoneCountEnabled counts only the phones whose
        /// UAEnable is true.
        /// </summary>
        public int PhoneCount { get { return VoipBase.VoipPhone.Length; } }
        public int PhoneCountEnabled
        {
            get
            {
                return VoipBase.VoipPhone.Where(r => r.UAEnable).Count();
            }
        }

        #region CVoipVlan
        public bool UseVoIPVLan
        {
            get { return VoipVlan.UseVoIPVLAN; } set { VoipVlan.UseVoIPVLAN = value; }
        }
        public bool RedirectUSBMac
        {
            get { return VoipVlan.RedirectUSBMac; } set { VoipVlan.RedirectUSBMac = value; }
        }
        public uint VoipVLanId
        {
            get { return VoipVlan.VoipVlanId; } set { VoipVlan.VoipVlanId = value; }
        }
        public uint RtpVLanPriority
        {
            get { return VoipBase.RtpVLanPriority; } set { VoipBase.RtpVLanPriority = value; }
        }
        /// <summary>
        /// DHCP, address, mask, gateway and DNS for the VLAN all come from VoipVlan's first
        /// EthernetValues entry. RtpVLanPriority and CurrentVLanIPAddress come from VoipBase
        /// instead.
        /// </summary>
        public bool VLanUseDHCP
        {
            get { return VoipVlan.EthernetValues[0].DHCPEnable; } set { VoipVlan.EthernetValues[0].DHCPEnable = value; }
        }
        public string VLanIPAddress
        {
            get { return VoipVlan.EthernetValues[0].IPAddress; } set { VoipVlan.EthernetValues[0].IPAddress = value; }
        }
        public string VLanSubnetMask
        {
            get { return VoipVlan.EthernetValues[0].SubnetMask; } set { VoipVlan.EthernetValues[0].SubnetMask = value; }
        }
        public string VLanGateway
        {
            get { return VoipVlan.EthernetValues[0].Gateway; } set { VoipVlan.EthernetValues[0].Gateway = value; }
        }
        public string CurrentVLanIPAddress
        {
            get { return VoipBase.CurrentVLanIPAddress; } set { VoipBase.CurrentVLanIPAddress = value; }
        }
        public string VLanPrimaryDNS
        {
            get { return VoipVlan.EthernetValues[0].DNSAddress1; } set { VoipVlan.EthernetValues[0].DNSAddress1 = value; }
        }
        public string VLanSecondaryDNS
        {
            get { return VoipVlan.EthernetValues[0].DNSAddress2; } set { VoipVlan.EthernetValues[0].DNSAddress2 = value; }
        }
        public bool LLDP_MED
        {
            get { return VoipVlan.LLDP_MED; } set { VoipVlan.LLDP_MED = value; }
        }
        #endregion

        /// <summary>
        /// Alias for VoipSkypeBase; the setter replaces the object without pushing CommandConsumer,
        /// EditMode or AllowSendingCommands to it.
        /// </summary>
        public CVoipSkypeBase SkypeBase { get { return VoipSkypeBase; } set { VoipSkypeBase = value; } }

        /// <summary>
        /// Network1 is EthernetValues[0] and Network2 is EthernetValues[1]. Assigning either
        /// replaces the entry, and the new object receives none of the values pushed by the three
        /// propagating setters until they are set again.
        /// </summary>
        public CEthernetValues Network1
        {
            get { return EthernetValues[0]; }
            set { EthernetValues[0] = value; }
        }
        public CEthernetValues Network2
        {
            get { return EthernetValues[1]; }
            set { EthernetValues[1] = value; }
        }

        /// <summary>
        /// Stores the consumer and hands it to every Ethernet entry and GPIO pin, and to the
        /// serial, Dante, VoIP, telco, Skype, VLAN and communication-test objects. The camera
        /// properties are not among them.
        /// </summary>
        public ICommandConsumer CommandConsumer
        {
            get
            {
                return _commandConsumer;
            }
            set
            {
                _commandConsumer = value;
                foreach (CEthernetValues item in EthernetValues)
                    item.CommandConsumer = _commandConsumer;
                foreach (CGPIOPin item in GPIOPin)
                    item.CommandConsumer = _commandConsumer;
                SerialPort.CommandConsumer = _commandConsumer;
                DanteCardInfo.CommandConsumer = _commandConsumer;
                VoipBase.CommandConsumer = _commandConsumer;
                TelcoConfig.CommandConsumer = _commandConsumer;
                VoipSkypeBase.CommandConsumer = _commandConsumer;
                VoipVlan.CommandConsumer = _commandConsumer;
                CommunicationTestProps.CommandConsumer = _commandConsumer;
            }
        }
        /// <summary>
        /// Pushes the edit mode to the same set of child objects as CommandConsumer, in the same
        /// order.
        /// </summary>
        public EEditMode EditMode 
        { 
            get 
            { 
                return _editMode; 
            } 
            set 
            { 
                _editMode = value;
                foreach (CEthernetValues item in EthernetValues)
                    item.EditMode = _editMode;
                foreach (CGPIOPin item in GPIOPin)
                    item.EditMode = _editMode;
                SerialPort.EditMode = _editMode;
                DanteCardInfo.EditMode = _editMode;
                VoipBase.EditMode = _editMode;
                TelcoConfig.EditMode = _editMode;
                VoipSkypeBase.EditMode = _editMode;
                VoipVlan.EditMode = _editMode;
                CommunicationTestProps.EditMode = _editMode;
            } 
        }
        public string DeviceTypeName { get; set; }
        
        #region Interface members
        /// <summary>
        /// Maps onto Index through its setter, so validation and notification apply. The int is
        /// narrowed to byte, so 256 becomes 0.
        /// </summary>
        public int OrderIndex
        {
            get
            {
                return Index;
            }
            set
            {
                Index = (byte)value;
            }
        }
        /// <summary>
        /// SerialPort holds the baud rate as a byte; the enum is cast to and from that byte.
        /// SerialEchoEnable and FlowControl do the same with their fields.
        /// </summary>
        public DeviceInfo.EBaudRate BaudRate
        {
            get
            {
                return (DeviceInfo.EBaudRate)SerialPort.BaudRate;
            }
            set
            {
                SerialPort.BaudRate = (byte)value;
            }
        }
        public DeviceInfo.ESerialEchoEnable SerialEchoEnable
        {
            get
            {
                return (DeviceInfo.ESerialEchoEnable)SerialPort.Echo;
            }
            set
            {
                SerialPort.Echo = (byte)value;
            }
        }
        public DeviceInfo.EFlowControl FlowControl
        {
            get
            {
                return (DeviceInfo.EFlowControl)SerialPort.FlowControl;
            }
            set
            {
                SerialPort.FlowControl = (byte)value;
            }
        }
        /// <summary>
        /// Only code inside this class can set HasVoIP.
        /// </summary>
        public bool HasVoIP 
        {
            get; private set;
        }

        /// <summary>
        /// Explicit IDeviceProps view that converts between the enum and the ushort ProductID,
        /// going through the public setter so validation and notification still apply.
        /// </summary>
        DeviceInfo.ProductID IDeviceProps.ProductID
        {
            get
            {
                return (DeviceInfo.ProductID)ProductID;
            }
            set
            {
                ProductID = (ushort)value;
            }
        }
        /// <summary>
        /// Narrows the interface's int to ushort; in an unchecked context 70000 becomes 4464 before
        /// the DanteChannelCount setter validates it.
        /// </summary>
        int IDeviceProps.DanteChannelCount
        {
            get
            {
                return DanteChannelCount;
            }
            set
            {
                DanteChannelCount = (ushort)value;
            }
        }
        public object GetRmrObject()
        {
            return this;
        }

        /// <summary>
        /// Converts between int and uint. A value of -1 becomes 4294967295, which the LocateTimeout
        /// setter then clamps to 60.
        /// </summary>
        int IDeviceProps.LocateTimeout
        {
            get
            {
                return (int)LocateTimeout;
            }
            set
            {
                LocateTimeout = (uint)value;
            }
        }
        /// <summary>
        /// FanSpeed, CpuTemp and PowerSupplyTemp reach the interface through the public properties,
        /// so their setters' validation and notification are kept.
        /// </summary>
        string IDeviceProps.FanSpeed
        {
            get
            {
                return FanSpeed;
            }
            set
            {
                FanSpeed = value;
            }
        }
        string IDeviceProps.CpuTemp
        {
            get
            {
                return CpuTemp;
            }
            set
            {
                CpuTemp = value;
            }
        }
        string IDeviceProps.PowerSupplyTemp
        {
            get
            {
                return PowerSupplyTemp;
            }
            set
            {
                PowerSupplyTemp = value;
            }
        }
        #endregion Interface members


        #endregion Properties
        #region Interfaces properties
        /// <summary>
        /// Stores the flag and pushes it to the same child objects as CommandConsumer and EditMode.
        /// </summary>
        public bool AllowSendingCommands 
		{
			get
			{
				return _allowSendingCommands;
			}
			set
			{
				_allowSendingCommands = value;
                foreach (CEthernetValues item in EthernetValues)
                    item.AllowSendingCommands = _allowSendingCommands;
                foreach (CGPIOPin item in GPIOPin)
                    item.AllowSendingCommands = _allowSendingCommands;
                SerialPort.AllowSendingCommands = _allowSendingCommands;
                DanteCardInfo.AllowSendingCommands = _allowSendingCommands;
                VoipBase.AllowSendingCommands = _allowSendingCommands;
                TelcoConfig.AllowSendingCommands = _allowSendingCommands;
                VoipSkypeBase.AllowSendingCommands = _allowSendingCommands;
                VoipVlan.AllowSendingCommands = _allowSendingCommands;
                CommunicationTestProps.AllowSendingCommands = _allowSendingCommands;
            }
		}
		#endregion

		#region internal members
		/// <summary>
		/// While this is false, the device setters still store accepted values but raise no
		/// PropertyChanged.
		/// </summary>
		protected bool _SendNotification = true;
		#endregion

		#region public methods
		/// <summary>
		/// Joins Name and SerialNumber with a space; when both are empty, the result is a single
		/// space.
		/// </summary>
		override public string ToString()
		{
			return Name + " " + SerialNumber;
        }
        #endregion
    }
}
