/*
 * Translates configuration objects from the RmrProtocol_V10 model into the EvveTor TIMP013 model.
 * One overload fills a CTIMP013Microphone from a CMicrophone, and two fill a CTIMP013Output_Line
 * from either a COutput or a COutputGR; the compile-time type of the source picks the overload.
 * Each overload writes into the caller's target field by field and returns nothing. IDs and
 * channel references are resolved through helper lookups that share the class's Kernel member,
 * numeric filter values pass through MyFormat, and a few target fields get fixed constants instead
 * of source values. The two output overloads differ only in how they set LEVEL_DIG_CPY.
 */
namespace ObroNia
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Copies one microphone's settings from robj into eobj in place. eobj is never reassigned,
        /// so every effect lands in its sub-objects: LEVEL, AEC, NC, AGC, AGC_ALC, GATING, FILTER_1
        /// to FILTER_4, EBUSS, SIG_GEN and DELAY. All of these must already exist. robj's nested
        /// parts (NoiseCancellation, AGC, Gate, Filter, SignalGenerator, MicDelay) must be
        /// non-null, and Filter must hold at least four entries. Otherwise an exception stops the
        /// copy partway, and the fields already written stay changed with no rollback.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CMicrophone robj, ref EvveTor.CTIMP013Microphone eobj)
        {
            // The target ID is derived from robj.LocationID through GetEpaId with the flag false
            // and Kernel rather than copied. Both output overloads make the same call, so a change
            // to ID mapping here should be mirrored in all three.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // ChannelName feeds both RmrLabel here and LEVEL_LABEL further down, so a change to
            // how the name is mapped must be made in both places to keep them equal.
            eobj.RmrLabel = robj.ChannelName;
            // Fine gain, mute, phantom power and the gain limits are copied unchanged; only the
            // coarse gain and the digital source go through conversion helpers.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_FINE = robj.Gain;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MUTE = robj.Mute;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // The coarse gain is not copied directly. robj.CoarseGain is passed through
            // GetCoarseGainFromRoomR with the flag false, and the target holds that call's result.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_COARSE = EPPT2RoomRCommon.GetCoarseGainFromRoomR(
                                    robj.CoarseGain, false);
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MIN_GAIN = robj.GainMin;
            // The source channel is stored by label, not by number. robj.ChannelSourceID is a
            // logical ID that GetLabelFromLogicalID resolves with Kernel, so LEVEL_DIG_SRC depends
            // on what that lookup returns at the time of the call.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_DIG_SRC = E2RCommon.GetLabelFromLogicalID(
                                        robj.ChannelSourceID, Kernel);
            eobj.TIMP013MicrophoneLEVEL.LEVEL_LABEL = robj.ChannelName;
            // The echo-cancellation settings map one to one from flat members of robj. The
            // noise-cancellation and AGC values below read from the NoiseCancellation and AGC
            // sub-objects instead.
            eobj.TIMP013MicrophoneAEC.AEC_ENABLE = robj.EchoCancelEnable;
            eobj.TIMP013MicrophoneAEC.AEC_NLP = robj.NonLinearProcessing;
            eobj.TIMP013MicrophoneAEC.AEC_PTT = robj.PushToTalkEnable;
            eobj.TIMP013MicrophoneAEC.AEC_PTT_THR = robj.PushToTalkThreshold;
            // NC_DEPTH takes NoiseCancellationLevel. The names differ between the two models.
            eobj.TIMP013MicrophoneNC.NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;
            eobj.TIMP013MicrophoneNC.NC_ENABLE = robj.NoiseCancellation.Enable;
            // AGC gain, target and threshold copy unchanged from robj.AGC.
            eobj.TIMP013MicrophoneAGC.AGC_GAIN = robj.AGC.Gain;
            eobj.TIMP013MicrophoneAGC.AGC_TARGET_LEVEL = robj.AGC.Target;
            // AGC_RESPONSE_TIME takes its value from AGC.Attack. Because the target and source
            // names differ, trace the attack setting by this mapping rather than by name.
            eobj.TIMP013MicrophoneAGC.AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.TIMP013MicrophoneAGC.AGC_THRESHOLD = robj.AGC.Threshold;
            // The ALC mode is a flat member of robj, not part of the AGC sub-object, and it lands
            // in its own TIMP013MicrophoneAGC_ALC group.
            eobj.TIMP013MicrophoneAGC_ALC.AGC_ALC_MODE = robj.AgcAlcMode;
            // Both of these are constants independent of robj, so every converted microphone gets
            // GATING_GROUP 0 and GATING_NONE 1 whatever its gate mode.
            eobj.TIMP013MicrophoneGATING.GATING_GROUP = 0;    /// Default value
            eobj.TIMP013MicrophoneGATING.GATING_NONE = 1;     /// Default value
            eobj.TIMP013MicrophoneGATING.GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013MicrophoneGATING.GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            // Power-amp adaptive mode is read from robj itself, not from robj.Gate, even though it
            // is stored in the gating group.
            eobj.TIMP013MicrophoneGATING.GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;
            eobj.TIMP013MicrophoneGATING.GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013MicrophoneGATING.GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP013MicrophoneGATING.GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // The gate ratio gets an explicit conversion to decimal. For example, a ratio of 2.5
            // becomes 2.5m. If the source is floating point, a NaN, infinity or out-of-range value
            // makes this cast throw OverflowException and halts the copy.
            eobj.TIMP013MicrophoneGATING.GATING_GATE_RATIO = (decimal)(robj.Gate.GateRatio);
            eobj.TIMP013MicrophoneGATING.GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013MicrophoneGATING.GATING_DECAY_RATE = robj.Gate.DecayRate;
            // The four parametric filters map by position: Filter[0] goes to FILTER_1, up to
            // Filter[3] going to FILTER_4. Bandwidth, frequency, gain, subtype and slope each pass
            // through MyFormat with the single-placeholder pattern "{0}". Enable and FilterType
            // are copied unchanged.
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                        robj.Filter[0].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[0].Frequency);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[0].FilterGain);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[0].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[0].FilterSlope);
            // FilterType and Enable are the only filter fields assigned without going through
            // MyFormat.
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_TYPE = robj.Filter[0].FilterType; 
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[1].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[1].Frequency);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[1].FilterGain);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[1].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[1].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_TYPE = robj.Filter[1].FilterType; 
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[2].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[2].Frequency);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[2].FilterGain);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[2].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[2].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_TYPE = robj.Filter[2].FilterType;

            // Filter[3] is the highest index read, so a source collection with fewer than four
            // entries throws at the first missing index.
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[3].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[3].Frequency);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[3].FilterGain);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[3].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", 
                                                                            robj.Filter[3].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_TYPE = robj.Filter[3].FilterType; 
            // EBUSS_CHAN is fixed at 0 rather than read from robj, so every converted microphone
            // gets the same channel value.
            eobj.TIMP013MicrophoneEBUSS.EBUSS_CHAN = 0; /// Default value
            // The signal-generator settings all come from robj.SignalGenerator.
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            // The frequency is boxed to object before the call, so MyConvert.ToUInt16 receives it
            // through an object-typed argument whatever the numeric type of
            // robj.SignalGenerator.Frequency.
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY = MyConvert.ToUInt16(
                                                                  (object)(robj.SignalGenerator.Frequency));
            // The signal generator's Amplitude becomes SIG_GEN_GAIN. The names differ between the
            // two models.
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN = robj.SignalGenerator.Amplitude;
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
            // The microphone delay comes from robj.MicDelay; the output overloads read the same
            // kind of values from robj.Delay instead.
            eobj.TIMP013MicrophoneDELAY.DELAY_ENABLE = robj.MicDelay.Enable;
            eobj.TIMP013MicrophoneDELAY.DELAY_VALUE = robj.MicDelay.DelayTiming;
        }

        /// <summary>
        /// Copies one output channel from a COutput into a line-output target in place, in the same
        /// way as the COutputGR overload except for LEVEL_DIG_CPY. robj's Filter needs at least
        /// four entries and GraphicEqualizer.EQBand at least ten, and the Limiter, Delay and
        /// Compressor parts must be non-null. A failure partway leaves the earlier fields written.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.COutput robj, ref EvveTor.CTIMP013Output_Line eobj)
        {
            // The ID is derived the same way as in the microphone overload: LocationID goes
            // through GetEpaId with the flag false and Kernel.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            // The level fields copy unchanged. The long prefixed names and the short ones
            // (LEVEL_POLARITY, LEVEL_MICLINE, LEVEL_DIG_CPY) all belong to the same
            // TIMP013Output_LineLEVEL group.
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Output_LineLEVEL.LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP013Output_LineLEVEL.LEVEL_MICLINE = robj.MicLineSwitch;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // The delivery channel is stored as a label resolved from robj.ChannelDeliveryID
            // through GetLabelFromLogicalID with Kernel. This is the one level field that the
            // COutputGR overload sets differently.
            eobj.TIMP013Output_LineLEVEL.LEVEL_DIG_CPY = E2RCommon.GetLabelFromLogicalID(
                                                                robj.ChannelDeliveryID, Kernel);
            // LEVEL_LABEL repeats the ChannelName already written to RmrLabel, so the two stay
            // equal after the copy.
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_LABEL = robj.ChannelName;
            // Filters map by position, with Filter[0] going to FILTER_1 and so on. The numeric
            // parts go through MyFormat with "{0}" exactly as in the microphone overload, while
            // Enable and FilterType pass through unchanged.
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[0].Bandwidth);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = 
                                                        robj.Filter[0].Enable;
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[0].Frequency);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[0].FilterGain);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[0].FilterSubType);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[0].FilterSlope);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE = 
                                                        robj.Filter[0].FilterType; 

            // The second filter reads Filter[1]; the zero-based source index is always one less
            // than the number in the target field name.
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[1].Bandwidth);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = 
                                                        robj.Filter[1].Enable;
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[1].Frequency);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[1].FilterGain);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[1].FilterSubType);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[1].FilterSlope);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE = 
                                                        robj.Filter[1].FilterType; 

            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[2].Bandwidth);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = 
                                                        robj.Filter[2].Enable;
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[2].Frequency);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[2].FilterGain);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[2].FilterSubType);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[2].FilterSlope);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = 
                                                        robj.Filter[2].FilterType; 

            // Filter[3] is the last filter index read here; a shorter source collection throws
            // before the graphic EQ is reached.
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[3].Bandwidth);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = 
                                                        robj.Filter[3].Enable;
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[3].Frequency);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[3].FilterGain);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[3].FilterSubType);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = 
                                                        EPPT2RoomRCommon.MyFormat("{0}", 
                                                        robj.Filter[3].FilterSlope);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE = 
                                                        robj.Filter[3].FilterType; 

            // GRAPHICEQ_ENABLE takes EqAction. The ten band gains map by position into one-based
            // target names, so EQBand[4].EqFilter lands in GRAPHICEQ_GAIN_5. EQBand must hold at
            // least ten entries, or reading index 9 throws.
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_1 = robj.GraphicEqualizer.EQBand[0].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_2 = robj.GraphicEqualizer.EQBand[1].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_3 = robj.GraphicEqualizer.EQBand[2].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_4 = robj.GraphicEqualizer.EQBand[3].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_5 = robj.GraphicEqualizer.EQBand[4].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_6 = robj.GraphicEqualizer.EQBand[5].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_7 = robj.GraphicEqualizer.EQBand[6].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_8 = robj.GraphicEqualizer.EQBand[7].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_9 = robj.GraphicEqualizer.EQBand[8].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_10 = robj.GraphicEqualizer.EQBand[9].EqFilter;
            // The limiter and delay values copy unchanged from the Limiter and Delay sub-objects.
            eobj.TIMP013Output_LineLIMITER.LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.TIMP013Output_LineLIMITER.LIMITER_THRESHOLD = robj.Limiter.Threshold;
            eobj.TIMP013Output_LineDELAY.TIMP013Output_LineDELAY_DELAY_ENABLE = robj.Delay.Enable;
            eobj.TIMP013Output_LineDELAY.TIMP013Output_LineDELAY_DELAY_VALUE = robj.Delay.DelayTiming;
            // Compressor values come from robj.Compressor, and COMPRESSOR_POST_GAIN takes
            // Compressor.Gain. Attack and ratio are converted to decimal; if their source is
            // floating point, that conversion throws OverflowException on NaN, infinity or
            // out-of-range values. Release, delay enable and delay time copy unchanged.
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ENABLE = robj.Compressor.Enable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_GROUP = robj.Compressor.CompressorGroup;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_POST_GAIN = robj.Compressor.Gain;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_THRESHOLD = robj.Compressor.Threshold;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ATTACK = (decimal)(robj.Compressor.Attack);
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RATIO = (decimal)(robj.Compressor.CompressorRatio);
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RELEASE = robj.Compressor.Release;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY = robj.Compressor.DelayTime;
            // EBUSS_REF_CHAN is set to 0 regardless of robj, so every converted output shares that
            // value.
            eobj.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = 0;    /// Default value
        }

        /// <summary>
        /// Fills the same line-output target as the COutput overload from a COutputGR source,
        /// reading identically named members. The difference is LEVEL_DIG_CPY, which this overload
        /// clears instead of resolving a delivery channel. The same requirements apply: non-null
        /// sub-objects, at least four filters and ten EQ bands.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.COutputGR robj, ref EvveTor.CTIMP013Output_Line eobj)
        {
            // The ID comes from LocationID through GetEpaId, as in the other two overloads.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Output_LineLEVEL.LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP013Output_LineLEVEL.LEVEL_MICLINE = robj.MicLineSwitch;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // No delivery-channel lookup happens here: LEVEL_DIG_CPY is always string.Empty for
            // this source type, so Kernel is consulted only for the ID.
            eobj.TIMP013Output_LineLEVEL.LEVEL_DIG_CPY = string.Empty;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_LABEL = robj.ChannelName;
            // The filter mapping matches the COutput overload: position-based, with
            // MyFormat("{0}", ...) applied to bandwidth, frequency, gain, subtype and slope.
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[0].Bandwidth);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = 
                                                    robj.Filter[0].Enable;
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[0].Frequency);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[0].FilterGain);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[0].FilterSubType);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[0].FilterSlope);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE = 
                                                    robj.Filter[0].FilterType; 

            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[1].Bandwidth);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = 
                                                    robj.Filter[1].Enable;
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[1].Frequency);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[1].FilterGain);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[1].FilterSubType);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[1].FilterSlope);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE = 
                                                    robj.Filter[1].FilterType; 

            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[2].Bandwidth);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = 
                                                    robj.Filter[2].Enable;
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[2].Frequency);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[2].FilterGain);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[2].FilterSubType);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[2].FilterSlope);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = 
                                                    robj.Filter[2].FilterType; 
 
            // Filter[3] is the highest filter index read, so fewer than four source filters throw
            // at this point.
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[3].Bandwidth);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = 
                                                    robj.Filter[3].Enable;
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[3].Frequency);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[3].FilterGain);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[3].FilterSubType);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = 
                                                    EPPT2RoomRCommon.MyFormat("{0}", 
                                                    robj.Filter[3].FilterSlope);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE = 
                                                    robj.Filter[3].FilterType; 

            // The graphic EQ uses the same positional mapping, with EQBand[0] through EQBand[9]
            // going into GRAPHICEQ_GAIN_1 through GRAPHICEQ_GAIN_10.
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_1 = robj.GraphicEqualizer.EQBand[0].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_2 = robj.GraphicEqualizer.EQBand[1].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_3 = robj.GraphicEqualizer.EQBand[2].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_4 = robj.GraphicEqualizer.EQBand[3].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_5 = robj.GraphicEqualizer.EQBand[4].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_6 = robj.GraphicEqualizer.EQBand[5].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_7 = robj.GraphicEqualizer.EQBand[6].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_8 = robj.GraphicEqualizer.EQBand[7].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_9 = robj.GraphicEqualizer.EQBand[8].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_10 = robj.GraphicEqualizer.EQBand[9].EqFilter;
            // The limiter, delay and compressor blocks are identical to the COutput overload,
            // including the decimal conversions of attack and ratio.
            eobj.TIMP013Output_LineLIMITER.LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.TIMP013Output_LineLIMITER.LIMITER_THRESHOLD = robj.Limiter.Threshold;
            eobj.TIMP013Output_LineDELAY.TIMP013Output_LineDELAY_DELAY_ENABLE = robj.Delay.Enable;
            eobj.TIMP013Output_LineDELAY.TIMP013Output_LineDELAY_DELAY_VALUE = robj.Delay.DelayTiming;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ENABLE = robj.Compressor.Enable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_GROUP = robj.Compressor.CompressorGroup;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_POST_GAIN = robj.Compressor.Gain;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_THRESHOLD = robj.Compressor.Threshold;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ATTACK = (decimal)(robj.Compressor.Attack);
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RATIO = (decimal)(robj.Compressor.CompressorRatio);
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RELEASE = robj.Compressor.Release;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY = robj.Compressor.DelayTime;
            // As in the COutput overload, EBUSS_REF_CHAN is a constant 0 rather than a value from
            // robj.
            eobj.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = 0;    /// Default value
        }

    }
}
