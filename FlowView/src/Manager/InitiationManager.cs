/*
 * Builds the lazy flow-view nodes and routes for one subroom under the active audio configuration,
 * in phases that the owner calls in order. Phase 0 creates mixer blocks, gating groups, routing
 * groups, colored boxes and cameras. Phase 1 sorts logical components and device resources into
 * standalone channels and routing-group members, adding numbered copies in the violation container
 * for members listed by several groups; phase 2 drops stored group-derived flow lines that no
 * longer match any member-level line. Phases 3 to 5 attach members to groups, create reference
 * tags and build membership, crosspoint, reference and group routes through CreateRoutesCallback.
 * Most steps register their nodes in the composite containers and raise OnFlowViewDataLoaded with
 * a loading type, and their loops stop early once the shared cancellation source is triggered;
 * CorrectNodePosition later lays out nodes that have no stored place.
 */
using BelveZa.Container;
using Common.Enumerations;
using static Common.Utahsystem;
using CommonResources;
using FlowView.ChannelViewModel;
using FlowView.Container;
using FlowView.Extension;
using FlowView.Helpers;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Manager.FVConfig;
using FlowView.Manager.Route;
using FlowView.Manager.MgrResources;
using FlowView.Resources;
using FlowView.Utilities;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Model;

#region CSharpFileSummary
/*
Summary: 
 - This class initiates all elements and data of control based on page and subpage that the user want to view 
    + init data for all columns on room view
    + init data for all columns on access view
- Contain all method for 
    + init data for all columns on room view
    +   init data for all columns on access view
*/
#endregion

namespace FlowView.Manager
{
    internal class InitiationManager
    {
        #region Declarations

        /// <summary>
        /// Receives the exceptions caught by the init steps; in most steps a logged failure ends
        /// that step's loop, but the items built before it are still published.
        /// </summary>
        private readonly ILogger logger = LoggerService.GetLogger(CommonResources.Properties.Resources.OpenCanvasLoggerID);

        /// <summary>
        /// Kernel lookups used here: cameras and their props, devices, and hardware address strings
        /// for standalone channels.
        /// </summary>
        private readonly Kernel _kernel;
        /// <summary>
        /// Room model that supplies component groups, logical components, device resources, gating
        /// groups and output references; routing-group membership is read from its ComponentGroups.
        /// </summary>
        private PhysicalRoom _physicalRoom;
        /// <summary>
        /// Subroom being shown: its ID filters colored boxes, gating groups, logical components and
        /// device resources, its area filters cameras, and its FlowViewDatas entry for the active
        /// config holds stored flow lines and hiding states.
        /// </summary>
        private Subroom _subroom;
        /// <summary>
        /// Active audio configuration, the source of mixer block props, crosspoints, gating group
        /// props, output reference props and channel property objects.
        /// </summary>
        private AudioConfiguration _activeConfig;
        /// <summary>
        /// Holds the extra copies of channels listed by more than one routing group, plus their own
        /// reference and mic tags; copies carry renumbered flow IDs so they can exist beside the
        /// primary node kept in _compositeNode.
        /// </summary>
        private InternalModel.CompositeNodeViolation _compositeNodeViolation;
        /// <summary>
        /// Main registry of lazy nodes; later phases look nodes up here by ID and flow type, so the
        /// order in which the phases run matters.
        /// </summary>
        private InternalModel.CompositeNode _compositeNode;
        /// <summary>
        /// Collects every route created by the phases, from membership, crosspoints, reference tags
        /// and groups.
        /// </summary>
        private InternalModel.CompositeRoute _compositeRoute;
        /// <summary>
        /// Supplies stored positions by ID and flow type and records positions again after nodes
        /// are moved.
        /// </summary>
        private PositionHelper _positionHelper;
        /// <summary>
        /// Tracks whether a routing group has been placed for the first time and which channel IDs
        /// are in the channel-as-member collection; standalone channels are removed from that
        /// collection as they are created.
        /// </summary>
        private PlacingGroupHelper _placingGroupHelper;
        private readonly Extension.PlacingHuddleChannelHelper placingHuddleChannelHelper = new();
        private ResourcesHelper _resourcesHelper;
        private ColoredBoxesSizeHelper _coloredBoxesSizeHelper;
        /// <summary>
        /// Shared cancellation source; loops check it before each item and break, leaving a partial
        /// result that is still published.
        /// </summary>
        private readonly System.Threading.CancellationTokenSource _tokenSource;
        /// <summary>
        /// In Huddle mode the routing group and colored box columns stay empty, pencil edit buttons
        /// are hidden and CorrectNodePosition uses its own placement.
        /// </summary>
        private readonly EActiveProduct _activeProduct;

        /// <summary>
        /// IDs listed as a member by more than one routing group that exists as a node, e.g. groups
        /// {5, 7} and {7, 9} give [7]; refilled in GetAllMemberChannelsFromRoutingGroups.
        /// </summary>
        private List<uint> _violatingNodeIDs;
        /// <summary>
        /// Shared member IDs whose primary node has already been given to one group in
        /// LoadMemberChannels, so later groups receive copies instead.
        /// </summary>
        private List<uint> _usedviolatingNodeIDs;
        /// <summary>
        /// For each shared member ID, how many groups list it, e.g. {7: 3}; the column inits create
        /// count minus one copies and LoadMemberChannels counts it down as it hands copies out.
        /// </summary>
        private Dictionary<uint, int> _violatingNodeCollection;
        /// <summary>
        /// Routing groups with members whose stored position was (-0.5, -0.5) when InitGroupColumn
        /// ran; GetAllMemberChannelsFromRoutingGroups reads the flag to hide the routes of such
        /// groups.
        /// </summary>
        private Dictionary<uint, bool> _nonCoordinateGroups;

        /// <summary>
        /// Supplied by the owner to turn a RoutePayload into routes; it is invoked without a null
        /// check, so it must be set before phases 3 to 5, where a failure is caught and logged by
        /// the calling step.
        /// </summary>
        public Func<RoutePayload, IEnumerable<FlowRoute>> CreateRoutesCallback;
        public Action<List<uint>> RequestRemoveMemberOfMixerBlockCallback;

        public delegate void FlowViewLoadingDataEvent(LoadingTypeProperties type, object data);
        /// <summary>
        /// Raised by each column and route step with its LoadingTypeProperties value and either the
        /// collection of created items or null.
        /// </summary>
        public event FlowViewLoadingDataEvent OnFlowViewDataLoaded;
        #endregion

