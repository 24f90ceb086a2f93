/*
 * Copies RoomR-side channel and stack objects onto EPA-side device objects through one
 * CopyRoomRToEPA overload per type pair: speaker output, stack settings, standard microphone,
 * telco receive and telco transmit. Each overload only assigns into the nested groups already
 * present on eobj and never constructs them, so eobj must arrive with those groups populated or
 * the first assignment into a missing group throws. The channel overloads resolve the EPA ID from
 * LocationID through EPPT2RoomRCommon.GetEpaId and the shared Kernel, then copy ChannelName into
 * both RmrLabel and the level group's label. Filter values are turned into strings with MyFormat,
 * and several EPA fields are set to fixed values instead of being copied. The stack overload
 * relies on GetNtpClockMaster, which looks a device name up in Kernel.TimpDevicePropObjs.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;
using EvveTor;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        #region RoomR to EPA helpers

        /// <summary>
        /// Maps a speaker output channel onto a TIMP017 speaker object. Filter is read at fixed
        /// indexes 0 to 3 and GraphicEqualizer.EQBand at 0 to 9, so a source with fewer filters or
        /// bands throws on the first missing index, and any entries past those indexes are ignored.
        /// </summary>
        private void CopyRoomRToEPA(CSpeakerOutput robj, ref CTIMP017Speaker eobj)
        {
            // The false flag is passed to GetEpaId the same way in every channel overload in this
            // file, so the ID lookup behaves alike for speakers, microphones and telco channels.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // ChannelName is written twice, here and again as the level group's LEVEL_LABEL, so a
            // rename of the source channel updates both EPA fields.
            eobj.RmrLabel = robj.ChannelName;

            // Gain, mute, polarity and the gain bounds are assigned directly, with no clamping of
            // Gain into the GainMin to GainMax range.
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MUTE = robj.Mute; 
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_LABEL = robj.ChannelName;

            // Bandwidth, frequency, gain, subtype and slope go through MyFormat with a single
            // "{0}" placeholder because the EPA filter fields hold text, while ENABLE and TYPE are
            // assigned without conversion.
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            // Same pattern as filter 1: EPA filter n always reads robj.Filter[n - 1], so FILTER_2
            // takes index 1.
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            // Filter 3 reads index 2 with the same string formatting of the numeric fields.
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            // Filter 4 reads index 3, the highest filter index this overload touches.
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            //GROUPED
            eobj.TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            // Band gains are one-based on the EPA side and zero-based on the source, so GAIN_1
            // takes EQBand[0].EqFilter and GAIN_10 takes EQBand[9].EqFilter.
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

            //GROUPED
            eobj.TIMP017SpeakerLIMITER.TIMP017SpeakerLIMITER_LIMITER_ENABLE = robj.Limiter.Enable;
            // Only the limiter's enable flag and threshold are copied, and no other limiter values
            // are transferred.
            eobj.TIMP017SpeakerLIMITER.TIMP017SpeakerLIMITER_LIMITER_THRESHOLD = robj.Limiter.Threshold;

    

            //GROUPED
            eobj.TIMP017SpeakerDELAY.TIMP017SpeakerDELAY_DELAY_ENABLE = robj.Delay.Enable;
            // The source DelayTiming value is stored as the EPA delay value as is, with no unit
            // conversion.
            eobj.TIMP017SpeakerDELAY.TIMP017SpeakerDELAY_DELAY_VALUE= robj.Delay.DelayTiming;

            //GROUPED
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE = robj.Compressor.Enable;
            // The compressor group number, post gain, threshold and release are copied straight
            // across.
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP= robj.Compressor.CompressorGroup;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN = robj.Compressor.Gain;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD= robj.Compressor.Threshold;
            // Attack and CompressorRatio need explicit casts to match the decimal EPA fields,
            // unlike the other compressor values.
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK= (decimal)robj.Compressor.Attack;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO = (decimal)robj.Compressor.CompressorRatio;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE = robj.Compressor.Release;
            // The compressor's own delay flag and time are separate from the channel delay group
            // copied above.
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            eobj.TIMP017SpeakerCOMPRESSOR.TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY = robj.Compressor.DelayTime;

            // The reference channel is always reset to 0, whatever the source object holds.
            eobj.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN=0;
        }

        /// <summary>
        /// Copies stack-wide settings onto the stack device object: system flags, clock, location,
        /// discovery, SMTP, admin credentials and SNMP manager settings.
        /// </summary>
        private void CopyRoomRToEPA(CStackSettings robj, ref CStackDev eobj)
        {
            #region System Settings

            // Safety mute, master, both resync flags and the async format are fixed defaults
            // rather than values read from robj; the resync flags are strings here but bytes in
            // the notification group below.
            eobj.StackDevSYSTEM.SYSTEM_SFTYMUTE= 0;
            eobj.StackDevSYSTEM.SYSTEM_MASTER= "BLANK";
            eobj.StackDevSYSTEM.SYSTEM_SW_RESYNC="0";
            eobj.StackDevSYSTEM.SYSTEM_HW_RESYNC = "0";
            eobj.StackDevSYSTEM.SYSTEM_ASYNC_FMT = 1;
            // HighChannelCLinkCount is the only system-group value taken from the source object.
            eobj.StackDevSYSTEM.SYSTEM_CHAN_NUMBER_EXTEND = robj.HighChannelCLinkCount;
            
            // Both notification resync flags are cleared on every copy.
            eobj.StackDevNOTIFICATION.NOTIFICATION_SW_RESYNC = 0;
            eobj.StackDevNOTIFICATION.NOTIFICATION_HW_RESYNC = 0;

            // The time zone is stored twice: converted by E2RCommon.GetTimeZone here, and as the
            // raw TimeZone string in CLOCK_TIME_ZONE_NAME a few lines down.
            eobj.StackDevCLOCK.CLOCK_TIME_ZONE = E2RCommon.GetTimeZone(robj.TimeZone);
            // The daylight-savings flag is turned into a byte with MyConvert.ToByte to fit the
            // clock field.
            eobj.StackDevCLOCK.CLOCK_DAYLIGHT_SAVING = MyConvert.ToByte(robj.UseDaylightSavings);
            eobj.StackDevCLOCK.CLOCK_NTP_IP1 = robj.NTP_Server1;
            eobj.StackDevCLOCK.CLOCK_NTP_IP2 = robj.NTP_Server2;
            // NTP_ENABLE receives the DID of the device named by NtpClockMaster, or 0 when no
            // device has that name, so "no match" and a device whose DID is 0 produce the same
            // value.
            eobj.StackDevCLOCK.CLOCK_NTP_ENABLE = GetNtpClockMaster(robj.NtpClockMaster);
            eobj.StackDevCLOCK.CLOCK_TIME_ZONE_NAME = robj.TimeZone;

            // All location fields except the site name are overwritten with empty strings, so any
            // location already on eobj is lost.
            eobj.StackDevLOCATION.LOCATION_COUNTRY = string.Empty;
            eobj.StackDevLOCATION.LOCATION_STATE = string.Empty;
            eobj.StackDevLOCATION.LOCATION_CITY = string.Empty;
            eobj.StackDevLOCATION.LOCATION_COMPANY = string.Empty;
            eobj.StackDevLOCATION.LOCATION_BUILDING = string.Empty;
            eobj.StackDevLOCATION.LOCATION_ROOM = string.Empty;
            eobj.StackDevLOCATION.LOCATION_REGION = string.Empty;
            // StackName serves both as the location site name and, below, as the discovery ID.
            eobj.StackDevLOCATION.LOCATION_SITE_NAME = robj.StackName;

            eobj.StackDevDISCOVERY.DISCOVERY_ID = robj.StackName;
            #endregion

            #region SMTP Settings
            // The SMTP email group and route are copied as they are, and the SMTP enable flag is
            // converted to a byte.
            eobj.StackDevSMTP.SMTP_EMAIL_GROUP = robj.SMTP.EmailGroup;
            eobj.StackDevSMTP.SMTP_EMAIL_ROUTING = robj.SMTP.EmailRoute;
            eobj.StackDevSMTP.SMTP_ENABLE = MyConvert.ToByte( robj.SMTP.UseSMTP);
            #endregion

            #region Security Settings
            // Admin user name and password are copied unchanged from the stack settings.
            eobj.StackDevADMIN.ADMIN_USERNAME= robj.UserName;
            eobj.StackDevADMIN.ADMIN_PASSWORD= robj.Password;
            #endregion

            #region SNMP Settings
            // The manager port is written as text through ToString, and the public and private
            // community strings map to the read and write passwords.
            eobj.StackDevSNMP_MGR.SNMP_MGR_IP = robj.SNMPSettings.ManagerIP;
            eobj.StackDevSNMP_MGR.SNMP_MGR_PORT = robj.SNMPSettings.ManagerPort.ToString();
            eobj.StackDevSNMP_MGR.SNMP_MGR_READ_PASSWORD = robj.SNMPSettings.PublicCommunity;
            eobj.StackDevSNMP_MGR.SNMP_MGR_WRITE_PASSWORD = robj.SNMPSettings.PrivateCommunity;
            #endregion
        }

        /// <summary>
        /// Returns the DID of the first entry in Kernel.TimpDevicePropObjs whose Name equals master
        /// under ordinal, case-sensitive string equality, or 0 when none matches. For example, a
        /// device named "Stack A" with DID 3 gives 3 for "Stack A" and 0 for "stack a". With
        /// duplicate names the earliest entry wins.
        /// </summary>
        private byte GetNtpClockMaster(string master)
        {
            // Starts at 0 so that an unmatched name falls through to the default value.
            byte value = 0;
            var device = Kernel.TimpDevicePropObjs.FirstOrDefault(x => x.Name == master);
            if (device != null)
            {
                // Convert.ToByte throws OverflowException when DID is a number outside 0 to 255,
                // so a large DID stops the whole stack copy.
                value = Convert.ToByte(device.DID);
            }
            return value;
        }

        /// <summary>
        /// Maps a standard microphone channel onto a TIMP018 microphone object. As with speakers,
        /// Filter is read at indexes 0 to 3 only.
        /// </summary>
        private void CopyRoomRToEPA(CStandardMicrophone robj, ref CTIMP018SRMicrophone eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            // The source Gain becomes the fine gain. The coarse gain is handled separately below
            // because it needs conversion.
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE= robj.Gain;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MUTE= robj.Mute;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR= robj.PhantomPowerEnable;

            // The coarse gain is translated by GetCoarseGainFromRoomR instead of being copied,
            // with the same false flag style as the ID lookup.
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE= EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, false);
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN= robj.GainMax;
            eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

			// The digital source field holds a label, so the logical ChannelSourceID is turned
			// into one through the Kernel instead of being stored as an ID.
			eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC = E2RCommon.GetLabelFromLogicalID(robj.ChannelSourceID, Kernel);
			eobj.TIMP018SRMicrophoneLEVEL.TIMP018SRMicrophoneLEVEL_LEVEL_LABEL= robj.ChannelName;


            // Group codes 1 and 2
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_GAIN = robj.AGC.Gain;
            // The AGC Attack value is stored as the EPA response time, and target and threshold
            // map by name.
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL = robj.AGC.Target;
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.TIMP018SRMicrophoneAGC.TIMP018SRMicrophoneAGC_AGC_THRESHOLD = robj.AGC.Threshold;

            //Group Code 3
            eobj.TIMP018SRMicrophoneAGC_ALC.TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE = robj.AgcAlcMode;

			//Group Code 4
			eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP = 0;
            // The gating group is fixed at 0 and GATING_NONE at 1 on every copy. Only the mode and
            // the gate parameters below come from robj.Gate.
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE = 1;
            eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
			eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
			// The power-amp adaptive flag is read from the microphone itself, not from its Gate
			// object like the neighbouring gating fields.
			eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;
			eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
			eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
				
			eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
			// GateRatio needs an explicit decimal cast, while the other gate values are assigned
			// directly.
			eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
			eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
			eobj.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

			// Microphone filters use the speaker pattern: numeric values go through MyFormat to
			// strings, and FILTER_n reads Filter[n - 1].
			eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_BW= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
			eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE= robj.Filter[0].Enable;
			eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
			eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
			eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
			eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
			eobj.TIMP018SRMicrophoneFILTER_1.TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE= robj.Filter[0].FilterType;

			eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
			eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE= robj.Filter[1].Enable;
			eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
			eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
			eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
			eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
			eobj.TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE= robj.Filter[1].FilterType;

			eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_BW= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
			eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE= robj.Filter[2].Enable;
			eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
			eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
			eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
			eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
			eobj.TIMP018SRMicrophoneFILTER_3.TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE= robj.Filter[2].FilterType;

			eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_BW= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
			eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE= robj.Filter[3].Enable;
			eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
			eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
			eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
			eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE= EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
			eobj.TIMP018SRMicrophoneFILTER_4.TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE= robj.Filter[3].FilterType;
			// The EBUSS channel is always reset to 0, in the same way as the speaker's reference
			// channel.
			eobj.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = 0;

			// Group Code 9
			eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
			// The signal generator frequency is narrowed to an unsigned 16-bit value with
			// MyConvert.ToUInt16, and the amplitude maps to the gain field.
			eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
			eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN = robj.SignalGenerator.Amplitude;
			eobj.TIMP018SRMicrophoneSIG_GEN.TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
			}

        /// <summary>
        /// Maps a telco receive channel, covering its level settings, noise cancellation, echo
        /// cancellation, clear effect and automatic level control.
        /// </summary>
        private void CopyRoomRToEPA(CTelcoReceive robj, ref CTIMP013Telco_Rx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_GAIN= robj.Gain;
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MUTE= robj.Mute;
            // The receive boost level is converted to a byte. Unlike its neighbours, this field
            // name has no TIMP013Telco_RxLEVEL prefix.
            eobj.TIMP013Telco_RxLEVEL.LEVEL_BOOST_LEVEL= MyConvert.ToByte(robj.ReceiveBoostLevel);
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN= robj.GainMax;
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013Telco_RxLEVEL.TIMP013Telco_RxLEVEL_LEVEL_LABEL= robj.ChannelName;

            // The noise cancellation enable flag and NoiseCancellationLevel map to the NC enable
            // and depth fields.
            eobj.TIMP013Telco_RxNC.TIMP013Telco_RxNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            eobj.TIMP013Telco_RxNC.TIMP013Telco_RxNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;

			// Echo cancellation is always written as disabled and is not read from the source.
			eobj.TIMP013Telco_RxEC.EC_ENABLE = 0;

            // The clear-effect and automatic-level-control flags are copied from properties on the
            // receive channel itself.
            eobj.TIMP013Telco_RxCE.CE_ENABLE = robj.ClearEffectEnable;
            eobj.TIMP013Telco_RxALC.ALC_ENABLE = robj.AutomaticLevelControlEnable;
        }


        /// <summary>
        /// Maps a telco transmit channel. Only the ID, label and level group are copied, and the
        /// transmit object's other groups are left as they were.
        /// </summary>
        private void CopyRoomRToEPA(CTelcoTransmit robj, ref CTIMP013Telco_Tx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_GAIN= robj.Gain;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MUTE= robj.Mute;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013Telco_TxLEVEL.TIMP013Telco_TxLEVEL_LEVEL_LABEL = robj.ChannelName;

        }


        #endregion

    }

}
