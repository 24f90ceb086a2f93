/*
 * Handles the routing side of the flow manager. It turns differences between the active
 * configuration's crosspoints and the drawn channel routes into queued Route requests, forwards
 * executed requests to the route, gating-group and control-group managers, and drives the canvas
 * state through routing, connector dragging, gating-group assignment and allocation. Most
 * interactive operations pair a Start or Preallocate call, which sets a root state on the canvas
 * state manager, with an End call that resets that state. Pinning mode turns several of them into
 * a cursor change only. Kernel channel add and delete notifications create or tear down lazy
 * channel nodes, and modal dialogs edit colored boxes and cameras.
 */
#region Using Directives

using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;

using Common.Enumerations;
using FlowView.ChannelView;
using FlowView.ChannelViewModel;
using FlowView.ColoredBox.Dialog;
using FlowView.ColoredBox.Dialog.ViewModel;
using FlowView.ColoredBox.View;
using FlowView.Container;
using FlowView.Extension;
using FlowView.FVCommon;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.FVCanvasState;
using FlowView.Manager.FVConfig;
using FlowView.Manager.FVEffect;
using FlowView.Manager.MgrResources;
using FlowView.Manager.OutputReference;
using FlowView.Manager.Request;
using FlowView.Manager.Route;
using FlowView.Utilities;
using FlowView.ViewModel;
using Microsoft.Win32;
using Model;
using static Model.Config;
using Model.Interfaces;
using ModelDialogs.View;
using ModelDialogs.ViewModel;
using RmrProtocol_V10;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.XPath;
using ViewModelSupport;

#endregion // Using Directives


namespace FlowView.Manager
{
    using FlowObservableCollection_Gate = FlowObservableCollection<KeyValuePair<uint, uint>>;

    /// <summary>
    /// The Flow Manager.
    /// </summary>
    public partial class NewFlowManager : IDisposable
    {
        #region DELEGATE METHODS


        // route all new flows command to FlowView
        private void UpdateRoute(List<Crosspoint> updatedCrosspoints, List<Crosspoint> newCrosspoints,
            List<Crosspoint> deletedCrosspoints)
        {
            // Requests are queued as additions first, then updates, then deletions, each tagged
            // with its change type and carrying the crosspoint as its second element.
            foreach (var cp in newCrosspoints)
            {
                this._requestMgr.EnqueueNewFlowRequest(RequestType.Route,
                    new object[] { CrosspointChangeType.Add, cp });
            }

            foreach (var cp in updatedCrosspoints)
            {
                this._requestMgr.EnqueueNewFlowRequest(RequestType.Route,
                    new object[] { CrosspointChangeType.Update, cp });
            }

            foreach (var cp in deletedCrosspoints)
            {
                this._requestMgr.EnqueueNewFlowRequest(RequestType.Route,
                    new object[] { CrosspointChangeType.Delete, cp });
            }

            // The queue is pushed only once, after all three lists are queued, so every change
            // from one call reaches FlowView together.
            this._requestMgr.PushRequestToFV();
        }

        /// <summary>
        /// Fills the three caller-owned lists in place by comparing the active configuration's
        /// crosspoints with the channel-to-channel routes currently held in the composite route.
        /// Nothing is cleared first, so the caller must pass empty lists.
        /// </summary>
        private void GetCrosspointsChange(List<Crosspoint> updatedCrosspoints, List<Crosspoint> newCrosspoints,
            List<Crosspoint> deletedCrosspoints)
        {
            // Maps each input ID to every output ID it reaches in the configuration; the second
            // pass uses this map to find drawn routes that no longer exist.
            var connections = new Dictionary<uint, List<uint>>();
            foreach (Crosspoint cp in this._activeConfig.GetAllCrosspoints())
            {
                var channel =
                    this._compositeRoute.GetRouteItemByRootFlowID(cp.InputID, cp.OutputID,
                        FlowTypes.InternalRouteChannel) as FlowRouteChannelChannelVM;
                // A crosspoint that already has a drawn route is reported as updated only when its
                // type, attenuation or mute differs; an identical one goes into no list.
                if (channel != null)
                {
                    if (cp.CPType != channel.CrosspointType || cp.Attenuation != channel.Attenuation ||
                        cp.Mute != channel.IsMute)
                        updatedCrosspoints.Add(cp);
                }
                else
                {
                    newCrosspoints.Add(cp);
                }

                // For example, crosspoints 1→4 and 1→6 give the map entry 1 → [4, 6].
                if (connections.ContainsKey(cp.InputID))
                    connections[cp.InputID].Add(cp.OutputID);
                else
                    connections.Add(cp.InputID, new List<uint> { cp.OutputID });
            }

            // Second pass: a drawn route is deleted when its input has no entry in the map, or
            // when the entry lacks its output. Each route is cast to FlowRouteChannelChannelVM, so
            // the items are expected to be of that type.
            foreach (IFlowItem item in this._compositeRoute.GetAllChannelRoutes())
            {
                var route = item as FlowRouteChannelChannelVM;

                if (connections.TryGetValue(route.InputId, out List<uint> outIDs))
                {
                    if (!outIDs.Contains(route.OutputId))
                    {
                        // The deleted crosspoint is rebuilt from the route's own values, because
                        // the configuration no longer holds it.
                        Crosspoint cp = new Crosspoint(route.InputId, route.InputRoutableType, route.OutputId,
                            route.OutputRoutableType, route.Attenuation, route.IsMute, route.CrosspointType, true);
                        deletedCrosspoints.Add(cp);
                    }
                }
                else
                {
                    Crosspoint cp = new Crosspoint(route.InputId, route.InputRoutableType, route.OutputId,
                        route.OutputRoutableType, route.Attenuation, route.IsMute, route.CrosspointType, true);
                    deletedCrosspoints.Add(cp);
                }
            }
        }

