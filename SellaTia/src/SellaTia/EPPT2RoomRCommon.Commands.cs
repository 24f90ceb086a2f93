using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Common;
using RmrProtocol_V10;
using Slf;
using ZalviVio;
using static Common.Utahsystem;
using static RmrProtocol_V10.Constants;
using Constants = RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace SellaTia
{
    /// <summary>
    /// The RoomR commands as the version-4 EPA commands that carry them.
    /// </summary>
    partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Builds an EPA meter-present report from a RoomR audio-presence command, writing into the
        /// caller's eobj.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CAudioPresenceCmd robj, ref ZalviVio.CMETERPRESENTCmd eobj, string deviceName)
        {
            // The box name comes from the caller rather than from the presence command, unlike the
            // beam report, which takes its name from robj.
            eobj.METERPRESENT.METERPRESENT_BXN = deviceName;
            // The length is read from the field just set, so a null deviceName throws
            // NullReferenceException here.
            eobj.METERPRESENT.METERPRESENT_BXNL = eobj.METERPRESENT.METERPRESENT_BXN.Length; 
            eobj.METERPRESENT.METERPRESENT_MSG = robj.Message;
            // A null Message from robj throws at this point, after the name fields are already
            // written.
            eobj.METERPRESENT.METERPRESENT_MSGL = eobj.METERPRESENT.METERPRESENT_MSG.Length;
            // The report is always sent with RN 1; the source command carries no number for it.
            eobj.METERPRESENT.METERPRESENT_RN = 1;
            // Enable is mapped to a level: exactly 1 gives 75, and any other value, 0 or not,
            // gives 0.
            eobj.METERPRESENT.METERPRESENT_TOV = robj.Enable == 1 ? 75 : 0;
        }

        /// <summary>
        /// Convert a RoomR clear filter command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR clear filter command.</param>
        /// <param name="eobj">EPA command.</param>
        /// <param name="kernel">RoomR kernel.</param>
        internal void CopyRoomRCmdToEPACmd(CClearFilter robj,
            ref CFILTERCmd eobj, CKernel kernel)
        {
            // Get the IDNode containing the [Filter.x]
            CIDNode fobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            // A [Filter.x] always has a [Bank.y] parent
            CIDNode pobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            // With no group name, the filter is addressed through its channel when the ID resolves
            // to one. The resolved name is written back into robj. Otherwise it is addressed by
            // endpoint type and number.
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
                    // The endpoint number comes from the bank node, made 1-based, and numbered
                    // within the device's system numbering.
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(pobj.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(
                        GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
                        pobj.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            // Filter numbers on the device are 1-based, so [Filter.0] is sent as filter 1.
            eobj.FILTER.FILTER_FN = fobj.ObjectID + 1;
            // Clearing sends the filter disabled, with type 0 and no frequency.
            eobj.FILTER.FILTER_FE = "0";
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
            eobj.FILTER.FILTER_FT = MyConvert.ToString((byte)0);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;
            eobj.FILTER.FILTER_FCY = string.Empty;
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;
        }

        /// <summary>
        /// Convert a RoomR VoIP clear message command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR VoIP clear message command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(CClearMatrix robj,
            ref CCLRMATRIXCmd eobj)
        {
            eobj.CLRMATRIX.CLRMATRIX_MSG = robj.Message;
            eobj.CLRMATRIX.CLRMATRIX_MSGL = eobj.CLRMATRIX.CLRMATRIX_MSG.Length;
        }

        /// <summary>
        /// Convert a RoomR VoIP commit command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR VoIP commit command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(CCommitChangesCmd robj,
            ref CVOIPUPDATECmd eobj, CKernel kernel)
        {
            // An empty location targets every device with "*". Otherwise the first device whose
            // first ID node matches supplies the name. If none matches, the name field is left as
            // it was before the length is taken.
            if (robj.LocationID.IDNode.Length > 0)
            {
                foreach (CTimpDeviceProps t in kernel.TimpDevicePropObjs)
                {
                    if (robj.LocationID.IDNode[0].Equals(t.LocationID.IDNode[0]))
                    {
                        eobj.VOIPUPDATE.VOIPUPDATE_BXN = t.Name;  // Get the DevDriver name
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

        /// <summary>
        /// Convert a RoomR commit command to an EPA file-share command.
        /// </summary>
        /// <param name="robj">RoomR commit command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CCommitChangesCmd robj,
            ref CSFBUPDATECmd eobj, CKernel kernel)
        {
            // Device selection works the same as for the VoIP commit above.
            if (robj.LocationID.IDNode.Length > 0)
            {
                foreach (CTimpDeviceProps t in kernel.TimpDevicePropObjs)
                {
                    if (robj.LocationID.IDNode[0].Equals(t.LocationID.IDNode[0]))
                    {
                        eobj.SFBUPDATE.SFBUPDATE_BXN = t.Name;  // Get the DevDriver name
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

        /// <summary>
        /// Convert a RoomR connect command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR connect command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(CConnect robj,
            ref CAUTHCmd eobj)
        {
            eobj.AUTH.AUTH_MSG = robj.Message;
            eobj.AUTH.AUTH_MSGL = eobj.AUTH.AUTH_MSG.Length;
            // The username and password are sent together in one field, joined by a comma.
            eobj.AUTH.AUTH_PV = robj.Connection.UsrName + "," + robj.Connection.Password;
            eobj.AUTH.AUTH_PVL = eobj.AUTH.AUTH_PV.Length;
        }

        /// <summary>
        /// Convert a RoomR crossover filter command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR crossover filter command.</param>
        /// <param name="eobj">EPA command.</param>
        /// <param name="kernel">RoomR kernel.</param>
        internal void CopyRoomRCmdToEPACmd(CCrossoverFilterCmd robj,
            ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode fobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode pobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            // Group and endpoint addressing follow the same rules as the clear filter command
            // above.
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
            // MyFormat is used for every value so the text is formatted the same way throughout.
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

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRFScanCmd robj, ref ZalviVio.CRFSCANCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode idRFscan = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            // RF scan endpoints always use endpoint type 33.
            eobj.RFSCAN.RFSCAN_EPT = 33;
            eobj.RFSCAN.RFSCAN_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), idRFscan.ObjectID + 1);
            eobj.RFSCAN.RFSCAN_TOV = (decimal)((robj.Enable == 1) ? 75 : 0);
            eobj.RFSCAN.RFSCAN_MSG = robj.Message;
            eobj.RFSCAN.RFSCAN_MSGL = eobj.RFSCAN.RFSCAN_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref ZalviVio.CMCCFCmd eobj)
        {
            eobj.MCCF.MCCF_MSG = robj.Message;
            eobj.MCCF.MCCF_MSGL = eobj.MCCF.MCCF_MSG.Length;
            eobj.MCCF.MCCF_PV = robj.CommandName;
            eobj.MCCF.MCCF_PVL = eobj.MCCF.MCCF_PV.Length;
            ThrowNotImplementedException("CopyRoomRCmdToEPACmd", "Creating run command with string: " + robj.CommandName, Slf.LogLevel.Debug);
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref ZalviVio.CROOMCmd eobj)
        {
            // The command name must hold at least one '|', or tokens[1] throws; any text after a
            // second '|' is dropped.
            string[] tokens = robj.CommandName.Split(new char[] { '|' });
            // Room number 1 and option 7 are always sent here.
            eobj.ROOM.ROOM_RN = 1;
            eobj.ROOM.ROOM_OPT = 7;
            eobj.ROOM.ROOM_V1 = tokens[0];
            eobj.ROOM.ROOM_V1L = eobj.ROOM.ROOM_V1.Length;
            eobj.ROOM.ROOM_V2 = tokens[1];
            eobj.ROOM.ROOM_V2L = eobj.ROOM.ROOM_V2.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref ZalviVio.CEBUSSATUCmd eobj)
        {
            eobj.EBUSSATU.EBUSSATU_MSG = robj.Message;
            eobj.EBUSSATU.EBUSSATU_MSGL = eobj.EBUSSATU.EBUSSATU_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref ZalviVio.CEPCFCmd eobj)
        {
            eobj.EPCF.EPCF_MSG = robj.Message;
            eobj.EPCF.EPCF_MSGL = eobj.EPCF.EPCF_MSG.Length;
            eobj.EPCF.EPCF_PV = robj.CommandName;
            eobj.EPCF.EPCF_PVL = eobj.EPCF.EPCF_PV.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref ZalviVio.CMTCFCmd eobj)
        {
            eobj.MTCF.MTCF_MSG = robj.Message;
            eobj.MTCF.MTCF_MSGL = eobj.MTCF.MTCF_MSG.Length;
            eobj.MTCF.MTCF_PV = robj.CommandName;
            eobj.MTCF.MTCF_PVL = eobj.MTCF.MTCF_PV.Length;
        }

        /// <summary>
        /// Convert a RoomR discovery command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR discovery command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(CDiscovery robj,
            ref CDISCCmd eobj)
        {
            eobj.DISC.DISC_LEV = robj.DiscoveryLevel;
            eobj.DISC.DISC_MSG = robj.Message;
            eobj.DISC.DISC_MSGL = eobj.DISC.DISC_MSG.Length;
            eobj.DISC.DISC_PA = robj.VTable.AuthenticationPort;
            // Levels 0 and 1 send the virtual DID and a padded status. Level 2 sends the status in
            // the value field with an all-zero status. Other levels set only the message and port.
            if (robj.DiscoveryLevel <= 1)
            {
                if (robj.VirtualDID.Length > 0)
                {
                    // The virtual DID arrives as hex text and is sent as decimal text in en-US
                    // format. For example, "1F" becomes "31". An empty DID leaves the value field
                    // unset.
                    eobj.DISC.DISC_PV = MyConvert.ToDecimal(Convert.ToUInt64(robj.VirtualDID, 16)).ToString(new CultureInfo("en-US"));
                    eobj.DISC.DISC_PVL = eobj.DISC.DISC_PV.Length;
                }
                // The status is left-padded with '0' to 32 characters. For example, "AB" becomes
                // 30 zeros followed by "AB".
                eobj.DISC.DISC_ST = PadWithZeros(robj.StatusMessage, 32);
            }
            else if (robj.DiscoveryLevel == 2)
            {
                eobj.DISC.DISC_PV = robj.StatusMessage;
                eobj.DISC.DISC_PVL = eobj.DISC.DISC_PV.Length;
                eobj.DISC.DISC_ST = PadWithZeros(string.Empty, 32);
            }
        }

        /// <summary>
        /// Convert a RoomR divider state change command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR divider state change command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(CDividerStateChange robj,
            ref CROOMCmd[] eobj)
        {
            // The caller must pass an array with at least two slots. Slot 0 always carries the
            // GPIO override as "1" or "0".
            eobj[0] = new CROOMCmd();
            eobj[0].ROOM.ROOM_RN = robj.RoomID;
            eobj[0].ROOM.ROOM_OPT = 1;
            eobj[0].ROOM.ROOM_V1 = robj.DividerGpioOverride ? "1" : "0";
            eobj[0].ROOM.ROOM_V1L = eobj[0].ROOM.ROOM_V1.Length;
            eobj[0].ROOM.ROOM_V2 = string.Empty;
            eobj[0].ROOM.ROOM_V2L = eobj[0].ROOM.ROOM_V2.Length;
            eobj[0].ROOM.ROOM_V3 = string.Empty;
            eobj[0].ROOM.ROOM_V3L = eobj[0].ROOM.ROOM_V3.Length;
            eobj[0].ROOM.ROOM_V4 = string.Empty;
            eobj[0].ROOM.ROOM_V4L = eobj[0].ROOM.ROOM_V4.Length;
            // Slot 1 is filled only when a divider state is given. Otherwise it is left as it was.
            if (robj.DividerState != string.Empty)
            {
                eobj[1] = new CROOMCmd();
                eobj[1].ROOM.ROOM_RN = robj.RoomID;
                eobj[1].ROOM.ROOM_OPT = 2;
                eobj[1].ROOM.ROOM_V1 = robj.DividerState;
                eobj[1].ROOM.ROOM_V1L = eobj[1].ROOM.ROOM_V1.Length;
                eobj[1].ROOM.ROOM_V2 = string.Empty;
                eobj[1].ROOM.ROOM_V2L = eobj[1].ROOM.ROOM_V2.Length;
                eobj[1].ROOM.ROOM_V3 = string.Empty;
                eobj[1].ROOM.ROOM_V3L = eobj[1].ROOM.ROOM_V3.Length;
                eobj[1].ROOM.ROOM_V4 = string.Empty;
                eobj[1].ROOM.ROOM_V4L = eobj[1].ROOM.ROOM_V4.Length;
            }
        }

        /// <summary>
        /// Convert a RoomR feedback control command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR feedback control command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(CFeedbackControl robj, ref
            CFBECmd eobj, CKernel kernel)
        {
            eobj.FBE.FBE_FBEO = robj.FeedbackCommand;
            eobj.FBE.FBE_GN = robj.GroupName;
            // With no group name, the channel name is used when the location resolves to a
            // channel. Otherwise the endpoint is addressed by the bank node, the second to last
            // node, made 1-based.
            if (robj.GroupName == string.Empty)
            {
                IRChannel obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as IRChannel;
                if (obj != null)
                {
                    eobj.FBE.FBE_GN = obj.ChannelName;
                }
                else
                {
                    CIDNode pobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    eobj.FBE.FBE_EPT = 9;
                    eobj.FBE.FBE_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), pobj.ObjectID + 1);
                }
            }
            eobj.FBE.FBE_GNL = eobj.FBE.FBE_GN.Length;
            // Every feedback operator sends an empty value.
            eobj.FBE.FBE_PV = string.Empty;
            eobj.FBE.FBE_PVL = eobj.FBE.FBE_PV.Length;
            eobj.FBE.FBE_MSG = robj.Message;
            eobj.FBE.FBE_MSGL = eobj.FBE.FBE_MSG.Length;
        }

        /// <summary>
        /// Convert a RoomR firmware update command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR firmware update command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(CFirmwareUpdate robj, ref
            CDNLOADCmd eobj)
        {
            eobj.DNLOAD.DNLOAD_BXN = robj.Name;
            eobj.DNLOAD.DNLOAD_BXNL = eobj.DNLOAD.DNLOAD_BXN.Length;
            eobj.DNLOAD.DNLOAD_FT = (decimal)robj.FirmwareType;
            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = eobj.DNLOAD.DNLOAD_MSG.Length;
            eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
            eobj.DNLOAD.DNLOAD_PVL = eobj.DNLOAD.DNLOAD_PV.Length;
        }

        /// <summary>
        /// Convert a RoomR firmware upgrade status command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR firmware upgrade status command.</param>
        /// <param name="eobj">EPA command.</param>
        /// <param name="deviceName">RoomR device name.</param>
        internal void CopyRoomRCmdToEPACmd(CFirmwareUpgradeStatus robj,
            ref CLOADSTATCmd eobj, string deviceName)
        {
            eobj.LOADSTAT.LOADSTAT_BXN = deviceName;
            eobj.LOADSTAT.LOADSTAT_BXNL = eobj.LOADSTAT.LOADSTAT_BXN.Length;
            eobj.LOADSTAT.LOADSTAT_FT = 1;
            eobj.LOADSTAT.LOADSTAT_MSG = robj.Message;
            eobj.LOADSTAT.LOADSTAT_MSGL = eobj.LOADSTAT.LOADSTAT_MSG.Length;
            // en-US formatting keeps the decimal separator the same whatever the machine culture
            // is.
            eobj.LOADSTAT.LOADSTAT_PV = robj.PercentComplete.ToString(new CultureInfo("en-US"));
            eobj.LOADSTAT.LOADSTAT_PVL = eobj.LOADSTAT.LOADSTAT_PV.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CGatePresenceCmd robj, ref CGATECmd eobj, string deviceName)
        {
            eobj.GATE.GATE_BXN = deviceName;
            eobj.GATE.GATE_BXNL = eobj.GATE.GATE_BXN.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.GATE.GATE_MSG = robj.Message;
            eobj.GATE.GATE_MSGL = eobj.GATE.GATE_MSG.Length;

            eobj.GATE.GATE_RN = 1;
            // Enable 1 gives a timeout of 75; any other value gives 0.
            eobj.GATE.GATE_TOV = robj.Enable == 1 ? 75 : 0;
        }

        /// <summary>
        /// Convert a RoomR Global Port command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR Global Port command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(
            CDanteGlobalPortCmd robj,
            ref CGPCmd eobj,
            string deviceName)
        {
            eobj.GP.GP_BXN = deviceName;
            eobj.GP.GP_BXNL = eobj.GP.GP_BXN.Length;
            eobj.GP.GP_MSG = robj.Message;
            eobj.GP.GP_MSGL = eobj.GP.GP_MSG.Length;
            eobj.GP.GP_PV = robj.Message;
            eobj.GP.GP_PVL = eobj.GP.GP_PV.Length;
        }

        /// <summary> Covert RoomR Heart Beat Command to EPA Heart Beat Command.</summary>
        /// <param name="robj">     RoomR Command.</param>
        /// <param name="eobj">     EPA Command.</param>
        internal void CopyRoomRCmdToEPACmd(CHeartBeat robj, ref CHEARTBEATCmd eobj)
        {
            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.HEARTBEAT.HEARTBEAT_MSG = robj.Message;
            eobj.HEARTBEAT.HEARTBEAT_MSGL = eobj.HEARTBEAT.HEARTBEAT_MSG.Length;
        }

        /// <summary> Covert RoomR Table Filter Command to EPA Filter Command.</summary>
        /// <param name="robj">     RoomR Command.</param>
        /// <param name="eobj">     EPA Command.</param>
        /// <param name="kernel">   Kernel.</param>
        internal void CopyRoomRCmdToEPACmd(CHornFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
        {
            var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            var upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            var type = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;

            // There may be some children to that changes the upper node.
            if ((type == 1003u) || (type == 1010u))
            {
                upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            // With no group name, a channel found at the location supplies it; failing that, the
            // filter is addressed by endpoint type and number and the group name stays empty.
            if (robj.GroupName == string.Empty)
            {
                var channel = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true) as IRChannel;
                if (channel != null)
                    robj.GroupName = channel.ChannelName;
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(upperNode.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), upperNode.ObjectID+1);

                }
            }

            // Filter numbers are 1-based, so ObjectID 0 becomes filter 1.
            eobj.FILTER.FILTER_FN = lastNode.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;

            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;

            // Filter type is always 7 for this command.
            eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)7);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;

            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
        }

        /// <summary> Covert RoomR Identify Command to EPA Identify Command.</summary>
        /// <param name="robj">     RoomR Command.</param>
        /// <param name="eobj">     EPA Command.</param>
        /// <param name="kernel">   Roomr Class Kernel.</param>
        internal void CopyRoomRCmdToEPACmd(CIdentify robj, ref CBOXCmd eobj, CKernel kernel)
        {
            string boxname = robj.DeviceName;
            // With no kernel, an empty name becomes "*"; with a kernel and no matching device, it
            // stays empty.
            if (boxname == string.Empty && kernel != null)
            {
                foreach (var timp in kernel.TimpDevicePropObjs)  
                {
                    if (timp.LocationID.Equals(robj.LocationID))
                    {
                        boxname = timp.Name;
                        break;
                    }
                }
            }else if (boxname == string.Empty)
            {
                boxname = "*";
            }

            eobj.BOX.BOX_BXN = boxname;
            eobj.BOX.BOX_BXNL = eobj.BOX.BOX_BXN.Length;

            eobj.BOX.BOX_BN = 18;
            eobj.BOX.BOX_PN = 3;

            //------------------------------------------------------------------------------
            // Handle flipping bit flag on and off
            //------------------------------------------------------------------------------
            if (!robj.Query)
            {
                eobj.BOX.BOX_PV = robj.Enable.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }

            eobj.BOX.BOX_PVL = eobj.BOX.BOX_PV.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.BOX.BOX_MSG = robj.Message;
            eobj.BOX.BOX_MSGL = eobj.BOX.BOX_MSG.Length;
        }

        /// <summary> Covert RoomR Ip info to EPA Ip info.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        internal void CopyRoomRCmdToEPACmd(CIPAddressChanged robj, ref List<CBOXCmd> eobj)
        {
            var newCmd = new CBOXCmd();
            newCmd.BOX.BOX_BN = 6;
            newCmd.BOX.BOX_PN = 8;

            //------------------------------------------------------------------------------
            // Only send if something changed!
            //------------------------------------------------------------------------------
            foreach (var baseDev in robj.NewTimpDeviceProps)
            {
                // Only send if something changed!
                var send = true;
                foreach (var oldDev in robj.OldTimpDeviceProps)
                {
                    if (oldDev.SerialNumber == baseDev.SerialNumber)
                    {
                        // EthernetValues must hold at least one entry on both old and new devices,
                        // or indexing throws.
                        if (oldDev.EthernetValues[0].DHCPEnable == baseDev.EthernetValues[0].DHCPEnable)
                        {
                            // A device is skipped when its DHCP setting is unchanged and its IP
                            // address is unchanged; with DHCP equal on both sides the first test
                            // can never hold, so only the address comparison decides.
                            if ((!oldDev.EthernetValues[0].DHCPEnable && baseDev.EthernetValues[0].DHCPEnable) ||
                                oldDev.EthernetValues[0].IPAddress == baseDev.EthernetValues[0].IPAddress)
                            {
                                send = false;
                            }
                        }
                    }
                }

                if (send)
                {
                    newCmd.BOX.BOX_BXN = baseDev.Name;
                    newCmd.BOX.BOX_BXNL = newCmd.BOX.BOX_BXN.Length;

                    // BOX_PV is "0" when DHCP is enabled and "1" when a static address is used.
                    newCmd.BOX.BOX_PV = (baseDev.EthernetValues[0].DHCPEnable ? 0 : 1).ToString();
                    newCmd.BOX.BOX_PVL = newCmd.BOX.BOX_PV.Length;

                    // newCmd is reused for every device, so each list entry must be a copy; adding
                    // newCmd itself would leave every entry holding the last device's values.
                    eobj.Add(new CBOXCmd(newCmd));
                }
            }
        }

        /// <summary> Covert RoomR Macro Delay Command to EPA Wait Command.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        internal void CopyRoomRCmdToEPACmd(CMacroDelay robj, ref CWAITCmd eobj)
        {
            // The delay value is copied unchanged; the seconds variant below copies Delay the same
            // way.
            eobj.WAIT.WAIT_DLY = robj.DelayTime;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = eobj.WAIT.WAIT_MSG.Length;
        }

        /// <summary> Covert RoomR Matrix Command to EPA Matrix Command.</summary>
        /// <param name="robj">         RoomR Crosspoint.</param>
        /// <param name="eobj">         EPA Crosspoint.</param>
        /// <param name="kernel">       Roomr Kernel.</param>
        /// <param name="vtable">       Roomr VTable Structured V2.</param>
        internal void CopyRoomRCmdToEPACmd(CMatrixCmd robj, ref CMTXCmd eobj, CKernel kernel, CVTable vtable)
        {
            string groupName = string.Empty;
            //------------------------------------------------------------------------------
            // reg / tie commands use a group name with the input/output.
            //------------------------------------------------------------------------------
            if (robj.MatrixCmdType == 0)
            {
                var crosspoint = new CCrosspoint(robj.Crosspoint);

                if (robj.InputGroupName == string.Empty)
                {                   
                    GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref crosspoint, kernel, vtable, ref groupName);
                    // The lookup can null the crosspoint; eobj is then set to null so the caller
                    // sends nothing for this command.
                    if (crosspoint == null)
                    {
                        eobj = null;
                        return;
                    }
                    robj.Crosspoint = crosspoint;

                    // A group name found for the input replaces the endpoint pair; otherwise the
                    // routable type and channel are sent as the input endpoint.
                    if (groupName != string.Empty)
                    {
                        robj.InputGroupName = groupName;
                    }
                    else
                    {
                        eobj.MTX.MTX_EPTI = (uint)robj.Crosspoint.InputRoutableType;
                        eobj.MTX.MTX_EPNI = robj.Crosspoint.InputChannelID;
                    }
                }

                // Set outside the lookup so a group name supplied in the command is sent as is.
                eobj.MTX.MTX_IG = robj.InputGroupName;
                eobj.MTX.MTX_IGL = eobj.MTX.MTX_IG.Length;

                if (robj.OutputGroupName == string.Empty)
                {
                    // groupName still holds the input result and must be cleared, or an input
                    // group name would be taken as the output group.
                    groupName = string.Empty;
                    GetPhysicalIdsOutput(kernel.PhysicalRooms[0], ref crosspoint, kernel, vtable, ref groupName);
                    if (crosspoint == null)
                    {
                        eobj = null;
                        return;
                    }
                    robj.Crosspoint = crosspoint;

                    if (groupName != string.Empty)
                    {
                        robj.OutputGroupName = groupName;
                    }
                    else
                    {
                        eobj.MTX.MTX_EPTO = (uint)robj.Crosspoint.OutputRoutableType;
                        eobj.MTX.MTX_EPNO = robj.Crosspoint.OutputChannelID;
                    }
                }

                eobj.MTX.MTX_OG = robj.OutputGroupName;
                eobj.MTX.MTX_OGL = eobj.MTX.MTX_OG.Length;

                //------------------------------------------------------------------------------
                // for some bizarre reason, the logic is flipped.
                //------------------------------------------------------------------------------
                eobj.MTX.MTX_CPE = robj.UseMute ? (robj.Crosspoint.Mute == 0 ?  "1" : "0") : ".";

                eobj.MTX.MTX_CPEL = eobj.MTX.MTX_CPE.Length;

                // Formatted with en-US so the number text does not depend on the host culture.
                eobj.MTX.MTX_CPAT = ConvertCrosspointTypeToEPACrosspointType(robj.Crosspoint.CrosspointType).ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                eobj.MTX.MTX_CPATL = eobj.MTX.MTX_CPAT.Length;

                eobj.MTX.MTX_CPAV = robj.UseAttenuation ? robj.Crosspoint.Attenuation.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) : ".";
                eobj.MTX.MTX_CPAVL = eobj.MTX.MTX_CPAV.Length;


                //------------------------------------------------------------------------------
                // local tags
                //------------------------------------------------------------------------------
                eobj.MTX.MTX_MSG = robj.Message;
                eobj.MTX.MTX_MSGL = eobj.MTX.MTX_MSG.Length;
            }
            else
            {               
                //------------------------------------------------------------------------------
                // Input Need group name OR to 0 group name
                //------------------------------------------------------------------------------
                var crosspoint = new CCrosspoint
                {
                    InputChannelID = robj.OutputRefCpt.InputChannelID,
                    InputRoutableType = (ushort)robj.OutputRefCpt.InputRoutableType
                };

                //------------------------------------------------------------------------------
                // Check for groupnames for Input
                //------------------------------------------------------------------------------
                GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref crosspoint, kernel, vtable, ref groupName);
                if (crosspoint == null)
                {
                    eobj = null;
                    return;
                }

                if (groupName != string.Empty)
                {
                    eobj.MTX.MTX_IG = groupName;
                    eobj.MTX.MTX_IGL = eobj.MTX.MTX_IG.Length;
                }
                else
                {
                    eobj.MTX.MTX_EPTI = (uint)crosspoint.InputRoutableType;
                    eobj.MTX.MTX_EPNI = crosspoint.InputChannelID;
                }


                //------------------------------------------------------------------------------
                // THe EP type is based on whether it is a virtual reference
                //------------------------------------------------------------------------------
                eobj.MTX.MTX_EPTO = 16;
                var refObject = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel, false);

                // Without a "live" entry or a custom output reference the output number stays
                // unset and only the type 16 goes out.
                if (refObject is COutputRefCustomProps && _VirtualRefs.ContainsKey("live"))
                {
                    var vr = (COutputRefCustomProps)refObject;

                    decimal t2 = GetSystemNumbering(GetFwDidFromModelID(vr.LocationID.IDNode[0].ObjectID, kernel),
                            vr.LocationID.IDNode[1].ObjectID + 1);

                    foreach (var i in _VirtualRefs["live"])
                    {
                        if (i.ID == t2)
                        {
                            eobj.MTX.MTX_EPNO = i.ID;
                            eobj.MTX.MTX_OG = vr.Name;
                            eobj.MTX.MTX_OGL = eobj.MTX.MTX_OG.Length;
                            // A match by name sends the reference as output group vr.Name with a
                            // zero endpoint type and number, overriding the EPNO set just above.
                            eobj.MTX.MTX_EPTO = 0;
                            eobj.MTX.MTX_EPNO = 0;

                            break;
                        }

                        if (vr.LocationID.IDNode.Length > 2)
                        {
                            decimal testValue2 = GetSystemNumbering(GetFwDidFromModelID(vr.LocationID.IDNode[0].ObjectID, kernel),
                                vr.LocationID.IDNode[vr.LocationID.IDNode.Length - 1].ObjectID + 1);

                            // The candidate number adds 4 per step of the second-to-last node, so
                            // a last node ObjectID 1 under a parent ObjectID 2 gives the system
                            // number of 2 plus 8.
                            testValue2 = testValue2 + 4 * vr.LocationID.IDNode[vr.LocationID.IDNode.Length - 2].ObjectID;

                            if (i.ID == testValue2)
                            {
                                eobj.MTX.MTX_EPNO = i.ID;
                                break;
                            }
                        }


                    }
                }

                // Route becomes "1" or "0"; attenuation type and value are "." so they stay
                // unchanged.
                eobj.MTX.MTX_CPE = MyConvert.ToByte(robj.OutputRefCpt.Route).ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                eobj.MTX.MTX_CPEL = eobj.MTX.MTX_CPE.Length;

                eobj.MTX.MTX_CPAT = ".";
                eobj.MTX.MTX_CPATL = eobj.MTX.MTX_CPAT.Length;

                eobj.MTX.MTX_CPAV = ".";
                eobj.MTX.MTX_CPAVL =  eobj.MTX.MTX_CPAV.Length;
            }
        } // CopyRoomRCmdToEPACmd: CMatrixCmd

        /// <summary>
        /// Builds a routing reference command: finds the output reference and its channel, looks up
        /// the reference channel number in the live tables, then resolves the input and fills the
        /// endpoint, value, group and message fields.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CMatrixCmd robj, ref ZalviVio.CEPCmd eobj, RmrProtocol_V10.CKernel kernel, RmrProtocol_V10.CVTable vtable)
        {
            object obj = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel, false, 1);
            object ochannel = null;
            string refObjName = string.Empty;
            string chanName = string.Empty;
            ushort chanNum = 0;
            if (obj != null)
            {
                if (obj is RmrProtocol_V10.COutputRefCustomProps)
                {
                    refObjName = (obj as RmrProtocol_V10.COutputRefCustomProps).Name;
                    ochannel = GetRoomRObjectFromLocationId((obj as RmrProtocol_V10.COutputRefCustomProps).OutputChannelLocationID, kernel, false, 1);
                }
                else if (obj is RmrProtocol_V10.COutputRefProps)
                {
                    refObjName = (obj as RmrProtocol_V10.COutputRefProps).Name;
                    ochannel = GetRoomRObjectFromLocationId((obj as RmrProtocol_V10.COutputRefProps).OutputChannelLocationID, kernel, false, 1);
                }
            }
            // Only plain output references resolve a channel here; custom references take the
            // virtual reference branch below. When obj is null, neither branch runs and chanNum
            // stays 0.
            if (obj is RmrProtocol_V10.COutputRefProps)
            {
                if (ochannel is RmrProtocol_V10.COutput)
                {
                    chanName = (ochannel as RmrProtocol_V10.COutput).ChannelName;
                    // Node 0 gives the device model and node 1 the zero-based channel object, so 1
                    // is added; e.g. object 2 is looked up as channel 3 of that device.
                    decimal epauID = GetSystemNumbering(GetFwDidFromModelID((ochannel as RmrProtocol_V10.COutput).LocationID.IDNode[0].ObjectID, kernel), (ochannel as RmrProtocol_V10.COutput).LocationID.IDNode[1].ObjectID + 1);
                    // The live table must be loaded before this runs; without it an error is
                    // reported and chanNum stays 0.
                    if (_Outputs.ContainsKey("live"))
                    {
                        foreach (ZalviVio.CTIMP013Output_Line line in _Outputs["live"])
                        {
                            if (line.ID == epauID)
                            {
                                chanNum = line.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN;
                                break;
                            }
                        }
                    }
                    else
                        ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Live values array missing for Outputs", Slf.LogLevel.ERROR);
                }
                else if (ochannel is RmrProtocol_V10.CSpeakerOutput)
                {
                    chanName = (ochannel as RmrProtocol_V10.CSpeakerOutput).ChannelName;
                    decimal epauID = GetSystemNumbering(GetFwDidFromModelID((ochannel as RmrProtocol_V10.CSpeakerOutput).LocationID.IDNode[0].ObjectID, kernel), (ochannel as RmrProtocol_V10.CSpeakerOutput).LocationID.IDNode[1].ObjectID + 1);
                    if (_Speakers.ContainsKey("live"))
                    {
                        foreach (ZalviVio.CTIMP017Speaker sp in _Speakers["live"])
                        {
                            if (sp.ID == epauID)
                            {
                                chanNum = sp.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN;
                                break;
                            }
                        }
                    }
                    else
                        ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Live values array missing for Speakers", Slf.LogLevel.ERROR);
                }
            }
            else if (obj is RmrProtocol_V10.COutputRefCustomProps)
            {
                if (_VirtualRefs.ContainsKey("live"))
                {
                    RmrProtocol_V10.CIDNode iDNode = (obj as RmrProtocol_V10.COutputRefCustomProps).LocationID.IDNode[1];
                    uint fw = GetFwDidFromModelID((obj as RmrProtocol_V10.COutputRefCustomProps).LocationID.IDNode[0].ObjectID, kernel);
                    decimal epathis = GetSystemNumbering(fw, iDNode.ObjectID + 1);
                    // First try: the second location node numbered in the device's system
                    // numbering, matched together with the reference name as level label.
                    ZalviVio.CTIMP013Virtual_Reference vref = _VirtualRefs["live"].FirstOrDefault(x => x.ID == epathis && x.RmrLabel == refObjName);
                    if (vref != null)
                    {
                        chanNum = vref.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN;
                    }
                    else
                    {
                        // Fallback when no virtual reference matches this node's number: the
                        // number is rebuilt from the last node of the reference's own location
                        // instead.
                        decimal vrefepn = GetSystemNumbering(fw, (obj as RmrProtocol_V10.COutputRefCustomProps).LocationID.IDNode[(obj as RmrProtocol_V10.COutputRefCustomProps).LocationID.IDNode.Length - 1].ObjectID + 1);
                        // The offset adds 4 per step of the output channel's node index, indexed
                        // by the reference's own node count minus 2; e.g. base 10 with channel
                        // object 2 gives 10 + 4 * 3 = 22.
                        vrefepn += 4 * ((obj as RmrProtocol_V10.COutputRefCustomProps).OutputChannelLocationID.IDNode[(obj as RmrProtocol_V10.COutputRefCustomProps).LocationID.IDNode.Length - 2].ObjectID + 1);
                        // The match needs both the number and the level label to equal the
                        // reference name, so a renamed reference finds nothing and chanNum stays
                        // 0.
                        vref = _VirtualRefs["live"].FirstOrDefault(x => (x.ID == vrefepn && x.RmrLabel == refObjName));
                        if (vref != null)
                        {
                            chanNum = vref.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN;
                        }
                    }
                }
                else
                    ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Live values array missing for Virtual References", Slf.LogLevel.ERROR);
            }
            string inputName = string.Empty;
            RmrProtocol_V10.CCrosspoint inputCpt = new RmrProtocol_V10.CCrosspoint()
            {
                InputChannelID = robj.OutputRefCpt.InputChannelID,
                InputRoutableType = (uint)(ushort)robj.OutputRefCpt.InputRoutableType
            };
            GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref inputCpt, kernel, vtable, ref inputName);
            // A null crosspoint means the input could not be resolved, so the caller gets a null
            // command and nothing else is filled.
            if (inputCpt == null)
            {
                eobj = null;
                return;
            }
            // Endpoint type and number are written only when no input name came back; otherwise
            // the name is sent as the group name below.
            if (inputName == string.Empty)
            {
                eobj.EP.EP_EPT = inputCpt.InputRoutableType;
                eobj.EP.EP_EPN = inputCpt.InputChannelID;
            }
            // Each input routable type picks the block number; types not listed leave EP_BN and
            // EP_PN as they were.
            if (inputCpt.InputRoutableType == 1)
            {
                eobj.EP.EP_BN = 11;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 13)
            {
                eobj.EP.EP_BN = 15;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 24)
            {
                eobj.EP.EP_BN = 11;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 38)
            {
                eobj.EP.EP_BN = 11;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 45)
            {
                eobj.EP.EP_BN = 16;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 48)
            {
                eobj.EP.EP_BN = 17;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 50)
            {
                eobj.EP.EP_BN = 16;
                eobj.EP.EP_PN = 1;
            }
            // With routing off the value is always "0", whatever channel was found; with routing
            // on, an unmatched channel also gives "0" because chanNum starts at 0. The en-US
            // culture keeps the number format the same on every machine.
            eobj.EP.EP_PV = (robj.OutputRefCpt.Route) ? chanNum.ToString(new System.Globalization.CultureInfo("en-US")) : "0";
            // Logs the finished command at debug level before the lengths are set.
            ThrowNotImplementedException("CopyRoomRCmdToEPACmd", String.Format("Creating Ref Command for {0}({1}) and {2}({3})({4},{5}) with value {6}", inputName, robj.OutputRefCpt.InputChannelID, refObjName, chanName, eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_PV), Slf.LogLevel.Debug);
            // Each length field must be set after its string is final, so the lengths match the
            // text that is sent.
            eobj.EP.EP_PVL = eobj.EP.EP_PV.Length;
            eobj.EP.EP_GN = inputName;
            eobj.EP.EP_GNL = eobj.EP.EP_GN.Length;
            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = eobj.EP.EP_MSG.Length;
        }

        /// <summary>
        /// Builds the meter table as one space-separated string with three values per meter:
        /// endpoint type, endpoint number and meter type.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CMeterCmd robj, ref ZalviVio.CMETERTABLECmd eobj, RmrProtocol_V10.CKernel kernel, RmrProtocol_V10.CVTable vtable)
        {
            var ne = robj.Count;
            for (int i = 0; i < robj.Count; i++)
            {
                // Meters with an empty location are skipped and are not counted in
                // METERTABLE_NE.
                if ((robj.Meter[i].LocationID.IDNode.Length != 0))
                {
                    RmrProtocol_V10.CIDNode iDNode = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 1];
                    // For node types 1003 and 1010 the owning channel is one node up, so the
                    // parent node is used for the endpoint.
                    if (iDNode.Type == 1003 || iDNode.Type == 1010) iDNode = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 2];
                    decimal epanode = GetEPAEndPointTypeFromRoomr(iDNode.Type);
                    // Type 1029 keeps its own endpoint type, taken just above, but uses the parent
                    // node's number.
                    if (iDNode.Type == 1029)
                    {
                        iDNode = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 2];
                    }
                    string sernumber = GetSerialNumberFromParent(robj.Meter[i].LocationID, kernel);
                    // With no serial number the endpoint number comes from system numbering;
                    // otherwise the vtable gives it.
                    ushort epasepn = (sernumber == string.Empty) ? MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(robj.Meter[i].LocationID.IDNode[0].ObjectID, kernel), iDNode.ObjectID + 1)) : GetSepnFromVTable(robj.Meter[i].LocationID, sernumber, kernel, vtable);
                    eobj.METERTABLE.METERTABLE_PV += MyFormat("{0} {1} {2} ", epanode, epasepn, robj.Meter[i].MeterType);
                }
                else
                    ne--;
            }
            ThrowNotImplementedException("CopyRoomRCmdToEPACmd(CMeterCmd)", "Meter Table = " + eobj.METERTABLE.METERTABLE_PV, Slf.LogLevel.Debug);
            eobj.METERTABLE.METERTABLE_MSG = robj.Message;
            eobj.METERTABLE.METERTABLE_MSGL = eobj.METERTABLE.METERTABLE_MSG.Length;
            eobj.METERTABLE.METERTABLE_NE = ne;
            // Trimming removes the trailing space that each meter entry adds, so the length set
            // next matches the trimmed text.
            eobj.METERTABLE.METERTABLE_PV = eobj.METERTABLE.METERTABLE_PV.Trim();
            eobj.METERTABLE.METERTABLE_PVL = eobj.METERTABLE.METERTABLE_PV.Length;
            // An enabled table gets a value of 75 and a disabled one 0.
            eobj.METERTABLE.METERTABLE_TOV = (decimal)((robj.Enable == 1) ? 75 : 0);
            eobj.METERTABLE.METERTABLE_TN = robj.ReportNumber;
        }

        /// <summary>
        /// Notch filter: filter type is always 11, and the filter number is the last node's object
        /// plus one.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CNotchFilterCmd robj, ref ZalviVio.CFILTERCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode idFilt = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (iDNode.Type == 1003 || iDNode.Type == 1010) iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            // When there is no group name the channel name is used; only if no channel is found is
            // the filter addressed by endpoint type and number instead.
            if (robj.GroupName == string.Empty)
            {
                object objChan = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as RmrProtocol_V10.IRChannel;
                if (objChan != null)
                {
                    // This writes the name back into robj, so the caller's command keeps it after
                    // the call.
                    robj.GroupName = (objChan as RmrProtocol_V10.IRChannel).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(iDNode.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), iDNode.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_FN = idFilt.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;
            eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)11);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
            eobj.FILTER.FILTER_BW = MyFormat("{0}", robj.Bandwidth);
            eobj.FILTER.FILTER_BWL = eobj.FILTER.FILTER_BW.Length;
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
        }

        /// <summary>
        /// Pass filter: the filter type comes from the command, and no bandwidth or gain is sent.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CPassFilterCmd robj, ref ZalviVio.CFILTERCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode idFilt = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (iDNode.Type == 1003 || iDNode.Type == 1010) iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            if (robj.GroupName == string.Empty)
            {
                object objChan = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as RmrProtocol_V10.IRChannel;
                if (objChan != null)
                {
                    robj.GroupName = (objChan as RmrProtocol_V10.IRChannel).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(iDNode.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), iDNode.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_FN = idFilt.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;
            eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
        }

        /// <summary>
        /// Peaking filter: filter type is always 6, and gain and bandwidth are sent as well.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CPeqFilterCmd robj, ref ZalviVio.CFILTERCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode idFilt = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (iDNode.Type == 1003 || iDNode.Type == 1010) iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            if (robj.GroupName == string.Empty)
            {
                object objChan = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as RmrProtocol_V10.IRChannel;
                if (objChan != null)
                {
                    robj.GroupName = (objChan as RmrProtocol_V10.IRChannel).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(iDNode.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), iDNode.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_FN = idFilt.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;
            eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)6);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
            eobj.FILTER.FILTER_GAIN = MyFormat("{0}", robj.FilterGain);
            eobj.FILTER.FILTER_GAINL = eobj.FILTER.FILTER_GAIN.Length;
            eobj.FILTER.FILTER_BW = MyFormat("{0}", robj.Bandwidth);
            eobj.FILTER.FILTER_BWL = eobj.FILTER.FILTER_BW.Length;
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
        }

        /// <summary>
        /// Gain ramp: the last node is the gained object; its type, and for some types its object
        /// id, pick the parameter number.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRamp robj, ref ZalviVio.CRAMPCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode idFilt = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            // For these node types the ramp target sits inside a channel, so the parent node is
            // used for numbering.
            if (iDNode.Type == 1003 || iDNode.Type == 1010 || iDNode.Type == 1011 || iDNode.Type == 1022 || iDNode.Type == 1025 || iDNode.Type == 1026 || iDNode.Type == 1028 || iDNode.Type == 1035 || iDNode.Type == 1036 || iDNode.Type == 1131) iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];

            uint xptSource = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2].Type;
            // Type 1098, and 1025 below a 1011 node, are two levels deep, so the grandparent node
            // gives the endpoint.
            if (idFilt.Type == 1098 || (xptSource == 1011 && idFilt.Type == 1025))
                iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 3];

            // The object id is passed only for node types 1010, 1098 and 1131; all others pass 0.
            uint objId = 0;
            if (idFilt.Type == 1010 ||
                idFilt.Type == 1098 ||
                idFilt.Type == 1131)
                objId = idFilt.ObjectID;

            System.Tuple<ushort, ushort, ushort> epaParameter = GetEPAParameterNumberFromRoomr(idFilt.Type, 2, iDNode.Type, objId);
            // With no parameter mapping, the command is left unfilled.
            if (epaParameter == null)
                return;
            if (robj.GroupName == string.Empty)
            {
                object objChan = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1) as RmrProtocol_V10.IRChannel;
                if (objChan != null)
                {
                    robj.GroupName = (objChan as RmrProtocol_V10.IRChannel).ChannelName;
                }
                else
                {
                    // Only Item1 of the tuple, the endpoint type, is used here.
                    eobj.RAMP.RAMP_EPT = epaParameter.Item1;
                    eobj.RAMP.RAMP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), iDNode.ObjectID + 1);
                }
            }
            eobj.RAMP.RAMP_PVG = MyConvert.ToString(robj.TargetGain);
            eobj.RAMP.RAMP_PVGL = eobj.RAMP.RAMP_PVG.Length;
            eobj.RAMP.RAMP_PVR = robj.RampRate;
            eobj.RAMP.RAMP_GN = robj.GroupName;
            eobj.RAMP.RAMP_GNL = eobj.RAMP.RAMP_GN.Length;
            eobj.RAMP.RAMP_MSG = robj.Message;
            eobj.RAMP.RAMP_MSGL = eobj.RAMP.RAMP_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CShelvingFilterCmd robj, ref ZalviVio.CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode cidNodeObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            uint epNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;

            // Leaf types 1003 and 1010 take their endpoint from the parent node.
            if (epNode == 1003u || epNode == 1010u)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            // As with value commands, a resolved channel supplies the group name. Otherwise the
            // filter is addressed by endpoint type and number.
            if (robj.GroupName == string.Empty)
            {
                IRChannel channeltf = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as IRChannel;
                if (channeltf != null)
                {
                    robj.GroupName = channeltf.ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (epObj.ObjectID + 1));
                }

            }

            // Filter numbers are one-based.
            eobj.FILTER.FILTER_FN = cidNodeObj.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;

            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;


            eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;

            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;

            eobj.FILTER.FILTER_GAIN = MyFormat("{0}", robj.FilterGain);
            eobj.FILTER.FILTER_GAINL = eobj.FILTER.FILTER_GAIN.Length;

            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CStackDateTimeCmd robj, ref CCLOCKCmd eobj)
        {
           // When ToDevice is false the clock fields are left exactly as the caller supplied them.
           if(robj.ToDevice)
           {
              // Time is read as whole seconds counted from the DateTime origin of 1 January 0001.
              // The factor of 1000 turns it into milliseconds, and TicksPerMillisecond turns that
              // into ticks.
              DateTime dt = new DateTime((long)robj.Time * 1000 * TimeSpan.TicksPerMillisecond);

              // We need to send month and day as human readable, not to add 1
              eobj.CLOCK.CLOCK_DAY = MyFormat("{0}", dt.Day);
              eobj.CLOCK.CLOCK_DAYL = eobj.CLOCK.CLOCK_DAY.Length;
              eobj.CLOCK.CLOCK_HR = MyFormat("{0}", dt.Hour);
              eobj.CLOCK.CLOCK_HRL = eobj.CLOCK.CLOCK_HR.Length;
              eobj.CLOCK.CLOCK_MN = MyFormat("{0}", dt.Minute);
              eobj.CLOCK.CLOCK_MNL = eobj.CLOCK.CLOCK_MN.Length;
              eobj.CLOCK.CLOCK_MON = MyFormat("{0}", dt.Month);
              eobj.CLOCK.CLOCK_MONL = eobj.CLOCK.CLOCK_MON.Length;
              eobj.CLOCK.CLOCK_MSG = robj.Message;
              eobj.CLOCK.CLOCK_MSGL = eobj.CLOCK.CLOCK_MSG.Length;
              eobj.CLOCK.CLOCK_SEC = MyFormat("{0}", dt.Second);
              eobj.CLOCK.CLOCK_SECL = eobj.CLOCK.CLOCK_SEC.Length;
              eobj.CLOCK.CLOCK_YR = MyFormat("{0}", dt.Year);
              eobj.CLOCK.CLOCK_YRL = eobj.CLOCK.CLOCK_YR.Length;
           }
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSystemChecks robj, ref ZalviVio.CSYSTEMCHECKCmd eobj, CKernel kernel)
        {


            CIDNode cidNodeObj = null;
            CIDNode rootID = null;

            if (robj.Output != null)
            {
                cidNodeObj = robj.Output.LocationID.IDNode[robj.Output.LocationID.IDNode.Length - 1];
                rootID = robj.Output.LocationID.IDNode[0];
            }
            else if (robj.OutputGR != null)
            {
                cidNodeObj = robj.OutputGR.LocationID.IDNode[robj.OutputGR.LocationID.IDNode.Length - 1];
                rootID = robj.OutputGR.LocationID.IDNode[0];
            }
            else if (robj.SpeakerOutput != null)
            {
                cidNodeObj = robj.SpeakerOutput.LocationID.IDNode[robj.SpeakerOutput.LocationID.IDNode.Length - 1];
                rootID = robj.SpeakerOutput.LocationID.IDNode[0];
            }
            // Property 197 is looked up with the output's own type as both object and endpoint
            // type.
            Tuple<ushort, ushort, ushort> tupleEndpoint = GetEPAParameterNumberFromRoomr(cidNodeObj.Type, 197u, cidNodeObj.Type, 0);

            eobj.SYSTEMCHECK.SYSTEMCHECK_EPT = tupleEndpoint.Item1;
            // The device ID is looked up from the root node of the output's path, and the output
            // node's ObjectID supplies the endpoint index, made one-based.
            eobj.SYSTEMCHECK.SYSTEMCHECK_EPN = GetSystemNumbering(GetFwDidFromModelID(rootID.ObjectID, kernel), (cidNodeObj.ObjectID + 1));

            // The first microphone set present wins, in the order basic, standard-list, standard.
            if (robj.BasicMicrophone != null)
            {
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.BasicMicrophone, kernel);
            }
            else if (robj.Microphone != null)
            {
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.Microphone, kernel);
            }
            else if (robj.StandardMicrophone != null)
            {
                eobj.SYSTEMCHECK.SYSTEMCHECK_ML = GetMicrophoneList(robj.StandardMicrophone, kernel);
            }
            eobj.SYSTEMCHECK.SYSTEMCHECK_MLL = eobj.SYSTEMCHECK.SYSTEMCHECK_ML.Length;
            // System checks always carry an empty message.
            eobj.SYSTEMCHECK.SYSTEMCHECK_MSG = string.Empty;
            eobj.SYSTEMCHECK.SYSTEMCHECK_MSGL = eobj.SYSTEMCHECK.SYSTEMCHECK_MSG.Length;

        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSystemDefault robj, ref ZalviVio.CFACTORYDEFAULTCmd eobj, string deviceName)
        {
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN = deviceName;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXNL = eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN.Length;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG = robj.Message;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSGL = eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetRelativeValue robj, ref ZalviVio.CEPRCmd eobj, CKernel kernel)
        {

            CIDNode cidNodeObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            uint epNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;

            // For these leaf types the leaf is a block inside an endpoint, so the parent node
            // identifies the endpoint. Any other type is its own endpoint.
            switch (epNode)
            {
                case 1003u:
                case 1010u:
                case 1011u:
                case 1022u:
                case 1025u:
                case 1026u:
                case 1028u:
                case 1035u:
                case 1036u:
                case 1131u:
                    epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    break;
            }

            uint parentnode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2].Type;

            // Type 1098, and 1025 directly under 1011, sit two levels below their endpoint, so the
            // node two above the leaf is used. This overrides the parent chosen by the switch
            // above.
            if ((epNode == 1098u) || ((parentnode == 1011u) && (epNode == 1025u)))
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 3];
            }

            uint EPRCmdGPIODID = 0;

            // For these types the leaf's own ObjectID goes to the parameter lookup. All others
            // pass 0.
            switch (cidNodeObj.Type)
            {
                case 1010u:
                case 1098u:
                case 1131u:
                    EPRCmdGPIODID = cidNodeObj.ObjectID;
                    break;

                default:
                    break;
            }

            Tuple<ushort, ushort, ushort> tupleEndpoint = GetEPAParameterNumberFromRoomr(cidNodeObj.Type, robj.PropertyID, epObj.Type, EPRCmdGPIODID);

            // on some devices, the GUI command is not getting mapped.
            // for now just don't send it as EPR to the DSP at all. 
            if (tupleEndpoint == null)
                return;

            // Channels are addressed by name. Only when no channel object resolves are the
            // endpoint type and number written instead, and then the group name stays empty.
            if (robj.GroupName == string.Empty)
            {
                IRChannel channeltf = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1) as IRChannel;
                if (channeltf != null)
                {
                    robj.GroupName = channeltf.ChannelName;
                }
                else
                {
                    eobj.EPR.EPR_EPT = tupleEndpoint.Item1;
                    // ObjectID is zero-based and device numbering is one-based, so object 0
                    // becomes endpoint 1 before system numbering.
                    eobj.EPR.EPR_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (epObj.ObjectID + 1));
                }
            }

            eobj.EPR.EPR_BN = tupleEndpoint.Item2;
            eobj.EPR.EPR_PN = tupleEndpoint.Item3;

            // The en-US culture fixes '.' as the decimal separator, so the value text is the same
            // whatever the host culture is.
            eobj.EPR.EPR_PV = MyConvert.ToDecimal(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new CultureInfo("en-US"));
            eobj.EPR.EPR_PVL = eobj.EPR.EPR_PV.Length;
            eobj.EPR.EPR_GN = robj.GroupName;
            eobj.EPR.EPR_GNL = eobj.EPR.EPR_GN.Length;
            eobj.EPR.EPR_MSG = robj.Message;
            eobj.EPR.EPR_MSGL = eobj.EPR.EPR_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSystemReset robj, ref CRESETCmd eobj)
        {
           robj.ID = 0;   // Only device 0 implemented at this time
           eobj.RESET.RESET_BXN = robj.Name;
           eobj.RESET.RESET_BXNL = eobj.RESET.RESET_BXN.Length;
           eobj.RESET.RESET_MSG = eobj.RESET.RESET_MSG;
           eobj.RESET.RESET_MSGL = eobj.RESET.RESET_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSystemShutdown robj, ref CSHUTDOWNCmd eobj, string devName)
        {
           eobj.SHUTDOWN.SHUTDOWN_BXN = devName;
           eobj.SHUTDOWN.SHUTDOWN_BXNL = eobj.SHUTDOWN.SHUTDOWN_BXN.Length;
           eobj.SHUTDOWN.ID = robj.ID;
           eobj.SHUTDOWN.SHUTDOWN_MSG = robj.Message;
           eobj.SHUTDOWN.SHUTDOWN_MSGL = eobj.SHUTDOWN.SHUTDOWN_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CTransferFile robj, ref CDNLOADCmd eobj)
        {
           eobj.DNLOAD.DNLOAD_BXN = robj.Name;
           eobj.DNLOAD.DNLOAD_BXNL = eobj.DNLOAD.DNLOAD_BXN.Length;
           eobj.DNLOAD.DNLOAD_FT = robj.FileType;
           eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
           eobj.DNLOAD.DNLOAD_PVL = eobj.DNLOAD.DNLOAD_PV.Length;
           eobj.DNLOAD.DNLOAD_MSG = robj.Message;
           eobj.DNLOAD.DNLOAD_MSGL = eobj.DNLOAD.DNLOAD_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CTransferFile robj, ref CUPLOADCmd eobj)
        {
           eobj.UPLOAD.UPLOAD_BXN = robj.Name;
           eobj.UPLOAD.UPLOAD_BXNL = eobj.UPLOAD.UPLOAD_BXN.Length;
           eobj.UPLOAD.UPLOAD_FT = robj.FileType;
           eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
           eobj.UPLOAD.UPLOAD_PVL = eobj.UPLOAD.UPLOAD_PV.Length;
           eobj.UPLOAD.UPLOAD_MSG = robj.Message;
           eobj.UPLOAD.UPLOAD_MSGL = eobj.UPLOAD.UPLOAD_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CVersionCmd robj, ref CVERSIONCmd eobj)
        {
           // This command must be sent with a * for the name of the device
           eobj.VERSION.VERSION_BXN = "*";
           eobj.VERSION.VERSION_BXNL = eobj.VERSION.VERSION_BXN.Length;
           eobj.VERSION.VERSION_DT = robj.DeviceType;
           eobj.VERSION.VERSION_DTN = robj.DeviceTypeNumber;
           eobj.VERSION.VERSION_PV = robj.VersionString;
           eobj.VERSION.VERSION_PVL = eobj.VERSION.VERSION_PV.Length;
           eobj.VERSION.VERSION_MSG = robj.Message;
           eobj.VERSION.VERSION_MSGL = eobj.VERSION.VERSION_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetSystemFileCmd robj, ref CDNLOADCmd eobj)
        {
           // "*" addresses every box.
           eobj.DNLOAD.DNLOAD_BXN = "*";
           eobj.DNLOAD.DNLOAD_BXNL = eobj.DNLOAD.DNLOAD_BXN.Length;
           // File type 6 is sent here as well, the same as for a project commit.
           eobj.DNLOAD.DNLOAD_FT = 6;
           eobj.DNLOAD.DNLOAD_MSG = robj.Message;
           eobj.DNLOAD.DNLOAD_MSGL = eobj.DNLOAD.DNLOAD_MSG.Length;
           eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
           eobj.DNLOAD.DNLOAD_PVL = eobj.DNLOAD.DNLOAD_PV.Length;
        }

        /// <summary> Covert RoomR Get Value Command to EPA Get Value Command.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        /// <param name="deviceName">   Device Name.</param>
        internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CBOXCmd eobj, string deviceName)
        {
            eobj.BOX.BOX_BXN = deviceName;
            eobj.BOX.BOX_BXNL = eobj.BOX.BOX_BXN.Length;

            var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            var upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            var secondFromEnd = robj.LocationID.IDNode.Length-2;

            // For types 1014 and 1191 the parent becomes the upper node only when it is type 1104
            // and the path holds more than two nodes, since secondFromEnd must be above 0.
            if ((lastNode.Type == 1014u || lastNode.Type == 1191u))
            {
                if (
                    (secondFromEnd > 0 && robj.LocationID.IDNode[secondFromEnd].Type == 1104u))                    
                {
                    upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                }
            }

            // For 1104 and 1113 the upper node is the parent, and its Type is forced to 1104
            // before the parameter lookup; this changes the node in the location path itself if
            // IDNode holds references.
            if (lastNode.Type == 1104u || lastNode.Type == 1113u)
            {
                upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];

                upperNode.Type = 1104u;
            }

            //------------------------------------------------------------------------------
            // Find instance ID from parent device in modelid
            //------------------------------------------------------------------------------
            uint lastId = 0;
            // Only these node types pass their ObjectID to the parameter lookup; all others pass
            // 0.
            switch (lastNode.Type)
            {
                case 1010:
                case 1098:
                case 1131:
                    lastId = lastNode.ObjectID;
                    break;
            }

            var bnInfo = GetEPAParameterNumberFromRoomr(
                    lastNode.Type, robj.PropertyID, upperNode.Type, lastId);

            // No string or value exists so just pop an empty in there
            eobj.BOX.BOX_BN = bnInfo.Item2;
            eobj.BOX.BOX_PN = bnInfo.Item3;
            // A get carries no value, so an empty value with length 0 is sent.
            eobj.BOX.BOX_PV = string.Empty;
            eobj.BOX.BOX_PVL = eobj.BOX.BOX_PV.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.BOX.BOX_MSG = robj.Message;
            eobj.BOX.BOX_MSGL = eobj.BOX.BOX_MSG.Length;
        }

        /// <summary> Covert RoomR Get Value Command to EPA Get Value Command.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        /// <param name="kernel">       Roomr Kernel Info.</param>
        internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CEPCmd eobj, CKernel kernel)
        {
            var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            var upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            // For 1003 and 1010 the parent node supplies the endpoint type and number; the path
            // must hold at least two nodes.
            if ((lastNode.Type == 1003u) ||
                (lastNode.Type == 1010u))
            {
                upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }

            uint lastx = 0;
            switch (lastNode.Type)
            {
                case 1010:
                case 1098:
                case 1131:
                    lastx = lastNode.ObjectID;
                    break;

            }

            bool isAmp = false;
            // A 1079 node in a three-node path marks an amplifier port, with the middle node as
            // the upper node.
            if (lastNode.Type == 1079u && 
                robj.LocationID.IDNode.Count() == 3)

            {
               upperNode =  robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
               isAmp = true;
            }

            var dt = GetEPAParameterNumberFromRoomr(
                lastNode.Type, robj.PropertyID, upperNode.Type, lastx);
            // A null lookup result means no mapping exists for this node type and property, so the
            // command is rejected rather than sent with empty numbers.
            if (dt == null)
            {
                throw new InvalidOperationException("Invalid Command being sent to the device. Failing on purpose.");
            }

            var item = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false);

            int subObjectIndex = 0;
            // Sub-objects are looked up again with their index so the name comes from the
            // sub-object.
            if (IsSubObject(item, out subObjectIndex))
                item = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, subObjectIndex);

            //------------------------------------------------------------------------------
            // Many query commands return the object that has the query flag set with a null
            // name / ep id.
            //------------------------------------------------------------------------------
            var name = string.Empty;

            switch (item)
            {
                case IRChannel chan:
                    name = chan.ChannelName;
                    break;
                case CVoipPhone phone:
                    name = phone.Name;
                    break;
                case CVoipSkypePhone phone:
                    name = phone.Name;
                    break;
                case CTelcoConfig telco:
                    // Telco and Dialog 20 names come from a kernel search rather than the object
                    // itself.
                    name = GetMatchingTelco(telco,  ref kernel);
                    break;
                case CDialog20Transmitter mic:
                    name = GetMatchingD20Mic(mic, ref kernel);
                    break;
                case CDialog20DeviceProps d20:
                    name = d20.Name;
                    break;
                case CBeamForm2DeviceProps bf2:
                    name = bf2.Name;
                    break;
                case CCP2USBExpanderDeviceProps usb:
                    name = usb.Name;
                    break;
                case CGPIOPin pin:
                    // In Cypress, the expansion ports can be GPIO too.
                    if (isAmp)
                    {
                        // Moves to O17 = 17 to match Roomr Title of PIO17
                        if (robj.LocationID.IDNode[2].ObjectID > 11)
                        {
                            eobj.EP.EP_EPT = 0x20;
                            // Pins with ObjectID above 11 go out as endpoint type 0x20 and are
                            // renumbered from 1 at object 12, so object 12 becomes number 1 and
                            // object 15 becomes 4.
                            eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), lastNode.ObjectID- 12 + 1);

                        }
                        else
                        {
                            eobj.EP.EP_EPT = dt.Item1;
                            eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), lastNode.ObjectID+1);

                        }

                    }
                    else
                    {
                        eobj.EP.EP_EPT = dt.Item1;
                        eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), upperNode.ObjectID+1);

                    }
                    break;
                default:
                    // Endpoint numbers are 1-based: ObjectID 0 maps to system number 1 on the
                    // device found from the first node.
                    eobj.EP.EP_EPT = dt.Item1;
                    eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), upperNode.ObjectID + 1);
                    break;
            }

            eobj.EP.EP_BN = dt.Item2;
            eobj.EP.EP_PN = dt.Item3;
            // name stays empty when the object matches no case, which many query replies expect.
            eobj.EP.EP_GN = name;
            eobj.EP.EP_GNL = eobj.EP.EP_GN.Length;


        }

        /// <summary> Covert RoomR Get Value Command to EPA Stack Command.</summary>
        /// <param name="robj">         RoomR Command.</param>
        /// <param name="eobj">         EPA Command.</param>
        internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CSTACKCmd eobj)
        {
            var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            var upperNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            // The last node serves as both the node and the upper node, with its ObjectID passed
            // as the instance.
            var bnInfo = GetEPAParameterNumberFromRoomr(
                    lastNode.Type, robj.PropertyID, upperNode.Type, lastNode.ObjectID);

            //------------------------------------------------------------------------------
            // Get Value
            //------------------------------------------------------------------------------
            eobj.STACK.STACK_BN = bnInfo.Item2;
            eobj.STACK.STACK_PN = bnInfo.Item3;
            eobj.STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            eobj.STACK.STACK_PVL = eobj.STACK.STACK_PV.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.STACK.STACK_MSG = robj.Message;
            eobj.STACK.STACK_MSGL = eobj.STACK.STACK_MSG.Length;
        }

        /// <summary>
        /// A set value of the stack's settings: the last location node is the object, its own
        /// parent and its instance, as for a get value.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CSTACKCmd eobj)
        {
            var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            var bnInfo = GetEPAParameterNumberFromRoomr(lastNode.Type, robj.PropertyID, lastNode.Type, lastNode.ObjectID);

            eobj.STACK.STACK_BN = bnInfo.Item2;
            eobj.STACK.STACK_PN = bnInfo.Item3;
            eobj.STACK.STACK_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            eobj.STACK.STACK_PVL = eobj.STACK.STACK_PV.Length;
            eobj.STACK.STACK_MSG = robj.Message;
            eobj.STACK.STACK_MSGL = eobj.STACK.STACK_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref ZalviVio.CWAITCmd eobj)
        {
            // ValueArray must hold a 4-byte float at offset 0. The delay is that float as a
            // decimal.
            eobj.WAIT.WAIT_DLY = MyConvert.ToDecimal(BitConverter.ToSingle(robj.ValueArray, 0));
            eobj.WAIT.WAIT_MSG = robj.Message;
            eobj.WAIT.WAIT_MSGL = eobj.WAIT.WAIT_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref ZalviVio.CEPCmd eobj, CKernel kernel, bool fromMacro = false)
        {
            CIDNode cidNodeObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            uint epNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;

            switch (epNode)
            {
                case 1003u:
                case 1010u:
                case 1011u:
                case 1020u:
                case 1022u:
                case 1025u:
                case 1026u:
                case 1028u:
                case 1035u:
                case 1036u:
                case 1093u:
                case 1115u:
                case 1131u:
                case 1140u:
                case 1158u:
                case 1165u:
                case 1188u:
                    epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    break;

                default:
                    break;
            }

            uint parentnode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2].Type;

            if ((epNode == 1098u) || ((parentnode == 1011u) && (epNode == 1025u)))
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 3];
            }

            uint EPCmdGPIODID = 0;

            switch (cidNodeObj.Type)
            {
                case 1010u:
                case 1098u:
                case 1131u:
                case 1188u:
                    EPCmdGPIODID = cidNodeObj.ObjectID;
                    break;

                default:
                    break;
            }

            bool IsTestLampCrossKotSetPoint = false;
            // A 1079 leaf at depth 3 is addressed through its parent. The flag lets the CGPIOPin
            // branch below apply its own numbering.
            if (cidNodeObj.Type == 1079u && robj.LocationID.IDNode.Length == 3)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                IsTestLampCrossKotSetPoint = true;
            }

            // Unlike the relative-value overload, an unmapped command throws here instead of being
            // skipped.
            Tuple<ushort, ushort, ushort> tupleEndpoint = GetEPAParameterNumberFromRoomr(
                cidNodeObj.Type,
                robj.PropertyID,
                epObj.Type,
                EPCmdGPIODID) ?? throw new InvalidOperationException("Invalid Command being sent to the device. Failing on purpose.");

            if (robj.GroupName == string.Empty)
            {
                object obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1);

                // For sub-objects the lookup is repeated with count as its depth, so the group
                // name comes from the owning object. CEQBand uses 2.
                if (IsSubObject(obj, out int count))
                {
                    obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, count);
                }

                if (obj == null)
                {
                    // A null eobj tells the caller that no command is sent for this location.
                    eobj = null;
                    return;
                }
                if (obj is IRChannel channeltf)
                {
                    robj.GroupName = channeltf.ChannelName;
                }
                else if (obj is CVoipPhone cvoip)
                {
                    robj.GroupName = cvoip.Name;
                }
                else if (obj is CVoipSkypePhone cskype)
                {
                    robj.GroupName = cskype.Name;
                }
                else if (obj is CTelcoConfig ctelco)
                {
                    robj.GroupName = GetMatchingTelco(ctelco, ref kernel);
                }
                else if (obj is CDialog20Transmitter dialog2)
                {
                    robj.GroupName = GetMatchingD20Mic(dialog2, ref kernel);
                }
                else if (obj is CDialog20DeviceProps dialogprops)
                {
                    robj.GroupName = dialogprops.Name;
                }
                else if (obj is CBeamForm2DeviceProps bf2prop)
                {
                    robj.GroupName = bf2prop.Name;
                }
                else if (obj is CCP2USBExpanderDeviceProps cp2exp)
                {
                    robj.GroupName = cp2exp.Name;
                }
                else if ((obj is CGPIOPin) && (IsTestLampCrossKotSetPoint))
                {
                    // Pins with an index above 11 count as a second group with endpoint type 32.
                    // For example, ObjectID 12 gives 12 - 12 + 1 = 1, its first endpoint.
                    if (robj.LocationID.IDNode[2].ObjectID > 11)
                    {
                        eobj.EP.EP_EPT = 32;
                        eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (cidNodeObj.ObjectID - 12 + 1));
                    }
                    else
                    {
                        eobj.EP.EP_EPT = tupleEndpoint.Item1;
                        eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), (cidNodeObj.ObjectID + 1));
                    }
                }
                else
                {
                    eobj.EP.EP_EPT = tupleEndpoint.Item1;
                    // Endpoints of type 1176 keep the zero-based ObjectID. All others add 1.
                    uint objId = epObj.ObjectID + 1;
                    if (epObj.Type == 1176u)
                    {
                        objId--;
                    }
                    eobj.EP.EP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), objId);
                }
            }

            eobj.EP.EP_BN = tupleEndpoint.Item2;
            eobj.EP.EP_PN = tupleEndpoint.Item3;
            // The value text depends on the property. 231 is coarse gain, and 233 and 66136 are
            // logical IDs turned into labels. 355 and 356 are bit masks sent as binary text padded
            // to 12 places, so 5 gives "101" before padding. Type 0 is text. Single-byte values
            // are sent as that byte. Everything else is sent as a decimal in en-US format.
            eobj.EP.EP_PV = robj.PropertyID == 231u ? GetCoarseGainFromRoomR(robj.ValueArray[0]).ToString(new CultureInfo("en-US")) :
                (robj.PropertyID == 233u || robj.PropertyID == 66136u) ? GetLabelFromLogicalID(MyConvert.ToUInt32(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)), kernel) :
                (robj.PropertyID == 355u || robj.PropertyID == 356u) ? PadWithZeros(Convert.ToString(((uint)C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)), 2), 12) :
                (robj.PropertyTypeID == 0) ? MyConvert.ToString(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)) :
                (robj.ValueArray.Length <= 1) ? robj.ValueArray[0].ToString(new CultureInfo("en-US")) :
                MyConvert.ToDecimal(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new CultureInfo("en-US"));
            eobj.EP.EP_PVL = eobj.EP.EP_PV.Length;
            eobj.EP.EP_GN = robj.GroupName;
            eobj.EP.EP_GNL = eobj.EP.EP_GN.Length;
            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = eobj.EP.EP_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetValue robj, ref ZalviVio.CBOXCmd[] eobj, string deviceName)
        {

            Tuple<ushort, ushort, ushort> tupleEndpoint;

            // The box overload always returns exactly one record and replaces whatever array the
            // caller passed.
            eobj = new ZalviVio.CBOXCmd[1];
            eobj[0] = new ZalviVio.CBOXCmd();

            eobj[0].BOX.BOX_BXN = deviceName;
            eobj[0].BOX.BOX_BXNL = eobj[0].BOX.BOX_BXN.Length;

            CIDNode cidNodeObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];

            int lastIndex = robj.LocationID.IDNode.Length - 2;

            if ((cidNodeObj.Type == 1014u) && (lastIndex > 0))
            {
                // A 1014 leaf under one of these parents addresses the parent as its endpoint. The
                // switch below also maps every 1014 leaf to its parent.
                if ((robj.LocationID.IDNode[lastIndex].Type == 1095u) || (robj.LocationID.IDNode[lastIndex].Type == 1148u) || (robj.LocationID.IDNode[lastIndex].Type == 1104u) || (robj.LocationID.IDNode[lastIndex].Type == 1147u))
                {
                    epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                }
            }

            switch (cidNodeObj.Type)
            {
                case 1014u:
                case 1093u:
                case 1113u:
                case 1147u:
                case 1183u:
                case 1191u:
                    epObj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    break;

                default:
                    break;
            }

            tupleEndpoint = GetEPAParameterNumberFromRoomr(cidNodeObj.Type, robj.PropertyID, epObj.Type, cidNodeObj.ObjectID);
            if (tupleEndpoint == null)
            {
                // assuming global check failed, try object check.
                tupleEndpoint = GetEPAParameterNumberFromRoomr(cidNodeObj.Type, robj.PropertyID, epObj.Type, 1);
            }

            eobj[0].BOX.BOX_BN = tupleEndpoint.Item2;
            eobj[0].BOX.BOX_PN = tupleEndpoint.Item3;
            if (cidNodeObj.Type == 1093u && robj.PropertyID == 109u)
            {
                // Property 109 on type 1093 carries a byte code that GetBaudRateFromRoomR turns
                // into the value sent.
                eobj[0].BOX.BOX_PV = GetBaudRateFromRoomR(MyConvert.ToByte(GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID))).ToString();
            }
            else
            {
                eobj[0].BOX.BOX_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);

                if (robj.PropertyID == 313u)
                {
                    // Property 313 is sent inverted: "0" becomes "1", and anything else becomes
                    // "0".
                    eobj[0].BOX.BOX_PV = eobj[0].BOX.BOX_PV = (eobj[0].BOX.BOX_PV == "0") ? "1" : "0";
                }

            }

            eobj[0].BOX.BOX_PVL = eobj[0].BOX.BOX_PV.Length;
            eobj[0].BOX.BOX_MSG = robj.Message;
            eobj[0].BOX.BOX_MSGL = eobj[0].BOX.BOX_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CDeleteFiles robj, ref CDELFILECmd eobj, string deviceName)
        {
            eobj.DELFILE.DELFILE_BXN = deviceName;
            eobj.DELFILE.DELFILE_BXNL = AdjustStringLength(eobj.DELFILE.DELFILE_BXN.Length);
            eobj.DELFILE.DELFILE_FT = GetFileTypeFromCommandType(robj.CommandType);
            eobj.DELFILE.DELFILE_MSG = robj.Message;
            eobj.DELFILE.DELFILE_MSGL = AdjustStringLength(eobj.DELFILE.DELFILE_MSG.Length);
            eobj.DELFILE.DELFILE_PV = robj.FileName;
            eobj.DELFILE.DELFILE_PVL = AdjustStringLength(eobj.DELFILE.DELFILE_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CGetLiveValues robj, ref CUPLOADCmd eobj, string deviceName)
        {
            eobj.UPLOAD.UPLOAD_BXN = deviceName;
            eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
            // Live values, log and system file requests share the UPLOAD record and differ only in
            // the file type (4, 3, 6) and the source of PV.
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

        internal byte ConvertCrosspointTypeToEPACrosspointType(ushort cpType)
        {
           // Types with no case below return the raw value cast to a byte, after the warning has
           // been logged.
           byte test = MyConvert.ToByte(cpType);
           var xpType = (Common.Utahsystem.CrosspointType)cpType;
           switch(xpType)
           {
              case Common.Utahsystem.CrosspointType.None:
                 test = 0;
                 break;
              case Common.Utahsystem.CrosspointType.Crosspoint:
                 test = 1;
                 break;
              case Common.Utahsystem.CrosspointType.Gated:
                 test = 3;
                 break;
              case Common.Utahsystem.CrosspointType.NonGated:
                 test = 4;
                 break;
              case Common.Utahsystem.CrosspointType.PreAEC:
                 test = 5;
                 break;
              default:
                 ThrowNotImplementedException("ConvertCrosspointTypeToEPACrosspointType", MyFormat("Crosspoint type {0} not implemented",
                    ((Common.Utahsystem.CrosspointType)cpType).ToString()), Slf.LogLevel.Warn);
                 break;
           }
           return test;
        }

        /// <summary>
        /// The system endpoint numbers of the microphones, comma separated ("2,5"); empty for no
        /// microphones. The last location node gives both the device and the one-based channel.
        /// </summary>
        private string GetMicrophoneList(IEnumerable<IRChannel> microphones, CKernel kernel)
        {
            string did_list = string.Empty;
            foreach (var bm in microphones)
            {
                var loc_last = bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1];
                var epn = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(loc_last.ObjectID, kernel),
                        (uint)(loc_last.ObjectID + 1)));
                did_list += MyFormat("{0},", epn);
            }
            return did_list.Trim(',');
        }

        /// <summary>
        /// Resolves the input end of a crosspoint. On entry cp.InputRoutableType and
        /// cp.InputChannelID hold the configuration-side type and the ModelID. On exit they hold
        /// the endpoint type and channel number used by the hardware. name receives the matched
        /// object's ChannelName and keeps its incoming value when nothing matches. If the type is
        /// unsupported, cp is set to null.
        /// </summary>
        internal void GetPhysicalIdsInput(CPhysicalRoom room, ref CCrosspoint cp, CKernel kernel, CVTable vtable, ref string name)
        {
            // Every case below is keyed on this converted type, not on the raw routable type
            // stored in cp.
            var roomrTableType = ConvertRoutableTypeToEObject(cp.InputRoutableType);

            // These keep their zero defaults when no object matches. The crosspoint is then still
            // rewritten with fwDid 0 and channel 0.
            uint objectId = 0;
            uint fwDid = 0;
            // Stays 0 for object kinds that have no vtable lookup. A nonzero value later replaces
            // the system numbering outright.
            ushort sepn = 0;
            bool found = false;
            // Subrooms are scanned in order and the first subroom holding a match wins. Only the
            // first audio configuration of each subroom is searched.
            foreach (var subroom in room.Subrooms)
            {
                // The switch sits inside the subroom loop, so an unsupported type reaches default
                // on the first subroom. With no subrooms it is never reached, and cp is rewritten
                // from the zero defaults.
                switch (roomrTableType)
                {
                    case RmrProtocol_V10.Constants.EDataType.CMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Microphones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                // The channel number is one-based: the last node's ObjectID plus
                                // one, so ObjectID 3 becomes channel 4. The first node identifies
                                // the device whose ModelID gives the fwDid.
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                // The cast keeps only the low 8 bits of the fwDid returned,
                                // matching the byte slot in the result tuple.
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                // This only leaves the inner foreach. The found flag is what stops
                                // the subroom loop.
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CStandardMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).StandardMicrophone)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CFader:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Faders)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CProcBlock:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).ProcBlocks)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CTelcoReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).TelcoReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CVoipReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).VoipReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        // This second scan always runs after VoipReceives, even when a match was
                        // already found there. A ModelID present in both lists therefore takes its
                        // values from SkypeReceives.
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).SkypeReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CUsbReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).UsbReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CUsbReceiveExp:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).UsbReceiveExps)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                // For this kind and the others that query the vtable, the serial
                                // comes first because the vtable lookup needs it. An empty serial
                                // is still passed on.
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CBeamFormingMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).BeamFormingMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CDanteInput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).DanteInput)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CDialogMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).DialogMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    // This reports the unsupported type at critical level. If that call returns,
                    // cp is nulled so callers can detect the failure; the ref parameter makes the
                    // null visible to them.
                    default:
                        ThrowNotImplementedException(
                            "GetPhysicalIds",
                            MyFormat("Input object {0} not implemented.", roomrTableType.ToString()),
                            Slf.LogLevel.Fatal);
                        cp = null;
                        return;
                }

                // Stops at the first subroom with a match, so later subrooms cannot overwrite its
                // values.
                if (found)
                    break;
            }

            // The tuple fixes the widths: fwDid in a byte, and the endpoint type and channel in
            // ushorts. The ushort conversions apply to the endpoint type mapped from the
            // configuration type and to the one-based channel.
            Tuple<byte, ushort, ushort> result = new Tuple<byte, ushort, ushort>(
                (byte)fwDid, 
                MyConvert.ToUInt16(GetEPAEndPointTypeFromRoomr((uint)roomrTableType)),
                MyConvert.ToUInt16(objectId));
            // The system number combines the device byte with the channel. It is used only when no
            // vtable number was found.
            var sysnum = GetSystemNumbering(result.Item1, result.Item3);
            // Overwrites the configuration type with the hardware endpoint type, so this method
            // must not run twice on the same crosspoint.
            cp.InputRoutableType = result.Item2;
            // A nonzero sepn from the vtable takes priority over the computed system number.
            cp.InputChannelID = (sepn == 0) ? MyConvert.ToUInt32(sysnum) : sepn;
        }

        /// <summary>
        /// Prepends "0" until the string reaches max characters, e.g. "1A" with max 4 gives "001A".
        /// Longer strings are returned unchanged.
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
        /// Reports whether obj is a processing block inside a channel or device. count is the
        /// lookup depth needed to reach the owner: 1 by default and 2 for EQ bands.
        /// </summary>
        private bool IsSubObject(object obj, out int count)
        {

            count = 1;
            if (obj != null)
            {
                switch (obj.GetType().Name)
                {
                    // The match is on the simple type name, so a type added here must keep its
                    // exact class name.
                    case nameof(CFeedbackElimination):
                    case nameof(CSignalGenerator):
                    case nameof(CCompressor):
                    case nameof(CDelay):
                    case nameof(CGraphicEqualizer):
                    case nameof(CAutomaticGainControl):
                    case nameof(CLimiter):
                    case nameof(CGate):
                    case nameof(CNoiseCancellation):
                    case nameof(CBFZone):
                    case nameof(CFilter):
                        return true;
                    case nameof(CEQBand):
                        count = 2;
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A transmitter matches a Dialog microphone only when the first two location nodes and the
        /// ID all agree. The first match across rooms wins, and an empty string means there was no
        /// match.
        /// </summary>
        private string GetMatchingD20Mic(CDialog20Transmitter obj, ref CKernel kernel)
        {
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    foreach (var config in subroom.AudioConfigurations)
                    {
                        foreach (var mic in config.DialogMicrophones)
                        {
                            // This reads IDNode[0] and IDNode[1] from both objects, so each
                            // location must have at least two nodes or the indexer will throw.
                            if (obj.LocationID.IDNode[0].Equals(mic.LocationID.IDNode[0]) &&
                                obj.LocationID.IDNode[1].Equals(mic.LocationID.IDNode[1]) &&
                                obj.ID == mic.ID)
                            {
                                return mic.ChannelName;
                            }

                        }

                    }



                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Only the first location node is compared, so the first Telco receive in that location is
        /// returned even when the location holds several.
        /// </summary>
        private string GetMatchingTelco(CTelcoConfig obj, ref CKernel kernel)
        {
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    foreach (var config in subroom.AudioConfigurations)
                    {
                        foreach (var receive in config.TelcoReceives)
                        {
                            if (obj.LocationID.IDNode[0].Equals(receive.LocationID.IDNode[0]))
                            {
                                return receive.ChannelName;
                            }

                        }

                    }



                }
            }
            return string.Empty;
        }
    }
}
