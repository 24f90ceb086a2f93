using System;
using RmrProtocol_V10;
using Slf;
using ZalviVio;

namespace SellaTia
{
    partial class RoomRConverter
    {
        /// <summary>
        /// Copies the USB transmit channel's ID, label, gain, mute and gain range onto the target
        /// object, which is changed in place.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CUsbTransmit robj,
            ref ZalviVio.CTIMP013USB_Tx eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);
            // The channel name is written both as the RmrLabel and as the level label.
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        private void CopyRoomRToEPA(RmrProtocol_V10.CUsbTransmitExp robj,
            ref ZalviVio.CTIMP013USB_Exp_Tx eobj, bool assignID, string serialNumber)
        {
            // When assignID is false, the ID already on eobj is kept.
            if (assignID)
            {
                // Unlike the other copies, this passes true as the second argument to GetEpaId.
                eobj.ID = GetEpaId(robj.LocationID, true);
            }
             eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013USB_Exp_TxLEVEL.TIMP013USB_Exp_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_Exp_TxLEVEL.TIMP013USB_Exp_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_Exp_TxLEVEL.TIMP013USB_Exp_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_Exp_TxLEVEL.TIMP013USB_Exp_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013USB_Exp_TxLEVEL.TIMP013USB_Exp_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
            // The serial number comes from the caller, not from robj.
            eobj.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN = serialNumber;
        }

