/*
 * Fills the class's two name tables for the Output_Line processing type: each block number gets a
 * block name, and each parameter number inside a named block gets a parameter name. Block entries
 * are keyed by the type and a block number. Parameter entries are keyed by the type, the block's
 * name string and a parameter number, so the block name string is what ties a parameter entry to
 * its block entry.
 */
using System;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Registers ten blocks, numbered 1 to 10, with their parameters. Each Add builds a new
        /// Tuple instance. Tuple compares its components by value, so a later lookup built from
        /// equal values matches the entry even though it is a different object.
        /// </summary>
        private void InitOutputLineTextMapping()
        {
            // Block number 1 is named LEVEL. Its parameter numbers run 1 to 4 and then 7 to 9, so
            // no names are registered for parameters 5 and 6 of this block.
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, 1), "LEVEL");
            // The string component must equal the block text from the line above exactly, because
            // string equality inside a Tuple is ordinal and case-sensitive. The @ verbatim prefix
            // makes no difference here because the literal has no escapes, so @"LEVEL" and "LEVEL"
            // produce the same key.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, @"LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, @"LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, @"LEVEL", 3), "POLARITY");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, @"LEVEL", 4), "MICLINE");
            // Numbering resumes at 7 after 4. A lookup of LEVEL parameter 5 or 6 finds no entry
            // from this method.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, @"LEVEL", 7), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, @"LEVEL", 8), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, @"LEVEL", 9), "DIG_CPY");
            // FILTER_1 through FILTER_4 take block numbers 2 to 5 and repeat one seven-parameter
            // layout, from TYPE at 1 to ENABLE at 7. Block number n maps to FILTER_(n-1); for
            // example, block 3 gives FILTER_2.
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, 2), "FILTER_1");
            // Parameter names only need to be unique within a block. GAIN is parameter 1 under
            // LEVEL and parameter 3 here, and the keys differ because each one carries its block
            // name.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_1", 7), "ENABLE");
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, 3), "FILTER_2");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_2", 7), "ENABLE");
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, 4), "FILTER_3");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_3", 7), "ENABLE");
            // Renaming a filter block means changing its block text and the string in all seven of
            // its parameter keys together. Otherwise the parameters are left under a name that no
            // block entry produces.
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, 5), "FILTER_4");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "FILTER_4", 7), "ENABLE");
            // GRAPHICEQ is block 6. ENABLE is parameter 1, followed by ten gains. Parameter p in
            // the range 2 to 11 maps to GAIN_(p-1); for example, 5 gives GAIN_4 and 11 gives
            // GAIN_10.
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, 6), "GRAPHICEQ");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "GRAPHICEQ", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "GRAPHICEQ", 2), "GAIN_1");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "GRAPHICEQ", 3), "GAIN_2");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "GRAPHICEQ", 4), "GAIN_3");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "GRAPHICEQ", 5), "GAIN_4");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "GRAPHICEQ", 6), "GAIN_5");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "GRAPHICEQ", 7), "GAIN_6");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "GRAPHICEQ", 8), "GAIN_7");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "GRAPHICEQ", 9), "GAIN_8");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "GRAPHICEQ", 10), "GAIN_9");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "GRAPHICEQ", 11), "GAIN_10");
            // LIMITER (block 7) and DELAY (block 8) each register just two parameters: ENABLE at 1
            // and a value at 2.
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, 7), "LIMITER");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "LIMITER", 1), "ENABLE");
            // This THRESHOLD is separate from the COMPRESSOR's THRESHOLD at parameter 4, because
            // the block name in the key differs.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "LIMITER", 2), "THRESHOLD");
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, 8), "DELAY");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "DELAY", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "DELAY", 2), "VALUE");
            // COMPRESSOR is block 9 and has the largest contiguous parameter range here, 1 to 9.
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, 9), "COMPRESSOR");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "COMPRESSOR", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "COMPRESSOR", 2), "GROUP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "COMPRESSOR", 3), "POST_GAIN");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "COMPRESSOR", 4), "THRESHOLD");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "COMPRESSOR", 5), "ATTACK");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "COMPRESSOR", 6), "RATIO");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "COMPRESSOR", 7), "RELEASE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "COMPRESSOR", 8), "DELAY_ENABLE");
            // DELAY appears here as a parameter name, while block 8 uses DELAY as a block name.
            // Block names and parameter names live in separate tables, so the two entries do not
            // collide.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "COMPRESSOR", 9), "DELAY");
            // EBUSS is block 10, the highest block number registered for Output_Line here.
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, 10), "EBUSS");
            // This is the only parameter registered under EBUSS, and it is numbered 2. No name is
            // added for EBUSS parameter 1.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, string, UInt16>(EPPT2RoomRCommon.EEPT.Output_Line, "EBUSS", 2), "REF_CHAN");
        }
    }
}