        /// <summary>
        /// This method was triggered from Flow Request platform. Its mission is to raise an event to UI to refresh based on underlying
        /// FlowRequest which was executed
        /// </summary>
        /// <param name="requestType"></param>
        private void Request_UpdateGUIRequestEventHandler(RequestType requestType)
        {
            // Deal with properties if it is expaded
            if (this._parent.IsExpanded && !this._parent.SelectedPropertiesUC.Any())
                this.ShowProperties(false);

            // Raised after the properties panel is refreshed, so UI listeners see the updated
            // panel.
            this._parent.RaiseUpdateGUIEvent(requestType);

            // Update highlighting in case of not adding member
            if (!this.IsAddingMemberToGroup)
                this.RefreshHighlighting();
        }
        #endregion DELEGATE METHODS

        #region GROUP METHODS

        /// <summary>
        /// Executes one dequeued route request through the route manager; the two handlers below do
        /// the same for route-from-group and route-without-change requests.
        /// </summary>
        private void RequestManager_SingleRouteRequestEventHandler(RouteRequest request)
        {
            this._routeMgr.ExecuteSingleRouteRequest(request);
        }

        private void RequestManager_SingleRouteFromGroupRequest(RouteFromGroupRequest request)
        {
            this._routeMgr.ExecuteSingleRouteFromGroupRequest(request);
        }

        private void RequestManager_SingleRouteWithoutChangeRequest(RouteWithoutChangeRequest request)
        {
            this._routeMgr.ExecuteSingleRouteWithoutChangeRequest(request);
        }

        /// <summary>
        /// Updates the mouse cursor while a route is dragged over a target. A null desID means the
        /// pointer is over no destination. The cursor changes here only in pinning mode or when the
        /// route manager rejects the route.
        /// </summary>
        internal void CheckRouteCondition(string desID = null, ConnectorPosition pos = ConnectorPosition.NA)
        {
            // Skip if PinningMode
            if (_configSession.IsPinningAll)
            {
                // In pinning mode, empty space shows the start-routing cursor and any destination
                // shows the banned cursor; no route check runs.
                if (desID == null)
                {
                    this.RequestChangeMouseCursor(CursorState.StartRoutingCreatingMemberShip);
                }
                else
                {
                    this.RequestChangeMouseCursor(CursorState.BannedMoving);
                }
                return;
            }

            FlowLazyNode node = null;

            // An ID that parses as a violation flow ID is looked up in the violation composite.
            // Every other ID, null included, goes to the normal composite.
            if (desID != null && FlowViewID.DescriptFlowIDViolation(desID, out uint[] flowID, out _, out _))
            {
                node = this._compositeNodeViolation.GetNode(desID);
            }
            else
            {
                node = this._compositeNode.GetNode(desID);
            }

            // When CheckRoute accepts the target, this method leaves the cursor unchanged.
            if (!this._routeMgr.CheckRoute(node, pos))
            {
                if (desID != null)
                {
                    this.RequestChangeMouseCursor(CursorState.BannedMoving);
                }
                else
                {
                    if (desID == null)
                    {
                        this.RequestChangeMouseCursor(CursorState.StartRoutingCreatingMemberShip);
                    }
                }
            }
        }