        /// <summary>
        /// No ID is set here. eobj keeps whatever ID it already has, and only the two labels
        /// change.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVirtualReference robj,
            ref ZalviVio.CTIMP013Virtual_Reference eobj)
        {
            eobj.RmrLabel = robj.Name;
            eobj.TIMP013Virtual_ReferenceLEVEL.TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL = robj.Name;
        }

        /// <summary>
        /// Copies a SIP user agent's enable flag, primary and secondary credentials, display name,
        /// ringtone and auto-answer flag. Name is used both as RmrLabel and as SETTINGS_LABEL.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipPhone robj,
            ref ZalviVio.CTIMP014User_Agent eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.Name;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_UA_ENABLE      = MyConvert.ToByte(robj.UAEnable);
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_PASSWORD       = robj.PrimaryPassword;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_SEC_PASSWORD   = robj.SecondaryPassword;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_SEC_USERNAME   = robj.SecondaryUserName;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_USERNAME       = robj.PrimaryUserName;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_DISPLAY_NAME   = robj.DisplayName;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_ACTIVE_RINGTONE= robj.ActiveRingtone;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_LABEL          = robj.Name;
            eobj.TIMP014User_AgentSETTINGS.SETTINGS_AUTO_ANSWER    = MyConvert.ToByte(robj.AutoAnswerEnable);
        }

        /// <summary>
        /// The receive and transmit copies set the same fields and differ only in the target type.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipReceive robj,
                   ref ZalviVio.CTIMP014VoIP_Rx eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipTransmit robj,
                   ref ZalviVio.CTIMP014VoIP_Tx eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        /// <summary>
        /// The server settings carry no label, unlike the user-agent copies.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipSkypeBase robj,
           ref ZalviVio.CSFBSettings eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.SFBSettingsSYSTEM.SYSTEM_AUTO_DETECT_SERVER = MyConvert.ToByte(robj.AutoDetectServer);
            eobj.SFBSettingsSYSTEM.SYSTEM_INTERNAL_ADDRESS   = robj.InternalAddress;
            eobj.SFBSettingsSYSTEM.SYSTEM_INTERNAL_PORT      = MyConvert.ToUInt16(robj.InternalPort);
            eobj.SFBSettingsSYSTEM.SYSTEM_EXTERNAL_ADDRESS   = robj.ExternalAddress;
            eobj.SFBSettingsSYSTEM.SYSTEM_EXTERNAL_PORT      = MyConvert.ToUInt16(robj.ExternalPort);
            eobj.SFBSettingsSYSTEM.SYSTEM_ENABLE_LOGGING     = MyConvert.ToByte(robj.EnableLogging);
            eobj.SFBSettingsSYSTEM.SYSTEM_LOG_LEVEL          = MyConvert.ToByte(robj.LogLevel);
        }

        /// <summary>
        /// Name is used both as RmrLabel and as the settings label, as in the SIP user-agent copy.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipSkypePhone robj,
            ref ZalviVio.CTIMP014SFB_User_Agent eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.Name;
            eobj.TIMP014SFB_User_AgentSETTINGS.SETTINGS_EMAIL       = robj.Email;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD = robj.Password;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME = robj.UserName;
            eobj.TIMP014SFB_User_AgentSETTINGS.SETTINGS_DOMAIN      = robj.DomainName;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL = robj.Name;
        }

        /// <summary>
        /// Full copy for this device type. It is the only overload here that sets the unit model,
        /// VoIP mode, serial port, VLAN, DSCP, camera control and mute sync sections.
        /// </summary>
        private void CopyRoomRToEPA(CTimpDeviceProps robj, ref CBoxDev eobj)
        {
            eobj.RmrLabel = robj.Name;
            eobj.BoxDevUNIT.BoxDevUNIT_UNIT_MODEL = GetEPABoxModelFromRoomr(robj.DeviceType);
            // If DID holds more than 255, the cast in an unchecked context keeps only the low 8
            // bits with no error, so 300 becomes 44.
            eobj.BoxDevUNIT.UNIT_DID = (Byte)robj.DID;
            eobj.BoxDevUNIT.UNIT_VOIP_MODE = MyConvert.ToByte(robj.VoipSetupType);
            eobj.BoxDevUNIT.UNIT_FTP_ENABLE = (!Convert.ToBoolean(robj.EnableFTP)) ? (Byte)1 : (Byte)0;
            // SSH is always written as off, whatever the source holds.
            eobj.BoxDevUNIT.UNIT_SSH_ENABLE = 0;
            // Any value that Convert.ToBoolean reads as true writes 1. Every other value writes 0.
            eobj.BoxDevUNIT.UNIT_USB_MUTE_SYNC = (Convert.ToBoolean(robj.UsbAudioMuteSync)) ? (Byte)1 : (Byte)0;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE = E2RCommon.GetBaudRateFromRoomR(robj.SerialPort.BaudRate);
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS = robj.SerialPort.DataBits;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS = robj.SerialPort.StopBits;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_PARITY = robj.SerialPort.Parity;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = robj.SerialPort.FlowControl;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_ECHO = robj.SerialPort.Echo;
            // Index 0 is read unconditionally, so EthernetValues must hold at least one entry. An
            // empty array throws IndexOutOfRangeException here, and the fields above are already
            // written by then.
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP = robj.EthernetValues[0].IPAddress;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET = robj.EthernetValues[0].SubnetMask;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY = robj.EthernetValues[0].Gateway;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS = robj.EthernetValues[0].DNSAddress1;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS = robj.EthernetValues[0].DNSAddress2;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME = robj.EthernetValues[0].DomainName;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[0].DHCPEnable);
            eobj.BoxDevDANTE.DANTE_BDNAME1 = robj.DanteCardInfo.Name;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_LLDP_ENABLE = MyConvert.ToByte(robj.VoipVlan.LLDP_MED);
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_ID = MyConvert.ToUInt16(robj.VoipVlan.VoipVlanId);
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_PRIORITY = robj.VoipVlan.SipVlanPriority;
            // The VoIP VLAN has the same rule: its EthernetValues needs at least one entry.
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_IP = robj.VoipVlan.EthernetValues[0].IPAddress;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_SUBNET = robj.VoipVlan.EthernetValues[0].SubnetMask;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_GATEWAY = robj.VoipVlan.EthernetValues[0].Gateway;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_DNS = robj.VoipVlan.EthernetValues[0].DNSAddress1;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_ALT_DNS = robj.VoipVlan.EthernetValues[0].DNSAddress2;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_DHCP_ENABLE = MyConvert.ToByte(robj.VoipVlan.EthernetValues[0].DHCPEnable);
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_UNIQUE_MAC = (Convert.ToBoolean(robj.VoipVlan.RedirectUSBMac)) ? (Byte)1 : (Byte)0;
            eobj.BoxDevDSCP.DSCP_SETTING = robj.VoipBase.SipDscpPacketTagging;
            // Avahi is always written as off in every device overload.
            eobj.BoxDevAVAHI.AVAHI_ENABLE = Convert.ToByte(0);

            // The second Ethernet entry feeds the VoIP port. With only one entry the VoIP port
            // section is not touched at all, so its fields keep whatever the target held before
            // this call.
            if (robj.EthernetValues.Length > 1)
            {
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[1].DHCPEnable);
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP = robj.EthernetValues[1].IPAddress;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET = robj.EthernetValues[1].SubnetMask;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY = robj.EthernetValues[1].Gateway;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS = robj.EthernetValues[1].DNSAddress1;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS = robj.EthernetValues[1].DNSAddress2;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME = robj.EthernetValues[1].DomainName;
                // The MAC is never taken from the source. The fixed text "NA" is written whenever
                // the VoIP port section is filled.
                eobj.BoxDevVOIP_PORT.VOIP_PORT_MAC = "NA";
            }

            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_PORT = MyConvert.ToByte(robj.VoipLanPort);
            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_VLAN = MyConvert.ToByte(robj.VoipVlan.UseVoIPVLAN);
            // These are fixed values. The update flag is always 1 and the locate mode is always 0,
            // with only the timeout taken from the source.
            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_UPDATE = 0x01;
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_MODE = 0x00;
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_TIMEOUT = MyConvert.ToByte(robj.LocateTimeout);
            // The long distance link flag is always 0 and has no source value.
            eobj.BoxDevPLINK.PLINK_LONG_DISTANCE = 0;
        }

        /// <summary>
        /// Copies only the level section of the built-in USB receive channel. The ID is always
        /// reassigned, unlike the expansion channel below.
        /// </summary>
        private void CopyRoomRToEPA(CUsbReceive robj, ref CTIMP013USB_Rx eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        /// <summary>
        /// Copies one USB expansion receive channel. The serial number comes from the caller, not
        /// from robj, and is written even when the ID is left unchanged.
        /// </summary>
        private void CopyRoomRToEPA(CUsbReceiveExp robj, ref CTIMP013USB_Exp_Rx eobj, bool assignID, string serialNumber)
        {
            if (assignID == true)
            {
                // The ID is set only when assignID is true, and then with true passed to GetEpaId,
                // unlike every other channel type here. When assignID is false the target keeps
                // whatever ID it already held.
                eobj.ID = GetEpaId(robj.LocationID, true);
            }

            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
            eobj.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN = serialNumber;
        }

        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipBase robj,
            ref ZalviVio.CVoipSettings eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);
            // Index 0 supplies the primary connection and index 1 the SECONDARY_ fields, so
            // VoipConnections needs at least two entries.
            eobj.VoipSettingsSYSTEM.SYSTEM_STACK_TCP_PORT              = MyConvert.ToUInt16(robj.VoipConnections[0].StackTcpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_STACK_UDP_PORT              = MyConvert.ToUInt16(robj.VoipConnections[0].StackUdpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_USER_DOMAIN                 = robj.VoipConnections[0].UserDomain;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TCP_PORT    = MyConvert.ToUInt16(robj.VoipConnections[1].StackTcpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_UDP_PORT    = MyConvert.ToUInt16(robj.VoipConnections[1].StackUdpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_USER_DOMAIN       = robj.VoipConnections[1].UserDomain;
            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRAR_ADDRESS           = robj.VoipConnections[0].RegistarAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRAR_PORT              = MyConvert.ToUInt16(robj.VoipConnections[0].RegistarPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_ADDRESS      = robj.VoipConnections[0].OutboundProxyAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_PORT         = MyConvert.ToUInt16(robj.VoipConnections[0].OutboundProxyPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_TRANSPORT_TYPE              = robj.VoipConnections[0].TransportType;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_TRANSPORT_TYPE    = robj.VoipConnections[1].TransportType;
            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRATION_EXPIRE_INSEC   = MyConvert.ToUInt16(robj.RegistrationExpire_inSec);
            eobj.VoipSettingsSYSTEM.SYSTEM_REFER_TIMEOUT_INMSEC        = MyConvert.ToUInt16(robj.UnRegistrationExpire_inSec);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIALTONE_DURATION_INMSEC    = robj.DialToneDuration_inMSec;
            eobj.VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY                  = robj.DtmfRelay;
            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE = MyConvert.ToByte(robj.SessionTimerRefreshByUpdate);
            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED  = MyConvert.ToUInt32(robj.SessionTimerMinimumAllowed);
            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_SESSION_EXPIRES  = MyConvert.ToUInt32(robj.SessionTimerSessionExpires);
            // The media and dial-plan file names are fixed, and no value from robj changes them.
            eobj.VoipSettingsSYSTEM.SYSTEM_SDP_FILENAME                = "c1_media.txt";
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_FILENAME          = "c1_dialplan.txt";
            eobj.VoipSettingsSYSTEM.SYSTEM_DEBUG_LEVEL                 = robj.DebugLevel;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_ADDRESS = robj.VoipConnections[1].RegistarAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_PORT    = MyConvert.ToUInt16(robj.VoipConnections[1].RegistarPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS = robj.VoipConnections[1].OutboundProxyAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT    = MyConvert.ToUInt16(robj.VoipConnections[1].OutboundProxyPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_SHORT_TIMER        = MyConvert.ToByte(robj.DigitMapShortTimer);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_LONGTIMER          = MyConvert.ToByte(robj.DigitMapLongTimer);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_START_TIMEOUT      = MyConvert.ToUInt16(robj.DigitMapStartTimeout);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_ENABLE             = MyConvert.ToByte(robj.Secondary_Enable);
            eobj.VoipSettingsSYSTEM.SYSTEM_SIP_DSCP_PACKET_TAGGING      = robj.SipDscpPacketTagging;
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_DSCP_PACKET_TAGGING      = robj.RtpDscpPacketTagging;
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_START_PORT               = MyConvert.ToUInt16(robj.RtpStartPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_RANGE                    = MyConvert.ToUInt16(robj.RtpRange);
            eobj.VoipSettingsSYSTEM.SYSTEM_OBP_ENABLE                   = MyConvert.ToByte(robj.VoipConnections[0].ObpEnable);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OBPENABLE          = MyConvert.ToByte(robj.VoipConnections[1].ObpEnable);
            eobj.VoipSettingsSYSTEM.SYSTEM_ENABLE_SRTP                  = robj.EnableSRTCP;

        }
    }
}
