/*
 * Copies the settings of one processing block, held in a CProcBlock, onto a CTIMP013Processing
 * record one field at a time. The groups are filled in this order: identity and label, level,
 * delay, compressor, fifteen filter bands, up to sixteen feedback notch nodes, and then the
 * general feedback-elimination settings. The method only reads from robj and only writes into the
 * nested groups of eobj. Nothing here creates those groups, so they must already exist before the
 * call. Numeric filter values are turned into text by EPPT2RoomRCommon.MyFormat, notch gain and
 * bandwidth go through MyConvert and E2RCommon.BandwidthToQ, and other values are assigned
 * directly or with a plain cast.
 */
using System.Xml.Serialization;

using ICSharpCode.SharpZipLib.Zip;

using ZenteZo;
using RmrProtocol_V10;

using MyConvert = CyviVia.MyConvert;

namespace CyviVia
{
    partial class RoomRConverter
    {
        /// <summary>
        /// Because eobj is passed by ref, every member assignment is visible to the caller, even if
        /// CTIMP013Processing is a value type. The method never replaces eobj itself, only its
        /// members. robj, its DelayObject, CompressorObject, FeedbackElimination and Filter are all
        /// dereferenced without null checks, so each must be non-null. Filter must also have at
        /// least fifteen entries. Notch nodes beyond the number of notches supplied are not written
        /// and keep whatever values eobj held before the call.
        /// </summary>
        private void CopyRoomRToEPA(CProcBlock robj, ref CTIMP013Processing eobj)
        {
            // The ID is not copied from robj but derived from it. GetEpaId maps the block's
            // LocationID using the converter's Kernel, with false passed as the second argument.
            // LocationID is the only value from robj that affects the ID.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, this.Kernel); // Fixed 
            // ChannelName feeds two targets: this record-level label and the level group's label a
            // few lines below. Changing the channel name therefore changes both.
            eobj.RmrLabel = robj.ChannelName; // Var
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_GAIN = robj.Gain; // Var
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_MUTE = robj.Mute; // Var
            // The gain limits are copied unchanged, and Gain is not clamped to GainMin and GainMax
            // here. A Gain outside those limits passes into the level group as it is.
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN = robj.GainMax; // Fixed 
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN = robj.GainMin; // Fixed 
            eobj.TIMP013ProcessingLEVEL.TIMP013ProcessingLEVEL_LEVEL_LABEL = robj.ChannelName; // Fixed 
            // The delay group takes only the enable flag and the timing from DelayObject. No
            // conversion or range check is applied to either value.
            eobj.TIMP013ProcessingDELAY.TIMP013ProcessingDELAY_DELAY_ENABLE = robj.DelayObject.Enable; // Var
            eobj.TIMP013ProcessingDELAY.TIMP013ProcessingDELAY_DELAY_VALUE = robj.DelayObject.DelayTiming; // Var
            // The compressor values are copied one to one from CompressorObject without range
            // checks. Only Attack needs an explicit conversion.
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = robj.CompressorObject.Enable; // Var
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP = robj.CompressorObject.CompressorGroup; // Var
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = robj.CompressorObject.Gain; // Var
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = robj.CompressorObject.Threshold; // Var
            // Attack is the only compressor value cast to decimal. If Attack is a floating-point
            // type, the standard conversion to decimal throws OverflowException for NaN, for
            // infinity, or for a magnitude beyond the decimal range.
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = (decimal)robj.CompressorObject.Attack; // Var
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO = robj.CompressorObject.CompressorRatio; // Var
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = robj.CompressorObject.Release; // Var
            // DelayEnable and DelayTime belong to the compressor object. They are written into the
            // compressor group and are separate from the delay group filled above.
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = robj.CompressorObject.DelayEnable; // Var
            eobj.TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY = robj.CompressorObject.DelayTime; // Var
            // Filter bands follow one rule: robj.Filter[i] fills the FILTER_(i+1) group, so index
            // 0 goes to FILTER_1 and index 14 to FILTER_15. Bandwidth, Frequency, FilterGain,
            // FilterSubType and FilterSlope are each passed through MyFormat with the "{0}"
            // pattern to produce text. Enable and FilterType are copied unchanged. Entries past
            // index 14 are never read.
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable; // Var
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_1.TIMP013ProcessingFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType; // Var
            // Band 2 repeats the band 1 pattern with index 1. Any new per-band field has to be
            // added to all fifteen bands, or the bands will stop matching.
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable; // Var
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType; // Var
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable; // Var
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType; // Var
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable; // Var
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_4.TIMP013ProcessingFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType; // Var
            // From band 5 on, the target members use shorter names such as FILTER_5_BW instead of
            // the prefixed form used for bands 1 to 4. The mapping from robj.Filter[4] is
            // otherwise the same as for the earlier bands.
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_ENABLE = robj.Filter[4].Enable; // Var
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[4].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_5.FILTER_5_TYPE = robj.Filter[4].FilterType; // Var
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_ENABLE = robj.Filter[5].Enable; // Var
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[5].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_6.FILTER_6_TYPE = robj.Filter[5].FilterType; // Var
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_ENABLE = robj.Filter[6].Enable; // Var
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[6].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_7.FILTER_7_TYPE = robj.Filter[6].FilterType; // Var
            // Band 8 reads robj.Filter[7]. Each band's index is always one less than the band
            // number in the target group name.
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_ENABLE = robj.Filter[7].Enable; // Var
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[7].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_8.FILTER_8_TYPE = robj.Filter[7].FilterType; // Var
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_ENABLE = robj.Filter[8].Enable; // Var
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[8].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_9.FILTER_9_TYPE = robj.Filter[8].FilterType; // Var
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_ENABLE = robj.Filter[9].Enable; // Var
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[9].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_10.FILTER_10_TYPE = robj.Filter[9].FilterType; // Var
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_ENABLE = robj.Filter[10].Enable; // Var
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[10].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_11.FILTER_11_TYPE = robj.Filter[10].FilterType; // Var
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_ENABLE = robj.Filter[11].Enable; // Var
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[11].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_12.FILTER_12_TYPE = robj.Filter[11].FilterType; // Var
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_ENABLE = robj.Filter[12].Enable; // Var
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[12].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_13.FILTER_13_TYPE = robj.Filter[12].FilterType; // Var
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_ENABLE = robj.Filter[13].Enable; // Var
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[13].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_14.FILTER_14_TYPE = robj.Filter[13].FilterType; // Var
            // Band 15 reads index 14, the highest index used anywhere in the method. That is why
            // Filter must hold at least fifteen entries; with fewer, indexing fails at the first
            // missing entry and the later assignments are not made.
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].Bandwidth); // Var
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_ENABLE = robj.Filter[14].Enable; // Var
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].Frequency); // Var
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterGain); // Var
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterSubType); // Var
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[14].FilterSlope); // Var
            eobj.TIMP013ProcessingFILTER_15.FILTER_15_TYPE = robj.Filter[14].FilterType; // Var
            // FixedNodeCount is cast to byte here and again for FBE_MAX_REQ_FIXED_NODES further
            // down, so both fields always get the same value. For an integer count in the default
            // unchecked context, the cast keeps only the low 8 bits, so 300 would become 44.
            eobj.TIMP013ProcessingFBE_INIT.FBE_INIT_ACTUAL_FIXED_NODES = (byte)robj.FeedbackElimination.FixedNodeCount; // Var
            // A null FeedbackNotch array skips all sixteen node groups and leaves them as they
            // were. The FBE settings after this block are still written because they sit outside
            // the check. FeedbackElimination itself is not checked and must be non-null.
            if ((robj.FeedbackElimination.FeedbackNotch != null))
            {
                // Each node block runs only when the array is long enough for it, and node k reads
                // FeedbackNotch[k-1]. For example, with three notches, nodes 1 to 3 are filled
                // from indices 0, 1 and 2, and nodes 4 to 16 stay untouched. An empty array writes
                // no nodes. The sixteen checks are separate ifs rather than an else chain; since
                // their thresholds rise, once one check fails every later one fails too.
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 1))
                {
                    // Depth comes from the notch filter's FilterGain, boxed to object and
                    // converted by MyConvert.ToInt16. Frequency is assigned directly. Each notch's
                    // Filter is dereferenced without a check, so it must be non-null.
                    eobj.TIMP013ProcessingFBE_NODE_1.FBE_NODE_1_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[0].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_1.FBE_NODE_1_FCY = robj.FeedbackElimination.FeedbackNotch[0].Filter.Frequency; // Var
                    // Q is derived rather than copied. The notch bandwidth is cast to double,
                    // passed to E2RCommon.BandwidthToQ, and the result is boxed and converted by
                    // MyConvert.ToByte. The per-node Q stored in eobj is therefore a byte,
                    // whatever numeric type BandwidthToQ returns.
                    eobj.TIMP013ProcessingFBE_NODE_1.FBE_NODE_1_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[0].Filter.Bandwidth)); // Var
                }
                // Node 2 uses the same three fields and conversions as node 1, reading index 1
                // once the array has at least two notches.
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 2))
                {
                    eobj.TIMP013ProcessingFBE_NODE_2.FBE_NODE_2_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[1].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_2.FBE_NODE_2_FCY = robj.FeedbackElimination.FeedbackNotch[1].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_2.FBE_NODE_2_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[1].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 3))
                {
                    eobj.TIMP013ProcessingFBE_NODE_3.FBE_NODE_3_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[2].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_3.FBE_NODE_3_FCY = robj.FeedbackElimination.FeedbackNotch[2].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_3.FBE_NODE_3_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[2].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 4))
                {
                    eobj.TIMP013ProcessingFBE_NODE_4.FBE_NODE_4_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[3].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_4.FBE_NODE_4_FCY = robj.FeedbackElimination.FeedbackNotch[3].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_4.FBE_NODE_4_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[3].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 5))
                {
                    eobj.TIMP013ProcessingFBE_NODE_5.FBE_NODE_5_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[4].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_5.FBE_NODE_5_FCY = robj.FeedbackElimination.FeedbackNotch[4].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_5.FBE_NODE_5_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[4].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 6))
                {
                    eobj.TIMP013ProcessingFBE_NODE_6.FBE_NODE_6_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[5].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_6.FBE_NODE_6_FCY = robj.FeedbackElimination.FeedbackNotch[5].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_6.FBE_NODE_6_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[5].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 7))
                {
                    eobj.TIMP013ProcessingFBE_NODE_7.FBE_NODE_7_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[6].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_7.FBE_NODE_7_FCY = robj.FeedbackElimination.FeedbackNotch[6].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_7.FBE_NODE_7_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[6].Filter.Bandwidth)); // Var
                }
                // Node 8 follows the same depth, frequency and Q pattern. An array of eight
                // notches fills nodes 1 to 8 and leaves the remaining eight node groups untouched.
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 8))
                {
                    eobj.TIMP013ProcessingFBE_NODE_8.FBE_NODE_8_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[7].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_8.FBE_NODE_8_FCY = robj.FeedbackElimination.FeedbackNotch[7].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_8.FBE_NODE_8_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[7].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 9))
                {
                    eobj.TIMP013ProcessingFBE_NODE_9.FBE_NODE_9_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[8].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_9.FBE_NODE_9_FCY = robj.FeedbackElimination.FeedbackNotch[8].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_9.FBE_NODE_9_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[8].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 10))
                {
                    eobj.TIMP013ProcessingFBE_NODE_10.FBE_NODE_10_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[9].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_10.FBE_NODE_10_FCY = robj.FeedbackElimination.FeedbackNotch[9].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_10.FBE_NODE_10_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[9].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 11))
                {
                    eobj.TIMP013ProcessingFBE_NODE_11.FBE_NODE_11_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[10].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_11.FBE_NODE_11_FCY = robj.FeedbackElimination.FeedbackNotch[10].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_11.FBE_NODE_11_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[10].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 12))
                {
                    eobj.TIMP013ProcessingFBE_NODE_12.FBE_NODE_12_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[11].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_12.FBE_NODE_12_FCY = robj.FeedbackElimination.FeedbackNotch[11].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_12.FBE_NODE_12_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[11].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 13))
                {
                    eobj.TIMP013ProcessingFBE_NODE_13.FBE_NODE_13_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[12].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_13.FBE_NODE_13_FCY = robj.FeedbackElimination.FeedbackNotch[12].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_13.FBE_NODE_13_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[12].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 14))
                {
                    eobj.TIMP013ProcessingFBE_NODE_14.FBE_NODE_14_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[13].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_14.FBE_NODE_14_FCY = robj.FeedbackElimination.FeedbackNotch[13].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_14.FBE_NODE_14_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[13].Filter.Bandwidth)); // Var
                }
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 15))
                {
                    eobj.TIMP013ProcessingFBE_NODE_15.FBE_NODE_15_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[14].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_15.FBE_NODE_15_FCY = robj.FeedbackElimination.FeedbackNotch[14].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_15.FBE_NODE_15_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[14].Filter.Bandwidth)); // Var
                }
                // Node 16 is the last node group. Notches at index 16 or above are never read, so
                // an array of twenty notches has only its first sixteen copied.
                if ((robj.FeedbackElimination.FeedbackNotch.Length >= 16))
                {
                    eobj.TIMP013ProcessingFBE_NODE_16.FBE_NODE_16_DEPTH = MyConvert.ToInt16((object)robj.FeedbackElimination.FeedbackNotch[15].Filter.FilterGain); // Var
                    eobj.TIMP013ProcessingFBE_NODE_16.FBE_NODE_16_FCY = robj.FeedbackElimination.FeedbackNotch[15].Filter.Frequency; // Var
                    eobj.TIMP013ProcessingFBE_NODE_16.FBE_NODE_16_Q = MyConvert.ToByte((object)E2RCommon.BandwidthToQ((double)robj.FeedbackElimination.FeedbackNotch[15].Filter.Bandwidth)); // Var
                }
            }
            // FBE_Q takes FeedbackBandwidth directly, with no BandwidthToQ call, unlike the
            // per-node Q values above. Whatever value FeedbackBandwidth holds is stored in FBE_Q
            // unchanged.
            eobj.TIMP013ProcessingFBE.FBE_Q = robj.FeedbackElimination.FeedbackBandwidth; // Var
            eobj.TIMP013ProcessingFBE.FBE_DEPTH_MODE = robj.FeedbackElimination.FeedbackDepth; // Var
            eobj.TIMP013ProcessingFBE.FBE_ENABLE = robj.FeedbackElimination.FeedbackEnable; // Var
            // This uses the same byte cast of FixedNodeCount as FBE_INIT_ACTUAL_FIXED_NODES, so
            // after this method the requested maximum and the initial actual count always match.
            eobj.TIMP013ProcessingFBE.FBE_MAX_REQ_FIXED_NODES = (byte)robj.FeedbackElimination.FixedNodeCount; // Var
            eobj.TIMP013ProcessingFBE.FBE_MODE = robj.FeedbackElimination.FeedbackMode; // Var
            eobj.TIMP013ProcessingFBE.FBE_RING_ELIMINATION = robj.FeedbackElimination.FeedbackRingEnable; // Var
            // FeedbackGain is cast to byte like FixedNodeCount. If it is an integer, the same
            // low-8-bit truncation applies in the default unchecked context; for example, 260
            // would be stored as 4.
            eobj.TIMP013ProcessingFBE.FBE_TARGET_GAIN_BF = (byte)robj.FeedbackElimination.FeedbackGain; // Var
        }
    }
}
