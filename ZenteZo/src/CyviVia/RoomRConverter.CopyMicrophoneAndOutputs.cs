/*
 * Fills ZenteZo target objects from RmrProtocol_V10 source objects through three CopyRoomRToEPA
 * overloads: one for CMicrophone, one for COutput and one for COutputGR. The last two both write
 * into CTIMP013Output_Line. Each overload first derives the target ID from the source LocationID
 * through EPPT2RoomRCommon.GetEpaId using Kernel, copies the channel name, then works section by
 * section through level, processing, EQ and bus fields. Numeric filter settings pass through
 * EPPT2RoomRCommon.MyFormat with a "{0}" pattern, while enable flags and filter types are assigned
 * directly. The target is passed by ref, and the methods only assign into its existing
 * sub-objects, creating none.
 */
using RmrProtocol_V10;

namespace CyviVia
{
    partial class RoomRConverter
    {

        /// <summary>
        /// Maps one microphone channel onto a CTIMP013Microphone. Filter indexes 0 to 3 are read,
        /// so the source Filter collection must hold at least four entries. NoiseCancellation, AGC,
        /// Gate and SignalGenerator are dereferenced with no checks. The source connection is
        /// stored as a label that E2RCommon.GetLabelFromLogicalID resolves from ChannelSourceID
        /// through Kernel, not as the raw ID. The gating group, the gating-none flag and the bus
        /// channel are written as constants rather than taken from the source.
        /// </summary>
        private void CopyRoomRToEPA(CMicrophone robj, ref ZenteZo.CTIMP013Microphone eobj)
        {
            // establish object IDs
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // The ID set above comes from LocationID alone, with the flag argument false in all
            // three overloads here. The label is the source channel name, assigned unchanged.
            eobj.RmrLabel = robj.ChannelName;

            // copy the easy stuff
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_FINE = robj.Gain;
            // Mute and phantom power are copied as they are; of the level settings, only coarse
            // gain below goes through a conversion helper.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MUTE = robj.Mute;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_PHAN_PWR = robj.PhantomPowerEnable;

            // Coarse gain is the one level setting not assigned directly:
            // EPPT2RoomRCommon.GetCoarseGainFromRoomR turns the source value into the target's
            // form, again with a false flag.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_COARSE = EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, false);

            // The gain limits are copied as-is; nothing here checks that the minimum is below the
            // maximum or that Gain lies between them.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MIN_GAIN = robj.GainMin;

            // establish source connection
            eobj.TIMP013MicrophoneLEVEL.LEVEL_DIG_SRC = E2RCommon.GetLabelFromLogicalID(robj.ChannelSourceID, Kernel);

            // copy microphone echo cancellation
            eobj.TIMP013MicrophoneAEC.AEC_ENABLE = robj.EchoCancelEnable;
            // The echo-cancellation values are read straight off the microphone source, not from a
            // sub-object like the noise cancellation and AGC values further down.
            eobj.TIMP013MicrophoneAEC.AEC_NLP = robj.NonLinearProcessing;
            eobj.TIMP013MicrophoneAEC.AEC_PTT = robj.PushToTalkEnable;
            // The push-to-talk threshold is copied regardless of whether PushToTalkEnable is set.
            eobj.TIMP013MicrophoneAEC.AEC_PTT_THR = robj.PushToTalkThreshold;

            // copy microphone noise cancellation
            eobj.TIMP013MicrophoneNC.NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;
            // Both noise-cancellation fields come from the NoiseCancellation sub-object; the depth
            // field takes NoiseCancellationLevel.
            eobj.TIMP013MicrophoneNC.NC_ENABLE = robj.NoiseCancellation.Enable;

            // copy microphone AGC
            eobj.TIMP013MicrophoneAGC.AGC_GAIN = robj.AGC.Gain;
            // Gain, Target, Attack and Threshold come from the AGC sub-object, while the ALC mode
            // below is read from the microphone itself.
            eobj.TIMP013MicrophoneAGC.AGC_TARGET_LEVEL = robj.AGC.Target;
            // The source Attack value lands in the response-time field; the names differ but the
            // value is copied unchanged.
            eobj.TIMP013MicrophoneAGC.AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.TIMP013MicrophoneAGC.AGC_THRESHOLD = robj.AGC.Threshold;

            // copy microphone ALC
            eobj.TIMP013MicrophoneAGC_ALC.AGC_ALC_MODE = robj.AgcAlcMode;

            // copy microphone gate, which is three objects combined
            eobj.TIMP013MicrophoneGATING.GATING_GROUP = (byte)0;
            // Group and none flag are fixed at 0 and 1 whatever the source holds, so every
            // microphone converted here gets gating group 0.
            eobj.TIMP013MicrophoneGATING.GATING_NONE = 1;
            // Mode and chairman override come from robj.Gate, but the adaptive flag on the next
            // line is read from the microphone itself. Together with the fixed values above, these
            // form the pieces merged into the one gating object.
            eobj.TIMP013MicrophoneGATING.GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013MicrophoneGATING.GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013MicrophoneGATING.GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;

            // The adaptive-ambient flag and the ambient level are copied independently, so the
            // level is written even when the flag is off.
            eobj.TIMP013MicrophoneGATING.GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013MicrophoneGATING.GATING_AMB_LEVEL = robj.Gate.AmbientLevel;

            eobj.TIMP013MicrophoneGATING.GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // GateRatio is the only gate value given an explicit decimal conversion; off
            // attenuation, hold time and decay rate are assigned directly.
            eobj.TIMP013MicrophoneGATING.GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013MicrophoneGATING.GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013MicrophoneGATING.GATING_DECAY_RATE = robj.Gate.DecayRate;

            // copy microphone EQ
            // filter #1
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // Each filter block follows one pattern: bandwidth, frequency, gain, subtype and slope
            // become strings via MyFormat with "{0}", while enable and type keep their own types.
            // Source index n fills the target block numbered n + 1, for example Filter[0] here
            // fills FILTER_1 and Filter[3] fills FILTER_4.
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            // FilterType is the one descriptive filter field not passed through MyFormat.
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_TYPE = robj.Filter[0].FilterType;

            // filter #2
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            // Filter[1] fills the second block. A change to how any filter field is converted has
            // to be repeated in all four blocks, here and in both output overloads.
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_TYPE = robj.Filter[1].FilterType;

            // filter #3
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            // Filter[2] fills the third block with the same conversions.
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_TYPE = robj.Filter[2].FilterType;

            // filter #4
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            // Filter[3] is the highest index read, which is what sets the four-entry minimum on
            // Filter.
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_TYPE = robj.Filter[3].FilterType;

            // copy EBUSS
            eobj.TIMP013MicrophoneEBUSS.EBUSS_CHAN = (byte)0;

            // copy signal generator
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            // Frequency is cast to object before MyConvert.ToUInt16, so the call binds to an
            // overload that takes object.
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY = MyConvert.ToUInt16((object)robj.SignalGenerator.Frequency);
            // The generator's Amplitude fills the gain field unchanged.
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN = robj.SignalGenerator.Amplitude;
            // The generator type is copied as-is; the bus channel written just before this section
            // is fixed at 0.
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
        }

