/*
 * Converts incoming set-value, filter, system-check and factory-default requests into outgoing
 * command records: EPR, EP, BOX, VOIPCFG, GGMIC, STACK, WAIT, FILTER, SYSTEMCHECK and
 * FACTORYDEFAULT. Most overloads walk the ID-node path in the request's LocationID. They take the
 * last node as the target and sometimes a parent or grandparent as the endpoint node, then pass
 * both node types and the property ID to GetEPAParameterNumberFromRoomr. That call returns a tuple
 * whose items supply the endpoint type, block number and parameter number. When no group name is
 * given, the kernel is asked for the addressed object: its name becomes the group name, or else a
 * numeric endpoint is built through GetSystemNumbering. Values are decoded from the raw byte
 * array, and each string field is set before its paired length field, which is read from it.
 */
using DaldaVan;
using RmrProtocol_V10;
using System;
using System.Globalization;
using System.Linq;
using Constants = RmrProtocol_V10.Constants;

namespace RenroNor
{

    public partial class EPPT2RoomRCommon
    {
        #region Commands

        /// <summary>
        /// Builds an EPR command for a relative value change. An unmapped parameter returns early
        /// and leaves eobj untouched.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetRelativeValue robj, ref DaldaVan.CEPRCmd eobj, CKernel kernel)
        {

            // The last node of the path is the addressed target. The endpoint node starts as the
            // same node and may be moved up the path below.
            CIDNode cidNodeObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            uint epNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;

            // For these target types the endpoint is the parent node. This assumes the path has at
            // least two nodes.
            switch (epNode)
            {
                case 1003u:
                case 1010u:
                case 1011u:
                case 1022u:
                case 1025u:
                case 1026u:
                case 1028u:
                case 1035u:
                case 1036u:
                case 1131u:
                    epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    break;
            }

            // Reading the parent type here needs at least two nodes for every request, not only
            // for the listed types.
            uint parentnode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2].Type;

