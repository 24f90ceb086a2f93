/*
 * Overloads of CopyRoomRToEPA copy a configuration from a source device object (robj) onto a
 * matching target object (eobj), one overload per pair of source and target types. Each overload
 * writes straight into the target's nested setting groups. Most values come from robj, some come
 * from constants, and one comes from Kernel. Overloads whose source has a LocationID set eobj.ID
 * through EPPT2RoomRCommon.GetEpaId, passing Kernel. MyConvert, MyFormat and
 * GetCoarseGainFromRoomR handle type and format changes. Nothing is returned and no state is kept
 * between calls, so the only effect of a call is on eobj.
 */
using ZenteZo;
using RmrProtocol_V10;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Fills the D20 receiver target from device-wide properties. It never sets eobj.ID, so the
        /// caller must set the ID or accept whatever value is already there. Because eobj is passed
        /// by ref, the writes reach the caller's variable even if the target type is a value type.
        /// The serial number comes from the parameter, not from robj.
        /// </summary>
        private void CopyRoomRToEPA(CDialog20DeviceProps robj, ref CTIMP013D20Microphone_Exp eobj, string serialNumber)
        {
            eobj.RmrLabel = robj.Name;

            // The device Name fills both RmrLabel and the level label, so changing one of these
            // assignments without the other makes the two labels disagree.
            eobj.TIMP013D20Microphone_ExpLEVEL.LEVEL_LED = robj.LEDMode;
            eobj.TIMP013D20Microphone_ExpLEVEL.TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL = robj.Name;
            // The locate mode is fixed at 0 whatever robj holds. In C#, a literal such as 00 or 01
            // is plain decimal 0 or 1, not octal.
            eobj.TIMP013D20Microphone_ExpLOCATE.TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE = 00;
            // The locate timeout is read from the shared Kernel setting, not from robj, so every
            // device converted with the same Kernel gets the same value.
            eobj.TIMP013D20Microphone_ExpLOCATE.TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT = MyConvert.ToByte(Kernel.LocateTimeout);
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_NAME = robj.ReceiverName;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_DISPLAY_MODE = robj.OLEDDisplayMode;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_TIMER = robj.OLEDTimeout;
            // RedundancyMode goes through MyConvert.ToByte, so the target field is byte-typed even
            // though the source value is a different type.
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_REDUNDANT = MyConvert.ToByte(robj.RedundancyMode);
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_MUTE = robj.MixedOutputMute;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_LEVEL = robj.MixedOutputLevel;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_CHANNEL_MODE = robj.RFBandMode;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_NAME = robj.Slot1Name;
            // The slot channel number is stored as text through ToString(). Slot 2 below follows
            // the same pattern field for field, so a change to one slot usually has to be repeated
            // for the other.
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_RF_CHAN_NUM = robj.Slot1ChannelNumber.ToString();
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_TOUR_MODE = robj.Slot1TourMode;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_KEY = robj.Slot1TourModeKey;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_OUTPUT_MUTE = robj.Slot1TransmitterOutputMute;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_OUTPUT_LEVEL = robj.Slot1TransmitterOutputLevel;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_NAME = robj.Slot2Name;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_RF_CHAN_NUM = robj.Slot2ChannelNumber.ToString();
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_TOUR_MODE = robj.Slot2TourMode;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_KEY = robj.Slot2TourModeKey;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_OUTPUT_MUTE = robj.Slot2TransmitterOutputMute;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_OUTPUT_LEVEL = robj.Slot2TransmitterOutputLevel;
            // The four GPIO pin states all go through MyConvert.ToByte into separate IN1, IN2,
            // OUT1 and OUT2 groups.
            eobj.TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_MODE = MyConvert.ToByte(robj.GPIOInputPin1State);
            eobj.TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_MODE = MyConvert.ToByte(robj.GPIOInputPin2State);
            eobj.TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_MODE = MyConvert.ToByte(robj.GPIOOutputPin1State);
            eobj.TIMP013D20Microphone_ExpGPIO_OUT2.GPIO_OUT2_MODE = MyConvert.ToByte(robj.GPIOOutputPin2State);
            eobj.TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN = serialNumber;
        }

        /// <summary>
        /// Fills a D20 microphone channel target from a CDialogMicrophone. The ID is written only
        /// when assignID is true. When it is false, eobj.ID keeps the value it already had. This is
        /// the only overload that calls GetEpaId with true as its second argument.
        /// </summary>
        private void CopyRoomRToEPA(CDialogMicrophone robj, ref CTIMP013D20Microphone eobj, bool assignID, string serialNumber)
        {
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
            }

            eobj.RmrLabel = robj.ChannelName;

            // Gain goes through MyConvert.ToInt16. The maximum and minimum gain that follow are
            // fixed at 30 and -20, not taken from robj.
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_GAIN = MyConvert.ToInt16(robj.Gain);
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN = MyConvert.ToInt16(30);
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN = MyConvert.ToInt16(-20);
            eobj.TIMP013D20MicrophoneLEVEL.LEVEL_MODE = 00;
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_LABEL = robj.ChannelName;
            // Gating group and PA adapt are fixed at 0, and the "none" flag is fixed at 1. Only
            // mode, chairman override, adaptive ambient, off attenuation, ratio, hold and decay
            // come from robj.Gate. If robj.Gate is null, the first read throws
            // NullReferenceException.
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP = 00;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE = 01;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT = 00;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // The cast shows that the target field is decimal-typed while GateRatio is not. The
            // same cast appears in the huddle microphone overload.
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;
            // The serial number is written last and comes from the parameter, the same as in the
            // receiver overload above.
            eobj.TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN = serialNumber;
        }

        /// <summary>
        /// Copies a fader: the ID always comes from GetEpaId with false, the label comes from
        /// ChannelName, and the four level fields (gain, mute, max, min) are assigned with no
        /// conversion.
        /// </summary>
        private void CopyRoomRToEPA(CFader robj, ref CTIMP013Fader eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.RmrLabel = robj.ChannelName;

            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
        }

        /// <summary>
        /// Same four-field level copy as the fader, here for the mobile receive channel. The ID is
        /// always recomputed from LocationID, so any earlier eobj.ID is overwritten.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleAuxReceive robj, ref CHUD001Mobile_Rx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.RmrLabel = robj.ChannelName;

            eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
        }

        /// <summary>
        /// Mirror of the receive overload for the mobile transmit channel. Only the source and
        /// target types differ.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleAuxTransmit robj, ref CHUD001Mobile_Tx eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.RmrLabel = robj.ChannelName;

            eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
        }

        /// <summary>
        /// Line input: the usual ID, label and level copy, plus the signal generator block. If
        /// robj.SignalGenerator is null, the first access throws NullReferenceException.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleLineInput robj, ref CHUD001Input_Line eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.RmrLabel = robj.ChannelName;

            eobj.HUD001Input_LineLEVEL.LEVEL_GAIN = robj.Gain;
            eobj.HUD001Input_LineLEVEL.HUD001Input_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001Input_LineLEVEL.HUD001Input_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001Input_LineLEVEL.HUD001Input_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            // Frequency is narrowed through MyConvert.ToUInt16, but the amplitude on the next line
            // uses a plain byte cast. The two fields therefore follow different conversion paths
            // for out-of-range values.
            eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
            eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_GAIN = (byte)robj.SignalGenerator.Amplitude;
            eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
        }

        /// <summary>
        /// Fullest mapping in the set. It covers level, echo cancellation, noise cancellation, AGC,
        /// AGC/ALC mode, gating, four parametric filters, the bus channel and the signal generator,
        /// all from one CHuddleMicrophone. It reads the nested objects AGC, NoiseCancellation,
        /// Gate, Filter and SignalGenerator, so each of these must be non-null.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleMicrophone robj, ref CHUD001HMicrophone eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.RmrLabel = robj.ChannelName;

            // robj.Gain fills the fine gain field. The coarse gain is handled separately, two
            // lines below.
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE = robj.Gain; eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // The coarse gain is not copied directly. It passes through GetCoarseGainFromRoomR
            // with false.
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE = EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, false);
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_ENABLE = robj.EchoCancelEnable;
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_NLP = robj.NonLinearProcessing;
            // Two assignments share this line: the push-to-talk enable and its threshold.
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_PTT = robj.PushToTalkEnable; eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_PTT_THR = robj.PushToTalkThreshold;
            eobj.HUD001HMicrophoneNC.HUD001HMicrophoneNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;
            // Three assignments share this line: noise-cancellation enable, AGC gain and AGC
            // target level.
            eobj.HUD001HMicrophoneNC.HUD001HMicrophoneNC_NC_ENABLE = robj.NoiseCancellation.Enable; eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_GAIN = robj.AGC.Gain; eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_TARGET_LEVEL = robj.AGC.Target;
            // The AGC response time is taken from the source's Attack value.
            eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_THRESHOLD = robj.AGC.Threshold;
            eobj.HUD001HMicrophoneAGC_ALC.HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE = robj.AgcAlcMode;
            // As in the D20 microphone, gating group is fixed at 0 and "none" at 1. Unlike that
            // overload, PA adapt comes from robj.PowerAmpAdaptiveModeEnable, and an ambient level
            // is also copied.
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP = 00;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE = 01;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;
            // Filters 1 to 4 read robj.Filter[0] to [3], so Filter must hold at least four entries
            // or the indexing throws. Bandwidth, frequency, gain, subtype and slope are turned
            // into strings through MyFormat with "{0}". Enable and type are assigned unchanged.
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            // Second filter: same seven fields as filter 1, read from index 1.
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            // Third filter, read from index 2.
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            // Fourth and last filter, read from index 3. Any entries after index 3 are ignored.
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            // The bus channel is fixed at 0 and is not read from robj.
            eobj.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = 00;
            // Same signal generator mapping as the line input: ToUInt16 for frequency and a byte
            // cast for amplitude.
            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN = (byte)robj.SignalGenerator.Amplitude;
            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
        }

        /// <summary>
        /// Output line: the level block (gain, mute, polarity, max, min), ten graphic EQ band gains
        /// and the limiter.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleOutput robj, ref CHUD001HOutput_Line eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            eobj.RmrLabel = robj.ChannelName;

            // Two assignments share each of this line and the next, so read them carefully when
            // editing.
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_GAIN = robj.Gain; eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_POLARITY = robj.Polarity; eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // The EQ enable flag comes from the source's EqAction.
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            // GAIN_1 to GAIN_10 read EQBand[0] to EQBand[9] in order, so EQBand must hold at least
            // ten entries or the indexing throws. For example, a source with eight bands fails on
            // GAIN_9, and the fields before it have already been written by then.
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = robj.GraphicEqualizer.EQBand[0].EqFilter;
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = robj.GraphicEqualizer.EQBand[1].EqFilter;
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = robj.GraphicEqualizer.EQBand[2].EqFilter;
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = robj.GraphicEqualizer.EQBand[3].EqFilter;
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = robj.GraphicEqualizer.EQBand[4].EqFilter;
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = robj.GraphicEqualizer.EQBand[5].EqFilter;
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = robj.GraphicEqualizer.EQBand[6].EqFilter;
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = robj.GraphicEqualizer.EQBand[7].EqFilter;
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = robj.GraphicEqualizer.EQBand[8].EqFilter;
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = robj.GraphicEqualizer.EQBand[9].EqFilter;
            // The limiter enable and threshold are copied unchanged. If robj.Limiter is null, this
            // line throws, after all the level and EQ fields above have been set.
            eobj.HUD001HOutput_LineLIMITER.HUD001HOutput_LineLIMITER_LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.HUD001HOutput_LineLIMITER.HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD = robj.Limiter.Threshold;
        }
    }
}
