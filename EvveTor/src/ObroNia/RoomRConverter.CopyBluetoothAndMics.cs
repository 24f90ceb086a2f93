/*
 * Copies settings from ROOM-R protocol objects into EvveTor device objects, with one overload for
 * each pairing: plain microphone, beamforming microphone, Bluetooth receive, Bluetooth transmit
 * and Bluetooth device properties. Each overload writes fields onto the destination object the
 * caller passed and never replaces the reference itself. Sections the source has no data for are
 * filled with fixed constants. Device IDs come from EPPT2RoomRCommon.GetEpaId, resolved against
 * the class's Kernel. Numeric filter values become strings through EPPT2RoomRCommon.MyFormat. The
 * overloads share no state apart from Kernel, so they can be called in any order, and each call
 * overwrites only the fields it assigns.
 */
namespace ObroNia
{
    public partial class RoomRConverter
    {

        #region CKernelToEPAxml

        /// <summary>
        /// copies one Microphone object to the other(copies ROOM-R to TIMP013 MICROPHONE)
        /// </summary>
        /// <param name="robj">Microphone object to copy</param>
        /// <param name="eobj">copy to TIMP013Microphone object</param>
        private void CopyRoomRToEPA(RmrProtocol_V10.CBasicMicrophone robj, ref EvveTor.CTIMP013Microphone eobj)
        {
            // The ID is derived from the source LocationID with the flag set to false. The
            // beamforming and Bluetooth overloads pass true instead, so mapping the same
            // LocationID through different overloads can produce different IDs. ChannelName is
            // written both here as RmrLabel and below as LEVEL_LABEL.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            // The source's Gain becomes the fine gain. The coarse gain is not copied directly; it
            // is translated by GetCoarseGainFromRoomR, called with false.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_FINE = robj.Gain;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MUTE = robj.Mute;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_COARSE = EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, false);

            // The gain limits are copied unchanged, and the digital source is always cleared to an
            // empty string, whatever the destination held before.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_DIG_SRC = string.Empty;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_LABEL = robj.ChannelName;

            // None of the AEC fields read the source. They are forced to fixed values: disabled,
            // NLP 0, PTT 0 and a PTT threshold of -50.0. Any AEC settings already on the
            // destination are overwritten.
            eobj.TIMP013MicrophoneAEC.AEC_ENABLE = 0;
            eobj.TIMP013MicrophoneAEC.AEC_NLP = 0;
            eobj.TIMP013MicrophoneAEC.AEC_PTT = 0;
            eobj.TIMP013MicrophoneAEC.AEC_PTT_THR = -50.0M;

            // The noise cancellation level and enable flag are copied one to one, with no range
            // conversion.
            eobj.TIMP013MicrophoneNC.NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;
            eobj.TIMP013MicrophoneNC.NC_ENABLE = robj.NoiseCancellation.Enable;

            //ROOM-R has microphone AGC
            eobj.TIMP013MicrophoneAGC.AGC_GAIN = robj.AGC.Gain;
            // The source's Attack value is stored as the response time. The other AGC fields keep
            // their names across the copy.
            eobj.TIMP013MicrophoneAGC.AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.TIMP013MicrophoneAGC.AGC_TARGET_LEVEL = robj.AGC.Target;
            eobj.TIMP013MicrophoneAGC.AGC_THRESHOLD = robj.AGC.Threshold;

            // The ALC mode is always set to 0, because the source supplies no value for it.
            eobj.TIMP013MicrophoneAGC_ALC.AGC_ALC_MODE = 0;

            // The group and NONE values are fixed at 0 and 1 before the gate parameters are
            // copied. Unlike the beamforming overload, this path does not copy an ambient level.
            eobj.TIMP013MicrophoneGATING.GATING_GROUP = 0;
            eobj.TIMP013MicrophoneGATING.GATING_NONE = 1;

            eobj.TIMP013MicrophoneGATING.GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013MicrophoneGATING.GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013MicrophoneGATING.GATING_PA_ADAPT = 0;
            eobj.TIMP013MicrophoneGATING.GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013MicrophoneGATING.GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // GateRatio needs an explicit cast to decimal, so the source type is not decimal. Hold
            // time and decay rate are copied without conversion.
            eobj.TIMP013MicrophoneGATING.GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013MicrophoneGATING.GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013MicrophoneGATING.GATING_DECAY_RATE = robj.Gate.DecayRate;

            // Filter entries 0 to 3 fill FILTER_1 to FILTER_4, so robj.Filter must hold at least
            // four entries or indexing throws. Bandwidth, frequency, gain, subtype and slope are
            // formatted into strings through MyFormat("{0}", value), while Enable and FilterType
            // are copied as they are.
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_TYPE = robj.Filter[0].FilterType;

            // The second filter follows the same mapping as the first, using source index 1.
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_TYPE = robj.Filter[1].FilterType;

            // The third filter follows the same mapping, using source index 2.
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_TYPE = robj.Filter[2].FilterType;

            // The fourth filter follows the same mapping, using source index 3. This is the
            // highest index read.
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_TYPE = robj.Filter[3].FilterType;

            // The EBUSS channel and every signal generator field are constants, not source data:
            // channel 0, generator disabled, frequency 1000, gain 0.0 and type 1.
            eobj.TIMP013MicrophoneEBUSS.EBUSS_CHAN = 0;

            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE = 0;
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY = 1000;
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN = 0.0M;
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE = 1;

        }
        /// <summary>
        /// copies one Microphone beamforming objec to the other(copies ROOM-R to TIMP013 Beamforming MICROPHONE)
        /// </summary>
        /// <param name="robj">beamforming microphone object to copy</param>
        /// <param name="eobj">copy to TIMP013Beamforming_Mic object</param>
        /// <param name="assignID">updating ID with true will assign a new ID to the dest based on mic device type.</param>
        /// <param name="serialNumber">serial number of epa device we're sending to</param>
        private void CopyRoomRToEPA(RmrProtocol_V10.CBeamFormingMicrophone robj, ref EvveTor.CTIMP013Beamforming_Mic eobj, bool assignID, string serialNumber, byte locateTimeout)
        {
            // The ID is replaced only when assignID is true. When it is false, the destination
            // keeps whatever ID it already had, and every other field is still overwritten.
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
            }
            eobj.RmrLabel = robj.ChannelName;

