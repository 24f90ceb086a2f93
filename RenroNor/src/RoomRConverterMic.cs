/*
 * Copies one beamforming microphone's settings from the RoomR-side object into the TIMP013 Bma360
 * microphone object, filling each parameter group field by field. CopyRoomRToEPA writes the groups
 * in a fixed order: optional ID, label, level, noise cancellation, AGC, NLP, echo cancel, beams,
 * twelve beamforming zones, LED, four filters, gating, then unit, version, locate and expansion.
 * Midway, right after the twelve zone-enable flags are written, it calls DebugOutputBeamStates,
 * which formats those flags as text and passes the text to E2RCommon. Some output fields come from
 * the caller's serial number and locate timeout rather than the source object, and several are set
 * to fixed constants or empty strings.
 */
#region Using

using System;
using RmrProtocol_V10;
using DaldaVan;


#endregion // Using

namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region Conversion Functions
        
        /// <summary>
        /// Fills eobj from robj with no return value; eobj is passed by ref, so if its type is a
        /// value type the writes land in the caller's variable. robj.BFZone needs at least 12
        /// entries and robj.Filter at least 4, because zones are read at indexes 0–11 and filters
        /// at 0–3, and an index past the end fails partway through the copy. Fields are written one
        /// by one, so a failure leaves eobj partly updated.
        /// </summary>
        private void CopyRoomRToEPA(CCT2BeamFormingMicrophone robj, 
                                    ref CTIMP013Bma360_Mic eobj, bool assignID,
                                     string serialNumber, byte locateTimeout)
        {
            // When assignID is false the ID is left unchanged, so the caller either keeps the
            // existing ID or assigns one elsewhere.
            if (assignID)
            {
                // The ID is derived from the source's LocationID through GetEpaId with the Kernel
                // instance, not copied directly.
                eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
            }
            // RMRLabel to Label.
            // Many TIMP settings are applied at the MDO level,
            // so we have to copy the ChannelName (label) to the
            // MDO level in addition to the UnitLevel.
            eobj.RmrLabel = robj.ChannelName;
            // Gain, mute and the gain limits are copied as they are, with no clamping, so a Gain
            // outside GainMin..GainMax reaches the output unchanged.
            eobj.TIMP013Bma360_MicLEVEL.TIMP013Bma360_MicLEVEL_LEVEL_GAIN
                = robj.Gain;
            eobj.TIMP013Bma360_MicLEVEL.TIMP013Bma360_MicLEVEL_LEVEL_MUTE
                = robj.Mute;
            eobj.TIMP013Bma360_MicLEVEL.TIMP013Bma360_MicLEVEL_LEVEL_MAX_GAIN
                = robj.GainMax;
            eobj.TIMP013Bma360_MicLEVEL.TIMP013Bma360_MicLEVEL_LEVEL_MIN_GAIN
                = robj.GainMin;
            eobj.TIMP013Bma360_MicLEVEL.TIMP013Bma360_MicLEVEL_LEVEL_LABEL
                = robj.ChannelName;
            eobj.TIMP013Bma360_MicNC.TIMP013Bma360_MicNC_NC_ENABLE
                = robj.NoiseCancellation.Enable;
            eobj.TIMP013Bma360_MicNC.TIMP013Bma360_MicNC_NC_DEPTH
                = robj.NoiseCancellation.NoiseCancellationDepth;
            // The source's Attack value fills the response-time field, and Gain is copied
            // directly.
            eobj.TIMP013Bma360_MicAGC.TIMP013Bma360_MicAGC_AGC_RESPONSE_TIME
                = robj.AGC.Attack;
            eobj.TIMP013Bma360_MicAGC.TIMP013Bma360_MicAGC_AGC_GAIN
                = robj.AGC.Gain;
            // Target and Threshold are narrowed to 16-bit integers through MyConvert before they
            // are stored.
            eobj.TIMP013Bma360_MicAGC.TIMP013Bma360_MicAGC_AGC_TARGET_LEVEL
                = MyConvert.ToInt16(robj.AGC.Target);
            eobj.TIMP013Bma360_MicAGC.TIMP013Bma360_MicAGC_AGC_THRESHOLD
                = MyConvert.ToInt16(robj.AGC.Threshold);
            eobj.TIMP013Bma360_MicAGC_ALC.TIMP013Bma360_MicAGC_ALC_AGC_ALC_MODE
                = robj.AgcAlcMode;
            eobj.TIMP013Bma360_MicNLP.TIMP013Bma360_MicNLP_NLP_SETTING
                = robj.NonLinearProcessing;
            eobj.TIMP013Bma360_MicAEC.TIMP013Bma360_MicAEC_AEC_ENABLE
                = robj.HDEchoCancelEnable;
            eobj.TIMP013Bma360_MicAEC.TIMP013Bma360_MicAEC_AEC_REFGAIN
                = robj.RefGain;
            // The beam group mixes direct copies with conversions. Coverage size and last-beam-on
            // go through MyConvert.ToByte, and the custom-beam fields are turned into text or
            // bytes just below.
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_PATTERN
                = robj.CoveragePattern;
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_HEIGHT
                = robj.CeilingHeight;
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_ROTATION
                = robj.BeamRotation;
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_SIZE
                = MyConvert.ToByte(robj.CoverageSize);
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_HIGH_PASS
                = robj.SetHighPass;
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_LOW_PASS
                = robj.SetLowPass;
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_HUM_FILTER
                = robj.SetHumFilter;
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_OFF_ATTEN
                = robj.OffAttenuation;
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_HOLD_TIME
                = robj.HoldTime;
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_SENSITIVITY
                = robj.Sensitivity;
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_MAX_ACTIVE
                = robj.MaxActiveBeams;
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_LAST_ON
                = MyConvert.ToByte(robj.LastBeamOn);
            // Convert.ToString(value, 2) writes the bitmask as a base-2 string with no leading
            // zeros. For example, 5 becomes "101" and 0 becomes "0", so bit positions count from
            // the right of the string.
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_CUSTOM_ENABLED
                = Convert.ToString(robj.EnabledCustomBeams, 2);
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_CUSTOM_ALLOCATED
                = Convert.ToString(robj.AllocatedCustomBeams, 2);
            // This uses the framework's Convert.ToByte, not MyConvert, so a value outside 0–255
            // raises an OverflowException instead of being adjusted.
            eobj.TIMP013Bma360_MicBEAMS.BEAMS_CUSTOM_BEAMS
                = Convert.ToByte(robj.CustomBeam);

            // Zone N in the output takes BFZone[N-1]; for example, BF_ZONE_7 reads BFZone[6].
            // Zones 1–6 use the long prefixed property names and zones 7–12 the short ones, but
            // the mapping is the same.
            eobj.TIMP013Bma360_MicBF.TIMP013Bma360_MicBF_BF_ZONE_1
                = robj.BFZone[0].Enable;
            eobj.TIMP013Bma360_MicBF.TIMP013Bma360_MicBF_BF_ZONE_2
                = robj.BFZone[1].Enable;
            eobj.TIMP013Bma360_MicBF.TIMP013Bma360_MicBF_BF_ZONE_3
                = robj.BFZone[2].Enable;
            eobj.TIMP013Bma360_MicBF.TIMP013Bma360_MicBF_BF_ZONE_4
                = robj.BFZone[3].Enable;
            eobj.TIMP013Bma360_MicBF.TIMP013Bma360_MicBF_BF_ZONE_5
                = robj.BFZone[4].Enable;
            eobj.TIMP013Bma360_MicBF.TIMP013Bma360_MicBF_BF_ZONE_6
                = robj.BFZone[5].Enable;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_7
                = robj.BFZone[6].Enable;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_8
                = robj.BFZone[7].Enable;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_9
                = robj.BFZone[8].Enable;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_10
                = robj.BFZone[9].Enable;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_11
                = robj.BFZone[10].Enable;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_12
                = robj.BFZone[11].Enable;

            // Runs after all twelve enable flags are set and before the mute flags, so the dump
            // shows only the enable values just written. Whatever this call does happens mid-copy,
            // so anything that stops it from returning normally leaves the mute, width, height,
            // position and all later fields unwritten.
            DebugOutputBeamStates(eobj.TIMP013Bma360_MicBF, robj.ChannelName);

            // The per-zone mute flags follow the same index shift as the enables: BF_ZONE_k_MUTE
            // reads BFZone[k-1].
            eobj.TIMP013Bma360_MicBF.BF_ZONE_1_MUTE = robj.BFZone[0].Mute;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_2_MUTE = robj.BFZone[1].Mute;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_3_MUTE = robj.BFZone[2].Mute;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_4_MUTE = robj.BFZone[3].Mute;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_5_MUTE = robj.BFZone[4].Mute;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_6_MUTE = robj.BFZone[5].Mute;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_7_MUTE = robj.BFZone[6].Mute;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_8_MUTE = robj.BFZone[7].Mute;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_9_MUTE = robj.BFZone[8].Mute;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_10_MUTE = robj.BFZone[9].Mute;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_11_MUTE = robj.BFZone[10].Mute;
            eobj.TIMP013Bma360_MicBF.BF_ZONE_12_MUTE = robj.BFZone[11].Mute;

            // These three fields get the literal text "BLANK", not an empty string, regardless of
            // the source.
            eobj.TIMP013Bma360_MicBF.TIMP013Bma360_MicBF_BF_MUTE_ON = "BLANK";
            eobj.TIMP013Bma360_MicBF.TIMP013Bma360_MicBF_BF_MUTE_OFF = "BLANK";
            eobj.TIMP013Bma360_MicBF.TIMP013Bma360_MicBF_BF_PCB_NUMBER = "BLANK";
            // Beam width, talker height, X and Y are copied per zone in four parallel blocks. Each
            // block uses the same k to k-1 index shift, so zone 12 always reads BFZone[11].
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_1 = robj.BFZone[0].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_2 = robj.BFZone[1].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_3 = robj.BFZone[2].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_4 = robj.BFZone[3].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_5 = robj.BFZone[4].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_6 = robj.BFZone[5].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_7 = robj.BFZone[6].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_8 = robj.BFZone[7].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_9 = robj.BFZone[8].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_10 = robj.BFZone[9].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_11 = robj.BFZone[10].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_BEAM_WIDTH_12 = robj.BFZone[11].BeamWidth;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_1 = robj.BFZone[0].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_2 = robj.BFZone[1].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_3 = robj.BFZone[2].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_4 = robj.BFZone[3].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_5 = robj.BFZone[4].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_6 = robj.BFZone[5].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_7 = robj.BFZone[6].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_8 = robj.BFZone[7].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_9 = robj.BFZone[8].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_10 = robj.BFZone[9].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_11 = robj.BFZone[10].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_TALKER_HEIGHT_12 = robj.BFZone[11].TalkerHeight;
            eobj.TIMP013Bma360_MicBF.BF_X_1 = robj.BFZone[0].X;
            eobj.TIMP013Bma360_MicBF.BF_X_2 = robj.BFZone[1].X;
            eobj.TIMP013Bma360_MicBF.BF_X_3 = robj.BFZone[2].X;
            eobj.TIMP013Bma360_MicBF.BF_X_4 = robj.BFZone[3].X;
            eobj.TIMP013Bma360_MicBF.BF_X_5 = robj.BFZone[4].X;
            eobj.TIMP013Bma360_MicBF.BF_X_6 = robj.BFZone[5].X;
            eobj.TIMP013Bma360_MicBF.BF_X_7 = robj.BFZone[6].X;
            eobj.TIMP013Bma360_MicBF.BF_X_8 = robj.BFZone[7].X;
            eobj.TIMP013Bma360_MicBF.BF_X_9 = robj.BFZone[8].X;
            eobj.TIMP013Bma360_MicBF.BF_X_10 = robj.BFZone[9].X;
            eobj.TIMP013Bma360_MicBF.BF_X_11 = robj.BFZone[10].X;
            eobj.TIMP013Bma360_MicBF.BF_X_12 = robj.BFZone[11].X;
            eobj.TIMP013Bma360_MicBF.BF_Y_1 = robj.BFZone[0].Y;
            eobj.TIMP013Bma360_MicBF.BF_Y_2 = robj.BFZone[1].Y;
            eobj.TIMP013Bma360_MicBF.BF_Y_3 = robj.BFZone[2].Y;
            eobj.TIMP013Bma360_MicBF.BF_Y_4 = robj.BFZone[3].Y;
            eobj.TIMP013Bma360_MicBF.BF_Y_5 = robj.BFZone[4].Y;
            eobj.TIMP013Bma360_MicBF.BF_Y_6 = robj.BFZone[5].Y;
            eobj.TIMP013Bma360_MicBF.BF_Y_7 = robj.BFZone[6].Y;
            eobj.TIMP013Bma360_MicBF.BF_Y_8 = robj.BFZone[7].Y;
            eobj.TIMP013Bma360_MicBF.BF_Y_9 = robj.BFZone[8].Y;
            eobj.TIMP013Bma360_MicBF.BF_Y_10 = robj.BFZone[9].Y;
            eobj.TIMP013Bma360_MicBF.BF_Y_11 = robj.BFZone[10].Y;
            eobj.TIMP013Bma360_MicBF.BF_Y_12 = robj.BFZone[11].Y;
            // LED colour, brightness and blink mode are copied separately for the muted and
            // unmuted states.
            eobj.TIMP013Bma360_MicLED_CONTROL.TIMP013Bma360_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR
                 = robj.MuteColor;
            eobj.TIMP013Bma360_MicLED_CONTROL.TIMP013Bma360_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR
                 = robj.UnmuteColor;
            eobj.TIMP013Bma360_MicLED_CONTROL.TIMP013Bma360_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS
                 = robj.MuteBrightness;
            eobj.TIMP013Bma360_MicLED_CONTROL.TIMP013Bma360_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS
                 = robj.UnMuteBrightness;
            eobj.TIMP013Bma360_MicLED_CONTROL.TIMP013Bma360_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK
                 = robj.MuteLedBlinkMode;
            eobj.TIMP013Bma360_MicLED_CONTROL.TIMP013Bma360_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK
                 = robj.UnMuteLedBlinkMode;
            // Filter slots 1–4 read Filter[0]–Filter[3]. Bandwidth, frequency, gain, subtype and
            // slope are turned into strings with the single-placeholder format "{0}" through
            // MyFormat, while Enable and FilterType are copied as they are.
            eobj.TIMP013Bma360_MicFILTER_1.TIMP013Bma360_MicFILTER_1_FILTER_1_BW
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP013Bma360_MicFILTER_1.TIMP013Bma360_MicFILTER_1_FILTER_1_ENABLE
                = robj.Filter[0].Enable;
            eobj.TIMP013Bma360_MicFILTER_1.TIMP013Bma360_MicFILTER_1_FILTER_1_FCY
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013Bma360_MicFILTER_1.TIMP013Bma360_MicFILTER_1_FILTER_1_GAIN
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013Bma360_MicFILTER_1.TIMP013Bma360_MicFILTER_1_FILTER_1_SFT
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013Bma360_MicFILTER_1.TIMP013Bma360_MicFILTER_1_FILTER_1_SLOPE
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013Bma360_MicFILTER_1.TIMP013Bma360_MicFILTER_1_FILTER_1_TYPE
                = robj.Filter[0].FilterType;
            eobj.TIMP013Bma360_MicFILTER_2.TIMP013Bma360_MicFILTER_2_FILTER_2_BW
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013Bma360_MicFILTER_2.TIMP013Bma360_MicFILTER_2_FILTER_2_ENABLE
                = robj.Filter[1].Enable;
            eobj.TIMP013Bma360_MicFILTER_2.TIMP013Bma360_MicFILTER_2_FILTER_2_FCY
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013Bma360_MicFILTER_2.TIMP013Bma360_MicFILTER_2_FILTER_2_GAIN
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013Bma360_MicFILTER_2.TIMP013Bma360_MicFILTER_2_FILTER_2_SFT
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013Bma360_MicFILTER_2.TIMP013Bma360_MicFILTER_2_FILTER_2_SLOPE
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013Bma360_MicFILTER_2.TIMP013Bma360_MicFILTER_2_FILTER_2_TYPE
                = robj.Filter[1].FilterType;
            eobj.TIMP013Bma360_MicFILTER_3.TIMP013Bma360_MicFILTER_3_FILTER_3_BW
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013Bma360_MicFILTER_3.TIMP013Bma360_MicFILTER_3_FILTER_3_ENABLE
                = robj.Filter[2].Enable;
            eobj.TIMP013Bma360_MicFILTER_3.TIMP013Bma360_MicFILTER_3_FILTER_3_FCY
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013Bma360_MicFILTER_3.TIMP013Bma360_MicFILTER_3_FILTER_3_GAIN
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013Bma360_MicFILTER_3.TIMP013Bma360_MicFILTER_3_FILTER_3_SFT
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013Bma360_MicFILTER_3.TIMP013Bma360_MicFILTER_3_FILTER_3_SLOPE
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013Bma360_MicFILTER_3.TIMP013Bma360_MicFILTER_3_FILTER_3_TYPE
                = robj.Filter[2].FilterType;
            eobj.TIMP013Bma360_MicFILTER_4.TIMP013Bma360_MicFILTER_4_FILTER_4_BW
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013Bma360_MicFILTER_4.TIMP013Bma360_MicFILTER_4_FILTER_4_ENABLE
                = robj.Filter[3].Enable;
            eobj.TIMP013Bma360_MicFILTER_4.TIMP013Bma360_MicFILTER_4_FILTER_4_FCY
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013Bma360_MicFILTER_4.TIMP013Bma360_MicFILTER_4_FILTER_4_GAIN
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013Bma360_MicFILTER_4.TIMP013Bma360_MicFILTER_4_FILTER_4_SFT
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013Bma360_MicFILTER_4.TIMP013Bma360_MicFILTER_4_FILTER_4_SLOPE
                = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013Bma360_MicFILTER_4.TIMP013Bma360_MicFILTER_4_FILTER_4_TYPE
                = robj.Filter[3].FilterType;
            // Group, none and PA-adapt are fixed at 0, 1 and 0 for every microphone. Only the
            // mode, chairman override, ambient, attenuation, ratio, hold and decay values come
            // from robj.Gate.
            eobj.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_GROUP
                = 0;
            eobj.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_NONE
                = 1;
            eobj.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_MODE
                = robj.Gate.GateMode;
            eobj.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_CHAIRMAN
                = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_PA_ADAPT
                = 0;
            eobj.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_ADAPT_AMB
                = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_AMB_LEVEL
                = robj.Gate.AmbientLevel;
            eobj.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_OFF_ATTEN
                = robj.Gate.OffAttenuation;
            // GateRatio is converted with an explicit decimal cast because the target field is
            // decimal.
            eobj.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_GATE_RATIO
                = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_HOLD_TIME
                = robj.Gate.GateHold;
            eobj.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_DECAY_RATE
                = robj.Gate.DecayRate;
            // The ebus channel is always 0 here and takes nothing from the source.
            eobj.TIMP013Bma360_MicEBUSS.TIMP013Bma360_MicEBUSS_EBUSS_CHAN
                = 0;
            // Model, PCB number and the three version fields are set to empty strings, so this
            // conversion carries no model or version data into the output.
            eobj.TIMP013Bma360_MicUNIT.TIMP013Bma360_MicUNIT_UNIT_MODEL
                = String.Empty;
            // The caller's serialNumber is written both here and to the expansion group's serial
            // field, so the two always match after this call.
            eobj.TIMP013Bma360_MicUNIT.TIMP013Bma360_MicUNIT_UNIT_SN
                = serialNumber;
            eobj.TIMP013Bma360_MicUNIT.TIMP013Bma360_MicUNIT_UNIT_PCB_NUMBER
                = String.Empty;
            eobj.TIMP013Bma360_MicUNIT.TIMP013Bma360_MicUNIT_UNIT_SWITCH
                = robj.PoeSwitchPosition;
            eobj.TIMP013Bma360_MicVERSION.TIMP013Bma360_MicVERSION_VERSION_MDO
                = String.Empty;
            eobj.TIMP013Bma360_MicVERSION.TIMP013Bma360_MicVERSION_VERSION_APP
                = String.Empty;
            eobj.TIMP013Bma360_MicVERSION.TIMP013Bma360_MicVERSION_VERSION_FPGA
                = String.Empty;
            // Locate mode and enable are fixed at 0, and only the timeout comes from the
            // locateTimeout argument.
            eobj.TIMP013Bma360_MicLOCATE.TIMP013Bma360_MicLOCATE_LOCATE_MODE
                = 0;
            eobj.TIMP013Bma360_MicLOCATE.TIMP013Bma360_MicLOCATE_LOCATE_TIMEOUT
                = locateTimeout;
            eobj.TIMP013Bma360_MicLOCATE.TIMP013Bma360_MicLOCATE_LOCATE_ENABLE
                = 0;
            eobj.TIMP013Bma360_MicEXP.TIMP013Bma360_MicEXP_EXP_SN
                = serialNumber;
            // The expansion disable flag is fixed at 0 for every converted microphone.
            eobj.TIMP013Bma360_MicEXP.TIMP013Bma360_MicEXP_EXP_DISABLE
                = 0;
        }
        #endregion //Conversion Functions

        #region Debug Functions
        /// <summary>
        /// Builds a text table of the twelve zone-enable values, three per row, headed by the
        /// channel name. The text is then passed to E2RCommon together with this method's name and
        /// a log level. The method reads the zone object and does not change it.
        /// </summary>
        private void DebugOutputBeamStates(CTIMP013Bma360_MicBF zone, string name)
        {
            // For a channel named "Mic A", the text starts with "Beam zones for Mic A" followed by
            // a newline.
            string dbgStr = "Beam zones for " + name + Environment.NewLine;
            // Each of the first three rows ends with ", " and then a newline, for example "1  =
            // v1, 2  = v2, 3  = v3, ". Single-digit labels are padded with an extra space so that
            // they line up with "10 =".
            dbgStr += String.Format("1  = {0}, 2  = {1}, 3  = {2}, {3}", 
                zone.TIMP013Bma360_MicBF_BF_ZONE_1, zone.TIMP013Bma360_MicBF_BF_ZONE_2, 
                zone.TIMP013Bma360_MicBF_BF_ZONE_3, Environment.NewLine);
            dbgStr += String.Format("4  = {0}, 5  = {1}, 6  = {2}, {3}",
                zone.TIMP013Bma360_MicBF_BF_ZONE_4, zone.TIMP013Bma360_MicBF_BF_ZONE_5,
                zone.TIMP013Bma360_MicBF_BF_ZONE_6, Environment.NewLine);
            dbgStr += String.Format("7  = {0}, 8  = {1}, 9  = {2}, {3}",
                zone.BF_ZONE_7, zone.BF_ZONE_8,
                zone.BF_ZONE_9, Environment.NewLine);
            // The last row has no separator before its newline, so the text ends "12 = v12"
            // followed by a newline.
            dbgStr += String.Format("10 = {0}, 11 = {1}, 12 = {2}{3}",
                zone.BF_ZONE_10, zone.BF_ZONE_11,
                zone.BF_ZONE_12, Environment.NewLine);

            // GetCurrentMethod().Name uses reflection to get "DebugOutputBeamStates", which is
            // passed as the method name together with the formatted text and
            // Slf.LogLevel.Subscribed.
            this.E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, dbgStr, Slf.LogLevel.Subscribed);

        }
        #endregion //Debug Functions

    }// class RoomRConverter
} // namespace RenroNor
