/*
 * Converts between RoomR-side commands and the text payloads of a packet protocol, as part of the
 * CommandConverter class. A VOIP update packet is decoded and copied into a commit-changes
 * command. The get and set payload builders pick a payload kind from the data type on the last
 * node of a location ID, serialize it, and report that kind through a ref commandType byte. Box
 * payloads find their target device through GetDeviceFromRoomR, which matches only the first
 * location node. The remaining helpers parse presence strings, normalize crosspoint types and
 * classify endpoint commands; they read the shared Kernel and GroupTypes state, and GetCommandType
 * may write endpoint fields back into the object it is given.
 */
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Slf;
using System;
using System.Collections.Generic;


namespace CyviVia
{
    internal partial class CommandConverter
    {
        #region Packet to RoomR support methods
        #region Get methods

        /// <summary>
        /// Decodes the packet payload into a VOIP update command and copies it into a
        /// commit-changes command. irobj is set only when that copy reports success. Any exception
        /// goes to the common error helper and yields false. commandNotSupported is cleared here
        /// and not set again.
        /// </summary>
        private bool GetSPacketForVOIPUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool rv;
            try
            {

                ZenteZo.CVOIPUPDATECmd robj = new ZenteZo.CVOIPUPDATECmd();
                robj.SetEPACommandPayload(packet.PayloadData);
                CCommitChangesCmd rcmd = new CCommitChangesCmd();
                rv = CopyEPACmdToRoomRCmd(robj, ref rcmd);
                // Only a status of 1 counts as success; 0, 2 or any other value gives false. The
                // flag is set even when the copy failed, but that command is then never handed
                // out.
                rcmd.SuccessStatus = (packet.Status == 1 ? true : false);
                if (rv) irobj = rcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForVOIPUPDATECmd", ex.Message, LogLevel.Error);
                // Reached only if the helper returns, so the caller sees false with a null irobj.
                rv = false;
            }
            return rv;
        }

        #endregion
        #region Helper Methods
       
        /// <summary>
        /// A null first array counts as empty; the second must not be null because its Length is
        /// read unguarded. Example: [1,2] and [3] give [1,2,3]; null and [3] give [3].
        /// </summary>
        private byte[] CombineArrays(byte[] ary1, byte[] ary2)
        {
            int ary1len = (ary1 != null ? ary1.Length : 0);
            byte[] ret = new byte[ary1len + ary2.Length];
            if (ary1 != null)
            {
                ary1.CopyTo(ret, 0);
            }
            ary2.CopyTo(ret, ary1len);
            return ret;
        }

