/*
 * Copies settings from RmrProtocol_V10 device, channel and VoIP objects into EvveTor configuration
 * objects, with one CopyRoomRToEPA overload for each source and target pair. Each overload writes
 * into a target passed by ref, copying most fields directly, converting some through MyConvert,
 * E2RCommon or GetEPABoxModelFromRoomr, and setting some to fixed values whatever the source
 * holds. Most channel overloads set the target ID from the source LocationID through
 * EPPT2RoomRCommon.GetEpaId and Kernel; the Exp variants do this only when assignID is true, and
 * they also store a serial number given by the caller. The CTimpDeviceProps overload first writes
 * the VoIP certificates to disk through CopyCertFiles and only then records their names.
 * GetCertFilePath keeps every written file inside _DestinationDirectory, or inside the current
 * directory when that field is null or empty.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Globalization;


using EvveTor;

using Slf;

using RmrProtocol_V10;


namespace ObroNia
{
    public partial class RoomRConverter
    {
        #region CopyRoomRToEPA

        /// <summary>
        /// Maps a full device description onto a CBoxDev. It indexes without checks, so it needs at
        /// least one EthernetValues entry, at least one VoipVlan.EthernetValues entry and at least
        /// five VoipBase.CaCertificates entries, or the array access throws. A second Ethernet
        /// entry is optional. Target fields that are not written here keep whatever eobj already
        /// held.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CTimpDeviceProps robj, ref EvveTor.CBoxDev eobj)
        {
            eobj.RmrLabel = robj.Name;

            eobj.BoxDevUNIT.BoxDevUNIT_UNIT_MODEL = GetEPABoxModelFromRoomr(robj.DeviceType);

            // The explicit byte cast does no range check in an unchecked context, so an integer
            // DID of 300 would be stored as 44.
            eobj.BoxDevUNIT.UNIT_DID = (byte)(robj.DID);
            eobj.BoxDevUNIT.UNIT_VOIP_MODE = MyConvert.ToByte(robj.VoipSetupType);
            // The mapping is inverted: EnableFTP true stores 0 and false stores 1. This is the
            // opposite of the RedirectUSBMac mapping further down, so keep the two apart when
            // editing.
            eobj.BoxDevUNIT.UNIT_FTP_ENABLE = (byte)(robj.EnableFTP ? 0 : 1);

            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE = E2RCommon.GetBaudRateFromRoomR(robj.SerialPort.BaudRate);
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS = robj.SerialPort.DataBits;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS = robj.SerialPort.StopBits;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_PARITY = robj.SerialPort.Parity;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = robj.SerialPort.FlowControl;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_ECHO = robj.SerialPort.Echo;

            // Only the first Ethernet entry feeds the main Ethernet port. The second entry, when
            // present, goes to the VoIP port block below.
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[0].DHCPEnable);
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP = robj.EthernetValues[0].IPAddress;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET = robj.EthernetValues[0].SubnetMask;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY = robj.EthernetValues[0].Gateway;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS = robj.EthernetValues[0].DNSAddress1;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS = robj.EthernetValues[0].DNSAddress2;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME = robj.EthernetValues[0].DomainName;

            eobj.BoxDevDANTE.DANTE_BDNAME1 = robj.DanteCardInfo.Name;

            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_LLDP_ENABLE = MyConvert.ToByte(robj.VoipVlan.LLDP_MED);
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_ID = MyConvert.ToUInt16(robj.VoipVlan.VoipVlanId);
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_PRIORITY = robj.VoipVlan.SipVlanPriority;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_IP = robj.VoipVlan.EthernetValues[0].IPAddress;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_SUBNET = robj.VoipVlan.EthernetValues[0].SubnetMask;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_GATEWAY = robj.VoipVlan.EthernetValues[0].Gateway;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_DNS = robj.VoipVlan.EthernetValues[0].DNSAddress1;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_ALT_DNS = robj.VoipVlan.EthernetValues[0].DNSAddress2;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_DHCP_ENABLE = MyConvert.ToByte(robj.VoipVlan.EthernetValues[0].DHCPEnable);
            // A true RedirectUSBMac stores 1 and false stores 0.
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_UNIQUE_MAC = (byte)(robj.VoipVlan.RedirectUSBMac ? 1 : 0);

            // The VoIP config block is always reset to disabled with empty URL and credentials, so
            // any earlier contents of eobj are overwritten whatever the source holds.
            eobj.BoxDevVOIP_CFG.VOIP_CFG_ENABLE = 0;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_URL = string.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_USERNAME = string.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_PASSWORD = string.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_AUTO = 0;

            eobj.BoxDevDSCP.DSCP_SETTING = robj.VoipBase.SipDscpPacketTagging;

            // Avahi is always enabled for this device type, whatever the source holds.
            eobj.BoxDevAVAHI.AVAHI_ENABLE = 1;


            // The VoIP port is filled only when a second Ethernet entry exists. With a single
            // entry, every VOIP_PORT field, including the MAC, keeps its previous value.
            if (robj.EthernetValues.Length > 1)
            {
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[1].DHCPEnable);
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP = robj.EthernetValues[1].IPAddress;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET = robj.EthernetValues[1].SubnetMask;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY = robj.EthernetValues[1].Gateway;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS = robj.EthernetValues[1].DNSAddress1;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS = robj.EthernetValues[1].DNSAddress2;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME = robj.EthernetValues[1].DomainName;
                // string.ToString(IFormatProvider) returns the same string, so the culture has no
                // effect and the stored value is the literal "NA".
                eobj.BoxDevVOIP_PORT.VOIP_PORT_MAC = "NA".ToString(new CultureInfo("en-US"));
            }

            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_PORT = MyConvert.ToByte(robj.VoipLanPort);
            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_VLAN = MyConvert.ToByte(robj.VoipVlan.UseVoIPVLAN);
            // The update flag is always 1 and the locate mode always 0; only the locate timeout
            // comes from the source.
            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_UPDATE = 1;
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_MODE = 0;
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_TIMEOUT = MyConvert.ToByte(robj.LocateTimeout);
            eobj.BoxDevPLINK.PLINK_LONG_DISTANCE = MyConvert.ToByte(robj.LongDistancePlink);

            // The certificate files are written before their names are recorded. If a write fails
            // and the error handler throws, the TLS and communication-test fields below are never
            // set.
            CopyCertFiles(robj.VoipBase);

            eobj.BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_PRIVATE_KEY = robj.VoipBase.SipPrivateCertificate.Name;
            // The CA names are appended with += while the private key and the local certificate
            // are assigned. A null target field yields just the name, but existing text is kept in
            // front: "a" plus "ca.pem" gives "aca.pem".
            eobj.BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT1 += robj.VoipBase.CaCertificates[0].Name;
            eobj.BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT2 += robj.VoipBase.CaCertificates[1].Name;
            eobj.BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT3 += robj.VoipBase.CaCertificates[2].Name;
            eobj.BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT4 += robj.VoipBase.CaCertificates[3].Name;
            eobj.BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT5 += robj.VoipBase.CaCertificates[4].Name;
            eobj.BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_LOCAL_CERT = robj.VoipBase.SipPublicCertificate.Name;

            // The communication-test settings are copied one by one; only Type passes through a
            // byte conversion.
            eobj.BoxDevCOMTST.COMTST_TYPE = MyConvert.ToByte(robj.CommunicationTestProps.Type);
            eobj.BoxDevCOMTST.COMTST_ADDRESS = robj.CommunicationTestProps.NetworkAddress;
            eobj.BoxDevCOMTST.COMTST_INTERFACE = robj.CommunicationTestProps.NetworkPort;
            eobj.BoxDevCOMTST.COMTST_PORT = robj.CommunicationTestProps.Port;
            eobj.BoxDevCOMTST.COMTST_HOPS = robj.CommunicationTestProps.Hops;
            eobj.BoxDevCOMTST.COMTST_PINGS = robj.CommunicationTestProps.Pings;
            eobj.BoxDevCOMTST.COMTST_SECONDS = robj.CommunicationTestProps.MaxSeconds;
        } // EO CopyRoomRToEPA (BOXDEV)

        /// <summary>
        /// Maps a smaller device description onto a CBoxDev: the unit ID, the FTP flag, the
        /// Ethernet and VoIP ports and the locate timeout. The model, VoIP mode, serial port,
        /// Dante, VLAN, DSCP, VoIP connection, Plink, TLS and communication-test fields are not
        /// touched. At least one EthernetValues entry is required.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CHuddleDeviceProps robj, ref EvveTor.CBoxDev eobj)
        {
            eobj.RmrLabel = robj.Name;

            eobj.BoxDevUNIT.UNIT_DID = (byte)(robj.DID);
            // As in the other device overload, EnableFTP true stores 0 and false stores 1.
            eobj.BoxDevUNIT.UNIT_FTP_ENABLE = (byte)(robj.EnableFTP ? 0 : 1);

            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[0].DHCPEnable);
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP = robj.EthernetValues[0].IPAddress;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET = robj.EthernetValues[0].SubnetMask;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY = robj.EthernetValues[0].Gateway;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS = robj.EthernetValues[0].DNSAddress1;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS = robj.EthernetValues[0].DNSAddress2;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME = robj.EthernetValues[0].DomainName;

            // As in the other device overload, the VoIP config is forced to disabled with empty
            // strings and Avahi is forced on.
            eobj.BoxDevVOIP_CFG.VOIP_CFG_ENABLE = 0;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_URL = string.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_USERNAME = string.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_PASSWORD = string.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_AUTO = 0;

            eobj.BoxDevAVAHI.AVAHI_ENABLE = 1;


            // The VoIP port is filled only from a second Ethernet entry. Otherwise its fields,
            // including the "NA" MAC, stay as they were.
            if (robj.EthernetValues.Length > 1)
            {
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[1].DHCPEnable);
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP = robj.EthernetValues[1].IPAddress;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET = robj.EthernetValues[1].SubnetMask;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY = robj.EthernetValues[1].Gateway;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS = robj.EthernetValues[1].DNSAddress1;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS = robj.EthernetValues[1].DNSAddress2;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME = robj.EthernetValues[1].DomainName;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_MAC = "NA".ToString(new CultureInfo("en-US"));
            }

            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_MODE = 0;
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_TIMEOUT = MyConvert.ToByte(robj.LocateTimeout);
        } // EO CopyRoomRToEPA (BOXDEV)


        /// <summary>
        /// Copies one USB receive channel. The ID is always recomputed from LocationID, and
        /// ChannelName serves as both the RmrLabel and the level label.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CUsbReceive robj, ref EvveTor.CTIMP013USB_Rx eobj)
        {

            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;


            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        /// <summary>
        /// Same mapping as the plain USB receive channel, except the ID is set only when assignID
        /// is true and is otherwise left as eobj had it. The serialNumber argument is stored
        /// unchanged in the expansion block.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CUsbReceiveExp robj, ref EvveTor.CTIMP013USB_Exp_Rx eobj, bool assignID, string serialNumber)
        {
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            }
            eobj.RmrLabel = robj.ChannelName;


            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
            eobj.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN = serialNumber;
        }
        /// <summary>
        /// Transmit counterpart of the USB receive mapping: the ID always comes from LocationID,
        /// and ChannelName fills both labels.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CUsbTransmit robj, ref EvveTor.CTIMP013USB_Tx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_LABEL = robj.ChannelName;

        }  // EO CopyRoomRToEPA (USB)


        /// <summary>
        /// Transmit counterpart of the Exp receive mapping. The ID is set only when assignID is
        /// true, and the caller's serialNumber goes to the expansion block.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CUsbTransmitExp robj, ref EvveTor.CTIMP013USB_Exp_Tx eobj, bool assignID, string serialNumber)
        {
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            }
            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013USB_Exp_TxLEVEL.TIMP013USB_Exp_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_Exp_TxLEVEL.TIMP013USB_Exp_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_Exp_TxLEVEL.TIMP013USB_Exp_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_Exp_TxLEVEL.TIMP013USB_Exp_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013USB_Exp_TxLEVEL.TIMP013USB_Exp_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
            eobj.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN = serialNumber;
        }  // EO CopyRoomRToEPA (USB)



        /// <summary>
        /// Only the name is copied, into both the RmrLabel and the level label. No ID is assigned
        /// here.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVirtualReference robj, ref EvveTor.CTIMP013Virtual_Reference eobj)
        {
            eobj.RmrLabel = robj.Name;

            eobj.TIMP013Virtual_ReferenceLEVEL.TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL = robj.Name;
        }  // EO CopyRoomRToEPA 

        /// <summary>
        /// Maps the shared VoIP stack settings onto CVoipSettings. VoipConnections must hold at
        /// least two entries: index 0 fills the primary fields and index 1 fills the SECONDARY_
        /// fields. Numeric values are narrowed through MyConvert to UInt16, Byte or UInt32 to match
        /// each target field.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipBase robj, ref EvveTor.CVoipSettings eobj, bool sipLogEnable)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.VoipSettingsSYSTEM.SYSTEM_STACK_TCP_PORT = MyConvert.ToUInt16(robj.VoipConnections[0].StackTcpPort);         //STACK_TCP_PORT    
            eobj.VoipSettingsSYSTEM.SYSTEM_STACK_UDP_PORT = MyConvert.ToUInt16(robj.VoipConnections[0].StackUdpPort);         //STACK_UDP_PORT
            eobj.VoipSettingsSYSTEM.SYSTEM_STACK_TLS_PORT = MyConvert.ToUInt16(robj.VoipConnections[0].StackTlsPort);         //STACK_TLS_PORT
            eobj.VoipSettingsSYSTEM.SYSTEM_USER_DOMAIN = robj.VoipConnections[0].UserDomain;	    //USER_DOMAIN

            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TCP_PORT = MyConvert.ToUInt16(robj.VoipConnections[1].StackTcpPort);	    //SECONDARY_STACK_TCP_PORT
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_UDP_PORT = MyConvert.ToUInt16(robj.VoipConnections[1].StackUdpPort);    //SECONDARY_STACK_UDP_PORT   
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TLS_PORT = MyConvert.ToUInt16(robj.VoipConnections[1].StackTlsPort);	    //SECONDARY_STACK_TLS_PORT
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_USER_DOMAIN = robj.VoipConnections[1].UserDomain;	    //SECONDARY_USER_DOMAIN

            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRAR_ADDRESS = robj.VoipConnections[0].RegistarAddress;      //REGISTRAR_ADDRESS
            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRAR_PORT = MyConvert.ToUInt16(robj.VoipConnections[0].RegistarPort);    //REGISTRAR_PORT
            eobj.VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_ADDRESS = robj.VoipConnections[0].OutboundProxyAddress;  //OUTBOUND_PROXY_ADDRESS
            eobj.VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_PORT = MyConvert.ToUInt16(robj.VoipConnections[0].OutboundProxyPort);  //OUTBOUND_PROXY_PORT
            eobj.VoipSettingsSYSTEM.SYSTEM_TRANSPORT_TYPE = robj.VoipConnections[0].TransportType; //TRANSPORT_TYPE
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_TRANSPORT_TYPE = robj.VoipConnections[1].TransportType;  //SECONDARY_TRANSPORT_TYPE
            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRATION_EXPIRE_INSEC = MyConvert.ToUInt16(robj.RegistrationExpire_inSec);  //REGISTRATION_EXPIRE_INSEC
            eobj.VoipSettingsSYSTEM.SYSTEM_REFER_TIMEOUT_INMSEC = MyConvert.ToUInt16(robj.UnRegistrationExpire_inSec);    //REFER_TIMEOUT_INMSEC
            eobj.VoipSettingsSYSTEM.SYSTEM_DIALTONE_DURATION_INMSEC = robj.DialToneDuration_inMSec; //DIALTONE_DURATION_INMSEC

            eobj.VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY = robj.DtmfRelay; //DTMF_RELAY

            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE = MyConvert.ToByte(robj.SessionTimerRefreshByUpdate); //SESSION_TIMER_REFRESH_BYUPDATE   
            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED = MyConvert.ToUInt32(robj.SessionTimerMinimumAllowed); //SESSION_TIMER_MINIMUM_ALLOWED   
            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_SESSION_EXPIRES = MyConvert.ToUInt32(robj.SessionTimerSessionExpires); //SESSION_TIMER_SESSION_EXPIRES   

            // The SDP and digit-map file names are fixed literals and are never read from the
            // source.
            eobj.VoipSettingsSYSTEM.SYSTEM_SDP_FILENAME = "c1_media.txt";
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_FILENAME = "c1_dialplan.txt";
            eobj.VoipSettingsSYSTEM.SYSTEM_DEBUG_LEVEL = robj.DebugLevel;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_ADDRESS = robj.VoipConnections[1].RegistarAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_PORT = MyConvert.ToUInt16(robj.VoipConnections[1].RegistarPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS = robj.VoipConnections[1].OutboundProxyAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT = MyConvert.ToUInt16(robj.VoipConnections[1].OutboundProxyPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_SHORT_TIMER = MyConvert.ToByte(robj.DigitMapShortTimer);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_LONGTIMER = MyConvert.ToByte(robj.DigitMapLongTimer);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_START_TIMEOUT = MyConvert.ToUInt16(robj.DigitMapStartTimeout);
            // The secondary enable flag is copied, but the secondary connection fields above are
            // written whether or not it is set.
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_ENABLE = MyConvert.ToByte(robj.Secondary_Enable);

            //[Quality of Service]
            eobj.VoipSettingsSYSTEM.SYSTEM_SIP_DSCP_PACKET_TAGGING = robj.SipDscpPacketTagging;
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_DSCP_PACKET_TAGGING = robj.RtpDscpPacketTagging;
            // The RTP start port and range are narrowed to UInt16 like the other ports.
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_START_PORT = MyConvert.ToUInt16(robj.RtpStartPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_RANGE = MyConvert.ToUInt16(robj.RtpRange);
            eobj.VoipSettingsSYSTEM.SYSTEM_OBP_ENABLE = MyConvert.ToByte(robj.VoipConnections[0].ObpEnable);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OBPENABLE = MyConvert.ToByte(robj.VoipConnections[1].ObpEnable);

            eobj.VoipSettingsSYSTEM.SYSTEM_ENABLE_SRTP = robj.EnableSRTCP; //ENABLE_SRTP  


            // SIP message printing comes from the caller's sipLogEnable rather than from robj.
            // Convert.ToByte(bool) stores 1 for true and 0 for false.
            eobj.VoipSettingsSYSTEM.SYSTEM_PRINT_SIP_MESSAGES = Convert.ToByte(sipLogEnable);

            // As with the CA certificate names, the DNS server and domain strings are appended to
            // any text already in the target. The counts and the port are assigned outright.
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSSERVER1 += robj.DNSServer1;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSSERVER2 += robj.DNSServer2;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSSERVER3 += robj.DNSServer3;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSSERVER4 += robj.DNSServer4;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSSERVER5 += robj.DNSServer5;
            eobj.VoipSettingsSYSTEM.SYSTEM_MAXDNSSERVERS = robj.MaxDNSServers;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSSERVERSPORT = robj.DNSServerPort;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN1 += robj.DNSDomain1;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN2 += robj.DNSDomain2;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN3 += robj.DNSDomain3;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN4 += robj.DNSDomain4;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSDOMAIN5 += robj.DNSDomain5;
            eobj.VoipSettingsSYSTEM.SYSTEM_MAXDNSDOMAINS = robj.MaxDNSDomains;
        }

        /// <summary>
        /// Writes every CA certificate first, then the SIP private certificate, then the SIP public
        /// certificate, each under its own Name inside the output folder. Entries whose Name is
        /// null or empty are skipped. Each file is handled in its own try block, so a failure is
        /// reported with the file name and message. Files that come before the failing one are
        /// already on disk.
        /// </summary>
        private void CopyCertFiles(RmrProtocol_V10.CVoipBase robj)
        {
            foreach (var cert in robj.CaCertificates)
            {
                if (!string.IsNullOrEmpty(cert.Name))
                {
                    try
                    {
                        // File.Create replaces an existing file of the same name. The whole
                        // CertificateData array is written in one call.
                        var fs = File.Create(GetCertFilePath(cert.Name));
                        fs.Write(cert.CertificateData, 0, cert.CertificateData.Length);
                        fs.Flush();
                        fs.Close();
                    }
                    catch (Exception ex)
                    {
                        // This handler also catches the IOException from GetCertFilePath, so a
                        // name that points outside the output folder is reported the same way as a
                        // write error.
                        E2RCommon.ThrowNotImplementedException("CopyCertFiles",
                                                                             "Create file " + cert.Name + " threw exception: " + ex.Message);
                    }
                }
            }


            // SipPrivateCertificate and SipPublicCertificate are dereferenced directly, so they
            // must be non-null even when there is nothing to write.
            if (!string.IsNullOrEmpty(robj.SipPrivateCertificate.Name))
            {
                try
                {
                    var fs = File.Create(GetCertFilePath(robj.SipPrivateCertificate.Name));
                    fs.Write(robj.SipPrivateCertificate.CertificateData, 0, robj.SipPrivateCertificate.CertificateData.Length);
                    fs.Flush();
                    fs.Close();
                }
                catch (Exception ex)
                {
                    E2RCommon.ThrowNotImplementedException("CopyCertFiles",
                                                                         "Create file " + robj.SipPrivateCertificate.Name + " threw exception: " + ex.Message);
                }
            }




            if (!string.IsNullOrEmpty(robj.SipPublicCertificate.Name))
            {
                try
                {
                    var fs = File.Create(GetCertFilePath(robj.SipPublicCertificate.Name));
                    fs.Write(robj.SipPublicCertificate.CertificateData, 0, robj.SipPublicCertificate.CertificateData.Length);
                    fs.Flush();
                    fs.Close();
                }
                catch (Exception ex)
                {
                    E2RCommon.ThrowNotImplementedException("CopyCertFiles",
                                                                         "Create file " + robj.SipPublicCertificate.Name + " threw exception: " + ex.Message);
                }
            }

        }

        /// <summary>
        /// Resolves a certificate name to an absolute path and refuses any result outside the base
        /// folder. An empty _DestinationDirectory falls back to the current directory.
        /// </summary>
        private string GetCertFilePath(string name)
        {
            string baseDir = Path.GetFullPath(string.IsNullOrEmpty(_DestinationDirectory) ? "." : _DestinationDirectory);
            // Path.Combine returns the name alone when it is rooted, and GetFullPath collapses
            // ".." segments, so a base of "/out" with "../x.pem" resolves to "/x.pem" and is
            // rejected below.
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, name));
            // The trailing separator stops a sibling folder that shares the prefix from passing:
            // "/out2/x.pem" does not start with "/out/".
            string prefix = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
            // The comparison ignores case, so "/OUT/x.pem" is accepted under a base of "/out".
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("File name " + name + " is outside the output folder.");
            }
            return fullPath;
        }

        /// <summary>
        /// Copies one SIP user agent, including both the primary and the secondary username and
        /// password. Name fills both the RmrLabel and SETTINGS_LABEL. The enable and auto-answer
        /// flags are converted to bytes.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipPhone robj, ref EvveTor.CTIMP014User_Agent eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.Name;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_UA_ENABLE = MyConvert.ToByte(robj.UAEnable);

            eobj.TIMP014User_AgentSETTINGS.SETTINGS_PASSWORD = robj.PrimaryPassword;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_SEC_PASSWORD = robj.SecondaryPassword;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_SEC_USERNAME = robj.SecondaryUserName;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_USERNAME = robj.PrimaryUserName;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_DISPLAY_NAME = robj.DisplayName;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_ACTIVE_RINGTONE = robj.ActiveRingtone;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_LABEL = robj.Name;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_AUTO_ANSWER = MyConvert.ToByte(robj.AutoAnswerEnable);

        } // EO CopyRoomRToEPA (User_Agent)


        /// <summary>
        /// Same pattern as the USB receive channel: the ID is always derived from LocationID, and
        /// ChannelName fills both labels.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipReceive robj, ref EvveTor.CTIMP014VoIP_Rx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
        } // EO CopyRoomRToEPA (VoIP_Rx)

        #endregion
    }
}
