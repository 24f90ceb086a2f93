/*
 * Fills two lookup tables that give text names to numbered parts of the BFM endpoint type, and
 * copies fields from RmrProtocol_V10 command objects into DaldaVan command objects.
 * InitBFMTextMapping keys _BlockNumberToText by (endpoint type, block number) and
 * _ParameterNumberToText by (endpoint type, block name, parameter number). Because the parameter
 * key holds the block's text rather than its number, a lookup must first resolve the block number
 * to its name and then use that exact string. The three CopyRoomRCmdToEPACmd overloads each fill
 * one DaldaVan command from one RmrProtocol_V10 command, setting each text field together with its
 * length field.
 */
using System;

using Common;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Registers every BFM block and parameter name in the two tables. Each block entry is
        /// followed by its parameter entries, and each parameter key repeats the block name string
        /// given just above it. Renaming a block therefore means changing its block entry and every
        /// parameter key under it, or parameter lookups for that block will find nothing. Within
        /// this method no key is added twice: block numbers run 1 to 19, and parameter numbers are
        /// unique within each block.
        /// </summary>
        private void InitBFMTextMapping()
        {
            // Block 1 is named "LEVEL"; the parameter entries that follow use "LEVEL" as their
            // middle key element.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                1
            ),
            "LEVEL");
            // Parameter key layout is (endpoint type, block name, parameter number), so (BFM,
            // "LEVEL", 1) maps to "GAIN".
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "LEVEL",
                1
            ),
            "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "LEVEL",
                2
            ),
            "MUTE");
            // LEVEL parameters jump from 2 to 5, so parameter numbers 3 and 4 of this block have
            // no entry here and a lookup for them finds no text.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "LEVEL",
                5
            ),
            "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "LEVEL",
                6
            ),
            "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "LEVEL",
                7
            ),
            "LABEL");
            // Block 2, "NC", has two parameters, numbered 1 and 2.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                2
            ),
            "NC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "NC",
                1
            ),
            "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "NC",
                2
            ),
            "DEPTH");
            // Blocks 3 to 6 ("ALC", "NLP", "AEC", "REFGAIN") each register a single parameter,
            // number 1.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                3
            ),
            "ALC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "ALC",
                1
            ),
            "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                4
            ),
            "NLP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "NLP",
                1
            ),
            "SETTING");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                5
            ),
            "AEC");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "AEC",
                1
            ),
            "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                6
            ),
            "REFGAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "REFGAIN",
                1
            ),
            "GAIN");
            // Block 7, "BF", has the longest unbroken run of parameters here, numbered 1 through
            // 14 with no gaps.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                7
            ),
            "BF");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                1
            ),
            "BF_LED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                2
            ),
            "DIR");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                3
            ),
            "DIR_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                4
            ),
            "BF_MODE");
            // ZONE_1 to ZONE_6 occupy parameter numbers 5 to 10, so zone n is parameter n + 4; for
            // example, ZONE_3 is 7.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                5
            ),
            "ZONE_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                6
            ),
            "ZONE_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                7
            ),
            "ZONE_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                8
            ),
            "ZONE_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                9
            ),
            "ZONE_5");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                10
            ),
            "ZONE_6");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                11
            ),
            "MUTE_ON");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                12
            ),
            "MUTE_OFF");
            // "PCB_NUMBER" also appears under block "UNIT"; the two entries do not clash because
            // the block name is part of the key.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                13
            ),
            "SER_NUMBER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "BF",
                14
            ),
            "PCB_NUMBER");
            // Blocks 8 and 9 both name their single parameter "NUMBER"; as above, the different
            // block names keep the keys distinct.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                8
            ),
            "INPUT_CHANNEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "INPUT_CHANNEL",
                1
            ),
            "NUMBER");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                9
            ),
            "OUTPUT_CHANNEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "OUTPUT_CHANNEL",
                1
            ),
            "NUMBER");
            // Blocks 10 to 13 are FILTER_1 to FILTER_4, and each registers the same seven
            // parameter names in the same order 1 to 7. Filter n therefore sits at block number n
            // + 9; for example, FILTER_4 is block 13.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                10
            ),
            "FILTER_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_1",
                1
            ),
            "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_1",
                2
            ),
            "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_1",
                3
            ),
            "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_1",
                4
            ),
            "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_1",
                5
            ),
            "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_1",
                6
            ),
            "BW");
            // ENABLE is parameter 7 in every filter block, unlike blocks such as NC, ALC and AEC,
            // where ENABLE is parameter 1.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_1",
                7
            ),
            "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                11
            ),
            "FILTER_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_2",
                1
            ),
            "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_2",
                2
            ),
            "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_2",
                3
            ),
            "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_2",
                4
            ),
            "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_2",
                5
            ),
            "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_2",
                6
            ),
            "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_2",
                7
            ),
            "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                12
            ),
            "FILTER_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_3",
                1
            ),
            "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_3",
                2
            ),
            "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_3",
                3
            ),
            "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_3",
                4
            ),
            "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_3",
                5
            ),
            "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_3",
                6
            ),
            "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_3",
                7
            ),
            "ENABLE");
            // FILTER_4 repeats the filter parameter layout; a new filter block would need its own
            // full set of seven parameter entries keyed by its own name.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                13
            ),
            "FILTER_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_4",
                1
            ),
            "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_4",
                2
            ),
            "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_4",
                3
            ),
            "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_4",
                4
            ),
            "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_4",
                5
            ),
            "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_4",
                6
            ),
            "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "FILTER_4",
                7
            ),
            "ENABLE");
            // Block 14, "GATING", has eleven parameters numbered 1 to 11 without gaps.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                14
            ),
            "GATING");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "GATING",
                1
            ),
            "GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "GATING",
                2
            ),
            "NONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "GATING",
                3
            ),
            "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "GATING",
                4
            ),
            "CHAIRMAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "GATING",
                5
            ),
            "PA_ADAPT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "GATING",
                6
            ),
            "ADAPT_AMB");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "GATING",
                7
            ),
            "AMB_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "GATING",
                8
            ),
            "OFF_ATTEN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "GATING",
                9
            ),
            "GATE_RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "GATING",
                10
            ),
            "HOLD_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "GATING",
                11
            ),
            "DECAY_RATE");
            // Block 15, "EBUSS", has one parameter, number 1.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                15
            ),
            "EBUSS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "EBUSS",
                1
            ),
            "CHAN");
            // Block 16, "UNIT", has three parameters; its "SN" name also appears under block
            // "EXP".
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                16
            ),
            "UNIT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "UNIT",
                1
            ),
            "MODEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "UNIT",
                2
            ),
            "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "UNIT",
                3
            ),
            "PCB_NUMBER");
            // Block 17, "VERSION", maps parameters 1 to 3.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                17
            ),
            "VERSION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "VERSION",
                1
            ),
            "MDO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "VERSION",
                2
            ),
            "APP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "VERSION",
                3
            ),
            "FPGA");
            // Block 18, "LOCATE", maps parameters 1 to 3, including its own ENABLE entry at number
            // 3.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                18
            ),
            "LOCATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "LOCATE",
                1
            ),
            "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "LOCATE",
                2
            ),
            "TIMEOUT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "LOCATE",
                3
            ),
            "ENABLE");
            // Block 19, "EXP", is the highest block number registered for BFM, and it has one
            // parameter.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>
            (
                EEPT.BFM,
                19
            ),
            "EXP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>
            (
                EEPT.BFM,
                "EXP",
                1
            ),
            "SN");
        }
        /// <summary>
        /// Builds a DaldaVan meter-present command from an audio presence command, using the
        /// caller's deviceName rather than any name inside robj. Both deviceName and robj.Message
        /// must be non-null, because their lengths are read right after assignment. eobj is passed
        /// by ref, so the writes reach the caller's variable.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CAudioPresenceCmd robj, ref DaldaVan.CMETERPRESENTCmd eobj, string deviceName)
        {
            eobj.METERPRESENT.METERPRESENT_BXN = deviceName;
            // The length is read from the field just assigned, so BXNL always matches the text in
            // BXN.
            eobj.METERPRESENT.METERPRESENT_BXNL = eobj.METERPRESENT.METERPRESENT_BXN.Length; 
            eobj.METERPRESENT.METERPRESENT_MSG = robj.Message;
            eobj.METERPRESENT.METERPRESENT_MSGL = eobj.METERPRESENT.METERPRESENT_MSG.Length;
            // The RN field is set to the constant 1 on every call, whatever robj holds.
            eobj.METERPRESENT.METERPRESENT_RN = 1;
            // Only an Enable value of exactly 1 gives 75; any other value, such as 0 or 2, gives
            // 0.
            eobj.METERPRESENT.METERPRESENT_TOV = robj.Enable == 1 ? 75 : 0;
        }
        /// <summary>
        /// Builds a DaldaVan beam command from a beam report, in the same pattern as the
        /// meter-present overload but taking the name from robj.Name. robj.Name and robj.Message
        /// must be non-null for the length reads to succeed.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CBeamReportCmd robj, ref DaldaVan.CBEAMCmd eobj)
        {
            eobj.BEAM.BEAM_BXN = robj.Name;
            // The length is taken from robj.Name, which holds the same string just stored in
            // BEAM_BXN.
            eobj.BEAM.BEAM_BXNL = robj.Name.Length;
            eobj.BEAM.BEAM_MSG = robj.Message;
            eobj.BEAM.BEAM_MSGL = robj.Message.Length;
            eobj.BEAM.BEAM_RN = 1;
            // The mapping matches the meter-present overload: Enable 1 gives 75, and anything else
            // gives 0.
            eobj.BEAM.BEAM_TOV = robj.Enable == 1 ? 75 : 0;
        }
        /// <summary>
        /// Builds a DaldaVan bluetooth command from an unpair request. The endpoint is identified
        /// either by a group name or by an endpoint type and number. When robj.Name is empty, the
        /// method first tries to resolve a channel from the location and use its name. Only if that
        /// fails does it fill in endpoint type and number instead, leaving the name empty.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CBluetoothUnpair robj, ref DaldaVan.CBTCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            // The endpoint is the second-to-last node of the location path. LocationID.IDNode must
            // therefore hold at least two nodes; with fewer, the index is out of range and an
            // exception is thrown.
            RmrProtocol_V10.CIDNode endpoint = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            // The comparison is with string.Empty, so a null Name does not enter this branch. It
            // then reaches the BT_GNL length read with a null value.
            if (robj.Name == string.Empty)
            {
                // The arguments true and 1 are passed unchanged to GetRoomRObjectFromLocationId.
                // The "as" cast yields null when no object is found or when the result is not an
                // IRChannel, and both cases fall through to the endpoint numbering below.
                RmrProtocol_V10.IRChannel channelFromLocation = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as RmrProtocol_V10.IRChannel;
                if (channelFromLocation != null)
                {
                    // Writes the channel name into robj.Name so that the shared assignment to
                    // BT_GN below sends the resolved name instead of an empty one.
                    robj.Name = channelFromLocation.ChannelName;
                }
                else
                {
                    // In this branch Name stays empty, so BT_GN becomes empty with BT_GNL 0, and
                    // the endpoint is identified only by BT_EPT and BT_EPN. When a name is
                    // present, these two fields are left as the caller set them.
                    eobj.BT.BT_EPT = (decimal)GetEPAEndPointTypeFromRoomr(endpoint.Type);
                    // The device id comes from the model id of the first node in the path. The
                    // endpoint's ObjectID is passed plus one, so ObjectID 0 is numbered 1.
                    eobj.BT.BT_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), endpoint.ObjectID + 1);
                }
            }
            // Runs on every path, with either the caller's name, the resolved channel name, or an
            // empty string.
            eobj.BT.BT_GN = robj.Name;
            eobj.BT.BT_GNL = eobj.BT.BT_GN.Length;
            // BT_V1 is always the one-character string "1", so BT_V1L is 1. BT_PV is always empty,
            // so BT_PVL is 0.
            eobj.BT.BT_V1 = "1";
            eobj.BT.BT_V1L = eobj.BT.BT_V1.Length;
            eobj.BT.BT_PV = "";
            eobj.BT.BT_PVL = eobj.BT.BT_PV.Length;
        }
    }
}
