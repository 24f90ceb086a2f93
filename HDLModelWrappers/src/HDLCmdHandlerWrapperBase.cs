/*
 * Applies commands received from devices to the in-memory audio model. IncomingCmdHandler switches
 * on payload type and sends the work on: meter, presence, set-value and filter payloads go to
 * ApplyChannelFilterCmd, matrix payloads become crosspoint or output-reference updates, and
 * gating-group payloads go to HandleGatingGroupMessage. Channels and configurations are found
 * through shared state: _audioConfig, the active tuples in _activeSubroomConfigs, the two lookup
 * dictionaries and _activeCrosspointAudioConfig. This class reads that state but adds nothing to
 * it. Received values are written with the target object's AllowSendingCommands switched off. A
 * route that crosses partitions is rejected, the user is warned once, and an unroute command is
 * sent back through CommManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Model;
using Model.Interfaces;
using Common.Dialogs;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using static RmrProtocol_V10.Constants;
using Common.Devices;
using Slf;
using HDLModelWrappers.Properties;
using Common.Extensions;
using Common.Interfaces;
using HDLModelWrappers;

namespace HDLModelWrappers
{
    /// <summary>
    /// This class is involved in first stage of incoming command handling. It identifies the incoming command and passes it on to
    /// an engineering or config workspace for GUI updates or a searchtable to update the state of the system. 
    /// </summary>
    public class HDLCmdHandlerWrapperBase
    {
        /// <summary>
        /// Supplies the first physical room, devices by ObjectID and PLink devices, which the
        /// set-value, matrix-group and gating-group branches resolve against.
        /// </summary>
        protected Kernel _kernel;
        protected PhysicalRoom _physRoom;
        protected Subroom _subroom;
        protected AudioConfiguration _audioConfig;
        protected AudioConfiguration _activeCrosspointAudioConfig; //used for matching departembered sytemrooms with audioconfig room crosspoints.
        /// <summary>
        /// Each tuple holds a subroom, its audio configuration and an active flag. Every read of
        /// this list in the class filters on Item3, so inactive tuples are never consulted for
        /// routing, channel lookup or group checks.
        /// </summary>
        protected List<Tuple<Subroom, AudioConfiguration, bool>> _activeSubroomConfigs = new List<Tuple<Subroom, AudioConfiguration, bool>>();
        /// <summary>
        /// Nested lookup keyed in order by IDNode[0].Type, IDNode[0].ObjectID, IDNode[1].Type and
        /// IDNode[1].ObjectID. FindChannel uses it as its fast path, which needs all four keys
        /// present before indexing.
        /// </summary>
        protected Dictionary<uint, Dictionary<uint, Dictionary<uint, Dictionary<uint, IWPropertyChannel>>>> _activeChannelLookupDictionary = new Dictionary<uint, Dictionary<uint, Dictionary<uint, Dictionary<uint, IWPropertyChannel>>>>();
        /// <summary>
        /// Keyed by full location IDs. FindChannel does not look entries up by key hash: it scans
        /// the keys and compares only their first three nodes.
        /// </summary>
        protected Dictionary<CLocationID, IWPropertyChannel> _activePlinkChannelLookupDictionary = new Dictionary<CLocationID, IWPropertyChannel>();
        protected uint _ID;
        protected PhysicalRoom _systemRoom;
        /// <summary>
        /// Static, so it is shared by every handler instance. TempCheckGroupMembership increments
        /// it after its early return and decrements it on each later return path, so it is back at
        /// its starting value when the call completes.
        /// </summary>
        private static int _groupErrorCounter;
        /// <summary>
        /// Holds the name of the group whose cross-partition error was last shown. A repeat failure
        /// for the same name returns false without a dialog. Any passing check resets it to empty.
        /// </summary>
        private string _lastGroupErrorName = "";
        /// <summary>
        /// Set on the first bad-route or bad-reference dialog and never cleared in this class. Both
        /// the ClearRow path and AttemptCrosspointCUD share it, so an instance shows at most one of
        /// those dialogs.
        /// </summary>
        private bool _userHasBeenWarnedOfBadCrosspoints;


        /// <summary>
        /// Used only to send corrective unroute commands back to the device. Every send is guarded
        /// by a null check, so with no manager a bad route is rejected locally but the device is
        /// not told.
        /// </summary>
        public ICommunicationManager CommManager { get; protected set; }

        /// <summary>
        /// Raised once after a group-addressed matrix command has been expanded across all its
        /// members. It is not raised for single-crosspoint commands.
        /// </summary>
        public event GroupCommandProcessed GroupCommandProcessedEvt;
        public event SipRegistrationStatusChangedDelegate SipRegistrationStatusChangedEvt;
        public event SyncCompleted SyncCompletedEvt;
        public event IpAddressChangedDelegate IpAddressChangedEvt;


        /// <summary>
        /// audioConfig may be null. When it is set, it takes priority over the active partitions in
        /// IdentifyTargetConfiguration and GetChannelObject, and it is the only target of
        /// ClearMatrix.
        /// </summary>
        public HDLCmdHandlerWrapperBase(Kernel kernel, ICommunicationManager commMgr, PhysicalRoom physRoom, Subroom subroom, AudioConfiguration audioConfig, uint id)
        {
            _kernel = kernel;
            CommManager = commMgr;
            _ID = id;
            _physRoom = physRoom;
            _subroom = subroom;
            _audioConfig = audioConfig;
        }

        public Kernel TheKernel { get { return _kernel; } }
        public uint ID { get { return _ID; } }

        /// <summary>
        /// Kernels with crosspartiition support override this method.
        /// </summary>
        /// <returns>Kernel Type</returns>
        public virtual Common.Utahsystem.EKernelType GetKernelType()
        {
            return Common.Utahsystem.EKernelType.None;
        }

        /// <summary>
        /// checkForCrosspartitionErrors is passed on to ApplyChannelFilterCmd, where it decides
        /// whether group commands must first pass TempCheckGroupMembership. The set-value, filter
        /// and matrix branches assign ignoreSuccessStatus themselves before they use it.
        /// </summary>
        protected void IncomingCmdHandler(IRCommand irobj, bool checkForCrosspartitionErrors, bool ignoreSuccessStatus = false)
        {
            //Filter commands - these commands don't work right if Success bit not set, expecting other end to switch it back on if successfull
            if (irobj.PayloadType == Constants.EPayloadType.mb_C1PacketDataTypeMeter || 
                irobj.PayloadType == Constants.EPayloadType.mb_C1PacketDataTypeGatePresence ||
                irobj.PayloadType == Constants.EPayloadType.mb_C1PacketDataTypeAudioPresence) 
            {
               // Meter and presence payloads return here, before the try block. An exception
               // raised while applying them therefore reaches the caller instead of being logged
               // below.
               ApplyChannelFilterCmd(irobj, true, checkForCrosspartitionErrors);
               return; //exit method
            }

            // Group names in matrix commands are resolved against the kernel's first physical
            // room. ApplyChannelFilterCmd resolves filter and set-value groups against _physRoom
            // instead.
            Model.PhysicalRoom tempRoom = _kernel.GetFirstPhysicalRoom();
            // Any exception thrown by a branch, such as a failed cast or a location with too few
            // nodes, is logged as a warning and the command is dropped.
            try
            {
                // Payload types without a case here are ignored.
                switch (irobj.PayloadType)
                {
                    case Constants.EPayloadType.mb_C1PacketDataTypeSetValue:
                        {
                            // A set-value command goes through ordered location checks: device
                            // resource values, Dialog20 device properties, PLink device properties
                            // and ignored PLink slots. Anything left over goes to
                            // ApplyChannelFilterCmd.
                            CSetValue setVal = irobj as CSetValue;
                            //1104 is device resource id
                            //1115 is voltage input resource id
                            //1113 is dc output resource id
                            //1138 is voltage output resource id
                            if (setVal.LocationID.IDNode.Length >= 3 && setVal.LocationID.IDNode[1].Type == (uint)EIDType.edb_IDTypeResourceRoutable)
                            {
                                // There is no break after the device update below. A three-node
                                // location whose node 1 is ResourceRoutable fails each of the
                                // checks that follow, so the same command also reaches
                                // ApplyChannelFilterCmd at the end of this case.
                                if (setVal.LocationID.IDNode[2].Type == (uint)EIDType.edb_IDTypeVoltageInputResourceRoutable
                                    || setVal.LocationID.IDNode[2].Type == (uint)EIDType.edb_IDTypeDCOutput
                                    || setVal.LocationID.IDNode[2].Type == (uint)EIDType.edb_IDTypeVoltageOutputResourceRoutable)
                                {
                                    Device dev = _kernel.GetDevice(setVal.LocationID.IDNode[0].ObjectID);
                                    if (dev == null)
                                    {
                                        // An unknown device leaves the whole case. The command is
                                        // applied to nothing, not even the channel path.
                                        break;                                        
                                    }
                                    // BytesToObject decodes ValueArray according to PropertyTypeID
                                    // before the property is set.
                                    dev.DeviceProps.SetValue(setVal.LocationID, setVal.PropertyID, C1Packet.BytesToObject(setVal.PropertyTypeID, setVal.ValueArray));
                                }
                            }
                            #region New Device Dialog Buttons for Dialog 20 Device
                            // This reads IDNode[1] only after checking for at least two nodes, so a
                            // one-node location falls through to the handling below.
                            if (setVal.LocationID != null &&
                                setVal.LocationID.IDNode.Length > 1 &&
                                setVal.LocationID.IDNode[1].Type == (uint)EIDType.edb_IDTypeDeviceRoutable &&
                                (setVal.LocationID.IDNode.Length == 2 || (setVal.LocationID.IDNode.Length > 2
                                    && setVal.LocationID.IDNode[2].Type != (uint)EIDType.edb_IDTypeDevicePreset)))
                            {
                                // The break keeps device-routable commands away from the channel
                                // path. A device-routable location whose third node is a device
                                // preset skips this block, fails the next two checks and reaches
                                // ApplyChannelFilterCmd.
                                IncomingDialog20DeviceProps(setVal);
                                break;
                            }
                            #endregion
                            if (setVal.LocationID != null && setVal.LocationID.IDNode.Length >= 2 &&
                                (setVal.LocationID.IDNode[1].Type == (uint)EIDType.edb_IDTypePLinkNetDeviceRoutable ||
                                 setVal.LocationID.IDNode[1].Type == (uint)EIDType.edb_IDTypePLinkCtrlDeviceRoutable))
                            {
                                // PLink devices are identified by the first two nodes. For
                                // example, a three-node location [device, PLink-net, property] is
                                // shrunk to [device, PLink-net] for the lookup, while the full
                                // location is still passed to SetValue. The Length >= 2 test above
                                // keeps ShrinkLocID from throwing.
                                IPLinkDeviceProps devProps = _kernel.GetPLinkDeviceByLocationID(ShrinkLocID(setVal.LocationID, 2));
                                if (devProps != null)
                                {
                                    // Sending is switched off only around the write, so the value
                                    // reported by the device updates the model without going out
                                    // again through this object.
                                    devProps.AllowSendingCommands = false;
                                    devProps.SetValue(setVal.LocationID, setVal.PropertyID, C1Packet.BytesToObject(setVal.PropertyTypeID, setVal.ValueArray));
                                    devProps.AllowSendingCommands = true;
                                }
                                // This break runs even when no PLink device matched, so
                                // PLink-routable set-values never fall through to the channel
                                // path.
                                break;
                            }
                            if (setVal.LocationID != null && setVal.LocationID.IDNode.Length == 2
                                && (setVal.LocationID.IDNode[1].Type == (uint)EIDType.edb_IDTypePLinkUnDef ||
                                    setVal.LocationID.IDNode[1].Type == (uint)EIDType.edb_IDTypePLinkFree ||
                                    setVal.LocationID.IDNode[1].Type == (uint)EIDType.edb_IDTypeMgmtInfoPlinkPort))
                            {
                                // Two-node locations of these three PLink slot types are dropped
                                // with no model update.
                                break;
                            }
                            ignoreSuccessStatus = true; //workaround the the lack of success being returned for these SetValue commands
                            // The forced flag lets ApplyChannelFilterCmd accept this set-value
                            // even when its SuccessStatus bit is clear.
                            ApplyChannelFilterCmd(irobj, ignoreSuccessStatus, checkForCrosspartitionErrors);
                        }
                        break;
                    case Constants.EPayloadType.mb_C1PacketDataTypePassFilter:
                    case Constants.EPayloadType.mb_C1PacketDataTypeShelvingFilter:
                    case Constants.EPayloadType.mb_C1PacketDataTypePeqFilter:
                    case Constants.EPayloadType.mb_C1PacketDataTypeHornFilter:
                    case Constants.EPayloadType.mb_C1PacketDataTypeCrossoverFilter:
                    case Constants.EPayloadType.mb_C1PacketDataTypeNotchFilter:
                    case Constants.EPayloadType.mb_C1PacketDataTypeClearFilter:
                    case Constants.EPayloadType.mb_C1PacketDataTypeFeedbackControl:
                        // Forcing the flag lets these filter updates apply without the success
                        // bit. ClearFilter is the exception: ApplyChannelFilterCmd checks its
                        // SuccessStatus alone and ignores this flag.
                        ignoreSuccessStatus = true;
                        ApplyChannelFilterCmd(irobj, ignoreSuccessStatus, checkForCrosspartitionErrors);
                        break;
                    // Only an explicit _audioConfig is cleared. With no _audioConfig set, the
                    // command has no effect on the active partitions.
                    case Constants.EPayloadType.mb_C1PacketDataTypeClearMatrix:
                        var clearMatrixCmd = irobj as CClearMatrix;
                        if (clearMatrixCmd != null && _audioConfig != null)
                        {
                            _audioConfig.DeleteAllCrosspoints(false);
                        }
                        break;
                    case Constants.EPayloadType.mb_C1PacketDataTypeMatrixCmd:
                        CMatrixCmd matrixCmd = irobj as CMatrixCmd;

                        // A single copy of the active partition tuples is taken here. It is shared
                        // by the ClearRow search and by every AttemptCrosspointCUD call that this
                        // command produces.
                        var activePartitions = new List<Tuple<Subroom, AudioConfiguration, bool>>(_activeSubroomConfigs.Where(r => r.Item3));

                        // This is if the user is using physicalroom
                        if (matrixCmd.MatrixCmdType == (uint)Constants.EMatrixCmdType.ClearRow)
                        {
                            AudioConfiguration targetConfig = null;
                            if (matrixCmd != null)
                            {
                                var matCmd = matrixCmd;

                                foreach (var tuple in activePartitions)
                                {
                                    // InputRoutableType values 8 and 9 are checked with the
                                    // device-resource containment test, and every other value with
                                    // the logical-component test. A partition that does not
                                    // contain the input is skipped.
                                    if (matCmd.OutputRefCpt.InputRoutableType != 8 &&
                                        matCmd.OutputRefCpt.InputRoutableType != 9)
                                    {
                                        if (!_physRoom.IsLogicalComponentContainedInSubroom(tuple.Item1.ID,
                                            matCmd.OutputRefCpt.InputChannelID))
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (!_physRoom.IsDeviceResourceContainedInSubroom(tuple.Item1.ID,
                                            matCmd.OutputRefCpt.InputChannelID))
                                        {
                                            continue;
                                        }
                                    }

                                    // The first active partition that contains the input is used.
                                    // Later partitions are not examined.
                                    targetConfig = tuple.Item2;
                                    break;
                                }

                                if (targetConfig != null)
                                {
                                    var setOfProps = targetConfig.GetOutputRefPropObjsByOutputLocationID(matCmd.OutputRefCpt.OutputRefPropsLocID);
                                    // Any output-reference object at the command's location sends
                                    // the command to ProcessIncomingRefMatrixCommand. With none,
                                    // the reference is treated as invalid.
                                    var matchingOutputRefs = targetConfig.GetOutputRefPropObjsByLocationID(matCmd.OutputRefCpt.OutputRefPropsLocID);
                                    if (matchingOutputRefs.Count > 0)
                                    {
                                        ProcessIncomingRefMatrixCommand(matrixCmd, targetConfig);
                                    }
                                    else
                                    {
                                        if (!matCmd.OutputRefCpt.Route)
                                        {
                                            return; //it is already not routed! this may be sent as a clear matrix after a preset change in [missing microphone]/unassigned partition
                                        }

                                        // Only the first invalid reference or route on this
                                        // instance shows a dialog. Later ones are handled
                                        // silently.
                                        if (!_userHasBeenWarnedOfBadCrosspoints)
                                        {
                                            _userHasBeenWarnedOfBadCrosspoints = true;
                                            C1MessageBox.Show(Resources.BadRefCrosspointErrorString,
                                               Resources.RoutingErrorDlgTitle,
                                               MessageBoxButton.OK,
                                               MessageBoxImage.Asterisk);
                                        }

                                        // The received command object is modified and sent back
                                        // with Route cleared, so the device is asked to drop the
                                        // reference it reported.
                                        matCmd.OutputRefCpt.Route = false;
                                        if (CommManager != null)
                                        {
                                            CommManager.SendCommand(matCmd);
                                        }

                                    }
                                }
                            }

                            // Leaves the matrix case whether or not a partition matched. With no
                            // active partitions, or none containing the input, a ClearRow does
                            // nothing.
                            break; //return
                        }

                        CCrosspoint matrixCrosspoint = matrixCmd.Crosspoint;

                        // Forcing the flag means the success test below passes for any non-null
                        // matrix command.
                        ignoreSuccessStatus = true;

                        if (matrixCmd != null && (matrixCmd.SuccessStatus || ignoreSuccessStatus))
                        {
                            // With no group names, the command names one crosspoint. Only this
                            // call passes individualCrosspointCommand as true; group-expanded
                            // calls use the default false.
                            if (matrixCmd.InputGroupName == "" && matrixCmd.OutputGroupName == "")
                            {
                                decimal attenuationChange;
                                // Any non-zero Mute byte counts as muted.
                                bool isMuted = matrixCrosspoint.Mute == 0 ? false : true;
                                attenuationChange = matrixCmd.Crosspoint.Attenuation;
                                AttemptCrosspointCUD(
                                    activePartitions,
                                    (Common.Utahsystem.CrosspointType)matrixCrosspoint.CrosspointType,
                                    matrixCrosspoint.InputChannelID,
                                    (ERoutableType)matrixCrosspoint.InputRoutableType,
                                    matrixCrosspoint.OutputChannelID,
                                    (ERoutableType)matrixCrosspoint.OutputRoutableType,
                                    attenuationChange,
                                    isMuted,
                                    true);
                            }
                            else
                            {
                                // Output group only: the input stays fixed and one crosspoint is
                                // applied per output-group member. The group's RoutableType
                                // replaces the crosspoint's output routable type.
                                if (matrixCmd.InputGroupName == "")
                                {
                                    var outputGroup = tempRoom.GetComponentGroup(matrixCmd.OutputGroupName);
                                    var memberIds = outputGroup.MemberIDs;
                                    var inputRoutable = (ERoutableType)matrixCrosspoint.InputRoutableType;
                                    var outputRoutable = outputGroup.RoutableType;
                                    bool isMuted = matrixCrosspoint.Mute == 0 ? false : true;
                                    decimal attenuationChange = matrixCmd.Crosspoint.Attenuation;
                                    foreach (var memberId in memberIds)
                                    {
                                        AttemptCrosspointCUD(
                                            activePartitions,
                                            (Common.Utahsystem.CrosspointType)matrixCrosspoint.CrosspointType,
                                            matrixCrosspoint.InputChannelID,
                                            inputRoutable,
                                            memberId,
                                            outputRoutable,
                                            attenuationChange,
                                            isMuted);
                                    }
                                }
                                else
                                {
                                    // Input group only: the output stays fixed and one crosspoint
                                    // is applied per input-group member, using the input group's
                                    // RoutableType.
                                    if (matrixCmd.OutputGroupName == "")
                                    {
                                        var inputGroup = tempRoom.GetComponentGroup(matrixCmd.InputGroupName);
                                        var memberIds = inputGroup.MemberIDs;
                                        var inputRoutable = inputGroup.RoutableType;
                                        var outputRoutable = (ERoutableType)matrixCrosspoint.OutputRoutableType;
                                        bool isMuted = matrixCrosspoint.Mute == 0 ? false : true;
                                        decimal attenuationChange = matrixCmd.Crosspoint.Attenuation;
                                        foreach (var memberId in memberIds)
                                        {
                                            AttemptCrosspointCUD(
                                                activePartitions,
                                                (Common.Utahsystem.CrosspointType)matrixCrosspoint.CrosspointType,
                                                memberId,
                                                inputRoutable,
                                                matrixCrosspoint.OutputChannelID,
                                                outputRoutable,
                                                attenuationChange,
                                                isMuted);
                                        }
                                    }
                                    else
                                    {
                                        // Both sides are groups, so every input member is paired
                                        // with every output member. For example, 2 inputs and 3
                                        // outputs give 6 AttemptCrosspointCUD calls. The input
                                        // group is looked up again on each outer pass.
                                        var outputGroup = tempRoom.GetComponentGroup(matrixCmd.OutputGroupName);
                                        var outputMembersIds = outputGroup.MemberIDs;
                                        var outputRoutable = outputGroup.RoutableType;
                                        decimal attenuationChange = matrixCmd.Crosspoint.Attenuation;
                                        bool isMuted = matrixCrosspoint.Mute == 0 ? false : true;
                                        foreach (var outputMemberId in outputMembersIds)
                                        {
                                            var inputGroup = tempRoom.GetComponentGroup(matrixCmd.InputGroupName);
                                            var inputMembersIds = inputGroup.MemberIDs;
                                            var inputRoutable = inputGroup.RoutableType;
                                            foreach (var inputMemberId in inputMembersIds)
                                            {
                                                AttemptCrosspointCUD(
                                                    activePartitions,
                                                    (Common.Utahsystem.CrosspointType)matrixCrosspoint.CrosspointType,
                                                    inputMemberId,
                                                    inputRoutable,
                                                    outputMemberId,
                                                    outputRoutable,
                                                    attenuationChange,
                                                    isMuted);
                                            }
                                        }
                                    }
                                }
                                // Raised after every member pair has been attempted, including
                                // pairs that AttemptCrosspointCUD rejected as bad routes.
                                if (GroupCommandProcessedEvt != null)
                                {
                                    GroupCommandProcessedEvt();
                                }
                            }
                        }

                        break;
                    case Constants.EPayloadType.mb_C1PacketDataTypeGatingGroupMembership:

                        // Membership commands carry no set-value, so null is passed and
                        // HandleGatingGroupMessage takes its membership path. Its return value is
                        // not used here.
                        HandleGatingGroupMessage(null, (CGatingGroupMembership)irobj);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, goes to the warning log.
                Slf.LoggerService.GetLogger().Warn("[HDLCmdHandlerWrapperBase][IncomingCmdHandler] Error {0} ", ex.ToString());
            }
        }

        /// <summary>
        /// Creates, updates, or deletes the crosspoint specified as a new command in the appropriate active configuration.
        /// </summary>
        private void AttemptCrosspointCUD(List<Tuple<Subroom, AudioConfiguration, bool>> activePartitions, Common.Utahsystem.CrosspointType crosspointType, uint inputID, ERoutableType inputRoutableType, uint outputID, ERoutableType outputRoutableType, decimal attenuation, bool isMuted, bool individualCrosspointCommand = false)
        {
            // The crosspoint type acts as the operation. None deletes the crosspoint, and any
            // other type updates an existing crosspoint or adds a new one in the configuration
            // chosen by IdentifyTargetConfiguration. A null target means the input and output
            // could not be placed in one partition.
            var targetConfig = IdentifyTargetConfiguration(activePartitions, inputID, inputRoutableType, outputID, outputRoutableType);
            if (targetConfig != null)
            {
                if (crosspointType == Common.Utahsystem.CrosspointType.None)
                {
                    targetConfig.DeleteCrosspoint(inputID, inputRoutableType, outputID, outputRoutableType, individualCrosspointCommand);
                }
                else
                {
                    // An existing crosspoint is updated in place, so a repeated command does not
                    // create a duplicate.
                    if (targetConfig.GetCrosspoint(inputID, inputRoutableType, outputID, outputRoutableType) != null)
                    {
                        targetConfig.UpdateCrosspoint(inputID, inputRoutableType, outputID, outputRoutableType, attenuation, isMuted, crosspointType, individualCrosspointCommand);
                    }
                    else
                    {
                        targetConfig.AddCrosspoint(inputID, inputRoutableType, outputID, outputRoutableType, attenuation, isMuted, crosspointType, individualCrosspointCommand);
                    }
                }
            }
            else
            {

                //DEALING WITH BAD ROUTES

                //If they are trying to delete a crosspoint outside of CrossPartition, just leave it be.
                if (crosspointType == Common.Utahsystem.CrosspointType.None)
                {
                    // A delete that cannot be placed in a partition is ignored: no dialog is shown
                    // and no command is sent.
                    return;
                }


                //IF ROUTED
                if (!_userHasBeenWarnedOfBadCrosspoints)
                {
                    // Shares the warn-once flag with the ClearRow path, so one dialog covers both
                    // kinds of bad routing.
                    _userHasBeenWarnedOfBadCrosspoints = true;
                    C1MessageBox.Show(Resources.BadCrossPartitionRouteErrorString,
                       Resources.RoutingErrorDlgTitle,
                       MessageBoxButton.OK,
                       MessageBoxImage.Asterisk);
                }

                // The corrective command names the same input and output with CrosspointType None.
                // Attenuation and mute keep their defaults, so the device is asked to remove the
                // route rather than alter it.
                CMatrixCmd badRouteCommand = new CMatrixCmd();

                CCrosspoint badRouteCrosspoint = new CCrosspoint()
                {
                    InputChannelID = inputID,
                    InputRoutableType = (uint)inputRoutableType,
                    OutputChannelID = outputID,
                    OutputRoutableType = (uint)outputRoutableType,
                    CrosspointType = (ushort)Common.Utahsystem.CrosspointType.None
                };

                badRouteCommand.Crosspoint = badRouteCrosspoint;

                if (CommManager != null)
                {
                    CommManager.SendCommand(badRouteCommand);
                }

            }
        }

        /// <summary>
        /// Routing-type references move an input between output references. Exclusion-list
        /// references add or remove one entry on the matching reference. Every write is done with
        /// AllowSendingCommands off on the reference being changed.
        /// </summary>
        private void ProcessIncomingRefMatrixCommand(CMatrixCmd matrixCmd, AudioConfiguration targetConfig)
        {
            var outputRefsInTargetConfig = targetConfig.GetAllOutputRefPropObjs();
     
            if (matrixCmd.OutputRefCpt.OutputRefCrosspointType == (uint)CMatrixCmd.EOutputReferenceCrosspointType.Routing)
            {
                // Every output reference in the config is visited. Only the matching one adds the
                // input when Route is set, and all others delete it. For example, with references
                // A, B and C, routing mic 5 to B adds 5 to B and removes it from A and C. With
                // Route false, it is removed from all three.
                foreach (var outputRef in outputRefsInTargetConfig)
                {                   
                    outputRef.AllowSendingCommands = false;
                    if (matrixCmd.OutputRefCpt.Route && matrixCmd.OutputRefCpt.OutputRefPropsLocID.Equals(outputRef.LocationID))
                    {
                        outputRef.AddMicrophoneRef(matrixCmd.OutputRefCpt.InputChannelID, (Common.Utahsystem.RoutableType)matrixCmd.OutputRefCpt.InputRoutableType);
                    }
                    else
                    {
                        outputRef.DeleteMicrophoneRef(matrixCmd.OutputRefCpt.InputChannelID);
                    }
                    outputRef.AllowSendingCommands = true;
                }
                // The routing case is complete here and does not fall through to the
                // exclusion-list handling.
                return;
            }
            else // if its an exclusion list
            {
                // Other reference crosspoint types fall outside both branches and change nothing.
                if (matrixCmd.OutputRefCpt.OutputRefCrosspointType == (uint)CMatrixCmd.EOutputReferenceCrosspointType.ExclusionList)
                {
                    var outputRefsForThisOutput =
                        targetConfig.GetOutputRefPropObjsByOutputLocationID(matrixCmd.OutputRefCpt.OutputRefPropsLocID);

                    foreach (var outputRef in outputRefsInTargetConfig)
                    {
                        // Only the first reference whose LocationID equals the command's is
                        // changed. The break stops the search there.
                        if (matrixCmd.OutputRefCpt.OutputRefPropsLocID.Equals(outputRef.LocationID))
                        {
                            outputRef.AllowSendingCommands = false;
                            if (matrixCmd.OutputRefCpt.Route)
                            {
                                outputRef.AddExclusionListItem(matrixCmd.OutputRefCpt.InputChannelID, (Common.Utahsystem.RoutableType)matrixCmd.OutputRefCpt.InputRoutableType);
                            }
                            else
                            {
                                outputRef.DeleteExclusionListItem(matrixCmd.OutputRefCpt.InputChannelID);
                            }
                            outputRef.AllowSendingCommands = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the configuration a crosspoint belongs to. An explicit _audioConfig always wins.
        /// A single active partition is used without any containment check. Otherwise the first
        /// partition that contains the input is taken, and the output must lie in that same
        /// partition. With zero active partitions, null is returned.
        /// </summary>
        private AudioConfiguration IdentifyTargetConfiguration(List<Tuple<Subroom, AudioConfiguration, bool>> activePartitions, uint inputID, ERoutableType inputRoutableType, uint outputID, ERoutableType outputRoutableType)
        {
            AudioConfiguration targetConfig = null;

            //If we are in a debug window, they want to modify the active configuration.
            if (_audioConfig != null)
            {
                targetConfig = _audioConfig;
            }
            else
            {
                // With exactly one active partition, its configuration is returned even if the
                // input or output lies outside that subroom.
                if (activePartitions.Count == 1)
                {
                    targetConfig = activePartitions[0].Item2;
                }
                else
                {
                    foreach (var tuple in activePartitions)
                    {
                        // Device and DevicePort routables are checked with the device-resource
                        // containment test, and all other types with the logical-component test.
                        // The output gets the same split below.
                        if (inputRoutableType != ERoutableType.Device &&
                            inputRoutableType != ERoutableType.skb_RoutableTypeDevicePort)
                        {
                            if (!_physRoom.IsLogicalComponentContainedInSubroom(tuple.Item1.ID, inputID))
                            {
                                continue;
                            }
                            if (outputRoutableType != ERoutableType.Device &&
                            outputRoutableType != ERoutableType.skb_RoutableTypeDevicePort)
                            {
                                if (!_physRoom.IsLogicalComponentContainedInSubroom(tuple.Item1.ID, outputID))
                                {
                                    // Once a partition holds the input, an output outside it
                                    // returns null at once. Other partitions are not tried. For
                                    // example, input in A and output in B gives null, and
                                    // AttemptCrosspointCUD then reports a bad route.
                                    return null;
                                }
                            }
                            else
                            {
                                if (!_physRoom.IsDeviceResourceContainedInSubroom(tuple.Item1.ID, outputID))
                                {
                                    return null;
                                }
                            }
                            targetConfig = tuple.Item2;
                            break;
                        }
                        else
                        {
                            if (!_physRoom.IsDeviceResourceContainedInSubroom(tuple.Item1.ID, inputID))
                            {
                                continue;
                            }
                            if (outputRoutableType != ERoutableType.Device &&
                            outputRoutableType != ERoutableType.skb_RoutableTypeDevicePort)
                            {
                                if (!_physRoom.IsLogicalComponentContainedInSubroom(tuple.Item1.ID, outputID))
                                {
                                    return null;
                                }
                            }
                            else
                            {
                                if (!_physRoom.IsDeviceResourceContainedInSubroom(tuple.Item1.ID, outputID))
                                {
                                    return null;
                                }
                            }
                            targetConfig = tuple.Item2;
                            break;
                        }
                    }
                }
            }

            return targetConfig;
        }

        /// <summary>
        /// Two entry modes: a non-null setValue finds its gating group by the index in node 0,
        /// while a membership command finds it by GroupID. Returns false when no group is found.
        /// Otherwise it updates the first active configuration that holds properties for the group.
        /// </summary>
        public bool HandleGatingGroupMessage(CSetValue setValue, CGatingGroupMembership membershipCmd = null)
        {
            bool wasHandled = false;

            var tempRoom = _kernel.GetFirstPhysicalRoom();
            GatingGroup tmpGroup = null;
            if (setValue != null)
            {
                // Node 0's ObjectID is used as the gating group index, cast to int.
                tmpGroup = tempRoom.GetGatingGroupByIndex((int)setValue.LocationID.IDNode[0].ObjectID);
            }
            else
            {
                tmpGroup = tempRoom.GetGatingGroup(membershipCmd.GroupID);
            }
            if (tmpGroup == null)
            {
                return false;
            }
            //If _audioconfig is set, this is the gating group counter in an active crosspoint view
            //Simply apply these updates and don't do anything else
            if (_activeCrosspointAudioConfig != null)
            {
                // In the active crosspoint view a membership command reports true without being
                // applied. Only set-values reach the gating group properties there.
                if (setValue == null)
                {
                    return true;
                }
                _activeCrosspointAudioConfig.GetGatingGroupPropObj(tmpGroup.ID).SetValue(setValue);
                return true;
            }
            var activeConfigs = _activeSubroomConfigs.Where(tuple => tuple.Item3).Select(tuple => tuple.Item2).ToList();
            if (activeConfigs == null)
            {
                return false;
            }
            foreach (var config in activeConfigs)
            {
                // The loop stops at the first active configuration that has properties for this
                // group, so at most one configuration is updated per message.
                if (config.GetGatingGroupPropObj(tmpGroup.ID) != null)
                {
                    if (setValue != null)
                    {
                        //HACK HACK            
                        if ((uint)Constants.ERoomWideGatingPropertyID.edb_RoomWidePrioName == setValue.PropertyID)
                        {
                            // The priority-name property carries an indicator on/off status here.
                            // On is rewritten to LAST_PRI_MIC_LAST_ON and off to LAST_PRI_MIC_OFF,
                            // both re-encoded as C4t. Any other status is left as it is. The
                            // rewrite changes the incoming command's own ValueArray.
                            uint status = Convert.ToUInt32(C1Packet.BytesToObject(setValue.PropertyTypeID, setValue.ValueArray));

                            if (status == (uint)GatingGroupProps.EEnabledDisabled.edb_PriorityMic1IndicatorON)
                            {
                                setValue.ValueArray = C1Packet.ObjectToBytes(Constants.EDataType.mb_C1PacketDataTypeC4t, GatingGroupProps.LAST_PRI_MIC_LAST_ON);
                            }
                            else
                            {
                                if (status == (uint)GatingGroupProps.EEnabledDisabled.edb_PriorityMic1IndicatorOFF)
                                {
                                    setValue.ValueArray = C1Packet.ObjectToBytes(Constants.EDataType.mb_C1PacketDataTypeC4t, GatingGroupProps.LAST_PRI_MIC_OFF);
                                }
                            }
                        }
                        //end hack

                        config.GetGatingGroupPropObj(tmpGroup.ID).SetValue(setValue);
                        // Only the set-value path sets this flag. A membership update returns
                        // false even after a microphone was added or removed.
                        wasHandled = true;
                    }
                    else
                    {
                        var gatingGroupProps = config.GetGatingGroupPropObj(tmpGroup.ID);
                        if (gatingGroupProps == null)
                        {
                            break;
                        }
                        if (membershipCmd.AddToList)
                        {
                            // The microphone is identified by the ID of the configuration's
                            // property object at the command's location, not by a raw channel
                            // number.
                            gatingGroupProps.AddMicrophone(config.GetPropertyObject(membershipCmd.LocationID).ID);
                        }
                        else
                        {
                            gatingGroupProps.DeleteMicrophoneRef(config.GetPropertyObject(membershipCmd.LocationID).ID);
                        }
                    }
                    break;
                }
            }
            return wasHandled;
        }

        #region New Device Dialog Buttons for Dialog 20 Device
        /// <summary>
        /// Finds every PLink device attached to the device in node 0, then picks the Dialog20 whose
        /// VirtualConnectorIndex equals node 1's ObjectID. The value is applied to that device's
        /// RoomR object. With no devices, or no such Dialog20, nothing happens.
        /// </summary>
        private void IncomingDialog20DeviceProps(CSetValue setVal)
        {
            List<IPLinkDeviceProps> devices = _kernel.GetAllPLinkForDevice(setVal.LocationID.IDNode[0].ObjectID);
            if (devices.Count == 0)
            {
                return;
            }
            IPLinkDeviceProps dialog20 = devices.Where(plDev => plDev.VirtualConnectorIndex == setVal.LocationID.IDNode[1].ObjectID && plDev.PLinkProductID == PlinkDeviceInfo.PlinkProductID.Dialog20).FirstOrDefault();
            if (dialog20 == null)
            {
                return;
            }
            (dialog20 as WDialog20DeviceProps).GetRoomRObject().SetValue(setVal.LocationID, setVal.PropertyID, C1Packet.BytesToObject(setVal.PropertyTypeID, setVal.ValueArray));
        }
        #endregion

        /// <summary>
        /// Each payload is applied either to the single channel at its location, through
        /// FindChannel, or to every member of a named group resolved in _physRoom. For group
        /// members, SetChannelId rewrites the command's location onto each member's own nodes.
        /// Channels that cannot be resolved are skipped.
        /// </summary>
        private void ApplyChannelFilterCmd(IRCommand irobj, bool ignoreSuccessStatus, bool checkForCrosspartitionErrors)
        {
            PhysicalRoom tempRoom = _physRoom;
            switch (irobj.PayloadType)
            {
                case Constants.EPayloadType.mb_C1PacketDataTypeMeter:
                    CMeterCmd meterCmd = irobj as CMeterCmd;
                    // Meter payloads always require SuccessStatus; the ignoreSuccessStatus
                    // argument is not consulted. Each meter entry resolves its own channel, so one
                    // payload can update many channels.
                    if (meterCmd != null && meterCmd.SuccessStatus)
                    {
                        foreach (CMeter meter in meterCmd.Meter)
                        {
                            IWPropertyChannel channel = FindChannel(meter.LocationID);
                            if (channel != null)
                            {
                                channel.SetMeter(meter);
                            }
                        }
                    }
                    break;
                case Constants.EPayloadType.mb_C1PacketDataTypeAudioPresence:
                    CAudioPresenceCmd audioPresenceCmd = irobj as CAudioPresenceCmd;
                    // Like meters, audio presence requires SuccessStatus and resolves a channel
                    // for each entry.
                    if (audioPresenceCmd != null && audioPresenceCmd.SuccessStatus)
                    {
                        foreach (CAudioPresence audioPresence in audioPresenceCmd.AudioPresence)
                        {
                            IWPropertyChannel channel = FindChannel(audioPresence.LocationID);
                            if (channel != null)
                            {
                                channel.SetAudioPresence(audioPresence);
                            }
                        }
                    }
                    break;
                case Constants.EPayloadType.mb_C1PacketDataTypeGatePresence:
                    CGatePresenceCmd gatePresenceCmd = irobj as CGatePresenceCmd;
                    // Gate presence follows the same rule: SuccessStatus required, with one
                    // channel lookup per entry.
                    if (gatePresenceCmd != null && gatePresenceCmd.SuccessStatus)
                    {
                        foreach (CGatePresence gatePresence in gatePresenceCmd.GatePresence)
                        {
                            IWPropertyChannel channel = FindChannel(gatePresence.LocationID);
                            if (channel != null)
                            {
                                channel.SetGatePresence(gatePresence);
                            }
                        }
                    }
                    break;
                case Constants.EPayloadType.mb_C1PacketDataTypeSetValue:
                    {
                        CSetValue setValCmd = irobj as CSetValue;
                        if (!String.IsNullOrEmpty(setValCmd.GroupName))
                        {
                            // With crosspartition checking on, a group whose members span
                            // partitions is dropped before any member changes. The caller sees no
                            // error beyond the dialog TempCheckGroupMembership may show.
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(setValCmd.GroupName))
                                {
                                    break;
                                }
                            }
                            ComponentGroup group = tempRoom.GetComponentGroup(setValCmd.GroupName);
                            foreach (uint Id in group.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(Id, tempRoom);
                                
                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false;
                                    // Each member gets the command's location with its leading
                                    // nodes replaced by the member's own, so the value lands on
                                    // that member's matching property.
                                    channel.SetValue(SetChannelId(setValCmd.LocationID, channel.LocationID), setValCmd.PropertyID, C1Packet.BytesToObject(setValCmd.PropertyTypeID, setValCmd.ValueArray));
                                    channel.AllowSendingCommands = true;
                                }
                            }
                        }
                        else
                        {
                            // this may be a room grouping command
                            if (setValCmd.LocationID.IDNode[0].Type == (uint)EIDType.edb_IDTypeGatingGroup)
                            {
                                // For gating-group locations, node 0's ObjectID is the gating
                                // group index. An unknown group returns, which has the same effect
                                // as break because nothing follows the switch.
                                GatingGroupProps tmp = FindGatingGroupPropsInActiveConfiguration(setValCmd.LocationID.IDNode[0].ObjectID);

                                if (tmp == null)
                                {
                                    return;
                                }
                                tmp.SetValue(setValCmd);

                                break;
                            }

                            // PLink-control locations go to matching Bluetooth expander
                            // properties. The break applies even when none matched, so these never
                            // reach the channel lookup.
                            if (setValCmd.LocationID.IDNode.Count() > 1 && setValCmd.LocationID.IDNode[1].Type == (uint)EIDType.edb_IDTypePLinkCtrlDeviceRoutable)
                            {
                                CBluetoothDeviceProps bluetoothDeviceProps = FindBluetoothDeviceProps(setValCmd.LocationID);
                                if (bluetoothDeviceProps != null)
                                {
                                    bluetoothDeviceProps.AllowSendingCommands = false;
                                    bluetoothDeviceProps.SetValue(setValCmd.LocationID, setValCmd.PropertyID, C1Packet.BytesToObject(setValCmd.PropertyTypeID, setValCmd.ValueArray));
                                    bluetoothDeviceProps.AllowSendingCommands = true;
                                }
                                break;
                            }

                            // The success test guards only the plain channel path. Group,
                            // gating-group and PLink-control set-values above are applied without
                            // it.
                            if (setValCmd == null || !(setValCmd.SuccessStatus || ignoreSuccessStatus)) { break; }
                            IWPropertyChannel channel = FindChannel(setValCmd.LocationID);
                            if (channel != null)
                            {
                                channel.AllowSendingCommands = false;
                            
                                // An empty ValueArray skips the write, but the channel is still
                                // found and its sending flag still toggled.
                                if (setValCmd.ValueArray.Length != 0)
                                {
                                    channel.SetValue(setValCmd.LocationID, setValCmd.PropertyID, C1Packet.BytesToObject(setValCmd.PropertyTypeID, setValCmd.ValueArray));
                                }
                                channel.AllowSendingCommands = true;
                            }
                        }
                    }
                    break;
                case Constants.EPayloadType.mb_C1PacketDataTypeClearFilter:
                    {
                        CClearFilter clearFilter = irobj as CClearFilter;
                        // ClearFilter requires SuccessStatus and does not honour
                        // ignoreSuccessStatus, unlike the other filter cases.
                        if (clearFilter == null || !clearFilter.SuccessStatus) { break; }
                        if (String.IsNullOrEmpty(clearFilter.GroupName))
                        {
                            IWPropertyChannel channel = FindChannel(clearFilter.LocationID);
                            if (channel != null)
                            {
                                channel.AllowSendingCommands = false;
                                // A filter is cleared by setting its PEQ filter type to 0.
                                // Frequency, gain and other values stay as they were.
                                channel.SetValue(clearFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, 0);
                                channel.AllowSendingCommands = true;
                            }
                        }
                        else
                        {
                            // The group is looked up before the crosspartition check, so a lookup
                            // failure surfaces even when the check would have rejected the
                            // command.
                            ComponentGroup group = tempRoom.GetComponentGroup(clearFilter.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(clearFilter.GroupName))
                                {
                                    break;
                                }
                            }
                            foreach (uint Id in group.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(Id, tempRoom);
                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false;
                                    channel.SetValue(SetChannelId(clearFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, 0);
                                    channel.AllowSendingCommands = true;
                                }
                            }
                        }
                    }
                    break;
                case Constants.EPayloadType.mb_C1PacketDataTypeCrossoverFilter:
                    {
                        CCrossoverFilterCmd crossoverFilter = irobj as CCrossoverFilterCmd;
                        if (crossoverFilter == null || !(crossoverFilter.SuccessStatus || ignoreSuccessStatus)) { break; }
                        if (String.IsNullOrEmpty(crossoverFilter.GroupName))
                        {
                            IWPropertyChannel channel = FindChannel(crossoverFilter.LocationID);
                            if (channel != null)
                            {
                                channel.AllowSendingCommands = false;
                                // Five properties are written in a fixed order: type, frequency,
                                // slope, subtype, then enable. All are written while sending is
                                // off.
                                channel.SetValue(crossoverFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, crossoverFilter.Type);
                                channel.SetValue(crossoverFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, crossoverFilter.Frequency);
                                channel.SetValue(crossoverFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqSlope, crossoverFilter.Slope);
                                channel.SetValue(crossoverFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterSubType, crossoverFilter.FilterSubType);
                                channel.SetValue(crossoverFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, crossoverFilter.Enable);
                                channel.AllowSendingCommands = true;
                            }
                        }
                        else
                        {
                            ComponentGroup group = tempRoom.GetComponentGroup(crossoverFilter.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(crossoverFilter.GroupName))
                                {
                                    break;
                                }
                            }
                            foreach (uint Id in group.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(Id, tempRoom);
                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false;
                                    channel.SetValue(SetChannelId(crossoverFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, crossoverFilter.Type);
                                    channel.SetValue(SetChannelId(crossoverFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, crossoverFilter.Frequency);
                                    channel.SetValue(SetChannelId(crossoverFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqSlope, crossoverFilter.Slope);
                                    channel.SetValue(SetChannelId(crossoverFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterSubType, crossoverFilter.FilterSubType);
                                    channel.SetValue(SetChannelId(crossoverFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, crossoverFilter.Enable);
                                    channel.AllowSendingCommands = true;
                                }
                            }
                        }
                    }
                    break;
                case Constants.EPayloadType.mb_C1PacketDataTypeHornFilter:
                    {
                        CHornFilterCmd receiverFilter = irobj as CHornFilterCmd;
                        if (receiverFilter == null || !(receiverFilter.SuccessStatus || ignoreSuccessStatus)) { break; }
                        if (String.IsNullOrEmpty(receiverFilter.GroupName))
                        {
                            IWPropertyChannel channel = FindChannel(receiverFilter.LocationID);
                            if (channel != null)
                            {
                                channel.AllowSendingCommands = false;
                                // The filter type is not taken from the command. It is always set
                                // to the shelving FixedEar type, followed by frequency and enable.
                                channel.SetValue(receiverFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, (byte)CShelvingFilterCmd.EShelvingFilterType.esskb_PEQFilterTypeFixedEar);
                                channel.SetValue(receiverFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, receiverFilter.Frequency);
                                channel.SetValue(receiverFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, receiverFilter.Enable);
                                channel.AllowSendingCommands = true;
                            }
                        }
                        else
                        {
                            ComponentGroup group = tempRoom.GetComponentGroup(receiverFilter.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(receiverFilter.GroupName))
                                {
                                    break;
                                }
                            }
                            foreach (uint Id in group.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(Id, tempRoom);
                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false;
                                    channel.SetValue(SetChannelId(receiverFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, (byte)CShelvingFilterCmd.EShelvingFilterType.esskb_PEQFilterTypeFixedEar);
                                    channel.SetValue(SetChannelId(receiverFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, receiverFilter.Frequency);
                                    channel.SetValue(SetChannelId(receiverFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, receiverFilter.Enable);
                                    channel.AllowSendingCommands = true;
                                }
                            }
                        }
                    }
                    break;
                case Constants.EPayloadType.mb_C1PacketDataTypeNotchFilter:
                    {
                        CNotchFilterCmd notchFilter = irobj as CNotchFilterCmd;
                        if (notchFilter == null || !(notchFilter.SuccessStatus || ignoreSuccessStatus)) { break; }
                        if (String.IsNullOrEmpty(notchFilter.GroupName))
                        {
                            IWPropertyChannel channel = FindChannel(notchFilter.LocationID);
                            if (channel != null)
                            {
                                channel.AllowSendingCommands = false;
                                // Notch commands always set the PEQ Notch type, then frequency,
                                // bandwidth and enable.
                                channel.SetValue(notchFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, (byte)CPeqFilterCmd.EPEQFilterType.esskb_PEQFilterTypeNotch);
                                channel.SetValue(notchFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, notchFilter.Frequency);
                                channel.SetValue(notchFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqBandwidth, notchFilter.Bandwidth);
                                channel.SetValue(notchFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, notchFilter.Enable);
                                channel.AllowSendingCommands = true;
                            }
                        }
                        else
                        {
                            ComponentGroup group = tempRoom.GetComponentGroup(notchFilter.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(notchFilter.GroupName))
                                {
                                    break;
                                }
                            }
                            foreach (uint Id in group.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(Id, tempRoom);
                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false;
                                    channel.SetValue(SetChannelId(notchFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, (byte)CPeqFilterCmd.EPEQFilterType.esskb_PEQFilterTypeNotch);
                                    channel.SetValue(SetChannelId(notchFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, notchFilter.Frequency);
                                    channel.SetValue(SetChannelId(notchFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqBandwidth, notchFilter.Bandwidth);
                                    channel.SetValue(SetChannelId(notchFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, notchFilter.Enable);
                                    channel.AllowSendingCommands = true;
                                }
                            }
                        }
                    }
                    break;
                case Constants.EPayloadType.mb_C1PacketDataTypePassFilter:
                    {
                        CPassFilterCmd passFilter = irobj as CPassFilterCmd;
                        if (passFilter == null || !(passFilter.SuccessStatus || ignoreSuccessStatus)) { break; }
                        if (String.IsNullOrEmpty(passFilter.GroupName))
                        {
                            IWPropertyChannel channel = FindChannel(passFilter.LocationID);
                            if (channel != null)
                            {
                                channel.AllowSendingCommands = false;
                                // Pass filters take their type from the command and write type,
                                // frequency and enable.
                                channel.SetValue(passFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, passFilter.Type);
                                channel.SetValue(passFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, passFilter.Frequency);
                                channel.SetValue(passFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, passFilter.Enable);
                                channel.AllowSendingCommands = true;
                            }
                        }
                        else
                        {
                            ComponentGroup group = tempRoom.GetComponentGroup(passFilter.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(passFilter.GroupName))
                                {
                                    break;
                                }
                            }
                            foreach (uint Id in group.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(Id, tempRoom);
                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false;
                                    channel.SetValue(SetChannelId(passFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, passFilter.Type);
                                    channel.SetValue(SetChannelId(passFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, passFilter.Frequency);
                                    channel.SetValue(SetChannelId(passFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, passFilter.Enable);
                                    channel.AllowSendingCommands = true;
                                }
                            }
                        }
                    }
                    break;
                case Constants.EPayloadType.mb_C1PacketDataTypePeqFilter:
                    {
                        CPeqFilterCmd peqFilter = irobj as CPeqFilterCmd;
                        if (peqFilter == null || !(peqFilter.SuccessStatus || ignoreSuccessStatus)) { break; }
                        if (String.IsNullOrEmpty(peqFilter.GroupName))
                        {
                            IWPropertyChannel channel = FindChannel(peqFilter.LocationID);
                            if (channel != null)
                            {
                                channel.AllowSendingCommands = false;
                                // PEQ commands always set the Peak type, then frequency, gain,
                                // bandwidth and enable.
                                channel.SetValue(peqFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, (byte)CPeqFilterCmd.EPEQFilterType.esskb_PEQFilterTypePeak);
                                channel.SetValue(peqFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, peqFilter.Frequency);
                                channel.SetValue(peqFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterGain, peqFilter.FilterGain);
                                channel.SetValue(peqFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqBandwidth, peqFilter.Bandwidth);
                                channel.SetValue(peqFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, peqFilter.Enable);
                                channel.AllowSendingCommands = true;
                            }
                        }
                        else
                        {
                            ComponentGroup group = tempRoom.GetComponentGroup(peqFilter.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(peqFilter.GroupName))
                                {
                                    break;
                                }
                            }
                            foreach (uint Id in group.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(Id, tempRoom);
                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false;
                                    channel.SetValue(SetChannelId(peqFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, (byte)CPeqFilterCmd.EPEQFilterType.esskb_PEQFilterTypePeak);
                                    channel.SetValue(SetChannelId(peqFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, peqFilter.Frequency);
                                    channel.SetValue(SetChannelId(peqFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterGain, peqFilter.FilterGain);
                                    channel.SetValue(SetChannelId(peqFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqBandwidth, peqFilter.Bandwidth);
                                    channel.SetValue(SetChannelId(peqFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, peqFilter.Enable);
                                    channel.AllowSendingCommands = true;
                                }
                            }
                        }
                    }
                    break;
                case Constants.EPayloadType.mb_C1PacketDataTypeShelvingFilter:
                    {
                        CShelvingFilterCmd shelvingFilter = irobj as CShelvingFilterCmd;
                        if (shelvingFilter == null || !(shelvingFilter.SuccessStatus || ignoreSuccessStatus)) { break; }
                        if (String.IsNullOrEmpty(shelvingFilter.GroupName))
                        {
                            IWPropertyChannel channel = FindChannel(shelvingFilter.LocationID);
                            if (channel != null)
                            {
                                channel.AllowSendingCommands = false;
                                // Shelving filters take their type from the command and write
                                // type, frequency, gain and enable.
                                channel.SetValue(shelvingFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, shelvingFilter.Type);
                                channel.SetValue(shelvingFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, shelvingFilter.Frequency);
                                channel.SetValue(shelvingFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterGain, shelvingFilter.FilterGain);
                                channel.SetValue(shelvingFilter.LocationID, (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, shelvingFilter.Enable);
                                channel.AllowSendingCommands = true;
                            }
                        }
                        else
                        {
                            ComponentGroup group = tempRoom.GetComponentGroup(shelvingFilter.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(shelvingFilter.GroupName))
                                {
                                    break;
                                }
                            }
                            foreach (uint Id in group.MemberIDs)
                            {
                                IWPropertyChannel channel = GetChannelObject(Id, tempRoom);
                                if (channel != null)
                                {
                                    channel.AllowSendingCommands = false;
                                    channel.SetValue(SetChannelId(shelvingFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterType, shelvingFilter.Type);
                                    channel.SetValue(SetChannelId(shelvingFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFrequency, shelvingFilter.Frequency);
                                    channel.SetValue(SetChannelId(shelvingFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqFilterGain, shelvingFilter.FilterGain);
                                    channel.SetValue(SetChannelId(shelvingFilter.LocationID, channel.LocationID), (uint)PropertyChannel.ERichPropertyID.EdbRichPropPeqEnableDisable, shelvingFilter.Enable);
                                    channel.AllowSendingCommands = true;
                                }
                            }
                        }
                    }
                    break;
                case Constants.EPayloadType.mb_C1PacketDataTypeFeedbackControl:
                    {
                        CFeedbackControl feedbackControl = irobj as CFeedbackControl;                        
                        if (feedbackControl == null || !(feedbackControl.SuccessStatus || ignoreSuccessStatus)) { break; }
                        if (String.IsNullOrEmpty(feedbackControl.GroupName))
                        {
                            // Only channels implementing IHaveWFeedbackElimination are affected,
                            // and only the ReinstateNotch command acts. Other feedback commands
                            // pass through unchanged.
                            IHaveWFeedbackElimination channel = FindChannel(feedbackControl.LocationID) as IHaveWFeedbackElimination;
                            if (channel != null)
                            {
                                if (feedbackControl.FeedbackCommand == (byte)Constants.EFeedbackCommand.edb_FeedbackReinstateNotch)
                                {
                                    foreach (CFeedbackNotch fbNotch in channel.WFeedbackElimination.FeedbackNotch)
                                    {
                                        // Every existing notch is first reset to type None, so
                                        // notches missing from the command end up cleared.
                                        fbNotch.Filter.FilterType = (byte)CPeqFilterCmd.EPEQFilterType.esskb_PEQFilterTypeNone;

                                    }

                                    foreach (CFeedbackNotch fbNotch in feedbackControl.FeedbackNotch)
                                    {
                                        // Notch indices are 1-based. For example, a notch with
                                        // Index 3 replaces slot 2.
                                        channel.WFeedbackElimination.FeedbackNotch[fbNotch.Index - 1] = fbNotch;
                                    }
                                    // The change event fires once, after the reset and every
                                    // replacement, so listeners see the complete notch set.
                                    channel.WFeedbackElimination.RaiseFeedbackNotchChanged();
                                }
                            }
                        }
                        else
                        {
                            ComponentGroup group = tempRoom.GetComponentGroup(feedbackControl.GroupName);
                            if (checkForCrosspartitionErrors)
                            {
                                if (!TempCheckGroupMembership(feedbackControl.GroupName))
                                {
                                    break;
                                }
                            }
                            foreach (uint Id in group.MemberIDs)
                            {
                                // Members that do not implement IHaveWFeedbackElimination, or that
                                // cannot be resolved, are skipped.
                                IHaveWFeedbackElimination channel = GetChannelObject(Id, tempRoom) as IHaveWFeedbackElimination;
                                if (channel != null)
                                {
                                    if (feedbackControl.FeedbackCommand == (byte)Constants.EFeedbackCommand.edb_FeedbackReinstateNotch)
                                    {
                                        foreach (CFeedbackNotch fbNotch in channel.WFeedbackElimination.FeedbackNotch)
                                        {
                                            fbNotch.Filter.FilterType = (byte)CPeqFilterCmd.EPEQFilterType.esskb_PEQFilterTypeNone;

                                        }

                                        foreach (CFeedbackNotch fbNotch in feedbackControl.FeedbackNotch)
                                        {
                                            channel.WFeedbackElimination.FeedbackNotch[fbNotch.Index - 1] = fbNotch;
                                        }
                                        channel.WFeedbackElimination.RaiseFeedbackNotchChanged();
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// With an explicit _audioConfig, the ID is resolved to a routable in the given room and
        /// looked up there. Otherwise the first active partition that holds a property object for
        /// it is used.
        /// </summary>
        private IWPropertyChannel GetChannelObject(uint id, PhysicalRoom physRoom)
        {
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

        private bool TempCheckGroupMembership(string groupName)
        {
            // With no active partitions there is nothing to cross, so every group passes.
            if (_activeSubroomConfigs.Where(r => r.Item3).ToList()
                .Count == 0)
            {
                return true;
            }

            _groupErrorCounter++;
            foreach (var tuple in _activeSubroomConfigs.Where(r => r.Item3))
            {
                // Passes when every member of the group lies in any one active subroom.
                if (_physRoom.AllGroupMembersInSpecificSubroom(tuple.Item1.ID, groupName))
                {
                    _lastGroupErrorName = "";
                    _groupErrorCounter--;
                    return true;
                }
            }

            // A repeat failure for the same group stays silent. For example, group G spanning
            // partitions A and B shows a dialog once, and later G commands return false quietly
            // until some check passes and clears the stored name.
            if (groupName == _lastGroupErrorName)
            {
                _groupErrorCounter--;
                return false;
            }

            // The dialog names the group and the corrective step. The group name is then stored,
            // so the next failure for it is suppressed.
            C1MessageBox.Show(Resources.IssueStr + " " + groupName + " : " + Resources.MembersOfThisGroupAreInDifferentPartitions + "\n\n" +
                                  Resources.SolutionStr + " " + Resources.ToCorrectRunPresetInEachPartition,
                Resources.Error);
            _lastGroupErrorName = groupName;
            _groupErrorCounter--;
            return false;
        }

        /// <summary>
        /// Resolves the ID to a routable in _physRoom and returns the first active configuration's
        /// property object for it. Order follows _activeSubroomConfigs.
        /// </summary>
        private IWPropertyChannel FindChannelRoutable(uint id)
        {
            IRoutable routable = _physRoom.GetIRoutableObject(id);
            IWPropertyChannel channel = null;
            foreach (var tuple in _activeSubroomConfigs.Where(r => r.Item3))
            {
               channel = tuple.Item2.GetPropertyObject(routable);

                if (channel != null)
                {
                    return channel;
                }
            }
            return null;
        }

        /// <summary>
        /// Lookup order: fewer than two nodes gives null. Next comes the nested dictionary, unless
        /// node 1 is device-routable, PLinkUnDef or MgmtInfoPlinkPort. Then comes the PLink scan
        /// for PLink control or net nodes, and last _activeCrosspointAudioConfig.
        /// </summary>
        private IWPropertyChannel FindChannel(CLocationID locationID)
        {
            if (locationID.IDNode.Length < 2)
            {
                return null;
            }

            if (_activeChannelLookupDictionary.Count > 0 &&
                locationID.IDNode[1].Type != (uint)EIDType.edb_IDTypeDeviceRoutable &&
                locationID.IDNode[1].Type != (uint)EIDType.edb_IDTypePLinkUnDef && //this is the second location of a setvalue command, which in some cases is a remote path to the device.
                locationID.IDNode[1].Type != (uint)EIDType.edb_IDTypeMgmtInfoPlinkPort &&
                _activeChannelLookupDictionary.ContainsKey(locationID.IDNode[0].Type) &&
                _activeChannelLookupDictionary[locationID.IDNode[0].Type].ContainsKey(locationID.IDNode[0].ObjectID) &&
                _activeChannelLookupDictionary[locationID.IDNode[0].Type][locationID.IDNode[0].ObjectID].ContainsKey(locationID.IDNode[1].Type) &&
                _activeChannelLookupDictionary[locationID.IDNode[0].Type][locationID.IDNode[0].ObjectID][locationID.IDNode[1].Type].ContainsKey(locationID.IDNode[1].ObjectID))
            {
                return _activeChannelLookupDictionary[locationID.IDNode[0].Type][locationID.IDNode[0].ObjectID][locationID.IDNode[1].Type][locationID.IDNode[1].ObjectID];
            }

            try
            {
                if (_activePlinkChannelLookupDictionary.Count > 0)
                {
                    // When the PLink dictionary has entries, a PLink-control or PLink-net location
                    // returns the scan result even when it is null. The crosspoint configuration
                    // below is not tried for those locations.
                    if (locationID.IDNode[1].Type == (uint)EIDType.edb_IDTypePLinkCtrlDeviceRoutable || //HCONNECT LINE
                        locationID.IDNode[1].Type == (uint)EIDType.edb_IDTypePLinkNetDeviceRoutable) //BLUETOOTH
                    {
                        //This is a hack since if a single PLink Remote device (HConnect) is used between two instances of a device,
                        // then we have two different location ids. These line id types are 3: We'll just ignore type 2.
                        return
                        (from item in _activePlinkChannelLookupDictionary.Keys
                         where
                             item.IDNode[0].Equals(locationID.IDNode[0]) &&
                             item.IDNode[1].Equals(locationID.IDNode[1]) &&
                             item.IDNode[2].Equals(locationID.IDNode[2])
                         select _activePlinkChannelLookupDictionary[item]).FirstOrDefault();
                    }
                }
            }
            catch
            {
                // A key or location with fewer than three nodes makes the scan throw. That is
                // caught here and treated as no match.
                return null;
            }

            //Allow virtual audio products, non3 line LS line closest lookup processing path.
            if (_activeCrosspointAudioConfig != null)
            {
                IWPropertyChannel channelTmp = _activeCrosspointAudioConfig.GetPropertyObject(locationID);
                if (channelTmp != null)
                {
                    return channelTmp;
                }
            }

            return null;
        }

        /// <summary>
        /// Searches active partitions whose subroom has a gating group at this index and returns
        /// that configuration's properties. Without such a partition, _activeCrosspointAudioConfig
        /// is used.
        /// </summary>
        private GatingGroupProps FindGatingGroupPropsInActiveConfiguration(uint parentGatingGroupIndex)
        {
            foreach (var config in _activeSubroomConfigs)
            {
                if (config.Item3)
                {
                    if (config.Item1.GetGatingGroupByIndex(parentGatingGroupIndex) != null)
                    {
                        return config.Item2.GetGatingGroupPropObjByGatingGroupIndex(parentGatingGroupIndex);
                    }
                }
            }

            return _activeCrosspointAudioConfig.GetGatingGroupPropObjByGatingGroupIndex(parentGatingGroupIndex);            
        }

        /// <summary>
        /// Matches allocated Bluetooth expander PLink devices on both Type and ObjectID of the
        /// first two nodes. A device that is not WBluetoothDeviceProps, or no match at all, gives
        /// null through the as-cast and ?. chain.
        /// </summary>
        private CBluetoothDeviceProps FindBluetoothDeviceProps(CLocationID locationID)
        {
            return (_kernel.GetAllocatedPLinkDevices(PlinkDeviceInfo.PlinkProductID.Bluetooth_Expander).Where(r => r.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID && r.LocationID.IDNode[0].Type == locationID.IDNode[0].Type && r.LocationID.IDNode[1].ObjectID == locationID.IDNode[1].ObjectID && r.LocationID.IDNode[1].Type == locationID.IDNode[1].Type).FirstOrDefault() as WBluetoothDeviceProps)?.GetRoomRObject();
        }

        /// <summary>
        /// Builds a location holding only the first size nodes, each copied into a new CIDNode.
        /// TotalSize is recomputed from the payload header because the node count changed. For
        /// example, a three-node location shrunk to 2 keeps nodes 0 and 1. A null or shorter
        /// location throws.
        /// </summary>
        private static CLocationID ShrinkLocID(CLocationID locationID, int size)
        {
            if (locationID == null || locationID.IDNode.Length < size)
            {
                throw new Exception("size must be >= locationID node length");
            }
            CLocationID newLocId = new CLocationID(locationID);
            newLocId.IDNode = new CIDNode[size];
            for (int i = 0; i < size; ++i)
            {
                CIDNode newIDNode = new CIDNode();
                newIDNode.Type = locationID.IDNode[i].Type;
                newIDNode.ObjectID = locationID.IDNode[i].ObjectID;
                newLocId.IDNode[i] = newIDNode;
            }
            C1Packet.SPayload data;
            newLocId.GetPayloadData(out data);
            newLocId.TotalSize = data.Header.PayloadLength;
            return newLocId;
        }

        /// <summary>
        /// Starts from a copy of the command's location and overwrites its leading nodes with the
        /// channel's Type and ObjectID, keeping any trailing nodes. For example, command [dev1,
        /// ch4, peq2] and channel [dev1, ch7] give [dev1, ch7, peq2]. A command location with no
        /// nodes returns the channel's location itself.
        /// </summary>
        private static CLocationID SetChannelId(CLocationID setValueLocationId, CLocationID channelLocationId)
        {
            CLocationID newLocationId = new CLocationID(setValueLocationId);
            if (newLocationId != null && channelLocationId != null && newLocationId.IDNode.Length >= 2 && channelLocationId.IDNode.Length >= 2)
            {
                for (int i = 0; i < channelLocationId.IDNode.Length; i++)
                {
                    newLocationId.IDNode[i].ObjectID = channelLocationId.IDNode[i].ObjectID;
                    newLocationId.IDNode[i].Type = channelLocationId.IDNode[i].Type;
                }
            }
            else if(newLocationId != null && newLocationId.IDNode.Length == 0)
            {
                return channelLocationId;
            }
            return newLocationId;
        }
    }
}
