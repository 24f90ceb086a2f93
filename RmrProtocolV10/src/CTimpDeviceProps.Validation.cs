/*
 * Loads a device's settings from an XML element, switches change notifications on or off through a
 * fixed tree of child objects, checks candidate values against per-field ranges, compares child
 * objects, and routes location-keyed get and set requests to the children. FromXml maps each root
 * attribute onto a property by its name. It then hands each recognised child element to that
 * child's own FromXml and stops at the first child that reports failure. Attributes and elements
 * it does not recognise are collected in _UnknownAttributes and _UnknownNodes. The shared
 * _SendNotification flag gates OnPropertyChanged, so FromXml can hold events off during a load and
 * then raise a single TimpDeviceProps change.
 */
using System.ComponentModel;
using System.Xml.Linq;
using System.Linq;
using System.Runtime.CompilerServices;
using System;

namespace RmrProtocol_V10
{
    public partial class CTimpDeviceProps : IDeviceProps, IHaveCommunicationTestProps, IDisposable, IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declaration order with no padding,
        /// so reordering, adding or retyping a field changes the memory layout. The fields carry
        /// the same names and types as the values FromXml converts, in the same order as its
        /// attribute cases.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct STimpDeviceProps
        {
            public String Name;
            public String SerialNumber;
            public byte CountryCode;
            public uint ErrorLogMask;
            public String MacAddress;
            public uint ObjectID;
            public byte Index;
            public uint ID;
            public byte ExpansionCardType;
            public ushort TelnetPort;
            public bool LongDistancePlink;
            public String CpuTemp;
            public String FanSpeed;
            public uint LocateTimeout;
            public bool EnableFTP;
            public bool TelnetEnable;
            public bool SSHEnable;
            public bool CiscoMuteSync;
            public bool UsbAudioMuteSync;
            public byte EncryptionMode;
            public byte TelcoEnable;
            public ushort TelcoPort;
            /// <summary>
            /// FromXml fills eight slots of the matching property, from the attributes IPMask_0 to
            /// IPMask_7.
            /// </summary>
            public String[] IPMask;
            public ushort DeviceType;
            public String AmpDSPVersion;
            public String FpgaVersion;
            public String HostDSPVersion;
            public String SatDSPVersion;
            public String TelcoDSPVersion;
            public String VirtualDID;
            public ushort DanteChannelCount;
            public ushort ProductID;
            public ushort DanteCustEvtListenPort;
            public ushort DanteCustEvtDestinationPort;
            public String DanteCustEvtMulticastIPAddress;
            public int DID;
            public String CurrentIPAddress;
            public uint VoipSetupType;
            public int VoipLanPort;
            public bool VoipSipLogEnable;
            public String PowerSupplyTemp;
        }

        /// <summary>
        /// Returns true when every child element it reads reports success, and false as soon as one
        /// child returns false. Attribute conversion errors and child elements without a required
        /// index throw instead of returning false. When isCopy is set, Name and ID are left
        /// untouched. When sendNotifications is false, this object's change events are held off
        /// during the load and one TimpDeviceProps event is raised at the end.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            // Stays true unless a child FromXml returns false, so an element with no child
            // elements always yields true.
            bool isValid = true;

