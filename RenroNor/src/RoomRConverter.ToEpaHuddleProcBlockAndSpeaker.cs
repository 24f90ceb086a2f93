/*
 * Copies the settings of a RoomR huddle processing block and of a huddle speaker output into the
 * matching EPA objects, with one CopyRoomRToEPA overload for each source type. Each overload first
 * resolves the EPA ID from the source LocationID through EPPT2RoomRCommon.GetEpaId and the
 * converter's Kernel. It then writes the channel name, the level settings and the block's
 * processing stages field by field. The processing block maps its fifteen zero-based Filter
 * entries onto the one-based FILTER_1 to FILTER_15 groups and passes most filter values through
 * EPPT2RoomRCommon.MyFormat. The speaker copies ten graphic EQ bands and its limiter values
 * directly. Neither overload reads anything back from the EPA object or keeps state between calls.
 */
using RmrProtocol_V10;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Fills eobj from robj member by member and never replaces eobj itself, so every
        /// sub-object it writes into (LEVEL, DELAY and FILTER_1 to FILTER_15) must already exist on
        /// eobj. Because eobj is passed by ref, the writes reach the caller's variable even if the
        /// EPA type is a value type. There is no try/catch. If a read throws partway, for example
        /// on a null DelayObject or a short Filter array, eobj keeps the fields set before that
        /// point and the rest stay as they were.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CHuddleProcBlock robj, ref DaldaVan.CHUD001HProcessing eobj)
        {
            // The ID is resolved first, from LocationID with the flag false and the converter's
            // Kernel. None of the later assignments read it, so a change to this lookup affects
            // only ID.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // ChannelName is written twice: here as RmrLabel and again below as the level LABEL,
            // so both EPA fields carry the same text. Changing one mapping without the other makes
            // them differ.
            eobj.RmrLabel = robj.ChannelName;
            // Gain, mute and the gain limits are copied unchanged. Gain is not clamped between
            // GainMin and GainMax here, so a source gain outside its own limits reaches the EPA
            // object as it is.
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_LABEL = robj.ChannelName;
            // DelayObject is dereferenced with no null check. A block without a delay object
            // therefore throws here, after the ID, label and level fields are already set.
            eobj.HUD001HProcessingDELAY.HUD001HProcessingDELAY_DELAY_ENABLE = robj.DelayObject.Enable;
            // DelayTiming goes to DELAY_VALUE unchanged, with no MyFormat call, unlike the numeric
            // filter values below.
            eobj.HUD001HProcessingDELAY.HUD001HProcessingDELAY_DELAY_VALUE = robj.DelayObject.DelayTiming;
            // Filters are mapped with a shift of one: source index n goes to EPA group n+1, so
            // Filter[0] fills FILTER_1 and Filter[14] fills FILTER_15. Bandwidth, frequency, gain,
            // subtype and slope each pass through MyFormat with the single placeholder {0}, while
            // Enable and FilterType are assigned directly. Keep this per-field split when adding
            // or editing a filter group.
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            // FilterType is copied without formatting, while the subtype two lines above goes
            // through MyFormat, so the two type-like fields are handled differently.
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            // Same pattern as FILTER_1, with the source index one lower than the group number:
            // Filter[1] feeds FILTER_2.
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            // In the middle of the chain, group 5 reads Filter[4], so an edit to the fifth source
            // filter shows up under FILTER_5, not FILTER_4.
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].Bandwidth);
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_ENABLE = robj.Filter[4].Enable;
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].Frequency);
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].FilterGain);
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].FilterSubType);
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].FilterSlope);
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_TYPE = robj.Filter[4].FilterType;
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].Bandwidth);
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_ENABLE = robj.Filter[5].Enable;
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].Frequency);
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].FilterGain);
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].FilterSubType);
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].FilterSlope);
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_TYPE = robj.Filter[5].FilterType;
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].Bandwidth);
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_ENABLE = robj.Filter[6].Enable;
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].Frequency);
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].FilterGain);
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].FilterSubType);
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].FilterSlope);
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_TYPE = robj.Filter[6].FilterType;
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].Bandwidth);
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_ENABLE = robj.Filter[7].Enable;
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].Frequency);
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].FilterGain);
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].FilterSubType);
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].FilterSlope);
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_TYPE = robj.Filter[7].FilterType;
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].Bandwidth);
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_ENABLE = robj.Filter[8].Enable;
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].Frequency);
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].FilterGain);
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].FilterSubType);
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].FilterSlope);
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_TYPE = robj.Filter[8].FilterType;
            // From group 10 on, the field names carry two-digit numbers, but the rule is
            // unchanged: FILTER_10 reads Filter[9] and FILTER_11 reads Filter[10].
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].Bandwidth);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_ENABLE = robj.Filter[9].Enable;
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].Frequency);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterGain);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterSubType);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterSlope);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_TYPE = robj.Filter[9].FilterType;
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].Bandwidth);
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_ENABLE = robj.Filter[10].Enable;
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].Frequency);
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].FilterGain);
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].FilterSubType);
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].FilterSlope);
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_TYPE = robj.Filter[10].FilterType;
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].Bandwidth);
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_ENABLE = robj.Filter[11].Enable;
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].Frequency);
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].FilterGain);
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].FilterSubType);
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].FilterSlope);
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_TYPE = robj.Filter[11].FilterType;
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].Bandwidth);
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_ENABLE = robj.Filter[12].Enable;
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].Frequency);
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].FilterGain);
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].FilterSubType);
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].FilterSlope);
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_TYPE = robj.Filter[12].FilterType;
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].Bandwidth);
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_ENABLE = robj.Filter[13].Enable;
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].Frequency);
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].FilterGain);
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].FilterSubType);
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].FilterSlope);
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_TYPE = robj.Filter[13].FilterType;
            // Filter[14] is the last entry read, so robj.Filter must hold at least fifteen
            // elements or the index access throws. Any entries past index 14 are not copied
            // anywhere.
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].Bandwidth);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_ENABLE = robj.Filter[14].Enable;
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].Frequency);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterGain);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterSubType);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterSlope);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_TYPE = robj.Filter[14].FilterType;
        }
        /// <summary>
        /// This speaker overload is selected at compile time when robj is a CHuddleSpeakerOutput.
        /// Like the processing-block version, it resolves the ID first and fills the existing
        /// LEVEL, GRAPHICEQ and LIMITER sub-objects of eobj in place. Every value here is assigned
        /// directly, with no MyFormat conversion.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CHuddleSpeakerOutput robj, ref DaldaVan.CHUD001HSpeaker eobj)
        {
            // Same ID lookup as the processing overload with the same false flag, so a block and a
            // speaker with equal LocationID resolve through identical arguments.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_MUTE = robj.Mute;
            // Unlike the processing block, the speaker level group also carries Polarity, which is
            // copied as is.
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // As in the processing overload, ChannelName appears both as RmrLabel and as the level
            // LABEL.
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_LABEL = robj.ChannelName;
            // The graphic EQ on/off value comes from EqAction, not from a field named Enable as in
            // the other stages. GraphicEqualizer is dereferenced without a null check, so a
            // missing equalizer throws here, after the level fields are written.
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            // Bands map with the same shift of one as the filters: EQBand[0] goes to GAIN_1 and
            // EQBand[9] to GAIN_10. EQBand therefore needs at least ten entries, and any beyond
            // index 9 are ignored. Each gain is the band's EqFilter value.
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = robj.GraphicEqualizer.EQBand[0].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = robj.GraphicEqualizer.EQBand[1].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = robj.GraphicEqualizer.EQBand[2].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = robj.GraphicEqualizer.EQBand[3].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = robj.GraphicEqualizer.EQBand[4].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = robj.GraphicEqualizer.EQBand[5].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = robj.GraphicEqualizer.EQBand[6].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = robj.GraphicEqualizer.EQBand[7].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = robj.GraphicEqualizer.EQBand[8].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = robj.GraphicEqualizer.EQBand[9].EqFilter;
            // Limiter values are copied last, so a null Limiter throws here after the level and
            // all ten EQ gains are already written.
            eobj.HUD001HSpeakerLIMITER.HUD001HSpeakerLIMITER_LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.HUD001HSpeakerLIMITER.HUD001HSpeakerLIMITER_LIMITER_THRESHOLD = robj.Limiter.Threshold;
        }
    }
}
