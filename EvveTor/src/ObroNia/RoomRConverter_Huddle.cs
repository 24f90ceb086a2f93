/*
 * Translates RoomR huddle channel objects into their EPA counterparts, with one CopyRoomRToEPA
 * overload for each pair of channel types: aux receive, aux transmit, line input, microphone and
 * output. The compiler picks the overload from the static types of the two arguments. Each
 * overload first resolves the EPA ID from the channel's LocationID through
 * EPPT2RoomRCommon.GetEpaId with the shared Kernel. It then copies the channel name into both
 * RmrLabel and the level block's label, and copies the remaining settings field by field into
 * nested blocks of the target. The target is filled in place through ref and never replaced, and
 * its nested blocks are written into, not created, by these methods.
 */
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;
using EvveTor;

namespace ObroNia {
    public partial class RoomRConverter {
        /// <summary>
        /// Aux receive channel: only the identity and the level block are set. Gain, mute and the
        /// gain limits are copied as they are, and Gain is not clamped to the GainMin..GainMax
        /// range here.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleAuxReceive robj, ref CHUD001Mobile_Rx eobj) {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }
        /// <summary>
        /// Transmit counterpart of the receive overload above, which maps the same five level
        /// values into the Tx level block.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleAuxTransmit robj, ref CHUD001Mobile_Tx eobj) {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }
        /// <summary>
        /// Line input uses the same level mapping as the aux channels and also fills the signal
        /// generator block from robj.SignalGenerator.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleLineInput robj, ref CHUD001Input_Line eobj) {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.HUD001Input_LineLEVEL.LEVEL_GAIN = robj.Gain;
            eobj.HUD001Input_LineLEVEL.HUD001Input_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001Input_LineLEVEL.HUD001Input_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001Input_LineLEVEL.HUD001Input_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001Input_LineLEVEL.HUD001Input_LineLEVEL_LEVEL_LABEL = robj.ChannelName;
            // Enable, amplitude and generator type are copied directly. Only the frequency goes
            // through a conversion.
            eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            // The frequency passes through MyConvert.ToUInt16 before it is stored, so how
            // out-of-range or fractional values end up depends on that helper.
            eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
            eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_GAIN = robj.SignalGenerator.Amplitude;
            eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
        }
        /// <summary>
        /// Microphone is the largest mapping: level, echo cancel, noise cancellation, AGC, gating,
        /// four filters, a bus channel and the signal generator. Assignments run in source order,
        /// so a null sub-object such as Gate or NoiseCancellation throws partway through and leaves
        /// eobj partly updated.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleMicrophone robj, ref CHUD001HMicrophone eobj) {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            #region HUD001HMicrophone_Line DefaultLevel
            // robj.Gain goes to the fine gain field, while the coarse gain on the next lines is
            // derived separately rather than copied.
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE = robj.Gain;
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // Coarse gain is the only level value converted through GetCoarseGainFromRoomR, called
            // with false as its second argument. The other level values are copied directly.
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE = EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, false);
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_LABEL = robj.ChannelName;
            // The echo-cancel block also carries the push-to-talk switch and its threshold.
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_ENABLE = robj.EchoCancelEnable;
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_NLP = robj.NonLinearProcessing;
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_PTT = robj.PushToTalkEnable;
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_PTT_THR = robj.PushToTalkThreshold;
            eobj.HUD001HMicrophoneNC.HUD001HMicrophoneNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;
            eobj.HUD001HMicrophoneNC.HUD001HMicrophoneNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            // AGC fields are paired by meaning rather than by name: AGC.Attack fills the
            // response-time field, and Target fills the target level.
            eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_GAIN = robj.AGC.Gain;
            eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_TARGET_LEVEL = robj.AGC.Target;
            eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_THRESHOLD = robj.AGC.Threshold;
            eobj.HUD001HMicrophoneAGC_ALC.HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE = robj.AgcAlcMode;

            // The group and none fields get fixed values that never depend on robj. Only the mode
            // and the later gate settings come from the source.
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP = 0;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE = 1;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            // PowerAmpAdaptiveModeEnable is read from the microphone itself, not from robj.Gate,
            // yet it is stored in the gating block.
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // GateRatio needs an explicit conversion to decimal to match the target field, unlike
            // the neighbouring gate values.
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            // Filter entries 0 to 3 map to FILTER_1 to FILTER_4, so robj.Filter needs at least
            // four entries or indexing throws. Bandwidth, frequency, gain, subtype and slope are
            // stored as strings built by MyFormat with "{0}", while Enable and FilterType are
            // copied unchanged.
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            // Same mapping as the first filter, taken from robj.Filter[1].
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            // Same mapping, taken from robj.Filter[2].
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            // Same mapping from robj.Filter[3], the last filter copied. Any further entries in
            // robj.Filter are ignored.
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // The bus channel is set to a fixed value, whatever robj holds.
            eobj.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = 0;

            // Same signal generator mapping as the line input, including the ToUInt16 conversion
            // of the frequency.
            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN = robj.SignalGenerator.Amplitude;
            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
            #endregion
        }

        /// <summary>
        /// Output line maps the level block with polarity added, then a ten-band graphic equalizer
        /// and a limiter.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleOutput robj, ref CHUD001HOutput_Line eobj) {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            #region HUD001HOutput_Line DefaultLevel
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_MUTE = robj.Mute;
            // Polarity exists only in the output level block. None of the input overloads set it.
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_LABEL = robj.ChannelName;
            // EqAction controls the equalizer enable flag. EQBand[0] to EQBand[9] fill GAIN_1 to
            // GAIN_10 in order, so the source needs at least ten bands, and any extra bands are
            // dropped.
            eobj.HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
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

            // The limiter enable flag and threshold are copied without change, which completes the
            // output mapping.
            eobj.HUD001HOutput_LineLIMITER.HUD001HOutput_LineLIMITER_LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.HUD001HOutput_LineLIMITER.HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD = robj.Limiter.Threshold;
            #endregion
        }
    }
}
