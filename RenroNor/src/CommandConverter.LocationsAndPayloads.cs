/*
 * Turns get-value and set-value requests into payload strings, choosing a command builder by the
 * type of the last node in the request's location path and reporting the matching command type
 * byte through a ref parameter. Kernel is the shared state: its timp, huddle and other objects are
 * searched to redirect location IDs, to find the device that box commands are addressed to, and to
 * seed the builders. Set-value requests may expand into several payloads, so that path returns an
 * array while get-value returns a single string. Side helpers parse a space-separated presence
 * string into byte lists and map crosspoint type codes between two enums.
 */
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using DaldaVan;
using Slf;
using System.Reflection;
using Common;
using EObject = RmrProtocol_V10.Constants.EDataType;

namespace RenroNor
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Returns true when the location has no ID nodes; the second and third tests check the
        /// same length as the first and add no other case.
        /// </summary>
        private bool IsEmptyLocId(CLocationID locationID)
        {
            return (locationID.IDNode.Length == 0 ||
                    locationID.IDNode.Length == 0 ||
                    locationID.IDNode.Length != locationID.IDNode.Length);
        }

        /// <summary>
        /// Swaps a location ID for one taken from the object it resolves to, for a few exact
        /// combinations of ept, bn and epn; every other combination, and any lookup that fails or
        /// yields an object of a different class, returns locId unchanged.
        /// </summary>
        private CLocationID AdjustLocationId(CLocationID locId, decimal ept, decimal epn, decimal bn)
        {
            // For ept 3 the location is redirected to the device's TelcoConfig location when bn is
            // 2, or when bn is 1 and epn is 5 or 6.
            if (ept == 3)
            {
                if (bn == 2)
                {
                    var objectFromLocationId = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CTimpDeviceProps;
                    if (objectFromLocationId != null)
                    {
                        locId = new CLocationID(objectFromLocationId.TelcoConfig.LocationID);
                    }
                }
                else if (bn == 1 && (epn == 5 || epn == 6))
                {
                    var objectFromLocationId = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CTimpDeviceProps;
                    if (objectFromLocationId != null)
                    {
                        locId = new CLocationID(objectFromLocationId.TelcoConfig.LocationID);
                    }
                }
            }
            else if (ept == 28)
            {
                // Only applies when the path ends in a crosspoint node; the index expression needs
                // at least one node.
                if (bn == 8 && locId.IDNode[locId.IDNode.Length - 1].Type == (ushort)EObject.eCrossPoint)
                {
                    var objectFromLocationId = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CDialog20DeviceProps;
                    if (objectFromLocationId != null)
                    {
                        // The transmitter is picked from the last character of epn's text: epn 13
                        // gives "3" and transmitter 0, epn 12 gives "2" and transmitter 1. A
                        // decimal that carries a scale, such as 13.0, prints as "13.0" and so
                        // lands on transmitter 1, and the else branch expects Dialog20Transmitter
                        // to hold at least two entries.
                        var inputStr = epn.ToString();
                        inputStr = inputStr.Substring(inputStr.Length - 1);
                        if (inputStr == "1" || inputStr == "3" || inputStr == "5")
                        {
                            locId = new CLocationID(objectFromLocationId.Dialog20Transmitter[0].LocationID);
                        }
                        else
                        {
                            locId = new CLocationID(objectFromLocationId.Dialog20Transmitter[1].LocationID);
                        }
                    }
                }
            }
            else if (ept == 48 && bn == 20)
            {
                // Both ept 48 branches, bn 20 and bn 18, do the same thing: take the location
                // straight from the resolved device rather than building a new one.
                var objectFromLocationId = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CCT2DeviceProps;
                if (objectFromLocationId != null)
                {
                    locId = objectFromLocationId.LocationID;
                }
            }
            else if (ept == 48 && bn == 18)
            {
                var objectFromLocationId = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CCT2DeviceProps;
                if (objectFromLocationId != null)
                {
                    locId = objectFromLocationId.LocationID;
                }
            }
            else if (ept == 52 && bn == 2)
            {
                // For ept 52 with bn 2, only epn 0 or 1 redirects to the resolved voice-lift's
                // location.
                if (epn == 0 || epn == 1)
                {
                    CVoiceLift vl = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CVoiceLift;
                    if (vl != null)
                    {
                        locId = new CLocationID(vl.LocationID);
                    }
                }
            }
            return locId;
        }

        /// <summary>
        /// Builds one payload string for a get-value request and sets commandType to 1 for
        /// endpoint-style commands, 12 for box commands and 24 for stack commands. The branch is
        /// chosen by the type of the last location node, so the location must hold at least one
        /// node.
        /// </summary>
        private string GetGetValuePayloadFomPacket(CGetValue robj, ref byte commandType)
        {
            var result = string.Empty;
            var locationId = robj.LocationID;
            var objectType = (EObject)locationId.IDNode[locationId.IDNode.Length - 1].Type;
            switch (objectType)
            {
                case EObject.eXPoint:
                case EObject.eTXCard:
                case EObject.eRXCard:
                case EObject.eVOIPCard:
                case EObject.eDMACard:
                case EObject.eEXCard:
                case EObject.eAXCard:
                case EObject.eGPICard:
                case EObject.ePortSerial:
                case EObject.ePortServerSerial:
                case EObject.ePortServerTC:
                case EObject.ePortPCLAN:
                case EObject.ePortProT:
                case EObject.ePortTC:
                case EObject.ePortRCLAN:
                case EObject.eLinkLCF:
                case EObject.eTalkBack:
                case EObject.ePortPairTC:
                case EObject.ePortMicPinHole:
                case EObject.ePortMicHDMI:
                case EObject.eVenetLCF:
                case EObject.ePortUSB:
                case EObject.eParagonDesktop:
                case EObject.eMRAE:
                case EObject.eMRAM:
                case EObject.eConfigGPIO:
                case EObject.eConfigGPIOEX:
                case EObject.eCamPreset:
                case EObject.ePCBoard:
                case EObject.eVideoProcUSB:
                case EObject.eLCExpansion:
                case EObject.eEPHY:
                case EObject.ePortWarp:
                case EObject.eShortLinkLCF:
                case EObject.ePortV3G:
                case EObject.eSCIRX:
                case EObject.eCrossPoint:
                case EObject.eSCITX:
                case EObject.eZ350WARP:
                case EObject.eZ350T1:
                case EObject.eZ350T2:
                case EObject.eMiami:
                case EObject.ePRjectorDriver:
                case EObject.ePortHDMIInput:
                case EObject.ePortHDMIOutput:
                case EObject.ePortCallCoder:
                case EObject.eLinkCallCoder:
                case EObject.ePCBoardNCP:
                case EObject.ePMONTel:
                case EObject.ePortTWCard:
                case EObject.ePortARNOCard:
                case EObject.ePortDCCard:
                case EObject.eLCWANCConfigCard:
                case EObject.ePortUSBLCF:
                case EObject.ePortSDI:
                case EObject.ePortDante:
                case EObject.eLinkDante:
                case EObject.ePortAES67:
                case EObject.ePortNDI:
                case EObject.eLinkNDI:
                case EObject.ePortHDBaseT:
                case EObject.eLinkHDBaseT:
                case EObject.ePortIPStream:
                    // All of these types share one builder that is seeded from Kernel.
                    var epacGv = new CEPCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epacGv, this.Kernel);
                    epacGv.GetEPACommandPayload(ref result);
                    commandType = 1;
                    break;
                case EObject.eGenericIO:
                case EObject.eGenericIO2:
                case EObject.eShortLinkGenericIO:
                case EObject.eGPIO:
                case EObject.eGPIO2:
                case EObject.eTimpDevice:
                case EObject.eHuddleDevice:
                case EObject.eVOIPLine:
                    var epacBox = new CBOXCmd();
                    // Box commands are addressed by device name, found by matching the first
                    // node's ObjectID against the timp devices.
                    var tcDevice = GetDeviceFromRoomR(locationId);
                    if (tcDevice != null)
                    {
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epacBox, tcDevice.Name);
                        epacBox.GetEPACommandPayload(ref result);
                        commandType = 12;
                    }
                    else
                    {
                        // When no device matches, an error is reported, no payload is written and
                        // commandType is left as the caller passed it.
                        E2RCommon.ThrowNotImplementedException("GetGetValuePayloadFomPacket", "could not find device for box translation", LogLevel.Error);
                    }

                    break;
                case EObject.eStack:
                case EObject.eStackContainer:
                    var epacStack = new CSTACKCmd();
                    // Unlike the other branches, the stack builder is seeded from the request
                    // alone, without Kernel or a device name.
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epacStack);
                    epacStack.GetEPACommandPayload(ref result);
                    commandType = 24;
                    break;
                // Unlisted types are reported at warning level; if that call returns, the result
                // stays the empty string and commandType is unchanged.
                default:
                    var errorMsg = EPPT2RoomRCommon.MyFormat("EObject type {0} not implemented for translation.", ((EObject)objectType).ToString());
                    E2RCommon.ThrowNotImplementedException("GetGetValuePayloadFomPacket", errorMsg, LogLevel.Warn);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Linear search returning the first timp device whose first node ObjectID equals the
        /// location's first node ObjectID. It returns null when nothing matches or when the matched
        /// entry is not a CTimpDeviceProps.
        /// </summary>
        private CTimpDeviceProps GetDeviceFromRoomR(CLocationID locationID)
        {
            foreach (var timpDevice in Kernel.TimpDevicePropObjs)
            {
                if (timpDevice.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID)
                {
                    return timpDevice as CTimpDeviceProps;
                }
            }

            return null;
        }

        /// <summary>
        /// Parses text made of space-separated pairs: a numeric key followed by a string in which
        /// each character becomes one byte. For "3 110" the key is 3 and its list holds the bytes
        /// of '1', '1', '0' in that order, or '0', '1', '1' when reverselist is set.
        /// </summary>
        private Dictionary<ushort, List<byte>> GetPresenceList(string presentStr,bool reverselist = false)
        {
            Dictionary<ushort, List<byte>> result = new Dictionary<ushort, List<byte>>();
            // RemoveEmptyEntries lets runs of spaces separate tokens without producing empty
            // tokens.
            var tempVar = presentStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int kk = 0; kk < tempVar.Length;)
            {
                // Both tokens are read outside the try, so an odd token count or a key that fails
                // to convert raises out of this method instead of being skipped.
                var tl = MyConvert.ToUInt16(tempVar[kk++]);
                var tll = tempVar[kk++];
                var tlv = new List<byte>();
                try
                {
                    // Keys whose object lookup gives UNKNOWN are dropped silently.
                    var eObj = E2RCommon.GetObjectFromEPA(tl, 1, 0, false).Item1;
                    if (eObj != EObject.UNKNOWN)
                    {
                        for (int i = 0; i < tll.Length; i++)
                        {
                            var tlll = MyConvert.ToString(tll[i]);
                            if (!reverselist)
                            {
                                tlv.Add(MyConvert.ToByte(tlll));
                            }
                            else
                            {
                                // Inserting each byte at index 0 builds the list in reverse
                                // character order.
                                tlv.Insert(0, MyConvert.ToByte(tlll));
                            }
                        }
                        // A key that appears twice makes Add throw; the catch swallows it, so the
                        // first occurrence wins.
                        result.Add(tl, tlv);
                    }
                }
                catch (Exception) { }
            }

            return result;
        }

        /// <summary>
        /// Builds one or more payload strings for a set-value request. It starts with a one-element
        /// array whose element is null; branches that yield several commands replace it with an
        /// array sized to their command count. commandType becomes 1, 12, 24, 51 or 78, matching
        /// the builder used.
        /// </summary>
        private string[] GetSetValuePayloadFomPacket(CSetValue robj, ref byte commandType, bool fromMacro)
        {
            var result = new string[1];
            var locationId = robj.LocationID;
            var objectType = (EObject)locationId.IDNode[locationId.IDNode.Length - 1].Type;
            Slf.LoggerService.GetLogger().Debug("[{0}][GetSetValuePayloadFomPacket] ep type is {1}", this.GetType().Namespace, objectType);
            switch (objectType)
            {
                // This list differs slightly from the get-value list: it adds serial, AES-EBU,
                // second-generation expansion, warp and SCI variants, and sends Paragon desktops
                // to a separate builder.
                case EObject.eXPoint:
                case EObject.eTXCard:
                case EObject.eRXCard:
                case EObject.eVOIPCard:
                case EObject.eDMACard:
                case EObject.eEXCard:
                case EObject.eAXCard:
                case EObject.eGPICard:
                case EObject.ePortSerial:
                case EObject.ePortSRVL:
                case EObject.ePortServerSerial:
                case EObject.ePortServerTC:
                case EObject.ePortPCLAN:
                case EObject.ePortProT:
                case EObject.ePortTC:
                case EObject.eLinkAESEBU:
                case EObject.ePortRCLAN:
                case EObject.eLinkLCF:
                case EObject.eTalkBack:
                case EObject.ePortPairTC:
                case EObject.ePortMicPinHole:
                case EObject.ePortMicHDMI:
                case EObject.eVenetLCF:
                case EObject.ePortUSB:
                case EObject.eMRAE:
                case EObject.eMRAM:
                case EObject.eConfigGPIO:
                case EObject.eConfigGPIOEX:
                case EObject.eCamPreset:
                case EObject.ePCBoard:
                case EObject.eVideoProcUSB:
                case EObject.eVideoProcHDMI:
                case EObject.eLCExpansion:
                case EObject.eLCExpansion2:
                case EObject.eEPHY:
                case EObject.ePortWarp:
                case EObject.ePortWarp2:
                case EObject.eShortLinkLCF:
                case EObject.ePortV3G:
                case EObject.eSCIRX:
                case EObject.eCrossPoint:
                case EObject.eSCITX:
                case EObject.eSCIRX2:
                case EObject.eSCITX2:
                case EObject.eZ350T3:
                case EObject.eZ350WARP:
                case EObject.eZ350T1:
                case EObject.eZ350T2:
                case EObject.eMiami:
                case EObject.ePRjectorDriver:
                case EObject.ePortHDMIInput:
                case EObject.ePortHDMIOutput:
                case EObject.ePortCallCoder:
                case EObject.eLinkCallCoder:
                case EObject.ePCBoardNCP:
                case EObject.ePMONTel:
                case EObject.ePortTWCard:
                case EObject.ePortARNOCard:
                case EObject.ePortDCCard:
                case EObject.eLCWANCConfigCard:
                case EObject.ePortUSBLCF:
                case EObject.ePortSDI:
                case EObject.ePortDante:
                case EObject.ePortUSBLCF2:
                case EObject.eLinkDante:
                case EObject.ePortAES67:
                case EObject.ePortNDI:
                case EObject.eLinkNDI:
                case EObject.ePortHDBaseT:
                case EObject.eLinkHDBaseT:
                case EObject.ePortIPStream:
                    CEPCmd epacSetValue = new CEPCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epacSetValue, this.Kernel, fromMacro);
                    // The payload is written only when the copy step leaves a command object;
                    // otherwise result[0] stays null and commandType is unchanged.
                    if (epacSetValue != null)
                    {
                        epacSetValue.GetEPACommandPayload(ref result[0]);
                        commandType = 1;
                    }

                    break;
                case EObject.eGPIO:
                    // A GPIO whose second path node is a timp or huddle device is sent as box
                    // commands; any other GPIO goes to the endpoint builder. This reads IDNode[1],
                    // so the path must hold at least two nodes.
                    var parentType = robj.LocationID.IDNode[1].Type;
                    if (parentType == (ushort)EObject.eTimpDevice || parentType == (ushort)EObject.eHuddleDevice)
                    {
                        CBOXCmd[] gpioBox = null;
                        // The device is picked by position: first-node ObjectID 1 maps to
                        // TimpDevicePropObjs[0]. When there are no timp devices, the first huddle
                        // device is used.
                        string boxDeviceName = Kernel.TimpDevicePropObjs.Length != 0
                            ? Kernel.TimpDevicePropObjs[(int)robj.LocationID.IDNode[0].ObjectID - 1].Name
                            : Kernel.HuddleDeviceProps[0].Name;
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref gpioBox, boxDeviceName);
                        result = new string[gpioBox.Length];
                        for (int i = 0; i < gpioBox.Length; i++)
                        {
                            gpioBox[i].GetEPACommandPayload(ref result[i]);
                        }

                        commandType = 12;
                    }
                    else
                    {
                        CEPCmd epacGpio = new CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epacGpio, this.Kernel, fromMacro);
                        if (epacGpio != null)
                        {
                            epacGpio.GetEPACommandPayload(ref result[0]);
                            commandType = 1;
                        }
                    }

                    break;
                case EObject.eGenericIO:
                case EObject.eGenericIO2:
                case EObject.eShortLinkGenericIO:
                case EObject.eLinkGenericIO:
                case EObject.eGPIO2:
                case EObject.eTimpDevice:
                case EObject.eHuddleDevice:
                    CBOXCmd[] epcBox = null;
                    // The device name comes from the huddle or timp lookup helper below, which may
                    // return an empty string.
                    string deviceName = GetDeviceNameFromSetValue(robj);

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epcBox, deviceName);
                    result = new string[epcBox.Length];
                    for (int i = 0; i < epcBox.Length; i++)
                    {
                        epcBox[i].GetEPACommandPayload(ref result[i]);
                    }

                    commandType = 12;
                    break;
                case EObject.eVOIPConfig:
                case EObject.eVOIPLine:
                case EObject.eVOIPDevice:
                    // VOIP types need at least two nodes, since the parent node's type is part of
                    // the parameter lookup.
                    var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
                    var parentNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    var epaParameter = E2RCommon.GetEPAParameterNumberFromRoomr(lastNode.Type, robj.PropertyID, parentNode.Type, lastNode.ObjectID, false);
                    if (epaParameter == null)
                    {
                        // If the lookup with the parent type finds nothing, it is retried with the
                        // node's own type and the last flag set to true.
                        epaParameter = E2RCommon.GetEPAParameterNumberFromRoomr(lastNode.Type, robj.PropertyID, lastNode.Type, lastNode.ObjectID, true);
                    }

                    if (epaParameter != null)
                    {
                        // The reverse mapping decides where the parameter lives, and so whether a
                        // box command or a VOIP configuration command is built.
                        var roomrTarget = E2RCommon.GetE2rFromR2E(epaParameter);
                        if (roomrTarget != null)
                        {
                            // With && binding tighter than ||, the box path is taken when Item1 is
                            // a timp device and Item2 is neither a VOIP line nor a VOIP device, or
                            // when Item1 is a VOIP device and Item2 is not. Every other pairing is
                            // built as a VOIP configuration command with type 78.
                            if ((roomrTarget.Item1 == EObject.eTimpDevice && roomrTarget.Item2 != EObject.eVOIPLine) &&
                                (roomrTarget.Item1 == EObject.eTimpDevice && roomrTarget.Item2 != EObject.eVOIPDevice) ||
                                (roomrTarget.Item1 == EObject.eVOIPDevice && roomrTarget.Item2 != EObject.eVOIPDevice))
                            {
                                string voipDeviceName = GetDeviceNameFromSetValue(robj);
                                CBOXCmd[] voipBox = null;
                                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref voipBox, voipDeviceName);
                                result = new string[voipBox.Length];
                                for (int i = 0; i < voipBox.Length; i++)
                                {
                                    voipBox[i].GetEPACommandPayload(ref result[i]);
                                }

                                commandType = 12;
                            }
                            else
                            {
                                var voipCfg = new CVOIPCFGCmd();
                                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref voipCfg, epaParameter);
                                voipCfg.GetEPACommandPayload(ref result[0]);
                                commandType = 78;
                            }
                        }
                        else
                        {
                            // When both parameter lookups fail, the outer if skips everything, so
                            // no error is reported and result[0] stays null.
                            E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Could not determine where the command goes", LogLevel.Error);
                        }
                    }

                    break;
                case EObject.eStack:
                case EObject.eStackEntry:
                case EObject.eStackContainer:
                case EObject.eStackLayer:
                case EObject.eStackPreset:
                    // Stack-related types may produce several commands, and each one becomes its
                    // own payload entry.
                    CSTACKCmd[] epacStacks = null;
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epacStacks, this.Kernel);
                    result = new string[epacStacks.Length];
                    for (int i = 0; i < epacStacks.Length; i++)
                    {
                        epacStacks[i].GetEPACommandPayload(ref result[i]);
                    }

                    commandType = 24;
                    break;
                case EObject.eParagonDesktop:
                    // Paragon desktops use a microphone-specific builder with command type 51 for
                    // set-value, whereas get-value sends them to the endpoint builder.
                    var epacMic = new CGGMICCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epacMic, this.Kernel);
                    epacMic.GetEPACommandPayload(ref result[0]);
                    commandType = 51;
                    break;
                default:
                    var errorMsg = EPPT2RoomRCommon.MyFormat("EObject type {0} not implemented for translation.", ((EObject)objectType).ToString());
                    E2RCommon.ThrowNotImplementedException("GetSetValuePayloadFomPacket", errorMsg, LogLevel.Warn);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Resolves the name of the device that box commands target. Any huddle device takes
        /// precedence over the request's location. Otherwise the location path is cut down to its
        /// timp-device node and looked up in Kernel, and an empty string is returned when that
        /// lookup finds no timp device.
        /// </summary>
        private string GetDeviceNameFromSetValue(CSetValue robj)
        {
            string deviceName = string.Empty;
            if (Kernel.HuddleDeviceProps.Length > 0)
            {
                return Kernel.HuddleDeviceProps[0].Name;
            }

            CLocationID deviceLoc = new CLocationID(robj.LocationID);
            var idNodes = deviceLoc.IDNode;
            int size = idNodes.Length;
            // The timp device is expected at depth 1 or 2, so [TimpDevice, GPIO2, ...] is cut to
            // one node. If it sits at neither depth, the full path is looked up unchanged, and a
            // single-node path whose node is not a timp device makes the idNodes[1] read throw.
            if (idNodes[0].Type == (ushort)EObject.eTimpDevice)
            {
                size = 1;
            }
            else if (idNodes[1].Type == (ushort)EObject.eTimpDevice)
            {
                size = 2;
            }

            // reduce the size 
            if (size != idNodes.Length)
            {
                // Array.Resize puts a new, shorter array into idNodes, so the result has to be
                // assigned back to deviceLoc.IDNode for the lookup to see it.
                System.Array.Resize(ref idNodes, size);
            }

            deviceLoc.IDNode = idNodes;

            var timpDevice = Kernel.GetLocalObject(deviceLoc) as CTimpDeviceProps;
            if (timpDevice != null)
            {
                deviceName = timpDevice.Name;
            }

            return deviceName;
        }

        /// <summary>
        /// Maps each of the four software crosspoint types (AES-EBU, video, data, logic) to the
        /// same-named ECrossPointType value; any other code maps to NotDefined.
        /// </summary>
        private ushort GetCrosspointType(ushort crosspointType)
        {
            ushort result;
            switch (crosspointType)
            {
                case (ushort)ECrossPointTypeSW.eCrossPointTypeSW_AES_EBU:
                    result = (ushort)ECrossPointType.eCrossPointType_AES_EBU;
                    break;
                case (ushort)ECrossPointTypeSW.eCrossPointTypeSW_Video:
                    result = (ushort)ECrossPointType.eCrossPointType_Video;
                    break;
                case (ushort)ECrossPointTypeSW.eCrossPointTypeSW_Data:
                    result = (ushort)ECrossPointType.eCrossPointType_Data;
                    break;
                case (ushort)ECrossPointTypeSW.eCrossPointTypeSW_Logic:
                    result = (ushort)ECrossPointType.eCrossPointType_Logic;
                    break;
                default:
                    result = (ushort)ECrossPointType.eCrossPointType_NotDefined;
                    break;
            }

            return result;
        }
    }
}
