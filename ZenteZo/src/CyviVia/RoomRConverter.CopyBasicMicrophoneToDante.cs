/*
 * Copies device and routing settings from RoomR protocol objects into the matching ZenteZo EPA
 * objects. There is one CopyRoomRToEPA overload per kind of source, covering microphones,
 * expanders, a matrix crosspoint and Dante channels. Each overload writes straight into the
 * sub-blocks of the target it receives by ref. Some fields are read from the source and others are
 * set to fixed constants where nothing in the source is read. IDs come from
 * EPPT2RoomRCommon.GetEpaId, using the source LocationID and the shared Kernel. Numeric settings
 * headed for string fields are formatted first, and crosspoint strings are stored beside computed
 * length fields.
 */
using System.Security.AccessControl;
using System.Globalization;


namespace CyviVia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Fills a basic microphone target and always overwrites its ID, since this overload has no
        /// assignID flag; GetEpaId is called with false here, as in every overload except the
        /// beamforming one.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CBasicMicrophone robj, ref ZenteZo.CTIMP013Microphone eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // The channel name lands only in RmrLabel; unlike the beamforming and Dante targets,
            // no LEVEL_LABEL is written.
            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_FINE = robj.Gain;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MUTE = robj.Mute;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // Coarse gain is the only level value passed through a converter; fine gain, mute,
            // phantom power and the gain limits are copied unchanged.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_COARSE = EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, false);
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MIN_GAIN = robj.GainMin;
            // The digital source is cleared on every call, so any value already in the target is
            // lost.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_DIG_SRC = string.Empty;

            // Nothing is read from robj for echo cancellation; enable, NLP and PTT are forced to
            // 0, and the PTT threshold is fixed at -50.0.
            eobj.TIMP013MicrophoneAEC.AEC_ENABLE = 0;
            eobj.TIMP013MicrophoneAEC.AEC_NLP = 0;
            eobj.TIMP013MicrophoneAEC.AEC_PTT = 0;
            eobj.TIMP013MicrophoneAEC.AEC_PTT_THR = -50.0M;

            // Noise cancellation depth and enable are copied as-is from the source's
            // NoiseCancellation block, which must be non-null.
            eobj.TIMP013MicrophoneNC.NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;
            eobj.TIMP013MicrophoneNC.NC_ENABLE = robj.NoiseCancellation.Enable;

            // The AGC response time is taken from the source's Attack value; gain, target and
            // threshold map by matching names.
            eobj.TIMP013MicrophoneAGC.AGC_GAIN = robj.AGC.Gain;
            eobj.TIMP013MicrophoneAGC.AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.TIMP013MicrophoneAGC.AGC_TARGET_LEVEL = robj.AGC.Target;
            eobj.TIMP013MicrophoneAGC.AGC_THRESHOLD = robj.AGC.Threshold;

            // The ALC mode is fixed at 0 rather than read from robj.
            eobj.TIMP013MicrophoneAGC_ALC.AGC_ALC_MODE = 0;

            // Group is fixed at 0 and NONE at 1, while mode, chairman override, adaptive ambient,
            // off attenuation, ratio, hold and decay come from robj.Gate. PA adapt is fixed at 0,
            // and no ambient level is written, unlike the beamforming overload.
            eobj.TIMP013MicrophoneGATING.GATING_GROUP = 0;
            eobj.TIMP013MicrophoneGATING.GATING_NONE = 1;
            eobj.TIMP013MicrophoneGATING.GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013MicrophoneGATING.GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013MicrophoneGATING.GATING_PA_ADAPT = 0;
            eobj.TIMP013MicrophoneGATING.GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013MicrophoneGATING.GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // The explicit cast is needed because the target field is decimal and the source
            // GateRatio is a different type.
            eobj.TIMP013MicrophoneGATING.GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013MicrophoneGATING.GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013MicrophoneGATING.GATING_DECAY_RATE = robj.Gate.DecayRate;

            // Filter values for the target's string fields go through MyFormat with "{0}", while
            // Enable and FilterType keep their own types. robj.Filter must hold at least four
            // entries, with indices 0 to 3 feeding blocks 1 to 4. A shorter collection throws
            // partway through, leaving the earlier fields already written.
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_TYPE = robj.Filter[0].FilterType;

            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_TYPE = robj.Filter[1].FilterType;

            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_TYPE = robj.Filter[2].FilterType;

            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_TYPE = robj.Filter[3].FilterType;

            // The EBUSS channel is fixed at 0.
            eobj.TIMP013MicrophoneEBUSS.EBUSS_CHAN = 0;

            // The signal generator is always written as disabled, with its frequency field at
            // 1000, its gain at 0.0 and its type at 1.
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE = 0;
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY = 1000;
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN = 0.0M;
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE = 1;
        }

        /// <summary>
        /// Fills a beamforming microphone target; when assignID is false, the target keeps whatever
        /// ID it already had. This is the only overload that passes true to GetEpaId. serialNumber
        /// is written at the end of the method.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CBeamFormingMicrophone robj, ref ZenteZo.CTIMP013Beamforming_Mic eobj, bool assignID, string serialNumber)
        {
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
            }
            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // The channel name is written twice, to RmrLabel and to the level label, so both stay
            // in step.
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = robj.ChannelName;

            eobj.TIMP013Beamforming_MicNC.TIMP013Beamforming_MicNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            eobj.TIMP013Beamforming_MicNC.TIMP013Beamforming_MicNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;

            // The source's single ALC enable flag is the only ALC value copied.
            eobj.TIMP013Beamforming_MicALC.TIMP013Beamforming_MicALC_ALC_ENABLE = robj.AutomaticLevelControlEnable;

            eobj.TIMP013Beamforming_MicNLP.NLP_SETTING = robj.NonLinearProcessing;

            // The echo canceller enable comes from HDEchoCancelEnable, and NLP is copied as a
            // separate setting.
            eobj.TIMP013Beamforming_MicAEC.TIMP013Beamforming_MicAEC_AEC_ENABLE = robj.HDEchoCancelEnable;

            // Reference gain is fixed at 18 regardless of the source.
            eobj.TIMP013Beamforming_MicREFGAIN.REFGAIN_GAIN = 18;

            eobj.TIMP013Beamforming_MicBF.BF_BF_LED = robj.LedBlinkMode;
            // BFMode feeds both BF_DIR and BF_BF_MODE, while BF_DIR_ENABLE is forced to 0.
            eobj.TIMP013Beamforming_MicBF.BF_DIR = robj.BFMode;
            eobj.TIMP013Beamforming_MicBF.BF_DIR_ENABLE = 0;
            eobj.TIMP013Beamforming_MicBF.BF_BF_MODE = robj.BFMode;
            // Six zone flags are read, so robj.BFZone must have at least six entries; index 0 maps
            // to zone 1, and so on up to index 5 and zone 6.
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_1 = robj.BFZone[0].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_2 = robj.BFZone[1].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_3 = robj.BFZone[2].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_4 = robj.BFZone[3].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_5 = robj.BFZone[4].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_6 = robj.BFZone[5].Enable;
            // Mute-on and mute-off commands are copied unchanged.
            eobj.TIMP013Beamforming_MicBF.BF_MUTE_ON = robj.MuteOnCommand;
            eobj.TIMP013Beamforming_MicBF.BF_MUTE_OFF = robj.MuteOffCommand;
            // The serial and PCB number fields in the BF block are cleared; the serial number
            // passed in goes to other blocks at the end of the method.
            eobj.TIMP013Beamforming_MicBF.BF_SER_NUMBER = string.Empty;
            eobj.TIMP013Beamforming_MicBF.BF_PCB_NUMBER = string.Empty;

            // Filter mapping follows the basic microphone overload: robj.Filter needs at least
            // four entries, and numbers are turned into strings with MyFormat.
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // Gating is set as in the basic microphone overload, with group 0, NONE 1 and PA adapt
            // 0. This block also carries the ambient level from robj.Gate.AmbientLevel.
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GROUP = 0;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_NONE = 1;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_PA_ADAPT = 0;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            eobj.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = 0;

            // Model, serial and PCB number are cleared here. UNIT_SN is then set again from
            // serialNumber at the end, so that later write must stay after this clear or the
            // serial number is lost.
            eobj.TIMP013Beamforming_MicUNIT.UNIT_MODEL = string.Empty;
            eobj.TIMP013Beamforming_MicUNIT.UNIT_SN = string.Empty;
            eobj.TIMP013Beamforming_MicUNIT.UNIT_PCB_NUMBER = string.Empty;

            // All three version strings are cleared; none is read from robj.
            eobj.TIMP013Beamforming_MicVERSION.VERSION_MDO = string.Empty;
            eobj.TIMP013Beamforming_MicVERSION.VERSION_APP = string.Empty;
            eobj.TIMP013Beamforming_MicVERSION.VERSION_FPGA = string.Empty;

            // The locate mode is fixed at 0, and the timeout comes from the shared Kernel setting
            // rather than from robj.
            eobj.TIMP013Beamforming_MicLOCATE.LOCATE_MODE = 0;
            // Kernel.LocateTimeout is narrowed through MyConvert.ToByte to fit the target's byte
            // field.
            eobj.TIMP013Beamforming_MicLOCATE.LOCATE_TIMEOUT = MyConvert.ToByte(Kernel.LocateTimeout);

            // The same caller-supplied serial number is stored in both the EXP block and the UNIT
            // block.
            eobj.TIMP013Beamforming_MicEXP.EXP_SN = serialNumber;
            eobj.TIMP013Beamforming_MicUNIT.UNIT_SN = serialNumber;
        }

        /// <summary>
        /// Fills a GPIO expander target from its device properties. The ID is replaced only when
        /// assignID is true, and the label comes from Name rather than ChannelName.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CCP2GPIOExpanderDeviceProps robj, ref ZenteZo.CTIMP013GPIO_Exp eobj, bool assignID)
        {
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            }
            eobj.RmrLabel = robj.Name;

            eobj.TIMP013GPIO_ExpLEVEL.TIMP013GPIO_ExpLEVEL_LEVEL_LABEL = robj.Name;

            // The serial port settings are copied field by field from robj.SerialPort, which must
            // be non-null.
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE = robj.SerialPort.BaudRate;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS = robj.SerialPort.DataBits;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO = robj.SerialPort.Echo;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE = robj.SerialPort.Enable;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL = robj.SerialPort.FlowControl;
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY = robj.SerialPort.Parity;
            // Stop bits need an explicit cast because the target field is decimal and the source
            // StopBits is a different type.
            eobj.TIMP013GPIO_ExpSERIAL_PORT.TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS = (decimal)robj.SerialPort.StopBits;
        }

        /// <summary>
        /// Fills a USB expander target. It follows the GPIO overload, plus the caller's
        /// serialNumber written into the unit block.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CCP2USBExpanderDeviceProps robj, ref ZenteZo.CTIMP013USB_Exp eobj, bool assignID, string serialNumber)
        {
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            }
            eobj.RmrLabel = robj.Name;

            eobj.TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL = robj.Name;

            eobj.TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN = serialNumber;

            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_BAUD_RATE = robj.SerialPort.BaudRate;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_DATA_BITS = robj.SerialPort.DataBits;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_ECHO = robj.SerialPort.Echo;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_ENABLE = robj.SerialPort.Enable;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_FLOW_CONTROL = robj.SerialPort.FlowControl;
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_PARITY = robj.SerialPort.Parity;
            // Stop bits are cast to decimal here, as in the GPIO overload.
            eobj.TIMP013USB_ExpSERIAL_PORT.SERIAL_PORT_STOP_BITS = (decimal)robj.SerialPort.StopBits;
        }

        /// <summary>
        /// Builds one matrix crosspoint entry. Physical input and output identifier strings are
        /// resolved through room, Kernel and VTable, and each string field is paired with a length
        /// field.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CCrosspoint robj, ref ZenteZo.CrosspointEntry eobj, RmrProtocol_V10.CPhysicalRoom room)
        {
            // Only this new instance, built from robj, is handed by ref to the lookups below; robj
            // itself is not passed to them.
            RmrProtocol_V10.CCrosspoint cpointEpa = new RmrProtocol_V10.CCrosspoint(robj);

            string epaInputIdentifiers = string.Empty;
            string epaOutputIdentifiers = string.Empty;
            // Both lookups must run before the table is filled. They produce the identifier
            // strings and receive cpointEpa by ref, and every value read below comes from
            // cpointEpa.
            E2RCommon.GetPhysicalIdsInput(room, ref cpointEpa, Kernel, VTable, ref epaInputIdentifiers);
            E2RCommon.GetPhysicalIdsOutput(room, ref cpointEpa, Kernel, VTable, ref epaOutputIdentifiers);

            // Populate the table
            eobj.MTX_EPTI = (decimal)cpointEpa.InputRoutableType;
            // Routable types and channel IDs are cast to decimal for the target's numeric fields.
            eobj.MTX_EPNI = (decimal)cpointEpa.InputChannelID;
            eobj.MTX_IG = epaInputIdentifiers;
            // Each string field is followed by a length field computed from that string's Length,
            // so any change to a string must recompute its partner. For example, MTX_CPE "1"
            // passes 1 to AdjustStringLength.
            eobj.MTX_IGL = E2RCommon.AdjustStringLength((decimal)eobj.MTX_IG.Length);
            eobj.MTX_EPTO = (decimal)cpointEpa.OutputRoutableType;
            eobj.MTX_EPNO = (decimal)cpointEpa.OutputChannelID;
            eobj.MTX_OG = epaOutputIdentifiers;
            eobj.MTX_OGL = E2RCommon.AdjustStringLength((decimal)eobj.MTX_OG.Length);
            eobj.MTX_CPE = cpointEpa.Mute == 0 ? "1" : "0"; // Flipped. RoomR's 0 = Mute is EPA's "1".
            eobj.MTX_CPEL = E2RCommon.AdjustStringLength((decimal)eobj.MTX_CPE.Length);
            // The en-US culture fixes the number format regardless of the machine's culture. A
            // decimal value therefore uses "." as its separator, so 0.5 becomes "0.5" rather than
            // "0,5" under a comma-decimal culture.
            eobj.MTX_CPAT = E2RCommon.ConvertCrosspointTypeToEPACrosspointType(cpointEpa.CrosspointType).ToString(new CultureInfo("en-US"));
            eobj.MTX_CPATL = E2RCommon.AdjustStringLength((decimal)eobj.MTX_CPAT.Length);
            // Attenuation is formatted with the same en-US culture, so its text and the length
            // derived from it do not vary by machine.
            eobj.MTX_CPAV = cpointEpa.Attenuation.ToString(new CultureInfo("en-US"));
            eobj.MTX_CPAVL = E2RCommon.AdjustStringLength((decimal)eobj.MTX_CPAV.Length);
            // The message is always empty, so its length field is computed from a length of 0.
            eobj.MTX_MSG = string.Empty;
            eobj.MTX_MSGL = E2RCommon.AdjustStringLength((decimal)eobj.MTX_MSG.Length);
        }

        /// <summary>
        /// Fills a Dante receive channel, always overwriting the ID and writing the channel name to
        /// both label fields.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CDanteInput robj, ref ZenteZo.CTIMP013Dante_Rx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            // Levels
            eobj.TIMP013Dante_RxLEVEL.TIMP013Dante_RxLEVEL_LEVEL_MUTE = 0;
            eobj.TIMP013Dante_RxLEVEL.TIMP013Dante_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        /// <summary>
        /// Mirrors the Dante receive overload for a transmit channel: the ID is always overwritten,
        /// mute is forced to 0, and the channel name is written to both label fields.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CDanteOutput robj, ref ZenteZo.CTIMP013Dante_Tx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013Dante_TxLEVEL.TIMP013Dante_TxLEVEL_LEVEL_MUTE = 0;
            eobj.TIMP013Dante_TxLEVEL.TIMP013Dante_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }
    }
}
