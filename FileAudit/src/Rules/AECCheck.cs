/*
 * Audits the echo cancellation setup of each room's microphone channels, one audio preset at a
 * time, and reports each problem through OnIssueFound. Validate walks physical rooms, their
 * subrooms and each subroom's presets. With a kernel wrapper only active partitions are audited;
 * without one, only available subrooms. For every AEC channel it reads the echo cancel flag,
 * nonlinear processing and gate mode from the preset, then checks output references and gating
 * groups. It then builds an input-to-output graph from the preset's crosspoints and, for each path
 * from a mic to a discrete mic output, warns when a referencing output does not exclude a channel
 * on that path.
 */
using static FileAudit.Helper.Algorithms;
using FileAudit.Interfaces;
using FileAudit.Model;
using Common.Enumerations;
using static Common.Utahsystem;
using CommonResources.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using Crosspoint = Model.Crosspoint;
using RmrProtocol_V10;
using Model;
using Model.Interfaces;
using static Model.Kernel;

namespace FileAudit.Rules
{
    /// <summary>
    /// Rule for the microphone audit group. Findings are delivered only by raising OnIssueFound, so
    /// a caller has to subscribe before calling Validate.
    /// </summary>
    class AECCheck : BaseRule
    {
        #region ATTRIBUTES

        public override int ID { get { return 4; } }


        public override int Priority { get { return 2; } }


        public override string Name { get { return Resources.AECRules; } }


        public override AuditGroup Group { get { return AuditGroup.Microphone; } }

        #endregion

        #region EVENTS

        /// <summary>
        /// Raised by CreateNewIssue once for each issue. With no subscriber, issues are built and
        /// dropped.
        /// </summary>
        public override event EventHandler<Issue> OnIssueFound;
        #endregion


        #region METHODS

