using System;
using System.Collections.Generic;
using System.Globalization;
using SyneLia;
using RmrProtocol_V10;
using Slf;
using static SyneLia.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Constants = RmrProtocol_V10.Constants;

namespace VelviRix
{
    /// <summary>
    /// The copies of the device's commands into room commands that the translations of
    /// ConvertFromEpa call, after the version's neighbours.
    /// </summary>
    partial class CommandConverter
    {
        private bool CopyEPACmdToRoomRCmd(CBOXCmd eobj, ref RmrProtocol_V10.CIPAddressChanged robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.BOX.BOX_MSG; ;

            robj.NewTimpDeviceProps = new CTimpDeviceProps[1];
            robj.NewTimpDeviceProps[0] = new CTimpDeviceProps() { Name = eobj.BOX.BOX_BXN};

            robj.NewTimpDeviceProps[0].EthernetValues[0].DHCPEnable = (eobj.BOX.BOX_PV == "0" ? true : false);

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CBOXCmd eobj, ref RmrProtocol_V10.CIdentify robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            if (Kernel != null)
            {
                robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.BOX.BOX_BXN, (ushort)0x8d, 0, eobj.BOX.BOX_BN, 0, 0);
            }

            if (robj.LocationID == null)
            {
                robj.LocationID = new CLocationID();
            }

            if (eobj.BOX.BOX_BN == 0x12 && eobj.BOX.BOX_PN == 3)
            {
                robj.DeviceName = eobj.BOX.BOX_BXN;
                robj.Enable = MyConvert.ToByte(eobj.BOX.BOX_PV);
            }
            else if (eobj.BOX.BOX_BN == 0x8 && eobj.BOX.BOX_PN == 1)
            {
                robj.DeviceName = eobj.BOX.BOX_BXN;
                robj.SerialNumber = eobj.BOX.BOX_PV;
            }


            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CBOXCmd eobj, ref RmrProtocol_V10.CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.BOX.BOX_BXN, (ushort)0x8d, 0, eobj.BOX.BOX_BN, (ushort)eobj.BOX.BOX_PN, 0);
            if (robj.LocationID == null)
            {
                return false;
            }

            bool propertyFound;
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(0x8d, eobj.BOX.BOX_BN, eobj.BOX.BOX_PN, out propertyFound);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            if (!propertyFound)
            {
                commandNotSupported = true;
                return false;
            }

