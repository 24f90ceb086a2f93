/*
 * Translates incoming RoomR protocol objects into EPA command payloads and classifies EPA commands
 * for macro tables. The two payload builders read the type of the last LocationID node and pick a
 * command family; each family sets the ref commandType byte (1, 12, 24, 51 or 78) alongside the
 * payload text. Box-command paths need a device name, which comes from the Kernel's Huddle or Timp
 * device lists. AdjustLocationId and GetCommandType rewrite or resolve endpoint data through
 * E2RCommon lookups before classification, and GetPresenceList parses space-separated id/list
 * pairs into per-id byte lists.
 */
namespace ObroNia
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using RmrProtocol_V10;
	using EvveTor;
	using Slf;
	using Constants = RmrProtocol_V10.Constants;

	/////ObroNia.CommandConverter class ///////////////////////////////////////////////////////////////////////
	public partial class CommandConverter
	{
		#region Private Methods
 
		/// <summary>
		/// Checks for null or 0 length LocationId.
		/// </summary>
		/// <param name="locationID">The location identifier.</param>
		/// <returns>True if empty, False otherwise</returns>
		private bool IsEmptyLocId(CLocationID locationID)
		{
			if (locationID.IDNode.Length == 0 || locationID.IDNode.Length == 0)
			{
				return true;
			}
			else if (locationID.IDNode.Length != locationID.IDNode.Length)
			{
				return true;
			}
			else 
			{
				return false;
			}
		}

		/// <summary>
		/// Adjust the LocationId, it is possible that they send in a controller LocationId, change it to master Timp.
		/// </summary>
		private CLocationID  AdjustLocationId(CLocationID locId, decimal ept, decimal epn, decimal bn)
		{
			// Endpoint type 3 with button 2, or with button 1 and endpoint 5 or 6, is redirected
			// to the Timp device's TelcoConfig location; if no Timp device resolves, locId is
			// returned unchanged.
			if (ept == 3)
			{
				if (bn == 2)
				{
					CTimpDeviceProps eobj = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CTimpDeviceProps;
					if (eobj != null)
					{
						locId = new CLocationID(eobj.TelcoConfig.LocationID);
					}
				}
				else if (bn == 1 && (epn == 5 || epn == 6))
				{
					CTimpDeviceProps eobj = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CTimpDeviceProps;
					if (eobj != null)
					{
						locId = new CLocationID(eobj.TelcoConfig.LocationID);
					}
				}
			}
			else if (ept == 28 && bn == 8 && locId.IDNode[locId.IDNode.Length-1].Type == 1137u)
			{
				CDialog20DeviceProps eobj = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CDialog20DeviceProps;
				if (eobj != null)
				{
					// The transmitter is chosen from the last character of the decimal's text. For
					// example epn 13 gives "3", so transmitter 0 is used; epn 12 gives "2", so
					// transmitter 1 is used; a scaled value such as 13.0 gives "0", so transmitter
					// 1 is used.
					string str = epn.ToString();
					str = str.Substring(str.Length - 1);
					if (str == "1" || str == "3" || str == "5")
					{
						// The assignment inside the argument makes locId the transmitter's own
						// LocationID; the constructed CLocationID is not kept.
						new CLocationID(locId = eobj.Dialog20Transmitter[0].LocationID);
					}
					else
					{
						new CLocationID(locId = eobj.Dialog20Transmitter[1].LocationID);
					}
				}
			}

			return locId;
		}

		/// <summary>
		/// Sends all GetValue where should be translated, since GetValue is coming from RmR.
		/// </summary>
		/// <param name="commandType">The decoder's ID byte.</param>
		/// <returns>The GetValue payload string.</returns>
		private string GetGetValuePayloadFomPacket(CGetValue robj, ref byte commandType)
		{
			string commandPayload = string.Empty;

			// The last node's Type selects the translation family; an empty IDNode array throws
			// here.
			uint robjId = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;
			switch (robjId)
			{
				case 1002:
				case 1003:
				case 1004:
				case 1005:
				case 1006:
				case 1007:
				case 1008:
				case 1009:
				case 1010:
				case 1012:
				case 1013:
				case 1015:
				case 1016:
				case 1020:
				case 1023:
				case 1025:
				case 1026:
				case 1027:
				case 1028:
				case 1029:
				case 1035:
				case 1036:
				case 1041:
				case 1042:
				case 1045:
				case 1073:
				case 1079:
				case 1082: //cWEBConfig
				case 1090:
				case 1096:
				case 1111:
				case 1116:
				case 1124:
				case 1134:
				case 1135:
				case 1136:
				case 1137:
				case 1139:
				case 1149:
				case 1150:
				case 1151:
				case 1152:
				case 1153:
				case 1154:
				case 1155:
				case 1156:
				case 1157:
				case 1158:
				case 1161:
				case 1162:
				case 1163:
				case 1165:
				case 1166:
				case 1167:
				case 1168:
				case 1179:
				case 1181:
				{
					// Generic endpoint objects become one CEPCmd, and its payload is written
					// straight into commandPayload.
					CEPCmd eobj = new CEPCmd();
					E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
					eobj.GetEPACommandPayload(ref commandPayload);
					commandType = 1;
				}
				break;

				case 1014:
				case 1093:
				case 1094:
				case 1104:
				case 1113:
				case 1148:
				{
					CBOXCmd bobj = new CBOXCmd();
					// Box commands need the owning Timp device's name. When no device matches the
					// first node's ObjectID, the case is reported through
					// ThrowNotImplementedException instead of producing a payload.
					CTimpDeviceProps timpDevice = GetDeviceFromRoomR(robj.LocationID);
					if (timpDevice != null)
					{
						E2RCommon.CopyRoomRCmdToEPACmd(robj, ref bobj, timpDevice.Name);
						bobj.GetEPACommandPayload(ref commandPayload);
						commandType = 12;
					}
					else
					{
						E2RCommon.ThrowNotImplementedException("GetGetValuePayloadFomPacket", "could not find device for box translation", (LogLevel)4);
					}
				}
				break;
				case 1033:
				case 1081:
				{
					CSTACKCmd sobj = new CSTACKCmd();
					E2RCommon.CopyRoomRCmdToEPACmd(robj, ref sobj);
					sobj.GetEPACommandPayload(ref commandPayload);
					commandType = 24;
				}
				break;
				// Unlisted types are reported with their EDataType name, and the empty payload
				// stays in place if that call returns.
				default:
				{
					string msg = EPPT2RoomRCommon.MyFormat("EObject type {0} not implemented for translation.", ((Constants.EDataType)robjId).ToString());
					E2RCommon.ThrowNotImplementedException("GetGetValuePayloadFomPacket", msg, (LogLevel)4);
				}
				break;
			}

			return commandPayload;
		}

		/// <summary>
		/// Returns the TimpDevice object based on the locationID passed in.
		/// </summary>
		/// <param name="locationID">The Timp device locationID.</param>
		/// <returns>The device object requested or null if could not be found.</returns>
		private CTimpDeviceProps GetDeviceFromRoomR(CLocationID locationID)
		{
			// Only the first node's ObjectID is compared, and the first matching device in list
			// order wins.
			foreach (CTimpDeviceProps t in Kernel.TimpDevicePropObjs)
			{
				if (t.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID) 
				{
					return t;
				}
			}
			return null;
		}

		/// <summary>
		/// Handles PresenceList string parsing.  Creates a List of all 21 PresenceLists.
		/// </summary>
		/// <param name="presentStr">The incoming PresenceList string.</param>
		/// <param name="reverselist">Identifies whether the list should be generated in reverse order, e.g. LSB first, not MSB first - In RoomR&Timp, the hexstring is LSB first, but in Port, the hexstring is MSB first</param>
		/// <returns>Dictionary of presence lists</returns>
		private Dictionary<ushort, List<byte>> GetPresenceList(string presentStr, bool reverselist = false)
		{
			Dictionary<ushort, List<byte>> retVal = new Dictionary<ushort, List<byte>>();
			// Tokens are read in pairs, an id followed by its list, so "5 123 7 40" yields entries
			// for ids 5 and 7. The id parse and both token reads sit outside the try, so their
			// failures propagate.
			string[] pp = presentStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			int i = 0;
			while (i < pp.Length)
			{
				ushort id = MyConvert.ToUInt16(pp[i++]);
				string presentList = pp[i++];
				List<byte> tmplist = new List<byte>();
				try
				{
					// Ids whose type resolves to 0 are skipped and get no entry.
					var tuple = E2RCommon.GetObjectFromEPA(id, 1, 0, false);
					if (tuple.Item1 != (Constants.EDataType)0)
					{
						// Proceed only if the device type is implemented.
						for (int j = 0; j < presentList.Length; j++)
						{
							// Each character becomes one byte. Unreversed, "123" adds the bytes
							// for 1, 2, 3 in that order; reversed, inserting at index 0 leaves
							// them as 3, 2, 1.
							string val = MyConvert.ToString(presentList[j]);

							// reverse the endian of the hexstring since Timp is LSB first
							if (!reverselist)
							{
								tmplist.Add(MyConvert.ToByte(val));
							}
							else
							{
								tmplist.Insert(0, MyConvert.ToByte(val));
							}
						}
						// A repeated id makes Add throw, and the empty catch keeps the first
						// entry; any other failure for a pair is dropped the same way.
						retVal.Add(id, tmplist);
					}
				}
				catch {}
			}
			return retVal;
		}
 
		/// <summary>
		/// Sends all SetValues, since there should be some translation.
		/// </summary>
		/// <param name="commandType">The decoder's ID byte.</param>
		/// <returns>The SetValues payload string.</returns>
		private string[] GetSetValuePayloadFomPacket(CSetValue robj, ref byte commandType, bool fromMacro)
		{
			// The result starts with one slot for single-command families. The box and stack
			// families replace it with one slot per generated command.
			string[] r = new string[1];

			uint robjId = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;

			Slf.LoggerService.GetLogger().Debug("[{0}][GetSetValuePayloadFomPacket] ep type is {1}", GetType().Namespace, (Constants.EDataType)robjId);

			switch (robjId)
			{
				case 1002:
				case 1003:
				case 1004:
				case 1005:
				case 1006:
				case 1007:
				case 1008:
				case 1009:
				case 1010:
				case 1011:
				case 1012:
				case 1013:
				case 1015:
				case 1016:
				case 1020:
				case 1022:
				case 1023:
				case 1025:
				case 1026:
				case 1027:
				case 1028:
				case 1029:
				case 1035:
				case 1036:
				case 1042:
				case 1045:
				case 1073:
				case 1079:
				case 1082: //cWEBConfig
				case 1090:
				case 1096:
				case 1098: //cRoutingRegisterPage
				case 1111:
				case 1115:
				case 1116:
				case 1124:
				case 1131:
				case 1134:
				case 1135:
				case 1136:
				case 1137:
				case 1139:
				case 1140:
				case 1144:
				case 1145:
				case 1149:
				case 1150:
				case 1151:
				case 1152:
				case 1153:
				case 1154:
				case 1155:
				case 1156:
				case 1157:
				case 1158:
				case 1161:
				case 1162:
				case 1163:
				case 1165:
				case 1166:
				case 1167:
				case 1168:
				case 1179:
				case 1181:
				{
					CEPCmd eobj = new CEPCmd();
					E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel, fromMacro);
					eobj.GetEPACommandPayload(ref r[0]);
					commandType = 1;
				}
				break;

				case 1093:
				{
					// Only a second node of type 1104 or 1148 turns this type into box commands;
					// otherwise it is handled as a generic endpoint command.
					if (robj.LocationID.IDNode[1].Type == 1104u || robj.LocationID.IDNode[1].Type == 1148u)
					{
						CBOXCmd[] cboxList = null;
						// Without Timp devices the first Huddle device is used. Otherwise ObjectID
						// is treated as 1-based, so ObjectID 3 selects TimpDevicePropObjs[2].
						string devicename = (Kernel.TimpDevicePropObjs.Length == 0) ? Kernel.HuddleDeviceProps[0].Name : Kernel.TimpDevicePropObjs[(int)robj.LocationID.IDNode[0].ObjectID - 1].Name;
						E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cboxList, devicename);
						r = new string[cboxList.Length];

						for (int i = 0; i < cboxList.Length; i++)
						{
							cboxList[i].GetEPACommandPayload(ref r[i]);
						}
						commandType = 12;
					}
					else
					{
						CEPCmd eobj = new CEPCmd();
						E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel, fromMacro);
						eobj.GetEPACommandPayload(ref r[0]);
						commandType = 1;
					}
				}
				break;

				case 1014:
				case 1094:
				case 1104:
				case 1148:
				case 1183:
				{
					CBOXCmd[] boxes = null;
					string devicename = GetDeviceNameFromSetValue(robj);

					E2RCommon.CopyRoomRCmdToEPACmd(robj, ref boxes, devicename);
					r = new string[boxes.Length];

					for (int i = 0; i < boxes.Length; i++)
					{
						boxes[i].GetEPACommandPayload(ref r[i]);
					}
					commandType = 12;
				}
				break;

				case 1112:
				case 1113:
				case 1147:
				{
					// get what the objID is pointed at
					CIDNode lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
					CIDNode secondLastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
					Tuple<ushort, ushort, ushort> recipient = E2RCommon.GetEPAParameterNumberFromRoomr(lastNode.Type, robj.PropertyID, secondLastNode.Type, lastNode.ObjectID, false);
					if (recipient == null)
					{
						recipient = E2RCommon.GetEPAParameterNumberFromRoomr(lastNode.Type, robj.PropertyID, lastNode.Type, lastNode.ObjectID, true);
					}

					Tuple<Constants.EDataType, Constants.EDataType, uint, uint> tuple = E2RCommon.GetE2rFromR2E(recipient);
					if (tuple != null)
					{
						// By && and || precedence this selects box commands when Item1 is 1104 and
						// Item2 is neither 1113 nor 1147, or when Item1 is 1147 and Item2 is not
						// 1147. Every other pairing becomes a VOIP config command of type 78.
						if ((tuple.Item1 == (Constants.EDataType)1104 && tuple.Item2 != (Constants.EDataType)1113) &&
							(tuple.Item1 == (Constants.EDataType)1104 && tuple.Item2 != (Constants.EDataType)1147) ||
							(tuple.Item1 == (Constants.EDataType)1147 && tuple.Item2 != (Constants.EDataType)1147))
						{
							string dName = GetDeviceNameFromSetValue(robj);
							CBOXCmd[] boxes = null;
							E2RCommon.CopyRoomRCmdToEPACmd(robj, ref boxes, dName);
							r = new string[boxes.Length];

							for (int i = 0; i < boxes.Length; i++)
							{
								boxes[i].GetEPACommandPayload(ref r[i]);
							}
							commandType = 12;
						}
						else
						{
							CVOIPCFGCmd cfg = new CVOIPCFGCmd();
							E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cfg, recipient);
							cfg.GetEPACommandPayload(ref r[0]);
							commandType = 78;
						}
					}
					else
					{
						// A null mapping means no target could be resolved, so the case is
						// reported instead of producing a payload.
						E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Could not determine where the command goes", (LogLevel)4);
					}
				}
				break;

				case 1033:
				case 1034:
				case 1081:
				case 1097:
				{
					CSTACKCmd[] bobj = null;
					// Stack types can expand into several CSTACKCmd entries, each filling its own
					// slot in r.
					E2RCommon.CopyRoomRCmdToEPACmd(robj, ref bobj);
					r = new string[bobj.Length];

					for (int i = 0; i < bobj.Length; i++)
					{
						bobj[i].GetEPACommandPayload(ref r[i]);
					}
					commandType = 24;
				}
				break;
				case 1041:
				{
					// Type 1041 is the one SetValue type routed to a CGGMICCmd with command type
					// 51, while GetValue sends it through the generic CEPCmd path.
					CGGMICCmd logoControl = new CGGMICCmd();
					E2RCommon.CopyRoomRCmdToEPACmd(robj, ref logoControl, Kernel);
					logoControl.GetEPACommandPayload(ref r[0]);
					commandType = 51;
				}
				break;
				default:
				{
					string msg = EPPT2RoomRCommon.MyFormat("EObject type {0} not implemented for translation.", ((Constants.EDataType)robjId).ToString());
					E2RCommon.ThrowNotImplementedException("GetSetValuePayloadFomPacket", msg, (LogLevel)4);
				}
				break;
			}

			return r;
		}

		/// <summary>
		/// Checks if this command is an override or PropertyID is 0. if yes gets the devicename from the LocationID/second node. if not uses PropertyID
		/// </summary>
		/// <param name="robj">The set value command object.</param>
		/// <returns>Device name requested.</returns>
		private string GetDeviceNameFromSetValue(CSetValue robj)
		{
			string devicename = string.Empty;

			// Any Huddle device takes priority, and the LocationID is not consulted at all.
			if (Kernel.HuddleDeviceProps.Length != 0)
			{
				return Kernel.HuddleDeviceProps[0].Name;
			}
			else
			{
				CLocationID id = new CLocationID(robj.LocationID);
				CIDNode[] idNodeArray = id.IDNode;
				int length = idNodeArray.Length;
				// The LocationID is cut back to the node holding type 1104. For example, nodes [A,
				// 1104, X, Y] keep [A, 1104]; with no 1104 in the first two nodes the full path is
				// looked up. Reading node 1 requires at least two nodes when node 0 is not 1104.
				if (idNodeArray[0].Type == 1104u)
				{
					length = 1;
				}
				else if (idNodeArray[1].Type == 1104u)
				{
					length = 2;
				}
				if (length != idNodeArray.Length)
				{
					Array.Resize(ref idNodeArray, length);
				}
				id.IDNode = idNodeArray;
				CTimpDeviceProps tmpObj = Kernel.GetLocalObject(id) as CTimpDeviceProps;
				// If the lookup fails or is not a Timp device, the empty string is returned.
				if (tmpObj != null)
				{
					devicename = tmpObj.Name;
				}
			}
			return devicename;
		}

		/// <summary>
		/// Gets the timp specific crosspoint type as defined by EPATimp from roomr version.
		/// </summary>
		/// <param name="crosspointType">Roomr value that must be converted.</param>
		/// <returns>Timp version based on roomr version as specified by crosspoint. </returns>
		private UInt16 GetCrosspointType(UInt16 crosspointType)
		{
			// Types 1, 3, 4 and 5 pass through unchanged, and every other value maps to 0.
			switch (crosspointType)
			{
				case 1:
					return 1;
				case 3:
					return 3;
				case 4:
					return 4;
				case 5:
					return 5;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets the type of command based on the eobj received to insert into CVTable to externalizeMacro.
		/// </summary>
		/// <param name="eobj">The EPA object that needs to be evaluated.</param>
		/// <returns>One of ECommandType</returns>
		private ECommandType GetCommandType(CEPCmd eobj, CVTable vtable)
		{
			// Anything not matched below stays SetValue.
			ECommandType cType = ECommandType.SetValue;
			// A zero endpoint type and number means the target is known only by group. With
			// GroupTypes loaded, the first word of EP_MSG (split on space or comma) names the
			// group, and the endpoint number is set to 1. Without GroupTypes, the type comes from
			// converting EP_GN against the vtable.
			if (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0)
			{
				if (GroupTypes != null)
				{
					string[] groupNamelist = eobj.EP.EP_MSG.Split(' ', ',');
					// An unknown group name leaves the endpoint type at 0, which matches no case
					// and so returns SetValue.
					if (GroupTypes.ContainsKey(groupNamelist[0]))
					{
						eobj.EP.EP_EPT = E2RCommon.GetEPAEndPointTypeFromRoomr((ushort)GroupTypes[groupNamelist[0]]);
						eobj.EP.EP_EPN = 1;
					}
				}
				else
				{
					decimal bn = 0;
					bool isPreset = false;
					bool isSerial;
					CLocationID locationId = null;
					eobj.EP.EP_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN, ref bn, out isSerial, ref isPreset, ref locationId, eobj.EP.EP_BN);
				}
			}
			ushort eOPT = MyConvert.ToUInt16(eobj.EP.EP_EPT);

			// The endpoint type chooses which button numbers mean Reference, Locate or
			// GatingGroupMembership. For example, type 13 with button 18 gives Locate, and type 45
			// with button 18 stays SetValue.
			switch (eOPT)
			{
				case 1:
				{
					ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);

					//11 Presets.
					switch (eBTN)
					{
						case 6:
						// Button 6 counts as group membership only for parameter 1 or 2.
						if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
						{
							cType = ECommandType.GatingGroupMembership;
						}
						break;

						case 11:
						cType = ECommandType.Reference;
						break;
					}
				}
				break;

				case 13:
				{
					ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);

					//15 Lists.
					//14 Group Membership
					switch (eBTN)
					{
					case 15:
						cType = ECommandType.Reference;
						break;

					case 18:
						cType = ECommandType.Locate;
						break;

					case 14:
						cType = ECommandType.GatingGroupMembership;
						break;
					}
				}
				break;

				case 45:
				{
					ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);

					//16 Lists.
					//15 Group Membership
					switch (eBTN)
					{
					case 16:
						cType = ECommandType.Reference;
						break;
					case 19:
						cType = ECommandType.Locate;
						break;
					case 15:
						cType = ECommandType.GatingGroupMembership;
						break;
					}
				}
				break;

				case 50:
				{
					ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);

					//16 Lists.
					//15 Group Membership
					switch (eBTN)
					{
					case 16:
						cType = ECommandType.Reference;
						break;
					case 19:
						cType = ECommandType.Locate;
						break;
					case 15:
						cType = ECommandType.GatingGroupMembership;
						break;
					}
				}
				break;

				case 24:
				{
					ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);

					//11 Lists.
					//06 Group Membership
					switch (eBTN)
					{
					case 11:
						cType = ECommandType.Reference;
						break;
					case 6:
						cType = ECommandType.GatingGroupMembership;
						break;
					}
				}
				break;

				case 33:
				{
					ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
					if (eBTN == 2)
					{
						cType = ECommandType.Locate;
					}
				}
				break;

				case 28:
				{
					ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
					if (eBTN == 4)
					{
						if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
						{
							cType = ECommandType.GatingGroupMembership;
						}
					}
				}
				break;

				case 34:
				{
					ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
					if (eBTN == 4)
					{
						cType = ECommandType.Locate;
					}
				}
				break;

				case 35:
				{
					ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
					if (eBTN == 4)
					{
						cType = ECommandType.Locate;
					}
				}
				break;

				case 38:
				{
					ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
					if (eBTN == 6)
					{
						if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
						{
							cType = ECommandType.GatingGroupMembership;
						}
					}
				}
				break;

				case 20:
				{
					ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
					if (eBTN == 3)
					{
						// This branch yields the same value as the default.
						cType = ECommandType.SetValue;
					}
				}
				break;
			}
			return cType;
		}

		#endregion
	}
}