            // Holds the XmlArrayIndex that picks which EthernetValues or GPIOPin slot a child
            // element loads into.
            uint arrayIndex = 0;
            // Unknown items from any earlier load are dropped first, so after the call the lists
            // hold only what this element did not match.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            // Only this object's flag is switched off here; children are loaded with true below
            // and keep their own setting.
            if (!sendNotifications)
            {
                _SendNotification = false;
            }
            // The try makes sure that a throwing conversion still turns the flag back on before
            // the exception leaves.
            try
            {


            // Attributes are matched by local name, case-sensitively, with any namespace ignored.
            // They are applied in document order, and a value set here stays set even if a later
            // child element makes the method return false.
            foreach (XAttribute attribute in rootNode.Attributes())
            {
                switch(attribute.Name.LocalName)
                {
                    case "Name":
                        // With isCopy the incoming Name is skipped and the current Name stays.
                        if (isCopy)
                        {
                            break;
                        }
                        Name = Convert.ToString(attribute.Value);
                        break;
                    case "SerialNumber":
                        // Convert.ToString returns the attribute text as is, so an empty attribute
                        // gives an empty string rather than null.
                        SerialNumber = Convert.ToString(attribute.Value);
                        break;
                    case "CountryCode":
                        // Conversion failures reach the caller. Text that is not a
                        // number throws FormatException. A number outside the target type's range
                        // throws OverflowException; for example, CountryCode="300" overflows a
                        // byte. The IsValid range checks are not applied by this loop.
                        CountryCode = Convert.ToByte(attribute.Value);
                        break;
                    case "ErrorLogMask":
                        ErrorLogMask = Convert.ToUInt32(attribute.Value);
                        break;
                    case "MacAddress":
                        MacAddress = Convert.ToString(attribute.Value);
                        break;
                    case "ObjectID":
                        ObjectID = Convert.ToUInt32(attribute.Value);
                        break;
                    case "Index":
                        Index = Convert.ToByte(attribute.Value);
                        break;
                    case "ID":
                        // Like Name, ID keeps its current value when isCopy is set.
                        if (isCopy)
                        {
                            break;
                        }
                        ID = Convert.ToUInt32(attribute.Value);
                        break;
                    case "ExpansionCardType":
                        ExpansionCardType = Convert.ToByte(attribute.Value);
                        break;
                    case "TelnetPort":
                        TelnetPort = Convert.ToUInt16(attribute.Value);
                        break;
                    case "LongDistancePlink":
                        // Convert.ToBoolean accepts only True or False text, in any letter case
                        // and with surrounding white space; text such as 1, 0 or yes throws
                        // FormatException.
                        LongDistancePlink = Convert.ToBoolean(attribute.Value);
                        break;
                    case "CpuTemp":
                        CpuTemp = Convert.ToString(attribute.Value);
                        break;
                    case "FanSpeed":
                        FanSpeed = Convert.ToString(attribute.Value);
                        break;
                    case "LocateTimeout":
                        LocateTimeout = Convert.ToUInt32(attribute.Value);
                        break;
                    case "EnableFTP":
                        EnableFTP = Convert.ToBoolean(attribute.Value);
                        break;
                    case "TelnetEnable":
                        TelnetEnable = Convert.ToBoolean(attribute.Value);
                        break;
                    case "SSHEnable":
                        SSHEnable = Convert.ToBoolean(attribute.Value);
                        break;
                    case "CiscoMuteSync":
                        CiscoMuteSync = Convert.ToBoolean(attribute.Value);
                        break;
                    case "UsbAudioMuteSync":
                        UsbAudioMuteSync = Convert.ToBoolean(attribute.Value);
                        break;
                    case "EncryptionMode":
                        EncryptionMode = Convert.ToByte(attribute.Value);
                        break;
                    case "TelcoEnable":
                        TelcoEnable = Convert.ToByte(attribute.Value);
                        break;
                    case "TelcoPort":
                        TelcoPort = Convert.ToUInt16(attribute.Value);
                        break;
                    // Each IPMask_n attribute writes slot n of the existing IPMask collection, so
                    // it must already have at least eight slots or the write for IPMask_7 throws.
                    case "IPMask_0":
                        IPMask[0] = Convert.ToString(attribute.Value);
                        break;
                    case "IPMask_1":
                        IPMask[1] = Convert.ToString(attribute.Value);
                        break;
                    case "IPMask_2":
                        IPMask[2] = Convert.ToString(attribute.Value);
                        break;
                    case "IPMask_3":
                        IPMask[3] = Convert.ToString(attribute.Value);
                        break;
                    case "IPMask_4":
                        IPMask[4] = Convert.ToString(attribute.Value);
                        break;
                    case "IPMask_5":
                        IPMask[5] = Convert.ToString(attribute.Value);
                        break;
                    case "IPMask_6":
                        IPMask[6] = Convert.ToString(attribute.Value);
                        break;
                    case "IPMask_7":
                        IPMask[7] = Convert.ToString(attribute.Value);
                        break;
                    case "DeviceType":
                        DeviceType = Convert.ToUInt16(attribute.Value);
                        break;
                    case "AmpDSPVersion":
                        AmpDSPVersion = Convert.ToString(attribute.Value);
                        break;
                    case "FpgaVersion":
                        FpgaVersion = Convert.ToString(attribute.Value);
                        break;
                    case "HostDSPVersion":
                        HostDSPVersion = Convert.ToString(attribute.Value);
                        break;
                    case "SatDSPVersion":
                        SatDSPVersion = Convert.ToString(attribute.Value);
                        break;
                    case "TelcoDSPVersion":
                        TelcoDSPVersion = Convert.ToString(attribute.Value);
                        break;
                    case "VirtualDID":
                        VirtualDID = Convert.ToString(attribute.Value);
                        break;
                    case "DanteChannelCount":
                        DanteChannelCount = Convert.ToUInt16(attribute.Value);
                        break;
                    case "ProductID":
                        ProductID = Convert.ToUInt16(attribute.Value);
                        break;
                    case "DanteCustEvtListenPort":
                        DanteCustEvtListenPort = Convert.ToUInt16(attribute.Value);
                        break;
                    case "DanteCustEvtDestinationPort":
                        DanteCustEvtDestinationPort = Convert.ToUInt16(attribute.Value);
                        break;
                    case "DanteCustEvtMulticastIPAddress":
                        DanteCustEvtMulticastIPAddress = Convert.ToString(attribute.Value);
                        break;
                    case "DID":
                        // DID and VoipLanPort convert to a signed int, so text such as -5 converts
                        // without error here.
                        DID = Convert.ToInt32(attribute.Value);
                        break;
                    case "CurrentIPAddress":
                        CurrentIPAddress = Convert.ToString(attribute.Value);
                        break;
                    case "VoipSetupType":
                        VoipSetupType = Convert.ToUInt32(attribute.Value);
                        break;
                    case "VoipLanPort":
                        VoipLanPort = Convert.ToInt32(attribute.Value);
                        break;
                    case "VoipSipLogEnable":
                        VoipSipLogEnable = Convert.ToBoolean(attribute.Value);
                        break;
                    case "PowerSupplyTemp":
                        PowerSupplyTemp = Convert.ToString(attribute.Value);
                        break;
                    case "XmlArrayIndex":
                        // The root's own XmlArrayIndex is captured here instead of falling through
                        // to _UnknownAttributes.
                        arrayIndex = Convert.ToUInt32(attribute.Value);
                        break;
                    default:
                        // Any other attribute is kept rather than rejected, and it does not affect
                        // the return value.
                        _UnknownAttributes.Add(attribute);
                        break;
                }
            }
            
            // Only the root's element children are read; a comment, a processing instruction or a
            // text node under the root is skipped.
            foreach (XElement xelement in rootNode.Elements())
            {
                // Each child name is accepted both plain and in the doubled Name_Name form, and
                // both forms go to the same handler.
                String elementName = xelement.Name.LocalName;
                switch (elementName)
                {
                    case "EthernetValues":
                    case "EthernetValues_EthernetValues":
                        // The index comes from the child element's own XmlArrayIndex attribute.
                        // For example, XmlArrayIndex="2" loads EthernetValues[2]. Without that
                        // attribute FirstOrDefault returns null and reading Value throws
                        // NullReferenceException, and an index outside EthernetValues also throws.
                        arrayIndex = Convert.ToUInt32(xelement.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                        // Children always load with notifications on and isCopy off, whatever was
                        // passed for this object.
                        isValid = EthernetValues[arrayIndex].FromXml(xelement, "", false, true);
                        if(!isValid)
                        {
                            // On a child failure the flag is set to true and the method returns
                            // false at once. Later child elements are not read and no
                            // TimpDeviceProps event is raised, while attributes and earlier
                            // children stay as loaded.
                            _SendNotification = true;
                            return isValid;
                        }
                        break;
                    case "LocationID":
                    case "LocationID_LocationID":
                        // LocationID is a single child, so no XmlArrayIndex is read for it.
                        isValid = LocationID.FromXml(xelement, "", false, true);
                        if(!isValid)
                        {
                            _SendNotification = true;
                            return isValid;
                        }
                        break;
                    case "GPIOPin":
                    case "GPIOPin_GPIOPin":
                        // The same indexing rule as for EthernetValues applies: XmlArrayIndex
                        // picks the GPIOPin slot and must be present and inside the array.
                        arrayIndex = Convert.ToUInt32(xelement.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                        isValid = GPIOPin[arrayIndex].FromXml(xelement, "", false, true);
                        if(!isValid)
                        {
                            _SendNotification = true;
                            return isValid;
                        }
                        break;
                    case "SerialPort":
                    case "SerialPort_SerialPort":
                        isValid = SerialPort.FromXml(xelement, "", false, true);
                        if(!isValid)
                        {
                            _SendNotification = true;
                            return isValid;
                        }
                        break;
                    case "DanteCardInfo":
                    case "DanteCardInfo_DanteCardInfo":
                        isValid = DanteCardInfo.FromXml(xelement, "", false, true);
                        if(!isValid)
                        {
                            _SendNotification = true;
                            return isValid;
                        }
                        break;
                    case "VoipBase":
                    case "VoipBase_VoipBase":
                        isValid = VoipBase.FromXml(xelement, "", false, true);
                        if(!isValid)
                        {
                            _SendNotification = true;
                            return isValid;
                        }
                        break;
                    case "TelcoConfig":
                    case "TelcoConfig_TelcoConfig":
                        isValid = TelcoConfig.FromXml(xelement, "", false, true);
                        if(!isValid)
                        {
                            _SendNotification = true;
                            return isValid;
                        }
                        break;
                    case "VoipSkypeBase":
                    case "VoipSkypeBase_VoipSkypeBase":
                        isValid = VoipSkypeBase.FromXml(xelement, "", false, true);
                        if(!isValid)
                        {
                            _SendNotification = true;
                            return isValid;
                        }
                        break;
                    case "VoipVlan":
                    case "VoipVlan_VoipVlan":
                        isValid = VoipVlan.FromXml(xelement, "", false, true);
                        if(!isValid)
                        {
                            _SendNotification = true;
                            return isValid;
                        }
                        break;
                    case "CommunicationTestProps":
                    case "CommunicationTestProps_CommunicationTestProps":
                        isValid = CommunicationTestProps.FromXml(xelement, "", false, true);
                        if(!isValid)
                        {
                            _SendNotification = true;
                            return isValid;
                        }
                        break;
                    case "CameraProps":
                    case "CameraProps_CameraProps":
                        isValid = CameraProps.FromXml(xelement, "", false, true);
                        if(!isValid)
                        {
                            _SendNotification = true;
                            return isValid;
                        }
                        break;
                    default:
                        // An unrecognised child element is kept whole, and none of its contents
                        // are loaded.
                        _UnknownNodes.Add(xelement);
                        break;
                }
            }
            }
            catch
            {
                // On an exception the flag is turned back on before rethrowing, but no change
                // event is raised.
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                throw;
            }

            // After a silent load the flag is set to true rather than to whatever it held before
            // the call. One TimpDeviceProps event then reports the whole load.
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("TimpDeviceProps");
            }

            // Reaching this line means no child returned false, so the result is true.
            return isValid;
        }

