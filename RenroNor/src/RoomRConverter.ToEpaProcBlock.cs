/*
 * Fills an EPA TIMP013 processing object from a RoomR CProcBlock by plain assignment, one section
 * at a time: ID and label, level, delay, compressor, fifteen parametric filters, up to sixteen
 * feedback-elimination notch nodes, and finally the feedback-elimination settings. Values flow one
 * way, from robj into the sub-objects of eobj, and nothing is read back or returned. Calls on
 * EPPT2RoomRCommon, E2RCommon and MyConvert supply the ID lookup, the "{0}" formatting of filter
 * values and the conversions of notch values. The EPA sub-objects being written must already exist
 * on eobj, because the method only sets their members and never creates them.
 */
using System;
using RmrProtocol_V10; // The RoomR object model
using Common; // The RoomR common
using DaldaVan; // The EPA Object model
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
// Class to provide EPA conversion to and from RoomR.

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Assigns members of eobj but never eobj itself, so the ref does not replace the caller's
        /// object. Each of these is dereferenced or indexed without a check, so each must be
        /// present: robj and its DelayObject, CompressorObject, Filter and FeedbackElimination,
        /// each TIMP013 sub-object written to, and at least fifteen Filter entries. A missing one
        /// throws partway through and leaves eobj partly updated. Fields of eobj that no line here
        /// touches keep the values they already had.
        /// </summary>
        private void CopyRoomRToEPA(CProcBlock robj, ref CTIMP013Processing eobj)
        {
            // The EPA ID comes from the RoomR LocationID through GetEpaId, with false as the
            // second argument and Kernel as the third. It is set first, so if that call throws,
            // nothing else in eobj has been changed yet.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // ChannelName is written twice, here as RmrLabel and again below as the level
            // section's LABEL, so both labels carry the same source value after the copy.
            eobj.RmrLabel = robj.ChannelName;

            // Level values are assigned with no clamping. A Gain outside the GainMin to GainMax
            // range is passed on unchanged, because this method does not check the range.
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_MUTE = robj.Mute;
            // The gain limits are copied next to the gain itself, so the EPA side receives the
            // same bounds that RoomR holds for this channel.
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN = robj.GainMin;

            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_LABEL = robj.ChannelName;

            // Delay enable and timing are copied as they stand, with no scaling or unit change
            // made here.
            eobj.TIMP013ProcessingDELAY.TIMP013ProcessingDELAY_DELAY_ENABLE = robj.DelayObject.Enable;
            eobj.TIMP013ProcessingDELAY.TIMP013ProcessingDELAY_DELAY_VALUE = robj.DelayObject.DelayTiming;

            // The compressor parameters. 
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = robj.CompressorObject.Enable;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP = robj.CompressorObject.CompressorGroup;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = robj.CompressorObject.Gain;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = robj.CompressorObject.Threshold;
            // Attack alone gets an explicit cast to decimal, while every other compressor member
            // is assigned as is. If Attack is a double or float, that cast throws
            // OverflowException for NaN, infinity or magnitudes beyond decimal's range.
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = (decimal)robj.CompressorObject.Attack;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO = robj.CompressorObject.CompressorRatio;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = robj.CompressorObject.Release;
            // The compressor has its own delay enable and delay time, which are separate from the
            // DelayObject values copied above.
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = robj.CompressorObject.DelayEnable;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY = robj.CompressorObject.DelayTime;

            // Filters are mapped by position: Filter[0] goes to FILTER_1, and so on up to
            // Filter[14] in FILTER_15. The source therefore needs at least fifteen entries, and
            // any entries past index 14 are not copied. Bandwidth, frequency, gain, subtype and
            // slope each pass through MyFormat with the pattern "{0}", while ENABLE and TYPE are
            // assigned directly. A change to one filter block should keep this split so that all
            // fifteen stay alike.
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            // TYPE is copied without MyFormat, just as ENABLE is, so these two fields receive the
            // source values unchanged.
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;
            // From FILTER_5 onward the EPA member names drop the long prefix, for example
            // FILTER_5_BW instead of TIMP013ProcessingFILTER_5_FILTER_5_BW. The source index is
            // still one less than the filter number, here Filter[4].
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].Bandwidth);
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_ENABLE = robj.Filter[4].Enable;
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].Frequency);
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].FilterGain);
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].FilterSubType);
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].FilterSlope);
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_TYPE = robj.Filter[4].FilterType;
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].Bandwidth);
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_ENABLE = robj.Filter[5].Enable;
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].Frequency);
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].FilterGain);
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].FilterSubType);
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].FilterSlope);
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_TYPE = robj.Filter[5].FilterType;
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].Bandwidth);
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_ENABLE = robj.Filter[6].Enable;
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].Frequency);
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].FilterGain);
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].FilterSubType);
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].FilterSlope);
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_TYPE = robj.Filter[6].FilterType;
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].Bandwidth);
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_ENABLE = robj.Filter[7].Enable;
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].Frequency);
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].FilterGain);
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].FilterSubType);
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].FilterSlope);
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_TYPE = robj.Filter[7].FilterType;
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].Bandwidth);
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_ENABLE = robj.Filter[8].Enable;
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].Frequency);
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].FilterGain);
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].FilterSubType);
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].FilterSlope);
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_TYPE = robj.Filter[8].FilterType;
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].Bandwidth);
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_ENABLE = robj.Filter[9].Enable;
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].Frequency);
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterGain);
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterSubType);
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterSlope);
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_TYPE = robj.Filter[9].FilterType;
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].Bandwidth);
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_ENABLE = robj.Filter[10].Enable;
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].Frequency);
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].FilterGain);
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].FilterSubType);
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].FilterSlope);
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_TYPE = robj.Filter[10].FilterType;
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].Bandwidth);
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_ENABLE = robj.Filter[11].Enable;
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].Frequency);
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].FilterGain);
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].FilterSubType);
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].FilterSlope);
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_TYPE = robj.Filter[11].FilterType;
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].Bandwidth);
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_ENABLE = robj.Filter[12].Enable;
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].Frequency);
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].FilterGain);
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].FilterSubType);
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].FilterSlope);
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_TYPE = robj.Filter[12].FilterType;
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].Bandwidth);
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_ENABLE = robj.Filter[13].Enable;
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].Frequency);
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].FilterGain);
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].FilterSubType);
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].FilterSlope);
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_TYPE = robj.Filter[13].FilterType;
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].Bandwidth);
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_ENABLE = robj.Filter[14].Enable;
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].Frequency);
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterGain);
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterSubType);
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterSlope);
            // Filter[14] fills FILTER_15, the last EPA filter slot. A sixteenth source filter, if
            // present, has no target here.
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_TYPE = robj.Filter[14].FilterType;

            // FixedNodeCount is cast to byte here and again for FBE_MAX_REQ_FIXED_NODES below, so
            // both fields get the same value. If it is an int, C#'s default unchecked context
            // wraps counts above 255; for example, 300 becomes 44. FeedbackElimination is
            // dereferenced here with no null check, so it must be present.
            eobj.TIMP013ProcessingFBE_INIT.FBE_INIT_ACTUAL_FIXED_NODES = (byte)robj.FeedbackElimination.FixedNodeCount;
            // This is the only null check in the method. A null FeedbackNotch leaves all sixteen
            // FBE_NODE sections of eobj untouched, while the FBE settings after this block are
            // still written.
            if (robj.FeedbackElimination.FeedbackNotch != null)
            {
                // Each node block is guarded by the array length, so notch i fills FBE_NODE_(i+1)
                // only when it exists. A three-element array writes nodes 1 to 3 and leaves nodes
                // 4 to 16 with their previous values, and an empty array writes none. The Filter
                // of each present notch must be non-null.
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 1)
                {
                    // Node depth comes from the notch filter's FilterGain passed through
                    // MyConvert.ToInt16, unlike the EQ filter gain above, which goes through
                    // MyFormat.
                    eobj.TIMP013ProcessingFBE_NODE_1.FBE_NODE_1_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[0].Filter.FilterGain);
                    // The notch frequency is assigned without any conversion, whereas the EQ
                    // filter frequencies go through MyFormat.
                    eobj.TIMP013ProcessingFBE_NODE_1.FBE_NODE_1_FCY = robj.FeedbackElimination.FeedbackNotch[0].Filter.Frequency;
                    // Node Q takes two steps: Bandwidth goes through E2RCommon.BandwidthToQ, and
                    // that result goes through MyConvert.ToByte. The node therefore does not
                    // receive the raw bandwidth that the EQ filters copy.
                    eobj.TIMP013ProcessingFBE_NODE_1.FBE_NODE_1_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[0].Filter.Bandwidth));
                }

                // This follows the node 1 pattern shifted by one: FeedbackNotch[1] fills
                // FBE_NODE_2 only when the array has at least two entries.
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 2)
                {
                    eobj.TIMP013ProcessingFBE_NODE_2.FBE_NODE_2_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[1].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_2.FBE_NODE_2_FCY = robj.FeedbackElimination.FeedbackNotch[1].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_2.FBE_NODE_2_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[1].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 3)
                {
                    eobj.TIMP013ProcessingFBE_NODE_3.FBE_NODE_3_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[2].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_3.FBE_NODE_3_FCY = robj.FeedbackElimination.FeedbackNotch[2].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_3.FBE_NODE_3_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[2].Filter.Bandwidth));
                }

                // The length checks are independent, not else-if, so every node up to the array
                // length is written in order, one block after another.
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 4)
                {
                    eobj.TIMP013ProcessingFBE_NODE_4.FBE_NODE_4_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[3].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_4.FBE_NODE_4_FCY = robj.FeedbackElimination.FeedbackNotch[3].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_4.FBE_NODE_4_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[3].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 5)
                {
                    eobj.TIMP013ProcessingFBE_NODE_5.FBE_NODE_5_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[4].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_5.FBE_NODE_5_FCY = robj.FeedbackElimination.FeedbackNotch[4].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_5.FBE_NODE_5_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[4].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 6)
                {
                    eobj.TIMP013ProcessingFBE_NODE_6.FBE_NODE_6_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[5].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_6.FBE_NODE_6_FCY = robj.FeedbackElimination.FeedbackNotch[5].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_6.FBE_NODE_6_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[5].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 7)
                {
                    eobj.TIMP013ProcessingFBE_NODE_7.FBE_NODE_7_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[6].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_7.FBE_NODE_7_FCY = robj.FeedbackElimination.FeedbackNotch[6].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_7.FBE_NODE_7_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[6].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 8)
                {
                    eobj.TIMP013ProcessingFBE_NODE_8.FBE_NODE_8_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[7].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_8.FBE_NODE_8_FCY = robj.FeedbackElimination.FeedbackNotch[7].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_8.FBE_NODE_8_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[7].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 9)
                {
                    eobj.TIMP013ProcessingFBE_NODE_9.FBE_NODE_9_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[8].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_9.FBE_NODE_9_FCY = robj.FeedbackElimination.FeedbackNotch[8].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_9.FBE_NODE_9_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[8].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 10)
                {
                    eobj.TIMP013ProcessingFBE_NODE_10.FBE_NODE_10_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[9].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_10.FBE_NODE_10_FCY = robj.FeedbackElimination.FeedbackNotch[9].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_10.FBE_NODE_10_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[9].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 11)
                {
                    eobj.TIMP013ProcessingFBE_NODE_11.FBE_NODE_11_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[10].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_11.FBE_NODE_11_FCY = robj.FeedbackElimination.FeedbackNotch[10].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_11.FBE_NODE_11_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[10].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 12)
                {
                    eobj.TIMP013ProcessingFBE_NODE_12.FBE_NODE_12_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[11].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_12.FBE_NODE_12_FCY = robj.FeedbackElimination.FeedbackNotch[11].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_12.FBE_NODE_12_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[11].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 13)
                {
                    eobj.TIMP013ProcessingFBE_NODE_13.FBE_NODE_13_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[12].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_13.FBE_NODE_13_FCY = robj.FeedbackElimination.FeedbackNotch[12].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_13.FBE_NODE_13_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[12].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 14)
                {
                    eobj.TIMP013ProcessingFBE_NODE_14.FBE_NODE_14_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[13].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_14.FBE_NODE_14_FCY = robj.FeedbackElimination.FeedbackNotch[13].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_14.FBE_NODE_14_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[13].Filter.Bandwidth));
                }

                if (robj.FeedbackElimination.FeedbackNotch.Length >= 15)
                {
                    eobj.TIMP013ProcessingFBE_NODE_15.FBE_NODE_15_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[14].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_15.FBE_NODE_15_FCY = robj.FeedbackElimination.FeedbackNotch[14].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_15.FBE_NODE_15_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[14].Filter.Bandwidth));
                }

                // Node 16 is the last target, so notches past index 15 are ignored; an array of
                // twenty entries still fills only sixteen nodes.
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 16)
                {
                    eobj.TIMP013ProcessingFBE_NODE_16.FBE_NODE_16_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[15].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_16.FBE_NODE_16_FCY = robj.FeedbackElimination.FeedbackNotch[15].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_16.FBE_NODE_16_Q = MyConvert.ToByte(E2RCommon.BandwidthToQ(robj.FeedbackElimination.FeedbackNotch[15].Filter.Bandwidth));
                }
            }

            // These settings are written whether or not FeedbackNotch was null. FBE_Q takes
            // FeedbackBandwidth as it is, without the BandwidthToQ step applied to each node's Q.
            eobj.TIMP013ProcessingFBE.FBE_Q = robj.FeedbackElimination.FeedbackBandwidth;
            // Depth mode, enable, mode and ring elimination are assigned directly, with no cast or
            // conversion.
            eobj.TIMP013ProcessingFBE.FBE_DEPTH_MODE = robj.FeedbackElimination.FeedbackDepth;
            eobj.TIMP013ProcessingFBE.FBE_ENABLE = robj.FeedbackElimination.FeedbackEnable;
            // This uses the same byte cast of FixedNodeCount as FBE_INIT_ACTUAL_FIXED_NODES above,
            // so the requested maximum and the initial actual count are set equal.
            eobj.TIMP013ProcessingFBE.FBE_MAX_REQ_FIXED_NODES = (byte)robj.FeedbackElimination.FixedNodeCount;
            eobj.TIMP013ProcessingFBE.FBE_MODE = robj.FeedbackElimination.FeedbackMode;
            eobj.TIMP013ProcessingFBE.FBE_RING_ELIMINATION = robj.FeedbackElimination.FeedbackRingEnable;
            // FeedbackGain is narrowed with a plain byte cast like the node count. If it is an
            // integer type, out-of-range values wrap rather than throw in the default unchecked
            // context; for example, 256 becomes 0.
            eobj.TIMP013ProcessingFBE.FBE_TARGET_GAIN_BF = (byte)robj.FeedbackElimination.FeedbackGain;
        }
    }
}
