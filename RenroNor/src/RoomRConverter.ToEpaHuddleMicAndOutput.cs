/*
 * Copies the settings of a RoomR huddle zone microphone or output into the matching equipment
 * object, through two private overloads of CopyRoomRToEPA on the partial RoomRConverter class.
 * Each overload first resolves the equipment ID from the RoomR LocationID through the shared
 * helper and this.Kernel, then fills the object's setting groups one field at a time. Most values
 * are copied as they are. A few are converted: decimal casts, filter values formatted as text, the
 * coarse gain mapped, and the generator frequency narrowed. The gating group and bus channel are
 * set to fixed values. Neither overload returns anything; its only result is what it writes into
 * eobj.
 */
using DaldaVan;
using RmrProtocol_V10;


namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region Private Methods
        /// <summary>
        /// Copy RoomR huddle zone microphone to equipment representation.
        /// </summary>
        /// <param name="robj">RoomR level information.</param>
        /// <param name="eobj">Equipment object.</param>
        private void CopyRoomRToEPA(CHuddleMicrophone robj, ref CHUD001HMicrophone eobj)
        {
            // The ID comes from the RoomR LocationID, resolved with this converter's Kernel, so
            // the method needs a kernel in place before it runs. Every group written below must
            // already exist on eobj, because this method only assigns into them and creates none.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, this.Kernel);
            // The channel name is written twice: here as RmrLabel and again as the LEVEL label
            // further down, so both always hold the same text.
            eobj.RmrLabel = robj.ChannelName;

            // The fine gain, mute and phantom-power values are copied unchanged, unlike the coarse
            // gain, which goes through the mapping helper below.
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE = robj.Gain;
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // The coarse gain is mapped through the shared helper rather than copied, as a value
            // that does not come from a macro.
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE = EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, fromMacro: false);
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001HMicrophoneLEVEL.HUD001HMicrophoneLEVEL_LEVEL_LABEL = robj.ChannelName;

            // This group and the noise-cancellation and AGC groups below read from nested RoomR
            // objects (NoiseCancellation, AGC), so a null nested object stops the copy with an
            // exception partway through, leaving eobj only partly filled.
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_ENABLE = robj.EchoCancelEnable;
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_NLP = robj.NonLinearProcessing;
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_PTT = robj.PushToTalkEnable;
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_PTT_THR = robj.PushToTalkThreshold;
            // The reference gain is converted to decimal to fit the equipment field; the same
            // conversion is applied to the gate ratio below.
            eobj.HUD001HMicrophoneAEC.HUD001HMicrophoneAEC_AEC_REFGAIN = (decimal)robj.RefGain;

            eobj.HUD001HMicrophoneNC.HUD001HMicrophoneNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationDepth;
            eobj.HUD001HMicrophoneNC.HUD001HMicrophoneNC_NC_ENABLE = robj.NoiseCancellation.Enable;

            eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_GAIN = robj.AGC.Gain;
            eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_TARGET_LEVEL = robj.AGC.Target;
            // The RoomR AGC Attack value is what fills the equipment's response-time field; no
            // other AGC field takes it.
            eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.HUD001HMicrophoneAGC.HUD001HMicrophoneAGC_AGC_THRESHOLD = robj.AGC.Threshold;

            eobj.HUD001HMicrophoneAGC_ALC.HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE = robj.AgcAlcMode;

            // Group and none-flag are fixed constants that do not depend on robj.Gate, so whatever
            // grouping the source has is not carried over; only the remaining gate settings come
            // from the input.
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP = 0; //Always set group as None
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE = 1; //Mark as none
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            // This flag is read from robj itself rather than from robj.Gate, unlike the other
            // gating fields around it.
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_PA_ADAPT = robj.PowerAmpAdaptiveModeEnable;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            // The four filter blocks map robj.Filter[0] to [3] onto FILTER_1 to FILTER_4 in order,
            // so Filter must hold at least four entries or indexing throws. Bandwidth, frequency,
            // gain, subtype and slope are turned into text with the "{0}" pattern, while Enable
            // and FilterType stay in their own types; for example a bandwidth of 2 is stored as
            // the string "2".
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_1.HUD001HMicrophoneFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            // The second filter takes the same conversions as the first, read from Filter[1].
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_2.HUD001HMicrophoneFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            // The third filter reads Filter[2] and stores the same fields as text in the same way.
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_3.HUD001HMicrophoneFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            // The fourth filter reads Filter[3], the last index this method touches; any entries
            // beyond it are ignored.
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // The bus channel is always set to 0; no value from robj is used for it.
            eobj.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = 0;

            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
            // The generator frequency is narrowed to a 16-bit unsigned value through MyConvert,
            // while enable, amplitude and type are copied as they are.
            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN = robj.SignalGenerator.Amplitude;
            eobj.HUD001HMicrophoneSIG_GEN.HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
        }

        /// <summary>
        /// Copy RoomR huddle zone output to equipment representation.
        /// </summary>
        /// <param name="robj">RoomR level information.</param>
        /// <param name="eobj">Equipment object.</param>
        private void CopyRoomRToEPA(CHuddleOutput robj, ref CHUD001HOutput_Line eobj)
        {
            // As in the microphone overload, the ID is resolved from LocationID through the shared
            // helper and the Kernel, and RmrLabel and the LEVEL label both take ChannelName.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, this.Kernel);
            eobj.RmrLabel = robj.ChannelName;

            // Outputs carry a single gain plus polarity. There is no fine/coarse split and no
            // mapping helper here, so every level field is a direct copy.
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_LABEL = robj.ChannelName;

            // The RoomR EqAction value fills the equalizer enable field. EQBand[0] to [9] then
            // fill GAIN_1 to GAIN_10 in order, so EQBand must hold at least ten entries, and
            // GraphicEqualizer must not be null.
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

            // The limiter ends the output copy with only its enable flag and threshold. Like the
            // other nested RoomR objects, Limiter must be non-null, or the copy stops here after
            // the earlier groups have already been written.
            eobj.HUD001HOutput_LineLIMITER.HUD001HOutput_LineLIMITER_LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.HUD001HOutput_LineLIMITER.HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD = robj.Limiter.Threshold;
        }
        #endregion

    }

}
