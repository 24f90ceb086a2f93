/*
 * Drives the staged loading of the flow canvas, plus several selection and association actions of
 * the flow manager. InitData starts phase 0 of the init manager. Each data-loaded callback in
 * Init_OnFlowViewDataLoaded hands a loaded column to the parent, then raises the shared counter in
 * CheckCountLoadingPage. When that counter reaches fixed values, the next init phase starts and
 * correction steps run: depth, group expansion and route-hiding states, member collection, member
 * line endpoints and association lines. Other methods toggle SR500/BMA360 association visibility,
 * step naming selection through routing group members, map allocation actions to canvas states and
 * pass column collections to the source canvas.
 */
using FlowView.Container;
using FlowView.Extension;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Manager.Allocation;
using FlowView.Manager.FVCanvasState;
using FlowView.Manager.FVEffect;
using FlowView.Manager.FVNaming;
using FlowView.Manager.MgrResources;
using FlowView.Manager.Route;
using FlowView.ViewModel;
using Model;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;

namespace FlowView.Manager
{
    public partial class NewFlowManager : IDisposable
    {
        #region Methods

        /// <summary>
        /// Shows or hides association lines between SR500 and BMA360 channels that share a
        /// PLinkDesID. isHide is negated into IsShowBMA360SRAssociation on both sides. It is stored
        /// unnegated through SetAssociationLineState, which is what GenerateAssociationLine later
        /// reads back. Lines are hidden or displayed only on BMA360 channels; SR500 channels only
        /// get the flag.
        /// </summary>
        internal void ChangeStateBMA360SRAssociation(List<IFlowItem> selectedNodes, bool isHide)
        {
            foreach (var node in selectedNodes)
            {
                // A selected node can map to several related channels, and each one is handled
                // separately. A null entry skips the SR500/BMA360 handling.
                foreach (var ch in GetAllRelatedChannelByID(node.ID))
                {
                    FlowLazyChannel changeChannel;

                    if (ch != null)
                    {
                        changeChannel = ch;
                        if (changeChannel.RoutableType == ERoutableType.SR500)
                        {
                            changeChannel.IsShowBMA360SRAssociation = !isHide;

                            // Starting from an SR500 channel, every BMA360 channel on the same
                            // PLinkDesID gets the flag and the stored state, and its own lines are
                            // shown or hidden.
                            var bma360Relateds = GetAllRelatedChannelByPLinkID(changeChannel.PLinkDesID).Where(bma360 => bma360.RoutableType == ERoutableType.BMA360);

                            foreach (var bma360Related in bma360Relateds)
                            {
                                bma360Related.IsShowBMA360SRAssociation = !isHide;

                                _flowViewData.SetAssociationLineState(bma360Related.ID, isHide);

                                if (isHide)
                                {
                                    // ToList iterates over a copy, so Hide or Display may change
                                    // AssociationLineCollection without breaking the loop.
                                    foreach (var line in bma360Related.AssociationLineCollection.ToList())
                                    {
                                        line.Hide();
                                    }
                                }
                                else
                                {
                                    foreach (var line in bma360Related.AssociationLineCollection.ToList())
                                    {
                                        line.Display();
                                    }
                                }
                            }
                        }
                        else if (changeChannel.RoutableType == ERoutableType.BMA360)
                        {
                            // Starting from a BMA360 channel, the stored state and lines belong to
                            // this channel itself, and its SR500 partners on the same PLinkDesID
                            // only receive the show flag.
                            changeChannel.IsShowBMA360SRAssociation = !isHide;
                            _flowViewData.SetAssociationLineState(changeChannel.ID, isHide);

                            var srNodes = GetAllRelatedChannelByPLinkID(changeChannel.PLinkDesID)
                                .Where(srNode => srNode.RoutableType == ERoutableType.SR500);

                            foreach (var srNode in srNodes)
                            {
                                srNode.IsShowBMA360SRAssociation = !isHide;
                            }
                            if (isHide)
                            {
                                foreach (var line in changeChannel.AssociationLineCollection.ToList())
                                {
                                    line.Hide();
                                }
                            }
                            else
                            {
                                foreach (var line in changeChannel.AssociationLineCollection.ToList())
                                {
                                    line.Display();
                                }
                            }

                        }
                    }
                    
                    // For a routing group member, container routes on the owning group are
                    // refreshed after the visibility change. The as-cast requires Owner to be a
                    // FlowLazyGroup, because a different type gives null and the loop would throw.
                    if (ch is FlowLazyRoutingGroupMemberChannel changeChannelGroupMember)
                    {
                        var groupOwner = changeChannelGroupMember.Owner;

                        if (groupOwner != null)
                        {
                            foreach (var line in (groupOwner as FlowLazyGroup).AssociationLineCollection)
                            {
                                if (line is FlowContainerRoute containerRoute)
                                {
                                    containerRoute.Update();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advances naming selection through a routing group: group, then member 0, member 1 and so
        /// on, through the last member and back to the group. Returns false when the selection
        /// matches neither pattern, leaving the selection unchanged.
        /// </summary>
        internal bool GroupNamingMode()
        {
            // A single selected node that is a routing group with at least one member moves the
            // selection to its first member. An empty group or a non-group node falls through to
            // false.
            if (_selectionManager.GetSelectedNodes(ConnectorPosition.NA).Count() == 1)
            {
                var selectedGroup = _selectionManager.GetSelectedNodes(ConnectorPosition.NA).First() as FlowLazyRoutingGroup;

                if (selectedGroup != null && selectedGroup.Members.Any())
                {
                    _selectionManager.Select(selectedGroup.Members.First());

                    return true;
                }
            }
            else if (_selectionManager.GetSelectedNodes(ConnectorPosition.NA).Count() == 2 &&
                     _selectionManager.GetSelectedChannels().Count() == 1 && _selectionManager.GetSelectedRoutingGroups().Count() == 1)
            {
                var selectedMemberInsideGroup = _selectionManager.GetSelectedChannels().First() as FlowLazyRoutingGroupMemberChannel;

                if (selectedMemberInsideGroup != null)
                {
                    // Both direct casts require the selected group and the member's Owner to be
                    // FlowLazyRoutingGroup, otherwise they throw. The step only proceeds when the
                    // member belongs to the selected group, compared by FlowID.
                    var groupInSelection = (FlowLazyRoutingGroup)(_selectionManager.GetSelectedRoutingGroups().First());
                    var groupInsideCompNode = (FlowLazyRoutingGroup)selectedMemberInsideGroup.Owner;

                    if (groupInsideCompNode.FlowID.Equals(groupInSelection.FlowID))
                    {
                        int currentIndex = 0;

                        // Scans all members and keeps the last FlowID match. If nothing matches,
                        // currentIndex stays 0 and the next member becomes index 1.
                        for (int i = 0; i < groupInsideCompNode.Members.Count; i++)
                        {
                            if (selectedMemberInsideGroup.FlowID.Equals(groupInsideCompNode.Members[i].FlowID))
                            {
                                currentIndex = i;
                            }
                        }

                        _selectionManager.Deselect(selectedMemberInsideGroup);
                        _selectionManager.DeselectAllTag();

                        // With 3 members and member 2 selected, currentIndex is 2, which equals
                        // Count - 1, so selection wraps back to the group. With member 0 selected,
                        // member 1 is chosen.
                        if (currentIndex == groupInsideCompNode.Members.Count - 1)
                        {
                            _selectionManager.Select(groupInsideCompNode);
                        }
                        else
                        {
                            _selectionManager.Select(groupInsideCompNode.Members[currentIndex + 1]);
                        }

                        return true;

                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Maps an allocation action to the canvas unit state. Payloads that are not an
        /// AllocateActionType are ignored, and None or AllocateGroupFromAllocatedChannels leave the
        /// state as it is.
        /// </summary>
        private void AllocationMgr_AllocationStateChanged(object sender, object e)
        {
            if(e is AllocateActionType)
            {
                switch ((AllocateActionType)e)
                {
                    case AllocateActionType.None:
                        break;
                    case AllocateActionType.AllocateGroupFromAllocatedChannels:
                        break;
                    case AllocateActionType.AllocateAllStandaloneResources:
                        _canvasStateManager.SetState(FVUnitState.ValidAllocating);
                        break;
                    case AllocateActionType.AllocateByGrouping:
                        _canvasStateManager.SetState(FVUnitState.ValidAllocating);
                        break;
                    case AllocateActionType.AllocateAndGroupToAllocatedChannel:
                        _canvasStateManager.SetState(FVUnitState.AddMemberToGroup);
                        break;
                    case AllocateActionType.AllocateAndGroupToAllocatedGroup:
                         _canvasStateManager.SetState(FVUnitState.AddMemberToGroup);
                        break;
                    case AllocateActionType.InvalidAllocation:
                        _canvasStateManager.SetState(FVUnitState.InvalidAllocating);
                        break;
                    // Any value not listed is treated as an invalid allocation.
                    default:
                        _canvasStateManager.SetState(FVUnitState.InvalidAllocating);
                        break;
                }
            }
        }

        /// <summary>
        /// Delegates to the allocation manager.
        /// </summary>
        internal bool CanAllocating()
        {
            return _allocationMgr.CanAllocating();
        }

        /// <summary>
        /// After an allocation that created a group (IsNewGroup), enters naming mode on the first
        /// selected FlowLazyRoutingGroup. Otherwise it turns naming mode off.
        /// </summary>
        public void RenameAfterAllocate(CustomCanvas canvas)
        {
            if (IsNewGroup)
            {
                // The chosen group is stored in _lazyGroupSelected even when it is null, that is
                // when no routing group is selected.
                var newGroup = _selectionManager.GetSelectedNodes(ConnectorPosition.NA).Where(
                  group => group.IsGroup() && group is FlowLazyRoutingGroup).FirstOrDefault();

                _lazyGroupSelected = newGroup;

                // The cursor and root state change only if the naming manager accepts the node.
                if (_namingManager.TurnOnNamingMode(_lazyGroupSelected as FlowLazyNode))
                {
                    RequestChangeMouseCursor(CursorState.Normal);
                    _canvasStateManager.SetState(FVRootState.NamingMode, FVUnitState.None);
                }

                // The flag is cleared whether or not naming mode started, so only the first call
                // after a group is created enters naming mode.
                IsNewGroup = false;
            }
            else
            {
                _namingManager.TurnOffNamingMode();
            }
        }

        /// <summary>
        /// Callback for each finished data load. Exceptions are logged and not rethrown, and an
        /// exception thrown before CheckCountLoadingPage means that callback is not counted toward
        /// the phase counter.
        /// </summary>
        private void Init_OnFlowViewDataLoaded(LoadingTypeProperties type, object data)
        {
            try
            {
                // Stops all work, counting included, once the parent is null or cancellation was
                // requested.
                if (IsLegalThread())
                {
                    if (data is FlowObservableCollection<IFlowItem> column)
                    {
                        // The loading-page event is raised only for non-empty columns, but every
                        // column is still assigned and counted below.
                        if (column.Count > 0)
                        {
                            _parent.RaiseLoaddingPageEvent(type);
                        }

                        switch (type)
                        {
                            // Done and unknown types assign nothing but still reach the counter.
                            case LoadingTypeProperties.Done:
                                break;
                            case LoadingTypeProperties.InputColumn:
                                _parent.InputColumn = column;
                                break;
                            case LoadingTypeProperties.OutputColumn:
                                _parent.OutputColumn = column;
                                break;
                            case LoadingTypeProperties.InOutColumn:
                                _parent.InOutColumn = column;
                                break;
                            case LoadingTypeProperties.MixerBlockColumn:
                                _parent.MixerBlockColumn = column;
                                break;
                            case LoadingTypeProperties.RouteMembership:
                                _parent.RouteMembership = column;
                                break;
                            case LoadingTypeProperties.RouteChannel:
                                _parent.RouteChannelChannel = column;
                                break;
                            case LoadingTypeProperties.GatingGroupColumn:
                                _parent.GatingGroupColumn = column;
                                break;
                            case LoadingTypeProperties.GroupColumn:
                                _parent.GroupColumn = column;
                                break;
                            case LoadingTypeProperties.RouteFromGroup:
                                _parent.RouteFromGroupColumn = column;
                                break;
                            case LoadingTypeProperties.ColoredBoxColumn:
                                _parent.ColoredBoxColumn = column;
                                break;
                            case LoadingTypeProperties.CameraColumn:
                                _parent.CameraColumn = column;
                                break;
                            default:
                                break;
                        }
                    }

                    // Runs for every accepted callback, including those whose data is not a column
                    // collection, so each such callback moves the phase counter forward by one.
                    CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "[FlowManager][Init_OnFlowViewDataLoaded]");
            }
        }

        internal void MarkAsDoubleClickGatingGroup(bool state)
        {
            _propertiesHelper.IsDoubleClickGatingGroup = state;
        }

        internal void InitData()
        {
            logger.Debug("[FlowManager] InitData");
            _initManager.InitPhase0();
        }


        /// <summary>
        /// Check the number of loading done with all data, after that place nodes.
        /// </summary>
        private void CheckCountLoadingPage()
        {
           // The logged value is the count before this call's increment.
           logger.Debug("[FlowManager][CheckCountLoadingPage] _countLoadingDone = " + _countLoadingDone);

            if (IsLegalThread())
            {
                // Each call adds one, and the counter is not reset here. Because the checks below
                // use equality, each phase starts exactly once, at the call that reaches its
                // value.
                this._countLoadingDone++;

                const int PHASE0_DONE = 5;
                const int PHASE1_DONE = 8;
                const int PHASE2_DONE = 9;

                // With these values, phase 1 starts on the 5th counted callback and phase 2 on the
                // 8th. On the 9th, group route-hiding states load and phase 3 starts. Counts
                // between the thresholds do nothing.
                if (this._countLoadingDone == PHASE0_DONE)
                {
                    // Handling extra data
                    this._initManager.InitPhase1();
                }
                else if (this._countLoadingDone == PHASE1_DONE)
                {
                    // Counts 6 and 7 fall through every branch without effect.
                    this._initManager.InitPhase2();
                }
                else if (this._countLoadingDone == PHASE2_DONE)
                {
                    //Call before InitPhase3
                    this.InitGroupHidingRouteStates();
                    // InitGroupHidingRouteStates runs first so that groups already carry
                    // IsHidingRelatedRoutes before phase 3 runs.
                    this._initManager.InitPhase3();
                }
                else if (this._countLoadingDone == PHASE3_DONE)
                {
                    // Group expansion is set before node positions are corrected.
                    // CorrectNodePosition returns the nodes whose mixer-block member lines need
                    // their endpoints fixed afterwards.
                    this.CorrectDepthMemberChannel();
                    this.InitGroupExpansionAndMemberHidingRouteStates();

                    List<FlowLazyNode> newNodes = _initManager.CorrectNodePosition();

                    //Correct again because after correcting node positions, routing group grow up its size then send RequestRemoveRelatedRoutes event
                    //=> members can be removed from group and change from input to standalone 

                    this.CorrectChannelAsMemberCollection();
                    // Runs after the member collection rebuild and before phase 4, so line
                    // endpoints match the final node positions.
                    this.CorrectMemberLinesAfterPlacingNodes(newNodes);

                    this._initManager.InitPhase4();
                }
                else if (this._countLoadingDone == PHASE4_DONE)
                {
                    // Phase 5 starts at the count named PHASE4_DONE.
                    this._initManager.InitPhase5();
                }
                else
                {
                    if (this._countLoadingDone == PHASE5_DONE)
                    {
                        // The last step refreshes member routes and builds association lines only
                        // after all group states are loaded, then signals Done to the parent.
                        this.RefineMemberLinesAfterLoadingGroupState();
                        GenerateAssociationLine();
                        // Last step for Initiation
                        _parent.RaiseLoaddingPageEvent(LoadingTypeProperties.Done);
                    }
                }
            }
        }

        /// <summary>
        /// For every pro input channel, creates an association line to each input channel
        /// associated with it. It then reapplies the stored hidden state through
        /// ChangeStateBMA360SRAssociation. Each pro channel triggers a fresh scan of all input
        /// channels.
        /// </summary>
        private void GenerateAssociationLine()
        {
            var allProInputChannels = _compositeNode.GetAllInputChannels().Where(channel => channel.IsProChannel());

            foreach (var proInputChannel in allProInputChannels)
            {
                var proAudXPtsChannels = _compositeNode.GetAllInputChannels().Where(proAudXPtsCh => proAudXPtsCh.IsAssociated(proInputChannel));

                foreach (var proAudXPtsChannel in proAudXPtsChannels)
                {
                    _routeMgr.RequestCreateAssociationLine(proInputChannel, proAudXPtsChannel, true);
                }

                // The stored value is the isHide flag saved by SetAssociationLineState, so it is
                // passed straight through as isHide.
                var state = _flowViewData.GetAssociationLineState(proInputChannel.ID);

                ChangeStateBMA360SRAssociation(new List<IFlowItem> { proInputChannel }, state);
            }
        }

        /// <summary>
        /// Rebuilds the channel-as-member collection from current routing group membership. It
        /// clears first so that channels that have left a group during node placement are not kept.
        /// </summary>
        private void CorrectChannelAsMemberCollection()
        {
            _flowViewData.ChannelAsMemberCollection.Clear();

            this._compositeNode.GetAllRoutingGroup().ToList().ForEach(g =>
            {
                if (g is FlowLazyRoutingGroup group)
                {
                    foreach (var ch in group.Members)
                    {
                        _placingGroupHelper.AddChannelAsMemberCollection(ch.ID);
                    }
                }
            });
        }

        /// <summary>
        /// Removes members from both sides of every mixer block, but only members with exactly one
        /// related channel. A member ID with zero or two related channels stays in the mixer
        /// blocks.
        /// </summary>
        private void RemoveMemberIDInMixerBlockRequest(List<UInt32> members)
        {
            var mixerBlocks = this._compositeNode.GetAllMixerBlocks();

            List<UInt32> singleRelatedMemberIds = new List<UInt32>();

            foreach (var member in members)
            {
                if (GetAllRelatedChannelByID(member).Count == 1)
                {
                    singleRelatedMemberIds.Add(member);
                }
            }

            foreach (var mixerBlock in mixerBlocks)
            {
                _activeConfig.RemoveFromLeftSideMixerBlock(mixerBlock.ID, singleRelatedMemberIds);
                _activeConfig.RemoveFromRightSideMixerBlock(mixerBlock.ID, singleRelatedMemberIds);
            }
        }

        /// <summary>
        /// Sets the node depth index of every routing group member. Cast throws if any routing
        /// group is not a FlowLazyRoutingGroup.
        /// </summary>
        private void CorrectDepthMemberChannel()
        {
            Debug.WriteLine("[CorrectDepthMemberChannel] Start Correct Depth Index Initialization");
            foreach (var group in this._compositeNode.GetAllRoutingGroup().Cast<FlowLazyRoutingGroup>())
            {
                foreach (var member in group.Members)
                {
                    ZIndexManager.I.SetNodeIndex(member);
                }
            }
        }

        /// <summary>
        /// Moves the mixer-block end of each member line on the given nodes to the matching
        /// connector. The point list is copied, edited and passed to UpdateDataAndVisual. Each
        /// route needs at least one point, since an empty list makes the index lookups throw.
        /// </summary>
        private void CorrectMemberLinesAfterPlacingNodes(List<FlowLazyNode> newNodes)
        {
            foreach (var n in newNodes)
            {
                foreach (var route in n.GetRoutes().Where(route => route.IsMixerBlockMemberLine()))
                {
                    var points = new List<Point>(route.PointList);

                    // When the mixer block is the input, the line's last point is moved onto the
                    // output node's left connector.
                    if (route.InputNode is FlowLazyMixerBlock)
                    {
                        points[points.Count - 1] = route.OutputNode.GetConnector(ConnectorPosition.Left);
                    }
                    else
                    {
                        // Otherwise the first point is moved onto the input node's right
                        // connector.
                        points[0] = route.InputNode.GetConnector(ConnectorPosition.Right);
                    }

                    route.UpdateDataAndVisual(points);
                }
            }
        }

        /// <summary>
        /// True while a parent exists and cancellation has not been requested. Every loading
        /// callback and phase step checks this.
        /// </summary>
        private bool IsLegalThread()
        {
            return this._parent != null && !this._tokenSource.IsCancellationRequested;
        }

        /// <summary>
        /// Loads each group's expansion state, applies depth effects and copies the group's
        /// route-hiding flag to its members. It relies on InitGroupHidingRouteStates having run at
        /// an earlier count.
        /// </summary>
        private void InitGroupExpansionAndMemberHidingRouteStates()
        {
            if (this._compositeNode != null)
            {
                var groupNodes = this._compositeNode.GetAllNodes().Where(node => node is FlowLazyGroup).ToList();

                if (groupNodes != null && groupNodes.Count() > 0)
                {
                    groupNodes.ForEach(groupNode =>
                    {
                        var group = groupNode as FlowLazyGroup;

                        var isTrueGatingGroup = group is FlowLazyGatingGroup;

                        // Gating groups and other groups are looked up separately by ID through
                        // the isTrueGatingGroup flag.
                        group.IsExpanded = this._expansionStateHelper.GetExpansionState(group.ID, isTrueGatingGroup);

                        if (group.IsExpanded)
                        {
                            FVCanvasExtension.UpdateDepthEffect(group, false);
                        }

                        // The handler is attached after IsExpanded is set, so the initial
                        // assignment above cannot reach GroupExpansionStateChanged. Each call adds
                        // one more subscription. UnregisterGroupExpansionStateChangedHandler
                        // removes one per group.
                        group.IsExpandedChanged += GroupExpansionStateChanged;

                        foreach (var member in group.Members)
                        {
                            // Members take the group's route-hiding flag, which is why
                            // InitGroupHidingRouteStates must run first.
                            member.IsHidingRelatedRoutes = group.IsHidingRelatedRoutes;
                            FVCanvasExtension.UpdateDepthEffect(member, false);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Restores each group's route-hiding flag from stored flow view data, by group ID.
        /// </summary>
        private void InitGroupHidingRouteStates()
        {
            if (this._compositeNode != null)
            {
                var groupNodes = this._compositeNode.GetAllNodes().Where(node => node is FlowLazyGroup).ToList();

                if (groupNodes != null && groupNodes.Count() > 0)
                {
                    groupNodes.ForEach(groupNode =>
                    {
                        var group = groupNode as FlowLazyGroup;

                        group.IsHidingRelatedRoutes = _flowViewData.GetHidingRouteStateOfNode(group.ID);
                    });
                }
            }
        }

        /// <summary>
        /// Refreshes the related routes of every routing group once expansion and hiding states are
        /// in place.
        /// </summary>
        private void RefineMemberLinesAfterLoadingGroupState()
        {
            foreach (var g in this._compositeNode.GetAllRoutingGroup())
            {
                if (g is FlowLazyRoutingGroup)
                {
                    (g as FlowLazyRoutingGroup).UpdateRelatedRoutes();
                }
            }
        }

        /// <summary>
        /// Detaches GroupExpansionStateChanged from every group currently in the composite node.
        /// Groups removed earlier keep any handler they had.
        /// </summary>
        private void UnregisterGroupExpansionStateChangedHandler()
        {
            if (this._compositeNode != null)
            {
                var groupNodes = this._compositeNode.GetAllNodes().Where(node => node is FlowLazyGroup).ToList();

                if (groupNodes != null && groupNodes.Count() > 0)
                {
                    groupNodes.ForEach(groupNode =>
                    {
                        var group = groupNode as FlowLazyGroup;

                        group.IsExpandedChanged -= GroupExpansionStateChanged;
                    });
                }
            }
        }

        /// <summary>
        /// ToList snapshots the mixer blocks so they can be removed from the composite node while
        /// iterating. Each empty block is removed from both the canvas and the composite node.
        /// </summary>
        private void RemoveEmptyMixerBlocks()
        {
            foreach (var mb in this._compositeNode.GetAllMixerBlocks().ToList())
            {
                if (mb.IsEmpty())
                {
                    _sourceCanvas.RemoveItem(mb);
                    _compositeNode.RemoveItem(mb);
                }
            }
        }

        /// <summary>
        /// Writes the new channel order to the left or right side of a mixer block in the active
        /// configuration. Positions other than Left and Right change nothing.
        /// </summary>
        public void UpdateMixerBlockConnector(uint mixerBlockId, List<UInt32> newList,
            ConnectorPosition position, bool forceToUpdate = false, bool isRemovingFromAllGroup = false)
        {
            switch (position)
            {
                case ConnectorPosition.Left:
                    this._activeConfig.UpdateLeftChannelOrders(mixerBlockId, newList, forceToUpdate, isRemovingFromAllGroup);
                    break;
                case ConnectorPosition.Right:
                    this._activeConfig.UpdateRightChannelOrders(mixerBlockId, newList, forceToUpdate, isRemovingFromAllGroup);
                    break;
                default:
                    break;
            }
        }

        #region Properties

        /// <summary>
        /// Getters return null when there is no source canvas. Each setter here dereferences
        /// _sourceCanvas, stores the column, then has the canvas initialise it. The same pattern
        /// applies to every column property below.
        /// </summary>
        public FlowObservableCollection<IFlowItem> InputColumn
        {
            get => _sourceCanvas?.InputColumn;
            set
            {
                _sourceCanvas.InputColumn = value;
                _sourceCanvas.InitCanvasColumn(value);
            }
        }

        public FlowObservableCollection<IFlowItem> OutputColumn
        {
            get => _sourceCanvas?.OutputColumn;
            set
            {
                _sourceCanvas.OutputColumn = value;
                _sourceCanvas.InitCanvasColumn(value);
            }
        }

        public FlowObservableCollection<IFlowItem> InOutColumn
        {
            get => _sourceCanvas?.InOutColumn;
            set
            {
                _sourceCanvas.InOutColumn = value;
                _sourceCanvas.InitCanvasColumn(value);
            }
        }

        public FlowObservableCollection<IFlowItem> MixerBlockColumn
        {
            get => _sourceCanvas?.MixerBlockColumn;
            set
            {
                _sourceCanvas.MixerBlockColumn = value;
                _sourceCanvas.InitCanvasColumn(value);
            }
        }

        public FlowObservableCollection<IFlowItem> RouteChannelChannel
        {
            get => _sourceCanvas?.RouteChannelChannel;
            set
            {
                _sourceCanvas.RouteChannelChannel = value;
                _sourceCanvas.InitCanvasColumn(value);
            }
        }

        public FlowObservableCollection<IFlowItem> RouteMembership
        {
            get => _sourceCanvas?.RouteMembership;
            set
            {
                _sourceCanvas.RouteMembership = value;
                _sourceCanvas.InitCanvasColumn(value);
            }
        }

        public FlowObservableCollection<IFlowItem> GatingGroupColumn
        {
            get => _sourceCanvas?.GatingGroupColumn;
            set
            {
                _sourceCanvas.GatingGroupColumn = value;
                _sourceCanvas.InitCanvasColumn(value);
            }
        }

        public FlowObservableCollection<IFlowItem> CameraColumn
        {
            get => _sourceCanvas?.CameraColumn;
            set
            {
                _sourceCanvas.CameraColumn = value;
                _sourceCanvas.InitCanvasColumn(value);
            }
        }

        public FlowObservableCollection<IFlowItem> GroupColumn
        {
            get => _sourceCanvas?.GroupColumn;
            set
            {
                _sourceCanvas.GroupColumn = value;
                _sourceCanvas.InitCanvasColumn(value);
            }
        }

        public FlowObservableCollection<IFlowItem> RouteFromGroupColumn
        {
            get => _sourceCanvas?.RouteFromGroupColumn;
            set
            {
                _sourceCanvas.RouteFromGroupColumn = value;
                _sourceCanvas.InitCanvasColumn(value);
            }
        }

        public FlowObservableCollection<IFlowItem> ColoredBoxColumn
        {
            get => _sourceCanvas?.ColoredBoxColumn;
            set
            {
                _sourceCanvas.ColoredBoxColumn = value;
                _sourceCanvas.InitCanvasColumn(value);
            }
        }

        /// <summary>
        /// Runtime edit mode counts as control mode.
        /// </summary>
        public bool IsControlMode => _editMode == EEditMode.Runtime;

        public bool IsMacroRecorderMode => _editMode == EEditMode.MacroRecord;



        /// <summary>
        /// Set when an allocation creates a group, then read and cleared by RenameAfterAllocate.
        /// </summary>
        public bool IsNewGroup { get; set; }

        #endregion

        #endregion
    }
}
