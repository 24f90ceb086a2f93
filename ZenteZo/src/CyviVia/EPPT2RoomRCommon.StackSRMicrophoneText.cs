/*
 * Registers text names for two device types in two shared lookup tables. One table maps a (type,
 * block number) pair to a block name. The other maps a (type, block name, parameter number) triple
 * to a parameter name. To name a parameter from numbers alone, the block number is first turned
 * into its name, and that name is then paired with the parameter number. For example, (Stack, 1)
 * gives SYSTEM, and (Stack, SYSTEM, 3) then gives SW_RESYNC. Tuple keys compare field by field, so
 * a freshly built tuple with the same values matches a stored one.
 */
using System;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Fills the system-stack (EEPT.Stack) block and parameter names. A block is keyed by
        /// (type, block number). A parameter is keyed by (type, block name, parameter number), so
        /// each parameter line must reuse the exact name given to its block.
        /// </summary>
        private void InitStackTextMapping()
        {
            //SYSTEM
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.Stack, 1), "SYSTEM");
            // The string "SYSTEM" here must match the block text on the line above character for
            // character, because tuple string fields use case-sensitive ordinal equality; "System"
            // would form a different key that no block name leads to.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SYSTEM", 1), "SFTYMUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SYSTEM", 2), "MASTER");
            // SW_RESYNC and HW_RESYNC also appear under NOTIFICATION. The keys stay distinct
            // because the block name is part of each triple, so (Stack, SYSTEM, 3) and (Stack,
            // NOTIFICATION, 1) both give SW_RESYNC without clashing.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SYSTEM", 3), "SW_RESYNC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SYSTEM", 4), "HW_RESYNC");
            // SYSTEM holds five parameters numbered 1 to 5 with no gaps; number 6 or 0 under
            // SYSTEM gets no entry from this method.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SYSTEM", 5), "ASYNC_FMT");

            //NOTIFICATION    1 to 2
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.Stack, 2), "NOTIFICATION");
            // NOTIFICATION is block 2, and its parameter numbering restarts at 1, since each block
            // has its own parameter number space.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "NOTIFICATION", 1), "SW_RESYNC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "NOTIFICATION", 2), "HW_RESYNC");


            //SYSTEM/CLOCK    1 to 5
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.Stack, 0), "CLOCK");
            // The CLOCK block above is numbered 0 and is added after blocks 1 and 2. A block's key
            // is its number, not its position among these calls, so reordering the lines changes
            // no key. The header's "1 to 5" counts the parameters below, not block numbers.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "CLOCK", 1), "TIME_ZONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "CLOCK", 2), "DAYLIGHT_SAVING");
            // NTP_IP1 and NTP_IP2 take parameter numbers 3 and 4, so the pair is told apart only
            // by number, not by block.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "CLOCK", 3), "NTP_IP1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "CLOCK", 4), "NTP_IP2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "CLOCK", 5), "NTP_ENABLE");

            //SYSTEM/LOCATION    1 to 8 
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.Stack, 6), "LOCATION");
            // LOCATION is block 6, so this method creates no Stack entries for block numbers 3, 4
            // and 5; the Stack block numbers run 0, 1, 2, 6, 7, 8, 9, 10.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "LOCATION", 1), "COUNTRY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "LOCATION", 2), "STATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "LOCATION", 3), "CITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "LOCATION", 4), "COMPANY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "LOCATION", 5), "BUILDING");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "LOCATION", 6), "ROOM");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "LOCATION", 7), "REGION");
            // LOCATION ends at 8, giving eight contiguous parameters that match its header range.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "LOCATION", 8), "SITE_NAME");

            //SYSTEM/DISCOVERY    1 to 2
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.Stack, 7), "DISCOVERY");
            // DISCOVERY, block 7, has two parameters, ID and VIRTUAL_ID, numbered 1 and 2.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "DISCOVERY", 1), "ID");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "DISCOVERY", 2), "VIRTUAL_ID");

            //SYSTEM/SMTP    1 to 3
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.Stack, 8), "SMTP");
            // SMTP is block 8. ENABLE at number 3 is a name also used in the microphone filter and
            // signal blocks, but those keys carry a different type and block name, so each is a
            // separate entry.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SMTP", 1), "EMAIL_GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SMTP", 2), "EMAIL_ROUTING");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SMTP", 3), "ENABLE");

            //SYSTEM/ADMIN    1 to 2
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.Stack, 9), "ADMIN");
            // Only label text is stored for ADMIN: number 1 names USERNAME and number 2 names
            // PASSWORD; no values are held in these tables.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "ADMIN", 1), "USERNAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "ADMIN", 2), "PASSWORD");

            //SYSTEM/SNMP_MGR    1 to 4
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.Stack, 10), "SNMP_MGR");
            // SNMP_MGR is block 10, the highest Stack block number in this method, with parameters
            // 1 to 4.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SNMP_MGR", 1), "IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SNMP_MGR", 2), "PORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SNMP_MGR", 3), "READ_PASSWORD");
            // Last Stack entry. A new block needs an unused (Stack, number) pair, and its name
            // string must be repeated exactly on each of its parameter lines.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.Stack, "SNMP_MGR", 4), "WRITE_PASSWORD");



        }

        /// <summary>
        /// Fills the microphone-channel (EEPT.SR_Microphone) names. Block numbers here are counted
        /// separately from the maestro ones, so microphone block 1 (LEVEL) and maestro block 1
        /// (SYSTEM) do not clash.
        /// </summary>
        private void InitSRMicrophoneTextMapping()
        {
            //MICROPHONE/LEVEL    1 to 9
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SR_Microphone, 1), "LEVEL");
            // LEVEL parameters are numbered 1 to 4 and then 7 to 9. Numbers 5 and 6 get no entry,
            // so the header's range "1 to 9" covers seven names, not nine.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "LEVEL", 1), "GAIN_FINE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "LEVEL", 3), "PHAN_PWR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "LEVEL", 4), "GAIN_COARSE");
            // MAX_GAIN jumps from 4 to 7; a lookup of (SR_Microphone, LEVEL, 5) finds nothing from
            // this method.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "LEVEL", 7), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "LEVEL", 8), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "LEVEL", 9), "DIG_SRC");

            //MICROPHONE/AGC    1 to 4
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SR_Microphone, 4), "AGC");
            // AGC is microphone block 4, so microphone blocks 2 and 3 have no name here; the
            // microphone block numbers run 1, then 4 to 12.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "AGC", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "AGC", 2), "TARGET_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "AGC", 3), "RESPONSE_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "AGC", 4), "THRESHOLD");

            //MICROPHONE/AGC_ALC    1
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SR_Microphone, 5), "AGC_ALC");
            // AGC_ALC holds one parameter, MODE. GATING also has a MODE at number 3, and the two
            // are kept apart by the block name in the key.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "AGC_ALC", 1), "MODE");

            //MICROPHONE/GATING    1 to 11
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SR_Microphone, 6), "GATING");
            // GATING numbers its eleven parameters 1 to 11 with no gaps.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "GATING", 1), "GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "GATING", 2), "NONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "GATING", 3), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "GATING", 4), "CHAIRMAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "GATING", 5), "PA_ADAPT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "GATING", 6), "ADAPT_AMB");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "GATING", 7), "AMB_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "GATING", 8), "OFF_ATTEN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "GATING", 9), "GATE_RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "GATING", 10), "HOLD_TIME");
            // DECAY_RATE at 11 is the largest parameter number in either method.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "GATING", 11), "DECAY_RATE");

            //MICROPHONE/FILTER_1    1 to 7
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SR_Microphone, 7), "FILTER_1");
            // FILTER_1 to FILTER_4 (blocks 7 to 10) share the same seven parameter names and
            // numbers; only the block name in each key differs. A change to one filter's list has
            // to be repeated in the other three for them to stay alike.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_1", 7), "ENABLE");

            //MICROPHONE/FILTER_2    1 to 7
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SR_Microphone, 8), "FILTER_2");
            // Same layout as FILTER_1: TYPE is 1 and ENABLE is 7, but under the block name
            // FILTER_2.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_2", 7), "ENABLE");

            //MICROPHONE/FILTER_3    1 to 7
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SR_Microphone, 9), "FILTER_3");
            // FILTER_3 is block 9, the same number ADMIN has under Stack; the type field of the
            // key keeps the two apart.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_3", 7), "ENABLE");

            //MICROPHONE/FILTER_4    1 to 7
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SR_Microphone, 10), "FILTER_4");
            // FILTER_4 is block 10, as SNMP_MGR is under Stack, and again only the type field
            // separates the keys.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "FILTER_4", 7), "ENABLE");

            //MICROPHONE/EBUSS    1
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SR_Microphone, 11), "EBUSS");
            // EBUSS, block 11, has one parameter, CHAN, at number 1.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "EBUSS", 1), "CHAN");

            //MICROPHONE/SIG_GEN    1 to 4
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.SR_Microphone, 12), "SIG_GEN");
            // SIG_GEN, block 12, is the highest microphone block number. It reuses filter names at
            // other numbers: here ENABLE is 3 and GAIN is 4, while in the filters GAIN is 3 and
            // ENABLE is 7. A name therefore does not imply the same number across blocks.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "SIG_GEN", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "SIG_GEN", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "SIG_GEN", 3), "ENABLE");
            // Last microphone entry. Running this method a second time on the same tables would
            // repeat every key added here.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.SR_Microphone, "SIG_GEN", 4), "GAIN");






        }
    }
}
