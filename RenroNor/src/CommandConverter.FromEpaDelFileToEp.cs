/*
 * Converts DaldaVan EPA command objects into RmrProtocol RoomR command objects through overloads
 * of CopyEPACmdToRoomRCmd, each filling the ref target from the source's fields. Every overload
 * returns true when the target is filled; false with commandNotSupported set means the target
 * cannot express the command, and false alone means the conversion failed. The CEPCmd overloads
 * share one path. A non-empty group name, or EP_EPT and EP_EPN both zero, is resolved through
 * ConvertGroupNameToSystemNumbering, which writes new EP_EPT and EP_EPN back into the source. A
 * location id is then built from system numbering or from a sub-object location. The gating-group
 * overload expects an EP_PN 1 call that creates the target before an EP_PN 2 call completes it.
 */
using DaldaVan;
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;
using System;
using System.Linq;
using System.Runtime.Hosting;

namespace RenroNor
{
	public partial class CommandConverter
	{
		/// <summary>
		/// Maps a delete-files command: the file type is narrowed to a byte command type, and the
		/// name and message are copied unchanged.
		/// </summary>
		private bool CopyEPACmdToRoomRCmd(DaldaVan.CDELFILECmd eobj, ref CDeleteFiles robj, out bool commandNotSupported)
		{
			commandNotSupported = false;

			robj.CommandType = MyConvert.ToByte(eobj.DELFILE.DELFILE_FT);
			robj.FileName = eobj.DELFILE.DELFILE_BXN;
			robj.Message = eobj.DELFILE.DELFILE_MSG;

			return true;
		}

		/// <summary>
		/// Builds a discovery command whose device table has one slot, filled according to the
		/// discovery level.
		/// </summary>
		private bool CopyEPACmdToRoomRCmd(DaldaVan.CDISCCmd eobj, ref CDiscovery robj, out bool commandNotSupported)
		{
			commandNotSupported = false;

			robj.DiscoveryLevel = MyConvert.ToByte(eobj.DISC.DISC_LEV);
			robj.Message = eobj.DISC.DISC_MSG;
			robj.StatusMessage = eobj.DISC.DISC_ST;
			robj.VTable.AuthenticationPort = MyConvert.ToUInt16(eobj.DISC.DISC_PA);
			robj.VTable.Count = 1;
			robj.VTable.VTableDevice = new CVTableDevice[1];
			var devTable = new CVTableDevice();
			// Levels other than 0 to 4 match no case, so the slot gets an empty device; levels 3
			// and 4 return before the slot is set.
			switch (MyConvert.ToUInt16(eobj.DISC.DISC_LEV))
			{
				case 0:
					robj.VirtualDID = eobj.DISC.DISC_PV;
					devTable.FamilyID = eobj.DISC.DISC_PV;
					devTable.DeviceType = 0;
					break;
				case 1:
					// Level 1 expects a comma-separated DISC_PV with at least seven fields; fewer
					// makes the indexing below throw. Field 1 is mapped through
					// GetRoomrBoxModelFromEPA, not stored as text.
					var parseString = eobj.DISC.DISC_PV.Split(',');
					devTable.SerialNumber = parseString[0];
					devTable.DeviceType = (ushort)GetRoomrBoxModelFromEPA(parseString[1]);
					devTable.MacAddress = parseString[2];
					devTable.Version = parseString[3];
					devTable.Name = parseString[4];
					devTable.FamilyID = parseString[5];
					devTable.VirtualDID = parseString[6];
					// With 12 or more fields, the LED, configuration and encryption values are
					// read; with 15 or more, fan speed and two temperatures are also read.
					// Convert.ToDecimal parses with the current culture.
					if (parseString.Length >= 12)
					{
						devTable.LocateLED = MyConvert.StringToBoolean(parseString[7]);
						devTable.ConfigurationRunning = MyConvert.StringToBoolean(parseString[8]);
						devTable.EncryptionMode = Convert.ToByte(parseString[10]);
					}
					if (parseString.Length >= 15)
					{
						devTable.FanSpeed = parseString[12];
						devTable.PowerSupplyTemperature = Convert.ToDecimal(parseString[13]);
						devTable.CpuTemperature = Convert.ToDecimal(parseString[14]);
					}
					break;
				case 2:
					// Level 2 uses only the first field, as the locate-LED flag.
					var pieces = eobj.DISC.DISC_PV.Split(',');
					devTable.LocateLED = MyConvert.ToBoolean(pieces[0]);
					break;
				case 3:
				case 4:
					commandNotSupported = true;
					return false;
			}
			robj.VTable.VTableDevice[0] = devTable;
			return true;
		}

