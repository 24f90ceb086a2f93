/*
 * Mirrors commands reported by the connected system into the local object model without sending
 * them back out. IncomingCmdHandler sorts each command by payload type. Device, stack and
 * link-device property writes go straight to their property objects. Value and filter commands go
 * through ApplyChannelFilterCmd, which finds the target channel with FindChannel or
 * GetChannelObject. Matrix commands become crosspoint add, update or delete calls through
 * AttemptCrosspointCUD and IdentifyTargetConfiguration. Camera and gating-group commands go to
 * their own handlers. Every local write is wrapped in AllowSendingCommands false/true so the
 * change is not sent back. This class only reads the protected partition list, the lookup
 * dictionaries and the crosspoint configuration; it never fills them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model.Interfaces;
using RmrProtocol_V10;
using Model;
using static RmrProtocol_V10.Constants;
using Common;
using Common.Interfaces;
using static Common.Utahsystem;
using Slf;
using Common.Devices;
using RoomRWrappers.Interfaces;

namespace TNModelWrappers
{
    /// <summary>
    /// Base class for command handlers tied to one kernel and, optionally, one room, subroom and
    /// audio configuration. GetKernelType is virtual and reports None here.
    /// </summary>
    public class TNCmdHandlerWrapperBase
    {
        /// <summary>
        /// Raised once after a matrix command that names an input or output group has been applied
        /// to every member pair.
        /// </summary>
        public event GroupCommandProcessed GroupCommandProcessedEvt = null;
        /// <summary>
        /// Raised with the incoming CSetValue when a link-device property write carries the analog
        /// SIP register status on a SIP user-endpoint or SIP protocol node.
        /// </summary>
        public event SipRegistrationStatusChangedDelegate SipRegistrationStatusChangedEvt = null;
        public event SyncCompleted SyncCompletedEvt = null;
        public event IpAddressChangedDelegate IpAddressChangedEvt = null;
        public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt = null;

        /// <summary>
        /// Source for devices, rooms, cameras, link devices, stack settings and system resource
        /// assignments; nearly every handler path dereferences it.
        /// </summary>
        protected Kernel _kernel;
        /// <summary>
        /// Used only to send corrective matrix commands back to the system; each send is skipped
        /// when this is null.
        /// </summary>
        protected ICommunicationManager _commMgr;


        /// <summary>
        /// One tuple per partition: Item1 is the subroom, Item2 its audio configuration, Item3
        /// whether the partition is active. Every lookup in this class uses only entries whose
        /// Item3 is true.
        /// </summary>
        protected List<Tuple<Subroom, AudioConfiguration, bool>> _activeSubroomConfigs = new List<Tuple<Subroom, AudioConfiguration, bool>>();
        /// <summary>
        /// Four-level channel index keyed, in order, by IDNode[0].Type, IDNode[0].ObjectID,
        /// IDNode[1].Type and IDNode[1].ObjectID of a location ID. FindChannel tries it first.
        /// </summary>
        protected Dictionary<uint, Dictionary<uint, Dictionary<uint, Dictionary<uint, IWPropertyChannel>>>> _activeChannelLookupDictionary = new Dictionary<uint, Dictionary<uint, Dictionary<uint, Dictionary<uint, IWPropertyChannel>>>>();
        /// <summary>
        /// Link-device channel index. FindChannel searches its keys by comparing their first three
        /// nodes, not by a direct key lookup.
        /// </summary>
        protected Dictionary<CLocationID, IWPropertyChannel> _activePlinkChannelLookupDictionary = new Dictionary<CLocationID, IWPropertyChannel>();
        /// <summary>
        /// Room used for subroom containment checks in IdentifyTargetConfiguration and for group
        /// lookups in ApplyChannelFilterCmd.
        /// </summary>
        protected PhysicalRoom _physRoom;
        protected Subroom _subroom;
        /// <summary>
        /// When set, this configuration takes precedence over the partition list in
        /// IdentifyTargetConfiguration and GetChannelObject, and it is the one ClearMatrix empties.
        /// </summary>
        protected AudioConfiguration _audioConfig;
        /// <summary>
        /// Fallback configuration for channel, camera-preset and gating-group lookups. While it is
        /// non-null, truth-table commands are ignored and gating-group messages go only to it.
        /// </summary>
        protected AudioConfiguration _activeCrosspointAudioConfig;
        protected uint _ID;
        protected PhysicalRoom _systemRoom;
        /// <summary>
        /// Raised at the start of TempCheckGroupMembership and lowered again on every return path.
        /// </summary>
        private static int _groupErrorCounter = 0;
        /// <summary>
        /// Name of the last group whose cross-partition check failed. A repeat failure for the same
        /// name shows no second dialog.
        /// </summary>
        private string _lastGroupErrorName = "";
        /// <summary>
        /// Makes the bad-crosspoint warnings one-shot per instance. It is set on the first warning
        /// and nothing here clears it.
        /// </summary>
        private bool _userHasBeenWarnedOfBadCrosspoints = false;


        /// <summary>
        /// Only stores the arguments; the lookup dictionaries and partition list start empty, and
        /// the crosspoint configuration starts null.
        /// </summary>
        public TNCmdHandlerWrapperBase(Kernel kernel, ICommunicationManager commMgr,  PhysicalRoom physRoom, Subroom subroom, AudioConfiguration audioConfig, uint id)
        {
            _kernel = kernel;
            _commMgr = commMgr;
            _ID = id;
            _physRoom = physRoom;
            _subroom = subroom;
            _audioConfig = audioConfig;
        }

        public Kernel TheKernel { get{ return _kernel; } }
        public uint ID { get { return _ID; } }        

        /// <summary>
        /// Subclasses override this to report their kernel type. The base returns None.
        /// </summary>
        public virtual EKernelType GetKernelType()
        {
            return EKernelType.None;
        }

        /// <summary>
        /// Handles one incoming command. checkForCrosspartitionErrors is forwarded to
        /// ApplyChannelFilterCmd. The SetValue, filter and matrix branches force
        /// ignoreSuccessStatus to true before they use it.
        /// </summary>
        protected void IncomingCmdHandler(IRCommand irobj, bool checkForCrosspartitionErrors, bool ignoreSuccessStatus = false, CMatrixCmd lastGroupCommand = null)
        {
           
            // Meter and presence data go straight to the channels, outside the try block below.
            // Exceptions from this path reach the caller instead of being logged here.
            if (irobj.PayloadType == EPayloadType.Meter || irobj.PayloadType == EPayloadType.AudioPresence || irobj.PayloadType == EPayloadType.GatePresence)
            {   //don't filter these commands
                ApplyChannelFilterCmd(irobj.PayloadType, irobj, true,checkForCrosspartitionErrors);
                return;
            }

            // Matrix group commands resolve their groups from the kernel's first physical room.
            // ApplyChannelFilterCmd uses _physRoom instead.
            PhysicalRoom physRoom = _kernel.GetFirstPhysicalRoom();
            try
            {
                switch (irobj.PayloadType)
                {
                    case EPayloadType.SetValue:

                        CSetValue csv = irobj as CSetValue;
                        // Writes to a property block of a link device are addressed by the device
                        // at node 0. An unknown device ends handling with no effect.
                        if (csv.LocationID.IDNode.Length >= 2 && csv.LocationID.IDNode[1].Type == (uint)ESystemDataType.SDT_DIALOG20_PLINK_DEVICE_PROPERTIES)
                        {   //review update props object if receives with dialog20 plink props as secod id node
                            Device device = _kernel.GetDevice(csv.LocationID.IDNode[0].ObjectID);
                            if (device == null)
                            {
                                return;
                            }
                            // Suppressing sends keeps the property object from sending this
                            // incoming value back to the system. The finally block restores the
                            // flag even when SetValue throws, and the empty catch lets the SIP
                            // status check below still run.
                            device.DeviceProps.AllowSendingCommands = false;  //temporarily stop to loop commands
                            try
                            {
                                device.DeviceProps.SetValue(csv.LocationID, csv.PropertyID, C1Packet.BytesToObject(csv.PropertyTypeID, csv.ValueArray));                                
                            }
                            catch { }
                            finally
                            {
                                device.DeviceProps.AllowSendingCommands = true;
                            }
                            // SIP status is reported only for IDs with more than three nodes whose
                            // third node is a SIP user endpoint or SIP protocol node. Other
                            // properties in this block are stored without raising any event.
                            if (csv.PropertyID == (uint)EDialogChannelProps.AnalogSIPRegisterStatus)
                            {

                                if (csv.LocationID.IDNode.Length>3 && (csv.LocationID.IDNode[2].Type == (uint)ESystemDataType.SDT_PLINK_SIP_USER_ENDPT ||
                                    csv.LocationID.IDNode[2].Type == (uint)ESystemDataType.SDT_PLINK_SIPPROTOCOL
                                    ))
                                {
                                    if (SipRegistrationStatusChangedEvt != null)
                                    {   //loadConfigViewModel subscribes to this to update the correct active subroom statuses
                                        SipRegistrationStatusChangedEvt(csv);
                                    }

                                }
                            }                           
                            // Returns in every case, so link-device property writes never reach
                            // the channel path.
                            return;
                        }
                        else if (csv.LocationID.IDNode.Length == 1 && csv.LocationID.IDNode[0].Type == (uint)ESystemDataType.SDT_DIALOG20_PLINK_DEVICE_PROPERTIES)
                        {
                            // A single-node ID addresses the device's own property block directly.
                            // As above, a missing device drops the command.
                            Device device = _kernel.GetDevice(csv.LocationID.IDNode[0].ObjectID);

                            if (device == null)
                            {
                                return;
                            }
                            device.DeviceProps.SetValue(csv.LocationID, csv.PropertyID, C1Packet.BytesToObject(csv.PropertyTypeID, csv.ValueArray));
                            return;

                        }
                        else if (csv.LocationID.IDNode.Length > 0 && csv.LocationID.IDNode[0].Type == (uint)ESystemDataType.SDT_STACK_SETTINGS)
                        {
                            
                                // Stack settings take the same suppress, set, restore sequence, so
                                // the write is not sent back.
                                StackSettings _stkSettings = TheKernel.GetStackSettings();
                                _stkSettings.RmrStackSettings.AllowSendingCommands = false;                                
                                _stkSettings.RmrStackSettings.SetValue(csv.LocationID, csv.PropertyID, C1Packet.BytesToObject(csv.PropertyTypeID, csv.ValueArray));
                                _stkSettings.RmrStackSettings.AllowSendingCommands = true;
                                return;
                        }
                        else if (csv.LocationID.IDNode.Length > 0 && csv.LocationID.IDNode[0].Type == (uint)ESystemDataType.SDT_KERNEL_PROPERTIES)
                        {
                            //do not alter kernel properties, we don't have any set commands even for time of day
                            return;
                        }

                        else if (csv.LocationID!=null && csv.LocationID.IDNode.Length >= 2 &&csv.LocationID.IDNode[1].Type == (uint)ESystemDataType.SDT_DIALOG20_PLINK_VIRTCNCT_PROPERTIES)
                        {
                            // Virtual-connector properties go to the matching Dialog20 device.
                            // Only IDs whose third node is a feedback-elimination filter fall
                            // through to the generic handling below.
                            if (csv.LocationID.IDNode.Length == 2 ||
                                (csv.LocationID.IDNode.Length > 2 &&
                                csv.LocationID.IDNode[2].Type != (uint)ESystemDataType.SDT_DIALOG20_PLINK_RFEEDBACK_ELIMINATION_FILTERS))
                            {
                                IncomingDialog20DeviceProps(csv);
                                return;
                            }
                            
                        }


                        // Two- or three-node writes without a group name may address a link
                        // device. Its properties object is found from the first two nodes, trimmed
                        // by ShrinkLocID.
                        if (csv.LocationID != null && (csv.LocationID.IDNode.Length == 2||csv.LocationID.IDNode.Length==3))
                        {

                            // The comparison is with "" only, so a null group name skips the
                            // link-device path and goes to the channel path.
                            if (csv.GroupName == "")
                            {
                                if (
                                    csv.LocationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_POE
                                    || csv.LocationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_AUDIOSELECTOR
                                    || csv.LocationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_CAMERA
                                    || csv.LocationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_LINK_DEVICE
                                    || csv.LocationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_AUDIODSP_485
                                    || csv.LocationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_BLUETOOTH_DEVICE
                                    )
                                {
                                    // Example: for IDs [device, camera] and [device, camera, x],
                                    // both look up the camera device from the two-node prefix
                                    // [device, camera].
                                    IPLinkDeviceProps deviceProps = _kernel.GetPLinkDeviceByLocationID(ShrinkLocID(csv.LocationID, 2));
                                    // flag stays true unless the full ID turns out to be an
                                    // audio-configuration channel. When it stays true, the command
                                    // ends here even if no device properties were found.
                                    bool flag = true;
                                    if (deviceProps != null)
                                    {
                                        // A three-node ID can point at a channel that lives in the
                                        // audio configuration. Such a channel must be updated
                                        // through ApplyChannelFilterCmd, so flag is cleared and
                                        // the command falls through.
                                        if (csv.LocationID.IDNode.Length == 3)
                                        {
                                            //don't update props if this location ID resolves to a channel from the audio config.
                                            if (((dynamic)deviceProps.GetRoomRObject()).GetLocalObject(csv.LocationID) is IWPropertyChannel)
                                            {
                                                flag = false;
                                            }
                                        }
                                        // The room object is reached through dynamic, so
                                        // AllowSendingCommands, SetValue and GetLocalObject are
                                        // resolved at run time. A missing member throws and is
                                        // logged by the outer catch.
                                        if (flag)
                                        {
                                            ((dynamic)deviceProps.GetRoomRObject()).AllowSendingCommands = false;  //temporarily stop to loop commands
                                            ((dynamic)deviceProps.GetRoomRObject()).SetValue(csv.LocationID, csv.PropertyID, C1Packet.BytesToObject(csv.PropertyTypeID, csv.ValueArray));
                                            ((dynamic)deviceProps.GetRoomRObject()).AllowSendingCommands = true;
                                        }
                                    }
                                    // Reaching here with flag false means the ID resolved to an
                                    // audio channel. Execution continues to the channel path.
                                    if (flag) //early return if we only intended to update the IPlinkDeviceProps
                                    {
                                        return;
                                    }
                                }
                            }
                        }

                        // Incoming values are applied whatever their SuccessStatus, because they
                        // describe state the system already holds.
                        ignoreSuccessStatus = true;

                        // Covers every SetValue not consumed above: grouped writes, gating-group
                        // microphone writes, channel writes and Bluetooth device writes.
                        ApplyChannelFilterCmd(irobj.PayloadType, irobj, ignoreSuccessStatus,checkForCrosspartitionErrors);
                        
                        break;

                    case EPayloadType.CrossoverFilterCmd:
                    case EPayloadType.HornFilterCmd:
                    case EPayloadType.NotchFilterCmd:
                    case EPayloadType.PassFilterCmd:
                    case EPayloadType.PeqFilterCmd:
                    case EPayloadType.ShelvingFilterCmd:
                    case EPayloadType.ClearFilter:
                    case EPayloadType.FeedbackControl:
                        // For these filter types, ignoreSuccessStatus is forced on before the
                        // filter values are copied into the matching channel or group members.
                        ignoreSuccessStatus = true;   //Do this for all other types as well to ensure filter cmds per block go out okay                     

                        ApplyChannelFilterCmd(irobj.PayloadType, irobj, ignoreSuccessStatus,checkForCrosspartitionErrors);
                        break;
                    case EPayloadType.ClearMatrix:
                        // Clearing only empties _audioConfig; with no fixed configuration the
                        // command is dropped. The false argument is passed through to
                        // DeleteAllCrosspoints.
                        CClearMatrix clearMatrixCmd = irobj as CClearMatrix;
                        if (clearMatrixCmd != null)
                        {
                            if (_audioConfig != null)
                            {
                                _audioConfig.DeleteAllCrosspoints(false);
                            }
                        }
                        break;
                    case EPayloadType.MatrixCmd:
                        {
                            // Both branches below read matrixCmd without a null check, so a
                            // payload of another type throws and is logged by the catch.
                            CMatrixCmd matrixCmd = irobj as CMatrixCmd;

                            // Snapshot of the active partitions only; every crosspoint call for
                            // this command uses the same list.
                            List<Tuple<Subroom, AudioConfiguration, bool>> activePartitions = new List<Tuple<Subroom, AudioConfiguration, bool>>(_activeSubroomConfigs.Where(r => r.Item3 == true).ToList());
                            // Matrix type 1 carries its data in OutputRefCpt and is applied to
                            // output-reference objects. All other types use Crosspoint and go
                            // through AttemptCrosspointCUD.
                            if (1 == matrixCmd.MatrixCmdType)
                            {
                                
                                //otherwise we need to figure out which audioConfig this this as applying to

                                AudioConfiguration activeAudioConfig = null;
                                {
                                    if(matrixCmd!=null)
                                    {
                                        CMatrixCmd matrixCmdRef = matrixCmd;
                                        // The first active partition that holds the input wins.
                                        // Example: with partitions 2 and 3 active and the input in
                                        // 3, partition 3's configuration is used.
                                        foreach (var partition in activePartitions)
                                        {
                                            // Gating groups and microphones are tested as device
                                            // resources. All other inputs are tested as logical
                                            // components.
                                            if (!(matrixCmdRef.OutputRefCpt.InputRoutableType == (short)ERoutableType.GatingGroup ||
                                                matrixCmdRef.OutputRefCpt.InputRoutableType == (short)ERoutableType.eMicrophone))
                                            {
                                                if (!_physRoom.IsLogicalComponentContainedInSubroom(partition.Item1.ID, matrixCmdRef.OutputRefCpt.InputChannelID))
                                                    continue;
                                                else
                                                {
                                                    activeAudioConfig = partition.Item2; //the audioconfig for the partition that this command applies to
                                                    break;
                                                }
                                            }
                                            else //we are microphone
                                            {
                                                if (_physRoom.IsDeviceResourceContainedInSubroom(partition.Item1.ID,matrixCmdRef.OutputRefCpt.InputChannelID))
                                                {
                                                    activeAudioConfig = partition.Item2;
                                                    break;
                                                }
                                                else
                                                    continue;
                                            }


                                        }

                                        //the user decided to try to route it anyway
                                        if (activeAudioConfig != null)
                                        {
                                            var result = activeAudioConfig.GetOutputRefPropObjsByOutputLocationID(matrixCmdRef.OutputRefCpt.OutputRefPropsLocID);

                                            // The route is applied only when the target
                                            // configuration already holds an output-reference
                                            // object for the given location ID.
                                            if (activeAudioConfig.GetOutputRefPropObjsByLocationID(matrixCmdRef.OutputRefCpt.OutputRefPropsLocID).Count > 0)
                                            {
                                                ProcessIncomingRefMatrixCommand(matrixCmd, activeAudioConfig);
                                            }
                                            else
                                            {
                                                // An unknown reference with Route set is reverted on
                                                // the system by sending the same command back with
                                                // Route false. An unknown reference with Route
                                                // cleared is ignored.
                                                if (matrixCmdRef.OutputRefCpt.Route)
                                                {
                                                    // The first such failure shows a dialog; later
                                                    // failures revert silently.
                                                    if (!_userHasBeenWarnedOfBadCrosspoints)
                                                    {
                                                        _userHasBeenWarnedOfBadCrosspoints = true;
                                                        Common.Dialogs.C1MessageBox.Show(Properties.Resources.BadRefCrosspointErrorString, Properties.Resources.RoutingErrorDlgTitle,
                                                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                                                    }
                                                    //we tried a route, but the config is not ready and didn't recognize the new component
                                                    //Undo it so the display shows the behavior that we expect
                                                    matrixCmdRef.OutputRefCpt.Route = false;
                                                    // With no communication manager, the revert is
                                                    // skipped and the system keeps the route.
                                                    if (_commMgr != null)
                                                    {
                                                        _commMgr.SendCommand(matrixCmdRef);
                                                    }
                                                }
                                                else
                                                {
                                                    //we are trying to break an existing connection, don't do this at all
                                                }

                                            }
                                        }


                                    }

                                }

                                // Reference commands end here. When no active partition holds the
                                // input, nothing is applied and nothing is reverted.
                                break;

                            }

                            // Regular crosspoint. Its input and output IDs and routable types come
                            // from the crosspoint itself unless a group name replaces one side.
                            CCrosspoint cpt = matrixCmd.Crosspoint;

                            // Forced, so the condition below only depends on matrixCmd being
                            // non-null.
                            ignoreSuccessStatus = true; //force-ignore success status
                            //if the crosspoint is added remotely, then apply it to the system audio configuration
                            if (matrixCmd != null && ((matrixCmd.SuccessStatus || ignoreSuccessStatus)))
                            {
                                // UInt32.MaxValue on either side makes the whole crosspoint
                                // command a no-op.
                                if (cpt.InputChannelID != UInt32.MaxValue && cpt.OutputChannelID != UInt32.MaxValue)
                                {
                                    // No group on either side is one crosspoint, so the
                                    // individual-crosspoint flag is true.
                                    if (matrixCmd.InputGroupName == "" && matrixCmd.OutputGroupName == "")
                                    {
                                        decimal attenuation = 0.0M;
                                        bool isMuted = cpt.Mute != 0;
                                        attenuation = matrixCmd.Crosspoint.Attenuation;
                                        // Mute is a number on the wire; any non-zero value counts
                                        // as muted.
                                        AttemptCrosspointCUD(activePartitions, (CrosspointType)cpt.CrosspointType, cpt.InputChannelID, (ERoutableType)cpt.InputRoutableType, cpt.OutputChannelID, (ERoutableType)cpt.OutputRoutableType, attenuation, isMuted, true);
                                    }
                                    else if (matrixCmd.InputGroupName == "") //All inputs to one output
                                    {
                                        // Only the output side names a group. The single input is
                                        // routed to each member, each with the group's routable
                                        // type. Any exception from a group lookup or member loop
                                        // is logged by the outer catch, and the remaining members
                                        // are skipped.
                                        ComponentGroup group = physRoom.GetComponentGroup(matrixCmd.OutputGroupName);
                                        List<uint> idList = group.MemberIDs;
                                        ERoutableType inputRoutableType = (ERoutableType)cpt.InputRoutableType;
                                        ERoutableType outputRoutableType = group.RoutableType;
                                        bool isMuted = cpt.Mute != 0;
                                        decimal attenuation = matrixCmd.Crosspoint.Attenuation;
                                        // Each member gets the same attenuation, mute and
                                        // crosspoint type, and each call is marked individual.
                                        foreach (int id in idList)
                                        {
                                            AttemptCrosspointCUD(activePartitions, (CrosspointType)cpt.CrosspointType, cpt.InputChannelID, inputRoutableType, (uint)id, outputRoutableType, attenuation, isMuted, true);
                                        }
                                    }
                                    else if (matrixCmd.OutputGroupName == "")  //All outputs from one input
                                    {
                                        // Only the input side names a group. Each member input is
                                        // routed to the single output, and these calls are not
                                        // marked individual.
                                        ComponentGroup group = physRoom.GetComponentGroup(matrixCmd.InputGroupName);
                                        List<uint> idList = group.MemberIDs;
                                        ERoutableType inputRoutableType = group.RoutableType;
                                        ERoutableType outputRoutableType = (ERoutableType)cpt.OutputRoutableType;
                                        bool isMuted = cpt.Mute != 0;
                                        decimal attenuation = matrixCmd.Crosspoint.Attenuation;
                                        foreach (int id in idList)
                                        {
                                            AttemptCrosspointCUD(activePartitions, (CrosspointType)cpt.CrosspointType, (uint)id, inputRoutableType, cpt.OutputChannelID, outputRoutableType, attenuation, isMuted, false);
                                        }
                                    }
                                    else // each input to each output
                                    {
                                        // Both sides name groups, giving the full cross product.
                                        // Example: 2 input members and 3 output members make 6
                                        // AttemptCrosspointCUD calls, outer loop over outputs.
                                        ComponentGroup outputGroup = physRoom.GetComponentGroup(matrixCmd.OutputGroupName);
                                        List<uint> idList = outputGroup.MemberIDs;
                                        ERoutableType outputRoutableType = outputGroup.RoutableType;
                                        decimal attenuation = matrixCmd.Crosspoint.Attenuation;
                                        bool isMuted = cpt.Mute != 0;
                                        foreach (int outputid in idList)
                                        {
                                            // The input group is looked up again for every output
                                            // member. Each lookup yields the same member list.
                                            ComponentGroup inputGroup = physRoom.GetComponentGroup(matrixCmd.InputGroupName);
                                            List<uint> inputIdList = inputGroup.MemberIDs;
                                            ERoutableType inputRoutableType = inputGroup.RoutableType;
                                            foreach (int inputId in inputIdList)
                                            {
                                                AttemptCrosspointCUD(activePartitions, (CrosspointType)cpt.CrosspointType, (uint)inputId, inputRoutableType, (uint)outputid, outputRoutableType, attenuation, isMuted, false);
                                            }
                                        }
                                    }
                                    // The event fires once per group command after every member
                                    // pair has been tried, even if some pairs were rejected as
                                    // cross-partition.
                                    if ((matrixCmd.InputGroupName != "" || matrixCmd.OutputGroupName != "") && GroupCommandProcessedEvt != null)
                                        GroupCommandProcessedEvt();
                                }
                            }
                        }
                        break;
                    case EPayloadType.GatingGroupMembership:
                        // The first argument is null: the membership names its group by ID.
                        HandleGatingGroupMessage(null, irobj as CGatingGroupMembership);
                        break;
                    // These casts are direct, so a payload whose object has another type throws
                    // InvalidCastException, which is logged below.
                    case EPayloadType.CameraPresetCmd:
                        HandleCameraPresetCmd((CCameraPresetCmd)irobj);
                        break;
                    case EPayloadType.CameraTruthTableCmd:
                        HandleCameraTruthTableCmd((CCameraTruthTableCmd)irobj);
                        break;
                    case EPayloadType.ManualCameraCmd:
                        HandleCameraManualControlCommand((CManualCameraCmd)irobj);
                        break;
                }

            }
            catch (Exception ex)
            {
                // Every exception from the switch is logged and dropped. A failed command leaves
                // any member writes made before the failure in place.
                LoggerService.GetLogger().Error("[TNCmdHandlerWrapperBase][IncomingCmdHandler] Error {0} ", ex.ToString());
                var err = ex.Message;
            }
        }

        /// <summary>
        /// Applies whether the partition configuration is ready to recieve crosspoints based on all of the combined active partitions
        /// </summary>
        /// <param name="inputId"></param>
        /// <param name="inputRoutableType"></param>
        /// <param name="outputId"></param>
        /// <param name="outputRoutableType"></param>
        private void AttemptCrosspointCUD(List<Tuple<Subroom, AudioConfiguration, bool>> activePartitions, CrosspointType crosspointType, uint inputID, ERoutableType inputRoutableType, uint outputID, ERoutableType outputRoutableType, decimal attenuation, bool isMuted, bool individualCrosspointCommand = false)
        {
            // Creates, updates or deletes one crosspoint in the configuration that owns both ends.
            // Clear and None delete. Any other type updates an existing crosspoint or adds a new
            // one.
            AudioConfiguration _activeAudioConfig = IdentifyTargetConfiguration(activePartitions, inputID, inputRoutableType, outputID, outputRoutableType);
            if (_activeAudioConfig != null)
            {
                // Deletion goes through even if no crosspoint exists. The trailing true is passed
                // the same way to all three configuration calls.
                if (crosspointType ==CrosspointType.Clear || crosspointType == CrosspointType.None)
                {
                    _activeAudioConfig.DeleteCrosspoint(inputID, inputRoutableType, outputID, outputRoutableType, individualCrosspointCommand,true);
                }
                else
                {
                    // Upsert: an existing crosspoint keeps its identity and only its values
                    // change.
                    if (_activeAudioConfig.GetCrosspoint(inputID, inputRoutableType, outputID, outputRoutableType) != null)
                    {
                        _activeAudioConfig.UpdateCrosspoint(inputID, inputRoutableType, outputID, outputRoutableType, attenuation, isMuted, crosspointType, individualCrosspointCommand, true);
                    }
                    else
                    {
                        _activeAudioConfig.AddCrosspoint(inputID, inputRoutableType, outputID, outputRoutableType, attenuation, isMuted,crosspointType, individualCrosspointCommand, true);
                    }
                }
            }
            else //user decided to allow bad crosspoints
            {
                // A null configuration means no single active partition holds both ends, or none
                // holds the input. Removals (type None) are dropped here without a warning or a
                // revert.
                if (crosspointType == CrosspointType.None)
                    return; //don't warn about attempted route removals
                // The warning is marshalled to the UI dispatcher because this path can run off the
                // UI thread. It is shown once per instance.
                if (!_userHasBeenWarnedOfBadCrosspoints)
                {
                    _userHasBeenWarnedOfBadCrosspoints = true;
                    System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
                    new Action(() =>
                    {

                        Common.Dialogs.C1MessageBox.Show(Properties.Resources.BadCrossPartitionRouteErrorString, Properties.Resources.RoutingErrorDlgTitle,
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    }));
                }
                //we tried a route, but the config is not ready and didn't recognize the new component
                //Undo it so the display shows the behavior that we expect
                CMatrixCmd rmdmCmd = new CMatrixCmd();
                // The revert is a new matrix command for the same input and output with type None.
                // It undoes the route on the system so the display matches the configuration. A
                // rejected Clear command is reverted the same way.
                CCrosspoint cpt = new CCrosspoint { InputChannelID = inputID, InputRoutableType = (uint)inputRoutableType, OutputChannelID = outputID, OutputRoutableType = (uint)outputRoutableType, CrosspointType = (ushort)CrosspointType.None };
                rmdmCmd.Crosspoint = cpt;
                // Without a communication manager the route stays on the system.
                if (_commMgr != null)
                {
                    _commMgr.SendCommand(rmdmCmd);
                }



            }

        }

        /// <summary>
        /// Applies one output-reference command to the reference objects of targetConfig. Each
        /// object's sending is suppressed while it changes, so nothing is sent back.
        /// </summary>
        private void ProcessIncomingRefMatrixCommand(CMatrixCmd matrixCmd, AudioConfiguration targetConfig)
        {
            // All reference objects are fetched up front, because microphone-reference routing
            // touches every one of them.
            var refProps = targetConfig.GetAllOutputRefPropObjs();
            //If we are an output reference crosspoint, update the outputRef obj to the AEC
            if (matrixCmd.OutputRefCpt.OutputRefCrosspointType == (uint)OutputRefCrosspointType.OutputRefCrosspoint_MicRef)
            {
                // A microphone reference belongs to at most one output reference. Routing adds the
                // microphone to the matching reference and removes it from all others. Example:
                // references A and B, route mic 5 to B, so A drops 5 and B adds 5. Unrouting
                // removes it from all of them.
                foreach (OutputReferenceProps outputRef in refProps)
                {
                    outputRef.AllowSendingCommands = false;
                    if (matrixCmd.OutputRefCpt.Route && matrixCmd.OutputRefCpt.OutputRefPropsLocID.Equals(outputRef.LocationID))
                        outputRef.AddMicrophoneRef(matrixCmd.OutputRefCpt.InputChannelID, (RoutableType)matrixCmd.OutputRefCpt.InputRoutableType);
                    else
                        outputRef.DeleteMicrophoneRef(matrixCmd.OutputRefCpt.InputChannelID, true);
                    outputRef.AllowSendingCommands = true;
                }
            }
            else   if (matrixCmd.OutputRefCpt.OutputRefCrosspointType == (uint)OutputRefCrosspointType.OutputRefCrosspoint_ExclusionList)
            {
                targetConfig.GetOutputRefPropObjsByOutputLocationID(matrixCmd.OutputRefCpt.OutputRefPropsLocID);
                // Exclusion lists are per reference, so only the reference whose location ID
                // matches is changed.
                foreach (OutputReferenceProps outputRef in refProps)
                {
                    if (matrixCmd.OutputRefCpt.OutputRefPropsLocID.Equals(outputRef.LocationID))
                    {
                        outputRef.AllowSendingCommands = false;
                        if (matrixCmd.OutputRefCpt.Route)
                            outputRef.AddExclusionListItem(matrixCmd.OutputRefCpt.InputChannelID, (RoutableType)matrixCmd.OutputRefCpt.InputRoutableType);
                        else
                            outputRef.DeleteExclusionListItem(matrixCmd.OutputRefCpt.InputChannelID);
                        outputRef.AllowSendingCommands = true;
                        // Stops after the first match, so duplicate location IDs are not both
                        // changed.
                        break; //match only one output reference
                    }
                }

            }



        }

        private AudioConfiguration IdentifyTargetConfiguration(List<Tuple<Subroom, AudioConfiguration, bool>> activePartitions, uint inputID, ERoutableType inputRoutableType, uint outputID, ERoutableType outputRoutableType)
        {
            // Chooses the configuration for one crosspoint. The fixed _audioConfig wins. Otherwise
            // a single active partition is used without any containment check. Otherwise the
            // partitions are searched.
            AudioConfiguration _activeAudioConfig = null;
            if (_audioConfig != null)
            {
                _activeAudioConfig = _audioConfig;
            }
            else if (activePartitions.Count == 1)
            {
                // With exactly one active partition, both ends are assumed to belong to it.
                _activeAudioConfig = activePartitions[0].Item2;
            }
            else
            {
                // Search rule: skip partitions that lack the input. In the first partition holding
                // the input, the output must also be present, or null is returned at once.
                // Example: input in partition 2, output in partition 3 gives null, and the caller
                // warns and reverts.
                foreach (var partition in activePartitions)
                {
                    // Gating groups and microphones are checked as device resources. All other
                    // types are checked as logical components, for both input and output.
                    if (!(inputRoutableType == ERoutableType.GatingGroup ||
                    inputRoutableType == ERoutableType.eMicrophone))
                    {
                        if (!_physRoom.IsLogicalComponentContainedInSubroom(partition.Item1.ID, inputID))
                            continue;
                        else
                        {
                            if (!(outputRoutableType == ERoutableType.GatingGroup ||
                                    outputRoutableType == ERoutableType.eMicrophone))
                            {
                                if (_physRoom.IsLogicalComponentContainedInSubroom(partition.Item1.ID, outputID))
                                {
                                    _activeAudioConfig = partition.Item2; //the audioconfig for the partition that this command applies to
                                    break;
                                }
                                else
                                    return null;
                            }
                            else
                            {
                                if (_physRoom.IsDeviceResourceContainedInSubroom(partition.Item1.ID, outputID))
                                {
                                    _activeAudioConfig = partition.Item2; //the audioconfig for the partition that this command applies to
                                    break;
                                }
                                else
                                {
                                    return null; //we have cross-partition error so both input and output need to be active for this command to proceed.

                                }
                            }
                        }
                    }
                    else //we are microphone
                    {
                        if (_physRoom.IsDeviceResourceContainedInSubroom(partition.Item1.ID,inputID))
                        {
                            if (!(outputRoutableType == ERoutableType.GatingGroup ||
                                    outputRoutableType == ERoutableType.eMicrophone))
                            {
                                if (_physRoom.IsLogicalComponentContainedInSubroom(partition.Item1.ID, outputID))
                                {
                                    _activeAudioConfig = partition.Item2; //the audioconfig for the partition that this command applies to
                                    break;
                                }
                                else
                                    return null;
                            }
                            else
                            {
                                if (_physRoom.IsDeviceResourceContainedInSubroom(partition.Item1.ID,outputID))
                                {
                                    _activeAudioConfig = partition.Item2; //the audioconfig for the partition that this command applies to
                                    break;
                                }
                                else
                                {
                                    return null; //we have cross-partition error that the kernel doesn't know about, yet

                                }
                            }
                        }
                        else
                            continue;
                    }


                }
            }

            // Also null when no partition is active and no fixed configuration is set, since the
            // loop never runs.
            return _activeAudioConfig;
        }

        /// <summary>
        /// Applies a camera property write to the camera's property object, which is found from the
        /// camera at the write's location ID by its ModelID. Returns false when there is no kernel,
        /// setValue is null or the camera is unknown, and true after the write.
        /// </summary>
        public bool HandleCameraPropsMessage(CSetValue setValue)
        {
            bool cameraAdded = false;
            if (null != _kernel)
            {
                Camera camera = null;
                if (null != setValue)
                {
                    camera = _kernel.GetCameraByIndex(setValue.LocationID);

                }
                // A null setValue leaves camera null, so it returns false here.
                if (camera == null) return false;


                var cam = _kernel.GetCameraPropObj(camera.ModelID);
                cam.SetValue(setValue);


                return true;

            }
            return cameraAdded;
        }

        /// <summary>
        /// Creates or updates one truth-table entry for a preset and controller pair in the active
        /// configuration named by the command. Nothing happens while a crosspoint configuration is
        /// set.
        /// </summary>
        private void HandleCameraTruthTableCmd(CCameraTruthTableCmd irobj)
        {
            if (_activeCrosspointAudioConfig != null)
                return;

            List<AudioConfiguration> activeAudioConfigurations = _activeSubroomConfigs.Where(tuple => tuple.Item3).Select(tuple => tuple.Item2).ToList();
            if (activeAudioConfigurations == null) return;
            // Configurations are matched by Name. With no active configuration of that name the
            // command is dropped.
            AudioConfiguration config = activeAudioConfigurations.FirstOrDefault(x => x.Name == irobj.ConfigName);

            // Both the preset and the controller must already exist; otherwise no entry is
            // created.
            if (config != null)
            {
                //find preset with locationID
                if (config.GetCameraPreset(irobj.TruthConfig.CameraPresetLocationID) != null)
                {
                    //find controller with locationID
                    if (config.HasController(irobj.TruthConfig.ControllerLocationID))
                    {
                        //find truth config for preset + controller with new config
                        TruthConfig truthConfig = config.GetTruthConfigObj(irobj.TruthConfig.CameraPresetLocationID, irobj.TruthConfig.ControllerLocationID);
                        if (truthConfig != null)
                        {
                            // An existing entry for this pair only gets its state updated.
                            config.UpdateTruthConfig(truthConfig.ModelID, irobj.TruthConfig.TruthConfigState);

                        }
                        else
                        {
                            // A new entry takes its ModelID from CommonMethods.FirstMissing over
                            // the configuration's existing truth ModelIDs.
                            uint modelId = CommonMethods.FirstMissing(config.GetAllTruthConfigObj().Select(x => x.ModelID)).Value;


                            config.AddTruthPropObj(new TruthConfig(modelId, irobj.TruthConfig));
                            // The state is applied through UpdateTruthConfig after the entry is
                            // added, using the same path as an existing entry.
                            config.UpdateTruthConfig(modelId, irobj.TruthConfig.TruthConfigState);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Updates an existing camera preset in the active configuration named by the command, or
        /// in the crosspoint configuration when no active one has that name. Presets are never
        /// created here.
        /// </summary>
        private void HandleCameraPresetCmd(CCameraPresetCmd irobj)
        {
            List<AudioConfiguration> activeAudioConfigurations = _activeSubroomConfigs.Where(tuple => tuple.Item3).Select(tuple => tuple.Item2).ToList();
            if (activeAudioConfigurations == null) return;
            Config config = activeAudioConfigurations.FirstOrDefault(x => x.Name == irobj.ConfigName);
            if(config==null)
            {
                config = _activeCrosspointAudioConfig;
            }

            if (config != null)
            {
                CameraPreset preset = config.GetCameraPreset(irobj.LocationID);
                if (preset != null)
                {
                    // Enable counts as true only when it equals 1. Each of the three flags is true
                    // only when PropertyID is that exact property, so at most one of them is set
                    // per command.
                    config.UpdateCameraPreset(preset.LocationID, irobj.Name, irobj.PresetString, (irobj.Enable == 1), irobj.PropertyID == (uint)ECameraPresetProps.DefaultPresetFlag, irobj.PropertyID == (uint)ECameraPresetProps.CameraTruthConfigDynamicPreset, irobj.PropertyID == (uint)ECameraPresetProps.AutoCameraTruthConfigPreset);
                }
            }
        }

        private void HandleCameraManualControlCommand(CManualCameraCmd irobj)
        {
            // Only the home command is handled; all other manual camera controls are ignored.
            if (irobj.CameraControlEnum == 17) //Home camera
            {
                //loop all active audio configs and clear all truth table outputs for the specified camera
                List<AudioConfiguration> activeAudioConfigurations = _activeSubroomConfigs.Where(tuple => tuple.Item3).Select(tuple => tuple.Item2).ToList();
                if (activeAudioConfigurations == null) return;
                Config config = activeAudioConfigurations.FirstOrDefault(x => x.Name == irobj.ConfigName);
                if (config == null)
                {
                    config = _activeCrosspointAudioConfig;
                }

                // Configuration choice is the same as for presets: match by name among active
                // configurations, else the crosspoint configuration.
                if (config != null)
                {
                    // Homing moves the camera off every preset. Each active truth entry of each of
                    // this camera's presets is set to inactive. Entries already at state 0 are not
                    // written.
                    foreach (CameraPreset preset in config.GetAllCameraPresetOfCamera(irobj.LocationID))
                    {
                        foreach (TruthConfig truthConfig in config.GetAllTruthConfigObj().Where(x => x.CameraPresetLocationID.Equals(preset.LocationID)))
                        {
                            if (truthConfig.TruthConfigState != 0)
                            {
                                config.UpdateTruthConfig(truthConfig.ModelID, (short)ETruthState.TTS_Inactive);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies a gating-group property (setValue) or a microphone membership change
        /// (membershipCmd). Returns true only when a property was set or the crosspoint
        /// configuration took the change.
        /// </summary>
        public bool HandleGatingGroupMessage(CSetValue setValue, CGatingGroupMembership membershipCmd = null)
        {
            bool ret = false;
            // A property's room is found from the system gating-group pool by setValue's first
            // node, a membership's as the room that holds its group. A room ID of 0 means the
            // group is not assigned to any room.
            uint phyRoomId = setValue != null ? _kernel.GetSystemResourceAssignedPhysicalRoomIDByIndex(ESystemPoolResourceType.GatingGroup, (int)setValue.LocationID.IDNode[0].ObjectID)
                : _kernel.GetPhysicalRoomList().Where(room => room.GetGatingGroup(membershipCmd.GroupID) != null).Select(room => room.ID).FirstOrDefault();
            // No room assignment means the message cannot be placed, so false is returned with no
            // change.
            if (phyRoomId == 0) return ret;
            PhysicalRoom pR = _kernel.GetPhysicalRoom(phyRoomId);
            if (pR != null)
            {
                GatingGroup gGroup = null;

                // A property write looks its group up by index at node 0. A membership change
                // looks it up by GroupID.
                if (setValue != null)
                    gGroup = pR.GetGatingGroupByIndex((int)setValue.LocationID.IDNode[0].ObjectID);
                else
                    gGroup = pR.GetGatingGroup(membershipCmd.GroupID);
                // A group missing from the room also ends with false.
                if (gGroup == null) return false;
                // While a crosspoint configuration is set, it takes the property update or the
                // membership change, and the active partitions are not touched.
                if (_activeCrosspointAudioConfig != null)
                {
                    // The membership's LocationID resolves to a microphone channel, and that
                    // channel's ModelID is what is added to or removed from the group. If
                    // GetPropertyObject or the IRChannel cast yields null, the call throws and the
                    // exception reaches the caller.
                    if (setValue != null)
                        _activeCrosspointAudioConfig.GetGatingGroupPropObj(gGroup.ID).SetValue(setValue);
                    else if (membershipCmd.AddToList)
                        _activeCrosspointAudioConfig.GetGatingGroupPropObj(gGroup.ID).AddMicrophone((_activeCrosspointAudioConfig.GetPropertyObject(membershipCmd.LocationID).GetRoomRObject() as IRChannel).ModelID);
                    else
                        _activeCrosspointAudioConfig.GetGatingGroupPropObj(gGroup.ID).DeleteMicrophoneRef((_activeCrosspointAudioConfig.GetPropertyObject(membershipCmd.LocationID).GetRoomRObject() as IRChannel).ModelID);
                    return true;
                }

                List<AudioConfiguration> activeAudioConfigurations = _activeSubroomConfigs.Where(tuple => tuple.Item3).Select(tuple => tuple.Item2).ToList();
                if (activeAudioConfigurations == null) return false;



                // A property write goes to the first active configuration that has the group and
                // sets the result to true. A membership change goes to every active configuration
                // that has the group.
                foreach (AudioConfiguration activeAudioConfig in activeAudioConfigurations)
                {
                    if ((activeAudioConfig.GetGatingGroupPropObj(gGroup.ID)) != null)
                    {
                        if (setValue != null)
                        {


                            activeAudioConfig.GetGatingGroupPropObj(gGroup.ID).SetValue(setValue);
                            ret = true;
                            break;
                        }
                        else
                        {
                            // Re-fetches the same props object tested above, which the null check
                            // guards again.
                            var result = activeAudioConfig.GetGatingGroupPropObj(gGroup.ID);
                            if (result != null)
                            {
                                if (membershipCmd.AddToList)
                                    result.AddMicrophone((activeAudioConfig.GetPropertyObject(membershipCmd.LocationID).GetRoomRObject() as IRChannel).ModelID);
                                else
                                    result.DeleteMicrophoneRef((activeAudioConfig.GetPropertyObject(membershipCmd.LocationID).GetRoomRObject() as IRChannel).ModelID);
                            }
                        }
                    }
                }
            }
            return ret;
        }


        private void IncomingDialog20DeviceProps(CSetValue setVal)
        {
            // Dialog20 properties are routed by device (node 0) and virtual connector (node 1
            // ObjectID).
            List<IPLinkDeviceProps> plinkDevices = _kernel.GetAllPLinkForDevice(setVal.LocationID.IDNode[0].ObjectID);
            if (plinkDevices.Count == 0) return;


            {
                // Only a link device of the Dialog20 product on that connector qualifies. With
                // several matches, the first is used.
                IPLinkDeviceProps dialogDevice = plinkDevices.Where(plDev => (plDev.VirtualConnectorIndex == setVal.LocationID.IDNode[1].ObjectID) &&
                                               (plDev.PLinkProductID == PlinkDeviceInfo.PlinkProductID.Dialog20)).FirstOrDefault();
                // No Dialog20 device on that connector drops the write.
                if (dialogDevice == null)
                {
                    return;
                }
                ((CDialog20DeviceProps)dialogDevice.GetRoomRObject()).SetValue(setVal.LocationID, setVal.PropertyID, C1Packet.BytesToObject(setVal.PropertyTypeID, setVal.ValueArray));
            }




        }


        /// <summary>
        /// Allows propagation of the channel filter comands to the rmp.
        /// Walk the audiConfiguration for any applicable channels based on the current location ID.
        /// </summary>
        /// <param name="setVal"></param>
        private void ApplyChannelFilterCmd(EPayloadType payloadType,object commandObject,bool ignoreSuccessStatus, bool checkForCrosspartitionErrors)
        {

            // Group lookups here use the handler's own room, not the kernel's first room.
            PhysicalRoom physRoom = _physRoom;
            switch (payloadType)
            {

                // Meter, audio-presence and gate-presence batches are dropped whole when
                // SuccessStatus is false. Otherwise each entry is applied to its channel, and
                // entries with no channel are skipped.
                case EPayloadType.Meter:
                    
                    CMeterCmd meterCmd = commandObject as CMeterCmd;

                    if (meterCmd != null)
                    {
                        if (!meterCmd.SuccessStatus)
                            break;
                        foreach (CMeter meter in meterCmd.Meter)
                        {
                            // FindChannel walks the lookup dictionaries, then the link-device
                            // index, then the crosspoint configuration.
                            IWPropertyChannel meterCmdChannel = FindChannel(meter.LocationID);

                            if (meterCmdChannel != null)
                            {
                                meterCmdChannel.SetMeter(meter);
                            }
                        }
                    }

                    break;

                case EPayloadType.AudioPresence:

                    CAudioPresenceCmd audioPresenceCmd = commandObject as CAudioPresenceCmd;

                    if (audioPresenceCmd != null)
                    {
                        if (!audioPresenceCmd.SuccessStatus)
                            break;
                        foreach (CAudioPresence audioPres in audioPresenceCmd.AudioPresence)
                        {
                            IWPropertyChannel audioPresChannel = FindChannel(audioPres.LocationID);

                            if (audioPresChannel != null)
                            {
                                audioPresChannel.SetAudioPresence(audioPres);
                            }
                        }
                    }
                    break;

                case EPayloadType.GatePresence:
                    CGatePresenceCmd gatePresenceCmd = commandObject as CGatePresenceCmd;
                    if (gatePresenceCmd != null)
                    {
                        if (!gatePresenceCmd.SuccessStatus)
                            break;
                        foreach (CGatePresence gatePres in gatePresenceCmd.GatePresence)
                        {
                            IWPropertyChannel audioPresChannel = FindChannel(gatePres.LocationID);

                            if (audioPresChannel != null)
                            {
                                audioPresChannel.SetGatePresence(gatePres);
                            }
                        }
                    }
                    break;

                // SetValue order: a group name fans the write out to members; a gating-group
                // microphone node goes to gating-group props; otherwise a single channel; last, a
                // Bluetooth device.
                case EPayloadType.SetValue:

                    CSetValue setVal = commandObject as CSetValue;

                    if (setVal != null && !string.IsNullOrEmpty(setVal.GroupName))
                    {
                        // With the check on, a group split across partitions stops the whole
                        // write, after TempCheckGroupMembership has shown its dialog.
                        if (checkForCrosspartitionErrors)
                        {
                            if (!TempCheckGroupMembership(setVal.GroupName))
                                return; //early return of cross partition check fails
                        }
                        // An unknown group name skips every member, but the write still ends at
                        // the return below.
                        ComponentGroup cGroup = physRoom.GetComponentGroup(setVal.GroupName);

                        if (cGroup != null)

                        {
                            foreach (uint cID in cGroup.MemberIDs)
                            {
                                // Members are resolved by component ID, so each member gets its
                                // own channel object.
                                IWPropertyChannel channel = GetChannelObject(cID, physRoom);

                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false; //temporarily stop to loop commands
                                    // SetChannelId moves the write onto the member's channel,
                                    // keeping any deeper nodes (such as which filter) from the
                                    // original ID.
                                    channel.SetValue(SetChannelId(setVal.LocationID, channel.LocationID), setVal.PropertyID, C1Packet.BytesToObject(setVal.PropertyTypeID, setVal.ValueArray));
                                    channel.AllowSendingCommands = true; //restore flag
                                }
                            }
                        }
                        return;
                    }
                    else if (setVal.LocationID.IDNode[0].Type == (uint)ESystemDataType.SDT_GATING_GROUP_MICROPHONE)
                    {
                        // Gating-group microphone writes are found through the active partitions
                        // that contain the group index. A null result drops the write.
                        GatingGroupProps gGroup = FindGatingGroupPropsInActiveConfiguration(setVal.LocationID.IDNode[0].ObjectID);
                        if (gGroup == null)
                        {
                            return;
                        }

                        gGroup.SetValue(setVal);
                        return;
                    }
                    else if (setVal != null)
                    {
                        // ApplyChannelFilterCmd is only called with ignoreSuccessStatus true on
                        // this path, so the status check never blocks it.
                        if (setVal.SuccessStatus || ignoreSuccessStatus)
                        {
                            IWPropertyChannel channel = FindChannel(setVal.LocationID);

                            if (channel != null)
                            {
                                channel.AllowSendingCommands = false; //temporarily stop to loop commands
                                // An empty value array leaves the channel unchanged, but the write
                                // still ends at the return below.
                                if (setVal.ValueArray.Length != 0)
                                    channel.SetValue(setVal.LocationID, setVal.PropertyID, C1Packet.BytesToObject(setVal.PropertyTypeID, setVal.ValueArray));
                                channel.AllowSendingCommands = true; //restore flag
                                return;
                            }
                        }
                    }
                    // Reached when no channel was found for the ID. A second node of
                    // Bluetooth-device type sends the write to the matching Bluetooth props
                    // instead.
                    if (setVal.LocationID.IDNode.Count() > 1 && setVal.LocationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_BLUETOOTH_DEVICE)
                    {
                        var bluetoothDevice = FindBluetoothDeviceProps(setVal.LocationID);
                        if (bluetoothDevice != null)
                        {
                            bluetoothDevice.AllowSendingCommands = false;
                            bluetoothDevice.SetValue(setVal.LocationID, setVal.PropertyID, C1Packet.BytesToObject(setVal.PropertyTypeID, setVal.ValueArray));
                            bluetoothDevice.AllowSendingCommands = true;
                        }
                    }

                    break;


                // ClearFilter checks only SuccessStatus; ignoreSuccessStatus is not consulted
                // here.
                case EPayloadType.ClearFilter:

                    CClearFilter clrFilterCmd = commandObject as CClearFilter;

                    if (clrFilterCmd != null)
                    {
                        if (!clrFilterCmd.SuccessStatus)
                            break;
                        if (string.IsNullOrEmpty(clrFilterCmd.GroupName))
                        {
                            IWPropertyChannel clrfilterChannel = FindChannel(clrFilterCmd.LocationID);
                            if (clrfilterChannel != null)
                            {
                                clrfilterChannel.AllowSendingCommands = false; //temporarily stop to loop commands
                                // Clearing writes 0 to the filter-type property and leaves
                                // frequency and the other values as they were.
                                clrfilterChannel.SetValue(clrFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.FilterType_PP1Props), 0x00);
                                clrfilterChannel.AllowSendingCommands = true; //restore flag
                            }
                        }
                        else
                        {
                            ComponentGroup cGroup = physRoom.GetComponentGroup(clrFilterCmd.GroupName);
                            // The cross-partition check runs after the group lookup but before any
                            // member is changed.
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(clrFilterCmd.GroupName))
                                    return; //early return of cross partition check fails
                            }
                            foreach (uint cID in cGroup.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(cID, physRoom);

                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false; //temporarily stop to loop commands
                                    channel.SetValue(SetChannelId(clrFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.FilterType_PP1Props), 0x00);
                                    channel.AllowSendingCommands = true; //restore flag
                                }
                            }
                        }

                    }
                    break;

                // Filter commands share one pattern: with no group name, one channel found by
                // location ID; with a group name, each member channel after the optional
                // cross-partition check. In both branches the values are written in the same
                // order, with Enable last.
                case EPayloadType.CrossoverFilterCmd:


                    CCrossoverFilterCmd xoFilterCmd = commandObject as CCrossoverFilterCmd;

                    if (xoFilterCmd != null && (xoFilterCmd.SuccessStatus || ignoreSuccessStatus))
                    {
                        if (string.IsNullOrEmpty(xoFilterCmd.GroupName))
                        {
                            IWPropertyChannel xFilterChannel = FindChannel(xoFilterCmd.LocationID);
                            if (xFilterChannel != null)
                            {
                                xFilterChannel.AllowSendingCommands = false; //temporarily stop to loop commands
                                // Crossover takes its filter type from the command; the subtype
                                // goes to the Butterworth-enabled property.
                                xFilterChannel.SetValue(xoFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.FilterType_PP1Props), xoFilterCmd.Type);
                                xFilterChannel.SetValue(xoFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.Frequency_PP1Props), xoFilterCmd.Frequency);
                                xFilterChannel.SetValue(xoFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.Slope_PP1Props), xoFilterCmd.Slope);
                                xFilterChannel.SetValue(xoFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.ButterworthEnabled_PP1Props), xoFilterCmd.FilterSubType);
                                xFilterChannel.SetValue(xoFilterCmd.LocationID, (uint)EProcessFilterPropStruct.Enable_PP1Props, xoFilterCmd.Enable);

                                xFilterChannel.AllowSendingCommands = true; //restore flag
                            }
                        }
                        else
                        {
                            ComponentGroup cGroup = physRoom.GetComponentGroup(xoFilterCmd.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(xoFilterCmd.GroupName))
                                    return; //early return of cross partition check fails
                            }
                            foreach (uint cID in cGroup.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(cID, physRoom);

                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false; //temporarily stop to loop commands
                                    // Every member write uses the command's location ID rewritten
                                    // onto that member's channel.
                                    channel.SetValue(SetChannelId(xoFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.FilterType_PP1Props), xoFilterCmd.Type);
                                    channel.SetValue(SetChannelId(xoFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.Frequency_PP1Props), xoFilterCmd.Frequency);
                                    channel.SetValue(SetChannelId(xoFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.Slope_PP1Props), xoFilterCmd.Slope);
                                    channel.SetValue(SetChannelId(xoFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.ButterworthEnabled_PP1Props), xoFilterCmd.FilterSubType);
                                    channel.SetValue(SetChannelId(xoFilterCmd.LocationID, channel.LocationID), (uint)EProcessFilterPropStruct.Enable_PP1Props, xoFilterCmd.Enable);

                                    channel.AllowSendingCommands = true; //restore flag
                                }
                            }
                        }

                    }


                    break;


                case EPayloadType.HornFilterCmd:

                    CHornFilterCmd hornFilterCmd = commandObject as CHornFilterCmd;

                    if (hornFilterCmd != null && (hornFilterCmd.SuccessStatus || ignoreSuccessStatus))
                    {
                        if (string.IsNullOrEmpty(hornFilterCmd.GroupName))
                        {
                            IWPropertyChannel hFilterChannel = FindChannel(hornFilterCmd.LocationID);
                            if (hFilterChannel != null)
                            {
                                hFilterChannel.AllowSendingCommands = false; //temporarily stop to loop commands
                                // Horn commands carry no type, so the filter type is always set to
                                // CDHorn.
                                hFilterChannel.SetValue(hornFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.FilterType_PP1Props), ((byte)RoomRWrappers.Enumerations.EFilterType.CDHorn));
                                hFilterChannel.SetValue(hornFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.Frequency_PP1Props), hornFilterCmd.Frequency);
                                hFilterChannel.SetValue(hornFilterCmd.LocationID, (uint)EProcessFilterPropStruct.Enable_PP1Props, hornFilterCmd.Enable);

                                hFilterChannel.AllowSendingCommands = true; //restore flag
                            }
                        }
                        else
                        {
                            ComponentGroup cGroup = physRoom.GetComponentGroup(hornFilterCmd.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(hornFilterCmd.GroupName))
                                    return; //early return of cross partition check fails
                            }
                            foreach (uint cID in cGroup.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(cID, physRoom);

                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false; //temporarily stop to loop commands
                                    channel.SetValue(SetChannelId(hornFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.FilterType_PP1Props), ((byte)RoomRWrappers.Enumerations.EFilterType.CDHorn));
                                    channel.SetValue(SetChannelId(hornFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.Frequency_PP1Props), hornFilterCmd.Frequency);
                                    channel.SetValue(SetChannelId(hornFilterCmd.LocationID, channel.LocationID), (uint)EProcessFilterPropStruct.Enable_PP1Props, hornFilterCmd.Enable);

                                    channel.AllowSendingCommands = true; //restore flag
                                }
                            }
                        }

                    }

                    break;

                case EPayloadType.NotchFilterCmd:
                    CNotchFilterCmd notchFilterCmd = commandObject as CNotchFilterCmd;
                    if (notchFilterCmd != null && (notchFilterCmd.SuccessStatus || ignoreSuccessStatus))
                    {
                        if (string.IsNullOrEmpty(notchFilterCmd.GroupName))
                        {
                            IWPropertyChannel nFilterChannel = FindChannel(notchFilterCmd.LocationID);
                            if (nFilterChannel != null)
                            {
                                nFilterChannel.AllowSendingCommands = false; //temporarily stop to loop commands
                                // Notch commands also always set the type to Notch, then
                                // frequency, bandwidth and enable.
                                nFilterChannel.SetValue(notchFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.FilterType_PP1Props), ((byte)RoomRWrappers.Enumerations.EFilterType.Notch));
                                nFilterChannel.SetValue(notchFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.Frequency_PP1Props), notchFilterCmd.Frequency);
                                nFilterChannel.SetValue(notchFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.Bandwidth_PP1Props), notchFilterCmd.Bandwidth);
                                nFilterChannel.SetValue(notchFilterCmd.LocationID, (uint)EProcessFilterPropStruct.Enable_PP1Props, notchFilterCmd.Enable);

                                nFilterChannel.AllowSendingCommands = true; //restore flag
                            }
                        }
                        else
                        {
                            ComponentGroup cGroup = physRoom.GetComponentGroup(notchFilterCmd.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(notchFilterCmd.GroupName))
                                    return; //early return of cross partition check fails
                            }
                            foreach (uint cID in cGroup.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(cID, physRoom);

                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false; //temporarily stop to loop commands
                                    channel.SetValue(SetChannelId(notchFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.FilterType_PP1Props), ((byte)RoomRWrappers.Enumerations.EFilterType.Notch));
                                    channel.SetValue(SetChannelId(notchFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.Frequency_PP1Props), notchFilterCmd.Frequency);
                                    channel.SetValue(SetChannelId(notchFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.Bandwidth_PP1Props), notchFilterCmd.Bandwidth);
                                    channel.SetValue(SetChannelId(notchFilterCmd.LocationID, channel.LocationID), (uint)EProcessFilterPropStruct.Enable_PP1Props, notchFilterCmd.Enable);

                                    channel.AllowSendingCommands = true; //restore flag
                                }
                            }
                        }

                    }
                    break;

                case EPayloadType.PassFilterCmd:

                    CPassFilterCmd passFilterCmd = commandObject as CPassFilterCmd;

                    if (passFilterCmd != null && (passFilterCmd.SuccessStatus || ignoreSuccessStatus))
                    {
                        if (string.IsNullOrEmpty(passFilterCmd.GroupName))
                        {
                            IWPropertyChannel pFilterChannel = FindChannel(passFilterCmd.LocationID);
                            if (pFilterChannel != null)
                            {
                                pFilterChannel.AllowSendingCommands = false; //temporarily stop to loop commands
                                // Pass filters take their type from the command and write only
                                // frequency and enable besides it.
                                pFilterChannel.SetValue(passFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.FilterType_PP1Props), passFilterCmd.Type);
                                pFilterChannel.SetValue(passFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.Frequency_PP1Props), passFilterCmd.Frequency);
                                pFilterChannel.SetValue(passFilterCmd.LocationID, (uint)EProcessFilterPropStruct.Enable_PP1Props, passFilterCmd.Enable);

                                pFilterChannel.AllowSendingCommands = true; //restore flag
                            }
                        }
                        else
                        {
                            ComponentGroup cGroup = physRoom.GetComponentGroup(passFilterCmd.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(passFilterCmd.GroupName))
                                    return; //early return of cross partition check fails
                            }
                            foreach (uint cID in cGroup.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(cID, physRoom);

                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false; //temporarily stop to loop commands
                                    channel.SetValue(SetChannelId(passFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.FilterType_PP1Props), passFilterCmd.Type);
                                    channel.SetValue(SetChannelId(passFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.Frequency_PP1Props), passFilterCmd.Frequency);
                                    channel.SetValue(SetChannelId(passFilterCmd.LocationID, channel.LocationID), (uint)EProcessFilterPropStruct.Enable_PP1Props, passFilterCmd.Enable);

                                    channel.AllowSendingCommands = true; //restore flag
                                }
                            }
                        }

                    }
                    break;

                case EPayloadType.PeqFilterCmd:

                    CPeqFilterCmd peqFilterCmd = commandObject as CPeqFilterCmd;

                    if (peqFilterCmd != null && (peqFilterCmd.SuccessStatus || ignoreSuccessStatus))
                    {
                        if (string.IsNullOrEmpty(peqFilterCmd.GroupName)) //Single component fix
                        {
                            IWPropertyChannel peqFilterChannel = FindChannel(peqFilterCmd.LocationID);
                            if (peqFilterChannel != null)
                            {
                                peqFilterChannel.AllowSendingCommands = false; //temporarily stop to loop commands
                                // PEQ always writes the PEQ type, then frequency, gain, bandwidth
                                // and enable.
                                peqFilterChannel.SetValue(peqFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.FilterType_PP1Props), (byte)RoomRWrappers.Enumerations.EFilterType.PEQ);
                                peqFilterChannel.SetValue(peqFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.Frequency_PP1Props), peqFilterCmd.Frequency);
                                peqFilterChannel.SetValue(peqFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.FilterGain_PP1Props), peqFilterCmd.FilterGain);
                                peqFilterChannel.SetValue(peqFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.Bandwidth_PP1Props), peqFilterCmd.Bandwidth);
                                peqFilterChannel.SetValue(peqFilterCmd.LocationID, (uint)EProcessFilterPropStruct.Enable_PP1Props, peqFilterCmd.Enable);

                                peqFilterChannel.AllowSendingCommands = true; //restore flag
                            }
                        }
                        else
                        {
                            ComponentGroup cGroup = physRoom.GetComponentGroup(peqFilterCmd.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(peqFilterCmd.GroupName))
                                    return; //early return of cross partition check fails
                            }
                            foreach (uint cID in cGroup.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(cID, physRoom);

                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false; //temporarily stop to loop commands
                                    channel.SetValue(SetChannelId(peqFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.FilterType_PP1Props), (byte)RoomRWrappers.Enumerations.EFilterType.PEQ);
                                    channel.SetValue(SetChannelId(peqFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.Frequency_PP1Props), peqFilterCmd.Frequency);
                                    channel.SetValue(SetChannelId(peqFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.FilterGain_PP1Props), peqFilterCmd.FilterGain);
                                    channel.SetValue(SetChannelId(peqFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.Bandwidth_PP1Props), peqFilterCmd.Bandwidth);
                                    channel.SetValue(SetChannelId(peqFilterCmd.LocationID, channel.LocationID), (uint)EProcessFilterPropStruct.Enable_PP1Props, peqFilterCmd.Enable);

                                    channel.AllowSendingCommands = true; //restore flag
                                }
                            }
                        }

                    }

                    break;

                case EPayloadType.ShelvingFilterCmd:

                    CShelvingFilterCmd shelvingFilterCmd = commandObject as CShelvingFilterCmd;

                    if (shelvingFilterCmd != null && (shelvingFilterCmd.SuccessStatus || ignoreSuccessStatus))
                    {
                        if (string.IsNullOrEmpty(shelvingFilterCmd.GroupName))
                        {
                            IWPropertyChannel shelvingFilterChannel = FindChannel(shelvingFilterCmd.LocationID);
                            if (shelvingFilterChannel != null)
                            {
                                shelvingFilterChannel.AllowSendingCommands = false; //temporarily stop to loop commands
                                // Shelving takes its type from the command, then writes frequency,
                                // gain and enable.
                                shelvingFilterChannel.SetValue(shelvingFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.FilterType_PP1Props), shelvingFilterCmd.Type);
                                shelvingFilterChannel.SetValue(shelvingFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.Frequency_PP1Props), shelvingFilterCmd.Frequency);
                                shelvingFilterChannel.SetValue(shelvingFilterCmd.LocationID, ((uint)EProcessFilterPropStruct.FilterGain_PP1Props), shelvingFilterCmd.FilterGain);
                                shelvingFilterChannel.SetValue(shelvingFilterCmd.LocationID, (uint)EProcessFilterPropStruct.Enable_PP1Props, shelvingFilterCmd.Enable);

                                shelvingFilterChannel.AllowSendingCommands = true; //restore flag
                            }
                        }
                        else
                        {
                            ComponentGroup cGroup = physRoom.GetComponentGroup(shelvingFilterCmd.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(shelvingFilterCmd.GroupName))
                                    return; //early return of cross partition check fails
                            }
                            foreach (uint cID in cGroup.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(cID, physRoom);

                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false; //temporarily stop to loop commands
                                    channel.SetValue(SetChannelId(shelvingFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.FilterType_PP1Props), shelvingFilterCmd.Type);
                                    channel.SetValue(SetChannelId(shelvingFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.Frequency_PP1Props), shelvingFilterCmd.Frequency);
                                    channel.SetValue(SetChannelId(shelvingFilterCmd.LocationID, channel.LocationID), ((uint)EProcessFilterPropStruct.FilterGain_PP1Props), shelvingFilterCmd.FilterGain);
                                    channel.SetValue(SetChannelId(shelvingFilterCmd.LocationID, channel.LocationID), (uint)EProcessFilterPropStruct.Enable_PP1Props, shelvingFilterCmd.Enable);

                                    channel.AllowSendingCommands = true; //restore flag
                                }
                            }
                        }


                    }

                    break;

                // Feedback control only acts on a reset-all-nodes query; other feedback commands
                // are accepted and ignored.
                case EPayloadType.FeedbackControl:
                    CFeedbackControl feedbackControl = commandObject as CFeedbackControl;
                    if (feedbackControl != null && (feedbackControl.SuccessStatus || ignoreSuccessStatus))
                    {
                        if (string.IsNullOrEmpty(feedbackControl.GroupName))
                        {
                            // Only channels with feedback elimination qualify. The as-cast yields
                            // null for any other channel, which skips the command.
                            IHaveWFeedbackElimination channel = FindChannel(feedbackControl.LocationID) as IHaveWFeedbackElimination;
                            if (channel != null)
                            {
                                if (feedbackControl.FeedbackCommand == (byte)RoomRWrappers.Enumerations.EFeedbackCommand.ResetAllNodesQuery)
                                {
                                    // Every existing notch is marked as no filter first, so
                                    // notches missing from the reply end up cleared.
                                    foreach (CFeedbackNotch foundation in channel.WFeedbackElimination.FeedbackNotch)
                                    {
                                        foundation.Filter.FilterType = (byte)RoomRWrappers.Enumerations.EFilterType.None;
                                    }
                                    foreach (CFeedbackNotch fb in feedbackControl.FeedbackNotch)
                                    {
                                        // Notch indexes in the command are 1-based. Example: a
                                        // notch with Index 3 replaces slot 2.
                                        channel.WFeedbackElimination.FeedbackNotch[fb.Index - 1] = fb;
                                    }
                                    // One change notification is raised after all notches are
                                    // replaced, not once per notch.
                                    channel.WFeedbackElimination.RaiseFeedbackNotchChanged();
                                }
                            }
                        }
                        else
                        {
                            ComponentGroup cGroup = physRoom.GetComponentGroup(feedbackControl.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(feedbackControl.GroupName))
                                    return; //early return of cross partition check fails
                            }
                            foreach (uint cID in cGroup.MemberIDs)
                            {
                                IHaveWFeedbackElimination channel = GetChannelObject(cID, physRoom) as IHaveWFeedbackElimination;
                                // Each member capable of feedback elimination gets the same reset
                                // and the same notch list.
                                if (channel != null && feedbackControl.FeedbackCommand == (byte)RoomRWrappers.Enumerations.EFeedbackCommand.ResetAllNodesQuery)
                                {
                                    foreach (CFeedbackNotch foundation in channel.WFeedbackElimination.FeedbackNotch)
                                    {
                                        foundation.Filter.FilterType = (byte)RoomRWrappers.Enumerations.EFilterType.None;
                                    }
                                    foreach (CFeedbackNotch fb in feedbackControl.FeedbackNotch)
                                    {
                                        channel.WFeedbackElimination.FeedbackNotch[fb.Index - 1] = fb;
                                    }
                                    channel.WFeedbackElimination.RaiseFeedbackNotchChanged();
                                }

                            }
                        }
                        
                    }
                    break;
            }
        }

        /// <summary>
        /// Find the channel object that holds the referenced property.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private IWPropertyChannel GetChannelObject(uint id, PhysicalRoom physRoom)
        {
            // Resolves a component ID to its channel: through the fixed configuration when one is
            // set, otherwise through the first active partition whose configuration has it.
            IWPropertyChannel channel = null;
            if (_audioConfig != null)
            {
                channel = _audioConfig.GetPropertyObject(physRoom.GetIRoutableObject(id));
            }
            else
            {
                channel = FindChannelRoutable(id);
            }
            return channel;
        }

        /// <summary>
        /// Returns true when no partition is active, or when one active partition holds every
        /// member of the group. Otherwise it returns false and shows an error dialog unless this
        /// group's failure was already the last one reported.
        /// </summary>
        private bool TempCheckGroupMembership(string groupName) //this might only need to be done when we don't have an audioConfiguration Object.
        {
            if (_activeSubroomConfigs.Where(r => r.Item3 == true).ToList().Count == 0)
            {
                return true;
            }
            _groupErrorCounter++;
            // Any single active partition holding all members is enough, and it also clears the
            // remembered failure.
            foreach (var partition in _activeSubroomConfigs.Where(r => r.Item3 == true))
            {
                if (_physRoom.AllGroupMembersInSpecificSubroom(partition.Item1.ID, groupName))
                {

                    // Clearing the name means a later failure for the same group shows the dialog
                    // again. Example: A fails (dialog), A fails (silent), A passes, A fails
                    // (dialog).
                    _lastGroupErrorName = "";
                    _groupErrorCounter--;
                    return true;
                }
            }
            // A repeat failure for the same group is reported silently.
            if (groupName == _lastGroupErrorName)
            {
                _groupErrorCounter--;
                return false; //no need to pop up another error message
            }
            Common.Dialogs.C1MessageBox.Show(Properties.Resources.IssueStr + " " + groupName + " : "
                + Properties.Resources.MembersOfThisGroupAreInDifferentPartitions + "\n\n" +
                Properties.Resources.SolutionStr + " " + Properties.Resources.ToCorrectRunPresetInEachPartition,
            Properties.Resources.Error);
            // Remembering the name suppresses dialogs for further failures of this group until a
            // check passes.
            _lastGroupErrorName = groupName;
            _groupErrorCounter--;

            return false;
        }

        /// <summary>
        /// Maps a component ID to its routable in _physRoom, then returns the first active
        /// partition's property object for it, or null.
        /// </summary>
        private IWPropertyChannel FindChannelRoutable(uint id)
        {
            IRoutable routable = _physRoom.GetIRoutableObject(id);
            IWPropertyChannel channel = null;
            foreach (var partition in _activeSubroomConfigs.Where(r => r.Item3 == true))
            {
                channel = partition.Item2.GetPropertyObject(routable);
                if (channel != null)
                {
                    return channel;
                }
            }
            return null;
        }

        /// <summary>
        /// Find the channel in channel lookup dictionaries
        /// </summary>
        /// <param name="srcLocationID"></param>
        /// <returns></returns>
        private IWPropertyChannel FindChannel(CLocationID locationID)
        {          

            // Channels need at least two nodes; shorter IDs never resolve.
            if (locationID.IDNode.Length < 2)
                return null;
            // The four-level dictionary is used only when the second node is not a
            // virtual-connector, PoE, camera or RS-485 DSP node, and all four keys exist.
            if (_activeChannelLookupDictionary.Count > 0
            && (locationID.IDNode[1].Type != (uint)ESystemDataType.SDT_DIALOG20_PLINK_VIRTCNCT_PROPERTIES)
            && (locationID.IDNode[1].Type != (uint)ESystemDataType.SDT_PLINK_POE)
            && (locationID.IDNode[1].Type != (uint)ESystemDataType.SDT_PLINK_CAMERA)
            

            && locationID.IDNode[1].Type != (uint)ESystemDataType.SDT_PLINK_AUDIODSP_485
            && _activeChannelLookupDictionary.ContainsKey(locationID.IDNode[0].Type) &&
                _activeChannelLookupDictionary[locationID.IDNode[0].Type].ContainsKey(locationID.IDNode[0].ObjectID) &&
                _activeChannelLookupDictionary[locationID.IDNode[0].Type][locationID.IDNode[0].ObjectID].ContainsKey(locationID.IDNode[1].Type) &&
                _activeChannelLookupDictionary[locationID.IDNode[0].Type][locationID.IDNode[0].ObjectID][locationID.IDNode[1].Type].ContainsKey(locationID.IDNode[1].ObjectID))
            {
                return _activeChannelLookupDictionary[locationID.IDNode[0].Type][locationID.IDNode[0].ObjectID][locationID.IDNode[1].Type][locationID.IDNode[1].ObjectID];

            }

            //plinksumare are not valid for audio configuration channel
            try
            {
                // Link-device node types are looked up in the link-device index by matching the
                // first three nodes. A two-node ID throws once a key matches its first two nodes,
                // and the catch returns null.
                if (_activePlinkChannelLookupDictionary.Count > 0)
                {
                    if (locationID.IDNode[1].Type == (uint)ESystemDataType.SDT_DIALOG20_PLINK_VIRTCNCT_PROPERTIES ||
                        locationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_POE ||
                        locationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_CAMERA ||
                        locationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_AUDIODSP_485 ||
                        locationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_LINK_DEVICE ||
                        locationID.IDNode[1].Type == (uint)ESystemDataType.SDT_PLINK_BLUETOOTH_DEVICE
                    )
                    {
                        // For these node types this return always ends the search, so a miss here
                        // gives null without trying the crosspoint configuration.
                        return _activePlinkChannelLookupDictionary.Keys.Where(item => item.IDNode[0].Equals(locationID.IDNode[0]) && item.IDNode[1].Equals(locationID.IDNode[1]) && item.IDNode[2].Equals(locationID.IDNode[2])).Select(item => _activePlinkChannelLookupDictionary[item]).FirstOrDefault();

                    }
                }
            }
            catch //discovery puts a commit on _activePlinkChannelLookupDictionary
            {
                // Any exception during the search, including the index changing during
                // enumeration, counts as not found.
                return null;
            }

            // The crosspoint configuration is the last source, tried with the full location ID.
            if (_activeCrosspointAudioConfig != null)
            {
                IWPropertyChannel channel = _activeCrosspointAudioConfig.GetPropertyObject(locationID);
                if (channel != null)
                {
                    return channel;
                }

            }

            return null;
            

        }

        /// <summary>
        /// Find the requested gating group into the active audio configurations of the current subrooms
        /// </summary>
        /// <param name="parentGatingGroupIndex"></param>
        /// <returns></returns>       
        private GatingGroupProps FindGatingGroupPropsInActiveConfiguration(uint parentGatingGroupIndex)
        {

            // Returns the gating-group props from the first active partition whose subroom has the
            // group at this index, even if that configuration's props are null. With no such
            // partition, it falls back to the crosspoint configuration, or returns null.
            foreach (var partition in _activeSubroomConfigs)
            {
                if (partition.Item3 == true &&
                    partition.Item1.GetGatingGroupByIndex(parentGatingGroupIndex) != null)
                    return partition.Item2.GetGatingGroupPropObjByGatingGroupIndex(parentGatingGroupIndex);
            }

            return _activeCrosspointAudioConfig?.GetGatingGroupPropObjByGatingGroupIndex(parentGatingGroupIndex);
        }

        /// <summary>
        /// Matches Bluetooth expanders on Type and ObjectID of the first two nodes only; deeper
        /// nodes of the location ID are ignored.
        /// </summary>
        private CBluetoothDeviceProps FindBluetoothDeviceProps(CLocationID locationID)
        {
            return _kernel.GetAllPLinkDevices(PlinkDeviceInfo.PlinkProductID.Bluetooth_Expander).Select(r => r.GetRoomRObject() as CBluetoothDeviceProps)
                .Where(r => r.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID &&
                r.LocationID.IDNode[0].Type == locationID.IDNode[0].Type &&
                r.LocationID.IDNode[1].ObjectID == locationID.IDNode[1].ObjectID &&
                r.LocationID.IDNode[1].Type == locationID.IDNode[1].Type).FirstOrDefault();

        }

        /// <summary>
        /// Sets the channel object location id with the information from the properties object id
        /// </summary>
        /// <param name="setValueLocationId"></param>
        /// <param name="channelLocationId"></param>
        /// <returns></returns>
        private static CLocationID SetChannelId(CLocationID setValueLocationId, CLocationID channelLocationId)
        {
            // Retargets a location ID onto a channel. Example: write ID [room 1, channel 4, filter
            // 2] and channel ID [room 1, channel 9] give [room 1, channel 9, filter 2].
            CLocationID ret = new CLocationID(setValueLocationId);
            //here we copy the channel location id data to the setValue location
            if (ret !=null && channelLocationId!=null && ret.IDNode.Length>=2 && channelLocationId.IDNode.Length>=2)
            {
                // Only as many leading nodes as the channel ID has are overwritten. Deeper nodes
                // keep the write's values.
                for (var x = 0; x < channelLocationId.IDNode.Length; x++)
                {
                    ret.IDNode[x].ObjectID = channelLocationId.IDNode[x].ObjectID;
                    ret.IDNode[x].Type = channelLocationId.IDNode[x].Type;

                }
            }
            else if(ret !=null && ret.IDNode.Length==0) //A set command for a global setting is coming
            {
                // An empty write ID takes the channel's ID as it stands. If either ID has only one
                // node, the write ID is returned unchanged.
                return channelLocationId;
            }

            return ret;
        }


     

        /// <summary>
        /// Builds a location ID with only the first size nodes, used to address the link device
        /// that owns a deeper ID.
        /// </summary>
        private static CLocationID ShrinkLocID(CLocationID locationID, int size)
        {
            // A null ID or one shorter than size throws instead of padding.
            if (locationID == null || locationID.IDNode.Length < size)
            {
                throw new Exception("size must be >= locationID node length");
            }

            CLocationID locIDCopy = new CLocationID(locationID);
            // A new node array with new CIDNode objects gives the result node objects separate
            // from those of the input.
            locIDCopy.IDNode = new CIDNode[size];

            for (int x = 0; x < size; x++)
            {

                CIDNode nNode = new CIDNode();
                nNode.Type = locationID.IDNode[x].Type;
                nNode.ObjectID = locationID.IDNode[x].ObjectID;
                locIDCopy.IDNode[x] = nNode;
            }

            // TotalSize is recomputed from the serialized payload so the shorter ID reports its
            // own length. Example: a three-node ID cut to size 2 carries the length of the
            // two-node form.
            C1Packet.SPayload data;
            locIDCopy.GetPayloadData(out data);
            locIDCopy.TotalSize = data.Header.PayloadLength;

            return locIDCopy;
        }
    }
}