        /// <summary>
        /// The route manager is ended before the Routing root state is reset and the expand-group
        /// timer is stopped.
        /// </summary>
        internal void EndRouting()
        {
            this._routeMgr.EndRouting();
            this._canvasStateManager.ResetFromState(FVRootState.Routing);
            this.DeactiveExpandGroupTimer();
        }

        /// <summary>
        /// Starts a route drag unless pinning mode is on. An explicitly passed item is the only
        /// source; without one, the selected nodes for that connector side are used.
        /// </summary>
        internal void StartRouting(ConnectorPosition connector, Point connectorPoint = new Point(),
            IFlowItem selectedItem = null)
        {
            if (_configSession.IsPinningAll)
                return;

            // The Routing root state is set before the route manager starts, so canvas state
            // handlers already see routing when the first virtual lines appear.
            this._canvasStateManager.SetState(FVRootState.Routing, FVUnitState.None);
            IEnumerable<IFlowItem> selectedItems = new List<IFlowItem> { selectedItem };

            if (selectedItem == null)
                selectedItems = this._selectionManager.GetSelectedNodes(connector);

            this._routeMgr.StartRouting(selectedItems, connector, connectorPoint);
        }
        #endregion

        #region ROUTE METHODS
        /// <summary>
        /// Draws virtual lines from the channels routed into a mixer block's connectors to the
        /// connector points on the given side, while connectors are dragged. The chosen side
        /// selects the left or right route collection.
        /// </summary>
        internal void CreateOrUpdateVirtualLinesForMixerBlock(IFlowItem mxb, List<uint> connectorIDs,
            List<Point> pointList,
            ConnectorPosition side, Canvas virtualLineCanvas)
        {
            FlowLazyMixerBlock mixerBlock = mxb as FlowLazyMixerBlock;
            var routeCollection = (side == ConnectorPosition.Left)
                ? mixerBlock.LeftRouteCollection
                : mixerBlock.RightRouteCollection;

            //Select all channel members as start point
            var memberChannelRoutes = routeCollection.Cast<IFlowRouteMemberLine>().ToList();
            List<FlowLazyNode> leadingNodes = new List<FlowLazyNode>();
            List<Point> connectorPoints = new List<Point>();
            foreach (var connectorID in connectorIDs)
            {
                // A member route is kept when it belongs to this connector's mixer ID, or when it
                // is a last-controller route for another mixer ID. The filter runs once per
                // connector ID, so a last-controller route can be picked up several times.
                var members = memberChannelRoutes
                    .Where(m => (m.IsLastController && m.MixerID != connectorID) || m.MixerID == connectorID)
                    .ToList()
                    .ToList();

                foreach (var route in members)
                {
                    // Hidden member nodes are skipped. A visible node contributes its connector on
                    // the opposite side; for the left side that is the node's right connector,
                    // facing the block.
                    if (route.Node.IsVisible)
                    {
                        connectorPoints.Add(route.Node.GetConnector(side.Opposite()));
                        leadingNodes.Add(route.Node);
                    }
                }
            }

            //Calculate End point of route
            List<Point> terminalPointList = new List<Point>();
            // End points lie on the block's left edge or right edge, and the y offset is taken
            // from the block's top.
            var x = (side == ConnectorPosition.Left) ? mixerBlock.X : mixerBlock.Bound.TopRight.X;
            var y = mixerBlock.Y;
            foreach (var pt in pointList)
            {
                // For example, a block with Y = 100 and a point with Y = 20 gives an end y of 125;
                // the point's X is ignored.
                terminalPointList.Add(new Point(x, y + pt.Y + 5));
            }

            // The route manager returns the lines it created or updated, and each one is added to
            // the supplied canvas.
            foreach (var virtualLine in this._routeMgr.CreateOrUpdateVirtualLines(leadingNodes, connectorIDs,
                connectorPoints, terminalPointList))
            {
                virtualLineCanvas.Children.Add(virtualLine);
            }
        }