		/// <summary>
		/// Empties the unknown-item lists on this object and on every child. The array slots are
		/// named one by one, EthernetValues 0 to 5 and GPIOPin 0 to 3, the same counts
		/// SetSendNotification loops over. Each array must therefore hold at least that many
		/// entries.
		/// </summary>
		public virtual void ClearExtraNodes()
		{
			_UnknownNodes.Clear();
			_UnknownAttributes.Clear();
            EthernetValues[0].ClearExtraNodes();
            EthernetValues[1].ClearExtraNodes();
            EthernetValues[2].ClearExtraNodes();
            EthernetValues[3].ClearExtraNodes();
            EthernetValues[4].ClearExtraNodes();
            EthernetValues[5].ClearExtraNodes();
            LocationID.ClearExtraNodes();
            GPIOPin[0].ClearExtraNodes();
            GPIOPin[1].ClearExtraNodes();
            GPIOPin[2].ClearExtraNodes();
            GPIOPin[3].ClearExtraNodes();
            SerialPort.ClearExtraNodes();
            DanteCardInfo.ClearExtraNodes();
            VoipBase.ClearExtraNodes();
            TelcoConfig.ClearExtraNodes();
            VoipSkypeBase.ClearExtraNodes();
            VoipVlan.ClearExtraNodes();
            CommunicationTestProps.ClearExtraNodes();
            CameraProps.ClearExtraNodes();
		}

