/*
 * Copies one processing block from a CProcBlock into a CTIMP013Processing record, one destination
 * member at a time, as part of the partial RoomRConverter class. The single helper walks the
 * source in a fixed sequence: identity and label, level, delay, compressor, fifteen filter slots,
 * the feedback-elimination init count, up to sixteen notch nodes, then the remaining
 * feedback-elimination settings. Nothing is read back from the destination, so any destination
 * member the source does not reach keeps the value it held when the caller passed it in. Filter
 * fields are turned into text through E2RCommon.MyFormat, notch fields go through MyConvert
 * numeric conversions, and the rest are assigned directly or by a plain cast.
 */
using System;

using RmrProtocol_V10;
using ZalviVio;

namespace SellaTia
{
    partial class RoomRConverter
    {
        #region Private helper methods
        /// <summary>
        /// Fills the sub-objects of eobj from robj and returns nothing; eobj is passed by ref but
        /// never reassigned here, only its members are written, so any nested part of it that is a
        /// reference type must already exist when the caller passes it in. On the source side,
        /// robj.DelayObject, robj.CompressorObject, robj.Filter and robj.FeedbackElimination are
        /// dereferenced without checks, so each must be non-null; only FeedbackNotch is tested for
        /// null.
        /// </summary>
        private void CopyRoomRToEPA(CProcBlock robj, ref CTIMP013Processing eobj)
        {
            // The id comes from GetEpaId applied to the source LocationID with false as the second
            // argument; what that flag selects is decided inside GetEpaId, so look there before
            // changing it.
            eobj.ID = GetEpaId(robj.LocationID, false);
            // ChannelName is written twice, here as the record label and again below as the level
            // section's label, so a renamed channel changes both destination fields.
            eobj.RmrLabel = robj.ChannelName;

            // Level values are copied as they stand with no clamping, so a Gain outside
            // GainMin..GainMax reaches the destination unchanged.
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_LABEL = robj.ChannelName;

            // The delay section takes only the enable flag and DelayTiming from robj.DelayObject.
            eobj.TIMP013ProcessingDELAY.TIMP013ProcessingDELAY_DELAY_ENABLE= robj.DelayObject.Enable;
            // DelayTiming is assigned directly, so the destination receives it in whatever unit
            // the source uses.
            eobj.TIMP013ProcessingDELAY.TIMP013ProcessingDELAY_DELAY_VALUE= robj.DelayObject.DelayTiming;


            // Compressor settings map one-to-one from robj.CompressorObject, with renames worth
            // noting: the source Gain becomes POST_GAIN, and the compressor's own DelayEnable and
            // DelayTime feed the COMPRESSOR_DELAY fields, separate from the delay section above.
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = robj.CompressorObject.Enable;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP = robj.CompressorObject.CompressorGroup;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = robj.CompressorObject.Gain;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = robj.CompressorObject.Threshold;
            // Attack is the only compressor value given an explicit conversion to Decimal. If
            // Attack is a float or double, that conversion throws OverflowException for NaN,
            // infinity or a value outside the Decimal range.
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = (Decimal)robj.CompressorObject.Attack;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO = robj.CompressorObject.CompressorRatio;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = robj.CompressorObject.Release;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = robj.CompressorObject.DelayEnable;
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY = robj.CompressorObject.DelayTime;

            // Source filter index i lands in destination slot FILTER_(i+1): Filter[0] fills
            // FILTER_1 and Filter[14] fills FILTER_15. Bandwidth, frequency, gain and slope pass
            // through E2RCommon.MyFormat with the "{0}" pattern, while Enable and FilterType are
            // assigned directly. robj.Filter is indexed up to 14 without a length check, so it
            // must hold at least fifteen entries, and any entry beyond index 14 is not copied.
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_BW = E2RCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_FCY = E2RCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_BW = E2RCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_FCY = E2RCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_BW = E2RCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_FCY = E2RCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_BW = E2RCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_FCY = E2RCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // From slot 5 onward the destination member names drop the repeated
            // TIMP013ProcessingFILTER_n_ prefix (FILTER_5_BW rather than
            // TIMP013ProcessingFILTER_4_FILTER_4_BW style), so a search across all slots needs
            // both spellings; the index mapping stays the same as in slots 1 to 4.
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_BW = E2RCommon.MyFormat("{0}", robj.Filter[4].Bandwidth);
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_ENABLE = robj.Filter[4].Enable;
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_FCY = E2RCommon.MyFormat("{0}",  robj.Filter[4].Frequency);
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[4].FilterGain);
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_SLOPE = E2RCommon.MyFormat("{0}",robj.Filter[4].FilterSlope);
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_TYPE = robj.Filter[4].FilterType;