        /// <summary>
        /// Finishes a mixer-block connector drag. Virtual lines are always removed and the drag
        /// state is reset. The order is changed only when Args[3] is true and Args[0] holds at
        /// least one connector; Args[1] is the drop index and Args[2] is the side.
        /// </summary>
        internal void EndMovingConnectors(FVRoutedEventArgs e)
        {
            this._routeMgr.RemoveVirtualLines();

            if (this.IsDraggingMxbConnector)
            {
                this._canvasStateManager.ResetFromState(FVRootState.DragMxbConnector);
            }

            if ((bool)e.Args[3])
            {
                var connectors = (List<uint>)e.Args[0];
                if (connectors.Count == 0)
                    return;

                var index = (int)e.Args[1];
                var pos = (ConnectorPosition)e.Args[2];
                FlowLazyMixerBlock mxb = this.GetIFlowItem(e.FVSender as UIElement) as FlowLazyMixerBlock;
                // The block's properties come from the active configuration, matched by mixer
                // block ID; without them no reorder happens.
                MixerBlockProps props =
                    this._activeConfig.GetAllMixerBlockProps().FirstOrDefault(m => m.MixerBlockID == mxb.ID);

                if (props != null)
                {
                    // The side picks the input or output channels as the data source. Connectors
                    // are expanded to member IDs, placed at the drop index among the existing
                    // members, corrected against the data source and then written back.
                    var dataSource = pos == ConnectorPosition.Left ? props.InputChannels : props.OutputChannels;
                    var memberPairChannelGroup = mxb.GetExpandedAllMemberIDs(pos);
                    this.RenderConnectors(mxb.GetConnectorDictionary(pos), ref connectors);
                    var newOrders = this.GenerateNewOrders(memberPairChannelGroup, connectors, index);
                    mxb.CorrectMemberOrder(ref newOrders, pos, true, dataSource);
                    this.UpdateMixerBlockConnector(mxb.ID, newOrders, pos);
                }
            }
        }

        /// <summary>
        /// Applies a connector order sent with the event: Args[0] holds the connectors, Args[1] the
        /// side, and Args[2] and Args[3] the two flags passed on to the update.
        /// </summary>
        internal void UpdateConnectorOrder(FVRoutedEventArgs e)
        {
            var connectors = e.Args[0] as List<uint>;
            var pos = (ConnectorPosition)e.Args[1];
            var isNewAlgorithm = (bool)e.Args[2];
            var minimizeDuplication = (bool)e.Args[3];
            var mxb = this.GetIFlowItem(e.FVSender as UIElement) as FlowLazyMixerBlock;
            this.RenderConnectors(mxb.GetConnectorDictionary(pos), ref connectors);
            this.UpdateMixerBlockConnector(mxb.ID, connectors, pos, isNewAlgorithm, minimizeDuplication);
        }

        /// <summary>
        /// Replaces each connector ID that has an entry in the dictionary with that entry's member
        /// IDs, keeping their order. ID 0 and unknown IDs are copied as they are. For example, with
        /// {5 → [7, 8]}, [5, 9] becomes [7, 8, 9].
        /// </summary>
        private void RenderConnectors(Dictionary<uint, List<uint>> memberIDs, ref List<uint> connectors)
        {
            List<uint> newList = new List<uint>();

            foreach (var id in connectors)
            {
                if (memberIDs.TryGetValue(id, out var values) && id != 0)
                    newList.AddRange(values);
                else
                    newList.Add(id);
            }

            connectors = newList;
        }

        /// <summary>
        /// Builds the new order after a drop. The dragged connectors are removed from the existing
        /// distinct order and inserted at the index, then every key that appeared more than once
        /// among the existing members gets its copies back.
        /// </summary>
        private List<uint> GenerateNewOrders(FlowObservableCollection_Gate memberPairChannelGroup, List<uint> connectors,
            int index)
        {
            connectors = connectors.Distinct().ToList();
            var allconnectors = memberPairChannelGroup.Select(item => item.Key).ToList();
            //get the orders need to be replicated from existing connectors
            Dictionary<uint, int> indexDics = allconnectors.GroupBy(x => x)
                .Where(g => g.Count() > 1)
                .ToDictionary(y => y.Key, y => y.Count());
            allconnectors = allconnectors.Distinct().ToList();
            foreach (var connector in connectors.ToList())
            {
                if (allconnectors.Contains(connector))
                {
                    allconnectors.Remove(connector);
                }
            }

            List<uint> newOrders = new List<uint>(allconnectors);
            // An index past the end is clamped, so the dragged connectors are appended.
            if (index > allconnectors.Count)
                index = allconnectors.Count;
            newOrders.InsertRange(index, connectors);
            // For example, keys [1, 2, 2, 3], dragged [3] and index 0 give [1, 2], then [3, 1, 2],
            // then [3, 1, 2, 2] after 2 is replicated once.
            for (var i = 0; i < newOrders.Count; i++)
            {
                // Copies are inserted at i, so the loop then walks over them. Removing the key
                // from the dictionary keeps those copies from being replicated again.
                if (indexDics.TryGetValue(newOrders[i], out int dupIdx))
                {
                    for (int j = 1; j < dupIdx; j++)
                    {
                        //insert the replicated connector
                        newOrders.Insert(i, newOrders[i]);
                    }
                    indexDics.Remove(newOrders[i]);
                }
            }
            return newOrders;
        }