        #region Construction
        /// <summary>
        /// Stores the shared containers, helpers and cancellation source given by the owner; the
        /// four collections used for shared-member bookkeeping start empty and are recomputed in
        /// phase 1.
        /// </summary>
        public InitiationManager(
            Kernel kernel,
            PhysicalRoom room,
            Subroom subroom,
            AudioConfiguration config,
            InternalModel.CompositeNode compositeNode,
            InternalModel.CompositeNodeViolation compositeNodeViolation,
            InternalModel.CompositeRoute compositeRoute,
            PositionHelper positionHelper,
            PlacingGroupHelper placingGroupHelper,
            ResourcesHelper resourcesHelper,
            System.Threading.CancellationTokenSource cancellationToken,
            EActiveProduct activeProduct,
            ColoredBoxesSizeHelper coloredBoxesSizeHelper)
        {
            _kernel = kernel;
            _physicalRoom = room;
            _subroom = subroom;
            _activeConfig = config;
            _compositeNode = compositeNode;
            _compositeNodeViolation = compositeNodeViolation;
            _compositeRoute = compositeRoute;
            _positionHelper = positionHelper;
            _resourcesHelper = resourcesHelper;
            _tokenSource = cancellationToken;
            _activeProduct = activeProduct;
            _placingGroupHelper = placingGroupHelper;

            _violatingNodeIDs = new List<uint>();
            _usedviolatingNodeIDs = new List<uint>();
            _violatingNodeCollection = new Dictionary<uint, int>();
            _nonCoordinateGroups = new Dictionary<uint, bool>();
            _coloredBoxesSizeHelper = coloredBoxesSizeHelper;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gating groups are created before cameras because InitCameraColumn looks up each camera's
        /// gating group node, and routing groups must exist before phase 1 because
        /// GetAllMemberChannelsFromRoutingGroups only counts members of groups already registered
        /// as nodes.
        /// </summary>
        internal void InitPhase0()
        {
            InitMixerBlocks();
            InitGatingGroupColumn();
            InitGroupColumn();
            InitColoredBoxColumn();
            InitCameraColumn();
        }

        /// <summary>
        /// Initial camera column on FV loading
        /// </summary>
        private void InitCameraColumn()
        {
            // The kernel returns props for all cameras, so the subroom test below is what limits
            // the column to this view.
            var camProps = _kernel.GetAllCameraPropObj();

            FlowObservableCollection<IFlowItem> lazyObjectCollection = new();
            try
            {
                foreach (CameraProps cameraPropObj in camProps)
                {
                    if (_tokenSource.IsCancellationRequested)
                    {
                        break;
                    }
                    // Only cameras whose X and Y lie inside the subroom are shown.
                    if (_subroom.ContainsPoint(cameraPropObj.Camera.X, cameraPropObj.Camera.Y))
                    {
                        Point position = _positionHelper.GetPosition(cameraPropObj.ModelID, FlowTypes.Camera);
                        var camera = _kernel.GetCamera(cameraPropObj.ModelID);
                        // A model ID the kernel cannot resolve to a camera is skipped without an
                        // error.
                        if (camera != null)
                        {
                            var cameraProps = _kernel.GetCameraPropObj(cameraPropObj.ModelID);
                            // The lazy node is tied to the device ID and gating group ID taken
                            // from the camera's props.
                            FlowLazyCamera lazyResource = _resourcesHelper.CreateLazyResource(camera, cameraProps,
                                position, cameraProps.DeviceID, cameraProps.GatingGroupID);
                            lazyResource.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;

                            // Works only because InitGatingGroupColumn ran earlier in phase 0; if
                            // no gating group node has that ID the cast yields null and the camera
                            // stays unassigned.
                            FlowLazyGatingGroup gatingGroup = _compositeNode.GetNode(cameraProps.GatingGroupID, FlowTypes.GatingGroup) as FlowLazyGatingGroup;
                            if (gatingGroup != null)
                            {
                                lazyResource.AssignedGatingGroupID = gatingGroup.ID;
                                lazyResource.AssignedGatingGroup = true;
                                lazyResource.AssignedGatingGroupName = gatingGroup.OriginalName;
                            }
                            Device device = _kernel.GetDevice(cameraProps.DeviceID);
                            if (device != null)
                            {
                                lazyResource.AssignedDeviceID = device.ID;
                                lazyResource.AssignedDeviceName = device.Name;
                            }
                            // Refreshed after the gating group and device names are set, so the
                            // tooltip reflects them.
                            lazyResource.RefreshTooltip();
                            _compositeNode.AddToSource(lazyResource);
                            lazyObjectCollection.Add(lazyResource);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception ends the whole loop; cameras already added stay registered and are
                // published below.
                logger.Error(e, "Init camera failed");
            }
            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.CameraColumn, lazyObjectCollection);
        }

        /// <summary>
        /// Components with an input connector form the output list and those with only an output
        /// connector the input list; each list, and the subroom's device resources, is then split
        /// by whether its ID is listed as a routing-group member. Standalone items become
        /// positioned channel nodes, members become member-channel nodes that their group places in
        /// phase 3.
        /// </summary>
        internal void InitPhase1()
        {
            GetAllLogicalComponents(out var input, out var output);
            // Also refills _violatingNodeIDs and _violatingNodeCollection, which the column inits
            // read to create copies, so it must run before them.
            GetAllMemberChannelsFromRoutingGroups(out var memberChannelIds);
            ClassifyChannels(input, memberChannelIds, out var stdinput, out var memberinput);
            ClassifyChannels(output, memberChannelIds, out var stdoutput, out var memberoutput);
            InitInputColumn(stdinput, memberinput);
            InitOutputColumn(stdoutput, memberoutput);
            GetAllDeviceResources(out var inout);
            ClassifyChannels(inout, memberChannelIds, out var stdinout, out var memberinout);
            InitInOutColumn(stdinout, memberinout);
        }

        internal void InitPhase2()
        {
            RefineFlowViewData();
        }

        /// <summary>
        /// For each saved flow line of the active config whose ID follows the route ID pattern, the
        /// ID is decoded and NeedDeleting decides whether the group-derived line still has a
        /// member-level line behind it.
        /// </summary>
        private void RefineFlowViewData()
        {
            List<FlowLineData> needToRemoveFlowLineDatas = new();
            FlowViewData fvData = _subroom.FlowViewDatas[_activeConfig.ID];
            // When no data is stored for the config, the method returns without raising the loaded
            // event.
            if (fvData == null) return;
            foreach (var flowline in fvData.GetAllFlowLines())
            {
                if (flowline.FlowID.MatchesFlowRouteIDPattern())
                {
                    // Decoded entries 0 and 1 are passed as the input and output IDs and entries 3
                    // and 4 as the group IDs; entry 2 is not used here.
                    flowline.FlowID.DescriptFlowRouteID(out var convertedIDs, out var flowType);
                    if (NeedDeleting(convertedIDs[0], convertedIDs[1], flowType, fvData,
                        convertedIDs[3], convertedIDs[4]))
                    {
                        needToRemoveFlowLineDatas.Add(flowline);
                    }
                }
            }
            // Lines are removed in a second pass after the scan over GetAllFlowLines has finished,
            // so the sequence is not changed while it is enumerated.
            foreach (var needToRemoveflowline in needToRemoveFlowLineDatas)
            {
                fvData.RemoveFlowLine(needToRemoveflowline.FlowID);
            }
            // Raised with None and null only to signal that refinement is finished.
            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.None, null);
        }

        /// <summary>
        /// Expands the group end or ends of a group-derived route into member IDs, builds the flow
        /// IDs of the member-level lines that should back it, and returns true when none of them is
        /// stored. Example: group 10 with members {1, 2} routed to channel 20 as
        /// ExternalRouteGroupChannel yields candidates for 1 to 20 and 2 to 20 as
        /// InternalRouteChannel lines carrying groupIn and groupOut; if neither exists the line is
        /// removed.
        /// </summary>
        public bool NeedDeleting(uint inputID, uint outputID, FlowTypes flowType, FlowViewData flowViewData, uint groupIn, uint groupOut)
        {
            // Only route-from-group types are candidates; every other line is kept.
            if (!flowType.IsTypeRouteFromGroup()) return false;

            List<uint> inputIDs = new();
            List<uint> outputIDs = new();

            if (flowType == FlowTypes.ExternalRouteGroupGroup)
            {
                var inputGrp = _physicalRoom.GetComponentGroupByID(inputID);
                var outputGrp = _physicalRoom.GetComponentGroupByID(outputID);

                // If either group no longer exists both lists stay empty, no candidate IDs are
                // built and the method returns true, so the stale line is removed.
                if (inputGrp != null && outputGrp != null)
                {
                    inputIDs.AddRange(inputGrp.MemberIDs);
                    outputIDs.AddRange(outputGrp.MemberIDs);
                }
            }
            else if (flowType == FlowTypes.ExternalRouteGroupChannel
                || flowType == FlowTypes.ExternalRouteGroupMixerBlock)
            {
                // The input side is tried as a group first; the output side is looked up only when
                // the input is not a group, and if neither is a group the lists stay empty and the
                // line is removed.
                var inputGrp = _physicalRoom.GetComponentGroupByID(inputID);

                if (inputGrp != null)
                {
                    inputIDs.AddRange(inputGrp.MemberIDs);
                    outputIDs.Add(outputID);
                }
                else
                {
                    var outputGrp = _physicalRoom.GetComponentGroupByID(outputID);

                    if (outputGrp != null)
                    {
                        inputIDs.Add(inputID);
                        outputIDs.AddRange(outputGrp.MemberIDs);
                    }
                }
            }

            var listFlowIDs = new List<string>();
            foreach (var input in inputIDs)
            {
                foreach (var output in outputIDs)
                {
                    // The lookups use the decoded route ends, not the member pair, so they give
                    // the same groups on every pass.
                    var groupInput = _physicalRoom.GetComponentGroupByID(inputID);
                    var groupOutput = _physicalRoom.GetComponentGroupByID(outputID);
                    // Mixer block lines are matched as MixerBlockMemberLine with the group's ID on
                    // the side where the group sits and 0 on the other.
                    if (flowType == FlowTypes.ExternalRouteGroupMixerBlock)
                    {
                        if (groupInput != null)
                        {
                            listFlowIDs.Add(FlowViewID.GenerateFlowID(input, output, FlowTypes.MixerBlockMemberLine, groupInput.ID, 0));
                        }
                        else if (groupOutput != null)
                        {
                            listFlowIDs.Add(FlowViewID.GenerateFlowID(input, output, FlowTypes.MixerBlockMemberLine, 0, groupOutput.ID));
                        }
                    }
                    else
                    {
                        // Other types are matched as internal channel lines tagged with the group
                        // IDs decoded from the stored route ID.
                        listFlowIDs.Add(FlowViewID.GenerateFlowID(input, output, FlowTypes.InternalRouteChannel, groupIn, groupOut));
                    }
                }
            }
            // One existing candidate is enough to keep the line.
            bool needDelete = true;
            foreach (var id in listFlowIDs)
            {
                if (flowViewData.IsTheFlowLineExisting(id))
                {
                    needDelete = false;
                }
            }
            return needDelete;
        }

        /// <summary>
        /// Member channels are attached to their groups before reference tags are created; both
        /// rely on the channel nodes built in phase 1.
        /// </summary>
        internal void InitPhase3()
        {
            InitRouteMembership();
            InitReferenceNodes();
        }

        internal void InitPhase4()
        {
            // Internal routes come from every crosspoint of the active config, built as
            // InternalRouteChannel routes.
            InitRouteInternal();
        }

        internal void InitPhase5()
        {
            // Reference routes need the output tags created in phase 3; group routes are built
            // last, after RefineRouteWithGroup has moved channel route ends to their current
            // connectors.
            InitReferenceRoutes();
            InitFVGeneratedObjects();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Initializes the reference nodes in the flow view.
        /// </summary>
        private void InitReferenceNodes()
        {
            // Collects the tags of each output channel and of each of its copies; connectors are
            // added only after the whole loop has succeeded.
            Dictionary<FlowLazyChannel, List<FlowLazyTag>> channelTagPair = new();
            try
            {
                var outputTags = _physicalRoom.GetOutputRefs();
                foreach (var outputTag in outputTags)
                {
                    if (_tokenSource.IsCancellationRequested)
                    {
                        break;
                    }
                    // Output references whose output channel is not a node in this view are
                    // skipped.
                    FlowLazyChannel channel = _compositeNode.GetNode(outputTag.OutputLogicalCompID, FlowTypes.Output) as FlowLazyChannel;
                    if (channel != null)
                    {
                        // The generator receives the names of the tags currently held in the main
                        // container.
                        var tagName = MgrResources.TagNameHelper.GenerateTagName(outputTag.OutputRefType, _compositeNode.GetAllTags().Select(t => t.TagName));
                        var newTag = _resourcesHelper.CreateLazyResource(outputTag, tagName, "", channel, _activeProduct);
                        if (channelTagPair.TryGetValue(channel, out var tags))
                        {
                            tags.Add(newTag);
                        }
                        else
                        {
                            channelTagPair[channel] = new List<FlowLazyTag> { newTag };
                        }
                        newTag.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;

                        _compositeNode.AddToSource(newTag);

                        // Every copy of the channel in the violation container gets its own tag
                        // with the same name; its flow ID is renumbered by the count of violation
                        // tags sharing its root flow ID plus one, so the first such tag gets 1 and
                        // the next 2.
                        var channelDuplicates = _compositeNodeViolation.GetAllNodes(channel.FlowID, channel.RoutableType).Cast<FlowLazyChannel>();
                        foreach (var channelDupl in channelDuplicates)
                        {
                            FlowLazyTag newTagDupl = _resourcesHelper.CreateLazyResource(outputTag, tagName, "", channelDupl, _activeProduct);
                            newTagDupl.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;

                            var violateTagCount = _compositeNodeViolation.GetAllTags(newTagDupl.RootFlowID).Cast<FlowLazyTag>().ToList().Count + 1;
                            newTagDupl.ChangeFlowIDViolate(violateTagCount);

                            if (channelTagPair.TryGetValue(channelDupl, out var tagsDupl))
                            {
                                tagsDupl.Add(newTagDupl);
                            }
                            else
                            {
                                channelTagPair[channelDupl] = new List<FlowLazyTag> { newTagDupl };
                            }
                            _compositeNodeViolation.AddToSource(newTagDupl);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Clearing the map on failure skips the mic tags and connectors below, though tags
                // already registered remain in the containers.
                logger.Error(e, "InitReferenceNodes failed");
                channelTagPair = null;
            }
            // A cancelled load also skips this final stage.
            if (channelTagPair != null && !_tokenSource.IsCancellationRequested)
            {
                // Each primary input channel whose routable type supports a mic reference tag gets
                // a default one, registered in the main container.
                foreach (var channel in _compositeNode.GetAllInputChannels())
                {
                    if (channel.RoutableType.IsMicReferenceTagSupported())
                    {
                        channel.MicRef = FlowLazyTag.GetDefautMicTag(channel, _activeProduct);
                        _compositeNode.AddToSource(channel.MicRef);
                    }
                }
                // One counter is shared by all duplicate input channels, so their mic tags are
                // numbered 1, 2, 3 in visit order rather than per channel.
                int violateMicRefCount = 1;
                foreach (var channelDuplicate in _compositeNodeViolation.GetAllInputChannels())
                {
                    if (channelDuplicate.RoutableType.IsMicReferenceTagSupported())
                    {
                        var newMicRefTag = FlowLazyTag.GetDefautMicTag(channelDuplicate, _activeProduct);
                        newMicRefTag.ChangeFlowIDViolate(violateMicRefCount++);
                        channelDuplicate.MicRef = newMicRefTag;
                        _compositeNodeViolation.AddToSource(newMicRefTag);
                    }
                }
                foreach (var channel in channelTagPair)
                {
                    // In Huddle mode output channels that carry reference tags lose their pencil
                    // edit button.
                    if(_activeProduct == EActiveProduct.Huddle)
                    {
                        channel.Key.HasPencilEditButton = false;
                    }
                    channel.Key.AddReferenceConnectors(channel.Value);
                }
            }

            // Raised even when the step failed or was cancelled.
            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.ReferenceNode, null);
        }

        /// <summary>
        /// Initializes the reference routes for the FlowView.
        /// </summary>
        private void InitReferenceRoutes()
        {
            try
            {
                // For each output reference in the active config, its mic reference input IDs are
                // gathered and routes are built from the tag's flow ID to those inputs; references
                // whose tag node is missing are skipped.
                var outputRefProps = _activeConfig.GetAllOutputRefPropObjs();
                foreach (var outputRefProp in outputRefProps)
                {
                    if (_tokenSource.IsCancellationRequested)
                    {
                        break;
                    }
                    FlowLazyTag outputTag = _compositeNode.GetNode(outputRefProp.OutputRefID, FlowTypes.OutputTag) as FlowLazyTag;
                    List<uint> micrefIDs = new();
                    foreach (var micref in outputRefProp.MicRefList)
                    {
                        micrefIDs.Add(micref.InputID);
                    }
                    if (outputTag != null)
                    {
                        // Each reference adds its routes at once, so a later failure leaves the
                        // earlier reference routes in place.
                        var routes = CreateRoutesCallback.Invoke(RoutePayload.From(outputTag.FlowID, micrefIDs));
                        _compositeRoute.AddRoutes(routes);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "InitReferenceRoutes failed");
            }
            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.RouteReference, null);
        }
        private void InitColoredBoxColumn()
        {
            FlowObservableCollection<IFlowItem> lazyObjectCollection = new();
            // In Huddle mode no boxes are created, but the event below still fires with an empty
            // collection.
            if (_activeProduct != EActiveProduct.Huddle)
            {
                try
                {
                    // Boxes belong to this view when their SubroomID matches the subroom.
                    var coloredBoxes = _physicalRoom.ComponentBoxes.Values.Where(box => box.SubroomID == _subroom.ID).ToList();
                    foreach (var coloredBox in coloredBoxes)
                    {
                        if (_tokenSource.IsCancellationRequested)
                        {
                            break;
                        }
                        Point position = _positionHelper.GetPosition(coloredBox.ID, FlowTypes.ColoredBox);
                        var resource = _resourcesHelper.CreateLazyResource(coloredBox, position, _coloredBoxesSizeHelper);
                        resource.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;
                        _compositeNode.AddToSource(resource);
                        lazyObjectCollection.Add(resource);
                    }
                }
                catch (Exception)
                {
                }
            }
            // Exceptions in the loop are swallowed without logging; boxes added before a failure
            // are still published here.
            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.ColoredBoxColumn, lazyObjectCollection);
        }

        internal void InitFVGeneratedObjects()
        {
            InitRouteFromGroup();
        }
        /// <summary>
        /// Gen flow lines
        /// </summary>
        private void InitRouteFromGroup()
        {
            // Routes derived from groups are built from both crosspoint kinds, group to group and
            // group to channel, and from every mixer block node, then registered and published
            // together.
            FlowObservableCollection<IFlowItem> lazyObjectCollection = new();
            try
            {
                // Runs first so channel routes ending on dependent nodes already end at those
                // nodes' current connectors.
                RefineRouteWithGroup();

                var crosspointProps = _activeConfig.GetAllCrosspoints();
                var mixerblocks = _compositeNode.GetAllMixerBlocks();
                var routeFromGroup = InitRouteFromGroupByCrosspoints(crosspointProps);
                routeFromGroup.AddRange(
                        InitRouteFromGroupByMixerBlocks(
                        mixerblocks.Select(mxb => mxb.FlowID).ToList())
                    );
                _compositeRoute.AddRoutes(routeFromGroup);

                lazyObjectCollection.AddRange(routeFromGroup);
            }
            catch (Exception e)
            {
                logger.Error(e, "GeneratedRoute failed");
            }

            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.RouteFromGroup, lazyObjectCollection);
        }

        private void RefineRouteWithGroup()
        {
            // Only channel routes with at least one dependent end are touched: the first point
            // moves to the input node's right connector and the last to the output node's left
            // connector.
            foreach (FlowRoute route in _compositeRoute.GetAllChannelRoutes())
            {
                if (route.InputNode.IsDependentObject() || route.OutputNode.IsDependentObject())
                {
                    // The points are copied into a new list before editing; routes with fewer than
                    // two points reach UpdateDataAndVisual unchanged.
                    List<Point> points = new(route.PointList);
                    var index = points.Count - 1;
                    if (index > 0)
                    {
                        points[0] = route.InputNode.GetConnector(ConnectorPosition.Right);
                        points[index] = route.OutputNode.GetConnector(ConnectorPosition.Left);
                    }
                    route.UpdateDataAndVisual(points);
                }
            }
        }
        /// <summary>
        /// Initialize the group column in the FlowView.
        /// </summary>
        private void InitGroupColumn()
        {
            // Only non-control groups are considered, and a group with members is shown only when
            // each member checked lies in this subroom or one contained in it. The stored position
            // is used unless it is (-0.5, -0.5), in which case the first member's position may be
            // taken instead.
            FlowObservableCollection<IFlowItem> lazyObjectCollection = new();
            if (_activeProduct != EActiveProduct.Huddle)
            {
                try
                {
                    // True whenever the edit mode is Normal; it forces the placed-at-first-time
                    // flag below.
                    bool isOpenOfflineMode = FlowConfigManager.Instance.ActiveEditMode == EEditMode.Normal;
                    var modeOriginal = FlowConfigManager.Instance.ActiveEditMode;
                    var flowViewData = _subroom.FlowViewDatas[_activeConfig.ID];

                    var routingGroups = _physicalRoom.ComponentGroups.Values.Where(group => !group.ControlGroup).ToList();
                    var allSubroom = _physicalRoom.GetAllSubrooms();
                    foreach (var group in routingGroups)
                    {
                        if (_tokenSource.IsCancellationRequested)
                        {
                            break;
                        }
                        #region DSE04844 patching
                        var canDisplayGroup = true;
                        if (group.HasMembers())
                        {
                            var memberIDsClone = group.MemberIDs.ToList();
                            foreach (var memberId in memberIDsClone)
                            {
                                // Each member is resolved as a logical component, or else as a
                                // device resource, to build a temporary member node used only to
                                // test its root subroom.
                                var logical = _physicalRoom.GetLogicalComponent(memberId);
                                var device = _physicalRoom.GetDeviceResource(memberId);
                                FlowLazyRoutingGroupMemberChannel memberLazy = null;
                                if (logical != null)
                                {
                                    memberLazy = _resourcesHelper.CreateLazyResource(logical.ID, _physicalRoom, _kernel, default, null,
                                           _resourcesHelper.GetRootSubroomIDForResource(logical));
                                }
                                else
                                {
                                    memberLazy = _resourcesHelper.CreateLazyResource(device.ID, _physicalRoom, _kernel, default, null,
                                           _resourcesHelper.GetRootSubroomIDForResource(device));
                                }
                                // The first member outside the subroom hides the group and stops
                                // the check.
                                if (memberLazy != null && !_physicalRoom.IsSubroomContainedWithinSubroom(_subroom.ID, memberLazy.SubroomID))
                                {
                                    canDisplayGroup = false;
                                    break;
                                }
                                // if the lazy member is standalone then we should remove it from group dictionary
                                if (memberLazy != null && memberLazy.Owner == null)
                                {
                                    _placingGroupHelper.RemoveChannelAsMemberCollection(memberLazy.ID);
                                }
                            }
                        }
                        #endregion

                        // Groups without members are always shown.
                        if (!group.HasMembers() || canDisplayGroup)
                        {
                            // Check previously placed group at first time
                            var isPlacedAtFirstTimeInRoom = _placingGroupHelper.GetPlacedGroupAtFirstTime(group.ID);
                            if (isOpenOfflineMode) // Always invoked get position if opening at offline mode
                            {
                                isPlacedAtFirstTimeInRoom = true;
                            }

                            // Find new position
                            Point position = new();
                            position = _positionHelper.GetPosition(group.ID, FlowTypes.RoutingGroup);
                            // Only a group with members whose stored position is exactly (-0.5,
                            // -0.5) takes this branch; any other stored position is kept and the
                            // group is marked as placed.
                            if (group.HasMembers() && position
                                    .Equals(new Point(-0.5d, -0.5d)))
                            {
                                if (!_nonCoordinateGroups.TryGetValue(group.ID, out var isCreatedGroup))
                                {
                                    // Recorded with true once per group; phase 1 reads it to
                                    // decide whether a shared group's routes are hidden.
                                    _nonCoordinateGroups[group.ID] = true;
                                }

                                // The first member ID acts as the anchor, read as a logical
                                // component first, else as a device resource.
                                var member = _physicalRoom.GetLogicalComponent(group.MemberIDs.First()) as LogicalComponent;
                                var memberDevice = _physicalRoom.GetDeviceResource(group.MemberIDs.First());
                                var isMember = _placingGroupHelper.ContainInChannelAsMemberCollection(member != null ? member.ID : memberDevice.ID);
                                // A group placed before, forced by Normal mode, or anchored by a
                                // member still in the channel-as-member collection keeps the
                                // group's stored value.
                                if (isPlacedAtFirstTimeInRoom || isMember)
                                {
                                    // Query Room.xml for previously placed position
                                    position = _positionHelper.GetPosition(group.ID, FlowTypes.RoutingGroup);
                                }
                                else if (!isPlacedAtFirstTimeInRoom && DetectedViolateNode(group.MemberIDs.First()))
                                {
                                    // Query Room.xml for previously placed position
                                    position = _positionHelper.GetPosition(group.ID, FlowTypes.RoutingGroup);
                                }
                                else
                                {
                                    // Otherwise the group takes its first member's own position,
                                    // e.g. a member stored at (300, 200) puts the group at (300,
                                    // 200), and the group is marked as placed.
                                    if (member != null)
                                    {
                                        position = _positionHelper.GetPosition(member.ID, member.RoutableType);
                                    }
                                    else
                                    {
                                        position = _positionHelper.GetPosition(memberDevice.ID, memberDevice.RoutableType);
                                    }
                                    _placingGroupHelper.SetPlacedGroupAtFirstTime(group.ID, true);
                                }
                            }
                            else
                            {
                                _placingGroupHelper.SetPlacedGroupAtFirstTime(group.ID, true);
                            }


                            var resource = _resourcesHelper.CreateLazyResource(group, position);
                            // The chosen position is recorded back through the position helper.
                            _positionHelper.UpdatePosition(resource);

                            if (resource != null)
                            {
                                if (resource is FlowLazyRoutingGroup routingGroup)
                                {
                                    routingGroup.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;
                                    _compositeNode.AddToSource(routingGroup);
                                    // Groups whose routable type supports mic reference tags also
                                    // register their MicRef tag.
                                    if (routingGroup.RoutableType.IsMicReferenceTagSupported())
                                    {
                                        _compositeNode.AddToSource(routingGroup.MicRef);
                                    }
                                    lazyObjectCollection.Add(routingGroup);
                                }

                            }
                        }
                    }                    
                }
                catch (Exception)
                {
                }
            }
            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.GroupColumn, lazyObjectCollection);
        }

        private bool ValidateGroupAlreadyCreatedInOtherSubroom(uint routingGroupID)
        {
            // Returns true as soon as any other subroom has, under any of its audio configs, flow
            // view data reporting the group as created in session; the current subroom is not
            // consulted.
            foreach (var sub in _physicalRoom.GetAllSubrooms().ToList())
            {
                if (sub.ID != _subroom.ID)
                {
                    foreach (var config in sub.AudioConfigs.Values.ToList())
                    {
                        if (sub.FlowViewDatas[config.ID].GetStatusCreatedGroupInSession(routingGroupID))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Loads the member channels of the group
        /// </summary>
        /// <param name="routingGroup"></param>
        /// <param name="memberIDs"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private FlowObservableCollection<FlowLazyNode> LoadMemberChannels(FlowLazyRoutingGroup routingGroup, List<uint> memberIDs, Point position)
        {
            // Hands member nodes to one routing group: the first group to claim a shared channel
            // gets its primary node, later groups get copies from the violation container,
            // counting down from the highest index. Each member is moved to the given position and
            // the next one goes 30 units lower.
            FlowObservableCollection<FlowLazyNode> memberLazyChannelCollection = new();
            for (int i = 0; i < memberIDs.Count; i++)
            {
                uint id = memberIDs[i];
                FlowTypes flowType = routingGroup.RoutableType.ConvertToFlowType();
                var flowID = FlowViewID.GenerateFlowID(id, flowType);
                // IDs without a member-channel node are skipped and do not advance the placement
                // position.
                if (_compositeNode.GetNode(flowID, FlowTypes.None) is FlowLazyRoutingGroupMemberChannel lazyMember)
                {
                    if (lazyMember.IsThisNodeHaveDuplicateVersion)
                    {
                        lazyMember.IsUniqueNode = false;
                        if (_usedviolatingNodeIDs.Contains(lazyMember.ID))
                        {
                            // Example: channel 7 listed by three groups starts with count 3; the
                            // first group takes the primary, the second takes copy 2 and the count
                            // becomes 2, the third takes copy 1 and the count becomes 1.
                            if (_violatingNodeCollection.TryGetValue(lazyMember.ID, out var casesViolated))
                            {
                                // The body runs at most once because of the break; it picks copy
                                // count - 1 and does nothing when the count is 1.
                                for (int j = casesViolated - 1; j > 0; j--)
                                {
                                    flowID = FlowViewID.GenerateFlowID(id, j, flowType); // channel's flowid = id_uikey
                                    lazyMember = _compositeNodeViolation.GetNode(flowID, lazyMember.RootFlowID, FlowTypes.None) as FlowLazyRoutingGroupMemberChannel;
                                    lazyMember.IsUniqueNode = false;
                                    break;
                                }
                                // Decremented on every visit after the first, including one where
                                // no copy was taken.
                                _violatingNodeCollection[lazyMember.ID] = --casesViolated;
                            }
                        }
                        else
                        {
                            _usedviolatingNodeIDs.Add(lazyMember.ID);
                        }
                    }

                    // A copy lookup that found nothing throws here; InitRouteMembership catches
                    // it, which also ends membership setup for the groups not yet loaded.
                    if (lazyMember != null)
                    {
                        lazyMember.Owner = routingGroup;
                        // The move runs synchronously on the WPF application's UI thread.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            lazyMember.Move(position);
                        });
                        memberLazyChannelCollection.Add(lazyMember);
                    }
                    else
                    {
                        throw new NullReferenceException();
                    }
                    // Members stack down in 30-unit steps, e.g. starting at Y 250 they land at
                    // 250, 280 and 310.
                    position = new Point(position.X, position.Y + 30);
                }
            }
            return memberLazyChannelCollection;
        }

        /// <summary>
        /// Gets the full output resources from device.
        /// </summary>
        /// <returns></returns>
        private void GetAllDeviceResources(out List<DeviceResource> inout)
        {
            // Every device resource of this subroom, before it is split into standalone and member
            // resources.
            inout = _physicalRoom.GetAllSubroomResources(_subroom.ID);
        }

        /// <summary>
        /// Gets all logical components
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        private void GetAllLogicalComponents(out List<LogicalComponent> input, out List<LogicalComponent> output)
        {
            // A component with an input connector goes to the output list even if it also has an
            // output connector; one with only an output connector goes to the input list, and one
            // with neither is left out.
            var lcs = _physicalRoom.GetLogicalComponentsForSubroom(_subroom.ID, ELogicalComponentType.All);
            input = new List<LogicalComponent>();
            output = new List<LogicalComponent>();
            foreach (var lc in lcs)
            {
                if (lc.RoutableType.HasInputConnector())
                {
                    output.Add(lc);
                }
                else if (lc.RoutableType.HasOutputConnector())
                {
                    input.Add(lc);
                }
            }
        }

        /// <summary>
        /// Populates visible objects from resources on device to visible ones, excluding
        /// those groups.
        /// </summary>
        /// <param name="fullDeviceResources">the resources from device</param>
        /// <param name="tobeExcluded">filter condition - list of IDs to exclude</param>
        private List<DeviceResource> GetVisibleDeviceResources(List<DeviceResource> fullDeviceResources, List<uint> tobeExcluded)
        {
            // Keeps input order and drops each resource whose ID is in the exclusion list; the
            // check is a linear search per resource.
            List<DeviceResource> results = new();
            foreach (var deviceResource in fullDeviceResources)
            {
                if (!tobeExcluded.Contains(deviceResource.ID))
                {
                    results.Add(deviceResource);
                }
            }
            return results;
        }

        private void GetAllMemberChannelsFromRoutingGroups(out List<uint> memberchannels)
        {
            var groupProp = _physicalRoom.ComponentGroups.Values.ToList()
                        .Where(group => !group.ControlGroup).ToList();

            var flowviewData = _subroom.FlowViewDatas[_activeConfig.ID];
            // Only members of groups that InitGroupColumn turned into nodes are counted, so groups
            // it did not show add no members.
            var lazyRoutingGroups = _compositeNode.GetAllRoutingGroup().ToList();

            memberchannels = new List<uint>();
            foreach (var rGroup in groupProp)
            {
                if (lazyRoutingGroups.Exists(group => group.ID == rGroup.ID))
                {
                    // IDs are appended per group, so a channel in two groups appears twice.
                    memberchannels.AddRange(rGroup.MemberIDs);
                }
            }
            // Example: member list [5, 7, 7, 9, 7] gives [7] here and {7: 3} in the next
            // statement.
            _violatingNodeIDs = memberchannels.GroupBy(node => node)
                                              .Where(exist => exist.Count() > 1)
                                              .Select(id => id.Key).ToList();

            _violatingNodeCollection = memberchannels.GroupBy(x => x)
                                                     .Where(g => g.Count() > 1)
                                                     .ToDictionary(y => y.Key, y => y.Count());

            foreach (var rgroup in groupProp)
            {
                // A group's routes are hidden only when it has a shared member, another subroom
                // already created it in session, and InitGroupColumn flagged it as having had no
                // stored position.
                var isExisted = rgroup.MemberIDs.Any(member => _violatingNodeIDs.Contains(member))
                                && ValidateGroupAlreadyCreatedInOtherSubroom(rgroup.ID);
                bool hide;
                if (isExisted && _nonCoordinateGroups.TryGetValue(rgroup.ID, out hide))
                {
                    if (hide)
                    {
                        flowviewData.SetHidingRouteStateOfNode(rgroup.ID, true);
                    }
                }
            }
        }

        /// <summary>
        /// Splits components by ID into those listed as group members and the rest, keeping order;
        /// an empty member list sends everything to the standalone side.
        /// </summary>
        private void ClassifyChannels(List<LogicalComponent> logicalComponents, List<uint> memberChannelIDs, out List<LogicalComponent> standAloneComponent, out List<LogicalComponent> memberChannel)
        {
            standAloneComponent = new List<LogicalComponent>();
            memberChannel = new List<LogicalComponent>();

            foreach (LogicalComponent lc in logicalComponents)
            {
                if (memberChannelIDs.Contains(lc.ID))
                {
                    memberChannel.Add(lc);
                }
                else
                {
                    standAloneComponent.Add(lc);
                }
            }
        }

        /// <summary>
        /// Same split for device resources; those listed as members become the dependent resources.
        /// </summary>
        private void ClassifyChannels(List<DeviceResource> inout, List<uint> memberChannelIDs, out List<DeviceResource> standaloneDeviceResources, out List<DeviceResource> dependentDeviceResources)
        {
            standaloneDeviceResources = new List<DeviceResource>();
            dependentDeviceResources = new List<DeviceResource>();

            foreach (DeviceResource dev in inout)
            {
                if (memberChannelIDs.Contains(dev.ID))
                {
                    dependentDeviceResources.Add(dev);
                }
                else
                {
                    standaloneDeviceResources.Add(dev);
                }
            }
        }

        /// <summary>
        /// Initializes the input column
        /// </summary>
        /// <param name="standaloneLogicalComponents"></param>
        /// <param name="dependentLogicalComponent"></param>
        private void InitInputColumn(List<LogicalComponent> standaloneLogicalComponents, List<LogicalComponent> dependentLogicalComponent)
        {
            // Standalone inputs get a hardware address, stored position and line-input flag, and
            // member inputs get member-channel nodes; unavailable components are skipped in both
            // loops.
            FlowObservableCollection<IFlowItem> lazyObjectCollection = new();
            try
            {
                foreach (var standAloneLogical in standaloneLogicalComponents)
                {
                    if (_tokenSource.IsCancellationRequested)
                    {
                        break;
                    }
                    if (standAloneLogical.IsAvailable)
                    {
                        var hardwareAddress = _kernel.GetObjectHardwareAddressStringByRoom(_physicalRoom.ID, standAloneLogical.ID, standAloneLogical.LogicalComponentType);
                        Point position = _positionHelper.GetPosition(standAloneLogical.ID, FlowTypes.Input);
                        var propertiesObject = _activeConfig.GetPropertyObject(standAloneLogical.ID);
                        var lineInputValue = GetLineInputValue(propertiesObject);

                        FlowLazyChannel resource = _resourcesHelper.CreateLazyResource(standAloneLogical, position, hardwareAddress, _subroom.ID, lineInputValue);
                        resource.IsOnHuddleMode = _activeProduct == EActiveProduct.Huddle;
                        resource.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;

                        // A standalone channel is not a group member, and AreLayouted treats IDs
                        // still in that collection as new nodes.
                        _placingGroupHelper.RemoveChannelAsMemberCollection(resource.ID);
                        _compositeNode.AddToSource(resource);
                        lazyObjectCollection.Add(resource);
                    }
                }

                // Member channels get no stored position here; LoadMemberChannels places them
                // under their group in phase 3.
                foreach (var dependentLogical in dependentLogicalComponent)
                {
                    if (dependentLogical.IsAvailable)
                    {
                        var propertiesObject = _activeConfig.GetPropertyObject(dependentLogical.ID);
                        var lineInputValue = GetLineInputValue(propertiesObject);

                        FlowLazyRoutingGroupMemberChannel resource = _resourcesHelper.CreateLazyResource(dependentLogical.ID, _physicalRoom, _kernel, default, null,
                            _subroom.ID, lineInputValue);

                        resource.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;

                        // The primary is registered in the main container before its copies are
                        // made.
                        _compositeNode.AddToSource(resource);
                        if (_violatingNodeIDs.Contains(resource.ID))
                        {
                            if (_violatingNodeCollection.TryGetValue(resource.ID, out var amountCases))
                            {
                                // A channel listed by N groups gets N - 1 copies, e.g. three
                                // groups give two copies, each numbered by the violation
                                // container's next copy index and published before the primary.
                                for (int i = amountCases - 1; i > 0; i--)
                                {
                                    resource.IsThisNodeHaveDuplicateVersion = true;
                                    var duplicateChannel = _resourcesHelper.CreateLazyResource(dependentLogical.ID, _physicalRoom, _kernel, default, null,
                                        _subroom.ID, lineInputValue);
                                    duplicateChannel.IsThisViolationNode = true;
                                    duplicateChannel.ChangeFlowIDViolate(_compositeNodeViolation.GetNextCopyIndexOfNode(duplicateChannel));
                                    duplicateChannel.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;
                                    _compositeNodeViolation.AddToSource(duplicateChannel);
                                    lazyObjectCollection.Add(duplicateChannel);
                                }
                            }
                        }
                        lazyObjectCollection.Add(resource);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "InitInputColumn failed");
            }
            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.InputColumn, lazyObjectCollection);
        }

        /// <summary>
        /// Only the three microphone property types carry a line-input flag; any other type, or
        /// null, yields false.
        /// </summary>
        private bool GetLineInputValue(RoomRWrappers.Interfaces.IWPropertyChannel propsObject)
        {
            if (propsObject is CMicrophone mic)
            {
                return mic.LineInput;
            }
            if (propsObject is CStandardMicrophone stdMic)
            {
                return stdMic.LineInput;
            }
            if (propsObject is CHuddleMicrophone vpmMic)
            {
                return vpmMic.LineInput;
            }
            return false;
        }

        /// <summary>
        /// Initializes the output column
        /// </summary>
        /// <param name="standaloneLogicalComponents"></param>
        /// <param name="dependentLogicalComponents"></param>
        private void InitOutputColumn(List<LogicalComponent> standaloneLogicalComponents, List<LogicalComponent> dependentLogicalComponents)
        {
            // Same flow as the input column without a line-input flag; in Huddle mode standalone
            // outputs lose their pencil edit button.
            FlowObservableCollection<IFlowItem> lazyObjectCollection = new();
            try
            {
                foreach (var standaloneLogical in standaloneLogicalComponents)
                {
                    if (_tokenSource.IsCancellationRequested)
                    {
                        break;
                    }
                    if (standaloneLogical.IsAvailable)
                    {
                        var hardwareAddress = _kernel.GetObjectHardwareAddressStringByRoom(_physicalRoom.ID, standaloneLogical.ID, standaloneLogical.LogicalComponentType);
                        Point position = _positionHelper.GetPosition(standaloneLogical.ID, FlowTypes.Output);
                        FlowLazyChannel resource = _resourcesHelper.CreateLazyResource(standaloneLogical, position, hardwareAddress, _subroom.ID);
                        
                        if (_activeProduct == EActiveProduct.Huddle)
                        {
                            resource.HasPencilEditButton = false;
                        }

                        resource.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;

                        _placingGroupHelper.RemoveChannelAsMemberCollection(resource.ID);
                        _compositeNode.AddToSource(resource);
                        lazyObjectCollection.Add(resource);
                    }
                }

                foreach (var dependentLogical in dependentLogicalComponents)
                {
                    if (_tokenSource.IsCancellationRequested)
                    {
                        break;
                    }
                    if (dependentLogical.IsAvailable)
                    {
                        FlowLazyRoutingGroupMemberChannel resource = _resourcesHelper.CreateLazyResource(dependentLogical.ID, _physicalRoom, _kernel, default, null,
                            _subroom.ID);
                        resource.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;
                        _compositeNode.AddToSource(resource);
                        if (_violatingNodeIDs.Contains(resource.ID))
                        {
                            if (_violatingNodeCollection.TryGetValue(resource.ID, out var amountCases))
                            {
                                // As in the input column, N listing groups give N - 1 copies
                                // registered in the violation container.
                                for (int i = amountCases - 1; i > 0; i--)
                                {
                                    resource.IsThisNodeHaveDuplicateVersion = true;
                                    var duplicateChannel = _resourcesHelper.CreateLazyResource(dependentLogical.ID, _physicalRoom, _kernel, default, null,
                                        _subroom.ID);
                                    duplicateChannel.IsThisViolationNode = true;
                                    duplicateChannel.ChangeFlowIDViolate(_compositeNodeViolation.GetNextCopyIndexOfNode(duplicateChannel));
                                    duplicateChannel.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;
                                    _compositeNodeViolation.AddToSource(duplicateChannel);
                                    lazyObjectCollection.Add(duplicateChannel);
                                }
                            }
                        }

                        lazyObjectCollection.Add(resource);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "InitOutputColumn failed");
            }
            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.OutputColumn, lazyObjectCollection);
        }
        private void InitInOutColumn(List<DeviceResource> standaloneDeviceResources, List<DeviceResource> dependentDeviceResources)
        {
            // Device resources are shown without an availability check and positioned as InOut
            // nodes; member resources get copies like the input and output columns.
            FlowObservableCollection<IFlowItem> lazyObjectCollection = new();
            try
            {
                foreach (var standaloneDevice in standaloneDeviceResources)
                {
                    if (_tokenSource.IsCancellationRequested)
                    {
                        break;
                    }
                    Point position = _positionHelper.GetPosition(standaloneDevice.ID, FlowTypes.InOut);

                    var hardwareAddress = _kernel.GetObjectHardwareAddressStringByRoom(_physicalRoom.ID, standaloneDevice.ID, standaloneDevice.DevResType);
                    FlowLazyChannel resource = _resourcesHelper.CreateLazyResource(standaloneDevice, position, hardwareAddress, _subroom.ID);

                    resource.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;

                    _placingGroupHelper.RemoveChannelAsMemberCollection(resource.ID);
                    _compositeNode.AddToSource(resource);
                    lazyObjectCollection.Add(resource);
                }

                foreach (var dependentDevice in dependentDeviceResources)
                {
                    if (_tokenSource.IsCancellationRequested)
                    {
                        break;
                    }
                    FlowLazyRoutingGroupMemberChannel resource = _resourcesHelper.CreateLazyResource(dependentDevice.ID,
                        _physicalRoom, _kernel, default, null,
                            _subroom.ID);
                    resource.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;
                    if (_violatingNodeIDs.Contains(resource.ID))
                    {
                        if (_violatingNodeCollection.TryGetValue(resource.ID, out var amountCases))
                        {
                            for (int i = amountCases - 1; i > 0; i--)
                            {
                                resource.IsThisNodeHaveDuplicateVersion = true;
                                var duplicateChannel = _resourcesHelper.CreateLazyResource(dependentDevice.ID, _physicalRoom, _kernel, default, null,
                                    _subroom.ID);
                                duplicateChannel.IsThisViolationNode = true;
                                duplicateChannel.ChangeFlowIDViolate(_compositeNodeViolation.GetNextCopyIndexOfNode(duplicateChannel));
                                duplicateChannel.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;
                                _compositeNodeViolation.AddToSource(duplicateChannel);
                                lazyObjectCollection.Add(duplicateChannel);
                            }

                        }
                    }
                    // Here the primary is registered after its copies are created, unlike the
                    // input and output columns.
                    _compositeNode.AddToSource(resource);
                    lazyObjectCollection.Add(resource);
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "InitInOutColumn failed");
            }
            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.InOutColumn, lazyObjectCollection);
        }

        private void InitMixerBlocks()
        {
            // One node per mixer block prop in the config, matched to the room's mixer block
            // component by ID and given default connectors; InitMixerBlockMembership later looks
            // these nodes up by ID.
            var mxBlocks = _activeConfig.GetAllMixerBlockProps();
            FlowObservableCollection<IFlowItem> lazyObjectCollection = new();
            try
            {
                foreach (var mxBlockProp in mxBlocks)
                {
                    if (_tokenSource.IsCancellationRequested)
                    {
                        break;
                    }
                    Point position = _positionHelper.GetPosition(mxBlockProp.MixerBlockID, FlowTypes.MixerBlock);
                    // The room's mixer block list is fetched again for each prop; if no component
                    // has the ID, FirstOrDefault gives null and that is what is passed on.
                    var mxLC = _physicalRoom.GetAllLogicalComponents(ELogicalComponentType.MixerBlock).FirstOrDefault(lc => lc.ID == mxBlockProp.MixerBlockID);
                    FlowLazyMixerBlock resource = _resourcesHelper.CreateLazyResource(mxLC, position, _subroom.ID);
                    resource.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;
                    resource.InitDefaultConnectors();

                    _compositeNode.AddToSource(resource);
                    lazyObjectCollection.Add(resource);
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "InitMixerBlocks failed");
            }
            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.MixerBlockColumn, lazyObjectCollection);
        }
        /// <summary>
        /// Initializes the internal routes
        /// </summary>
        private void InitRouteInternal()
        {
            FlowObservableCollection<IFlowItem> lazyObjectCollection = new();
            try
            {
                var crosspointProps = _activeConfig.GetAllCrosspoints();
                // All crosspoints become InternalRouteChannel routes in one callback call; on
                // failure the empty collection created above is published.
                var routes = CreateRoutesCallback.Invoke(RoutePayload.From(crosspointProps, FlowTypes.InternalRouteChannel));
                _compositeRoute.AddRoutes(routes);

                lazyObjectCollection = new(routes);
            }
            catch (Exception e)
            {
                logger.Error(e, "InitRouteInternal failed");
            }

            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.RouteChannel, lazyObjectCollection);
        }

        private void InitRouteMembership()
        {
            FlowObservableCollection<IFlowItem> lazyObjectCollection = new();
            try
            {
                // Routing groups load first because InitMixerBlockMembership reads each member's
                // Owner and its group's hiding flag; only mixer block routes are published in the
                // collection, while routing and gating group routes go only to the route
                // container.
                InitRoutingGroupMembership();
                var routes = InitMixerBlockMembership();
                InitGatingGroupMembership();

                lazyObjectCollection.AddRange(routes);
            }
            catch (Exception e)
            {
                logger.Error(e, "RouteMembership failed");
            }

            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.RouteMembership, lazyObjectCollection);
        }

