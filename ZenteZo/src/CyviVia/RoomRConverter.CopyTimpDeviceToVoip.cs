/*
 * Copies configuration values from room-side property objects into the matching protocol objects,
 * one CopyRoomRToEPA overload per source type. A separate helper copies certificate files into
 * _DestinationDirectory. Each overload writes into a target the caller already created, and does
 * not build a new one. Any target field an overload does not assign keeps whatever value the
 * caller gave it. Two pieces of class state are shared: Kernel supplies IDs through
 * EPPT2RoomRCommon.GetEpaId and also supplies the locate timeout. Kernel must therefore be set
 * before any overload that reads it is called.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using ZenteZo;
using ICSharpCode.SharpZipLib.Zip;
using Slf;
using RmrProtocol_V10;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Fills a box-device target from a timp device. EthernetValues and VoipVlan.EthernetValues
        /// must each have at least one element, or index 0 throws. SerialPort, DanteCardInfo,
        /// VoipVlan and VoipBase must be non-null. The target's sub-blocks must already exist,
        /// because they are written field by field and never created here.
        /// </summary>
        private void CopyRoomRToEPA(CTimpDeviceProps robj, ref CBoxDev eobj)
        {
            eobj.RmrLabel = robj.Name;

            // The model is derived from DeviceType by GetEPABoxModelFromRoomr rather than copied,
            // so the source and target model encodings can differ.
            eobj.BoxDevUNIT.BoxDevUNIT_UNIT_MODEL = GetEPABoxModelFromRoomr(robj.DeviceType);
            // This is an explicit byte cast. In an unchecked context, a DID wider than a byte
            // keeps only its low eight bits, so 300 becomes 44.
            eobj.BoxDevUNIT.UNIT_DID = (byte)robj.DID;
            eobj.BoxDevUNIT.UNIT_VOIP_MODE = MyConvert.ToByte(robj.VoipSetupType);

            // Only the baud rate goes through a conversion helper. Data bits, stop bits, parity,
            // flow control and echo are copied as they are, so their source values must already
            // use the target's encoding.
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE = E2RCommon.GetBaudRateFromRoomR(robj.SerialPort.BaudRate);
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS = robj.SerialPort.DataBits;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS = robj.SerialPort.StopBits;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_PARITY = robj.SerialPort.Parity;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = robj.SerialPort.FlowControl;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_ECHO = robj.SerialPort.Echo;

            // Entry 0 of EthernetValues feeds the main Ethernet port block. Entry 1, handled
            // further down, feeds the VoIP port block.
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[0].DHCPEnable);
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP = robj.EthernetValues[0].IPAddress;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET = robj.EthernetValues[0].SubnetMask;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY = robj.EthernetValues[0].Gateway;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS = robj.EthernetValues[0].DNSAddress1;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS = robj.EthernetValues[0].DNSAddress2;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME = robj.EthernetValues[0].DomainName;

            eobj.BoxDevDANTE.DANTE_BDNAME1 = robj.DanteCardInfo.Name;

            // The VLAN block takes its flags from VoipVlan and its static addressing from
            // VoipVlan's own EthernetValues[0], not from the device's EthernetValues.
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_LLDP_ENABLE = MyConvert.ToByte(robj.VoipVlan.LLDP_MED);
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_ID = MyConvert.ToUInt16(robj.VoipVlan.VoipVlanId);
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_PRIORITY = robj.VoipVlan.SipVlanPriority;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_IP = robj.VoipVlan.EthernetValues[0].IPAddress;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_SUBNET = robj.VoipVlan.EthernetValues[0].SubnetMask;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_GATEWAY = robj.VoipVlan.EthernetValues[0].Gateway;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_DNS = robj.VoipVlan.EthernetValues[0].DNSAddress1;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_ALT_DNS = robj.VoipVlan.EthernetValues[0].DNSAddress2;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_DHCP_ENABLE = MyConvert.ToByte(robj.VoipVlan.EthernetValues[0].DHCPEnable);
            // The bool is mapped to a byte by hand: true gives 1 and false gives 0.
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_UNIQUE_MAC = (byte)(robj.VoipVlan.RedirectUSBMac ? 1 : 0);

            // The VoIP config block is always written disabled, with empty URL, username and
            // password and the auto flag at 0, whatever the source holds. The huddle overload does
            // the same.
            eobj.BoxDevVOIP_CFG.VOIP_CFG_ENABLE = 0;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_URL = String.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_USERNAME = String.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_PASSWORD = String.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_AUTO = 0;

            // The DSCP setting reads VoipBase.SipDscpPacketTagging, so VoipBase must be non-null
            // here. The CVoipBase overload below copies the same property into
            // SYSTEM_SIP_DSCP_PACKET_TAGGING.
            eobj.BoxDevDSCP.DSCP_SETTING = robj.VoipBase.SipDscpPacketTagging;

            // This flag is fixed at 1 and does not depend on the source.
            eobj.BoxDevAVAHI.AVAHI_ENABLE = 1;

            // The VoIP port block is filled only when a second Ethernet entry exists. With exactly
            // one entry, the VOIP_PORT fields are left as they were, not cleared.
            if (robj.EthernetValues.Length > 1)
            {
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[1].DHCPEnable);
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP = robj.EthernetValues[1].IPAddress;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET = robj.EthernetValues[1].SubnetMask;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY = robj.EthernetValues[1].Gateway;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS = robj.EthernetValues[1].DNSAddress1;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS = robj.EthernetValues[1].DNSAddress2;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME = robj.EthernetValues[1].DomainName;
                // String.ToString with a format provider returns the same string, so the stored
                // MAC is always the literal regardless of culture.
                eobj.BoxDevVOIP_PORT.VOIP_PORT_MAC = "NA".ToString(new CultureInfo("en-US"));
            }

            // The connect port and VLAN flag pass through MyConvert.ToByte. The update flag is
            // fixed at 1 on every call.
            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_PORT = MyConvert.ToByte(robj.VoipLanPort);
            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_VLAN = MyConvert.ToByte(robj.VoipVlan.UseVoIPVLAN);
            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_UPDATE = 1;

            // The locate mode is fixed at 0. The timeout comes from Kernel.LocateTimeout, which
            // both box-device overloads share.
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_MODE = 0;
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_TIMEOUT = MyConvert.ToByte(Kernel.LocateTimeout);

            // The long-distance link flag is set only in this overload. The huddle overload leaves
            // it untouched.
            eobj.BoxDevPLINK.PLINK_LONG_DISTANCE = MyConvert.ToByte(robj.LongDistancePlink);
        }

        /// <summary>
        /// Fills the same box-device target from a huddle device, but writes only a subset of it.
        /// The model, serial port, Dante, VLAN, DSCP, VOIP_CONNECT and PLINK blocks keep what the
        /// caller set. EthernetValues must still have at least one element.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleDeviceProps robj, ref CBoxDev eobj)
        {
            eobj.RmrLabel = robj.Name;
            
            // This uses the same byte cast as the timp overload, so a DID above 255 wraps, for
            // example 256 becomes 0.
            eobj.BoxDevUNIT.UNIT_DID = (byte)robj.DID;

            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[0].DHCPEnable);
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP = robj.EthernetValues[0].IPAddress;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET = robj.EthernetValues[0].SubnetMask;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY = robj.EthernetValues[0].Gateway;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS = robj.EthernetValues[0].DNSAddress1;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS = robj.EthernetValues[0].DNSAddress2;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME = robj.EthernetValues[0].DomainName;

            eobj.BoxDevVOIP_CFG.VOIP_CFG_ENABLE = 0;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_URL = String.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_USERNAME = String.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_PASSWORD = String.Empty;
            eobj.BoxDevVOIP_CFG.VOIP_CFG_AUTO = 0;

            eobj.BoxDevAVAHI.AVAHI_ENABLE = 1;

            // As in the timp overload, a single Ethernet entry leaves the VoIP port block
            // unchanged.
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
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_TIMEOUT = MyConvert.ToByte(Kernel.LocateTimeout);
        }

        /// <summary>
        /// Converts a USB receive channel. The ID comes from GetEpaId using LocationID and Kernel,
        /// the label comes from ChannelName, and the four level values are copied without
        /// conversion.
        /// </summary>
        private void CopyRoomRToEPA(CUsbReceive robj, ref CTIMP013USB_Rx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
        }

        /// <summary>
        /// Expansion variant of the receive copy. The ID is replaced only when assignID is true;
        /// otherwise eobj.ID keeps the caller's value. The serial number comes from the caller, not
        /// from robj.
        /// </summary>
        private void CopyRoomRToEPA(CUsbReceiveExp robj, ref CTIMP013USB_Exp_Rx eobj, Boolean assignID, String serialNumber)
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
            // The channel name is written twice, as RmrLabel and as the level label, so a rename
            // reaches both fields.
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL = robj.ChannelName;

            // The serial number is stored exactly as passed, including null or empty.
            eobj.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN = serialNumber;
        }

        /// <summary>
        /// Transmit counterpart of the USB receive copy. It uses the same ID lookup and the same
        /// unconverted level fields.
        /// </summary>
        private void CopyRoomRToEPA(CUsbTransmit robj, ref CTIMP013USB_Tx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
        }

        /// <summary>
        /// Follows the same rules as the receive expansion variant: the ID is set only when
        /// assignID is true, the channel name goes to both labels, and the caller's serial number
        /// goes to EXP_SN.
        /// </summary>
        private void CopyRoomRToEPA(CUsbTransmitExp robj, ref CTIMP013USB_Exp_Tx eobj, Boolean assignID, String serialNumber)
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
        }

        /// <summary>
        /// Only the label is copied. No ID is assigned, so eobj.ID stays as the caller set it.
        /// </summary>
        private void CopyRoomRToEPA(CVirtualReference robj, ref CTIMP013Virtual_Reference eobj)
        {
            eobj.RmrLabel = robj.Name;
        }

        /// <summary>
        /// Fills VoIP system settings. VoipConnections entry 0 feeds the primary fields and entry 1
        /// feeds every SECONDARY_ field, so at least two entries are required even when
        /// Secondary_Enable is off. sipLogEnable comes from the caller, not from robj.
        /// </summary>
        private void CopyRoomRToEPA(CVoipBase robj, ref CVoipSettings eobj, bool sipLogEnable)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            // Ports pass through MyConvert.ToUInt16, so each target port holds a value from 0 to
            // 65535.
            eobj.VoipSettingsSYSTEM.SYSTEM_STACK_TCP_PORT = MyConvert.ToUInt16(robj.VoipConnections[0].StackTcpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_STACK_UDP_PORT = MyConvert.ToUInt16(robj.VoipConnections[0].StackUdpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_STACK_TLS_PORT = MyConvert.ToUInt16(robj.VoipConnections[0].StackTlsPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_USER_DOMAIN = robj.VoipConnections[0].UserDomain;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TCP_PORT = MyConvert.ToUInt16(robj.VoipConnections[1].StackTcpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_UDP_PORT = MyConvert.ToUInt16(robj.VoipConnections[1].StackUdpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TLS_PORT = MyConvert.ToUInt16(robj.VoipConnections[1].StackTlsPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_USER_DOMAIN = robj.VoipConnections[1].UserDomain;
            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRAR_ADDRESS = robj.VoipConnections[0].RegistarAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRAR_PORT = MyConvert.ToUInt16(robj.VoipConnections[0].RegistarPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_ADDRESS = robj.VoipConnections[0].OutboundProxyAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_PORT = MyConvert.ToUInt16(robj.VoipConnections[0].OutboundProxyPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_TRANSPORT_TYPE = robj.VoipConnections[0].TransportType;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_TRANSPORT_TYPE = robj.VoipConnections[1].TransportType;
            // The registration expiry is stored as a UInt16, which caps the representable value at
            // 65535 seconds.
            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRATION_EXPIRE_INSEC = MyConvert.ToUInt16(robj.RegistrationExpire_inSec);
            eobj.VoipSettingsSYSTEM.SYSTEM_REFER_TIMEOUT_INMSEC = MyConvert.ToUInt16(robj.UnRegistrationExpire_inSec);
            // Dial tone duration and DTMF relay are copied without conversion.
            eobj.VoipSettingsSYSTEM.SYSTEM_DIALTONE_DURATION_INMSEC = robj.DialToneDuration_inMSec;
            eobj.VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY = robj.DtmfRelay;
            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE = MyConvert.ToByte(robj.SessionTimerRefreshByUpdate);
            // Session timer values are stored as UInt32, unlike the UInt16 timers above.
            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED = MyConvert.ToUInt32(robj.SessionTimerMinimumAllowed);
            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_SESSION_EXPIRES = MyConvert.ToUInt32(robj.SessionTimerSessionExpires);
            // The SDP and digit-map file names are fixed literals and are not taken from robj.
            eobj.VoipSettingsSYSTEM.SYSTEM_SDP_FILENAME = "c1_media.txt";
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_FILENAME = "c1_dialplan.txt";
            eobj.VoipSettingsSYSTEM.SYSTEM_DEBUG_LEVEL = robj.DebugLevel;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_ADDRESS = robj.VoipConnections[1].RegistarAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_PORT = MyConvert.ToUInt16(robj.VoipConnections[1].RegistarPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS = robj.VoipConnections[1].OutboundProxyAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT = MyConvert.ToUInt16(robj.VoipConnections[1].OutboundProxyPort);
            // The short and long digit-map timers are stored as bytes, so each holds 0 to 255. The
            // start timeout is stored as a UInt16.
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_SHORT_TIMER = MyConvert.ToByte(robj.DigitMapShortTimer);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_LONGTIMER = MyConvert.ToByte(robj.DigitMapLongTimer);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_START_TIMEOUT = MyConvert.ToUInt16(robj.DigitMapStartTimeout);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_ENABLE = MyConvert.ToByte(robj.Secondary_Enable);
            eobj.VoipSettingsSYSTEM.SYSTEM_SIP_DSCP_PACKET_TAGGING = robj.SipDscpPacketTagging;
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_DSCP_PACKET_TAGGING = robj.RtpDscpPacketTagging;
            // The RTP start port and range are each narrowed to UInt16.
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_START_PORT = MyConvert.ToUInt16(robj.RtpStartPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_RANGE = MyConvert.ToUInt16(robj.RtpRange);
            // Each connection's outbound-proxy enable flag goes to its own primary or secondary
            // field.
            eobj.VoipSettingsSYSTEM.SYSTEM_OBP_ENABLE = MyConvert.ToByte(robj.VoipConnections[0].ObpEnable);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OBPENABLE = MyConvert.ToByte(robj.VoipConnections[1].ObpEnable);
            eobj.VoipSettingsSYSTEM.SYSTEM_ENABLE_SRTP = robj.EnableSRTCP;
            // Convert.ToByte on a bool gives 1 for true and 0 for false.
            eobj.VoipSettingsSYSTEM.SYSTEM_PRINT_SIP_MESSAGES = Convert.ToByte(sipLogEnable);
        }

        /// <summary>
        /// Copies every CA certificate first, then the private certificate, then the public one,
        /// into _DestinationDirectory under its own file name. A source path for which File.Exists
        /// is false, including null or empty, is skipped without notice. sipCACerts itself must be
        /// non-null, or the foreach throws. A failed copy is passed to
        /// E2RCommon.ThrowNotImplementedException with the path, the exception message and
        /// LOG_ERROR.
        /// </summary>
        private void CopyCertFiles(String[] sipCACerts, String sipPrivateCert, String sipPublicCert)
        {
            String destFilepath;

            foreach (var sipCert in sipCACerts)
            {
                if (File.Exists(sipCert))
                {
                    // The file name is everything after the last backslash. For example,
                    // C:\certs\ca.pem gives ca.pem. With no backslash, LastIndexOf returns -1, the
                    // start index becomes 0, and the whole string is kept.
                    var thisFile = sipCert.Substring(sipCert.LastIndexOf('\\') + 1);
                    // The destination joins the directory and the file name with a backslash. With
                    // _DestinationDirectory D:\out, the result is D:\out\ca.pem.
                    destFilepath = string.Format("{0}\\{1}", _DestinationDirectory, thisFile);
                    try
                    {
                        // Overwrite is true, so an existing file is replaced. Two CA certificates
                        // with the same file name from different folders end as one file, and the
                        // later one in the array wins.
                        File.Copy(sipCert, destFilepath, true);
                    }
                    catch (Exception e)
                    {
                        E2RCommon.ThrowNotImplementedException("CopyCertFiles", String.Format("Copy file {0} threw exception: {1}", sipCert, e.Message), LogLevel.LOG_ERROR);
                    }
                }
            }

            // The private certificate follows the same steps: it is skipped if absent, named after
            // its last path segment, and copied with overwrite.
            if (File.Exists(sipPrivateCert))
            {
                var thisFile = sipPrivateCert.Substring(sipPrivateCert.LastIndexOf('\\') + 1);
                destFilepath = string.Format("{0}\\{1}", _DestinationDirectory, thisFile);
                try
                {
                    File.Copy(sipPrivateCert, destFilepath, true);
                }
                catch (Exception e)
                {
                    E2RCommon.ThrowNotImplementedException("CopyCertFiles", String.Format("Copy file {0} threw exception: {1}", sipPrivateCert, e.Message), LogLevel.LOG_ERROR);
                }
            }
            // The public certificate is copied last. If it shares a file name with an earlier
            // certificate, its content is what remains.
            if (File.Exists(sipPublicCert))
            {
                var thisFile = sipPublicCert.Substring(sipPublicCert.LastIndexOf('\\') + 1);
                destFilepath = string.Format("{0}\\{1}", _DestinationDirectory, thisFile);
                try
                {
                    File.Copy(sipPublicCert, destFilepath, true);
                }
                catch (Exception e)
                {
                    E2RCommon.ThrowNotImplementedException("CopyCertFiles", String.Format("Copy file {0} threw exception: {1}", sipPublicCert, e.Message), LogLevel.LOG_ERROR);
                }
            }
        }

        /// <summary>
        /// Converts a VoIP phone into a user-agent target. Name goes to both RmrLabel and
        /// SETTINGS_LABEL. The credentials and display name are copied verbatim, and the two enable
        /// flags pass through MyConvert.ToByte.
        /// </summary>
        private void CopyRoomRToEPA(CVoipPhone robj, ref CTIMP014User_Agent eobj)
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
        }

        /// <summary>
        /// Converts a VoIP receive channel. It takes the ID from GetEpaId, the label from
        /// ChannelName, and copies the level values unchanged.
        /// </summary>
        private void CopyRoomRToEPA(CVoipReceive robj, ref CTIMP014VoIP_Rx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
        }

        /// <summary>
        /// Transmit counterpart of the VoIP receive copy, with the same field rules.
        /// </summary>
        private void CopyRoomRToEPA(CVoipTransmit robj, ref CTIMP014VoIP_Tx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
        }

        /// <summary>
        /// Fills the settings target from CVoipSkypeBase. The addresses are copied as strings, the
        /// ports are narrowed to UInt16, and the auto-detect, logging and log-level values are
        /// converted to bytes.
        /// </summary>
        private void CopyRoomRToEPA(CVoipSkypeBase robj, ref CSFBSettings eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.SFBSettingsSYSTEM.SYSTEM_AUTO_DETECT_SERVER = MyConvert.ToByte(robj.AutoDetectServer);
            eobj.SFBSettingsSYSTEM.SYSTEM_INTERNAL_ADDRESS = robj.InternalAddress;
            eobj.SFBSettingsSYSTEM.SYSTEM_INTERNAL_PORT = MyConvert.ToUInt16(robj.InternalPort);
            eobj.SFBSettingsSYSTEM.SYSTEM_EXTERNAL_ADDRESS = robj.ExternalAddress;
            eobj.SFBSettingsSYSTEM.SYSTEM_EXTERNAL_PORT = MyConvert.ToUInt16(robj.ExternalPort);
            eobj.SFBSettingsSYSTEM.SYSTEM_ENABLE_LOGGING = MyConvert.ToByte(robj.EnableLogging);
            eobj.SFBSettingsSYSTEM.SYSTEM_LOG_LEVEL = MyConvert.ToByte(robj.LogLevel);
        }

        /// <summary>
        /// Converts a CVoipSkypePhone into its user-agent target. Email, password, username and
        /// domain are copied verbatim, and Name is written both as RmrLabel and as the settings
        /// label.
        /// </summary>
        private void CopyRoomRToEPA(CVoipSkypePhone robj, ref CTIMP014SFB_User_Agent eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.RmrLabel = robj.Name;

            eobj.TIMP014SFB_User_AgentSETTINGS.SETTINGS_EMAIL = robj.Email;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD = robj.Password;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME = robj.UserName;
            eobj.TIMP014SFB_User_AgentSETTINGS.SETTINGS_DOMAIN = robj.DomainName;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL = robj.Name;
        }
    }
}
