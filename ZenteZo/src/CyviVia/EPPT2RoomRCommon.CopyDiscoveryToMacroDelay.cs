/*
 * Translates RoomR protocol command objects into EPA command records, one CopyRoomRCmdToEPACmd
 * overload per command kind, each filling the record the caller passes by ref. Every string field
 * written is followed by its matching length field, computed with AdjustStringLength from the
 * string just stored, so the string must be set before its length. Location-based commands read
 * LocationID.IDNode from the end to choose an endpoint node, then get endpoint type, block and
 * parameter numbers from GetEPAParameterNumberFromRoomr. Where a group or device name is needed,
 * they resolve the addressed object in the kernel. Fields an overload does not write keep whatever
 * the caller's record already held.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZenteZo;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        //Automation Command - Discovery

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CDiscovery robj, ref CDISCCmd eobj)
        {
            // The message and authentication port are copied for every discovery level; only the
            // DISC_PV and DISC_ST handling depends on the level.
            eobj.DISC.DISC_LEV = robj.DiscoveryLevel;
            eobj.DISC.DISC_MSG = robj.Message;
            eobj.DISC.DISC_MSGL = AdjustStringLength(eobj.DISC.DISC_MSG.Length);
            eobj.DISC.DISC_PA = robj.VTable.AuthenticationPort;

            // Levels 0 and 1 send the virtual DID as a value plus the status message. Level 2
            // sends the status message as the value. Any level above 2 leaves DISC_PV, DISC_PVL
            // and DISC_ST untouched.
            if (robj.DiscoveryLevel <= 1)
            {
                // An empty VirtualDID skips the conversion, so DISC_PV keeps its prior content
                // rather than failing to parse.
                if (robj.VirtualDID.Length > 0)
                {
                    // The DID string is parsed with radix 16 and written as a decimal string under
                    // en-US culture, so the output does not vary with the machine's locale.
                    eobj.DISC.DISC_PV = MyConvert.ToDecimal((object)MyConvert.ToUInt64(robj.VirtualDID, 16)).ToString(new CultureInfo("en-US"));
                    eobj.DISC.DISC_PVL = AdjustStringLength(eobj.DISC.DISC_PV.Length);
                }

                // The status is left-padded with '0' characters to 32 characters.
                eobj.DISC.DISC_ST = PadWithZeros(robj.StatusMessage, 32);
            }
            else if (robj.DiscoveryLevel == 2)
            {
                eobj.DISC.DISC_PV = robj.StatusMessage;
                eobj.DISC.DISC_PVL = AdjustStringLength(eobj.DISC.DISC_PV.Length);
                // An empty string padded to 32 produces 32 zeros.
                eobj.DISC.DISC_ST = PadWithZeros(string.Empty, 32);
            }
        }

        /// <summary>
        /// Prepends '0' characters until the string reaches max characters. For example, "AB" with
        /// max 32 becomes 30 zeros followed by "AB". A string already at or above max is returned
        /// unchanged, and a null message throws on the Length read.
        /// </summary>
        private string PadWithZeros(string message, uint max)
        {
            while (message.Length < max)
            {
                message = message.Insert(0, "0");
            }

            return message;
        }

        //Automation Command - Divider State Change

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CDividerStateChange robj, ref CROOMCmd[] eobj)
        {
            // The caller must pass an array with at least one slot, or two when DividerState is
            // non-empty. Slot 0 is always replaced with a fresh command.
            eobj[0] = new CROOMCmd();
            eobj[0].ROOM.ROOM_RN = robj.RoomID;
            eobj[0].ROOM.ROOM_OPT = 1;
            // ROOM_OPT 1 carries the GPIO override flag as "1" or "0", with V2 to V4 sent as empty
            // strings of length zero.
            eobj[0].ROOM.ROOM_V1 = robj.DividerGpioOverride ? "1" : "0";
            eobj[0].ROOM.ROOM_V1L = AdjustStringLength(eobj[0].ROOM.ROOM_V1.Length);
            eobj[0].ROOM.ROOM_V2 = string.Empty;
            eobj[0].ROOM.ROOM_V2L = AdjustStringLength(eobj[0].ROOM.ROOM_V2.Length);
            eobj[0].ROOM.ROOM_V3 = string.Empty;
            eobj[0].ROOM.ROOM_V3L = AdjustStringLength(eobj[0].ROOM.ROOM_V3.Length);
            eobj[0].ROOM.ROOM_V4 = string.Empty;
            eobj[0].ROOM.ROOM_V4L = AdjustStringLength(eobj[0].ROOM.ROOM_V4.Length);

            // A second command with ROOM_OPT 2 is built only when a divider state is given.
            // Otherwise eobj[1] is left as the caller supplied it.
            if (robj.DividerState != string.Empty)
            {
                eobj[1] = new CROOMCmd();
                eobj[1].ROOM.ROOM_RN = robj.RoomID;
                eobj[1].ROOM.ROOM_OPT = 2;
                eobj[1].ROOM.ROOM_V1 = robj.DividerState;
                eobj[1].ROOM.ROOM_V1L = AdjustStringLength(eobj[1].ROOM.ROOM_V1.Length);
                eobj[1].ROOM.ROOM_V2 = string.Empty;
                eobj[1].ROOM.ROOM_V2L = AdjustStringLength(eobj[1].ROOM.ROOM_V2.Length);
                eobj[1].ROOM.ROOM_V3 = string.Empty;
                eobj[1].ROOM.ROOM_V3L = AdjustStringLength(eobj[1].ROOM.ROOM_V3.Length);
                eobj[1].ROOM.ROOM_V4 = string.Empty;
                eobj[1].ROOM.ROOM_V4L = AdjustStringLength(eobj[1].ROOM.ROOM_V4.Length);
            }
        }

        //Automation Command - Feedback Control

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CFeedbackControl robj, ref CFBECmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            // FBE_GN starts as the command's group name and is replaced below only when that name
            // is empty.
            eobj.FBE.FBE_FBEO = robj.FeedbackCommand;
            eobj.FBE.FBE_GN = robj.GroupName;

            if (robj.GroupName == string.Empty)
            {
                // Without a group name, the target is resolved from the location. A channel is
                // addressed by its name.
                object robjInstance = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1);
                if (robjInstance is RmrProtocol_V10.IRChannel)
                {
                    eobj.FBE.FBE_GN = ((RmrProtocol_V10.IRChannel)robjInstance).ChannelName;
                }
                else
                {
                    // Any other object is addressed numerically instead. The endpoint type is
                    // fixed at 9, and the endpoint number comes from the second-to-last node's
                    // zero-based ObjectID plus one, numbered for the device whose model ID is in
                    // the first node. This needs at least two nodes.
                    RmrProtocol_V10.CIDNode cIDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    eobj.FBE.FBE_EPT = 9;
                    eobj.FBE.FBE_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), cIDNode.ObjectID + 1);
                }
            }

            // The length is taken after the possible channel-name substitution, so it matches the
            // name actually sent.
            eobj.FBE.FBE_GNL = AdjustStringLength(eobj.FBE.FBE_GN.Length);

            // The switch has only a default case, so FBE_PV is always sent empty whatever the
            // feedback command.
            switch (robj.FeedbackCommand)
            {
                default:
                    eobj.FBE.FBE_PV = string.Empty;
                    break;
            }

            eobj.FBE.FBE_PVL = AdjustStringLength(eobj.FBE.FBE_PV.Length);
            eobj.FBE.FBE_MSG = robj.Message;
            eobj.FBE.FBE_MSGL = AdjustStringLength(eobj.FBE.FBE_MSG.Length);
        }

        //Automation Command - Firmware Update

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CFirmwareUpdate robj, ref CDNLOADCmd eobj)
        {
            // Copies the box name, firmware type, message and binary file name straight across,
            // each string with its length.
            eobj.DNLOAD.DNLOAD_BXN = robj.Name;
            eobj.DNLOAD.DNLOAD_BXNL = AdjustStringLength(eobj.DNLOAD.DNLOAD_BXN.Length);
            eobj.DNLOAD.DNLOAD_FT = robj.FirmwareType;
            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustStringLength(eobj.DNLOAD.DNLOAD_MSG.Length);
            eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
            eobj.DNLOAD.DNLOAD_PVL = AdjustStringLength(eobj.DNLOAD.DNLOAD_PV.Length);
        }

        //Automation Command - Firmware Upgrade Status

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CFirmwareUpgradeStatus robj, ref CLOADSTATCmd eobj, string deviceName)
        {
            eobj.LOADSTAT.LOADSTAT_BXN = deviceName;
            eobj.LOADSTAT.LOADSTAT_BXNL = AdjustStringLength(eobj.LOADSTAT.LOADSTAT_BXN.Length);
            // The firmware type is fixed at 1 here rather than taken from the command.
            eobj.LOADSTAT.LOADSTAT_FT = 1;
            eobj.LOADSTAT.LOADSTAT_MSG = robj.Message;
            eobj.LOADSTAT.LOADSTAT_MSGL = AdjustStringLength(eobj.LOADSTAT.LOADSTAT_MSG.Length);
            // PercentComplete is formatted with en-US culture so the value text is the same on
            // every machine locale.
            eobj.LOADSTAT.LOADSTAT_PV = robj.PercentComplete.ToString(new CultureInfo("en-US"));
            eobj.LOADSTAT.LOADSTAT_PVL = AdjustStringLength(eobj.LOADSTAT.LOADSTAT_PV.Length);
        }

        //Automation Command - Gate Presence

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGatePresenceCmd robj, ref CGATECmd eobj, string deviceName)
        {
            eobj.GATE.GATE_BXN = deviceName;
            eobj.GATE.GATE_BXNL = AdjustStringLength(eobj.GATE.GATE_BXN.Length);
            eobj.GATE.GATE_MSG = robj.Message;
            eobj.GATE.GATE_MSGL = AdjustStringLength(eobj.GATE.GATE_MSG.Length);
            // The gate command always targets 1 in GATE_RN.
            eobj.GATE.GATE_RN = 1;
            // An Enable of exactly 1 gives a timeout value of 75. Any other Enable value,
            // including 2 or more, gives 0.
            eobj.GATE.GATE_TOV = robj.Enable == 1 ? (uint)75 : 0;
        }

        //Automation Command - Gating Group Membership

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGatingGroupMembership robj, ref CEPCmd[] eobj, RmrProtocol_V10.CKernel kernel)
        {
            // Only block number Item2 of the lookup is used. The lookup is keyed on type 1035 with
            // property uint.MaxValue and the last node's type as endpoint type.
            RmrProtocol_V10.CIDNode cIDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            Tuple<ushort, ushort, ushort> returnVal = GetEPAParameterNumberFromRoomr(1035, uint.MaxValue, cIDNode.Type, 0);
            // The result is cast directly to IRChannel below, so a location that does not resolve
            // to a channel throws.
            object robjInstance = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1);

            // The caller's array needs two slots. Both commands target the same channel and block,
            // differing only in parameter number and value.
            eobj[0] = new CEPCmd();
            eobj[0].EP.EP_GN = ((RmrProtocol_V10.IRChannel)robjInstance).ChannelName;
            eobj[0].EP.EP_GNL = eobj[0].EP.EP_GN.Length;
            eobj[0].EP.EP_BN = returnVal.Item2;
            eobj[0].EP.EP_PN = 1;
            // Parameter 1 carries the group ID in its default string form.
            eobj[0].EP.EP_PV = robj.GroupID.ToString();
            eobj[0].EP.EP_PVL = AdjustStringLength(eobj[0].EP.EP_PV.Length);
            eobj[0].EP.EP_MSG = robj.Message;
            eobj[0].EP.EP_MSGL = AdjustStringLength(eobj[0].EP.EP_MSG.Length);

            eobj[1] = new CEPCmd();
            eobj[1].EP.EP_GN = ((RmrProtocol_V10.IRChannel)robjInstance).ChannelName;
            eobj[1].EP.EP_GNL = eobj[0].EP.EP_GN.Length;
            eobj[1].EP.EP_BN = returnVal.Item2;
            eobj[1].EP.EP_PN = 2;
            // Parameter 2 carries the negation of AddToList, converted to a byte by
            // MyConvert.ToByte and then to a string.
            eobj[1].EP.EP_PV = MyConvert.ToByte((object)!robj.AddToList).ToString();
            eobj[1].EP.EP_PVL = AdjustStringLength(eobj[1].EP.EP_PV.Length);
            eobj[1].EP.EP_MSG = robj.Message;
            eobj[1].EP.EP_MSGL = AdjustStringLength(eobj[1].EP.EP_MSG.Length);
        }

        //Automation Command - Get Live Value

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetLiveValues robj, ref CUPLOADCmd eobj)
        {
            // The three upload commands share this shape and differ only in UPLOAD_FT: 4 here for
            // live values, 3 for logs and 6 for system files.
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
            eobj.UPLOAD.UPLOAD_FT = 4;
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length);
            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);
        }

        //Automation Command - Get Log

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetLog robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
            eobj.UPLOAD.UPLOAD_FT = 3;
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length);
            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);
        }

        //Automation Command - Get System File

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetSystemFileCmd robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
            eobj.UPLOAD.UPLOAD_FT = 6;
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length);
            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);
        }

        //Automation Command - Get Value

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetValue robj, ref CBOXCmd eobj, string deviceName)
        {
            eobj.BOX.BOX_BXN = deviceName;
            eobj.BOX.BOX_BXNL = AdjustStringLength(eobj.BOX.BOX_BXN.Length);

            // Both nodes start as the last node. endPointCidNode is moved to the second-to-last
            // node only in the cases below.
            RmrProtocol_V10.CIDNode lastCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            int secondLastNodeIndex = robj.LocationID.IDNode.Length - 2;
            // A last node of type 1014 under a type 1104 node uses that parent as the endpoint.
            // Requiring secondLastNodeIndex above 0 means at least three nodes are present.
            if (lastCidNode.Type == 1014 && secondLastNodeIndex > 0 && robj.LocationID.IDNode[secondLastNodeIndex].Type == 1104)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            // For last-node types 1113 and 1104, the parent is the endpoint and its type is set to
            // 1104, which is the endpoint type then given to the lookup.
            if (lastCidNode.Type == 1113 || lastCidNode.Type == 1104)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                endPointCidNode.Type = 1104;
            }

            uint physicalId = 0;
            // Only last nodes of types 1010, 1098 and 1131 pass their ObjectID as the physical ID.
            // All others pass 0.
            if (lastCidNode.Type == 1010 || lastCidNode.Type == 1098 || lastCidNode.Type == 1131)
            {
                physicalId = lastCidNode.ObjectID;
            }

            // Item2 and Item3 of the lookup become block and parameter numbers. The endpoint type
            // in Item1 is not used by the BOX form.
            Tuple<ushort, ushort, ushort> returnVal = GetEPAParameterNumberFromRoomr(lastCidNode.Type, robj.PropertyID, endPointCidNode.Type, physicalId);
            eobj.BOX.BOX_BN = returnVal.Item2;
            eobj.BOX.BOX_PN = returnVal.Item3;
            // A get request sends an empty value.
            eobj.BOX.BOX_PV = string.Empty;
            eobj.BOX.BOX_PVL = AdjustStringLength(eobj.BOX.BOX_PV.Length);
            eobj.BOX.BOX_MSG = robj.Message;
            eobj.BOX.BOX_MSGL = AdjustStringLength(eobj.BOX.BOX_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetValue robj, ref CEPCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode lastCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            // Here the parent node is the endpoint when the last node is type 1010 or 1003.
            if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1010 ||
                robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1003)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            uint physicalId = 0;
            if (lastCidNode.Type == 1010 || lastCidNode.Type == 1098 || lastCidNode.Type == 1131)
            {
                physicalId = lastCidNode.ObjectID;
            }

            bool isDIO = false;
            // A type 1079 last node in a location of exactly three nodes is treated as a digital
            // I/O pin. Its parent becomes the endpoint, and isDIO selects the GPIO branch further
            // down.
            if (lastCidNode.Type == 1079 && robj.LocationID.IDNode.Length == 3)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                isDIO = true;
            }

            Tuple<ushort, ushort, ushort> returnVal = GetEPAParameterNumberFromRoomr(lastCidNode.Type, robj.PropertyID, endPointCidNode.Type, physicalId);
            // A missing mapping is rejected with an exception here, before any field of eobj is
            // written.
            if (returnVal == null)
            {
                throw new InvalidOperationException("Invalid Command being sent to the device. Failing on purpose.");
            }

            // The object is first looked up at level 1 without the flag. If it turns out to be a
            // sub-object, it is fetched again at the reported level with the flag set, so the name
            // comes from the owning object.
            object robjInstance = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1);

            int subObjectLevel;
            if (IsSubObject(robjInstance, out subObjectLevel))
                robjInstance = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, subObjectLevel);

            string ethrName = string.Empty;

            // The first matching runtime type decides the group name. Channels, phones and device
            // property objects give their own names; telco configs and Dialog 20 transmitters get
            // a matching name from helpers that take the kernel by ref.
            if (robjInstance is RmrProtocol_V10.IRChannel)
            {
                ethrName = ((RmrProtocol_V10.IRChannel)robjInstance).ChannelName;
            }
            else if (robjInstance is RmrProtocol_V10.CVoipPhone)
            {
                ethrName = ((RmrProtocol_V10.CVoipPhone)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CVoipSkypePhone)
            {
                ethrName = ((RmrProtocol_V10.CVoipSkypePhone)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CTelcoConfig)
            {
                ethrName = GetMatchingTelco((RmrProtocol_V10.CTelcoConfig)robjInstance, ref kernel);
            }
            else if (robjInstance is RmrProtocol_V10.CDialog20Transmitter)
            {
                ethrName = GetMatchingD20Mic((RmrProtocol_V10.CDialog20Transmitter)robjInstance, ref kernel);
            }
            else if (robjInstance is RmrProtocol_V10.CDialog20DeviceProps)
            {
                ethrName = ((RmrProtocol_V10.CDialog20DeviceProps)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CBeamForm2DeviceProps)
            {
                ethrName = ((RmrProtocol_V10.CBeamForm2DeviceProps)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CCTBeamForm2DeviceProps)
            {
                ethrName = ((RmrProtocol_V10.CCTBeamForm2DeviceProps)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CCTDanteBeamForm2DeviceProps)
            {
                ethrName = ((RmrProtocol_V10.CCTDanteBeamForm2DeviceProps)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CCP2USBExpanderDeviceProps)
            {
                ethrName = ((RmrProtocol_V10.CCP2USBExpanderDeviceProps)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CGPIOPin && isDIO)
            {
                // With three nodes, IDNode[2] is the last node. IDs 12 and up are outputs and are
                // sent as endpoint type 32, renumbered from 1. For example, ObjectID 12 becomes 1
                // and ObjectID 15 becomes 4.
                if (robj.LocationID.IDNode[2].ObjectID > 11) //Output start from ID 12 in RoomR
                {
                    eobj.EP.EP_EPT = 32;
                    eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), lastCidNode.ObjectID - 12 + 1);
                }
                else
                {
                    eobj.EP.EP_EPT = returnVal.Item1;
                    // Lower IDs keep the looked-up endpoint type and are numbered ObjectID plus
                    // one, so ObjectID 3 becomes 4.
                    eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), lastCidNode.ObjectID + 1);
                }
            }
            else
            {
                // An object with no recognised type, or a GPIO pin outside the I/O case, is
                // addressed by the endpoint node's number plus one, with ethrName left empty.
                eobj.EP.EP_EPT = returnVal.Item1;
                eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), endPointCidNode.ObjectID + 1);              
            }

            eobj.EP.EP_BN = returnVal.Item2;
            eobj.EP.EP_PN = returnVal.Item3;
            eobj.EP.EP_GN = ethrName;
            // An empty name still gets its length field, computed from zero characters.
            eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);
            
        }

        //Automation Command - Get Value

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetValue robj, ref CSTACKCmd eobj)
        {
            RmrProtocol_V10.CIDNode lastCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            int secondLastNodeIndex = robj.LocationID.IDNode.Length - 2;
            // The STACK form moves the endpoint to the parent only for a type 1014 node under a
            // type 1095 node, again requiring at least three nodes.
            if (lastCidNode.Type == 1014 && secondLastNodeIndex > 0 && robj.LocationID.IDNode[secondLastNodeIndex].Type == 1095)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            // Unlike the other get forms, the last node's ObjectID is always passed as the
            // physical ID, whatever its type.
            Tuple<ushort, ushort, ushort> returnVal = GetEPAParameterNumberFromRoomr(lastCidNode.Type, robj.PropertyID, endPointCidNode.Type, lastCidNode.ObjectID);
            eobj.STACK.STACK_BN = returnVal.Item2;
            eobj.STACK.STACK_PN = returnVal.Item3;
            // The value text comes from the command's value array, interpreted according to
            // PropertyTypeID.
            eobj.STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            eobj.STACK.STACK_PVL = AdjustStringLength(eobj.STACK.STACK_PV.Length);
            eobj.STACK.STACK_MSG = robj.Message;
            eobj.STACK.STACK_MSGL = AdjustStringLength(eobj.STACK.STACK_MSG.Length);
        }

        //Automation Command - Heart Beat

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CHeartBeat robj, ref CHEARTBEATCmd eobj)
        {
            // A heartbeat carries only the message and its length.
            eobj.HEARTBEAT.HEARTBEAT_MSG = robj.Message;
            eobj.HEARTBEAT.HEARTBEAT_MSGL = AdjustStringLength(eobj.HEARTBEAT.HEARTBEAT_MSG.Length);
        }

        //Automation Command - Horn Filter

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CHornFilterCmd robj, ref CFILTERCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode lastCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            // The endpoint is the parent node when the last node is type 1010 or 1003, as in the
            // EP get form.
            if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1010 ||
                robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1003)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            // An empty group name is filled in from the resolved channel. The name is written back
            // into robj itself, so the caller's command object is changed.
            if (robj.GroupName == string.Empty)
            {
                object robjInstance = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1);
                if (robjInstance is RmrProtocol_V10.IRChannel)
                {
                    robj.GroupName = ((RmrProtocol_V10.IRChannel)robjInstance).ChannelName;
                }
                else
                {
                    // A non-channel target is addressed by endpoint type and number instead, and
                    // FILTER_GN is then sent empty.
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(endPointCidNode.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), endPointCidNode.ObjectID + 1);
                }
            }

            // The filter number is the last node's zero-based ObjectID plus one, so ObjectID 0
            // gives filter 1.
            eobj.FILTER.FILTER_FN = lastCidNode.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
            // The filter type is always 0x07, formatted through MyFormat like the enable flag and
            // frequency.
            eobj.FILTER.FILTER_FT = MyFormat("{0}", 0x07);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
        }

        //Automation Command - Identify
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CIdentify robj, ref CBOXCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            string name = robj.DeviceName;
            // An empty device name is looked up in the kernel by matching LocationID, taking the
            // first match. If no entry matches, the name stays empty. Without a kernel, "*" is
            // used instead.
            if (name == string.Empty && kernel != null)
            {
                foreach (RmrProtocol_V10.CTimpDeviceProps deviceProps in kernel.TimpDevicePropObjs)
                {
                    if (deviceProps.LocationID.Equals(robj.LocationID))
                    {
                        name = deviceProps.Name;
                        break;
                    }
                }
            }
            else if (name == string.Empty)
            {
                name = "*";
            }

            eobj.BOX.BOX_BXN = name;
            eobj.BOX.BOX_BXNL = AdjustStringLength(eobj.BOX.BOX_BXN.Length);
            // Block 18, parameter 1 is the BOX address used for identify.
            eobj.BOX.BOX_BN = 18;
            eobj.BOX.BOX_PN = 1;

            // For a query, no value is written, so BOX_PV keeps its prior content and the length
            // below reflects that.
            if (!robj.Query)
            {
                eobj.BOX.BOX_PV = robj.Enable.ToString(new CultureInfo("en-US"));
            }

            eobj.BOX.BOX_PVL = AdjustStringLength(eobj.BOX.BOX_PV.Length);
            eobj.BOX.BOX_MSG = robj.Message;
            eobj.BOX.BOX_MSGL = AdjustStringLength(eobj.BOX.BOX_MSG.Length);

        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CIdentify robj, ref CEPCmd eobj, RmrProtocol_V10.CVTable vtable)
        {
            // The EP form uses endpoint type and number 0, with the block number chosen from the
            // device's link type in the virtual table.
            eobj.EP.EP_EPT = 0;
            eobj.EP.EP_EPN = 0;
            eobj.EP.EP_BN = GetLocateBNFromDeviceName(robj.DeviceName, vtable);
            eobj.EP.EP_PN = 1;

            // As in the BOX form, a query leaves EP_PV as it was.
            if (!robj.Query)
            {
                eobj.EP.EP_PV = robj.Enable.ToString(new CultureInfo("en-US"));
            }

            eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);
            eobj.EP.EP_GN = robj.DeviceName;
            eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);
            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
        }

        /// <summary>
        /// Scans every link of every virtual-table device in order. The first link whose name
        /// matches and whose type is listed decides the result. A matching link of another type is
        /// skipped and the scan continues. If nothing qualifies, the result is 0.
        /// </summary>
        decimal GetLocateBNFromDeviceName(string deviceName, RmrProtocol_V10.CVTable vtable)
        {
            //Find the device in the virtual table using deviceName
            foreach (var device in vtable.VTableDevice)
            {
                foreach (var plink in device.VTablePlink)
                {
                    if (plink.Name == deviceName)
                    {
                        switch (plink.Type)
                        {
                            case 1029:
                            case 0x45C:
                                 // Two link types map to block 18, the same block the BOX identify
                                 // form uses.
                                 return 18;
                            case 1134:
                                return 2;
                            case 1136:
                                return 4;
                            // Types 1136 and 1135 both map to block 4.
                            case 1135:
                                return 4;
                        }
                    }
                }
            }
            return 0;
        }

        //Automation Command - IP Address Changed
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CIPAddressChanged robj, ref List<CBOXCmd> eobj)
        {
            // One command instance serves as a template. Block 6 and parameter 8 are set once, and
            // the per-device fields are overwritten on each pass.
            CBOXCmd cmd = new CBOXCmd();
            cmd.BOX.BOX_BN = 6;
            cmd.BOX.BOX_PN = 8;

            foreach (RmrProtocol_V10.CTimpDeviceProps _new in robj.NewTimpDeviceProps)
            {
                // A new device entry is kept unless some old entry with the same serial number and
                // the same DHCP setting meets the inner test. A device whose serial has no old
                // entry is always kept.
                bool isValid = true;

                foreach (RmrProtocol_V10.CTimpDeviceProps _old in robj.OldTimpDeviceProps)
                {
                    // Only the first Ethernet value of each device is compared, so each device
                    // must have at least one.
                    if (_old.SerialNumber == _new.SerialNumber && _old.EthernetValues[0].DHCPEnable == _new.EthernetValues[0].DHCPEnable)
                    {
                        if ((!_old.EthernetValues[0].DHCPEnable && _new.EthernetValues[0].DHCPEnable) || _old.EthernetValues[0].IPAddress == _new.EthernetValues[0].IPAddress)
                        {
                            isValid = false;
                        }
                    }
                }

                if (isValid)
                {
                    cmd.BOX.BOX_BXN = _new.Name;
                    cmd.BOX.BOX_BXNL = AdjustStringLength(cmd.BOX.BOX_BXN.Length);
                    // The value is "0" when the new entry uses DHCP and "1" when it does not.
                    cmd.BOX.BOX_PV = _new.EthernetValues[0].DHCPEnable ? "0" : "1";
                    cmd.BOX.BOX_PVL = AdjustStringLength(cmd.BOX.BOX_PV.Length);

                    // A new CBOXCmd is built from the template for each accepted device, so each
                    // list entry is added separately from the one reused template.
                    eobj.Add(new ZenteZo.CBOXCmd(cmd));
                }
            }
        }


        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CMacroDelay robj, ref CWAITCmd eobj)
        {
            // The delay is copied unchanged into WAIT_DLY, along with the message.
            eobj.WAIT.WAIT_DLY = robj.DelayTime;
            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = AdjustStringLength(eobj.WAIT.WAIT_MSG.Length);
        }


        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CMacroDelaySec robj, ref CWAITCmd eobj)
        {
            // Same mapping for the seconds variant, except the source property is Delay rather
            // than DelayTime. No conversion is applied, so WAIT_DLY receives the raw number from
            // either command.
            eobj.WAIT.WAIT_DLY = robj.Delay;
            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = AdjustStringLength(eobj.WAIT.WAIT_MSG.Length);
        }
    }
}
