/*
 * Copies settings from RmrProtocol_V10 device objects into their DaldaVan counterparts through
 * overloads of CopyRoomRToEPA, with the overload picked by the source type: ceiling microphone,
 * speaker output, fader, aux receive, aux transmit and line input. Each overload writes fields one
 * at a time into the nested groups of eobj, which the caller passes by ref. The fader, aux and
 * line-input targets get their ID from EPPT2RoomRCommon.GetEpaId using the source LocationID and
 * this.Kernel, so the instance's Kernel must be set before these are called. The two Dialog360
 * overloads set no ID and instead take the serial number from the caller. Filter numbers are
 * turned into strings, and target fields with no source value are filled with fixed values such as
 * 0, "BLANK" or an empty string.
 */
using RmrKernel = RmrProtocol_V10.CKernel;

namespace RenroNor
{
  public partial class RoomRConverter
  {

    #region Private Methods
    #region RoomR To EPA
    /// <summary>
    /// Fills every target group of the microphone object: beams, beamforming zones, expansion, four
    /// filters, LED control, level, locate, unit and version. robj.BFZone must hold at least 12
    /// entries and robj.Filter at least 4, because fixed indexes up to 11 and 3 are read and
    /// indexing past the end throws. eobj.ID is not assigned here, unlike the fader and huddle
    /// overloads below.
    /// </summary>
    private void CopyRoomRToEPA(RmrProtocol_V10.CDialog360Microphone robj,
      ref DaldaVan.CHUD002Dialog360_Bma eobj, string serialNumber, byte locateTimeout)
    {
      // ChannelName is written to RmrLabel here and to the level group's LEVEL_LABEL further down,
      // so both carry the same text.
      eobj.RmrLabel = robj.ChannelName;
      // Beam settings are copied with no conversion or range check, so each source property's type
      // must match its target field and out-of-range values pass through unchanged.
      eobj.HUD002Dialog360_BmaBEAMS.HUD002Dialog360_BmaBEAMS_BEAMS_HEIGHT = robj.CeilingHeight;
      eobj.HUD002Dialog360_BmaBEAMS.HUD002Dialog360_BmaBEAMS_BEAMS_HIGH_PASS = robj.SetHighPass;
      eobj.HUD002Dialog360_BmaBEAMS.HUD002Dialog360_BmaBEAMS_BEAMS_HOLD_TIME = robj.HoldTime;
      eobj.HUD002Dialog360_BmaBEAMS.HUD002Dialog360_BmaBEAMS_BEAMS_HUM_FILTER = robj.SetHumFilter;
      eobj.HUD002Dialog360_BmaBEAMS.HUD002Dialog360_BmaBEAMS_BEAMS_LOW_PASS = robj.SetLowPass;
      eobj.HUD002Dialog360_BmaBEAMS.HUD002Dialog360_BmaBEAMS_BEAMS_OFF_ATTEN = robj.OffAttenuation;
      eobj.HUD002Dialog360_BmaBEAMS.HUD002Dialog360_BmaBEAMS_BEAMS_PATTERN = robj.BeamPattern;
      eobj.HUD002Dialog360_BmaBEAMS.HUD002Dialog360_BmaBEAMS_BEAMS_ROTATION = robj.BeamRotation;
      eobj.HUD002Dialog360_BmaBEAMS.HUD002Dialog360_BmaBEAMS_BEAMS_SENSITIVITY = robj.Sensitivity;
      eobj.HUD002Dialog360_BmaBEAMS.HUD002Dialog360_BmaBEAMS_BEAMS_SIZE = robj.CoverageSize;

      // Target zones are numbered from 1 and source zones are indexed from 0, so ZONE_n reads
      // BFZone[n-1]. For example, ZONE_12 takes BFZone[11].Enable.
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_1 = robj.BFZone[0].Enable;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_2 = robj.BFZone[1].Enable;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_3 = robj.BFZone[2].Enable;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_4 = robj.BFZone[3].Enable;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_5 = robj.BFZone[4].Enable;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_6 = robj.BFZone[5].Enable;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_7 = robj.BFZone[6].Enable;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_8 = robj.BFZone[7].Enable;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_9 = robj.BFZone[8].Enable;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_10 = robj.BFZone[9].Enable;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_11 = robj.BFZone[10].Enable;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_12 = robj.BFZone[11].Enable;

      // Zone mute flags use the same offset as the enable flags above: ZONE_1_MUTE takes
      // BFZone[0].Mute and ZONE_12_MUTE takes BFZone[11].Mute.
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_1_MUTE = robj.BFZone[0].Mute;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_2_MUTE = robj.BFZone[1].Mute;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_3_MUTE = robj.BFZone[2].Mute;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_4_MUTE = robj.BFZone[3].Mute;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_5_MUTE = robj.BFZone[4].Mute;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_6_MUTE = robj.BFZone[5].Mute;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_7_MUTE = robj.BFZone[6].Mute;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_8_MUTE = robj.BFZone[7].Mute;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_9_MUTE = robj.BFZone[8].Mute;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_10_MUTE = robj.BFZone[9].Mute;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_11_MUTE = robj.BFZone[10].Mute;
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_ZONE_12_MUTE = robj.BFZone[11].Mute;

      // These three beamforming fields have no source property and get the literal text "BLANK".
      // The unit and version groups below use string.Empty for their unfilled text fields instead.
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_MUTE_ON = "BLANK";
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_MUTE_OFF = "BLANK";
      eobj.HUD002Dialog360_BmaBF.HUD002Dialog360_BmaBF_BF_PCB_NUMBER = "BLANK";


      // The expansion-bus channel has no source value and is always written as 0.
      eobj.HUD002Dialog360_BmaEBUSS.HUD002Dialog360_BmaEBUSS_EBUSS_CHAN = 0;

      // The caller's serialNumber is stored in two places: here as EXP_SN and again as UNIT_SN in
      // the unit group. EXP_DISABLE is fixed at 0.
      eobj.HUD002Dialog360_BmaEXP.HUD002Dialog360_BmaEXP_EXP_SN = serialNumber;
      eobj.HUD002Dialog360_BmaEXP.HUD002Dialog360_BmaEXP_EXP_DISABLE = 0;

      // Filter[0] fills FILTER_1, and likewise up to Filter[3] for FILTER_4. Bandwidth, frequency,
      // gain, subtype and slope are written as strings through MyFormat("{0}", value), while
      // ENABLE and TYPE are copied without conversion.
      eobj.HUD002Dialog360_BmaFILTER_1.HUD002Dialog360_BmaFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
      eobj.HUD002Dialog360_BmaFILTER_1.HUD002Dialog360_BmaFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
      eobj.HUD002Dialog360_BmaFILTER_1.HUD002Dialog360_BmaFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
      eobj.HUD002Dialog360_BmaFILTER_1.HUD002Dialog360_BmaFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
      eobj.HUD002Dialog360_BmaFILTER_1.HUD002Dialog360_BmaFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
      eobj.HUD002Dialog360_BmaFILTER_1.HUD002Dialog360_BmaFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
      eobj.HUD002Dialog360_BmaFILTER_1.HUD002Dialog360_BmaFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

      // Second filter block. It follows the same pattern as FILTER_1, shifted by one index:
      // Filter[1] goes to FILTER_2.
      eobj.HUD002Dialog360_BmaFILTER_2.HUD002Dialog360_BmaFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
      eobj.HUD002Dialog360_BmaFILTER_2.HUD002Dialog360_BmaFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
      eobj.HUD002Dialog360_BmaFILTER_2.HUD002Dialog360_BmaFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
      eobj.HUD002Dialog360_BmaFILTER_2.HUD002Dialog360_BmaFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
      eobj.HUD002Dialog360_BmaFILTER_2.HUD002Dialog360_BmaFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
      eobj.HUD002Dialog360_BmaFILTER_2.HUD002Dialog360_BmaFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
      eobj.HUD002Dialog360_BmaFILTER_2.HUD002Dialog360_BmaFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

      // Third filter block: Filter[2] goes to FILTER_3, with the same string formatting for the
      // numeric fields.
      eobj.HUD002Dialog360_BmaFILTER_3.HUD002Dialog360_BmaFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
      eobj.HUD002Dialog360_BmaFILTER_3.HUD002Dialog360_BmaFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
      eobj.HUD002Dialog360_BmaFILTER_3.HUD002Dialog360_BmaFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
      eobj.HUD002Dialog360_BmaFILTER_3.HUD002Dialog360_BmaFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
      eobj.HUD002Dialog360_BmaFILTER_3.HUD002Dialog360_BmaFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
      eobj.HUD002Dialog360_BmaFILTER_3.HUD002Dialog360_BmaFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
      eobj.HUD002Dialog360_BmaFILTER_3.HUD002Dialog360_BmaFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

      // Fourth filter block: Filter[3] goes to FILTER_4. This is the highest filter index read, so
      // the source needs at least four filters.
      eobj.HUD002Dialog360_BmaFILTER_4.HUD002Dialog360_BmaFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
      eobj.HUD002Dialog360_BmaFILTER_4.HUD002Dialog360_BmaFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
      eobj.HUD002Dialog360_BmaFILTER_4.HUD002Dialog360_BmaFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
      eobj.HUD002Dialog360_BmaFILTER_4.HUD002Dialog360_BmaFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
      eobj.HUD002Dialog360_BmaFILTER_4.HUD002Dialog360_BmaFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
      eobj.HUD002Dialog360_BmaFILTER_4.HUD002Dialog360_BmaFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
      eobj.HUD002Dialog360_BmaFILTER_4.HUD002Dialog360_BmaFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

      // LED colours, brightness and blink modes are copied directly for both the muted and the
      // unmuted state, with no conversion between the two models.
      eobj.HUD002Dialog360_BmaLED_CONTROL.HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_COLOR = robj.MuteColor;
      eobj.HUD002Dialog360_BmaLED_CONTROL.HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_COLOR = robj.UnmuteColor;
      eobj.HUD002Dialog360_BmaLED_CONTROL.HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS = robj.MuteBrightness;
      eobj.HUD002Dialog360_BmaLED_CONTROL.HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS = robj.UnMuteBrightness;
      eobj.HUD002Dialog360_BmaLED_CONTROL.HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_BLINK = robj.MuteLedBlinkMode;
      eobj.HUD002Dialog360_BmaLED_CONTROL.HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_BLINK = robj.UnMuteLedBlinkMode;

      // Level gain, mute and gain limits are copied as they are, so any ordering between GainMin
      // and GainMax comes from the source object.
      eobj.HUD002Dialog360_BmaLEVEL.HUD002Dialog360_BmaLEVEL_LEVEL_GAIN = robj.Gain;
      eobj.HUD002Dialog360_BmaLEVEL.HUD002Dialog360_BmaLEVEL_LEVEL_MUTE = robj.Mute;
      eobj.HUD002Dialog360_BmaLEVEL.HUD002Dialog360_BmaLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
      eobj.HUD002Dialog360_BmaLEVEL.HUD002Dialog360_BmaLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
      eobj.HUD002Dialog360_BmaLEVEL.HUD002Dialog360_BmaLEVEL_LEVEL_LABEL = robj.ChannelName;

      // Locate mode and locate enable are always written as 0. Only the timeout varies, and it
      // comes from the locateTimeout argument, not from robj.
      eobj.HUD002Dialog360_BmaLOCATE.HUD002Dialog360_BmaLOCATE_LOCATE_MODE = 0;
      eobj.HUD002Dialog360_BmaLOCATE.HUD002Dialog360_BmaLOCATE_LOCATE_TIMEOUT = locateTimeout;
      eobj.HUD002Dialog360_BmaLOCATE.HUD002Dialog360_BmaLOCATE_LOCATE_ENABLE = 0;

      // Model and PCB number have no source and are left as empty strings. The serial number
      // repeats the caller's argument, and the switch field takes the source's PoeSwitchPosition.
      eobj.HUD002Dialog360_BmaUNIT.HUD002Dialog360_BmaUNIT_UNIT_MODEL = string.Empty;
      eobj.HUD002Dialog360_BmaUNIT.HUD002Dialog360_BmaUNIT_UNIT_SN = serialNumber;
      eobj.HUD002Dialog360_BmaUNIT.HUD002Dialog360_BmaUNIT_UNIT_PCB_NUMBER = string.Empty;
      eobj.HUD002Dialog360_BmaUNIT.HUD002Dialog360_BmaUNIT_UNIT_SWITCH = robj.PoeSwitchPosition;

      // All three version strings are set to empty, because the source object provides no version
      // data for them.
      eobj.HUD002Dialog360_BmaVERSION.HUD002Dialog360_BmaVERSION_VERSION_MDO = string.Empty;
      eobj.HUD002Dialog360_BmaVERSION.HUD002Dialog360_BmaVERSION_VERSION_APP = string.Empty;
      eobj.HUD002Dialog360_BmaVERSION.HUD002Dialog360_BmaVERSION_VERSION_FPGA = string.Empty;


    }
    /// <summary>
    /// Speaker overload: copies the level group, four filters and the expansion serial number.
    /// eobj.ID is not set here. robj.Filter must hold at least 4 entries because indexes 0 through
    /// 3 are read.
    /// </summary>
    private void CopyRoomRToEPA(RmrProtocol_V10.CDialog360SpeakerOutput robj,
      ref DaldaVan.CHUD002Dialog360_Speaker eobj, string serialNumber)
    {
      eobj.RmrLabel = robj.ChannelName;
      eobj.HUD002Dialog360_SpeakerLEVEL.HUD002Dialog360_SpeakerLEVEL_LEVEL_GAIN = robj.Gain;
      eobj.HUD002Dialog360_SpeakerLEVEL.HUD002Dialog360_SpeakerLEVEL_LEVEL_MUTE = robj.Mute;
      eobj.HUD002Dialog360_SpeakerLEVEL.HUD002Dialog360_SpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
      eobj.HUD002Dialog360_SpeakerLEVEL.HUD002Dialog360_SpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
      eobj.HUD002Dialog360_SpeakerLEVEL.HUD002Dialog360_SpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
      eobj.HUD002Dialog360_SpeakerLEVEL.HUD002Dialog360_SpeakerLEVEL_LEVEL_LABEL = robj.ChannelName;

      // Filter[i] fills FILTER_(i+1). Numeric fields are converted with MyConvert.ToString here,
      // where the microphone overload uses MyFormat("{0}", ...). TYPE and ENABLE are copied
      // unconverted.
      eobj.HUD002Dialog360_SpeakerFILTER_1.HUD002Dialog360_SpeakerFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
      eobj.HUD002Dialog360_SpeakerFILTER_1.HUD002Dialog360_SpeakerFILTER_1_FILTER_1_FCY = MyConvert.ToString(robj.Filter[0].Frequency);
      eobj.HUD002Dialog360_SpeakerFILTER_1.HUD002Dialog360_SpeakerFILTER_1_FILTER_1_GAIN = MyConvert.ToString(robj.Filter[0].FilterGain);
      eobj.HUD002Dialog360_SpeakerFILTER_1.HUD002Dialog360_SpeakerFILTER_1_FILTER_1_SLOPE = MyConvert.ToString(robj.Filter[0].FilterSlope);
      eobj.HUD002Dialog360_SpeakerFILTER_1.HUD002Dialog360_SpeakerFILTER_1_FILTER_1_SFT = MyConvert.ToString(robj.Filter[0].FilterSubType);
      eobj.HUD002Dialog360_SpeakerFILTER_1.HUD002Dialog360_SpeakerFILTER_1_FILTER_1_BW = MyConvert.ToString(robj.Filter[0].Bandwidth);
      eobj.HUD002Dialog360_SpeakerFILTER_1.HUD002Dialog360_SpeakerFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;

      // Second speaker filter, taken from Filter[1] with the same conversions as FILTER_1.
      eobj.HUD002Dialog360_SpeakerFILTER_2.HUD002Dialog360_SpeakerFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
      eobj.HUD002Dialog360_SpeakerFILTER_2.HUD002Dialog360_SpeakerFILTER_2_FILTER_2_FCY = MyConvert.ToString(robj.Filter[1].Frequency);
      eobj.HUD002Dialog360_SpeakerFILTER_2.HUD002Dialog360_SpeakerFILTER_2_FILTER_2_GAIN = MyConvert.ToString(robj.Filter[1].FilterGain);
      eobj.HUD002Dialog360_SpeakerFILTER_2.HUD002Dialog360_SpeakerFILTER_2_FILTER_2_SLOPE = MyConvert.ToString(robj.Filter[1].FilterSlope);
      eobj.HUD002Dialog360_SpeakerFILTER_2.HUD002Dialog360_SpeakerFILTER_2_FILTER_2_SFT = MyConvert.ToString(robj.Filter[1].FilterSubType);
      eobj.HUD002Dialog360_SpeakerFILTER_2.HUD002Dialog360_SpeakerFILTER_2_FILTER_2_BW = MyConvert.ToString(robj.Filter[1].Bandwidth);
      eobj.HUD002Dialog360_SpeakerFILTER_2.HUD002Dialog360_SpeakerFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;

      // Third speaker filter, taken from Filter[2].
      eobj.HUD002Dialog360_SpeakerFILTER_3.HUD002Dialog360_SpeakerFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
      eobj.HUD002Dialog360_SpeakerFILTER_3.HUD002Dialog360_SpeakerFILTER_3_FILTER_3_FCY = MyConvert.ToString(robj.Filter[2].Frequency);
      eobj.HUD002Dialog360_SpeakerFILTER_3.HUD002Dialog360_SpeakerFILTER_3_FILTER_3_GAIN = MyConvert.ToString(robj.Filter[2].FilterGain);
      eobj.HUD002Dialog360_SpeakerFILTER_3.HUD002Dialog360_SpeakerFILTER_3_FILTER_3_SLOPE = MyConvert.ToString(robj.Filter[2].FilterSlope);
      eobj.HUD002Dialog360_SpeakerFILTER_3.HUD002Dialog360_SpeakerFILTER_3_FILTER_3_SFT = MyConvert.ToString(robj.Filter[2].FilterSubType);
      eobj.HUD002Dialog360_SpeakerFILTER_3.HUD002Dialog360_SpeakerFILTER_3_FILTER_3_BW = MyConvert.ToString(robj.Filter[2].Bandwidth);
      eobj.HUD002Dialog360_SpeakerFILTER_3.HUD002Dialog360_SpeakerFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;

      // Fourth speaker filter, taken from Filter[3]. This is the last index read.
      eobj.HUD002Dialog360_SpeakerFILTER_4.HUD002Dialog360_SpeakerFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
      eobj.HUD002Dialog360_SpeakerFILTER_4.HUD002Dialog360_SpeakerFILTER_4_FILTER_4_FCY = MyConvert.ToString(robj.Filter[3].Frequency);
      eobj.HUD002Dialog360_SpeakerFILTER_4.HUD002Dialog360_SpeakerFILTER_4_FILTER_4_GAIN = MyConvert.ToString(robj.Filter[3].FilterGain);
      eobj.HUD002Dialog360_SpeakerFILTER_4.HUD002Dialog360_SpeakerFILTER_4_FILTER_4_SLOPE = MyConvert.ToString(robj.Filter[3].FilterSlope);
      eobj.HUD002Dialog360_SpeakerFILTER_4.HUD002Dialog360_SpeakerFILTER_4_FILTER_4_SFT = MyConvert.ToString(robj.Filter[3].FilterSubType);
      eobj.HUD002Dialog360_SpeakerFILTER_4.HUD002Dialog360_SpeakerFILTER_4_FILTER_4_BW = MyConvert.ToString(robj.Filter[3].Bandwidth);
      eobj.HUD002Dialog360_SpeakerFILTER_4.HUD002Dialog360_SpeakerFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;

      // Only the expansion serial number is written for the speaker, since its target has no unit
      // or version group assigned here.
      eobj.HUD002Dialog360_SpeakerEXP.HUD002Dialog360_SpeakerEXP_EXP_SN = serialNumber;
    }
    /// <summary>
    /// Fader overload: looks up the target ID from the source LocationID through GetEpaId with
    /// false and this.Kernel, then copies the label and the level group. No other target groups are
    /// touched.
    /// </summary>
    private void CopyRoomRToEPA(RmrProtocol_V10.CFader robj, ref DaldaVan.CTIMP013Fader eobj)
    {
      // The ID comes from a lookup rather than a direct copy, so the result depends on the state
      // of this.Kernel at the time of the call.
      eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, this.Kernel);
      eobj.RmrLabel = robj.ChannelName;
      eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_GAIN = robj.Gain;
      eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MUTE = robj.Mute;
      eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
      eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
      eobj.TIMP013FaderLEVEL.TIMP013FaderLEVEL_LEVEL_LABEL = robj.ChannelName;
    }