        /// <summary>
        /// Called as the pointer moves during routing; the route manager works out the lines for
        /// the current content point, and each returned line is added to the canvas.
        /// </summary>
        internal void OnRouting(Point curContentPoint, Canvas virtualLineCanvas)
        {
            foreach (var virtualLine in this._routeMgr.CreateOrUpdateVirtualLines(curContentPoint))
            {
                virtualLineCanvas.Children.Add(virtualLine);
            }
        }

        /// <summary>
        /// Passes the route manager's unit state to the canvas state manager and leaves the root
        /// state as it is.
        /// </summary>
        private void RouteManager_RoutingStateChangedEventHandler(object sender, FVUnitState unitState)
        {

            this._canvasStateManager.SetState(unitState);
        }
        #endregion ROUTE METHODS

        #region Public Generic Properties
        /// <summary>
        /// The instance of CommunicationManager.
        /// </summary>
        public ICommunicationManager CommMgr { get; set; }
        #endregion

        #region GATING GROUP METHODS
        /// <summary>
        /// In pinning mode, only the cursor changes: it is banned inside a gating group and shows
        /// the moving cursor elsewhere. Otherwise the selected nodes are checked when the mouse is
        /// inside a group, and null is passed when it is outside.
        /// </summary>
        internal void CheckGatingGroupMemberAssigningCondition(bool mouseInGatingGroup)
        {
            // Skip if PinningMode
            if (_configSession.IsPinningAll)
            {
                if (mouseInGatingGroup)
                {
                    this.RequestChangeMouseCursor(CursorState.BannedMoving);
                }
                else
                {
                    this.RequestChangeMouseCursor(CursorState.MovingCanvasOrItem);
                }
            }
            else
            {
                this._gatingGroupManager.CheckMemberAssigning(mouseInGatingGroup
                    ? this._selectionManager.GetSelectedNodes()
                    : null);
            }
        }

        /// <summary>
        /// Sets the AssigningGatingGroupMember root state, then starts assignment with the current
        /// node selection on the main canvas.
        /// </summary>
        internal void StartAssigningGatingGroupMember(CustomCanvas mainContentCanvas)
        {
            this._canvasStateManager.SetState(FVRootState.AssigningGatingGroupMember, FVUnitState.None);
            this._gatingGroupManager.StartAssigningGatingGroupMembers(this._selectionManager.GetSelectedNodes(),
                mainContentCanvas);
        }

        internal void OnAssigningGatingGroupMember(Point position)
        {
            this._gatingGroupManager.OnAssigningGatingGroupMember(position);
        }

        /// <summary>
        /// Completes assignment to the given group before the root state is reset.
        /// </summary>
        internal void EndAssigningGatingGroupMember(uint gatingGroupID)
        {
            this._gatingGroupManager.EndAssigningGatingGroupMembers(gatingGroupID);
            this._canvasStateManager.ResetFromState(FVRootState.AssigningGatingGroupMember);
        }

        /// <summary>
        /// Maps the gating group manager's validity flag to the matching unit state, which leaves
        /// the root state untouched.
        /// </summary>
        private void GatingGroupMemberMgr_GatingGroupMemberAssigningStateChanged(bool valid)
        {

            this._canvasStateManager.SetState(valid
                ? FVUnitState.AssigningGatingGroupMemberValid
                : FVUnitState.AssigningGatingGroupMemberInvalid);
        }
        #endregion

        #region ASSIGNED GATING GROUP METHODS

        private void RequestManager_SingleGatingGroupMembershipRequest(GatingGroupMembershipRequest request)
        {
            this._gatingGroupManager.ExecuteSingleGatingGroupMembershipRequest(request);
        }

        /// <summary>
        /// Both overloads resolve the visual to its lazy node and use the gating group name
        /// assigned in the channel's view model.
        /// </summary>
        internal void RemoveMemberFromGatingGroup(FVChannel channel)
        {
            this._gatingGroupManager.RemoveMember(this.GetIFlowItem(channel) as FlowLazyNode,
                channel.ViewModel.AssignedGatingGroupName);
        }