        private void InitHideRouteStateOfMembership()
        {
            // Copies each routing group's stored hiding state to the group node and to every
            // member, and writes each member's state back into the flow view data.
            foreach (FlowLazyRoutingGroup routingGroup in _compositeNode.GetAllRoutingGroup())
            {
                var flowviewdata = _subroom.FlowViewDatas[_activeConfig.ID];
                routingGroup.IsHidingRelatedRoutes = flowviewdata.GetHidingRouteStateOfNode(routingGroup.ID);
                foreach (var member in routingGroup.Members)
                {
                    member.IsHidingRelatedRoutes = routingGroup.IsHidingRelatedRoutes;
                    flowviewdata.SetHidingRouteStateOfNode(member.ID, routingGroup.IsHidingRelatedRoutes);
                }
            }
        }

        /// <summary>
        /// Initializes the mixer block membership.
        /// </summary>
        /// <returns></returns>
        private List<FlowRoute> InitMixerBlockMembership()
        {
            // Builds connectors and routes for each mixer block from its config prop and returns
            // all the routes after registering them.
            List<FlowRoute> routes = new();
            var mxBlockProps = _activeConfig.GetAllMixerBlockProps();
            var mxBlocks = _compositeNode.GetAllMixerBlocks().ToDictionary(m => m.ID, m => m);
            var inputChannels = _compositeNode.GetAllInputChannels().Select(c => c.ID).ToList();
            var outputChannels = _compositeNode.GetAllOutputChannels().Select(c => c.ID).ToList();
            var inoutChannels = _compositeNode.GetAllInoutChannels().Select(c => c.ID).ToList();

            foreach (var mxBlockProp in mxBlockProps)
            {
                // A block is handled when the edit mode is not Normal or its prop is not empty, so
                // in Normal mode empty blocks get no connectors or routes.
                if (FlowConfigManager.Instance.ActiveEditMode != EEditMode.Normal
                    && FlowConfigManager.Instance.ActiveEditMode != EEditMode.Normal
                    || !mxBlockProp.IsEmpty())
                {
                    // Requires InitMixerBlocks to have made a node for the prop's ID; a missing
                    // one makes the indexer throw, which InitRouteMembership logs.
                    var mxBlock = mxBlocks[mxBlockProp.MixerBlockID];
                    var inputCons = mxBlockProp.InputChannels;
                    var outputCons = mxBlockProp.OutputChannels;
                    // Example: block inputs [1, 2, 30] with input nodes [1, 2] and in/out nodes
                    // [30] give in-side {1, 2} and in/out-side {30}.
                    var inSideCons = inputChannels.Intersect(inputCons);
                    var outSideCons = outputChannels.Intersect(outputCons);
                    var inoutSideCons = inoutChannels.Intersect(inputCons).Union(inoutChannels.Intersect(outputCons));
                    // Each connector ID is expanded to its primary and copies, each paired with
                    // its owning group.
                    RefineConnectors(inputCons, out FlowObservableCollection<KeyValuePair<uint, uint>> inConDic);
                    RefineConnectors(outputCons, out FlowObservableCollection<KeyValuePair<uint, uint>> outConDic);
                    mxBlock.InitConnectors(inConDic, outConDic, inSideCons, outSideCons, inoutSideCons, inputCons, outputCons);

                    var mxBlockRoutes = CreateRoutesCallback.Invoke(RoutePayload.From(mxBlock.FlowID));
                    routes.AddRange(mxBlockRoutes);
                }
            }
            _compositeRoute.AddRoutes(routes);
            return routes;
        }

