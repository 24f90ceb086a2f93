/*
 * Translates RoomR command objects into EPA command objects. There is one CopyRoomRCmdToEPACmd
 * overload for each pairing of source and target type, and each fills the target's fields in place
 * through a ref parameter. Every string field written is followed by its companion length field,
 * set to that string's character count, so each string must be non-null when its length is read.
 * Addresses come from the RoomR location ID, whose last node is the object and whose earlier nodes
 * give the enclosing device. GetEPAParameterNumberFromRoomr maps node types and a property to
 * endpoint type, block and parameter numbers, and GetSystemNumbering with GetFwDidFromModelID
 * turns the root device and a one-based index into an endpoint number. Some overloads look objects
 * up in the kernel or VTable and write resolved names back into the incoming RoomR command.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using DaldaVan;
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;
using Slf;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Fills a gate command for the named device by copying the device name and message with
        /// their lengths. GATE_RN is fixed at 1, and GATE_TOV becomes 75 only when Enable is
        /// exactly 1; any other Enable value, such as 0 or 2, gives 0.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CGatePresenceCmd robj, ref CGATECmd eobj, string deviceName)
        {
            eobj.GATE.GATE_BXN = deviceName;
            eobj.GATE.GATE_BXNL = eobj.GATE.GATE_BXN.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.GATE.GATE_MSG = robj.Message;
            eobj.GATE.GATE_MSGL = eobj.GATE.GATE_MSG.Length;

            eobj.GATE.GATE_RN = 1;
            eobj.GATE.GATE_TOV = robj.Enable == 1 ? 75 : 0;
        }

        /// <summary> Covert RoomR Gating Group Membership Command to EPA Commands.</summary>
        /// <param name="robj">     RoomR Command.</param>
        /// <param name="eobj">     EPA Commands.</param>
        /// <param name="kernel">   Roomr Kernel.</param>
        internal void CopyRoomRCmdToEPACmd(CGatingGroupMembership robj, ref CEPCmd[] eobj, CKernel kernel)
        {
            // Only the last node's type is used here, passed as the upper-node type together with
            // parameter 1035 and property uint.MaxValue. Both commands then use only Item2 of the
            // result as their block number.
            var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            var bnInfo = GetEPAParameterNumberFromRoomr(
                    1035u, uint.MaxValue, lastNode.Type);
            // The located object must be an IRChannel: the casts below throw InvalidCastException
            // for any other type, and a null result makes the ChannelName read throw
            // NullReferenceException.
            var item = GetRoomRObjectFromLocationId(robj.LocationID, kernel);
            // The caller must pass an array of at least two elements. Both slots are overwritten
            // with new commands on the same group and block, parameter 1 carrying the group and
            // parameter 2 the membership index.
            eobj[0] = new CEPCmd();
            eobj[0].EP.EP_GN = ((IRChannel)item).ChannelName;
            eobj[0].EP.EP_GNL = eobj[0].EP.EP_GN.Length;
            eobj[0].EP.EP_BN = bnInfo.Item2;
            eobj[0].EP.EP_PN = 1;
            // Adding sends the group ID as text, so GroupID 5 gives "5" with length 1; removing
            // sends "0" in its place.
            eobj[0].EP.EP_PV = robj.AddToList ? robj.GroupID.ToString() : "0";
            eobj[0].EP.EP_PVL = eobj[0].EP.EP_PV.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj[0].EP.EP_MSG = robj.Message;
            eobj[0].EP.EP_MSGL = eobj[0].EP.EP_MSG.Length;

            //------------------------------------------------------------------------------
            // Always send the membership index as well.
            //------------------------------------------------------------------------------
            eobj[1] = new CEPCmd();
            eobj[1].EP.EP_GN = ((IRChannel)item).ChannelName;
            eobj[1].EP.EP_GNL =  eobj[0].EP.EP_GN.Length;
            eobj[1].EP.EP_BN = bnInfo.Item2;
            eobj[1].EP.EP_PN = 2;
            // The index value comes from the negated AddToList flag passed through
            // MyConvert.ToByte, so it is derived from the same flag as parameter 1 but inverted.
            eobj[1].EP.EP_PV = MyConvert.ToByte(!robj.AddToList).ToString();
            eobj[1].EP.EP_PVL = eobj[1].EP.EP_PV.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj[1].EP.EP_MSG = robj.Message;
            eobj[1].EP.EP_MSGL = eobj[1].EP.EP_MSG.Length;
        }

        /// <summary>
        /// Builds an upload request named after the command, with the binary file name as the
        /// parameter value. The three upload overloads share this layout and differ only in
        /// UPLOAD_FT: 4 here, 3 for logs and 6 for system files.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CGetLiveValues robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = eobj.UPLOAD.UPLOAD_BXN.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = eobj.UPLOAD.UPLOAD_MSG.Length;

            // The file type is the only field that tells this request apart from the log and
            // system-file uploads.
            eobj.UPLOAD.UPLOAD_FT = 4;

            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = eobj.UPLOAD.UPLOAD_PV.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CGetLog robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = eobj.UPLOAD.UPLOAD_BXN.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = eobj.UPLOAD.UPLOAD_MSG.Length;

            // Same request layout as the live-value upload, with file type 3.
            eobj.UPLOAD.UPLOAD_FT = 3;

            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = eobj.UPLOAD.UPLOAD_PV.Length;
        }
        internal void CopyRoomRCmdToEPACmd(CGetSystemFileCmd robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = eobj.UPLOAD.UPLOAD_BXN.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = eobj.UPLOAD.UPLOAD_MSG.Length;

            // Same request layout again, with file type 6.
            eobj.UPLOAD.UPLOAD_FT = 6;

            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = eobj.UPLOAD.UPLOAD_PV.Length;
        }

        /// <summary> Covert RoomR Get Value Command to EPA Get Value Command.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        /// <param name="deviceName">   Device Name.</param>
        internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CBOXCmd eobj, string deviceName)
        {
            // Builds a box-level get for a device addressed by name. The parent node is chosen
            // first, then block and parameter numbers are looked up, and the value is left empty
            // because a get carries none.
            eobj.BOX.BOX_BXN = deviceName;
            eobj.BOX.BOX_BXNL = eobj.BOX.BOX_BXN.Length;

            var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            // upperNode starts as the last node and moves to the parent only in the two cases
            // below, so otherwise the last node is looked up as its own parent.
            var upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            var secondFromEnd = robj.LocationID.IDNode.Length-2;

            if ((lastNode.Type == 1014u || lastNode.Type == 1191u))
            {
                // secondFromEnd > 0 requires at least three nodes. With three nodes secondFromEnd
                // is 1 and the parent's type is checked; with two it is 0, so the parent is never
                // considered even when it has type 1104.
                if (
                    (secondFromEnd > 0 && robj.LocationID.IDNode[secondFromEnd].Type == 1104u))                    
                {
                    upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                }
            }

            // For types 1104 and 1113 the parent is taken unconditionally, so the location needs
            // at least two nodes or the index -1 throws. The node's type is then set to 1104 for
            // the lookup, whatever it was before.
            if (lastNode.Type == 1104u || lastNode.Type == 1113u)
            {
                upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];

                upperNode.Type = 1104u;
            }

            //------------------------------------------------------------------------------
            // Find instance ID from parent device in modelid
            //------------------------------------------------------------------------------
            uint lastId = 0;
            // Only node types 1010, 1098 and 1131 pass their own object ID to the lookup as an
            // instance ID; every other type passes 0.
            switch (lastNode.Type)
            {
                case 1010:
                case 1098:
                case 1131:
                    lastId = lastNode.ObjectID;
                    break;
            }

            // Item2 becomes the block number and Item3 the parameter number; this box overload
            // does not use Item1.
            var bnInfo = GetEPAParameterNumberFromRoomr(
                    lastNode.Type, robj.PropertyID, upperNode.Type, lastId);

            // No string or value exists so just pop an empty in there
            eobj.BOX.BOX_BN = bnInfo.Item2;
            eobj.BOX.BOX_PN = bnInfo.Item3;
            // BOX_PV is set to an empty string so that BOX_PVL is 0.
            eobj.BOX.BOX_PV = string.Empty;
            eobj.BOX.BOX_PVL = eobj.BOX.BOX_PV.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.BOX.BOX_MSG = robj.Message;
            eobj.BOX.BOX_MSGL = eobj.BOX.BOX_MSG.Length;
        }

        /// <summary> Covert RoomR Get Value Command to EPA Get Value Command.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        /// <param name="kernel">       Roomr Kernel Info.</param>
        internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CEPCmd eobj, CKernel kernel)
        {
            // Builds an endpoint get in stages: it picks the parent node for the lookup, resolves
            // the mapping (failing if there is none), resolves the kernel object, and then
            // addresses it either by name or by endpoint type and number.
            var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            var upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            // Types 1003 and 1010 use their parent as the upper node, so for these types the
            // location needs at least two nodes.
            if ((lastNode.Type == 1003u) ||
                (lastNode.Type == 1010u))
            {
                upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            uint lastx = 0;
            switch (lastNode.Type)
            {
                case 1010:
                case 1098:
                case 1131:
                    lastx = lastNode.ObjectID;
                    break;

            }

            // isAmp is set only for type 1079 at exactly three nodes. In that case IDNode[2] is
            // the last node itself, which the pin case below relies on when it reads IDNode[2].
            bool isAmp = false;
            if (lastNode.Type == 1079u && 
                robj.LocationID.IDNode.Count() == 3)
                                    
            {
               upperNode =  robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
               isAmp = true;
            }

            var dt = GetEPAParameterNumberFromRoomr(
                lastNode.Type, robj.PropertyID, upperNode.Type, lastx);
            // A null mapping means the node type and property have no EPA equivalent, so the
            // method throws instead of building a command without block and parameter numbers.
            if (dt == null)
            {
                throw new InvalidOperationException("Invalid Command being sent to the device. Failing on purpose.");
            }

            var item = GetRoomRObjectFromLocationId(robj.LocationID, kernel);

            int subObjectIndex = 0;
            // When IsSubObject reports a sub-object, the location is resolved again with the
            // sub-object index passed, and that second result replaces item.
            if (IsSubObject(item, out subObjectIndex))
                item = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, subObjectIndex);

            //------------------------------------------------------------------------------
            // Many query commands return the object that has the query flag set with a null
            // name / ep id.
            //------------------------------------------------------------------------------
            var name = string.Empty;

            // Cases are tested in order and the first matching type wins. The named cases set only
            // the name and leave EP_EPT and EP_EPN as they were; the pin and default cases set the
            // endpoint fields and leave the name empty.
            switch (item)
            {
                case IRChannel chan:
                    name = chan.ChannelName;
                    break;
                case CVoipPhone phone:
                    name = phone.Name;
                    break;
                case CVoipSkypePhone phone:
                    name = phone.Name;
                    break;
                case CTelcoConfig telco:
                    // Telco configs and Dialog 20 transmitters take their names from helper
                    // lookups through the kernel rather than from a Name property.
                    name = GetMatchingTelco(telco,  ref kernel);
                    break;
                case CDialog20Transmitter mic:
                    name = GetMatchingD20Mic(mic, ref kernel);
                    break;
                case CDialog20DeviceProps d20:
                    name = d20.Name;
                    break;
                case CBeamForm2DeviceProps bf2:
                    name = bf2.Name;
                    break;
                case CCTBeamForm2DeviceProps bfct:
                    name = bfct.Name;
                    break;
                case CCT2DeviceProps cct:
                    name = cct.Name;
                    break;
                case CCP2USBExpanderDeviceProps usb:
                    name = usb.Name;
                    break;
                case CGPIOPin pin:
                    // In Cypress, the expansion ports can be GPIO too.
                    if (isAmp)
                    {
                        // Moves to O17 = 17 to match Roomr Title of PIO17
                        if (robj.LocationID.IDNode[2].ObjectID > 11)
                        {
                            eobj.EP.EP_EPT = 0x20;
                            eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), lastNode.ObjectID- 12 + 1);

                        }
                        else
                        {
                            eobj.EP.EP_EPT = dt.Item1;
                            eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), lastNode.ObjectID+1);

                        }

                    }
                    else
                    {
                        eobj.EP.EP_EPT = dt.Item1;
                        // Outside the three-node 1079 case, the index is the upper node's
                        // zero-based ID plus one. For example, ID 3 gives index 4 on the device
                        // named by the first node.
                        eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), upperNode.ObjectID+1);

                    }
                    break;
                default:
                    eobj.EP.EP_EPT = dt.Item1;
                    eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), upperNode.ObjectID + 1);
                    break;
            }

            // Block and parameter numbers are written for every item type. EP_GN is empty for pins
            // and the default case, so those items are addressed only by endpoint type and number.
            eobj.EP.EP_BN = dt.Item2;
            eobj.EP.EP_PN = dt.Item3;
            eobj.EP.EP_GN = name;
            eobj.EP.EP_GNL = eobj.EP.EP_GN.Length;


        }

        /// <summary> Covert RoomR Get Value Command to EPA Stack Command.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CSTACKCmd eobj)
        {
            // Builds a stack command from a get-value command. The last node serves as both lookup
            // nodes, and its own object ID is always the instance, unlike the other get overloads.
            var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            var upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            var bnInfo = GetEPAParameterNumberFromRoomr(
                    lastNode.Type, robj.PropertyID, upperNode.Type, lastNode.ObjectID);

            //------------------------------------------------------------------------------
            // Get Value
            //------------------------------------------------------------------------------
            eobj.STACK.STACK_BN = bnInfo.Item2;
            eobj.STACK.STACK_PN = bnInfo.Item3;
            // The value text is read from the value array and interpreted according to
            // PropertyTypeID, and its length follows on the next line.
            eobj.STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            eobj.STACK.STACK_PVL = eobj.STACK.STACK_PV.Length;
 
            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.STACK.STACK_MSG = robj.Message;
            eobj.STACK.STACK_MSGL = eobj.STACK.STACK_MSG.Length;
        }

        /// <summary> Covert RoomR Heart Beat Command to EPA Heart Beat Command.</summary>
        /// <param name="robj">     RoomR Command.</param>
        /// <param name="eobj">     EPA Command.</param>
        internal void CopyRoomRCmdToEPACmd(CHeartBeat robj, ref CHEARTBEATCmd eobj)
        {
            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.HEARTBEAT.HEARTBEAT_MSG = robj.Message;
            // A heartbeat carries nothing but the message and its length.
            eobj.HEARTBEAT.HEARTBEAT_MSGL = eobj.HEARTBEAT.HEARTBEAT_MSG.Length;
        }
        /// <summary> Covert RoomR Table Filter Command to EPA Filter Command.</summary>
        /// <param name="robj">     RoomR Command.</param>
        /// <param name="eobj">     EPA Command.</param>
        /// <param name="kernel">   Kernel.</param>
        internal void CopyRoomRCmdToEPACmd(CHornFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
        {
            // Builds a filter command. The filter number comes from the last node, and the target
            // is the named channel group if one can be found, otherwise the upper node's endpoint.
            var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            var upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            var type = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;

            // There may be some children to that changes the upper node.
            if ((type == 1003u) || (type == 1010u))
            {
                // For types 1003 and 1010 the parent node becomes the endpoint used when no
                // channel name is found.
                upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            // An empty group name triggers a channel lookup. A found channel's name is written
            // back into robj.GroupName, so the incoming command is changed.
            if (robj.GroupName == string.Empty)
            {
                var channel = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true) as IRChannel;
                if (channel != null)
                    robj.GroupName = channel.ChannelName;
                else
                {
                    // With no channel, GroupName stays empty and FILTER_GNL is 0, so the endpoint
                    // type and number set here carry the addressing. The endpoint number is the
                    // upper node's ID plus one, e.g. ID 2 gives 3.
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(upperNode.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), upperNode.ObjectID+1);

                }
            }

            // Zero-based node IDs become one-based filter numbers, so ObjectID 0 gives filter 1.
            eobj.FILTER.FILTER_FN = lastNode.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;

            // Enable and Frequency are formatted as text through MyFormat, and the filter type is
            // always 7.
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;

            eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)7);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;

            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
        }

        /// <summary> Covert RoomR Identify Command to EPA Identify Command.</summary>
        /// <param name="robj">     RoomR Command.</param>
        /// <param name="eobj">     EPA Command.</param>
        /// <param name="kernel">   Roomr Class Kernel.</param>
        internal void CopyRoomRCmdToEPACmd(CIdentify robj, ref CBOXCmd eobj, CKernel kernel)
        {
            // Builds a box-level locate for a device, using block 18 and parameter 3. The box name
            // comes from the command, or else from the kernel, or else the wildcard.
            string boxname = robj.DeviceName;
            if (boxname == string.Empty && kernel != null)
            {
                // The first TIMP device whose location ID equals the command's supplies the name.
                // If none matches, boxname stays empty rather than becoming "*".
                foreach (var timp in kernel.TimpDevicePropObjs)  
                {
                    if (timp.LocationID.Equals(robj.LocationID))
                    {
                        boxname = timp.Name;
                        break;
                    }
                }
            }else if (boxname == string.Empty)
            {
                // The wildcard is used only when the device name is empty and no kernel was
                // supplied.
                boxname = "*";
            }

            eobj.BOX.BOX_BXN = boxname;
            eobj.BOX.BOX_BXNL = eobj.BOX.BOX_BXN.Length;
  
            eobj.BOX.BOX_BN = 18;
            eobj.BOX.BOX_PN = 3;

            //------------------------------------------------------------------------------
            // Handle flipping bit flag on and off
            //------------------------------------------------------------------------------
            if (!robj.Query)
            {
                // A fixed en-US culture keeps the formatted value the same whatever the machine's
                // locale.
                eobj.BOX.BOX_PV = robj.Enable.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }

            // A query leaves BOX_PV as the caller set it, so BOX_PVL reads that existing value,
            // which must be non-null.
            eobj.BOX.BOX_PVL = eobj.BOX.BOX_PV.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.BOX.BOX_MSG = robj.Message;
            eobj.BOX.BOX_MSGL = eobj.BOX.BOX_MSG.Length;
        }

        /// <summary> Covert RoomR Identify Command to EPA Identify Command.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        /// <param name="vtable">       Roomr VTable Structured V2.</param>
        internal void CopyRoomRCmdToEPACmd(CIdentify robj, ref CEPCmd eobj, CVTable vtable)
        {
            // Builds an endpoint-level locate with endpoint type and number both 0. The device is
            // identified by name in EP_GN, and the block number is found from the VTable.
            eobj.EP.EP_EPT = 0;
            eobj.EP.EP_EPN = 0;

            // The block number depends on the type of the VTable plink with the device's name. It
            // is 0 when no plink has that name.
            eobj.EP.EP_BN = GetLocateBNFromDeviceName(robj.DeviceName, vtable);

            eobj.EP.EP_PN = 3;

            //------------------------------------------------------------------------------
            // Handle flipping bit flag on and off
            //------------------------------------------------------------------------------
            if (!robj.Query)
            {
                // As in the box overload, a query leaves EP_PV untouched, and en-US formatting
                // keeps the text independent of locale.
                eobj.EP.EP_PV = robj.Enable.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }

            eobj.EP.EP_PVL = eobj.EP.EP_PV.Length;

            eobj.EP.EP_GN = robj.DeviceName;
            eobj.EP.EP_GNL = eobj.EP.EP_GN.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = eobj.EP.EP_MSG.Length;
        }


        /// <summary>   Finds the LOCATE device of a given device.</summary>
        /// <param name="deviceName">   Name of the device.</param>
        /// <param name="vtable">       The VTable.</param>        
        /// <returns> EPA compatible Locate BN value.</returns>
        private decimal GetLocateBNFromDeviceName(string deviceName, CVTable vtable)
        {
            // Scans every plink of every VTable device, and the first plink whose name matches
            // decides the block number by its type. Types 1029 and 1116 give 18, 1134 gives 2,
            // 1135 and 1136 give 4, 1161 and 1179 give 19, 1176 gives 20, and 1166 gives 3.
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
                foreach (CVTablePlink plink in device.VTablePlink)
                {
                    if (plink.Name == deviceName)
                    {
                        switch (plink.Type)
                        {
                            //------------------------------------------------------------------------------
                            // All audio and video have same BN for locate
                            //------------------------------------------------------------------------------
                            case 1029:
                            case 1116:
                                return 18;

                            //------------------------------------------------------------------------------
                            // Dialog
                            //------------------------------------------------------------------------------
                            case 1134:
                                return 2;

                            //------------------------------------------------------------------------------
                            //  Pin Group
                            //------------------------------------------------------------------------------                          
                            case 1136:
                                return 4;

                            //------------------------------------------------------------------------------
                            //  Expansion Port
                            //------------------------------------------------------------------------------                          
                            case 1135:
                                return 4;

                            //------------------------------------------------------------------------------
                            // All button panels have same BN for locate
                            //------------------------------------------------------------------------------
                            case 1161:
                                return 19;

                            case 1179:
                                return 19;
                            case 1176:
                                return 20;
                            case 1166:
                                return 3;

                            default:
                                // For an unlisted type, ThrowNotImplementedException is called
                                // with the method name and type; if that call returns, the break
                                // resumes the scan at the next plink.
                                ThrowNotImplementedException(
                                MethodInfo.GetCurrentMethod().Name, $"Object type {(EDataType)plink.Type} not supported");
                                break;
                        }
                    }
                }
            }

            // Reached when no plink name matches the device name.
            return 0;
        }

        /// <summary> Covert RoomR Ip info to EPA Ip info.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        internal void CopyRoomRCmdToEPACmd(CIPAddressChanged robj, ref List<CBOXCmd> eobj)
        {
            // Builds one box command per device whose address settings changed. Block 6 and
            // parameter 8 are set once on a template that is refilled for each device.
            var newCmd = new CBOXCmd();
            newCmd.BOX.BOX_BN = 6;
            newCmd.BOX.BOX_PN = 8;

            //------------------------------------------------------------------------------
            // Only send if something changed!
            //------------------------------------------------------------------------------
            foreach (var baseDev in robj.NewTimpDeviceProps)
            {
                // Only send if something changed!
                var send = true;
                // A device is skipped when an old entry with the same serial number has the same
                // DHCP flag and the same IP address. Devices with no old entry are always sent,
                // and only the first Ethernet value of each device is compared.
                foreach (var oldDev in robj.OldTimpDeviceProps)
                {
                    if (oldDev.SerialNumber == baseDev.SerialNumber)
                    {
                        if (oldDev.EthernetValues[0].DHCPEnable == baseDev.EthernetValues[0].DHCPEnable)
                        {
                            if ((!oldDev.EthernetValues[0].DHCPEnable && baseDev.EthernetValues[0].DHCPEnable) ||
                                oldDev.EthernetValues[0].IPAddress == baseDev.EthernetValues[0].IPAddress)
                            {
                                send = false;
                            }
                        }
                    }
                }

                if (send)
                {
                    newCmd.BOX.BOX_BXN = baseDev.Name;
                    newCmd.BOX.BOX_BXNL = newCmd.BOX.BOX_BXN.Length;

                    // DHCP enabled sends "0" and a static address sends "1".
                    newCmd.BOX.BOX_PV = (baseDev.EthernetValues[0].DHCPEnable ? 0 : 1).ToString();
                    newCmd.BOX.BOX_PVL = newCmd.BOX.BOX_PV.Length;

                    // A fresh CBOXCmd is built from the template for each device, so the list
                    // never holds the template that the next iteration overwrites.
                    eobj.Add(new CBOXCmd(newCmd));
                }
            }
        }


        /// <summary> Covert RoomR Macro Delay Command to EPA Wait Command.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        internal void CopyRoomRCmdToEPACmd(CMacroDelay robj, ref CWAITCmd eobj)
        {
            // Copies DelayTime into the wait delay unchanged, with no unit conversion here.
            eobj.WAIT.WAIT_DLY = robj.DelayTime;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = eobj.WAIT.WAIT_MSG.Length;
        }

        /// <summary> Covert RoomR Macro Delay Sec Command to EPA Wait Command.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        internal void CopyRoomRCmdToEPACmd(CMacroDelaySec robj, ref CWAITCmd eobj)
        {
            // Copies the Delay property of the seconds variant into the same WAIT_DLY field, again
            // without conversion.
            eobj.WAIT.WAIT_DLY = robj.Delay;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = eobj.WAIT.WAIT_MSG.Length;
        }



        /// <summary> Covert RoomR Matrix Command to EPA Matrix Command.</summary>
        /// <param name="robj">         RoomR Crosspoint.</param>
        /// <param name="eobj">         EPA Crosspoint.</param>
        /// <param name="kernel">       Roomr Kernel.</param>
        /// <param name="vtable">       Roomr VTable Structured V2.</param>
        internal void CopyRoomRCmdToEPACmd(CMatrixCmd robj, ref CMTXCmd eobj, CKernel kernel, CVTable vtable)
        {
            // MatrixCmdType 0 builds a crosspoint route with mute and attenuation. Any other value
            // builds an output-reference route from OutputRefCpt. In both cases a null crosspoint
            // from a physical-ID lookup sets eobj to null, so callers must check eobj after this
            // call.
            string groupName = string.Empty;
            //------------------------------------------------------------------------------
            // reg / tie commands use a group name with the input/output.
            //------------------------------------------------------------------------------
            if (robj.MatrixCmdType == 0)
            {
                // The crosspoint is built from the command's own crosspoint. The input and output
                // lookups both update this one instance, and it is written back to robj.Crosspoint
                // after each lookup.
                var crosspoint = new CCrosspoint(robj.Crosspoint);

                if (robj.InputGroupName == string.Empty)
                {                   
                    // Only the first physical room is searched. The lookup fills groupName when
                    // the input belongs to a named group, and otherwise leaves it empty and
                    // resolves the crosspoint's physical IDs.
                    GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref crosspoint, kernel, vtable, ref groupName);
                    if (crosspoint == null)
                    {
                        eobj = null;
                        return;
                    }
                    // A resolved group name is written back into robj.InputGroupName; without one,
                    // the input is addressed by routable type and channel ID instead.
                    robj.Crosspoint = crosspoint;

                    if (groupName != string.Empty)
                    {
                        robj.InputGroupName = groupName;
                    }
                    else
                    {
                        eobj.MTX.MTX_EPTI = (uint)robj.Crosspoint.InputRoutableType;
                        eobj.MTX.MTX_EPNI = robj.Crosspoint.InputChannelID;
                    }
                }

                eobj.MTX.MTX_IG = robj.InputGroupName;
                eobj.MTX.MTX_IGL = eobj.MTX.MTX_IG.Length;

                if (robj.OutputGroupName == string.Empty)
                {
                    // groupName is reset so that the input's group name cannot be mistaken for the
                    // output's when the output lookup finds none.
                    groupName = string.Empty;
                    GetPhysicalIdsOutput(kernel.PhysicalRooms[0], ref crosspoint, kernel, vtable, ref groupName);
                    if (crosspoint == null)
                    {
                        eobj = null;
                        return;
                    }
                    robj.Crosspoint = crosspoint;

                    if (groupName != string.Empty)
                    {
                        robj.OutputGroupName = groupName;
                    }
                    else
                    {
                        eobj.MTX.MTX_EPTO = (uint)robj.Crosspoint.OutputRoutableType;
                        eobj.MTX.MTX_EPNO = robj.Crosspoint.OutputChannelID;
                    }
                }

                eobj.MTX.MTX_OG = robj.OutputGroupName;
                eobj.MTX.MTX_OGL = eobj.MTX.MTX_OG.Length;

                //------------------------------------------------------------------------------
                // for some bizarre reason, the logic is flipped.
                //------------------------------------------------------------------------------
                eobj.MTX.MTX_CPE = robj.UseMute ? (robj.Crosspoint.Mute == 0 ?  "1" : "0") : ".";

                // With UseMute, Mute 0 sends "1" and any other Mute value sends "0", as the
                // inverted enable flag; without UseMute the field is ".".
                eobj.MTX.MTX_CPEL = eobj.MTX.MTX_CPE.Length;

                // The converted crosspoint type is always sent, formatted in en-US.
                eobj.MTX.MTX_CPAT = ConvertCrosspointTypeToEPACrosspointType(robj.Crosspoint.CrosspointType).ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                eobj.MTX.MTX_CPATL = eobj.MTX.MTX_CPAT.Length;
             
                // Attenuation is sent in en-US format only when UseAttenuation is set, otherwise
                // ".", so a value such as 6.5 keeps its decimal point.
                eobj.MTX.MTX_CPAV = robj.UseAttenuation ? robj.Crosspoint.Attenuation.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) : ".";
                eobj.MTX.MTX_CPAVL = eobj.MTX.MTX_CPAV.Length;
              

                //------------------------------------------------------------------------------
                // local tags
                //------------------------------------------------------------------------------
                eobj.MTX.MTX_MSG = robj.Message;
                eobj.MTX.MTX_MSGL = eobj.MTX.MTX_MSG.Length;
            }
            else
            {               
                //------------------------------------------------------------------------------
                // Input Need group name OR to 0 group name
                //------------------------------------------------------------------------------
                var crosspoint = new CCrosspoint
                {
                    InputChannelID = robj.OutputRefCpt.InputChannelID,
                    InputRoutableType = (ushort)robj.OutputRefCpt.InputRoutableType
                };

                //------------------------------------------------------------------------------
                // Check for groupnames for Input
                //------------------------------------------------------------------------------
                GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref crosspoint, kernel, vtable, ref groupName);
                // Only the input half of OutputRefCpt is put into the lookup crosspoint, so only
                // the input side is resolved here.
                if (crosspoint == null)
                {
                    eobj = null;
                    return;
                }

                // A group name addresses the input by name; otherwise the resolved routable type
                // and channel ID address it.
                if (groupName != string.Empty)
                {
                    eobj.MTX.MTX_IG = groupName;
                    eobj.MTX.MTX_IGL = eobj.MTX.MTX_IG.Length;
                }
                else
                {
                    eobj.MTX.MTX_EPTI = (uint)crosspoint.InputRoutableType;
                    eobj.MTX.MTX_EPNI = crosspoint.InputChannelID;
                }


                //------------------------------------------------------------------------------
                // THe EP type is based on whether it is a virtual reference
                //------------------------------------------------------------------------------
                eobj.MTX.MTX_EPTO = 16;
                // Output type 16 is set beforehand and stays unless a live virtual reference
                // matches below.
                var refObject = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel);
   
                // Without a "live" entry or a custom output reference the output number stays
                // unset and only the type 16 goes out.
                if (refObject is COutputRefCustomProps && _VirtualRefs.ContainsKey("live"))
                {
                    // _VirtualRefs must hold a "live" list for this path to run at all.
                    var vr = (COutputRefCustomProps)refObject;

                    // The first candidate number is the root device's numbering for the second
                    // node's ID plus one, e.g. second-node ID 0 gives index 1.
                    decimal sepn = GetSystemNumbering(GetFwDidFromModelID(vr.LocationID.IDNode[0].ObjectID, kernel),
                            vr.LocationID.IDNode[1].ObjectID + 1);

                    foreach (var i in _VirtualRefs["live"])
                    {
                        if (i.ID == sepn)
                        {
                            eobj.MTX.MTX_EPNO = i.ID;
                            // On a match the output is addressed by the reference's name, and the
                            // endpoint type and number end up cleared to 0.
                            eobj.MTX.MTX_OG = vr.Name;
                            eobj.MTX.MTX_OGL = eobj.MTX.MTX_OG.Length;
                            eobj.MTX.MTX_EPTO = 0;
                            eobj.MTX.MTX_EPNO = 0;

                            break;
                        }

                        if (vr.LocationID.IDNode.Length > 2)
                        {
                            decimal testValue2 = GetSystemNumbering(GetFwDidFromModelID(vr.LocationID.IDNode[0].ObjectID, kernel),
                                vr.LocationID.IDNode[vr.LocationID.IDNode.Length - 1].ObjectID + 1);

                            // For deeper locations the candidate is the last node's numbering plus
                            // four per step of the second-to-last node's ID. For example, last ID
                            // 1 and parent ID 2 give GetSystemNumbering(did, 2) + 8.
                            testValue2 = testValue2 + 4 * vr.LocationID.IDNode[vr.LocationID.IDNode.Length - 2].ObjectID;

                            // The reassigned sepn is what the name match at the top of the loop
                            // compares against, from the next live entry onward.
                            sepn = GetSepnFromPlink(49, vr.OutputChannelLocationID.IDNode, vtable, GetSerialNumberFromParent(vr.OutputChannelLocationID, kernel));
                     
                            if (i.ID == testValue2)
                            {
                                eobj.MTX.MTX_EPNO = i.ID;
                                break;
                            }
                        }


                    }
                }

                // The route flag becomes the crosspoint enable text, formatted in en-US.
                eobj.MTX.MTX_CPE = MyConvert.ToByte(robj.OutputRefCpt.Route).ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                eobj.MTX.MTX_CPEL = eobj.MTX.MTX_CPE.Length;

                // Output-reference routes never carry a crosspoint type or attenuation, so both
                // fields are always ".".
                eobj.MTX.MTX_CPAT = ".";
                eobj.MTX.MTX_CPATL = eobj.MTX.MTX_CPAT.Length;

                eobj.MTX.MTX_CPAV = ".";
                eobj.MTX.MTX_CPAVL =  eobj.MTX.MTX_CPAV.Length;
            }
        } // CopyRoomRCmdToEPACmd: CMatrixCmd
    }
}
