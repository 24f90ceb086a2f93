/*
 * Fills device-side (EPA) configuration objects from RoomR-side settings for five kinds of object:
 * speaker outputs, stack-wide settings, standard microphones, telco receive channels and telco
 * transmit channels. Each CopyRoomRToEPA overload reads one RoomR object and writes field by field
 * into the matching EPA object passed by ref. None of them creates or replaces eobj or its
 * sub-objects, so the caller must supply an EPA object whose section members already exist. Values
 * are mostly copied directly, with a few converted through E2RCommon, MyConvert or Kernel lookups
 * and some fields set to fixed constants. GetNtpClockMaster supports the stack-settings copy by
 * turning a device name into a byte ID.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using ZalviVio;
using RmrProtocol_V10;

namespace SellaTia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Copies one speaker output into a TIMP017 speaker. It writes into the existing LEVEL,
        /// FILTER_1..4, GRAPHICEQ, LIMITER, DELAY, COMPRESSOR and EBUSS sections of eobj and never
        /// reassigns eobj, so each of those sections must be non-null on entry. robj.Filter must
        /// have at least four entries and robj.GraphicEqualizer.EQBand at least ten, or the indexed
        /// reads below throw.
        /// </summary>
        private void CopyRoomRToEPA(CSpeakerOutput robj, ref CTIMP017Speaker eobj)
        {
            // The EPA ID is derived from the RoomR location ID, not copied, so two speakers
            // sharing a LocationID get whatever GetEpaId returns for that same input.
            eobj.ID = GetEpaId(robj.LocationID, false);

            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

            // Filter entries map by position, with Filter[0] to FILTER_1 through Filter[3] to
            // FILTER_4. Bandwidth, frequency, gain and slope are stored as text formatted through
            // MyFormat with "{0}", while Enable and FilterType are copied unchanged.
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_BW = E2RCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_FCY = E2RCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_BW = E2RCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_FCY = E2RCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_BW = E2RCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_FCY = E2RCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_BW = E2RCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_FCY = E2RCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // The equalizer's EqAction becomes the enable flag. Bands map by position, so
            // EQBand[0] goes to GAIN_1 and EQBand[9] to GAIN_10.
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
            // Attack and ratio are explicitly cast to decimal, while the other compressor fields
            // are assigned directly.
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK = (decimal)robj.Compressor.Attack;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO = (decimal)robj.Compressor.CompressorRatio;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE = robj.Compressor.Release;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY = robj.Compressor.DelayTime;

            // The EBUSS reference channel is always reset to 0 and takes nothing from robj.
            eobj.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = 0;
        }

        /// <summary>
        /// Copies stack-wide settings into a stack device. It overwrites the SYSTEM, NOTIFICATION
        /// and LOCATION sections largely with fixed values and takes clock, SMTP, admin and SNMP
        /// values from robj. virtualId is not read in this method.
        /// </summary>
        private void CopyRoomRToEPA(CStackSettings robj, ref CStackDev eobj, string virtualId)
        {
            // These SYSTEM and NOTIFICATION values are constants: safety mute 0, master and resync
            // strings empty, async format 1, and both resync notifications 0. Any earlier content
            // in eobj is discarded.
            eobj.StackDevSYSTEM.SYSTEM_SFTYMUTE = 0;
            eobj.StackDevSYSTEM.SYSTEM_MASTER = string.Empty;
            eobj.StackDevSYSTEM.SYSTEM_HW_RESYNC = string.Empty;
            eobj.StackDevSYSTEM.SYSTEM_SW_RESYNC = string.Empty;
            eobj.StackDevSYSTEM.SYSTEM_ASYNC_FMT = 1;

            eobj.StackDevNOTIFICATION.NOTIFICATION_HW_RESYNC = 0;
            eobj.StackDevNOTIFICATION.NOTIFICATION_SW_RESYNC = 0;

            // The time zone goes through GetTimeZone instead of being copied. The daylight-saving
            // flag is converted to a byte.
            eobj.StackDevCLOCK.CLOCK_TIME_ZONE = GetTimeZone(robj.TimeZone);
            eobj.StackDevCLOCK.CLOCK_DAYLIGHT_SAVING = MyConvert.ToByte(robj.UseDaylightSavings);
            eobj.StackDevCLOCK.CLOCK_NTP_IP1 = robj.NTP_Server1;
            eobj.StackDevCLOCK.CLOCK_NTP_IP2 = robj.NTP_Server2;
            // NTP enable holds the device ID of the named clock master, so a name that matches no
            // known device yields 0.
            eobj.StackDevCLOCK.CLOCK_NTP_ENABLE = GetNtpClockMaster(robj.NtpClockMaster);

            // All location fields except the site name are cleared to empty strings. StackName
            // fills both the site name and the discovery ID, so those two always carry the same
            // text after this call.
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
            // The UseSMTP flag is stored as a byte, while group and routing are copied as they
            // stand.
            eobj.StackDevSMTP.SMTP_ENABLE = MyConvert.ToByte(robj.SMTP.UseSMTP);

            eobj.StackDevADMIN.ADMIN_USERNAME = robj.UserName;
            eobj.StackDevADMIN.ADMIN_PASSWORD = robj.Password;

            eobj.StackDevSNMP_MGR.SNMP_MGR_IP = robj.SNMPSettings.ManagerIP;
            // The manager port is stored as text through ToString. The public and private
            // community strings go into the read and write password fields respectively.
            eobj.StackDevSNMP_MGR.SNMP_MGR_PORT = robj.SNMPSettings.ManagerPort.ToString();
            eobj.StackDevSNMP_MGR.SNMP_MGR_READ_PASSWORD = robj.SNMPSettings.PublicCommunity;
            eobj.StackDevSNMP_MGR.SNMP_MGR_WRITE_PASSWORD = robj.SNMPSettings.PrivateCommunity;
        }

        /// <summary>
        /// Finds the first entry in Kernel.TimpDevicePropObjs whose Name equals master and returns
        /// its DID as a byte. For example, a name that matches a device with DID 5 yields 5, and a
        /// name that matches nothing yields 0.
        /// </summary>
        private byte GetNtpClockMaster(string master)
        {
            byte intMaster = 0x00;

            // FirstOrDefault picks the first match in list order when several devices share a
            // name, and returns null when none match. A null master only matches a device whose
            // Name is also null.
            CTimpDeviceProps props = Kernel.TimpDevicePropObjs.FirstOrDefault(x => x.Name == master);
            if (props != null)
            {
                // Convert.ToByte throws an OverflowException when DID is outside 0 to 255, so a
                // matched device with an out-of-range ID fails the whole copy instead of returning
                // 0.
                intMaster = Convert.ToByte(props.DID);
            }

            return intMaster;
        }
        
        /// <summary>
        /// Copies one standard microphone into a TIMP018 SR microphone. Like the speaker copy, it
        /// writes into eobj's existing sections, including LEVEL, AGC, AGC_ALC, GATING,
        /// FILTER_1..4, EBUSS and SIG_GEN. robj.Filter must have at least four entries.
        /// </summary>
        private void CopyRoomRToEPA(CStandardMicrophone robj, ref CTIMP018SRMicrophone eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);

            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE = robj.Gain;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // Coarse gain is translated through E2RCommon.GetCoarseGainFromRoomR, not copied,
            // unlike the fine gain above it.
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE = E2RCommon.GetCoarseGainFromRoomR(robj.CoarseGain);
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // The digital source is stored as a label resolved from the RoomR logical channel
            // source ID through Kernel, not as the ID itself.
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC = E2RCommon.GetLabelFromLogicalID(robj.ChannelSourceID, Kernel);

            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_GAIN = robj.AGC.Gain;
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL = robj.AGC.Target;
            // The AGC Attack value from RoomR is what fills the EPA response-time field.
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_THRESHOLD = robj.AGC.Threshold;
            eobj.TIMP018SRMicrophoneAGC_ALC.TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE = robj.AgcAlcMode;

            // The gating group is fixed at 0 and GATING_NONE at 1. Only the settings from the mode
            // onward come from robj.Gate.
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP = 0;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE = 1;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            // The power-amp adaptive flag is read from the microphone itself, not from robj.Gate
            // like its neighbours.
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            // Same positional filter mapping as the speaker copy: Filter[0] to FILTER_1 through
            // Filter[3] to FILTER_4, with numeric values stored as text via MyFormat.
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_BW = E2RCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY = E2RCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_BW = E2RCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY = E2RCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_BW = E2RCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY = E2RCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_BW = E2RCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY = E2RCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // The EBUSS channel is always reset to 0.
            eobj.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = 0;

            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            // The generator frequency is converted to an unsigned 16-bit value through
            // MyConvert.ToUInt16. Amplitude fills the gain field.
            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN = robj.SignalGenerator.Amplitude;
            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
        }
        
        /// <summary>
        /// Copies a telco receive channel into its TIMP013 Rx object. It sets the ID, level,
        /// noise-cancellation, clear-effect and ALC fields, and the LEVEL, NC, CE and ALC sections
        /// must already exist.
        /// </summary>
        private void CopyRoomRToEPA(CTelcoReceive robj, ref CTIMP013Telco_Rx eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);

            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013Telco_RxLEVEL.LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE = robj.Mute;
            // The receive boost level is narrowed to a byte through MyConvert.ToByte.
            eobj.TIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL = MyConvert.ToByte(robj.ReceiveBoostLevel);
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // ChannelName is written twice, to RmrLabel and to the LEVEL label, so both stay equal
            // after the copy.
            eobj.TIMP013Telco_RxLEVEL.LEVEL_LABEL = robj.ChannelName;

            eobj.TIMP013Telco_RxNC.TIMP013Telco_RxNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            eobj.TIMP013Telco_RxNC.TIMP013Telco_RxNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationDepth;

            eobj.TIMP013Telco_RxCE.CE_ENABLE = robj.ClearEffectEnable;

            eobj.TIMP013Telco_RxALC.ALC_ENABLE = robj.AutomaticLevelControlEnable;
        }
       
        /// <summary>
        /// Copies a telco transmit channel: its ID, label and the four level fields (gain, mute,
        /// max and min gain). The LEVEL section of eobj must already exist.
        /// </summary>
        private void CopyRoomRToEPA(CTelcoTransmit robj, ref CTIMP013Telco_Tx eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);

            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
        }
    }
}
