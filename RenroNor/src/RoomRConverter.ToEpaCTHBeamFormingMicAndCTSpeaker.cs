
/*
 * Copies device settings from RmrProtocol_V10 objects into DaldaVan objects that the caller passes
 * by ref, through overloads of CopyRoomRToEPA that the compiler picks by argument types. The full
 * microphone overload fills nearly every section of a CHUD001CTH_Beamforming_Mic: level, noise
 * cancellation, processing flags, beamforming zones, LED, four filters, gating, unit, version,
 * locate and EXP. Several of those fields get fixed constants, empty strings or the literal
 * "BLANK" rather than source values. Four short overloads take no source object and set only the
 * locate mode to 0 and the locate timeout. The speaker overload copies level, four filters and the
 * EXP serial number, and the only class member any of them uses is Kernel, for ID lookup.
 */
namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region Methods
        private void CopyRoomRToEPA(RmrProtocol_V10.CCTHBeamFormingMicrophone robj, ref DaldaVan.CHUD001CTH_Beamforming_Mic eobj, bool assignID, string serialNumber, byte locateTimeout)
        {
            // When assignID is false, eobj.ID keeps whatever value it already had; only the true
            // case derives a new ID from robj.LocationID and Kernel.
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
            }
            // ChannelName is written twice, here and again into the LEVEL section's label, so both
            // labels always match after this call.
            eobj.RmrLabel = robj.ChannelName;

            // Gain, mute and the max and min gain bounds are copied as-is, with no clamping of
            // Gain into the GainMin to GainMax range.
            eobj.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL = robj.ChannelName;

            // Noise cancellation comes from a nested object, unlike the flat flags that follow for
            // ALC, NLP and AEC.
            eobj.HUD001CTH_Beamforming_MicNC.HUD001CTH_Beamforming_MicNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            eobj.HUD001CTH_Beamforming_MicNC.HUD001CTH_Beamforming_MicNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationDepth;

            eobj.HUD001CTH_Beamforming_MicALC.HUD001CTH_Beamforming_MicALC_ALC_ENABLE = robj.AutomaticLevelControlEnable;

            eobj.HUD001CTH_Beamforming_MicNLP.HUD001CTH_Beamforming_MicNLP_NLP_SETTING = robj.NonLinearProcessing;

            eobj.HUD001CTH_Beamforming_MicAEC.HUD001CTH_Beamforming_MicAEC_AEC_ENABLE = robj.HDEchoCancelEnable;

            // Reference gain and the beamforming mode are copied directly; the mode value is not
            // translated between the two models.
            eobj.HUD001CTH_Beamforming_MicREFGAIN.HUD001CTH_Beamforming_MicREFGAIN_REFGAIN_GAIN = robj.RefGain;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE = robj.CTBFMode;
            // Zones map by position, BFZone[0] to ZONE_1 through BFZone[5] to ZONE_6, and only
            // each zone's Enable flag is copied; entries past index 5 are ignored.
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1 = robj.BFZone[0].Enable;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2 = robj.BFZone[1].Enable;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3 = robj.BFZone[2].Enable;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4 = robj.BFZone[3].Enable;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5 = robj.BFZone[4].Enable;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6 = robj.BFZone[5].Enable;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON = "BLANK";
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF = "BLANK";
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER = "BLANK";


            // Colour, brightness and blink mode are copied separately for the muted and unmuted
            // states, with no conversion of any value.
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR = robj.MuteColor;
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR = robj.UnmuteColor;
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS = robj.MuteBrightness;
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS = robj.UnMuteBrightness;
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK = robj.MuteLedBlinkMode;
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK = robj.UnMuteLedBlinkMode;

            // Filter[0] fills FILTER_1. Bandwidth, frequency, gain, subtype and slope are turned
            // to text through MyFormat with a bare "{0}" pattern, while Enable and FilterType are
            // assigned unchanged. The next three blocks repeat this with Filter[n-1] feeding
            // FILTER_n.
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            // Same mapping as FILTER_1, using Filter[1].
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            // Same mapping as FILTER_1, using Filter[2].
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            // Same mapping as FILTER_1, using Filter[3], the last filter read, so a Filter list
            // with fewer than four entries throws here.
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // Gate Settings
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_GROUP = 0;
            // GROUP above, NONE here and PA_ADAPT below are fixed at 0, 1 and 0 on every call; the
            // remaining gating fields come from robj.Gate.
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_NONE = 1;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_PA_ADAPT = 0;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // GateRatio is the only gate value converted, by an explicit cast to decimal; if its
            // source type is floating point, NaN, infinity or a value beyond decimal's range
            // throws OverflowException.
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            // Hold time and decay rate are copied in whatever units the source uses, with no
            // scaling.
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            // The EBUSS channel is always reset to 0, overwriting any value already on eobj.
            eobj.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN = 0;

            // Model and PCB number are cleared to empty strings, while the serial number comes
            // from the parameter rather than from robj.
            eobj.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL = string.Empty;
            eobj.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN = serialNumber;
            eobj.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER = string.Empty;
            // The switch position is read from PoeSwitchPosition, the only unit field taken from
            // the source object.
            eobj.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH = robj.PoeSwitchPosition;

            // All three version strings are cleared on every call, so version text already stored
            // on eobj does not survive this copy.
            eobj.HUD001CTH_Beamforming_MicVERSION.HUD001CTH_Beamforming_MicVERSION_VERSION_MDO = string.Empty;
            eobj.HUD001CTH_Beamforming_MicVERSION.HUD001CTH_Beamforming_MicVERSION_VERSION_APP = string.Empty;
            eobj.HUD001CTH_Beamforming_MicVERSION.HUD001CTH_Beamforming_MicVERSION_VERSION_FPGA = string.Empty;

            // Locate mode and enable are both set to 0 here, and only the timeout varies with the
            // caller's argument.
            eobj.HUD001CTH_Beamforming_MicLOCATE.HUD001CTH_Beamforming_MicLOCATE_LOCATE_MODE = 0;
            eobj.HUD001CTH_Beamforming_MicLOCATE.HUD001CTH_Beamforming_MicLOCATE_LOCATE_TIMEOUT = locateTimeout;
            eobj.HUD001CTH_Beamforming_MicLOCATE.HUD001CTH_Beamforming_MicLOCATE_LOCATE_ENABLE = 0;

            // The same serialNumber goes into both UNIT_SN and EXP_SN, and the EXP section is left
            // enabled by writing 0 to EXP_DISABLE.
            eobj.HUD001CTH_Beamforming_MicEXP.HUD001CTH_Beamforming_MicEXP_EXP_SN = serialNumber;
            eobj.HUD001CTH_Beamforming_MicEXP.HUD001CTH_Beamforming_MicEXP_EXP_DISABLE = 0;

        }
        /// <summary>
        /// Touches only the locate mode and timeout of a CT beamforming mic; every other field on
        /// eobj is left unchanged, and no source object is read.
        /// </summary>
        private void CopyRoomRToEPA(ref DaldaVan.CTIMP013CT_Beamforming_Mic eobj, byte locateTimeout)
        {

            // Setup LOCATE Params

            eobj.TIMP013CT_Beamforming_MicLOCATE.TIMP013CT_Beamforming_MicLOCATE_LOCATE_MODE = 0;
            eobj.TIMP013CT_Beamforming_MicLOCATE.TIMP013CT_Beamforming_MicLOCATE_LOCATE_TIMEOUT = locateTimeout;

        }
        /// <summary>
        /// Same two locate writes as the CT overload, for the Bma360 mic type; no other field is
        /// changed.
        /// </summary>
        private void CopyRoomRToEPA(ref DaldaVan.CTIMP013Bma360_Mic eobj, byte locateTimeout)
        {
            // Setup LOCATE Params
            eobj.TIMP013Bma360_MicLOCATE.TIMP013Bma360_MicLOCATE_LOCATE_MODE = 0;
            eobj.TIMP013Bma360_MicLOCATE.TIMP013Bma360_MicLOCATE_LOCATE_TIMEOUT = locateTimeout;

        }
        /// <summary>
        /// Same two locate writes, for the Dialog360 type; no other field is changed.
        /// </summary>
        private void CopyRoomRToEPA(ref DaldaVan.CHUD002Dialog360_Bma eobj, byte locateTimeout)
        {
            // Setup LOCATE Params
            eobj.HUD002Dialog360_BmaLOCATE.HUD002Dialog360_BmaLOCATE_LOCATE_MODE = 0;
            eobj.HUD002Dialog360_BmaLOCATE.HUD002Dialog360_BmaLOCATE_LOCATE_TIMEOUT = locateTimeout;

        }
        private void CopyRoomRToEPA(ref DaldaVan.CHUD001CTH_Beamforming_Mic eobj, byte locateTimeout)
        {

            // Setup LOCATE Params

            eobj.HUD001CTH_Beamforming_MicLOCATE.HUD001CTH_Beamforming_MicLOCATE_LOCATE_MODE = 0;
            eobj.HUD001CTH_Beamforming_MicLOCATE.HUD001CTH_Beamforming_MicLOCATE_LOCATE_TIMEOUT = locateTimeout;

        }
        /// <summary>
        /// Speaker counterpart of the microphone copy: no ID, RmrLabel, locate, gating or unit
        /// fields are written, so those keep their prior values on eobj. robj.Filter must hold at
        /// least four entries, and serialNumber is written only to the EXP section.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CCTSpeakerOutput robj, ref DaldaVan.CTIMP013CT_Beamforming_Speaker eobj, string serialNumber)
        {

            // Polarity is copied here; the microphone level section has no polarity field in the
            // code shown.
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

            // The channel name sets only the LEVEL label, unlike the microphone copy, which also
            // writes it to RmrLabel.
            eobj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL = robj.ChannelName;


            // Each block writes FilterType first, then the numeric text fields, then Enable; the
            // assignments are independent, so this order differs from the microphone blocks with
            // no effect.
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            // Speaker filter numbers are turned into text through MyConvert.ToString with an
            // explicit object cast, while the microphone copy uses EPPT2RoomRCommon.MyFormat; each
            // value is boxed before it is converted.
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = MyConvert.ToString((object)robj.Filter[0].Frequency);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = MyConvert.ToString((object)robj.Filter[0].FilterGain);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = MyConvert.ToString((object)robj.Filter[0].FilterSlope);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = MyConvert.ToString((object)robj.Filter[0].FilterSubType);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = MyConvert.ToString((object)robj.Filter[0].Bandwidth);
            // Enable is assigned unchanged, like FilterType, and is not turned into text.
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;

            // Same mapping as FILTER_1, using Filter[1].
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_FCY = MyConvert.ToString((object)robj.Filter[1].Frequency);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN = MyConvert.ToString((object)robj.Filter[1].FilterGain);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE = MyConvert.ToString((object)robj.Filter[1].FilterSlope);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_SFT = MyConvert.ToString((object)robj.Filter[1].FilterSubType);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_BW = MyConvert.ToString((object)robj.Filter[1].Bandwidth);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_2.TIMP013CT_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;

            // Same mapping as FILTER_1, using Filter[2].
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_FCY = MyConvert.ToString((object)robj.Filter[2].Frequency);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN = MyConvert.ToString((object)robj.Filter[2].FilterGain);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE = MyConvert.ToString((object)robj.Filter[2].FilterSlope);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_SFT = MyConvert.ToString((object)robj.Filter[2].FilterSubType);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_BW = MyConvert.ToString((object)robj.Filter[2].Bandwidth);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_3.TIMP013CT_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;

            // Same mapping as FILTER_1, using Filter[3], the highest index read.
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = MyConvert.ToString((object)robj.Filter[3].Frequency);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = MyConvert.ToString((object)robj.Filter[3].FilterGain);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = MyConvert.ToString((object)robj.Filter[3].FilterSlope);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = MyConvert.ToString((object)robj.Filter[3].FilterSubType);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = MyConvert.ToString((object)robj.Filter[3].Bandwidth);
            eobj.TIMP013CT_Beamforming_SpeakerFILTER_4.TIMP013CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;

            // The serial number lands only in the EXP section, since this overload sets no UNIT
            // section.
            eobj.TIMP013CT_Beamforming_SpeakerEXP.TIMP013CT_Beamforming_SpeakerEXP_EXP_SN = serialNumber;
        }
        #endregion


    }
}