            // Type 1098, or type 1025 under a 1011 parent, moves the endpoint to the grandparent.
            // For a three-node path that is the root, index 0.
            if ((epNode == 1098u) || ((parentnode == 1011u) && (epNode == 1025u)))
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 3];
            }

            uint EPRCmdGPIODID = 0;

            // Only these target types pass their own ObjectID as the fourth lookup argument. All
            // others pass 0.
            switch (cidNodeObj.Type)
            {
                case 1010u:
                case 1098u:
                case 1131u:
                    EPRCmdGPIODID = cidNodeObj.ObjectID;
                    break;

                default:
                    break;
            }

            Tuple<ushort, ushort, ushort> tupleEndpoint = GetEPAParameterNumberFromRoomr(cidNodeObj.Type, robj.PropertyID, epObj.Type, EPRCmdGPIODID, true);

            // on some devices, the GUI command is not getting mapped.
            // for now just don't send it as EPR to the DSP at all. 
            if (tupleEndpoint == null)
                return;

            // With no group name, the object is resolved. A channel supplies its name and leaves
            // EPT/EPN unset. Anything else, including a null lookup, is addressed numerically
            // instead.
            if (robj.GroupName == string.Empty)
            {
                IRChannel channeltf = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1) as IRChannel;
                if (channeltf != null)
                {
                    robj.GroupName = channeltf.ChannelName;
                }
                else
                {
                    eobj.EPR.EPR_EPT = tupleEndpoint.Item1;
                    // The firmware device ID comes from the root node's ObjectID. The endpoint
                    // index is made one-based, so ObjectID 0 becomes 1.
                    eobj.EPR.EPR_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (epObj.ObjectID + 1));
                }
            }

            eobj.EPR.EPR_BN = tupleEndpoint.Item2;
            eobj.EPR.EPR_PN = tupleEndpoint.Item3;

            // The bytes are decoded by PropertyTypeID and converted to decimal. Formatting with
            // en-US keeps a period as the decimal separator, so 2.5 never becomes "2,5".
            eobj.EPR.EPR_PV = MyConvert.ToDecimal(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new CultureInfo("en-US"));
            eobj.EPR.EPR_PVL = eobj.EPR.EPR_PV.Length;
            // GroupName is either the caller's original value or the channel name set above, and
            // it is empty when the numeric endpoint was used.
            eobj.EPR.EPR_GN = robj.GroupName;
            eobj.EPR.EPR_GNL = eobj.EPR.EPR_GN.Length;
            eobj.EPR.EPR_MSG = robj.Message;
            eobj.EPR.EPR_MSGL = eobj.EPR.EPR_MSG.Length;
        }

        /// <summary>
        /// Builds a single BOX command for the named device. The ref array is always replaced by a
        /// new one-element array, so whatever the caller passed in is discarded.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref DaldaVan.CBOXCmd[] eobj, string deviceName)
        {

            Tuple<ushort, ushort, ushort> tupleEndpoint;

            eobj = new DaldaVan.CBOXCmd[1];
            eobj[0] = new DaldaVan.CBOXCmd();

            eobj[0].BOX.BOX_BXN = deviceName;
            eobj[0].BOX.BOX_BXNL = eobj[0].BOX.BOX_BXN.Length;

            CIDNode cidNodeObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            // lastIndex is the parent's index. Requiring it to be above 0 means the path needs at
            // least three nodes before the parent type is checked.
            int lastIndex = robj.LocationID.IDNode.Length - 2;

            // A 1014 target under one of these four parent types uses the parent as endpoint.
            if ((cidNodeObj.Type == 1014u) && (lastIndex > 0))
            {
                if ((robj.LocationID.IDNode[lastIndex].Type == 1095u) || (robj.LocationID.IDNode[lastIndex].Type == 1148u) || (robj.LocationID.IDNode[lastIndex].Type == 1104u) || (robj.LocationID.IDNode[lastIndex].Type == 1147u))
                {
                    epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                }
            }

            // The switch applies the parent endpoint to 1014 targets regardless of the parent's
            // type.
            switch (cidNodeObj.Type)
            {
                case 1014u:
                case 1093u:
                case 1113u:
                case 1147u:
                case 1183u:
                case 1191u:
                    epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    break;

                default:
                    break;
            }

            // The first lookup passes the target's ObjectID. When that yields null, a second
            // lookup passes a fixed 1 instead.
            tupleEndpoint = GetEPAParameterNumberFromRoomr(cidNodeObj.Type, robj.PropertyID, epObj.Type, cidNodeObj.ObjectID, true);
            if (tupleEndpoint == null)
            {
                // assuming global check failed, try object check.
                tupleEndpoint = GetEPAParameterNumberFromRoomr(cidNodeObj.Type, robj.PropertyID, epObj.Type, 1, true);
            }

            eobj[0].BOX.BOX_BN = tupleEndpoint.Item2;
            eobj[0].BOX.BOX_PN = tupleEndpoint.Item3;
            // For target 1093 with property 109, the value is read as a byte code and turned into
            // a rate number by GetBaudRateFromRoomR before being formatted.
            if (cidNodeObj.Type == 1093u && robj.PropertyID == 109u)
            {
                eobj[0].BOX.BOX_PV = GetBaudRateFromRoomR(MyConvert.ToByte(GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID))).ToString();
            }
            else
            {
                eobj[0].BOX.BOX_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);

                // Property 313 sends the inverse of the decoded value: "0" becomes "1", and any
                // other string, such as "1" or "2", becomes "0".
                if (robj.PropertyID == 313u)
                {
                    eobj[0].BOX.BOX_PV = eobj[0].BOX.BOX_PV = (eobj[0].BOX.BOX_PV == "0") ? "1" : "0";
                }

            }

            eobj[0].BOX.BOX_PVL = eobj[0].BOX.BOX_PV.Length;
            eobj[0].BOX.BOX_MSG = robj.Message;
            eobj[0].BOX.BOX_MSGL = eobj[0].BOX.BOX_MSG.Length;
        }

        /// <summary>
        /// Builds an EP command. Unlike the EPR overload it throws when the parameter is unmapped.
        /// It sets eobj to null when the addressed object cannot be resolved, so callers must check
        /// the reference afterwards. fromMacro is only passed on to the coarse gain conversion.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref DaldaVan.CEPCmd eobj, CKernel kernel, bool fromMacro)
        {
            CIDNode cidNodeObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            uint epNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;

            // This list of target types whose endpoint is the parent is longer than the one in the
            // EPR overload.
            switch (epNode)
            {
                case 1003u:
                case 1010u:
                case 1011u:
                case 1020u:
                case 1022u:
                case 1025u:
                case 1026u:
                case 1028u:
                case 1035u:
                case 1036u:
                case 1093u:
                case 1115u:
                case 1131u:
                case 1140u:
                case 1158u:
                case 1165u:
                case 1188u:
                    epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    break;

                default:
                    break;
            }

            uint parentnode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2].Type;

            if ((epNode == 1098u) || ((parentnode == 1011u) && (epNode == 1025u)))
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 3];
            }

            uint EPCmdGPIODID = 0;

            switch (cidNodeObj.Type)
            {
                case 1010u:
                case 1098u:
                case 1131u:
                case 1188u:
                    EPCmdGPIODID = cidNodeObj.ObjectID;
                    break;

                default:
                    break;
            }

            // A 1079 target in a path of exactly three nodes uses its parent as endpoint. It is
            // flagged so that a CGPIOPin lookup result is numbered specially below.
            bool IsTestLampCrossKotSetPoint = false;
            if (cidNodeObj.Type == 1079u && robj.LocationID.IDNode.Length == 3)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                IsTestLampCrossKotSetPoint = true;
            }

            Tuple<ushort, ushort, ushort> tupleEndpoint = GetEPAParameterNumberFromRoomr(
                cidNodeObj.Type,
                robj.PropertyID,
                epObj.Type,
                EPCmdGPIODID,
                true) ?? throw new InvalidOperationException("Invalid Command being sent to the device. Failing on purpose.");

            if (robj.GroupName == string.Empty)
            {
                // The first lookup passes false and 1. If the result is one of the types
                // IsSubObject lists, the lookup is repeated with true and the count it returned:
                // 1, or 2 for CEQBand.
                object obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1);

                if (IsSubObject(obj, out int count))
                {
                    obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, count);
                }

                if (obj == null)
                {
                    eobj = null;
                    return;
                }
                // The order of these type tests matters only if an object matched more than one.
                // Most types give their Name, while CTelcoConfig and CDialog20Transmitter are
                // resolved through kernel helpers.
                if (obj is IRChannel channeltf)
                {
                    robj.GroupName = channeltf.ChannelName;
                }
                else if (obj is CVoipPhone cvoip)
                {
                    robj.GroupName = cvoip.Name;
                }
                else if (obj is CVoipSkypePhone cskype)
                {
                    robj.GroupName = cskype.Name;
                }
                else if (obj is CTelcoConfig ctelco)
                {
                    robj.GroupName = GetMatchingTelco(ctelco, ref kernel);
                }
                else if (obj is CDialog20Transmitter dialog2)
                {
                    robj.GroupName = GetMatchingD20Mic(dialog2, ref kernel);
                }
                else if (obj is CDialog20DeviceProps dialogprops)
                {
                    robj.GroupName = dialogprops.Name;
                }
                else if (obj is CBeamForm2DeviceProps bf2prop)
                {
                    robj.GroupName = bf2prop.Name;
                }
                else if (obj is CCTBeamForm2DeviceProps cttbf2prop)
                {
                    robj.GroupName = cttbf2prop.Name;
                }
                else if (obj is CCT2DeviceProps ct2prop)
                {
                    robj.GroupName = ct2prop.Name;
                }
                else if (obj is CCP2USBExpanderDeviceProps cp2exp)
                {
                    robj.GroupName = cp2exp.Name;
                }
                else if (obj is CBluetoothDeviceProps blbro)
                {
                    robj.GroupName = blbro.Name;
                }
                else if ((obj is CGPIOPin) && (IsTestLampCrossKotSetPoint))
                {
                    // The flag guarantees three nodes, so IDNode[2] is the target itself. ObjectID
                    // 12 and above switch to endpoint type 32 with a rebased one-based index: 12
                    // gives 1, 15 gives 4.
                    if (robj.LocationID.IDNode[2].ObjectID > 11)
                    {
                        eobj.EP.EP_EPT = 32;
                        eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (cidNodeObj.ObjectID - 12 + 1));
                    }
                    else
                    {
                        eobj.EP.EP_EPT = tupleEndpoint.Item1;
                        // Lower pin IDs keep the mapped endpoint type and a plain one-based index,
                        // so ObjectID 11 gives 12.
                        eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (cidNodeObj.ObjectID + 1));
                    }
                }
                else
                {
                    eobj.EP.EP_EPT = tupleEndpoint.Item1;
                    // Endpoint index is normally one-based. For endpoint type 1176 the decrement
                    // keeps the raw ObjectID, so ObjectID 3 gives 4 normally but 3 for type 1176.
                    uint objId = epObj.ObjectID + 1;
                    if (epObj.Type == 1176u)
                    {
                        objId--;
                    }
                    eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), objId);
                }
            }
            
            // When a group name was supplied, EP_EPT and EP_EPN are not assigned here and keep
            // whatever eobj already held.
            eobj.EP.EP_BN = tupleEndpoint.Item2;
            eobj.EP.EP_PN = tupleEndpoint.Item3;
            // The first matching test wins. Property 231 converts only the first byte through the
            // coarse gain helper. 233 and 66136 decode a logical ID and send its label. 355 and
            // 356 send the value in binary, so 5 gives "101" before padding to 12. Type 0 is sent
            // as a string. A single-byte array sends that byte. Everything else goes through
            // decimal in en-US format.
            eobj.EP.EP_PV = robj.PropertyID == 231u ? GetCoarseGainFromRoomR(robj.ValueArray[0], fromMacro).ToString(new CultureInfo("en-US")) :
                (robj.PropertyID == 233u || robj.PropertyID == 66136u) ? GetLabelFromLogicalID(MyConvert.ToUInt32(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)), kernel) :
                (robj.PropertyID == 355u || robj.PropertyID == 356u) ? PadWithZeros(Convert.ToString(((uint)C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)), 2), 12) :
                (robj.PropertyTypeID == 0) ? MyConvert.ToString(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)) :
                (robj.ValueArray.Length <= 1) ? robj.ValueArray[0].ToString(new CultureInfo("en-US")) :
                MyConvert.ToDecimal(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new CultureInfo("en-US"));
            eobj.EP.EP_PVL = eobj.EP.EP_PV.Length;
            eobj.EP.EP_GN = robj.GroupName;
            eobj.EP.EP_GNL = eobj.EP.EP_GN.Length;
            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = eobj.EP.EP_MSG.Length;
        }

        /// <summary>
        /// Builds a VOIPCFG command from a parameter tuple the caller has already resolved. Only
        /// Item3, the parameter number, is used, written as a decimal string.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref DaldaVan.CVOIPCFGCmd eobj, Tuple<ushort, ushort, ushort> epaParameter)
        {
            eobj.VOIPCFG.VOIPCFG_BXN = "*";
            eobj.VOIPCFG.VOIPCFG_BXNL = eobj.VOIPCFG.VOIPCFG_BXN.Length;
            eobj.VOIPCFG.VOIPCFG_PN = string.Format("{0}", epaParameter.Item3);
            eobj.VOIPCFG.VOIPCFG_PNL = eobj.VOIPCFG.VOIPCFG_PN.Length;

            // These property IDs are always decoded as BOOL, whatever PropertyTypeID says. Others
            // use the request's own type.
            eobj.VOIPCFG.VOIPCFG_PV = (robj.PropertyID == 333u || robj.PropertyID == 336u || robj.PropertyID == 341u || robj.PropertyID == 65969u || robj.PropertyID == 65982u || robj.PropertyID == 65995u) ? C1Packet.BytesToObject((Constants.EDataType)Constants.EDataType.BOOL, robj.ValueArray).ToString() : C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray).ToString();
            
            eobj.VOIPCFG.VOIPCFG_PVL = eobj.VOIPCFG.VOIPCFG_PV.Length;
            eobj.VOIPCFG.VOIPCFG_MSG = robj.Message;
            eobj.VOIPCFG.VOIPCFG_MSGL = eobj.VOIPCFG.VOIPCFG_MSG.Length;
        }

        /// <summary>
        /// Matches on the runtime type's simple class name, not on the type itself. A null object
        /// returns false with count left at 1.
        /// </summary>
        private bool IsSubObject(object obj, out int count)
        {

            count = 1;
            if (obj != null)
            {
                switch (obj.GetType().Name)
                {
                    case nameof(CFeedbackElimination):
                    case nameof(CSignalGenerator):
                    case nameof(CCompressor):
                    case nameof(CCT2Speaker):
                    case nameof(CCTHSpeaker):
                    case nameof(CDelay):
                    case nameof(CMicDelay):
                    case nameof(CGraphicEqualizer):
                    case nameof(CHuddleCompressor):
                    case nameof(CAutomaticGainControl):
                    case nameof(CLimiter):
                    case nameof(CGate):
                    case nameof(CZone):
                    case nameof(CNoiseCancellation):
                    case nameof(CNoiseCancellation2):
                    case nameof(CBFZone):
                    case nameof(CFilter):
                    case nameof(CCTSpeaker):
                        return true;
                    // CEQBand is the only match that reports a count of 2. The other listed types
                    // keep 1.
                    case nameof(CEQBand):
                        count = 2;
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds a GGMIC command. The endpoint node is always the target itself and the fourth
        /// lookup argument is always 0. An unmapped parameter returns and leaves eobj unchanged.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref DaldaVan.CGGMICCmd eobj, CKernel kernel)
        {

            CIDNode cidNodeObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            uint GGMICCmdGPIODID = 0;

            Tuple<ushort, ushort, ushort> tupleEndpoint = GetEPAParameterNumberFromRoomr(cidNodeObj.Type, robj.PropertyID, epObj.Type, GGMICCmdGPIODID, true);
            if (tupleEndpoint == null)
                return;

            // The group number is the target's ObjectID made one-based, so 0 becomes 1.
            eobj.GGMIC.GGMIC_GGN = (cidNodeObj.ObjectID + 1);
            eobj.GGMIC.GGMIC_BN = tupleEndpoint.Item2;
            eobj.GGMIC.GGMIC_PN = tupleEndpoint.Item3;
            // Block and parameter numbers are set first because GetDataForGatingGroup chooses its
            // formatting from them.
            eobj.GGMIC.GGMIC_PV = GetDataForGatingGroup(kernel, eobj.GGMIC.GGMIC_BN, eobj.GGMIC.GGMIC_PN, C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray));
            eobj.GGMIC.GGMIC_PVL = eobj.GGMIC.GGMIC_PV.Length;
            eobj.GGMIC.GGMIC_MSG = robj.Message;
            eobj.GGMIC.GGMIC_MSGL = eobj.GGMIC.GGMIC_MSG.Length;
        }

        /// <summary>
        /// Formats a decoded value by block and parameter number. Block 1 handles parameters 1 to 4
        /// and block 2 handles parameters 1 and 2. Any other combination returns an empty string.
        /// </summary>
        private string GetDataForGatingGroup(CKernel kernel, decimal bn, decimal pn, object value)
        {
            string data = string.Empty;
            if (bn == 1)
            {
                if (Convert.ToByte(pn) == 1)
                {
                    data = value.ToString();
                }
                else if (Convert.ToByte(pn) == 2)
                {
                    data = string.Format("{0}", MyConvert.ToByte(value));
                }
                else if (Convert.ToByte(pn) == 3)
                {
                    // Parameter 3 unboxes value as uint. A boxed value of any other type throws
                    // InvalidCastException.
                    data = GetLastMicProperty(kernel, string.Empty, string.Empty, ((uint)value));
                }
                else if (Convert.ToByte(pn) == 4)
                {
                    data = string.Format("{0}", MyConvert.ToByte(value));
                }
            }
            else if (bn == 2)
            {
                if (Convert.ToByte(pn) == 1)
                {
                    // Convert.ToByte throws OverflowException for values outside 0 to 255.
                    data = string.Format("{0}", Convert.ToByte(value));
                }
                else if (Convert.ToByte(pn) == 2)
                {
                    data = string.Format("{0}", MyConvert.ToDecimal(value));
                }
            }
            return data;
        }

        /// <summary>
        /// Builds one or two STACK commands. The ref array is replaced, and left empty when the
        /// parameter is unmapped, so callers must handle zero commands.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref DaldaVan.CSTACKCmd[] eobj, CKernel kernel)
        {

            Tuple<ushort, ushort, ushort> tupleEndpoint;

            eobj = new DaldaVan.CSTACKCmd[1];
            eobj[0] = new DaldaVan.CSTACKCmd();

            CIDNode cidNodeObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];



            // A two-node path uses its root node as the endpoint.
            if (robj.LocationID.IDNode.Length == 2)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            int lastIndex = robj.LocationID.IDNode.Length - 2;

            // A 1014 target under a 1095 parent, in a path of three or more nodes, uses the parent
            // as endpoint.
            if (cidNodeObj.Type == 1014u && (lastIndex > 0) && (robj.LocationID.IDNode[lastIndex].Type == 1095u))
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            tupleEndpoint = GetEPAParameterNumberFromRoomr(
                cidNodeObj.Type,
                robj.PropertyID,
                epObj.Type,
                cidNodeObj.ObjectID,
                true);
            if (tupleEndpoint == null)
            {
                eobj = new DaldaVan.CSTACKCmd[0];
                return;
            }
            eobj[0].STACK.STACK_BN = tupleEndpoint.Item2;
            eobj[0].STACK.STACK_PN = tupleEndpoint.Item3;


            // Property 65801 sends the first raw byte as a number and ignores PropertyTypeID.
            if (robj.PropertyID == 65801u)
            {
                eobj[0].STACK.STACK_PV = robj.ValueArray[0].ToString();
            }


            else if (robj.PropertyID == 303u)
            {
                // Property 303 holds a clock master name, which is sent as the device number
                // GetNtpClockMaster resolves.
                eobj[0].STACK.STACK_PV = GetNtpClockMaster(GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID), kernel).ToString();
            }
            else if (robj.PropertyID == 65804u)
            {
                eobj[0].STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);

                //Adding the NTPsetDstActive Command along with NTPSetTimeZone Command
                Array.Resize(ref eobj, 2);
                // The second command shares the block number and message. It uses parameter number
                // 1, and its value comes from GetTimeZone applied to the first command's value.
                eobj[1] = new DaldaVan.CSTACKCmd();
                eobj[1].STACK.STACK_BN = tupleEndpoint.Item2;
                eobj[1].STACK.STACK_PN = 1;
                eobj[1].STACK.STACK_PV = GetTimeZone(eobj[0].STACK.STACK_PV).ToString();
                eobj[1].STACK.STACK_PVL = eobj[1].STACK.STACK_PV.Length;
                eobj[1].STACK.STACK_MSG = robj.Message;
                eobj[1].STACK.STACK_MSGL = eobj[1].STACK.STACK_MSG.Length;
            }
            else if (robj.PropertyID == 65887u)
            {
                // Property 65887 sends only the first byte.
                eobj[0].STACK.STACK_PV = MyConvert.ToByte(robj.ValueArray[0]).ToString();
            }
            else
            {
                eobj[0].STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            }

            eobj[0].STACK.STACK_PVL = eobj[0].STACK.STACK_PV.Length;
            eobj[0].STACK.STACK_MSG = robj.Message;
            eobj[0].STACK.STACK_MSGL = eobj[0].STACK.STACK_MSG.Length;

        }

        /// <summary>
        /// Resolves a clock master name to a device number. Names are searched in
        /// TimpDevicePropObjs first, then HuddleDeviceProps, and the first match's DID is returned
        /// as a byte.
        /// </summary>
        internal byte GetNtpClockMaster(string master, CKernel kernel)
        {
            byte ntpclock = 0;
            string[] offList = { "Off", "إيقاف"/*AR*/, "Aus"/*DE*/, "Apagado"/*ES*/, "De"/*FR*/, "オフ"/*JP*/, "떨어져서"/*KR*/, "выключено"/*RU*/, "关闭"/*ZH*/ };
            if (kernel.TimpDevicePropObjs.FirstOrDefault(x => x.Name == master) != null)
            {
                ntpclock = Convert.ToByte(kernel.TimpDevicePropObjs.FirstOrDefault(x => x.Name == master).DID);
            }
            else if (kernel.HuddleDeviceProps.FirstOrDefault(x => x.Name == master) != null)
            {
                ntpclock = Convert.ToByte(kernel.HuddleDeviceProps.FirstOrDefault(x => x.Name == master).DID);
            }
            else if (!offList.Contains(master) && master != "0")
            {
                ntpclock = 0x01;
            }
            return ntpclock;
        }

        /// <summary>
        /// Builds a WAIT command. The delay is read as a single-precision float from the first four
        /// bytes in machine byte order, so ValueArray needs at least four bytes.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref DaldaVan.CWAITCmd eobj)
        {
            eobj.WAIT.WAIT_DLY = MyConvert.ToDecimal(BitConverter.ToSingle(robj.ValueArray, 0));
            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = eobj.WAIT.WAIT_MSG.Length;
        }

        /// <summary>
        /// Builds a FILTER command for a shelving filter. Type, frequency, gain and enable are
        /// formatted as strings through MyFormat.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CShelvingFilterCmd robj, ref DaldaVan.CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode cidNodeObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            uint epNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;

            // For target types 1003 and 1010 the endpoint is the parent node.
            if (epNode == 1003u || epNode == 1010u)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            if (robj.GroupName == string.Empty)
            {
                // This lookup passes true and 1 directly, unlike the EP overload, which starts
                // with false.
                IRChannel channeltf = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as IRChannel;
                if (channeltf != null)
                {
                    robj.GroupName = channeltf.ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (epObj.ObjectID + 1));
                }

            }

            // The filter number is the target's ObjectID made one-based.
            eobj.FILTER.FILTER_FN = cidNodeObj.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;

            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;


            eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;

            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;

            eobj.FILTER.FILTER_GAIN = MyFormat("{0}", robj.FilterGain);
            eobj.FILTER.FILTER_GAINL = eobj.FILTER.FILTER_GAIN.Length;

            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
        }

        /// <summary>
        /// Builds a SYSTEMCHECK command. The first non-null output among Output, OutputGR and
        /// SpeakerOutput supplies the target node and root node. Property 197 is fixed, and the
        /// target type fills both node-type arguments of the lookup.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSystemChecks robj, ref DaldaVan.CSYSTEMCHECKCmd eobj, CKernel kernel)
        {


            CIDNode cidNodeObj = null;
            CIDNode rootID = null;

            if (robj.Output != null)
            {
                cidNodeObj = robj.Output.LocationID.IDNode[robj.Output.LocationID.IDNode.Length - 1];
                rootID = robj.Output.LocationID.IDNode[0];
            }
            else if (robj.OutputGR != null)
            {
                cidNodeObj = robj.OutputGR.LocationID.IDNode[robj.OutputGR.LocationID.IDNode.Length - 1];
                rootID = robj.OutputGR.LocationID.IDNode[0];
            }
            else if (robj.SpeakerOutput != null)
            {
                cidNodeObj = robj.SpeakerOutput.LocationID.IDNode[robj.SpeakerOutput.LocationID.IDNode.Length - 1];
                rootID = robj.SpeakerOutput.LocationID.IDNode[0];
            }
            Tuple<ushort, ushort, ushort> tupleEndpoint = GetEPAParameterNumberFromRoomr(cidNodeObj.Type, 197u, cidNodeObj.Type, 0, true);

            eobj.SYSTEMCHECK.SYSTEMCHECK_EPT = tupleEndpoint.Item1;
            // The device ID is looked up from the root node of the output's path, and the output
            // node's ObjectID supplies the endpoint index, made one-based.
            eobj.SYSTEMCHECK.SYSTEMCHECK_EPN = GetSystemNumbering(GetFwDidFromModelID(rootID.ObjectID, kernel), (cidNodeObj.ObjectID + 1));

            // The microphone list comes from the first non-null among BasicMicrophone, Microphone
            // and StandardMicrophone.
            if (robj.BasicMicrophone != null)
            {
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.BasicMicrophone, kernel);
            }
            else if (robj.Microphone != null)
            {
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.Microphone, kernel);
            }
            else if (robj.StandardMicrophone != null)
            {
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.StandardMicrophone, kernel);
            }
            eobj.SYSTEMCHECK.SYSTEMCHECK_MLL = eobj.SYSTEMCHECK.SYSTEMCHECK_ML.Length;
            // The message is always sent empty here rather than copied from the request.
            eobj.SYSTEMCHECK.SYSTEMCHECK_MSG = string.Empty;
            eobj.SYSTEMCHECK.SYSTEMCHECK_MSGL = eobj.SYSTEMCHECK.SYSTEMCHECK_MSG.Length;

        }

        /// <summary>
        /// Builds a FACTORYDEFAULT command from only the device name and the request's message.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSystemDefault robj, ref DaldaVan.CFACTORYDEFAULTCmd eobj, string deviceName)
        {
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN = deviceName;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXNL = eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN.Length;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG = robj.Message;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSGL = eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG.Length;
        }
        #endregion
    }

}
