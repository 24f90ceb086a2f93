/*
 * Translates RoomR protocol command objects into EPA command objects, with one
 * CopyRoomRCmdToEPACmd overload per RoomR command type. Each overload copies or derives field
 * values and sets every string field's paired "L" field from that string's length right after it,
 * so a changed value needs its length recomputed afterwards. Commands bound to a device resolve
 * its name through kernel lookups keyed on the first IDNode of the location. Filter and feedback
 * commands identify their target by group name, then by a channel lookup, and otherwise by
 * endpoint type and number taken from the parent IDNode. Camera overloads append a new VISCA
 * command to a caller-owned list, while most others fill a command passed by ref; small private
 * helpers search configs, build a dotted state string and pad with zeros.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using RmrProtocol_V10;
using DaldaVan;
using Slf;
using System.Linq;
using System.Xml.Serialization;
using System.Text;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace RenroNor
{
    /// <summary>
    /// This class handles all the common mappings between a RoomR command and an
    /// EPA command.  It is used by both the translator and allows efficient reuse
    /// of code.
    /// </summary>
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Convert a RoomR command to an EPA VISCA command.
        /// </summary>
        /// <param name="robj">RoomR command.</param>
        /// <param name="eobj">EPA command.</param>
        /// <param name="kernel">RoomR kernel.</param>
        internal void CopyRoomRCmdToEPACmd(CManualCameraCmd robj, ref
            List<CVISCACMDCmd> eobj, CKernel kernel)
        {
            ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Translating camera command {0}", (ECameraCommand)robj.CameraControlEnum), LogLevel.Verbose);
            kernel.GetLocalObject(robj.LocationID);
            // The location must resolve to camera properties; otherwise the method returns without
            // adding anything to eobj.
            CCameraProps props = kernel.GetLocalObject(robj.LocationID) as CCameraProps;
            if (props != null)
            {
                // The VISCA ID is written in uppercase hex after the literal text "\x8" in every
                // addressed command, so ID 1 gives "\x81" and ID 12 gives "\x8C", followed by the
                // fragment from _CammaraCommands.
                byte id = props.ViscaID;
                // The first IDNode of the location picks the device, and that device's name
                // becomes BXN.
                CTimpDeviceProps timpDev = GetTimpDevFromIdNode(robj.LocationID.IDNode[0], kernel);
                CVISCACMDCmd eCmd = new CVISCACMDCmd();  // Create an EPA VISCA command that will get populated
                eCmd.VISCACMD.VISCACMD_BXN = timpDev.Name;
                eCmd.VISCACMD.VISCACMD_BXNL = eCmd.VISCACMD.VISCACMD_BXN.Length;
                // "RAW" is the default command, and only TriggerPreset and ClearMemory replace it,
                // each recomputing CMDL after the change.
                eCmd.VISCACMD.VISCACMD_CMD = "RAW";
                eCmd.VISCACMD.VISCACMD_CMDL = eCmd.VISCACMD.VISCACMD_CMD.Length;
                // Pan, tilt, stop, focus, power, status, exposure and backlight write V1, the two
                // zoom commands write V2, and a command value not matched here still yields a RAW
                // command with no V fields.
                switch ((ECameraCommand)robj.CameraControlEnum)
                {
                    case ECameraCommand.PTZUp:
                        // With ID 3 this produces "\x83" followed by the PTZUp fragment.
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.PTZUp]);
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.PTZDown:
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.PTZDown]);
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.ZoomTele:
                        // Zoom goes into V2 rather than V1, so V1 and V1L keep the values of a
                        // newly created command.
                        eCmd.VISCACMD.VISCACMD_V2 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.ZoomTele]);
                        eCmd.VISCACMD.VISCACMD_V2L = eCmd.VISCACMD.VISCACMD_V2.Length;
                        break;
                    case ECameraCommand.PTZLeft:
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.PTZLeft]);
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.PTZRight:
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.PTZRight]);
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.ZoomWide:
                        eCmd.VISCACMD.VISCACMD_V2 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.ZoomWide]);
                        eCmd.VISCACMD.VISCACMD_V2L = eCmd.VISCACMD.VISCACMD_V2.Length;
                        break;
                    case ECameraCommand.PTZStop:
                        // Number decides which stop fragment is sent: 0 selects PTZStop and any
                        // other value selects PZomStop.
                        if (robj.Number == 0)
                        {   
                            // PTZStop
                            eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.PTZStop]);
                        }
                        else
                        {   
                            // PTZStopZoom
                            eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.PZomStop]);
                        }
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.FocusAuto:
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.FocusAuto]);
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.GoToPreset:
                        // The GoToPreset fragment is itself a format string and receives the
                        // 1-based preset number, so Number 0 fills in 1 and Number 4 fills in 5.
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, string.Format(_CammaraCommands[ECameraCommand.GoToPreset], (robj.Number + 1)));
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.TriggerPreset:
                        // A trigger is sent as "RUN" with only the 1-based preset number in V1 and
                        // no "\x8" address prefix; Number 4 sends "5".
                        eCmd.VISCACMD.VISCACMD_CMD = "RUN";
                        eCmd.VISCACMD.VISCACMD_CMDL = eCmd.VISCACMD.VISCACMD_CMD.Length;
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("{0}", (robj.Number + 1));
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.GlobePowerOn:
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.GlobePowerOn]);
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.GlobePowerOff:
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.GlobePowerOff]);
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.GlobeStatus:
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.GlobeStatus]);
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.ExposureAuto:
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.ExposureAuto]);
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.BacklightOn:
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.BacklightOn]);
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.BacklightOff:
                        eCmd.VISCACMD.VISCACMD_V1 = string.Format("\\x8{0:X}{1}", id, _CammaraCommands[ECameraCommand.BacklightOff]);
                        eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                        break;
                    case ECameraCommand.ClearMemory:
                        // "CLEAR" carries no V fields; only the command name and its length
                        // change.
                        eCmd.VISCACMD.VISCACMD_CMD = "CLEAR";
                        eCmd.VISCACMD.VISCACMD_CMDL = eCmd.VISCACMD.VISCACMD_CMD.Length;
                        break;
                }
                // Exactly one command is appended per call, and the list itself belongs to the
                // caller.
                eobj.Add(eCmd);
            }
        }

        /// <summary>
        /// Convert a RoomR VISCA preset command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR VISCA preset command.</param>
        /// <param name="eobj">EPA command.</param>
        /// <param name="kernel">RoomR kernel.</param>
        internal void CopyRoomRCmdToEPACmd(CCameraPresetCmd robj,
            ref List<CVISCACMDCmd> eobj, CKernel kernel)
        {
            // Nothing is added unless the location resolves to a camera preset object.
            CCameraPreset obj =
                kernel.GetLocalObject(robj.LocationID) as CCameraPreset;
            if (obj != null)
            {
                // The device is chosen from the first IDNode of the command's location, as in the
                // manual camera overload.
                CTimpDeviceProps dev = GetTimpDevFromIdNode(robj.LocationID.IDNode[0], kernel);
                CVISCACMDCmd eCmd = new CVISCACMDCmd();  // Create an EPA VISCA command that will get populated
                eCmd.VISCACMD.VISCACMD_BXN = dev.Name;
                eCmd.VISCACMD.VISCACMD_BXNL = eCmd.VISCACMD.VISCACMD_BXN.Length;
                // V1 is the preset's own last IDNode ObjectID made 1-based, so ObjectID 3 sends
                // "4".
                eCmd.VISCACMD.VISCACMD_V1 = string.Format("{0}", (obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1));
                eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                // PropertyID selects the command name and V2 content, and each case covers two
                // IDs; only these five IDs set CMD and V2 before their lengths are read below.
                switch (robj.PropertyID)
                {
                    case 178:   // Enable
                    case 184:
                        eCmd.VISCACMD.VISCACMD_CMD = "ENABLE";
                        eCmd.VISCACMD.VISCACMD_V2 = string.Format("{0}", robj.Enable);
                        break;
                    case 0:     // Label
                        eCmd.VISCACMD.VISCACMD_CMD = "LABEL";
                        // A null name becomes an empty string so that V2L can be taken from it.
                        eCmd.VISCACMD.VISCACMD_V2 = robj.Name == null ? string.Empty : robj.Name;
                        break;
                    case 357:   // Pan-Tilt
                    case 0x10344:
                        eCmd.VISCACMD.VISCACMD_CMD = "POS";
                        eCmd.VISCACMD.VISCACMD_V2 = robj.PresetString == null ? string.Empty : robj.PresetString;
                        break;
                }
                // CMDL and V2L are computed once here after the switch, because every case sets
                // CMD and V2 but no case sets their lengths.
                eCmd.VISCACMD.VISCACMD_CMDL = eCmd.VISCACMD.VISCACMD_CMD.Length;
                eCmd.VISCACMD.VISCACMD_V2L = eCmd.VISCACMD.VISCACMD_V2.Length;
                eobj.Add(eCmd);
            }
        }

        /// <summary>
        /// Convert a RoomR VISCA truth table command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR VISCA truth table command.</param>
        /// <param name="eobj">EPA command.</param>
        /// <param name="kernel">RoomR kernel.</param>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CCameraTruthTableCmd robj,
            ref List<CVISCACMDCmd> eobj, CKernel kernel)
        {
            // The command's location must be camera properties; otherwise nothing is added.
            CCameraProps props = kernel.GetLocalObject(robj.LocationID) as CCameraProps;
            if (props != null)
            {
                // The config returned is used only as an existence check, so the name must match
                // an audio configuration in some subroom of some physical room.
                if (GetConfig(robj.ConfigName, kernel) != null)
                {
                    CTruthConfig truthConfig = robj.TruthConfig;
                    // The device here comes from the camera properties' location, not directly
                    // from the command's location.
                    CTimpDeviceProps timpDev = GetTimpDevFromIdNode(props.LocationID.IDNode[0], kernel);
                    CVISCACMDCmd eCmd = new CVISCACMDCmd();  // Create an EPA VISCA command that will get populated
                    eCmd.VISCACMD.VISCACMD_BXN = timpDev.Name;
                    eCmd.VISCACMD.VISCACMD_BXNL = eCmd.VISCACMD.VISCACMD_BXN.Length;
                    eCmd.VISCACMD.VISCACMD_CMD = "SET_TT";
                    eCmd.VISCACMD.VISCACMD_CMDL = eCmd.VISCACMD.VISCACMD_CMD.Length;
                    bool isPowerState = false;
                    // The kernel looks the controller object up in every physical room.
                    IRChannel irChannelObjs = kernel.GetLocalObject(truthConfig.ControllerLocationID) as IRChannel;
                    // When no channel sits at the controller location, the location is retried one
                    // level up and the removed last node is treated as a power state.
                    if (irChannelObjs == null)  // See if it's a power state change
                    {
                        CLocationID con = new CLocationID(truthConfig.ControllerLocationID);
                        CIDNode[] nodes = con.IDNode;
                        // For a controller location [A, B, C] the lookup is retried with [A, B],
                        // and the ObjectID of C becomes the power-state index read below.
                        Array.Resize(ref nodes, nodes.Length - 1);  // Chop off the last index
                        con.IDNode = nodes;
                        irChannelObjs = kernel.GetLocalObject(con) as IRChannel;
                        isPowerState = true;
                    }
                    // Convert the index from 0 to 1
                    uint index = truthConfig.CameraPresetLocationID.IDNode[truthConfig.CameraPresetLocationID.IDNode.Length - 1].ObjectID + 1;
                    eCmd.VISCACMD.VISCACMD_V1 = string.Format("{0}", index);
                    eCmd.VISCACMD.VISCACMD_V1L = eCmd.VISCACMD.VISCACMD_V1.Length;
                    // V2 carries the channel name from whichever lookup succeeded, and a null name
                    // becomes empty.
                    eCmd.VISCACMD.VISCACMD_V2 = irChannelObjs.ChannelName == null ? string.Empty : irChannelObjs.ChannelName;
                    eCmd.VISCACMD.VISCACMD_V2L = eCmd.VISCACMD.VISCACMD_V2.Length;
                    if (isPowerState)
                    {
                        uint powerState = truthConfig.ControllerLocationID.IDNode[truthConfig.ControllerLocationID.IDNode.Length - 1].ObjectID;
                        // A power state is sent as a 12-character dotted string with the state
                        // digit at the position given by the removed node's ObjectID.
                        eCmd.VISCACMD.VISCACMD_V3 = UpdateConfigState(robj.TruthConfig.TruthConfigState, powerState);
                    }
                    else
                    {
                        // A direct channel sends the truth config state as plain decimal text.
                        eCmd.VISCACMD.VISCACMD_V3 = string.Format("{0}", robj.TruthConfig.TruthConfigState);
                    }

                    eCmd.VISCACMD.VISCACMD_V3L = eCmd.VISCACMD.VISCACMD_V3.Length;
                    ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Sending truth table command: " + eCmd.VISCACMD.VISCACMD_BXN + " " + eCmd.VISCACMD.VISCACMD_V1 + " " + eCmd.VISCACMD.VISCACMD_V2 + " " + eCmd.VISCACMD.VISCACMD_V3, LogLevel.Verbose);
                    eobj.Add(eCmd);
                }
            }
        }

        /// <summary>
        /// Finds the RoomR config with the given name.
        /// </summary>
        /// <param name="configName">RoomR config name.</param>
        /// <param name="kernel">RoomR kernel.</param>
        /// <returns>The RoomR config, or null if it does not exist.</returns>
        private static CConfig GetConfig(string configName, CKernel kernel)
        {
            // Returns the first audio configuration whose name equals configName, searching
            // physical rooms in kernel order and each room's subrooms in order.
            CConfig config;

            foreach (CPhysicalRoom rObj in kernel.PhysicalRooms)
            {
                foreach (CSubroom sObj in rObj.Subrooms)
                {
                    // The == comparison is ordinal and case-sensitive, so "Main" does not match
                    // "main".
                    config = sObj.AudioConfigurations.FirstOrDefault(x => x.Name == configName);
                    if (config != null)
                        return config;
                }
            }

            // Reaching this point means no subroom in any physical room holds a matching
            // configuration.
            return null;
        }

        /// <summary>
        /// Update a dot-filled RoomR discrete state with the updated state at the provided index.
        /// </summary>
        /// <param name="state">State.</param>
        /// <param name="index">Index.</param>
        /// <returns>Updated RoomR discrete state.</returns>
        private string UpdateConfigState(short state, uint index)
        {
            // Twelve dots form the template, and positions are counted from the right end, so
            // index 0 is the last character.
            StringBuilder sb = new StringBuilder("............");
            // State 1 at index 0 gives "...........1" and state 1 at index 3 gives "........1...";
            // the index must be 0 to 11 and the state must format to one character (0 to 9),
            // otherwise the indexer or Convert.ToChar throws.
            sb[11 - (int)index] = Convert.ToChar(string.Format("{0}", state));
            return sb.ToString();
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
            // An empty group name makes the target be resolved from the location instead.
            if (robj.GroupName == string.Empty)
            {
                IRChannel rObj =
                    GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as IRChannel;
                if (rObj != null)
                {
                    // When a channel is found, its name is written back into robj.GroupName, so
                    // the caller's command object is changed too.
                    robj.GroupName = rObj.ChannelName;
                }
                else
                {
                    // Without a channel the target is addressed by endpoint type and number from
                    // the parent IDNode; the number combines the device ID from the first node's
                    // model ObjectID with the 1-based parent index.
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(pobj.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(
                        GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
                        pobj.ObjectID + 1);
                }
            }
            // In the fallback case GroupName is still empty, so GN goes out empty and the endpoint
            // fields identify the target.
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            // The filter index is made 1-based, so filter ObjectID 0 is sent as 1.
            eobj.FILTER.FILTER_FN = fobj.ObjectID + 1;
            // A clear sends fixed values: enable "0", type from byte 0 and an empty frequency.
            eobj.FILTER.FILTER_FE = "0";
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
            eobj.FILTER.FILTER_FT = MyConvert.ToString((byte)0);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;
            eobj.FILTER.FILTER_FCY = string.Empty;
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
            // Message must be non-null, because its length is read right after.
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
            // Only the message and its length are copied.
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
            // A location with IDNodes is resolved to one device name, while an empty location
            // sends "*" in BXN.
            if (robj.LocationID.IDNode.Length > 0)
            {
                foreach (CTimpDeviceProps t in kernel.TimpDevicePropObjs)
                {
                    // The first device whose first IDNode equals the command's first IDNode wins;
                    // if none matches, BXN keeps the value it already held, and BXNL is taken from
                    // that value.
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
            // The resolution mirrors the VoIP commit overload, so a change to how one finds its
            // device name likely needs the same change in the other.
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
            // User name and password are joined with a comma into the single PV field.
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
            // The location needs at least two IDNodes: the last is the filter and the one before
            // it is its parent.
            CIDNode fobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode pobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            // The group name is resolved exactly as in the clear filter overload, including the
            // write-back into robj.GroupName.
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
            // The filter index is made 1-based, so ObjectID 2 is sent as 3.
            eobj.FILTER.FILTER_FN = fobj.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;
            // Type, frequency, slope, subtype and enable are each passed through MyFormat with
            // "{0}" and paired with their lengths.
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
            // The device name comes from the caller instead of from a kernel lookup.
            eobj.GP.GP_BXN = deviceName;
            eobj.GP.GP_BXNL = eobj.GP.GP_BXN.Length;
            eobj.GP.GP_MSG = robj.Message;
            eobj.GP.GP_MSGL = eobj.GP.GP_MSG.Length;
            // The message text is sent both as MSG and as PV.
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
            // The file name is carried in the BXN field.
            eobj.DELFILE.DELFILE_BXN = robj.FileName;
            eobj.DELFILE.DELFILE_BXNL = eobj.DELFILE.DELFILE_BXN.Length;
            // The file type is derived from the command type by GetFileTypeFromCommandType.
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
            // Level, message and authentication port are set for every discovery level; the level
            // then decides PV and ST.
            eobj.DISC.DISC_LEV = robj.DiscoveryLevel;
            eobj.DISC.DISC_MSG = robj.Message;
            eobj.DISC.DISC_MSGL = eobj.DISC.DISC_MSG.Length;
            eobj.DISC.DISC_PA = robj.VTable.AuthenticationPort;
            // Levels 0 and 1 send the virtual DID and status, level 2 sends the status as PV, and
            // any other level leaves PV and ST as they were.
            if (robj.DiscoveryLevel <= 1)
            {
                // An empty VirtualDID leaves PV and PVL unchanged.
                if (robj.VirtualDID.Length > 0)
                {
                    // VirtualDID is passed with 16 to MyConvert.ToUInt64, and the result goes
                    // through MyConvert.ToDecimal and is formatted with the en-US culture, so the
                    // text does not depend on the host culture.
                    eobj.DISC.DISC_PV = MyConvert.ToDecimal(MyConvert.ToUInt64(robj.VirtualDID, 16)).ToString(new CultureInfo("en-US"));
                    eobj.DISC.DISC_PVL = eobj.DISC.DISC_PV.Length;
                }
                // The status is left-padded with zeros to 32 characters.
                eobj.DISC.DISC_ST = PadWithZeros(robj.StatusMessage, 32);
            }
            else if (robj.DiscoveryLevel == 2)
            {
                eobj.DISC.DISC_PV = robj.StatusMessage;
                eobj.DISC.DISC_PVL = eobj.DISC.DISC_PV.Length;
                // Level 2 sends a status of 32 zeros.
                eobj.DISC.DISC_ST = PadWithZeros(string.Empty, 32);
            }
        }

        /// <summary>
        /// Pad a string with zeros up to the maximum length.
        /// </summary>
        /// <param name="message">String to pad with zeros.</param>
        /// <param name="max">Maximum length for the string.</param>
        /// <returns>Resulting string with zero padding.</returns>
        private string PadWithZeros(string message, uint max)
        {
            // Zeros are inserted at the front until the length reaches max: "ABC" with max 5
            // becomes "00ABC", while a longer string is returned unchanged, not cut, and message
            // must not be null.
            while (message.Length < max)
            {
                message = message.Insert(0, "0");
            }

            return message;
        }

        /// <summary>
        /// Convert a RoomR divider state change command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR divider state change command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(CDividerStateChange robj,
            ref CROOMCmd[] eobj)
        {
            // The caller's array must have room for one element, or for two when DividerState is
            // not empty.
            eobj[0] = new CROOMCmd();
            eobj[0].ROOM.ROOM_RN = robj.RoomID;
            // Option 1 carries the GPIO override flag as "1" or "0", with the other values empty.
            eobj[0].ROOM.ROOM_OPT = 1;
            eobj[0].ROOM.ROOM_V1 = robj.DividerGpioOverride ? "1" : "0";
            eobj[0].ROOM.ROOM_V1L = eobj[0].ROOM.ROOM_V1.Length;
            eobj[0].ROOM.ROOM_V2 = string.Empty;
            eobj[0].ROOM.ROOM_V2L = eobj[0].ROOM.ROOM_V2.Length;
            eobj[0].ROOM.ROOM_V3 = string.Empty;
            eobj[0].ROOM.ROOM_V3L = eobj[0].ROOM.ROOM_V3.Length;
            eobj[0].ROOM.ROOM_V4 = string.Empty;
            eobj[0].ROOM.ROOM_V4L = eobj[0].ROOM.ROOM_V4.Length;
            // A second command with option 2 carries the divider state only when one is given;
            // otherwise eobj[1] is left as the caller supplied it.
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
        /// Convert a RoomR ethernet update command to an EPA box command.
        /// </summary>
        /// <param name="robj">RoomR ethernet update command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(CEthernetUpdateCmd robj,
            ref CBOXCmd eobj, CKernel kernel)
        {
            // The kernel value is only the fallback name: a device's name replaces it, and a
            // huddle device's name replaces that, so the huddle name wins when both exist.
            object name = kernel.GetValue(robj.LocationID, 0);
            CTimpDeviceProps m_timpDevObj = GetTimpDevFromIdNode(robj.LocationID.IDNode[0], kernel);
            CHuddleDeviceProps m_huddleObj = GetHuddleDevFromIdNode(robj.LocationID.IDNode[0], kernel);
            if (m_timpDevObj != null)
            {
                name = m_timpDevObj.Name;
            }
            if (m_huddleObj != null)
            {
                name = m_huddleObj.Name;
            }
            // Box and parameter numbers are fixed values, and PV is sent empty.
            eobj.BOX.BOX_BN = 6;
            // The name must be a string here, so a non-string kernel value with no matching device
            // makes the cast throw.
            eobj.BOX.BOX_BXN = (string)name;
            eobj.BOX.BOX_BXNL = eobj.BOX.BOX_BXN.Length;
            eobj.BOX.BOX_MSG = robj.Message;
            eobj.BOX.BOX_MSGL = eobj.BOX.BOX_MSG.Length;
            eobj.BOX.BOX_PN = 8;
            eobj.BOX.BOX_PV = string.Empty;
            eobj.BOX.BOX_PVL = eobj.BOX.BOX_PV.Length;
        }

        /// <summary>
        /// Convert a RoomR feedback control command to an EPA command.
        /// </summary>
        /// <param name="robj">RoomR feedback control command.</param>
        /// <param name="eobj">EPA command.</param>
        internal void CopyRoomRCmdToEPACmd(CFeedbackControl robj, ref
            CFBECmd eobj, CKernel kernel)
        {
            // FBEO and GN start from the command, and an empty group name is resolved below.
            eobj.FBE.FBE_FBEO = robj.FeedbackCommand;
            eobj.FBE.FBE_GN = robj.GroupName;
            if (robj.GroupName == string.Empty)
            {
                // A channel found at the location supplies the group name, but unlike the filter
                // overloads robj itself is not changed.
                IRChannel obj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as IRChannel;
                if (obj != null)
                {
                    eobj.FBE.FBE_GN = obj.ChannelName;
                }
                else
                {
                    // Without a channel the target is addressed by a fixed endpoint type, with the
                    // number built from the device's model ID and the 1-based parent IDNode index.
                    CIDNode pobj = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    eobj.FBE.FBE_EPT = 9;
                    eobj.FBE.FBE_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), pobj.ObjectID + 1);
                }
            }
            eobj.FBE.FBE_GNL = eobj.FBE.FBE_GN.Length;
            // Each feedback operator, including the default, sends PV as an empty string.
            switch ((EFeedbackOperators)robj.FeedbackCommand)
            {
                case EFeedbackOperators.IsMuted:
                    eobj.FBE.FBE_PV = string.Empty;
                    break;
                case EFeedbackOperators.IsNotMuted:
                    eobj.FBE.FBE_PV = string.Empty;
                    break;
                case EFeedbackOperators.GreaterThanolWarningThreshold:
                    eobj.FBE.FBE_PV = string.Empty;
                    break;
                case EFeedbackOperators.GreaterThanEqualTolWarningThreshold:
                    eobj.FBE.FBE_PV = string.Empty;
                    break;
                case EFeedbackOperators.LessThanolWarningThreshold:
                    eobj.FBE.FBE_PV = string.Empty;
                    break;
                case EFeedbackOperators.LessThanEqualTolWarningThreshold:
                    eobj.FBE.FBE_PV = string.Empty;
                    break;
                default:
                    eobj.FBE.FBE_PV = string.Empty;
                    break;
            }
            eobj.FBE.FBE_PVL = eobj.FBE.FBE_PV.Length;
            // Message must be non-null, since its length is read next.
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
            // The box name comes from robj.Name.
            eobj.DNLOAD.DNLOAD_BXN = robj.Name;
            eobj.DNLOAD.DNLOAD_BXNL = eobj.DNLOAD.DNLOAD_BXN.Length;
            // The firmware type is sent as its numeric value cast to decimal.
            eobj.DNLOAD.DNLOAD_FT = (decimal)robj.FirmwareType;
            eobj.DNLOAD.DNLOAD_MSG = robj.Message;
            eobj.DNLOAD.DNLOAD_MSGL = eobj.DNLOAD.DNLOAD_MSG.Length;
            // PV carries the binary file name of the firmware image.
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
            // The device name comes from the caller instead of from a kernel lookup.
            eobj.LOADSTAT.LOADSTAT_BXN = deviceName;
            eobj.LOADSTAT.LOADSTAT_BXNL = eobj.LOADSTAT.LOADSTAT_BXN.Length;
            // The file type is fixed at 1 for every status report.
            eobj.LOADSTAT.LOADSTAT_FT = 1;
            eobj.LOADSTAT.LOADSTAT_MSG = robj.Message;
            eobj.LOADSTAT.LOADSTAT_MSGL = eobj.LOADSTAT.LOADSTAT_MSG.Length;
            // The percentage is formatted with the en-US culture, so the text is the same on any
            // host.
            eobj.LOADSTAT.LOADSTAT_PV = robj.PercentComplete.ToString(new CultureInfo("en-US"));
            eobj.LOADSTAT.LOADSTAT_PVL = eobj.LOADSTAT.LOADSTAT_PV.Length;
        }
    }
}
