using System;
using ICSharpCode.SharpZipLib.Zip;
using System.CodeDom;
using System.Security.Policy;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Parameter keys use the block's text rather than its number, so each block name here must
        /// match, character for character, the string used in the parameter entries that follow.
        /// Renaming a block means renaming it in all of its parameter keys too.
        /// </summary>
        private void InitMicrophoneTextMapping()
        {
            // Block and parameter numbers are the processor's own codes, not list positions. Gaps
            // such as the missing 5 and 6 in LEVEL are left as they stand, and entries must not be
            // renumbered to close them.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "LEVEL", 1), "GAIN_FINE"); // outb PA_PNUM_IPDR_GAIN_DB_FINE
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "LEVEL", 2), "MUTE"); // outb PA_PNUM_IPDR_MUTE
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "LEVEL", 3), "PHAN_PWR"); // outb PA_PNUM_IPDR_PHANTOM
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "LEVEL", 4), "GAIN_COARSE"); // outb PA_PNUM_IPDR_GAIN_DB_COURSE
            // Parameter numbers jump from 4 to 7 here. A code of 5 or 6 under LEVEL has no name in
            // this table.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "LEVEL", 7), "MAX_GAIN"); // outb PA_PNUM_IPDR_GAIN_MAX
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "LEVEL", 8), "MIN_GAIN"); // outb PA_PNUM_IPDR_GAIN_MIN
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "LEVEL", 9), "DIG_SRC"); // outb PA_PNUM_IPDR_DIGITAL_SRC
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 2), "AEC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "AEC", 1), "ENABLE"); // outb PA_PNUM_IPDR_AEC_ENABLE
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "AEC", 2), "NLP"); // outb PA_PNUM_IPDR_AEC_NLP
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "AEC", 3), "PTT"); // outb PA_PNUM_IPDR_AEC_PTT
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "AEC", 4), "PTT_THR"); // sinb PA_PNUM_IPDR_AEC_PTT_THRESHOLD_DB
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 3), "NC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "NC", 1), "ENABLE"); // outb PA_PNUM_IPDR_NC_ENABLE
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "NC", 2), "DEPTH"); // sinb PA_PNUM_IPDR_NC_DEPTH
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 4), "AGC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "AGC", 1), "GAIN"); // sinb PA_PNUM_IPDR_AGC_MAX_GAIN_DB
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "AGC", 2), "TARGET_LEVEL"); // sinb PA_PNUM_IPDR_AGC_TARGET_DB_FS
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "AGC", 3), "RESPONSE_TIME"); // sinb PA_PNUM_IPDR_AGC_RESPONSE_TIM
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "AGC", 4), "THRESHOLD"); // sinb PA_PNUM_IPDR_AGC_THRESHOLD_DB
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 5), "AGC_ALC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "AGC_ALC", 1), "MODE"); // outb PA_PNUM_IPDR_AGC_ALC_SELECT

            // GATING uses parameter numbers 1 through 11 with no gaps. Each one maps to a
            // different field of the same gate call shown in the trailing comments.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 6), "GATING");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "GATING", 1), "GROUP"); // call PA_DPNUM_IPDR_AGATE: outw PA_PNUM_IPDR_AGATE_GRPNUM
            // The text for parameter 2 is "NONE", while its trailing comment names a different
            // field. Both are kept as they are.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "GATING", 2), "NONE"); // call PA_DPNUM_IPDR_AGATE: outb PA_PNUM_IPDR_AGATE_PRISEC
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "GATING", 3), "MODE"); // call PA_DPNUM_IPDR_AGATE: outb PA_PNUM_IPDR_AGATE_MODE
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "GATING", 4), "CHAIRMAN"); // call PA_DPNUM_IPDR_AGATE: outb PA_PNUM_IPDR_AGATE_CHAIRMAN
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "GATING", 5), "PA_ADAPT"); // call PA_DPNUM_IPDR_AGATE: outb PA_PNUM_IPDR_AGATE_PA_ADAPT_ENA
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "GATING", 6), "ADAPT_AMB"); // call PA_DPNUM_IPDR_AGATE: outb PA_PNUM_IPDR_AGATE_ADAPT_AMBIENT
            // The trailing comments mark parameters 7 to 9 as scaled by 10. That scaling lives in
            // whatever produces the value; this table only supplies the name.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "GATING", 7), "AMB_LEVEL"); // call PA_DPNUM_IPDR_AGATE: sinw PA_PNUM_IPDR_AGATE_AMBIENT_LEVEL_DB * 10
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "GATING", 8), "OFF_ATTEN"); // call PA_DPNUM_IPDR_AGATE: sinw PA_PNUM_IPDR_AGATE_OFF_ATTEN_DB * 10
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "GATING", 9), "GATE_RATIO"); // call PA_DPNUM_IPDR_AGATE: sinw PA_PNUM_IPDR_AGATE_GATING_RATIO_DB * 10
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "GATING", 10), "HOLD_TIME"); // call PA_DPNUM_IPDR_AGATE: outb PA_PNUM_IPDR_AGATE_HOLD_TIME_SEC
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "GATING", 11), "DECAY_RATE"); // call PA_DPNUM_IPDR_AGATE: sinb PA_PNUM_IPDR_AGATE_DECAY_RATE_DBPS
            // FILTER_1 to FILTER_4 are block numbers 7 to 10 and share one parameter layout, 1
            // through 7. The parameter numbers repeat across the four blocks, and only the block
            // name in the key tells them apart. Any new filter block needs its own name so its
            // keys stay distinct.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 7), "FILTER_1");
            // This is confusing. PA_DPNUM_IPDR_FILTER (0x3913) is the type for both the FILTER_1 and FILTER_2 blocks
            // 0x3813 is the FILTER_1 block. 
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_1", 1), "TYPE"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_TYPE for block 0x3813
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_1", 2), "FCY"); // call PA_DPNUM_IPDR_FILTER: sinw PA_PNUM_IPDR_FILTER_FREQUENCY_HZ for block 0x3813
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_1", 3), "GAIN"); // call PA_DPNUM_IPDR_FILTER: sinw PA_PNUM_IPDR_FILTER_GAIN_DB for block 0x3813
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_1", 4), "SLOPE"); // call PA_DPNUM_IPDR_FILTER: outw PA_PNUM_IPDR_FILTER_3_POLE_SLOPE for block 0x3813
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_1", 5), "SFT"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_SHIFT for block 0x3813
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_1", 6), "BW"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_BW_OCTAVE for block 0x3813
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_1", 7), "ENABLE"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_ENABLE for block 0x3813

            // FILTER_2 repeats FILTER_1's parameter numbers and names exactly, with a different
            // block name in each key. The trailing comments give 0x3814 as its block.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 8), "FILTER_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_2", 1), "TYPE"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_TYPE for block 0x3814
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_2", 2), "FCY"); // call PA_DPNUM_IPDR_FILTER: sinw PA_PNUM_IPDR_FILTER_FREQUENCY_HZ for block 0x3814
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_2", 3), "GAIN"); // call PA_DPNUM_IPDR_FILTER: sinw PA_PNUM_IPDR_FILTER_GAIN_DB for block 0x3814
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_2", 4), "SLOPE"); // call PA_DPNUM_IPDR_FILTER: outw PA_PNUM_IPDR_FILTER_3_POLE_SLOPE for block 0x3814
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_2", 5), "SFT"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_SHIFT for block 0x3814
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_2", 6), "BW"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_BW_OCTAVE for block 0x3814
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_2", 7), "ENABLE"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_ENABLE for block 0x3814

            // FILTER_3 follows the same seven-parameter layout. The trailing comments give 0x3815
            // as its block.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 9), "FILTER_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_3", 1), "TYPE"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_TYPE for block 0x3815
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_3", 2), "FCY"); // call PA_DPNUM_IPDR_FILTER: sinw PA_PNUM_IPDR_FILTER_FREQUENCY_HZ for block 0x3815
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_3", 3), "GAIN"); // call PA_DPNUM_IPDR_FILTER: sinw PA_PNUM_IPDR_FILTER_GAIN_DB for block 0x3815
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_3", 4), "SLOPE"); // call PA_DPNUM_IPDR_FILTER: outw PA_PNUM_IPDR_FILTER_3_POLE_SLOPE for block 0x3815
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_3", 5), "SFT"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_SHIFT for block 0x3815
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_3", 6), "BW"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_BW_OCTAVE for block 0x3815
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_3", 7), "ENABLE"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_ENABLE for block 0x3815
            // FILTER_4 is the last filter block in this table. The trailing comments give 0x3816
            // as its block.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 10), "FILTER_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_4", 1), "TYPE"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_TYPE for block 0x3816
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_4", 2), "FCY"); // call PA_DPNUM_IPDR_FILTER: sinw PA_PNUM_IPDR_FILTER_FREQUENCY_HZ for block 0x3816
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_4", 3), "GAIN"); // call PA_DPNUM_IPDR_FILTER: sinw PA_PNUM_IPDR_FILTER_GAIN_DB for block 0x3816
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_4", 4), "SLOPE"); // call PA_DPNUM_IPDR_FILTER: outw PA_PNUM_IPDR_FILTER_3_POLE_SLOPE for block 0x3816
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_4", 5), "SFT"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_SHIFT for block 0x3816
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_4", 6), "BW"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_BW_OCTAVE for block 0x3816
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "FILTER_4", 7), "ENABLE"); // call PA_DPNUM_IPDR_FILTER: outb PA_PNUM_IPDR_FILTER_ENABLE for block 0x3816

            // EBUSS has a single parameter. Its trailing comment uses an input form where the
            // other blocks use output forms.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 11), "EBUSS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "EBUSS", 1), "CHAN"); //inw PA_PNUM_IPDR_EBUSS_CHAN

            // Under SIG_GEN, ENABLE is parameter 3 and GAIN is parameter 4. This order differs
            // from FILTER, where ENABLE is last, so names cannot be assumed from one block to
            // another.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_MIC_IN, 12), "SIG_GEN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "SIG_GEN", 1), "TYPE"); // call PA_DPNUM_IPDR_SIG_GEN: outb PA_PNUM_IPDR_SIG_GEN_TYPE
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "SIG_GEN", 2), "FCY"); // call PA_DPNUM_IPDR_SIG_GEN: sinw PA_PNUM_IPDR_SIG_GEN_FREQUENCY_HZ
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "SIG_GEN", 3), "ENABLE"); // call PA_DPNUM_IPDR_SIG_GEN: outb PA_PNUM_IPDR_SIG_GEN_ENABLE
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_MIC_IN, "SIG_GEN", 4), "GAIN"); // call PA_DPNUM_IPDR_SIG_GEN: sinw PA_PNUM_IPDR_SIG_GEN_LEVEL_DB_FS
        }

        /// <summary>
        /// Fader blocks have only LEVEL, block number 1. Like every other table here, the fader
        /// keys are tied to their EEPT value, so the name "LEVEL" can repeat across device types
        /// without colliding.
        /// </summary>
        private void InitFaderTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_FADER, 1), "LEVEL");
            // Parameters 1, 6 and 7 are noted as handled after ProcessDanteParameterPair, while
            // MUTE has its own call. The order of those calls sits outside this table; only the
            // number-to-name mapping is set here.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_FADER, "LEVEL", 1), "GAIN"); // call after ProcessDanteParameterPair: PA_PNUM_FADER_GAIN_DB
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_FADER, "LEVEL", 2), "MUTE"); // call PA_DPNUM_FADER_MUTE: outb PA_PNUM_FADER_MUTE
            // Fader parameter numbers skip 3 to 5. Any code in that range under a fader's LEVEL
            // block has no name here.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_FADER, "LEVEL", 6), "MAX_GAIN"); // call after ProcessDanteParameterPair: PA_PNUM_FADER_GAIN_MAX
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_FADER, "LEVEL", 7), "MIN_GAIN"); // call after ProcessDanteParameterPair: PA_PNUM_FADER_GAIN_MIN
        }

        /// <summary>
        /// The networked send channel has one block with two parameters. LABEL is noted as a string
        /// value rather than a numeric one.
        /// </summary>
        private void InitDanteTxTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_DANTE_TX, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_DANTE_TX, "LEVEL", 1), "MUTE"); //call PA_DPNUM_DANTE_TX_MUTE: outb PA_PNUM_DANTE_TX_MUTE
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_DANTE_TX, "LEVEL", 2), "LABEL"); //call PA_DPNUM_DANTE_TX_LABEL: strsb PA_PNUM_DANTE_TX_LABEL
        }

        /// <summary>
        /// The receive channel uses the same block number, parameter numbers and names as the send
        /// channel. Its keys still differ from the send entries because the EEPT value is
        /// EPI_DANTE_RX.
        /// </summary>
        private void InitDanteRxTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.EPI_DANTE_RX, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_DANTE_RX, "LEVEL", 1), "MUTE"); //call PA_DPNUM_DANTE_TX_MUTE: outb PA_PNUM_DANTE_TX_MUTE
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.EPI_DANTE_RX, "LEVEL", 2), "LABEL"); //call PA_DPNUM_DANTE_TX_LABEL: strsb PA_PNUM_DANTE_TX_LABEL
        }
    }
}
