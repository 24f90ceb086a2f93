/*
 * Converts RoomR protocol objects into DaldaVan EPA objects and turns IR commands into macro
 * strings. A group of CopyRoomRToEPA overloads covers USB transmit channels, the virtual
 * reference, VoIP system settings, SIP and SFB user agents, VoIP receive and transmit channels,
 * and SFB system settings. Each overload fills fields of an eobj passed by ref. Most of them
 * resolve eobj.ID from the source LocationID through EPPT2RoomRCommon.GetEpaId and Kernel. The
 * VoIP settings overload first calls CopyCertFiles to write certificate data to disk, then stores
 * the certificate names in its TLS fields. GetMacroString switches on an IR command's payload type
 * and delegates to one helper per type, which produces the macro text.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using Slf;


namespace RenroNor
{
    public partial class RoomRConverter 
    {
        /// <summary>
        /// Maps a USB transmit channel onto its EPA object. The ID comes from LocationID with the
        /// flag false. ChannelName is written twice, to RmrLabel and to LEVEL_LABEL. Gain, mute and
        /// the two gain limits are copied into the LEVEL block without conversion, so their values
        /// arrive exactly as robj holds them.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CUsbTransmit robj,
            ref DaldaVan.CTIMP013USB_Tx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013USB_TxLEVEL.TIMP013USB_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }
        /// <summary>
        /// Expansion-device variant of the USB transmit mapping. The ID is written only when
        /// assignID is true, and GetEpaId is then called with the flag true. When assignID is false
        /// the ID already in eobj is kept, so a caller can refill an object that already has one.
        /// serialNumber comes from the caller, not from robj, and lands in the EXP block.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CUsbTransmitExp robj,
            ref DaldaVan.CTIMP013USB_Exp_Tx eobj, bool assignID, string serialNumber)
        {
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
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
        /// Copies only the name, into RmrLabel and LEVEL_LABEL. No ID and no level values are
        /// assigned here, so whatever eobj already carries in those fields stays as it was.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVirtualReference robj,
            ref DaldaVan.CTIMP013Virtual_Reference eobj)
        {
            eobj.RmrLabel = robj.Name;
            eobj.TIMP013Virtual_ReferenceLEVEL.TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL = robj.Name;
        }

        /// <summary>
        /// Fills the VoIP system settings. VoipConnections[0] feeds the primary fields and
        /// VoipConnections[1] feeds every SECONDARY_ field, so the list must hold at least two
        /// entries. CaCertificates is indexed 0 to 4, so it needs at least five entries.
        /// SipPrivateCertificate and SipPublicCertificate must be non-null. Numeric values pass
        /// through MyConvert to each field's width: ports to UInt16, flags and timers to Byte, and
        /// session timers to UInt32.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipBase robj,
            ref DaldaVan.CVoipSettings eobj, bool sipLogEnable)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // Primary SIP stack ports and user domain, all from connection 0.
            eobj.VoipSettingsSYSTEM.SYSTEM_STACK_TCP_PORT              = MyConvert.ToUInt16(robj.VoipConnections[0].StackTcpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_STACK_UDP_PORT              = MyConvert.ToUInt16(robj.VoipConnections[0].StackUdpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_STACK_TLS_PORT              = MyConvert.ToUInt16(robj.VoipConnections[0].StackTlsPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_USER_DOMAIN                 = robj.VoipConnections[0].UserDomain;
            // The same four values for the secondary stack, from connection 1.
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TCP_PORT    = MyConvert.ToUInt16(robj.VoipConnections[1].StackTcpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_UDP_PORT    = MyConvert.ToUInt16(robj.VoipConnections[1].StackUdpPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_STACK_TLS_PORT    = MyConvert.ToUInt16(robj.VoipConnections[1].StackTlsPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_USER_DOMAIN       = robj.VoipConnections[1].UserDomain;
            // Primary registrar and outbound proxy come from connection 0. Their secondary
            // counterparts are assigned further down, from connection 1.
            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRAR_ADDRESS           = robj.VoipConnections[0].RegistarAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRAR_PORT              = MyConvert.ToUInt16(robj.VoipConnections[0].RegistarPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_ADDRESS      = robj.VoipConnections[0].OutboundProxyAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_OUTBOUND_PROXY_PORT         = MyConvert.ToUInt16(robj.VoipConnections[0].OutboundProxyPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_TRANSPORT_TYPE              = robj.VoipConnections[0].TransportType;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_TRANSPORT_TYPE    = robj.VoipConnections[1].TransportType;
            // Registration and refer values are narrowed to UInt16, while the dial tone duration
            // and DTMF relay are assigned without conversion.
            eobj.VoipSettingsSYSTEM.SYSTEM_REGISTRATION_EXPIRE_INSEC   = MyConvert.ToUInt16(robj.RegistrationExpire_inSec);
            eobj.VoipSettingsSYSTEM.SYSTEM_REFER_TIMEOUT_INMSEC        = MyConvert.ToUInt16(robj.UnRegistrationExpire_inSec);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIALTONE_DURATION_INMSEC    = robj.DialToneDuration_inMSec;
            eobj.VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY                  = robj.DtmfRelay;
            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_REFRESH_BYUPDATE = MyConvert.ToByte(robj.SessionTimerRefreshByUpdate);
            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_MINIMUM_ALLOWED  = MyConvert.ToUInt32(robj.SessionTimerMinimumAllowed);
            eobj.VoipSettingsSYSTEM.SYSTEM_SESSION_TIMER_SESSION_EXPIRES  = MyConvert.ToUInt32(robj.SessionTimerSessionExpires);
            // These two file names are fixed strings, not taken from robj, so every conversion
            // writes the same names.
            eobj.VoipSettingsSYSTEM.SYSTEM_SDP_FILENAME                = "c1_media.txt";
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_FILENAME          = "c1_dialplan.txt";
            eobj.VoipSettingsSYSTEM.SYSTEM_DEBUG_LEVEL                 = robj.DebugLevel;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_ADDRESS = robj.VoipConnections[1].RegistarAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_PORT    = MyConvert.ToUInt16(robj.VoipConnections[1].RegistarPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS = robj.VoipConnections[1].OutboundProxyAddress;
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT    = MyConvert.ToUInt16(robj.VoipConnections[1].OutboundProxyPort);
            // Digit map timers are narrowed to Byte, while the start timeout is narrowed to
            // UInt16.
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_SHORT_TIMER        = MyConvert.ToByte(robj.DigitMapShortTimer);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_LONGTIMER          = MyConvert.ToByte(robj.DigitMapLongTimer);
            eobj.VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_START_TIMEOUT      = MyConvert.ToUInt16(robj.DigitMapStartTimeout);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_ENABLE             = MyConvert.ToByte(robj.Secondary_Enable);
            eobj.VoipSettingsSYSTEM.SYSTEM_SIP_DSCP_PACKET_TAGGING      = robj.SipDscpPacketTagging;
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_DSCP_PACKET_TAGGING      = robj.RtpDscpPacketTagging;
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_START_PORT               = MyConvert.ToUInt16(robj.RtpStartPort);
            eobj.VoipSettingsSYSTEM.SYSTEM_RTP_RANGE                    = MyConvert.ToUInt16(robj.RtpRange);
            // Each connection's ObpEnable goes to its own primary or secondary flag.
            eobj.VoipSettingsSYSTEM.SYSTEM_OBP_ENABLE                   = MyConvert.ToByte(robj.VoipConnections[0].ObpEnable);
            eobj.VoipSettingsSYSTEM.SYSTEM_SECONDARY_OBPENABLE          = MyConvert.ToByte(robj.VoipConnections[1].ObpEnable);
            eobj.VoipSettingsSYSTEM.SYSTEM_ENABLE_SRTP                  = robj.EnableSRTCP;
            // Convert.ToByte on a bool gives 1 for true and 0 for false, so sipLogEnable = true
            // stores 1. This value comes from the caller, not from robj.
            eobj.VoipSettingsSYSTEM.SYSTEM_PRINT_SIP_MESSAGES           = Convert.ToByte(sipLogEnable);
            // The four DNS server entries are copied one to one.
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSSERVER1 = robj.DNSServer1;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSSERVER2 = robj.DNSServer2;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSSERVER3 = robj.DNSServer3;
            eobj.VoipSettingsSYSTEM.SYSTEM_DNSSERVER4 = robj.DNSServer4;
            eobj.VoipSettingsSYSTEM.SYSTEM_TLS_ENABLE = Convert.ToByte(robj.EnableTLS);
            // Certificate files are written before their names are stored. The names placed in the
            // TLS fields below are the same Name values that CopyCertFiles passes to
            // GetCertFilePath. A certificate with an empty name gets no file, but its empty name
            // is still assigned here.
            CopyCertFiles(robj);
            eobj.VoipSettingsSYSTEM.SYSTEM_TLS_PRIVATE_KEY = robj.SipPrivateCertificate.Name;
            // The five CA slots take CaCertificates[0] through [4] with +=, so each name is
            // appended to whatever string the field already holds. A null field plus "x" yields
            // "x".
            eobj.VoipSettingsSYSTEM.SYSTEM_TLS_CACERT1 += robj.CaCertificates[0].Name;
            eobj.VoipSettingsSYSTEM.SYSTEM_TLS_CACERT2 += robj.CaCertificates[1].Name;
            eobj.VoipSettingsSYSTEM.SYSTEM_TLS_CACERT3 += robj.CaCertificates[2].Name;
            eobj.VoipSettingsSYSTEM.SYSTEM_TLS_CACERT4 += robj.CaCertificates[3].Name;
            eobj.VoipSettingsSYSTEM.SYSTEM_TLS_CACERT5 += robj.CaCertificates[4].Name;
            eobj.VoipSettingsSYSTEM.SYSTEM_TLS_LOCAL_CERT = robj.SipPublicCertificate.Name;

            // Auto-configuration block. The URL field takes robj.FQDN, and both enable flags are
            // narrowed to Byte.
            eobj.VoipSettingsSYSTEM.SYSTEM_VOIP_CFG_ENABLE             = MyConvert.ToByte(robj.VoipAutoConfigEnable);
            eobj.VoipSettingsSYSTEM.SYSTEM_VOIP_CFG_URL                = robj.FQDN;
            eobj.VoipSettingsSYSTEM.SYSTEM_VOIP_CFG_USERNAME           = robj.VoipAutoConfigUserName;
            eobj.VoipSettingsSYSTEM.SYSTEM_VOIP_CFG_PASSWORD           = robj.VoipAutoConfigPassword;
            eobj.VoipSettingsSYSTEM.SYSTEM_VOIP_CFG_AUTO               = MyConvert.ToByte(robj.VoipAutoConfigOnBoot);
        }

        /// <summary>
        /// Writes certificate bytes to files named by each certificate's Name: all CA certificates
        /// first, then the private certificate, then the public one. Each write has its own try
        /// block. A failure is passed, with the file name and the exception message, to
        /// E2RCommon.ThrowNotImplementedException at Error level.
        /// </summary>
        private void CopyCertFiles(RmrProtocol_V10.CVoipBase robj)
        {
            // Walks every entry in CaCertificates, not only the five whose names the settings
            // store.
            foreach (RmrProtocol_V10.CCertificate cert in robj.CaCertificates)
            {
                // Entries with a null or empty Name are skipped, so no file is created for them.
                if (String.IsNullOrEmpty(cert.Name) == false) //Name can be null if cert data was not provided
                {
                    try
                    {
                        // File.Create overwrites any existing file at that path. The whole
                        // CertificateData array is written from offset 0. A null CertificateData
                        // under a non-empty name throws inside the try and is reported through the
                        // catch below.
                        FileStream fs = File.Create(GetCertFilePath(cert.Name));
                        fs.Write(cert.CertificateData, 0, cert.CertificateData.Length);
                        fs.Flush();
                        fs.Close();
                    }
                    catch (Exception e)
                    {
                        // The message combines the certificate name with the exception text, so
                        // the log shows which file failed.
                        E2RCommon.ThrowNotImplementedException("CopyCertFiles", "Create file " + cert.Name + " threw exception: " + e.Message, LogLevel.Error);
                    }
                }
            }

            // The private certificate follows the same rule: it is written only when its Name is
            // non-empty.
            if (String.IsNullOrEmpty(robj.SipPrivateCertificate.Name) == false) //Name can be null if cert data was not provided
            {
                try
                {
                    // As with the CA files, this overwrites any file of the same name and writes
                    // the full data array.
                    FileStream fs = File.Create(GetCertFilePath(robj.SipPrivateCertificate.Name));
                    fs.Write(robj.SipPrivateCertificate.CertificateData, 0, robj.SipPrivateCertificate.CertificateData.Length);
                    fs.Flush();
                    fs.Close();
                }
                catch (Exception e)
                {
                    E2RCommon.ThrowNotImplementedException("CopyCertFiles", "Create file " + robj.SipPrivateCertificate.Name + " threw exception: " + e.Message, LogLevel.Error);
                }
            }

            // The public certificate is handled the same way. Its Name later becomes
            // SYSTEM_TLS_LOCAL_CERT.
            if (String.IsNullOrEmpty(robj.SipPublicCertificate.Name) == false) //Name can be null if cert data was not provided
            {
                try
                {
                    FileStream fs = File.Create(GetCertFilePath(robj.SipPublicCertificate.Name));
                    fs.Write(robj.SipPublicCertificate.CertificateData, 0, robj.SipPublicCertificate.CertificateData.Length);
                    fs.Flush();
                    fs.Close();
                }
                catch (Exception e)
                {
                    E2RCommon.ThrowNotImplementedException("CopyCertFiles", "Create file " + robj.SipPublicCertificate.Name + " threw exception: " + e.Message, LogLevel.Error);
                }
            }
        }

        /// <summary>
        /// Maps a SIP user agent. Primary and secondary user names and passwords go to separate
        /// fields. UAEnable and AutoAnswerEnable are narrowed to Byte through MyConvert. Name fills
        /// both RmrLabel and SETTINGS_LABEL.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipPhone robj,
            ref DaldaVan.CTIMP014User_Agent eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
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
        /// VoIP receive channel. It has the same shape as the USB transmit mapping: an ID from
        /// LocationID, ChannelName as both labels, and gain, mute and limits copied unchanged into
        /// the LEVEL block.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipReceive robj,
                   ref DaldaVan.CTIMP014VoIP_Rx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP014VoIP_RxLEVEL.TIMP014VoIP_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        /// <summary>
        /// VoIP transmit channel, filled the same way into the Tx LEVEL block.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipTransmit robj,
                   ref DaldaVan.CTIMP014VoIP_Tx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }
        /// <summary>
        /// SFB system settings. No label is set. Both ports are narrowed to UInt16, and
        /// auto-detect, logging and log level are narrowed to Byte.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipSkypeBase robj,
           ref DaldaVan.CSFBSettings eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.SFBSettingsSYSTEM.SYSTEM_AUTO_DETECT_SERVER = MyConvert.ToByte(robj.AutoDetectServer);
            eobj.SFBSettingsSYSTEM.SYSTEM_INTERNAL_ADDRESS   = robj.InternalAddress;
            eobj.SFBSettingsSYSTEM.SYSTEM_INTERNAL_PORT      = MyConvert.ToUInt16(robj.InternalPort);
            eobj.SFBSettingsSYSTEM.SYSTEM_EXTERNAL_ADDRESS   = robj.ExternalAddress;
            eobj.SFBSettingsSYSTEM.SYSTEM_EXTERNAL_PORT      = MyConvert.ToUInt16(robj.ExternalPort);
            eobj.SFBSettingsSYSTEM.SYSTEM_ENABLE_LOGGING     = MyConvert.ToByte(robj.EnableLogging);
            eobj.SFBSettingsSYSTEM.SYSTEM_LOG_LEVEL          = MyConvert.ToByte(robj.LogLevel);
        }

        /// <summary>
        /// SFB user agent. Name goes to RmrLabel and to the settings label, alongside email,
        /// credentials and domain.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoipSkypePhone robj,
            ref DaldaVan.CTIMP014SFB_User_Agent eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.Name;
            eobj.TIMP014SFB_User_AgentSETTINGS.SETTINGS_EMAIL       = robj.Email;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD = robj.Password;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME = robj.UserName;
            eobj.TIMP014SFB_User_AgentSETTINGS.SETTINGS_DOMAIN      = robj.DomainName;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL = robj.Name;
        }

        /// <summary>
        /// Translates one IR command into macro text by dispatching on PayloadType. The chosen
        /// helper writes macrostring, and its return value becomes the result. Only the GetValue,
        /// MatrixCmd, RunCommand and SetValue helpers, plus the default branch, receive error.
        /// stripPrefix reaches only the SetRelValue and SetValue helpers. Every branch assigns
        /// Result, so it is definitely assigned at the return.
        /// </summary>
        private bool GetMacroString(RmrProtocol_V10.IRCommand irobj, ref string macrostring, ref EPAT2RoomR.EErrorCodes error, bool stripPrefix = false)
        {
            bool Result;

            switch (irobj.PayloadType)
            {
                case RmrProtocol_V10.Constants.EPayloadType.ClearFilter:
                    // The as cast yields null when irobj is not the class that matches its
                    // PayloadType, and the helper then receives null. The switch relies on each
                    // payload type being paired with its own class.
                    RmrProtocol_V10.CClearFilter clr = irobj as RmrProtocol_V10.CClearFilter;
                    Result = GetClearFilterMacroString(clr, ref macrostring);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.ClearMatrix:
                    RmrProtocol_V10.CClearMatrix cm = irobj as RmrProtocol_V10.CClearMatrix;
                    Result = GetClearMatrixMacroString(cm, ref macrostring);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.CrossoverFilter:
                    RmrProtocol_V10.CCrossoverFilterCmd xfilt = irobj as RmrProtocol_V10.CCrossoverFilterCmd;
                    Result = GetCrossoverMacroString(xfilt, ref macrostring);
                    break;
                // GetValue passes error through, so the helper can set a specific code when it
                // fails.
                case RmrProtocol_V10.Constants.EPayloadType.GetValue:
                    RmrProtocol_V10.CGetValue getval = irobj as RmrProtocol_V10.CGetValue;
                    Result = GetGetValueMacroString(getval, ref macrostring, ref error);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.HornFilter:
                    RmrProtocol_V10.CHornFilterCmd hfilt = irobj as RmrProtocol_V10.CHornFilterCmd;
                    Result = GetHornMacroString(hfilt, ref macrostring);
                    break;
                // MacroDelay and MacroDelaySec are separate payload types with separate helpers.
                case RmrProtocol_V10.Constants.EPayloadType.MacroDelay:
                    RmrProtocol_V10.CMacroDelay complx = irobj as RmrProtocol_V10.CMacroDelay;
                    Result = GetDelayMacroString(complx, ref macrostring);
                    break;

                case RmrProtocol_V10.Constants.EPayloadType.MacroDelaySec:
                    RmrProtocol_V10.CMacroDelaySec macdelSec = irobj as RmrProtocol_V10.CMacroDelaySec;
                    Result = GetDelaySecMacroString(macdelSec, ref macrostring);
                    break;

                // MatrixCmd also receives error, unlike the other filter and matrix commands.
                case RmrProtocol_V10.Constants.EPayloadType.MatrixCmd:
                    RmrProtocol_V10.CMatrixCmd mtrx = irobj as RmrProtocol_V10.CMatrixCmd;
                    Result = GetMatrixMacroString(mtrx, ref macrostring, ref error);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.NotchFilter:
                    RmrProtocol_V10.CNotchFilterCmd nfilt = irobj as RmrProtocol_V10.CNotchFilterCmd;
                    Result = GetNotchMacroString(nfilt, ref macrostring);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.PassFilter:
                    RmrProtocol_V10.CPassFilterCmd pfilt = irobj as RmrProtocol_V10.CPassFilterCmd;
                    Result = GetPassMacroString(pfilt, ref macrostring);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.PeqFilter:
                    RmrProtocol_V10.CPeqFilterCmd peqfilt = irobj as RmrProtocol_V10.CPeqFilterCmd;
                    Result = GetPeqMacroString(peqfilt, ref macrostring);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.Ramp:
                    RmrProtocol_V10.CRamp ramp = irobj as RmrProtocol_V10.CRamp;
                    Result = GetRampMacroString(ramp, ref macrostring);
                    break;
                // RunCommand receives error as well.
                case RmrProtocol_V10.Constants.EPayloadType.RunCommand:
                    RmrProtocol_V10.CRunCommand rcmd = irobj as RmrProtocol_V10.CRunCommand;
                    Result = GetRunMacroString(rcmd, ref macrostring, ref error);
                    break;
                // The relative and absolute set commands are the only ones that take stripPrefix.
                // The absolute form also takes error.
                case RmrProtocol_V10.Constants.EPayloadType.SetRelValue:
                    RmrProtocol_V10.CSetRelativeValue setrv = irobj as RmrProtocol_V10.CSetRelativeValue;
                    Result = GetSetRelMacroString(setrv, ref macrostring, stripPrefix);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.SetValue:
                    RmrProtocol_V10.CSetValue setv = irobj as RmrProtocol_V10.CSetValue;
                    Result = GetSetValueMacroString(setv, ref macrostring, stripPrefix ,ref error);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.ShelvingFilter:
                    RmrProtocol_V10.CShelvingFilterCmd sfilt = irobj as RmrProtocol_V10.CShelvingFilterCmd;
                    Result = GetShelvingMacroString(sfilt, ref macrostring);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.SystemDefault:
                    RmrProtocol_V10.CSystemDefault sysdefault = irobj as RmrProtocol_V10.CSystemDefault;
                    Result = GetDefaultMacroString(sysdefault, ref macrostring);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.SystemReset:
                    RmrProtocol_V10.CSystemReset sysreset = irobj as RmrProtocol_V10.CSystemReset;
                    Result = GetResetMacroString(sysreset, ref macrostring);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.SystemShutdown:
                    RmrProtocol_V10.CSystemShutdown sysshut = irobj as RmrProtocol_V10.CSystemShutdown;
                    Result = GetShutdownMacroString(sysshut, ref macrostring);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.SystemShutdownPrep:
                    RmrProtocol_V10.CSystemShutdownPrep sysshutprep = irobj as RmrProtocol_V10.CSystemShutdownPrep;
                    Result = GetShutdownPrepMacroString(sysshutprep, ref macrostring);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.VersionCmd:
                    RmrProtocol_V10.CVersionCmd vcmd = irobj as RmrProtocol_V10.CVersionCmd;
                    Result = GetVersionMacroString(vcmd, ref macrostring);
                    break;
                case RmrProtocol_V10.Constants.EPayloadType.ManualCameraCmd:
                    RmrProtocol_V10.CManualCameraCmd mancam = irobj as RmrProtocol_V10.CManualCameraCmd;
                    Result = GetManualCameraMacroString(mancam, ref macrostring);
                    break;
                // For a payload type with no case, Result is false and error is set to
                // MacroCommandTranslationNotImplemented before the report call. A caller that
                // keeps running therefore sees that code, and macrostring is left unchanged.
                default:
                    Result = false;
                    error = EPAT2RoomR.EErrorCodes.MacroCommandTranslationNotImplemented;
                    E2RCommon.ThrowNotImplementedException("GetMacroString", EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented.", irobj.PayloadType.ToString()), LogLevel.Error);
                    break;
            }

            // This returns the helper's result, or false from the default branch.
            return Result;
        }
    }
}
