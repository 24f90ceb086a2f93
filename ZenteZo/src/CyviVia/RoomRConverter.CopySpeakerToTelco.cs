/*
 * Copies settings from RoomR protocol objects (speaker outputs, stack settings, standard
 * microphones, telco receive and transmit channels) into the matching EPA device objects, one
 * `CopyRoomRToEPA` overload per source type, chosen by the compile-time type of `robj`. Each
 * overload writes into the members of the object passed by `ref` and never replaces `eobj` itself,
 * so the caller must supply a target whose sub-objects already exist. The shared `Kernel` is used
 * to resolve EPA IDs, digital source labels and the NTP master device. Fields with no RoomR
 * counterpart are set to fixed constants rather than left as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenteZo;
using RmrProtocol_V10;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        #region Copy RoomR to EPA functions

        #region RoomR to EPA Speaker

        /// <summary>
        /// Fills every group of a speaker object: ID and label, level, four parametric filters, a
        /// ten-band graphic EQ, limiter, delay and compressor. It ends by setting the EBUSS
        /// reference channel to the constant 0 whatever the input holds. Indexing assumes
        /// `robj.Filter` has at least four entries and `EQBand` at least ten; fewer makes the
        /// indexer throw, after the earlier groups have already been written.
        /// </summary>
        private void CopyRoomRToEPA(CSpeakerOutput robj, ref CTIMP017Speaker eobj)
        {
            // The EPA ID is derived from the RoomR location ID through the shared helper and
            // `Kernel`, the same call every channel overload here makes. The RoomR channel name is
            // kept separately as the label.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            //Level
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

            //Fitler 1 Mapping
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // `Enable` and `FilterType` are copied as they are, while bandwidth, frequency, gain,
            // subtype and slope go through `MyFormat` with a single "{0}" placeholder, so those
            // five EPA fields receive text. The same pattern repeats for each filter, with index n
            // feeding FILTER_(n+1); for example, `Filter[2]` fills FILTER_3.
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            //Fitler 2 Mapping
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            //Fitler 3 Mapping
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            //Fitler 4 Mapping
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            //GraphicEQ
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            // Bands map by position with a one-step offset: `EQBand[0]` goes to GAIN_1 and
            // `EQBand[9]` goes to GAIN_10. The EQ enable flag comes from `EqAction`, not from a
            // per-band value.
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

            //Limiter
            eobj.TIMP017SpeakerLIMITER.TIMP017SpeakerLIMITER_LIMITER_ENABLE = robj.Limiter.Enable;
            // The limiter and delay groups each copy an enable flag plus a single value: the
            // threshold for the limiter and `DelayTiming` for the delay value.
            eobj.TIMP017SpeakerLIMITER.TIMP017SpeakerLIMITER_LIMITER_THRESHOLD = robj.Limiter.Threshold;

            //Delay
            eobj.TIMP017SpeakerDELAY.TIMP017SpeakerDELAY_DELAY_ENABLE = robj.Delay.Enable;
            eobj.TIMP017SpeakerDELAY.TIMP017SpeakerDELAY_DELAY_VALUE = robj.Delay.DelayTiming;

            //Compressor
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE = robj.Compressor.Enable;
            // RoomR's compressor `Gain` lands in the EPA post-gain field. Attack and ratio need
            // explicit decimal casts, while the other compressor values are assigned directly.
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP = robj.Compressor.CompressorGroup;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN = robj.Compressor.Gain;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD = robj.Compressor.Threshold;
            // An explicit conversion to decimal throws `OverflowException` if the source value is
            // outside decimal's range or is not a finite number.
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK = (decimal)robj.Compressor.Attack;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO = (decimal)robj.Compressor.CompressorRatio;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE = robj.Compressor.Release;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY = robj.Compressor.DelayTime;

            //EBUSS
            eobj.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = 0;
        }
        #endregion RoomR to EPA Speaker

        #region RoomR to EPA Stack Settings

        /// <summary>
        /// Builds the stack-wide device object from RoomR stack settings. Resync, safety mute and
        /// notification fields are forced to fixed values, and the clock, SMTP, admin and SNMP
        /// groups are copied. Location details are blanked, except the site name, which takes the
        /// stack name.
        /// </summary>
        private void CopyRoomRToEPA(CStackSettings robj, ref CStackDev eobj)
        {
            // Some system fields hold numbers and others hold strings, so the same zero appears as
            // 0 or "0" depending on the field's type. The async format is fixed at 1.
            eobj.StackDevSYSTEM.SYSTEM_SFTYMUTE = 0;
            eobj.StackDevSYSTEM.SYSTEM_MASTER = "0";
            eobj.StackDevSYSTEM.SYSTEM_SW_RESYNC = "0";
            eobj.StackDevSYSTEM.SYSTEM_HW_RESYNC = "0";
            eobj.StackDevSYSTEM.SYSTEM_ASYNC_FMT = 1;
            // The extended channel-number field is the only system value that comes from the
            // input.
            eobj.StackDevSYSTEM.SYSTEM_CHAN_NUMBER_EXTEND = robj.HighChannelCLinkCount;

            //notifcation
            eobj.StackDevNOTIFICATION.NOTIFICATION_SW_RESYNC = 0;
            // Both notification resync flags are cleared regardless of input.
            eobj.StackDevNOTIFICATION.NOTIFICATION_HW_RESYNC = 0;

            //clock
            eobj.StackDevCLOCK.CLOCK_TIME_ZONE = E2RCommon.GetTimeZone(robj.TimeZone);
            // The time zone is written twice: once converted through `E2RCommon.GetTimeZone`, and
            // once as the raw RoomR name in `CLOCK_TIME_ZONE_NAME` below. The daylight-saving flag
            // and the SMTP enable flag go through `MyConvert.ToByte`.
            eobj.StackDevCLOCK.CLOCK_DAYLIGHT_SAVING = MyConvert.ToByte(robj.UseDaylightSavings);
            eobj.StackDevCLOCK.CLOCK_NTP_IP1 = robj.NTP_Server1;
            eobj.StackDevCLOCK.CLOCK_NTP_IP2 = robj.NTP_Server2;
            // The NTP enable field receives a device ID looked up by name, not a boolean. It is 0
            // when no device has the given name, as traced in `GetNtpClockMaster`.
            eobj.StackDevCLOCK.CLOCK_NTP_ENABLE = GetNtpClockMaster(robj.NtpClockMaster);
            eobj.StackDevCLOCK.CLOCK_TIME_ZONE_NAME = robj.TimeZone;

            //location
            eobj.StackDevLOCATION.LOCATION_COUNTRY = string.Empty;
            // Country, state, city, company, building, room and region are all emptied, so any
            // earlier values in `eobj` are overwritten.
            eobj.StackDevLOCATION.LOCATION_STATE = string.Empty;
            eobj.StackDevLOCATION.LOCATION_CITY = string.Empty;
            eobj.StackDevLOCATION.LOCATION_COMPANY = string.Empty;
            eobj.StackDevLOCATION.LOCATION_BUILDING = string.Empty;
            eobj.StackDevLOCATION.LOCATION_ROOM = string.Empty;
            eobj.StackDevLOCATION.LOCATION_REGION = string.Empty;
            eobj.StackDevLOCATION.LOCATION_SITE_NAME = robj.StackName;

            // The stack name doubles as the discovery ID, so both `LOCATION_SITE_NAME` and
            // `DISCOVERY_ID` change together when the stack is renamed.
            eobj.StackDevDISCOVERY.DISCOVERY_ID = robj.StackName;

            //smtp
            eobj.StackDevSMTP.SMTP_EMAIL_GROUP = robj.SMTP.EmailGroup;
            eobj.StackDevSMTP.SMTP_EMAIL_ROUTING = robj.SMTP.EmailRoute;
            eobj.StackDevSMTP.SMTP_ENABLE = MyConvert.ToByte(robj.SMTP.UseSMTP);

            //admin
            eobj.StackDevADMIN.ADMIN_USERNAME = robj.UserName;
            // Credentials are copied through unchanged from the RoomR settings.
            eobj.StackDevADMIN.ADMIN_PASSWORD = robj.Password;

            //SNMP
            eobj.StackDevSNMP_MGR.SNMP_MGR_IP = robj.SNMPSettings.ManagerIP;
            // The SNMP port is stored as text via `ToString`. The public and private community
            // strings go into the read and write password fields respectively.
            eobj.StackDevSNMP_MGR.SNMP_MGR_PORT = robj.SNMPSettings.ManagerPort.ToString();
            eobj.StackDevSNMP_MGR.SNMP_MGR_READ_PASSWORD = robj.SNMPSettings.PublicCommunity;
            eobj.StackDevSNMP_MGR.SNMP_MGR_WRITE_PASSWORD = robj.SNMPSettings.PrivateCommunity;
        }

        /// <summary>
        /// Maps a device name to a byte ID using the `Kernel` device property list. For example, if
        /// the list holds a device named "A" with DID 5, then "A" gives 5, and any name without a
        /// match gives 0.
        /// </summary>
        private byte GetNtpClockMaster(string master)
        {
            byte temp = 0;
            // `FirstOrDefault` takes the first entry whose `Name` equals `master` exactly
            // (ordinal, case-sensitive), so with duplicate names the earliest in the list wins. It
            // yields null when none match, which leaves `temp` at 0.
            CTimpDeviceProps retval = Kernel.TimpDevicePropObjs.FirstOrDefault(x => x.Name == master);
            if (retval != null)
            {
                // `Convert.ToByte` throws rather than truncating when DID cannot be represented as
                // a value from 0 to 255.
                temp = Convert.ToByte(retval.DID);
            }
            return temp;
        }
        #endregion RoomR to EPA Stack Settings

        #region RoomR to EPA Standard Mics

        /// <summary>
        /// Copies a standard microphone into the EPA microphone object: level, AGC, gating, four
        /// filters, EBUSS channel and signal generator. The same four-entry `Filter` precondition
        /// and the filter index-to-field offset as in the speaker overload apply here.
        /// </summary>
        private void CopyRoomRToEPA(CStandardMicrophone robj, ref CTIMP018SRMicrophone eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            //LEVEl
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE = robj.Gain;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // Coarse gain is translated through the shared helper, while the fine gain field takes
            // RoomR's `Gain` directly.
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE = EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, false);
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // The digital source field gets a label resolved from the channel's logical source ID
            // through `Kernel`, not the ID itself.
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC = E2RCommon.GetLabelFromLogicalID(robj.ChannelSourceID, Kernel);

            //AGC
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_GAIN = robj.AGC.Gain;
            // AGC `Attack` feeds the EPA response-time field, and the AGC/ALC mode is set
            // separately from the mode on the microphone object itself.
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL = robj.AGC.Target;
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_THRESHOLD = robj.AGC.Threshold;

            eobj.TIMP018SRMicrophoneAGC_ALC.TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE = robj.AgcAlcMode;
            //GATING
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP = 0; //NOT Used
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE = 1; //Not Used

            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            // The PA adaptive flag is read from the microphone, not from `robj.Gate` like the
            // surrounding gating fields.
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // Gate ratio is the one gating value converted with `Convert.ToDecimal`; the others
            // are assigned directly.
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GATE_RATIO = Convert.ToDecimal(robj.Gate.GateRatio);
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            //Filter 1
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // Same field mapping as the speaker filters: `Enable` and `FilterType` go through
            // directly, and the other five filter values become text through `MyFormat`.
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            //Filter 2
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            //Filter 3
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            //Filter 4
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            //EBUSS
            eobj.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = 0;

            //SIG Gen
            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            // The signal generator frequency goes through `MyConvert.ToUInt16`. The EBUSS channel
            // just above is fixed at 0.
            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
            // Amplitude is narrowed to a byte with a plain cast, not through `MyConvert` as the
            // frequency is.
            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN = (byte)robj.SignalGenerator.Amplitude;
            eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
        }
        #endregion RoomR to EPA Standard Mics

        #region RoomR to EPA Telco Receive

        /// <summary>
        /// Copies a telco receive channel: ID, label, level, noise cancellation, ClearEffect and
        /// automatic level control. EC is forced off; CE and ALC take their enable flags straight
        /// from the input.
        /// </summary>
        private void CopyRoomRToEPA(CTelcoReceive robj, ref CTIMP013Telco_Rx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            //Level
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE = robj.Mute;
            // The boost level member has no `TIMP013Telco_RxLEVEL_` prefix, unlike its neighbours,
            // and its value is converted with `MyConvert.ToByte`.
            eobj.TIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL = MyConvert.ToByte(robj.ReceiveBoostLevel);
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

            //Noise Cancel
            eobj.TIMP013Telco_RxNC.TIMP013Telco_RxNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            // The noise-cancellation level from RoomR becomes the EPA depth value.
            eobj.TIMP013Telco_RxNC.TIMP013Telco_RxNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;

            //EC
            eobj.TIMP013Telco_RxEC.EC_ENABLE = 0; //no equivalent in RoomR/This parameter needs to be set to 0;

            //CE
            eobj.TIMP013Telco_RxCE.CE_ENABLE = robj.ClearEffectEnable;

            //ALC
            eobj.TIMP013Telco_RxALC.ALC_ENABLE = robj.AutomaticLevelControlEnable;
        }
        #endregion RoomR to EPA Telco Receive

        #region RoomR To EPA Telco Transmit

        /// <summary>
        /// The transmit side has the smallest mapping here: ID, label, gain, mute and gain limits.
        /// No other `eobj` member is written, so any other values it holds are kept.
        /// </summary>
        private void CopyRoomRToEPA(CTelcoTransmit robj, ref CTIMP013Telco_Tx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            //Level
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
        }
        #endregion RoomR To EPA Telco Transmit
        #endregion

    }
}
