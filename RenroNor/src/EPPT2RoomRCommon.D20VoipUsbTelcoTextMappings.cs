/*
 * Fills two shared lookup tables, _BlockNumberToText and _ParameterNumberToText, with readable
 * names for numeric block and parameter identifiers, one method per EEPT object type. Blocks are
 * keyed by the pair (object type, block number), and parameters by the triple (object type, block
 * name text, parameter number). A caller therefore turns a block number into its text first, then
 * uses that text to find a parameter's name. Each Init method only adds entries and returns
 * nothing, and the tables are fields shared across this partial class.
 */
using System;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Registers nine blocks for EEPT.D20_MICROPHONE, numbered 1 to 9, and the parameter names
        /// inside each one.
        /// </summary>
        private void InitD20MicrophoneTextMapping()
        {

            // Block 1 of the microphone is named "LEVEL". The same string then becomes part of the
            // key for every parameter that follows, so the two literals must match exactly.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_MICROPHONE, 1), "LEVEL");
            // The parameter key is (type, block text, parameter number) and not the block number.
            // For example, looking up (D20_MICROPHONE, "LEVEL", 1) gives "GAIN", but
            // (D20_MICROPHONE, 1, 1) is not a valid key here.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "LEVEL", 2), "MUTE");
            // LEVEL skips parameter numbers 3 and 4, so a lookup of (D20_MICROPHONE, "LEVEL", 3)
            // or (..., 4) finds no entry in this table. The same gap appears in every LEVEL block
            // in these methods.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "LEVEL", 6), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "LEVEL", 7), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "LEVEL", 8), "LABEL");

            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_MICROPHONE, 2), "INPUT_CHANNEL");
            // "NUMBER" appears under both INPUT_CHANNEL and OUTPUT_CHANNEL. Because the block text
            // is part of the key, the two entries do not collide.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "INPUT_CHANNEL", 1), "NUMBER");

            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_MICROPHONE, 3), "OUTPUT_CHANNEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "OUTPUT_CHANNEL", 1), "NUMBER");

            // GATING holds eleven parameters numbered 1 to 11 with no gaps. It reuses the name
            // "MODE" (parameter 3), which LEVEL also uses as parameter 7, and the differing block
            // text keeps them apart.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_MICROPHONE, 4), "GATING");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "GATING", 1), "GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "GATING", 2), "NONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "GATING", 3), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "GATING", 4), "CHAIRMAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "GATING", 5), "PA_ADAPT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "GATING", 6), "ADAPT_AMB");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "GATING", 7), "AMB_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "GATING", 8), "OFF_ATTEN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "GATING", 9), "GATE_RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "GATING", 10), "HOLD_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "GATING", 11), "DECAY_RATE");

            // VERSION has a single parameter, number 1.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_MICROPHONE, 5), "VERSION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "VERSION", 1), "APP_TX");

            // "SN" is registered under UNIT here and again under EXP in block 9. The block text
            // keeps the two keys distinct.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_MICROPHONE, 6), "UNIT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "UNIT", 1), "MODEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "UNIT", 2), "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "UNIT", 3), "PCB_NUMBER");

            // NOTIFICATION is also a block name under USER_AGENT. Its keys there use a different
            // EEPT value, so these microphone entries are never returned for user-agent lookups.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_MICROPHONE, 7), "NOTIFICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "NOTIFICATION", 1), "BATT_LOW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "NOTIFICATION", 2), "SIGNAL_LOW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "NOTIFICATION", 3), "TX_OFF");

            // TRANSMITTER is the largest microphone block, with parameters numbered 1 to 12 with
            // no gaps.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_MICROPHONE, 8), "TRANSMITTER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 2), "CTRL_LOCK_BODYPACK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 3), "CTRL_LOCK_HANDHELD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 4), "BUTTON_MODE_PODIUM");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 5), "BUTTON_MODE_BOUNDARY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 6), "POWER_SWITCH_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 7), "POWER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 8), "RF_STANDBY_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 9), "MUTE_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 10), "LED_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 11), "AUTO_SCAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "TRANSMITTER", 12), "LOW_CUT");

            // The last microphone block, number 9, holds one parameter.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_MICROPHONE, 9), "EXP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_MICROPHONE, "EXP", 1), "SN");
        }

        /// <summary>
        /// Registers two blocks for EEPT.VIRT_REFERENCE_MIXER. Numbering starts at 2, so block 1 of
        /// this type has no text entry.
        /// </summary>
        private void InitVirtualReferenceTextMapping()
        {
            // MIRROR maps parameter 1 to "OUTPUT" and parameter 2 to "SPEAKER".
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.VIRT_REFERENCE_MIXER, 2), "MIRROR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.VIRT_REFERENCE_MIXER, "MIRROR", 1), "OUTPUT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.VIRT_REFERENCE_MIXER, "MIRROR", 2), "SPEAKER");

            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.VIRT_REFERENCE_MIXER, 3), "EBUSS");
            // EBUSS registers only parameter 2, so (VIRT_REFERENCE_MIXER, "EBUSS", 1) finds no
            // entry.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.VIRT_REFERENCE_MIXER, "EBUSS", 2), "REF_CHAN");
        }

        /// <summary>
        /// Registers one LEVEL block for EEPT.VOIP_TX with the same four parameter numbers (1, 2,
        /// 5, 6) and names used by the other LEVEL blocks.
        /// </summary>
        private void InitVoipTxTextMapping()
        {
            // "LEVEL" block 1 already exists for D20_MICROPHONE. These keys differ only in their
            // first tuple element, which is enough to keep them separate.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.VOIP_TX, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.VOIP_TX, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.VOIP_TX, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.VOIP_TX, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.VOIP_TX, "LEVEL", 6), "MIN_GAIN");
        }

        /// <summary>
        /// Mirrors InitVoipTxTextMapping for EEPT.VOIP_RX. Only the object type in each key
        /// changes.
        /// </summary>
        private void InitVoipRxTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.VOIP_RX, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.VOIP_RX, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.VOIP_RX, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.VOIP_RX, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.VOIP_RX, "LEVEL", 6), "MIN_GAIN");
        }

        /// <summary>
        /// Registers six blocks, numbered 1 to 6, for EEPT.USER_AGENT: keys, inquiries, inquiry
        /// results, notifications, errors and settings.
        /// </summary>
        private void InitUserAgentTextMapping()
        {
            // KEY maps parameter numbers 1 to 15, with no gaps, to key or action names.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USER_AGENT, 1), "KEY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 1), "KEY_CALL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 2), "KEY_REJECT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 3), "KEY_HOLD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 4), "KEY_TRANSFER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 5), "KEY_BLIND_TRANSFER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 6), "KEY_CONFERENCE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 7), "KEY_DIGIT_PRESSED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 8), "KEY_DIGIT_RELEASED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 9), "KEY_REDIAL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 10), "KEY_PARTY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 11), "KEY_HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 12), "KEY_MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 13), "KEY_FORWARD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 14), "KEY_DO_NOT_DISTURB");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "KEY", 15), "KEY_PLAY_RINGTONE");

            // INQUIRE and INQUIRE_RESULT use the same five parameter numbers with the same names.
            // A number therefore names the same item in both blocks, and only the block text tells
            // them apart.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USER_AGENT, 2), "INQUIRE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "INQUIRE", 1), "REG_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "INQUIRE", 2), "ACTIVE_PARTIES");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "INQUIRE", 3), "CFW_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "INQUIRE", 4), "DND_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "INQUIRE", 5), "MAX_CALLS_PER_UA");

            // These entries repeat the INQUIRE names under block 3. Changing a name in one of the
            // two blocks does not change it in the other.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USER_AGENT, 3), "INQUIRE_RESULT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "INQUIRE_RESULT", 1), "REG_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "INQUIRE_RESULT", 2), "ACTIVE_PARTIES");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "INQUIRE_RESULT", 3), "CFW_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "INQUIRE_RESULT", 4), "DND_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "INQUIRE_RESULT", 5), "MAX_CALLS_PER_UA");

            // Notification parameters are numbered 1 to 8. Entry 8's text is
            // "MAX_CALLS_PER_USER_AGENT", which is a different string from "MAX_CALLS_PER_UA" in
            // the inquiry blocks, so text-based matching must use the exact spelling for each
            // block.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USER_AGENT, 4), "NOTIFICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "NOTIFICATION", 1), "STATE_CHANGE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "NOTIFICATION", 2), "INDICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "NOTIFICATION", 3), "MESSAGE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "NOTIFICATION", 4), "ERROR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "NOTIFICATION", 5), "REG_FAILED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "NOTIFICATION", 6), "REG_SUCCEED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "NOTIFICATION", 7), "UNREG_SUCCEED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "NOTIFICATION", 8), "MAX_CALLS_PER_USER_AGENT");

            // The ERROR block name is the same string as notification parameter 4's name. One is a
            // block key value and the other a parameter value, so they sit in different tables.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USER_AGENT, 5), "ERROR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "ERROR", 1), "ERR_INFO");

            // SETTINGS maps parameter numbers 1 to 9, with no gaps, to names. The table holds only
            // the names of these parameters, not their values.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USER_AGENT, 6), "SETTINGS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "SETTINGS", 1), "UA_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "SETTINGS", 2), "USERNAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "SETTINGS", 3), "PASSWORD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "SETTINGS", 4), "SEC_USERNAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "SETTINGS", 5), "SEC_PASSWORD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "SETTINGS", 6), "DISPLAY_NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "SETTINGS", 7), "ACTIVE_RINGTONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "SETTINGS", 8), "LABEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USER_AGENT, "SETTINGS", 9), "AUTO_ANSWER");
        }

        /// <summary>
        /// Registers the LEVEL block for EEPT.USB_TX with parameters 1, 2, 5 and 6, the same layout
        /// as the VoIP LEVEL blocks.
        /// </summary>
        private void InitUSBTxTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_TX, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_TX, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_TX, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_TX, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_TX, "LEVEL", 6), "MIN_GAIN");
        }

        /// <summary>
        /// Same LEVEL layout for EEPT.USB_RX. Only the object type differs from the USB_TX keys.
        /// </summary>
        private void InitUSBRxTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_RX, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_RX, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_RX, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_RX, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_RX, "LEVEL", 6), "MIN_GAIN");
        }

        /// <summary>
        /// Same LEVEL layout for EEPT.TELCO_TX. A lookup such as (TELCO_TX, "LEVEL", 6) gives
        /// "MIN_GAIN".
        /// </summary>
        private void InitTelcoTxTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.TELCO_TX, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.TELCO_TX, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.TELCO_TX, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.TELCO_TX, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.TELCO_TX, "LEVEL", 6), "MIN_GAIN");
        }
    }
}
