/*
 * Translates RoomR command objects into EPA protocol command objects through overloads of
 * CopyRoomRCmdToEPACmd, each chosen by its pair of source and target types. Most string fields are
 * written together with a length field that AdjustStringLength derives from the string's Length,
 * so each string must be set before its length. Location-based overloads read the last one or two
 * nodes of robj.LocationID. Endpoint numbers come from GetSystemNumbering, using the firmware id
 * looked up from the first node's ObjectID. Targets are filled in place through ref, and some
 * overloads also write back into the source, such as robj.GroupName.
 */
using EPATimpProtocol_V3;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace EPATimp2RoomR_V3
{
	public partial class EPPT2RoomRCommon
	{
		/// <summary>
		/// METERPRESENT_TOV becomes 75 only when Enable is exactly 1 and 0 for any other value, and
		/// METERPRESENT_RN is fixed at 1.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CAudioPresenceCmd robj, ref CMETERPRESENTCmd eobj, string deviceName)
		{
			eobj.METERPRESENT.METERPRESENT_BXN = deviceName;
			eobj.METERPRESENT.METERPRESENT_BXNL = AdjustStringLength(eobj.METERPRESENT.METERPRESENT_BXN.Length);
			eobj.METERPRESENT.METERPRESENT_MSG = robj.Message;
			eobj.METERPRESENT.METERPRESENT_MSGL = AdjustStringLength(eobj.METERPRESENT.METERPRESENT_MSG.Length);
			eobj.METERPRESENT.METERPRESENT_RN = 1;
			eobj.METERPRESENT.METERPRESENT_TOV = robj.Enable == 1 ? 75 : 0;
		}
		/// <summary>
		/// Builds a FILTER command with enable, frequency and type set to zero text. LocationID
		/// needs at least two nodes: the last is the filter and the one before it is the endpoint.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CClearFilter robj, ref CFILTERCmd eobj, CKernel kernel)
		{
			CIDNode cidnode = robj.LocationID.IDNode[robj.LocationID.Count - 1];
			CIDNode cidnode2 = robj.LocationID.IDNode[robj.LocationID.Count - 2];
			// An empty group name means the filter is addressed by location. A channel target
			// writes its name back into robj.GroupName, which the caller then sees. Any other
			// target sets endpoint type and number and leaves the group empty. A non-empty name
			// skips both lookups.
			if (robj.GroupName == string.Empty)
			{
				object roomRObjectFromLocationId = GetRoomRObjectFromLocationId(robj.LocationID, kernel);
				if (roomRObjectFromLocationId is IRChannel)
				{
					robj.GroupName = ((IRChannel)roomRObjectFromLocationId).ChannelName;
				}
				else
				{
					eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(cidnode2.Type);
					// Endpoint numbers are one-based, so an endpoint node with ObjectID 2 is
					// passed as 3, with the endpoint type, to GetSystemNumbering for the device
					// found from the first node.
					eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), eobj.FILTER.FILTER_EPT, cidnode2.ObjectID + 1U);
				}
			}
			// This assignment comes after the branch so it picks up a channel name assigned there.
			eobj.FILTER.FILTER_GN = robj.GroupName;
			eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
			eobj.FILTER.FILTER_FN = (decimal)(cidnode.ObjectID + 1U);
			eobj.FILTER.FILTER_FE = "0";
			eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
			eobj.FILTER.FILTER_FT = MyConvert.ToString((byte)0);
			eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
			eobj.FILTER.FILTER_FCY = "0";
			eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
			eobj.FILTER.FILTER_MSG = robj.Message;
			eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CClearMatrix robj, ref CCLRMATRIXCmd eobj)
		{
			eobj.CLRMATRIX.CLRMATRIX_MSG = robj.Message;
			eobj.CLRMATRIX.CLRMATRIX_MSGL = AdjustStringLength(eobj.CLRMATRIX.CLRMATRIX_MSG.Length);
		}
		/// <summary>
		/// Credentials are sent as user name and password joined by one comma, so "a" and "b" give
		/// "a,b" with AUTH_PVL 3. Here both length fields take the raw Length without
		/// AdjustStringLength.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CConnect robj, ref CAUTHCmd eobj)
		{
			eobj.AUTH.AUTH_MSG = robj.Message;
			eobj.AUTH.AUTH_MSGL = eobj.AUTH.AUTH_MSG.Length;
			eobj.AUTH.AUTH_PV = robj.Connection.UsrName + "," + robj.Connection.Password;
			eobj.AUTH.AUTH_PVL = eobj.AUTH.AUTH_PV.Length;
		}
		/// <summary>
		/// Resolves location and group name like the clear-filter overload. Type, frequency, slope,
		/// subtype and enable come from robj, each turned into text by MyFormat with "{0}".
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CCrossoverFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
		{
			CIDNode cidnode = robj.LocationID.IDNode[robj.LocationID.Count - 1];
			CIDNode cidnode2 = robj.LocationID.IDNode[robj.LocationID.Count - 2];
			if (robj.GroupName == string.Empty)
			{
				object roomRObjectFromLocationId = GetRoomRObjectFromLocationId(robj.LocationID, kernel);
				if (roomRObjectFromLocationId is IRChannel)
				{
					robj.GroupName = ((IRChannel)roomRObjectFromLocationId).ChannelName;
				}
				else
				{
					eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(cidnode2.Type);
					eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), eobj.FILTER.FILTER_EPT, cidnode2.ObjectID + 1U);
				}
			}
			// FILTER_FN is one-based from the last node: a filter node with ObjectID 0 gives 1.
			eobj.FILTER.FILTER_FN = (decimal)(cidnode.ObjectID + 1U);
			eobj.FILTER.FILTER_GN = robj.GroupName;
			eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
			eobj.FILTER.FILTER_MSG = robj.Message;
			eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
			eobj.FILTER.FILTER_FT = MyFormat("{0}", new object[]
			{
				robj.Type
			});
			eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
			eobj.FILTER.FILTER_FCY = MyFormat("{0}", new object[]
			{
				robj.Frequency
			});
			eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
			eobj.FILTER.FILTER_SLOPE = MyFormat("{0}", new object[]
			{
				robj.Slope
			});
			eobj.FILTER.FILTER_SLOPEL = AdjustStringLength(eobj.FILTER.FILTER_SLOPE.Length);
			eobj.FILTER.FILTER_SFT = MyFormat("{0}", new object[]
			{
				robj.FilterSubType
			});
			eobj.FILTER.FILTER_SFTL = AdjustStringLength(eobj.FILTER.FILTER_SFT.Length);
			eobj.FILTER.FILTER_FE = MyFormat("{0}", new object[]
			{
				robj.Enable
			});
			eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CDanteGlobalPortCmd robj, ref CGPCmd eobj, string deviceName)
		{
			eobj.GP.GP_BXN = deviceName;
			eobj.GP.GP_BXNL = AdjustStringLength(eobj.GP.GP_BXN.Length);
			eobj.GP.GP_MSG = robj.Message;
			eobj.GP.GP_MSGL = AdjustStringLength(eobj.GP.GP_MSG.Length);
			// GP_PV carries the same robj.Message text as GP_MSG.
			eobj.GP.GP_PV = robj.Message;
			eobj.GP.GP_PVL = AdjustStringLength(eobj.GP.GP_PV.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CDeleteFiles robj, ref CDELFILECmd eobj, string deviceName)
		{
			eobj.DELFILE.DELFILE_BXN = deviceName;
			eobj.DELFILE.DELFILE_BXNL = AdjustStringLength(eobj.DELFILE.DELFILE_BXN.Length);
			// The file type is derived from robj.CommandType, and the file name to delete goes
			// into DELFILE_PV.
			eobj.DELFILE.DELFILE_FT = GetFileTypeFromCommandType(robj.CommandType);
			eobj.DELFILE.DELFILE_MSG = robj.Message;
			eobj.DELFILE.DELFILE_MSGL = AdjustStringLength(eobj.DELFILE.DELFILE_MSG.Length);
			eobj.DELFILE.DELFILE_PV = robj.FileName;
			eobj.DELFILE.DELFILE_PVL = AdjustStringLength(eobj.DELFILE.DELFILE_PV.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CDiscovery robj, ref CDISCCmd eobj)
		{
			eobj.DISC.DISC_LEV = (decimal)robj.DiscoveryLevel;
			eobj.DISC.DISC_MSG = robj.Message;
			eobj.DISC.DISC_MSGL = AdjustStringLength(eobj.DISC.DISC_MSG.Length);
			eobj.DISC.DISC_PA = robj.VTable.AuthenticationPort;
			// VirtualDID is parsed as hexadecimal into an unsigned 64-bit value and sent in en-US
			// decimal form, so "1F" becomes "31". When VirtualDID is empty, DISC_PV and DISC_PVL
			// keep whatever they held.
			if (robj.VirtualDID.Length > 0)
			{
				eobj.DISC.DISC_PV = MyConvert.ToDecimal(MyConvert.ToUInt64(robj.VirtualDID, 16)).ToString(new CultureInfo("en-US"));
				eobj.DISC.DISC_PVL = AdjustStringLength(eobj.DISC.DISC_PV.Length);
			}
			// The status text is left-padded with '0' characters to 32 characters.
			eobj.DISC.DISC_ST = PadWithZeros(robj.StatusMessage, 32U);
		}
		/// <summary>
		/// Prepends one '0' per pass until message reaches max characters, so "101" with max 5
		/// becomes "00101". A string already at or above max comes back unchanged and is never cut.
		/// </summary>
		private string PadWithZeros(string message, uint max)
		{
			while (message.Length < max)
			{
				message = message.Insert(0, "0");
			}
			return message;
		}
		/// <summary>
		/// Fills a caller-supplied array. Slot 0 always gets option 1 with the GPIO override as "1"
		/// or "0". Slot 1 gets option 2 with the divider state only when that state is non-empty,
		/// so the array needs two slots in that case. Otherwise slot 1 is left untouched.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CDividerStateChange robj, ref CROOMCmd[] eobj)
		{
			eobj[0] = new CROOMCmd();
			eobj[0].ROOM.ROOM_RN = (decimal)robj.RoomID;
			eobj[0].ROOM.ROOM_OPT = 1;
			eobj[0].ROOM.ROOM_V1 = (robj.DividerGpioOverride ? "1" : "0");
			eobj[0].ROOM.ROOM_V1L = AdjustStringLength(eobj[0].ROOM.ROOM_V1.Length);
			// The unused value slots are set to empty strings so their length fields come from
			// zero-length text.
			eobj[0].ROOM.ROOM_V2 = string.Empty;
			eobj[0].ROOM.ROOM_V2L = AdjustStringLength(eobj[0].ROOM.ROOM_V2.Length);
			eobj[0].ROOM.ROOM_V3 = string.Empty;
			eobj[0].ROOM.ROOM_V3L = AdjustStringLength(eobj[0].ROOM.ROOM_V3.Length);
			eobj[0].ROOM.ROOM_V4 = string.Empty;
			eobj[0].ROOM.ROOM_V4L = AdjustStringLength(eobj[0].ROOM.ROOM_V4.Length);
			if (robj.DividerState != string.Empty)
			{
				eobj[1] = new CROOMCmd();
				eobj[1].ROOM.ROOM_RN = (decimal)robj.RoomID;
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
		/// <summary>
		/// Unlike the filter overloads, a resolved channel name goes only into FBE_GN and
		/// robj.GroupName stays empty. For a non-channel target, the endpoint type is the literal 9
		/// rather than one derived from the node type, and the endpoint is the second-to-last node.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CFeedbackControl robj, ref CFBECmd eobj, CKernel kernel)
		{
			eobj.FBE.FBE_FBEO = (decimal)robj.FeedbackCommand;
			eobj.FBE.FBE_GN = robj.GroupName;
			if (robj.GroupName == string.Empty)
			{
				object roomRObjectFromLocationId = GetRoomRObjectFromLocationId(robj.LocationID, kernel);
				if (roomRObjectFromLocationId is IRChannel)
				{
					eobj.FBE.FBE_GN = ((IRChannel)roomRObjectFromLocationId).ChannelName;
				}
				else
				{
					CIDNode cidnode = robj.LocationID.IDNode[robj.LocationID.Count - 2];
					eobj.FBE.FBE_EPT = 9;
					eobj.FBE.FBE_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), eobj.FBE.FBE_EPT, cidnode.ObjectID + 1U);
				}
			}
			// The length is computed after the branch so it covers either the given or the
			// resolved group name.
			eobj.FBE.FBE_GNL = AdjustStringLength(eobj.FBE.FBE_GN.Length);
			eobj.FBE.FBE_PV = string.Empty;
			eobj.FBE.FBE_PVL = AdjustStringLength(eobj.FBE.FBE_PV.Length);
			eobj.FBE.FBE_MSG = robj.Message;
			eobj.FBE.FBE_MSGL = AdjustStringLength(eobj.FBE.FBE_MSG.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CFirmwareUpdate robj, ref CDNLOADCmd eobj)
		{
			// Uses the literal box name "*" instead of a device name.
			eobj.DNLOAD.DNLOAD_BXN = "*";
			eobj.DNLOAD.DNLOAD_BXNL = AdjustStringLength(eobj.DNLOAD.DNLOAD_BXN.Length);
			eobj.DNLOAD.DNLOAD_FT = (decimal)robj.FirmwareType;
			eobj.DNLOAD.DNLOAD_MSG = robj.Message;
			eobj.DNLOAD.DNLOAD_MSGL = AdjustStringLength(eobj.DNLOAD.DNLOAD_MSG.Length);
			eobj.DNLOAD.DNLOAD_PV = robj.Name;
			eobj.DNLOAD.DNLOAD_PVL = AdjustStringLength(eobj.DNLOAD.DNLOAD_PV.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CFirmwareUpgradeStatus robj, ref CLOADSTATCmd eobj, string deviceName)
		{
			eobj.LOADSTAT.LOADSTAT_BXN = deviceName;
			eobj.LOADSTAT.LOADSTAT_BXNL = AdjustStringLength(eobj.LOADSTAT.LOADSTAT_BXN.Length);
			eobj.LOADSTAT.LOADSTAT_FT = 1;
			eobj.LOADSTAT.LOADSTAT_MSG = robj.Message;
			eobj.LOADSTAT.LOADSTAT_MSGL = AdjustStringLength(eobj.LOADSTAT.LOADSTAT_MSG.Length);
			// Formatting with the en-US culture keeps the progress text independent of the
			// machine's culture.
			eobj.LOADSTAT.LOADSTAT_PV = robj.PercentComplete.ToString(new CultureInfo("en-US"));
			eobj.LOADSTAT.LOADSTAT_PVL = AdjustStringLength(eobj.LOADSTAT.LOADSTAT_PV.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CGatePresenceCmd robj, ref CGATECmd eobj, string deviceName)
		{
			eobj.GATE.GATE_BXN = deviceName;
			eobj.GATE.GATE_BXNL = AdjustStringLength(eobj.GATE.GATE_BXN.Length);
			eobj.GATE.GATE_MSG = robj.Message;
			eobj.GATE.GATE_MSGL = AdjustStringLength(eobj.GATE.GATE_MSG.Length);
			eobj.GATE.GATE_RN = 1;
			eobj.GATE.GATE_TOV = (robj.Enable == 1 ? 75 : 0);
		}
		/// <summary>
		/// This overload and the next two differ only in the literal UPLOAD_FT (4, 3 and 6) and in
		/// which robj field becomes UPLOAD_PV.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CGetLiveValues robj, ref CUPLOADCmd eobj, string deviceName)
		{
			eobj.UPLOAD.UPLOAD_BXN = deviceName;
			eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
			eobj.UPLOAD.UPLOAD_FT = 4;
			eobj.UPLOAD.UPLOAD_MSG = robj.Message;
			eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length);
			eobj.UPLOAD.UPLOAD_PV = robj.Name;
			eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CGetLog robj, ref CUPLOADCmd eobj, string deviceName)
		{
			eobj.UPLOAD.UPLOAD_BXN = deviceName;
			eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
			eobj.UPLOAD.UPLOAD_FT = 3;
			eobj.UPLOAD.UPLOAD_MSG = robj.Message;
			eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length);
			eobj.UPLOAD.UPLOAD_PV = robj.Name;
			eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CGetSystemFileCmd robj, ref CUPLOADCmd eobj, string deviceName)
		{
			eobj.UPLOAD.UPLOAD_BXN = deviceName;
			eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
			eobj.UPLOAD.UPLOAD_FT = 6;
			eobj.UPLOAD.UPLOAD_MSG = robj.Message;
			eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length);
			eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
			eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);
		}
		/// <summary>
		/// Both nodes start as the last LocationID node. The second one supplies the parent type
		/// for the parameter lookup and switches to the second-to-last node in two cases. The
		/// lookup gets 0 as object id, and only its block and parameter numbers are used.
		/// LocationID needs at least two nodes because parentIndex is read unconditionally below.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CBOXCmd eobj, string deviceName)
		{
			eobj.BOX.BOX_BXN = deviceName;
			eobj.BOX.BOX_BXNL = AdjustStringLength(eobj.BOX.BOX_BXN.Length);
			CIDNode cidnode = robj.LocationID.IDNode[robj.LocationID.Count - 1];
			CIDNode cidnode2 = robj.LocationID.IDNode[robj.LocationID.Count - 1];
			int parentIndex = robj.LocationID.Count - 2;
			// This case requires parentIndex above 0, so a location of exactly two nodes never
			// takes it.
			if (cidnode.Type == 1014U && parentIndex > 0 && robj.LocationID.IDNode[parentIndex].Type == 1104U)
			{
				cidnode2 = robj.LocationID.IDNode[robj.LocationID.Count - 2];
			}
			if (robj.LocationID.IDNode[parentIndex].Type >= 60005U && (cidnode.Type == 1113U || cidnode.Type == 1104U))
			{
				cidnode2 = robj.LocationID.IDNode[robj.LocationID.Count - 2];
				// The type is overwritten with 1104U before the lookup, so the lookup sees that
				// type whatever the node held.
				cidnode2.Type = 1104U;
			}
			var epaparameterNumberFromRoomr = GetEPAParameterNumberFromRoomr(cidnode.Type, robj.PropertyID, cidnode2.Type, 0U);
			eobj.BOX.BOX_BN = (decimal)epaparameterNumberFromRoomr.Item2;
			eobj.BOX.BOX_PN = (decimal)epaparameterNumberFromRoomr.Item3;
			eobj.BOX.BOX_PV = string.Empty;
			eobj.BOX.BOX_PVL = AdjustStringLength(eobj.BOX.BOX_PV.Length);
			eobj.BOX.BOX_MSG = robj.Message;
			eobj.BOX.BOX_MSGL = AdjustStringLength(eobj.BOX.BOX_MSG.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CEPCmd eobj, CKernel kernel)
		{
			CIDNode cidnode = robj.LocationID.IDNode[robj.LocationID.Count - 1];
			CIDNode cidnode2 = robj.LocationID.IDNode[robj.LocationID.Count - 1];
			// The parent node is used only when the last node's type is 1010 or 1003; otherwise
			// the last node serves as both filter and endpoint.
			if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == 1010U || robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == 1003U)
			{
				cidnode2 = robj.LocationID.IDNode[robj.LocationID.Count - 2];
			}
			// The lookup gets the last node's ObjectID and yields endpoint type, block and
			// parameter number. The endpoint number is one-based from the chosen node.
			var epaparameterNumberFromRoomr = GetEPAParameterNumberFromRoomr(cidnode.Type, robj.PropertyID, cidnode2.Type, cidnode.ObjectID);
			eobj.EP.EP_EPT = (decimal)epaparameterNumberFromRoomr.Item1;
			eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), eobj.EP.EP_EPT, cidnode2.ObjectID + 1U);
			eobj.EP.EP_BN = (decimal)epaparameterNumberFromRoomr.Item2;
			eobj.EP.EP_PN = (decimal)epaparameterNumberFromRoomr.Item3;
			eobj.EP.EP_GN = string.Empty;
			eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);
			// The first four bytes of ValueArray are read as a single-precision float in machine
			// byte order and printed through decimal in en-US form, so the bytes of 1.5f give
			// "1.5". ValueArray must hold at least four bytes.
			eobj.EP.EP_PV = MyConvert.ToDecimal(BitConverter.ToSingle(robj.ValueArray, 0)).ToString(new CultureInfo("en-US"));
			eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);
			eobj.EP.EP_MSG = robj.Message;
			eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CSTACKCmd eobj)
		{
			CIDNode cidnode = robj.LocationID.IDNode[robj.LocationID.Count - 1];
			CIDNode cidnode2 = robj.LocationID.IDNode[robj.LocationID.Count - 1];
			int parentIndex = robj.LocationID.Count - 2;
			// The parent node is taken only when the last node has type 1014, parentIndex is above
			// 0 and the parent has type 1095.
			if (cidnode.Type == 1014U && parentIndex > 0 && robj.LocationID.IDNode[parentIndex].Type == 1095U)
			{
				cidnode2 = robj.LocationID.IDNode[robj.LocationID.Count - 2];
			}
			var epaparameterNumberFromRoomr = GetEPAParameterNumberFromRoomr(cidnode.Type, robj.PropertyID, cidnode2.Type, cidnode.ObjectID);
			eobj.STACK.STACK_BN = (decimal)epaparameterNumberFromRoomr.Item2;
			eobj.STACK.STACK_PN = (decimal)epaparameterNumberFromRoomr.Item3;
			// The value text comes from GetValueFromValueArray, which is driven by PropertyTypeID
			// rather than a fixed float read.
			eobj.STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
			eobj.STACK.STACK_PVL = AdjustStringLength(eobj.STACK.STACK_PV.Length);
			eobj.STACK.STACK_MSG = robj.Message;
			eobj.STACK.STACK_MSGL = AdjustStringLength(eobj.STACK.STACK_MSG.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CHeartBeat robj, ref CHEARTBEATCmd eobj)
		{
			eobj.HEARTBEAT.HEARTBEAT_MSG = robj.Message;
			eobj.HEARTBEAT.HEARTBEAT_MSGL = AdjustStringLength(eobj.HEARTBEAT.HEARTBEAT_MSG.Length);
		}
		/// <summary>
		/// Chooses the endpoint node as the EP overload does (parent only for types 1010 or 1003)
		/// and resolves the group like the other filter overloads. The filter type is the fixed
		/// byte 7, and only enable and frequency come from robj.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CHornFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
		{
			CIDNode cidnode = robj.LocationID.IDNode[robj.LocationID.Count - 1];
			CIDNode cidnode2 = robj.LocationID.IDNode[robj.LocationID.Count - 1];
			if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == 1010U || robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == 1003U)
			{
				cidnode2 = robj.LocationID.IDNode[robj.LocationID.Count - 2];
			}
			if (robj.GroupName == string.Empty)
			{
				object roomRObjectFromLocationId = GetRoomRObjectFromLocationId(robj.LocationID, kernel);
				if (roomRObjectFromLocationId is IRChannel)
				{
					robj.GroupName = ((IRChannel)roomRObjectFromLocationId).ChannelName;
				}
				else
				{
					eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(cidnode2.Type);
					eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), eobj.FILTER.FILTER_EPT, cidnode2.ObjectID + 1U);
				}
			}
			eobj.FILTER.FILTER_FN = (decimal)(cidnode.ObjectID + 1U);
			eobj.FILTER.FILTER_GN = robj.GroupName;
			eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
			eobj.FILTER.FILTER_MSG = robj.Message;
			eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
			eobj.FILTER.FILTER_FE = MyFormat("{0}", new object[]
			{
				robj.Enable
			});
			eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
			eobj.FILTER.FILTER_FT = MyFormat("{0}", new object[]
			{
				(byte)7
			});
			eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
			eobj.FILTER.FILTER_FCY = MyFormat("{0}", new object[]
			{
				robj.Frequency
			});
			eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
		}
		internal void CopyRoomRCmdToEPACmd(CIdentify robj, ref CBOXCmd eobj, CKernel kernel)
		{
			string text = robj.DeviceName;
			// A non-empty DeviceName with a kernel is replaced by the name of the first device
			// props whose LocationID equals robj.LocationID. If none matches, DeviceName is kept.
			// A non-empty name without a kernel is kept as is, and an empty name becomes "*"
			// whether or not a kernel exists.
			if (text != string.Empty && kernel != null)
			{
				foreach (CTimpDeviceProps ctimpDeviceProps in kernel.TimpDevicePropObjs)
				{
					if (ctimpDeviceProps.LocationID.Equals(robj.LocationID))
					{
						text = ctimpDeviceProps.Name;
						break;
					}
				}
			}
			else if (text == string.Empty)
			{
				text = "*";
			}
			eobj.BOX.BOX_BXN = text;
			eobj.BOX.BOX_BXNL = AdjustStringLength(eobj.BOX.BOX_BXN.Length);
			// Block 1 parameter 7 carries robj.Enable as en-US text, and BOX_MSG is always empty
			// here.
			eobj.BOX.BOX_BN = 1;
			eobj.BOX.BOX_PN = 7;
			eobj.BOX.BOX_PV = robj.Enable.ToString(new CultureInfo("en-US"));
			eobj.BOX.BOX_PVL = AdjustStringLength(eobj.BOX.BOX_PV.Length);
			eobj.BOX.BOX_MSG = string.Empty;
			eobj.BOX.BOX_MSGL = AdjustStringLength(eobj.BOX.BOX_MSG.Length);
		}
		/// <summary>
		/// Compares each new device props entry with every old one, looking only at the first
		/// Ethernet entry of each. A block 6 parameter 8 command is appended for each new entry
		/// that no old entry marks as unchanged.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CIPAddressChanged robj, ref List<CBOXCmd> eobj)
		{
			CBOXCmd cboxcmd = new CBOXCmd();
			cboxcmd.BOX.BOX_BN = 6;
			cboxcmd.BOX.BOX_PN = 8;
			foreach (CTimpDeviceProps ctimpDeviceProps in robj.NewTimpDeviceProps)
			{
				bool addressChanged = true;
				foreach (CTimpDeviceProps oldTimpDeviceProps in robj.OldTimpDeviceProps)
				{
					// An old entry marks the device unchanged when it has the same serial number,
					// the same DHCP flag and the same IP address; one such match is enough, and
					// later old entries cannot undo it.
					if (oldTimpDeviceProps.SerialNumber == ctimpDeviceProps.SerialNumber && oldTimpDeviceProps.EthernetValues[0].DHCPEnable == ctimpDeviceProps.EthernetValues[0].DHCPEnable && ((!oldTimpDeviceProps.EthernetValues[0].DHCPEnable && ctimpDeviceProps.EthernetValues[0].DHCPEnable) || !(oldTimpDeviceProps.EthernetValues[0].IPAddress != ctimpDeviceProps.EthernetValues[0].IPAddress)))
					{
						addressChanged = false;
					}
				}
				if (addressChanged)
				{
					// One CBOXCmd is refilled for each changed device and passed to the CBOXCmd
					// constructor to create the list entry. BOX_PV is "0" with DHCP on and "1"
					// with it off.
					cboxcmd.BOX.BOX_BXN = ctimpDeviceProps.Name;
					cboxcmd.BOX.BOX_BXNL = AdjustStringLength(cboxcmd.BOX.BOX_BXN.Length);
					cboxcmd.BOX.BOX_PV = (ctimpDeviceProps.EthernetValues[0].DHCPEnable ? "0" : "1");
					cboxcmd.BOX.BOX_PVL = AdjustStringLength(cboxcmd.BOX.BOX_PV.Length);
					eobj.Add(new CBOXCmd(cboxcmd));
				}
			}
		}
		internal void CopyRoomRCmdToEPACmd(CMacroDelay robj, ref CWAITCmd eobj)
		{
			// The delay is copied straight from robj.DelayTime with no conversion.
			eobj.WAIT.WAIT_DLY = robj.DelayTime;
			eobj.WAIT.WAIT_MSG = robj.Message;
			eobj.WAIT.WAIT_MSGL = AdjustStringLength(eobj.WAIT.WAIT_MSG.Length);
		}
	}
}
