/*
 * Audits every audio preset in each physical room's subrooms and reports problems as Issue objects
 * through the OnIssueFound event. Validate checks either the active partitions from the kernel
 * wrapper or, with no wrapper, the subrooms marked available, and runs six checks on each of their
 * presets. Only the invalid-crosspoint check changes data, deleting crosspoints on the UI
 * dispatcher. The other checks read crosspoints, channels, mixer blocks and logical components and
 * pass findings to CreateNewIssue. The circular-routing check turns crosspoints into a graph of
 * Node objects and reports devices on loops found by DirectedGraphHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common.Enumerations;
using static Common.Utahsystem;
using FileAudit;
using FileAudit.Interfaces;
using FileAudit.Model;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;

namespace FileAudit.Rules
{
    class PresetCheck : BaseRule
    {
        public uint _nextPipeInOutID = 1;

        public override int ID { get { return (int)EFileAuditRule.Rule_PresetCheck; } }

        public override int Priority { get { return 1; } }

        public override string Name { get { return CommonResources.Properties.Resources.PresetRules; } }

        /// <summary>
        /// Group is also stamped into every Issue built by CreateNewIssue.
        /// </summary>
        public override AuditGroup Group { get { return AuditGroup.Preset; } }

        /// <summary>
        /// Issues reach callers only through this event.
        /// </summary>
        public override event EventHandler<Issue> OnIssueFound;

        /// <summary>
        /// Expects payloads[0] to be a Kernel and payloads[1] an IKernelWrapper, which may be null;
        /// a missing index or wrong type throws. Always returns true, so results come only from
        /// raised issues.
        /// </summary>
        public override bool Validate(params object[] payloads)
        {
            Kernel kernel = (Kernel)payloads[0];
            IKernelWrapper kernelWrapper = (IKernelWrapper)payloads[1];

            var rooms = kernel.GetPhysicalRoomList();

            foreach (var physRoom in rooms)
            {
                var subrooms = physRoom.GetAllSubrooms();

                foreach (var subroom in subrooms)
                {
                    if (kernelWrapper != null)
                    {
                        // Active partitions are fetched again for every subroom and matched by ID
                        // on each tuple's Item1.
                        var activeSubrooms = kernelWrapper.GetActivePartitions();

                        // A null or empty partition list ends the subroom loop for the whole room,
                        // not just this subroom, and moves on to the next room.
                        if (activeSubrooms == null)
                            break;

                        else if (activeSubrooms.Count < 1)
                            break;
                        else if (!activeSubrooms.Any(t => t.Item1.ID == subroom.ID))
                            continue;
                    }
                    else if (!subroom.IsAvailable)
                        continue;

                    // Checks run per preset in this order; ValidateInvalidCrospoint comes first
                    // and is the only one that deletes crosspoints, so its removals precede the
                    // other checks' reads.
                    foreach (var preset in subroom.GetAudioConfigurationList())
                    {
                        ValidateInvalidCrospoint(physRoom, subroom, preset);
                        ValidateCrosspointsInPreset(physRoom, subroom, preset);
                        ValidateChannelHaveNoRoute(physRoom, subroom, preset);
                        ValidateReferences(physRoom, subroom, preset);
                        ValidateCircularRouting(physRoom, subroom, preset);
                        ValidateCustomReferenceCT2SoundReinforcement(kernel, physRoom, subroom, preset);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Each CT2 voice-lift component of the subroom is checked against the first crosspoint
        /// touching it on either side, and the component on the other end must be a CUSTOM output
        /// reference of the room, else a warning names both ends. Components with no crosspoint, or
        /// whose partner is not found, are skipped. Example: crosspoint Input 7, Output 12 with
        /// voice-lift component 7 gives outputID 12, which passes only if an output ref has
        /// OutputLogicalCompID 12 and type CUSTOM.
        /// </summary>
        private void ValidateCustomReferenceCT2SoundReinforcement(Kernel kernel, PhysicalRoom physRoom, Subroom subroom, AudioConfiguration preset)
        {
            var crosspoints = preset.GetAllCrosspoints();
            var inputNodes = physRoom.GetLogicalComponentsForSubroom(subroom.ID, ELogicalComponentType.CT2VoiceLift);
            var referenceOutputs = physRoom.GetOutputRefs();
            foreach (var inputNode in inputNodes)
            {
                var inputLinkedCrosspoint = crosspoints.FirstOrDefault(cp => cp.InputID == inputNode.ID || cp.OutputID == inputNode.ID);
                if (inputLinkedCrosspoint == null)
                    continue;

                var outputID = inputLinkedCrosspoint.InputID == inputNode.ID ? inputLinkedCrosspoint.OutputID : inputLinkedCrosspoint.InputID;
                var outputNode = physRoom.GetLogicalComponent(outputID);
                if (outputNode == null)
                    continue;

                if (referenceOutputs.Exists(or => or.OutputLogicalCompID == outputID && or.OutputRefType == EOutputRefType.CUSTOM))
                {//valid case
                    continue;
                }

                //error case : linked node is not a custom reference output
                CreateNewIssue(inputNode.IDofDevice, kernel.GetDevice(inputNode.IDofDevice).Name, physRoom, subroom, preset, inputNode.Name, outputNode.Name,
                                inputNode.ID, EIssueType.eWarning, EFileAuditErrorCode.CUSTOMREF_CT2_SOUND_REINFORCEMENT,
                                ViewType.eEditor, EFileAuditNavigationView.eRoutingPanel);

            }
        }

        /// <summary>
        /// Collects crosspoints whose input or output routable type is not a defined ERoutableType
        /// value, such as an integer stored outside the enum, logs each to the console, then
        /// deletes them from the preset.
        /// </summary>
        private void ValidateInvalidCrospoint(PhysicalRoom physRoom, Subroom sr, AudioConfiguration preset)
        {
            var allCrosspoint = preset.GetAllCrosspoints();
            var invalidCPList = new List<Crosspoint>();
            foreach (var cp in allCrosspoint)
            {
                if (!Enum.IsDefined(typeof(ERoutableType), cp.InputRoutableType) ||
                    !Enum.IsDefined(typeof(ERoutableType), cp.OutputRoutableType))
                {
                    Console.WriteLine($"Audit validation - Found invalid crosspoint : {cp.InputRoutableType.ToString()}_{cp.InputID} - {cp.OutputRoutableType.ToString()}_{cp.OutputID}");
                    invalidCPList.Add(cp);
                    continue;
                }
            }

            // Deletions run after the scan has finished; Dispatcher.Invoke runs each one
            // synchronously on the WPF UI thread and blocks until it returns.
            foreach (var invalidCP in invalidCPList)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    preset.DeleteCrosspoint(invalidCP.InputID, invalidCP.InputRoutableType, invalidCP.OutputID, invalidCP.OutputRoutableType, true, false);
                });
            }
        }

        /// <summary>
        /// Reports devices that sit on a routing loop, with edges running from InputID to OutputID
        /// of crosspoints. Only IDs that appear both as an input and as an output of crosspoints
        /// whose two ends are microphone, mixer block or output can start a loop, because a node on
        /// a cycle needs an incoming and an outgoing edge.
        /// </summary>
        private void ValidateCircularRouting(PhysicalRoom physRoom, Subroom subroom, AudioConfiguration preset)
        {
            // Adjacency map from source ID to the IDs it feeds. IDs are cast from uint to int
            // unchecked, so values above int.MaxValue become negative; the later cast back to uint
            // restores the same value for the device lookup.
            Dictionary<int, HashSet<int>> dic = new Dictionary<int, HashSet<int>>();

            var crosspointList = preset.GetAllCrosspoints();

            List<uint> inputList = (from cp in crosspointList
                                    where IsMatchedInOutType(cp.InputRoutableType) &&
                                          IsMatchedInOutType(cp.OutputRoutableType)
                                    select cp.InputID).Distinct().ToList();

            List<uint> outputList = (from cp in crosspointList
                                     where IsMatchedInOutType(cp.InputRoutableType) &&
                                           IsMatchedInOutType(cp.OutputRoutableType)
                                     select cp.OutputID).Distinct().ToList();

            foreach (uint inputID in inputList)
            {
                if (!outputList.Contains(inputID))
                {
                    //this item will never be making circular routing
                    continue;
                }

                // Edges come from all crosspoints touching this ID, not only those passing the
                // type filter above. On the input side the extra conditions always hold, since
                // inputID is already in both lists. On the output side they require the feeding
                // end to be both an input and an output as well.
                var matchedCPforInput = (from cp in crosspointList
                                         where cp.InputID == inputID && inputList.Contains(cp.InputID) && outputList.Contains(cp.InputID)
                                         select cp).ToList();
                var matchedCPforOutput = (from cp in crosspointList
                                          where cp.OutputID == inputID && inputList.Contains(cp.InputID) && outputList.Contains(cp.InputID)
                                          select cp).ToList();

                foreach (var cp in matchedCPforInput)
                {
                    HashSet<int> sinkItemsForInput;
                    // Both loops add the edge InputID -> OutputID, and the set keeps each target
                    // once however many crosspoints repeat it.
                    if (dic.TryGetValue((int)cp.InputID, out sinkItemsForInput))
                    {
                        if (!sinkItemsForInput.Contains((int)cp.OutputID))
                        {
                            sinkItemsForInput.Add((int)cp.OutputID);
                        }
                    }
                    else
                    {
                        dic[(int)cp.InputID] = new HashSet<int>() { (int)cp.OutputID };
                    }
                }

                foreach (var cp in matchedCPforOutput)
                {
                    HashSet<int> sinkItemsForInput;
                    if (dic.TryGetValue((int)cp.InputID, out sinkItemsForInput))
                    {
                        if (!sinkItemsForInput.Contains((int)cp.OutputID))
                        {
                            sinkItemsForInput.Add((int)cp.OutputID);
                        }
                    }
                    else
                    {
                        dic[(int)cp.InputID] = new HashSet<int>() { (int)cp.OutputID };
                    }
                }
            }

            // Rebuilds the map from its entries sorted by ascending source ID; node creation and
            // the cycle walk below enumerate this map.
            dic = dic.OrderBy(p => p.Key).ToDictionary(p => p.Key, p => p.Value);

            //prepare building tree
            var nodeList = new List<Node>();
            // Creates one Node per ID that is a source or a target, so a target with no outgoing
            // edges still gets a node. Exists is a linear scan, so this grows quadratically with
            // the number of IDs.
            foreach (var pair in dic)
            {
                if (!nodeList.Exists((node) => node.Id == pair.Key))
                {
                    nodeList.Add(new Node(pair.Key));
                }

                foreach (var targetNode in pair.Value.ToList())
                {
                    if (!nodeList.Exists((node) => node.Id == targetNode))
                    {
                        nodeList.Add(new Node(targetNode));
                    }
                }
            }

            // Wires each node's Targets from the map; every target ID already has a node from the
            // loop above.
            foreach (var aNode in nodeList.ToList())
            {
                HashSet<int> sinkSet;
                if (dic.TryGetValue(aNode.Id, out sinkSet))
                {
                    foreach (int sinkNodeID in sinkSet)
                    {
                        Node targetNode = nodeList.Find((n) => n.Id == sinkNodeID);
                        if (targetNode != null)
                        {
                            aNode.Targets.Add(targetNode);
                        }
                    }
                }
            }

            //start building tree
            //walkthrough every node and find cycle tree
            List<int> errorReportList = new List<int>();

            // errorReportList holds IDs already reported, so each device gets at most one issue
            // per preset, and a start node already reported is not searched again.
            foreach (var node in nodeList.ToList())
            {
                if (errorReportList.Contains(node.Id))
                    continue;

                var resultEnumrator = DirectedGraphHelper.FindCycles(node);
                foreach (var nodeArray in resultEnumrator)
                {
                    // Each yielded array ends with the node that closed the loop, and cutting at
                    // that node's first position drops the lead-in while Distinct drops the
                    // repeat. Example: [1,2,3,2] closes on 2, found at index 1, so Skip(1) gives
                    // [2,3,2] and the IDs become [2,3]. IndexOf compares Node references, which
                    // works because each ID has exactly one Node.
                    var resultList = nodeArray.Skip(Array.IndexOf(nodeArray, nodeArray[nodeArray.Length - 1])).Select(n => n.Id).Distinct().ToList();
                    resultList.RemoveAll((x) => errorReportList.Contains(x));

                    foreach (int targetId in resultList)
                    {
                        // Only IDs that resolve to a device resource of the room are reported.
                        // Other IDs on the loop stay unrecorded, so they can still start a later
                        // search.
                        var deviceRes = physRoom.GetDeviceResource((uint)targetId);
                        if (deviceRes != null && !errorReportList.Contains(targetId))
                        {
                            errorReportList.Add(targetId);
                            // generate error : targetID caused a circular routing
                            CreateNewIssue(0, string.Empty, physRoom, subroom, preset, deviceRes.Name, string.Empty, deviceRes.ID, EIssueType.eError, EFileAuditErrorCode.CIRCULAR_DEVICE,
                                            ViewType.eEditor, EFileAuditNavigationView.eRoutingPanel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Microphones, mixer blocks and outputs are the only routable types admitted to the loop
        /// graph.
        /// </summary>
        private bool IsMatchedInOutType(ERoutableType routableType)
        {
            switch (routableType)
            {
                case ERoutableType.eMicrophone:
                case ERoutableType.eMixerBlock:
                case ERoutableType.eOutput:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Warns for each output reference of the preset whose mic reference list is empty,
        /// identifying it by OutputRefID.
        /// </summary>
        private void ValidateReferences(PhysicalRoom physicalRoom, Subroom subroom, AudioConfiguration preset)
        {
            var referenceList = preset.GetAllOutputRefPropObjs();

            foreach (OutputReferenceProps refMic in referenceList)
            {
                if (!refMic.GetMicRefList().Any())
                {
                    CreateNewIssue(0, string.Empty, physicalRoom, subroom, preset, refMic.Name, string.Empty, refMic.OutputRefID, EIssueType.eWarning, EFileAuditErrorCode.CT2_WITHOUT_MIC_REF,
                                    ViewType.eEditor, EFileAuditNavigationView.eRoutingPanel);
                }
            }
        }

        /// <summary>
        /// Warns about channels and devices that take part in no routing. Each non-library channel
        /// must appear as a crosspoint end or in a mixer block's input or output channels, while
        /// mixer blocks are judged only by the preset's empty-mixer-block list. The same loop
        /// records the pipe IDs that outputs deliver to and microphones source from. The device
        /// loops after it accept a switcher input, line codec or switcher output with no crosspoint
        /// or mixer block if its ID is among those pipe IDs, so the channel loop must run first.
        /// </summary>
        private void ValidateChannelHaveNoRoute(PhysicalRoom physicalRoom, Subroom subroom, AudioConfiguration preset)
        {
            var crosspoints = preset.GetAllCrosspoints();
            var channelList = preset.GetAllChannelPropertyObjects().Where(i => i.RoutableType != RoutableType.eLibrary).ToList(); //exclude media library entry from check
            var inDevices = physicalRoom.GetLogicalComponentsForSubroom(subroom.ID, ELogicalComponentType.AUDIO_SWITCHER_INPUT);
            var tlDevices = physicalRoom.GetLogicalComponentsForSubroom(subroom.ID, ELogicalComponentType.eLineCodec);
            var outDevices = physicalRoom.GetLogicalComponentsForSubroom(subroom.ID, ELogicalComponentType.AUDIO_SWITCHER_OUTPUT);
            var mixerBlockList = preset.GetAllMixerBlockProps();
            var emptyMixerBlock = preset.GetAllEmptyMixerBlock();

            List<uint> outPipeList = new List<uint>();
            List<uint> inPipeList = new List<uint>();

            foreach (CRoomRObj channel in channelList.Select(p => p.GetRoomRObject()).ToList())
            {
                //check for mixer block with no inputs or outputs
                CMixerBlock mixerBlock = channel as CMixerBlock;
                if (mixerBlock != null)
                {
                    if (emptyMixerBlock.Contains(mixerBlock.ID))
                    {
                        CreateNewIssue(0, string.Empty, physicalRoom, subroom, preset, channel.ChannelName, string.Empty, channel.ModelID, EIssueType.eWarning, EFileAuditErrorCode.CHANNEL_HAVE_NO_ROUTE,
                                        ViewType.eEditor, EFileAuditNavigationView.eRoutingPanel);
                    }
                    // Mixer blocks skip the pipe and routing checks below.
                    continue;
                }

                COutput outItem = channel as COutput;
                // Only non-zero pipe IDs are recorded: outputs feed outPipeList, and either
                // microphone type feeds inPipeList. An output with a zero delivery ID falls
                // through to the microphone casts.
                if (outItem != null && outItem.ChannelDeliveryID != 0)
                {
                    outPipeList.Add(outItem.ChannelDeliveryID);
                }
                else
                {
                    var stdMic = channel as CStandardMicrophone;
                    if (stdMic != null && stdMic.ChannelSourceID != 0)
                    {
                        inPipeList.Add(stdMic.ChannelSourceID);
                    }
                    else
                    {
                        var mic = channel as CMicrophone;
                        if (mic != null && mic.ChannelSourceID != 0)
                        {
                            inPipeList.Add(mic.ChannelSourceID);
                        }
                    }
                }

                bool channelInXpt = false;
                bool channelInMixerBlock = false;

                // Crosspoints and mixer block channel lists are matched against the channel's
                // ModelID, the same ID the issue reports.
                if (crosspoints.Exists(cp => cp.InputID == channel.ModelID || cp.OutputID == channel.ModelID))
                {
                    channelInXpt = true;
                }

                if (mixerBlockList.Exists(mxb => mxb.InputChannels.Contains(channel.ModelID) || mxb.OutputChannels.Contains(channel.ModelID)))
                {
                    channelInMixerBlock = true;
                }

                if (!channelInXpt && !channelInMixerBlock)
                {
                    CreateNewIssue(0, string.Empty, physicalRoom, subroom, preset, channel.ChannelName, string.Empty, channel.ModelID, EIssueType.eWarning, EFileAuditErrorCode.CHANNEL_HAVE_NO_ROUTE,
                                    ViewType.eEditor, EFileAuditNavigationView.eRoutingPanel);
                }
            }

            // Example: if a standard microphone channel has ChannelSourceID 40, a switcher input
            // component with ID 40 passes even when no crosspoint or mixer block uses it.
            foreach (var dInput in inDevices)
            {
                bool deviceInXpt = false;
                bool deviceInMixerBlock = false;

                if (crosspoints.Exists(cp => cp.InputID == dInput.ID || cp.OutputID == dInput.ID))
                {
                    deviceInXpt = true;
                }

                if (mixerBlockList.Exists(mxb => mxb.InputChannels.Contains(dInput.ID) || mxb.OutputChannels.Contains(dInput.ID)))
                {
                    deviceInMixerBlock = true;
                }

                if (!deviceInXpt && !deviceInMixerBlock && !inPipeList.Contains(dInput.ID))
                {
                    CreateNewIssue(0, string.Empty, physicalRoom, subroom, preset, dInput.Name, string.Empty, dInput.ID, EIssueType.eWarning, EFileAuditErrorCode.CHANNEL_HAVE_NO_ROUTE,
                                    ViewType.eEditor, EFileAuditNavigationView.eRoutingPanel);
                }
            }

            // Line codecs get the same test as switcher inputs, also against inPipeList.
            foreach (var dInput in tlDevices)
            {
                bool deviceInXpt = false;
                bool deviceInMixerBlock = false;

                if (crosspoints.Exists(cp => cp.InputID == dInput.ID || cp.OutputID == dInput.ID))
                {
                    deviceInXpt = true;
                }

                if (mixerBlockList.Exists(mxb => mxb.InputChannels.Contains(dInput.ID) || mxb.OutputChannels.Contains(dInput.ID)))
                {
                    deviceInMixerBlock = true;
                }

                if (!deviceInXpt && !deviceInMixerBlock && !inPipeList.Contains(dInput.ID))
                {
                    CreateNewIssue(0, string.Empty, physicalRoom, subroom, preset, dInput.Name, string.Empty, dInput.ID, EIssueType.eWarning, EFileAuditErrorCode.CHANNEL_HAVE_NO_ROUTE,
                                    ViewType.eEditor, EFileAuditNavigationView.eRoutingPanel);
                }
            }

            // Switcher outputs are matched against outPipeList, which is filled from output
            // channels' ChannelDeliveryID.
            foreach (var dOutput in outDevices)
            {
                bool deviceInXpt = false;
                bool deviceInMixerBlock = false;

                if (crosspoints.Exists(cp => cp.InputID == dOutput.ID || cp.OutputID == dOutput.ID))
                {
                    deviceInXpt = true;
                }

                if (mixerBlockList.Exists(mxb => mxb.InputChannels.Contains(dOutput.ID) || mxb.OutputChannels.Contains(dOutput.ID)))
                {
                    deviceInMixerBlock = true;
                }

                if (!deviceInXpt && !deviceInMixerBlock && !outPipeList.Contains(dOutput.ID))
                {
                    CreateNewIssue(0, string.Empty, physicalRoom, subroom, preset, dOutput.Name, string.Empty, dOutput.ID, EIssueType.eWarning, EFileAuditErrorCode.CHANNEL_HAVE_NO_ROUTE,
                                    ViewType.eEditor, EFileAuditNavigationView.eRoutingPanel);
                }
            }
        }

        /// <summary>
        /// Raises one warning for a preset with no crosspoints at all; no single object is at
        /// fault, so the names are empty and the object ID is 0.
        /// </summary>
        private void ValidateCrosspointsInPreset(PhysicalRoom physicalRoom, Subroom subroom, AudioConfiguration preset)
        {
            if (!preset.GetAllCrosspoints().Any())
            {
                CreateNewIssue(0, string.Empty, physicalRoom, subroom, preset, string.Empty, string.Empty, 0, EIssueType.eWarning, EFileAuditErrorCode.MISSING_CROSSPOINT_ROUTES,
                                ViewType.eEditor, EFileAuditNavigationView.eRoutingPanel);
            }
        }

        // create a new rm audit validation issue
        private void CreateNewIssue(uint deviceID, string deviceName, PhysicalRoom physicalRoom, Subroom subroom, AudioConfiguration audioConfiguration, string objectName, string secondaryObjectName, uint objectID, EIssueType type, EFileAuditErrorCode code, ViewType viewType, EFileAuditNavigationView eFileAuditNavigationView)
        {
            // Both descriptions are built from the error code: the short text carries its numeric
            // value and the full text its enum name. The rule's Group and this instance are stored
            // in the issue too.
            Issue issue = new Issue(type, deviceID, deviceName, physicalRoom.ID, subroom.ID, audioConfiguration.ID,
                subroom.Name, audioConfiguration.Name,
            objectName, secondaryObjectName, objectID, "Short desc - Error : " + (int)code, "Full desc : CODE = " + code.ToString(), Group, code, this, viewType, eFileAuditNavigationView);

            // The null-conditional call avoids an exception when nothing is subscribed, and the
            // issue is then discarded.
            OnIssueFound?.Invoke(this, issue);
        }

        /// <summary>
        /// Inside PresetCheck the names DirectedGraphHelper and Node bind to these nested types, so
        /// ValidateCircularRouting builds and walks these. FindCycles shares one stack across the
        /// recursion, pushing before each descent and popping after it, and yields each path whose
        /// last edge returns to a node already on the stack.
        /// </summary>
        public class DirectedGraphHelper
        {
            /// <summary>
            /// Yields all cycles discoverable from the given start node in its children,
            /// including paths which do not end at the start node.
            /// </summary>
            public static IEnumerable<Node[]> FindCycles(Node startNode)
            {
                return FindCyclesCore(new Stack<Node>(new[] { startNode }));
            }

            private static IEnumerable<Node[]> FindCyclesCore(Stack<Node> pathSoFar)
            {
                var last = pathSoFar.Peek();

                foreach (var target in last.Targets)
                {
                    if (pathSoFar.Contains(target))
                    {
                        // The stack enumerates newest first, so Reverse gives start-to-current
                        // order before the closing node is appended.
                        yield return pathSoFar.Reverse().Concat(new[] { target }).ToArray();
                    }
                    else
                    {
                        pathSoFar.Push(target);

                        foreach (var cycle in FindCyclesCore(pathSoFar))
                        {
                            yield return cycle;
                        }

                        pathSoFar.Pop();
                    }
                }
            }
        }

        public class Node
        {
            public int Id { get; private set; }
            /// <summary>
            /// Only the list reference is readonly; its contents are filled after all nodes exist.
            /// </summary>
            public readonly List<Node> Targets = new List<Node>();
            public Node(int id)
            {
                Id = id;
            }
        }
    }
}