		/// <summary>
		/// Maps a download command to a firmware update: BXN gives the name and FT the firmware
		/// type.
		/// </summary>
		private bool CopyEPACmdToRoomRCmd(DaldaVan.CDNLOADCmd eobj, ref CFirmwareUpdate robj, out bool commandNotSupported)
		{
			commandNotSupported = false;

			robj.Name = eobj.DNLOAD.DNLOAD_BXN;
			robj.FirmwareType = MyConvert.ToUInt16(eobj.DNLOAD.DNLOAD_FT);
			robj.Name = eobj.DNLOAD.DNLOAD_BXN;
			robj.Message = eobj.DNLOAD.DNLOAD_MSG;

			return true;
		}

		/// <summary>
		/// Live-value and log requests take their name from DNLOAD_PV, unlike the firmware and file
		/// overloads, which use DNLOAD_BXN.
		/// </summary>
		private bool CopyEPACmdToRoomRCmd(DaldaVan.CDNLOADCmd eobj, ref CGetLiveValues robj, out bool commandNotSupported)
		{
			commandNotSupported = false;

			robj.Message = eobj.DNLOAD.DNLOAD_MSG;
			robj.Name = eobj.DNLOAD.DNLOAD_PV;

			return true;
		}

		private bool CopyEPACmdToRoomRCmd(DaldaVan.CDNLOADCmd eobj, ref CGetLog robj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			robj.Message = eobj.DNLOAD.DNLOAD_MSG;
			robj.Name = eobj.DNLOAD.DNLOAD_PV;
			return true;
		}

		/// <summary>
		/// System-file and transfer overloads carry BXN as the name and PV as the binary file name;
		/// only the transfer overload copies the file type.
		/// </summary>
		private bool CopyEPACmdToRoomRCmd(DaldaVan.CDNLOADCmd eobj, ref CSetSystemFileCmd robj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			robj.Name = eobj.DNLOAD.DNLOAD_BXN;
			robj.BinaryFilename = eobj.DNLOAD.DNLOAD_PV;
			robj.Message = eobj.DNLOAD.DNLOAD_MSG;
			return true;
		}

		private bool CopyEPACmdToRoomRCmd(DaldaVan.CDNLOADCmd eobj, ref CTransferFile robj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			robj.Name = eobj.DNLOAD.DNLOAD_BXN;
			robj.BinaryFilename = eobj.DNLOAD.DNLOAD_PV;
			robj.FileType = MyConvert.ToByte(eobj.DNLOAD.DNLOAD_FT);
			robj.Message = eobj.DNLOAD.DNLOAD_MSG;
			return true;
		}

		/// <summary>
		/// Every EBUSSATU command becomes a run command with type 4; only its message is carried
		/// over.
		/// </summary>
		private bool CopyEPACmdToRoomRCmd(DaldaVan.CEBUSSATUCmd eobj, ref CRunCommand robj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			robj.CommandType = 4;
			robj.Message = eobj.EBUSSATU.EBUSSATU_MSG;
			return true;
		}