            try
            {
                if (robj.PropertyID == 109)
                {
                    EPPT2RoomRCommon.EBaudRate bRate;
                    if (!Enum.TryParse<EPPT2RoomRCommon.EBaudRate>("baud_" + eobj.BOX.BOX_PV, true, out bRate))
                        return false;
                    byte[] valArr = E2RCommon.GetValueArrayFromString(((int)bRate).ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valArr.Length;
                    robj.ValueArray = valArr;
                }
                else if (robj.PropertyID == 65943)
                {
                    byte[] valArr;

                    valArr = E2RCommon.GetValueArrayFromString(ConvertEPAModelToProductID(eobj.BOX.BOX_PV), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valArr.Length;
                    robj.ValueArray = valArr;
                }
                else if (robj.PropertyID == 313)
                {
                    bool booleanValue = !(MyConvert.ToBoolean(MyConvert.ToByte(eobj.BOX.BOX_PV)));
                    byte[] valArr = new byte[] {MyConvert.ToByte(booleanValue)};

                    robj.ValueArrayLength = (uint)valArr.Length;
                    robj.ValueArray = valArr;
                }
                else
                {
                    byte[] valArr = E2RCommon.GetValueArrayFromString(eobj.BOX.BOX_PV, robj.PropertyTypeID);

                    robj.ValueArrayLength = (uint)valArr.Length;
                    robj.ValueArray = valArr;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CBXCFCmd eobj, ref RmrProtocol_V10.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.BXCF.BXCF_PV;
            robj.CommandType = 0x0;
            robj.Message = eobj.BXCF.BXCF_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CCLOCKCmd eobj, ref RmrProtocol_V10.CStackDateTimeCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.CLOCK.CLOCK_MSG;

            int month = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MON);
            int day = MyConvert.ToInt32(eobj.CLOCK.CLOCK_DAY);
            int year = MyConvert.ToInt32(eobj.CLOCK.CLOCK_YR);

            int hour = MyConvert.ToInt32(eobj.CLOCK.CLOCK_HR);
            int min = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MN);
            int sec = MyConvert.ToInt32(eobj.CLOCK.CLOCK_SEC);


            DateTime newTime = new DateTime(year, month, day, hour, min, sec);


            robj.Time = (ulong)(newTime.Ticks / 1000 / 10000);


            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CCLRMATRIXCmd eobj, ref RmrProtocol_V10.CClearMatrix robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.CLRMATRIX.CLRMATRIX_MSG;

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CDELFILECmd eobj, ref RmrProtocol_V10.CDeleteFiles robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.CommandType = MyConvert.ToByte(eobj.DELFILE.DELFILE_FT);
            robj.FileName = eobj.DELFILE.DELFILE_BXN;
            robj.Message = eobj.DELFILE.DELFILE_MSG;

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CDNLOADCmd eobj, ref RmrProtocol_V10.CFirmwareUpdate robj,
             out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.DNLOAD.DNLOAD_BXN;
            robj.FirmwareType = MyConvert.ToUInt16(eobj.DNLOAD.DNLOAD_FT);
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CDNLOADCmd eobj, ref RmrProtocol_V10.CGetLiveValues robj,
              out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CDNLOADCmd eobj, ref RmrProtocol_V10.CGetLog robj,
              out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CDNLOADCmd eobj, ref RmrProtocol_V10.CSetSystemFileCmd robj,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.DNLOAD.DNLOAD_BXN;
            robj.BinaryFilename = eobj.DNLOAD.DNLOAD_PV;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CDNLOADCmd eobj, ref RmrProtocol_V10.CTransferFile robj,
           out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.DNLOAD.DNLOAD_BXN;
            robj.BinaryFilename = eobj.DNLOAD.DNLOAD_PV;
            robj.FileType = MyConvert.ToByte(eobj.DNLOAD.DNLOAD_FT);
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CEBUSSATUCmd eobj, ref RmrProtocol_V10.CRunCommand robj,
           out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandType = (byte)ECommandType.InternalSatuCommand;
            robj.Message = eobj.EBUSSATU.EBUSSATU_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CEPCFCmd eobj, ref CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.EPCF.EPCF_PV;
            robj.CommandType = (byte)ERunCommandTypes.User;
            robj.Message = eobj.EPCF.EPCF_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CEPCmd eobj, ref RmrProtocol_V10.CGatingGroupMembership robj,
          CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            if (eobj.EP.EP_PN == 1)
            {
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

                robj.GroupID = MyConvert.ToUInt32(eobj.EP.EP_PV);
                commandNotSupported = true;
                return false;
            }
            else if (eobj.EP.EP_PN == 2)
            {
                if (robj == null || robj.LocationID == null)
                {
                    return false;
                }

                robj.AddToList = !MyConvert.ToBoolean(MyConvert.ToByte(eobj.EP.EP_PV));
            }
            else
            {
                return false;
            }

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CEPCmd eobj, ref RmrProtocol_V10.CIdentify robj,
          CVTable vtable, out bool commandNotSupported)
        {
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

            robj.DeviceName = (string)Kernel.GetValue(robj.LocationID, LocationIDs.DeviceNameField);
            robj.SerialNumber = (string)Kernel.GetValue(robj.LocationID, LocationIDs.HardwareSerialNumber);
            robj.Enable = eobj.EP.EP_PV == string.Empty ? (byte)0 : MyConvert.ToByte(eobj.EP.EP_PV);
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CEPCmd eobj, ref CMatrixCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            string Ref_Name = String.Empty;
            string Ref_Level = String.Empty;
            commandNotSupported = false;
            if ((eobj.EP.EP_EPT == 0) && (eobj.EP.EP_EPN == 0))
            {
                decimal ep_epn = 0;
                bool newSubObject = false;
                CLocationID subLocID = null;
                bool isCTGroup;
                ushort ep_ept = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN, ref ep_epn, out isCTGroup, ref newSubObject, ref subLocID, eobj.EP.EP_BN);
                eobj.EP.EP_EPT = ep_ept;
                eobj.EP.EP_EPN = ep_epn;
            }

            Tuple<byte, ushort, ushort> epType_epSlot_epLevel = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);
            robj.OutputRefCpt.InputRoutableType = (short)E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(epType_epSlot_epLevel.Item2), false);
            uint logChannel = E2RCommon.GetRoomrLogicalChannelFromEPA(epType_epSlot_epLevel.Item1, (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(epType_epSlot_epLevel.Item3), Kernel, vtable);
            if (logChannel == uint.MaxValue)
                return false;
            robj.OutputRefCpt.InputChannelID = logChannel;
            robj.OutputRefCpt.OutputRefCrosspointType = (ushort)EOutputRefCrosspointType.Basic;
            if (eobj.EP.EP_PV == "0")
                robj.OutputRefCpt.Route = false;
            else
            {
                robj.OutputRefCpt.Route = true;
                bool isRefFound = false;
                if(E2RCommon._Outputs.ContainsKey("live"))
                {
                    foreach(CTIMP013Output_Line outObj in E2RCommon._Outputs["live"])
                    {
                        if (outObj.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = outObj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_LABEL;
                            Tuple <byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(7, outObj.ID);
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }
                if (!isRefFound && E2RCommon._Speakers.ContainsKey("live"))
                {
                    foreach (CTIMP017Speaker speakerObj in E2RCommon._Speakers["live"])
                    {
                        if (speakerObj.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = speakerObj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(8, speakerObj.ID);
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }
                if (!isRefFound && E2RCommon._CTSpeakers.ContainsKey("live"))
                {
                    foreach (CTIMP013CT_Beamforming_Speaker speakerObj in E2RCommon._CTSpeakers["live"])
                    {
                        if (speakerObj.TIMP013CT_Beamforming_SpeakerEBUSS.TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = speakerObj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(47, speakerObj.ID);
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }
                if (!isRefFound && E2RCommon._CTHSpeakers.ContainsKey("live"))
                {
                    foreach (CHUD001CTH_Beamforming_Speaker speakerObj in E2RCommon._CTHSpeakers["live"])
                    {
                        if (speakerObj.HUD001CTH_Beamforming_SpeakerEBUSS.HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = speakerObj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(51, speakerObj.ID);
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }
                if (!isRefFound && E2RCommon._HuddleOuts.ContainsKey("live"))
                {
                    foreach (CHUD001HOutput_Line outObj in E2RCommon._HuddleOuts["live"])
                    {
                        if (outObj.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = outObj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(40, outObj.ID);
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }

                if (!isRefFound && E2RCommon._HuddleSpeakers.ContainsKey("live"))
                {
                    foreach (CHUD001HSpeaker speakerObj in E2RCommon._HuddleSpeakers["live"])
                    {
                        if (speakerObj.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = speakerObj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(41, speakerObj.ID);
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }

                if (!isRefFound && E2RCommon._VirtualRefs.ContainsKey("live"))
                    {
                    foreach (CTIMP013Virtual_Reference refObj in E2RCommon._VirtualRefs["live"])
                    {
                        if (refObj.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefCustomProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefCustomPropsArray)
                                    {
                                        decimal sysNumber = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(outRef.LocationID.IDNode[0].ObjectID, Kernel),(uint)outRef.LocationID.IDNode[1].ObjectID +1);

                                        if (refObj.ID == sysNumber)
                                        {
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }
            }
            E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("Creating Ref Command for {0}({1}) and {2}({3}) with route = {4}", eobj.EP.EP_GN, robj.OutputRefCpt.InputChannelID, Ref_Name, Ref_Level, robj.OutputRefCpt.Route), LogLevel.INFO);
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CEPCmd eobj, ref RmrProtocol_V10.CSetValue robj,
          CVTable vtable, out bool commandNotSupported)
        {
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
                        (ushort)eobj.EP.EP_PN, (uint)eobj.EP.EP_EPN);
                }
            }
            else
            {
                robj.LocationID = GetLocIDForSubObject(subObjLocID, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN);
                }
            robj.GroupName = eobj.EP.EP_GN;

            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                commandNotSupported = true;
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

            bool implemented;
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EP.EP_EPT, eobj.EP.EP_BN,
                eobj.EP.EP_PN, out implemented);
            robj.LocationID = AdjustLocationId(robj.LocationID, eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            if (!implemented)
            {
                commandNotSupported = true;
                return false;
            }

            try
            {
                if (robj.PropertyID == (ushort)EPropertyId.CoarseGain)
                {
                    byte gain = EPPT2RoomRCommon.GetCoarseGainFromRoomR(MyConvert.ToByte(eobj.EP.EP_PV), false);
                    byte[] valueArray = E2RCommon.GetValueArrayFromString(gain.ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valueArray.Length;
                    robj.ValueArray = valueArray;
                }
                else if ((robj.PropertyID == (ushort)EPropertyId.DeviceLabel) ||
                    (robj.PropertyID == (ushort)EPropertyId.AreaLabel))
                {
                    byte[] valueArray = E2RCommon.GetValueArrayFromString(
                        E2RCommon.GetLogicalIDFromLabel(eobj.EP.EP_PV, this.Kernel).ToString(),
                        robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valueArray.Length;
                    robj.ValueArray = valueArray;
                }
                else if (robj.PropertyID == (ushort)EPropertyId.IOChannelBaudrate)
                {
                    EPPT2RoomRCommon.EBaudRate baudrate;
                    string b = "baud_" + eobj.EP.EP_PV;
                    if (!Enum.TryParse<EPPT2RoomRCommon.EBaudRate>(b, true, out baudrate))
                        return false;
                    byte[] valueArray = E2RCommon.GetValueArrayFromString(((int)baudrate).ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valueArray.Length;
                    robj.ValueArray = valueArray;
                }
                else if (robj.PropertyID == (ushort)EPropertyId.BackupServerConnectionStatus)
                {
                    byte[] valueArray = null;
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
                    byte[] valueArray = E2RCommon.GetValueArrayFromString(eobj.EP.EP_PV, robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valueArray.Length;
                    robj.ValueArray = valueArray;
                }
            }
            catch
            {
                return false;
            }
            if (!foundTimpDeviceType)
            {
                robj.GroupName = string.Empty;
            }
            if (eobj.EP.EP_EPT == (int)ECPUList.Clp && eobj.EP.EP_BN == (int)EBoardNumbers.Pm_Extender)
            {
                if (eobj.EP.EP_PN == 1)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd",
                        string.Format("CT {0} bfmode is {1}", eobj.EP.EP_EPN, eobj.EP.EP_PV),
                        LogLevel.ErrorLev1);
                }
                if (eobj.EP.EP_PN >= 2 && eobj.EP.EP_PN <= 7)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd",
                        string.Format("CT {0} zone {1} is {2}", eobj.EP.EP_EPN, eobj.EP.EP_PN - 1, eobj.EP.EP_PV),
                        LogLevel.ErrorLev1);
                    OutputDebugLocId(robj.LocationID, "CopyEPACmdToRoomRCmd");
                }
            }
            if (eobj.EP.EP_EPT == (int)ECPUList.BlockFarm && eobj.EP.EP_BN == (int)EBoardNumbers.Pm_Extender)
            {
                if (eobj.EP.EP_PN == 4)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd",
                        string.Format("BFM {0} bfmode is {1}", eobj.EP.EP_EPN, eobj.EP.EP_PV),
                        LogLevel.ErrorLev1);
                }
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

        private bool CopyEPACmdToRoomRCmd(CEPRCmd eobj, ref CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.EPR.EPR_MSG;
            bool isSet = false;
            bool newSubObject = false;
            CLocationID subLocID = null;
            if ((eobj.EPR.EPR_GN != string.Empty) || ((eobj.EPR.EPR_EPT == 0) && (eobj.EPR.EPR_EPN == 0)))
            {
                decimal ep_epn = 0;
                ushort ep_ept = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EPR.EPR_GN, ref ep_epn, out isSet, ref newSubObject, ref subLocID, eobj.EPR.EPR_BN);

                eobj.EPR.EPR_EPT = ep_ept;
                eobj.EPR.EPR_EPN = ep_epn;
                if (eobj.EPR.EPR_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPRCmd)", string.Format("Group name {0} not found.", eobj.EPR.EPR_GN), LogLevel.Warn);
                }
            }

            if (!newSubObject)
            {
                Tuple<byte, ushort, ushort> epInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN);
                if (epInfo != null)
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isSet,
                        epInfo.Item1, epInfo.Item2, epInfo.Item3,
                        eobj.EPR.EPR_BN, (ushort)eobj.EPR.EPR_PN, 0);
            }
            else
                robj.LocationID = GetLocIDForSubObject(subLocID, eobj.EPR.EPR_BN, (ushort)eobj.EPR.EPR_PN);

            robj.GroupName = eobj.EPR.EPR_GN;

            if (robj.LocationID == null && robj.GroupName == String.Empty)
            {
                commandNotSupported = true;
                return false;
            }
            else if (robj.LocationID == null || IsEmptyLocId(robj.LocationID))
            {
                if (!isSet)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("Could not find LocationID for the following: {0} {1} {2} {3} {4}",
                        eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, eobj.EPR.EPR_GN), LogLevel.INFO);
                    return false;
                }
                else
                    robj.LocationID = new CLocationID();
            }

            bool isSupported;
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EPR.EPR_EPT, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, out isSupported);
            robj.LocationID = AdjustLocationId(robj.LocationID, eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN, eobj.EPR.EPR_BN);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            robj.GroupName = eobj.EPR.EPR_GN;

            if (!isSupported)
            {
                commandNotSupported = true;
                return false;
            }

            try
            {
                byte[] valueArray = E2RCommon.GetValueArrayFromString(eobj.EPR.EPR_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }
            catch
            {
                return false;
            }

            if (!isSet)
            {
                robj.GroupName = string.Empty;
            }

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CFACTORYDEFAULTCmd eobj, ref CSystemDefault robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CFBECmd eobj, ref CFeedbackControl robj, CVTable vtable, out bool commandNotSupported)
        {
            bool ret = true;
            commandNotSupported = false;
            robj.FeedbackCommand = (byte)eobj.FBE.FBE_FBEO;
            robj.Message = eobj.FBE.FBE_MSG;
            bool isSet = false;
            bool newSubObject = false;
            CLocationID subLocID = null;
            if ((eobj.FBE.FBE_GN != string.Empty) || ((eobj.FBE.FBE_EPT == 0) && (eobj.FBE.FBE_EPN == 0)))
            {
                decimal ep_epn = 0;
                eobj.FBE.FBE_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.FBE.FBE_GN, ref ep_epn, out isSet, ref newSubObject, ref subLocID, 0);
                eobj.FBE.FBE_EPN = ep_epn;
            }
            if (!newSubObject)
            {
                Tuple<byte, ushort, ushort> epInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);

                if (epInfo != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isSet,
                        epInfo.Item1, epInfo.Item2, epInfo.Item3,
                        (uint)EPlaneEBUSS.FEEDBACK_NOTCH_ARRAY, 0, 0);
                    if (robj.LocationID == null)
                        robj.LocationID = new CLocationID();
                }
            }
            else
                robj.LocationID = GetLocIDForSubObject(subLocID, (uint)EPlaneEBUSS.FEEDBACK_NOTCH_ARRAY, 0);

            if (isSet)
                robj.GroupName = eobj.FBE.FBE_GN;
            if (robj.LocationID == null && robj.GroupName == String.Empty)
            {
                return false;
            }
            switch (robj.FeedbackCommand)
            {
                case (byte)EFeedbackCommands.SetFbFrq:
                case (byte)EFeedbackCommands.ClearFbFrq:
                case (byte)EFeedbackCommands.ClearAllFbFrq:
                case (byte)EFeedbackCommands.AutoSweepFbFrq:
                case (byte)EFeedbackCommands.ClearSomeFbFrq:
                    break;
                case (byte)EFeedbackCommands.FrqReport:
                    robj.FeedbackNotch = GetFeedbackNotchesFromReport(eobj.FBE.FBE_PV, robj.LocationID);
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback node report {0}", eobj.FBE.FBE_PV), LogLevel.INFO);
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        private bool CopyEPACmdToRoomRCmd(CFBECmd eobj, ref CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            bool ret = true;
            commandNotSupported = false;
            robj.Message = eobj.FBE.FBE_MSG;
            bool isSet = false;
            bool newSubObject = false;
            CLocationID subLocID = null;
            if ((eobj.FBE.FBE_GN != string.Empty) || ((eobj.FBE.FBE_EPT == 0) && (eobj.FBE.FBE_EPN == 0)))
            {
                decimal ep_epn = 0;
                eobj.FBE.FBE_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.FBE.FBE_GN, ref ep_epn, out isSet, ref newSubObject, ref subLocID, 0);
                eobj.FBE.FBE_EPN = ep_epn;
            }
            if (!newSubObject)
            {
                var EpInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);

                if (EpInfo != null)
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isSet,
                        EpInfo.Item1, EpInfo.Item2, EpInfo.Item3,
                        (uint)EPlaneEBUSS.FEEDBACK_NOTCH_ARRAY, 0, 0);
            }
            else
                robj.LocationID = GetLocIDForSubObject(subLocID, (uint)EPlaneEBUSS.FEEDBACK_NOTCH_ARRAY, 0);

            if (isSet)
                robj.GroupName = eobj.FBE.FBE_GN;

            if (robj.LocationID == null && robj.GroupName == String.Empty)
            {
                return false;
            }

            switch (MyConvert.ToByte(eobj.FBE.FBE_FBEO))
            {
                case (byte)EFeedbackCommands.SetMin:
                    robj.PropertyID = (uint)Constants.EProperties.FEEDBACK_FRQ_MIN;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (Constants.EProperties.FEEDBACK_FRQ_MIN).ToString()), LogLevel.INFO);
                    break;
                case (byte)EFeedbackCommands.SetDwell:
                    robj.PropertyID = (uint)RmrProtocol_V10.Constants.EOverriddenProperties.FREQUENCY;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (RmrProtocol_V10.Constants.EOverriddenProperties.FREQUENCY).ToString()), LogLevel.INFO);
                    break;
                case (byte)EFeedbackCommands.SetGain:
                    robj.PropertyID =(uint) RmrProtocol_V10.Constants.EOverriddenProperties.GAIN;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (RmrProtocol_V10.Constants.EOverriddenProperties.GAIN).ToString()), LogLevel.INFO);
                    break;
                case (byte)EFeedbackCommands.SetWidth:
                    robj.PropertyID = (uint)RmrProtocol_V10.Constants.EOverriddenProperties.WIDTH;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (RmrProtocol_V10.Constants.EOverriddenProperties.WIDTH).ToString()), LogLevel.INFO);
                    break;
                case (byte)EFeedbackCommands.SetRolloff:
                    robj.PropertyID = (uint)RmrProtocol_V10.Constants.EOverriddenProperties.ROLLOFF;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (RmrProtocol_V10.Constants.EOverriddenProperties.ROLLOFF).ToString()), LogLevel.INFO);
                    break;
            }

            try
            {
                robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
                byte[] valueArray = E2RCommon.GetValueArrayFromString(eobj.FBE.FBE_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }
            catch
            {
                return false;
            }

            return ret;
        }

        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CClearFilter robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupName = false;

            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                groupName = true;
            }

            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                return false;
            }


            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CCrossoverFilterCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool hasGroupName = false;
            if ((eobj.FILTER.FILTER_EPT == 0) && (eobj.FILTER.FILTER_EPN == 0))
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                hasGroupName = true;
            }

            decimal Filter_Block_Number = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);
            Tuple<byte, ushort, ushort> epInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, hasGroupName,
                epInfo.Item1, epInfo.Item2, epInfo.Item3,
                Filter_Block_Number, 0, 0);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
                return false;
            robj.Type = (uint)MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Slope = MyConvert.ToDecimal(eobj.FILTER.FILTER_SLOPE);
            robj.FilterSubType = MyConvert.ToUInt16(eobj.FILTER.FILTER_SFT);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CHornFilterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupName = false;

            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                groupName = true;
            }

            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CNotchFilterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupName = false;

            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                groupName = true;
            }

            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Bandwidth = MyConvert.ToDecimal(eobj.FILTER.FILTER_BW);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CPassFilterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupName = false;

            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                groupName = true;
            }

            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Type = (uint)MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CPeqFilterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupName = false;

            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                groupName = true;
            }

            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.FilterGain = MyConvert.ToDecimal(eobj.FILTER.FILTER_GAIN);
            robj.Bandwidth = MyConvert.ToDecimal(eobj.FILTER.FILTER_BW);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CShelvingFilterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupName = false;

            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                groupName = true;
            }

            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Type = (uint)MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.FilterGain = MyConvert.ToDecimal(eobj.FILTER.FILTER_GAIN);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CGATECmd eobj, ref RmrProtocol_V10.CGatePresenceCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Enable = eobj.GATE.GATE_TOV > 1 ? (byte)1 : (byte)0;
            robj.Message = eobj.GATE.GATE_MSG;

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CGATEREPORTCmd eobj, ref RmrProtocol_V10.CGatePresenceCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            String BlockName = eobj.GATEREPORT.GATEREPORT_BXN;
            Dictionary<ushort, List<byte>> gate_presence = GetPresenceList(eobj.GATEREPORT.GATEREPORT_PV, true);

            List<RmrProtocol_V10.CGatePresence> gatePresenceList = new List<RmrProtocol_V10.CGatePresence>();
            foreach (var gate_presence_item in gate_presence)
            {
                for (ushort index = 0; index < gate_presence_item.Value.Count; index++)
                {
                    RmrProtocol_V10.CGatePresence gate_item = new RmrProtocol_V10.CGatePresence();
                    gate_item.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, BlockName,
                        gate_presence_item.Key, (ushort)(index + 1), 0, 0, 0);
                    if (gate_item.LocationID != null)
                    {
                        gate_item.ID = gate_item.LocationID.IDNode[0].ObjectID;
                        gate_item.PresenceValue = gate_presence_item.Value[index];

                        gatePresenceList.Add(gate_item);
                    }
                }
            }

            robj.GatePresence = new RmrProtocol_V10.CGatePresence[gatePresenceList.Count];
            for (int index = 0; index < gatePresenceList.Count; index++)
            {
                robj.GatePresence[index] = gatePresenceList[index];
            }

            robj.Enable = eobj.GATEREPORT.GATEREPORT_TOV <= 1 ? (byte)0 : (byte)1;

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CGGMICCmd eobj, ref RmrProtocol_V10.CSetValue robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(10000, eobj.GGMIC.GGMIC_GGN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epData.Item1, epData.Item2, epData.Item3, eobj.GGMIC.GGMIC_BN, 0, 0);

            if (robj.LocationID == null)
            {
                return false;
            }

            bool knownProperty;
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(10000, eobj.GGMIC.GGMIC_BN, eobj.GGMIC.GGMIC_PN, out knownProperty);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            if (!knownProperty)
            {
                commandNotSupported = true;
                return false;
            }
            try
            {
                byte[] valueArray;
                if (robj.PropertyID == 124)
                {
                    uint val;
                    if (uint.TryParse(eobj.GGMIC.GGMIC_PV, out val))
                    {
                        uint newVal = (uint)(val == 0 ? -2 : -1);
                        valueArray = E2RCommon.GetValueArrayFromString(newVal.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        valueArray = E2RCommon.GetValueArrayFromString(GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);
                    }
                }
                else if (robj.PropertyID == 125)
                {
                    uint val;
                    if (uint.TryParse(eobj.GGMIC.GGMIC_PV, out val))
                    {
                        var newVal = val == 96 ? 255 : val;
                        valueArray = E2RCommon.GetValueArrayFromString(newVal.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        valueArray = E2RCommon.GetValueArrayFromString(GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);
                    }
                }
                else
                {
                    byte val;
                    if (byte.TryParse(eobj.GGMIC.GGMIC_PV, out val))
                    {
                        valueArray = E2RCommon.GetValueArrayFromString(val.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        valueArray = E2RCommon.GetValueArrayFromString(GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);
                    }
                }
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }
            catch
            {
                return false;
            }
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CGPCmd eobj, ref RmrProtocol_V10.CDanteGlobalPortCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.GP.GP_MSG;

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CGPIOATUCmd eobj, ref RmrProtocol_V10.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.CommandType = (byte)RmrProtocol_V10.CRunCommand.CommandTypeEnum.Macro;
            robj.Message = eobj.GPIOATU.GPIOATU_MSG;

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CHEARTBEATCmd eobj, ref RmrProtocol_V10.CHeartBeat robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.HEARTBEAT.HEARTBEAT_MSG;

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CLEVELCmd eobj, ref RmrProtocol_V10.CMeterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Count = 1;
            robj.Enable = (byte)(eobj.LEVEL.LEVEL_TOV <= 1 ? 0 : 1);
            robj.Message = eobj.LEVEL.LEVEL_MSG;
            robj.Meter = new RmrProtocol_V10.CMeter[robj.Count];
            robj.Meter[0] = new RmrProtocol_V10.CMeter();

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.LEVEL.LEVEL_EPT, eobj.LEVEL.LEVEL_EPN);
            robj.Meter[0].LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epData.Item1, epData.Item2, epData.Item3, 0, 0, 0);
            if (robj.Meter[0].LocationID == null)
            {
                return false;
            }

            robj.Meter[0].MeterType = MyConvert.ToByte(eobj.LEVEL.LEVEL_MT);
            robj.Meter[0].Level = MyConvert.ToDecimal(eobj.LEVEL.LEVEL_PV);
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CLEVELPRESENTCmd eobj, ref RmrProtocol_V10.CAudioPresenceCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            String BlockName = eobj.LEVELPRESENT.LEVELPRESENT_BXN;
            Dictionary<ushort, List<byte>> audio_levels = GetPresenceList(eobj.LEVELPRESENT.LEVELPRESENT_PV, true);

            List<RmrProtocol_V10.CAudioPresence> audioPresenceList = new List<RmrProtocol_V10.CAudioPresence>();
            foreach (var gate_presence_item in audio_levels)
            {
                for (ushort index = 0; index < gate_presence_item.Value.Count; index++)
                {
                    RmrProtocol_V10.CAudioPresence gate_item = new RmrProtocol_V10.CAudioPresence();
                    gate_item.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, BlockName,
                        gate_presence_item.Key, (ushort)(index + 1), 0, 0, 0);
                    if (gate_item.LocationID != null)
                    {
                        gate_item.ID = gate_item.LocationID.IDNode[gate_item.LocationID.IDNode.Length - 1].ObjectID;
                        gate_item.PresenceValue = gate_presence_item.Value[index];

                        audioPresenceList.Add(gate_item);
                    }
                }
            }

            robj.AudioPresence = audioPresenceList.ToArray();

            robj.Enable = eobj.LEVELPRESENT.LEVELPRESENT_TOV <= 1 ? (byte)0 : (byte)1;

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CLEVELTABLECmd eobj, ref RmrProtocol_V10.CMeterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            string[] values = eobj.LEVELTABLE.LEVELTABLE_PV.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            robj.Enable = (byte)(eobj.LEVELTABLE.LEVELTABLE_TOV <= 1 ? 0 : 1);
            robj.Message = eobj.LEVELTABLE.LEVELTABLE_MSG;
            robj.ReportNumber = MyConvert.ToByte(eobj.LEVELTABLE.LEVELTABLE_TN);
            ushort numElements = MyConvert.ToUInt16(eobj.LEVELTABLE.LEVELTABLE_NE);

            E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Got meters for: " + eobj.LEVELTABLE.LEVELTABLE_PV, LogLevel.Trace);

            int valueIndex = 0;
            List<RmrProtocol_V10.CMeter> meterList = new List<RmrProtocol_V10.CMeter>();
            for (int i = 0; i < numElements; i++)
            {
                decimal epType = MyConvert.ToDecimal(values[valueIndex++]);
                decimal epNumber = MyConvert.ToDecimal(values[valueIndex++]);

                Tuple<byte, ushort, ushort> epData =
                            EPPT2RoomRCommon.GetEPDataFromSystemNumbering(epType, epNumber);
                RmrProtocol_V10.CMeter newMeter = new RmrProtocol_V10.CMeter();

                newMeter.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epData.Item1, epData.Item2, epData.Item3, 0, 0, 0);
                if (newMeter.LocationID != null)
                {
                    newMeter.ID = newMeter.LocationID.IDNode[0].ObjectID;
                    newMeter.MeterType = MyConvert.ToByte(values[valueIndex++]);
                    string hexVal = values[valueIndex++];
                    newMeter.Level = sbyte.Parse(hexVal, NumberStyles.HexNumber);

                    meterList.Add(newMeter);
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CLEVELTABLECmd",
                        String.Format(
                            "Could not find destination object for {0}", epData.ToString()), LogLevel.DevError);
                    valueIndex += 2;
                }
            }

            valueIndex = 0;
            robj.Count = (ushort)meterList.Count;
            robj.Meter = new RmrProtocol_V10.CMeter[robj.Count];

            foreach (RmrProtocol_V10.CMeter meter in meterList)
            {
                robj.Meter[valueIndex++] = meter;
            }

            if (robj.Count == 1 && robj.Meter[0] == null)
            {
                robj.Meter[0] = new RmrProtocol_V10.CMeter();
            }


            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CLOADSTATCmd eobj, ref RmrProtocol_V10.CFirmwareUpgradeStatus robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.PercentComplete = MyConvert.ToByte(eobj.LOADSTAT.LOADSTAT_PV);
            robj.Message = eobj.LOADSTAT.LOADSTAT_MSG;

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CMCCFCmd eobj, ref RmrProtocol_V10.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.CommandName = eobj.MCCF.MCCF_PV;
            robj.CommandType = (byte)RmrProtocol_V10.CRunCommand.CommandTypeEnum.UI;
            robj.Message = eobj.MCCF.MCCF_MSG;

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CMETERCmd eobj, ref RmrProtocol_V10.CMeterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Count = 1;
            robj.Enable = (byte)(eobj.METER.METER_TOV <= 1 ? 0 : 1);
            robj.Message = eobj.METER.METER_MSG;
            robj.Meter = new RmrProtocol_V10.CMeter[robj.Count];
            robj.Meter[0] = new RmrProtocol_V10.CMeter();

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.METER.METER_EPT, eobj.METER.METER_EPN);
            robj.Meter[0].LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epData.Item1, epData.Item2, epData.Item3, 0, 0, 0);
            if (robj.Meter[0].LocationID == null)
            {
                return false;
            }

            robj.Meter[0].MeterType = MyConvert.ToByte(eobj.METER.METER_MT);

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CMETERPRESENTCmd eobj, ref RmrProtocol_V10.CAudioPresenceCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = eobj.METERPRESENT.METERPRESENT_TOV > 1 ? (byte)1 : (byte)0;
            robj.Message = eobj.METERPRESENT.METERPRESENT_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CMETERTABLECmd eobj, ref RmrProtocol_V10.CMeterCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Count = 0;
            robj.Enable = (byte)(eobj.METERTABLE.METERTABLE_TOV > 1 ? 1 : 0);
            robj.Message = eobj.METERTABLE.METERTABLE_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CMTCFCmd eobj, ref RmrProtocol_V10.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.CommandName = eobj.MTCF.MTCF_PV;
            robj.CommandType = (byte)RmrProtocol_V10.CRunCommand.CommandTypeEnum.Macro;
            robj.Message = eobj.MTCF.MTCF_MSG;

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CMTXCmd eobj, ref RmrProtocol_V10.CMatrixCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            decimal groupId;
            groupId = 0;
            bool IGroupName = false;
            bool OGroupName = false;
            bool IisVirtual = false;
            bool OisVirtual = false;
            RmrProtocol_V10.CLocationID inputVcLocID = null;
            RmrProtocol_V10.CLocationID outputVcLocID = null;

            if (eobj.MTX.MTX_IG != string.Empty)
            {
                eobj.MTX.MTX_EPTI = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.MTX.MTX_IG,
                    ref groupId, out IGroupName, ref IisVirtual, ref inputVcLocID, 0);
                eobj.MTX.MTX_EPNI = groupId;
            }

            if (eobj.MTX.MTX_OG != string.Empty)
            {
                eobj.MTX.MTX_EPTO = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.MTX.MTX_OG,
                    ref groupId, out OGroupName, ref OisVirtual, ref outputVcLocID, 0);
                eobj.MTX.MTX_EPNO = groupId;
            }

            Tuple<byte, ushort, ushort> iepData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.MTX.MTX_EPTI, eobj.MTX.MTX_EPNI);
            Tuple<byte, ushort, ushort> oepData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.MTX.MTX_EPTO, eobj.MTX.MTX_EPNO);

            if (oepData.Item2 == 16)
            {
                robj.MatrixCmdType = (byte)RmrProtocol_V10.CMatrixCmd.CommandTypeEnum.SetCrosspointRef;
                robj.OutputRefCpt.OutputRefCrosspointType = (ushort)RmrProtocol_V10.CChannelFeature.CrosspointTypeEnum.Route;
                if (!OisVirtual)
                {
                    robj.OutputRefCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, oepData.Item1, oepData.Item2, oepData.Item3, 0, 0, 0);
                }
                else
                {
                    robj.OutputRefCpt.OutputRefPropsLocID = outputVcLocID;
                }

                robj.OutputRefCpt.InputRoutableType = (short)E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(iepData.Item2), false);

                if (IisVirtual)
                {
                    var obj = Kernel.GetLocalObject(inputVcLocID);
                    if (obj != null)
                    {
                        robj.OutputRefCpt.InputChannelID = ((RmrProtocol_V10.IRChannel)obj).ModelID;
                    }
                    else
                    {
                        robj.OutputRefCpt.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(iepData.Item1, (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(iepData.Item3), Kernel, vtable);
                    }
                }
                else
                {
                    robj.OutputRefCpt.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(iepData.Item1,
                        (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(iepData.Item3), Kernel, vtable);
                }

                robj.OutputRefCpt.Route = MyConvert.ToBoolean(MyConvert.ToByte(eobj.MTX.MTX_CPE));
            }
            else
            {
                if (iepData.Item2 != 0 && iepData.Item3 != 0)
                {
                    robj.Crosspoint.InputRoutableType = E2RCommon
                        .ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(iepData.Item2), false);

                    if (IisVirtual)
                    {
                        var obj = Kernel.GetLocalObject(inputVcLocID);
                        if (obj != null)
                        {
                            robj.Crosspoint.InputChannelID = ((RmrProtocol_V10.IRChannel)obj).ModelID;
                        }
                        else
                        {
                            robj.Crosspoint.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(iepData.Item1,
                                robj.Crosspoint.InputRoutableType, MyConvert.ToUInt32(iepData.Item3), Kernel, vtable);
                        }
                    }
                    else
                    {
                        robj.Crosspoint.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(iepData.Item1,
                            robj.Crosspoint.InputRoutableType, MyConvert.ToUInt32(iepData.Item3), Kernel, vtable);
                    }
                }

                if (oepData.Item2 != 0 && oepData.Item3 != 0)
                {
                    robj.Crosspoint.OutputRoutableType = E2RCommon
                        .ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(oepData.Item2), true);
                    if (OisVirtual)
                    {
                        var obj = Kernel.GetLocalObject(outputVcLocID);
                        if (obj != null)
                        {
                            robj.Crosspoint.OutputChannelID = ((RmrProtocol_V10.IRChannel)obj).ModelID;
                        }
                        else
                        {
                            robj.Crosspoint.OutputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(oepData.Item1,
                                robj.Crosspoint.OutputRoutableType, MyConvert.ToUInt32(oepData.Item3), Kernel, vtable);
                        }
                    }
                    else
                    {
                        robj.Crosspoint.OutputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(oepData.Item1,
                            robj.Crosspoint.OutputRoutableType, MyConvert.ToUInt32(oepData.Item3), Kernel, vtable);
                    }
                }
                bool use = eobj.MTX.MTX_CPE != ".";
                robj.UseMute = use;
                robj.Crosspoint.Mute = MyConvert.ToByte(eobj.MTX.MTX_CPE) == 0 ? (byte)1 : (byte)0;

                robj.Crosspoint.CrosspointType = GetCrosspointType(MyConvert.ToUInt16(eobj.MTX.MTX_CPAT));
                if (eobj.MTX.MTX_CPAV == ".")
                {
                    robj.UseAttenuation = false;
                }
                else
                {
                    robj.Crosspoint.Attenuation = MyConvert.ToDecimal(eobj.MTX.MTX_CPAV);
                }
            }

            robj.Message = eobj.MTX.MTX_MSG;
            if (IGroupName)
            {
                robj.InputGroupName = eobj.MTX.MTX_IG;
            }
            if (OGroupName)
            {
                robj.OutputGroupName = eobj.MTX.MTX_OG;
            }

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CPLNCmd eobj, ref RmrProtocol_V10.CStackChanged robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            robj.Message = eobj.PLN.PLN_PV;
            if (string.IsNullOrWhiteSpace(eobj.PLN.PLN_PV))
            {
                robj.StackChangedEvent = (byte)CParkevents.Stack_Changed_event_delete_device;
            }
            else
            {
                try
                {
                    robj.StackChangedEvent = (byte)CParkevents.Stack_Changed_event_detected_change;
                    string[] deviceStringArray = eobj.PLN.PLN_PV.Split(',');
                    if (deviceStringArray.Length >= 2)
                    {
                        robj.DeviceType = E2RCommon.GetRoomRObjectEnumFromEPA(deviceStringArray[1]);
                    }
                }
                catch (Exception ex)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CPLNCmd", "string array processing threw exception: " + ex.Message + ". string was " + eobj.PLN.PLN_PV, LogLevel.Heavy);
                    retVal = false;
                }
            }
            if (retVal)
            {
                try
                {
                    CTimpDeviceProps TDO = E2RCommon.GetTimpDeviceFromEPA(vtable, Kernel, eobj.PLN.PLN_BXN);
                    CHuddleDeviceProps HDO = E2RCommon.GetHuddleDeviceFromEPA(vtable, Kernel, eobj.PLN.PLN_BXN);
                    if (TDO != null)
                    {
                        robj.LocationID = new CLocationID(TDO.LocationID);
                    }
                    if (HDO != null)
                    {
                        robj.LocationID = new CLocationID(HDO.LocationID);
                    }
                }
                catch (Exception ex)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CPLNCmd", "get device threw exception: " + ex.Message + ". string was " + eobj.PLN.PLN_BXN, LogLevel.Heavy);
                    retVal = false;
                }
            }
            return retVal;
        }

        private bool CopyEPACmdToRoomRCmd(CRAMPCmd eobj, ref RmrProtocol_V10.CRamp robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool isLocal = false;
            bool convertedFromString = false;
            CLocationID localid = null;
            if (eobj.RAMP.RAMP_GN != string.Empty || (eobj.RAMP.RAMP_EPT == 0 && eobj.RAMP.RAMP_EPN == 0))
            {
                decimal EPN;
                EPN = 0;
                eobj.RAMP.RAMP_EPT = (decimal)E2RCommon.ConvertGroupNameToSystemNumbering(Kernel,
                                                                                          vtable, eobj.RAMP.RAMP_GN,
                                                                                          ref EPN, out isLocal,
                                                                                          ref convertedFromString,
                                                                                          ref localid, 0);

                eobj.RAMP.RAMP_EPN = EPN;
                if (eobj.RAMP.RAMP_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format("Group name {0} not found.", eobj.RAMP.RAMP_GN), LogLevel.INFO);
                }
            }
            if (convertedFromString == false)
            {
                var AA = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RAMP.RAMP_EPT, eobj.RAMP.RAMP_EPN);
                if (AA != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isLocal, AA.Item1, AA.Item2, AA.Item3, 0);
                }
            }
            else
            {
                robj.LocationID = localid;
            }

            robj.GroupName = eobj.RAMP.RAMP_GN;
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                return false;
            }
            if (robj.LocationID == null)
            {
                robj.LocationID = new CLocationID();
            }
            robj.TargetGain = MyConvert.ToDecimal(eobj.RAMP.RAMP_PVG);
            robj.RampRate = eobj.RAMP.RAMP_PVR;
            if (isLocal == false)
            {
                robj.GroupName = string.Empty;
            }
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CRESETCmd eobj, ref RmrProtocol_V10.CSystemReset robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.RESET.RESET_BXN;
            robj.Message = eobj.RESET.RESET_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CRFSCANCmd eobj, ref RmrProtocol_V10.CRFScanCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = eobj.RFSCAN.RFSCAN_TOV <= 1 ? (byte)CROOMrConstants.UC_OFF : (byte)CROOMrConstants.UC_ON;
            robj.Message = eobj.RFSCAN.RFSCAN_MSG;

            var AA = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RFSCAN.RFSCAN_EPT, eobj.RFSCAN.RFSCAN_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, AA.Item1, AA.Item2, AA.Item3, 0);
            if (robj.LocationID == null)
            {
                return false;
            }
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CRFSCANLEVELCmd eobj, ref RmrProtocol_V10.CRFScanCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = eobj.RFSCANLEVEL.RFSCANLEVEL_TOV <= 1 ? (byte)CROOMrConstants.UC_OFF : (byte)CROOMrConstants.UC_ON;
            robj.Message = eobj.RFSCANLEVEL.RFSCANLEVEL_MSG;

            var AA = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RFSCANLEVEL.RFSCANLEVEL_EPT, eobj.RFSCANLEVEL.RFSCANLEVEL_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, AA.Item1, AA.Item2, AA.Item3, 0);
            string[] values = eobj.RFSCANLEVEL.RFSCANLEVEL_PV.Split(',', ' ');
            var size = Math.Min(values.Length, robj.SignalStrength.Length);
            for (int i = 0; i < size; i++)
            {
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CRFSCANLEVELCmd eobj, ref CRFScanCmd robj)", string.Format("Trying to convert level #{0}, {1}",i,values[i]), LogLevel.DEBUG);
                robj.SignalStrength[i] = MyConvert.ToByte(MyConvert.ToUInt32(values[i], 16));
            }
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CROOMCmd eobj, ref RmrProtocol_V10.CDividerStateChange robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.ROOM.ROOM_MSG;
            robj.RoomID = MyConvert.ToUInt16(eobj.ROOM.ROOM_RN);
            if (eobj.ROOM.ROOM_OPT == 1)
            {
                if (eobj.ROOM.ROOM_V1 != string.Empty)
                {
                    robj.DividerGpioOverride = MyConvert.ToBoolean(MyConvert.ToByte(eobj.ROOM.ROOM_V1));
                }
            }
            else
            {
                robj.DividerState = eobj.ROOM.ROOM_V1;
            }
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CROOMCmd eobj, ref RmrProtocol_V10.CPartitionPresetChange robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.ROOM.ROOM_MSG;
            robj.RoomID = MyConvert.ToUInt16(eobj.ROOM.ROOM_RN);
            switch (MyConvert.ToUInt16(eobj.ROOM.ROOM_OPT))
            {
                case 3:
                case 4:
                case 5:
                case 6:
                case 8:
                case 10:
                    commandNotSupported = true;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", EPPT2RoomRCommon.MyFormat("Room option {0} not supported.", eobj.ROOM.ROOM_OPT), LogLevel.DEBUG);
                    return false;
                case 7:
                    robj.PartitionName = eobj.ROOM.ROOM_V1;
                    robj.PresetName = eobj.ROOM.ROOM_V2;
                    if (eobj.ROOM.ROOM_V3 == string.Empty)
                    {
                        robj.PartitionActive = (byte)CRPartitionConstants.Partition_Active_yes;
                    }
                    else
                    {
                        byte temp;
                        byte.TryParse(eobj.ROOM.ROOM_V3, out temp);
                        robj.PartitionActive = temp;
                    }
                    break;
                case 9:
                    robj.PartitionName = eobj.ROOM.ROOM_V1;
                    robj.PresetName = eobj.ROOM.ROOM_V3;
                    if (eobj.ROOM.ROOM_V4 == string.Empty)
                    {
                        robj.PartitionActive = (byte)CRPartitionConstants.Partition_Active_yes;
                    }
                    else
                    {
                        byte temp;
                        byte.TryParse(eobj.ROOM.ROOM_V4, out temp);
                        robj.PartitionActive = temp;
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CSFBUPDATECmd eobj, ref RmrProtocol_V10.CCommitChangesCmd robj)
        {
            robj.CommitChangeType = (byte)CRoomRSet1Constants.Commit_Changes_Unlatch_Save;
            robj.Message = eobj.SFBUPDATE.SFBUPDATE_MSG;
            foreach (var O in Kernel.TimpDevicePropObjs)
            {
                if (O.Name == eobj.SFBUPDATE.SFBUPDATE_BXN)
                {
                    robj.LocationID = new CLocationID(O.LocationID);
                    break;
                }
            }
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CSHUTDOWNCmd eobj, ref RmrProtocol_V10.CSystemShutdown robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.SHUTDOWN.SHUTDOWN_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CSTACKCmd eobj, ref RmrProtocol_V10.CSetValue robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.ID = 0;
            robj.LocationID = GetLocationIDForStack(eobj.STACK.STACK_BN, eobj.STACK.STACK_PN);
            if (robj.LocationID == null)
            {
                return false;
            }
            robj.Message = eobj.STACK.STACK_MSG;
            bool addressFound;
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(142, eobj.STACK.STACK_BN, eobj.STACK.STACK_PN,out addressFound);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            if (addressFound == false)
            {
                commandNotSupported = true;
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CSTACKCmd)", string.Format("Not implementing STACK {0} {1} on purpose",eobj.STACK.STACK_BN,eobj.STACK.STACK_PN), LogLevel.DEBUG);
                return false;
            }

            try
            {
                byte[] array = E2RCommon.GetValueArrayFromString(eobj.STACK.STACK_PV, robj.PropertyTypeID);

                robj.ValueArrayLength = (uint)array.Length;
                robj.ValueArray = array;
            }
            catch
            {
                return false;
            }
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CSYSTEMCHECKCmd eobj, ref RmrProtocol_V10.CSystemChecks robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.SYSTEMCHECK.SYSTEMCHECK_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CSYSTEMCHECKSTATSCmd eobj, ref RmrProtocol_V10.CSystemChecks robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            var AA = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_EPT, eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_EPN);
            var locid = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, AA.Item1, AA.Item2, AA.Item3, 0);
            if (locid == null)
            {
                return false;
            }

            var ROBJ = Kernel.GetLocalObject(locid);

            if(locid.IDNode[0].ObjectID == (uint)ConfigServiceObject.Basic_Microphone)
            {
                robj.BasicMicrophone = new CBasicMicrophone[1];
                robj.BasicMicrophone[0] = (CBasicMicrophone)ROBJ;
            }
            else if(locid.IDNode[0].ObjectID == (uint)AudioServiceObject.Microphone)
            {
                robj.Microphone = new CMicrophone[1];
                robj.Microphone[0] = (CMicrophone)ROBJ;
            }
            else if (locid.IDNode[0].ObjectID == (uint)AudioServiceObject.Standard_Microphone)
            {
                robj.StandardMicrophone = new CStandardMicrophone[1];
                robj.StandardMicrophone[0] = (CStandardMicrophone)ROBJ;
            }
            else if(locid.IDNode[0].ObjectID == (uint)TelephoneInterfaceServiceObject.Telco_Receive)
            {
                robj.TelcoReceive = new CTelcoReceive[1];
                robj.TelcoReceive[0] = (CTelcoReceive)ROBJ;
            }


            robj.Message = eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_MSG;
            robj.Result = eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_SV;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CUPLOADCmd eobj, ref RmrProtocol_V10.CFirmwareUpdate robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = eobj.UPLOAD.UPLOAD_PV;
            robj.FirmwareType = MyConvert.ToUInt16(eobj.UPLOAD.UPLOAD_FT);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CUPLOADCmd eobj, ref RmrProtocol_V10.CGetLiveValues robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = EPPT2RoomRCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CUPLOADCmd eobj, ref RmrProtocol_V10.CGetLog robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = EPPT2RoomRCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CUPLOADCmd eobj, ref RmrProtocol_V10.CGetSystemFileCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = EPPT2RoomRCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CUPLOADCmd eobj, ref RmrProtocol_V10.CTransferFile robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            robj.BinaryFilename = EPPT2RoomRCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.FileType = MyConvert.ToByte(eobj.UPLOAD.UPLOAD_FT);
            robj.ToDevice = false;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CVERSIONCmd eobj, ref RmrProtocol_V10.CVersionCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            var tdp = E2RCommon.GetTimpDeviceFromEPA(vtable, Kernel, eobj.VERSION.VERSION_BXN);
            if (tdp != null)
            {
                robj.DeviceID = (uint)tdp.DID;
                robj.DeviceType = MyConvert.ToUInt16(eobj.VERSION.VERSION_DT);
                robj.DeviceTypeNumber = MyConvert.ToByte(eobj.VERSION.VERSION_DTN);
                robj.VersionString = eobj.VERSION.VERSION_PV;
                robj.Message = eobj.VERSION.VERSION_MSG;
            }
            else
            {
                var hdp = E2RCommon.GetHuddleDeviceFromEPA(vtable, Kernel, eobj.VERSION.VERSION_BXN);
                if (hdp != null)
                {
                    robj.DeviceID = hdp.DID;
                    robj.DeviceType = MyConvert.ToUInt16(eobj.VERSION.VERSION_DT);
                    robj.DeviceTypeNumber = MyConvert.ToByte(eobj.VERSION.VERSION_DTN);
                    robj.VersionString = eobj.VERSION.VERSION_PV;
                    robj.Message = eobj.VERSION.VERSION_MSG;
                }
            }
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CVOIPUPDATECmd eobj, ref RmrProtocol_V10.CCommitChangesCmd robj)
        {
            robj.CommitChangeType = 0;
            robj.Message = eobj.VOIPUPDATE.VOIPUPDATE_MSG;
            foreach (var O in Kernel.TimpDevicePropObjs)
            {
                if (O.Name == eobj.VOIPUPDATE.VOIPUPDATE_BXN)
                {
                    robj.LocationID = new CLocationID(O.LocationID);
                    break;
                }
            }
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CWAITCmd eobj, ref RmrProtocol_V10.CMacroDelay robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.DelayTime = MyConvert.ToUInt16(eobj.WAIT.WAIT_DLY);
            robj.Message = eobj.WAIT.WAIT_MSG;
            return true;
        }
    
        private bool CopyEPACmdToRoomRCmd(CDISCCmd eobj, ref RmrProtocol_V10.CDiscovery robj,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.DiscoveryLevel = MyConvert.ToByte(eobj.DISC.DISC_LEV);
            robj.Message = eobj.DISC.DISC_MSG;
            robj.StatusMessage = eobj.DISC.DISC_ST;
            robj.VTable.AuthenticationPort = MyConvert.ToUInt16(eobj.DISC.DISC_PA);
            robj.VTable.Count = 1;
            robj.VTable.VTableDevice = new CVTableDevice[1];
            CVTableDevice vdobj = new CVTableDevice();
            string[] splits;

            switch (MyConvert.ToUInt16(eobj.DISC.DISC_LEV))
            {
                case 0:
                    robj.VirtualDID = eobj.DISC.DISC_PV;
                    vdobj.FamilyID = eobj.DISC.DISC_PV;
                    vdobj.DeviceType = 0; // it's a hub not a box
                    break;
                case 1:
                    splits = eobj.DISC.DISC_PV.Split(',');
                    vdobj.SerialNumber = splits[0];
                    vdobj.DeviceType =  (ushort)GetRoomrBoxModelFromEPA(splits[1]);
                    vdobj.MacAddress = splits[2];
                    vdobj.Version = splits[3];
                    vdobj.Name = splits[4];
                    vdobj.FamilyID = splits[5];
                    vdobj.VirtualDID = splits[6];

                    if (splits.Length >= 8)
                    {
                        vdobj.LocateLED = MyConvert.StringToBoolean(splits[7]);
                    }
                    break;
                case 2:
                    splits = eobj.DISC.DISC_PV.Split(',');
                    vdobj.LocateLED = MyConvert.ToBoolean(splits[0]);
                    break;
                case 3: // too early to do so
                case 4: // this is useless for both timp and roomr
                    commandNotSupported = true;
                    return false;
            }

            robj.VTable.VTableDevice[0] = vdobj;
            return true;
        }
    }
}
