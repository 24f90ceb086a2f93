/*
 * Resets, copies, compares and validates the full set of device property values held by
 * CTimpDeviceProps, and exposes fixed per-property metadata as static getters. Equals and IsValid
 * read scalar values from the _TimpDeviceProps backing object. Nested configuration objects sit in
 * the _EthernetValues (six slots) and _GPIOPin (four slots) arrays and in single-instance fields
 * such as the serial port, VoIP, camera and communication-test settings. SetDefaultValues resets
 * everything in place and reuses nested objects that already exist, while SetValues copies scalars
 * from another instance and replaces each nested object with a newly constructed one. Several
 * reset values come from the static *_Default getters, so editing those getters changes what a
 * reset produces.
 */
using System.ComponentModel;
using System;

namespace RmrProtocol_V10
{
    public partial class CTimpDeviceProps : IDeviceProps, IHaveCommunicationTestProps, IDisposable, IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Puts the object back into its reset state through the public property setters, in the
        /// order listed. Most scalars become zero, false or an empty string. The exceptions are
        /// CountryCode 1, LocateTimeout 30, the FTP, Telnet and SSH switches true, and the custom
        /// event listen port 1400. Five more values are read from static *_Default getters further
        /// down: destination port 1402, DID 0, VoIP setup type 0, VoIP LAN port 0 and SIP logging
        /// true.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Name = "";
            SerialNumber = "";
            CountryCode = (byte)1;
            ErrorLogMask = (uint)0;
            MacAddress = "";
            ObjectID = (uint)0;
            Index = (byte)0;
            ID = (uint)0;
            ExpansionCardType = (byte)0;
            TelnetPort = (ushort)0;
            LongDistancePlink = false;
            CpuTemp = "";
            FanSpeed = "";
            LocateTimeout = (uint)30;
            EnableFTP = true;
            TelnetEnable = true;
            SSHEnable = true;
            CiscoMuteSync = false;
            UsbAudioMuteSync = false;
            EncryptionMode = (byte)0;
            TelcoEnable = (byte)0;
            TelcoPort = (ushort)0;
            // The backing mask array is replaced with a new eight-slot array. A new string array
            // starts with null entries, and the eight assignments that follow give each mask slot
            // an empty string.
            _TimpDeviceProps.IPMask = new string[8];
            IPMask[0] = "";
            IPMask[1] = "";
            IPMask[2] = "";
            IPMask[3] = "";
            IPMask[4] = "";
            IPMask[5] = "";
            IPMask[6] = "";
            IPMask[7] = "";
            DeviceType = (ushort)0;
            AmpDSPVersion = "";
            FpgaVersion = "";
            HostDSPVersion = "";
            SatDSPVersion = "";
            TelcoDSPVersion = "";
            VirtualDID = "";
            DanteChannelCount = (ushort)0;
            ProductID = (ushort)0;
            // The listen port's reset value is a literal on this line and is not read from any
            // static getter. The destination port on the next line takes its value from
            // DanteCustEvtDestinationPort_Default (1402).
            DanteCustEvtListenPort = (ushort)1400;
            DanteCustEvtDestinationPort = CTimpDeviceProps.DanteCustEvtDestinationPort_Default;
            DanteCustEvtMulticastIPAddress = "";
            DID = CTimpDeviceProps.DID_Default;
            CurrentIPAddress = "";
            VoipSetupType = CTimpDeviceProps.VoipSetupType_Default;
            VoipLanPort = CTimpDeviceProps.VoipLanPort_Default;
            VoipSipLogEnable = CTimpDeviceProps.VoipSipLogEnable_Default;
            PowerSupplyTemp = "";
            // Each of the six Ethernet slots is created only when it is empty; an existing
            // instance is reset in place, so an outside reference to it still points at the live
            // slot. ID is written after the reset so that the slot index, 0 to 5, is the ID that
            // remains, whatever the nested reset assigns to ID.
            if (_EthernetValues[0] == null)
                _EthernetValues[0] = new CEthernetValues();
            this._EthernetValues[0].SetDefaultValues();
            EthernetValues[0].ID = (uint)0;
            if (_EthernetValues[1] == null)
                _EthernetValues[1] = new CEthernetValues();
            this._EthernetValues[1].SetDefaultValues();
            EthernetValues[1].ID = (uint)1;
            if (_EthernetValues[2] == null)
                _EthernetValues[2] = new CEthernetValues();
            this._EthernetValues[2].SetDefaultValues();
            EthernetValues[2].ID = (uint)2;
            if (_EthernetValues[3] == null)
                _EthernetValues[3] = new CEthernetValues();
            this._EthernetValues[3].SetDefaultValues();
            EthernetValues[3].ID = (uint)3;
            if (_EthernetValues[4] == null)
                _EthernetValues[4] = new CEthernetValues();
            this._EthernetValues[4].SetDefaultValues();
            EthernetValues[4].ID = (uint)4;
            if (_EthernetValues[5] == null)
                _EthernetValues[5] = new CEthernetValues();
            this._EthernetValues[5].SetDefaultValues();
            EthernetValues[5].ID = (uint)5;
            // LocationID is reset without a null check and gets no ID, so it must already exist
            // when this runs; a null value here throws NullReferenceException.
            LocationID.SetDefaultValues();
            // The four GPIO pins follow the Ethernet pattern: create the pin if it is missing,
            // reset it, then stamp the zero-based slot index 0 to 3 as its ID.
            if (_GPIOPin[0] == null)
                _GPIOPin[0] = new CGPIOPin();
            this._GPIOPin[0].SetDefaultValues();
            GPIOPin[0].ID = (uint)0;
            if (_GPIOPin[1] == null)
                _GPIOPin[1] = new CGPIOPin();
            this._GPIOPin[1].SetDefaultValues();
            GPIOPin[1].ID = (uint)1;
            if (_GPIOPin[2] == null)
                _GPIOPin[2] = new CGPIOPin();
            this._GPIOPin[2].SetDefaultValues();
            GPIOPin[2].ID = (uint)2;
            if (_GPIOPin[3] == null)
                _GPIOPin[3] = new CGPIOPin();
            this._GPIOPin[3].SetDefaultValues();
            GPIOPin[3].ID = (uint)3;
            // Single nested objects are not null-checked, so they must be in place before a reset.
            // Unlike the array slots, which get zero-based indexes, each of them gets ID 1.
            SerialPort.SetDefaultValues();
            SerialPort.ID = (uint)1;
            DanteCardInfo.SetDefaultValues();
            DanteCardInfo.ID = (uint)1;
            VoipBase.SetDefaultValues();
            VoipBase.ID = (uint)1;
            TelcoConfig.SetDefaultValues();
            TelcoConfig.ID = (uint)1;
            VoipSkypeBase.SetDefaultValues();
            VoipSkypeBase.ID = (uint)1;
            VoipVlan.SetDefaultValues();
            VoipVlan.ID = (uint)1;
            // CommunicationTestProps is reset but, unlike the objects around it, receives no ID
            // here.
            CommunicationTestProps.SetDefaultValues();
            CameraProps.SetDefaultValues();
            CameraProps.ID = (uint)1;
        }

        /// <summary>
        /// Copies every value from timpdeviceprops into this instance through the property setters.
        /// A null argument throws NullReferenceException on the first read. Strings are assigned by
        /// reference, which is harmless because .NET strings are immutable.
        /// </summary>
        public void SetValues(CTimpDeviceProps timpdeviceprops)
        {
            Name = timpdeviceprops.Name;
            SerialNumber = timpdeviceprops.SerialNumber;
            CountryCode = timpdeviceprops.CountryCode;
            ErrorLogMask = timpdeviceprops.ErrorLogMask;
            MacAddress = timpdeviceprops.MacAddress;
            ObjectID = timpdeviceprops.ObjectID;
            Index = timpdeviceprops.Index;
            ID = timpdeviceprops.ID;
            ExpansionCardType = timpdeviceprops.ExpansionCardType;
            TelnetPort = timpdeviceprops.TelnetPort;
            LongDistancePlink = timpdeviceprops.LongDistancePlink;
            CpuTemp = timpdeviceprops.CpuTemp;
            FanSpeed = timpdeviceprops.FanSpeed;
            LocateTimeout = timpdeviceprops.LocateTimeout;
            EnableFTP = timpdeviceprops.EnableFTP;
            TelnetEnable = timpdeviceprops.TelnetEnable;
            SSHEnable = timpdeviceprops.SSHEnable;
            CiscoMuteSync = timpdeviceprops.CiscoMuteSync;
            UsbAudioMuteSync = timpdeviceprops.UsbAudioMuteSync;
            EncryptionMode = timpdeviceprops.EncryptionMode;
            TelcoEnable = timpdeviceprops.TelcoEnable;
            TelcoPort = timpdeviceprops.TelcoPort;
            // The eight masks are copied slot by slot into this object's own array instead of
            // taking over the source's array reference. Both arrays need at least eight slots, or
            // an IndexOutOfRangeException is thrown part-way through the copy.
            IPMask[0] = timpdeviceprops.IPMask[0];
            IPMask[1] = timpdeviceprops.IPMask[1];
            IPMask[2] = timpdeviceprops.IPMask[2];
            IPMask[3] = timpdeviceprops.IPMask[3];
            IPMask[4] = timpdeviceprops.IPMask[4];
            IPMask[5] = timpdeviceprops.IPMask[5];
            IPMask[6] = timpdeviceprops.IPMask[6];
            IPMask[7] = timpdeviceprops.IPMask[7];
            DeviceType = timpdeviceprops.DeviceType;
            AmpDSPVersion = timpdeviceprops.AmpDSPVersion;
            FpgaVersion = timpdeviceprops.FpgaVersion;
            HostDSPVersion = timpdeviceprops.HostDSPVersion;
            SatDSPVersion = timpdeviceprops.SatDSPVersion;
            TelcoDSPVersion = timpdeviceprops.TelcoDSPVersion;
            VirtualDID = timpdeviceprops.VirtualDID;
            DanteChannelCount = timpdeviceprops.DanteChannelCount;
            ProductID = timpdeviceprops.ProductID;
            DanteCustEvtListenPort = timpdeviceprops.DanteCustEvtListenPort;
            DanteCustEvtDestinationPort = timpdeviceprops.DanteCustEvtDestinationPort;
            DanteCustEvtMulticastIPAddress = timpdeviceprops.DanteCustEvtMulticastIPAddress;
            DID = timpdeviceprops.DID;
            CurrentIPAddress = timpdeviceprops.CurrentIPAddress;
            VoipSetupType = timpdeviceprops.VoipSetupType;
            VoipLanPort = timpdeviceprops.VoipLanPort;
            VoipSipLogEnable = timpdeviceprops.VoipSipLogEnable;
            PowerSupplyTemp = timpdeviceprops.PowerSupplyTemp;
            // Nested objects are replaced, not reset: each slot gets a new instance built by the
            // constructor that takes the source's object. SetDefaultValues reuses existing
            // instances, but this method does not. A reference to an Ethernet slot, GPIO pin or
            // other nested object taken before this call no longer refers to what this instance
            // holds afterwards.
            this.EthernetValues[0] = new CEthernetValues(timpdeviceprops.EthernetValues[0]);
            this.EthernetValues[1] = new CEthernetValues(timpdeviceprops.EthernetValues[1]);
            this.EthernetValues[2] = new CEthernetValues(timpdeviceprops.EthernetValues[2]);
            this.EthernetValues[3] = new CEthernetValues(timpdeviceprops.EthernetValues[3]);
            this.EthernetValues[4] = new CEthernetValues(timpdeviceprops.EthernetValues[4]);
            this.EthernetValues[5] = new CEthernetValues(timpdeviceprops.EthernetValues[5]);
            LocationID = new CLocationID(timpdeviceprops.LocationID);
            this.GPIOPin[0] = new CGPIOPin(timpdeviceprops.GPIOPin[0]);
            this.GPIOPin[1] = new CGPIOPin(timpdeviceprops.GPIOPin[1]);
            this.GPIOPin[2] = new CGPIOPin(timpdeviceprops.GPIOPin[2]);
            this.GPIOPin[3] = new CGPIOPin(timpdeviceprops.GPIOPin[3]);
            SerialPort = new CSerialPort(timpdeviceprops.SerialPort);
            DanteCardInfo = new CDanteCardInfo(timpdeviceprops.DanteCardInfo);
            VoipBase = new CVoipBase(timpdeviceprops.VoipBase);
            TelcoConfig = new CTelcoConfig(timpdeviceprops.TelcoConfig);
            VoipSkypeBase = new CVoipSkypeBase(timpdeviceprops.VoipSkypeBase);
            VoipVlan = new CVoipVlan(timpdeviceprops.VoipVlan);
            CommunicationTestProps = new CCommunicationTestProps(timpdeviceprops.CommunicationTestProps);
            CameraProps = new CCameraProps(timpdeviceprops.CameraProps);
        }

        /// <summary>
        /// Value equality over every scalar field and every nested object. A null argument, or one
        /// that is not a CTimpDeviceProps, fails the is test and returns false; an instance of a
        /// derived type passes it. Scalars are read from the _TimpDeviceProps backing fields,
        /// bypassing property getters. Strings compare by content with ==, the eight masks compare
        /// slot by slot, and nested objects compare through their own Equals(object). The
        /// &amp;&amp; chain stops at the first difference. This object's nested instances receive
        /// those Equals calls, so they must be non-null.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTimpDeviceProps && _TimpDeviceProps.Name == ((CTimpDeviceProps)other)._TimpDeviceProps.Name && _TimpDeviceProps.SerialNumber == ((CTimpDeviceProps)other)._TimpDeviceProps.SerialNumber && _TimpDeviceProps.CountryCode == ((CTimpDeviceProps)other)._TimpDeviceProps.CountryCode && _TimpDeviceProps.ErrorLogMask == ((CTimpDeviceProps)other)._TimpDeviceProps.ErrorLogMask && _TimpDeviceProps.MacAddress == ((CTimpDeviceProps)other)._TimpDeviceProps.MacAddress && _TimpDeviceProps.ObjectID == ((CTimpDeviceProps)other)._TimpDeviceProps.ObjectID && _TimpDeviceProps.Index == ((CTimpDeviceProps)other)._TimpDeviceProps.Index && _TimpDeviceProps.ID == ((CTimpDeviceProps)other)._TimpDeviceProps.ID && _TimpDeviceProps.ExpansionCardType == ((CTimpDeviceProps)other)._TimpDeviceProps.ExpansionCardType && _TimpDeviceProps.TelnetPort == ((CTimpDeviceProps)other)._TimpDeviceProps.TelnetPort && _TimpDeviceProps.LongDistancePlink == ((CTimpDeviceProps)other)._TimpDeviceProps.LongDistancePlink && _TimpDeviceProps.CpuTemp == ((CTimpDeviceProps)other)._TimpDeviceProps.CpuTemp && _TimpDeviceProps.FanSpeed == ((CTimpDeviceProps)other)._TimpDeviceProps.FanSpeed && _TimpDeviceProps.LocateTimeout == ((CTimpDeviceProps)other)._TimpDeviceProps.LocateTimeout && _TimpDeviceProps.EnableFTP == ((CTimpDeviceProps)other)._TimpDeviceProps.EnableFTP && _TimpDeviceProps.TelnetEnable == ((CTimpDeviceProps)other)._TimpDeviceProps.TelnetEnable && _TimpDeviceProps.SSHEnable == ((CTimpDeviceProps)other)._TimpDeviceProps.SSHEnable && _TimpDeviceProps.CiscoMuteSync == ((CTimpDeviceProps)other)._TimpDeviceProps.CiscoMuteSync && _TimpDeviceProps.UsbAudioMuteSync == ((CTimpDeviceProps)other)._TimpDeviceProps.UsbAudioMuteSync && _TimpDeviceProps.EncryptionMode == ((CTimpDeviceProps)other)._TimpDeviceProps.EncryptionMode && _TimpDeviceProps.TelcoEnable == ((CTimpDeviceProps)other)._TimpDeviceProps.TelcoEnable && _TimpDeviceProps.TelcoPort == ((CTimpDeviceProps)other)._TimpDeviceProps.TelcoPort && _TimpDeviceProps.IPMask[0] == ((CTimpDeviceProps)other)._TimpDeviceProps.IPMask[0] && _TimpDeviceProps.IPMask[1] == ((CTimpDeviceProps)other)._TimpDeviceProps.IPMask[1] && _TimpDeviceProps.IPMask[2] == ((CTimpDeviceProps)other)._TimpDeviceProps.IPMask[2] && _TimpDeviceProps.IPMask[3] == ((CTimpDeviceProps)other)._TimpDeviceProps.IPMask[3] && _TimpDeviceProps.IPMask[4] == ((CTimpDeviceProps)other)._TimpDeviceProps.IPMask[4] && _TimpDeviceProps.IPMask[5] == ((CTimpDeviceProps)other)._TimpDeviceProps.IPMask[5] && _TimpDeviceProps.IPMask[6] == ((CTimpDeviceProps)other)._TimpDeviceProps.IPMask[6] && _TimpDeviceProps.IPMask[7] == ((CTimpDeviceProps)other)._TimpDeviceProps.IPMask[7] && _TimpDeviceProps.DeviceType == ((CTimpDeviceProps)other)._TimpDeviceProps.DeviceType && _TimpDeviceProps.AmpDSPVersion == ((CTimpDeviceProps)other)._TimpDeviceProps.AmpDSPVersion && _TimpDeviceProps.FpgaVersion == ((CTimpDeviceProps)other)._TimpDeviceProps.FpgaVersion && _TimpDeviceProps.HostDSPVersion == ((CTimpDeviceProps)other)._TimpDeviceProps.HostDSPVersion && _TimpDeviceProps.SatDSPVersion == ((CTimpDeviceProps)other)._TimpDeviceProps.SatDSPVersion && _TimpDeviceProps.TelcoDSPVersion == ((CTimpDeviceProps)other)._TimpDeviceProps.TelcoDSPVersion && _TimpDeviceProps.VirtualDID == ((CTimpDeviceProps)other)._TimpDeviceProps.VirtualDID && _TimpDeviceProps.DanteChannelCount == ((CTimpDeviceProps)other)._TimpDeviceProps.DanteChannelCount && _TimpDeviceProps.ProductID == ((CTimpDeviceProps)other)._TimpDeviceProps.ProductID && _TimpDeviceProps.DanteCustEvtListenPort == ((CTimpDeviceProps)other)._TimpDeviceProps.DanteCustEvtListenPort && _TimpDeviceProps.DanteCustEvtDestinationPort == ((CTimpDeviceProps)other)._TimpDeviceProps.DanteCustEvtDestinationPort && _TimpDeviceProps.DanteCustEvtMulticastIPAddress == ((CTimpDeviceProps)other)._TimpDeviceProps.DanteCustEvtMulticastIPAddress && _TimpDeviceProps.DID == ((CTimpDeviceProps)other)._TimpDeviceProps.DID && _TimpDeviceProps.CurrentIPAddress == ((CTimpDeviceProps)other)._TimpDeviceProps.CurrentIPAddress && _TimpDeviceProps.VoipSetupType == ((CTimpDeviceProps)other)._TimpDeviceProps.VoipSetupType && _TimpDeviceProps.VoipLanPort == ((CTimpDeviceProps)other)._TimpDeviceProps.VoipLanPort && _TimpDeviceProps.VoipSipLogEnable == ((CTimpDeviceProps)other)._TimpDeviceProps.VoipSipLogEnable && _TimpDeviceProps.PowerSupplyTemp == ((CTimpDeviceProps)other)._TimpDeviceProps.PowerSupplyTemp && _EthernetValues[0].Equals((object)((CTimpDeviceProps)other)._EthernetValues[0]) && _EthernetValues[1].Equals((object)((CTimpDeviceProps)other)._EthernetValues[1]) && _EthernetValues[2].Equals((object)((CTimpDeviceProps)other)._EthernetValues[2]) && _EthernetValues[3].Equals((object)((CTimpDeviceProps)other)._EthernetValues[3]) && _EthernetValues[4].Equals((object)((CTimpDeviceProps)other)._EthernetValues[4]) && _EthernetValues[5].Equals((object)((CTimpDeviceProps)other)._EthernetValues[5]) && _LocationID.Equals((object)((CTimpDeviceProps)other)._LocationID) && _GPIOPin[0].Equals((object)((CTimpDeviceProps)other)._GPIOPin[0]) && _GPIOPin[1].Equals((object)((CTimpDeviceProps)other)._GPIOPin[1]) && _GPIOPin[2].Equals((object)((CTimpDeviceProps)other)._GPIOPin[2]) && _GPIOPin[3].Equals((object)((CTimpDeviceProps)other)._GPIOPin[3]) && _SerialPort.Equals((object)((CTimpDeviceProps)other)._SerialPort) && _DanteCardInfo.Equals((object)((CTimpDeviceProps)other)._DanteCardInfo) && _VoipBase.Equals((object)((CTimpDeviceProps)other)._VoipBase) && _TelcoConfig.Equals((object)((CTimpDeviceProps)other)._TelcoConfig) && _VoipSkypeBase.Equals((object)((CTimpDeviceProps)other)._VoipSkypeBase) && _VoipVlan.Equals((object)((CTimpDeviceProps)other)._VoipVlan) && _CommunicationTestProps.Equals((object)((CTimpDeviceProps)other)._CommunicationTestProps) && _CameraProps.Equals((object)((CTimpDeviceProps)other)._CameraProps);
        }

        /// <summary>
        /// Hashes on SerialNumber alone. This stays consistent with Equals, because two equal
        /// instances always have equal serial numbers; instances that differ elsewhere but share a
        /// serial number simply collide. The hash changes whenever SerialNumber changes, so the
        /// serial number of an instance held in a hash-based collection should not be altered.
        /// SerialNumber must also be non-null or this call throws; SetDefaultValues assigns it an
        /// empty string.
        /// </summary>
        public override int GetHashCode()
        {
            return _TimpDeviceProps.SerialNumber.GetHashCode();
        }

        /// <summary>
        /// The per-field checks are joined with &amp;&amp;. Evaluation stops at the first check that
        /// returns false, and the result is true only when every field passes its check.
        /// </summary>
        public virtual bool IsValid()
        {
            // Each backing value is handed to its own IsValid check, and all eight masks go
            // through the same IsValidIPMask. Only scalars are examined: the nested Ethernet,
            // GPIO, serial port, VoIP, camera and other objects are not visited, so a true result
            // says nothing about them. Because the reads go to the backing fields, validation sees
            // the stored values rather than anything a property getter might compute.
            return this.IsValidName(this._TimpDeviceProps.Name) && this.IsValidSerialNumber(this._TimpDeviceProps.SerialNumber) && this.IsValidCountryCode(this._TimpDeviceProps.CountryCode) && this.IsValidErrorLogMask(this._TimpDeviceProps.ErrorLogMask) && this.IsValidMacAddress(this._TimpDeviceProps.MacAddress) && this.IsValidObjectID(this._TimpDeviceProps.ObjectID) && this.IsValidIndex(this._TimpDeviceProps.Index) && this.IsValidID(this._TimpDeviceProps.ID) && this.IsValidExpansionCardType(this._TimpDeviceProps.ExpansionCardType) && this.IsValidTelnetPort(this._TimpDeviceProps.TelnetPort) && this.IsValidLongDistancePlink(this._TimpDeviceProps.LongDistancePlink) && this.IsValidCpuTemp(this._TimpDeviceProps.CpuTemp) && this.IsValidFanSpeed(this._TimpDeviceProps.FanSpeed) && this.IsValidLocateTimeout(this._TimpDeviceProps.LocateTimeout) && this.IsValidEnableFTP(this._TimpDeviceProps.EnableFTP) && this.IsValidTelnetEnable(this._TimpDeviceProps.TelnetEnable) && this.IsValidSSHEnable(this._TimpDeviceProps.SSHEnable) && this.IsValidCiscoMuteSync(this._TimpDeviceProps.CiscoMuteSync) && this.IsValidUsbAudioMuteSync(this._TimpDeviceProps.UsbAudioMuteSync) && this.IsValidEncryptionMode(this._TimpDeviceProps.EncryptionMode) && this.IsValidTelcoEnable(this._TimpDeviceProps.TelcoEnable) && this.IsValidTelcoPort(this._TimpDeviceProps.TelcoPort) && this.IsValidIPMask(this._TimpDeviceProps.IPMask[0]) && this.IsValidIPMask(this._TimpDeviceProps.IPMask[1]) && this.IsValidIPMask(this._TimpDeviceProps.IPMask[2]) && this.IsValidIPMask(this._TimpDeviceProps.IPMask[3]) && this.IsValidIPMask(this._TimpDeviceProps.IPMask[4]) && this.IsValidIPMask(this._TimpDeviceProps.IPMask[5]) && this.IsValidIPMask(this._TimpDeviceProps.IPMask[6]) && this.IsValidIPMask(this._TimpDeviceProps.IPMask[7]) && this.IsValidDeviceType(this._TimpDeviceProps.DeviceType) && this.IsValidAmpDSPVersion(this._TimpDeviceProps.AmpDSPVersion) && this.IsValidFpgaVersion(this._TimpDeviceProps.FpgaVersion) && this.IsValidHostDSPVersion(this._TimpDeviceProps.HostDSPVersion) && this.IsValidSatDSPVersion(this._TimpDeviceProps.SatDSPVersion) && this.IsValidTelcoDSPVersion(this._TimpDeviceProps.TelcoDSPVersion) && this.IsValidVirtualDID(this._TimpDeviceProps.VirtualDID) && this.IsValidDanteChannelCount(this._TimpDeviceProps.DanteChannelCount) && this.IsValidProductID(this._TimpDeviceProps.ProductID) && this.IsValidDanteCustEvtListenPort(this._TimpDeviceProps.DanteCustEvtListenPort) && this.IsValidDanteCustEvtDestinationPort(this._TimpDeviceProps.DanteCustEvtDestinationPort) && this.IsValidDanteCustEvtMulticastIPAddress(this._TimpDeviceProps.DanteCustEvtMulticastIPAddress) && this.IsValidDID(this._TimpDeviceProps.DID) && this.IsValidCurrentIPAddress(this._TimpDeviceProps.CurrentIPAddress) && this.IsValidVoipSetupType(this._TimpDeviceProps.VoipSetupType) && this.IsValidVoipLanPort(this._TimpDeviceProps.VoipLanPort) && this.IsValidVoipSipLogEnable(this._TimpDeviceProps.VoipSipLogEnable) && this.IsValidPowerSupplyTemp(this._TimpDeviceProps.PowerSupplyTemp);
        }

        /// <summary>
        /// The static getters below hold per-property metadata: bounds, default, step, precision,
        /// read-only flag, array count, description and a fixed numeric property ID. Each one
        /// returns a constant and keeps no state, so it can be read without an instance. The listen
        /// port gets only its property ID among these getters.
        /// </summary>
        public static uint DanteCustEvtListenPort_PropertyID
        {
            get
            {
                return 66020;
            }
        }

        /// <summary>
        /// The destination port bounds span the whole ushort range, 0 to 65535, so any ushort value
        /// lies inside them.
        /// </summary>
        public static ushort DanteCustEvtDestinationPort_Max
        {
            get
            {
                return (ushort)65535;
            }
        }

        public static ushort DanteCustEvtDestinationPort_Min
        {
            get
            {
                return (ushort)0;
            }
        }

        public static ushort DanteCustEvtDestinationPort_Default
        {
            get
            {
                // SetDefaultValues reads this getter, so changing 1402 here changes the
                // destination port's reset value. The listen port's reset value, 1400, is a
                // separate literal.
                return (ushort)1402;
            }
        }

        public static ushort DanteCustEvtDestinationPort_Increment
        {
            get
            {
                return (ushort)1;
            }
        }

        /// <summary>
        /// Precision is 1, ReadOnly false and ArrayCount 0 for every property described in this
        /// file, so these three getters differ only in name from group to group.
        /// </summary>
        public static byte DanteCustEvtDestinationPort_Precision
        {
            get
            {
                return (byte)1;
            }
        }

        public static bool DanteCustEvtDestinationPort_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint DanteCustEvtDestinationPort_ArrayCount
        {
            get
            {
                return 0U;
            }
        }

        public static string DanteCustEvtDestinationPort_Description
        {
            get
            {
                return "Dante custom event destination port";
            }
        }

        public static uint DanteCustEvtDestinationPort_PropertyID
        {
            get
            {
                return 66021;
            }
        }

        /// <summary>
        /// The multicast address is a string, yet its Max, Min and Increment are typed uint, with
        /// values 20, 0 and 1.
        /// </summary>
        public static uint DanteCustEvtMulticastIPAddress_Max
        {
            get
            {
                return 20;
            }
        }

        public static uint DanteCustEvtMulticastIPAddress_Min
        {
            get
            {
                return 0;
            }
        }

        public static string DanteCustEvtMulticastIPAddress_Default
        {
            get
            {
                // This metadata default is the string "0". SetDefaultValues does not read this
                // getter; it assigns an empty string to the multicast address.
                return "0";
            }
        }

        public static uint DanteCustEvtMulticastIPAddress_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte DanteCustEvtMulticastIPAddress_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool DanteCustEvtMulticastIPAddress_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint DanteCustEvtMulticastIPAddress_ArrayCount
        {
            get
            {
                return 0U;
            }
        }

        public static string DanteCustEvtMulticastIPAddress_Description
        {
            get
            {
                return "The format will be 203.0.113.101.";
            }
        }

        public static uint DanteCustEvtMulticastIPAddress_PropertyID
        {
            get
            {
                return 66022;
            }
        }

        /// <summary>
        /// The DID bounds are ints. 2,000,000,000 stays below int.MaxValue (2,147,483,647), so Max
        /// plus Increment still fits in an int without overflow.
        /// </summary>
        public static int DID_Max
        {
            get
            {
                return 2000000000;
            }
        }

        public static int DID_Min
        {
            get
            {
                return 0;
            }
        }

        public static int DID_Default
        {
            get
            {
                // SetDefaultValues reads DID_Default, so a reset sets DID to 0.
                return 0;
            }
        }

        public static int DID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte DID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool DID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint DID_ArrayCount
        {
            get
            {
                return 0U;
            }
        }

        public static string DID_Description
        {
            get
            {
                return "DID of the Device";
            }
        }

        public static uint DID_PropertyID
        {
            get
            {
                return 66128;
            }
        }

        /// <summary>
        /// CurrentIPAddress repeats the multicast address pattern: uint bounds of 0 to 20 for a
        /// string value, and a description giving a dotted address format.
        /// </summary>
        public static uint CurrentIPAddress_Max
        {
            get
            {
                return 20;
            }
        }

        public static uint CurrentIPAddress_Min
        {
            get
            {
                return 0;
            }
        }

        public static string CurrentIPAddress_Default
        {
            get
            {
                // As with the multicast address, SetDefaultValues assigns an empty string and does
                // not use this "0".
                return "0";
            }
        }

        public static uint CurrentIPAddress_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte CurrentIPAddress_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool CurrentIPAddress_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint CurrentIPAddress_ArrayCount
        {
            get
            {
                return 0U;
            }
        }

        public static string CurrentIPAddress_Description
        {
            get
            {
                return "The format will be 203.0.113.101.";
            }
        }

        public static uint CurrentIPAddress_PropertyID
        {
            get
            {
                return 66139;
            }
        }

        /// <summary>
        /// A range of 0 to 5 in steps of 1 admits six values for the VoIP setup type.
        /// </summary>
        public static uint VoipSetupType_Max
        {
            get
            {
                return 5;
            }
        }

        public static uint VoipSetupType_Min
        {
            get
            {
                return 0;
            }
        }

        public static uint VoipSetupType_Default
        {
            get
            {
                // SetDefaultValues reads this getter, so a reset sets the VoIP setup type to 0.
                return 0;
            }
        }

        public static uint VoipSetupType_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte VoipSetupType_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool VoipSetupType_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint VoipSetupType_ArrayCount
        {
            get
            {
                return 0U;
            }
        }

        public static string VoipSetupType_Description
        {
            get
            {
                return "Type of voip device (0=SIP, 1=Skype)";
            }
        }

        public static uint VoipSetupType_PropertyID
        {
            get
            {
                return 66175;
            }
        }

        /// <summary>
        /// These getters are typed int, unlike the uint VoipSetupType metadata above, although both
        /// span 0 to 5. The default of 0 here is the value SetDefaultValues assigns.
        /// </summary>
        public static int VoipLanPort_Max
        {
            get
            {
                return 5;
            }
        }

        public static int VoipLanPort_Min
        {
            get
            {
                return 0;
            }
        }

        public static int VoipLanPort_Default
        {
            get
            {
                return 0;
            }
        }

        public static int VoipLanPort_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte VoipLanPort_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool VoipLanPort_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint VoipLanPort_ArrayCount
        {
            get
            {
                return 0U;
            }
        }

        public static string VoipLanPort_Description
        {
            get
            {
                return "Which LAN port is voip going to use (ethernet vs voip)";
            }
        }

        public static uint VoipLanPort_PropertyID
        {
            get
            {
                return 66242;
            }
        }

        /// <summary>
        /// For this bool property the bound getters are bools too: Min false and Max true cover
        /// both possible values, and Increment is true rather than a number.
        /// </summary>
        public static bool VoipSipLogEnable_Max
        {
            get
            {
                return true;
            }
        }

        public static bool VoipSipLogEnable_Min
        {
            get
            {
                return false;
            }
        }

        public static bool VoipSipLogEnable_Default
        {
            get
            {
                // SetDefaultValues reads this getter, so SIP logging is enabled after a reset.
                return true;
            }
        }

        public static bool VoipSipLogEnable_Increment
        {
            get
            {
                return true;
            }
        }

        public static byte VoipSipLogEnable_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool VoipSipLogEnable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint VoipSipLogEnable_ArrayCount
        {
            get
            {
                return 0U;
            }
        }

        public static string VoipSipLogEnable_Description
        {
            get
            {
                return "";
            }
        }

        public static uint VoipSipLogEnable_PropertyID
        {
            get
            {
                return 66248;
            }
        }

        /// <summary>
        /// PowerSupplyTemp follows the pattern of a string value with uint bounds, here Max 250 and
        /// Min 0.
        /// </summary>
        public static uint PowerSupplyTemp_Max
        {
            get
            {
                return 250;
            }
        }

        public static uint PowerSupplyTemp_Min
        {
            get
            {
                return 0;
            }
        }

        public static string PowerSupplyTemp_Default
        {
            get
            {
                // SetDefaultValues assigns an empty string rather than this "0".
                return "0";
            }
        }

        public static uint PowerSupplyTemp_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte PowerSupplyTemp_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool PowerSupplyTemp_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint PowerSupplyTemp_ArrayCount
        {
            get
            {
                return 0U;
            }
        }

        public static string PowerSupplyTemp_Description
        {
            get
            {
                return "BoxTemp will state the temperature of a device.";
            }
        }

        /// <summary>
        /// Each PropertyID getter in this file returns a distinct fixed number. They rise in
        /// declaration order, from 66020 for the listen port to 66341 for the power supply
        /// temperature.
        /// </summary>
        public static uint PowerSupplyTemp_PropertyID
        {
            get
            {
                return 66341;
            }
        }
    }
}
