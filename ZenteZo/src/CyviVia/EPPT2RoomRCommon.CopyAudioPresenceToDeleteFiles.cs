/*
 * Converts RmrProtocol_V10 command objects into ZenteZo command structures, and fills the lookup
 * tables that turn beamforming-microphone block and parameter numbers into names. Each
 * CopyRoomRCmdToEPACmd overload is picked by its source and target types and writes into the
 * target passed by ref. It sets a string field first and then derives that field's length
 * companion from the string's Length, so that order must be kept. The filter and commit overloads
 * also read the kernel to resolve group names, endpoint numbers or device names.
 */
using System;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Fills two tables for EEPT.Beamforming_Mic. The block table is keyed by (type, block
        /// number) and gives a block name. The parameter table is keyed by (type, block name,
        /// parameter number), so finding a parameter name takes two steps: number to block name,
        /// then block name plus parameter number. Tuple compares by value, so a lookup with a newly
        /// built tuple holding the same values finds these entries.
        /// </summary>
        void 
            InitBFMTextMapping()
        {
            // Block 1 is LEVEL. Its parameter numbers skip values: 1, 2, 5, 6 and 8 are mapped,
            // while 3, 4 and 7 have no entry. For example, (Beamforming_Mic, "LEVEL", 5) gives
            // "MAX_GAIN" and (Beamforming_Mic, "LEVEL", 3) finds nothing.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 1), "LEVEL");
            // The parameter key holds the block's name, not its number, so this string must match
            // the text given to block 1 exactly; renaming a block means changing every parameter
            // key under it too.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "LEVEL", 6), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "LEVEL", 8), "LABEL");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 2), "NC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "NC", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "NC", 2), "DEPTH");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 3), "ALC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "ALC", 1), "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 4), "NLP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "NLP", 1), "SETTING");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 5), "AEC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "AEC", 1), "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 6), "REFGAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "REFGAIN", 1), "GAIN");
            // BF holds the most parameters, 1 to 14. SER_NUMBER and PCB_NUMBER here are separate
            // entries from the UNIT block's SN and PCB_NUMBER, because the block name is part of
            // each key.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 7), "BF");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 1), "BF_LED");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 2), "DIR");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 3), "DIR_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 4), "BF_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 5), "ZONE_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 6), "ZONE_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 7), "ZONE_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 8), "ZONE_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 9), "ZONE_5");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 10), "ZONE_6");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 11), "MUTE_ON");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 12), "MUTE_OFF");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 13), "SER_NUMBER");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "BF", 14), "PCB_NUMBER");
            // INPUT_CHANNEL and OUTPUT_CHANNEL both have a parameter named NUMBER. The block name
            // in the key keeps them apart.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 8), "INPUT_CHANNEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "INPUT_CHANNEL", 1), "NUMBER");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 9), "OUTPUT_CHANNEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "OUTPUT_CHANNEL", 1), "NUMBER");
            // FILTER_1 to FILTER_4 (blocks 10 to 13) each map the same seven parameters, 1 to 7. A
            // new filter block needs its block entry and all seven parameter entries under its own
            // name.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 10), "FILTER_1");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_1", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_1", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_1", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_1", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_1", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_1", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_1", 7), "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 11), "FILTER_2");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_2", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_2", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_2", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_2", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_2", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_2", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_2", 7), "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 12), "FILTER_3");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_3", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_3", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_3", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_3", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_3", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_3", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_3", 7), "ENABLE");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 13), "FILTER_4");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_4", 1), "TYPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_4", 2), "FCY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_4", 3), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_4", 4), "SLOPE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_4", 5), "SFT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_4", 6), "BW");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "FILTER_4", 7), "ENABLE");
            // GATING maps parameters 1 to 11 with no gaps.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 14), "GATING");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "GATING", 1), "GROUP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "GATING", 2), "NONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "GATING", 3), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "GATING", 4), "CHAIRMAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "GATING", 5), "PA_ADAPT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "GATING", 6), "ADAPT_AMB");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "GATING", 7), "AMB_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "GATING", 8), "OFF_ATTEN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "GATING", 9), "GATE_RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "GATING", 10), "HOLD_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "GATING", 11), "DECAY_RATE");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 15), "EBUSS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "EBUSS", 1), "CHAN");
            // Blocks 16 to 19 (UNIT, VERSION, LOCATE, EXP) come after the audio blocks in number
            // order.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 16), "UNIT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "UNIT", 1), "MODEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "UNIT", 2), "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "UNIT", 3), "PCB_NUMBER");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 17), "VERSION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "VERSION", 1), "MDO");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "VERSION", 2), "APP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "VERSION", 3), "FPGA");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 18), "LOCATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "LOCATE", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "LOCATE", 2), "TIMEOUT");
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.Beamforming_Mic, 19), "EXP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.Beamforming_Mic, "EXP", 1), "SN");
        }

        /// <summary>
        /// Builds a METERPRESENT command from an audio-presence command. The device name comes from
        /// the caller, not from robj. RN is always 1. TOV is 75 only when Enable is exactly 1; any
        /// other value, such as 0 or 2, gives 0.
        /// </summary>
        internal void 
            CopyRoomRCmdToEPACmd(
                RmrProtocol_V10.CAudioPresenceCmd robj,
                ref ZenteZo.CMETERPRESENTCmd eobj,
                String deviceName)
        {
            // A null deviceName would throw a NullReferenceException on the next line when Length
            // is read.
            eobj.METERPRESENT.METERPRESENT_BXN = deviceName;
            eobj.METERPRESENT.METERPRESENT_BXNL = AdjustStringLength(eobj.METERPRESENT.METERPRESENT_BXN.Length);
            eobj.METERPRESENT.METERPRESENT_MSG = robj.Message;
            eobj.METERPRESENT.METERPRESENT_MSGL = AdjustStringLength(eobj.METERPRESENT.METERPRESENT_MSG.Length);
            eobj.METERPRESENT.METERPRESENT_RN = 1;
            eobj.METERPRESENT.METERPRESENT_TOV = (Decimal)(robj.Enable == 1 ? 75 : 0);
        }

        /// <summary>
        /// Builds a FILTER command that clears one filter. LocationID must hold at least two nodes:
        /// the last is the filter and the one before it is its parent. With fewer nodes the index
        /// throws IndexOutOfRangeException. All filter settings are written as fixed clear values.
        /// </summary>
        internal void 
            CopyRoomRCmdToEPACmd(
                RmrProtocol_V10.CClearFilter robj,
                ref ZenteZo.CFILTERCmd eobj,
                RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode lastNode1 = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];

            // With no group name, the location is resolved through the kernel. A channel gives its
            // ChannelName, which is written back into robj, so the caller's object is changed.
            // Anything else instead sets the endpoint type and number from the parent node. When
            // GroupName is already set, neither EPT nor EPN is written here.
            if ( robj.GroupName == String.Empty )
            {
                Object roommObj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1);

                if (roommObj is RmrProtocol_V10.IRChannel)
                {
                    robj.GroupName = ((RmrProtocol_V10.IRChannel)roommObj).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = (Decimal)GetEPAEndPointTypeFromRoomr(lastNode1.Type);
                    // The parent's ObjectID is raised by one before numbering. For example, parent
                    // ObjectID 2 passes 3 to GetSystemNumbering along with the id from the first
                    // node's model.
                    eobj.FILTER.FILTER_EPN =
                        GetSystemNumbering(
                            GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
                            (lastNode1.ObjectID + 1));
                }
            }

            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            // ObjectIDs are offset by one here too, so a last node with ObjectID 0 becomes filter
            // number 1.
            eobj.FILTER.FILTER_FN = lastNode.ObjectID + 1;
            eobj.FILTER.FILTER_FE = "0";      // "0" is ok because this is a clear command
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
            // The filter type is the byte 0 converted with MyConvert, and the frequency is left
            // empty. Each length field is still set from its string.
            eobj.FILTER.FILTER_FT = MyConvert.ToString((Byte)0);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
            eobj.FILTER.FILTER_FCY = String.Empty;
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
        }

        /// <summary>
        /// A clear-matrix command carries only the message and its length; nothing from the
        /// location is copied.
        /// </summary>
        internal void 
            CopyRoomRCmdToEPACmd(
                RmrProtocol_V10.CClearMatrix robj,
                ref ZenteZo.CCLRMATRIXCmd eobj)
        {
            eobj.CLRMATRIX.CLRMATRIX_MSG = robj.Message;
            eobj.CLRMATRIX.CLRMATRIX_MSGL = AdjustStringLength(eobj.CLRMATRIX.CLRMATRIX_MSG.Length);
        }

        /// <summary>
        /// Builds a VOIPUPDATE command. With location nodes, the box name is the Name of the first
        /// TimpDevicePropObjs entry whose first node Equals the command's first node. If none
        /// matches, BXN keeps whatever value eobj already had. An empty location gives "*". Every
        /// device-props entry checked must have at least one node. The message is always empty.
        /// </summary>
        internal void 
            CopyRoomRCmdToEPACmd(
                RmrProtocol_V10.CCommitChangesCmd robj,
                ref ZenteZo.CVOIPUPDATECmd eobj,
                RmrProtocol_V10.CKernel kernel)
        {
            if ( robj.LocationID.IDNode.Length > 0 )
            {
                foreach ( RmrProtocol_V10.CTimpDeviceProps sessObj in kernel.TimpDevicePropObjs )
                {
                    if ( robj.LocationID.IDNode[0].Equals(sessObj.LocationID.IDNode[0]) )
                    {
                        eobj.VOIPUPDATE.VOIPUPDATE_BXN = sessObj.Name;
                        break;
                    }
                }
            }
            else
            {
                eobj.VOIPUPDATE.VOIPUPDATE_BXN = "*";
            }

            eobj.VOIPUPDATE.VOIPUPDATE_BXNL = AdjustStringLength(eobj.VOIPUPDATE.VOIPUPDATE_BXN.Length);
            eobj.VOIPUPDATE.VOIPUPDATE_MSG = String.Empty;
            eobj.VOIPUPDATE.VOIPUPDATE_MSGL = AdjustStringLength(eobj.VOIPUPDATE.VOIPUPDATE_MSG.Length);
        }

        /// <summary>
        /// Same box-name lookup as the VOIPUPDATE overload, written into SFBUPDATE fields. The two
        /// should be changed together.
        /// </summary>
        internal void
            CopyRoomRCmdToEPACmd(
                RmrProtocol_V10.CCommitChangesCmd robj,
                ref ZenteZo.CSFBUPDATECmd eobj,
                RmrProtocol_V10.CKernel kernel)
        {
            if (robj.LocationID.IDNode.Length > 0)
            {
                foreach (RmrProtocol_V10.CTimpDeviceProps sessObj in kernel.TimpDevicePropObjs)
                {
                    if (robj.LocationID.IDNode[0].Equals(sessObj.LocationID.IDNode[0]))
                    {
                        eobj.SFBUPDATE.SFBUPDATE_BXN = sessObj.Name;
                        break;
                    }
                }
            }
            else
            {
                eobj.SFBUPDATE.SFBUPDATE_BXN = "*";
            }

            eobj.SFBUPDATE.SFBUPDATE_BXNL = AdjustStringLength(eobj.SFBUPDATE.SFBUPDATE_BXN.Length);
            eobj.SFBUPDATE.SFBUPDATE_MSG = String.Empty;
            eobj.SFBUPDATE.SFBUPDATE_MSGL = AdjustStringLength(eobj.SFBUPDATE.SFBUPDATE_MSG.Length);
        }

        /// <summary>
        /// Builds an AUTH command from a connect request. Unlike the other overloads, the lengths
        /// are set directly from Length without AdjustStringLength.
        /// </summary>
        internal void 
            CopyRoomRCmdToEPACmd(
                RmrProtocol_V10.CConnect robj,
                ref ZenteZo.CAUTHCmd eobj)
        {
            eobj.AUTH.AUTH_MSG = robj.Message;
            eobj.AUTH.AUTH_MSGL = eobj.AUTH.AUTH_MSG.Length;
            // The value joins user name and password with a comma. For example, user "ab" and
            // password "cd" give "ab,cd", so PVL is 5.
            eobj.AUTH.AUTH_PV = robj.Connection.UsrName + "," + robj.Connection.Password;
            eobj.AUTH.AUTH_PVL = eobj.AUTH.AUTH_PV.Length;
        }

        /// <summary>
        /// Builds a FILTER command from a crossover-filter command. Node checks, the two-node
        /// requirement and group-name resolution work as in the clear-filter overload. The type,
        /// frequency, slope, subtype and enable flag come from robj instead of clear values.
        /// </summary>
        internal void 
            CopyRoomRCmdToEPACmd(
                RmrProtocol_V10.CCrossoverFilterCmd robj,
                ref ZenteZo.CFILTERCmd eobj,
                RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode lastNode1 = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];

            // As in the clear-filter overload, a resolved channel name is written back into
            // robj.GroupName. Any other object sets EPT and EPN from the parent node and leaves
            // GroupName empty.
            if ( robj.GroupName == String.Empty )
            {
                Object roommObj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1);

                if (roommObj is RmrProtocol_V10.IRChannel)
                {
                    robj.GroupName = ((RmrProtocol_V10.IRChannel)roommObj).ChannelName;
                }
                else
                {   
                    eobj.FILTER.FILTER_EPT = (Decimal)GetEPAEndPointTypeFromRoomr(lastNode1.Type);
                    eobj.FILTER.FILTER_EPN =
                        GetSystemNumbering(
                            GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
                            (lastNode1.ObjectID + 1));
                }
            }

            eobj.FILTER.FILTER_FN = lastNode.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
            // Each numeric setting becomes text through MyFormat with the "{0}" pattern, and its
            // length field is taken from that text. The pairs can be reordered only if each string
            // stays before its length.
            eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
            eobj.FILTER.FILTER_SLOPE = MyFormat("{0}", robj.Slope);
            eobj.FILTER.FILTER_SLOPEL = AdjustStringLength(eobj.FILTER.FILTER_SLOPE.Length);
            eobj.FILTER.FILTER_SFT = MyFormat("{0}", robj.FilterSubType);
            eobj.FILTER.FILTER_SFTL = AdjustStringLength(eobj.FILTER.FILTER_SFT.Length);
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
        }

        /// <summary>
        /// Builds a GP command for a Dante global port. The message is copied into both MSG and PV,
        /// so the two fields and their lengths always match.
        /// </summary>
        internal void
            CopyRoomRCmdToEPACmd(
                RmrProtocol_V10.CDanteGlobalPortCmd robj,
                ref ZenteZo.CGPCmd eobj,
                String deviceName)
        {
            eobj.GP.GP_BXN = deviceName;
            eobj.GP.GP_BXNL = AdjustStringLength(eobj.GP.GP_BXN.Length);
            eobj.GP.GP_MSG = robj.Message;
            eobj.GP.GP_MSGL = AdjustStringLength(eobj.GP.GP_MSG.Length);
            eobj.GP.GP_PV = robj.Message;
            eobj.GP.GP_PVL = AdjustStringLength(eobj.GP.GP_PV.Length);
        }

        /// <summary>
        /// Builds a DELFILE command. The file name goes into the BXN field, and the file type comes
        /// from GetFileTypeFromCommandType using robj.CommandType. FT has no length companion here.
        /// </summary>
        internal void 
            CopyRoomRCmdToEPACmd(
                RmrProtocol_V10.CDeleteFiles robj,
                ref ZenteZo.CDELFILECmd eobj)
        {
            eobj.DELFILE.DELFILE_BXN = robj.FileName;
            eobj.DELFILE.DELFILE_BXNL = AdjustStringLength(eobj.DELFILE.DELFILE_BXN.Length);
            eobj.DELFILE.DELFILE_FT = GetFileTypeFromCommandType(robj.CommandType);
            eobj.DELFILE.DELFILE_MSG = robj.Message;
            eobj.DELFILE.DELFILE_MSGL = AdjustStringLength(eobj.DELFILE.DELFILE_MSG.Length);
        }
    }
}
