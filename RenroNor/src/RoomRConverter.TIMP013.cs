/*
 * Copies settings from RoomR-side objects onto the matching EPA-side objects through eight
 * overloads of CopyRoomRToEPA, which the compiler picks by the argument types. There are five
 * channel overloads (standard microphone, telco receive, telco transmit, USB receive, expansion
 * USB receive) and three device-property overloads that all fill a CBoxDev. Each overload only
 * writes fields into the eobj passed by ref, so any field it does not assign keeps whatever value
 * the caller's object already held. The caller therefore has to supply a prepared target. Channel
 * IDs are resolved through EPPT2RoomRCommon.GetEpaId with this.Kernel, and the microphone's
 * digital source label comes from E2RCommon.GetLabelFromLogicalID.
 */
using System;
using DaldaVan;
using RmrProtocol_V10;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region TIMP013 Methods
        #region Copy RoomR To EPA
        /// <summary>
        /// Fills the microphone target section by section: level, AGC, AGC/ALC mode, gating, four
        /// filters, EBUSS and signal generator. robj.Filter must hold at least four entries because
        /// indexes 0 to 3 are read unconditionally. robj.AGC, robj.Gate and robj.SignalGenerator
        /// are dereferenced without checks, so they must not be null.
        /// </summary>
        private void CopyRoomRToEPA(CStandardMicrophone robj, ref CTIMP018SRMicrophone eobj)
        {
            // The ID is derived from the location ID with the flag set to false; only the
            // expansion USB overload passes true.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, this.Kernel);
            // ChannelName is written twice, here as RmrLabel and again as LEVEL_LABEL below, so
            // both targets carry the same text after the copy.
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE = robj.Gain;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // Coarse gain is not copied directly but translated by GetCoarseGainFromRoomR, while
            // the fine gain above is copied as-is.
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE = EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, false);
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // The digital source is stored as a label rather than an ID: ChannelSourceID is looked
            // up through the kernel and the returned label is written.
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC = E2RCommon.GetLabelFromLogicalID(robj.ChannelSourceID, this.Kernel);
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_LABEL = robj.ChannelName;

            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_GAIN = robj.AGC.Gain;
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL = robj.AGC.Target;
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_THRESHOLD = robj.AGC.Threshold;

            // The AGC/ALC mode comes from the microphone object itself, not from the robj.AGC
            // sub-object used just above.
            eobj.TIMP018SRMicrophoneAGC_ALC.TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE = robj.AgcAlcMode;

            // GATING_GROUP and GATING_NONE are fixed at 0 and 1; nothing from robj feeds them.
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP = 0;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE = 1;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            // PA_ADAPT is read from robj directly rather than from robj.Gate, although it lands in
            // the gating section.
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // For a floating-point GateRatio, NaN or a value beyond Decimal's range makes this
            // explicit cast throw OverflowException.
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GATE_RATIO = (Decimal)robj.Gate.GateRatio;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            // Bandwidth, frequency, gain, subtype and slope are rendered to text through MyFormat
            // with "{0}", while Enable and FilterType are copied unchanged. The four filter blocks
            // are identical except that index 0 maps to FILTER_1, 1 to FILTER_2, 2 to FILTER_3 and
            // 3 to FILTER_4, so an edit to one block must be repeated in the others.
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            // Index 3 is the last filter read, so any fifth or later entry in robj.Filter is
            // ignored.
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            // The EBUSS channel is always set to 0 here.
            eobj.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = 0;
            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            // The generator frequency is narrowed to UInt16 through MyConvert, and that target
            // type holds at most 65535.
            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN = robj.SignalGenerator.Amplitude;
            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
        }

        /// <summary>
        /// Copies a telco receive channel: ID, label, level, noise cancellation, echo cancellation,
        /// clear effect and ALC. robj.NoiseCancellation is dereferenced without a check.
        /// </summary>
        private void CopyRoomRToEPA(CTelcoReceive robj, ref CTIMP013Telco_Rx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, this.Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE = robj.Mute;
            // The receive boost level is narrowed to a byte through MyConvert.
            eobj.TIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL = MyConvert.ToByte(robj.ReceiveBoostLevel);
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
            eobj.TIMP013Telco_RxNC.TIMP013Telco_RxNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            eobj.TIMP013Telco_RxNC.TIMP013Telco_RxNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationDepth;
            // Echo cancellation is always written as off; no field of robj feeds it.
            eobj.TIMP013Telco_RxEC.EC_ENABLE = 0x0;
            eobj.TIMP013Telco_RxCE.CE_ENABLE = robj.ClearEffectEnable;
            eobj.TIMP013Telco_RxALC.ALC_ENABLE = robj.AutomaticLevelControlEnable;
        }

        /// <summary>
        /// For a telco transmit channel only the ID, label and level section are written, with the
        /// channel name again used as both RmrLabel and LEVEL_LABEL.
        /// </summary>
        private void CopyRoomRToEPA(CTelcoTransmit robj, ref CTIMP013Telco_Tx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, this.Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        /// <summary>
        /// Fills a CBoxDev from CTimpDeviceProps: unit, serial port, primary Ethernet, Dante name,
        /// VoIP VLAN, DSCP, an optional second port, VoIP connect, locate, PLINK, VISCA and codec
        /// mute sync. No ID is assigned. Both robj.EthernetValues and robj.VoipVlan.EthernetValues
        /// need at least one entry. SerialPort, DanteCardInfo, VoipVlan, VoipBase and CameraProps
        /// must be non-null.
        /// </summary>
        private void CopyRoomRToEPA(CTimpDeviceProps robj, ref CBoxDev eobj)
        {
            eobj.RmrLabel = robj.Name;
            // This is the only box overload that sets the model, mapping DeviceType through
            // GetEPABoxModelFromRoomr.
            eobj.BoxDevUNIT.BoxDevUNIT_UNIT_MODEL = GetEPABoxModelFromRoomr(robj.DeviceType);
            // This is an explicit byte cast, so in the default unchecked context a DID above 255
            // wraps instead of throwing (300 becomes 44).
            eobj.BoxDevUNIT.UNIT_DID = (Byte)robj.DID;
            eobj.BoxDevUNIT.UNIT_VOIP_MODE = MyConvert.ToByte(robj.VoipSetupType);
            // The flag is written inverted: 1 when EnableFTP converts to false and 0 when it
            // converts to true, so a source value of true yields 0. The other two box overloads
            // use the same inversion.
            eobj.BoxDevUNIT.UNIT_FTP_ENABLE = (!Convert.ToBoolean(robj.EnableFTP)) ? (Byte)1 : (Byte)0;
            eobj.BoxDevUNIT.UNIT_SSH_ENABLE = 0;
            // Unlike the FTP flag, USB mute sync keeps its sense: true yields 1.
            eobj.BoxDevUNIT.UNIT_USB_MUTE_SYNC = (Convert.ToBoolean(robj.UsbAudioMuteSync)) ? (Byte)1 : (Byte)0;
            // Only the baud rate is translated, through GetBaudRateFromRoomR; data bits, stop
            // bits, parity, flow control and echo are copied unchanged.
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_BAUD_RATE = E2RCommon.GetBaudRateFromRoomR(robj.SerialPort.BaudRate);
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_DATA_BITS = robj.SerialPort.DataBits;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_STOP_BITS = robj.SerialPort.StopBits;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_PARITY = robj.SerialPort.Parity;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = robj.SerialPort.FlowControl;
            eobj.BoxDevSERIAL_PORT.BoxDevSERIAL_PORT_SERIAL_PORT_ECHO = robj.SerialPort.Echo;
            // Every primary-port static setting and the DHCP flag come from the first
            // EthernetValues entry.
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP = robj.EthernetValues[0].IPAddress;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET = robj.EthernetValues[0].SubnetMask;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY = robj.EthernetValues[0].Gateway;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS = robj.EthernetValues[0].DNSAddress1;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS = robj.EthernetValues[0].DNSAddress2;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME = robj.EthernetValues[0].DomainName;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[0].DHCPEnable);
            eobj.BoxDevDANTE.DANTE_BDNAME1 = robj.DanteCardInfo.Name;
            // The VoIP VLAN network fields below are taken only from the VLAN's first
            // EthernetValues entry.
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_LLDP_ENABLE = MyConvert.ToByte(robj.VoipVlan.LLDP_MED);
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_ID = MyConvert.ToUInt16(robj.VoipVlan.VoipVlanId);
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_PRIORITY = robj.VoipVlan.SipVlanPriority;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_IP = robj.VoipVlan.EthernetValues[0].IPAddress;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_SUBNET = robj.VoipVlan.EthernetValues[0].SubnetMask;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_GATEWAY = robj.VoipVlan.EthernetValues[0].Gateway;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_DNS = robj.VoipVlan.EthernetValues[0].DNSAddress1;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_STATIC_ALT_DNS = robj.VoipVlan.EthernetValues[0].DNSAddress2;
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_DHCP_ENABLE = MyConvert.ToByte(robj.VoipVlan.EthernetValues[0].DHCPEnable);
            eobj.BoxDevVLAN_VOIP.VLAN_VOIP_UNIQUE_MAC = (Convert.ToBoolean(robj.VoipVlan.RedirectUSBMac)) ? (Byte)1 : (Byte)0;
            // DSCP tagging is taken from VoipBase, not from VoipVlan.
            eobj.BoxDevDSCP.DSCP_SETTING = robj.VoipBase.SipDscpPacketTagging;
            // Avahi is always written as 0, here and in both other box overloads.
            eobj.BoxDevAVAHI.AVAHI_ENABLE = Convert.ToByte(0);

            // The second entry fills VOIP_PORT only when it exists. With a single entry the
            // VOIP_PORT fields keep whatever eobj already held. The MAC is set to the literal "NA"
            // rather than copied.
            if (robj.EthernetValues.Length > 1)
            {
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[1].DHCPEnable);
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP = robj.EthernetValues[1].IPAddress;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET = robj.EthernetValues[1].SubnetMask;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY = robj.EthernetValues[1].Gateway;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS = robj.EthernetValues[1].DNSAddress1;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS = robj.EthernetValues[1].DNSAddress2;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME = robj.EthernetValues[1].DomainName;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_MAC = "NA";
            }

            // VOIP_CONNECT_UPDATE below is fixed at 1, while the port and VLAN flags are narrowed
            // from robj.
            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_PORT = MyConvert.ToByte(robj.VoipLanPort);
            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_VLAN = MyConvert.ToByte(robj.VoipVlan.UseVoIPVLAN);
            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_UPDATE = 0x01;
            // The locate mode is always 0, and only the timeout comes from robj.
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_MODE = 0x00;
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_TIMEOUT = MyConvert.ToByte(robj.LocateTimeout);
            // PLINK long distance is always 0.
            eobj.BoxDevPLINK.PLINK_LONG_DISTANCE = 0;
            // Unlike the cast used for DID, Convert.ToByte throws OverflowException for a numeric
            // value above 255. A bool gives 1 for true and 0 for false. This applies to the VISCA
            // enable, mode and delay.
            eobj.BoxDevVISCA.VISCA_ENABLE = Convert.ToByte(robj.CameraProps.IsEnabled);
            eobj.BoxDevVISCA.VISCA_IP = robj.CameraProps.IPAddress;
            eobj.BoxDevVISCA.VISCA_MODE = Convert.ToByte(robj.CameraProps.ViscaMode);
            eobj.BoxDevVISCA.VISCA_PORT = robj.CameraProps.Port;
            eobj.BoxDevVISCA.VISCA_SWITCH_DELAY = Convert.ToByte(robj.CameraProps.Delay);
            // The codec enable flag is fed from CiscoMuteSync, narrowed to a byte through
            // MyConvert.
            eobj.BoxDevCISCO_CODEC.CISCO_CODEC_ENABLE = MyConvert.ToByte(robj.CiscoMuteSync);
        }

        /// <summary>
        /// Writes a subset of the CBoxDev fields: label, DID, the inverted FTP flag, the primary
        /// port, Avahi, the optional second port and locate. Model, serial port, VLAN, VISCA and
        /// the other sections are not touched and keep their prior values in eobj.
        /// robj.EthernetValues must hold at least one entry.
        /// </summary>
        private void CopyRoomRToEPA(CDialog360DeviceProps robj, ref CBoxDev eobj)
        {
            eobj.RmrLabel = robj.Name;
            eobj.BoxDevUNIT.UNIT_DID = (Byte)robj.DID;
            eobj.BoxDevUNIT.UNIT_FTP_ENABLE = (!Convert.ToBoolean(robj.EnableFTP)) ? (Byte)1 : (Byte)0;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[0].DHCPEnable);
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP = robj.EthernetValues[0].IPAddress;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET = robj.EthernetValues[0].SubnetMask;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY = robj.EthernetValues[0].Gateway;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS = robj.EthernetValues[0].DNSAddress1;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS = robj.EthernetValues[0].DNSAddress2;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME = robj.EthernetValues[0].DomainName;
            eobj.BoxDevAVAHI.AVAHI_ENABLE = Convert.ToByte(0);

            // As in the other box overloads, a one-entry EthernetValues leaves the VOIP_PORT
            // fields as they were.
            if (robj.EthernetValues.Length > 1)
            {
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[1].DHCPEnable);
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP = robj.EthernetValues[1].IPAddress;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET = robj.EthernetValues[1].SubnetMask;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY = robj.EthernetValues[1].Gateway;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS = robj.EthernetValues[1].DNSAddress1;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS = robj.EthernetValues[1].DNSAddress2;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME = robj.EthernetValues[1].DomainName;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_MAC = "NA";
            }

            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_MODE = 0x00;
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_TIMEOUT = MyConvert.ToByte(robj.LocateTimeout);
        }

        /// <summary>
        /// The body matches the Dialog360 overload assignment for assignment; only the source type
        /// differs. The same preconditions apply: at least one EthernetValues entry, and untouched
        /// sections stay as they were.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleDeviceProps robj, ref CBoxDev eobj)
        {
            eobj.RmrLabel = robj.Name;
            eobj.BoxDevUNIT.UNIT_DID = (Byte)robj.DID;
            eobj.BoxDevUNIT.UNIT_FTP_ENABLE = (!Convert.ToBoolean(robj.EnableFTP)) ? (Byte)1 : (Byte)0;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[0].DHCPEnable);
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP = robj.EthernetValues[0].IPAddress;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_SUBNET = robj.EthernetValues[0].SubnetMask;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_GATEWAY = robj.EthernetValues[0].Gateway;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DNS = robj.EthernetValues[0].DNSAddress1;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_ALT_DNS = robj.EthernetValues[0].DNSAddress2;
            eobj.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_DOMAIN_NAME = robj.EthernetValues[0].DomainName;
            eobj.BoxDevAVAHI.AVAHI_ENABLE = Convert.ToByte(0);

            // The second entry is optional here as well, and the MAC is again the literal "NA".
            if (robj.EthernetValues.Length > 1)
            {
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE = MyConvert.ToByte(robj.EthernetValues[1].DHCPEnable);
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP = robj.EthernetValues[1].IPAddress;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET = robj.EthernetValues[1].SubnetMask;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY = robj.EthernetValues[1].Gateway;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS = robj.EthernetValues[1].DNSAddress1;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS = robj.EthernetValues[1].DNSAddress2;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME = robj.EthernetValues[1].DomainName;
                eobj.BoxDevVOIP_PORT.VOIP_PORT_MAC = "NA";
            }

            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_MODE = 0x00;
            eobj.BoxDevLOCATE.BoxDevLOCATE_LOCATE_TIMEOUT = MyConvert.ToByte(robj.LocateTimeout);
        }

        /// <summary>
        /// Copies a USB receive channel: ID from the location with the flag false, the channel name
        /// as label, and the level section.
        /// </summary>
        private void CopyRoomRToEPA(CUsbReceive robj, ref CTIMP013USB_Rx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, this.Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013USB_RxLEVEL.TIMP013USB_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        /// <summary>
        /// Writes the ID only when assignID is true, passing true as GetEpaId's flag. When assignID
        /// is false, eobj.ID keeps its existing value. serialNumber comes from the caller, not from
        /// robj.
        /// </summary>
        private void CopyRoomRToEPA(CUsbReceiveExp robj, ref CTIMP013USB_Exp_Rx eobj, bool assignID, string serialNumber)
        {
            if (assignID == true)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, this.Kernel);
            }

            // The label and level fields are written whether or not an ID was assigned.
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013USB_Exp_RxLEVEL.TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
            // The serial number is stored exactly as passed, so a null or empty argument lands in
            // EXP_SN unchanged.
            eobj.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN = serialNumber;
        }
        #endregion
        #endregion
    }
}
