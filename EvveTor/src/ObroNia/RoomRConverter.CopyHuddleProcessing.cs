/*
 * Copies the settings of two huddle-room source objects into their matching EPA-side target
 * objects. One target is a processing block with level, delay and fifteen parametric filters. The
 * other is a speaker output with level, a ten-band graphic equalizer and a limiter. Both methods
 * are overloads of CopyRoomRToEPA, so the compiler picks one by argument types; each writes field
 * by field into the target passed by ref, starting with ID and label and then one group per block
 * of settings. Filter values go through EPPT2RoomRCommon.MyFormat, while flags, gains and the
 * equalizer and limiter values are copied as they are.
 */
using EvveTor;
using RmrProtocol_V10;


namespace ObroNia
{
    public partial class RoomRConverter
    {
        #region Copy RmrTypes to EPATimpTypes

        /// <summary>
        /// Fills a processing target from a huddle processing block in a fixed order: identity,
        /// level, delay, then filters 1 to 15. Nothing is read back from eobj, so any values it
        /// held before are overwritten field by field. If a read from robj throws partway, the
        /// fields already assigned stay written, because eobj is updated in place through the ref.
        /// The ref also lets the writes reach the caller's variable even if the target type is a
        /// value type.
        /// </summary>
        void CopyRoomRToEPA(CHuddleProcBlock robj, ref CHUD001HProcessing eobj)
        {
            // The EPA identifier is derived from the source LocationID through the shared helper.
            // The false flag and the converter's Kernel are passed on unchanged; the speaker
            // overload makes the same call.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // ChannelName is written twice, here and as the level label below, so after the copy
            // both target labels hold the same text.
            eobj.RmrLabel = robj.ChannelName;

            // CHK056_HUD001-M1
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_GAIN = robj.Gain;
            // Mute is copied straight from the source flag with no conversion.
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            // Gain, GainMax and GainMin are copied as they are. There is no check here that
            // GainMin ≤ Gain ≤ GainMax, so an out-of-range source reaches the target unchanged.
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001HProcessingLEVEL.HUD001HProcessingLEVEL_LEVEL_LABEL = robj.ChannelName;

            // CHK057_HUD001-M1
            eobj.HUD001HProcessingDELAY.HUD001HProcessingDELAY_DELAY_ENABLE = robj.DelayObject.Enable;
            // Delay settings come from robj.DelayObject, which must be set before this call; only
            // its Enable flag and DelayTiming value are copied.
            eobj.HUD001HProcessingDELAY.HUD001HProcessingDELAY_DELAY_VALUE = robj.DelayObject.DelayTiming;
            
            // CHK058_HUD001-M1
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[0].Bandwidth);
            // Target filter 1 takes source Filter[0]. The target numbering is one-based and the
            // source index zero-based, and this offset of one holds in each of the fifteen blocks
            // below. For example, FILTER_7 reads Filter[6].
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            // Bandwidth, Frequency, FilterGain, FilterSubType and FilterSlope are each passed
            // through MyFormat with the single placeholder pattern "{0}". So their target fields
            // receive whatever that helper produces for one value, not the raw source value.
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[0].Frequency);
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[0].FilterGain);
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[0].FilterSubType);
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[0].FilterSlope);
            // FilterType is assigned directly, unlike FilterSubType, which goes through MyFormat.
            // When adding a field to a block, follow whichever of the two patterns that field's
            // counterpart uses.
            eobj.HUD001HProcessingFILTER_1.HUD001HProcessingFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            
            // CHK060_HUD001-M1
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[1].Bandwidth);
            // Target filter 2 takes Filter[1], with the same seven fields and the same split
            // between formatted and direct values as filter 1.
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[1].Frequency);
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[1].FilterGain);
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[1].FilterSubType);
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[1].FilterSlope);
            eobj.HUD001HProcessingFILTER_2.HUD001HProcessingFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            
            // CHK062_HUD001-M1
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[2].Bandwidth);
            // Filter 3 takes Filter[2]. Every filter block reads the same seven source members, so
            // a change to one block usually needs the same change in all fifteen.
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[2].Frequency);
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[2].FilterGain);
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[2].FilterSubType);
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[2].FilterSlope);
            eobj.HUD001HProcessingFILTER_3.HUD001HProcessingFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            
            // CHK064_HUD001-M1
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[3].Bandwidth);
            // Filter 4 takes Filter[3]. The block number in the target names and the source index
            // must move together. A mismatch would copy one band's settings into another without
            // any error.
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[3].Frequency);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[3].FilterGain);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[3].FilterSubType);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[3].FilterSlope);
            eobj.HUD001HProcessingFILTER_4.HUD001HProcessingFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            
            // CHK066_HUD001-M1
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[4].Bandwidth);
            // Filter 5 takes Filter[4]; only Enable and FilterType bypass MyFormat here.
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_ENABLE = robj.Filter[4].Enable;
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[4].Frequency);
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[4].FilterGain);
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[4].FilterSubType);
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[4].FilterSlope);
            eobj.HUD001HProcessingFILTER_5.HUD001HProcessingFILTER_5_FILTER_5_TYPE = robj.Filter[4].FilterType;
            
            // CHK068_HUD001-M1
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[5].Bandwidth);
            // Filter 6 takes Filter[5], following the same seven-field layout.
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_ENABLE = robj.Filter[5].Enable;
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[5].Frequency);
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[5].FilterGain);
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[5].FilterSubType);
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[5].FilterSlope);
            eobj.HUD001HProcessingFILTER_6.HUD001HProcessingFILTER_6_FILTER_6_TYPE = robj.Filter[5].FilterType;
            
            // CHK070_HUD001-M1
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[6].Bandwidth);
            // Filter 7 takes Filter[6]; the enable flag is copied directly, so a disabled source
            // filter stays disabled in the target.
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_ENABLE = robj.Filter[6].Enable;
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[6].Frequency);
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[6].FilterGain);
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[6].FilterSubType);
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[6].FilterSlope);
            eobj.HUD001HProcessingFILTER_7.HUD001HProcessingFILTER_7_FILTER_7_TYPE = robj.Filter[6].FilterType;
            
            // CHK072_HUD001-M1
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[7].Bandwidth);
            // Filter 8 takes Filter[7], the midpoint of the fifteen filter blocks.
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_ENABLE = robj.Filter[7].Enable;
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[7].Frequency);
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[7].FilterGain);
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[7].FilterSubType);
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[7].FilterSlope);
            eobj.HUD001HProcessingFILTER_8.HUD001HProcessingFILTER_8_FILTER_8_TYPE = robj.Filter[7].FilterType;
            
            // CHK074_HUD001-M1
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[8].Bandwidth);
            // Filter 9 takes Filter[8]; its numeric fields again go through MyFormat("{0}", ...).
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_ENABLE = robj.Filter[8].Enable;
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[8].Frequency);
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[8].FilterGain);
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[8].FilterSubType);
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[8].FilterSlope);
            eobj.HUD001HProcessingFILTER_9.HUD001HProcessingFILTER_9_FILTER_9_TYPE = robj.Filter[8].FilterType;
            
            // CHK076_HUD001-M1
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[9].Bandwidth);
            // Filter 10 takes Filter[9]. Here the target name carries a two-digit number while the
            // source index is still one less.
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_ENABLE = robj.Filter[9].Enable;
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[9].Frequency);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[9].FilterGain);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[9].FilterSubType);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[9].FilterSlope);
            eobj.HUD001HProcessingFILTER_10.HUD001HProcessingFILTER_10_FILTER_10_TYPE = robj.Filter[9].FilterType;
            
            // CHK078_HUD001-M1
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[10].Bandwidth);
            // Filter 11 takes Filter[10], same layout as the blocks above.
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_ENABLE = robj.Filter[10].Enable;
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[10].Frequency);
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[10].FilterGain);
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[10].FilterSubType);
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[10].FilterSlope);
            eobj.HUD001HProcessingFILTER_11.HUD001HProcessingFILTER_11_FILTER_11_TYPE = robj.Filter[10].FilterType;
            
            // CHK080_HUD001-M1
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[11].Bandwidth);
            // Filter 12 takes Filter[11].
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_ENABLE = robj.Filter[11].Enable;
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[11].Frequency);
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[11].FilterGain);
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[11].FilterSubType);
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[11].FilterSlope);
            eobj.HUD001HProcessingFILTER_12.HUD001HProcessingFILTER_12_FILTER_12_TYPE = robj.Filter[11].FilterType;
            
            // CHK082_HUD001-M1
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[12].Bandwidth);
            // Filter 13 takes Filter[12]; its type is copied without formatting, like every other
            // TYPE field.
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_ENABLE = robj.Filter[12].Enable;
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[12].Frequency);
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[12].FilterGain);
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[12].FilterSubType);
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[12].FilterSlope);
            eobj.HUD001HProcessingFILTER_13.HUD001HProcessingFILTER_13_FILTER_13_TYPE = robj.Filter[12].FilterType;
            
            // CHK084_HUD001-M1
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[13].Bandwidth);
            // Filter 14 takes Filter[13].
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_ENABLE = robj.Filter[13].Enable;
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[13].Frequency);
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[13].FilterGain);
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[13].FilterSubType);
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[13].FilterSlope);
            eobj.HUD001HProcessingFILTER_14.HUD001HProcessingFILTER_14_FILTER_14_TYPE = robj.Filter[13].FilterType;
            
            // CHK086_HUD001-M1
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_BW = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[14].Bandwidth);
            // Filter 15 takes Filter[14], the highest index read. The source Filter collection
            // must therefore hold at least fifteen entries, and any entries past index 14 are not
            // copied.
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_ENABLE = robj.Filter[14].Enable;
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_FCY = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[14].Frequency);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_GAIN = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[14].FilterGain);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_SFT = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[14].FilterSubType);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_SLOPE = EPPT2RoomRCommon.MyFormat("{0}",robj.Filter[14].FilterSlope);
            eobj.HUD001HProcessingFILTER_15.HUD001HProcessingFILTER_15_FILTER_15_TYPE = robj.Filter[14].FilterType;
        }

        /// <summary>
        /// Fills a speaker target from a huddle speaker output in three groups: level, graphic
        /// equalizer and limiter. Unlike the processing overload, no value here passes through
        /// MyFormat; every field is assigned straight from the source member.
        /// </summary>
        void CopyRoomRToEPA(CHuddleSpeakerOutput robj, ref CHUD001HSpeaker eobj)
        {
            // Same identifier derivation as the processing overload: LocationID, the false flag
            // and Kernel go to GetEpaId.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // As in the processing overload, ChannelName becomes both the RmrLabel and the level
            // label, so the two stay equal.
            eobj.RmrLabel = robj.ChannelName;

            // CHK015_HUD001-H1
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_MUTE = robj.Mute;
            // Polarity is copied only for speaker outputs; the processing block's level group has
            // no such field.
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_POLARITY = robj.Polarity;
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            // GainMin and GainMax are copied as they are, with no check against Gain or each
            // other.
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_LABEL = robj.ChannelName;

            // CHK016_HUD001-H1
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = robj.GraphicEqualizer.EqAction;
            // The equalizer enable field is taken from EqAction, and each target gain comes from a
            // band's EqFilter. Target GAIN_1 reads EQBand[0], with the same offset of one up to
            // GAIN_10.
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = robj.GraphicEqualizer.EQBand[0].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = robj.GraphicEqualizer.EQBand[1].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = robj.GraphicEqualizer.EQBand[2].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = robj.GraphicEqualizer.EQBand[3].EqFilter;
            // GAIN_5 reads EQBand[4]; bands are copied in order, with no sorting or filtering by
            // value.
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = robj.GraphicEqualizer.EQBand[4].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = robj.GraphicEqualizer.EQBand[5].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = robj.GraphicEqualizer.EQBand[6].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = robj.GraphicEqualizer.EQBand[7].EqFilter;
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = robj.GraphicEqualizer.EQBand[8].EqFilter;
            // GAIN_10 reads EQBand[9], the highest band read. The source must hold at least ten
            // bands, and any further bands are ignored.
            eobj.HUD001HSpeakerGRAPHICEQ.HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = robj.GraphicEqualizer.EQBand[9].EqFilter;

            // CHK017_HUD001-H1
            eobj.HUD001HSpeakerLIMITER.HUD001HSpeakerLIMITER_LIMITER_ENABLE = robj.Limiter.Enable;
            // Only the limiter's Enable flag and Threshold are copied, both assigned directly; any
            // other limiter settings on the source do not reach the target here.
            eobj.HUD001HSpeakerLIMITER.HUD001HSpeakerLIMITER_LIMITER_THRESHOLD = robj.Limiter.Threshold;
        }
        #endregion
    }
}
