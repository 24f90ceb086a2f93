/*
 * Copies the settings of RoomR protocol channel objects onto matching EPA model objects, with one
 * CopyRoomRToEPA overload per source type: dialog microphones, faders, full microphones and two
 * kinds of line output. Each overload writes straight into the target passed by ref, grouped by
 * processing block such as level, gating, AEC, filters, equalizer and compressor, and returns
 * nothing. IDs come from GetEpaId, keyed by the source LocationID, and routing labels are resolved
 * through E2RCommon against the shared Kernel member. Numeric filter parameters are turned into
 * text with E2RCommon.MyFormat, while most other settings are assigned without conversion.
 */
using RmrProtocol_V10;
using ZalviVio;

namespace SellaTia
{
    internal partial class RoomRConverter
    {
        #region RoomR to EPA

        /// <summary>
        /// Fills an EPA dialog microphone from a RoomR dialog microphone. Only gain, mute, the
        /// channel name and part of the gate settings come from robj. The gain range, level mode
        /// and several gating options are fixed values, and the unit serial number comes from the
        /// serialNumber parameter rather than from the source object.
        /// </summary>
        private void CopyRoomRToEPA(CDialogMicrophone robj, ref CTIMP013D20Microphone eobj, bool assignID, string serialNumber)
        {
            // When assignID is false the ID line is skipped and the target keeps its existing ID,
            // but every field below is still overwritten.
            if (assignID)
            {
                // This is the only call in this file that passes true as the second argument to
                // GetEpaId; every other overload passes false.
                eobj.ID = GetEpaId(robj.LocationID, true);
            }
            // The channel name is written twice, here as RmrLabel and again as the level label
            // further down, so both always carry the same text.
            eobj.RmrLabel = robj.ChannelName;

            // Level
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_GAIN = MyConvert.ToInt16(robj.Gain);
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MUTE = robj.Mute;
            // The gain above is narrowed to a 16-bit integer through MyConvert. The allowed range
            // is not read from the source: it is always 30 at the top and -20 at the bottom, and
            // no clamping happens here, so a source gain outside that window is written as given.
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MAX_GAIN = 30;
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_MIN_GAIN = -20;
            // Level mode is forced to line mode for every dialog microphone, whatever the source
            // holds.
            eobj.TIMP013D20MicrophoneLEVEL.LEVEL_MODE = eEpa_Mic_Level_Mode.Mode_Line;
            eobj.TIMP013D20MicrophoneLEVEL.TIMP013D20MicrophoneLEVEL_LEVEL_LABEL = robj.ChannelName;
            // Gating
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP = eEpa_Gate_Groups.Group_None;
            // Gate group and the None option are always reset to their off values. Only mode,
            // chairman override, adaptive ambient, off attenuation, ratio, hold and decay follow
            // the source.
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE = eEpa_Gate_None.None_Off;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            // PA adapt is fixed to off here, whereas the full microphone overload copies
            // PowerAmpAdaptiveModeEnable from its source.
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_PA_ADAPT = eEpa_Gate_PA_Adapt.PA_Adapt_Off;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // Unlike the filter values in the other overloads, the gate ratio stays numeric: it is
            // cast to decimal rather than formatted as text.
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;
            // Unit
            eobj.TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN = serialNumber;
        }
        
        /// <summary>
        /// Fills an EPA fader from a RoomR fader: ID, label, gain, mute and gain range, all taken
        /// from the source.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CFader robj, ref CTIMP013Fader eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.ChannelName;
            // Level
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MUTE = robj.Mute;
            // Unlike the dialog microphone, the fader's gain range comes from the source's GainMax
            // and GainMin rather than from fixed limits.
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
        }
        
