/*
 * Fills two lookup tables that turn numeric block and parameter identifiers into text names, all
 * filed under the EEPT.ETTParameter kind. _BlockNumberToText maps a (kind, block number) pair to a
 * block name, and _ParameterNumberToText maps a (kind, block name, parameter number) triple to a
 * parameter name. The parameter key holds the block's name rather than its number, so turning a
 * numeric pair into text takes two steps: resolve the block number to its name first, then look up
 * that name together with the parameter number. The blocks added are LEVEL, DELAY, COMPRESSOR,
 * fifteen filters that share one parameter set, an FBE block, an FBE_INIT block and sixteen FBE
 * nodes that share another parameter set.
 */
using System;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        #region Processing
        /// <summary>
        /// Adds every entry in one pass and returns nothing. The tables are fields of the partial
        /// class, so code that resolves numbers to text through them finds these names only after
        /// this method has run. Keys are System.Tuple instances, which compare by their component
        /// values, so a lookup built from a fresh new Tuple&lt;EEPT, UInt16&gt;(EEPT.ETTParameter,
        /// 1) matches the key added here even though it is a different object. Every key added
        /// below is distinct: block numbers run 0 to 18 and 20 to 36, and no parameter number
        /// repeats within one block name.
        /// </summary>
        private void InitProcessingTextMapping()
        {
            // RoomR stuff
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 1), "LEVEL");
            // Parameters of LEVEL are keyed by the text "LEVEL" from the block entry just above,
            // not by block number 1. The block entry and these parameter entries must spell the
            // name identically, or the second step of a lookup finds nothing. LEVEL defines
            // parameter numbers 1, 2, 6, 7 and 8 only; numbers 3 to 5 get no text under this
            // block. For example, block 1 with parameter 6 resolves to LEVEL and then, through the
            // key (ETTParameter, "LEVEL", 6), to MAX_GAIN.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "LEVEL", 6), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "LEVEL", 7), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "LEVEL", 8), "LABEL");

            // Block 2, with two parameters numbered 1 and 2. The name ENABLE also appears under
            // COMPRESSOR, every FILTER block and FBE, so a parameter name alone does not identify
            // a parameter; only the full (kind, block name, number) triple does.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 2), "DELAY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "DELAY", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "DELAY", 2), "VALUE");

            // Block 3 carries nine parameters numbered 1 to 9 with no gaps, the most of any block
            // in this method.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 3), "COMPRESSOR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "COMPRESSOR", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "COMPRESSOR", 2), "GROUP");
            // POST_GAIN is a separate name from GAIN, so it does not collide with LEVEL's GAIN or
            // a filter's GAIN even when text is compared without the block name.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "COMPRESSOR", 3), "POST_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "COMPRESSOR", 4), "THRESHOLD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "COMPRESSOR", 5), "ATTACK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "COMPRESSOR", 6), "RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "COMPRESSOR", 7), "RELEASE");
            // DELAY_ENABLE (8) and DELAY (9) are parameters of COMPRESSOR. DELAY here is the same
            // text as block 2's name, but block names and parameter names sit in different tables,
            // so the two never collide. Block 2's own ENABLE and VALUE are reached only through
            // the key text "DELAY" in the block-name position.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "COMPRESSOR", 8), "DELAY_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "COMPRESSOR", 9), "DELAY");

            // Filter blocks follow a fixed rule: FILTER_n uses block number n + 3, so FILTER_1 is
            // 4 and FILTER_15 is 18. Each filter adds the same seven parameters in the same order,
            // 1 TYPE through 7 ENABLE. For example, block 6 with parameter 2 resolves first to
            // FILTER_3 and then, through the key (ETTParameter, "FILTER_3", 2), to FCY.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 4), "FILTER_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_1", 2), "FCY");
            // GAIN is number 3 in the filter blocks but number 1 in LEVEL, so the same text maps
            // back to different numbers depending on the block it sits under.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_1", 7), "ENABLE");

            // Block 5 = 2 + 3, with the same seven parameter numbers and names as FILTER_1; only
            // the block-name component of each key differs.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 5), "FILTER_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_2", 7), "ENABLE");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 6), "FILTER_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_3", 7), "ENABLE");

            // Block 7 = 4 + 3. A lookup of (ETTParameter, "FILTER_4", 7) yields ENABLE, the same
            // text as parameter 7 of every other filter.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 7), "FILTER_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_4", 7), "ENABLE");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 8), "FILTER_5");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_5", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_5", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_5", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_5", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_5", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_5", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_5", 7), "ENABLE");

            // Block 9 = 6 + 3. Keeping the seven parameter lines in the same order as the other
            // filters makes a missing or renumbered entry easy to spot, since each block's list
            // reads 1 to 7 top to bottom.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 9), "FILTER_6");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_6", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_6", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_6", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_6", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_6", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_6", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_6", 7), "ENABLE");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 10), "FILTER_7");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_7", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_7", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_7", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_7", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_7", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_7", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_7", 7), "ENABLE");

            // Block 11 = 8 + 3; FCY is parameter 2 here as in every filter block.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 11), "FILTER_8");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_8", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_8", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_8", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_8", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_8", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_8", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_8", 7), "ENABLE");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 12), "FILTER_9");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_9", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_9", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_9", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_9", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_9", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_9", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_9", 7), "ENABLE");

            // Block 13 = 10 + 3. Names carry no zero padding: the text is FILTER_1 for the first
            // filter and FILTER_10 for the tenth, so a block name built from a filter index has to
            // match that exact form to find these parameter keys.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 13), "FILTER_10");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_10", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_10", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_10", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_10", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_10", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_10", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_10", 7), "ENABLE");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 14), "FILTER_11");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_11", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_11", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_11", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_11", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_11", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_11", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_11", 7), "ENABLE");

            // Block 15 = 12 + 3, the same seven parameters again.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 15), "FILTER_12");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_12", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_12", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_12", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_12", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_12", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_12", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_12", 7), "ENABLE");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 16), "FILTER_13");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_13", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_13", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_13", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_13", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_13", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_13", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_13", 7), "ENABLE");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 17), "FILTER_14");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_14", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_14", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_14", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_14", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_14", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_14", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_14", 7), "ENABLE");

            // Last filter, FILTER_15 on block 18 = 15 + 3. Block 19 is not added anywhere in this
            // method, so a lookup of (ETTParameter, 19) finds no block name here.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 18), "FILTER_15");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_15", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_15", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_15", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_15", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_15", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_15", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FILTER_15", 7), "ENABLE");
            #endregion Processing
            #region FBE node
            // FBE_INIT takes block 20 and has one parameter, ACTUAL_FIXED_NODES at number 1. The
            // FBE block that holds the general settings is added separately, at block 0, after all
            // sixteen node blocks.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 20), "FBE_INIT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_INIT", 1), "ACTUAL_FIXED_NODES");

            // FBE nodes follow FBE_NODE_n = block n + 20, so nodes 1 to 16 occupy blocks 21 to 36.
            // Each node has three parameters: 1 FCY, 2 Q, 3 DEPTH. Example: block 25 with
            // parameter 3 resolves to FBE_NODE_5, then the key (ETTParameter, "FBE_NODE_5", 3)
            // gives DEPTH.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 21), "FBE_NODE_1");
            // FCY is number 1 in the node blocks but number 2 in the filter blocks; the shared
            // text does not imply a shared number.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_1", 1), "FCY");
            // Q is also parameter 6 of block FBE; the two keys differ only in their block-name
            // component, FBE_NODE_1 versus FBE.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_1", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_1", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 22), "FBE_NODE_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_2", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_2", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_2", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 23), "FBE_NODE_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_3", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_3", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_3", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 24), "FBE_NODE_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_4", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_4", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_4", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 25), "FBE_NODE_5");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_5", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_5", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_5", 3), "DEPTH");

            // Block 26 = 6 + 20, with the same three node parameters.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 26), "FBE_NODE_6");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_6", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_6", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_6", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 27), "FBE_NODE_7");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_7", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_7", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_7", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 28), "FBE_NODE_8");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_8", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_8", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_8", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 29), "FBE_NODE_9");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_9", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_9", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_9", 3), "DEPTH");

            // Block 30 = 10 + 20; as with the filters, the name is FBE_NODE_10 with no zero
            // padding.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 30), "FBE_NODE_10");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_10", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_10", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_10", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 31), "FBE_NODE_11");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_11", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_11", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_11", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 32), "FBE_NODE_12");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_12", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_12", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_12", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 33), "FBE_NODE_13");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_13", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_13", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_13", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 34), "FBE_NODE_14");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_14", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_14", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_14", 3), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 35), "FBE_NODE_15");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_15", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_15", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_15", 3), "DEPTH");

            // FBE_NODE_16 on block 36 = 16 + 20 is the highest block number this method adds.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 36), "FBE_NODE_16");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_16", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_16", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE_NODE_16", 3), "DEPTH");

            // Block 0 is added last, after the node blocks, although its number is the lowest of
            // all blocks. Zero is used as an ordinary block number and resolves to FBE like any
            // other key.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.ETTParameter, 0), "FBE");
            // The FBE block defines seven parameters numbered 1 to 7 without gaps.
            // MAX_REQ_FIXED_NODES at number 2 belongs to this block, while ACTUAL_FIXED_NODES
            // belongs to FBE_INIT, so the two are reached through different block names.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE", 1), "TARGET_GAIN_BF");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE", 2), "MAX_REQ_FIXED_NODES");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE", 3), "DEPTH_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE", 4), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE", 5), "RING_ELIMINATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE", 6), "Q");
            // ENABLE at number 7 matches its number in the filter blocks but not in DELAY or
            // COMPRESSOR, where ENABLE is number 1.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.ETTParameter, "FBE", 7), "ENABLE");

            #endregion FBE node
        }
    }
}