        private void RefineConnectors(List<uint> connectors, out FlowObservableCollection<KeyValuePair<uint, uint>> connectorDic)
        {
            // Pairs each connector ID with the owner group ID of every node for it, 0 for
            // standalone channels; e.g. channel 7 whose primary belongs to group 12 and copy to
            // group 15 gives (7, 12) and (7, 15). Nodes whose owning routing group hides related
            // routes are left out.
            connectorDic = new FlowObservableCollection<KeyValuePair<uint, uint>>();
            foreach (var conID in connectors)
            {
                foreach (var con in GetAllRelatedChannelByID(conID))
                {
                    uint rootID = 0;
                    var lazy = con as FlowLazyRoutingGroupMemberChannel;
                    if (lazy != null)
                    {
                        var parent = lazy.Owner as FlowLazyRoutingGroup;
                        if (parent != null && parent.IsHidingRelatedRoutes) continue;
                        rootID = lazy.Owner.ID;
                    }
                    connectorDic.Add(new KeyValuePair<uint, uint>(conID, rootID));
                }
            }
        }

        private List<FlowRoute> InitRouteFromGroupByCrosspoints(List<Crosspoint> crosspoints)
        {
            List<FlowRoute> result = new();
            // Group-to-group and group-to-channel routes come from the same crosspoint list in two
            // callback calls.
            result.AddRange(CreateRoutesCallback.Invoke(RoutePayload.From(crosspoints, FlowTypes.ExternalRouteGroupGroup)));
            result.AddRange(CreateRoutesCallback.Invoke(RoutePayload.From(crosspoints, FlowTypes.ExternalRouteGroupChannel)));
            return result;
        }

