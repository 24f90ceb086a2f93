using ZalviVio;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Rr = RmrProtocol_V10;
using System;
using Slf;

using System.Diagnostics;

namespace SellaTia
{
    partial class CommandConverter
    {
        #region Private Methods

        #region ZalviVio Objects
        /// <summary>
        /// Maps a delete-file request: the file type becomes the byte CommandType and the path
        /// value becomes FileName. It always returns true and never flags the command as
        /// unsupported.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CDELFILECmd eobj, ref Rr.CDeleteFiles robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandType = MyConvert.ToByte(eobj.DELFILE.DELFILE_FT);
            robj.FileName = eobj.DELFILE.DELFILE_PV;
            robj.Message = eobj.DELFILE.DELFILE_MSG;
            return true;
        }

        /// <summary>
        /// Builds a discovery command whose VTable always holds exactly one device, filled
        /// differently for each discovery level. Levels 3 and 4 are reported as unsupported. Any
        /// other level not listed in the switch still stores a device with default fields.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CDISCCmd eobj, ref Rr.CDiscovery robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.DiscoveryLevel = MyConvert.ToByte(eobj.DISC.DISC_LEV);
            robj.Message = eobj.DISC.DISC_MSG;
            robj.StatusMessage = eobj.DISC.DISC_ST;
            // The VTable array is sized to one before the level switch. On the unsupported return
            // the array therefore exists, but its single slot is still null.
            robj.VTable.AuthenticationPort = MyConvert.ToUInt16(eobj.DISC.DISC_PA);
            robj.VTable.Count = 1;
            robj.VTable.VTableDevice = new CVTableDevice[1];
            CVTableDevice device = new CVTableDevice();
            string[] discPvStrArr;
            // The level is read a second time, as UInt16, to pick the case. The same field was
            // already narrowed to a byte for DiscoveryLevel above.
            switch (MyConvert.ToUInt16(eobj.DISC.DISC_LEV))
            {
                case 0:
                    // At level 0 the whole value is one identifier. It is used both as the
                    // command's VirtualDID and as the device's FamilyID, and the device type is
                    // forced to 0.
                    robj.VirtualDID = eobj.DISC.DISC_PV;
                    device.FamilyID = eobj.DISC.DISC_PV;
                    device.DeviceType = 0;
                    break;

                case 1:
                    // At level 1 the value is a comma-separated record in a fixed order: serial,
                    // model, MAC, version, name, family, virtual DID, and an optional locate-LED
                    // flag. For example "s,m,a,v,n,f,d" gives seven fields and leaves LocateLED at
                    // its default. Fewer than seven fields makes the indexing throw
                    // IndexOutOfRangeException.
                    discPvStrArr = eobj.DISC.DISC_PV.Split(',');
                    device.SerialNumber = discPvStrArr[0];
                    // The model text is translated to the RoomR box model enumeration before it is
                    // stored as a ushort device type.
                    device.DeviceType = (ushort)GetRoomrBoxModelFromEPA(discPvStrArr[1]);
                    device.MacAddress = discPvStrArr[2];
                    device.Version = discPvStrArr[3];
                    device.Name = discPvStrArr[4];
                    device.FamilyID = discPvStrArr[5];
                    device.VirtualDID = discPvStrArr[6];
                    // The eighth field is optional, so its index is only read when the split
                    // produced at least eight entries.
                    if (discPvStrArr.Length >= 8)
                        device.LocateLED = MyConvert.StringToBoolean(discPvStrArr[7]);
                    break;

                case 2:
                    discPvStrArr = eobj.DISC.DISC_PV.Split(',');
                    // At level 2 only the first comma-separated field is used, as the locate-LED
                    // state. Any later fields are ignored.
                    device.LocateLED = MyConvert.ToBoolean(discPvStrArr[0]);
                    break;
                case 3:
                case 4:
                    commandNotSupported = true;
                    return false;
            }
            robj.VTable.VTableDevice[0] = device;
            return true;
        }

        /// <summary>
        /// Maps a download to a firmware update. DNLOAD_PV is the binary file name, DNLOAD_FT is
        /// widened to a UInt16 firmware type, and DNLOAD_BXN supplies the name.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CDNLOADCmd eobj, ref Rr.CFirmwareUpdate robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = eobj.DNLOAD.DNLOAD_PV;
            robj.FirmwareType = MyConvert.ToUInt16(eobj.DNLOAD.DNLOAD_FT);
            robj.Name = eobj.DNLOAD.DNLOAD_BXN;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        /// <summary>
        /// The same download source becomes a live-values request. Only the message is copied, and
        /// the path value is reused as the name.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CDNLOADCmd eobj, ref Rr.CGetLiveValues robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;
            return true;
        }

        /// <summary>
        /// Builds a log request from a download in the same way as the live-values overload: the
        /// path value becomes Name.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CDNLOADCmd eobj, ref Rr.CGetLog robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;
            return true;
        }

        /// <summary>
        /// A system-file download keeps only the path as BinaryFilename and the message. The file
        /// type and box name are not copied.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CDNLOADCmd eobj, ref Rr.CSetSystemFileCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = eobj.DNLOAD.DNLOAD_PV;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        /// <summary>
        /// A file transfer narrows DNLOAD_FT to a byte FileType, unlike the firmware overload,
        /// which keeps it as UInt16.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CDNLOADCmd eobj, ref Rr.CTransferFile robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;
            robj.FileType = MyConvert.ToByte(eobj.DNLOAD.DNLOAD_FT);
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        /// <summary>
        /// Produces a run command with the fixed CommandType 4. Nothing from the source except its
        /// message is carried over.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CEBUSSATUCmd eobj, ref Rr.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandType = 4;
            robj.Message = eobj.EBUSSATU.EBUSSATU_MSG;
            return true;
        }

        /// <summary>
        /// Converts an absolute set-value command. The steps run in this order: resolve the target
        /// location, derive the property, then encode the value. The method returns false with
        /// commandNotSupported set when RoomR has no equivalent. It returns false with the flag
        /// clear when the location cannot be found or the value cannot be encoded.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CEPCmd eobj, ref Rr.CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.EP.EP_MSG;

            // Filled by group-name resolution. gotLocationId records whether that resolution
            // produced a location, and subObj with locId marks a target that is a sub-object of
            // locId.
            bool gotLocationId = false;
            bool subObj = false;
            CLocationID locId = null;
            // Resolution runs when a group name is given, or when both type and number are zero
            // and the command has no direct address. The resolved type and number are written back
            // into eobj, so the property lookup and AdjustLocationId below see the resolved
            // numbering and not the original.
            if (eobj.EP.EP_GN != string.Empty || (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0))
            {
                decimal epn = 0;
                ushort roomrGroupObjectType = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN, ref epn, out gotLocationId, ref subObj, ref locId);
                eobj.EP.EP_EPT = roomrGroupObjectType;
                eobj.EP.EP_EPN = epn;
                // A resolved type of 0 means the group name matched nothing. This is reported
                // through ThrowNotImplementedException at Error level.
                if (eobj.EP.EP_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format("Group name {0} not found.", eobj.EP.EP_GN), LogLevel.Error);
                }
            }
            if (!subObj)
            {
                // For an ordinary target, the system numbering is split into a triple and passed
                // together with block and parameter numbers to build the location. When the split
                // returns null, LocationID keeps whatever value robj already held.
                Tuple<byte, ushort, ushort> epObject = E2RCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);
                if (epObject != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, gotLocationId, epObject.Item1,
                               epObject.Item2, epObject.Item3, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN);
                }
            }
            else
            {
                // For a sub-object, the parent location from group resolution is narrowed to the
                // specific gate, filter, band or zone by block and parameter number.
                robj.LocationID = GetLocIDForSubObject(locId, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN);
            }
            robj.GroupName = eobj.EP.EP_GN;
            
            if (robj.LocationID == null && robj.GroupName == string.Empty)//Commands for presets are not being implemented
            {
                commandNotSupported = true;
                return false;
            }

            // A missing or node-less location is only tolerated when group resolution supplied
            // one. In that case the target is replaced by an empty CLocationID and the group name
            // identifies it. Without it the failure is logged at Debug level and returned without
            // the unsupported flag.
            if (robj.LocationID == null || IsEmptyLocId(robj.LocationID))
            {
                if (!gotLocationId)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", $"Could not find LocationID for the following: {eobj.EP.EP_EPT} {eobj.EP.EP_EPN} {eobj.EP.EP_BN} {eobj.EP.EP_PN} {eobj.EP.EP_GN}", LogLevel.Debug);
                    return false;
                }
                robj.LocationID = new CLocationID();//this can happen if it is a group set value command
            }
            
            bool success;

            // The property ID is looked up before AdjustLocationId. AdjustLocationId may swap the
            // location to a device part, and it reads the last IDNode, which relies on the
            // non-null location guaranteed just above. The property type is derived from the final
            // property ID.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EP.EP_EPT, eobj.EP.EP_BN, eobj.EP.EP_PN, out success);
            AdjustLocationId(ref robj, eobj);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            // The unsupported flag is raised only after LocationID and the property fields have
            // been written, so robj is left partly filled.
            if (!success)
            {
                commandNotSupported = true;
                return false;
            }
            
            // Any exception from value conversion yields false with commandNotSupported still
            // false. This is how the caller can tell a bad value apart from a missing feature.
            try
            {
                if (robj.PropertyID == 231)//Custom Gain/COARSE_GAIN
                {
                    // The text is parsed as a byte and translated through GetCoarseGainFromRoomR.
                    // The result is turned back into a string so the same encoder as the default
                    // path produces the bytes.
                    byte coarseGain = E2RCommon.GetCoarseGainFromRoomR(MyConvert.ToByte(eobj.EP.EP_PV));
                    byte[] values = E2RCommon.GetValueArrayFromString(coarseGain.ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)values.Length;
                    robj.ValueArray = values;
                }
                else if (robj.PropertyID == 233 || robj.PropertyID == 66136)//LOGICAL_ID/ NU_TX_ID
                {
                    // The value is a label that is resolved through Kernel to a logical ID. That
                    // numeric ID is what gets encoded.
                    byte[] values = E2RCommon.GetValueArrayFromString(E2RCommon.GetLogicalIDFromLabel(eobj.EP.EP_PV, Kernel).ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)values.Length;
                    robj.ValueArray = values;
                }
                else if (robj.PropertyID == 109)//BAUD_RATE
                {
                    EPPT2RoomRCommon.EBaudRate equivalentEnumeration;
                    // The value is prefixed with "baud_" and parsed case-insensitively into
                    // EBaudRate, so "9600" is looked up as "baud_9600". The enumeration's integer
                    // value is then encoded. An unmatched text returns false without raising the
                    // unsupported flag.
                    if (!Enum.TryParse<EPPT2RoomRCommon.EBaudRate>("baud_" + eobj.EP.EP_PV, true, out equivalentEnumeration))
                        return false;
                    byte[] values = E2RCommon.GetValueArrayFromString(((int)equivalentEnumeration).ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)values.Length;
                    robj.ValueArray = values;
                }
                else
                {
                    // Any other property is encoded straight from the text according to its
                    // property type. ValueArrayLength is kept equal to the array length in every
                    // branch.
                    byte[] values = E2RCommon.GetValueArrayFromString(eobj.EP.EP_PV, robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)values.Length;
                    robj.ValueArray = values;
                }
            }
            catch
            {
                return false;
            }
            // Unless the location came from group resolution, the group name is blanked so that
            // RoomR addresses the command by location only.
            if (!gotLocationId)
                robj.GroupName = string.Empty;
            return true;
        }

        /// <summary>
        /// Takes in a CLocationId for a no-user-defined-location subobject and returns the LocationID of the object with more information to send in the command (the type and corresponding id)
        /// </summary>
        /// <param name="locId"></param>
        /// <param name="bn"></param>
        /// <param name="pn"></param>
        /// <returns></returns>
        CLocationID GetLocIDForSubObject(CLocationID locId, decimal bn, ushort pn)
        {
            // Starts from the parent's location. Every unmatched class, data type or parameter
            // number returns the parent unchanged.
            CLocationID RR_locationId = locId;
            // Dispatch is on the exact runtime class name of the Kernel object, so a class whose
            // name is not listed falls through to the parent location. GetObjectFromEPA is called
            // with a different object type number for each class, and its second item chooses the
            // sub-object.
            object obj = Kernel.GetLocalObject(locId);
            string rtype = obj.GetType().Name;
            switch (rtype)
            {
                case "CMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(1, bn, pn).Item2)
                    {
                        case EDataType.DT_CMicGate:
                            // For a gate, parameter 5 keeps the microphone's own location. Every
                            // other gate parameter targets the Gate sub-object.
                            if (pn != 5)
                                RR_locationId = ((CMicrophone)obj).Gate.LocationID;
                            break;
                        case EDataType.DT_CMicFltr:
                            // The block number is converted to a zero-based index into the Filter
                            // array, using the same object type number as the data type lookup.
                            int ind = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                            RR_locationId = ((CMicrophone)obj).Filter[ind].LocationID;
                            break;
                        case EDataType.DT_CMicAGC:
                            RR_locationId = ((CMicrophone)obj).AGC.LocationID;
                            break;
                        case EDataType.DT_CMicNC:
                            RR_locationId = ((CMicrophone)obj).NoiseCancellation.LocationID;
                            break;
                        case EDataType.DT_CMicSig:
                            RR_locationId = ((CMicrophone)obj).SignalGenerator.LocationID;
                            break;
                    }
                    break;
                case "CStandardMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(1, bn, pn).Item2)
                    {
                        case EDataType.DT_CMicAGC:
                            RR_locationId = ((CStandardMicrophone)obj).AGC.LocationID;
                            break;
                        case EDataType.DT_CMicFltr:
                            int ind = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                            RR_locationId = ((CStandardMicrophone)obj).Filter[ind].LocationID;
                            break;
                        case EDataType.DT_CMicGate:
                            if (pn != 5)
                                RR_locationId = ((CStandardMicrophone)obj).Gate.LocationID;
                            break;
                        case EDataType.DT_CMicSig:
                            RR_locationId = ((CStandardMicrophone)obj).SignalGenerator.LocationID;
                            break;
                    }
                    break;
                case "CDialogMicrophone":
                    // Only a gate parameter other than 5 is redirected for this microphone class.
                    // All other data types keep the parent location.
                    if (E2RCommon.GetObjectFromEPA(28, bn, pn).Item2 == EDataType.DT_CMicGate && pn != 5)
                        RR_locationId = ((CDialogMicrophone)obj).Gate.LocationID;
                    break;
                case "COutput":
                    switch (E2RCommon.GetObjectFromEPA(7, bn, pn).Item2)
                    {
                        case EDataType.DT_CMicFltr:
                            int ind = E2RCommon.GetFilterIndexFromBlockNumber(7, bn);
                            RR_locationId = ((COutput)obj).Filter[ind].LocationID;
                            break;
                        case EDataType.DT_CSpkrDly:
                            RR_locationId = ((COutput)obj).Delay.LocationID;
                            break;
                        case EDataType.DT_CSpkrAGC:
                            RR_locationId = ((COutput)obj).Compressor.LocationID;
                            break;
                        case EDataType.DT_CSpkrEQByRef://in RoomR, this command does not contain these subobjects in the command, but it needs to keep track of the EQ band number being targeted
                            // Parameter 1 addresses the graphic equalizer as a whole, and
                            // parameters 2 to 11 map to EQBand[pn - 2]. For example, pn 5 selects
                            // EQBand[3]. Other values keep the output's location.
                            switch (pn)
                            {
                                case 1:
                                    RR_locationId = ((COutput)obj).GraphicEqualizer.LocationID;
                                    break;
                                case 2:
                                    RR_locationId = ((COutput)obj).GraphicEqualizer.EQBand[0].LocationID;
                                    break;
                                case 3:
                                    RR_locationId = ((COutput)obj).GraphicEqualizer.EQBand[1].LocationID;
                                    break;
                                case 4:
                                    RR_locationId = ((COutput)obj).GraphicEqualizer.EQBand[2].LocationID;
                                    break;
                                case 5:
                                    RR_locationId = ((COutput)obj).GraphicEqualizer.EQBand[3].LocationID;
                                    break;
                                case 6:
                                    RR_locationId = ((COutput)obj).GraphicEqualizer.EQBand[4].LocationID;
                                    break;
                                case 7:
                                    RR_locationId = ((COutput)obj).GraphicEqualizer.EQBand[5].LocationID;
                                    break;
                                case 8:
                                    RR_locationId = ((COutput)obj).GraphicEqualizer.EQBand[6].LocationID;
                                    break;
                                case 9:
                                    RR_locationId = ((COutput)obj).GraphicEqualizer.EQBand[7].LocationID;
                                    break;
                                case 10:
                                    RR_locationId = ((COutput)obj).GraphicEqualizer.EQBand[8].LocationID;
                                    break;
                                case 11:
                                    RR_locationId = ((COutput)obj).GraphicEqualizer.EQBand[9].LocationID;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case EDataType.DT_CSpkrLmtr:
                            RR_locationId = ((COutput)obj).Limiter.LocationID;
                            break;
                    }
                    break;
                case "CSpeakerOutput":
                    switch (E2RCommon.GetObjectFromEPA(8, bn, pn).Item2)
                    {
                        case EDataType.DT_CMicFltr:
                            int ind = E2RCommon.GetFilterIndexFromBlockNumber(8, bn);
                            RR_locationId = ((CSpeakerOutput)obj).Filter[ind].LocationID;
                            break;
                        case EDataType.DT_CSpkrDly:
                            RR_locationId = ((CSpeakerOutput)obj).Delay.LocationID;
                            break;
                        case EDataType.DT_CSpkrAGC:
                            RR_locationId = ((CSpeakerOutput)obj).Compressor.LocationID;
                            break;
                        case EDataType.DT_CSpkrEQByRef:
                            // Uses the same parameter-to-band mapping as COutput: 1 is the
                            // equalizer itself and 2 to 11 select EQBand[pn - 2].
                            switch (pn)
                            {
                                case 1:
                                    RR_locationId = ((CSpeakerOutput)obj).GraphicEqualizer.LocationID;
                                    break;
                                case 2:
                                    RR_locationId = ((CSpeakerOutput)obj).GraphicEqualizer.EQBand[0].LocationID;
                                    break;
                                case 3:
                                    RR_locationId = ((CSpeakerOutput)obj).GraphicEqualizer.EQBand[1].LocationID;
                                    break;
                                case 4:
                                    RR_locationId = ((CSpeakerOutput)obj).GraphicEqualizer.EQBand[2].LocationID;
                                    break;
                                case 5:
                                    RR_locationId = ((CSpeakerOutput)obj).GraphicEqualizer.EQBand[3].LocationID;
                                    break;
                                case 6:
                                    RR_locationId = ((CSpeakerOutput)obj).GraphicEqualizer.EQBand[4].LocationID;
                                    break;
                                case 7:
                                    RR_locationId = ((CSpeakerOutput)obj).GraphicEqualizer.EQBand[5].LocationID;
                                    break;
                                case 8:
                                    RR_locationId = ((CSpeakerOutput)obj).GraphicEqualizer.EQBand[6].LocationID;
                                    break;
                                case 9:
                                    RR_locationId = ((CSpeakerOutput)obj).GraphicEqualizer.EQBand[7].LocationID;
                                    break;
                                case 10:
                                    RR_locationId = ((CSpeakerOutput)obj).GraphicEqualizer.EQBand[8].LocationID;
                                    break;
                                case 11:
                                    RR_locationId = ((CSpeakerOutput)obj).GraphicEqualizer.EQBand[9].LocationID;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case EDataType.DT_CSpkrLmtr:
                            RR_locationId = ((CSpeakerOutput)obj).Limiter.LocationID;
                            break;
                    }
                    break;
                case "CTelcoReceive":
                    switch (E2RCommon.GetObjectFromEPA(3, bn, pn).Item2)
                    {
                        // Both data types resolve to the same NoiseCancellation sub-object.
                        case EDataType.DT_CMicNC:
                        case EDataType.DT_CTelRxNCEna:
                            RR_locationId = ((CTelcoReceive)obj).NoiseCancellation.LocationID;
                            break;
                    }
                    break;
                case "CProcBlock":
                    // This class names its parts differently: CompressorObject and DelayObject,
                    // and the filter-bank data type maps to FeedbackElimination.
                    switch (E2RCommon.GetObjectFromEPA(9, bn, pn).Item2)
                    {
                        case EDataType.DT_CMicFltr:
                            int ind = E2RCommon.GetFilterIndexFromBlockNumber(9, bn);
                            RR_locationId = ((CProcBlock)obj).Filter[ind].LocationID;
                            break;
                        case EDataType.DT_CSpkrAGC:
                            RR_locationId = ((CProcBlock)obj).CompressorObject.LocationID;
                            break;
                        case EDataType.DT_CFltrBank:
                            RR_locationId = ((CProcBlock)obj).FeedbackElimination.LocationID;
                            break;
                        case EDataType.DT_CSpkrDly:
                            RR_locationId = ((CProcBlock)obj).DelayObject.LocationID;
                            break;
                    }
                    break;
                case "CBeamFormingMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(13, bn, pn).Item2)
                    {
                        case EDataType.DT_CMicFltr:
                            int ind = E2RCommon.GetFilterIndexFromBlockNumber(13, bn);
                            RR_locationId = ((CBeamFormingMicrophone)obj).Filter[ind].LocationID;
                            break;
                        case EDataType.DT_CMicGate:
                            if (pn != 5)
                                RR_locationId = ((CBeamFormingMicrophone)obj).Gate.LocationID;
                            break;
                        case EDataType.DT_CMicNC:
                            RR_locationId = ((CBeamFormingMicrophone)obj).NoiseCancellation.LocationID;
                            break;
                        case EDataType.DT_CBFMicZone:
                            // Zone parameters 5 to 10 map to BFZone[pn - 5], so pn 7 selects
                            // BFZone[2]. Other parameters keep the microphone's location.
                            switch (pn)
                            {
                                case 5:
                                    RR_locationId = ((CBeamFormingMicrophone)obj).BFZone[0].LocationID;
                                    break;
                                case 6:
                                    RR_locationId = ((CBeamFormingMicrophone)obj).BFZone[1].LocationID;
                                    break;
                                case 7:
                                    RR_locationId = ((CBeamFormingMicrophone)obj).BFZone[2].LocationID;
                                    break;
                                case 8:
                                    RR_locationId = ((CBeamFormingMicrophone)obj).BFZone[3].LocationID;
                                    break;
                                case 9:
                                    RR_locationId = ((CBeamFormingMicrophone)obj).BFZone[4].LocationID;
                                    break;
                                case 10:
                                    RR_locationId = ((CBeamFormingMicrophone)obj).BFZone[5].LocationID;
                                    break;
                            }
                            break;
                    }
                    break;
            }
            return RR_locationId;
        }

        /// <summary>
        /// Treats a location as empty when its IDNode array has no entries. The caller checks for a
        /// null location before calling this, because a null here would throw.
        /// </summary>
        bool IsEmptyLocId(CLocationID locationID)
        {
            if (locationID.IDNode.Length == 0 || locationID.IDNode.Length == 0)
                return true;
            if (locationID.IDNode.Length != locationID.IDNode.Length)
                return true;
            return false;
        }

        /// <summary>
        /// Redirects a resolved set-value location to a part of the owning device for three
        /// specific cases. Each case looks up the device from the current location, and the
        /// location is left as it was when the lookup does not return the expected device class.
        /// </summary>
        void AdjustLocationId(ref Rr.CSetValue robj, CEPCmd eobj)
        {
            // Block 2 on object type 3 moves the target to the device's TelcoConfig location.
            if (eobj.EP.EP_EPT == 3 && eobj.EP.EP_BN == 2)//telco receive object with type TEL_RX_PWR_ON
            {
                CTimpDeviceProps dev;
                dev = E2RCommon.GetRoomRObjectFromLocationId(robj.LocationID, Kernel, true, 1) as CTimpDeviceProps;
                if (dev != null)
                    robj.LocationID = dev.TelcoConfig.LocationID;
            }
            else if (eobj.EP.EP_EPT == 3 && eobj.EP.EP_BN == 1 && (eobj.EP.EP_EPN == 5 || eobj.EP.EP_EPN == 6))//telco receive object with type TEL_RX_RING_ON or TEL_RX_RING_OFF
            {
                CTimpDeviceProps dev;
                dev = E2RCommon.GetRoomRObjectFromLocationId(robj.LocationID, Kernel, true, 1) as CTimpDeviceProps;
                if (dev != null)
                    robj.LocationID = dev.TelcoConfig.LocationID;
            }
            else if (eobj.EP.EP_EPT == 28 && eobj.EP.EP_BN == 8 && robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1137)//Dialog20 transmitter command
            {
                CDialog20DeviceProps dev = E2RCommon.GetRoomRObjectFromLocationId(robj.LocationID, Kernel, true, 1) as CDialog20DeviceProps;
                if (dev != null)
                {
                    // The transmitter is chosen by the last character of the object number's text.
                    // A final 1, 3 or 5 selects Dialog20Transmitter[0], and anything else selects
                    // [1]. For example, 23 picks [0] and 24 picks [1].
                    string sn = eobj.EP.EP_EPN.ToString();
                    sn = sn.Substring(sn.Length - 1);
                    if (sn == "1" || sn == "3" || sn == "5")
                        robj.LocationID = dev.Dialog20Transmitter[0].LocationID;
                    else
                        robj.LocationID = dev.Dialog20Transmitter[1].LocationID;
                }
            }
        }

        /// <summary>
        /// Builds a matrix crosspoint command. The input side comes from the source's system
        /// numbering, and the output reference is found by reference channel number. It always
        /// returns true, even when no output reference matched, in which case OutputRefPropsLocID
        /// keeps its previous value.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CEPCmd eobj, ref Rr.CMatrixCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            var epObject = E2RCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);

            // The input's routable type comes from the channel type in the triple's second item.
            // The logical channel then uses that routable type together with the first and third
            // items.
            robj.OutputRefCpt.InputRoutableType = (short)E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(epObject.Item2), false);
            robj.OutputRefCpt.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(epObject.Item1, (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(epObject.Item3), Kernel, vtable);
            robj.OutputRefCpt.OutputRefCrosspointType = 1; //Default
            // A value of "0" clears the route. Any other value is taken as a reference channel
            // number and searched for in three collections in order, and the first match ends the
            // search.
            if (eobj.EP.EP_PV == "0")
            {
                robj.OutputRefCpt.Route = false;
            }
            else
            {
                robj.OutputRefCpt.Route = true;
                bool foundMatch = false;
                //Reference by number (turned live)
                ushort room_num;
                if (E2RCommon._Outputs.ContainsKey("live"))
                {

                    foreach (CTIMP013Output_Line line in E2RCommon._Outputs["live"])
                    {
                        room_num = line.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN;
                        // The channel is compared as text, so "12" matches channel 12 but "012"
                        // does not.
                        if (room_num.ToString() == eobj.EP.EP_PV)
                        {
                            // The matching output's system number, built with object type 7, is
                            // turned into a location with zero block and parameter. That location
                            // is then compared by Equals against the output references in each
                            // subroom's first audio configuration only.
                            Tuple<byte, ushort, ushort> objData = E2RCommon.GetEPDataFromSystemNumbering(7, line.ID);
                            CLocationID locationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, objData.Item1, objData.Item2, objData.Item3, 0, 0);
                            foreach (CPhysicalRoom pRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom subroom in pRoom.Subrooms)
                                {
                                    foreach (COutputRefProps output in ((CConfig)subroom.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (output.OutputChannelLocationID.Equals(locationID))
                                        {
                                            robj.OutputRefCpt.OutputRefPropsLocID = output.LocationID;
                                            foundMatch = true;
                                            break;
                                        }
                                    }
                                    if (foundMatch)
                                        break;
                                }
                                if (foundMatch)
                                    break;
                            }
                        }
                        // Each nested loop re-checks foundMatch, because a break only leaves the
                        // innermost loop.
                        if (foundMatch)
                            break;
                    }
                }

                // Speakers are searched only when no output matched. The lookup follows the same
                // path as outputs but builds the system number with object type 8.
                if (!foundMatch && E2RCommon._Speakers.ContainsKey("live"))
                {
                    foreach (CTIMP017Speaker speaker in E2RCommon._Speakers["live"])
                    {
                        room_num = speaker.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN;
                        if (room_num.ToString() == eobj.EP.EP_PV)
                        {
                            Tuple<byte, ushort, ushort> objData = E2RCommon.GetEPDataFromSystemNumbering(8, speaker.ID);
                            CLocationID locationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, objData.Item1, objData.Item2, objData.Item3, 0, 0);
                            foreach (CPhysicalRoom pRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom subroom in pRoom.Subrooms)
                                {
                                    foreach (COutputRefProps output in ((CConfig)subroom.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (output.OutputChannelLocationID.Equals(locationID))
                                        {
                                            robj.OutputRefCpt.OutputRefPropsLocID = output.LocationID;
                                            foundMatch = true;
                                            break;
                                        }
                                    }
                                    if (foundMatch)
                                        break;
                                }
                                if (foundMatch)
                                    break;
                            }
                        }
                        if (foundMatch)
                            break;
                    }
                }

                // Virtual references are matched by system number rather than by location. The
                // number is computed from the first IDNode's model ID, converted to a device ID,
                // and the second IDNode's ObjectID plus one, so ObjectID 0 corresponds to number
                // 1.
                if (!foundMatch && E2RCommon._VirtualRefs.ContainsKey("live"))
                {
                    foreach (CTIMP013Virtual_Reference virtual_ref in E2RCommon._VirtualRefs["live"])
                    {
                        room_num = virtual_ref.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN;
                        if (room_num.ToString() == eobj.EP.EP_PV)
                        {
                            foreach (CPhysicalRoom pRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom subroom in pRoom.Subrooms)
                                {
                                    foreach (COutputRefCustomProps customOutput in ((CConfig)subroom.AudioConfigurations[0]).OutputRefCustomPropsArray)
                                    {
                                        decimal eNum = E2RCommon.GetSystemNumbering(E2RCommon.GetFwDidFromModelID(customOutput.LocationID.IDNode[0].ObjectID, Kernel),customOutput.LocationID.IDNode[1].ObjectID + 1);
                                        if (virtual_ref.ID == eNum)
                                        {
                                            robj.OutputRefCpt.OutputRefPropsLocID = customOutput.LocationID;
                                            foundMatch = true;
                                            break;
                                        }
                                    }
                                }
                                if (foundMatch)
                                    break;
                            }
                            if (foundMatch)
                                break;
                        }
                        if (foundMatch)
                            break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Maps a command-file request to a run command with CommandType 1, using the path value as
        /// the command name.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CEPCFCmd eobj, ref Rr.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.EPCF.EPCF_PV;
            robj.CommandType = 1;
            robj.Message = eobj.EPCF.EPCF_MSG;
            return true;
        }

        /// <summary>
        /// Converts a relative set-value command. The location is built directly from the system
        /// numbering and block number, with parameter 0 and no group-name resolution. A null
        /// location returns false without the unsupported flag.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(CEPRCmd eobj, ref Rr.CSetRelativeValue robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            Tuple<byte, ushort, ushort> epObject = E2RCommon.GetEPDataFromSystemNumbering(eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epObject.Item1, epObject.Item2, epObject.Item3, eobj.EPR.EPR_BN, 0);
            robj.GroupName = eobj.EPR.EPR_GN;
            if (robj.LocationID == null)
                return false;
            bool success;
            // The property lookup is passed the object type, as in the absolute form.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EPR.EPR_EPT, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, out success);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            robj.GroupName = eobj.EPR.EPR_GN;
            if (!success)
            {
                commandNotSupported = true;
                return false;
            }
            // Encoding follows the default absolute path with no per-property special cases. The
            // message is assigned inside the try, so a conversion failure leaves it unset and
            // returns false.
            try
            {
                byte[] values = E2RCommon.GetValueArrayFromString(eobj.EPR.EPR_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)values.Length;
                robj.ValueArray = values;
                robj.Message = eobj.EPR.EPR_MSG;
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion
        #endregion
    }
}
