using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Slf;

using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using Constants = RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using SyneLia;

namespace VelviRix
{
    public partial class EPPT2RoomRCommon
    {
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSystemChecks robj, ref CSYSTEMCHECKCmd eobj, CKernel kernel)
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
            Tuple<ushort, ushort, ushort> tupleEndpoint = GetEPAParameterNumberFromRoomr(cidNodeObj.Type, 197u, cidNodeObj.Type, 0, true);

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

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSystemDefault robj, ref CFACTORYDEFAULTCmd eobj, string deviceName)
        {
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN = deviceName;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXNL = eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN.Length;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG = robj.Message;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSGL = eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG.Length;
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

        /// <summary>
        /// Convert a RoomR delete files command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR delete files command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(CDeleteFiles robj,
            ref CDELFILECmd eobj)
        {
            eobj.DELFILE.DELFILE_BXN = robj.FileName;
            eobj.DELFILE.DELFILE_BXNL = eobj.DELFILE.DELFILE_BXN.Length;
            eobj.DELFILE.DELFILE_FT = GetFileTypeFromCommandType(robj.CommandType);
            eobj.DELFILE.DELFILE_MSG = robj.Message;
            eobj.DELFILE.DELFILE_MSGL = eobj.DELFILE.DELFILE_MSG.Length;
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
            // Every feedback command sends an empty value.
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

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetSystemFileCmd robj, ref CDNLOADCmd eobj)
        {
           eobj.DNLOAD.DNLOAD_BXN = robj.Name;
           // Each length field is taken from the string set just before it. Reordering these lines
           // would record a stale length, and a null string throws here.
           eobj.DNLOAD.DNLOAD_BXNL = eobj.DNLOAD.DNLOAD_BXN.Length;
           // File type 6 is sent here as well, the same as for a project commit.
           eobj.DNLOAD.DNLOAD_FT = 6;
           eobj.DNLOAD.DNLOAD_MSG = robj.Message;
           eobj.DNLOAD.DNLOAD_MSGL = eobj.DNLOAD.DNLOAD_MSG.Length;
           eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
           eobj.DNLOAD.DNLOAD_PVL = eobj.DNLOAD.DNLOAD_PV.Length;
        }

        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CCommitProjectFile robj, ref CDNLOADCmd eobj)
        {
           // DNLOAD Command with a project type of 6 will commit and save a project
           eobj.DNLOAD.DNLOAD_BXN = robj.Name;
           eobj.DNLOAD.DNLOAD_BXNL = eobj.DNLOAD.DNLOAD_BXN.Length;
           eobj.DNLOAD.DNLOAD_FT = 6;
           eobj.DNLOAD.DNLOAD_MSG = robj.Message;
           eobj.DNLOAD.DNLOAD_MSGL = eobj.DNLOAD.DNLOAD_MSG.Length;
           eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
           eobj.DNLOAD.DNLOAD_PVL = eobj.DNLOAD.DNLOAD_PV.Length;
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

        /// <summary> Covert RoomR Gating Group Membership Command to EPA Commands.</summary>
        /// <param name="robj">     RoomR Command.</param>
        /// <param name="eobj">     EPA Commands.</param>
        /// <param name="kernel">   Roomr Kernel.</param>
        internal void CopyRoomRCmdToEPACmd(CGatingGroupMembership robj, ref CEPCmd[] eobj, CKernel kernel)
        {
            // The last path node's type chooses the parameter block; 1035 with uint.MaxValue is
            // the fixed membership property.
            var lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            var bnInfo = GetEPAParameterNumberFromRoomr(
                    1035u, uint.MaxValue, lastNode.Type, 0);
            var item = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false);
            eobj[0] = new CEPCmd();
            eobj[0].EP.EP_GN = ((IRChannel)item).ChannelName;
            eobj[0].EP.EP_GNL = eobj[0].EP.EP_GN.Length;
            eobj[0].EP.EP_BN = bnInfo.Item2;
            eobj[0].EP.EP_PN = 1;
            // Removing sends group "0"; adding sends the group ID.
            eobj[0].EP.EP_PV = robj.AddToList ? robj.GroupID.ToString() : "0";
            eobj[0].EP.EP_PVL = eobj[0].EP.EP_PV.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj[0].EP.EP_MSG = robj.Message;
            eobj[0].EP.EP_MSGL = eobj[0].EP.EP_MSG.Length;

            //------------------------------------------------------------------------------
            // Always send the membership index as well.
            //------------------------------------------------------------------------------
            eobj[1] = new CEPCmd();
            eobj[1].EP.EP_GN = ((IRChannel)item).ChannelName;
            eobj[1].EP.EP_GNL =  eobj[0].EP.EP_GN.Length;
            eobj[1].EP.EP_BN = bnInfo.Item2;
            eobj[1].EP.EP_PN = 2;
            // The second parameter is the inverse of AddToList: 1 when removing, 0 when adding.
            eobj[1].EP.EP_PV = MyConvert.ToByte(!robj.AddToList).ToString();
            eobj[1].EP.EP_PVL = eobj[1].EP.EP_PV.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj[1].EP.EP_MSG = robj.Message;
            eobj[1].EP.EP_MSGL = eobj[1].EP.EP_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CGetLiveValues robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = eobj.UPLOAD.UPLOAD_BXN.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = eobj.UPLOAD.UPLOAD_MSG.Length;

            // File type 4 selects live values; the log and system file uploads below use 3 and 6.
            eobj.UPLOAD.UPLOAD_FT = 4;

            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = eobj.UPLOAD.UPLOAD_PV.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CGetLog robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = eobj.UPLOAD.UPLOAD_BXN.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = eobj.UPLOAD.UPLOAD_MSG.Length;

            eobj.UPLOAD.UPLOAD_FT = 3;

            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = eobj.UPLOAD.UPLOAD_PV.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CGetSystemFileCmd robj, ref CUPLOADCmd eobj)
        {
            eobj.UPLOAD.UPLOAD_BXN = robj.Name;
            eobj.UPLOAD.UPLOAD_BXNL = eobj.UPLOAD.UPLOAD_BXN.Length;

            //------------------------------------------------------------------------------
            // local tags
            //------------------------------------------------------------------------------
            eobj.UPLOAD.UPLOAD_MSG = robj.Message;
            eobj.UPLOAD.UPLOAD_MSGL = eobj.UPLOAD.UPLOAD_MSG.Length;

            eobj.UPLOAD.UPLOAD_FT = 6;

            eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_PVL = eobj.UPLOAD.UPLOAD_PV.Length;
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
                case CCTBeamForm2DeviceProps bfct:
                    name = bfct.Name;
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

        /// <summary>
        /// Builds an EPA meter-present report from a RoomR audio-presence command, writing into the
        /// caller's eobj.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CAudioPresenceCmd robj, ref CMETERPRESENTCmd eobj, string deviceName)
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
        /// Returns a comma seperated string of ushort values that represent the
        /// EPN of the passed microphone list.
        /// </summary>
        /// <param name="microphones">Microphone list</param>
        /// <param name="kernel">Kernel base object holds significant referances to 
        /// the Roomr file specified by the user.</param>
        /// <returns>String of comma seperated values that represetn the EPN</returns>
        private string GetMicrophoneList(CBasicMicrophone[] microphones, CKernel kernel)
        {
            // Builds "a,b,c" by appending each number with a trailing comma and trimming at the
            // end. For example, endpoint numbers 2 and 5 give "2,5," and then "2,5". An empty
            // array returns an empty string.
            string did_list = string.Empty;
            foreach (var bm in microphones)
            {
                // Unlike LookThroughSubrooms, only the last node of the path is used here. Its
                // ObjectID feeds both the device lookup and the one-based channel, so ObjectID 0
                // gives channel 1. An empty IDNode array throws.
                var loc_last = bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1];
                var tType = GetEPAParameterNumberFromRoomr(loc_last.Type, 197u, loc_last.Type,
                            0u, true);
                // The number is narrowed to ushort before formatting, so the list holds 16-bit
                // values as the summary states.
                var epn = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(loc_last.ObjectID, kernel),
                        (uint)(loc_last.ObjectID + 1)));
                did_list += MyFormat("{0},", epn);
            }
            // Trim removes commas from both ends. Only the trailing one can be present, because
            // every entry is written as a number followed by a comma.
            did_list = did_list.Trim(',');
            return did_list;
        }

        /// <summary>
        /// Returns a comma seperated string of ushort values that represent the
        /// EPN of the passed microphone list.
        /// </summary>
        /// <param name="microphones">Microphone list</param>
        /// <param name="kernel">Kernel base object holds significant referances to 
        /// the Roomr file specified by the user.</param>
        /// <returns>String of comma seperated values that represetn the EPN</returns>
        private string GetMicrophoneList(CMicrophone[] microphones, CKernel kernel)
        {
            // Same logic as the CBasicMicrophone overload, for CMicrophone arrays. Changes to the
            // numbering should be kept in step across all three overloads.
            string did_list = string.Empty;
            foreach (var bm in microphones)
            {
                var loc_last = bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1];
                var tType = GetEPAParameterNumberFromRoomr(loc_last.Type, 197u, loc_last.Type,
                            0u, true);
                var epn = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(loc_last.ObjectID, kernel),
                        (uint)(loc_last.ObjectID + 1)));
                did_list += MyFormat("{0},", epn);
            }
            did_list = did_list.Trim(',');
            return did_list;
        }

        /// <summary>
        /// Returns a comma seperated string of ushort values that represent the
        /// EPN of the passed microphone list.
        /// </summary>
        /// <param name="microphones">Microphone list</param>
        /// <param name="kernel">Kernel base object holds significant referances to 
        /// the Roomr file specified by the user.</param>
        /// <returns>String of comma seperated values that represetn the EPN</returns>
        private string GetMicrophoneList(CStandardMicrophone[] microphones, CKernel kernel)
        {
            // Same logic as the CBasicMicrophone overload, for CStandardMicrophone arrays. Keep
            // the numbering in step with the other two overloads.
            string did_list = string.Empty;
            foreach (var bm in microphones)
            {
                var loc_last = bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1];
                var tType = GetEPAParameterNumberFromRoomr(loc_last.Type, 197u, loc_last.Type,
                            0u, true);
                var epn = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(loc_last.ObjectID, kernel),
                        (uint)(loc_last.ObjectID + 1)));
                did_list += MyFormat("{0},", epn);
            }
            did_list = did_list.Trim(',');
            return did_list;
        }

        private decimal GetFileTypeFromCommandType(byte fileType)
        {
            return (decimal)fileType;
        }

        /// <summary>
        /// Pad a string with zeros up to the maximum length.
        /// </summary>
        /// <param name="message">String to pad with zeros.</param>
        /// <param name="max">Maximum length for the string.</param>
        /// <returns>Resulting string with zero padding.</returns>
        private string PadWithZeros(string message, uint max)
        {
            // A message already at or above max is returned unchanged and is never cut. Each pass
            // adds one character at the front.
            while (message.Length < max)
            {
                message = message.Insert(0, "0");
            }

            return message;
        }

    }
}