        /// <summary>
        /// Returns the serialized payload and sets commandType to the payload kind used. If a case
        /// ends in the error helper and it returns, the result is the empty string and commandType
        /// keeps its incoming value.
        /// </summary>
        private String GetGetValuePayloadFomPacket(CGetValue robj, ref byte commandType)
        {
            String retData = String.Empty;
            // The last location node carries the data type, so the ID needs at least one node; an
            // empty node array makes the index -1 and throws.
            EDataType dataType = (EDataType)robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;
            switch (dataType)
            {
				case EDataType.COLORRAMPINGONOFF:
				case EDataType.COLORRAMPRATE:
                case EDataType.COLORSENSORLOG:
				case EDataType.COLORSENSOR:
				case EDataType.COMPUTEROSDWINDOWCLOSE:
				case EDataType.COMPUTEROSDWINDOWMOVE:
				case EDataType.COMPUTEROSDWINDOWOPEN:
				case EDataType.COMPUTEROSDWINDOWSELECT:
				case EDataType.COUNTERFUEL:
				case EDataType.COVER:
				case EDataType.FADETIME:
				case EDataType.FANSPEED:
				case EDataType.FUELDISPLAY:
				case EDataType.HUMIDITYSENSOR:
				case EDataType.LIGHTLEVEL:
				case EDataType.LIGHTLOG:
				case EDataType.LIGHTMODE:
				case EDataType.LIGHTSTATE:
				case EDataType.MODELTYPE:
                case EDataType.NIGHTSENSORLOG:
                case EDataType.OCCUPANCYSENSORLOG:
				case EDataType.PRESENCE:
				case EDataType.PROJECTORPOWER:
				case EDataType.PROJECTORSELECT:
				case EDataType.PROJECTORSIGNALLOCK:
				case EDataType.PROJECTORSOURCE:
				case EDataType.PROJECTORSTATUS:
				case EDataType.PROJECTORWARMING:
				case EDataType.RELAY:
				case EDataType.RF_COMMAND:
				case EDataType.ROOMCOMBINEDEVENT:
				case EDataType.ROOMCOMBINEDSTATE:
				case EDataType.SCENARIO:
				case EDataType.SENSOR:
				case EDataType.SENSORMASK:
				case EDataType.SOURCESELECT:
				case EDataType.SPEEDDISPLAY:
                case EDataType.FUELSTATUSDISPLAY:
				case EDataType.SYSTEMCONTROL:
				case EDataType.TEMPERATURESENSOR:
				case EDataType.VIDEOMUTE:
				case EDataType.VOLUME:
				case EDataType.VOLUMEDISPLAY:
				case EDataType.WATTAGE:
				case EDataType.WATTAGEDISPLAY:
				case EDataType.DEVICETEXT:
				case EDataType.INPUTSELECT:
                case EDataType.VOIPREGSTATUS:
                case EDataType.VOIPTRANSFERSTATUS:
                case EDataType.VOIPAUTOANSWER:
                case EDataType.VOIPONEBUTTONMUTE:
                case EDataType.FIREALARMSTATUS:
                case EDataType.LIGHTINGMASTERBUTTONSTATUS:
                case EDataType.ROOMSTATUS:
                case EDataType.EXTENDERPORTSTATUSREPORT:
                case EDataType.SWITCHERSTATUSREPORT:
                case EDataType.VOIPSET:
                    {
                        // The generic endpoint payload covers every plain value type listed above
                        // and uses the Kernel for context.
                        ZenteZo.CEPCmd retmsg = new ZenteZo.CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref retmsg, Kernel);
                        retmsg.GetEPACommandPayload(ref retData);
                        commandType = (byte)ZenteZo.Constants.EPayloadType.EPCmd;
                        break;
                    }
				case EDataType.BOX:
                case EDataType.BOXMASTERVARIABLE:
                case EDataType.POWERFB:
                case EDataType.POWERON:
                case EDataType.POWEROFF:
                case EDataType.REPOWER:
                    ZenteZo.CBOXCmd boxProtocolObj = new ZenteZo.CBOXCmd();
                    // Box payloads are addressed by device name, so a device must match the
                    // location's first node.
                    CTimpDeviceProps device = GetDeviceFromRoomR(robj.LocationID);
                    if (device != null)
                    {
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref boxProtocolObj, device.Name);
                        boxProtocolObj.GetEPACommandPayload(ref retData);
                        commandType = (byte)ZenteZo.Constants.EPayloadType.BOXCmd;
                    }
                    else
                    {
                        // With no matching device, retData stays empty and commandType is left
                        // unchanged.
                        E2RCommon.ThrowNotImplementedException("GetGetValuePayloadFomPacket", "could not find device for box translation", LogLevel.Error);
                    }
                    break;
                case EDataType.VOIPGET:
                case EDataType.TSW_AUDIOLEVELS_GET:
                    // Stack commands are built from the RoomR command alone, with no kernel or
                    // device lookup.
                    ZenteZo.CSTACKCmd stackObj = new ZenteZo.CSTACKCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref stackObj);
                    stackObj.GetEPACommandPayload(ref retData);
                    commandType = (byte)ZenteZo.Constants.EPayloadType.STACKCmd;
                    break;
                default:
                    // Any data type not listed falls here; the message carries the enum name for
                    // the log.
                    String exceptionMsg = EPPT2RoomRCommon.MyFormat("EObject type {0} not implemented for translation.", ((EDataType)dataType).ToString());
                    E2RCommon.ThrowNotImplementedException("GetGetValuePayloadFomPacket", exceptionMsg, LogLevel.Error);
                    break;
            }
            return retData;
        }

        /// <summary>
        /// Linear scan that compares only the first node's ObjectID, so deeper nodes are ignored
        /// and the first matching device wins. Example: a location whose first node has ObjectID 7
        /// returns the first device whose own first node is 7. Returns null when nothing matches.
        /// </summary>
        internal CTimpDeviceProps GetDeviceFromRoomR(CLocationID locationID)
        {
            foreach (CTimpDeviceProps device in Kernel.TimpDevicePropObjs)
            {
                if (device.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID)
                {
                    return device;
                }
            }
            return null;
        }

        /// <summary>
        /// Expects space-separated tokens that alternate between an address and a digit string, so
        /// the token count must be even. Each digit becomes one byte in the list. Example: "12 110"
        /// gives {12: [1,1,0]}, or {12: [0,1,1]} with reverselist set.
        /// </summary>
        private Dictionary<ushort, List<byte>> GetPresenceList(String presentStr, bool reverselist = false)
        {
            Dictionary<ushort, List<byte>> result = new Dictionary<ushort, List<byte>>();
            String[] rooms = presentStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int index = 0;
            while (index < rooms.Length)
            {
                // The index is advanced twice per pass, once for the address and once for its
                // digit string.
                ushort subnetaddr = MyConvert.ToUInt16(rooms[index++]);
                String onoffstr = rooms[index++];
                List<byte> onofflist = new List<byte>();
                try
                {
                    // Only addresses that resolve to a known object are kept; others are skipped
                    // without error.
                    if (E2RCommon.GetObjectFromEPA(subnetaddr, 1, 0, false).Item1 != EDataType.OBJECTNOTFOUND)
                    {
                        for (int i = 0; i < onoffstr.Length; i++)
                        {
                            String temp = MyConvert.ToString(onoffstr[i]);
                            if (!reverselist)
                            {
                                onofflist.Add(MyConvert.ToByte(temp));
                            }
                            else
                            {
                                // Inserting each digit at the front builds the list in reverse
                                // order.
                                onofflist.Insert(0, MyConvert.ToByte(temp));
                            }
                        }
                        // A repeated address makes Dictionary.Add throw ArgumentException, which
                        // the empty catch swallows, so the first occurrence of an address is kept.
                        result.Add(subnetaddr, onofflist);
                    }
                }
                catch { }
            }
            return result;
        }

        /// <summary>
        /// Returns an array because the box and stack paths can produce several payloads from one
        /// command; every other path fills a single slot. fromMacro reaches only the generic
        /// endpoint copy.
        /// </summary>
        private String[] GetSetValuePayloadFomPacket(CSetValue robj, ref byte commandType,bool fromMacro)
        {
            // One slot by default; the multi-payload cases replace the whole array. If the default
            // error path returns, the single slot is still null.
            String[] retData = new String[1];
            EDataType dataType = (EDataType)robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;
            LoggerService.GetLogger().Debug("[{0}][GetSetValuePayloadFomPacket] eptype is {1}", GetType().Namespace, (EDataType)dataType);
            switch (dataType)
            {
				case EDataType.ALLAUDIOMUTEASSIGN:
				case EDataType.COLORRAMPINGONOFF:
				case EDataType.COLORRAMPRATE:
				case EDataType.COLORSENSITIVITY:
                case EDataType.COLORSENSORLOG:
				case EDataType.COLORSENSOR:
				case EDataType.COMPUTEROSDWINDOWCLOSE:
				case EDataType.COMPUTEROSDWINDOWMOVE:
				case EDataType.COMPUTEROSDWINDOWOPEN:
				case EDataType.COMPUTEROSDWINDOWSELECT:
				case EDataType.COUNTERFUEL:
				case EDataType.COVER:
				case EDataType.FADETIME:
				case EDataType.FANSPEED:
				case EDataType.FUELDISPLAY:
				case EDataType.HUMIDITYSENSOR:
				case EDataType.LIGHTLEVEL:
				case EDataType.LIGHTLOG:
				case EDataType.LIGHTMODE:
				case EDataType.LIGHTSTATE:
				case EDataType.MODELTYPE:
				case EDataType.NIGHTSENSITIVITY:
                case EDataType.NIGHTSENSORLOG:
				case EDataType.OCCUPANCYSENSITIVITY:
                case EDataType.OCCUPANCYSENSORLOG:
				case EDataType.PRESENCE:
				case EDataType.PROJECTORPOWER:
				case EDataType.PROJECTORSELECT:
				case EDataType.PROJECTORSIGNALLOCK:
				case EDataType.PROJECTORSOURCE:
				case EDataType.PROJECTORSTATUS:
				case EDataType.PROJECTORWARMING:
				case EDataType.RELAY:
				case EDataType.RF_COMMAND:
				case EDataType.ROOMCOMBINEDEVENT:
				case EDataType.ROOMCOMBINEDSTATE:
				case EDataType.SCENARIO:
                case EDataType.SCENARIOASSIGN:
				case EDataType.SENSOR:
                case EDataType.SENSORMASK:
				case EDataType.SOURCESELECT:
                case EDataType.SOURCESELECTASSIGN:
                case EDataType.DEVICEPOWERASSIGN:
				case EDataType.SPEEDDISPLAY:
                case EDataType.FUELSTATUSDISPLAY:
				case EDataType.SYSTEMCONTROL:
				case EDataType.TEMPERATURESENSOR:
				case EDataType.VIDEOMUTE:
				case EDataType.VOLUME:
				case EDataType.VOLUMEDISPLAY:
				case EDataType.WATTAGE:
				case EDataType.WATTAGEDISPLAY:
                case EDataType.DEVICETEXT:
				case EDataType.INPUTSELECT:
                case EDataType.ADDENTRY:
                case EDataType.VOIPREGSTATUS:
                case EDataType.VOIPTRANSFERSTATUS:
                case EDataType.VOIPAUTOANSWER:
                case EDataType.VOIPONEBUTTONMUTE:
                case EDataType.FIREALARMSTATUS:
                case EDataType.LIGHTINGMASTERBUTTONSTATUS:
                case EDataType.ROOMSTATUS:
                case EDataType.EXTENDERPORTSTATUSREPORT:
                case EDataType.SWITCHERSTATUSREPORT:
                    {
                        ZenteZo.CEPCmd retmsg = new ZenteZo.CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref retmsg, Kernel,fromMacro);
                        retmsg.GetEPACommandPayload(ref retData[0]);
                        commandType = (byte)ZenteZo.Constants.EPayloadType.EPCmd;
                        break;
                    }
				case EDataType.BOX:
                case EDataType.BOXMASTERVARIABLE:
                case EDataType.POWERFB:
                case EDataType.POWERON:
                case EDataType.POWEROFF:
                case EDataType.REPOWER:
                    ZenteZo.CBOXCmd[] boxProtocolObjArr = null;
                    // The device is found by matching the first node's object ID, as on the read
                    // path. When there are no devices, the first huddle device name is used
                    // instead.
                    String toname = (Kernel.TimpDevicePropObjs.Length > 0) ? GetDeviceFromRoomR(robj.LocationID).Name : Kernel.HuddleDeviceProps[0].Name;
                    // The copy fills an array of box commands, and each is serialized into the
                    // matching slot of retData in order.
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref boxProtocolObjArr, toname);
                    // The result length follows the number of box commands produced, so an empty
                    // array of commands gives an empty result.
                    retData = new String[boxProtocolObjArr.Length];
                    for (int index = 0; index < boxProtocolObjArr.Length; index++)
                    {
                        boxProtocolObjArr[index].GetEPACommandPayload(ref retData[index]);
                    }
                    commandType = (byte)ZenteZo.Constants.EPayloadType.BOXCmd;
                    break;
                case EDataType.VOIPGET:
                case EDataType.TSW_AUDIOLEVELS_GET:
                case EDataType.TSW_AUDIOLEVELS_INIT:
                case EDataType.TSW_AUDIOLEVELS_SET:
                    ZenteZo.CSTACKCmd[] stackObjArr = null;
                    // The stack copy also yields an array, serialized one payload per element.
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref stackObjArr);
                    retData = new String[stackObjArr.Length];
                    for (int index = 0; index < stackObjArr.Length; index++)
                    {
                        stackObjArr[index].GetEPACommandPayload(ref retData[index]);
                    }
                    commandType = (byte)ZenteZo.Constants.EPayloadType.STACKCmd;
                    break;
                // On the set path VOIPSET uses its own command kind, while on the get path it
                // shares the generic endpoint payload.
                case EDataType.VOIPSET:
                    ZenteZo.CGGMICCmd issueCmd = new ZenteZo.CGGMICCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref issueCmd,Kernel);
                    issueCmd.GetEPACommandPayload(ref retData[0]);
                    commandType = (byte)ZenteZo.Constants.EPayloadType.GGMICCmd;
                    break;
                default:
                    String exceptionMsg = EPPT2RoomRCommon.MyFormat("EObject type {0} not implemented for translation.", ((EDataType)dataType).ToString());
                    E2RCommon.ThrowNotImplementedException("GetSetValuePayloadFomPacket", exceptionMsg, LogLevel.Error);
                    break;
            }
            return retData;
        }

        /// <summary>
        /// Passes the four recognized crosspoint types through unchanged and maps any other value
        /// to None.
        /// </summary>
        private ushort GetCrosspointType(ushort crosspointType)
        {
            switch (crosspointType)
            {
                case (ushort)Common.Utahsystem.CrosspointType.Crosspoint:
                case (ushort)Common.Utahsystem.CrosspointType.Gated:
                case (ushort)Common.Utahsystem.CrosspointType.NonGated:
                case (ushort)Common.Utahsystem.CrosspointType.PreAEC:
                    return crosspointType;
                default:
                    return (ushort)Common.Utahsystem.CrosspointType.None;
            }
        }

        /// <summary>
        /// Defaults to SetValue and narrows the type by endpoint type and block number. When both
        /// endpoint type and number are 0, it first fills them in on eobj itself, so the caller's
        /// object is changed.
        /// </summary>
        private ECommandType GetCommandType(ZenteZo.CEPCmd eobj, CVTable vtable)
        {
            ECommandType type = ECommandType.SetValue;
            if (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0)
            {
                // With a group table present, the key is the first token of the message split on
                // spaces or commas. Example: "Mics,3" gives the key "Mics". A known key sets the
                // endpoint type and number 1. An unknown key leaves the type at 0, which matches
                // no case below, so the result is SetValue.
                if (GroupTypes != null)
                {
                    String[] arr = eobj.EP.EP_MSG.Split(new char[] { ' ', ',' });
                    if (GroupTypes.ContainsKey(arr[0]))
                    {
                        eobj.EP.EP_EPT = E2RCommon.GetEPAEndPointTypeFromRoomr((ushort)GroupTypes[arr[0]]);
                        eobj.EP.EP_EPN = 1;
                    }
                }
                else
                {
                    // Without a group table, the endpoint type comes from the group name; the
                    // instance, flag and link outputs are not used afterwards.
                    Decimal inst = 0;
                    Boolean bIsGWC;
                    bool bSchedVal = false;
                    CLocationID link = null;
                    eobj.EP.EP_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN, ref inst, out bIsGWC,
                                                                                  ref bSchedVal, ref link);
                }
            }
            switch (Convert.ToUInt16(eobj.EP.EP_EPT))
            {
				case (ushort)EPPT2RoomRCommon.EEPT.Microphone:
                    // For plain microphones, block 6 means gating membership only for parameter 1
                    // or 2; other parameters stay SetValue. Block 11 is a reference.
                    switch (Convert.ToUInt16(eobj.EP.EP_BN))
					{
						case 6:
							if ((eobj.EP.EP_PN == 1) || (eobj.EP.EP_PN == 2))
							{
								type = ECommandType.GatingGroupMembership;
							}
							break;
						case 11:
							type = ECommandType.Reference;
							break;
					}
					break;
				case (ushort)EPPT2RoomRCommon.EEPT.Beamforming_Mic:
					// Beamforming mics use different block numbers: 15 for reference, 18 for
					// locate and 14 for gating membership.
					switch (Convert.ToUInt16(eobj.EP.EP_BN))
					{
						case 15:
							type = ECommandType.Reference;
							break;
						case 18:
							type = ECommandType.Locate;
							break;
						case 14:
							type = ECommandType.GatingGroupMembership;
							break;
					}
					break;
				case (ushort)EPPT2RoomRCommon.EEPT.SR_Microphone:
					switch (Convert.ToUInt16(eobj.EP.EP_BN))
					{
						case 6:
							type = ECommandType.GatingGroupMembership;
							break;
						case 11:
							type = ECommandType.Reference;
							break;
					}
					break;
				// Expander endpoints map a single block to Locate: 2 on this type and 4 on the USB
				// and GPIO expanders.
				case (ushort)EPPT2RoomRCommon.EEPT.D20_Microphone_Expander:
					if (Convert.ToUInt16(eobj.EP.EP_BN) == 2)
					{
						type = ECommandType.Locate;
					}
					break;
				case (ushort)EPPT2RoomRCommon.EEPT.D20_Microphone:
					if (Convert.ToUInt16(eobj.EP.EP_BN) == 4)
					{
						type = ECommandType.GatingGroupMembership;
					}
					break;
				case (ushort)EPPT2RoomRCommon.EEPT.USB_Expander:
					if (Convert.ToUInt16(eobj.EP.EP_BN) == 4)
					{
						type = ECommandType.Locate;
					}
					break;
                case (ushort)EPPT2RoomRCommon.EEPT.GPIO_Expander:
					if (Convert.ToUInt16(eobj.EP.EP_BN) == 4)
					{
						type = ECommandType.Locate;
					}
					break;
				case (ushort)EPPT2RoomRCommon.EEPT.HMicrophone:
					if (Convert.ToUInt16(eobj.EP.EP_BN) == 6)
					{
						if ((eobj.EP.EP_PN == 1) || (eobj.EP.EP_PN == 2))
						{
							type = ECommandType.GatingGroupMembership;
						}
					}
					break;
				case (ushort)EPPT2RoomRCommon.EEPT.User_Agent:
					// Sets the same value as the default, so block 3 on a user agent ends as
					// SetValue, like every other block.
					if (Convert.ToUInt16(eobj.EP.EP_BN) == 3)
					{
						type = ECommandType.SetValue;
					}
					break;
            }
            return type;
        }


        #endregion
        #endregion

    }
}