        internal void RemoveMemberFromGatingGroup(FVRoutingGroupMemberChannel channel)
        {
            this._gatingGroupManager.RemoveMember(this.GetIFlowItem(channel) as FlowLazyNode,
                channel.ViewModel.AssignedGatingGroupName);
        }

        internal void RemoveMemberFromGatingGroup(FlowLazyNode member, string groupName)
        {
            this._gatingGroupManager.RemoveMember(member, groupName);
        }

        internal void RemoveMembersFromGatingGroup(List<FlowLazyNode> members, string groupName,
            bool silentMode = false)
        {
            this._gatingGroupManager.RemoveMembers(members, groupName, silentMode);
        }

        #endregion

        #region CONTROL GROUP METHODS

        /// <summary>
        /// Members are removed only when the control group node exists; its routable type is passed
        /// along with the member IDs.
        /// </summary>
        internal void RemoveMembersFromControlGroup(uint groupID, List<uint> memberIDs)
        {
            var node = this._compositeNode.GetNode(groupID, FlowTypes.ControlGroup);

            if (node != null)
            {
                this._controlGroupManager.RemoveMembers(groupID, memberIDs, node.RoutableType);
            }
        }

        #endregion CONTROL GROUP METHODS

        #region ALLOCATION METHODS

        /// <summary>
        /// Set the hit test visibility for node and route
        /// </summary>
        /// <param name="value"></param>
        private void SetHitTestVisibleForNodeAndRoute(bool value)
        {
            // Visuals can be null, and those nodes and routes are skipped. Association lines are
            // not in the route set, so their hit testing is never changed here.
            foreach (FlowLazyNode node in this._compositeNode.GetAllNodes())
            {
                UIElement uiElement = node.Visual;
                if (uiElement != null)
                    uiElement.IsHitTestVisible = value;
            }

            foreach (FlowRoute route in this._compositeRoute.GetAllRoutesExceptAssociationLine())
            {
                UIElement uiElement = route.Visual;
                if (uiElement != null)
                    uiElement.IsHitTestVisible = value;
            }
        }

        /// <summary>
        /// Any allocation already in progress is ended first, and an ungroup or hot-key member
        /// removal ends its move. Then the Allocating state is set, the preview is created, the
        /// selection is cleared and hit testing on nodes and routes is turned off until
        /// EndAllocating restores it.
        /// </summary>
        internal void Preallocate(List<AllocatableResource> resources, Canvas canvas, Point initPos, double ratio)
        {
            if (this.IsAllocating)
                this.EndAllocating();
            if (this.IsUngrouping || this.IsRemoveMemberFromGroupByHotKey)
                this.EndMoving(true);

            this._canvasStateManager.SetState(FVRootState.Allocating, FVUnitState.None);
            this._allocationMgr.PreAllocate(resources, canvas, initPos, ratio);
            this.DeselectAll();
            this.SetHitTestVisibleForNodeAndRoute(false);
        }

        internal bool OnPreallocating(CustomCanvas mainContentCanvas, Point position)
        {
            return this._allocationMgr.OnPreallocating(mainContentCanvas, position);
        }