            // Only gain, mute, the limits and the label are copied. This device type has no coarse
            // gain or phantom power fields to fill.
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = robj.ChannelName;

            eobj.TIMP013Beamforming_MicNC.TIMP013Beamforming_MicNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            eobj.TIMP013Beamforming_MicNC.TIMP013Beamforming_MicNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;

            // ALC, NLP and AEC are copied from the source here, whereas the plain microphone
            // overload forces AEC to fixed values.
            eobj.TIMP013Beamforming_MicALC.TIMP013Beamforming_MicALC_ALC_ENABLE = robj.AutomaticLevelControlEnable;

            eobj.TIMP013Beamforming_MicNLP.NLP_SETTING = robj.NonLinearProcessing;

            eobj.TIMP013Beamforming_MicAEC.TIMP013Beamforming_MicAEC_AEC_ENABLE = robj.HDEchoCancelEnable;

            // The reference gain is always set to 18, because there is no source value for it.
            eobj.TIMP013Beamforming_MicREFGAIN.REFGAIN_GAIN = 18;

            // BFMode is written to both BF_DIR and BF_BF_MODE, and BF_DIR_ENABLE is forced to 0.
            eobj.TIMP013Beamforming_MicBF.BF_BF_LED = robj.LedBlinkMode;
            eobj.TIMP013Beamforming_MicBF.BF_DIR = robj.BFMode;
            eobj.TIMP013Beamforming_MicBF.BF_DIR_ENABLE = 0;
            eobj.TIMP013Beamforming_MicBF.BF_BF_MODE = robj.BFMode;
            // BFZone entries 0 to 5 map to zones 1 to 6, so the source must hold at least six
            // zones or indexing throws. Only each zone's Enable flag is carried over.
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_1 = robj.BFZone[0].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_2 = robj.BFZone[1].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_3 = robj.BFZone[2].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_4 = robj.BFZone[3].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_5 = robj.BFZone[4].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_6 = robj.BFZone[5].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_MUTE_ON = robj.MuteOnCommand;
            eobj.TIMP013Beamforming_MicBF.BF_MUTE_OFF = robj.MuteOffCommand;
            // The BF serial and PCB numbers are cleared to empty strings. The serial number passed
            // in goes to the EXP and UNIT sections instead.
            eobj.TIMP013Beamforming_MicBF.BF_SER_NUMBER = string.Empty;
            eobj.TIMP013Beamforming_MicBF.BF_PCB_NUMBER = string.Empty;


            // The filters are copied exactly as in the plain microphone overload: source indexes 0
            // to 3, numeric fields formatted to strings, and Enable and FilterType copied
            // directly.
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

            // Gating starts with the same fixed group, NONE and PA_ADAPT values as the plain
            // microphone path. This path also copies AmbientLevel.
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GROUP = 0;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_NONE = 1;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_PA_ADAPT = 0;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // GateRatio is cast to decimal here, just as in the plain microphone overload.
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            // The EBUSS channel is fixed at 0.
            eobj.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = 0;

            // UNIT_SN is cleared here but overwritten with serialNumber at the end of the method,
            // so its final value is serialNumber. The model and PCB number stay empty.
            eobj.TIMP013Beamforming_MicUNIT.UNIT_MODEL = string.Empty;
            eobj.TIMP013Beamforming_MicUNIT.UNIT_SN = string.Empty;
            eobj.TIMP013Beamforming_MicUNIT.UNIT_PCB_NUMBER = string.Empty;

            // All three version strings are cleared. Nothing on the source is read for them.
            eobj.TIMP013Beamforming_MicVERSION.VERSION_MDO = string.Empty;
            eobj.TIMP013Beamforming_MicVERSION.VERSION_APP = string.Empty;
            eobj.TIMP013Beamforming_MicVERSION.VERSION_FPGA = string.Empty;

