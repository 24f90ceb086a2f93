/*
 * Copies huddle settings from RmrProtocol_V10 source objects into their EPA-side counterparts, as
 * one part of the partial RoomRConverter class. Two overloads of CopyRoomRToEPA are picked by
 * argument type: one fills a CHUD001HProcessing from a CHuddleProcBlock, the other fills a
 * CHUD001HSpeaker from a CHuddleSpeakerOutput. Each one resolves the target ID from the source
 * LocationID through EPPT2RoomRCommon.GetEpaId with the converter's Kernel and sets RmrLabel from
 * ChannelName. It then copies grouped values into sub-objects of the target, one field at a time.
 * Nothing is read back from the target, and the methods read no converter member other than
 * Kernel, so the two overloads do not depend on each other or on call order.
 */
using ZenteZo;
using RmrProtocol_V10;

namespace CyviVia
{
    partial class RoomRConverter
    {
        #region RMR > EPA
        /// <summary>
        /// Fills a processing-block target from a huddle processing block: level, delay, and
        /// fifteen filter stages. The method writes only into members of eobj and never replaces
        /// eobj itself. The sub-objects it assigns into (LEVEL, DELAY, FILTER_1 through FILTER_15)
        /// must already exist on eobj, because none of them is created here and a null one fails at
        /// its first assignment.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleProcBlock robj, ref CHUD001HProcessing eobj)
        {
            // The ID comes from the source's LocationID, mapped by the shared helper with a false
            // flag and the converter's Kernel. The same call appears in the speaker overload, so
            // both target kinds get IDs by the same rule.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // ChannelName is used twice in this overload: here as the target's RmrLabel and below
            // as the level label. The speaker overload sets only RmrLabel.
            eobj.RmrLabel = robj.ChannelName;

            // Level values are copied as they are, with no conversion or range check. The source
            // gain, limits and mute flag therefore reach the target unchanged, and a gain outside
            // GainMin..GainMax is not corrected here.
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_LABEL = robj.ChannelName;

            // The delay state is read from robj.DelayObject, which must not be null. Enable and
            // DelayTiming are copied directly, unlike the filter values below, which go through
            // formatting.
            eobj.HUD001HProcessingDELAY.HUD001HProcessingDELAY_DELAY_ENABLE = robj.DelayObject.Enable;
            eobj.HUD001HProcessingDELAY.HUD001HProcessingDELAY_DELAY_VALUE = robj.DelayObject.DelayTiming;

            // Filter stages use a one-based name on the target and a zero-based index on the
            // source: FILTER_k reads robj.Filter[k-1]. For example, FILTER_1 reads Filter[0] and
            // FILTER_15 reads Filter[14]. The source must therefore hold at least 15 non-null
            // filter entries. Bandwidth, frequency, gain, subtype and slope are each passed
            // through MyFormat with a single "{0}" placeholder, so that helper decides how each
            // value is rendered.
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // Enable and FilterType are the only filter fields assigned directly. The other five
            // go through MyFormat. The same split repeats in every filter block below, so a new
            // filter field should follow whichever pattern matches its target type.
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            // FilterType is copied unformatted, even though FilterSubType just above is formatted.
            // The two fields are handled differently, and that difference should be kept if either
            // mapping changes.
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            // Second stage: Filter[1] feeds FILTER_2. Each following block adds one to both
            // numbers, and the field order inside a block does not matter because no assignment
            // depends on another.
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

            // Filter[3] feeds FILTER_4. The assignments in each block are identical apart from the
            // stage number and the index, so a change to one stage's mapping must be repeated for
            // all fifteen.
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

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

            // Filter[6] feeds FILTER_7. Like every stage, it reads only its own source entry, so a
            // bad value in one filter entry affects only its own target stage.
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

            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].Bandwidth);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_ENABLE = robj.Filter[9].Enable;
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].Frequency);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterGain);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterSubType);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterSlope);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_TYPE = robj.Filter[9].FilterType;

            // Filter[10] feeds FILTER_11. From FILTER_10 on, the stage number and the index differ
            // by one across a digit boundary (10 and 9, 11 and 10), which is easy to misalign when
            // editing by hand.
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

            // The last stage: Filter[14] feeds FILTER_15. This is the highest index read, which
            // sets the 15-entry minimum on robj.Filter. Any entries past index 14 are ignored.
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].Bandwidth);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_ENABLE = robj.Filter[14].Enable;
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].Frequency);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterGain);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterSubType);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterSlope);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_TYPE = robj.Filter[14].FilterType;
        }


        /// <summary>
        /// Fills a speaker target from a huddle speaker output: level with polarity, a ten-band
        /// graphic equalizer, and a limiter. As in the processing overload, only members of eobj
        /// are written, and the LEVEL, GRAPHICEQ and LIMITER sub-objects must already exist.
        /// </summary>
        private void CopyRoomRToEPA(CHuddleSpeakerOutput robj, ref CHUD001HSpeaker eobj)
        {
            // The ID and RmrLabel follow the same rule as in the processing overload. This
            // overload sets no separate level label.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;

            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_MUTE = robj.Mute;
            // Polarity is copied here only. The processing overload's level group has no polarity
            // field, while that group has a label that the speaker's level group lacks.
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

            // The equalizer's on/off state comes from the source field EqAction, not from a field
            // named Enable. robj.GraphicEqualizer must not be null, since every line down to the
            // limiter reads through it.
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;

            // The bands follow the same one-based-target, zero-based-source offset as the filters:
            // GAIN_k reads EQBand[k-1].EqFilter. For example, GAIN_1 reads EQBand[0] and GAIN_10
            // reads EQBand[9]. EQBand must therefore hold at least ten non-null entries, and any
            // band past index 9 is not copied.
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = robj.GraphicEqualizer.EQBand[0].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = robj.GraphicEqualizer.EQBand[1].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = robj.GraphicEqualizer.EQBand[2].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = robj.GraphicEqualizer.EQBand[3].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = robj.GraphicEqualizer.EQBand[4].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = robj.GraphicEqualizer.EQBand[5].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = robj.GraphicEqualizer.EQBand[6].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = robj.GraphicEqualizer.EQBand[7].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = robj.GraphicEqualizer.EQBand[8].EqFilter;
            // GAIN_10 reads EQBand[9], the highest band index used, which sets the ten-entry
            // minimum on EQBand.
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = robj.GraphicEqualizer.EQBand[9].EqFilter;

            // The limiter's Enable and Threshold are copied directly with no formatting, and
            // robj.Limiter must not be null. These are the last assignments, so the target's
            // sub-objects are fully written only if every read above succeeds.
            eobj.HUD001HSpeakerLIMITER.HUD001HSpeakerLIMITER_LIMITER_ENABLE = robj.Limiter.Enable;
            eobj.HUD001HSpeakerLIMITER.HUD001HSpeakerLIMITER_LIMITER_THRESHOLD = robj.Limiter.Threshold;
        }

        #endregion
    }
}