        /// <summary>
        /// Maps one output channel onto a CTIMP013Output_Line. It copies level settings, resolves
        /// the delivery label from ChannelDeliveryID through E2RCommon.GetLabelFromLogicalID and
        /// Kernel, and then fills four filters, a ten-band graphic EQ, the limiter and the
        /// compressor. The bus reference channel is fixed at 0. It differs from the COutputGR
        /// overload only in that delivery label, so edits to any shared section must be mirrored
        /// there.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.COutput robj, ref ZenteZo.CTIMP013Output_Line eobj)
        {
            // establish object IDs
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // ID and label are set exactly as in the microphone overload.
            eobj.RmrLabel = robj.ChannelName;

            // copy the easy stuff
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_GAIN = robj.Gain;
            // Gain and mute are copied without conversion into the prefixed level fields.
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Output_LineLEVEL.LEVEL_POLARITY = robj.Polarity;
            // Polarity and the mic/line switch are copied without conversion.
            eobj.TIMP013Output_LineLEVEL.LEVEL_MICLINE = robj.MicLineSwitch;

            // The limits are copied without range checks, as for microphones.
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

            // establish delivery connection
            eobj.TIMP013Output_LineLEVEL.LEVEL_DIG_CPY = E2RCommon.GetLabelFromLogicalID(robj.ChannelDeliveryID, Kernel);

            // copy channel EQ
            // filter #1
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // Same filter pattern as the microphone overload; only the target field names are
            // longer. Filter[0] fills FILTER_1.
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            // filter #2
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            // filter #3
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            // Filter[2] fills the third block.
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            // filter #4
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            // Filter[3] is the last filter read, so Filter needs at least four entries here too.
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // copy graphic EQ
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            // GRAPHICEQ_ENABLE is taken from EqAction. Each band index n from 0 to 9 fills
            // GAIN_n+1, for example EQBand[4] fills GRAPHICEQ_GAIN_5, so EQBand must hold at least
            // ten entries.
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_1 = robj.GraphicEqualizer.EQBand[0].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_2 = robj.GraphicEqualizer.EQBand[1].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_3 = robj.GraphicEqualizer.EQBand[2].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_4 = robj.GraphicEqualizer.EQBand[3].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_5 = robj.GraphicEqualizer.EQBand[4].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_6 = robj.GraphicEqualizer.EQBand[5].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_7 = robj.GraphicEqualizer.EQBand[6].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_8 = robj.GraphicEqualizer.EQBand[7].EqFilter;
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_9 = robj.GraphicEqualizer.EQBand[8].EqFilter;
            // EQBand[9] is the last band read and fills the tenth gain.
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_GAIN_10 = robj.GraphicEqualizer.EQBand[9].EqFilter;

            // copy limiter
            eobj.TIMP013Output_LineLIMITER.LIMITER_ENABLE = robj.Limiter.Enable;
            // Only the enable flag and threshold are carried over for the limiter.
            eobj.TIMP013Output_LineLIMITER.LIMITER_THRESHOLD = robj.Limiter.Threshold;

            // copy compressor
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ENABLE = robj.Compressor.Enable;

            // Group and post gain come straight from the source's CompressorGroup and Gain.
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_GROUP = robj.Compressor.CompressorGroup;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_POST_GAIN = robj.Compressor.Gain;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_THRESHOLD = robj.Compressor.Threshold;
            // Attack and ratio are the compressor values converted explicitly to decimal; release
            // and delay below are assigned directly.
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ATTACK = (decimal)robj.Compressor.Attack;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RATIO = (decimal)robj.Compressor.CompressorRatio;

            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RELEASE = robj.Compressor.Release;
            // Delay time is copied regardless of DelayEnable.
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY = robj.Compressor.DelayTime;

            // copy EBUSS
            eobj.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = (byte)0;
        }

