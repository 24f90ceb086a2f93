/*
 * Builds a device-side microphone settings object from a room-side microphone description in one
 * pass. The single Convert method creates the target and fills its identifier and label. It then
 * copies each settings group in turn: level, echo cancellation, noise cancellation, automatic
 * gain, gating, four parametric filters, a bus channel and the signal generator. Most fields are
 * copied directly, and a few go through helpers on EPPT2RoomRCommon or MyConvert. Some filter
 * fields become strings, and a few gating and bus fields get fixed values instead of input values.
 */
using RmrProtocol_V10;
using ZenteZo;

namespace CyviVia
{
    /// <summary>
    /// Static and internal, so it keeps no state between calls and is reachable only from within
    /// its own assembly.
    /// </summary>
    internal static class Converters
    {
        #region Device Converters

        /// <summary>
        /// Builds and returns a new object on each call and only reads robj; the kernel is used
        /// only to resolve the identifier from robj.LocationID.
        /// </summary>
        public static CHUD001HMicrophone Convert(CHuddleMicrophone robj, CKernel kernel)
        {
            // The initializer sets only the identifier and label, and the nested groups such as
            // HUD001HMicrophoneLEVEL are written to straight after without being created here, so
            // the constructor is relied on to supply them.
            var o = new CHUD001HMicrophone
                {
                    ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, kernel),
                    RmrLabel = robj.ChannelName,
                }
            ;


            //Convert to CONF_AMH_AMH_ORG_AMH_INIT_LEVEL
            o.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE = robj.Gain;
            o.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MUTE = robj.Mute;
            o.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // Coarse gain is not copied as is but mapped through GetCoarseGainFromRoomR, passing
            // false as the flag, just as GetEpaId receives false above.
            o.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE =
                EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, false);
            // Maximum and minimum gain are copied without checks, so nothing here makes sure Gain
            // lies between GainMin and GainMax.
            o.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            o.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

            //Convert to CONF_AMH_AMH_ORG_AMH_INIT_AEC
            o.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_ENABLE = robj.EchoCancelEnable;
            o.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_NLP = robj.NonLinearProcessing;
            o.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_PTT = robj.PushToTalkEnable;
            o.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_PTT_THR = robj.PushToTalkThreshold;

            //Convert to CONF_AMH_AMH_ORG_AMH_INIT_NC
            o.HUD001HMicrophoneNC.HUD001HMicrophoneNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;
            o.HUD001HMicrophoneNC.HUD001HMicrophoneNC_NC_ENABLE = robj.NoiseCancellation.Enable;

            //Convert to CONF_AMH_AMH_ORG_AMH_INIT_AGC
            o.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_GAIN = robj.AGC.Gain;
            o.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_TARGET_LEVEL = robj.AGC.Target;
            o.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_RESPONSE_TIME = robj.AGC.Attack;
            o.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_THRESHOLD = robj.AGC.Threshold;

            //Convert to CONF_AMH_AMH_ORG_AMH_INIT_AGC_ALC
            o.HUD001HMicrophoneAGC_ALC.HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE = robj.AgcAlcMode;

            // Gating group and the none flag are fixed at 0 and 1 for every microphone; no input
            // field feeds them, so changing them changes every converted device.
            o.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP = 0;
            o.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE = 1;
            o.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
            o.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            // Unlike the other gating values, the adaptive power amp flag is read from robj itself
            // rather than from robj.Gate.
            o.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;
            o.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            o.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            o.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // GateRatio is the only gate value that needs an explicit cast, here to decimal to
            // match the target field.
            o.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            o.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            o.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            //Convert to CONF_AMH_AMH_ORG_AMH_INIT_PEQ1
            o.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_BW =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // In each filter group the enable flag and filter type are copied directly, while
            // bandwidth, frequency, gain, subtype and slope are rendered to text with MyFormat and
            // the plain "{0}" pattern.
            o.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            o.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_FCY =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            o.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_GAIN =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            o.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_SFT =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            o.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            o.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            //Convert to CONF_AMH_AMH_ORG_AMH_INIT_PEQ2
            o.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_BW =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            // Groups are numbered from one while robj.Filter is indexed from zero, so Filter[1]
            // feeds FILTER_2 and Filter[3] feeds FILTER_4. robj.Filter must yield entries at
            // indices 0 through 3, and any entries after those are not read.
            o.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            o.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_FCY =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            o.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_GAIN =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            o.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_SFT =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            o.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            o.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            //Convert to CONF_AMH_AMH_ORG_AMH_INIT_PEQ3
            o.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_BW =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            o.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            o.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_FCY =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            o.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_GAIN =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            o.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_SFT =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            o.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            o.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            //Convert to CONF_AMH_AMH_ORG_AMH_INIT_PEQ4
            o.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_BW =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            o.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            o.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_FCY =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            o.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_GAIN =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            o.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SFT =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            o.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE =
                EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            o.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            //Convert to CONF_AMH_AMH_ORG_AMH_INIT_EBUSS
            o.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = 0;

            //Convert to CONF_AMH_AMH_ORG_AMH_INIT_SIG_GEN
            o.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            // Frequency is narrowed through MyConvert.ToUInt16, so the target can only hold whole
            // numbers from 0 to 65535.
            o.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
            // Amplitude is cast explicitly to byte, so the stored gain lies in the range 0 to 255.
            o.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN = (byte)robj.SignalGenerator.Amplitude;
            o.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
            // The method has no error result, so a problem in any step above can only surface as
            // an exception to the caller.
            return o;
        }

        #endregion



    }
}