        private List<FlowRoute> InitRouteFromGroupByMixerBlocks(List<string> mixerBlockFlowIds)
        {
            List<FlowRoute> result = new();
            result.AddRange(CreateRoutesCallback.Invoke(RoutePayload.From(mixerBlockFlowIds, FlowTypes.ExternalRouteGroupMixerBlock)));
            return result;
        }

        /// <summary>
        /// Initializes the gating group column
        /// </summary>
        private void InitGatingGroupColumn()
        {
            // Creates a positioned node for each gating group of the subroom; the Huddle and other
            // paths build the same nodes, and each raises the loaded event once with what was
            // built. Exceptions are swallowed without logging.
            FlowObservableCollection<IFlowItem> lazyObjectCollection = new();
            try
            {
                var gatingGroupProps = _physicalRoom.GetAllSubroomGatingGroups(_subroom.ID);
                if (_activeProduct == EActiveProduct.Huddle)
                {
                    foreach (var group in gatingGroupProps)
                    {
                        if (_tokenSource.IsCancellationRequested)
                        {
                            break;
                        }
                        Point position = _positionHelper.GetPosition(group.ID, FlowTypes.GatingGroup);
                        FlowLazyGatingGroup resource = _resourcesHelper.CreateLazyResource(group, position);
                        resource.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;
                        _compositeNode.AddToSource(resource);
                        lazyObjectCollection.Add(resource);
                    }
                    OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.GatingGroupColumn, lazyObjectCollection);
                    return;
                }
                foreach (var group in gatingGroupProps)
                {
                    if (_tokenSource.IsCancellationRequested)
                    {
                        break;
                    }
                    Point position = _positionHelper.GetPosition(group.ID, FlowTypes.GatingGroup);
                    FlowLazyGatingGroup resource = _resourcesHelper.CreateLazyResource(group, position);
                    resource.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;
                    _compositeNode.AddToSource(resource);
                    lazyObjectCollection.Add(resource);
                }
            }
            catch (Exception)
            {
            }
            OnFlowViewDataLoaded?.Invoke(LoadingTypeProperties.GatingGroupColumn, lazyObjectCollection);
        }
        #region Init membership
        /// <summary>
        /// Initializes the routes of the routing groups
        /// </summary>
        private void InitRoutingGroupMembership()
        {
            // For each group node, member IDs come from the room's group with the same ID, and
            // members stack from the group's BodyX and expanded bottom before the group's routes
            // are built.
            foreach (FlowLazyRoutingGroup routingGroup in _compositeNode.GetAllRoutingGroup())
            {
                var componentGroup = _physicalRoom.GetComponentGroupByID(routingGroup.ID);
                var position = new Point(routingGroup.BodyX, routingGroup.GetExpandedBottom());
                var members = LoadMemberChannels(routingGroup, componentGroup.MemberIDs, position);
                routingGroup.Members = members;
                var routes = CreateRoutesCallback.Invoke(RoutePayload.From(routingGroup.FlowID));
                _compositeRoute.AddRoutes(routes);
            }
        }