		/// <summary>
		/// Builds a set-value command: resolve a location, pick the property id, then encode EP_PV
		/// into a value array according to that id.
		/// </summary>
		private bool CopyEPACmdToRoomRCmd(DaldaVan.CEPCmd eobj, ref CSetValue robj, CVTable vtable, bool fromLiveValues, out bool commandNotSupported)
		{
			commandNotSupported = false;
			robj.Message = eobj.EP.EP_MSG;
			bool forSystemNumbering = false;
			bool subObject = false;
			CLocationID locIDForSubObj = null;
			// Group-name resolution overwrites EP_EPT and EP_EPN on the source, so the lookups and
			// log messages below use the resolved numbers.
			if (eobj.EP.EP_GN != string.Empty || (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0))
			{
				decimal ept = 0;
				var st = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN, ref ept, out forSystemNumbering, ref subObject, ref locIDForSubObj, eobj.EP.EP_BN);
				eobj.EP.EP_EPT = st;
				eobj.EP.EP_EPN = ept;
				if (eobj.EP.EP_EPT == 0)
				{
					E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format("Group name {0} not found.", eobj.EP.EP_GN), Slf.LogLevel.ERROR);
				}
			}
			// When resolution reported a sub-object, the location comes from the sub-object id;
			// otherwise it comes from the tuple given by system numbering, if any.
			if (!subObject)
			{
				var tuple = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);
				if (tuple != null)
				{
					robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, forSystemNumbering, tuple.Item1, tuple.Item2, tuple.Item3, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN, (uint)eobj.EP.EP_EPN);
				}
			}
			else
			{
				robj.LocationID = GetLocIDForSubObject(locIDForSubObj, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN);
			}
			robj.GroupName = eobj.EP.EP_GN;
			// Without both a location and a group name there is nothing to address, so the command
			// is flagged as unsupported.
			if (robj.LocationID == null && robj.GroupName == string.Empty)
			{
				commandNotSupported = true;
				return false;
			}
			// A missing or empty location is accepted only under system numbering, where a blank
			// CLocationID stands in; otherwise a warning is logged and false returns without the
			// unsupported flag.
			if (robj.LocationID == null || IsEmptyLocId(robj.LocationID))
			{
				if (!forSystemNumbering)
				{
					E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("Could not find LocationID for the following: {0} {1} {2} {3} {4}", eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN, eobj.EP.EP_PN, eobj.EP.EP_GN), Slf.LogLevel.WARNING);
					return false;
				}
				robj.LocationID = new CLocationID();
			}
			bool isKnownProperty;
			robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EP.EP_EPT, eobj.EP.EP_BN, eobj.EP.EP_PN, out isKnownProperty);
			// For live values, property ids 0 and 195 are rejected as unsupported before any value
			// is encoded.
			if (fromLiveValues
				&& (robj.PropertyID == 0u
				|| robj.PropertyID == 195u))
			{
				commandNotSupported = true;
				return false;
			}
			robj.LocationID = AdjustLocationId(robj.LocationID, eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN);
			robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
			// Property type and adjusted location are set before this check, so the target holds
			// them even when an unknown property makes the command unsupported.
			if (!isKnownProperty)
			{
				commandNotSupported = true;
				return false;
			}
			// Any exception while encoding makes the method return false with commandNotSupported
			// still false.
			try
			{
				if (robj.PropertyID == 231u)
				{
					// Property 231: EP_PV is read as a byte and converted by
					// GetCoarseGainFromRoomR before encoding.
					var gain = EPPT2RoomRCommon.GetCoarseGainFromRoomR(MyConvert.ToByte(eobj.EP.EP_PV), false);
					var ary = E2RCommon.GetValueArrayFromString(gain.ToString(), robj.PropertyTypeID);
					robj.ValueArrayLength = (uint)ary.Length;
					robj.ValueArray = ary;
				}
				else if (robj.PropertyID == 233u
					|| robj.PropertyID == 66136u)
				{
					// Properties 233 and 66136: EP_PV is a label, turned into a logical id through
					// the kernel, and that id is encoded.
					var ary = E2RCommon.GetValueArrayFromString(E2RCommon.GetLogicalIDFromLabel(eobj.EP.EP_PV, Kernel).ToString(), robj.PropertyTypeID);
					robj.ValueArrayLength = (uint)ary.Length;
					robj.ValueArray = ary;
				}
				else if (robj.PropertyID == 109u)
				{
					// Property 109: an input of "9600" looks up the member baud_9600, ignoring
					// case, and the member's integer value is encoded.
					EPPT2RoomRCommon.EBaudRate rmrInt;
					// If "baud_" plus EP_PV names no EBaudRate member, the command is not used.
					if (!Enum.TryParse("baud_" + eobj.EP.EP_PV, true, out rmrInt))
						return false;
					var ary = E2RCommon.GetValueArrayFromString(((int)rmrInt).ToString(), robj.PropertyTypeID);
					robj.ValueArrayLength = (uint)ary.Length;
					robj.ValueArray = ary;
				}
				else if (robj.PropertyID == 281u)
				{
					byte[] ary = null;
					// Property 281: the substring checks run in order, so "SECONDARY not up"
					// encodes 0 because the inactive checks match first. An unmatched string
					// throws, and the catch turns that into false.
					if (eobj.EP.EP_PV.Contains(@"NOT_ACTIVE") || eobj.EP.EP_PV.Contains("NOT ACTIVE")
						|| eobj.EP.EP_PV.Contains(@"NOT_REGISTERED") || eobj.EP.EP_PV.Contains("not up") || eobj.EP.EP_PV == string.Empty)
						ary = E2RCommon.GetValueArrayFromString("0", robj.PropertyTypeID);
					else if (eobj.EP.EP_PV.Contains("PRIMARY"))
						ary = E2RCommon.GetValueArrayFromString("1", robj.PropertyTypeID);
					else if (eobj.EP.EP_PV.Contains("SECONDARY"))
						ary = E2RCommon.GetValueArrayFromString("2", robj.PropertyTypeID);
					else
						throw new NotImplementedException("implement this");
					if (ary != null)
					{
						robj.ValueArrayLength = (uint)ary.Length;
						robj.ValueArray = ary;
					}
				}
				else if (robj.PropertyID == 355u
					|| robj.PropertyID == 356u)
				{
					// Properties 355 and 356: EP_PV is a base-2 string, so "101" becomes 5 and is
					// encoded as the text "5".
					var flagSet = Convert.ToUInt32(eobj.EP.EP_PV, 2);
					var ary = E2RCommon.GetValueArrayFromString(String.Format("{0}", flagSet), robj.PropertyTypeID);
					robj.ValueArrayLength = (uint)ary.Length;
					robj.ValueArray = ary;
				}
				else
				{
					var ary = E2RCommon.GetValueArrayFromString(eobj.EP.EP_PV, robj.PropertyTypeID);
					robj.ValueArrayLength = (uint)ary.Length;
					robj.ValueArray = ary;
				}
			}
			catch
			{
				return false;
			}
			// The group name stays on the target only for system numbering; addressing by location
			// clears it.
			if (!forSystemNumbering)
			{
				robj.GroupName = string.Empty;
			}
			// This block and the next only log and do not change the target. For EPT 45, BN 7, a
			// PN of 2 to 7 is reported as zone PN-1, so PN 3 logs zone 2.
			if (eobj.EP.EP_EPT == 45 && eobj.EP.EP_BN == 7)
			{
				if (eobj.EP.EP_PN == 1)
				{
					E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("CT {0} bfmode is {1}", eobj.EP.EP_EPN, eobj.EP.EP_PV), Slf.LogLevel.WARNING);
				}
				else if ((eobj.EP.EP_PN >= 2) && (eobj.EP.EP_PN <= 7))
				{
					E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("CT {0} zone {1} is {2}", eobj.EP.EP_EPN, eobj.EP.EP_PN - 1, eobj.EP.EP_PV), Slf.LogLevel.WARNING);
					OutputDebugLocId(robj.LocationID, "CopyEPACmdToRoomRCmd");
				}
			}
			// For EPT 13, BN 7, PN 4 is the mode and a PN of 5 to 10 is logged as zone PN-1, so PN
			// 5 logs zone 4.
			if (eobj.EP.EP_EPT == 13 && eobj.EP.EP_BN == 7)
			{
				if (eobj.EP.EP_PN == 4)
				{
					E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("BFM {0} bfmode is {1}", eobj.EP.EP_EPN, eobj.EP.EP_PV), Slf.LogLevel.WARNING);
				}
				else if ((eobj.EP.EP_PN >= 5) && (eobj.EP.EP_PN <= 10))
				{
					E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("BFM {0} zone {1} is {2}", eobj.EP.EP_EPN, eobj.EP.EP_PN - 1, eobj.EP.EP_PV), Slf.LogLevel.WARNING);
					OutputDebugLocId(robj.LocationID, "CopyEPACmdToRoomRCmd");
				}
			}
			return true;
		}
		/// <summary>
		/// Gating-group membership is built over two calls sharing robj: PN 1 creates the object
		/// with its location and group id, and PN 2 sets AddToList. Any other PN returns false.
		/// </summary>
		private bool CopyEPACmdToRoomRCmd(DaldaVan.CEPCmd eobj, ref CGatingGroupMembership robj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			if (eobj.EP.EP_PN == 1)
			{
				// The ref target is replaced, so anything the caller passed in is discarded.
				robj = new CGatingGroupMembership();
				robj.Message = eobj.EP.EP_MSG;
				bool forSystemNumbering = false;
				var complex = false;
				CLocationID locIDForSubObj = null;
				if (eobj.EP.EP_GN != string.Empty || (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0))
				{
					decimal ept = 0;
					var system = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN, ref ept, out forSystemNumbering, ref complex, ref locIDForSubObj, eobj.EP.EP_BN);
					eobj.EP.EP_EPT = system;
					eobj.EP.EP_EPN = ept;
					if (eobj.EP.EP_EPT == 0)
					{
						E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format("Group name {0} not found.", eobj.EP.EP_GN), Slf.LogLevel.ERROR);
					}
				}
				if (!complex)
				{
					var tuple = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);
					if (tuple != null)
					{
						robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, forSystemNumbering, tuple.Item1, tuple.Item2, tuple.Item3, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN, 0u);
					}
				}
				else
				{
					robj.LocationID = locIDForSubObj;
				}
				if (robj.LocationID == null)
					return false;
				if (robj.LocationID == null || IsEmptyLocId(robj.LocationID))
				{
					if (!forSystemNumbering)
					{
						E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("Could not find LocationID for the following: {0} {1} {2} {3} {4}", eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN, eobj.EP.EP_PN, eobj.EP.EP_GN), Slf.LogLevel.WARNING);
						return false;
					}
					robj.LocationID = new CLocationID();
				}
				// The group id is stored, yet false returns with the unsupported flag set; the
				// caller keeps the filled object through ref, ready for the PN 2 call.
				robj.GroupID = MyConvert.ToUInt32(eobj.EP.EP_PV);
				commandNotSupported = true;
				return false;
			}
			else if (eobj.EP.EP_PN == 2)
			{
				// PN 2 relies on a target filled by an earlier PN 1 call; without one, it returns
				// false. AddToList is the negation of the PV flag.
				if (robj == null || robj.LocationID == null)
					return false;
				robj.AddToList = (!MyConvert.ToBoolean(MyConvert.ToByte(eobj.EP.EP_PV)));
			}
			else
				return false;
			return true;
		}
		/// <summary>
		/// Builds an identify command: resolve the location as in the other EP overloads, read the
		/// device name and serial from the kernel, then set enable or locate timeout by PN.
		/// </summary>
		private bool CopyEPACmdToRoomRCmd(DaldaVan.CEPCmd eobj, ref CIdentify robj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			robj.Message = eobj.EP.EP_MSG;
			bool forSystemNumbering = false;
			var complex = false;
			CLocationID locIDForSubObj = null;
			if (eobj.EP.EP_GN != string.Empty || (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0))
			{
				decimal ept = 0;
				var system = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN, ref ept, out forSystemNumbering, ref complex, ref locIDForSubObj, eobj.EP.EP_BN);
				eobj.EP.EP_EPT = system;
				eobj.EP.EP_EPN = ept;
				if (eobj.EP.EP_EPT == 0)
				{
					E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format("Group name {0} not found.", eobj.EP.EP_GN), Slf.LogLevel.ERROR);
				}
			}
			if (!complex)
			{
				var tuple = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);
				if (tuple != null)
				{
					robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, forSystemNumbering, tuple.Item1, tuple.Item2, tuple.Item3, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN, 0u);
				}
			}
			else
			{
				robj.LocationID = GetLocIDForSubObject(locIDForSubObj, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN);
			}
			// A null location means the command is unsupported; an empty one is logged as a
			// warning and fails without that flag.
			if (robj.LocationID == null)
			{
				commandNotSupported = true;
				return false;
			}
			else if (IsEmptyLocId(robj.LocationID))
			{
				E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("Could not find LocationID for the following: {0} {1} {2} {3} {4}", eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN, eobj.EP.EP_PN, eobj.EP.EP_GN), Slf.LogLevel.WARNING);
				return false;
			}
			// Location ids longer than two nodes may be cut to their first two nodes, depending on
			// the third node's type, before the kernel lookups. The shortened array is placed on a
			// new CLocationID built from the old one.
			if (robj.LocationID.IDNode.Length > 2)
			{
				if (robj.LocationID.IDNode.Length == 3
					&& (robj.LocationID.IDNode[2].Type == 1029u
					|| robj.LocationID.IDNode[2].Type == 1161u
					|| robj.LocationID.IDNode[2].Type == 1179u
					|| robj.LocationID.IDNode[2].Type == 1176u)
					|| robj.LocationID.IDNode[2].Type == 1194u)
				{
					var tempLocId = new CLocationID(robj.LocationID);
					var t = tempLocId.IDNode;
					Array.Resize(ref t, 2);
					tempLocId.IDNode = t;
					robj.LocationID = tempLocId;
				}
			}
			// Name and serial come from kernel properties 0 and 108 on the possibly shortened
			// location.
			robj.DeviceName = (string)Kernel.GetValue(robj.LocationID, 0u);
			robj.SerialNumber = (string)Kernel.GetValue(robj.LocationID, 108u);
			// PN 3 sets Enable from EP_PV and PN 2 sets LocateTimeout; any other PN fails the
			// conversion after the kernel reads.
			if (eobj.EP.EP_PN == 3)
			{
				robj.Enable = MyConvert.ToByte(eobj.EP.EP_PV);
			}
			else if (eobj.EP.EP_PN == 2)
			{
				robj.LocateTimeout = MyConvert.ToUInt32(eobj.EP.EP_PV);
			}
			else
				return false;

			return true;
		}
	}
}