        /// <summary>
        /// Maps a COutputGR onto a CTIMP013Output_Line with the same steps as the COutput overload.
        /// The one difference is that LEVEL_DIG_CPY is set to an empty string instead of a resolved
        /// label, so Kernel is used here only to derive the ID.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.COutputGR robj, ref ZenteZo.CTIMP013Output_Line eobj)
        {
            // establish object IDs
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // ID and label follow the same rule as the other two overloads.
            eobj.RmrLabel = robj.ChannelName;

            // copy the easy stuff
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Output_LineLEVEL.LEVEL_POLARITY = robj.Polarity;
            // Level fields map one-to-one as in the COutput overload.
            eobj.TIMP013Output_LineLEVEL.LEVEL_MICLINE = robj.MicLineSwitch;

            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            // Limits copied unchecked.
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

            // establish "delivery" connection -- no delivery for gain reduction output blocks
            eobj.TIMP013Output_LineLEVEL.LEVEL_DIG_CPY = string.Empty;

            // copy channel EQ
            // filter #1
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // Filter blocks use the same index-plus-one mapping and MyFormat conversions as the
            // other overloads.
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            // filter #2
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            // filter #3
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            // filter #4
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            // Filter[3] is the highest index read.
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // copy graphic EQ
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            // Graphic EQ uses the same band mapping: EQBand[0] to GAIN_1 through EQBand[9] to
            // GAIN_10.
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

            // copy limiter
            eobj.TIMP013Output_LineLIMITER.LIMITER_ENABLE = robj.Limiter.Enable;
            // Limiter threshold is copied unchanged.
            eobj.TIMP013Output_LineLIMITER.LIMITER_THRESHOLD = robj.Limiter.Threshold;

            // copy compressor
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ENABLE = robj.Compressor.Enable;

            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_GROUP = robj.Compressor.CompressorGroup;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_POST_GAIN = robj.Compressor.Gain;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_THRESHOLD = robj.Compressor.Threshold;
            // Attack and ratio again take explicit decimal conversions.
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ATTACK = (decimal)robj.Compressor.Attack;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RATIO = (decimal)robj.Compressor.CompressorRatio;

            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RELEASE = robj.Compressor.Release;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            // Delay time is the last source value read; the bus reference channel after it is
            // fixed at 0.
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY = robj.Compressor.DelayTime;

            // copy EBUSS
            eobj.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = (byte)0;
        }

    }
}