        /// <summary>
        /// Initializes the gating group membership
        /// </summary>
        private void InitGatingGroupMembership()
        {
            // Sets the gating-group flag and name on each primary and copy node that supports
            // gating groups, then adds config-listed members to each gating group node and builds
            // its routes.
            var propsList = _activeConfig.GetAllGatingGroupPropObj();
            var candiates = _compositeNode.GetAllNodesSupportGatingGroup().ToList();
            var duplicates = _compositeNodeViolation.GetAllNodesSupportGatingGroup().ToList();
            candiates.AddRange(duplicates);

            if (candiates.Count() > 0)
            {
                candiates.ForEach(node =>
                {
                    if (node is FlowLazyChannel lazyChannel)
                    {
                        // A channel in no gating group gets false and ID 0; the name is set only
                        // when the room returns a gating group for the ID.
                        lazyChannel.AssignedGatingGroup = IsChannelAssignedToGatingGroup(lazyChannel.ID, propsList, out var gatingGroupID);
                        var physicalGatingGroup = _physicalRoom.GetGatingGroup(gatingGroupID);
                        if (physicalGatingGroup != null)
                        {
                            lazyChannel.AssignedGatingGroupName = physicalGatingGroup.Name;
                        }
                    }
                });
            }

            var groups = _compositeNode.GetAllGatingGroups().ToList();
            if (groups.Count > 0)
            {
                groups.ForEach(group =>
                {
                    group.AddMembersOnLoading(GetGatingGroupMembers(group.ID));
                });
            }

            var lazyGatingGroups = _compositeNode.GetAllGatingGroups();
            foreach (var lazyGatingGroup in lazyGatingGroups)
            {
                var routes = CreateRoutesCallback.Invoke(RoutePayload.From(lazyGatingGroup.FlowID));
                _compositeRoute.AddRoutes(routes);
            }
        }

