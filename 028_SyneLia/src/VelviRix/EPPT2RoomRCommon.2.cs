using System;
using System.Collections.Generic;
using System.Globalization;
using SyneLia;
using RmrProtocol_V10;
using Slf;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Constants = RmrProtocol_V10.Constants;

namespace VelviRix
{
    /// <summary>
    /// The copies of room commands into the device's commands that the version's converter calls,
    /// after the fuller copies of EPPT2RoomRCommon in the version 5 and 8 converters.
    /// </summary>
    public partial class EPPT2RoomRCommon
    {
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CAudioPresenceCmd robj, ref CMETERPRESENTCmd eobj, string deviceName)
        {
            eobj.METERPRESENT.METERPRESENT_BXN = deviceName;
            eobj.METERPRESENT.METERPRESENT_BXNL = eobj.METERPRESENT.METERPRESENT_BXN.Length;
            eobj.METERPRESENT.METERPRESENT_MSG = robj.Message;
            eobj.METERPRESENT.METERPRESENT_MSGL = eobj.METERPRESENT.METERPRESENT_MSG.Length;
            eobj.METERPRESENT.METERPRESENT_RN = 1;
            eobj.METERPRESENT.METERPRESENT_TOV = robj.Enable == 1 ? 75 : 0;
        }

        internal void CopyRoomRCmdToEPACmd(CClearFilter robj,
            ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode fobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode pobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            if (robj.GroupName == string.Empty)
            {
                IRChannel rObj =
                    GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as IRChannel;
                if (rObj != null)
                {
                    robj.GroupName = rObj.ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(pobj.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(
                        GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
                        pobj.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            eobj.FILTER.FILTER_FN = fobj.ObjectID + 1;
            eobj.FILTER.FILTER_FE = "0";
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
            eobj.FILTER.FILTER_FT = MyConvert.ToString((byte)0);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;
            eobj.FILTER.FILTER_FCY = string.Empty;
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CClearMatrix robj,
            ref CCLRMATRIXCmd eobj)
        {
            eobj.CLRMATRIX.CLRMATRIX_MSG = robj.Message;
            eobj.CLRMATRIX.CLRMATRIX_MSGL = eobj.CLRMATRIX.CLRMATRIX_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CCommitChangesCmd robj,
            ref CSFBUPDATECmd eobj, CKernel kernel)
        {
            if (robj.LocationID.IDNode.Length > 0)
            {
                foreach (CTimpDeviceProps t in kernel.TimpDevicePropObjs)
                {
                    if (robj.LocationID.IDNode[0].Equals(t.LocationID.IDNode[0]))
                    {
                        eobj.SFBUPDATE.SFBUPDATE_BXN = t.Name;
                        break;
                    }
                }
            }
            else
            {
                eobj.SFBUPDATE.SFBUPDATE_BXN = "*";
            }
            eobj.SFBUPDATE.SFBUPDATE_BXNL = eobj.SFBUPDATE.SFBUPDATE_BXN.Length;
            eobj.SFBUPDATE.SFBUPDATE_MSG = string.Empty;
            eobj.SFBUPDATE.SFBUPDATE_MSGL = eobj.SFBUPDATE.SFBUPDATE_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CCommitChangesCmd robj,
            ref CVOIPUPDATECmd eobj, CKernel kernel)
        {
            if (robj.LocationID.IDNode.Length > 0)
            {
                foreach (CTimpDeviceProps t in kernel.TimpDevicePropObjs)
                {
                    if (robj.LocationID.IDNode[0].Equals(t.LocationID.IDNode[0]))
                    {
                        eobj.VOIPUPDATE.VOIPUPDATE_BXN = t.Name;
                        break;
                    }
                }
            }
            else
            {
                eobj.VOIPUPDATE.VOIPUPDATE_BXN = "*";
            }
            eobj.VOIPUPDATE.VOIPUPDATE_BXNL = eobj.VOIPUPDATE.VOIPUPDATE_BXN.Length;
            eobj.VOIPUPDATE.VOIPUPDATE_MSG = string.Empty;
            eobj.VOIPUPDATE.VOIPUPDATE_MSGL = eobj.VOIPUPDATE.VOIPUPDATE_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CCommitProjectFile robj, ref CDNLOADCmd eobj)
        {
            eobj.DNLOAD.DNLOAD_BXN = robj.Name;
            eobj.DNLOAD.DNLOAD_BXNL = AdjustStringLength(eobj.DNLOAD.DNLOAD_BXN.Length);
            eobj.DNLOAD.DNLOAD_FT = (uint)Mappings.EFileType.xct_file;
            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustStringLength(eobj.DNLOAD.DNLOAD_MSG.Length);
            eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
            eobj.DNLOAD.DNLOAD_PVL = AdjustStringLength(eobj.DNLOAD.DNLOAD_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CConnect robj,
            ref CAUTHCmd eobj)
        {
            eobj.AUTH.AUTH_MSG = robj.Message;
            eobj.AUTH.AUTH_MSGL = eobj.AUTH.AUTH_MSG.Length;
            eobj.AUTH.AUTH_PV = robj.Connection.UsrName + "," + robj.Connection.Password;
            eobj.AUTH.AUTH_PVL = eobj.AUTH.AUTH_PV.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CCrossoverFilterCmd robj,
            ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode fobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode pobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            if (robj.GroupName == string.Empty)
            {
                IRChannel rObj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as IRChannel;
                if (rObj != null)
                {
                    robj.GroupName = rObj.ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(pobj.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), pobj.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_FN = fobj.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;
            eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
            eobj.FILTER.FILTER_SLOPE = MyFormat("{0}", robj.Slope);
            eobj.FILTER.FILTER_SLOPEL = eobj.FILTER.FILTER_SLOPE.Length;
            eobj.FILTER.FILTER_SFT = MyFormat("{0}", robj.FilterSubType);
            eobj.FILTER.FILTER_SFTL = eobj.FILTER.FILTER_SFT.Length;
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CDanteGlobalPortCmd robj, ref CGPCmd eobj, string deviceName)
        {
            eobj.GP.GP_BXN = deviceName;
            eobj.GP.GP_BXNL = AdjustStringLength(eobj.GP.GP_BXN.Length);
            eobj.GP.GP_MSG = robj.Message;
            eobj.GP.GP_MSGL = AdjustStringLength(eobj.GP.GP_MSG.Length);
            eobj.GP.GP_PV = robj.Message;
            eobj.GP.GP_PVL = AdjustStringLength(eobj.GP.GP_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CDeleteFiles robj,
            ref CDELFILECmd eobj)
        {
            eobj.DELFILE.DELFILE_BXN = robj.FileName;
            eobj.DELFILE.DELFILE_BXNL = eobj.DELFILE.DELFILE_BXN.Length;
            eobj.DELFILE.DELFILE_FT = GetFileTypeFromCommandType(robj.CommandType);
            eobj.DELFILE.DELFILE_MSG = robj.Message;
            eobj.DELFILE.DELFILE_MSGL = eobj.DELFILE.DELFILE_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CDiscovery robj, ref CDISCCmd eobj)
        {
            eobj.DISC.DISC_LEV = robj.DiscoveryLevel;
            eobj.DISC.DISC_MSG = robj.Message;
            eobj.DISC.DISC_MSGL = AdjustStringLength(eobj.DISC.DISC_MSG.Length);
            eobj.DISC.DISC_PA = robj.VTable.AuthenticationPort;

            if (robj.DiscoveryLevel <= 1)
            {
                if (robj.VirtualDID.Length > 0)
                {
                    eobj.DISC.DISC_PV = MyConvert.ToDecimal((object)MyConvert.ToUInt64(robj.VirtualDID, 16)).ToString(new CultureInfo("en-US"));
                    eobj.DISC.DISC_PVL = AdjustStringLength(eobj.DISC.DISC_PV.Length);
                }

                eobj.DISC.DISC_ST = PadWithZeros(robj.StatusMessage, 32);
            }
            else if (robj.DiscoveryLevel == 2)
            {
                eobj.DISC.DISC_PV = robj.StatusMessage;
                eobj.DISC.DISC_PVL = AdjustStringLength(eobj.DISC.DISC_PV.Length);
                eobj.DISC.DISC_ST = PadWithZeros(string.Empty, 32);
            }
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CDividerStateChange robj, ref CROOMCmd[] eobj)
        {
            eobj[0] = new CROOMCmd();
            eobj[0].ROOM.ROOM_RN = robj.RoomID;
            eobj[0].ROOM.ROOM_OPT = 1;
            eobj[0].ROOM.ROOM_V1 = robj.DividerGpioOverride ? "1" : "0";
            eobj[0].ROOM.ROOM_V1L = AdjustStringLength(eobj[0].ROOM.ROOM_V1.Length);
            eobj[0].ROOM.ROOM_V2 = string.Empty;
            eobj[0].ROOM.ROOM_V2L = AdjustStringLength(eobj[0].ROOM.ROOM_V2.Length);
            eobj[0].ROOM.ROOM_V3 = string.Empty;
            eobj[0].ROOM.ROOM_V3L = AdjustStringLength(eobj[0].ROOM.ROOM_V3.Length);
            eobj[0].ROOM.ROOM_V4 = string.Empty;
            eobj[0].ROOM.ROOM_V4L = AdjustStringLength(eobj[0].ROOM.ROOM_V4.Length);

            if (robj.DividerState != string.Empty)
            {
                eobj[1] = new CROOMCmd();
                eobj[1].ROOM.ROOM_RN = robj.RoomID;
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

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CFeedbackControl robj, ref CFBECmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            eobj.FBE.FBE_FBEO = robj.FeedbackCommand;
            eobj.FBE.FBE_GN = robj.GroupName;

            if (robj.GroupName == string.Empty)
            {
                object robjInstance = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1);
                if (robjInstance is RmrProtocol_V10.IRChannel)
                {
                    eobj.FBE.FBE_GN = ((RmrProtocol_V10.IRChannel)robjInstance).ChannelName;
                }
                else
                {
                    RmrProtocol_V10.CIDNode cIDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    eobj.FBE.FBE_EPT = 9;
                    eobj.FBE.FBE_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), cIDNode.ObjectID + 1);
                }
            }

            eobj.FBE.FBE_GNL = AdjustStringLength(eobj.FBE.FBE_GN.Length);

            switch (robj.FeedbackCommand)
            {
                default:
                    eobj.FBE.FBE_PV = string.Empty;
                    break;
            }

            eobj.FBE.FBE_PVL = AdjustStringLength(eobj.FBE.FBE_PV.Length);
            eobj.FBE.FBE_MSG = robj.Message;
            eobj.FBE.FBE_MSGL = AdjustStringLength(eobj.FBE.FBE_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CFirmwareUpdate robj, ref CDNLOADCmd eobj)
        {
            eobj.DNLOAD.DNLOAD_BXN = robj.Name;
            eobj.DNLOAD.DNLOAD_BXNL = AdjustStringLength(eobj.DNLOAD.DNLOAD_BXN.Length);
            eobj.DNLOAD.DNLOAD_FT = robj.FirmwareType;
            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustStringLength(eobj.DNLOAD.DNLOAD_MSG.Length);
            eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
            eobj.DNLOAD.DNLOAD_PVL = AdjustStringLength(eobj.DNLOAD.DNLOAD_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CFirmwareUpgradeStatus robj, ref CLOADSTATCmd eobj, string deviceName)
        {
            eobj.LOADSTAT.LOADSTAT_BXN = deviceName;
            eobj.LOADSTAT.LOADSTAT_BXNL = AdjustStringLength(eobj.LOADSTAT.LOADSTAT_BXN.Length);
            eobj.LOADSTAT.LOADSTAT_FT = 1;
            eobj.LOADSTAT.LOADSTAT_MSG = robj.Message;
            eobj.LOADSTAT.LOADSTAT_MSGL = AdjustStringLength(eobj.LOADSTAT.LOADSTAT_MSG.Length);
            eobj.LOADSTAT.LOADSTAT_PV = robj.PercentComplete.ToString(new CultureInfo("en-US"));
            eobj.LOADSTAT.LOADSTAT_PVL = AdjustStringLength(eobj.LOADSTAT.LOADSTAT_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGatePresenceCmd robj, ref CGATECmd eobj, string deviceName)
        {
            eobj.GATE.GATE_BXN = deviceName;
            eobj.GATE.GATE_BXNL = AdjustStringLength(eobj.GATE.GATE_BXN.Length);
            eobj.GATE.GATE_MSG = robj.Message;
            eobj.GATE.GATE_MSGL = AdjustStringLength(eobj.GATE.GATE_MSG.Length);
            eobj.GATE.GATE_RN = 1;
            eobj.GATE.GATE_TOV = robj.Enable == 1 ? (uint)75 : 0;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGatingGroupMembership robj, ref CEPCmd[] eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode cIDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            Tuple<ushort, ushort, ushort> returnVal = GetEPAParameterNumberFromRoomr(1035, uint.MaxValue, cIDNode.Type, 0);
            object robjInstance = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1);

            eobj[0] = new CEPCmd();
            eobj[0].EP.EP_GN = ((RmrProtocol_V10.IRChannel)robjInstance).ChannelName;
            eobj[0].EP.EP_GNL = eobj[0].EP.EP_GN.Length;
            eobj[0].EP.EP_BN = returnVal.Item2;
            eobj[0].EP.EP_PN = 1;
            eobj[0].EP.EP_PV = robj.GroupID.ToString();
            eobj[0].EP.EP_PVL = AdjustStringLength(eobj[0].EP.EP_PV.Length);
            eobj[0].EP.EP_MSG = robj.Message;
            eobj[0].EP.EP_MSGL = AdjustStringLength(eobj[0].EP.EP_MSG.Length);

            eobj[1] = new CEPCmd();
            eobj[1].EP.EP_GN = ((RmrProtocol_V10.IRChannel)robjInstance).ChannelName;
            eobj[1].EP.EP_GNL = eobj[0].EP.EP_GN.Length;
            eobj[1].EP.EP_BN = returnVal.Item2;
            eobj[1].EP.EP_PN = 2;
            eobj[1].EP.EP_PV = MyConvert.ToByte((object)!robj.AddToList).ToString();
            eobj[1].EP.EP_PVL = AdjustStringLength(eobj[1].EP.EP_PV.Length);
            eobj[1].EP.EP_MSG = robj.Message;
            eobj[1].EP.EP_MSGL = AdjustStringLength(eobj[1].EP.EP_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetLiveValues robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
            eobj.UPLOAD.UPLOAD_FT = 4;
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length);
            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetLog robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
            eobj.UPLOAD.UPLOAD_FT = 3;
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length);
            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetSystemFileCmd robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
            eobj.UPLOAD.UPLOAD_FT = 6;
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length);
            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetValue robj, ref CBOXCmd eobj, string deviceName)
        {
            eobj.BOX.BOX_BXN = deviceName;
            eobj.BOX.BOX_BXNL = AdjustStringLength(eobj.BOX.BOX_BXN.Length);

            RmrProtocol_V10.CIDNode lastCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            int secondLastNodeIndex = robj.LocationID.IDNode.Length - 2;
            if (lastCidNode.Type == 1014 && secondLastNodeIndex > 0 && robj.LocationID.IDNode[secondLastNodeIndex].Type == 1104)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            if (lastCidNode.Type == 1113 || lastCidNode.Type == 1104)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                endPointCidNode.Type = 1104;
            }

            uint physicalId = 0;
            if (lastCidNode.Type == 1010 || lastCidNode.Type == 1098 || lastCidNode.Type == 1131)
            {
                physicalId = lastCidNode.ObjectID;
            }

            Tuple<ushort, ushort, ushort> returnVal = GetEPAParameterNumberFromRoomr(lastCidNode.Type, robj.PropertyID, endPointCidNode.Type, physicalId);
            eobj.BOX.BOX_BN = returnVal.Item2;
            eobj.BOX.BOX_PN = returnVal.Item3;
            eobj.BOX.BOX_PV = string.Empty;
            eobj.BOX.BOX_PVL = AdjustStringLength(eobj.BOX.BOX_PV.Length);
            eobj.BOX.BOX_MSG = robj.Message;
            eobj.BOX.BOX_MSGL = AdjustStringLength(eobj.BOX.BOX_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetValue robj, ref CEPCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode lastCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1010 ||
                robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1003)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            uint physicalId = 0;
            if (lastCidNode.Type == 1010 || lastCidNode.Type == 1098 || lastCidNode.Type == 1131)
            {
                physicalId = lastCidNode.ObjectID;
            }

            bool isDIO = false;
            if (lastCidNode.Type == 1079 && robj.LocationID.IDNode.Length == 3)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                isDIO = true;
            }

            Tuple<ushort, ushort, ushort> returnVal = GetEPAParameterNumberFromRoomr(lastCidNode.Type, robj.PropertyID, endPointCidNode.Type, physicalId);
            if (returnVal == null)
            {
                throw new InvalidOperationException("Invalid Command being sent to the device. Failing on purpose.");
            }

            object robjInstance = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1);

            int subObjectLevel;
            if (IsSubObject(robjInstance, out subObjectLevel))
                robjInstance = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, subObjectLevel);

            string ethrName = string.Empty;

            if (robjInstance is RmrProtocol_V10.IRChannel)
            {
                ethrName = ((RmrProtocol_V10.IRChannel)robjInstance).ChannelName;
            }
            else if (robjInstance is RmrProtocol_V10.CVoipPhone)
            {
                ethrName = ((RmrProtocol_V10.CVoipPhone)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CVoipSkypePhone)
            {
                ethrName = ((RmrProtocol_V10.CVoipSkypePhone)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CTelcoConfig)
            {
                ethrName = GetMatchingTelco((RmrProtocol_V10.CTelcoConfig)robjInstance, ref kernel);
            }
            else if (robjInstance is RmrProtocol_V10.CDialog20Transmitter)
            {
                ethrName = GetMatchingD20Mic((RmrProtocol_V10.CDialog20Transmitter)robjInstance, ref kernel);
            }
            else if (robjInstance is RmrProtocol_V10.CDialog20DeviceProps)
            {
                ethrName = ((RmrProtocol_V10.CDialog20DeviceProps)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CBeamForm2DeviceProps)
            {
                ethrName = ((RmrProtocol_V10.CBeamForm2DeviceProps)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CCTBeamForm2DeviceProps)
            {
                ethrName = ((RmrProtocol_V10.CCTBeamForm2DeviceProps)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CCTDanteBeamForm2DeviceProps)
            {
                ethrName = ((RmrProtocol_V10.CCTDanteBeamForm2DeviceProps)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CCP2USBExpanderDeviceProps)
            {
                ethrName = ((RmrProtocol_V10.CCP2USBExpanderDeviceProps)robjInstance).Name;
            }
            else if (robjInstance is RmrProtocol_V10.CGPIOPin && isDIO)
            {
                if (robj.LocationID.IDNode[2].ObjectID > 11)
                {
                    eobj.EP.EP_EPT = 32;
                    eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), lastCidNode.ObjectID - 12 + 1);
                }
                else
                {
                    eobj.EP.EP_EPT = returnVal.Item1;
                    eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), lastCidNode.ObjectID + 1);
                }
            }
            else
            {
                eobj.EP.EP_EPT = returnVal.Item1;
                eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), endPointCidNode.ObjectID + 1);
            }

            eobj.EP.EP_BN = returnVal.Item2;
            eobj.EP.EP_PN = returnVal.Item3;
            eobj.EP.EP_GN = ethrName;
            eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);

        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CGetValue robj, ref CSTACKCmd eobj)
        {
            RmrProtocol_V10.CIDNode lastCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            int secondLastNodeIndex = robj.LocationID.IDNode.Length - 2;
            if (lastCidNode.Type == 1014 && secondLastNodeIndex > 0 && robj.LocationID.IDNode[secondLastNodeIndex].Type == 1095)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            }

            Tuple<ushort, ushort, ushort> returnVal = GetEPAParameterNumberFromRoomr(lastCidNode.Type, robj.PropertyID, endPointCidNode.Type, lastCidNode.ObjectID);
            eobj.STACK.STACK_BN = returnVal.Item2;
            eobj.STACK.STACK_PN = returnVal.Item3;
            eobj.STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            eobj.STACK.STACK_PVL = AdjustStringLength(eobj.STACK.STACK_PV.Length);
            eobj.STACK.STACK_MSG = robj.Message;
            eobj.STACK.STACK_MSGL = AdjustStringLength(eobj.STACK.STACK_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CHeartBeat robj, ref CHEARTBEATCmd eobj)
        {
            eobj.HEARTBEAT.HEARTBEAT_MSG = robj.Message;
            eobj.HEARTBEAT.HEARTBEAT_MSGL = AdjustStringLength(eobj.HEARTBEAT.HEARTBEAT_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CHornFilterCmd robj, ref CFILTERCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode lastCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1010 ||
                robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1003)
            {
                endPointCidNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            if (robj.GroupName == string.Empty)
            {
                object robjInstance = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1);
                if (robjInstance is RmrProtocol_V10.IRChannel)
                {
                    robj.GroupName = ((RmrProtocol_V10.IRChannel)robjInstance).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(endPointCidNode.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), endPointCidNode.ObjectID + 1);
                }
            }

            eobj.FILTER.FILTER_FN = lastCidNode.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
            eobj.FILTER.FILTER_FT = MyFormat("{0}", 0x07);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CIPAddressChanged robj, ref List<CBOXCmd> eobj)
        {
            CBOXCmd cmd = new CBOXCmd();
            cmd.BOX.BOX_BN = 6;
            cmd.BOX.BOX_PN = 8;

            foreach (RmrProtocol_V10.CTimpDeviceProps _new in robj.NewTimpDeviceProps)
            {
                bool isValid = true;

                foreach (RmrProtocol_V10.CTimpDeviceProps _old in robj.OldTimpDeviceProps)
                {
                    if (_old.SerialNumber == _new.SerialNumber && _old.EthernetValues[0].DHCPEnable == _new.EthernetValues[0].DHCPEnable)
                    {
                        if ((!_old.EthernetValues[0].DHCPEnable && _new.EthernetValues[0].DHCPEnable) || _old.EthernetValues[0].IPAddress == _new.EthernetValues[0].IPAddress)
                        {
                            isValid = false;
                        }
                    }
                }

                if (isValid)
                {
                    cmd.BOX.BOX_BXN = _new.Name;
                    cmd.BOX.BOX_BXNL = AdjustStringLength(cmd.BOX.BOX_BXN.Length);
                    cmd.BOX.BOX_PV = _new.EthernetValues[0].DHCPEnable ? "0" : "1";
                    cmd.BOX.BOX_PVL = AdjustStringLength(cmd.BOX.BOX_PV.Length);

                    eobj.Add(new CBOXCmd(cmd));
                }
            }
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CIdentify robj, ref CBOXCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            string name = robj.DeviceName;
            if (name == string.Empty && kernel != null)
            {
                foreach (RmrProtocol_V10.CTimpDeviceProps deviceProps in kernel.TimpDevicePropObjs)
                {
                    if (deviceProps.LocationID.Equals(robj.LocationID))
                    {
                        name = deviceProps.Name;
                        break;
                    }
                }
            }
            else if (name == string.Empty)
            {
                name = "*";
            }

            eobj.BOX.BOX_BXN = name;
            eobj.BOX.BOX_BXNL = AdjustStringLength(eobj.BOX.BOX_BXN.Length);
            eobj.BOX.BOX_BN = 18;
            eobj.BOX.BOX_PN = 1;

            if (!robj.Query)
            {
                eobj.BOX.BOX_PV = robj.Enable.ToString(new CultureInfo("en-US"));
            }

            eobj.BOX.BOX_PVL = AdjustStringLength(eobj.BOX.BOX_PV.Length);
            eobj.BOX.BOX_MSG = robj.Message;
            eobj.BOX.BOX_MSGL = AdjustStringLength(eobj.BOX.BOX_MSG.Length);

        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CIdentify robj, ref CEPCmd eobj, RmrProtocol_V10.CVTable vtable)
        {
            eobj.EP.EP_EPT = 0;
            eobj.EP.EP_EPN = 0;
            eobj.EP.EP_BN = GetLocateBNFromDeviceName(robj.DeviceName, vtable);
            eobj.EP.EP_PN = 1;

            if (!robj.Query)
            {
                eobj.EP.EP_PV = robj.Enable.ToString(new CultureInfo("en-US"));
            }

            eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);
            eobj.EP.EP_GN = robj.DeviceName;
            eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);
            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CMacroDelay robj, ref CWAITCmd eobj)
        {
            eobj.WAIT.WAIT_DLY = robj.DelayTime;
            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = AdjustStringLength(eobj.WAIT.WAIT_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CMacroDelaySec robj, ref CWAITCmd eobj)
        {
            eobj.WAIT.WAIT_DLY = robj.Delay;
            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = AdjustStringLength(eobj.WAIT.WAIT_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CMatrixCmd robj, ref CEPCmd eobj, CKernel kernel, CVTable vtable)
        {
            object objRobj = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel, false);
            object objRobjTemp = null;
            String refName = String.Empty;
            String objRobjName = String.Empty;
            UInt16 channelReference = 0;
            if (objRobj != null)
            {
                if (objRobj is COutputRefCustomProps)
                {
                    refName = ((COutputRefCustomProps)objRobj).Name;
                    objRobjTemp = GetRoomRObjectFromLocationId(((COutputRefCustomProps)objRobj).OutputChannelLocationID, kernel, false);
                }
                else if (objRobj is COutputRefProps)
                {
                    refName = ((COutputRefProps)objRobj).Name;
                    objRobjTemp = GetRoomRObjectFromLocationId(((COutputRefProps)objRobj).OutputChannelLocationID, kernel, false);
                }
            }
            if (objRobj is COutputRefProps)
            {
                COutput outputObj = objRobjTemp as COutput;
                if (outputObj != null)
                {
                    objRobjName = outputObj.ChannelName;
                    decimal outputNum = GetSystemNumbering(GetFwDidFromModelID(outputObj.LocationID.IDNode[0].ObjectID, kernel), outputObj.LocationID.IDNode[1].ObjectID + 1);
                    if (_Outputs.ContainsKey("live"))
                    {
                        foreach (CTIMP013Output_Line ol in _Outputs["live"])
                        {
                            if (ol.ID == outputNum)
                            {
                                channelReference = ol.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    CSpeakerOutput speaker = objRobjTemp as CSpeakerOutput;
                    if (speaker != null)
                    {
                        objRobjName = speaker.ChannelName;
                        decimal speakerNum = GetSystemNumbering(GetFwDidFromModelID(speaker.LocationID.IDNode[0].ObjectID, kernel), speaker.LocationID.IDNode[1].ObjectID + 1);
                        if (_Speakers.ContainsKey("live"))
                        {
                            foreach (CTIMP017Speaker spkrs in _Speakers["live"])
                            {
                                if (spkrs.ID == speakerNum)
                                {
                                    channelReference = spkrs.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        CHuddleOutput huddleOut = objRobjTemp as CHuddleOutput;
                        if (huddleOut != null)
                        {
                            objRobjName = huddleOut.ChannelName;
                            decimal huddleOutNum = GetSystemNumbering(GetFwDidFromModelID(huddleOut.LocationID.IDNode[0].ObjectID, kernel), huddleOut.LocationID.IDNode[1].ObjectID + 1);
                            if (_HuddleOuts.ContainsKey("live"))
                            {
                                foreach (CHUD001HOutput_Line hl in _HuddleOuts["live"])
                                {
                                    if (hl.ID == huddleOutNum)
                                    {
                                        channelReference = hl.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            CHuddleSpeakerOutput huddleSpeakerOut = objRobjTemp as CHuddleSpeakerOutput;
                            if (huddleSpeakerOut != null)
                            {
                                objRobjName = huddleSpeakerOut.ChannelName;
                                decimal huddleSpeakerOutNum = GetSystemNumbering(GetFwDidFromModelID(huddleSpeakerOut.LocationID.IDNode[0].ObjectID, kernel), huddleSpeakerOut.LocationID.IDNode[1].ObjectID + 1);
                                if (_HuddleSpeakers.ContainsKey("live"))
                                {
                                    foreach (CHUD001HSpeaker hl in _HuddleSpeakers["live"])
                                    {
                                        if (hl.ID == huddleSpeakerOutNum)
                                        {
                                            channelReference = hl.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (objRobj is COutputRefCustomProps)
            {
                if (_VirtualRefs.ContainsKey("live"))
                {
                    COutputRefCustomProps vrRef = (COutputRefCustomProps)objRobj;
                    decimal vrRefNum = GetSystemNumbering(GetFwDidFromModelID(vrRef.LocationID.IDNode[0].ObjectID, kernel), vrRef.LocationID.IDNode[1].ObjectID + 1);
                    foreach (CTIMP013Virtual_Reference vrl in _VirtualRefs["live"])
                    {
                        if (vrl.ID == vrRefNum)
                        {
                            channelReference = vrl.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN;
                            break;
                        }
                    }
                }
            }

            String groupName = String.Empty;
                CCrosspoint tempXP = new CCrosspoint() { InputChannelID = robj.OutputRefCpt.InputChannelID, InputRoutableType = (ushort)robj.OutputRefCpt.InputRoutableType };
                GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref tempXP, kernel, vtable, ref groupName);
                if (groupName == String.Empty)
                {
                    eobj.EP.EP_EPT = tempXP.InputRoutableType;
                    eobj.EP.EP_EPN = tempXP.InputChannelID;
                }

                if (tempXP.InputRoutableType == (uint)RoutableType.RoutablePortAudioInput)
                {
                    eobj.EP.EP_BN = 11;
                }
                else if (tempXP.InputRoutableType == (uint)RoutableType.RoutableUSBInput)
                {
                    eobj.EP.EP_BN = 15;
                }
                else if (tempXP.InputRoutableType == (uint)RoutableType.RoutableXAPInput)
                {
                    eobj.EP.EP_BN = 11;
                }
                else if (tempXP.InputRoutableType == (uint)RoutableType.RoutableEBUSSInput)
                {
                    eobj.EP.EP_BN = 11;
                }

                eobj.EP.EP_PN = (decimal)PropertyType.BusInputSource;
                if(robj.OutputRefCpt.Route == true)
                {
                    eobj.EP.EP_PV = channelReference.ToString(CultureInfo.CreateSpecificCulture("en-US"));
                }
                else
                {
                    eobj.EP.EP_PV = "0";
                }
            ThrowNotImplementedException(MethodInfo.GetCurrentMethod().Name, String.Format("Creating Ref Command for {0}({1}) and {2}({3}) with value {4}", groupName, robj.OutputRefCpt.InputChannelID, refName, objRobjName, eobj.EP.EP_PV), LogLevel.INFO);
            eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);
            eobj.EP.EP_GN = groupName;
            eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);

            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CMatrixCmd robj, ref CMTXCmd eobj, CKernel kernel, CVTable vtable)
        {
            String inputGroup = String.Empty;
            CCrosspoint xp;
            if (robj.MatrixCmdType == MtxCmdType.Crosspoint)
            {
                xp = new CCrosspoint(robj.Crosspoint);

                if (robj.InputGroupName == String.Empty)
                {
                    GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref xp, kernel, vtable, ref inputGroup);
                    robj.Crosspoint = xp;
                    if (inputGroup != String.Empty)
                    {
                        robj.InputGroupName = inputGroup;
                    }
                    else
                    {
                        eobj.MTX.MTX_EPTI = robj.Crosspoint.InputRoutableType;
                        eobj.MTX.MTX_EPNI = robj.Crosspoint.InputChannelID;
                    }
                }
                eobj.MTX.MTX_IG = robj.InputGroupName;
                eobj.MTX.MTX_IGL = AdjustStringLength(eobj.MTX.MTX_IG.Length);

                if (robj.OutputGroupName == String.Empty)
                {
                    inputGroup=String.Empty;
                    GetPhysicalIdsOutput(kernel.PhysicalRooms[0], ref xp, kernel, vtable, ref inputGroup);
                    robj.Crosspoint = xp;
                    if (inputGroup != String.Empty)
                    {
                        robj.OutputGroupName = inputGroup;
                    }
                    else
                    {
                        eobj.MTX.MTX_EPTO = robj.Crosspoint.OutputRoutableType;
                        eobj.MTX.MTX_EPNO = robj.Crosspoint.OutputChannelID;
                    }
                }
                eobj.MTX.MTX_OG = robj.OutputGroupName;
                eobj.MTX.MTX_OGL = AdjustStringLength(eobj.MTX.MTX_OG.Length);


                if (robj.UseMute == true)
                {
                    eobj.MTX.MTX_CPE = robj.Crosspoint.Mute == 0 ? "1" : "0";
                }
                else
                {
                    eobj.MTX.MTX_CPE = ".";
                }
                eobj.MTX.MTX_CPEL = AdjustStringLength(eobj.MTX.MTX_CPE.Length);
                eobj.MTX.MTX_CPAT = ConvertCrosspointTypeToEPACrosspointType(robj.Crosspoint.CrosspointType).ToString(new System.Globalization.CultureInfo("en-US"));
                eobj.MTX.MTX_CPATL = AdjustStringLength(eobj.MTX.MTX_CPAT.Length);


                if (robj.UseAttenuation == true)
                {
                    eobj.MTX.MTX_CPAV = robj.Crosspoint.Attenuation.ToString(new System.Globalization.CultureInfo("en-US"));
                }
                else
                {
                    eobj.MTX.MTX_CPAV = ".";
                }
                eobj.MTX.MTX_CPAVL = AdjustStringLength(eobj.MTX.MTX_CPAV.Length);

                eobj.MTX.MTX_MSG = robj.Message;
                eobj.MTX.MTX_MSGL = AdjustStringLength(eobj.MTX.MTX_MSG.Length);
            }
            else
            {

                CCrosspoint xp_temp = new CCrosspoint() { InputChannelID = robj.OutputRefCpt.InputChannelID, InputRoutableType = (ushort)robj.OutputRefCpt.InputRoutableType };
                GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref xp_temp, kernel, vtable, ref inputGroup);
                if (inputGroup != String.Empty)
                {
                    eobj.MTX.MTX_IG = inputGroup;
                    eobj.MTX.MTX_IGL = AdjustStringLength(eobj.MTX.MTX_IG.Length);
                }
                else
                {
                    eobj.MTX.MTX_EPTI = xp_temp.InputRoutableType;
                    eobj.MTX.MTX_EPNI = xp_temp.InputChannelID;
                }
                eobj.MTX.MTX_EPTO = (decimal)EndPointType.CustomProperty;

                object outputObj = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel, false);
                if (_VirtualRefs.ContainsKey("live"))
                {
                    COutputRefCustomProps refObj = (COutputRefCustomProps)outputObj;
                    decimal ebussNum = GetSystemNumbering(GetFwDidFromModelID(refObj.LocationID.IDNode[0].ObjectID, kernel), refObj.LocationID.IDNode[1].ObjectID+1);
                    foreach (CTIMP013Virtual_Reference vr in _VirtualRefs["live"])
                    {
                        if (vr.ID == ebussNum)
                        {
                            eobj.MTX.MTX_EPNO = vr.ID;
                            break;
                        }
                    }
                }

                eobj.MTX.MTX_CPE = MyConvert.ToByte(robj.OutputRefCpt.Route).ToString(new System.Globalization.CultureInfo("en-US"));
                eobj.MTX.MTX_CPEL = AdjustStringLength(eobj.MTX.MTX_CPE.Length);
                eobj.MTX.MTX_CPAT = ".";
                eobj.MTX.MTX_CPATL = AdjustStringLength(eobj.MTX.MTX_CPAT.Length);
                eobj.MTX.MTX_CPAV = ".";
                eobj.MTX.MTX_CPAVL = AdjustStringLength(eobj.MTX.MTX_CPAV.Length);
            }
        }

        internal void CopyRoomRCmdToEPACmd(CMeterCmd robj, ref CMETERTABLECmd eobj, CKernel kernel, CVTable vtable)
        {
            for (int i = 0; i < robj.Count; i++)
            {
                if (robj.Meter[i].LocationID.IDNode.Length > 0)
                {
                    CIDNode id = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 1];
                    if (id.Type == 1010 || id.Type == 1003)
                    {
                        id = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 2];
                    }
                    decimal epaEPT = (decimal)GetEPAEndPointTypeFromRoomr(id.Type);

                    if (id.Type == 1029)
                    {
                        id = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 2];
                    }

                    UInt16 epaEPN = 0;
                    String parent = GetSerialNumberFromParent(robj.Meter[i].LocationID, kernel);
                    if (parent == String.Empty)
                    {
                        epaEPN = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(robj.Meter[i].LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1));
                    }
                    else
                    {
                        epaEPN = GetSepnFromVTable(robj.Meter[i].LocationID, parent, kernel, vtable);
                    }
                    eobj.METERTABLE.METERTABLE_PV += MyFormat("{0} {1} {2} ", epaEPT, epaEPN, robj.Meter[i].MeterType);
                }
            }

            ThrowNotImplementedException("CopyRoomRCmdToEPACmd(CMeterCmd)", String.Format("Meter Table = {0}", eobj.METERTABLE.METERTABLE_PV), LogLevel.INFO);

            eobj.METERTABLE.METERTABLE_MSG = robj.Message;
            eobj.METERTABLE.METERTABLE_MSGL = AdjustStringLength(eobj.METERTABLE.METERTABLE_MSG.Length);
            eobj.METERTABLE.METERTABLE_NE = robj.Count;
            eobj.METERTABLE.METERTABLE_PV = eobj.METERTABLE.METERTABLE_PV.Trim();
            eobj.METERTABLE.METERTABLE_PVL = AdjustStringLength(eobj.METERTABLE.METERTABLE_PV.Length);
            eobj.METERTABLE.METERTABLE_TOV = robj.Enable == 1 ? (decimal)75 : (decimal)0;
            eobj.METERTABLE.METERTABLE_TN = (decimal)robj.ReportNumber;
        }

        internal void CopyRoomRCmdToEPACmd(CNotchFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode modelID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1010 || robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1003)
            {
                id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }
            if (robj.GroupName == String.Empty)
            {
                object tempObj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true);
                if (tempObj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)tempObj).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = (decimal)GetEPAEndPointTypeFromRoomr(id.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_FN = (decimal)modelID.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
            eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)FilterType.Notch);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
            eobj.FILTER.FILTER_BW = MyFormat("{0}", robj.Bandwidth);
            eobj.FILTER.FILTER_BWL = AdjustStringLength(eobj.FILTER.FILTER_BW.Length);
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CPassFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode modelID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1010 || robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1003)
            {
                id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }
            if (robj.GroupName == String.Empty)
            {
                object tempObj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true);
                if (tempObj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)tempObj).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = (decimal)GetEPAEndPointTypeFromRoomr(id.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_FN = (decimal)modelID.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
            eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CPeqFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode modelID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1010 || robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1003)
            {
                id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }
            if (robj.GroupName == String.Empty)
            {
                object tempObj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true);
                if (tempObj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)tempObj).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = (decimal)GetEPAEndPointTypeFromRoomr(id.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_FN = (decimal)modelID.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
            eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)FilterType.Peq);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
            eobj.FILTER.FILTER_GAIN = MyFormat("{0}", robj.FilterGain);
            eobj.FILTER.FILTER_GAINL = AdjustStringLength(eobj.FILTER.FILTER_GAIN.Length);
            eobj.FILTER.FILTER_BW = MyFormat("{0}", robj.Bandwidth);
            eobj.FILTER.FILTER_BWL = AdjustStringLength(eobj.FILTER.FILTER_BW.Length);
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CRFScanCmd robj, ref CRFSCANCmd eobj, CKernel kernel)
        {
            CIDNode id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            eobj.RFSCAN.RFSCAN_EPT = (decimal)EndPointType.RFScanner;
            eobj.RFSCAN.RFSCAN_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1);
            eobj.RFSCAN.RFSCAN_TOV = robj.Enable == 1 ? (decimal)75 : (decimal)0;
            eobj.RFSCAN.RFSCAN_MSG = robj.Message;
            eobj.RFSCAN.RFSCAN_MSGL = AdjustStringLength(eobj.RFSCAN.RFSCAN_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CRamp robj, ref CRAMPCmd eobj, CKernel kernel)
        {
            CIDNode fwid = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            UInt32 pid = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;
            if (pid == 1010 || pid == 1003 || pid == 1011 || pid == 1025 || pid == 1028 || pid == 1035 || pid == 1036 || pid == 1026 || pid == 1131 || pid == 1022)
            {
                id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }
            UInt32 pidParent = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2].Type;
            if (pid == 1098 || pidParent == 1011 && pid == 1025)
            {
                id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 3];
            }
            UInt32 modelObjectId = 0;
            if (fwid.Type == 1010 || fwid.Type == 1098 || fwid.Type == 1131)
            {
                modelObjectId = fwid.ObjectID;
            }
            Tuple<UInt16, UInt16, UInt16> epatypes = GetEPAParameterNumberFromRoomr(fwid.Type, 2, id.Type, modelObjectId);

            if (epatypes == null)
            {
                return;
            }
            if (robj.GroupName == String.Empty)
            {
                object tempObj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false);
                if (tempObj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)tempObj).ChannelName;
                }
                else
                {
                    eobj.RAMP.RAMP_EPT = (decimal)epatypes.Item1;
                    eobj.RAMP.RAMP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1);
                }
            }

            eobj.RAMP.RAMP_PVG = MyConvert.ToString(robj.TargetGain);
            eobj.RAMP.RAMP_PVGL = AdjustStringLength(eobj.RAMP.RAMP_PVG.Length);
            eobj.RAMP.RAMP_PVR = robj.RampRate;
            eobj.RAMP.RAMP_GN = robj.GroupName;
            eobj.RAMP.RAMP_GNL = AdjustStringLength(eobj.RAMP.RAMP_GN.Length);
            eobj.RAMP.RAMP_MSG = robj.Message;
            eobj.RAMP.RAMP_MSGL = AdjustStringLength(eobj.RAMP.RAMP_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CEBUSSATUCmd eobj)
        {
            eobj.EBUSSATU.EBUSSATU_MSG = robj.Message;
            eobj.EBUSSATU.EBUSSATU_MSGL = AdjustStringLength(eobj.EBUSSATU.EBUSSATU_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CEPCFCmd eobj)
        {
            eobj.EPCF.EPCF_MSG = robj.Message;
            eobj.EPCF.EPCF_MSGL = AdjustStringLength(eobj.EPCF.EPCF_MSG.Length);
            eobj.EPCF.EPCF_PV = robj.CommandName;
            eobj.EPCF.EPCF_PVL = AdjustStringLength(eobj.EPCF.EPCF_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CMCCFCmd eobj)
        {
            eobj.MCCF.MCCF_MSG = robj.Message;
            eobj.MCCF.MCCF_MSGL = AdjustStringLength(eobj.MCCF.MCCF_MSG.Length);
            eobj.MCCF.MCCF_PV = robj.CommandName;
            eobj.MCCF.MCCF_PVL = AdjustStringLength(eobj.MCCF.MCCF_PV.Length);
            ThrowNotImplementedException(MethodInfo.GetCurrentMethod().Name, "Creating run command with string: " + robj.CommandName, LogLevel.INFO);

        }

        internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CMTCFCmd eobj)
        {
            eobj.MTCF.MTCF_MSG = robj.Message;
            eobj.MTCF.MTCF_MSGL = AdjustStringLength(eobj.MTCF.MTCF_MSG.Length);
            eobj.MTCF.MTCF_PV = robj.CommandName;
            eobj.MTCF.MTCF_PVL = AdjustStringLength(eobj.MTCF.MTCF_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CROOMCmd eobj)
        {
            String[] cmdString = robj.CommandName.Split('|');
            eobj.ROOM.ROOM_RN = 1;
            eobj.ROOM.ROOM_OPT = 7;
            eobj.ROOM.ROOM_V1 = cmdString[0];
            eobj.ROOM.ROOM_V1L = AdjustStringLength(eobj.ROOM.ROOM_V1.Length);
            eobj.ROOM.ROOM_V2 = cmdString[1];
            eobj.ROOM.ROOM_V2L = AdjustStringLength(eobj.ROOM.ROOM_V2.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CSetRelativeValue robj, ref CEPRCmd eobj, CKernel kernel)
        {
            CIDNode ID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode WhichBlkID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CInputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CUSBInput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.COutputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CUSBOutput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CRedirectRouter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CAudioMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CSpeakerStats) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CStereoSeparator) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CIP) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CDanteTxDeviceConfig))
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)];
            }
            if ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CDupContainer) ||
                ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)].Type == (uint)Mappings.RmrObjectType.COutputMeter) &&
                 (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CUSBOutput)))
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 3)];
            }

            System.UInt32 ObjectID = 0;
            if ((ID.Type == (uint)Mappings.RmrObjectType.CInputMeter) || (ID.Type == (uint)Mappings.RmrObjectType.CDupContainer) || (ID.Type == (uint)Mappings.RmrObjectType.CIP))
                ObjectID = ID.ObjectID;

            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(ID.Type, robj.PropertyID, WhichBlkID.Type, ObjectID);
            if (RCP == null)
                return;

            if (robj.GroupName == string.Empty)
            {
                object obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false);
                if (obj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)obj).ChannelName;
                }
                else
                {
                    eobj.EPR.EPR_EPT = RCP.Item1;
                    eobj.EPR.EPR_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (WhichBlkID.ObjectID + 1));
                }
            }
            eobj.EPR.EPR_BN = RCP.Item2;
            eobj.EPR.EPR_PN = RCP.Item3;
            eobj.EPR.EPR_PV = MyConvert.ToDecimal(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new CultureInfo("en-US"));
            eobj.EPR.EPR_PVL = AdjustStringLength(eobj.EPR.EPR_PV.Length);
            eobj.EPR.EPR_GN = robj.GroupName;
            eobj.EPR.EPR_GNL = AdjustStringLength(eobj.EPR.EPR_GN.Length);
            eobj.EPR.EPR_MSG = robj.Message;
            eobj.EPR.EPR_MSGL = AdjustStringLength(eobj.EPR.EPR_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CSetSystemFileCmd robj, ref CDNLOADCmd eobj)
        {
            eobj.DNLOAD.DNLOAD_BXN = robj.Name;
            eobj.DNLOAD.DNLOAD_BXNL = AdjustStringLength(eobj.DNLOAD.DNLOAD_BXN.Length);
            eobj.DNLOAD.DNLOAD_FT = (uint)Mappings.EFileType.xct_file;
            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustStringLength(eobj.DNLOAD.DNLOAD_MSG.Length);
            eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
            eobj.DNLOAD.DNLOAD_PVL = AdjustStringLength(eobj.DNLOAD.DNLOAD_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CBOXCmd[] eobj, string deviceName)
        {
            eobj = new CBOXCmd[1];
            eobj[0] = new CBOXCmd();
            eobj[0].BOX.BOX_BXN = deviceName;
            eobj[0].BOX.BOX_BXNL = AdjustStringLength(eobj[0].BOX.BOX_BXN.Length);

            CIDNode ID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            CIDNode WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            int pos = (robj.LocationID.IDNode.Length - 2);
            if ((ID.Type == (uint)Mappings.RmrObjectType.CAdvAEC2) &&
                (pos > 0))
            {
                if ((robj.LocationID.IDNode[pos].Type == (uint)Mappings.RmrObjectType.CAudioInput) ||
                    (robj.LocationID.IDNode[pos].Type == (uint)Mappings.RmrObjectType.CAudioOutput) ||
                    (robj.LocationID.IDNode[pos].Type == (uint)Mappings.RmrObjectType.CConfig))
                {
                    WhichBlkID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                }
            }
            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(ID.Type, robj.PropertyID, WhichBlkID.Type, ID.ObjectID);

            eobj[0].BOX.BOX_BN = RCP.Item2;

            eobj[0].BOX.BOX_PN = RCP.Item3;
            if (robj.PropertyID == (uint)Mappings.RmrObjectProperty.AdvAecInputThreshold)
            {
                eobj[0].BOX.BOX_PV = robj.ValueArray[0].ToString();
                Array.Resize(ref eobj, 2);
                eobj[1] = new CBOXCmd();
                eobj[1].BOX.BOX_BXN = deviceName;
                eobj[1].BOX.BOX_BXNL = AdjustStringLength(eobj[1].BOX.BOX_BXN.Length);
                eobj[1].BOX.BOX_BN = RCP.Item2;
                eobj[1].BOX.BOX_PN = 8;
                eobj[1].BOX.BOX_PV = "1";
                eobj[1].BOX.BOX_PVL = AdjustStringLength(eobj[1].BOX.BOX_PV.Length);
                eobj[1].BOX.BOX_MSG = robj.Message;
                eobj[1].BOX.BOX_MSGL = AdjustStringLength(eobj[1].BOX.BOX_MSG.Length);
            }
            else
                eobj[0].BOX.BOX_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            eobj[0].BOX.BOX_PVL = AdjustStringLength(eobj[0].BOX.BOX_PV.Length);
            eobj[0].BOX.BOX_MSG = robj.Message;
            eobj[0].BOX.BOX_MSGL = AdjustStringLength(eobj[0].BOX.BOX_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CEPCmd eobj, CKernel kernel, bool fromMacro)
        {
            CIDNode ID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            CIDNode WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            if ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CInputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CUSBInput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.COutputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CUSBOutput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CVirtualInput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CRedirectRouter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CAudioMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CSpeakerStats) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CStereoSeparator) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CIP) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CDanteTxDeviceConfig) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CVirtualOutput) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CDanteRxDeviceConfig) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CDanteInputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CDanteOutputMeter))
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)];
            }
            if ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CDupContainer) ||
                ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)].Type == (uint)Mappings.RmrObjectType.COutputMeter) &&
                 (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CUSBOutput)))
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 3)];
            }
            System.UInt32 ObjectID = 0;
            if (ID.Type == (uint)Mappings.RmrObjectType.CInputMeter || ID.Type == (uint)Mappings.RmrObjectType.CDupContainer || ID.Type == (uint)Mappings.RmrObjectType.CIP)
                ObjectID = ID.ObjectID;
            bool specialLp = false;
            if ((ID.Type == (int)Mappings.RmrObjectType.CGPIOPin) && (robj.LocationID.IDNode.Length == 3))
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)];
                specialLp = true;
            }
            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(ID.Type, robj.PropertyID, WhichBlkID.Type, ObjectID);
            if (RCP == null)
            {
                throw new InvalidOperationException("Invalid Command being sent to the device. Failing on purpose.");
            }

            if (robj.GroupName == string.Empty)
            {
                object obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false);
                int count = 0;
                if (IsSubObject(obj, out count))
                    obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, count);

                if (obj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)obj).ChannelName;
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
                    robj.GroupName = GetMatchingTelco(((CTelcoConfig)obj), ref kernel);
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

                else if ((obj is CGPIOPin) && specialLp)
                {
                    if(robj.LocationID.IDNode[2].ObjectID > 11)
                    {
                        eobj.EP.EP_EPT = 32;
                        eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), ((ID.ObjectID - 12) + 1));
                    }
                    else
                    {
                        eobj.EP.EP_EPT = RCP.Item1;
                        eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (ID.ObjectID + 1));
                    }
                }
                else
                {
                    eobj.EP.EP_EPT = RCP.Item1;
                    eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (WhichBlkID.ObjectID + 1));
                }
            }
            eobj.EP.EP_BN = RCP.Item2;
            eobj.EP.EP_PN = RCP.Item3;
            if (robj.PropertyID == (uint)Mappings.RmrObjectProperty.CoarseGain)
            {
                eobj.EP.EP_PV = GetCoarseGainFromRoomR(robj.ValueArray[0], fromMacro).ToString(new CultureInfo("en-US"));
            }
            else if (robj.PropertyID == (uint)Mappings.RmrObjectProperty.IPDevVirtPointList ||
                     robj.PropertyID == (uint)Mappings.RmrObjectProperty.DeviceRouteVIPAudioSocket)
            {
                eobj.EP.EP_PV = GetLabelFromLogicalID(MyConvert.ToUInt32(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)), kernel);
            }
            else if (robj.PropertyTypeID == (uint)Mappings.EDataType.BYTE_DATA)
            {
                eobj.EP.EP_PV = MyConvert.ToString(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray));
            }
            else if (robj.ValueArray.Length <= 1)
            {
                eobj.EP.EP_PV = robj.ValueArray[0].ToString(new CultureInfo("en-US"));
            }
            else
            {
                eobj.EP.EP_PV = MyConvert.ToDecimal(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new CultureInfo("en-US"));
            }
            eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);
            eobj.EP.EP_GN = robj.GroupName;
            eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);
            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CGGMICCmd eobj, CKernel kernel)
        {
            CIDNode ID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            CIDNode WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];

            System.UInt32 ObjectID = 0;

            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(ID.Type, robj.PropertyID, WhichBlkID.Type, ObjectID);
            if (RCP == null)
                return;

            eobj.GGMIC.GGMIC_GGN = (decimal)ID.ObjectID + 1;
            eobj.GGMIC.GGMIC_BN = RCP.Item2;
            eobj.GGMIC.GGMIC_PN = RCP.Item3;
            eobj.GGMIC.GGMIC_PV = GetDataForGatingGroup(kernel, eobj.GGMIC.GGMIC_PN, C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray));
            eobj.GGMIC.GGMIC_PVL = AdjustStringLength(eobj.GGMIC.GGMIC_PV.Length);
            eobj.GGMIC.GGMIC_MSG = robj.Message;
            eobj.GGMIC.GGMIC_MSGL = AdjustStringLength(eobj.GGMIC.GGMIC_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CSTACKCmd[] eobj)
        {
            eobj = new CSTACKCmd[1];
            eobj[0] = new CSTACKCmd();
            CIDNode ID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            CIDNode WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            if (robj.LocationID.IDNode.Length == 2)
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)];
            }
            int pos = (robj.LocationID.IDNode.Length - 2);
            if ((ID.Type == (uint)Mappings.RmrObjectType.CAdvAEC2) &&
                (pos > 0))
            {
                if (robj.LocationID.IDNode[pos].Type == (uint)Mappings.RmrObjectType.CAudioInput)
                {
                    WhichBlkID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
                }
            }

            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(ID.Type, robj.PropertyID, WhichBlkID.Type, ID.ObjectID);

            eobj[0].STACK.STACK_BN = RCP.Item2;
            eobj[0].STACK.STACK_PN = RCP.Item3;
            if (robj.PropertyID == (uint)Mappings.RmrObjectProperty.ESignalFaderDuration ||
                robj.PropertyID == (uint)Mappings.RmrObjectProperty.ESignalFaderType)
            {
                eobj[0].STACK.STACK_PV = robj.ValueArray[0].ToString();
            }
            else if (robj.PropertyID == (uint)Mappings.RmrObjectProperty.SystemDateTimeOptions)
            {
                eobj[0].STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
                Array.Resize(ref eobj, 2);
                eobj[1] = new CSTACKCmd();
                eobj[1].STACK.STACK_BN = RCP.Item2;
                eobj[1].STACK.STACK_PN = 1;
                eobj[1].STACK.STACK_PV = GetTimeZone(eobj[0].STACK.STACK_PV).ToString();
                eobj[1].STACK.STACK_PVL = AdjustStringLength(eobj[1].STACK.STACK_PV.Length);
                eobj[1].STACK.STACK_MSG = robj.Message;
                eobj[1].STACK.STACK_MSGL = AdjustStringLength(eobj[1].STACK.STACK_MSG.Length);
            }
            else if (robj.PropertyID == (uint)Mappings.RmrObjectProperty.FrontPanelSetting)
            {
                eobj[0].STACK.STACK_PV = MyConvert.ToByte(robj.ValueArray[0]).ToString();

            }
            else
            {
                eobj[0].STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            }

            eobj[0].STACK.STACK_PVL = AdjustStringLength(eobj[0].STACK.STACK_PV.Length);
            eobj[0].STACK.STACK_MSG = robj.Message;
            eobj[0].STACK.STACK_MSGL = AdjustStringLength(eobj[0].STACK.STACK_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CWAITCmd eobj)
        {
            eobj.WAIT.WAIT_DLY = MyConvert.ToDecimal(BitConverter.ToSingle(robj.ValueArray, 0));
            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = AdjustStringLength(eobj.WAIT.WAIT_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CShelvingFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode ID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            CIDNode WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)];
            if ((robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CInputMeter) ||
                (robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 1)].Type == (uint)Mappings.RmrObjectType.CUSBInput))
            {
                WhichBlkID = robj.LocationID.IDNode[(robj.LocationID.IDNode.Length - 2)];
            }
            if (robj.GroupName == string.Empty)
            {
                Object obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true);
                if (obj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)obj).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(WhichBlkID.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (WhichBlkID.ObjectID + 1));
                }
            }
            eobj.FILTER.FILTER_FN = (decimal)ID.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
            eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
            eobj.FILTER.FILTER_GAIN = MyFormat("{0}", robj.FilterGain);
            eobj.FILTER.FILTER_GAINL = AdjustStringLength(eobj.FILTER.FILTER_GAIN.Length);
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CStackDateTimeCmd robj, ref CCLOCKCmd eobj)
        {
            if (robj.ToDevice == true)
            {
                DateTime ptime = new DateTime((long)robj.Time * (long)(1000) * (long)(TimeSpan.TicksPerMillisecond));
                eobj.CLOCK.CLOCK_DAY = MyFormat("{0}", ptime.Day);
                eobj.CLOCK.CLOCK_DAYL = AdjustStringLength(eobj.CLOCK.CLOCK_DAY.Length);
                eobj.CLOCK.CLOCK_HR = MyFormat("{0}", ptime.Hour);
                eobj.CLOCK.CLOCK_HRL = AdjustStringLength(eobj.CLOCK.CLOCK_HR.Length);
                eobj.CLOCK.CLOCK_MN = MyFormat("{0}", ptime.Minute);
                eobj.CLOCK.CLOCK_MNL = AdjustStringLength(eobj.CLOCK.CLOCK_MN.Length);
                eobj.CLOCK.CLOCK_MON = MyFormat("{0}", ptime.Month);
                eobj.CLOCK.CLOCK_MONL = AdjustStringLength(eobj.CLOCK.CLOCK_MON.Length);
                eobj.CLOCK.CLOCK_MSG = robj.Message;
                eobj.CLOCK.CLOCK_MSGL = AdjustStringLength(eobj.CLOCK.CLOCK_MSG.Length);
                eobj.CLOCK.CLOCK_SEC = MyFormat("{0}", ptime.Second);
                eobj.CLOCK.CLOCK_SECL = AdjustStringLength(eobj.CLOCK.CLOCK_SEC.Length);
                eobj.CLOCK.CLOCK_YR = MyFormat("{0}", ptime.Year);
                eobj.CLOCK.CLOCK_YRL = AdjustStringLength(eobj.CLOCK.CLOCK_YR.Length);
            }
        }

        internal void CopyRoomRCmdToEPACmd(CSystemChecks robj, ref CSYSTEMCHECKCmd eobj, CKernel kernel)
        {
            CIDNode whichBlkID = null;
            if (robj.Output != null)
            {
                whichBlkID = robj.Output.LocationID.IDNode[(robj.Output.LocationID.IDNode.Length - 1)];
            }
            else if (robj.OutputGR != null)
            {
                whichBlkID = robj.OutputGR.LocationID.IDNode[(robj.OutputGR.LocationID.IDNode.Length - 1)];
            }
            else if (robj.SpeakerOutput != null)
            {
                whichBlkID = robj.SpeakerOutput.LocationID.IDNode[(robj.SpeakerOutput.LocationID.IDNode.Length - 1)];
            }
            Tuple<ushort, ushort, ushort> RCP = GetEPAParameterNumberFromRoomr(whichBlkID.Type, (uint)Mappings.RmrObjectProperty.SystemCheck, whichBlkID.Type, 0);
            eobj.SYSTEMCHECK.SYSTEMCHECK_EPT = RCP.Item1;
            eobj.SYSTEMCHECK.SYSTEMCHECK_EPN = GetSystemNumbering(GetFwDidFromModelID(whichBlkID.ObjectID, kernel), (whichBlkID.ObjectID + 1));
            if (robj.BasicMicrophone != null)
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.BasicMicrophone, kernel);
            else if (robj.Microphone != null)
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.Microphone, kernel);
            else if (robj.StandardMicrophone != null)
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.StandardMicrophone, kernel);
            eobj.SYSTEMCHECK.SYSTEMCHECK_MLL = AdjustStringLength(eobj.SYSTEMCHECK.SYSTEMCHECK_ML.Length);
            eobj.SYSTEMCHECK.SYSTEMCHECK_MSG = string.Empty;
            eobj.SYSTEMCHECK.SYSTEMCHECK_MSGL = AdjustStringLength(eobj.SYSTEMCHECK.SYSTEMCHECK_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CSystemDefault robj, ref CFACTORYDEFAULTCmd eobj, string deviceName)
        {
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN = deviceName;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXNL = AdjustStringLength(eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN.Length);
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG = robj.Message;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSGL = AdjustStringLength(eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CSystemReset robj, ref CRESETCmd eobj)
        {
            robj.ID = 0x000;
            eobj.RESET.RESET_BXN = robj.Name;
            eobj.RESET.RESET_BXNL = AdjustStringLength(eobj.RESET.RESET_BXN.Length);
            eobj.RESET.RESET_MSG = robj.Message;
            eobj.RESET.RESET_MSGL = AdjustStringLength(eobj.RESET.RESET_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CSystemShutdown robj, ref CSHUTDOWNCmd eobj, string devName)
        {
            eobj.SHUTDOWN.SHUTDOWN_BXN = devName;
            eobj.SHUTDOWN.SHUTDOWN_BXNL = AdjustStringLength(eobj.SHUTDOWN.SHUTDOWN_BXN.Length);
            eobj.SHUTDOWN.ID = robj.ID;
            eobj.SHUTDOWN.SHUTDOWN_MSG = robj.Message;
            eobj.SHUTDOWN.SHUTDOWN_MSGL = AdjustStringLength(eobj.SHUTDOWN.SHUTDOWN_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CTransferFile robj, ref CDNLOADCmd eobj)
        {
            eobj.DNLOAD.DNLOAD_BXN = robj.Name;
            eobj.DNLOAD.DNLOAD_BXNL = AdjustStringLength(eobj.DNLOAD.DNLOAD_BXN.Length);
            eobj.DNLOAD.DNLOAD_FT = (uint)robj.FileType;
            eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
            eobj.DNLOAD.DNLOAD_PVL = AdjustStringLength(eobj.DNLOAD.DNLOAD_PV.Length);
            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustStringLength(eobj.DNLOAD.DNLOAD_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CTransferFile robj, ref CUPLOADCmd eobj)
        {
          eobj.UPLOAD.UPLOAD_BXN = robj.Name;
          eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
          eobj.UPLOAD.UPLOAD_FT = robj.FileType;
          eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
          eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);
          eobj.UPLOAD.UPLOAD_MSG = robj.Message;
          eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CVersionCmd robj, ref CVERSIONCmd eobj)
        {
          eobj.VERSION.VERSION_BXN = "*";
          eobj.VERSION.VERSION_BXNL = AdjustStringLength(eobj.VERSION.VERSION_BXN.Length);
          eobj.VERSION.VERSION_DT = robj.DeviceType;
          eobj.VERSION.VERSION_DTN = robj.DeviceTypeNumber;
          eobj.VERSION.VERSION_PV = robj.VersionString;
          eobj.VERSION.VERSION_PVL = AdjustStringLength(eobj.VERSION.VERSION_PV.Length);
          eobj.VERSION.VERSION_MSG = robj.Message;
          eobj.VERSION.VERSION_MSGL = AdjustStringLength(eobj.VERSION.VERSION_MSG.Length);
        }
    }
}
