/*
 * Copies the settings of a loudspeaker output, a voice-lift channel and a stack from
 * RmrProtocol_V10 objects into matching DaldaVan objects, through three CopyRoomRToEPA overloads.
 * Each overload sets fields on the object it is given and never assigns a new object to the ref
 * parameter. Numeric filter values are turned into text, and some target fields get fixed values
 * instead of input data. The stack overload ends by calling CopyCertFiles. That method writes any
 * 802.1X certificate and key data to files in _DestinationDirectory, and GetCertFilePath rejects
 * any file name that resolves outside that directory.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region Copy To EPA Area
        /// <summary>
        /// Fills a speaker object field by field from a speaker output. robj.Filter must hold at
        /// least four entries and GraphicEqualizer.EQBand at least ten, or the indexing throws
        /// IndexOutOfRangeException. Entries past those counts are ignored.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CSpeakerOutput robj, ref DaldaVan.CTIMP017Speaker eobj)
        {
            // The target ID is not copied from the input. It is derived from LocationID by
            // EPPT2RoomRCommon.GetEpaId, using the Kernel instance of this converter.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // ChannelName is written to two places: the object label here and the level label
            // below. Both stay the same only if both lines are kept.
            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_LABEL = robj.ChannelName;

            // For each of the four filters, the numeric fields (bandwidth, frequency, gain,
            // subtype, slope) are passed through MyFormat with "{0}" and stored as text. Enable
            // and FilterType are assigned as they are.
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // The equalizer's EqAction value goes into the ENABLE field. Bands 0 to 9 map to
            // GAIN_1 to GAIN_10, so the target numbering is the source index plus one.
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = robj.GraphicEqualizer.EQBand[0].EqFilter;
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = robj.GraphicEqualizer.EQBand[1].EqFilter;
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = robj.GraphicEqualizer.EQBand[2].EqFilter;
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = robj.GraphicEqualizer.EQBand[3].EqFilter;
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = robj.GraphicEqualizer.EQBand[4].EqFilter;
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = robj.GraphicEqualizer.EQBand[5].EqFilter;
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = robj.GraphicEqualizer.EQBand[6].EqFilter;
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = robj.GraphicEqualizer.EQBand[7].EqFilter;
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = robj.GraphicEqualizer.EQBand[8].EqFilter;
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = robj.GraphicEqualizer.EQBand[9].EqFilter;

            eobj.TIMP017SpeakerLIMITER.TIMP017SpeakerLIMITER_LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.TIMP017SpeakerLIMITER.TIMP017SpeakerLIMITER_LIMITER_THRESHOLD = robj.Limiter.Threshold;

            eobj.TIMP017SpeakerDELAY.TIMP017SpeakerDELAY_DELAY_ENABLE = robj.Delay.Enable;
            eobj.TIMP017SpeakerDELAY.TIMP017SpeakerDELAY_DELAY_VALUE = robj.Delay.DelayTiming;

            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE = robj.Compressor.Enable;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP = robj.Compressor.CompressorGroup;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN = robj.Compressor.Gain;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD = robj.Compressor.Threshold;
            // Attack and CompressorRatio need an explicit decimal conversion, which the other
            // compressor fields do not.
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK = (decimal)robj.Compressor.Attack;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO = (decimal)robj.Compressor.CompressorRatio;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE = robj.Compressor.Release;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY = robj.Compressor.DelayTime;

            // The EBUSS reference channel is always set to 0, whatever the input holds.
            eobj.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = 0;
        }

        /// <summary>
        /// Fills a voice-lift object from a voice-lift channel. Unlike the speaker overload, it
        /// sets no ID, so any ID on eobj is left as it was. robj.Zone must hold at least twelve
        /// entries.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CVoiceLift robj, ref DaldaVan.CTIMP013Bma360_Voice_Lift eobj)
        {
            // ChannelName is used for both the object label and the level label, as in the speaker
            // overload.
            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013Bma360_Voice_LiftLEVEL.TIMP013Bma360_Voice_LiftLEVEL_LEVEL_LABEL = robj.ChannelName;
            eobj.TIMP013Bma360_Voice_LiftLEVEL.TIMP013Bma360_Voice_LiftLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Bma360_Voice_LiftLEVEL.TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Bma360_Voice_LiftLEVEL.TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013Bma360_Voice_LiftLEVEL.TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MUTE = robj.Mute;

            eobj.TIMP013Bma360_Voice_LiftGATING.TIMP013Bma360_Voice_LiftGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013Bma360_Voice_LiftGATING.TIMP013Bma360_Voice_LiftGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP013Bma360_Voice_LiftGATING.TIMP013Bma360_Voice_LiftGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013Bma360_Voice_LiftGATING.TIMP013Bma360_Voice_LiftGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;
            // GateRatio is the only gating field that needs an explicit decimal conversion.
            eobj.TIMP013Bma360_Voice_LiftGATING.TIMP013Bma360_Voice_LiftGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            // The gating group is fixed at 0 and is not taken from robj.Gate.
            eobj.TIMP013Bma360_Voice_LiftGATING.TIMP013Bma360_Voice_LiftGATING_GATING_GROUP = 0;
            eobj.TIMP013Bma360_Voice_LiftGATING.TIMP013Bma360_Voice_LiftGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013Bma360_Voice_LiftGATING.TIMP013Bma360_Voice_LiftGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013Bma360_Voice_LiftGATING.TIMP013Bma360_Voice_LiftGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;

            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ROUTE_TYPE = robj.RouteType;
            // Zone indexes 0 to 11 map to the fields numbered 1 to 12. Attenuation is filled for
            // all twelve zones first, then Enable.
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_1 = robj.Zone[0].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_2 = robj.Zone[1].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_3 = robj.Zone[2].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_4 = robj.Zone[3].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_5 = robj.Zone[4].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_6 = robj.Zone[5].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_7 = robj.Zone[6].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_8 = robj.Zone[7].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_9 = robj.Zone[8].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_10 = robj.Zone[9].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_11 = robj.Zone[10].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ATTEN_12 = robj.Zone[11].Attenuation;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_1 = robj.Zone[0].Enable;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_2 = robj.Zone[1].Enable;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_3 = robj.Zone[2].Enable;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_4 = robj.Zone[3].Enable;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_5 = robj.Zone[4].Enable;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_6 = robj.Zone[5].Enable;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_7 = robj.Zone[6].Enable;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_8 = robj.Zone[7].Enable;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_9 = robj.Zone[8].Enable;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_10 = robj.Zone[9].Enable;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_11 = robj.Zone[10].Enable;
            eobj.TIMP013Bma360_Voice_LiftVOICE_LIFT.VOICE_LIFT_ENABLE_12 = robj.Zone[11].Enable;

        }

        /// <summary>
        /// Fills the stack device from the stack settings. Many SYSTEM, NOTIFICATION and LOCATION
        /// fields are set to fixed values, so earlier contents of those fields are overwritten.
        /// Only the 802.1X certificate data leaves the object: CopyCertFiles writes it to disk at
        /// the end.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CStackSettings robj, ref DaldaVan.CStackDev eobj)
        {
            eobj.StackDevSYSTEM.SYSTEM_SFTYMUTE = 0;
            eobj.StackDevSYSTEM.SYSTEM_MASTER = "BLANK";
            // The resync fields are set as the text "0" in SYSTEM but as the number 0 in
            // NOTIFICATION.
            eobj.StackDevSYSTEM.SYSTEM_SW_RESYNC = "0";
            eobj.StackDevSYSTEM.SYSTEM_HW_RESYNC = "0";
            eobj.StackDevSYSTEM.SYSTEM_ASYNC_FMT = 1;
            eobj.StackDevSYSTEM.SYSTEM_CHAN_NUMBER_EXTEND = robj.HighChannelCLinkCount;
            eobj.StackDevNOTIFICATION.NOTIFICATION_SW_RESYNC = 0;
            eobj.StackDevNOTIFICATION.NOTIFICATION_HW_RESYNC = 0;
            // The same TimeZone text is used twice: mapped through E2RCommon.GetTimeZone into
            // CLOCK_TIME_ZONE, and stored unchanged as CLOCK_TIME_ZONE_NAME further down.
            eobj.StackDevCLOCK.CLOCK_TIME_ZONE = E2RCommon.GetTimeZone(robj.TimeZone);
            // The daylight-saving flag is converted to a byte by MyConvert.ToByte, as the SMTP
            // enable flag is.
            eobj.StackDevCLOCK.CLOCK_DAYLIGHT_SAVING = MyConvert.ToByte(robj.UseDaylightSavings);
            eobj.StackDevCLOCK.CLOCK_NTP_IP1 = robj.NTP_Server1;
            eobj.StackDevCLOCK.CLOCK_NTP_IP2 = robj.NTP_Server2;
            // NTP enable is not a direct copy. E2RCommon.GetNtpClockMaster computes it from
            // NtpClockMaster and Kernel.
            eobj.StackDevCLOCK.CLOCK_NTP_ENABLE = E2RCommon.GetNtpClockMaster(robj.NtpClockMaster, Kernel);
            eobj.StackDevCLOCK.CLOCK_TIME_ZONE_NAME = robj.TimeZone;
            // All location fields except the site name are cleared to empty strings. StackName
            // becomes both the site name and the discovery ID.
            eobj.StackDevLOCATION.LOCATION_COUNTRY = string.Empty;
            eobj.StackDevLOCATION.LOCATION_STATE = string.Empty;
            eobj.StackDevLOCATION.LOCATION_CITY = string.Empty;
            eobj.StackDevLOCATION.LOCATION_COMPANY = string.Empty;
            eobj.StackDevLOCATION.LOCATION_BUILDING = string.Empty;
            eobj.StackDevLOCATION.LOCATION_ROOM = string.Empty;
            eobj.StackDevLOCATION.LOCATION_REGION = string.Empty;
            eobj.StackDevLOCATION.LOCATION_SITE_NAME = robj.StackName;
            eobj.StackDevDISCOVERY.DISCOVERY_ID = robj.StackName;
            eobj.StackDevSMTP.SMTP_EMAIL_GROUP = robj.SMTP.EmailGroup;
            eobj.StackDevSMTP.SMTP_EMAIL_ROUTING = robj.SMTP.EmailRoute;
            eobj.StackDevSMTP.SMTP_ENABLE = MyConvert.ToByte(robj.SMTP.UseSMTP);
            eobj.StackDevADMIN.ADMIN_USERNAME = robj.UserName;
            eobj.StackDevADMIN.ADMIN_PASSWORD = robj.Password;
            eobj.StackDevSNMP_MGR.SNMP_MGR_IP = robj.SNMPSettings.ManagerIP;
            // If ManagerPort is an integer type and the code runs in the default unchecked
            // context, values above 65535 wrap. For example, 70000 becomes 70000 − 65536 = 4464.
            eobj.StackDevSNMP_MGR.SNMP_MGR_PORT = (ushort)robj.SNMPSettings.ManagerPort;
            eobj.StackDevSNMP_MGR.SNMP_MGR_READ_PASSWORD = robj.SNMPSettings.PublicCommunity;
            eobj.StackDevSNMP_MGR.SNMP_MGR_WRITE_PASSWORD = robj.SNMPSettings.PrivateCommunity;
            eobj.StackDevDOT1X.DOT1X_ANONYMOUS_IDENTITY = robj.DotOneX.AnonymousIdentity;
            eobj.StackDevDOT1X.DOT1X_AUTHTYPE = robj.DotOneX.DotOneXAuthType;
            // Only the names of the CA certificate, client certificate and private key are stored
            // here. CaCert, ClientCert and PrivateKey must be non-null, or these lines throw
            // before CopyCertFiles runs.
            eobj.StackDevDOT1X.DOT1X_CA_CERT = robj.DotOneX.CaCert.Name;
            eobj.StackDevDOT1X.DOT1X_CLIENT_CERTIFICATE = robj.DotOneX.ClientCert.Name;
            eobj.StackDevDOT1X.DOT1X_ENABLE = robj.DotOneX.Enable;
            eobj.StackDevDOT1X.DOT1X_IDENTITY = robj.DotOneX.Identity;
            eobj.StackDevDOT1X.DOT1X_INNER_AUTHENTICATION = robj.DotOneX.InnerAuthentication;
            eobj.StackDevDOT1X.DOT1X_PASSWORD = robj.DotOneX.Password;
            eobj.StackDevDOT1X.DOT1X_PEAP = robj.DotOneX.PEAPVersion;
            eobj.StackDevDOT1X.DOT1X_PRIVATE_KEY = robj.DotOneX.PrivateKey.Name;
            eobj.StackDevDOT1X.DOT1X_PRIVATE_KEY_PASSWORD = robj.DotOneX.PrivateKeyPassword;
            eobj.StackDevDOT1X.DOT1X_USERNAME = robj.DotOneX.Username;
            // Runs only after every field has been assigned, so the device object is fully filled
            // even if a file write then fails.
            CopyCertFiles(robj.DotOneX);
        }

        /// <summary>
        /// Writes the CA certificate, the client certificate and the private key to separate files,
        /// each named by its Name property. An item whose name is null or empty is skipped. Each
        /// write has its own try, so an exception from one file is caught and reported there before
        /// the next item is tried.
        /// </summary>
        private void CopyCertFiles(RmrProtocol_V10.CDotOneX robj)
        {
            if (!string.IsNullOrEmpty(robj.CaCert.Name))
            {
                try
                {
                    // File.Create replaces any existing file with the same resolved path. If
                    // GetCertFilePath rejects the name, its IOException is thrown here and handled
                    // by the catch below.
                    FileStream locfs = File.Create(GetCertFilePath(robj.CaCert.Name));
                    // If CertificateData is null, reading its Length throws, and that exception is
                    // handled by the same catch.
                    locfs.Write(robj.CaCert.CertificateData, 0, robj.CaCert.CertificateData.Length);
                    locfs.Flush();
                    locfs.Close();
                }
                catch (System.Exception ex)
                {
                    // Failures go to E2RCommon.ThrowNotImplementedException at error level,
                    // together with the file name and the exception message.
                    E2RCommon.ThrowNotImplementedException("CopyCertFiles", "Create file " + robj.CaCert.Name + " threw exception: " + ex.Message, Slf.LogLevel.Error);
                }
            }

            if (!string.IsNullOrEmpty(robj.ClientCert.Name))
            {
                try
                {
                    // Same steps as for the CA certificate, using the client certificate's name
                    // and data.
                    FileStream locfs = File.Create(GetCertFilePath(robj.ClientCert.Name));
                    locfs.Write(robj.ClientCert.CertificateData, 0, robj.ClientCert.CertificateData.Length);
                    locfs.Flush();
                    locfs.Close();
                }
                catch (System.Exception ex)
                {
                    E2RCommon.ThrowNotImplementedException("CopyCertFiles", "Create file " + robj.ClientCert.Name + " threw exception: " + ex.Message, Slf.LogLevel.Error);
                }
            }

            if (!string.IsNullOrEmpty(robj.PrivateKey.Name))
            {
                try
                {
                    // Same steps again, for the private key's name and data.
                    FileStream locfs = File.Create(GetCertFilePath(robj.PrivateKey.Name));
                    locfs.Write(robj.PrivateKey.CertificateData, 0, robj.PrivateKey.CertificateData.Length);
                    locfs.Flush();
                    locfs.Close();
                }
                catch (System.Exception ex)
                {
                    E2RCommon.ThrowNotImplementedException("CopyCertFiles", "Create file " + robj.PrivateKey.Name + " threw exception: " + ex.Message, Slf.LogLevel.Error);
                }
            }
        }

        /// <summary>
        /// Turns a certificate file name into an absolute path inside the destination directory,
        /// and throws IOException if the name resolves anywhere else.
        /// </summary>
        private string GetCertFilePath(string name)
        {
            // A null or empty _DestinationDirectory falls back to the current directory.
            // GetFullPath makes the base absolute so it can be compared with the combined path.
            string baseDir = Path.GetFullPath(string.IsNullOrEmpty(_DestinationDirectory) ? "." : _DestinationDirectory);
            // GetFullPath collapses "." and ".." segments. With base "/out", the name "../x.pem"
            // resolves to "/x.pem" and the name "ca.pem" to "/out/ca.pem". If the name is rooted,
            // Path.Combine returns it unchanged, so "/etc/x" is checked as is.
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, name));
            // The prefix ends with a separator, so a sibling such as "/out2/a" is not taken for a
            // child of "/out". A name that resolves to the base itself, such as ".", also fails
            // the check.
            string prefix = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
            // The comparison ignores case. Any path that does not start with the prefix, including
            // the rooted and ".." examples above, ends in the IOException.
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                throw new IOException("File " + name + " is outside the destination directory.");
            return fullPath;
        }
        #endregion
    }
}