        /// <summary>
        /// Uses the first props listing the channel, and 0 means not assigned: a channel found in
        /// props with ID 4 returns true and 4, one found nowhere returns false and 0.
        /// </summary>
        private bool IsChannelAssignedToGatingGroup(uint channelID, List<GatingGroupProps> propsList, out uint gatingGroupID)
        {
            var props = propsList.FirstOrDefault(props => props.MemberMicIDs.Contains(channelID));
            gatingGroupID = props?.GatingGroupID ?? 0;

            return gatingGroupID != 0;
        }

        private List<FlowLazyNode> GetGatingGroupMembers(uint gatingGroupID)
        {
            // Members are resolved to primary channel nodes only and added without a null check,
            // so copies are not included.
            List<FlowLazyNode> result = new();
            var gatingGroupProp = _activeConfig.GetGatingGroupPropObj(gatingGroupID);
            if (gatingGroupProp != null)
            {
                gatingGroupProp.MemberMicIDs.ForEach(id =>
                      result.Add(_compositeNode.GetChannel(id)));
            }
            return result;
        }

        private void InitControlGroupMembership()
        {
            // Adds each control group's member IDs that exist as nodes of the group's flow type,
            // then builds the group's routes.
            foreach (var controlGroup in _compositeNode.GetAllControlGroups())
            {
                _physicalRoom.GetControlGroup(controlGroup.ID).MemberIDs.ForEach(id =>
                {
                    FlowTypes flowType = controlGroup.RoutableType.ConvertToFlowType();
                    FlowLazyNode member = _compositeNode.GetNode(id, flowType);
                    if (member != null)
                    {
                        controlGroup.AddMember(member);
                    }
                }
                );
                var routes = CreateRoutesCallback.Invoke(RoutePayload.From(controlGroup.FlowID));
                _compositeRoute.AddRoutes(routes);
            }
        }
        #endregion
        /// <summary>
        /// Correct nodes to the right place
        /// </summary>
        internal List<FlowLazyNode> CorrectNodePosition()
        {
            List<FlowLazyNode> newLayout = new();
            if (_activeProduct == EActiveProduct.Huddle)
            {
                // Huddle nodes are split by whether they are Plink devices; this path returns the
                // mixer blocks rather than new nodes.
                var nodePairs = _compositeNode.GetAllNodes().GroupBy(node => node.IsPlinkDevices())
                    .ToDictionary(x => x.Key, x => x.ToList());
                if (_positionHelper.IsDefautLayout()) // Channel
                {
                    // Skipped if every node is a Plink device, because the false group does not
                    // exist then.
                    if (nodePairs.TryGetValue(false, out var plinkFalseNodes))
                    {
                        InitPositionByDefaultLayout(plinkFalseNodes);
                        // Cleared only after non-Plink nodes were laid out, so a view of Plink
                        // devices alone keeps the flag.
                        _positionHelper.SetDefautLayout(false);
                    }
                }
                // PlinkDevices
                if (nodePairs.Count == 2)
                {
                    // Plink nodes are placed only when non-Plink nodes also exist and at least one
                    // Plink node still sits at (-0.5, -0.5).
                    var plinkTrueNodes = nodePairs[true];
                    if (plinkTrueNodes.Any(p => p.BodyBound.X == -0.5d && p.BodyBound.Y == -0.5d))
                        PlaceNodesOnHuddle(plinkTrueNodes);
                }
                return _compositeNode.GetAllMixerBlocks().Cast<FlowLazyNode>().ToList();
            }
            var allNodes = _compositeNode.GetAllNodes();
            var nonDependentNodes = _compositeNode.GetAllNodes().Where(node => !node.IsDependentObject());
            // Outside Huddle, a full default layout runs when the layout is flagged default or
            // every non-dependent node counts as new, e.g. 10 of 10; otherwise only the new ones
            // are placed, e.g. 2 of 10. The list of new nodes is returned either way.
            if (!AreLayouted(nonDependentNodes, out newLayout) || nonDependentNodes.Count() == newLayout.Count())
            {
                InitPositionByDefaultLayout(allNodes);
            }
            else
            {
                PlaceNewNodes(newLayout, nonDependentNodes);
            }            
            return newLayout;
        }

        private void PlaceNewNodes(List<FlowLazyNode> newNodes, IEnumerable<FlowLazyNode> allNode)
        {
            // Arranges the new nodes with a static layout, finds free space relative to the
            // rectangle from GetBodyBoundarySizeRect, and shifts them by one vector so their
            // relative arrangement is kept; an empty list does nothing.
            if (newNodes.Count == 0)
            {
                return;
            }

            QuadTree<IFlowItem> quadTree = new QuadTree<IFlowItem>();
            Rect rectAll = _compositeNode.GetBodyBoundarySizeRect(node => newNodes.Contains(node) || node.IsDependentObject());
            quadTree.Bounds = rectAll;
            foreach (var node in allNode.Where(node => !newNodes.Contains(node)))
            {
                quadTree.Insert(node, node.MarginBound);
            }

            Layout newLayout = Layout.StaticLayout(false);
            newLayout.CorrectPosition(newNodes);
            Rect newLayoutRect = _compositeNode.GetNodesLayoutRect(newNodes);
            newLayout.FindSpaceToPlaceNewLayout(rectAll, newLayoutRect, out var shiftVector);
            MoveLayout(newNodes, shiftVector);
        }