    /// <summary>
    /// Aux receive overload. It has the same shape as the fader one: an ID from GetEpaId, then the
    /// label and the level group.
    /// </summary>
    private void CopyRoomRToEPA(RmrProtocol_V10.CHuddleAuxReceive robj, ref DaldaVan.CHUD001Mobile_Rx eobj)
    {
      eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, this.Kernel);
      eobj.RmrLabel = robj.ChannelName;
      eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_GAIN = robj.Gain;
      eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_MUTE = robj.Mute;
      eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
      eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
      eobj.HUD001Mobile_RxLEVEL.HUD001Mobile_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
    }
    /// <summary>
    /// Aux transmit overload. It mirrors the receive overload field for field, but writes into the
    /// Tx level group.
    /// </summary>
    private void CopyRoomRToEPA(RmrProtocol_V10.CHuddleAuxTransmit robj, ref DaldaVan.CHUD001Mobile_Tx eobj)
    {
      eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, this.Kernel);
      eobj.RmrLabel = robj.ChannelName;
      eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_GAIN = robj.Gain;
      eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_MUTE = robj.Mute;
      eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
      eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
      eobj.HUD001Mobile_TxLEVEL.HUD001Mobile_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
    }

    /// <summary>
    /// Line input overload: ID lookup, label, level group, then the signal generator settings.
    /// </summary>
    private void CopyRoomRToEPA(RmrProtocol_V10.CHuddleLineInput robj, ref DaldaVan.CHUD001Input_Line eobj)
    {
      eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, this.Kernel);
      eobj.RmrLabel = robj.ChannelName;
      // The gain target here is named LEVEL_GAIN, without the group prefix the neighbouring fields
      // carry, and it is used as written.
      eobj.HUD001Input_LineLEVEL.LEVEL_GAIN = robj.Gain;
      eobj.HUD001Input_LineLEVEL.HUD001Input_LineLEVEL_LEVEL_MUTE = robj.Mute;
      eobj.HUD001Input_LineLEVEL.HUD001Input_LineLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
      eobj.HUD001Input_LineLEVEL.HUD001Input_LineLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
      eobj.HUD001Input_LineLEVEL.HUD001Input_LineLEVEL_LEVEL_LABEL = robj.ChannelName;

      // Signal generator enable, amplitude and type are copied directly. Only the frequency goes
      // through a conversion.
      eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE = robj.SignalGenerator.Enable;
      // The frequency is passed through MyConvert.ToUInt16 because the target field holds a 16-bit
      // unsigned value, while the other signal generator fields are assigned without conversion.
      eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_FCY = MyConvert.ToUInt16(robj.SignalGenerator.Frequency);
      eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_GAIN = robj.SignalGenerator.Amplitude;
      eobj.HUD001Input_LineSIG_GEN.HUD001Input_LineSIG_GEN_SIG_GEN_TYPE = robj.SignalGenerator.SignalGeneratorType;
    }
    #endregion
    #endregion
  }
}
