/*
 * Translates protocol command objects (ramp, RF scan, run command, set value, relative value and
 * shelving filter) into the fields of matching EvveTor command records, one overload per pair of
 * source and target types. Most overloads take the last node of the LocationID path as the object
 * and choose a device node from the node types. They then ask GetEPAParameterNumberFromRoomr for a
 * tuple whose Item1 fills the endpoint type, Item2 the block number and Item3 the parameter
 * number. When the command has no group name, an IRChannel target lends its name to
 * robj.GroupName, which mutates the caller's object. Otherwise the endpoint type and number are
 * written instead. Each string field is followed by its length field, computed from the value just
 * assigned.
 */
namespace ObroNia
{
	using EvveTor;
	using System;
	using System.Globalization;
	using RmrProtocol_V10;
	using Slf;
	using ICSharpCode.SharpZipLib.Zip;
	using Constants = RmrProtocol_V10.Constants;
	using C1Packet = RmrProtocol_V10.C1Packet;

	public partial class EPPT2RoomRCommon
	{
		#region Methods

		/// <summary>
		/// Fills a ramp command. The lookup uses the fixed property id 2u, and the method returns
		/// without touching eobj when no parameter mapping exists.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRamp robj, ref EvveTor.CRAMPCmd eobj, RmrProtocol_V10.CKernel kernel)
		{
			CIDNode objectNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			CIDNode deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			uint propType = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;
			// For these terminal node types, the owning device is the parent node rather than the
			// terminal node itself.
			if (propType == 1010u || propType == 1003u || propType == 1011u || propType == 1025u || propType == 1028u || propType == 1035u || propType == 1036u || propType == 1026u || propType == 1131u || propType == 1022u)
			{
				deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
			}

			// Read unconditionally, so the path must hold at least two nodes or this index throws.
			uint parentType = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2].Type;
			// This check runs after the one above and overrides it. For a path {X, 1011, 1025},
			// deviceNode first becomes the 1011 node and then IDNode[0]. This branch needs at
			// least three nodes.
			if (propType == 1098u || (parentType == 1011u && propType == 1025u))
			{
				deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 3];
			}

			uint objID = 0;

			// Only these terminal types pass their own ObjectID to the lookup. Every other type
			// passes 0.
			if (objectNode.Type == 1010u || objectNode.Type == 1098u || objectNode.Type == 1131u)
			{
				objID = objectNode.ObjectID;
			}

			Tuple<ushort, ushort, ushort> paramNumber = GetEPAParameterNumberFromRoomr(objectNode.Type, 2u, deviceNode.Type, objID, true);

			if (paramNumber == null)
			{
				return;
			}

