/*
 * Converts commands held in EPA form into RmrProtocol_V10 command objects through overloads of
 * CopyEPACmdToRoomRCmd, each chosen by its pair of source and target types. Each overload fills
 * the target passed by ref and returns true when the target is ready; a false result with
 * commandNotSupported set means the command has no RoomR form. The EP overloads share one path: an
 * optional group name is resolved into system numbering, which is written back into the source
 * command's EP_EPT and EP_EPN. That numbering, or a sub-object location, then becomes a location
 * ID through the vtable and Kernel before the property or value is encoded. Gating group
 * membership needs two calls on the same target, first with EP_PN 1 and then with EP_PN 2.
 */
namespace ObroNia
{
    using System;
    using System.Linq;
    using RmrProtocol_V10;
    using Slf;
    using ICSharpCode.SharpZipLib.Zip;

    public partial class CommandConverter
    {
        /// <summary>
        /// copies a disc command in epa form to a roomr form
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <param name="commandNotSupported"></param>
        /// <returns></returns>
        bool CopyEPACmdToRoomRCmd(EvveTor.CDISCCmd eobj, ref RmrProtocol_V10.CDiscovery robj,
            out bool commandNotSupported)
        {
            // The VTable is always rebuilt here with exactly one device entry, whatever the
            // discovery level. Levels 3 and 4 return before that entry is stored.
            commandNotSupported = false;
            robj.DiscoveryLevel = MyConvert.ToByte(eobj.DISC.DISC_LEV);
            robj.Message = eobj.DISC.DISC_MSG;
            robj.StatusMessage = eobj.DISC.DISC_ST;
            robj.VTable.AuthenticationPort = MyConvert.ToUInt16(eobj.DISC.DISC_PA);
            robj.VTable.Count = 1;
            robj.VTable.VTableDevice = new CVTableDevice[1];
            CVTableDevice vdobj = new CVTableDevice();
            string[] splits;

            // DISC_PV is read differently per level. Levels not listed in the switch fall through
            // and store a device with default fields and true.
            switch (MyConvert.ToUInt16(eobj.DISC.DISC_LEV))
            {
                case 0:
                    // At level 0 the whole of DISC_PV is one value, used both as the command's
                    // virtual DID and as the device's family ID.
                    robj.VirtualDID = eobj.DISC.DISC_PV;
                    vdobj.FamilyID = eobj.DISC.DISC_PV;
                    vdobj.DeviceType = 0; // it's a hub not a box
                    break;
                case 1:
                    // Level 1 expects a comma-separated list of serial, model, MAC, version, name,
                    // family ID and virtual DID. With fewer than seven fields the array indexing
                    // throws IndexOutOfRangeException. For example, "S1,M,AA,2.0,Box,F1,V1" fills
                    // all seven fields and leaves LocateLED unset.
                    splits = eobj.DISC.DISC_PV.Split(',');
                    vdobj.SerialNumber = splits[0];
                    // The EPA model text is mapped to a RoomR box model by GetRoomrBoxModelFromEPA
                    // and narrowed to ushort for DeviceType.
                    vdobj.DeviceType =  (ushort)GetRoomrBoxModelFromEPA(splits[1]);
                    vdobj.MacAddress = splits[2];
                    vdobj.Version = splits[3];
                    vdobj.Name = splits[4];
                    vdobj.FamilyID = splits[5];
                    vdobj.VirtualDID = splits[6];

                    // An optional eighth field carries the locate-LED state; it is read with
                    // StringToBoolean, unlike level 2.
                    if (splits.Length >= 8)
                    {
                        vdobj.LocateLED = MyConvert.StringToBoolean(splits[7]);
                    }
                    break;
                case 2:
                    // At level 2 only the first comma-separated field is used, as the locate-LED
                    // flag.
                    splits = eobj.DISC.DISC_PV.Split(',');
                    vdobj.LocateLED = MyConvert.ToBoolean(splits[0]);
                    break;
                // Both levels are reported as unsupported, and robj keeps the level, messages and
                // port already copied above.
                case 3: // too early to do so
                case 4: // this is useless for both timp and roomr
                    commandNotSupported = true;
                    return false;
            }

            // Only reached for levels other than 3 and 4, so the single table slot is filled for
            // those levels alone.
            robj.VTable.VTableDevice[0] = vdobj;
            return true;
        }

