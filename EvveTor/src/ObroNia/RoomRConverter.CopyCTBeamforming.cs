/*
 * Copies a beamforming microphone's settings from a RoomR-side object into an EPA-side object, for
 * two device variants, CT and CTH. The two full overloads do the same work with different field
 * prefixes, and a third overload only refreshes the locate fields of a CT object. Each full
 * overload writes into the eobj passed by ref and returns nothing. Most values come straight from
 * robj, and filter numerics are turned into strings through EPPT2RoomRCommon.MyFormat. The
 * remaining fields get fixed constants or the caller's serial number and locate timeout. The ID is
 * replaced only when assignID is true, and is then resolved from robj.LocationID through
 * EPPT2RoomRCommon.GetEpaId together with the class's Kernel member, the only class state these
 * methods read.
 */
using RmrProtocol_V10;
using EvveTor;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        #region RoomR to EPA

        /// <summary>
        /// Maps one CT beamforming microphone onto its EPA record, field by field. robj.BFZone
        /// needs at least six entries and robj.Filter at least four, because indexes 0–5 and 0–3
        /// are read unconditionally and a shorter collection makes the indexing throw. Every
        /// sub-object reached through robj or eobj (NoiseCancellation, Gate, the LEVEL, BF,
        /// FILTER_n and similar blocks) must exist before the call, since none is created or
        /// null-checked here. The write can stop partway if a read throws.
        /// </summary>
        private void CopyRoomRToEPA(CCTBeamFormingMicrophone robj, ref CTIMP013CT_Beamforming_Mic eobj, bool assignID, string serialNumber, byte locateTimeout)
        {
            // When assignID is false, eobj.ID is left exactly as the caller had it, so an existing
            // EPA object can be refreshed without getting a new ID; every other field below is
            // still overwritten.
            if (assignID)
            {
                // The ID comes from the location, not the channel, so two microphones with the
                // same LocationID resolve through the same GetEpaId call arguments.
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
            }

            // The channel name is written twice, here and into LEVEL_LABEL below, so a change to
            // how labels are derived has to touch both assignments.
            eobj.RmrLabel = robj.ChannelName;
            
            // Gain, mute and the gain limits are copied as-is with no clamping here, so a Gain
            // outside GainMin..GainMax reaches the EPA side unchanged.
            eobj.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_LABEL = robj.ChannelName;

            // Noise cancellation takes both its on/off flag and its depth from the single
            // robj.NoiseCancellation sub-object.
            eobj.TIMP013CT_Beamforming_MicNC.TIMP013CT_Beamforming_MicNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            eobj.TIMP013CT_Beamforming_MicNC.TIMP013CT_Beamforming_MicNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;

            eobj.TIMP013CT_Beamforming_MicALC.TIMP013CT_Beamforming_MicALC_ALC_ENABLE = robj.AutomaticLevelControlEnable;
            eobj.TIMP013CT_Beamforming_MicNLP.TIMP013CT_Beamforming_MicNLP_NLP_SETTING = robj.NonLinearProcessing;
            eobj.TIMP013CT_Beamforming_MicAEC.TIMP013CT_Beamforming_MicAEC_AEC_ENABLE = robj.HDEchoCancelEnable;
            
            // The reference gain is always the constant 18, whatever robj holds; no robj value
            // feeds this field.
            eobj.TIMP013CT_Beamforming_MicREFGAIN.TIMP013CT_Beamforming_MicREFGAIN_REFGAIN_GAIN = 18;

            // Zone flags map by offset one: BF_ZONE_1 takes BFZone[0].Enable, and so on up to
            // BF_ZONE_6 from BFZone[5]. Only Enable is read from each zone.
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_BF_MODE = robj.CTBFMode;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_1 = robj.BFZone[0].Enable;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_2 = robj.BFZone[1].Enable;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_3 = robj.BFZone[2].Enable;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_4 = robj.BFZone[3].Enable;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_5 = robj.BFZone[4].Enable;
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_ZONE_6 = robj.BFZone[5].Enable;
            // These three BF fields get the literal text "BLANK", not an empty string. The UNIT
            // and VERSION text fields further down use string.Empty instead, so the two
            // conventions must not be swapped.
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_ON = "BLANK";
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF = "BLANK";
            eobj.TIMP013CT_Beamforming_MicBF.TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER = "BLANK";

            // LED fields on the CT target carry no type prefix (LED_CONTROL_...), unlike the CTH
            // target, so code copied between the two overloads has to be renamed here.
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_MUTE_COLOR = robj.MuteColor;
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_UNMUTE_COLOR = robj.UnmuteColor;
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_MUTE_BRIGHTNESS = robj.MuteBrightness;
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_UNMUTE_BRIGHTNESS = robj.UnMuteBrightness;
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_MUTE_BLINK = robj.MuteLedBlinkMode;
            eobj.TIMP013CT_Beamforming_MicLED_CONTROL.LED_CONTROL_UNMUTE_BLINK = robj.UnMuteLedBlinkMode;

            // Each of the four filter bands maps FILTER_n from Filter[n-1]. Bandwidth, frequency,
            // gain, subtype and slope pass through MyFormat with the single-placeholder pattern
            // "{0}" and arrive as strings, while Enable and FilterType are assigned directly
            // without formatting.
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013CT_Beamforming_MicFILTER_1.TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            // Second filter band, same field pattern as the first, read from Filter[1].
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013CT_Beamforming_MicFILTER_2.TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            // Third filter band from Filter[2]; the mapping stays positional, so reordering
            // robj.Filter reorders the EPA bands.
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            // Fourth and last filter band from Filter[3]; any fifth entry in robj.Filter is not
            // read.
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013CT_Beamforming_MicFILTER_4.TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // Gating group, gating-none and PA-adapt are fixed (0, 1 and 0) regardless of robj.
            // Only mode, chairman override, adaptive ambient, ambient level, off attenuation,
            // ratio, hold time and decay rate come from robj.Gate.
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_GROUP = 0;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_NONE = 1;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_PA_ADAPT = 0;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // The ratio is explicitly cast to decimal. If GateRatio is a floating-point type, this
            // cast throws OverflowException for NaN, infinity or values outside decimal's range,
            // and eobj is left partly written.
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_GATE_RATIO = (decimal) robj.Gate.GateRatio;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            // The EBUSS channel is always reset to 0 on each copy.
            eobj.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN = 0;

            // Model and PCB number are cleared, and the serial number comes from the parameter
            // rather than robj. The same serialNumber is also written to EXP_SN below, so both
            // fields always match after this call.
            eobj.TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL = string.Empty;
            eobj.TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN = serialNumber;
            eobj.TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER = string.Empty;
            // On the CT target the switch field is named UNIT_SWITCH without the type prefix. Its
            // value is robj.PoeSwitchPosition, the only UNIT field taken from robj.
            eobj.TIMP013CT_Beamforming_MicUNIT.UNIT_SWITCH = robj.PoeSwitchPosition;

            // All three version strings are emptied on every call, so version text already in eobj
            // is discarded even when assignID is false.
            eobj.TIMP013CT_Beamforming_MicVERSION.TIMP013CT_Beamforming_MicVERSION_VERSION_MDO = string.Empty;
            eobj.TIMP013CT_Beamforming_MicVERSION.TIMP013CT_Beamforming_MicVERSION_VERSION_APP = string.Empty;
            eobj.TIMP013CT_Beamforming_MicVERSION.TIMP013CT_Beamforming_MicVERSION_VERSION_FPGA = string.Empty;

            // Locate mode and enable are forced to 0, and only the timeout comes from the caller's
            // byte argument.
            eobj.TIMP013CT_Beamforming_MicLOCATE.TIMP013CT_Beamforming_MicLOCATE_LOCATE_MODE = 0;
            eobj.TIMP013CT_Beamforming_MicLOCATE.TIMP013CT_Beamforming_MicLOCATE_LOCATE_TIMEOUT = locateTimeout;
            eobj.TIMP013CT_Beamforming_MicLOCATE.TIMP013CT_Beamforming_MicLOCATE_LOCATE_ENABLE = 0;

            // The expansion block repeats the unit serial number and sets EXP_DISABLE to 0 each
            // time.
            eobj.TIMP013CT_Beamforming_MicEXP.TIMP013CT_Beamforming_MicEXP_EXP_SN = serialNumber;
            eobj.TIMP013CT_Beamforming_MicEXP.TIMP013CT_Beamforming_MicEXP_EXP_DISABLE = 0;
        }

        /// <summary>
        /// CTH counterpart of the CT overload above. It writes the same values, constants and
        /// defaults (reference gain 18, "BLANK" BF texts, gating 0/1/0, empty version strings,
        /// locate mode and enable 0) into HUD001CTH-prefixed fields. The same preconditions hold:
        /// at least six BFZone and four Filter entries, and all sub-objects present. A change made
        /// to one overload's mapping is not reflected in the other unless it is made in both.
        /// </summary>
        private void CopyRoomRToEPA(CCTHBeamFormingMicrophone robj, ref CHUD001CTH_Beamforming_Mic eobj, bool assignID, string serialNumber, byte locateTimeout)
        {
            // As in the CT overload, a false assignID keeps eobj.ID and refreshes only the
            // remaining fields.
            if (assignID)
            {
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
            }
            // The label goes to RmrLabel here and again to LEVEL_LABEL below, both from
            // robj.ChannelName.
            eobj.RmrLabel = robj.ChannelName;

            // Level values are copied without range checks, so GainMin and GainMax are not
            // enforced against Gain at this point.
            eobj.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL = robj.ChannelName;

            eobj.HUD001CTH_Beamforming_MicNC.HUD001CTH_Beamforming_MicNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            eobj.HUD001CTH_Beamforming_MicNC.HUD001CTH_Beamforming_MicNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationLevel;

            // ALC, NLP and AEC settings are copied one-to-one from their robj properties with no
            // conversion.
            eobj.HUD001CTH_Beamforming_MicALC.HUD001CTH_Beamforming_MicALC_ALC_ENABLE = robj.AutomaticLevelControlEnable;                
            eobj.HUD001CTH_Beamforming_MicNLP.HUD001CTH_Beamforming_MicNLP_NLP_SETTING = robj.NonLinearProcessing;
            eobj.HUD001CTH_Beamforming_MicAEC.HUD001CTH_Beamforming_MicAEC_AEC_ENABLE = robj.HDEchoCancelEnable;

            // Reference gain is hard-set to 18, matching the CT overload; robj is not consulted.
            eobj.HUD001CTH_Beamforming_MicREFGAIN.HUD001CTH_Beamforming_MicREFGAIN_REFGAIN_GAIN = 18;

            // Zones map with offset one, BF_ZONE_n from BFZone[n-1], six in all.
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_BF_MODE = robj.CTBFMode;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_1 = robj.BFZone[0].Enable;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_2 = robj.BFZone[1].Enable;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_3 = robj.BFZone[2].Enable;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_4 = robj.BFZone[3].Enable;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_5 = robj.BFZone[4].Enable;
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_ZONE_6 = robj.BFZone[5].Enable;
            // "BLANK" literals here mirror the CT overload's BF text fields.
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON = "BLANK";
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF = "BLANK";
            eobj.HUD001CTH_Beamforming_MicBF.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER = "BLANK";

            // On the CTH target the LED fields carry the full HUD001CTH prefix, unlike the CT
            // target's bare LED_CONTROL_ names.
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR = robj.MuteColor;
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR = robj.UnmuteColor;
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS = robj.MuteBrightness;
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS = robj.UnMuteBrightness;
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK = robj.MuteLedBlinkMode;
            eobj.HUD001CTH_Beamforming_MicLED_CONTROL.HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK = robj.UnMuteLedBlinkMode;

            // Filter bands 1–4 come from Filter[0]–Filter[3]. Numeric parts are formatted to
            // strings through MyFormat("{0}", ...), while Enable and FilterType are assigned as
            // they are.
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.HUD001CTH_Beamforming_MicFILTER_1.HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            // Second filter band from Filter[1], same pattern.
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            // Third filter band from Filter[2], same pattern.
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.HUD001CTH_Beamforming_MicFILTER_3.HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            // Fourth filter band from Filter[3], the highest index read from robj.Filter.
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.HUD001CTH_Beamforming_MicFILTER_4.HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // Gating group, none and PA-adapt are fixed at 0, 1 and 0, as in the CT overload; the
            // other gating values come from robj.Gate.
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_GROUP = 0;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_NONE = 1;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_PA_ADAPT = 0;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // Same explicit decimal cast as the CT overload; a floating-point GateRatio that is
            // NaN, infinite or out of decimal range throws OverflowException here.
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_GATE_RATIO = (decimal) robj.Gate.GateRatio;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            // EBUSS channel reset to 0.
            eobj.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN = 0;

            // Model and PCB number cleared; serialNumber is used here and again for EXP_SN.
            eobj.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL = string.Empty;
            eobj.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN = serialNumber;
            eobj.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER = string.Empty;
            // Unlike the CT target, the switch field here is prefixed; its value is
            // robj.PoeSwitchPosition.
            eobj.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH = robj.PoeSwitchPosition;

            // Version strings are emptied on every call.
            eobj.HUD001CTH_Beamforming_MicVERSION.HUD001CTH_Beamforming_MicVERSION_VERSION_MDO = string.Empty;
            eobj.HUD001CTH_Beamforming_MicVERSION.HUD001CTH_Beamforming_MicVERSION_VERSION_APP = string.Empty;
            eobj.HUD001CTH_Beamforming_MicVERSION.HUD001CTH_Beamforming_MicVERSION_VERSION_FPGA = string.Empty;

            // Locate mode and enable zeroed; the timeout comes from the caller.
            eobj.HUD001CTH_Beamforming_MicLOCATE.HUD001CTH_Beamforming_MicLOCATE_LOCATE_MODE = 0;
            eobj.HUD001CTH_Beamforming_MicLOCATE.HUD001CTH_Beamforming_MicLOCATE_LOCATE_TIMEOUT = locateTimeout;
            eobj.HUD001CTH_Beamforming_MicLOCATE.HUD001CTH_Beamforming_MicLOCATE_LOCATE_ENABLE = 0;

            // The expansion serial repeats serialNumber, and EXP_DISABLE is 0.
            eobj.HUD001CTH_Beamforming_MicEXP.HUD001CTH_Beamforming_MicEXP_EXP_SN = serialNumber;
            eobj.HUD001CTH_Beamforming_MicEXP.HUD001CTH_Beamforming_MicEXP_EXP_DISABLE = 0;
        }

        /// <summary>
        /// Refreshes only LOCATE_MODE (to 0) and LOCATE_TIMEOUT on an existing CT record.
        /// LOCATE_ENABLE, the ID and every other field keep their current values, whereas the full
        /// CT overload also zeroes LOCATE_ENABLE. The LOCATE sub-object must already exist on eobj.
        /// This overload accepts only the CT type, not the CTH one.
        /// </summary>
        private void CopyRoomRToEPA(ref CTIMP013CT_Beamforming_Mic eobj, byte locateTimeout)
        {
            eobj.TIMP013CT_Beamforming_MicLOCATE.TIMP013CT_Beamforming_MicLOCATE_LOCATE_MODE = 0;
            eobj.TIMP013CT_Beamforming_MicLOCATE.TIMP013CT_Beamforming_MicLOCATE_LOCATE_TIMEOUT = locateTimeout;
        }
        #endregion
    }
}
