/*
 * Routes pointer-driven editing on the flow canvas to specialised managers. It covers dragging
 * selected items and group members, alignment guides, edge detection while dragging a new
 * resource, rubber-band area selection, Ctrl/Shift selection, inline renaming, and backend
 * group-membership changes. Most interactions switch the shared canvas state manager into a root
 * state (DraggingObject, AreaSelection, NamingMode) when they begin and reset that state when they
 * end, so the Start/Do/End and Start/Execute/Finish calls are expected in that order. UI elements
 * and view models are mapped back to model items through the node, violation-node and route
 * composites, with violation FlowIDs looked up in their own composite. Group additions reported by
 * the backend rebuild the member's node, tags, routes, membership and placement data for this
 * room.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.PerformanceData;
using System.Linq;
using System.Security.Policy;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Xml.Serialization;
using Common;
using Model;
using ZoomAndPan;
using FlowView.Utilities;
using FlowView.InternalModel;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using ModelDialogs;
using static Common.Utahsystem;
using ViewModelSupport;
using System.Data;
using FlowView.Container;
using FlowView.ChannelViewModel;
using FlowView.ColoredBox;
using FlowView.Manager.Route;
using FlowView.ChannelView;
using FlowView.Manager.FVCanvasState;
using FlowView.Manager.MgrResources;
using FlowView.Manager.MgrResources.PropertyResource;
using System.Windows.Controls.Primitives;
using FlowView.Manager.FVDragging;
using Request = FlowView.Manager.Request;
using System.Runtime.Remoting.Messaging;
using System.Windows.Threading;
using System.Security.Cryptography;
using static Model.AudioConfiguration;
using static Model.Kernel;
using System.Data.SqlTypes;
using System.Xml.Linq;
using FlowView.Manager.FVTracking;
using FlowView.Manager.FVEffect;
using FlowView.Interfaces;
using FlowView.ColoredBox.View;
using CommonResources;
using static System.Net.Mime.MediaTypeNames;
using System.Text.RegularExpressions;


namespace FlowView.Manager
{
  public partial class NewFlowManager:IDisposable
    {
        /// <summary>
        /// Starts a drag of the current selection from the element under the mouse. The canvas
        /// enters DraggingObject before the element is resolved to a model item. The dragging
        /// manager then receives the grabbed item, the selected nodes, every node and route, and
        /// backups of their positions.
        /// </summary>
        internal void StartMoving(Point originalMouseLeftButtonDownPoint, UIElement targetItem, CustomCanvas canvas)
        {
            if (targetItem != null)
            {
                _canvasStateManager.SetState(InternalEnumerations.FVRootState.DraggingObject, InternalEnumerations.FVUnitState.None);
                var draggingItem = GetIFlowItem(targetItem);
                // An element that maps to no model item gives null, and the drag still proceeds
                // with a null item. Only a mapped item that is not selected returns here.
                if (draggingItem != null && !draggingItem.IsSelected)
                {
                    return;
                }
                var allNodes = _compositeNode.GetAllNodes();
                var allRoutes = _compositeRoute.GetAllRoutes();
                // Backups are taken before StartMoving, so the Get calls below hand the dragging
                // manager the layout as it was before any movement.
                _trackingManager.BackUpPositionBeforeMoving(allNodes);
                _trackingManager.BackUpRoutePointsBeforeMoving(allRoutes);
                _draggingManager.StartMoving(originalMouseLeftButtonDownPoint, draggingItem, _selectionManager.GetSelectedNodes(), allNodes, allRoutes, _trackingManager.GetBackedUpPosition(), _trackingManager.GetBackedUpRoutePoints(), canvas);
            }
        }


        /// <summary>
        /// Begins dragging channels out of a group. Normally the selected channels are the items
        /// moved. With isRemovedGroup, the group's whole member list is used instead, and the
        /// dragging manager is told that the group itself is being removed. The action the dragging
        /// manager currently reports decides whether a removal drag starts or the move ends at
        /// once.
        /// </summary>
        internal void StartRemovingMembersFromGroup(Point originalMouseLeftButtonDownPoint, IFlowItem group, CustomCanvas canvas, double scale, bool isRemovedGroup = false)
        {
            if (group != null)
            {
               
                // The as-cast yields null for anything other than a routing group. The member list
                // is read from it only when isRemovedGroup is set.
                var lazyGroup = group as InternalModel.FlowLazyRoutingGroup;
                _canvasStateManager.SetState(InternalEnumerations.FVRootState.DraggingObject, InternalEnumerations.FVUnitState.None);
                var allNodes = _compositeNode.GetAllNodes(); 
                var allRoutes = _compositeRoute.GetAllRoutes();
               
                var selectItems = _selectionManager.GetSelectedChannels().ToList();
                if (isRemovedGroup)
                {   
                    selectItems = lazyGroup.Members.Cast<IFlowItem>().ToList();
                    _draggingManager.SetRemoveGroupStatus(true);
                }

                // Keeps only lazy nodes whose IsUniqueNode is false, and drops items of any other
                // type. Comparing this count with selectItems below tells whether every item is
                // such a node.
                var allMemberNormalSelectItems = selectItems.Where(i => { var member = i as InternalModel.FlowLazyNode; return member != null && !member.IsUniqueNode;}).ToList(); // this one if we exclude shared member

                var removeFromGroupActions = _draggingManager.GetCurrentRemoveFromGroupAction();
                switch (removeFromGroupActions)
                {
                    case RemoveFromGroupAction.RemoveFromCurrentGroup:
                        // Example: three selected items that are all non-unique nodes give 3 == 3,
                        // so the move ends immediately for those items. If one of them is unique,
                        // 2 != 3, and a removal drag starts instead.
                        if (allMemberNormalSelectItems.Count == selectItems.Count)
                        {
                            _draggingManager.EndMoving(allMemberNormalSelectItems);
                            break;
                        }
                        else
                        {
                            // The first selected item acts as the item under the cursor. First()
                            // throws on an empty list, so at least one selected channel or member
                            // is required.
                            _draggingManager.StartRemovingMemberFromGroup(originalMouseLeftButtonDownPoint, selectItems.First(), lazyGroup, selectItems, allNodes, allRoutes, canvas, scale);
                        }
                        break;
                    // Both of these actions start the removal drag unconditionally, with the same
                    // arguments as the mixed case above.
                    case RemoveFromGroupAction.None:
                    case RemoveFromGroupAction.RemoveFromAllGroup:
                            _draggingManager.StartRemovingMemberFromGroup(originalMouseLeftButtonDownPoint, selectItems.First(), lazyGroup, selectItems, allNodes, allRoutes, canvas, scale);
                        break;
                }
            }
        }

        
        /// <summary>
        /// Resolves only nodes, by the ID and FlowType of the DataContext, without the route and
        /// violation lookups that GetIFlowItem does. It returns null for a null element, a
        /// non-FrameworkElement, or a DataContext that is not IFlowIdAble.
        /// </summary>
        [Obsolete("use GetIFlowItem")]
        public InternalModel.FlowLazyNode GetLazyParent(UIElement targetItem)
        {
            if (targetItem == null)
            {
                return null;
            }

            InternalModel.FlowLazyNode result = null;
            if (targetItem is FrameworkElement frameWorkElement)
            {
                IFlowIdAble iFlowIdAbleEntity = frameWorkElement.DataContext as IFlowIdAble;
                if (iFlowIdAbleEntity != null)
                {
                    result = _compositeNode.GetNode(iFlowIdAbleEntity.ID, iFlowIdAbleEntity.FlowType);
                }
            }

            return result;
        }
        /// <summary>
        /// Maps a canvas element to its model item through its IFlowIdAble DataContext. Routes are
        /// looked up by FlowID in the route composite. Nodes, tags and colored boxes whose FlowID
        /// matches the violation pattern come from the violation composite with FlowTypes.None; the
        /// rest come from the node composite by numeric ID and FlowType. Any other entity kind, a
        /// null element or a non-FrameworkElement gives null.
        /// </summary>
        public IFlowItem GetIFlowItem(UIElement targetItem)
        {
            if (targetItem == null)
            {
                return null;
            }
            
            IFlowItem result = null;
            if (targetItem is FrameworkElement frameWorkElement)
            {
                IFlowIdAble iFlowIdAbleEntity = frameWorkElement.DataContext as IFlowIdAble;
                if(iFlowIdAbleEntity != null)
                {
                    if (iFlowIdAbleEntity.IsRoute())
                    {
                        result = _compositeRoute.GetRouteItem(iFlowIdAbleEntity.FlowID, iFlowIdAbleEntity.FlowType);
                    }
                    else if (iFlowIdAbleEntity.IsNode() || iFlowIdAbleEntity.IsTag() || iFlowIdAbleEntity.IsColoredBox())
                    {
                        if (FlowView.Utilities.FlowViewID.MatchesFlowIDViolationPattern(iFlowIdAbleEntity.FlowID))
                        {
                            result = _compositeNodeViolation.GetNode(iFlowIdAbleEntity.FlowID, FlowView.InternalEnumerations.FlowTypes.None);
                        }
                        else
                        {
                            result = _compositeNode.GetNode(iFlowIdAbleEntity.ID, iFlowIdAbleEntity.FlowType);
                        }
                    }
                }
                
            }
            
            return result;
        }
     
        /// <summary>
        /// Moves the dragged items for the current pointer and scale ratio. Alignment guides
        /// against the bounds of the selected nodes are drawn only while the dragging manager
        /// reports a target resource. Only the first alignment manager is used here.
        /// </summary>
        internal void DoMoving(CustomCanvas canvas, double ratio)
        {
            _draggingManager.DoMoving(canvas, ratio);
            var targetResource = _draggingManager.TargetResource();
            
            if (targetResource != null)
            {
                ExecuteAlignmentLine(canvas, BoundaryOfSelectedNode(), false);
            }

        }
        /// <summary>
        /// Refreshes the viewport rectangle first, because the candidate nodes are the ones the
        /// canvas reports as intersecting it. The selected nodes are passed alongside those visible
        /// nodes. While allocating, the selected list is emptied before the check runs.
        /// </summary>
        public void ExecuteAlignmentLine(CustomCanvas canvas, Rect mainBoundary, bool isAllocating)
        {
            CalculateViewportAndCanvasRect();
            List<InternalModel.FlowLazyNode> selectedMemberChannels = _selectionManager.GetSelectedNodes().Cast<FlowLazyNode>().ToList();
            List<InternalModel.FlowLazyNode> allNodes = canvas.GetChannelGroupIntersecting(_viewportRect).Cast<FlowLazyNode>().ToList();
            if (isAllocating)
            {
                selectedMemberChannels.Clear();
            }
            _alignmentLineManager.CheckAlignWithOtherChannel(mainBoundary, allNodes, selectedMemberChannels, canvas);
        }
        /// <summary>
        /// Runs the same steps as ExecuteAlignmentLine, but the check uses the second alignment
        /// manager, whose lines EndMoving also clears.
        /// </summary>
        public void ExecuteAlignmentLine2(CustomCanvas canvas, Rect mainBoundary, bool isAllocating)
        {
            CalculateViewportAndCanvasRect();
            List<InternalModel.FlowLazyNode> selectedMemberChannels = _selectionManager.GetSelectedNodes().Cast<FlowLazyNode>().ToList();
            List<InternalModel.FlowLazyNode> allNodes = canvas.GetChannelGroupIntersecting(_viewportRect).Cast<FlowLazyNode>().ToList();
            if (isAllocating)
            {
                selectedMemberChannels.Clear();
            }
            _alignmentLineManager2.CheckAlignWithOtherChannel(mainBoundary, allNodes, selectedMemberChannels, canvas);
        }
        /// <summary>
        /// Finishes a drag. With force, the dragging manager's forced state is updated before
        /// EndMoving runs, not after. Afterwards the parent is asked to refresh positions, the
        /// context-menu allocation flag set by MergeIntoAGroup is cleared, and guides from both
        /// alignment managers are removed.
        /// </summary>
        internal void EndMoving(bool force = false)
        {
            if (force)
            {
                _draggingManager.UpdateDraggingForceState();
            }
            _draggingManager.EndMoving();
            _parent.RaiseUpdateGUIEvent(Request.RequestType.UpdatePosition);
            _allocatingUsingContextMenu = false;
            _alignmentLineManager.RemoveLineAlignment();
            _alignmentLineManager2.RemoveLineAlignment();
        }
        /// <summary>
        /// Asks the parent for the same position refresh that EndMoving raises, without ending any
        /// drag.
        /// </summary>
        internal void UpdatePosition()
        {
            _parent.RaiseUpdateGUIEvent(Request.RequestType.UpdatePosition);
        }
        /// <summary>
        /// Turns a target channel and the selected channels into a new routing group through the
        /// context-menu allocation path. Member-channel copies are built with the target at index
        /// 0, followed by the selected channels. The target is therefore the first member handed to
        /// allocation.
        /// </summary>
        private void MergeIntoAGroup(RmrProtocol_V10.ERoutableType routableType, IFlowItem targetObject, List<IFlowItem> selectedObjects, List<InternalModel.FlowLazyChannel> tobeMerged, bool forceRefineMemberLine = false)
        {
            // The resource uses ALLOCATION_EITHER in this room, with the room's NextIRoutableID.
            AllocatableResource allocatableResource = new AllocatableResource(RmrProtocol_V10.EAllocationType.ALLOCATION_EITHER, _room.ID, _room.NextIRoutableID, 0, 0, string.Empty, 0);
            List<InternalModel.FlowLazyRoutingGroupMemberChannel> selectedMemberChannels = new List<InternalModel.FlowLazyRoutingGroupMemberChannel>();
            var temp = _resourcesHelper.CreateLazyMemberChannelsFromLazyChannels(new List<InternalModel.FlowLazyChannel>() { targetObject as InternalModel.FlowLazyChannel });
            selectedMemberChannels.Insert(0, temp.First());
            selectedMemberChannels.AddRange(_resourcesHelper.CreateLazyMemberChannelsFromLazyChannels(selectedObjects.Cast<InternalModel.FlowLazyChannel>().ToList()));

            foreach (InternalModel.FlowLazyChannel channel in tobeMerged)
            {
                // Routes of each channel in tobeMerged are moved onto the member copy that has the
                // same ID.
                InternalModel.FlowLazyRoutingGroupMemberChannel flowLazyRoutingGroupMemberChannel = selectedMemberChannels.Find((member) => { return member.ID == channel.ID; });
                _routeMgr.CutAndPasteChannelRoutes(flowLazyRoutingGroupMemberChannel, channel); 
            }
            // Channels leave the GUI only after their routes were transferred in the loop above.
            // Then the allocation flag is set, the selection is cleared, and allocation runs at
            // the default Point (0,0).
            RemoveChannelsFromGUI(tobeMerged);
            _allocatingUsingContextMenu = true;
            _selectionManager.DeselectAll();
            _allocationMgr.AllocateGroupByContextMenu(allocatableResource, _room, _subroom, _activeConfig, new Point(), targetObject, selectedMemberChannels);
        }

        #region move canvas

        /// <summary>
        /// Names the viewport edge a dragged new resource is near. None means the pointer is in no
        /// edge band.
        /// </summary>
        public enum EnsureDirection
        {
            None = 0,
            Left = 1,
            Right = 2,
            Top = 3,
            Bottom = 4
        }
        /// <summary>
        /// Tests the pointer against 20-unit bands just inside each viewport edge, in content
        /// coordinates. The comparisons are strict, and the edges are checked left, right, top,
        /// bottom in that order, so a corner reports its horizontal edge. Example: offset X 100 and
        /// width 500 give a left band of 100 &lt; x &lt; 120 and a right band of 580 &lt; x &lt;
        /// 600. So x = 110 returns Left, while x = 100 or x = 300 falls through to the vertical
        /// checks.
        /// </summary>
        public EnsureDirection CheckForEnsureMovingContentOffsetWhenDragNewResource(Point mousePosition)
        {
            Rect viewPort = new Rect(_parent.ContentOffsetX, _parent.ContentOffsetY, _parent.ContentViewportWidth, _parent.ContentViewportHeight);
            if (viewPort.Left < mousePosition.X && mousePosition.X < (viewPort.Left + 20))
            {
                return EnsureDirection.Left;
            }
            else if (viewPort.Right > mousePosition.X && mousePosition.X > (viewPort.Right - 20))
            {
                return EnsureDirection.Right;
            }
            else if (viewPort.Top < mousePosition.Y && mousePosition.Y < (viewPort.Top + 20))
            {
                return EnsureDirection.Top;
            }
            else if (viewPort.Bottom > mousePosition.Y && mousePosition.Y > (viewPort.Bottom - 20))
            {
                return EnsureDirection.Bottom;
            }
            return EnsureDirection.None;
        }

        #endregion

        #region area selection
        /// <summary>
        /// The selection manager starts the rubber band before the canvas enters AreaSelection.
        /// FinishAreaSelection ends it and resets that same state, with ExecuteAreaSelection called
        /// in between.
        /// </summary>
        internal void StartAreaSelection(ZoomAndPanControl zoomAndPan, CustomCanvas customCanvas)
        {
            _selectionManager.StartAreaSelection(zoomAndPan, customCanvas);          
            _canvasStateManager.SetState(InternalEnumerations.FVRootState.AreaSelection, InternalEnumerations.FVUnitState.None);
        }
        internal void ExecuteAreaSelection(ZoomAndPanControl zoomAndPan, CustomCanvas customCanvas, Canvas areaSelectionCanvas, Border dragRectBorder)
        {
            _selectionManager.ExecuteAreaSelection(zoomAndPan, customCanvas, areaSelectionCanvas, dragRectBorder);
        }
        internal void FinishAreaSelection(CustomCanvas customCanvas, Canvas areaSelectionCanvas, Border dragRectBorder)
        {
            _selectionManager.EndAreaSelection(customCanvas, areaSelectionCanvas, dragRectBorder);
            _canvasStateManager.ResetFromState(InternalEnumerations.FVRootState.AreaSelection);
        }
        #endregion

        #region Selection Manager
        /// <summary>
        /// Converts the view-level selectable to its model item before shift selection. An
        /// unrecognised item reaches the selection manager as null.
        /// </summary>
        internal void ExecuteShiftSelect(IFlowSelectable item, CustomCanvas mainContentCanvas)
        {
            IFlowItem convertedItem = ConvertToIFlowItem(item);
            _selectionManager.ExecuteShiftSelect(convertedItem, mainContentCanvas);
        }
        /// <summary>
        /// Toggles Ctrl selection of one item. When the parent is expanded, the property panel is
        /// first switched into its Ctrl process. Every item of each visible non-route property
        /// object is then registered as an additional show-properties channel.
        /// </summary>
        internal void PreExecuteCtrl_Select_Deselect(IFlowSelectable iSelectableObj)
        {
            if (_parent.IsExpanded)
            {
                var iFlowItem = ConvertToIFlowItem(iSelectableObj);
                SetShowPropertiesCTRLProcess(true);
                foreach (var objProperty in _propertiesHelper.GetVisiblePropertyObjects())
                {
                    if (objProperty is RouteProperty)
                    {
                        continue;
                    }
                    foreach (var iItem in objProperty.Items)
                    {
                        _selectionManager.AddAdditionalChannelShowProperties(iItem);
                    }
                }

                if (iFlowItem is not FlowRoute) // just to avoid the stupid "PropertyItemValuesChanged" event
                {
                    // A false result from AddAdditionalChannelShowProperties leads to removing the
                    // item instead. Routes skip this step entirely.
                    if (!_selectionManager.AddAdditionalChannelShowProperties(iFlowItem))
                    {
                        _selectionManager.RemoveAdditionalChannelShowProperties(iFlowItem);
                    }   
                }
            }
            // The selection toggle follows the item's current IsSelected flag and runs whether or
            // not the parent is expanded.
            if (iSelectableObj.IsSelected)
            {
                ExecuteCtrlDeselect(iSelectableObj);
            }
            else
            {
                ExecuteCtrlSelect(iSelectableObj);
            }
        }
        internal void ExecuteCtrlDeselect(IFlowSelectable iSelectableObj)
        { 
            IFlowItem iFlowItem = ConvertToIFlowItem(iSelectableObj);
            _selectionManager.ExecuteCtrlDeselect(iFlowItem);
        }
        internal void ExecuteCtrlSelect(IFlowSelectable iSelectableObj)
        {
            IFlowItem iFlowItem = ConvertToIFlowItem(iSelectableObj);
            _selectionManager.ExecuteCtrlSelect(iFlowItem);
        }
        internal void SelectObject(IFlowItem selectableObject)
        {
            _selectionManager.Select(selectableObject);
        }
        /// <summary>
        /// Maps view models and routes back to model items; the first matching type wins.
        /// Member-channel and channel view models flagged as violation nodes are found in the
        /// violation composite by FlowID and RootFlowID, and other node view models by ID and
        /// FlowType. A route is already a model item, a tag resolves to its LazyParent, and
        /// anything else yields null.
        /// </summary>
        public IFlowItem ConvertToIFlowItem(object iselectableItem)
        {
            if (iselectableItem is FlowRoutingGroupMemberChannelVM flowRoutingGroupMemberChannelVM)
            {
                if (flowRoutingGroupMemberChannelVM.IsThisViolationNode)
                {
                    return _compositeNodeViolation.GetNode(flowRoutingGroupMemberChannelVM.FlowID, flowRoutingGroupMemberChannelVM.RootFlowID ,flowRoutingGroupMemberChannelVM.FlowType);
                }
                return _compositeNode.GetNode(flowRoutingGroupMemberChannelVM.ID, flowRoutingGroupMemberChannelVM.FlowType);
            }
            if (iselectableItem is FlowNodeVMBase flowNodeVMBase)
            {
                if (flowNodeVMBase is FlowChannelVM flowChannelVM)
                {
                    if (flowChannelVM.IsThisViolationNode)
                    {
                        return _compositeNodeViolation.GetNode(flowChannelVM.FlowID, flowChannelVM.RootFlowID, flowChannelVM.FlowType);
                    }
                }
                return _compositeNode.GetNode(flowNodeVMBase.ID, flowNodeVMBase.FlowType);
            }
            if (iselectableItem is FlowRoute flowRoute)
            {
                return flowRoute;
            }
            if (iselectableItem is FlowTagVM flowTagVM)
            {
                return flowTagVM.LazyParent;
            }
            return null;
        }
        /// <summary>
        /// Re-selection applies only to routing groups; other items are ignored.
        /// </summary>
        internal void ExecuteSelectSecondTimes(IFlowSelectable selectableItem)
        {
            InternalModel.FlowLazyRoutingGroup flowLazyRoutingGroup = ConvertToIFlowItem(selectableItem) as InternalModel.FlowLazyRoutingGroup;
            if(flowLazyRoutingGroup != null)
            {
                _selectionManager.SelectGroupAgain(flowLazyRoutingGroup);
            }
        }
        #endregion

        #region Naming Manager
        /// <summary>
        /// Starts inline renaming. It is refused in the MacroRecord and Runtime edit modes and
        /// while an allocation is running. A given element renames that single node. Otherwise the
        /// selected nodes pass through FilterGroupOrGroupMemberFromCollection, and naming starts
        /// only if at least one channel remains. The cursor and the NamingMode state change only
        /// when the naming manager reports success.
        /// </summary>
        internal void TurnOnNamingMode(CustomCanvas canvas, UIElement targetNode = null)
        {
            if(_editMode == EEditMode.MacroRecord || _editMode == EEditMode.Runtime)
            {
                return;
            }
            if (IsAllocating)
            {
                return;
            }
            bool isDone = false;
            if (targetNode != null)
            {
                InternalModel.FlowLazyNode lazyItem = GetIFlowItem(targetNode) as InternalModel.FlowLazyNode;
                isDone = _namingManager.TurnOnNamingMode((IFlowRenamable)lazyItem);
            }
            else
            {
                // The filter works on a new list built from the selection, so the selection
                // manager's own collection is not modified.
                List<IFlowItem> selectedItems = new List<IFlowItem>(_selectionManager.GetSelectedNodes());
                List<IFlowItem> channels;
                FilterGroupOrGroupMemberFromCollection(selectedItems, out channels);
                if (channels.Count > 0)
                {
                    isDone = _namingManager.TurnOnNamingMode(channels, canvas);
                }
            }
            if (isDone)
            {
                this.RequestChangeMouseCursor(InternalEnumerations.CursorState.Normal);
                _canvasStateManager.SetState(InternalEnumerations.FVRootState.NamingMode, InternalEnumerations.FVUnitState.None);
            }
        }
        /// <summary>
        /// Leaves NamingMode on the canvas before the naming manager turns the mode off.
        /// </summary>
        internal void TurnOffNamingMode()
        {
            _canvasStateManager.ResetFromState(InternalEnumerations.FVRootState.NamingMode);
            _namingManager.TurnOffNamingMode();
        }
        /// <summary>
        /// Resets NamingMode first, then passes the new name to the naming manager.
        /// </summary>
        internal void RenameChannel(string newName)
        {
            _canvasStateManager.ResetFromState(InternalEnumerations.FVRootState.NamingMode);
            _namingManager.Rename(newName);
        }
        internal void EdittingTextChanged(string edittingText)
        {
            _namingManager.UpdateEdittingText(edittingText);
        }
        /// <summary>
        /// Sets IsAvailableToTurnOnNamingMode on the sender's node view model. Senders whose
        /// DataContext is not a FlowNodeVMBase are ignored.
        /// </summary>
        internal void UpdateConditionNamingMode(FVRoutedEventArgs e, bool state)
        {
            FlowNodeVMBase baseViewModel;
            if (IsValidNodeForNaming(e, out baseViewModel))
            {
                baseViewModel.IsAvailableToTurnOnNamingMode = state;
            }
        }
        internal bool IsValidNodeForNaming(FVRoutedEventArgs e, out FlowNodeVMBase baseViewModel)
        {
            var dataContextObj = GetDataContext(e);
            if (dataContextObj is FlowNodeVMBase)
            {
                baseViewModel = dataContextObj as FlowNodeVMBase;
                return true;
            }
            baseViewModel = null;
            return false;
        }
        /// <summary>
        /// Reads the DataContext only from the listed root sender view types. Any other sender,
        /// including null, gives null and so fails IsValidNodeForNaming.
        /// </summary>
        private object GetDataContext(FVRoutedEventArgs e)
        {
            switch (e.FVRootSender)
            {
                case FVChannel item:
                    return item.DataContext;
                case FVControlGroup item:
                    return item.DataContext;
                case FVGatingGroup item:
                    return item.DataContext;
                case FVMixerBlockView item:
                    return item.DataContext;
                case FVRoutingGroup item:
                    return item.DataContext;
                case FVRoutingGroupMemberChannel item:
                    return item.DataContext;
                case FVColoredBox item:
                    return item.DataContext;
                case FVCamera item:
                    return item.DataContext;
            }
            return null;
        }
        private void LogicalChannelNameChanged(ObjectNameChangedEventArg e)
        {
            _namingManager.ObjectNameChanged(e);
        }
        #endregion

        #region BackendDataChanged
        /// <summary>
        /// Dispatches backend group changes by action: Add, Delete or ReOder. Any other action does
        /// nothing.
        /// </summary>
        private void GroupChanged(PhysicalRoom sender, GroupChangedEventArgs e)
        {
            switch (e.ActionType)
            {
                case Common.Utahsystem.ECommonAction.Add:
                    {
                        AddMemberToGroup(e.Group, e.MemberID, sender);
                        break;
                    }
                case Common.Utahsystem.ECommonAction.Delete:
                    {
                        RemoveMemberFromGroup(e.Group, e.MemberID, sender);
                        break;
                    }
                case Common.Utahsystem.ECommonAction.ReOder:
                    {
                        ReorderMember(e.Group, e.OldIndex, e.NewIndex, sender);
                        break;
                    }
            }
        }
        /// <summary>
        /// Applies a member added in the backend to the canvas, but only for this manager's room.
        /// Control groups hand the work to the control group manager. For routing groups, the group
        /// manager builds the member node. The rest registers the node and its tags, draws it if
        /// the group is expanded, creates its routes, association line and membership, and updates
        /// placement data. Nothing after the rename happens when no member node is produced.
        /// </summary>
        private void AddMemberToGroup(ComponentGroup group, uint memberID, PhysicalRoom room)
        {
            if(room.ID != this._room.ID)
            {
                return;
            }
            if (group.ControlGroup)
            {
                InternalModel.FlowLazyControlGroup controlGroup =  _compositeNode.GetNode(group.ID, InternalEnumerations.FlowTypes.ControlGroup) as InternalModel.FlowLazyControlGroup;
                _controlGroupManager.AddMember(controlGroup, memberID);
            }
            else
            {
                InternalModel.FlowLazyRoutingGroup routingGroup = _compositeNode.GetNode(group.ID, InternalEnumerations.FlowTypes.RoutingGroup) as InternalModel.FlowLazyRoutingGroup;
                if ((uint)group.RoutableType != int.MaxValue/* this is resverd for Virtual Group*/)
                {
                    _allocationMgr.RenameGroupNameByRoutableType(group, room);
                }

                InternalModel.FlowLazyRoutingGroupMemberChannel flowLazyRoutingGroupMemberChannel;
                bool isSelectedMemberSharedWithRelatedGroup;
                bool isNewMemberDeletedFromRelatedGroup;
                bool isSharedWithOpenSameSubroomGroups;
                _groupManager.AddNewMember(routingGroup, memberID, room, _kernel, _compositeNode, out flowLazyRoutingGroupMemberChannel, out isSelectedMemberSharedWithRelatedGroup, out isNewMemberDeletedFromRelatedGroup, _subroom.ID, out isSharedWithOpenSameSubroomGroups);
                if (flowLazyRoutingGroupMemberChannel != null)
                {
                    // One violation-pattern test on the member's FlowID places both the member and
                    // its mic tag. They go into the violation composite when the FlowID matches
                    // and into the node composite otherwise.
                    if (flowLazyRoutingGroupMemberChannel.FlowID.MatchesFlowIDViolationPattern())
                    {
                        _compositeNodeViolation.AddToSource(flowLazyRoutingGroupMemberChannel);
                    }
                    else
                    {
                        _compositeNode.AddToSource(flowLazyRoutingGroupMemberChannel);
                    }
                    // The group's own MicRef is added to the node composite whenever the group's
                    // routable type supports mic reference tags.
                    if (routingGroup.RoutableType.IsMicReferenceTagSupported())
                    {
                        
                        _compositeNode.AddToSource(routingGroup.MicRef);
                    }
                    if (flowLazyRoutingGroupMemberChannel.RoutableType.IsMicReferenceTagSupported())
                    {
                        // A default mic tag is created only when the member has none. It is then
                        // registered, and the group is notified through ChildrenReferenceChange.
                        if (flowLazyRoutingGroupMemberChannel.MicRef == null)
                        {
                            flowLazyRoutingGroupMemberChannel.MicRef = FlowLazyTag.GetDefautMicTag(flowLazyRoutingGroupMemberChannel, _activeProduct);
                        }
                        if (flowLazyRoutingGroupMemberChannel.FlowID.MatchesFlowIDViolationPattern())
                        {
                            _compositeNodeViolation.AddToSource(flowLazyRoutingGroupMemberChannel.MicRef);
                        }
                        else
                        {
                            _compositeNode.AddToSource(flowLazyRoutingGroupMemberChannel.MicRef);
                        }
                        routingGroup.ChildrenReferenceChange();
                    }

                    // Only expanded groups show their members on the canvas. Collapsed groups get
                    // the node in a composite but not on the canvas.
                    if (routingGroup.IsExpanded)
                    {
                        _sourceCanvas.AddToCanvas(flowLazyRoutingGroupMemberChannel);
                    }
                    // A mixer block member looks through the channels related by its PLink
                    // destination ID for the first one of type RT_BMA_360. It copies that
                    // channel's association flag and requests an association line to it, and the
                    // loop stops after that one.
                    if (flowLazyRoutingGroupMemberChannel.RoutableType == RmrProtocol_V10.ERoutableType.MixerBlock)
                    {
                        foreach (InternalModel.FlowLazyChannel relatedChannel in GetAllRelatedChannelByPLinkID(flowLazyRoutingGroupMemberChannel.PLinkDesID))
                        {
                            if (relatedChannel.RoutableType == RmrProtocol_V10.ERoutableType.RT_BMA_360)
                            {
                                flowLazyRoutingGroupMemberChannel.IsShowBMA360SRAssociation = relatedChannel.IsShowBMA360SRAssociation;
                                _routeMgr.RequestCreateAssociationLine(relatedChannel, flowLazyRoutingGroupMemberChannel, doCorrectFlowID:false);
                                break;
                            }
                        }
                    }
                    // Group routes are created and the route GUI is refreshed before the FlowIDs
                    // of the member routes are corrected and the membership route is built.
                    _routeMgr.CreateGroupRoutes(flowLazyRoutingGroupMemberChannel);
                    Request_UpdateGUIRequestEventHandler(Request.RequestType.Route);

                    ///correct FlowID
                    CorrectFlowIDOfMemberRoutes(flowLazyRoutingGroupMemberChannel);

                    //////Create MemberShip 
                    InternalModel.FlowRouteMembership memberShip = _routeMgr.CreateMemberShip(routingGroup.FlowID, flowLazyRoutingGroupMemberChannel, InternalEnumerations.FlowTypes.MemberShip);
                    // The membership route is added only when no route with its FlowID exists, so
                    // a repeated add event does not duplicate it.
                    if(_compositeRoute.GetRouteItem(memberShip.FlowID) == null)
                    {
                        _compositeRoute.AddRoute(memberShip);
                    }
                    // A group with exactly one member at this point has just received its first
                    // one. It is flagged as placed for the first time and as created in this
                    // session.
                    if (routingGroup.Members.Count == 1)
                    {
                        _placingGroupHelper.SetPlacedGroupAtFirstTime(routingGroup.ID, true);
                        _flowViewData.SetStatusCreatedGroupInSession(routingGroup.ID, true);
                    }
                    ////insert member
                    _placingGroupHelper.AddChannelAsMemberCollection(memberID);

                    ////get all part subroom by parent subroom
                    uint newSubroomID = flowLazyRoutingGroupMemberChannel.SubroomID;
                    // The member is also recorded in the placing data of every FlowViewData
                    // belonging to each subroom that passes the containment check against the
                    // member's subroom. Each of those layouts gets SetDefautLayout(false).
                    List<Subroom> rooms = this._room.GetAllSubrooms();
                    foreach (Subroom part in rooms)
                    {
                        if (this._room.IsSubroomContainedWithinSubroom(part.ID, newSubroomID))
                        {
                            foreach (FlowViewData partFlowViewData in part.FlowViewDatas.Values)
                            {
                                PositionHelper positionHelper = new PositionHelper(partFlowViewData);
                                PlacingGroupHelper placingGroupHelper = new PlacingGroupHelper(partFlowViewData);
                                ////Statys create membership
                                placingGroupHelper.AddChannelAsMemberCollection(memberID);
                                positionHelper.SetDefautLayout(false);
                            }
                        }
                    }

                    // Positions the new member relative to the group's first member. The
                    // isSharedWithOpenSameSubroomGroups value from AddNewMember is passed as the
                    // default-layout flag.
                    if (routingGroup.Members.Any())
                    {
                        List<IFlowItem> tempLIst = new List<IFlowItem>();
                        tempLIst.AddRange(routingGroup.Members);
                        //Default layout for any new member from Global View
                        AdoptNewMemberToFirstMember(routingGroup, tempLIst.First(), flowLazyRoutingGroupMemberChannel, _room,  /*isDefaultLayout*/isSharedWithOpenSameSubroomGroups);
                    }

                    // Reapplies the group's current hide-related-routes setting so the new
                    // member's routes follow it.
                    HideOrDisplayRelatedRouteGroups(routingGroup, routingGroup.IsHidingRelatedRoutes);
                }
            }
        }

        #endregion
    }
}