        /// <summary>
        /// Fills an EPA microphone from a full RoomR microphone. This is the widest input copy in
        /// this file, covering level, AEC, noise cancellation, AGC, gating, four parametric filters
        /// and the signal generator. Filters are read by fixed index 0 to 3, so the source must
        /// hold at least four entries. If an index fails partway through, the blocks already
        /// written stay changed.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CMicrophone robj, ref CTIMP013Microphone eobj)
        {
            // Faders, full microphones and outputs always assign the ID and pass false to
            // GetEpaId; they have no assignID switch.
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.ChannelName;
            // Level
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_FINE = robj.Gain;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MUTE = robj.Mute;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // Coarse gain is not copied directly. E2RCommon.GetCoarseGainFromRoomR maps the RoomR
            // coarse value into the form the EPA field expects.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_COARSE = E2RCommon.GetCoarseGainFromRoomR(robj.CoarseGain);
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MIN_GAIN = robj.GainMin;
            // The digital source is stored as a label, not an ID. The logical ChannelSourceID is
            // resolved through E2RCommon.GetLabelFromLogicalID using this converter's Kernel, so
            // the result depends on what Kernel holds when this runs.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_DIG_SRC = E2RCommon.GetLabelFromLogicalID(robj.ChannelSourceID, Kernel);
            // AEC
            eobj.TIMP013MicrophoneAEC.AEC_ENABLE = robj.EchoCancelEnable;
            eobj.TIMP013MicrophoneAEC.AEC_NLP = robj.NonLinearProcessing;
            eobj.TIMP013MicrophoneAEC.AEC_PTT = robj.PushToTalkEnable;
            eobj.TIMP013MicrophoneAEC.AEC_PTT_THR = robj.PushToTalkThreshold;
            // NC
            eobj.TIMP013MicrophoneNC.NC_DEPTH = robj.NoiseCancellation.NoiseCancellationDepth;
            eobj.TIMP013MicrophoneNC.NC_ENABLE = robj.NoiseCancellation.Enable;
            // AGC
            eobj.TIMP013MicrophoneAGC.AGC_GAIN = robj.AGC.Gain;
            eobj.TIMP013MicrophoneAGC.AGC_TARGET_LEVEL = robj.AGC.Target;
            // The EPA response time is filled from the RoomR Attack value. The names differ, but
            // the value is copied unchanged.
            eobj.TIMP013MicrophoneAGC.AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.TIMP013MicrophoneAGC.AGC_THRESHOLD = robj.AGC.Threshold;
            // AGC ALC
            eobj.TIMP013MicrophoneAGC_ALC.AGC_ALC_MODE = robj.AgcAlcMode;
            // Gating
            eobj.TIMP013MicrophoneGATING.GATING_GROUP = eEpa_Gate_Groups.Group_None;
            // As in the dialog microphone overload, group and None are forced off. Unlike it, PA
            // adapt and ambient level come from the source here.
            eobj.TIMP013MicrophoneGATING.GATING_NONE = eEpa_Gate_None.None_Off;
            eobj.TIMP013MicrophoneGATING.GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013MicrophoneGATING.GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013MicrophoneGATING.GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;
            eobj.TIMP013MicrophoneGATING.GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013MicrophoneGATING.GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP013MicrophoneGATING.GATING_OFF_ATTEN = robj.Gate.OffAttenuation ;
            // The ratio again gets a decimal cast, while hold time and decay rate are assigned as
            // they are.
            eobj.TIMP013MicrophoneGATING.GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013MicrophoneGATING.GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013MicrophoneGATING.GATING_DECAY_RATE = robj.Gate.DecayRate;
            // Filter1
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_BW = E2RCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // The mapping is one-based on the EPA side: Filter[0] feeds FILTER_1, Filter[1] feeds
            // FILTER_2, and so on. Bandwidth, frequency, gain and slope each pass through MyFormat
            // with the single "{0}" pattern, so a Frequency of 1000 in Filter[2] reaches
            // FILTER_3_FCY as text. Enable and type are copied as they are.
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_FCY = E2RCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_TYPE = robj.Filter[0].FilterType;
            // Filter2
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_BW = E2RCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_FCY = E2RCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_TYPE = robj.Filter[1].FilterType;
            // Filter3
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_BW = E2RCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_FCY = E2RCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_TYPE = robj.Filter[2].FilterType;
            // Filter4
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_BW = E2RCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            // Index 3 is the last filter read, so any further source filters are not carried over.
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_FCY = E2RCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_TYPE = robj.Filter[3].FilterType;
            // EBUSS
            eobj.TIMP013MicrophoneEBUSS.EBUSS_CHAN = 0;
            // Signal Generator
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            // The EBUSS channel above is always reset to 0, and nothing in the source feeds it.
            // The signal generator frequency is narrowed to an unsigned 16-bit value through
            // MyConvert, while amplitude and type are assigned as they are.
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN = robj.SignalGenerator.Amplitude;
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
        }
        