        private void InitPositionByDefaultLayout(IEnumerable<FlowLazyNode> nodes)
        {
            // Dependent nodes are left to their owners; the rest get the default static layout and
            // then move so the grid-snapped center of the current content lands on the center of
            // the main content area.
            var usefulNodeList = nodes.Where(node => !node.IsDependentObject());

            if (usefulNodeList.Count() == 0)
            {
                return;
            }
            Layout defaultLayout = Layout.StaticLayout(true);
            defaultLayout.CorrectPosition(usefulNodeList);
            Rect current = _compositeNode.GetCurrentContentSizeRect();

            Point screenCenterBeforeSnap = new Point((current.Left + current.Right) / 2.0d, (current.Top + current.Bottom) / 2.0d);
            // With M as MAIN_CONTENT_SIZE and (cx, cy) the snapped center, the shift is (M/2 - cx,
            // M/2 - cy).
            Vector vector = new Point(FlowStyle.MAIN_CONTENT_SIZE / 2.0d, FlowStyle.MAIN_CONTENT_SIZE / 2.0d) - DraggingHelper.SnapToGrid(screenCenterBeforeSnap);
            MoveLayout(usefulNodeList, vector);
        }

        private void MoveLayout(IEnumerable<FlowLazyNode> nodes, Vector vector)
        {
            foreach (var node in nodes)
            {
                node.Move(vector);
                // Each move is recorded so stored positions follow the new layout.
                _positionHelper.UpdatePosition(node);
            }
        }

        private bool AreLayouted(IEnumerable<FlowLazyNode> allNode, out List<FlowLazyNode> allNewNode)
        {
            // A node counts as new when it is at its default position, or when it is neither a
            // gating group nor a colored box and its ID is still in the channel-as-member
            // collection, since && binds before ||.
            allNewNode = allNode.Where(node =>
            node.IsDefaultPosition()
            || !(node is FlowLazyGatingGroup) && !node.IsColoredBox() && _placingGroupHelper.ContainInChannelAsMemberCollection(node.ID)
            ).ToList();

            // The result only reports whether the layout is no longer flagged default; the list of
            // new nodes is filled either way.
            if (!_positionHelper.IsDefautLayout())
            {
                return true;
            }

            return false;
        }

        private List<FlowLazyChannel> GetAllRelatedChannelByID(uint id)
        {
            // The primary node comes first, if found, followed by every copy for the ID.
            FlowLazyChannel current = _compositeNode.GetChannel(id);
            List<FlowLazyChannel> result = new();
            if (current != null)
            {
                result.Add(current);
            }
            
            // Violate
            result.AddRange(_compositeNodeViolation.GetAllChannels(id).Cast<FlowLazyChannel>().ToList());
            return result;
        }

        private bool DetectedViolateNode(uint ID)
        {
            // True when the ID is a member of more than one non-control group, e.g. listed by
            // groups 3 and 8.
            return _physicalRoom.ComponentGroups.Values.ToList()
                .Where(group => !group.ControlGroup).ToList().Where(group => group.MemberIDs.Contains(ID)).ToList().Count() > 1;
        }

        internal void PlaceNodesOnHuddle(List<FlowLazyNode> newNodes)
        {
            List<FlowLazyNode> caches = new();

            // Each routable type's nodes try to sit next to anchors of the types mapped for it;
            // types that find no free spot are pooled and placed together with a static layout in
            // free space.
            foreach (var pair in SplitType(newNodes))
            {
                var placed = PlaceNodes(pair.Key, pair.Value);
                if (!placed)
                {
                    caches.AddRange(pair.Value);
                }
            }
            if (caches.Count != 0)
            {
                QuadTree<IFlowItem> quadTree = new QuadTree<IFlowItem>();
                Rect rectAll = _compositeNode.GetBodyBoundarySizeRect(node => caches.Contains(node) || node.IsDependentObject());
                quadTree.Bounds = rectAll;

                Layout newLayout = Layout.StaticLayout(false);
                newLayout.CorrectPosition(caches);
                Rect newLayoutRect = _compositeNode.GetNodesLayoutRect(caches);
                newLayout.FindSpaceToPlaceNewLayout(rectAll, newLayoutRect, out var shiftVector);
                MoveLayout(caches, shiftVector);
            }
        }

        private bool PlaceNodes(ERoutableType key, List<FlowLazyNode> value)
        {
            // A routable type without an entry in DicPlacementPlink throws KeyNotFoundException.
            var anchorTypes = Extension.PlacingHuddleChannelHelper.DicPlacementPlink[key];
            var channelBound = GetChannelBound(value);
            var anchorBound = GetAnchorBound(anchorTypes, out var anchorNodes, out var quadTree);
            // Nodes move only when a free spot was found; the vector is relative to the stacked
            // column built by GetChannelBound.
            var result = FindShiftVector(anchorBound, anchorNodes, channelBound, quadTree, out var vector);
            if (result)
            {
                foreach (var node in value)
                {
                    node.Move(vector);
                    _positionHelper.UpdatePosition(node);
                }
            }
            return result;
        }

        private FVObjectSize.ObjectBound GetChannelBound(List<FlowLazyNode> newNodes)
        {
            FVObjectSize.ObjectBound bound = new FVObjectSize.ObjectBound();
            // Starting from Rect.Empty lets the first Union take the first node's rectangle as is.
            bound.BodyBound = Rect.Empty;
            bound.Bound = Rect.Empty;
            double margin = 10d;

            // Stacks the nodes into one column before measuring. Each node is placed 10 units
            // below the previous one.
            Point p = new Point(0d, 0d);
            foreach (var node in newNodes)
            {
                // The nodes' own body bounds are moved, so the shift vector found later applies to
                // this column; e.g. heights 40 and 60 put the nodes at Y 0 and 50.
                node.ObjectBound.MoveBodyBound(p);

                p = new Point(0d, p.Y + node.Bound.Height + margin);
                bound.BodyBound.Union(node.BodyBound);
                bound.Bound.Union(node.Bound);
            }
            return bound;
        }
        private bool FindShiftVector(Rect anchorBound, List<FlowLazyNode> anchorNodes, FVObjectSize.ObjectBound channelBound, QuadTree<FlowLazyNode> quadTree, out Vector vector)
        {
            // Candidates are tried above the top-row anchors left to right, then below the
            // bottom-row anchors; the first shifted outer bound that overlaps no node in the quad
            // tree wins, else a zero vector and false are returned.
            List<FlowLazyNode> topNodes = new();
            List<FlowLazyNode> bottomNodes = new();
            foreach (var anchor in anchorNodes)
            {
                // An anchor touching both the top and the bottom of the anchor bound is treated
                // only as a top anchor.
                if (anchor.BodyBound.Top == anchorBound.Top)
                {
                    topNodes.Add(anchor);
                }
                else if (anchor.BodyBound.Bottom == anchorBound.Bottom)
                {
                    bottomNodes.Add(anchor);
                }
            }
            // The comparer never returns 0, so anchors with equal Left keep no defined order.
            topNodes.Sort((b1, b2) => (b1.BodyBound.Left - b2.BodyBound.Left) > 0 ? 1 : -1);
            bottomNodes.Sort((b1, b2) => (b1.BodyBound.Left - b2.BodyBound.Left) > 0 ? 1 : -1);
            foreach (var up in topNodes)
            {
                var intended = CalculateTopVector(channelBound.BodyBound, up.BodyBound);
                Rect futureChannelBound = Rect.Offset(channelBound.Bound, intended);

                if (CheckBoundValid(futureChannelBound, quadTree))
                {
                    vector = intended;
                    return true;
                }
            }
            foreach (var down in bottomNodes)
            {
                var intended = CalculateBottomVector(channelBound.BodyBound, down.BodyBound);
                Rect futureChannelBound = Rect.Offset(channelBound.Bound, intended);

                if (CheckBoundValid(futureChannelBound, quadTree))
                {
                    vector = intended;
                    return true;
                }
            }
            vector = new Vector();
            return false;
        }

        private Vector CalculateBottomVector(Rect channelBound, Rect down)
        {
            Point p = channelBound.TopLeft;
            // Example: stack top-left (0, 0) and anchor left 300, bottom 500 give (300, 510), 10
            // units under the anchor.
            return new Point(down.Left, down.Bottom + 10d) - p;
        }

        private bool CheckBoundValid(Rect predictBound, QuadTree<FlowLazyNode> quadTree)
        {
            // A bound is valid only when no node in the tree lies inside it.
            return quadTree.GetNodesInside(predictBound).Count() <= 0;
        }

        private List<FlowLazyNode> ListNodeIntersect(Rect columnAnchorBound, QuadTree<FlowLazyNode> quadTree)
        {
            // Returns the quad tree's nodes inside the given rectangle.
            return quadTree.GetNodesInside(columnAnchorBound).ToList();
        }

        private Vector CalculateTopVector(Rect channelBound, Rect up)
        {
            Point p = channelBound.TopLeft;
            // Example: a stack 120 high at (0, 0) and anchor left 300, top 400 give (300, 270),
            // leaving 10 units above the anchor.
            return new Point { X = up.Left, Y = up.Top - channelBound.Height - 10d } - p;
        }

        private Rect GetAnchorBound(List<ERoutableType> anchorTypes, out List<FlowLazyNode> anchorNodes, out QuadTree<FlowLazyNode> quadTree)
        {
            // Every non-Plink node, plus Plink nodes neither at the default position nor at (0,
            // 0), goes into the quad tree as an obstacle; those of anchor types also form the
            // anchor list and bound. With no anchor the bound stays Empty and FindShiftVector
            // fails.
            QuadTree<FlowLazyNode> candidateQuadTree = new QuadTree<FlowLazyNode>();
            List<FlowLazyNode> candidateNodes = new();
            Rect anchorBound = Rect.Empty;
            foreach (var node in _compositeNode.GetAllNodes())
            {
                if (!node.IsPlinkDevices() || !node.IsDefaultPosition() && (node.BodyX != 0 || node.BodyY != 0))
                {
                    candidateQuadTree.Insert(node, node.BodyBound);
                    if (anchorTypes.Contains(node.RoutableType))
                    {
                        candidateNodes.Add(node);
                        anchorBound.Union(node.BodyBound);
                    }
                }
            }

            anchorNodes = candidateNodes;
            quadTree = candidateQuadTree;
            return anchorBound;
        }

        private Dictionary<ERoutableType, List<FlowLazyNode>> SplitType(List<FlowLazyNode> newNodes)
        {
            // One list per routable type, each keeping the order of the input list.
            var res = newNodes.GroupBy(node => node.RoutableType)
                .ToDictionary(x => x.Key, x => x.ToList());
            return res;
        }
        #endregion
    }
}
