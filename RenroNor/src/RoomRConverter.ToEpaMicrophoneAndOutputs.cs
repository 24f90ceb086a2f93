
/*
 * Copies the settings of RoomR protocol objects into EPA objects, with one overload for each
 * source kind: a microphone, an output and a GR output. The last two both fill the same
 * output-line type. Each overload is a flat run of assignments with no branches or loops: it
 * resolves the EPA id from the RoomR location id through EPPT2RoomRCommon and Kernel, then copies
 * the level, filter and processing blocks section by section. Numeric filter settings become text
 * through MyFormat, and a few fields are set to fixed constants. The two output overloads differ
 * only in how LEVEL_DIG_CPY is filled, and none of the overloads writes class state, so they can
 * be called in any order.
 */
namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Fills eobj from robj field by field. eobj is written in place and never replaced, and
        /// because it is passed by ref the writes reach the caller's variable even if it is a value
        /// type. Every sub-section of eobj, such as its level, gating and filter blocks, is
        /// dereferenced without a null check. So is every nested block of robj, such as Gate, AGC,
        /// NoiseCancellation, SignalGenerator and MicDelay, so both objects must be fully built
        /// before the call.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CMicrophone robj, ref DaldaVan.CTIMP013Microphone eobj)
        {
            // The EPA id is derived from the RoomR LocationID through Kernel rather than copied
            // from an id field of robj. All three overloads pass the flag as false.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel); //RoomR uses logical ID, there is not a separate EPA id
            eobj.RmrLabel = robj.ChannelName;//keep rm label info for troubleshooting  
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_FINE = robj.Gain;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MUTE = robj.Mute;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // Coarse gain is the only level value that is translated rather than copied, through
            // GetCoarseGainFromRoomR with the flag false. Fine gain, mute, phantom power and the
            // gain limits go across unchanged.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_COARSE = EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, false);
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MIN_GAIN = robj.GainMin;
            // The digital source is stored as a label, not as an id: the logical ChannelSourceID
            // is resolved into a label through Kernel.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_DIG_SRC = E2RCommon.GetLabelFromLogicalID(robj.ChannelSourceID, Kernel);
            // LEVEL_LABEL receives the same ChannelName as RmrLabel above, so the two fields hold
            // equal values after this copy.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_LABEL = robj.ChannelName;

            // The echo cancellation block maps one to one: enable, non-linear processing,
            // push-to-talk enable and its threshold.
            eobj.TIMP013MicrophoneAEC.AEC_ENABLE = robj.EchoCancelEnable;
            eobj.TIMP013MicrophoneAEC.AEC_NLP = robj.NonLinearProcessing;
            eobj.TIMP013MicrophoneAEC.AEC_PTT = robj.PushToTalkEnable;
            eobj.TIMP013MicrophoneAEC.AEC_PTT_THR = robj.PushToTalkThreshold;

            eobj.TIMP013MicrophoneNC.NC_DEPTH = robj.NoiseCancellation.NoiseCancellationDepth;
            eobj.TIMP013MicrophoneNC.NC_ENABLE = robj.NoiseCancellation.Enable;

            eobj.TIMP013MicrophoneAGC.AGC_GAIN = robj.AGC.Gain;
            eobj.TIMP013MicrophoneAGC.AGC_TARGET_LEVEL = robj.AGC.Target;
            // The field names differ between the two models here: RoomR's AGC Attack fills
            // AGC_RESPONSE_TIME, and Target fills AGC_TARGET_LEVEL.
            eobj.TIMP013MicrophoneAGC.AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.TIMP013MicrophoneAGC.AGC_THRESHOLD = robj.AGC.Threshold;

            // The AGC/ALC mode is read from robj itself, not from its AGC block.
            eobj.TIMP013MicrophoneAGC_ALC.AGC_ALC_MODE = robj.AgcAlcMode;

            //RoomR does not have gate groups
            eobj.TIMP013MicrophoneGATING.GATING_GROUP = 0;
            // The group and the none flag are fixed constants, so any values eobj already held
            // there are overwritten. Only the mode and the values below come from robj.
            eobj.TIMP013MicrophoneGATING.GATING_NONE = 1;
            eobj.TIMP013MicrophoneGATING.GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013MicrophoneGATING.GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            // The power amp adaptive setting is read from robj directly rather than from
            // robj.Gate, although it lands in the gating section.
            eobj.TIMP013MicrophoneGATING.GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;
            eobj.TIMP013MicrophoneGATING.GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013MicrophoneGATING.GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP013MicrophoneGATING.GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // GateRatio needs an explicit conversion to decimal; the other gate values are
            // assigned without a cast.
            eobj.TIMP013MicrophoneGATING.GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013MicrophoneGATING.GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013MicrophoneGATING.GATING_DECAY_RATE = robj.Gate.DecayRate;

            //Filters       
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // Slots 0 to 3 of robj.Filter fill EPA filters 1 to 4, and they are indexed without a
            // length check, so robj.Filter needs at least four entries. Bandwidth, frequency,
            // gain, subtype and slope are turned into text with MyFormat and the "{0}" pattern.
            // Enable and FilterType keep their own values.
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_TYPE = robj.Filter[0].FilterType;

            // Same mapping as filter 1, one index up: robj.Filter[1] fills FILTER_2.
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

            // Filter[3] is the last slot read, so any further entries in robj.Filter are not
            // copied.
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_TYPE = robj.Filter[3].FilterType;

            //EBUSS is ignored
            eobj.TIMP013MicrophoneEBUSS.EBUSS_CHAN = 0;


            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            // The frequency is boxed to object before MyConvert.ToUInt16, so overload resolution
            // picks an overload that accepts object. It is the only field in this method converted
            // this way.
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY = MyConvert.ToUInt16((object)robj.SignalGenerator.Frequency);
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN = robj.SignalGenerator.Amplitude;
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;

            // The microphone delay comes from robj.MicDelay, whereas the output overloads read the
            // same two values from robj.Delay.
            eobj.TIMP013MicrophoneDELAY.DELAY_ENABLE = robj.MicDelay.Enable;
            eobj.TIMP013MicrophoneDELAY.DELAY_VALUE = robj.MicDelay.DelayTiming;
        }

        /// <summary>
        /// Fills an output-line object from a RoomR COutput in the same in-place way as the
        /// microphone overload, and it likewise needs fully built sub-sections on both sides. Its
        /// body matches the COutputGR overload below except for LEVEL_DIG_CPY, which here is
        /// resolved from ChannelDeliveryID. Edits to any shared field must therefore be made in
        /// both overloads to keep them alike.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.COutput robj, ref DaldaVan.CTIMP013Output_Line eobj)
        {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel); //RoomR uses logical ID, there is not a separate EPA id
            eobj.RmrLabel = robj.ChannelName;//keep rm label info for troubleshooting  

            // Output level fields go across unchanged, including polarity and the mic/line switch.
            // Unlike the microphone, there is no coarse gain to translate.
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Output_LineLEVEL.LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP013Output_LineLEVEL.LEVEL_MICLINE = robj.MicLineSwitch;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // The delivery target is stored as a label: ChannelDeliveryID is resolved through
            // Kernel, just as the microphone overload resolves its source id.
            eobj.TIMP013Output_LineLEVEL.LEVEL_DIG_CPY = E2RCommon.GetLabelFromLogicalID(robj.ChannelDeliveryID, Kernel);
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_LABEL = robj.ChannelName;


            //Filters       
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // Filters map as in the microphone overload: slots 0 to 3 fill FILTER_1 to FILTER_4,
            // numeric settings become MyFormat text, and robj.Filter must hold at least four
            // entries.
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            //GraphicEQ
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;

            // The ten graphic EQ bands map from zero-based EQBand[0] to EQBand[9] onto one-based
            // GRAPHICEQ_GAIN_1 to GRAPHICEQ_GAIN_10, so EQBand must hold at least ten entries. For
            // example, EQBand[4] fills GRAPHICEQ_GAIN_5. EqAction, copied just above, fills the
            // enable flag.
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

            // The limiter copies only its enable flag and threshold.
            eobj.TIMP013Output_LineLIMITER.LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.TIMP013Output_LineLIMITER.LIMITER_THRESHOLD = robj.Limiter.Threshold;

            // The output delay comes from robj.Delay rather than a MicDelay block; DelayTiming
            // becomes the delay value.
            eobj.TIMP013Output_LineDELAY.TIMP013Output_LineDELAY_DELAY_ENABLE = robj.Delay.Enable;
            eobj.TIMP013Output_LineDELAY.TIMP013Output_LineDELAY_DELAY_VALUE = robj.Delay.DelayTiming;

            // Compressor.Gain lands in COMPRESSOR_POST_GAIN. Attack and CompressorRatio below need
            // explicit decimal casts, while Release and DelayTime are assigned as they are.
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ENABLE = robj.Compressor.Enable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_GROUP = robj.Compressor.CompressorGroup;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_POST_GAIN = robj.Compressor.Gain;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_THRESHOLD = robj.Compressor.Threshold;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ATTACK = (decimal)robj.Compressor.Attack;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RATIO = (decimal)robj.Compressor.CompressorRatio;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RELEASE = robj.Compressor.Release;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY = robj.Compressor.DelayTime;

            // The EBUSS reference channel is always written as 0 rather than copied, overwriting
            // whatever eobj held.
            eobj.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = 0;
        }

        /// <summary>
        /// Fills an output-line object from a COutputGR, the same target type as the COutput
        /// overload, so both kinds of output end up in one EPA form. It copies the same fields in
        /// the same way, with one difference: LEVEL_DIG_CPY is cleared instead of being looked up
        /// through Kernel.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.COutputGR robj, ref DaldaVan.CTIMP013Output_Line eobj)
        {
            //RoomR uses logical ID, there is not a separate EPA id
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

            //keep rm label info for troubleshooting  
            eobj.RmrLabel = robj.ChannelName;

            // Level values are copied straight across, as in the COutput overload.
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Output_LineLEVEL.LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP013Output_LineLEVEL.LEVEL_MICLINE = robj.MicLineSwitch;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // This is the one line that differs from the COutput overload: no delivery id is read
            // from robj and no Kernel lookup is made. The field is set to string.Empty, replacing
            // any earlier value.
            eobj.TIMP013Output_LineLEVEL.LEVEL_DIG_CPY = string.Empty;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_LABEL = robj.ChannelName;


            //Filters       
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // Filter slots and their text formatting follow the same rules as in the other
            // overloads, so robj.Filter must hold at least four entries.
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            //GraphicEQ
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;

            // The band mapping is the same as for COutput: EQBand[0] to EQBand[9] fill
            // GRAPHICEQ_GAIN_1 to GRAPHICEQ_GAIN_10, so ten entries are required.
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

            eobj.TIMP013Output_LineLIMITER.LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.TIMP013Output_LineLIMITER.LIMITER_THRESHOLD = robj.Limiter.Threshold;

            eobj.TIMP013Output_LineDELAY.TIMP013Output_LineDELAY_DELAY_ENABLE = robj.Delay.Enable;
            eobj.TIMP013Output_LineDELAY.TIMP013Output_LineDELAY_DELAY_VALUE = robj.Delay.DelayTiming;

            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ENABLE = robj.Compressor.Enable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_GROUP = robj.Compressor.CompressorGroup;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_POST_GAIN = robj.Compressor.Gain;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_THRESHOLD = robj.Compressor.Threshold;
            // Attack and CompressorRatio take explicit decimal casts here too, matching the
            // COutput overload.
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ATTACK = (decimal)robj.Compressor.Attack;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RATIO = (decimal)robj.Compressor.CompressorRatio;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RELEASE = robj.Compressor.Release;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY = robj.Compressor.DelayTime;

            // The EBUSS reference channel is fixed at 0, as in the COutput overload.
            eobj.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = 0;
        }
    }
}