        /// <summary>
        /// Sets this object's notification flag and pushes the same value to every child, walking
        /// six EthernetValues slots and four GPIOPin slots. Unlike the toggling inside FromXml,
        /// this call reaches the children too.
        /// </summary>
        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
            for (int EthernetValuesi = 0; EthernetValuesi < 6; EthernetValuesi++)
            {
                _EthernetValues[EthernetValuesi].SetSendNotification(send);
            }
            _LocationID.SetSendNotification(send);
            for (int GPIOPini = 0; GPIOPini < 4; GPIOPini++)
            {
                _GPIOPin[GPIOPini].SetSendNotification(send);
            }
            _SerialPort.SetSendNotification(send);
            _DanteCardInfo.SetSendNotification(send);
            _VoipBase.SetSendNotification(send);
            _TelcoConfig.SetSendNotification(send);
            _VoipSkypeBase.SetSendNotification(send);
            _VoipVlan.SetSendNotification(send);
            _CommunicationTestProps.SetSendNotification(send);
            _CameraProps.SetSendNotification(send);
        }

        #region Validation
        /// <summary>
        /// Accepts any non-null string of up to 256 characters. The empty string passes, while null
        /// and a 257-character string fail.
        /// </summary>
        protected bool IsValidName(String name)
        {
            bool isValid = true;

            if (name == null || name.Length < 0 || name.Length > 256)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts non-null strings of 0 to 20 characters; a 21-character serial number fails.
        /// </summary>
        protected bool IsValidSerialNumber(String serialnumber)
        {
            bool isValid = true;

            if (serialnumber == null || serialnumber.Length < 0 || serialnumber.Length > 20)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 1 to 16 inclusive, and the step test uses a step of 1, so every whole value in
        /// range passes. Tracing values: 0 is below 1 and gives false, 16 gives true, and 17 gives
        /// false.
        /// </summary>
        protected bool IsValidCountryCode(byte countrycode)
        {
            bool isValid = true;

            if (countrycode < 1 || countrycode > 16)
            {
                isValid = false;
            }
            else if (((countrycode - 1) % 1) != 0 && countrycode != 16)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole uint range and the step is 1, so every value, including 0 and
        /// 4294967295, returns true.
        /// </summary>
        protected bool IsValidErrorLogMask(uint errorlogmask)
        {
            bool isValid = true;

            if (errorlogmask < 0 || errorlogmask > 4294967295)
            {
                isValid = false;
            }
            else if ((errorlogmask % 1) != 0 && errorlogmask != 4294967295)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts non-null strings of 0 to 20 characters.
        /// </summary>
        protected bool IsValidMacAddress(String macaddress)
        {
            bool isValid = true;

            if (macaddress == null || macaddress.Length < 0 || macaddress.Length > 20)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole uint range, so every value passes.
        /// </summary>
        protected bool IsValidObjectID(uint objectid)
        {
            bool isValid = true;

            if (objectid < 0 || objectid > 4294967295)
            {
                isValid = false;
            }
            else if ((objectid % 1) != 0 && objectid != 4294967295)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole byte range, so every value from 0 to 255 passes.
        /// </summary>
        protected bool IsValidIndex(byte index)
        {
            bool isValid = true;

            if (index < 0 || index > 255)
            {
                isValid = false;
            }
            else if ((index % 1) != 0 && index != 255)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole uint range, so every value passes.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool isValid = true;

            if (id < 0 || id > 4294967295)
            {
                isValid = false;
            }
            else if ((id % 1) != 0 && id != 4294967295)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole byte range, so every value passes.
        /// </summary>
        protected bool IsValidExpansionCardType(byte expansioncardtype)
        {
            bool isValid = true;

            if (expansioncardtype < 0 || expansioncardtype > 255)
            {
                isValid = false;
            }
            else if ((expansioncardtype % 1) != 0 && expansioncardtype != 255)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole ushort range, 0 to 65535, so every value passes.
        /// </summary>
        protected bool IsValidTelnetPort(ushort telnetport)
        {
            bool isValid = true;

            if (telnetport < 0 || telnetport > 65535)
            {
                isValid = false;
            }
            else if ((telnetport % 1) != 0 && telnetport != 65535)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Places no constraint on the flag, so both true and false pass.
        /// </summary>
        protected bool IsValidLongDistancePlink(bool longdistanceplink)
        {
            bool isValid = true;

            return isValid;
        }

        /// <summary>
        /// Accepts non-null strings of up to 250 characters, which is one shorter than the 255
        /// allowed for FanSpeed.
        /// </summary>
        protected bool IsValidCpuTemp(String cputemp)
        {
            bool isValid = true;

            if (cputemp == null || cputemp.Length < 0 || cputemp.Length > 250)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts non-null strings of up to 255 characters.
        /// </summary>
        protected bool IsValidFanSpeed(String fanspeed)
        {
            bool isValid = true;

            if (fanspeed == null || fanspeed.Length < 0 || fanspeed.Length > 255)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 1 to 60 inclusive: 0 and 61 return false, and every whole value in between
        /// passes.
        /// </summary>
        protected bool IsValidLocateTimeout(uint locatetimeout)
        {
            bool isValid = true;

            if (locatetimeout < 1 || locatetimeout > 60)
            {
                isValid = false;
            }
            else if (((locatetimeout - 1) % 1) != 0 && locatetimeout != 60)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Places no constraint on the flag, so both values pass.
        /// </summary>
        protected bool IsValidEnableFTP(bool enableftp)
        {
            bool isValid = true;

            return isValid;
        }

        /// <summary>
        /// Places no constraint on the flag, so both values pass.
        /// </summary>
        protected bool IsValidTelnetEnable(bool telnetenable)
        {
            bool isValid = true;

            return isValid;
        }

        /// <summary>
        /// Places no constraint on the flag, so both values pass.
        /// </summary>
        protected bool IsValidSSHEnable(bool sshenable)
        {
            bool isValid = true;

            return isValid;
        }

        /// <summary>
        /// Places no constraint on the flag, so both values pass.
        /// </summary>
        protected bool IsValidCiscoMuteSync(bool ciscomutesync)
        {
            bool isValid = true;

            return isValid;
        }

        /// <summary>
        /// Places no constraint on the flag, so both values pass.
        /// </summary>
        protected bool IsValidUsbAudioMuteSync(bool usbaudiomutesync)
        {
            bool isValid = true;

            return isValid;
        }

        /// <summary>
        /// Accepts only 0 and 1; a value of 2 returns false.
        /// </summary>
        protected bool IsValidEncryptionMode(byte encryptionmode)
        {
            bool isValid = true;

            if (encryptionmode < 0 || encryptionmode > 1)
            {
                isValid = false;
            }
            else if ((encryptionmode % 1) != 0 && encryptionmode != 1)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 0, 1 and 2; a value of 3 or more returns false.
        /// </summary>
        protected bool IsValidTelcoEnable(byte telcoenable)
        {
            bool isValid = true;

            if (telcoenable < 0 || telcoenable > 2)
            {
                isValid = false;
            }
            else if ((telcoenable % 1) != 0 && telcoenable != 2)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole ushort range, so every value passes.
        /// </summary>
        protected bool IsValidTelcoPort(ushort telcoport)
        {
            bool isValid = true;

            if (telcoport < 0 || telcoport > 65535)
            {
                isValid = false;
            }
            else if ((telcoport % 1) != 0 && telcoport != 65535)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Checks a single IPMask string, not the whole array. It accepts non-null strings of up to
        /// 20 characters.
        /// </summary>
        protected bool IsValidIPMask(String ipmask)
        {
            bool isValid = true;

            if (ipmask == null || ipmask.Length < 0 || ipmask.Length > 20)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole ushort range, so every value passes.
        /// </summary>
        protected bool IsValidDeviceType(ushort devicetype)
        {
            bool isValid = true;

            if (devicetype < 0 || devicetype > 65535)
            {
                isValid = false;
            }
            else if ((devicetype % 1) != 0 && devicetype != 65535)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts non-null strings of up to 20 characters.
        /// </summary>
        protected bool IsValidAmpDSPVersion(String ampdspversion)
        {
            bool isValid = true;

            if (ampdspversion == null || ampdspversion.Length < 0 || ampdspversion.Length > 20)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Uses the same rule as AmpDSPVersion: non-null and at most 20 characters.
        /// </summary>
        protected bool IsValidFpgaVersion(String fpgaversion)
        {
            bool isValid = true;

            if (fpgaversion == null || fpgaversion.Length < 0 || fpgaversion.Length > 20)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Uses the same rule as AmpDSPVersion: non-null and at most 20 characters.
        /// </summary>
        protected bool IsValidHostDSPVersion(String hostdspversion)
        {
            bool isValid = true;

            if (hostdspversion == null || hostdspversion.Length < 0 || hostdspversion.Length > 20)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Uses the same rule as AmpDSPVersion: non-null and at most 20 characters.
        /// </summary>
        protected bool IsValidSatDSPVersion(String satdspversion)
        {
            bool isValid = true;

            if (satdspversion == null || satdspversion.Length < 0 || satdspversion.Length > 20)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Uses the same rule as AmpDSPVersion: non-null and at most 20 characters.
        /// </summary>
        protected bool IsValidTelcoDSPVersion(String telcodspversion)
        {
            bool isValid = true;

            if (telcodspversion == null || telcodspversion.Length < 0 || telcodspversion.Length > 20)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts non-null strings of up to 11 characters, so a 12-character value fails.
        /// </summary>
        protected bool IsValidVirtualDID(String virtualdid)
        {
            bool isValid = true;

            if (virtualdid == null || virtualdid.Length < 0 || virtualdid.Length > 11)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole ushort range, so every value passes.
        /// </summary>
        protected bool IsValidDanteChannelCount(ushort dantechannelcount)
        {
            bool isValid = true;

            if (dantechannelcount < 0 || dantechannelcount > 65535)
            {
                isValid = false;
            }
            else if ((dantechannelcount % 1) != 0 && dantechannelcount != 65535)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole ushort range, so every value passes.
        /// </summary>
        protected bool IsValidProductID(ushort productid)
        {
            bool isValid = true;

            if (productid < 0 || productid > 65535)
            {
                isValid = false;
            }
            else if ((productid % 1) != 0 && productid != 65535)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole ushort range, so every value passes.
        /// </summary>
        protected bool IsValidDanteCustEvtListenPort(ushort dantecustevtlistenport)
        {
            bool isValid = true;

            if (dantecustevtlistenport < 0 || dantecustevtlistenport > 65535)
            {
                isValid = false;
            }
            else if ((dantecustevtlistenport % 1) != 0 && dantecustevtlistenport != 65535)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The bounds span the whole ushort range, so every value passes.
        /// </summary>
        protected bool IsValidDanteCustEvtDestinationPort(ushort dantecustevtdestinationport)
        {
            bool isValid = true;

            if (dantecustevtdestinationport < 0 || dantecustevtdestinationport > 65535)
            {
                isValid = false;
            }
            else if ((dantecustevtdestinationport % 1) != 0 && dantecustevtdestinationport != 65535)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts non-null strings of up to 20 characters.
        /// </summary>
        protected bool IsValidDanteCustEvtMulticastIPAddress(String dantecustevtmulticastipaddress)
        {
            bool isValid = true;

            if (dantecustevtmulticastipaddress == null || dantecustevtmulticastipaddress.Length < 0 || dantecustevtmulticastipaddress.Length > 20)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 0 to 2000000000. Any negative int returns false, as does anything above the
        /// upper bound, such as 2000000001 or int.MaxValue.
        /// </summary>
        protected bool IsValidDID(int did)
        {
            bool isValid = true;

            if (did < 0 || did > 2000000000)
            {
                isValid = false;
            }
            else if ((did % 1) != 0 && did != 2000000000)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts non-null strings of up to 20 characters.
        /// </summary>
        protected bool IsValidCurrentIPAddress(String currentipaddress)
        {
            bool isValid = true;

            if (currentipaddress == null || currentipaddress.Length < 0 || currentipaddress.Length > 20)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 0 to 5; a value of 6 or more returns false.
        /// </summary>
        protected bool IsValidVoipSetupType(uint voipsetuptype)
        {
            bool isValid = true;

            if (voipsetuptype < 0 || voipsetuptype > 5)
            {
                isValid = false;
            }
            else if ((voipsetuptype % 1) != 0 && voipsetuptype != 5)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 0 to 5. Because the parameter is a signed int, -1 reaches this check and returns
        /// false.
        /// </summary>
        protected bool IsValidVoipLanPort(int voiplanport)
        {
            bool isValid = true;

            if (voiplanport < 0 || voiplanport > 5)
            {
                isValid = false;
            }
            else if ((voiplanport % 1) != 0 && voiplanport != 5)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Places no constraint on the flag, so both values pass.
        /// </summary>
        protected bool IsValidVoipSipLogEnable(bool voipsiplogenable)
        {
            bool isValid = true;

            return isValid;
        }

        /// <summary>
        /// Accepts non-null strings of up to 250 characters.
        /// </summary>
        protected bool IsValidPowerSupplyTemp(String powersupplytemp)
        {
            bool isValid = true;

            if (powersupplytemp == null || powersupplytemp.Length < 0 || powersupplytemp.Length > 250)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Two arrays are equal only when their lengths match and each pair at the same index
        /// compares equal with the element's Equals. The loop stops at the first mismatch, two
        /// empty arrays count as equal, and a null argument throws when its Length is read.
        /// </summary>
        public bool EthernetValuesEquals(CEthernetValues[] other)
        {
            bool result = true;
            if(_EthernetValues.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                result = _EthernetValues[i].Equals(other[i]);
                if(!result)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Delegates to the child's own Equals, so what counts as equal is decided there.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// Follows the same rule as EthernetValuesEquals, applied to the GPIOPin array.
        /// </summary>
        public bool GPIOPinEquals(CGPIOPin[] other)
        {
            bool result = true;
            if(_GPIOPin.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                result = _GPIOPin[i].Equals(other[i]);
                if(!result)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Delegates to the child's own Equals.
        /// </summary>
        public bool SerialPortEquals(CSerialPort other)
        {
            return _SerialPort.Equals(other);
        }

        public bool DanteCardInfoEquals(CDanteCardInfo other)
        {
            return _DanteCardInfo.Equals(other);
        }

        public bool VoipBaseEquals(CVoipBase other)
        {
            return _VoipBase.Equals(other);
        }

        public bool TelcoConfigEquals(CTelcoConfig other)
        {
            return _TelcoConfig.Equals(other);
        }

        public bool VoipSkypeBaseEquals(CVoipSkypeBase other)
        {
            return _VoipSkypeBase.Equals(other);
        }

        public bool VoipVlanEquals(CVoipVlan other)
        {
            return _VoipVlan.Equals(other);
        }

        public bool CommunicationTestPropsEquals(CCommunicationTestProps other)
        {
            return _CommunicationTestProps.Equals(other);
        }

        public bool CameraPropsEquals(CCameraProps other)
        {
            return _CameraProps.Equals(other);
        }

        #endregion
        /// <summary>
        /// While _SendNotification is false, subscribers receive nothing, and changes raised in
        /// that time are dropped rather than queued.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when there is at least one subscriber and the flag is on.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Asks the children in a fixed order: every EthernetValues slot, every GPIOPin slot, then
        /// SerialPort, DanteCardInfo, VoipBase, TelcoConfig, VoipSkypeBase, VoipVlan,
        /// CommunicationTestProps and CameraProps. It returns the first non-null answer, or null if
        /// no child matches. The LocationID child is not asked, and if two children could answer
        /// the same location, the earlier one in this order wins.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            object temp = null;

            if(temp == null)
            {
                // Within an array the lowest index that answers wins, and later slots are not
                // asked.
                for(int i = 0; i < _EthernetValues.Length; i++)
                {
                    temp = _EthernetValues[i].GetLocalObject(locationid);
                    if(temp != null)
                    {
                        break;
                    }
                }
            }
            if(temp == null)
            {
                for(int i = 0; i < _GPIOPin.Length; i++)
                {
                    temp = _GPIOPin[i].GetLocalObject(locationid);
                    if(temp != null)
                    {
                        break;
                    }
                }
            }
            if(temp == null)
            {
                // The single children are tried only after both arrays were searched without a
                // match.
                temp = _SerialPort.GetLocalObject(locationid);
            }
            if(temp == null)
            {
                temp = _DanteCardInfo.GetLocalObject(locationid);
            }
            if(temp == null)
            {
                temp = _VoipBase.GetLocalObject(locationid);
            }
            if(temp == null)
            {
                temp = _TelcoConfig.GetLocalObject(locationid);
            }
            if(temp == null)
            {
                temp = _VoipSkypeBase.GetLocalObject(locationid);
            }
            if(temp == null)
            {
                temp = _VoipVlan.GetLocalObject(locationid);
            }
            if(temp == null)
            {
                temp = _CommunicationTestProps.GetLocalObject(locationid);
            }
            if(temp == null)
            {
                temp = _CameraProps.GetLocalObject(locationid);
            }

            return temp;
        }

        /// <summary>
        /// Offers the value to the children in the same order as GetLocalObjectFromChild and stops
        /// at the first that reports it was set, so at most one child takes it. LocationID is not
        /// offered the value.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool valueSet = false;

            if(!valueSet)
            {
                // Within an array the lowest index that accepts wins, and later slots never see
                // the value.
                for(int i = 0; i < _EthernetValues.Length; i++)
                {
                    valueSet = _EthernetValues[i].SetLocalObject(locationid, obj);
                    if(valueSet)
                    {
                        break;
                    }
                }
            }
            if(!valueSet)
            {
                for(int i = 0; i < _GPIOPin.Length; i++)
                {
                    valueSet = _GPIOPin[i].SetLocalObject(locationid, obj);
                    if(valueSet)
                    {
                        break;
                    }
                }
            }
            if(!valueSet)
            {
                valueSet = _SerialPort.SetLocalObject(locationid, obj);
            }
            if(!valueSet)
            {
                valueSet = _DanteCardInfo.SetLocalObject(locationid, obj);
            }
            if(!valueSet)
            {
                valueSet = _VoipBase.SetLocalObject(locationid, obj);
            }
            if(!valueSet)
            {
                valueSet = _TelcoConfig.SetLocalObject(locationid, obj);
            }
            if(!valueSet)
            {
                valueSet = _VoipSkypeBase.SetLocalObject(locationid, obj);
            }
            if(!valueSet)
            {
                valueSet = _VoipVlan.SetLocalObject(locationid, obj);
            }
            if(!valueSet)
            {
                valueSet = _CommunicationTestProps.SetLocalObject(locationid, obj);
            }
            if(!valueSet)
            {
                valueSet = _CameraProps.SetLocalObject(locationid, obj);
            }


            // This is true only if some child's SetLocalObject returned true; false means no child
            // accepted the location.
            return valueSet;
        }

    }
}