            // The locate mode and locate enable are forced to 0. Only the timeout comes from the
            // caller's locateTimeout argument.
            eobj.TIMP013Beamforming_MicLOCATE.LOCATE_MODE = 0;
            eobj.TIMP013Beamforming_MicLOCATE.LOCATE_TIMEOUT = locateTimeout;
            eobj.TIMP013Beamforming_MicLOCATE.LOCATE_ENABLE = 0;

            // The same serialNumber is stored in both EXP_SN and UNIT_SN. The second assignment
            // replaces the empty UNIT_SN set earlier.
            eobj.TIMP013Beamforming_MicEXP.EXP_SN = serialNumber;
            eobj.TIMP013Beamforming_MicUNIT.UNIT_SN = serialNumber;

        }

        /// <summary>
        /// Receive-side mapping. The ID is always reassigned, using GetEpaId with true, and the
        /// serial number and level fields are copied without conversion.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CBluetoothReceive robj, ref EvveTor.CHUD001Bluetooth_Exp_Rx eobj, string serialNumber)
        {
            // There is no assignID switch here, unlike the beamforming overload. Any existing ID
            // on the destination is always replaced.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            // device serial number
            eobj.HUD001Bluetooth_Exp_RxEXP.HUD001Bluetooth_Exp_RxEXP_EXP_SN = serialNumber;

            //gain
            eobj.HUD001Bluetooth_Exp_RxLEVEL.HUD001Bluetooth_Exp_RxLEVEL_LEVEL_GAIN = robj.Gain;

            //gain label
            eobj.HUD001Bluetooth_Exp_RxLEVEL.HUD001Bluetooth_Exp_RxLEVEL_LEVEL_LABEL = robj.ChannelName;

            //gain max
            eobj.HUD001Bluetooth_Exp_RxLEVEL.HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;

            //gain min
            eobj.HUD001Bluetooth_Exp_RxLEVEL.HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

            //mute
            eobj.HUD001Bluetooth_Exp_RxLEVEL.HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MUTE = robj.Mute;
        }

        /// <summary>
        /// Transmit-side mapping. It mirrors the receive overload field for field, targeting the Tx
        /// section names instead of Rx.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CBluetoothTransmit robj, ref EvveTor.CHUD001Bluetooth_Exp_Tx eobj, string serialNumber)
        {
            // The ID is always reassigned, with the same true flag that the receive overload uses.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            // device serial number
            eobj.HUD001Bluetooth_Exp_TxEXP.HUD001Bluetooth_Exp_TxEXP_EXP_SN = serialNumber;

            //gain
            eobj.HUD001Bluetooth_Exp_TxLEVEL.HUD001Bluetooth_Exp_TxLEVEL_LEVEL_GAIN = robj.Gain;

            //gain label
            eobj.HUD001Bluetooth_Exp_TxLEVEL.HUD001Bluetooth_Exp_TxLEVEL_LEVEL_LABEL = robj.ChannelName;

            //gain max
            eobj.HUD001Bluetooth_Exp_TxLEVEL.HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;

            //gain min
            eobj.HUD001Bluetooth_Exp_TxLEVEL.HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

            //mute
            eobj.HUD001Bluetooth_Exp_TxLEVEL.HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MUTE = robj.Mute;
        }

        /// <summary>
        /// Device-level properties. This overload never touches the ID, so the destination keeps
        /// its existing ID. The source Name is used both as RmrLabel and as the level label.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CBluetoothDeviceProps robj, ref EvveTor.CHUD001Bluetooth_Exp eobj, string serialNumber)
        {
            eobj.RmrLabel = robj.Name;

            //mac
            eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS = robj.MacAddress;

            //pair name
            eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_BT_PAIR_NAME = robj.PairName;

            //paired device name
            eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME = robj.PairedDeviceName;

            //disable- convert to byte
            eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_DISABLE = MyConvert.ToByte(robj.Disable);

            //no audio- convert to byte
            eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE = MyConvert.ToByte(robj.NoAudioEnable);

            // The no-audio timeout is copied without conversion, while the enable flag beside it
            // goes through MyConvert.ToByte.
            eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT = robj.NoAudioTimeout;

            //out of range- convert to byte
            eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE = MyConvert.ToByte(robj.OutOfRangeEnable);

            // The out-of-range timeout is copied without conversion, like the no-audio timeout.
            eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT = robj.OutOfRangeTimeout;

            // The serial number is written to both EXP_SN here and UNIT_SN below, matching the
            // beamforming overload.
            eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_SN = serialNumber;

            //label
            eobj.HUD001Bluetooth_ExpLEVEL.HUD001Bluetooth_ExpLEVEL_LEVEL_LABEL = robj.Name;

            // UNIT_SN gets the same serialNumber as EXP_SN. No other UNIT fields are set here.
            eobj.HUD001Bluetooth_ExpUNIT.HUD001Bluetooth_ExpUNIT_UNIT_SN = serialNumber;
        }

        #endregion


    }
}
