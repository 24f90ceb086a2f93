/*
 * Fills two lookup tables shared across the partial class EPPT2RoomRCommon with text mnemonics.
 * One table maps a device type and block number to a block name; the other maps a device type,
 * block name and parameter number to a parameter name. InitTelcoRxTextMapping fills entries for
 * EEPT.TelcoRx and InitStackTextMapping fills entries for EEPT.StackCommon, and both only add
 * entries. Because parameter keys hold the block's text rather than its number, turning a numeric
 * address into names takes two lookups: TelcoRx block 2, parameter 8 first gives "SETTINGS", then
 * (TelcoRx, "SETTINGS", 8) gives "AUDIBLE_CONNECT_ENABLE".
 */
using System;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        #region Block-<BlockNumber,Mnemonic>    Parameter-<BlockMnemonic,ParameterNumber,Mnemonic>
        /// <summary>
        /// Adds the TelcoRx names: nine blocks numbered 1 to 9, each followed by its parameters.
        /// Every key added here is distinct, so within this method no entry overwrites or collides
        /// with another.
        /// </summary>
        private void InitTelcoRxTextMapping()
        {
            // The block string stored here is repeated by hand as the middle element of every
            // parameter key below, so renaming a block means editing all of its parameter keys
            // too, or the second lookup stage stops matching.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.TelcoRx, 1), "LEVEL");
            // The key is (device type, block mnemonic, parameter number), so the same parameter
            // number can name different things in different blocks, as number 1 does across LEVEL,
            // SETTINGS and KEY.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "LEVEL", 3), "DIAL_TONE_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "LEVEL", 4), "BOOST_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "LEVEL", 5), "DTMF_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "LEVEL", 6), "AUDIBLE_CONNECT_LEVEL");
            // LEVEL jumps from 6 to 9, so parameter numbers 7 and 8 have no name in this block.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "LEVEL", 9), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "LEVEL", 10), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "LEVEL", 11), "LABEL");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.TelcoRx, 2), "SETTINGS");
            // Parameter 8 is added ahead of 1 to 7. Keyed entries do not depend on the order they
            // are added in, so this block still covers 1 to 14 with no gaps.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 8), "AUDIBLE_CONNECT_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 1), "AUTO_ANSWER_RINGS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 2), "AUTO_DISCONNECT_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 3), "RING_TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 4), "ADAPT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 5), "HOOK_FLASH_DURATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 6), "RING_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 7), "RING_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 9), "RING_CAD_CUST");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 10), "RING_ON_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 11), "RING_OFF_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 12), "COUNTRY_CODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 13), "LAST_DIALED_DIGITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "SETTINGS", 14), "LOCAL_NUMBER");

            // KEY holds parameters 1 to 7 with no gaps.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.TelcoRx, 3), "KEY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "KEY", 1), "KEY_CALL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "KEY", 2), "KEY_HOOK_FLASH");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "KEY", 3), "KEY_SPEED_DIAL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "KEY", 4), "KEY_REDIAL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "KEY", 5), "KEY_HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "KEY", 6), "KEY_DIGIT_PRESSED");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "KEY", 7), "KEY_DIGIT_RELEASED");

            // "NOTIFICATION" is also a StackCommon block name. The keys do not clash because the
            // EEPT value is part of every key.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.TelcoRx, 4), "NOTIFICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "NOTIFICATION", 1), "INCOMING_CALL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "NOTIFICATION", 2), "CALLER_ID");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "NOTIFICATION", 3), "CALL_DURATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "NOTIFICATION", 4), "HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "NOTIFICATION", 5), "RING");

            // NC, EC, CE and ALC all use the parameter name "ENABLE" for number 1. Each entry
            // stays separate because the block mnemonic is part of the key. NC is the only one of
            // these four with a second parameter, DEPTH.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.TelcoRx, 5), "NC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "NC", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "NC", 2), "DEPTH");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.TelcoRx, 6), "EC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "EC", 1), "ENABLE");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.TelcoRx, 7), "CE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "CE", 1), "ENABLE");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.TelcoRx, 8), "ALC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "ALC", 1), "ENABLE");

            // CALLER_ID and HOOK repeat names already used in NOTIFICATION, but they are stored
            // under different keys here, parameters 2 and 5 of "INQUIRE". A reverse search by name
            // alone would therefore be ambiguous.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.TelcoRx, 9), "INQUIRE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "INQUIRE", 1), "DIGITS_DIALED_SINCE_OFF_HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "INQUIRE", 2), "CALLER_ID");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "INQUIRE", 3), "DIRECTION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "INQUIRE", 4), "OFF_HOOK_DURATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.TelcoRx, "INQUIRE", 5), "HOOK");
        }

        /// <summary>
        /// Adds the StackCommon names, covering blocks 0, 1, 2 and 6 to 10. Numbers 3, 4 and 5 get
        /// no block entry, so they have no name here.
        /// </summary>
        private void InitStackTextMapping()
        {
            // SYSTEM and NOTIFICATION both use the names SW_RESYNC and HW_RESYNC, at parameters 3
            // and 4 here and at 1 and 2 in NOTIFICATION. Only the block mnemonic in the key tells
            // them apart.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.StackCommon, 1), "SYSTEM");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SYSTEM", 1), "SFTYMUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SYSTEM", 2), "MASTER");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SYSTEM", 3), "SW_RESYNC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SYSTEM", 4), "HW_RESYNC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SYSTEM", 5), "ASYNC_FMT");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.StackCommon, 2), "NOTIFICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "NOTIFICATION", 1), "SW_RESYNC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "NOTIFICATION", 2), "HW_RESYNC");

            // Block number 0 is added after blocks 1 and 2. Lookups match the key, not the
            // insertion order, so the number CLOCK resolves to does not depend on where its entry
            // sits in the list.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.StackCommon, 0), "CLOCK");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "CLOCK", 1), "TIME_ZONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "CLOCK", 2), "DAYLIGHT_SAVING");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "CLOCK", 3), "NTP_IP1");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "CLOCK", 4), "NTP_IP2");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "CLOCK", 5), "NTP_ENABLE");

            // Block numbers jump from 2 to 6 here and then rise by one up to 10 for SNMP_MGR.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.StackCommon, 6), "LOCATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "LOCATION", 1), "COUNTRY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "LOCATION", 2), "STATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "LOCATION", 3), "CITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "LOCATION", 4), "COMPANY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "LOCATION", 5), "BUILDING");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "LOCATION", 6), "ROOM");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "LOCATION", 7), "REGION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "LOCATION", 8), "SITE_NAME");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.StackCommon, 7), "DISCOVERY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "DISCOVERY", 1), "ID");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "DISCOVERY", 2), "VIRTUAL_ID");

            // The parameter name "ENABLE" also appears in the TelcoRx NC, EC, CE and ALC blocks.
            // This entry stays distinct because both the device type and the block text in its key
            // differ from those.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.StackCommon, 8), "SMTP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SMTP", 1), "EMAIL_GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SMTP", 2), "EMAIL_ROUTING");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SMTP", 3), "ENABLE");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.StackCommon, 9), "ADMIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "ADMIN", 1), "USERNAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "ADMIN", 2), "PASSWORD");

            // SNMP_MGR is the highest block number added here, 10, with four parameters numbered 1
            // to 4.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.StackCommon, 10), "SNMP_MGR");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SNMP_MGR", 1), "IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SNMP_MGR", 2), "PORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SNMP_MGR", 3), "READ_PASSWORD");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.StackCommon, "SNMP_MGR", 4), "WRITE_PASSWORD");
        }

        #endregion
    }
}