        /// <summary>
        /// copies a  fireware update command in epa form to a roomr form
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <param name="commandNotSupported"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CDNLOADCmd eobj, ref RmrProtocol_V10.CFirmwareUpdate robj,
             out bool commandNotSupported)
        {
            // The box name comes from DNLOAD_BXN and the firmware type from the numeric text in
            // DNLOAD_FT.
            commandNotSupported = false;
            robj.Name = eobj.DNLOAD.DNLOAD_BXN;
            robj.FirmwareType = MyConvert.ToUInt16(eobj.DNLOAD.DNLOAD_FT);
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        /// <summary>
        /// copies a  get live value  command in epa form to a roomr form
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <param name="commandNotSupported"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CDNLOADCmd eobj, ref RmrProtocol_V10.CGetLiveValues robj,
              out bool commandNotSupported)
        {
            // For live values the name comes from DNLOAD_PV, not DNLOAD_BXN as in the firmware and
            // file overloads.
            commandNotSupported = false;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;
            return true;
        }

        /// <summary>
        /// copies a  get log  command in epa form to a roomr form
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <param name="commandNotSupported"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CDNLOADCmd eobj, ref RmrProtocol_V10.CGetLog robj,
              out bool commandNotSupported)
        {
            // Same mapping as the live-values overload: message plus DNLOAD_PV as the name.
            commandNotSupported = false;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;
            return true;
        }

        /// <summary>
        /// copies a  set system file  command in epa form to a roomr form
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <param name="commandNotSupported"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CDNLOADCmd eobj, ref RmrProtocol_V10.CSetSystemFileCmd robj,
            out bool commandNotSupported)
        {
            // DNLOAD_BXN names the target box and DNLOAD_PV names the binary file to install.
            commandNotSupported = false;
            robj.Name = eobj.DNLOAD.DNLOAD_BXN;
            robj.BinaryFilename = eobj.DNLOAD.DNLOAD_PV;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        /// <summary>
        /// copies a  transfer file  command in epa form to a roomr form
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <param name="commandNotSupported"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CDNLOADCmd eobj, ref RmrProtocol_V10.CTransferFile robj,
           out bool commandNotSupported)
        {
            // Like the system-file overload, but the file type is also read from DNLOAD_FT and
            // narrowed to a byte.
            commandNotSupported = false;
            robj.Name = eobj.DNLOAD.DNLOAD_BXN;
            robj.BinaryFilename = eobj.DNLOAD.DNLOAD_PV;
            robj.FileType = MyConvert.ToByte(eobj.DNLOAD.DNLOAD_FT);
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        /// <summary>
        /// copies a  run command  command in epa form to a roomr form
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <param name="commandNotSupported"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CEBUSSATUCmd eobj, ref RmrProtocol_V10.CRunCommand robj,
           out bool commandNotSupported)
        {
            // The command type is fixed to InternalSatuCommand; only the message text is taken
            // from the source.
            commandNotSupported = false;
            robj.CommandType = (byte)ECommandType.InternalSatuCommand;
            robj.Message = eobj.EBUSSATU.EBUSSATU_MSG;
            return true;
        }

        /// <summary>
        /// copies a  set value  command in epa form to a roomr form
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <param name="vtable"></param>
        /// <param name="commandNotSupported"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CEPCmd eobj, ref RmrProtocol_V10.CSetValue robj,
          CVTable vtable, out bool commandNotSupported)
        {
            // These flags are filled only when the group-name branch below runs; otherwise they
            // stay false and null.
            commandNotSupported = false;
            robj.Message = eobj.EP.EP_MSG;
            bool foundTimpDeviceType = false;
            bool subObject = false;
            CLocationID subObjLocID = null;

            // A group name, or an EP_EPT and EP_EPN that are both zero, means the target must be
            // resolved by name. For example, empty EP_GN with EP_EPT 0 and EP_EPN 0 still takes
            // this branch. The resolved numbers overwrite the caller's command.
            if (eobj.EP.EP_GN != string.Empty || (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0))
            {
                decimal epn = 0;
                ushort epr = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable,
                    eobj.EP.EP_GN, ref epn, out foundTimpDeviceType, ref subObject, ref subObjLocID, eobj.EP.EP_BN);
                eobj.EP.EP_EPT = epr;
                eobj.EP.EP_EPN = epn;
                // A zero type after resolution means the name matched nothing; it is reported at
                // ErrorLev2.
                if (eobj.EP.EP_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException(
                        "CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format(
                        "Group name {0} not found.", eobj.EP.EP_GN), LogLevel.ErrorLev2);
                }
            }

            // Normal objects get their location from the system numbering tuple plus board, point
            // and point number. Sub-objects derive it from the location returned by group
            // resolution.
            if (!subObject)
            {
                Tuple<byte, ushort, ushort> objId = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(
                    eobj.EP.EP_EPT, eobj.EP.EP_EPN);

                // When the numbering maps to nothing, LocationID keeps whatever value robj already
                // held.
                if (objId != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel,
                        foundTimpDeviceType, objId.Item1, objId.Item2, objId.Item3, eobj.EP.EP_BN,
                        (ushort)eobj.EP.EP_PN, (uint)eobj.EP.EP_EPN);
                }
            }
            else
            {
                robj.LocationID = GetLocIDForSubObject(subObjLocID, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN);
                }
            robj.GroupName = eobj.EP.EP_GN;

            // With neither a location nor a group name there is nothing to address, so the command
            // is reported as unsupported.
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                commandNotSupported = true;
                return false;
            }

            // A missing or empty location is only tolerated for TIMP device types, which get an
            // empty CLocationID. All others are reported and rejected.
            if (robj.LocationID == null || IsEmptyLocId(robj.LocationID))
            {
                if (!foundTimpDeviceType)
                {
                    E2RCommon.ThrowNotImplementedException(
                        "CopyEPACmdToRoomRCmd", string.Format(
                        "Could not find LocationID for the following: " +
                        "{0} {1} {2} {3} {4}", eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN,
                        eobj.EP.EP_PN, eobj.EP.EP_GN), LogLevel.ErrorLev1);
                    return false;
                }
                else
                {
                    robj.LocationID = new CLocationID();
                }
            }

            bool implemented;
            // The property ID is derived from EP_EPT, EP_BN and EP_PN. The location is adjusted
            // and the type is derived before the implemented check, which then rejects unmapped
            // properties as unsupported.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EP.EP_EPT, eobj.EP.EP_BN,
                eobj.EP.EP_PN, out implemented);
            robj.LocationID = AdjustLocationId(robj.LocationID, eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            if (!implemented)
            {
                commandNotSupported = true;
                return false;
            }

            // Any exception while converting the point value makes the method return false instead
            // of propagating.
            try
            {
                if (robj.PropertyID == (ushort)EPropertyId.CoarseGain)
                {
                    // The gain byte from EP_PV is converted by GetCoarseGainFromRoomR, then
                    // encoded like any other value through its string form.
                    byte gain = EPPT2RoomRCommon.GetCoarseGainFromRoomR(MyConvert.ToByte(eobj.EP.EP_PV), false);
                    byte[] valueArray = E2RCommon.GetValueArrayFromString(gain.ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valueArray.Length;
                    robj.ValueArray = valueArray;
                }
                else if ((robj.PropertyID == (ushort)EPropertyId.DeviceLabel) ||
                    (robj.PropertyID == (ushort)EPropertyId.AreaLabel))
                {
                    // Label values are not sent as text: the label is turned into a logical ID
                    // through the Kernel, and that ID is encoded.
                    byte[] valueArray = E2RCommon.GetValueArrayFromString(
                        E2RCommon.GetLogicalIDFromLabel(eobj.EP.EP_PV, this.Kernel).ToString(),
                        robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valueArray.Length;
                    robj.ValueArray = valueArray;
                }
                else if (robj.PropertyID == (ushort)EPropertyId.IOChannelBaudrate)
                {
                    EPPT2RoomRCommon.EBaudRate baudrate;
                    // The enum name is built from the value, e.g. "9600" becomes "baud_9600", and
                    // the match ignores case. If TryParse fails the command is not used.
                    string b = "baud_" + eobj.EP.EP_PV;
                    if (!Enum.TryParse<EPPT2RoomRCommon.EBaudRate>(b, true, out baudrate))
                        return false;
                    // The enum's numeric value, not its name, is encoded as the property value.
                    byte[] valueArray = E2RCommon.GetValueArrayFromString(((int)baudrate).ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valueArray.Length;
                    robj.ValueArray = valueArray;
                }
                else if (robj.PropertyID == (ushort)EPropertyId.BackupServerConnectionStatus)
                {
                    byte[] valueArray = null;
                    // Checks run in order with case-sensitive Contains. "PRIMARY NOT ACTIVE" maps
                    // to 0 because the inactive test wins, "SECONDARY" maps to 2, and any other
                    // text returns false. An empty value also counts as inactive.
                    if (eobj.EP.EP_PV.Contains("NOT_ACTIVE") || eobj.EP.EP_PV.Contains("NOT ACTIVE") ||
                        eobj.EP.EP_PV.Contains("NOT_REGISTERED") || eobj.EP.EP_PV.Contains("not up") || eobj.EP.EP_PV == string.Empty)
                    {
                        valueArray = E2RCommon.GetValueArrayFromString("0", robj.PropertyTypeID);
                    }
                    else if (eobj.EP.EP_PV.Contains("PRIMARY"))
                    {
                        valueArray = E2RCommon.GetValueArrayFromString("1", robj.PropertyTypeID);
                    }
                    else if (eobj.EP.EP_PV.Contains("SECONDARY"))
                    {
                        valueArray = E2RCommon.GetValueArrayFromString("2", robj.PropertyTypeID);
                    }
                    else
                    {
                        return false;
                    }

                    if (valueArray != null)
                    {
                        robj.ValueArrayLength = (uint)valueArray.Length;
                        robj.ValueArray = valueArray;
                    }
                }
                else
                {
                    // All other properties encode EP_PV directly according to the property type
                    // ID.
                    byte[] valueArray = E2RCommon.GetValueArrayFromString(eobj.EP.EP_PV, robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valueArray.Length;
                    robj.ValueArray = valueArray;
                }
            }
            catch
            {
                return false;
            }
            // The group name is kept in the output only when resolution found a TIMP device type.
            if (!foundTimpDeviceType)
            {
                robj.GroupName = string.Empty;
            }
            // For Clp points on a Pm_Extender board, point 1 and points 2 to 7 are reported at
            // ErrorLev1 along with the value. The conversion still returns true.
            if (eobj.EP.EP_EPT == (int)ECPUList.Clp && eobj.EP.EP_BN == (int)EBoardNumbers.Pm_Extender)
            {
                if (eobj.EP.EP_PN == 1)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd",
                        string.Format("CT {0} bfmode is {1}", eobj.EP.EP_EPN, eobj.EP.EP_PV),
                        LogLevel.ErrorLev1);
                }
                // The zone shown is the point number minus one, so EP_PN 3 is logged as zone 2.
                // The location is also written to debug output.
                if (eobj.EP.EP_PN >= 2 && eobj.EP.EP_PN <= 7)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd",
                        string.Format("CT {0} zone {1} is {2}", eobj.EP.EP_EPN, eobj.EP.EP_PN - 1, eobj.EP.EP_PV),
                        LogLevel.ErrorLev1);
                    OutputDebugLocId(robj.LocationID, "CopyEPACmdToRoomRCmd");
                }
            }
            // BlockFarm points on a Pm_Extender board are reported the same way, with the mode at
            // point 4 and zones at points 5 to 10.
            if (eobj.EP.EP_EPT == (int)ECPUList.BlockFarm && eobj.EP.EP_BN == (int)EBoardNumbers.Pm_Extender)
            {
                if (eobj.EP.EP_PN == 4)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd",
                        string.Format("BFM {0} bfmode is {1}", eobj.EP.EP_EPN, eobj.EP.EP_PV),
                        LogLevel.ErrorLev1);
                }
                // Here too the zone is EP_PN minus one, so EP_PN 5 is logged as zone 4.
                if (eobj.EP.EP_PN >= 5 && eobj.EP.EP_PN <= 10)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd",
                        string.Format("BFM {0} zone {1} is {2}", eobj.EP.EP_EPN, eobj.EP.EP_PN - 1, eobj.EP.EP_PV),
                        LogLevel.ErrorLev1);
                    OutputDebugLocId(robj.LocationID, "CopyEPACmdToRoomRCmd");
                }
            }

            return true;
        }

        /// <summary>
        /// copies a  gating group membership  command in epa form to a roomr form
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <param name="vtable"></param>
        /// <param name="commandNotSupported"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CEPCmd eobj, ref RmrProtocol_V10.CGatingGroupMembership robj,
          CVTable vtable, out bool commandNotSupported)
        {
            // This is a two-step conversion: point 1 creates and addresses robj, and point 2
            // completes the same object. Any other point number returns false.
            commandNotSupported = false;

            if (eobj.EP.EP_PN == 1)
            {
                // A fresh object replaces the caller's robj, which is passed by ref, so the
                // location and group ID stay with the caller for the following point-2 call.
                robj = new CGatingGroupMembership();
                robj.Message = eobj.EP.EP_MSG;
                bool foundTimpDeviceType = false;
                bool subObject = false;
                CLocationID subObjLocID = null;

                if (eobj.EP.EP_GN != string.Empty || (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0))
                {
                    decimal epn = 0;
                    ushort epr = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable,
                        eobj.EP.EP_GN, ref epn, out foundTimpDeviceType, ref subObject, ref subObjLocID, eobj.EP.EP_BN);
                    eobj.EP.EP_EPT = epr;
                    eobj.EP.EP_EPN = epn;
                    if (eobj.EP.EP_EPT == 0)
                    {
                        E2RCommon.ThrowNotImplementedException(
                            "CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format(
                            "Group name {0} not found.", eobj.EP.EP_GN), LogLevel.ErrorLev2);
                    }
                }

                if (!subObject)
                {
                    Tuple<byte, ushort, ushort> objId = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(
                        eobj.EP.EP_EPT, eobj.EP.EP_EPN);

                    if (objId != null)
                    {
                        // Unlike the set-value overload, the point number passed for location
                        // lookup is 0 rather than EP_EPN.
                        robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, foundTimpDeviceType,
                            objId.Item1, objId.Item2, objId.Item3, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN, 0);
                    }
                }
                else
                {
                    robj.LocationID = GetLocIDForSubObject(subObjLocID, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN);
                }

                if (robj.LocationID == null)
                {
                    return false;
                }

                if (robj.LocationID == null || IsEmptyLocId(robj.LocationID))
                {
                    if (!foundTimpDeviceType)
                    {
                        E2RCommon.ThrowNotImplementedException(
                            "CopyEPACmdToRoomRCmd", string.Format(
                            "Could not find LocationID for the following: " +
                            "{0} {1} {2} {3} {4}", eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN,
                            eobj.EP.EP_PN, eobj.EP.EP_GN), LogLevel.ErrorLev1);
                        return false;
                    }
                    else
                    {
                        robj.LocationID = new CLocationID();
                    }
                }

                // After the group ID is stored, the method reports not-supported and returns false
                // even though robj is now filled.
                robj.GroupID = MyConvert.ToUInt32(eobj.EP.EP_PV);
                commandNotSupported = true;
                return false;
            }
            else if (eobj.EP.EP_PN == 2)
            {
                // Point 2 depends on an earlier point-1 call having left an addressed object;
                // without it the conversion fails.
                if (robj == null || robj.LocationID == null)
                {
                    return false;
                }

                // The value is inverted: "0" gives AddToList true and a non-zero byte gives false.
                robj.AddToList = !MyConvert.ToBoolean(MyConvert.ToByte(eobj.EP.EP_PV));
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// copies a  identify  command in epa form to a roomr form
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <param name="vtable"></param>
        /// <param name="commandNotSupported"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CEPCmd eobj, ref RmrProtocol_V10.CIdentify robj,
          CVTable vtable, out bool commandNotSupported)
        {
            // Location resolution follows the same steps as the set-value overload, but an
            // identify command has no TIMP fallback for an empty location.
            commandNotSupported = false;
            robj.Message = eobj.EP.EP_MSG;
            bool foundTimpDeviceType = false;
            bool subObject = false;
            CLocationID subObjLocID = null;

            if (eobj.EP.EP_GN != string.Empty || (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0))
            {
                decimal epn = 0;
                ushort epr = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable,
                    eobj.EP.EP_GN, ref epn, out foundTimpDeviceType, ref subObject, ref subObjLocID, eobj.EP.EP_BN);
                eobj.EP.EP_EPT = epr;
                eobj.EP.EP_EPN = epn;
                if (eobj.EP.EP_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException(
                        "CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format(
                        "Group name {0} not found.", eobj.EP.EP_GN), LogLevel.ErrorLev2);
                }
            }

            if (!subObject)
            {
                Tuple<byte, ushort, ushort> objId = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(
                    eobj.EP.EP_EPT, eobj.EP.EP_EPN);

                if (objId != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel,
                        foundTimpDeviceType, objId.Item1, objId.Item2, objId.Item3, eobj.EP.EP_BN,
                        (ushort)eobj.EP.EP_PN, 0);
                }
            }
            else
            {
                robj.LocationID = GetLocIDForSubObject(subObjLocID, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN);
            }

            // A location that could not be mapped at all is reported as unsupported rather than as
            // an error.
            if (robj.LocationID == null)
            {
                commandNotSupported = true;
                return false;
            }

            if (IsEmptyLocId(robj.LocationID))
            {
                E2RCommon.ThrowNotImplementedException(
                    "CopyEPACmdToRoomRCmd", string.Format(
                    "Could not find LocationID for the following: " +
                    "{0} {1} {2} {3} {4}", eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN,
                    eobj.EP.EP_PN, eobj.EP.EP_GN), LogLevel.ErrorLev1);
                return false;
            }

            // Identify targets the device itself. A three-node location ending in an extender, PM
            // module or PM slot is cut to its first two nodes on a new CLocationID, so the lookups
            // below use the parent device.
            if (robj.LocationID.IDNode.Length == 3)
            {
                if (robj.LocationID.IDNode[2].Type == MyCTypeId.EXTENDERID ||
                    robj.LocationID.IDNode[2].Type == MyCTypeId.PMMODULEID ||
                    robj.LocationID.IDNode[2].Type == MyCTypeId.PMSLOTID)
                {
                    CLocationID lid = new CLocationID(robj.LocationID);
                    CIDNode[] nodes = lid.IDNode;
                    Array.Resize<CIDNode>(ref nodes, 2);
                    lid.IDNode = nodes;
                    robj.LocationID = lid;
                }
            }

            // Device name and serial number are read from the Kernel at the final location, and
            // the results are cast to string.
            robj.DeviceName = (string)Kernel.GetValue(robj.LocationID, LocationIDs.DeviceNameField);
            robj.SerialNumber = (string)Kernel.GetValue(robj.LocationID, LocationIDs.HardwareSerialNumber);
            // An empty value disables identify (0); otherwise EP_PV is converted to a byte.
            robj.Enable = eobj.EP.EP_PV == string.Empty ? (byte)0 : MyConvert.ToByte(eobj.EP.EP_PV);
            return true;
        }
    }
}
