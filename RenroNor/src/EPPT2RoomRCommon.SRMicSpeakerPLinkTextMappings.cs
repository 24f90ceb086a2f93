/*
 * Builds lookup tables that turn numeric block and parameter identifiers into text names for three
 * device kinds: SR microphone, speaker and P-Link input. Each of the three methods adds entries to
 * two shared collections of this partial class, _BlockNumberToText and _ParameterNumberToText. A
 * block entry is keyed by device kind and block number. A parameter entry is keyed by device kind,
 * the block's text name and the parameter number. Translating a parameter therefore takes two
 * steps: first turn the block number into its name, then use that name to find the parameter name.
 * Both collections must already exist before any of these methods runs, or the first Add call
 * fails on a null reference.
 */
using System;
using System.Diagnostics.Eventing.Reader;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        #region Initialization
        /// <summary>
        /// Fills the SR_MICROPHONE part of both tables. Block numbers used are 1 and 4 through 12;
        /// blocks 2 and 3 get no entry here. So a block-number lookup for them finds nothing from
        /// this method.
        /// </summary>
        private void InitSRMicrophoneTextMapping ()
        {
            // The block name added here, "LEVEL", is the same string used as the middle part of
            // the parameter keys that follow. If the name is renamed in one place but not the
            // other, the parameters can no longer be reached through the block's text.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SR_MICROPHONE, 1), "LEVEL");
            // The EEPT value is part of every key, so "LEVEL" and its parameter numbers can be
            // reused by SPEAKER and P_LINK_IN without the entries colliding.
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "LEVEL", 1), "GAIN_FINE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "LEVEL", 3), "PHAN_PWR");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "LEVEL", 4), "GAIN_COARSE");
            // LEVEL parameter numbers jump from 4 to 7, so 5 and 6 have no text for the
            // microphone. MAX_GAIN and MIN_GAIN sit at 7 and 8, the same numbers the speaker uses.
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "LEVEL", 7), "MAX_GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "LEVEL", 8), "MIN_GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "LEVEL", 9), "DIG_SRC");
            // AGC is block 4. Its four parameters are GAIN, TARGET_LEVEL, RESPONSE_TIME and
            // THRESHOLD, numbered 1 to 4.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SR_MICROPHONE, 4), "AGC");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "AGC", 1), "GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "AGC", 2), "TARGET_LEVEL");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "AGC", 3), "RESPONSE_TIME");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "AGC", 4), "THRESHOLD");
            // AGC_ALC has one parameter, MODE. It does not clash with the MODE under GATING
            // because the block name is part of each parameter key.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SR_MICROPHONE, 5), "AGC_ALC");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "AGC_ALC", 1), "MODE");
            // GATING is the largest microphone block, with parameters numbered 1 to 11 and no
            // gaps.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SR_MICROPHONE, 6), "GATING");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "GATING", 1), "GROUP");
            // "NONE" is added the same way as every other name string, as the text for GATING
            // parameter 2.
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "GATING", 2), "NONE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "GATING", 3), "MODE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "GATING", 4), "CHAIRMAN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "GATING", 5), "PA_ADAPT");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "GATING", 6), "ADAPT_AMB");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "GATING", 7), "AMB_LEVEL");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "GATING", 8), "OFF_ATTEN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "GATING", 9), "GATE_RATIO");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "GATING", 10), "HOLD_TIME");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "GATING", 11), "DECAY_RATE");
            // The four filter blocks, numbers 7 to 10, each get the same seven parameter names in
            // the same order. So FILTER_k is microphone block k + 6. For example, block 9 gives
            // "FILTER_3", and key (SR_MICROPHONE, "FILTER_3", 2) gives "FCY".
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SR_MICROPHONE, 7), "FILTER_1");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_1", 7), "ENABLE");
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SR_MICROPHONE, 8), "FILTER_2");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_2", 7), "ENABLE");
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SR_MICROPHONE, 9), "FILTER_3");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_3", 7), "ENABLE");
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SR_MICROPHONE, 10), "FILTER_4");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "FILTER_4", 7), "ENABLE");
            // EBUSS is microphone block 11, with a single parameter, CHAN, at number 1.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SR_MICROPHONE, 11), "EBUSS");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "EBUSS", 1), "CHAN");
            // SIG_GEN is the last microphone block, 12. Its ENABLE is parameter 3 and GAIN is 4,
            // unlike the filter blocks, where ENABLE comes last at 7.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SR_MICROPHONE, 12), "SIG_GEN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "SIG_GEN", 1), "TYPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "SIG_GEN", 2), "FCY");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "SIG_GEN", 3), "ENABLE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SR_MICROPHONE, "SIG_GEN", 4), "GAIN");
        }


        /// <summary>
        /// Fills the SPEAKER part of both tables, with blocks numbered 1 to 10 and no gaps. Block
        /// numbers here differ from the microphone's for blocks with the same name. For example,
        /// FILTER_1 is speaker block 2 but microphone block 7, so the EEPT value must always be
        /// part of the lookup.
        /// </summary>
        private void InitSpeakerTextMapping ()
        {
            // Speaker LEVEL uses parameters 1, 2, 3, 7 and 8. Numbers 4 to 6 have no text, and
            // parameter 3 is POLARITY here where the microphone has PHAN_PWR.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SPEAKER, 1), "LEVEL");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "LEVEL", 3), "POLARITY");
            // MAX_GAIN and MIN_GAIN share numbers 7 and 8 with the microphone's LEVEL block.
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "LEVEL", 7), "MAX_GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "LEVEL", 8), "MIN_GAIN");
            // Speaker filters are blocks 2 to 5, so FILTER_k is speaker block k + 1. They use the
            // same seven parameter names and numbers as the microphone filters.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SPEAKER, 2), "FILTER_1");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_1", 7), "ENABLE");
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SPEAKER, 3), "FILTER_2");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_2", 7), "ENABLE");
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SPEAKER, 4), "FILTER_3");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_3", 7), "ENABLE");
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.SPEAKER, 5), "FILTER_4");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "FILTER_4", 7), "ENABLE");
            // GRAPHICEQ puts ENABLE at parameter 1, which shifts every band up by one. Parameter n
            // maps to GAIN_(n − 1), so parameter 11 is GAIN_10. For example, SPEAKER block 6,
            // parameter 3 resolves first to "GRAPHICEQ" and then to "GAIN_2".
            _BlockNumberToText.Add (new Tuple<EEPT, ushort>(EEPT.SPEAKER, 6), "GRAPHICEQ");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "GRAPHICEQ", 1), "ENABLE");
            // Band names run GAIN_1 through GAIN_10 across parameter numbers 2 through 11.
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "GRAPHICEQ", 2), "GAIN_1");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "GRAPHICEQ", 3), "GAIN_2");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "GRAPHICEQ", 4), "GAIN_3");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "GRAPHICEQ", 5), "GAIN_4");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "GRAPHICEQ", 6), "GAIN_5");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "GRAPHICEQ", 7), "GAIN_6");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "GRAPHICEQ", 8), "GAIN_7");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "GRAPHICEQ", 9), "GAIN_8");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "GRAPHICEQ", 10), "GAIN_9");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "GRAPHICEQ", 11), "GAIN_10");
            // LIMITER is block 7 with two parameters: ENABLE at 1 and THRESHOLD at 2.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort>(EEPT.SPEAKER, 7), "LIMITER");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "LIMITER", 1), "ENABLE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "LIMITER", 2), "THRESHOLD");
            // DELAY is a block name here, block 8. The COMPRESSOR block below also has a parameter
            // named DELAY. The two are separate keys because one lives in the block table and the
            // other in the parameter table.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort>(EEPT.SPEAKER, 8), "DELAY");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "DELAY", 1), "ENABLE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "DELAY", 2), "VALUE");
            // COMPRESSOR is block 9 with parameters 1 to 9. Parameter 8 (DELAY_ENABLE) and
            // parameter 9 (DELAY) belong to this block, not to block 8.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort>(EEPT.SPEAKER, 9), "COMPRESSOR");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "COMPRESSOR", 1), "ENABLE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "COMPRESSOR", 2), "GROUP");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "COMPRESSOR", 3), "POST_GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "COMPRESSOR", 4), "THRESHOLD");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "COMPRESSOR", 5), "ATTACK");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "COMPRESSOR", 6), "RATIO");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "COMPRESSOR", 7), "RELEASE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "COMPRESSOR", 8), "DELAY_ENABLE");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "COMPRESSOR", 9), "DELAY");
            // Speaker EBUSS has only parameter 2, REF_CHAN. Parameter 1 gets no text for the
            // speaker, whereas the microphone's EBUSS uses 1 for CHAN.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort>(EEPT.SPEAKER, 10), "EBUSS");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.SPEAKER, "EBUSS", 2), "REF_CHAN");
        }


        /// <summary>
        /// Fills the P_LINK_IN part of both tables with one block, LEVEL, as block 1. A lookup for
        /// any other P_LINK_IN block number finds nothing from this method.
        /// </summary>
        private void InitPLinkInTextMapping ()
        {
            // Shares the "LEVEL" block name with the other two device kinds. The entries stay
            // apart because P_LINK_IN is part of the key.
            _BlockNumberToText.Add (new Tuple<EEPT, ushort> (EEPT.P_LINK_IN, 1), "LEVEL");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.P_LINK_IN, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.P_LINK_IN, "LEVEL", 2), "MUTE");
            // For P_LINK_IN, MAX_GAIN and MIN_GAIN are parameters 5 and 6, not 7 and 8 as for the
            // microphone and speaker. So (P_LINK_IN, "LEVEL", 7) has no entry here.
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.P_LINK_IN, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add (new Tuple<EEPT, String, ushort>(EEPT.P_LINK_IN, "LEVEL", 6), "MIN_GAIN");
        }
        #endregion
    }
}