        internal void Allocate()
        {
            // The allocation is queued on the dispatcher instead of running inline. It runs after
            // the current input handling finishes, stops highlighting, allocates into the current
            // room, subroom and configuration, and then ends allocating.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.StopHighlighting(true);
                this._allocationMgr.Allocate(this._room, this._subroom, this._activeConfig, this._kernel,
            this._allocatingUsingContextMenu);
                this.EndAllocating();

                return;
            }));
        }

        internal void EndAllocating()
        {
            // Hit testing is restored first; the warning dialog is shown before the allocation
            // manager ends. The Allocating state is reset before the properties panel is
            // refreshed.
            this.SetHitTestVisibleForNodeAndRoute(true);
            this._allocationMgr.ShowWarningAllocatableResourceDlg();
            this._allocationMgr.EndAllocate();
            this._canvasStateManager.ResetFromState(FVRootState.Allocating);
            this.SetShowPropertiesCTRLProcess(false);
            this.ShowProperties(false);
        }
        #endregion // Allocation Methods

        #region KERNEL NOTIFICATION HANDLERS

        /// <summary>
        /// Responds to a kernel notice that a physical component's channels were added or deleted.
        /// When isAdd is true, each logical component of that physical component becomes either a
        /// member of a routing group or a new lazy channel node; otherwise the component's nodes
        /// are removed.
        /// </summary>
        private void Kernel_ChannelAddDeleteEvt(bool isAdd, uint physRoomID, uint physCompID)
        {
            if (isAdd)
            {
                PhysicalRoom physicalRoom = this._kernel.GetPhysicalRoom(physRoomID);

                foreach (LogicalComponent component in physicalRoom.GetAllLogicalComponentsByPhysCompID(physCompID))
                {
                    // When the allocation manager has a routing group ID for this routable type,
                    // the component joins that group, identified by the first element of the
                    // decoded flow ID, and no standalone node is created.
                    if (this._allocationMgr.GetRoutingGroupID(component.RoutableType, out var desID))
                    {
                        if (desID.DescriptFlowID(out uint[] flowID, out FlowTypes flowType))
                        {
                            var groupID = flowID[0];
                            this._groupManager.AddMembersToGroupByMemberID(groupID, new List<uint> { component.ID },
                                physicalRoom);
                        }
                    }
                    else
                    {
                        var desAddress = this._kernel.GetObjectHardwareAddressStringByRoom(this._room.ID,
                            component.ID,
                            component.LogicalComponentType);
                        FlowLazyChannel lazyNode = this._resourcesHelper.CreateLazyResource(component,
                            this._allocationMgr.GetDefinedPosition(component.RoutableType),
                            desAddress, this._subroom.ID);
                        // Types that support mic reference tags get a default tag, which is added
                        // to the composite as its own node. The Huddle flag is set from the active
                        // product.
                        if (lazyNode.RoutableType.IsMicReferenceTagSupported())
                        {
                            lazyNode.MicRef =
                                FlowLazyTag.GetDefautMicTag(lazyNode, this._activeProduct);
                            lazyNode.IsOnHuddleMode = this._activeProduct == EActiveProduct.Huddle;
                            this._compositeNode.AddToSource(lazyNode.MicRef);
                        }

                        if (this._activeProduct == EActiveProduct.Huddle)
                        {
                            lazyNode.HasPencilEditButton = false;
                        }

                        // New nodes take the current pinning state, so they are locked when
                        // everything is pinned.
                        lazyNode.IsLocking = FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll;
                        this._compositeNode.AddToSource(lazyNode);
                        this._newNodes.Add(lazyNode);

                        // In the Huddle product, nodes are collected until their count equals the
                        // channel number mapped to the component's product ID. Then they are
                        // placed together, the list is cleared and the default layout is applied.
                        if (this._activeProduct == EActiveProduct.Huddle
                            && FVPlinkHuddleTypeRelationship.PlinkHuddleTypeRelationship.TryGetValue(
                                component.PlinkProductID,
                                out var huddleChannelNum) &&
                            this._newNodes.Count == huddleChannelNum)
                        {
                            this._initManager.PlaceNodesOnHuddle(this._newNodes);
                            this._newNodes.Clear();
                            this._positionHelper.SetDefautLayout(false);
                        }
                        this._positionHelper.UpdatePosition(lazyNode);
                        this._sourceCanvas.AddToCanvas(lazyNode);

                        // to handle shared routing group in case of existing BMA360SR
                        if (lazyNode.RoutableType == ERoutableType.CeilingMicrophone)
                        {
                            // A new ceiling microphone copies the association visibility of the
                            // first BMA360SR sharing its PLink ID and gets an association line to
                            // it; only the first match is used.
                            foreach (var node in this.GetAllRelatedChannelByPLinkID(lazyNode.PLinkDesID))
                            {
                                if (node.RoutableType == ERoutableType.BMA360SR)
                                {
                                    lazyNode.IsShowBMA360SRAssociation = node.IsShowBMA360SRAssociation;
                                    this._routeMgr.RequestCreateAssociationLine(node, lazyNode);
                                    break;
                                }
                            }
                        }

                    }
                }


                this.SetShowPropertiesCTRLProcess(false);
                this.ShowProperties(false);
            }
            else
            {
                // Association lines are cleaned for the channels in both the normal and violation
                // composites. Canvas, output-reference, composite and selection removal then runs
                // only over the normal composite's channels.
                this._propertiesHelper.DisposeItems(physCompID, false, false);
                var nodes = new List<FlowLazyNode>(this._compositeNode.GetAllChannelsByPhysCompID(physCompID));
                nodes.AddRange(this._compositeNodeViolation.GetAllChannelsByPhysCompID(physCompID));

                foreach (FlowLazyNode item in nodes)
                {
                    // Remove Association LazyNode
                    this.CleanUpAssociationLineOnChannelRemoval((FlowLazyChannel)item);
                }

                foreach (FlowLazyNode item in this._compositeNode.GetAllChannelsByPhysCompID(physCompID))
                {
                    this._sourceCanvas.RemoveItem(item);
                    this._outputRefManager.DeleteAllOutputRefConnector(item as FlowLazyChannel);
                    this._compositeNode.RemoveItem(item);
                    this._selectionManager.Deselect(item);
                }

                this.EndShowingProperties();
            }
        }

        internal void UpdateColoredBox(object sender, FVRoutedEventArgs e)
        {
            // Only events whose root sender is a colored box visual open the editor.
            if (e.FVRootSender is FVColoredBox box)
            {
                var lazyColoredBox = this.GetIFlowItem(box) as FlowLazyColoredBox;
                this.UpdateColoredBox(lazyColoredBox);
            }
        }

        internal void UpdateColoredBox(IFlowItem box)
        {

            // Opens a modal color and opacity picker for the box stored in the room. The callback
            // previews each change live on the visual before anything is committed.
            if (box is FlowLazyColoredBox lazyColoredBox)
            {
                ComponentBox componentBox = this._room.GetColoredBox(lazyColoredBox.ID);

                if (componentBox != null)
                {
                    // The original values are captured before the dialog opens so that a cancelled
                    // edit can restore them.
                    var originalBackgroundColor = componentBox.BackgroundColor;
                    var originalOpacity = componentBox.Opacity;
                    var dialog = new ColoredBoxPickerDialog();
                    ColoredBoxPickerDialogVM bgDlgVM = new ColoredBoxPickerDialogVM(dialog,
                        componentBox.BackgroundColor, componentBox.Opacity, componentBox.Name, true);
                    dialog.DataContext = bgDlgVM;
                    dialog.Owner = Application.Current.MainWindow;
                    dialog.BoxPropertyChangedCallback = (backgroundColor, opacity) =>
                    {
                        lazyColoredBox.SetBoxVisualValue(backgroundColor, opacity, componentBox.LabelPosition, true);
                    };

                    dialog.ShowDialog();

                    // A non-null Result writes the colors to the room's box and then to the
                    // visual. With no Result, the visual returns to the captured values and the
                    // stored box stays unchanged.
                    if (dialog.Result != null)
                    {
                        componentBox.UpdateBoxColorAndOpacity(dialog.Result.BackgroundColor, dialog.Result.Opacity);
                        lazyColoredBox.SetBoxVisualValue(dialog.Result.BackgroundColor, dialog.Result.Opacity,
                            componentBox.LabelPosition, true);
                    }
                    else
                    {
                        lazyColoredBox.SetBoxVisualValue(originalBackgroundColor, originalOpacity,
                            componentBox.LabelPosition, true);
                    }

                }
            }
        }

        public void ShowDialogCamera(string cameraName)
        {
            // Finds the first camera whose original name matches. When one is found, the full
            // camera list is passed with it; otherwise nothing opens.
            var toBeOpenedCamera = _compositeNode.GetAllCameras().FirstOrDefault(x => x.OriginalName == cameraName);
            if (toBeOpenedCamera != null)
            {
                this._allocationMgr.CameraAssignDialog(_compositeNode.GetAllCameras().ToList(), toBeOpenedCamera);
            }
        }

        public void ShowDialogCamera(FlowLazyCamera fVCamera)
        {
#pragma warning disable CS0618 // 类型或成员已过时
            CameraDlgVM vm = new CameraDlgVM(this._kernelMgr, this.CommMgr, this._room, this._subroom.ID,
               this._activeConfig, this._activeProduct, this._editMode);
#pragma warning restore CS0618 // 类型或成员已过时
            // The camera is made active before the dialog opens. The assignment event is
            // subscribed only while the modal dialog is shown; it is then unsubscribed and the
            // view model is disposed.
            vm.SetActiveCamera(fVCamera.ID);
            vm.ShowCameraAssignment += CameraDlgVM_ShowCameraAssignment;
            CameraSettingsDlg dialog = new CameraSettingsDlg
            {
                DataContext = vm,
                Owner = Application.Current.MainWindow
            };
            dialog.ShowDialog();
            vm.ShowCameraAssignment -= CameraDlgVM_ShowCameraAssignment;
            vm.Dispose();
        }
        #endregion // Kernel Notification Hanlders
    }
}