            eobj.TIMP013ProcessingFILTER_6.FILTER_6_BW = E2RCommon.MyFormat("{0}", robj.Filter[5].Bandwidth);
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_ENABLE = robj.Filter[5].Enable;
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_FCY = E2RCommon.MyFormat("{0}", robj.Filter[5].Frequency);
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[5].FilterGain);
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[5].FilterSlope);
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_TYPE = robj.Filter[5].FilterType;

            eobj.TIMP013ProcessingFILTER_7.FILTER_7_BW = E2RCommon.MyFormat("{0}", robj.Filter[6].Bandwidth);
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_ENABLE = robj.Filter[6].Enable;
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_FCY = E2RCommon.MyFormat("{0}", robj.Filter[6].Frequency);
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[6].FilterGain);
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[6].FilterSlope);
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_TYPE = robj.Filter[6].FilterType;

            eobj.TIMP013ProcessingFILTER_8.FILTER_8_BW = E2RCommon.MyFormat("{0}", robj.Filter[7].Bandwidth);
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_ENABLE = robj.Filter[7].Enable;
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_FCY = E2RCommon.MyFormat("{0}", robj.Filter[7].Frequency);
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[7].FilterGain);
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[7].FilterSlope);
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_TYPE = robj.Filter[7].FilterType;

            eobj.TIMP013ProcessingFILTER_9.FILTER_9_BW = E2RCommon.MyFormat("{0}", robj.Filter[8].Bandwidth);
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_ENABLE = robj.Filter[8].Enable;
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_FCY = E2RCommon.MyFormat("{0}", robj.Filter[8].Frequency);
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[8].FilterGain);
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[8].FilterSlope);
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_TYPE = robj.Filter[8].FilterType;

            eobj.TIMP013ProcessingFILTER_10.FILTER_10_BW = E2RCommon.MyFormat("{0}", robj.Filter[9].Bandwidth);
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_ENABLE = robj.Filter[9].Enable;
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_FCY = E2RCommon.MyFormat("{0}", robj.Filter[9].Frequency);
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[9].FilterGain);
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[9].FilterSlope);
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_TYPE = robj.Filter[9].FilterType;

            eobj.TIMP013ProcessingFILTER_11.FILTER_11_BW = E2RCommon.MyFormat("{0}", robj.Filter[10].Bandwidth);
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_ENABLE = robj.Filter[10].Enable;
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_FCY = E2RCommon.MyFormat("{0}", robj.Filter[10].Frequency);
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[10].FilterGain);
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[10].FilterSlope);
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_TYPE = robj.Filter[10].FilterType;

            eobj.TIMP013ProcessingFILTER_12.FILTER_12_BW = E2RCommon.MyFormat("{0}", robj.Filter[11].Bandwidth);
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_ENABLE = robj.Filter[11].Enable;
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_FCY = E2RCommon.MyFormat("{0}", robj.Filter[11].Frequency);
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[11].FilterGain);
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[11].FilterSlope);
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_TYPE = robj.Filter[11].FilterType;

            eobj.TIMP013ProcessingFILTER_13.FILTER_13_BW = E2RCommon.MyFormat("{0}", robj.Filter[12].Bandwidth);
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_ENABLE = robj.Filter[12].Enable;
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_FCY = E2RCommon.MyFormat("{0}", robj.Filter[12].Frequency);
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[12].FilterGain);
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[12].FilterSlope);
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_TYPE = robj.Filter[12].FilterType;

            eobj.TIMP013ProcessingFILTER_14.FILTER_14_BW = E2RCommon.MyFormat("{0}", robj.Filter[13].Bandwidth);
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_ENABLE = robj.Filter[13].Enable;
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_FCY = E2RCommon.MyFormat("{0}", robj.Filter[13].Frequency);
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[13].FilterGain);
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[13].FilterSlope);
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_TYPE = robj.Filter[13].FilterType;

            eobj.TIMP013ProcessingFILTER_15.FILTER_15_BW = E2RCommon.MyFormat("{0}", robj.Filter[14].Bandwidth);
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_ENABLE = robj.Filter[14].Enable;
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_FCY = E2RCommon.MyFormat("{0}", robj.Filter[14].Frequency);
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_GAIN = E2RCommon.MyFormat("{0}", robj.Filter[14].FilterGain);
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_SLOPE = E2RCommon.MyFormat("{0}", robj.Filter[14].FilterSlope);
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_TYPE = robj.Filter[14].FilterType;

            // FixedNodeCount is cast to Byte here and cast again into FBE_MAX_REQ_FIXED_NODES
            // further down, so after this method both destination fields hold the same number. If
            // the source is an integer type and the code runs in the default unchecked context, a
            // count above 255 wraps instead of failing: 300 becomes 44.
            eobj.TIMP013ProcessingFBE_INIT.FBE_INIT_ACTUAL_FIXED_NODES = (Byte)robj.FeedbackElimination.FixedNodeCount;

            // A null notch list skips all sixteen node blocks, leaving every FBE_NODE section as
            // it was in eobj; the summary settings after this if are still written.
            if(robj.FeedbackElimination.FeedbackNotch != null)
            { 
                // Each node block has its own length test instead of a loop, so with Length 3 the
                // blocks for nodes 1, 2 and 3 run and nodes 4 to 16 keep their previous values,
                // while a list longer than sixteen has its extra entries ignored. Each
                // FeedbackNotch entry and its Filter are dereferenced without a null check.
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 1)
                {
                    // Within a node, FilterGain becomes DEPTH through MyConvert.ToInt16 and
                    // Bandwidth becomes Q through MyConvert.ToByte, so notch values stay numeric
                    // rather than text as in the filter slots; how fractions or out-of-range
                    // values are treated is decided inside MyConvert.
                    eobj.TIMP013ProcessingFBE_NODE_1.FBE_NODE_1_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[0].Filter.FilterGain);
                    // Frequency is the one notch value copied without any conversion.
                    eobj.TIMP013ProcessingFBE_NODE_1.FBE_NODE_1_FCY = robj.FeedbackElimination.FeedbackNotch[0].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_1.FBE_NODE_1_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[0].Filter.Bandwidth);
                }
                // Node n reads notch index n-1; here index 1 fills FBE_NODE_2, and the same offset
                // holds through node 16.
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 2)
                {
                    eobj.TIMP013ProcessingFBE_NODE_2.FBE_NODE_2_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[1].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_2.FBE_NODE_2_FCY = robj.FeedbackElimination.FeedbackNotch[1].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_2.FBE_NODE_2_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[1].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 3)
                {
                    eobj.TIMP013ProcessingFBE_NODE_3.FBE_NODE_3_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[2].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_3.FBE_NODE_3_FCY = robj.FeedbackElimination.FeedbackNotch[2].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_3.FBE_NODE_3_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[2].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 4)
                {
                    eobj.TIMP013ProcessingFBE_NODE_4.FBE_NODE_4_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[3].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_4.FBE_NODE_4_FCY = robj.FeedbackElimination.FeedbackNotch[3].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_4.FBE_NODE_4_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[3].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 5)
                {
                    eobj.TIMP013ProcessingFBE_NODE_5.FBE_NODE_5_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[4].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_5.FBE_NODE_5_FCY = robj.FeedbackElimination.FeedbackNotch[4].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_5.FBE_NODE_5_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[4].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 6)
                {
                    eobj.TIMP013ProcessingFBE_NODE_6.FBE_NODE_6_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[5].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_6.FBE_NODE_6_FCY = robj.FeedbackElimination.FeedbackNotch[5].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_6.FBE_NODE_6_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[5].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 7)
                {
                    eobj.TIMP013ProcessingFBE_NODE_7.FBE_NODE_7_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[6].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_7.FBE_NODE_7_FCY = robj.FeedbackElimination.FeedbackNotch[6].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_7.FBE_NODE_7_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[6].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 8)
                {
                    eobj.TIMP013ProcessingFBE_NODE_8.FBE_NODE_8_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[7].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_8.FBE_NODE_8_FCY = robj.FeedbackElimination.FeedbackNotch[7].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_8.FBE_NODE_8_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[7].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 9)
                {
                    eobj.TIMP013ProcessingFBE_NODE_9.FBE_NODE_9_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[8].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_9.FBE_NODE_9_FCY = robj.FeedbackElimination.FeedbackNotch[8].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_9.FBE_NODE_9_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[8].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 10)
                {
                    eobj.TIMP013ProcessingFBE_NODE_10.FBE_NODE_10_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[9].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_10.FBE_NODE_10_FCY = robj.FeedbackElimination.FeedbackNotch[9].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_10.FBE_NODE_10_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[9].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 11)
                {
                    eobj.TIMP013ProcessingFBE_NODE_11.FBE_NODE_11_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[10].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_11.FBE_NODE_11_FCY = robj.FeedbackElimination.FeedbackNotch[10].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_11.FBE_NODE_11_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[10].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 12)
                {
                    eobj.TIMP013ProcessingFBE_NODE_12.FBE_NODE_12_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[11].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_12.FBE_NODE_12_FCY = robj.FeedbackElimination.FeedbackNotch[11].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_12.FBE_NODE_12_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[11].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 13)
                {
                    eobj.TIMP013ProcessingFBE_NODE_13.FBE_NODE_13_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[12].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_13.FBE_NODE_13_FCY = robj.FeedbackElimination.FeedbackNotch[12].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_13.FBE_NODE_13_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[12].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 14)
                {
                    eobj.TIMP013ProcessingFBE_NODE_14.FBE_NODE_14_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[13].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_14.FBE_NODE_14_FCY = robj.FeedbackElimination.FeedbackNotch[13].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_14.FBE_NODE_14_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[13].Filter.Bandwidth);
                }
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 15)
                {
                    eobj.TIMP013ProcessingFBE_NODE_15.FBE_NODE_15_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[14].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_15.FBE_NODE_15_FCY = robj.FeedbackElimination.FeedbackNotch[14].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_15.FBE_NODE_15_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[14].Filter.Bandwidth);
                }
                // Last node block: it runs only when the list has sixteen or more entries, and
                // this method writes no node slot past FBE_NODE_16.
                if (robj.FeedbackElimination.FeedbackNotch.Length >= 16)
                {
                    eobj.TIMP013ProcessingFBE_NODE_16.FBE_NODE_16_DEPTH = MyConvert.ToInt16(robj.FeedbackElimination.FeedbackNotch[15].Filter.FilterGain);
                    eobj.TIMP013ProcessingFBE_NODE_16.FBE_NODE_16_FCY = robj.FeedbackElimination.FeedbackNotch[15].Filter.Frequency;
                    eobj.TIMP013ProcessingFBE_NODE_16.FBE_NODE_16_Q = MyConvert.ToByte(robj.FeedbackElimination.FeedbackNotch[15].Filter.Bandwidth);
                }
            }
            // These summary settings sit outside the null check, so they are written whether or
            // not any notches exist. The names shift between the two sides: FeedbackBandwidth
            // fills FBE_Q and FeedbackDepth fills FBE_DEPTH_MODE.
            eobj.TIMP013ProcessingFBE.FBE_Q = robj.FeedbackElimination.FeedbackBandwidth;
            eobj.TIMP013ProcessingFBE.FBE_DEPTH_MODE = robj.FeedbackElimination.FeedbackDepth;
            eobj.TIMP013ProcessingFBE.FBE_ENABLE = robj.FeedbackElimination.FeedbackEnable;
            // Same source and same Byte cast as the FBE_INIT assignment above; keeping the two
            // assignments identical keeps the two destination fields in step.
            eobj.TIMP013ProcessingFBE.FBE_MAX_REQ_FIXED_NODES = (Byte)robj.FeedbackElimination.FixedNodeCount;
            eobj.TIMP013ProcessingFBE.FBE_MODE = robj.FeedbackElimination.FeedbackMode;
            eobj.TIMP013ProcessingFBE.FBE_RING_ELIMINATION = robj.FeedbackElimination.FeedbackRingEnable;
            // FeedbackGain is narrowed to Byte by a plain cast, with the same wrap rule as
            // FixedNodeCount when it is an integer type in an unchecked context: 260 becomes 4.
            eobj.TIMP013ProcessingFBE.FBE_TARGET_GAIN_BF = (Byte)robj.FeedbackElimination.FeedbackGain;
        }
        #endregion
    }
}