        /// <summary>
        /// Validates the echo cancellation settings of the room microphones and their paths to microphone outputs.
        /// </summary>
        /// <param name="payloads"></param>
        /// <returns></returns>
        public override bool Validate(object[] payloads)
        {
            // payloads[0] must be the Kernel and payloads[1] an IKernelWrapper or null. Any other
            // type makes these casts throw InvalidCastException.
            global::Model.Kernel wd = (global::Model.Kernel)payloads[0];
            List<global::Model.Device> devices = wd.GetAllDevicesByStackOrder();
            IKernelWrapper iKernelWrapper = (IKernelWrapper)payloads[1];

            foreach (PhysicalRoom physicalRoom in wd.GetPhysicalRoomList())
            {
                foreach (Subroom subroom in physicalRoom.GetAllSubrooms())
                {

                    // With a kernel wrapper, membership in the active partitions decides which
                    // subrooms are audited. Without one, the subroom's own IsAvailable flag
                    // decides.
                    if (iKernelWrapper != null)
                    {

                        var activeSubrooms = iKernelWrapper.GetActivePartitions();

                        // A null or empty active-partition list ends the subroom loop for this
                        // physical room, so none of its subrooms are audited. The next physical
                        // room runs the same query again.
                        if (activeSubrooms == null)
                        {
                            break;
                        }

                        if (activeSubrooms.Count < 1)
                        {
                            break;
                        }

                        // Subrooms that are not among the active partitions are skipped; the match
                        // is by ID on the tuple's first item.
                        if (!activeSubrooms.Any(t => t.Item1.ID == subroom.ID))
                        {
                            continue;
                        }

                    }
                    else if (!subroom.IsAvailable)
                    {
                        continue;
                    }

                    // The AEC channel list and the room's output references are built once per
                    // subroom and reused for every preset below.
                    List<LogicalComponent> allAECChannels = FilterAECChannels(physicalRoom.GetLogicalComponentsForSubroom(subroom.ID, ELogicalComponentType.All).ToList());
                    List<OutputRef> OutputRefList = physicalRoom.GetOutputRefs();

                    foreach (AudioConfiguration preset in subroom.GetAudioConfigurationList())
                    {
                        // Gating groups are read per preset, so the same mic can pass in one
                        // preset and fail in another.
                        List<GatingGroupProps> gatingGroupProps = preset.GetAllGatingGroupPropObj();

                        List<Crosspoint> allConnectedInputs = preset.GetAllCrosspoints();
                        Dictionary<uint, HashSet<uint>> graph = new Dictionary<uint, HashSet<uint>>();
                        // Distinct source IDs of all crosspoints in the preset. They are used both
                        // to build the graph and to pick the AEC channels that feed anything.
                        List<uint> allSendOnlyIDs = allConnectedInputs.Select(cp => cp.InputID).Distinct().ToList();

                        foreach (var aec in allAECChannels)
                        {
                            // A channel with no property object in this preset gets no setting
                            // checks, but it can still appear in the path checks below.
                            var propObj = preset.GetPropertyObject(aec.ID);

                            if (propObj != null)
                            {
                                // These defaults stay in place when the routable type matches no
                                // branch or the property object is not of the expected class. With
                                // echo cancel off and NLP 0, such a channel raises no setting
                                // issue.
                                var echoCancelEnable = false;
                                byte nonLinearProcessingValue = 0;
                                var outputRefExist = false;
                                byte gateMode = 0;

                                // Every microphone kind exposes the same three settings from its
                                // own property class. Plain microphones use EchoCancelEnable; the
                                // beamforming kinds use HDEchoCancelEnable.
                                if (aec.RoutableType == ERoutableType.Microphone)
                                {
                                    var micProps = propObj?.GetRoomRObject() as CMicrophone;

                                    if (micProps != null)
                                    {
                                        // ByteToBool returns null for any byte other than 0 or 1,
                                        // and casting that null to bool throws
                                        // InvalidOperationException.
                                        echoCancelEnable = (bool)ByteToBool(micProps.EchoCancelEnable);
                                        nonLinearProcessingValue = micProps.NonLinearProcessing;
                                        gateMode = micProps.Gate.GateMode;
                                    }
                                }
                                else if (aec.RoutableType == ERoutableType.BeamFormingMic)
                                {
                                    CBeamFormingMicrophone micProps = propObj?.GetRoomRObject() as CBeamFormingMicrophone;

                                    if (micProps != null)
                                    {
                                        echoCancelEnable = (bool)ByteToBool(micProps.HDEchoCancelEnable);
                                        nonLinearProcessingValue = micProps.NonLinearProcessing;
                                        gateMode = micProps.Gate.GateMode;
                                    }
                                }
                                else if (aec.RoutableType == ERoutableType.CTBeamFormingMicrophone)
                                {
                                    CCTBeamFormingMicrophone micProps = propObj?.GetRoomRObject() as CCTBeamFormingMicrophone;

                                    if (micProps != null)
                                    {
                                        echoCancelEnable = (bool)ByteToBool(micProps.HDEchoCancelEnable);
                                        nonLinearProcessingValue = micProps.NonLinearProcessing;
                                        gateMode = micProps.Gate.GateMode;
                                    }
                                }
                                else if (aec.RoutableType == ERoutableType.CTHBeamFormingMicrophone)
                                {
                                    CCTHBeamFormingMicrophone micProps = propObj?.GetRoomRObject() as CCTHBeamFormingMicrophone;

                                    if (micProps != null)
                                    {
                                        echoCancelEnable = (bool)ByteToBool(micProps.HDEchoCancelEnable);
                                        nonLinearProcessingValue = micProps.NonLinearProcessing;
                                        gateMode = micProps.Gate.GateMode;
                                    }
                                }
                                else if (aec.RoutableType == ERoutableType.CT2BeamFormingMicrophone)
                                {
                                    var micProps = propObj?.GetRoomRObject() as CCT2BeamFormingMicrophone;

                                    if (micProps != null)
                                    {
                                        echoCancelEnable = (bool)ByteToBool(micProps.HDEchoCancelEnable);
                                        nonLinearProcessingValue = micProps.NonLinearProcessing;
                                        gateMode = micProps.Gate.GateMode;
                                    }
                                }

                                // outputRefExist becomes true if any output reference in this
                                // preset lists the channel as a mic reference. References with no
                                // property object in the preset are passed over.
                                foreach (var reference in OutputRefList)
                                {
                                    global::Model.OutputReferenceProps outputRef;
                                    if (preset.GetCollectionOutputRefPropObjs().TryGetValue(reference.ID, out outputRef))
                                    {
                                        if (outputRef.ContainsMicRefID(aec.ID))
                                        {
                                            outputRefExist = true;
                                        }
                                    }
                                }

                                // With echo cancellation on, a missing referencing output gives an
                                // EC1000 warning. Independently, the gating check gives an EC1003
                                // error when no gating group has the mic as a member. If it is a
                                // member but its gate is not automatic, it gives an EC1004 error
                                // instead.
                                if (echoCancelEnable)
                                {
                                    if (!outputRefExist)
                                    {
                                        CreateNewIssue(physicalRoom, preset, subroom, aec.Name, string.Empty, aec.ID, EIssueType.Warning, EFileAuditErrorCode.EC1000, ViewType.ProcessingTabAdvancedMic, EFileAuditNavigationView.Audio);
                                    }

                                    if (!gatingGroupProps.Exists(group => group.MemberMicIDs.Contains(aec.ID)))
                                    {
                                        CreateNewIssue(physicalRoom, preset, subroom, aec.Name, string.Empty, aec.ID, EIssueType.Error, EFileAuditErrorCode.EC1003, ViewType.ProcessingTabMicGating, EFileAuditNavigationView.AudioMicGating);
                                    }
                                    else if (!ValidateMicGateIsAuto(gateMode))
                                    {
                                        CreateNewIssue(physicalRoom, preset, subroom, aec.Name, string.Empty, aec.ID, EIssueType.Error, EFileAuditErrorCode.EC1004, ViewType.ProcessingTabGating, EFileAuditNavigationView.AudioGating);
                                    }
                                }
                                else if (!echoCancelEnable && !ValidateNLPIsOff(nonLinearProcessingValue))
                                {
                                    // Reached with echo cancellation off and NLP set to any value
                                    // but 0. For example, NLP 2 makes ValidateNLPIsOff return
                                    // false, which raises the EC1001 warning.
                                    CreateNewIssue(physicalRoom, preset, subroom, aec.Name, string.Empty, aec.ID, EIssueType.Warning, EFileAuditErrorCode.EC1001, ViewType.ProcessingTabGating, EFileAuditNavigationView.AudioGating);
                                }
                            }                                                                                       
                        }

                        // Builds an adjacency map from each source ID to the set of its
                        // destination IDs. For example, crosspoints 5→9, 5→12 and 9→12 give {5:
                        // {9, 12}, 9: {12}}.
                        foreach (var inputID in allSendOnlyIDs)
                        {
                            foreach (Crosspoint crosspoint in allConnectedInputs.Where(cp => cp.InputID == inputID).ToList())
                            {
                                HashSet<uint> connectedOutputs;
                                if (graph.TryGetValue(crosspoint.InputID, out connectedOutputs))
                                {
                                    if (!connectedOutputs.Contains(crosspoint.OutputID))
                                    {
                                        connectedOutputs.Add(crosspoint.OutputID);
                                    }
                                }
                                else
                                {
                                    graph[crosspoint.InputID] = new HashSet<uint>() { crosspoint.OutputID };
                                }
                            }
                        }

                        // This starting dictionary is replaced by GetAllPaths through its out
                        // parameter on the first search.
                        Dictionary<uint, List<uint>> paths = new Dictionary<uint, List<uint>>();
                        // Only AEC channels that are the source of at least one crosspoint can
                        // start a path.
                        List<uint> connectedAECIDs = allAECChannels.Where(lc => allSendOnlyIDs.Contains(lc.ID)).Select(lc => lc.ID).ToList();
                        // Path targets are the discrete mic output channels of the same subroom.
                        List<uint> micOutputIDs = FilterMicOutputChannels(physicalRoom.GetLogicalComponentsForSubroom(subroom.ID, ELogicalComponentType.All).ToList()).Select(lc => lc.ID).ToList();

                        foreach (var micOut in connectedAECIDs)
                        {
                            foreach (var output in micOutputIDs)
                            {
                                // Fills paths with the routes found in the graph from micOut to
                                // output; each value is a list of channel IDs.
                                DirectedGraph.GetAllPaths(graph, micOut, output, out paths);

                                foreach (KeyValuePair<uint, List<uint>> dictionaryPair in paths)
                                {
                                    var path = dictionaryPair.Value.ToList();

                                    // Only DEFAULT-type output references attached to this output
                                    // are checked against the path.
                                    var allrefs = OutputRefList.Where(oRef => oRef.OutputLogicalCompID == output && oRef.OutputRefType == EOutputRefType.DEFAULT).ToList();
                                    var component = physicalRoom.GetLogicalComponent(micOut);

                                    // Every channel on the path except the output is tested. A
                                    // two-element path tests its non-output element, which can be
                                    // the mic itself; longer paths skip the mic and test only the
                                    // other channels. For example, a path holding 5, 9 and 12,
                                    // from mic 5 to output 12, tests only 9.
                                    foreach (var channelID in path)
                                    {
                                        if (channelID != output)
                                        {
                                            if (path.Count == 2)
                                            {
                                                foreach (var oRef in allrefs)
                                                {
                                                    var outObj = preset.GetOutputRefPropObj(oRef.ID);

                                                    // Gives an EC1002 warning when a reference lists
                                                    // this mic but does not exclude the channel. One
                                                    // issue is raised per matching reference and
                                                    // channel, so one mic can be reported several times
                                                    // in a preset.
                                                    if (!outObj.ContainsExclusionListID(channelID) && outObj.ContainsMicRefID(micOut))
                                                    {
                                                        // With no logical component found for the mic ID,
                                                        // nothing is reported.
                                                        if (component != null)
                                                        {
                                                            CreateNewIssue(physicalRoom, preset, subroom, component.Name, string.Empty, component.ID, EIssueType.Warning, EFileAuditErrorCode.EC1002, ViewType.ProcessingTabAdvancedMic, EFileAuditNavigationView.Audio);
                                                        }
                                                    }
                                                }
                                            }
                                            else if (path.Count > 2 && channelID != micOut)
                                            {
                                                foreach (var oRef in allrefs)
                                                {
                                                    var outputObject = preset.GetOutputRefPropObj(oRef.ID);

                                                    if (!outputObject.ContainsExclusionListID(channelID) && outputObject.ContainsMicRefID(micOut))
                                                    {
                                                        if (component != null)
                                                        {
                                                            CreateNewIssue(physicalRoom, preset, subroom, component.Name, string.Empty, component.ID, EIssueType.Warning, EFileAuditErrorCode.EC1002, ViewType.ProcessingTabAdvancedMic, EFileAuditNavigationView.Audio);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                                // Called after every mic/output pair, so each GetAllPaths search
                                // starts from cleared graph data.
                                DirectedGraph.ClearGraphData();
                            }
                        }
                    }
                }
            }
            // Always returns true; callers receive findings only through OnIssueFound.
            return true;
        }

        #region PRIVATE METHODS

        /// <summary>
        /// Validates whether the mics gate value is set to automatic.
        /// </summary>
        /// <param name="gateMode"></param>
        /// <returns></returns>
        private bool ValidateMicGateIsAuto(byte gateMode)
        {
            // Only gate mode 1 counts as automatic. Modes 0, 2 and 3, and any other value, fail.
            switch (gateMode)
            {
                case 0:
                case 2:
                case 3:
                    return false;

                case 1:
                    return true;

                default:
                    return false;
            }
        }


        /// <summary>
        /// Validates whether the mics Nonlinear Processing value is set to off.
        /// </summary>
        /// <param name="NLPValue"></param>
        /// <returns></returns>
        private bool ValidateNLPIsOff(byte NLPValue)
        {
            // Only 0 counts as off. Every other value, listed or not, fails.
            switch (NLPValue)
            {
                case 0:
                    return true;

                case 1:
                case 2:
                case 3:
                    return false;

                default:
                    return false;

            }
        }


        /// <summary>
        /// Filters out the physical room logical components list for physical components of room mic type.
        /// </summary>
        /// <param name="logicalComponents"></param>
        /// <returns></returns>
        private List<LogicalComponent> FilterAECChannels(List<LogicalComponent> logicalComponents)
        {
            // Keeps internal-input channels and the four beamforming logical types; Validate
            // treats these as the AEC channels. Each channel's RoutableType later selects which
            // property class is read.
            return new List<LogicalComponent>(logicalComponents.Where(lg => (lg.LogicalComponentType == ELogicalComponentType.AUDIO_INTERNAL_IN || lg.LogicalComponentType == ELogicalComponentType.BeamformingMic2 || lg.LogicalComponentType == ELogicalComponentType.CTBeamFormingMicrophone || lg.LogicalComponentType == ELogicalComponentType.CTHBeamFormingMicrophone || lg.LogicalComponentType == ELogicalComponentType.CT2BeamFormingMicrophone)));
        }


        /// <summary>
        /// Filters out the physical room logical components list for physical components of room out type.
        /// </summary>
        /// <param name="logicalComponents"></param>
        /// <returns></returns>
        private List<LogicalComponent> FilterMicOutputChannels(List<LogicalComponent> logicalComponents)
        {
            // Keeps only DiscreteMicOutput channels, which are the end points of the path search.
            return new List<LogicalComponent>(logicalComponents.Where(lg => (lg.LogicalComponentType == ELogicalComponentType.DiscreteMicOutput || lg.LogicalComponentType == ELogicalComponentType.DiscreteMicOutput)));
        }


        /// <summary>
        /// Creates an Issue with the given name of the object and its id.
        /// </summary>
        /// <param name="physicalRoom"></param>
        /// <param name="preset"></param>
        /// <param name="subroom"></param>
        /// <param name="objectName"></param>        
        /// <param name="secondaryObjectName"></param>
        /// <param name="objectID"></param>
        /// <param name="type"></param>
        /// <param name="code"></param>
        /// <param name="viewType"></param>
        /// <param name="eFileAuditNavigationView"></param>
        private void CreateNewIssue(PhysicalRoom physicalRoom, AudioConfiguration preset, Subroom subroom, string objectName, string secondaryObjectName, uint objectID, EIssueType type, EFileAuditErrorCode code, ViewType viewType, EFileAuditNavigationView eFileAuditNavigationView)
        {
            // Builds a room-scoped issue, with 0 and an empty string where ConfiguredSFB passes a
            // device ID and name. The short and full descriptions come from the code's integer
            // value and its enum name.
            var issue = new FileAudit.Model.Issue(type 
                                                  , 0
                                                  , string.Empty 
                                                  , physicalRoom.ID
                                                  , subroom.ID
                                                  , preset.ID 
                                                  , subroom.Name 
                                                  , preset.Name 
                                                  , objectName
                                                  , secondaryObjectName
                                                  , objectID
                                                  , "Short desc - Error : " + ((int)code).ToString()
                                                  , "Full desc : CODE = " + code.ToString()
                                                  , Group
                                                  , code
                                                  , this
                                                  , viewType
                                                  , eFileAuditNavigationView);

            OnIssueFound?.Invoke(this, issue);
        }
        #endregion

        /// <summary>
        /// Maps 0 to false, 1 to true and every other byte to null.
        /// </summary>
        private bool? ByteToBool(byte value)
        {
            switch (value)
            {
                case 0:
                    return false;

                case 1:
                    return true;

                default:
                    return null;
             }
        }
        #endregion
    }
}
