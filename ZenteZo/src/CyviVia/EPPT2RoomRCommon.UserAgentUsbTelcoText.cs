/*
 * Fills two shared lookup tables that turn numeric protocol codes into readable names, with one
 * method for each of five EEPT values. _BlockNumberToText is keyed by the EEPT value and a 16-bit
 * block number. _ParameterNumberToText is keyed by the EEPT value, the block's name string and a
 * 16-bit parameter number. These methods only add entries and never read or remove them. A
 * parameter key holds the block's text rather than its number, so a parameter can only be found
 * with the exact text its block maps to.
 */
using System;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        #region Data translation mapping
        /// <summary>
        /// Mapping from UA (User Agent) numbers to String
        /// </summary>
        private void InitUserAgentTextMapping()
        {
            // Tuple keys compare by their component values, so a fresh Tuple built with the same
            // EEPT value and number matches this entry. The EEPT component is what keeps identical
            // block numbers apart: block 0x01 is "KEY" here but "LEVEL" under USB_Tx, USB_Rx,
            // Telco_Tx and Telco_Rx.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.User_Agent, 0x01), "KEY");
            // The middle component must be spelled exactly as the block text registered above
            // ("KEY"). Renaming a block in one place but not in its parameter keys leaves those
            // parameters unreachable from that block's text.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x01), "KEY_CALL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x02), "KEY_REJECT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x03), "KEY_HOLD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x04), "KEY_TRANSFER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x05), "KEY_BLIND_TRANSFER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x06), "KEY_CONFERENCE");
            // Digit pressed and released have separate codes (0x07 and 0x08), so one physical key
            // press yields two distinct names.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x07), "KEY_DIGIT_PRESSED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x08), "KEY_DIGIT_RELEASED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x09), "KEY_REDIAL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x0A), "KEY_PARTY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x0B), "KEY_HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x0C), "KEY_MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x0D), "KEY_FORWARD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x0E), "KEY_DO_NOT_DISTURB");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "KEY", 0x0F), "KEY_PLAY_RINGTONE");

            // Worked example: User_Agent with block 0x02 gives "INQUIRE"; then the key
            // (User_Agent, "INQUIRE", 0x05) gives "MAX_CALLS_PER_UA".
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.User_Agent, 0x02), "INQUIRE");
            // The same five parameter numbers and names are registered again under
            // "INQUIRE_RESULT" below. The block string in the key keeps the two sets from
            // colliding.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "INQUIRE", 0x01), "REG_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "INQUIRE", 0x02), "ACTIVE_PARTIES");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "INQUIRE", 0x03), "CFW_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "INQUIRE", 0x04), "DND_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "INQUIRE", 0x05), "MAX_CALLS_PER_UA");

            // The numbering of this block mirrors "INQUIRE" one to one, so a parameter number
            // means the same item in a query and in its result.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.User_Agent, 0x03), "INQUIRE_RESULT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "INQUIRE_RESULT", 0x01), "REG_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "INQUIRE_RESULT", 0x02), "ACTIVE_PARTIES");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "INQUIRE_RESULT", 0x03), "CFW_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "INQUIRE_RESULT", 0x04), "DND_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "INQUIRE_RESULT", 0x05), "MAX_CALLS_PER_UA");

            // Notification parameters run without gaps from 0x01 to 0x08.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.User_Agent, 0x04), "NOTIFICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "NOTIFICATION", 0x01), "STATE_CHANGE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "NOTIFICATION", 0x02), "INDICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "NOTIFICATION", 0x03), "MESSAGE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "NOTIFICATION", 0x04), "ERROR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "NOTIFICATION", 0x05), "REG_FAILED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "NOTIFICATION", 0x06), "REG_SUCCEED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "NOTIFICATION", 0x07), "UNREG_SUCCEED");
            // This text differs from the "MAX_CALLS_PER_UA" used in the INQUIRE blocks, so the
            // same subject appears under two names depending on the block.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "NOTIFICATION", 0x08), "MAX_CALLS_PER_USER_AGENT");

            // The block text "ERROR" is also the name of NOTIFICATION parameter 0x04. These do not
            // clash because one lives in the block table and the other in the parameter table,
            // under a different block string.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.User_Agent, 0x05), "ERROR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "ERROR", 0x01), "ERR_INFO");

            // These entries only supply display names. The values carried with them, including
            // USERNAME and PASSWORD, are not stored or handled here.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.User_Agent, 0x06), "SETTINGS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "SETTINGS", 0x01), "UA_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "SETTINGS", 0x02), "USERNAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "SETTINGS", 0x03), "PASSWORD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "SETTINGS", 0x04), "SEC_USERNAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "SETTINGS", 0x05), "SEC_PASSWORD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "SETTINGS", 0x06), "DISPLAY_NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "SETTINGS", 0x07), "ACTIVE_RINGTONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "SETTINGS", 0x08), "LABEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.User_Agent, "SETTINGS", 0x09), "AUTO_ANSWER");
        }

        /// <summary>
        /// Mapping from USB TX (Tx - transmit to USB from VoIP) numbers to String
        /// </summary>
        private void InitUSBTxTextMapping()
        {
            // The transmit and receive directions get separate EEPT values, so their identical
            // "LEVEL" blocks and parameters occupy distinct keys in both tables.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.USB_Tx, 0x01), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.USB_Tx, "LEVEL", 0x01), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.USB_Tx, "LEVEL", 0x02), "MUTE");
            // Numbers 0x03 and 0x04 are skipped, so they have no entry in this block. For example,
            // USB_Tx "LEVEL" 0x05 maps to "MAX_GAIN".
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.USB_Tx, "LEVEL", 0x05), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.USB_Tx, "LEVEL", 0x06), "MIN_GAIN");
        }

        /// <summary>
        /// Mapping from USB RX (Rx - receive from USB through VoIP) numbers to String
        /// </summary>
        private void InitUSBRxTextMapping()
        {
            // This block has the same layout and numbers as the USB_Tx block above; only the EEPT
            // component of each key changes.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.USB_Rx, 0x01), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.USB_Rx, "LEVEL", 0x01), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.USB_Rx, "LEVEL", 0x02), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.USB_Rx, "LEVEL", 0x05), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.USB_Rx, "LEVEL", 0x06), "MIN_GAIN");
        }

        /// <summary>
        /// Mapping from Telco TX (Tx - transmit to PSTN from VoIP) numbers to String
        /// </summary>
        private void InitTelcoTxTextMapping()
        {
            // The block has the same four parameters and the same 0x01, 0x02, 0x05, 0x06 numbering
            // as the USB blocks.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Telco_Tx, 0x01), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Tx, "LEVEL", 0x01), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Tx, "LEVEL", 0x02), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Tx, "LEVEL", 0x05), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Tx, "LEVEL", 0x06), "MIN_GAIN");
        }

        /// <summary>
        /// Mapping from Telco RX (Rx - receive from PSTN through VoIP) numbers to String
        /// </summary>
        private void InitTelcoRxTextMapping()
        {
            // Telco_Rx defines many more blocks than the other directions: LEVEL, SETTINGS, KEY,
            // NOTIFICATION, NC, EC, CE, ALC and INQUIRE, numbered 0x01 through 0x09.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Telco_Rx, 0x01), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "LEVEL", 0x01), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "LEVEL", 0x02), "MUTE");
            // Numbers 0x03 to 0x06 carry extra level kinds here, which pushes the gain limits to
            // 0x09 and 0x0A. So the same number means different things per EEPT: Telco_Rx "LEVEL"
            // 0x05 is "DTMF_LEVEL", while USB_Tx "LEVEL" 0x05 is "MAX_GAIN".
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "LEVEL", 0x03), "DIAL_TONE_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "LEVEL", 0x04), "BOOST_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "LEVEL", 0x05), "DTMF_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "LEVEL", 0x06), "AUDIBLE_CONNECT_LEVEL");
            // Numbers 0x07 and 0x08 are unused in this block.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "LEVEL", 0x09), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "LEVEL", 0x0A), "MIN_GAIN");

            // The parameter entries of this block are not added in numeric order. Entries are
            // found by key value, so the order here does not change which name a number maps to.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Telco_Rx, 0x02), "SETTINGS");
            // Number 0x08 is registered first, ahead of 0x01 to 0x07. The block still covers 0x01
            // through 0x0E without gaps.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x08), "AUDIBLE_CONNECT_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x01), "AUTO_ANSWER_RINGS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x02), "AUTO_DISCONNECT_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x03), "RING_TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x04), "ADAPT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x05), "HOOK_FLASH_DURATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x06), "RING_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x07), "RING_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x09), "RING_CAD_CUST");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x0A), "RING_ON_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x0B), "RING_OFF_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x0C), "COUNTRY_CODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x0D), "LAST_DIALED_DIGITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "SETTINGS", 0x0E), "LOCAL_NUMBER");

            // Telco_Rx reuses the block text "KEY" that User_Agent also uses, but with different
            // numbering. Here 0x02 is "KEY_HOOK_FLASH" and 0x05 is "KEY_HOOK", whereas under
            // User_Agent 0x02 is "KEY_REJECT" and 0x0B is "KEY_HOOK".
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Telco_Rx, 0x03), "KEY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "KEY", 0x01), "KEY_CALL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "KEY", 0x02), "KEY_HOOK_FLASH");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "KEY", 0x03), "KEY_SPEED_DIAL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "KEY", 0x04), "KEY_REDIAL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "KEY", 0x05), "KEY_HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "KEY", 0x06), "KEY_DIGIT_PRESSED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "KEY", 0x07), "KEY_DIGIT_RELEASED");

            // Both "CALLER_ID" and "HOOK" appear again under the INQUIRE block below. The block
            // string in the key keeps each pair distinct.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Telco_Rx, 0x04), "NOTIFICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "NOTIFICATION", 0x01), "INCOMING_CALL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "NOTIFICATION", 0x02), "CALLER_ID");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "NOTIFICATION", 0x03), "CALL_DURATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "NOTIFICATION", 0x04), "HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "NOTIFICATION", 0x05), "RING");
            // NC, EC, CE and ALC each have an "ENABLE" parameter at 0x01. They stay separate only
            // because each key carries its own block text.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Telco_Rx, 0x05), "NC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "NC", 0x01), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "NC", 0x02), "DEPTH");

            // EC, CE and ALC each define just one parameter, so any number other than 0x01 under
            // these blocks has no name.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Telco_Rx, 0x06), "EC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "EC", 0x01), "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Telco_Rx, 0x07), "CE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "CE", 0x01), "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Telco_Rx, 0x08), "ALC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "ALC", 0x01), "ENABLE");
            // The inquiry block is the last block number for Telco_Rx (0x09), and its parameters
            // run 0x01 to 0x05.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Telco_Rx, 0x09), "INQUIRE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "INQUIRE", 0x01), "DIGITS_DIALED_SINCE_OFF_HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "INQUIRE", 0x02), "CALLER_ID");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "INQUIRE", 0x03), "DIRECTION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "INQUIRE", 0x04), "OFF_HOOK_DURATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, UInt16>(EEPT.Telco_Rx, "INQUIRE", 0x05), "HOOK");
        }
        #endregion
    }
}