        /// <summary>
        /// Fills an EPA line output from a RoomR output, covering level, four filters, a ten-band
        /// graphic equalizer, limiter, delay, compressor and EBUSS. It matches the COutputGR
        /// overload block for block, except that here the digital copy label is looked up from
        /// ChannelDeliveryID instead of being cleared.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.COutput robj, ref CTIMP013Output_Line eobj)
        {
            eobj.ID = eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.ChannelName;
            // Level
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Output_LineLEVEL.LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP013Output_LineLEVEL.LEVEL_MICLINE = robj.MicLineSwitch;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // The delivery ID is turned into a label through the same Kernel lookup that the
            // microphone overload uses for its source ID.
            eobj.TIMP013Output_LineLEVEL.LEVEL_DIG_CPY = E2RCommon.GetLabelFromLogicalID(robj.ChannelDeliveryID, Kernel);
            // Filter1
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW = E2RCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY = E2RCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            // Filter2
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW = E2RCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY = E2RCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            // Filter3
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW = E2RCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY = E2RCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            // Filter4
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW = E2RCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY = E2RCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterGain) ;
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            // Graphic Equalizer
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            // The ten equalizer bands are read by fixed index, with band n-1 going into
            // GRAPHICEQ_GAIN_n. For example, EQBand[9] lands in GRAPHICEQ_GAIN_10, so EQBand must
            // hold at least ten entries.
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
            // Limiter
            eobj.TIMP013Output_LineLIMITER.LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.TIMP013Output_LineLIMITER.LIMITER_THRESHOLD = robj.Limiter.Threshold;
            // Delay
            eobj.TIMP013Output_LineDELAY.DELAY_ENABLE = robj.Delay.Enable;
            eobj.TIMP013Output_LineDELAY.DELAY_VALUE = robj.Delay.DelayTiming;
            // Compressor
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ENABLE = robj.Compressor.Enable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_GROUP = robj.Compressor.CompressorGroup;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_POST_GAIN = robj.Compressor.Gain;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_THRESHOLD = robj.Compressor.Threshold;
            // Attack and ratio are cast to decimal for the EPA fields. The other compressor
            // values, including post gain taken from Gain and delay taken from DelayTime, are
            // assigned without conversion.
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ATTACK = (decimal)robj.Compressor.Attack;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RATIO = (decimal)robj.Compressor.CompressorRatio;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RELEASE = robj.Compressor.Release;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            // After the compressor, the EBUSS reference channel is always reset to 0, and no
            // source value feeds it.
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY = robj.Compressor.DelayTime;
            // EBUSS
            eobj.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = 0;
        }

        /// <summary>
        /// Fills the same EPA line-output type as the COutput overload, but from a RoomR COutputGR;
        /// the compiler chooses between the two by the static type of the source argument. Every
        /// block is copied the same way except the digital copy label.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.COutputGR robj, ref CTIMP013Output_Line eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.ChannelName;
            // Level
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Output_LineLEVEL.LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP013Output_LineLEVEL.LEVEL_MICLINE = robj.MicLineSwitch;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // This source type gets no delivery lookup. The digital copy label is always cleared
            // to an empty string, replacing any label the target held before.
            eobj.TIMP013Output_LineLEVEL.LEVEL_DIG_CPY = string.Empty;
            // Filter1
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_BW = E2RCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_FCY = E2RCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013Output_LineFILTER_1.TIMP013Output_LineFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            // Filter2
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_BW = E2RCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_FCY = E2RCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013Output_LineFILTER_2.TIMP013Output_LineFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            // Filter3
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_BW = E2RCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_FCY = E2RCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013Output_LineFILTER_3.TIMP013Output_LineFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            // Filter4
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW = E2RCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY = E2RCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            // Graphic Equalizer
            eobj.TIMP013Output_LineGRAPHICEQ.GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            // This uses the same one-based band mapping as the COutput overload, with EQBand[0]
            // through EQBand[9] filling GRAPHICEQ_GAIN_1 through GRAPHICEQ_GAIN_10.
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
            // Limiter
            eobj.TIMP013Output_LineLIMITER.LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.TIMP013Output_LineLIMITER.LIMITER_THRESHOLD = robj.Limiter.Threshold;
            // Delay
            eobj.TIMP013Output_LineDELAY.DELAY_ENABLE = robj.Delay.Enable;
            eobj.TIMP013Output_LineDELAY.DELAY_VALUE = robj.Delay.DelayTiming;
            // Compressor
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ENABLE = robj.Compressor.Enable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_GROUP = robj.Compressor.CompressorGroup;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_POST_GAIN = robj.Compressor.Gain;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_THRESHOLD = robj.Compressor.Threshold;
            // As in the COutput overload, only attack and ratio take a decimal cast, and the EBUSS
            // reference channel below is again reset to 0.
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_ATTACK = (decimal)robj.Compressor.Attack;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RATIO = (decimal)robj.Compressor.CompressorRatio;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_RELEASE = robj.Compressor.Release;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY_ENABLE = robj.Compressor.DelayEnable;
            eobj.TIMP013Output_LineCOMPRESSOR.COMPRESSOR_DELAY = robj.Compressor.DelayTime;
            // EBUSS
            eobj.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = 0;

        }
        #endregion
    }
}