			// Fix: If we do not have an interested object, then look for the channel name or use default EPA name.
			if (robj.GroupName == string.Empty)
			{
				// A group name and endpoint addressing are alternatives here. A channel supplies
				// the name, and anything else leaves GroupName empty and gets RAMP_EPT/RAMP_EPN
				// instead.
				object obj = this.GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1);
				if (obj is RmrProtocol_V10.IRChannel)
				{
					robj.GroupName = ((RmrProtocol_V10.IRChannel)obj).ChannelName;
				}
				else
				{
					eobj.RAMP.RAMP_EPT = paramNumber.Item1;
					// The root node's ObjectID selects the firmware device id, and the zero-based
					// device ObjectID becomes one-based: ObjectID 3 gives 4.
					eobj.RAMP.RAMP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), deviceNode.ObjectID + 1);
				}
			}

			// Each length field is computed from the string just assigned, so a value must be set
			// before its length field.
			eobj.RAMP.RAMP_PVG = MyConvert.ToString(robj.TargetGain);
			eobj.RAMP.RAMP_PVGL = AdjustStringLength(eobj.RAMP.RAMP_PVG.Length);
			eobj.RAMP.RAMP_PVR = robj.RampRate;
			// Receives the channel name set above, or stays empty when endpoint addressing was
			// used.
			eobj.RAMP.RAMP_GN = robj.GroupName;
			eobj.RAMP.RAMP_GNL = AdjustStringLength(eobj.RAMP.RAMP_GN.Length);
			eobj.RAMP.RAMP_MSG = robj.Message;
			eobj.RAMP.RAMP_MSGL = AdjustStringLength(eobj.RAMP.RAMP_MSG.Length);
		}

		/// <summary>
		/// RF scan always targets endpoint type 33, and the endpoint number comes from the terminal
		/// node, not from a parent.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRFScanCmd robj, ref EvveTor.CRFSCANCmd eobj, RmrProtocol_V10.CKernel kernel)
		{
			CIDNode objectNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

			eobj.RFSCAN.RFSCAN_EPT = 33;
			eobj.RFSCAN.RFSCAN_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), objectNode.ObjectID + 1);
			// Only Enable == 1 gives 75. Values such as 0 or 2 both give 0.
			eobj.RFSCAN.RFSCAN_TOV = (robj.Enable == 1) ? 75 : 0;
			eobj.RFSCAN.RFSCAN_MSG = robj.Message;
			eobj.RFSCAN.RFSCAN_MSGL = AdjustStringLength(eobj.RFSCAN.RFSCAN_MSG.Length);
		}

		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref EvveTor.CEBUSSATUCmd eobj)
		{
			eobj.EBUSSATU.EBUSSATU_MSG = robj.Message;
			eobj.EBUSSATU.EBUSSATU_MSGL = AdjustStringLength(eobj.EBUSSATU.EBUSSATU_MSG.Length);
		}

		/// <summary>
		/// Copies the message and the command name as the parameter value. The MCCF and MTCF
		/// overloads below follow the same pattern.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref EvveTor.CEPCFCmd eobj)
		{
			eobj.EPCF.EPCF_MSG = robj.Message;
			eobj.EPCF.EPCF_MSGL = AdjustStringLength(eobj.EPCF.EPCF_MSG.Length);
			eobj.EPCF.EPCF_PV = robj.CommandName;
			eobj.EPCF.EPCF_PVL = AdjustStringLength(eobj.EPCF.EPCF_PV.Length);
		}

		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref EvveTor.CMCCFCmd eobj)
		{
			eobj.MCCF.MCCF_MSG = robj.Message;
			eobj.MCCF.MCCF_MSGL = AdjustStringLength(eobj.MCCF.MCCF_MSG.Length);
			eobj.MCCF.MCCF_PV = robj.CommandName;
			eobj.MCCF.MCCF_PVL = AdjustStringLength(eobj.MCCF.MCCF_PV.Length);

			// Called after all fields are filled, so eobj is already populated whatever this call
			// does.
			ThrowNotImplementedException("CopyRoomRCmdToEPACmd", "Creating run command with string: " + robj.CommandName, LogLevel.Info);
		}

		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref EvveTor.CMTCFCmd eobj)
		{
			eobj.MTCF.MTCF_MSG = robj.Message;
			eobj.MTCF.MTCF_MSGL = AdjustStringLength(eobj.MTCF.MTCF_MSG.Length);
			eobj.MTCF.MTCF_PV = robj.CommandName;
			eobj.MTCF.MTCF_PVL = AdjustStringLength(eobj.MTCF.MTCF_PV.Length);
		}

		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref EvveTor.CROOMCmd eobj)
		{
			// CommandName must contain at least one '|', or vals[1] throws
			// IndexOutOfRangeException. For "A|B|C", V1 is "A", V2 is "B" and "C" is ignored.
			var vals = robj.CommandName.Split('|');

			// Room number and option are fixed values, independent of the source command.
			eobj.ROOM.ROOM_RN = 1;

			eobj.ROOM.ROOM_OPT = 7;

			eobj.ROOM.ROOM_V1 = vals[0];
			eobj.ROOM.ROOM_V1L = AdjustStringLength(eobj.ROOM.ROOM_V1.Length);

			eobj.ROOM.ROOM_V2 = vals[1];
			eobj.ROOM.ROOM_V2L = AdjustStringLength(eobj.ROOM.ROOM_V2.Length);
		}

		/// <summary>
		/// Relative-value counterpart of the ramp overload. It uses the same device-node rules but
		/// looks up the command's own PropertyID.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetRelativeValue robj, ref EvveTor.CEPRCmd eobj, RmrProtocol_V10.CKernel kernel)
		{
			CIDNode objectNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			CIDNode deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			uint propType = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;
			if (propType == 1010u || propType == 1003u || propType == 1011u || propType == 1025u || propType == 1028u || propType == 1035u || propType == 1036u || propType == 1026u || propType == 1131u || propType == 1022u)
			{
				deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
			}

			uint parentType = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2].Type;
			if (propType == 1098u || (parentType == 1011u && propType == 1025u))
			{
				deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 3];
			}

			uint objID = 0;

			if (objectNode.Type == 1010u || objectNode.Type == 1098u || objectNode.Type == 1131u)
			{
				objID = objectNode.ObjectID;
			}

			// A missing mapping makes the method return silently and leaves eobj untouched.
			Tuple<ushort, ushort, ushort> paramNumber = GetEPAParameterNumberFromRoomr(objectNode.Type, robj.PropertyID, deviceNode.Type, objID, true);

			if (paramNumber == null)
			{
				return;
			}

			// Fix: If we do not have an interested object, then look for the channel name or use default EPA name.
			if (robj.GroupName == string.Empty)
			{
				object obj = this.GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1);
				if (obj is RmrProtocol_V10.IRChannel)
				{
					robj.GroupName = ((RmrProtocol_V10.IRChannel)obj).ChannelName;
				}
				else
				{
					eobj.EPR.EPR_EPT = paramNumber.Item1;
					eobj.EPR.EPR_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), deviceNode.ObjectID + 1);
				}
			}

			eobj.EPR.EPR_BN = paramNumber.Item2;
			eobj.EPR.EPR_PN = paramNumber.Item3;
			// Decodes ValueArray by PropertyTypeID and converts the result to decimal. The en-US
			// culture keeps '.' as the separator, so 1.5 becomes "1.5" on any machine.
			eobj.EPR.EPR_PV = MyConvert.ToDecimal(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new CultureInfo("en-US"));
			eobj.EPR.EPR_PVL = AdjustStringLength(eobj.EPR.EPR_PV.Length);
			eobj.EPR.EPR_GN = robj.GroupName;
			eobj.EPR.EPR_GNL = AdjustStringLength(eobj.EPR.EPR_GN.Length);
			eobj.EPR.EPR_MSG = robj.Message;
			eobj.EPR.EPR_MSGL = AdjustStringLength(eobj.EPR.EPR_MSG.Length);
		}

		/// <summary>
		/// Replaces the caller's array with a new one-element array, so whatever eobj held before
		/// is discarded.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref EvveTor.CBOXCmd[] eobj, string deviceName)
		{
			eobj = new EvveTor.CBOXCmd[1];
			eobj[0] = new EvveTor.CBOXCmd();
			eobj[0].BOX.BOX_BXN = deviceName;
			eobj[0].BOX.BOX_BXNL = AdjustStringLength(eobj[0].BOX.BOX_BXN.Length);

			CIDNode objectNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			CIDNode deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			int index = robj.LocationID.IDNode.Length - 2;

			if (objectNode.Type == 1014u)
			{
				// index > 0 needs at least three nodes, and it guards the read of the node just
				// above the terminal one.
				if (index > 0 && (robj.LocationID.IDNode[index].Type == 1095u ||
				    robj.LocationID.IDNode[index].Type == 1148u ||
				    robj.LocationID.IDNode[index].Type == 1104u ||
				    robj.LocationID.IDNode[index].Type == 1147u))
				{
					deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
				}
			}

			// More properties to check for
			if (objectNode.Type == 1093u || 
				objectNode.Type == 1113u ||
				objectNode.Type == 1147u ||
				objectNode.Type == 1183u ||
				objectNode.Type == 1014u)
			{
				deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
			}

			// First tries a mapping keyed by the object's own ObjectID and falls back to ID 1. The
			// fallback's result is dereferenced without a null check.
			Tuple<ushort, ushort, ushort> paramNumber = GetEPAParameterNumberFromRoomr(objectNode.Type, robj.PropertyID, deviceNode.Type, objectNode.ObjectID, true);
			if (paramNumber == null)
			{
				paramNumber = GetEPAParameterNumberFromRoomr(objectNode.Type, robj.PropertyID, deviceNode.Type, 1, true);
			}

			eobj[0].BOX.BOX_BN = paramNumber.Item2;
			eobj[0].BOX.BOX_PN = paramNumber.Item3;

			// For this type and property pair, the first value byte is passed through
			// GetBaudRateFromRoomR before formatting.
			if (objectNode.Type == 1093u && robj.PropertyID == 109u)
			{
				eobj[0].BOX.BOX_PV = GetBaudRateFromRoomR(MyConvert.ToByte(GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID))).ToString();
			}
			else
			{
				eobj[0].BOX.BOX_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);

				if (robj.PropertyID == 313u)
				{
					// Inverts a flag string: "0" becomes "1", and every other value, including
					// "1", becomes "0".
					eobj[0].BOX.BOX_PV = (eobj[0].BOX.BOX_PV == "0") ? (eobj[0].BOX.BOX_PV = "1") : (eobj[0].BOX.BOX_PV = "0");
				}
			}
			
			eobj[0].BOX.BOX_PVL = AdjustStringLength(eobj[0].BOX.BOX_PV.Length);
			eobj[0].BOX.BOX_MSG = robj.Message;
			eobj[0].BOX.BOX_MSGL = AdjustStringLength(eobj[0].BOX.BOX_MSG.Length);
		}

		/// <summary>
		/// General set-value translation. Unlike the ramp and relative overloads, it throws when no
		/// parameter mapping exists. fromMacro only affects the coarse-gain formatting.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref EvveTor.CEPCmd eobj, RmrProtocol_V10.CKernel kernel, bool fromMacro)
		{
			CIDNode objectNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			CIDNode deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			uint propType = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;
			// A longer list of terminal types than the ramp overload uses, and each of them takes
			// the parent as device node.
			if (propType == 1010u || propType == 1003u || propType == 1011u || propType == 1025u || propType == 1165u || propType == 1028u || propType == 1035u || propType == 1036u || propType == 1026u || propType == 1131u || propType == 1022u || propType == 1020u || propType == 1115u || propType == 1140u || propType == 1158u || propType == 1093u)
			{
				deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
			}

			uint parentType = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2].Type;
			if (propType == 1098u || (parentType == 1011u && propType == 1025u))
			{
				deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 3];
			}

			uint objID = 0;

			if (objectNode.Type == 1010u || objectNode.Type == 1098u || objectNode.Type == 1131u)
			{
				objID = objectNode.ObjectID;
			}

			bool isGpio = false;
			// A GPIO pin is recognised only when the path has exactly three nodes. The middle node
			// is then the device, and isGpio enables the pin branch below.
			if (objectNode.Type == 1079u && robj.LocationID.IDNode.Length == 3)
			{
				deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
				isGpio = true;
			}			

			Tuple<ushort, ushort, ushort> paramNumber = GetEPAParameterNumberFromRoomr(objectNode.Type, robj.PropertyID, deviceNode.Type, objID, true);

			if (paramNumber == null)
			{
				throw new InvalidOperationException("Invalid Command being sent to the device. Failing on purpose.");
			}

			// Fix: If we do not have an interested object, then look for the channel name or use default EPA name.
			if (robj.GroupName == string.Empty)
			{
				object obj = this.GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1);

				int count = 1;
				// For nested processing objects, the lookup is repeated using the hop count that
				// IsSubObject returns, so the owning object supplies the group name.
				if (this.IsSubObject(obj, out count))
				{
					obj = this.GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, count);
				}

				if (obj is RmrProtocol_V10.IRChannel)
				{
					robj.GroupName = ((RmrProtocol_V10.IRChannel)obj).ChannelName;
				}
                else if (obj is CVoipPhone)
                {
                    robj.GroupName = ((CVoipPhone)obj).Name;
                }
                else if (obj is CVoipSkypePhone)
                {
                    robj.GroupName = ((CVoipSkypePhone)obj).Name;
                }
				else if (obj is CTelcoConfig)
				{
					// Telco configs and Dialog20 transmitters get a name matched through the
					// kernel rather than a property of the object.
					robj.GroupName = GetMatchingTelco((CTelcoConfig)obj, ref kernel);
				}
				else if (obj is CDialog20Transmitter)
				{
					robj.GroupName = GetMatchingD20Mic((CDialog20Transmitter)obj, ref kernel);
				}
				else if (obj is CDialog20DeviceProps)
				{
					robj.GroupName = ((CDialog20DeviceProps)obj).Name;
				}
                else if (obj is CBeamForm2DeviceProps)
                {
                    robj.GroupName = ((CBeamForm2DeviceProps)obj).Name;
                }
                else if (obj is CCTBeamForm2DeviceProps)
                {
                    robj.GroupName = ((CCTBeamForm2DeviceProps)obj).Name;
                }
                else if (obj is CCTDanteBeamForm2DeviceProps)
                {
                    robj.GroupName = ((CCTDanteBeamForm2DeviceProps)obj).Name;
                }
				else if (obj is CCP2USBExpanderDeviceProps)
				{
					robj.GroupName = ((CCP2USBExpanderDeviceProps)obj).Name;
				}
				else if (obj is CGPIOPin && isGpio)
				{
					// IDNode[2] is the terminal node here, because isGpio implies a length of
					// three. Pins above 11 use endpoint type 32 and are renumbered from 12:
					// ObjectID 14 gives 14 - 12 + 1 = 3.
					if (robj.LocationID.IDNode[2].ObjectID > 11)
					{
						eobj.EP.EP_EPT = 32;
						eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (objectNode.ObjectID - 12) + 1);
					}
					else
					{
						eobj.EP.EP_EPT = paramNumber.Item1;
						eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), objectNode.ObjectID + 1);
					}
				}
				else
				{
					eobj.EP.EP_EPT = paramNumber.Item1;
					eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), deviceNode.ObjectID + 1);
				}
			}

			eobj.EP.EP_BN = paramNumber.Item2;
			eobj.EP.EP_PN = paramNumber.Item3;

			// The value format depends on the property. Coarse gain uses the first byte, two
			// property ids resolve a logical ID to a label, type 0 is formatted as a string, and
			// other types are decoded to decimal.
			if (robj.PropertyID == 231u)
			{
				eobj.EP.EP_PV = GetCoarseGainFromRoomR(robj.ValueArray[0], fromMacro).ToString(new CultureInfo("en-US"));
			}
			else if (robj.PropertyID == 233u || robj.PropertyID == 66136u)
			{
				eobj.EP.EP_PV = GetLabelFromLogicalID(MyConvert.ToUInt32(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)), kernel);
			}
			else if (robj.PropertyTypeID == 0)
			{
				eobj.EP.EP_PV = MyConvert.ToString(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray));
			}
			else
			{
				if (robj.ValueArray.Length > 1)
				{
					eobj.EP.EP_PV = MyConvert.ToDecimal(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new CultureInfo("en-US"));
				}
				else
				{
					// A single-byte value is formatted as its plain number, so byte 5 gives "5",
					// independent of PropertyTypeID.
					eobj.EP.EP_PV = ((double)robj.ValueArray[0]).ToString(new CultureInfo("en-US"));
				}
			}

			eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);
			eobj.EP.EP_GN = robj.GroupName;
			eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);
			eobj.EP.EP_MSG = robj.Message;
			eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
		}

		/// <summary>
		/// The tuple t1 comes from the caller, and only its Item3 is used. The box name is the
		/// fixed "*".
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref EvveTor.CVOIPCFGCmd eobj, Tuple<ushort, ushort, ushort> t1)
		{
			eobj.VOIPCFG.VOIPCFG_BXN = "*";
			eobj.VOIPCFG.VOIPCFG_BXNL = AdjustStringLength(eobj.VOIPCFG.VOIPCFG_BXN.Length);
			eobj.VOIPCFG.VOIPCFG_PN = t1.Item3;
			// These three properties are always decoded as U1, whatever PropertyTypeID says.
			if (robj.PropertyID == 65969u || robj.PropertyID == 65982u || robj.PropertyID == 65995u)
			{
				eobj.VOIPCFG.VOIPCFG_PV = C1Packet.BytesToObject((Constants.EDataType) Constants.EDataType.U1, robj.ValueArray).ToString();
			}
			else
			{
				eobj.VOIPCFG.VOIPCFG_PV = C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray).ToString();
			}

			eobj.VOIPCFG.VOIPCFG_PVL = AdjustStringLength(eobj.VOIPCFG.VOIPCFG_PV.Length);
			eobj.VOIPCFG.VOIPCFG_MSG = robj.Message;
			eobj.VOIPCFG.VOIPCFG_MSGL = AdjustStringLength(eobj.VOIPCFG.VOIPCFG_MSG.Length);
		}

		/// <summary>
		/// Matches on the runtime type's simple Name, so only these exact class names count. A null
		/// object returns false with count 1.
		/// </summary>
		private bool IsSubObject(object obj, out int count)
		{
			// The count specifies how many levels to hop up the tree in order to find the owning object,
			// for instance for RoomR LocationId { 1014, 1115, 3000 } we need to drill 2 levels up to get 1014.

			count = 1;

			if (obj != null)
			{
				Type type = obj.GetType();

				switch (type.Name)
				{
					case "CFeedbackElimination":
					case "CSignalGenerator":
					case "CCompressor":
					case "CDelay":
					case "CMicDelay":
					case "CGraphicEqualizer":
					case "CAutomaticGainControl":
					case "CLimiter":
					case "CGate":
					case "CNoiseCancellation":
					case "CNoiseCancellation2":
					case "CBFZone":
                    case "CHuddleCompressor":
					case "CCTSpeaker":
					case "CCTHSpeaker":
						return true;
					// EQ bands sit two levels below their owner, so count becomes 2.
					case "CEQBand":
						count = 2;
						return true;
					default:
						return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Gating-group commands use the terminal node as both object and device and always pass
		/// object ID 0 to the lookup.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref EvveTor.CGGMICCmd eobj, RmrProtocol_V10.CKernel kernel)
		{
			CIDNode objectNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			CIDNode deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

			uint objID = 0;

			Tuple<ushort, ushort, ushort> paramNumber = GetEPAParameterNumberFromRoomr(objectNode.Type, robj.PropertyID, deviceNode.Type, objID, true);

			if (paramNumber == null)
			{
				return;
			}

			// The zero-based ObjectID becomes a one-based gating group number.
			eobj.GGMIC.GGMIC_GGN = objectNode.ObjectID + 1;
			eobj.GGMIC.GGMIC_BN = paramNumber.Item2;
			eobj.GGMIC.GGMIC_PN = paramNumber.Item3;
			eobj.GGMIC.GGMIC_PV = GetDataForGatingGroup(kernel, (decimal)eobj.GGMIC.GGMIC_PN, C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray));
			eobj.GGMIC.GGMIC_PVL = AdjustStringLength(eobj.GGMIC.GGMIC_PV.Length);
			eobj.GGMIC.GGMIC_MSG = robj.Message;
			eobj.GGMIC.GGMIC_MSGL = AdjustStringLength(eobj.GGMIC.GGMIC_MSG.Length);
		}

		/// <summary>
		/// Formats the value according to the parameter number. Numbers outside 1–4 give an empty
		/// string, and Convert.ToByte throws OverflowException for pn above 255.
		/// </summary>
		private string GetDataForGatingGroup(RmrProtocol_V10.CKernel kernel, decimal pn, object value)
		{
			string returnValue = string.Empty;

			switch (Convert.ToByte(pn))
			{
				case 1: returnValue = value.ToString(); break;
				case 2: returnValue = MyConvert.ToByte(value).ToString(new CultureInfo("en-US")); break;
				// The unboxing cast requires value to be a boxed uint. Any other boxed type throws
				// InvalidCastException.
				case 3: returnValue = GetLastMicProperty(kernel, string.Empty, string.Empty, (uint)value); break;
				case 4: returnValue = MyConvert.ToByte(value).ToString(new CultureInfo("en-US")); break;
			}

			return returnValue;
		}

		/// <summary>
		/// Produces one stack command, or two for property 65804. It returns an empty array when no
		/// mapping exists, so the caller receives no commands rather than a partial one.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref EvveTor.CSTACKCmd[] eobj)
		{
            eobj = new EvveTor.CSTACKCmd[1];
            eobj[0] = new EvveTor.CSTACKCmd();

			CIDNode objectNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			CIDNode deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            // With a two-node path, the root node acts as the device.
            if (robj.LocationID.IDNode.Length == 2)
            {
                deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }
            int index = robj.LocationID.IDNode.Length - 2;

            if (objectNode.Type == 1014u)
			{
                if (index > 0 && robj.LocationID.IDNode[index].Type == 1095u)
				{
					deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
				}
            }

            Tuple<ushort, ushort, ushort> paramNumber = GetEPAParameterNumberFromRoomr(objectNode.Type, robj.PropertyID, deviceNode.Type, objectNode.ObjectID, true);
			if (paramNumber == null)
			{
				eobj = new EvveTor.CSTACKCmd[0];
				return;
			}
			eobj[0].STACK.STACK_BN = paramNumber.Item2;
			eobj[0].STACK.STACK_PN = paramNumber.Item3;

			// These properties use the first raw byte as a decimal string, so byte 7 gives "7".
			if (robj.PropertyID == 65801u || robj.PropertyID == 303u)
            {
				eobj[0].STACK.STACK_PV = robj.ValueArray[0].ToString();
            }
			else if (robj.PropertyID == 65804u)
            {
				eobj[0].STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
                // Grows the array to two entries. The second entry targets parameter 1 of the same
                // block with a value derived from the first entry's value, and it sets its own
                // length and message fields.
                Array.Resize(ref eobj, 2);
                eobj[1] = new EvveTor.CSTACKCmd();
                eobj[1].STACK.STACK_BN = paramNumber.Item2;
                eobj[1].STACK.STACK_PN = 1U;
				eobj[1].STACK.STACK_PV = GetTimeZone(eobj[0].STACK.STACK_PV).ToString();
                eobj[1].STACK.STACK_PVL = AdjustStringLength(eobj[1].STACK.STACK_PV.Length);
                eobj[1].STACK.STACK_MSG = robj.Message;
                eobj[1].STACK.STACK_MSGL = AdjustStringLength(eobj[1].STACK.STACK_MSG.Length);
            }
			else if (robj.PropertyID == 65887u)
			{
				eobj[0].STACK.STACK_PV = MyConvert.ToByte(robj.ValueArray[0]).ToString();
			}
			else
            {
				eobj[0].STACK.STACK_PV = this.GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            }

			eobj[0].STACK.STACK_PVL = AdjustStringLength(eobj[0].STACK.STACK_PV.Length);
			eobj[0].STACK.STACK_MSG = robj.Message;
			eobj[0].STACK.STACK_MSGL = AdjustStringLength(eobj[0].STACK.STACK_MSG.Length);
        }

		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref EvveTor.CWAITCmd eobj)
		{
			// Interprets the first four bytes of ValueArray as a single-precision float in machine
			// byte order. Fewer than four bytes makes BitConverter throw.
			eobj.WAIT.WAIT_DLY = MyConvert.ToDecimal(BitConverter.ToSingle(robj.ValueArray, 0));
			eobj.WAIT.WAIT_MSG = robj.Message;
			eobj.WAIT.WAIT_MSGL = AdjustStringLength(eobj.WAIT.WAIT_MSG.Length);
		}

		/// <summary>
		/// Shelving-filter commands number the filter from the terminal node. Their lookup passes
		/// true as the third argument, whereas the ramp and relative overloads pass false.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CShelvingFilterCmd robj, ref EvveTor.CFILTERCmd eobj, RmrProtocol_V10.CKernel kernel)
		{
			CIDNode fNumberNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			CIDNode deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			
			if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1010u || robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1003u)
				deviceNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];

			if (robj.GroupName == string.Empty)
			{
				object obj = this.GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1);
				if (obj is RmrProtocol_V10.IRChannel)
				{
					robj.GroupName = ((RmrProtocol_V10.IRChannel)obj).ChannelName;
				}
				else
				{
					// Without a group name, the endpoint type comes from the device node's type
					// instead of a parameter tuple.
					eobj.FILTER.FILTER_EPT = this.GetEPAEndPointTypeFromRoomr(deviceNode.Type);
					eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), deviceNode.ObjectID + 1);
				}
			}

			// The zero-based ObjectID becomes a one-based filter number: ObjectID 0 gives filter
			// 1.
			eobj.FILTER.FILTER_FN = fNumberNode.ObjectID + 1;
			eobj.FILTER.FILTER_GN = robj.GroupName;
			eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
			eobj.FILTER.FILTER_MSG = robj.Message;
			eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);

			// Filter type, frequency, gain and enable are each formatted through MyFormat, and
			// each is paired with its length field.
			eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
			eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
			eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
			eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
			eobj.FILTER.FILTER_GAIN = MyFormat("{0}", robj.FilterGain);
			eobj.FILTER.FILTER_GAINL = AdjustStringLength(eobj.FILTER.FILTER_GAIN.Length);
			eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
			eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
		}
		#endregion
	}
}
