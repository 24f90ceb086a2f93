/*
 * Fills two shared lookup tables that turn numeric addresses into text names for three EEPT kinds:
 * Speaker, PLink_In and GPIO. _BlockNumberToText maps an (EEPT, block number) pair to a block
 * name. _ParameterNumberToText maps an (EEPT, block name, parameter number) triple to a parameter
 * name. Naming a parameter therefore takes two steps: the block number resolves to its block name,
 * and that name, not the number, becomes part of the parameter key. Each of the three init methods
 * adds only keys for its own EEPT, so none of them adds a key that another one adds.
 */
using System;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Registers the Speaker tables: ten blocks numbered 1 to 10, each followed by its
        /// parameters. Every parameter key repeats the block name as a literal string. If a block
        /// is renamed here, that string must change in every parameter line under it too, or those
        /// parameters stop matching the name that the block number resolves to.
        /// </summary>
        private void InitSpeakerTextMapping()
        {
            // EEPT is part of every key, so block 1 "LEVEL" here is a different entry from block 1
            // "LEVEL" under EEPT.PLink_In.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Speaker, 1), "LEVEL");

            // LEVEL parameters are numbered 1, 2, 3, 7 and 8. Numbers 4 to 6 get no entry, so a
            // key such as (Speaker, "LEVEL", 4) has no text.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "LEVEL", 3), "POLARITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "LEVEL", 7), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "LEVEL", 8), "MIN_GAIN");


            // FILTER_1 to FILTER_4 sit at blocks 2 to 5, so filter k is block k + 1. All four
            // carry the same seven parameter names at the same numbers 1 to 7. For example,
            // (Speaker, 3) gives "FILTER_2", and (Speaker, "FILTER_2", 2) gives "FCY".
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Speaker, 2), "FILTER_1");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_1", 7), "ENABLE");


            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Speaker, 3), "FILTER_2");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_2", 7), "ENABLE");


            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Speaker, 4), "FILTER_3");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_3", 7), "ENABLE");


            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Speaker, 5), "FILTER_4");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "FILTER_4", 7), "ENABLE");


            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Speaker, 6), "GRAPHICEQ");

            // Parameter 1 is ENABLE, which shifts the ten band gains up by one: band n is
            // parameter n + 1. So parameter 2 is GAIN_1, parameter 5 is GAIN_4 and parameter 11 is
            // GAIN_10.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "GRAPHICEQ", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "GRAPHICEQ", 2), "GAIN_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "GRAPHICEQ", 3), "GAIN_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "GRAPHICEQ", 4), "GAIN_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "GRAPHICEQ", 5), "GAIN_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "GRAPHICEQ", 6), "GAIN_5");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "GRAPHICEQ", 7), "GAIN_6");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "GRAPHICEQ", 8), "GAIN_7");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "GRAPHICEQ", 9), "GAIN_8");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "GRAPHICEQ", 10), "GAIN_9");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "GRAPHICEQ", 11), "GAIN_10");


            // LIMITER, and DELAY at block 8, each expose only ENABLE at parameter 1 and one
            // setting at parameter 2.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Speaker, 7), "LIMITER");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "LIMITER", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "LIMITER", 2), "THRESHOLD");


            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Speaker, 8), "DELAY");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "DELAY", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "DELAY", 2), "VALUE");


            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Speaker, 9), "COMPRESSOR");

            // COMPRESSOR has nine parameters. DELAY_ENABLE at 8 and DELAY at 9 are names inside
            // this block and have no link to the DELAY block at number 8, because parameter keys
            // include the block name.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "COMPRESSOR", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "COMPRESSOR", 2), "GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "COMPRESSOR", 3), "POST_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "COMPRESSOR", 4), "THRESHOLD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "COMPRESSOR", 5), "ATTACK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "COMPRESSOR", 6), "RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "COMPRESSOR", 7), "RELEASE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "COMPRESSOR", 8), "DELAY_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "COMPRESSOR", 9), "DELAY");


            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Speaker, 10), "EBUSS");

            // EBUSS has a single entry, at parameter 2. Parameter 1 of this block has no text.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Speaker, "EBUSS", 2), "REF_CHAN");

        }

        /// <summary>
        /// PLink_In has only a LEVEL block, at number 1. Its MAX_GAIN and MIN_GAIN sit at 5 and 6
        /// rather than at 7 and 8 as under Speaker, and it has no POLARITY, so the same parameter
        /// name can sit at a different number for each EEPT.
        /// </summary>
        private void InitPLinkInTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.PLink_In, 1), "LEVEL");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.PLink_In, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.PLink_In, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.PLink_In, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.PLink_In, "LEVEL", 6), "MIN_GAIN");
        }

        /// <summary>
        /// GPIO has one block, PIN at number 1, whose keys are (GPIO, "PIN", 1) for MODE and (GPIO,
        /// "PIN", 2) for STATE.
        /// </summary>
        private void InitGPIOTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.GPIO, 1), "PIN");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.GPIO, "PIN", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.GPIO, "PIN", 2), "STATE");
        }
    }
}
