/*
 * Fills two lookup tables that turn numeric codes into upper-case names, both keyed first by an
 * EEPT value. _BlockNumberToText maps an (EEPT, block number) pair to a block name.
 * _ParameterNumberToText maps an (EEPT, block name, parameter number) triple to a parameter name.
 * The parameter key carries the block's name, not its number, so turning two numbers into a
 * parameter name takes two lookups: block number to block name, then that name with the parameter
 * number. InitTextMapping reads nothing and returns nothing; it only adds entries, grouped by EEPT
 * value, each block entry directly followed by that block's parameters.
 */
using System;

namespace EPATimp2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Calls Add once per entry and never assigns by index, so it never overwrites text already
        /// stored. A second call on the same instance would add every key again; what happens then
        /// depends on how Add treats an existing key, and a standard Dictionary throws
        /// ArgumentException in that case. Until this method has run, a lookup for any of the names
        /// below finds nothing. Block numbers here range from 0 to 36, well inside ushort.
        /// </summary>
        private void InitTextMapping()
        {
            // Block numbers for eEPMT_E6 run 1 to 15 with no gap. Every parameter entry for a
            // block must repeat the block name given here exactly, because Tuple equality compares
            // each component and strings compare by ordinal, case-sensitive rules. A key built
            // with "Level" or "LEVEL " would not match these entries.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 1), "LEVEL");
            // Lookup trace: (eEPMT_E6, 1) yields "LEVEL", then (eEPMT_E6, "LEVEL", 1) yields
            // "GAIN". The integer literal converts to ushort at compile time because it is a
            // constant within 0 to 65535; a negative literal or one above 65535 would not compile
            // in this position.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "LEVEL", 2), "MUTE");
            // LEVEL for this type registers parameters 1, 2, 5, 6 and 7 only. Numbers 3 and 4 have
            // no entry, so (eEPMT_E6, "LEVEL", 3) finds no text. MAX_GAIN sits at 5 here, which is
            // not the same number it has under several other types further down.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "LEVEL", 6), "MIN_GAIN");
            // LABEL closes this LEVEL block at 7. Under eEPMT_TOD, LABEL is 8 in its LEVEL block,
            // and under eEPMT_PHONE it is 12, so the number for LABEL depends on the EEPT value in
            // the key.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "LEVEL", 7), "LABEL");
            // "NC" is also a block name under eEPMT_TIA, where it is block 3, and under
            // eEPMT_PHONE, where it is block 5. The EEPT component keeps those keys apart, so each
            // type's NC entries stand alone even though all three use ENABLE at 1 and DEPTH at 2.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 2), "NC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "NC", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "NC", 2), "DEPTH");
            // Blocks 3 through 6 of this type each carry exactly one parameter, always numbered 1.
            // A lookup with parameter number 2 or higher under ALC, NLP, AEC or REFGAIN finds no
            // text.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 3), "ALC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "ALC", 1), "ENABLE");
            // "NLP" is a block name here, while under eEPMT_TIA it is parameter 2 of the AEC
            // block. Block names and parameter names live in separate tables, so one word can
            // serve as both without a key clash.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 4), "NLP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "NLP", 1), "SETTING");
            // AEC under this type has only ENABLE; under eEPMT_TIA the AEC block lists four
            // parameters. Each (EEPT, "AEC") pair defines its own parameter set.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 5), "AEC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "AEC", 1), "ENABLE");
            // Parameter names repeat across blocks: "GAIN" is stored under both LEVEL and REFGAIN
            // for this type. The two entries stay distinct because the block name is part of each
            // key.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 6), "REFGAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "REFGAIN", 1), "GAIN");
            // BF, block 7, has eighteen parameters numbered 1 to 18 without a gap, the longest
            // parameter list for eEPMT_E6.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 7), "BF");
            // Every BF entry below must spell the block name "BF" exactly as the block entry above
            // does; a misspelt block name would file the parameter under a block that has no entry
            // in _BlockNumberToText.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 1), "BF_LED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 2), "DIR");
            // DIR at 2 and DIR_ENABLE at 3 are separate parameters with separate keys; neither
            // name is derived from the other by this code.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 3), "DIR_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 4), "BF_MODE");
            // ZONE_n sits at parameter number n + 4: ZONE_1 is 4 + 1 = 5 and ZONE_6 is 4 + 6 = 10.
            // The offset comes only from these fixed entries.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 5), "ZONE_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 6), "ZONE_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 7), "ZONE_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 8), "ZONE_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 9), "ZONE_5");
            // ZONE_6 at 10 is the last zone; NAME follows at 11 with no gap in the numbering.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 10), "ZONE_6");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 11), "NAME");
            // MUTE_ON and MUTE_OFF take two consecutive numbers, 12 and 13, as two separate
            // parameters rather than one parameter with two values.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 12), "MUTE_ON");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 13), "MUTE_OFF");
            // A new BF parameter needs a number not already used for (eEPMT_E6, "BF"), that is 19
            // or higher, or it would repeat an existing key.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 14), "SER_NUMBER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 15), "PCB_NUMBER");
            // The three *_VERSION names take 16, 17 and 18 in a row. Each is an ordinary text
            // value in the table; nothing here reads or parses a version.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 16), "MDO_VERSION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 17), "MC_VERSION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "BF", 18), "FPGA_VERSION");
            // INPUT_CHANNEL and OUTPUT_CHANNEL, blocks 8 and 9, share the same parameter names at
            // the same numbers. Only the block name separates (eEPMT_E6, "INPUT_CHANNEL", 1) from
            // (eEPMT_E6, "OUTPUT_CHANNEL", 1).
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 8), "INPUT_CHANNEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "INPUT_CHANNEL", 1), "START");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "INPUT_CHANNEL", 2), "COUNT");
            // The same START and COUNT layout, at 1 and 2, repeats for the output block.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 9), "OUTPUT_CHANNEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "OUTPUT_CHANNEL", 1), "START");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "OUTPUT_CHANNEL", 2), "COUNT");
            // For this type FILTER_n is block n + 9, so FILTER_1 is 10 and FILTER_4 is 13. Every
            // filter block in the file has the same seven parameters in the same order: TYPE 1,
            // FCY 2, GAIN 3, SLOPE 4, SFT 5, BW 6, ENABLE 7.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 10), "FILTER_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_1", 6), "BW");
            // ENABLE is the last filter parameter, at 7, not the first. In LIMITER, DELAY,
            // COMPRESSOR and GRAPHICEQ blocks elsewhere, ENABLE is parameter 1.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_1", 7), "ENABLE");
            // FILTER_2 is block 2 + 9 = 11. The lines below must name "FILTER_2" exactly; copying
            // a FILTER_1 line without changing the block name would repeat a FILTER_1 key.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 11), "FILTER_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_2", 7), "ENABLE");
            // FILTER_3 is block 3 + 9 = 12, with the same seven parameter numbers as FILTER_1 and
            // FILTER_2.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 12), "FILTER_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_3", 7), "ENABLE");
            // FILTER_4 is block 13 and the last filter block for eEPMT_E6; GATING follows at 14.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 13), "FILTER_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "FILTER_4", 7), "ENABLE");
            // GATING registers eleven parameters, 1 to 11. The same names at the same numbers
            // appear for the GATING block of eEPMT_TIA and eEPMT_TID, though there GATING is block
            // 6 rather than 14.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 14), "GATING");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "GATING", 1), "GROUP");
            // "NONE" here is stored as ordinary text for parameter number 2; to these tables it is
            // a name like any other.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "GATING", 2), "NONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "GATING", 3), "MODE");
            // CHAIRMAN at 4 and PA_ADAPT at 5 belong to GATING only; no other block in the file
            // uses these names.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "GATING", 4), "CHAIRMAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "GATING", 5), "PA_ADAPT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "GATING", 6), "ADAPT_AMB");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "GATING", 7), "AMB_LEVEL");
            // OFF_ATTEN at 8 through DECAY_RATE at 11 complete the gating list; the same four
            // names at the same numbers are repeated for eEPMT_TIA and eEPMT_TID.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "GATING", 8), "OFF_ATTEN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "GATING", 9), "GATE_RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "GATING", 10), "HOLD_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "GATING", 11), "DECAY_RATE");
            // EBUSS for eEPMT_E6 registers parameter 1, CHAN, as do eEPMT_TIA and eEPMT_TID. Under
            // eEPMT_TO, eEPMT_VOU and eEPMT_SPK the EBUSS block instead holds only parameter 2,
            // REF_CHAN.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_E6, 15), "EBUSS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_E6, "EBUSS", 1), "CHAN");
            // eEPMT_DOM uses block numbers 1 to 14 with no gap. Its block 1 is UNIT, so
            // (eEPMT_DOM, 1) yields "UNIT" while (eEPMT_E6, 1) yields "LEVEL": the same number
            // names a different block under each type.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 1), "UNIT");
            // UNIT holds eight parameters, 1 to 8, without a gap.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "UNIT", 1), "IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "UNIT", 2), "MODEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "UNIT", 3), "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "UNIT", 4), "MAC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "UNIT", 5), "DID");
            // NAME at 6 here is a separate key from NAME at 11 under (eEPMT_E6, "BF"); the type
            // and block components differ.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "UNIT", 6), "NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "UNIT", 7), "LED");
            // UNCFG_DID_OFFSET at 8 is the last UNIT parameter; DID at 5 is a separate key.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "UNIT", 8), "UNCFG_DID_OFFSET");
            // Blocks 2, 3, 4 and 12 are named RSVD2, RSVD3, RSVD4 and RSVD5, each with one
            // parameter 1 named RESERVED. The digit in the name matches the block number for the
            // first three but not for RSVD5, which sits at block 12.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 2), "RSVD2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "RSVD2", 1), "RESERVED");
            // RSVD3 and RSVD4 also exist as block names under eEPMT_MDM, at the same numbers 3 and
            // 4; the EEPT component keeps the two sets apart.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 3), "RSVD3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "RSVD3", 1), "RESERVED");
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 4), "RSVD4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "RSVD4", 1), "RESERVED");
            // SERIAL_PORT lists six parameters, 1 to 6, with no gap.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 5), "SERIAL_PORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "SERIAL_PORT", 1), "BAUD_RATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "SERIAL_PORT", 2), "DATA_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "SERIAL_PORT", 3), "STOP_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "SERIAL_PORT", 4), "PARITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "SERIAL_PORT", 5), "FLOW_CONTROL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "SERIAL_PORT", 6), "ECHO");
            // ETHERNET_PORT and VLAN both contain STATIC_IP, SUBNET_MASK, GATEWAY_IP, DNS_IP,
            // ALT_DNS_IP and DHCP_ENABLE, but at different numbers: STATIC_IP is 2 here and 5
            // under VLAN, DHCP_ENABLE is 1 here and 10 there. A name always has to be looked up
            // with its own block's number.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 6), "ETHERNET_PORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "ETHERNET_PORT", 1), "DHCP_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "ETHERNET_PORT", 2), "STATIC_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "ETHERNET_PORT", 3), "SUBNET_MASK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "ETHERNET_PORT", 4), "GATEWAY_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "ETHERNET_PORT", 5), "DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "ETHERNET_PORT", 6), "ALT_DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "ETHERNET_PORT", 7), "DOMAIN_NAME");
            // IP_ASSIGN_MODE_CHANGE at 8 is the last ETHERNET_PORT entry.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "ETHERNET_PORT", 8), "IP_ASSIGN_MODE_CHANGE");
            // Block 7 holds eight parameters. Names ending in 1 and 2 come in pairs at consecutive
            // numbers (1 and 2, 3 and 4, 5 and 6); BDNAME1 at 7 has no matching entry ending in 2,
            // and CHANNELS ends the list at 8.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 7), "DANTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "DANTE", 1), "MAC_ADDRESS1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "DANTE", 2), "MAC_ADDRESS2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "DANTE", 3), "IP_ADDRESS1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "DANTE", 4), "IP_ADDRESS2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "DANTE", 5), "LINK_STATUS1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "DANTE", 6), "LINK_STATUS2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "DANTE", 7), "BDNAME1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "DANTE", 8), "CHANNELS");
            // NOTIFICATION is also a block name under eEPMT_MDM (block 2), eEPMT_PHONE (block 4)
            // and eEPMT_SIP (block 4), each with its own parameters. Here it holds only BUTTON at
            // 1.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 8), "NOTIFICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "NOTIFICATION", 1), "BUTTON");
            // VLAN has eleven parameters, 1 to 11, the longest list for eEPMT_DOM.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 9), "VLAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VLAN", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VLAN", 2), "LLDP_ENABLE");
            // ID at 3 is keyed under VLAN; the ID parameter of the MDM DISCOVERY block is a
            // separate key with a different type and block.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VLAN", 3), "ID");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VLAN", 4), "PRIORITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VLAN", 5), "STATIC_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VLAN", 6), "SUBNET_MASK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VLAN", 7), "GATEWAY_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VLAN", 8), "DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VLAN", 9), "ALT_DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VLAN", 10), "DHCP_ENABLE");
            // VLAN_IP at 11 is the only name in this block that repeats the block name as a
            // prefix.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VLAN", 11), "VLAN_IP");
            // USERNAME and PASSWORD appear here, under the MDM ADMIN block and under SIP SETTINGS.
            // These entries store only the parameter names as text; no value for them passes
            // through this code.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 10), "VOIP_CFG");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VOIP_CFG", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VOIP_CFG", 2), "URL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VOIP_CFG", 3), "USERNAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VOIP_CFG", 4), "PASSWORD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "VOIP_CFG", 5), "AUTO");
            // DSCP, block 11, has one parameter, SETTING at 1, the same name as the sole parameter
            // of the E6 NLP block.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 11), "DSCP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "DSCP", 1), "SETTING");
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 12), "RSVD5");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "RSVD5", 1), "RESERVED");
            // Block 13 carries a single ENABLE parameter at 1.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 13), "AVAHI");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "AVAHI", 1), "ENABLE");
            // REPORT, block 14, is the last eEPMT_DOM block, with two parameters at 1 and 2.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_DOM, 14), "REPORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "REPORT", 1), "BSTATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_DOM, "REPORT", 2), "BCLOCK");
            // eEPMT_M1 and eEPMT_M2 each register one block, LEVEL, with a single parameter MUTE
            // at number 1. In most other LEVEL blocks in this file MUTE is 2.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_M1, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_M1, "LEVEL", 1), "MUTE");
            // Same single-entry layout as the type above; the two types differ only in the EEPT
            // component of each key.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_M2, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_M2, "LEVEL", 1), "MUTE");
            // MAS leaves parameters 3, 4 and 5 unregistered. Its MAX_GAIN is 6 and MIN_GAIN 7, one
            // higher than for eEPMT_E6, so the number for MAX_GAIN depends on the type.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_MAS, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MAS, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MAS, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MAS, "LEVEL", 6), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MAS, "LEVEL", 7), "MIN_GAIN");
            // The block name PIN is the same text as the end of the EEPT member name, but the key
            // still holds both components separately; (eEPMT_PIN, 1) yields "PIN".
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_PIN, 1), "PIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PIN, "PIN", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PIN, "PIN", 2), "STATE");
            // eEPMT_TIA uses blocks 1 to 11 with no gap. Its LEVEL registers 1, 2, 3, 4, 7, 8 and
            // 9; numbers 5 and 6 have no entry.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TIA, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "LEVEL", 1), "GAIN_FINE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "LEVEL", 3), "PHAN_PWR");
            // GAIN_FINE is 1 and GAIN_COARSE is 4, so the two gain parameters are not adjacent.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "LEVEL", 4), "GAIN_COARSE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "LEVEL", 7), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "LEVEL", 8), "MIN_GAIN");
            // TYPE at 9 closes LEVEL; MAX_GAIN and MIN_GAIN sit at 7 and 8, two higher than for
            // eEPMT_E6.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "LEVEL", 9), "TYPE");
            // AEC under this type has four parameters, while under eEPMT_E6 it has only ENABLE;
            // each (type, "AEC") pair has its own set.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TIA, 2), "AEC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "AEC", 1), "ENABLE");
            // NLP is a parameter here, at 2, while under eEPMT_E6 it is block 4; the separate
            // tables keep both.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "AEC", 2), "NLP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "AEC", 3), "PTT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "AEC", 4), "PTT_THR");
            // NC, block 3, keeps ENABLE at 1 and DEPTH at 2, matching the NC blocks of eEPMT_E6
            // and eEPMT_PHONE.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TIA, 3), "NC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "NC", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "NC", 2), "DEPTH");
            // AGC, block 4, lists four parameters; the same names at the same numbers repeat under
            // eEPMT_TID, also at block 4.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TIA, 4), "AGC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "AGC", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "AGC", 2), "TARGET_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "AGC", 3), "RESPONSE_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "AGC", 4), "THRESHOLD");
            // AGC_ALC, block 5, holds a single MODE parameter.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TIA, 5), "AGC_ALC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "AGC_ALC", 1), "MODE");
            // GATING is block 6 here, with the same eleven parameters as the E6 GATING block,
            // which is block 14.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TIA, 6), "GATING");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "GATING", 1), "GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "GATING", 2), "NONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "GATING", 3), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "GATING", 4), "CHAIRMAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "GATING", 5), "PA_ADAPT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "GATING", 6), "ADAPT_AMB");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "GATING", 7), "AMB_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "GATING", 8), "OFF_ATTEN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "GATING", 9), "GATE_RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "GATING", 10), "HOLD_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "GATING", 11), "DECAY_RATE");
            // FILTER_n is block n + 6 for this type, so FILTER_1 is 7 and FILTER_4 is 10, compared
            // with n + 9 for eEPMT_E6.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TIA, 7), "FILTER_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_1", 7), "ENABLE");
            // FILTER_2 is block 2 + 6 = 8, with the standard seven parameters.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TIA, 8), "FILTER_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_2", 7), "ENABLE");
            // FILTER_3 is block 3 + 6 = 9.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TIA, 9), "FILTER_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_3", 7), "ENABLE");
            // FILTER_4 is block 4 + 6 = 10, the last filter for this type.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TIA, 10), "FILTER_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "FILTER_4", 7), "ENABLE");
            // EBUSS, block 11, is the last block for eEPMT_TIA and holds CHAN at 1.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TIA, 11), "EBUSS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TIA, "EBUSS", 1), "CHAN");
            // eEPMT_TO uses blocks 1 to 10 with no gap. Its LEVEL fills 1 to 4, then 7 to 9;
            // numbers 5 and 6 have no entry.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TO, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "LEVEL", 2), "MUTE");
            // POLARITY and MICLINE fill 3 and 4 here, where eEPMT_TIA has PHAN_PWR and
            // GAIN_COARSE.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "LEVEL", 3), "POLARITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "LEVEL", 4), "MICLINE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "LEVEL", 7), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "LEVEL", 8), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "LEVEL", 9), "TYPE");
            // FILTER_n is block n + 1 for this type, so FILTER_1 is 2 and FILTER_4 is 5.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TO, 2), "FILTER_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_1", 7), "ENABLE");
            // FILTER_2 is block 2 + 1 = 3.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TO, 3), "FILTER_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_2", 7), "ENABLE");
            // FILTER_3 is block 3 + 1 = 4.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TO, 4), "FILTER_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_3", 7), "ENABLE");
            // FILTER_4 is block 4 + 1 = 5; GRAPHICEQ follows at 6.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TO, 5), "FILTER_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "FILTER_4", 7), "ENABLE");
            // GRAPHICEQ keeps ENABLE at 1, so GAIN_n sits at parameter n + 1: GAIN_1 is 2 and
            // GAIN_10 is 10 + 1 = 11. The same layout repeats under eEPMT_VOU, also at block 6.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TO, 6), "GRAPHICEQ");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "GRAPHICEQ", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "GRAPHICEQ", 2), "GAIN_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "GRAPHICEQ", 3), "GAIN_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "GRAPHICEQ", 4), "GAIN_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "GRAPHICEQ", 5), "GAIN_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "GRAPHICEQ", 6), "GAIN_5");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "GRAPHICEQ", 7), "GAIN_6");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "GRAPHICEQ", 8), "GAIN_7");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "GRAPHICEQ", 9), "GAIN_8");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "GRAPHICEQ", 10), "GAIN_9");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "GRAPHICEQ", 11), "GAIN_10");
            // LIMITER, DELAY and COMPRESSOR put ENABLE first, at 1, unlike the filter blocks where
            // ENABLE is 7.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TO, 7), "LIMITER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "LIMITER", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "LIMITER", 2), "THRESHOLD");
            // DELAY is a block name here and also the name of COMPRESSOR parameter 9 below. The
            // block name lives in _BlockNumberToText and the parameter name in
            // _ParameterNumberToText, so the two never share a key.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TO, 8), "DELAY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "DELAY", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "DELAY", 2), "VALUE");
            // COMPRESSOR has nine parameters, 1 to 9; the same list at the same numbers appears
            // under eEPMT_TOD and eEPMT_VOU.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TO, 9), "COMPRESSOR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "COMPRESSOR", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "COMPRESSOR", 2), "GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "COMPRESSOR", 3), "POST_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "COMPRESSOR", 4), "THRESHOLD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "COMPRESSOR", 5), "ATTACK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "COMPRESSOR", 6), "RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "COMPRESSOR", 7), "RELEASE");
            // DELAY_ENABLE at 8 and DELAY at 9 are parameters of COMPRESSOR, separate from the
            // DELAY block at 8.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "COMPRESSOR", 8), "DELAY_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "COMPRESSOR", 9), "DELAY");
            // EBUSS here registers only parameter 2, so (eEPMT_TO, "EBUSS", 1) finds no text. This
            // differs from the E6 and TIA EBUSS blocks, which hold CHAN at 1.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TO, 10), "EBUSS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TO, "EBUSS", 2), "REF_CHAN");
            // eEPMT_TOA has one block, LEVEL, with parameters 1, 2, 5 and 6; the same four numbers
            // and names repeat for eEPMT_RX, eEPMT_RXA, eEPMT_RXD, eEPMT_SPKA and eEPMT_SPKD.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOA, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOA, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOA, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOA, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOA, "LEVEL", 6), "MIN_GAIN");
            // eEPMT_TOD uses blocks 0 to 18 and 20 to 36. Its LEVEL registers 1, 2, 6, 7 and 8;
            // numbers 3 to 5 have no entry.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "LEVEL", 6), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "LEVEL", 7), "MIN_GAIN");
            // LABEL is 8 here, one higher than for eEPMT_E6.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "LEVEL", 8), "LABEL");
            // DELAY is block 2 for this type, while under eEPMT_TO and eEPMT_VOU it is block 8.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 2), "DELAY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "DELAY", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "DELAY", 2), "VALUE");
            // COMPRESSOR, block 3, keeps the same nine parameters as under eEPMT_TO.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 3), "COMPRESSOR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "COMPRESSOR", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "COMPRESSOR", 2), "GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "COMPRESSOR", 3), "POST_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "COMPRESSOR", 4), "THRESHOLD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "COMPRESSOR", 5), "ATTACK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "COMPRESSOR", 6), "RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "COMPRESSOR", 7), "RELEASE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "COMPRESSOR", 8), "DELAY_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "COMPRESSOR", 9), "DELAY");
            // FILTER_n is block n + 3 for this type, from FILTER_1 at 4 to FILTER_15 at 15 + 3 =
            // 18, each with the standard seven parameters.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 4), "FILTER_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_1", 7), "ENABLE");
            // FILTER_2 is block 2 + 3 = 5.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 5), "FILTER_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_2", 7), "ENABLE");
            // FILTER_3 is block 3 + 3 = 6.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 6), "FILTER_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_3", 7), "ENABLE");
            // FILTER_4 is block 4 + 3 = 7. From here on, eEPMT_TOD has more filter blocks than any
            // other type in the file.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 7), "FILTER_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_4", 7), "ENABLE");
            // FILTER_5 is block 5 + 3 = 8. Names from FILTER_5 upward exist only for eEPMT_TOD.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 8), "FILTER_5");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_5", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_5", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_5", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_5", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_5", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_5", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_5", 7), "ENABLE");
            // FILTER_6 is block 6 + 3 = 9.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 9), "FILTER_6");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_6", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_6", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_6", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_6", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_6", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_6", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_6", 7), "ENABLE");
            // FILTER_7 is block 7 + 3 = 10.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 10), "FILTER_7");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_7", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_7", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_7", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_7", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_7", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_7", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_7", 7), "ENABLE");
            // FILTER_8 is block 8 + 3 = 11. Each of these lines must carry "FILTER_8" as its block
            // text, or its parameters fall under another filter.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 11), "FILTER_8");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_8", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_8", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_8", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_8", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_8", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_8", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_8", 7), "ENABLE");
            // FILTER_9 is block 9 + 3 = 12.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 12), "FILTER_9");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_9", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_9", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_9", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_9", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_9", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_9", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_9", 7), "ENABLE");
            // FILTER_10 is block 10 + 3 = 13. Block names compare as whole strings, so "FILTER_10"
            // and "FILTER_1" are different keys even though one starts with the other.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 13), "FILTER_10");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_10", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_10", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_10", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_10", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_10", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_10", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_10", 7), "ENABLE");
            // FILTER_11 is block 11 + 3 = 14.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 14), "FILTER_11");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_11", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_11", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_11", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_11", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_11", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_11", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_11", 7), "ENABLE");
            // FILTER_12 is block 12 + 3 = 15.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 15), "FILTER_12");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_12", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_12", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_12", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_12", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_12", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_12", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_12", 7), "ENABLE");
            // FILTER_13 is block 13 + 3 = 16.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 16), "FILTER_13");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_13", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_13", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_13", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_13", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_13", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_13", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_13", 7), "ENABLE");
            // FILTER_14 is block 14 + 3 = 17.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 17), "FILTER_14");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_14", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_14", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_14", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_14", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_14", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_14", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_14", 7), "ENABLE");
            // FILTER_15 is block 15 + 3 = 18, the last filter. Block 19 gets no entry, so
            // (eEPMT_TOD, 19) finds no name.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 18), "FILTER_15");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_15", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_15", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_15", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_15", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_15", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_15", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FILTER_15", 7), "ENABLE");
            // FBE_INIT starts the next run at block 20 and holds one parameter,
            // ACTUAL_FIXED_NODES.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 20), "FBE_INIT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_INIT", 1), "ACTUAL_FIXED_NODES");
            // FBE_NODE_n is block n + 20, from FBE_NODE_1 at 21 to FBE_NODE_16 at 16 + 20 = 36.
            // Each node has FCY at 1, Q at 2 and DEPTH at 3.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 21), "FBE_NODE_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_1", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_1", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_1", 3), "DEPTH");
            // FBE_NODE_2 is block 2 + 20 = 22.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 22), "FBE_NODE_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_2", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_2", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_2", 3), "DEPTH");
            // FBE_NODE_3 is block 3 + 20 = 23.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 23), "FBE_NODE_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_3", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_3", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_3", 3), "DEPTH");
            // FBE_NODE_4 is block 4 + 20 = 24.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 24), "FBE_NODE_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_4", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_4", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_4", 3), "DEPTH");
            // FBE_NODE_5 is block 5 + 20 = 25.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 25), "FBE_NODE_5");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_5", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_5", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_5", 3), "DEPTH");
            // FBE_NODE_6 is block 6 + 20 = 26.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 26), "FBE_NODE_6");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_6", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_6", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_6", 3), "DEPTH");
            // FBE_NODE_7 is block 7 + 20 = 27.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 27), "FBE_NODE_7");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_7", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_7", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_7", 3), "DEPTH");
            // FBE_NODE_8 is block 8 + 20 = 28.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 28), "FBE_NODE_8");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_8", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_8", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_8", 3), "DEPTH");
            // FBE_NODE_9 is block 9 + 20 = 29.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 29), "FBE_NODE_9");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_9", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_9", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_9", 3), "DEPTH");
            // FBE_NODE_10 is block 10 + 20 = 30. As with the filters, "FBE_NODE_10" and
            // "FBE_NODE_1" are different keys because strings compare as a whole.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 30), "FBE_NODE_10");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_10", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_10", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_10", 3), "DEPTH");
            // FBE_NODE_11 is block 11 + 20 = 31.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 31), "FBE_NODE_11");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_11", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_11", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_11", 3), "DEPTH");
            // FBE_NODE_12 is block 12 + 20 = 32.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 32), "FBE_NODE_12");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_12", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_12", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_12", 3), "DEPTH");
            // FBE_NODE_13 is block 13 + 20 = 33.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 33), "FBE_NODE_13");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_13", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_13", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_13", 3), "DEPTH");
            // FBE_NODE_14 is block 14 + 20 = 34.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 34), "FBE_NODE_14");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_14", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_14", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_14", 3), "DEPTH");
            // FBE_NODE_15 is block 15 + 20 = 35.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 35), "FBE_NODE_15");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_15", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_15", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_15", 3), "DEPTH");
            // FBE_NODE_16 is block 16 + 20 = 36, the highest block number in the file.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 36), "FBE_NODE_16");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_16", 1), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_16", 2), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE_NODE_16", 3), "DEPTH");
            // Block 0 is added last for this type, after block 36. A keyed lookup does not depend
            // on the order of Add calls, so (eEPMT_TOD, 0) yields "FBE" wherever this line sits.
            // Zero is a valid ushort and is also used as a block number under eEPMT_MDM.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TOD, 0), "FBE");
            // FBE has seven parameters, 1 to 7, and unlike the filter blocks ends with ENABLE at
            // 7.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE", 1), "TARGET_GAIN_BF");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE", 2), "MAX_REQ_FIXED_NODES");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE", 3), "DEPTH_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE", 4), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE", 5), "RING_ELIMINATION");
            // Q at 6 belongs to FBE; each FBE_NODE block also has a Q, but at 2 and under its own
            // block name.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE", 6), "Q");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TOD, "FBE", 7), "ENABLE");
            // eEPMT_VOL has one block, LEVEL, whose parameters are TYPE, FCY, ENABLE and GAIN. It
            // has no MUTE, and it shares TYPE and FCY with the filter blocks at the same numbers 1
            // and 2, while ENABLE is 3 here instead of 7 and GAIN is 4 instead of 3.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_VOL, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOL, "LEVEL", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOL, "LEVEL", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOL, "LEVEL", 3), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOL, "LEVEL", 4), "GAIN");
            // eEPMT_VOU uses blocks 1 to 10, matching eEPMT_TO block for block. Its LEVEL
            // registers 1, 2, 3, 7 and 8; unlike eEPMT_TO it has no MICLINE at 4 and no TYPE at 9.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_VOU, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "LEVEL", 3), "POLARITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "LEVEL", 7), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "LEVEL", 8), "MIN_GAIN");
            // FILTER_n is block n + 1 here, as for eEPMT_TO: FILTER_1 at 2, FILTER_4 at 5.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_VOU, 2), "FILTER_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_1", 7), "ENABLE");
            // FILTER_2 is block 2 + 1 = 3.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_VOU, 3), "FILTER_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_2", 7), "ENABLE");
            // FILTER_3 is block 3 + 1 = 4.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_VOU, 4), "FILTER_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_3", 7), "ENABLE");
            // FILTER_4 is block 4 + 1 = 5.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_VOU, 5), "FILTER_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "FILTER_4", 7), "ENABLE");
            // GRAPHICEQ at block 6 repeats the eEPMT_TO layout: ENABLE at 1 and GAIN_n at n + 1,
            // so GAIN_5 is 6.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_VOU, 6), "GRAPHICEQ");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "GRAPHICEQ", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "GRAPHICEQ", 2), "GAIN_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "GRAPHICEQ", 3), "GAIN_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "GRAPHICEQ", 4), "GAIN_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "GRAPHICEQ", 5), "GAIN_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "GRAPHICEQ", 6), "GAIN_5");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "GRAPHICEQ", 7), "GAIN_6");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "GRAPHICEQ", 8), "GAIN_7");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "GRAPHICEQ", 9), "GAIN_8");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "GRAPHICEQ", 10), "GAIN_9");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "GRAPHICEQ", 11), "GAIN_10");
            // LIMITER at 7, DELAY at 8 and COMPRESSOR at 9 keep the same block numbers as under
            // eEPMT_TO.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_VOU, 7), "LIMITER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "LIMITER", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "LIMITER", 2), "THRESHOLD");
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_VOU, 8), "DELAY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "DELAY", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "DELAY", 2), "VALUE");
            // COMPRESSOR again has nine parameters, with DELAY_ENABLE at 8 and DELAY at 9.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_VOU, 9), "COMPRESSOR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "COMPRESSOR", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "COMPRESSOR", 2), "GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "COMPRESSOR", 3), "POST_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "COMPRESSOR", 4), "THRESHOLD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "COMPRESSOR", 5), "ATTACK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "COMPRESSOR", 6), "RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "COMPRESSOR", 7), "RELEASE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "COMPRESSOR", 8), "DELAY_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "COMPRESSOR", 9), "DELAY");
            // EBUSS at block 10 again registers only REF_CHAN at 2; (eEPMT_VOU, "EBUSS", 1) finds
            // no text.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_VOU, 10), "EBUSS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_VOU, "EBUSS", 2), "REF_CHAN");
            // eEPMT_TID registers blocks 1 and 4 to 11, with no block 2 or 3. eEPMT_TIA uses 2 for
            // AEC and 3 for NC, yet both types put AGC at 4 and the later blocks at the same
            // numbers.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TID, 1), "LEVEL");
            // The LEVEL layout matches eEPMT_TIA exactly: 1 to 4, then 7 to 9.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "LEVEL", 1), "GAIN_FINE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "LEVEL", 3), "PHAN_PWR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "LEVEL", 4), "GAIN_COARSE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "LEVEL", 7), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "LEVEL", 8), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "LEVEL", 9), "TYPE");
            // AGC is block 4 here, the same number as under eEPMT_TIA, even though the blocks
            // before it are absent.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TID, 4), "AGC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "AGC", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "AGC", 2), "TARGET_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "AGC", 3), "RESPONSE_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "AGC", 4), "THRESHOLD");
            // AGC_ALC at 5 holds only MODE at 1.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TID, 5), "AGC_ALC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "AGC_ALC", 1), "MODE");
            // GATING is block 6, with the same eleven parameters as under eEPMT_E6 and eEPMT_TIA.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TID, 6), "GATING");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "GATING", 1), "GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "GATING", 2), "NONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "GATING", 3), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "GATING", 4), "CHAIRMAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "GATING", 5), "PA_ADAPT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "GATING", 6), "ADAPT_AMB");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "GATING", 7), "AMB_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "GATING", 8), "OFF_ATTEN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "GATING", 9), "GATE_RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "GATING", 10), "HOLD_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "GATING", 11), "DECAY_RATE");
            // FILTER_n is block n + 6, as for eEPMT_TIA: FILTER_1 at 7 through FILTER_4 at 10.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TID, 7), "FILTER_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_1", 7), "ENABLE");
            // FILTER_2 is block 2 + 6 = 8.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TID, 8), "FILTER_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_2", 7), "ENABLE");
            // FILTER_3 is block 3 + 6 = 9.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TID, 9), "FILTER_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_3", 7), "ENABLE");
            // FILTER_4 is block 4 + 6 = 10.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TID, 10), "FILTER_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "FILTER_4", 7), "ENABLE");
            // EBUSS at 11 holds CHAN at 1, matching eEPMT_TIA.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_TID, 11), "EBUSS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_TID, "EBUSS", 1), "CHAN");
            // eEPMT_MDM registers blocks 0 to 4 and 6 to 9; block 5 has no entry, so (eEPMT_MDM,
            // 5) finds no name.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_MDM, 1), "SYSTEM");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "SYSTEM", 1), "SFTYMUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "SYSTEM", 2), "MASTER");
            // SW_RESYNC and HW_RESYNC appear both here, at 3 and 4, and in the NOTIFICATION block
            // below, at 1 and 2. The block name in the key decides which number applies.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "SYSTEM", 3), "SW_RESYNC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "SYSTEM", 4), "HW_RESYNC");
            // NOTIFICATION is block 2 for this type; under eEPMT_DOM it is block 8 and under
            // eEPMT_PHONE and eEPMT_SIP block 4.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_MDM, 2), "NOTIFICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "NOTIFICATION", 1), "SW_RESYNC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "NOTIFICATION", 2), "HW_RESYNC");
            // RSVD3 and RSVD4 reuse the same names, block numbers and single RESERVED parameter as
            // under eEPMT_DOM; only the EEPT component differs.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_MDM, 3), "RSVD3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "RSVD3", 1), "RESERVED");
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_MDM, 4), "RSVD4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "RSVD4", 1), "RESERVED");
            // CLOCK is block 0 and is added after block 4. As with the FBE block of eEPMT_TOD, key
            // lookups do not depend on the order of these Add calls.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_MDM, 0), "CLOCK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "CLOCK", 1), "TIME_ZONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "CLOCK", 2), "DAYLIGHT_SAVING");
            // NTP_IP1 and NTP_IP2 take consecutive numbers 3 and 4; NTP_ENABLE follows at 5 rather
            // than preceding them.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "CLOCK", 3), "NTP_IP1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "CLOCK", 4), "NTP_IP2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "CLOCK", 5), "NTP_ENABLE");
            // LOCATION has eight parameters, 1 to 8, with no gap.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_MDM, 6), "LOCATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "LOCATION", 1), "COUNTRY");
            // STATE at 2 here is a separate key from STATE at 2 under the PIN block of eEPMT_PIN;
            // the type and block components differ even though the number matches.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "LOCATION", 2), "STATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "LOCATION", 3), "CITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "LOCATION", 4), "COMPANY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "LOCATION", 5), "BUILDING");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "LOCATION", 6), "ROOM");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "LOCATION", 7), "REGION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "LOCATION", 8), "SITE_NAME");
            // DISCOVERY, block 7, has ID at 1 and VIRTUAL_ID at 2.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_MDM, 7), "DISCOVERY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "DISCOVERY", 1), "ID");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "DISCOVERY", 2), "VIRTUAL_ID");
            // SMTP, block 8, holds two parameters at 1 and 2.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_MDM, 8), "SMTP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "SMTP", 1), "EMAIL_GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "SMTP", 2), "EMAIL_ROUTING");
            // ADMIN, block 9, is the last eEPMT_MDM block; the USERNAME and PASSWORD names also
            // appear under DOM VOIP_CFG and SIP SETTINGS at other numbers.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_MDM, 9), "ADMIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "ADMIN", 1), "USERNAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_MDM, "ADMIN", 2), "PASSWORD");
            // eEPMT_PHONE uses blocks 1 to 9 with no gap. Its LEVEL registers 1 to 7 and then 10
            // to 12; numbers 8 and 9 have no entry.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_PHONE, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "LEVEL", 3), "DIAL_TONE_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "LEVEL", 4), "BOOST_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "LEVEL", 5), "DTMF_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "LEVEL", 6), "AUDIBLE_CONNECT_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "LEVEL", 7), "REDUCTION_ENABLE");
            // MAX_GAIN is 10 here, the highest number MAX_GAIN has in any LEVEL block in the file,
            // compared with 5 for eEPMT_E6.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "LEVEL", 10), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "LEVEL", 11), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "LEVEL", 12), "LABEL");
            // SETTINGS has fourteen parameters, 1 to 14, with no gap.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_PHONE, 2), "SETTINGS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 1), "AUTO_ANSWER_RINGS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 2), "AUTO_DISCONNECT_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 3), "RING_TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 4), "ADAPT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 5), "HOOK_FLASH_DURATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 6), "RING_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 7), "HOOK_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 8), "HOOK_LEVEL");
            // RING_CAD_CUST at 9 comes before RING_ON_TIME and RING_OFF_TIME at 10 and 11;
            // RING_TYPE at 3 and RING_LEVEL at 6 are separate keys.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 9), "RING_CAD_CUST");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 10), "RING_ON_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 11), "RING_OFF_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 12), "COUNTRY_CODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 13), "LAST_DIALED_DIGITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "SETTINGS", 14), "LOCAL_NUMBER");
            // PHONE KEY and SIP KEY share several names at different numbers: KEY_REDIAL is 4 here
            // and 9 under SIP, KEY_HOOK is 5 here and 11 there, KEY_DIGIT_PRESSED is 6 here and 7
            // there. KEY_CALL is 1 in both.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_PHONE, 3), "KEY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "KEY", 1), "KEY_CALL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "KEY", 2), "KEY_HOOK_FLASH");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "KEY", 3), "KEY_SPEED_DIAL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "KEY", 4), "KEY_REDIAL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "KEY", 5), "KEY_HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "KEY", 6), "KEY_DIGIT_PRESSED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "KEY", 7), "KEY_DIGIT_RELEASED");
            // NOTIFICATION, block 4, has five parameters. CALLER_ID is 2 both here and in INQUIRE
            // below, while HOOK is 4 here and 5 there.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_PHONE, 4), "NOTIFICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "NOTIFICATION", 1), "INCOMING_CALL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "NOTIFICATION", 2), "CALLER_ID");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "NOTIFICATION", 3), "CALL_DURATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "NOTIFICATION", 4), "HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "NOTIFICATION", 5), "RING");
            // NC, EC, CE and ALC are blocks 5 to 8. NC has ENABLE and DEPTH; the other three each
            // hold only ENABLE at 1.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_PHONE, 5), "NC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "NC", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "NC", 2), "DEPTH");
            // EC and CE are distinct block names with distinct keys; each has its own ENABLE
            // entry.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_PHONE, 6), "EC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "EC", 1), "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_PHONE, 7), "CE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "CE", 1), "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_PHONE, 8), "ALC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "ALC", 1), "ENABLE");
            // INQUIRE, block 9, is the last eEPMT_PHONE block, with five parameters at 1 to 5.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_PHONE, 9), "INQUIRE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "INQUIRE", 1), "DIGITS_DIALED_SINCE_OFF_HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "INQUIRE", 2), "CALLER_ID");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "INQUIRE", 3), "DIRECTION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "INQUIRE", 4), "OFF_HOOK_DURATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_PHONE, "INQUIRE", 5), "HOOK");
            // eEPMT_RX, eEPMT_RXA and eEPMT_RXD each register one LEVEL block with GAIN 1, MUTE 2,
            // MAX_GAIN 5 and MIN_GAIN 6; numbers 3 and 4 have no entry for any of them.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_RX, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RX, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RX, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RX, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RX, "LEVEL", 6), "MIN_GAIN");
            // Same layout as eEPMT_RX; only the EEPT component of each key changes.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_RXA, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RXA, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RXA, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RXA, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RXA, "LEVEL", 6), "MIN_GAIN");
            // Same layout again, keyed by eEPMT_RXD.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_RXD, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RXD, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RXD, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RXD, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_RXD, "LEVEL", 6), "MIN_GAIN");
            // eEPMT_SIP uses blocks 1 to 6 with no gap. KEY has fifteen parameters, 1 to 15, the
            // longest KEY list in the file.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_SIP, 1), "KEY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 1), "KEY_CALL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 2), "KEY_REJECT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 3), "KEY_HOLD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 4), "KEY_TRANSFER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 5), "KEY_BLIND_TRANSFER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 6), "KEY_CONFERENCE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 7), "KEY_DIGIT_PRESSED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 8), "KEY_DIGIT_RELEASED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 9), "KEY_REDIAL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 10), "KEY_PARTY");
            // KEY_HOOK is 11 here, compared with 5 in the PHONE KEY block.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 11), "KEY_HOOK");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 12), "KEY_MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 13), "KEY_FORWARD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 14), "KEY_DO_NOT_DISTURB");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "KEY", 15), "KEY_PLAY_RINGTONE");
            // INQUIRE and INQUIRE_RESULT, blocks 2 and 3, list the same four names at the same
            // numbers; only the block name in the key tells them apart.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_SIP, 2), "INQUIRE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "INQUIRE", 1), "REG_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "INQUIRE", 2), "ACTIVE_PARTIES");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "INQUIRE", 3), "CFW_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "INQUIRE", 4), "DND_STATUS");
            // Copying an INQUIRE line without changing its block text to "INQUIRE_RESULT" would
            // repeat an INQUIRE key instead of adding a new one.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_SIP, 3), "INQUIRE_RESULT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "INQUIRE_RESULT", 1), "REG_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "INQUIRE_RESULT", 2), "ACTIVE_PARTIES");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "INQUIRE_RESULT", 3), "CFW_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "INQUIRE_RESULT", 4), "DND_STATUS");
            // NOTIFICATION, block 4, has seven parameters. ERROR at 4 is a parameter name here,
            // separate from the ERROR block at 5 that follows.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_SIP, 4), "NOTIFICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "NOTIFICATION", 1), "STATE_CHANGE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "NOTIFICATION", 2), "INDICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "NOTIFICATION", 3), "MESSAGE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "NOTIFICATION", 4), "ERROR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "NOTIFICATION", 5), "REG_FAILED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "NOTIFICATION", 6), "REG_SUCCEED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "NOTIFICATION", 7), "UNREG_SUCCEED");
            // ERROR is block 5 and holds one parameter, ERR_INFO at 1.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_SIP, 5), "ERROR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "ERROR", 1), "ERR_INFO");
            // SETTINGS, block 6, has eight parameters; USERNAME and PASSWORD at 2 and 3 are
            // separate from SEC_USERNAME and SEC_PASSWORD at 4 and 5.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_SIP, 6), "SETTINGS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "SETTINGS", 1), "UA_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "SETTINGS", 2), "USERNAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "SETTINGS", 3), "PASSWORD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "SETTINGS", 4), "SEC_USERNAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "SETTINGS", 5), "SEC_PASSWORD");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "SETTINGS", 6), "DISPLAY_NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "SETTINGS", 7), "ACTIVE_RINGTONE");
            // LABEL is 8 here; under eEPMT_E6 LEVEL it is 7 and under eEPMT_PHONE LEVEL 12.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SIP, "SETTINGS", 8), "LABEL");
            // eEPMT_SPK registers blocks 2 and 3 only, so (eEPMT_SPK, 1) finds no name.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_SPK, 2), "MIRROR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SPK, "MIRROR", 1), "OUTPUT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SPK, "MIRROR", 2), "SPEAKER");
            // EBUSS here again holds only REF_CHAN at 2, as under eEPMT_TO and eEPMT_VOU, and is
            // block 3 rather than 10.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_SPK, 3), "EBUSS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SPK, "EBUSS", 2), "REF_CHAN");
            // eEPMT_SPKA and eEPMT_SPKD each register one LEVEL block with the four-parameter
            // layout 1, 2, 5, 6 used by eEPMT_TOA and the RX types.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_SPKA, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SPKA, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SPKA, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SPKA, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SPKA, "LEVEL", 6), "MIN_GAIN");
            // The last type in the table. A new type would need a block entry first and then
            // parameter entries whose block text matches that entry exactly, so the two-step
            // lookup can get from the block number to its parameter names.
            _BlockNumberToText.Add(new Tuple<EEPT,ushort>(EEPT.eEPMT_SPKD, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SPKD, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SPKD, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SPKD, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.eEPMT_SPKD, "LEVEL", 6), "MIN_GAIN");
        }
    }
}
