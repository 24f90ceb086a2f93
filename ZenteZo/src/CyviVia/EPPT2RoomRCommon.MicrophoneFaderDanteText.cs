/*
 * Fills two lookup tables that turn numeric block and parameter identifiers into text names for
 * four EEPT kinds: Microphone, Fader, Dante_Tx and Dante_Rx. _BlockNumberToText is keyed by (EEPT,
 * block number) and gives a block name. _ParameterNumberToText is keyed by (EEPT, block name,
 * parameter number), so a lookup first resolves the block number to its name and then uses that
 * name in the parameter key. Tuple keys compare by their component values, so a freshly built
 * tuple with the same values finds an entry added here.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        #region "Unique to V2B1"
        /// <summary>
        /// Registers twelve Microphone blocks numbered 1 through 12, each followed by its
        /// parameters. Parameter numbers are not always contiguous within a block, so a number with
        /// no entry here has no text name.
        /// </summary>
        private void InitMicrophoneTextMapping ()
        {
            // Traced example: Microphone block 1 resolves to "LEVEL", and then the key
            // (Microphone, "LEVEL", 3) resolves to "PHAN_PWR".
            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 1 ), "LEVEL" );
            // The parameter key holds the block's text rather than its number. Renaming a block
            // string means changing it in every parameter entry of that block as well, or those
            // parameters can no longer be reached through the block lookup.
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "LEVEL", 1 ), "GAIN_FINE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "LEVEL", 2 ), "MUTE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "LEVEL", 3 ), "PHAN_PWR" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "LEVEL", 4 ), "GAIN_COARSE" );
            // LEVEL skips parameter numbers 5 and 6, so (Microphone, "LEVEL", 5) has no entry,
            // while 7, 8 and 9 do.
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "LEVEL", 7 ), "MAX_GAIN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "LEVEL", 8 ), "MIN_GAIN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "LEVEL", 9 ), "DIG_SRC" );

            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 2 ), "AEC" );
            // Names such as "ENABLE" recur in several blocks; the entries stay distinct because
            // the block name is part of each key.
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "AEC", 1 ), "ENABLE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "AEC", 2 ), "NLP" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "AEC", 3 ), "PTT" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "AEC", 4 ), "PTT_THR" );

            // NC has two parameters, 1 and 2, which are the same names used by AEC and the filter
            // blocks but are stored under their own "NC" keys.
            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 3 ), "NC" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "NC", 1 ), "ENABLE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "NC", 2 ), "DEPTH" );

            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 4 ), "AGC" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "AGC", 1 ), "GAIN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "AGC", 2 ), "TARGET_LEVEL" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "AGC", 3 ), "RESPONSE_TIME" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "AGC", 4 ), "THRESHOLD" );

            // AGC_ALC is a separate block with a single parameter and is not a sub-entry of AGC;
            // the underscore in its name has no meaning to the lookup.
            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 5 ), "AGC_ALC" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "AGC_ALC", 1 ), "MODE" );

            // GATING carries the most parameters of any Microphone block, eleven, numbered 1
            // through 11 without gaps.
            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 6 ), "GATING" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "GATING", 1 ), "GROUP" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "GATING", 2 ), "NONE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "GATING", 3 ), "MODE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "GATING", 4 ), "CHAIRMAN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "GATING", 5 ), "PA_ADAPT" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "GATING", 6 ), "ADAPT_AMB" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "GATING", 7 ), "AMB_LEVEL" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "GATING", 8 ), "OFF_ATTEN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "GATING", 9 ), "GATE_RATIO" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "GATING", 10 ), "HOLD_TIME" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "GATING", 11 ), "DECAY_RATE" );

            // Blocks 7 through 10 ("FILTER_1" to "FILTER_4") each list the same seven parameter
            // numbers with the same names; they are told apart only by the block name in the key.
            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 7 ), "FILTER_1" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_1", 1 ), "TYPE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_1", 2 ), "FCY" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_1", 3 ), "GAIN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_1", 4 ), "SLOPE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_1", 5 ), "SFT" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_1", 6 ), "BW" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_1", 7 ), "ENABLE" );

            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 8 ), "FILTER_2" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_2", 1 ), "TYPE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_2", 2 ), "FCY" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_2", 3 ), "GAIN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_2", 4 ), "SLOPE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_2", 5 ), "SFT" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_2", 6 ), "BW" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_2", 7 ), "ENABLE" );

            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 9 ), "FILTER_3" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_3", 1 ), "TYPE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_3", 2 ), "FCY" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_3", 3 ), "GAIN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_3", 4 ), "SLOPE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_3", 5 ), "SFT" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_3", 6 ), "BW" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_3", 7 ), "ENABLE" );

            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 10 ), "FILTER_4" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_4", 1 ), "TYPE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_4", 2 ), "FCY" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_4", 3 ), "GAIN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_4", 4 ), "SLOPE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_4", 5 ), "SFT" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_4", 6 ), "BW" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "FILTER_4", 7 ), "ENABLE" );

            // EBUSS, block 11, has a single parameter, number 1.
            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 11 ), "EBUSS" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "EBUSS", 1 ), "CHAN" );

            // SIG_GEN, block 12, reuses names found in the filter blocks ("TYPE", "FCY", "GAIN",
            // "ENABLE") but under different numbers. Here "ENABLE" is 3 and "GAIN" is 4, whereas
            // in a filter block "GAIN" is 3 and "ENABLE" is 7.
            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Microphone, 12 ), "SIG_GEN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "SIG_GEN", 1 ), "TYPE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "SIG_GEN", 2 ), "FCY" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "SIG_GEN", 3 ), "ENABLE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Microphone, "SIG_GEN", 4 ), "GAIN" );
        }

        /// <summary>
        /// Registers one Fader block, "LEVEL", with parameters 1, 2, 6 and 7; numbers 3 through 5
        /// have no entry.
        /// </summary>
        private void InitFaderTextMapping ()
        {
            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Fader, 1 ), "LEVEL" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Fader, "LEVEL", 1 ), "GAIN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Fader, "LEVEL", 2 ), "MUTE" );
            // The same parameter name can sit under different numbers for different EEPT kinds.
            // Fader "MAX_GAIN" is 6 and "MIN_GAIN" is 7, while for Microphone they are 7 and 8, so
            // a number must always be looked up together with its EEPT.
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Fader, "LEVEL", 6 ), "MAX_GAIN" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Fader, "LEVEL", 7 ), "MIN_GAIN" );
        }

        /// <summary>
        /// Registers one Dante_Tx block, "LEVEL", with "MUTE" as 1 and "LABEL" as 2.
        /// </summary>
        private void InitDanteTxTextMapping ()
        {
            // Block 1 is "LEVEL" for every EEPT kind here, but each kind gets its own entry
            // because the EEPT is part of the key.
            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Dante_Tx, 1 ), "LEVEL" );
            // Parameter 1 of a Dante "LEVEL" block is "MUTE", whereas for Microphone and Fader
            // parameter 1 of "LEVEL" is a gain value and "MUTE" is 2.
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Dante_Tx, "LEVEL", 1 ), "MUTE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Dante_Tx, "LEVEL", 2 ), "LABEL" );
        }

        /// <summary>
        /// Registers Dante_Rx with the same layout as Dante_Tx. Its entries are separate keys, so
        /// changing one kind's entries leaves the other unchanged.
        /// </summary>
        private void InitDanteRxTextMapping ()
        {
            _BlockNumberToText.Add( new Tuple< EEPT, ushort >( EEPT.Dante_Rx, 1 ), "LEVEL" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Dante_Rx, "LEVEL", 1 ), "MUTE" );
            _ParameterNumberToText.Add( new Tuple< EEPT, string, ushort >( EEPT.Dante_Rx, "LEVEL", 2 ), "LABEL" );
        }
        #endregion
    }
}
