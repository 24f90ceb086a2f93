/*
 * Fills two lookup tables that turn numeric identifiers in the Processing category into text
 * names. Block numbers go into _BlockNumberToText under a key of category and block number. Each
 * block's parameters go into _ParameterNumberToText under a key of category, block name and
 * parameter number. Because a parameter key holds the block's name rather than its number, turning
 * a full numeric address into names takes two steps: resolve the block number to its name, then
 * use that name with the parameter number. The method only adds entries and clears nothing first,
 * so both tables must already exist when it runs.
 */
using Common;



using System;
using System.IO;


namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Registers every Processing block and parameter name in one pass. Blocks are added in
        /// this order: LEVEL, DELAY, COMPRESSOR, fifteen numbered filters, FBE_INIT, sixteen
        /// numbered FBE nodes, and FBE last. In total it adds 36 block entries and 177 parameter
        /// entries. Every key starts with EEPT.Processing, so the category is part of each key.
        /// </summary>
        private void InitProcessingTextMapping()
        {
#region Filter 15
            // Block number 1 is named LEVEL. The same literal is repeated as the second element of
            // each LEVEL parameter key below. If the two spellings ever differ, those parameter
            // keys no longer match the name that the block-number lookup returns.
            _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)1), "LEVEL");
          // LEVEL parameters use only the numbers 1, 2, 6, 7 and 8; 3, 4 and 5 have no entry under
          // this block. Parameter numbers are therefore identifiers, not positions in a list.
          _ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "LEVEL", (ushort)1), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "LEVEL", (ushort)2), "MUTE");
// MAX_GAIN (6) and MIN_GAIN (7) sit directly after MUTE (2) in the code, but their numbers are not
// consecutive with it. The number comes only from the literal in each key, never from the order of
// the Add calls.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "LEVEL", (ushort)6), "MAX_GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "LEVEL", (ushort)7), "MIN_GAIN");
// LABEL is parameter 8 of LEVEL, the highest number this block uses.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "LEVEL", (ushort)8), "LABEL");
// DELAY is this block's name (number 2) and also, further down, the name of COMPRESSOR parameter
// 9. The two uses live in different tables, and the compressor key also carries the block name, so
// the keys never coincide.
_BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)2), "DELAY");
 // ENABLE is parameter 1 here and in COMPRESSOR, but parameter 7 in each filter and in FBE.
 // Translating ENABLE back to a number therefore also needs the block name.
 _ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "DELAY", (ushort)1), "ENABLE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "DELAY", (ushort)2), "VALUE");
 // COMPRESSOR is block 3, and its nine parameters are numbered 1 through 9 with no gaps.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)3), "COMPRESSOR");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "COMPRESSOR", (ushort)1), "ENABLE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "COMPRESSOR", (ushort)2), "GROUP");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "COMPRESSOR", (ushort)3), "POST_GAIN");
// THRESHOLD, ATTACK, RATIO and RELEASE take numbers 4 to 7 in that order; swapping two literals
// would swap which incoming number shows which name.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "COMPRESSOR", (ushort)4), "THRESHOLD");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "COMPRESSOR", (ushort)5), "ATTACK");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "COMPRESSOR", (ushort)6), "RATIO");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "COMPRESSOR", (ushort)7), "RELEASE");
// DELAY_ENABLE (8) and DELAY (9) are compressor parameters. They are separate from block 2, which
// is also named DELAY, and from that block's ENABLE parameter 1.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "COMPRESSOR", (ushort)8), "DELAY_ENABLE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "COMPRESSOR", (ushort)9), "DELAY");
 // Filter blocks run from FILTER_1 at number 4 to FILTER_15 at number 18, so FILTER_n has block
 // number n + 3. For example, FILTER_7 is 7 + 3 = 10, which matches its entry below.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)4), "FILTER_1");

// Every filter block carries the same seven parameters with the same numbers: TYPE 1, FCY 2, GAIN
// 3, SLOPE 4, SFT 5, BW 6, ENABLE 7. Keeping the filters alike means repeating any change in all
// fifteen groups.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_1", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_1", (ushort)2), "FCY");
// GAIN is parameter 3 in a filter but parameter 1 under LEVEL. The same name comes from different
// numbers depending on the block.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_1", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_1", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_1", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_1", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_1", (ushort)7), "ENABLE");
 // FILTER_2 is block 5, which is 2 + 3. Its seven parameter keys differ from FILTER_1's only in
 // the block-name element.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)5), "FILTER_2");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_2", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_2", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_2", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_2", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_2", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_2", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_2", (ushort)7), "ENABLE");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)6), "FILTER_3");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_3", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_3", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_3", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_3", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_3", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_3", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_3", (ushort)7), "ENABLE");
 // FILTER_4 is block 7, which is 4 + 3. From here on each filter block number is exactly one more
 // than the previous one.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)7), "FILTER_4");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_4", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_4", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_4", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_4", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_4", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_4", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_4", (ushort)7), "ENABLE");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)8), "FILTER_5");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_5", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_5", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_5", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_5", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_5", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_5", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_5", (ushort)7), "ENABLE");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)9), "FILTER_6");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_6", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_6", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_6", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_6", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_6", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_6", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_6", (ushort)7), "ENABLE");
 // FILTER_7 is block 10. Because its name ends in 7, it is easy to confuse with block 7, which is
 // FILTER_4.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)10), "FILTER_7");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_7", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_7", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_7", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_7", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_7", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_7", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_7", (ushort)7), "ENABLE");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)11), "FILTER_8");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_8", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_8", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_8", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_8", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_8", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_8", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_8", (ushort)7), "ENABLE");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)12), "FILTER_9");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_9", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_9", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_9", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_9", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_9", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_9", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_9", (ushort)7), "ENABLE");
 // FILTER_10 is block 13, which is 10 + 3. A parameter of this block is reached only through the
 // exact text FILTER_10, not FILTER_1 or the number 13.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)13), "FILTER_10");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_10", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_10", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_10", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_10", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_10", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_10", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_10", (ushort)7), "ENABLE");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)14), "FILTER_11");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_11", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_11", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_11", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_11", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_11", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_11", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_11", (ushort)7), "ENABLE");
 // FILTER_12 is block 15, which is 12 + 3.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)15), "FILTER_12");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_12", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_12", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_12", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_12", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_12", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_12", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_12", (ushort)7), "ENABLE");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)16), "FILTER_13");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_13", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_13", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_13", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_13", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_13", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_13", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_13", (ushort)7), "ENABLE");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)17), "FILTER_14");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_14", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_14", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_14", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_14", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_14", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_14", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_14", (ushort)7), "ENABLE");
 // FILTER_15 at 18 is the last filter block. This method assigns no block number 19, and the next
 // block entry uses 20.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)18), "FILTER_15");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_15", (ushort)1), "TYPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_15", (ushort)2), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_15", (ushort)3), "GAIN");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_15", (ushort)4), "SLOPE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_15", (ushort)5), "SFT");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_15", (ushort)6), "BW");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FILTER_15", (ushort)7), "ENABLE");
 // FBE_INIT is block 20. Its only parameter is ACTUAL_FIXED_NODES at number 1.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)20), "FBE_INIT");

