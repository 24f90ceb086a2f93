/*
 * Copies one beamforming microphone's settings from a protocol object into a device record,
 * filling the record's field groups one after another. The caller chooses whether the record gets
 * a new ID, derived from the source's location through a shared helper and this converter's
 * Kernel. The caller also supplies the serial number and locate timeout. Most values are copied
 * directly, numeric filter values are turned into strings by a common format helper, and many
 * device fields are set to fixed constants or empty strings. Nothing is returned: the call's only
 * effect is to change the record passed by ref.
 */
using System;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Because eobj is passed by ref, every assignment reaches the caller's variable even if
        /// the record type is a value type. Preconditions: robj.BFZone needs at least six entries
        /// and robj.Filter at least four, or the indexing below fails partway and leaves the record
        /// half filled. robj.NoiseCancellation and robj.Gate must be non-null. The nested groups of
        /// eobj are written in place and not created here, so if they are reference types they must
        /// already exist.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CCTBeamFormingMicrophone robj, ref DaldaVan.CTIMP013CT_Beamforming_Mic eobj, bool assignID, string serialNumber, byte locateTimeout)
        {
            // When assignID is false, eobj.ID keeps the value it already holds, so an existing
            // record keeps its identity while its settings are overwritten.
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, this.Kernel);
            }
            // ChannelName is written here and again as the level label below, so the two fields
            // always match after this call.
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_LABEL = robj.ChannelName;
            // Only the enable flag and depth are read from NoiseCancellation, which must be
            // non-null.
            eobj.TIMP013CT_Beamforming_MicNC.TIMP013CT_Beamforming_MicNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            eobj.TIMP013CT_Beamforming_MicNC.TIMP013CT_Beamforming_MicNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationDepth;
            eobj.TIMP013CT_Beamforming_MicALC.TIMP013CT_Beamforming_MicALC_ALC_ENABLE = robj.AutomaticLevelControlEnable;
            eobj.TIMP013CT_Beamforming_MicNLP.TIMP013CT_Beamforming_MicNLP_NLP_SETTING = robj.NonLinearProcessing;
            eobj.TIMP013CT_Beamforming_MicAEC.TIMP013CT_Beamforming_MicAEC_AEC_ENABLE = robj.HDEchoCancelEnable;
            // The reference gain is always reset to 0 and is never read from robj.
            eobj.TIMP013CT_Beamforming_MicREFGAIN.TIMP013CT_Beamforming_MicREFGAIN_REFGAIN_GAIN = 0;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_BF_MODE = robj.CTBFMode;
            // Zones are copied by position, with BFZone[0] going to ZONE_1 and BFZone[5] going to
            // ZONE_6. Only each zone's Enable flag is copied.
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_1 = robj.BFZone[0].Enable;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_2 = robj.BFZone[1].Enable;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_3 = robj.BFZone[2].Enable;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_4 = robj.BFZone[3].Enable;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_5 = robj.BFZone[4].Enable;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_6 = robj.BFZone[5].Enable;
            // These three fields get the literal "BLANK", while the unit model and PCB number
            // further down get String.Empty. Keep the two conventions distinct when changing
            // either group.
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_ON = "BLANK";
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF = "BLANK";
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER = "BLANK";
            // The LED colours, brightness levels and blink modes are copied one to one, with
            // separate values for the muted and unmuted states.
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_MUTE_COLOR = robj.MuteColor;
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_UNMUTE_COLOR = robj.UnmuteColor;
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_MUTE_BRIGHTNESS = robj.MuteBrightness;
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_UNMUTE_BRIGHTNESS = robj.UnMuteBrightness;
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_MUTE_BLINK = robj.MuteLedBlinkMode;
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_UNMUTE_BLINK = robj.UnMuteLedBlinkMode;
            // Filter[0] through Filter[3] fill FILTER_1 through FILTER_4. Bandwidth, frequency,
            // gain, subtype and slope are passed through MyFormat with a "{0}" pattern and stored
            // as strings. Enable and FilterType are assigned without conversion.
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            // The gating group, "none" flag and PA-adapt values are fixed constants (0, 1 and 0).
            // All the other gating fields come from robj.Gate, which must be non-null.
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_GROUP = 0;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_NONE = 1;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_PA_ADAPT = 0;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // The explicit cast converts GateRatio to decimal. If GateRatio is a float or double,
            // a NaN, infinite or out-of-range value makes this line throw OverflowException.
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_GATE_RATIO = ((decimal)robj.Gate.GateRatio);
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;
            // The EBUSS channel is always reset to 0 regardless of the source.
            eobj.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN = 0;
            eobj.TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL = String.Empty;
            // The caller's serialNumber is stored twice, here and as the EXP serial below, so both
            // always carry the same value.
            eobj.TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN = serialNumber;
            eobj.TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = String.Empty;
            // The PoE switch position is the only unit field taken from robj. The model and PCB
            // number are cleared.
            eobj.TIMP013CT_Beamforming_MicUNIT.UNIT_SWITCH = robj.PoeSwitchPosition;
            // All three version strings are cleared. None is carried over from the source or from
            // the record's previous contents.
            eobj.TIMP013CT_Beamforming_MicVERSION.TIMP013CT_Beamforming_MicVERSION_VERSION_MDO = String.Empty;
            eobj.TIMP013CT_Beamforming_MicVERSION.TIMP013CT_Beamforming_MicVERSION_VERSION_APP = String.Empty;
            eobj.TIMP013CT_Beamforming_MicVERSION.TIMP013CT_Beamforming_MicVERSION_VERSION_FPGA = String.Empty;
            // Locate mode and enable are both forced to 0, so each conversion leaves locating
            // switched off. Only the timeout varies, and being a byte it ranges from 0 to 255.
            eobj.TIMP013CT_Beamforming_MicLOCATE.TIMP013CT_Beamforming_MicLOCATE_LOCATE_MODE = 0;
            eobj.TIMP013CT_Beamforming_MicLOCATE.TIMP013CT_Beamforming_MicLOCATE_LOCATE_TIMEOUT = locateTimeout;
            eobj.TIMP013CT_Beamforming_MicLOCATE.TIMP013CT_Beamforming_MicLOCATE_LOCATE_ENABLE = 0;
            eobj.TIMP013CT_Beamforming_MicEXP.TIMP013CT_Beamforming_MicEXP_EXP_SN = serialNumber;
            // The EXP disable flag is always cleared to 0 here.
            eobj.TIMP013CT_Beamforming_MicEXP.TIMP013CT_Beamforming_MicEXP_EXP_DISABLE = 0;
        }
    }
}