// Parameter 1 of FBE_INIT is ACTUAL_FIXED_NODES, while FBE itself uses number 2 for
// MAX_REQ_FIXED_NODES. The two sit under different block names.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_INIT", (ushort)1), "ACTUAL_FIXED_NODES");
 // FBE node blocks run from FBE_NODE_1 at 21 to FBE_NODE_16 at 36, so FBE_NODE_n is block n + 20.
 // For example, FBE_NODE_9 is 9 + 20 = 29, which matches its entry below.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)21), "FBE_NODE_1");

// Each node block has three parameters: FCY 1, Q 2 and DEPTH 3. FCY is 1 here but 2 in the filter
// blocks.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_1", (ushort)1), "FCY");
// Q is parameter 2 of a node, while FBE's own Q further down is parameter 6. They are distinct
// keys because the block names differ.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_1", (ushort)2), "Q");
// DEPTH is node parameter 3. FBE's DEPTH_MODE at number 3 is a different name under a different
// block, so the shared number does not matter.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_1", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)22), "FBE_NODE_2");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_2", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_2", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_2", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)23), "FBE_NODE_3");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_3", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_3", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_3", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)24), "FBE_NODE_4");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_4", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_4", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_4", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)25), "FBE_NODE_5");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_5", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_5", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_5", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)26), "FBE_NODE_6");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_6", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_6", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_6", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)27), "FBE_NODE_7");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_7", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_7", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_7", (ushort)3), "DEPTH");
 // FBE_NODE_8 is block 28, which is 8 + 20.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)28), "FBE_NODE_8");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_8", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_8", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_8", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)29), "FBE_NODE_9");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_9", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_9", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_9", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)30), "FBE_NODE_10");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_10", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_10", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_10", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)31), "FBE_NODE_11");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_11", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_11", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_11", (ushort)3), "DEPTH");
 // FBE_NODE_12 is block 32, which is 12 + 20. Its keys repeat the FCY, Q, DEPTH pattern with only
 // the block-name text changed.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)32), "FBE_NODE_12");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_12", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_12", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_12", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)33), "FBE_NODE_13");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_13", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_13", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_13", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)34), "FBE_NODE_14");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_14", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_14", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_14", (ushort)3), "DEPTH");
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)35), "FBE_NODE_15");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_15", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_15", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_15", (ushort)3), "DEPTH");
 // FBE_NODE_16 at 36 is the highest block number this method assigns in the Processing category.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)36), "FBE_NODE_16");

_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_16", (ushort)1), "FCY");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_16", (ushort)2), "Q");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE_NODE_16", (ushort)3), "DEPTH");
 // FBE takes block number 0, the lowest in the category, even though it is added last. Its key is
 // made of the category and the number alone, so its position in this sequence does not change the
 // key.
 _BlockNumberToText.Add(Tuple.Create(EEPT.Processing, (ushort)0), "FBE");

// FBE's seven parameters are numbered 1 to 7 with no gaps. TARGET_GAIN_BF is parameter 1.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE", (ushort)1), "TARGET_GAIN_BF");
// MAX_REQ_FIXED_NODES is FBE parameter 2. It is a separate entry from ACTUAL_FIXED_NODES, which is
// parameter 1 of FBE_INIT (block 20).
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE", (ushort)2), "MAX_REQ_FIXED_NODES");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE", (ushort)3), "DEPTH_MODE");
// MODE is FBE parameter 4, and DEPTH_MODE is parameter 3. Both are read through the block name
// FBE, not through block number 0.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE", (ushort)4), "MODE");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE", (ushort)5), "RING_ELIMINATION");
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE", (ushort)6), "Q");
// ENABLE closes the FBE group at number 7, the same number it has in every filter block. With this
// entry the Processing category holds 36 blocks, numbered 0 to 18 and 20 to 36.
_ParameterNumberToText.Add(Tuple.Create(EEPT.Processing, "FBE", (ushort)7), "ENABLE");
#endregion     
        }
    }
}
