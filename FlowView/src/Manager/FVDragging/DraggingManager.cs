/*
 * Drives drag operations on the flow canvas: moving selected nodes, routes and colored boxes,
 * pulling member channels out of routing groups, and dropping channels or groups onto other groups
 * to add, merge or copy them. A drag runs in three steps. StartMoving or
 * StartRemovingMemberFromGroup snapshots the selection and builds collision quad trees. DoMoving
 * runs on each mouse move, shifts items and classifies the drop into an FVUnitState. EndMoving
 * acts on the last state and then resets everything. The shared DraggingResources instance carries
 * this per-drag state between calls, and most owner callbacks are invoked without a null check, so
 * they must be set before the paths that use them run.
 */
using CommonResources.Properties;
using FlowView.ChannelViewModel;
using FlowView.Container;
using FlowView.Dialog.Model;
using FlowView.Dialog.View;
using FlowView.Extension;
using FlowView.Helpers;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.FVConfig;
using FlowView.Manager.FVEffect;
using FlowView.Manager.MgrResources;
using FlowView.Resources;
using Common.Enumerations;
using Model;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using ConnectorPosition = FlowView.InternalEnumerations.ConnectorPosition;
using BelveZa.Container;

namespace FlowView.Manager.FVDragging
{
    using IWPropertyChannel = RoomRWrappers.Interfaces.IWPropertyChannel;

    public class DraggingManager
    {
        /// <summary>
        /// Read once at construction from the active config session. IsSupportedGhost checks its
        /// IsPinningAll flag on every call, so ghosting and group-drop detection follow whatever
        /// that session reports during the drag.
        /// </summary>
        private readonly FlowConfigSession _configSession;
        private PhysicalRoom _room;
        /// <summary>
        /// Holds all per-drag state: selection, target, backups, current state and the remove
        /// flags. It is created once per manager, and ResetMovingResource clears it at the end of
        /// every EndMoving so the next drag starts clean.
        /// </summary>
        private readonly DraggingResources _resource = new DraggingResources();
        private PositionHelper _positionHelper;
        private ResourcesHelper _resourcesHelper;
        private DropShadowHelper _dropHelper;
        private ObjectBoundHelper _objectBoundHelper;
        /// <summary>
        /// Collision tree of the margin bounds the dragged selection may hit: items that are
        /// unselected, movable and not colored boxes. During a member removal, groups are kept in
        /// it. It is rebuilt at drag start and set to null in ResetMovingResource.
        /// </summary>
        private QuadTree<IFlowItem> _movingQuadTreeWithoutColorBox;
        /// <summary>
        /// Collision tree holding only unselected colored boxes. It is used to detect box-on-box
        /// overlap and to compare box areas in ValidateSameAreaBox.
        /// </summary>
        private QuadTree<IFlowItem> _movingQuadTreeOnlyColorBox;
        /// <summary>
        /// Drop-shadow adorner sized to the reserved bound of members being pulled out of a group.
        /// It follows the mouse in DoMoving and is disposed in the finally block of EndMoving.
        /// </summary>
        private CustomAdorner _removedObjectsShadowCache;
        private CompositeRoute _compositeRoute;
        private CompositeNode _compositeNode;

        private CompositeNodeViolation _compositeNodeViolation;
        private EEditMode _editMode;
        private EActiveProduct _activeProduct;
        /// <summary>
        /// Region the mouse may move in during an ordinary move.
        /// CalculateLimitedRegionAvailableForChannel computes it so that the whole selection stays
        /// inside the 20-unit canvas border.
        /// </summary>
        private Rect _safezoneBoundary;
        private Kernel _kernel;
        private CustomCanvas _currentCanvas;
        private SelectionManager _selectionManager;
        /// <summary>
        /// Audio configuration of this view. Its mixer block properties drive connector reordering
        /// after a member removal, and ShowWarningDialogNotAvailableToGrouping checks whether it
        /// belongs to any combination subroom.
        /// </summary>
        private AudioConfiguration _audioConfiguration { get; set; }
        /// <summary>
        /// Horizontal and vertical distances from the press point to the left and top edges of the
        /// selection. CheckAndRefineMoving uses them to rebuild the grabbed point from the current
        /// selection bound.
        /// </summary>
        private double _marginLeft = 0;
        private double _marginTop = 0;
        #region Callback
        /// <summary>
        /// Hooks the owner supplies to perform the actual model and GUI edits: removing or adding
        /// channels, rewiring routes, changing group membership, deleting items and changing the
        /// cursor. Any path that calls one without the null-conditional operator requires it to be
        /// assigned.
        /// </summary>
        public Action<IEnumerable<IFlowItem>> RemoveChannelsFromGUICallback;
        public Action<IEnumerable<IFlowItem>> AddChannelsToGUICallback;
        public Action<FlowLazyChannel, FlowLazyChannel> RemoveFromAllGroupChannelRoutes;
        public Action<FlowLazyChannel, FlowLazyChannel> CutAndPasteChannelRoutes;
        public Action<FlowLazyChannel, FlowLazyChannel> CopyAndPasteChannelRoutes;
        public Action<uint, IEnumerable<FlowLazyChannel>, bool, PhysicalRoom, bool> AddMembersToGroupCallback;
        public Action<uint, IEnumerable<FlowLazyRoutingGroupMemberChannel>, PhysicalRoom, bool> RemoveMemberFromGroupCallback;
        public Action<ERoutableType, IFlowItem, List<IFlowItem>, List<FlowLazyChannel>, bool> MergeIntoAGroupCallback;
        public Action<FlowLazyChannel> CreateGroupRoutesCallback;
        public Action<FlowLazyChannel> DeleteOrUpdateGroupRoutesCallback;
        public Action<List<FlowRoute>> UpdateFlowLineCallBack;
        public Func<uint?, FlowLazyChannel, ConnectorPosition, FlowRouteMemberLineVM> CreateMemberLineCallback;
        public Action<FlowLazyRoutingGroup> ExpandOrCollapseRoutingGroup;
        public Action<List<IFlowItem>, bool> DeleteRequestCallback;
        public Action<bool> SetAllocatingUsingContextMenuStatus;
        public Action<FlowLazyChannel,bool> RemoveViolationRoutesCallback;
        public Action<List<FlowLazyNode>> ResignOtherRelatedNodeCallback;
        public Action<List<FlowRouteReference>,bool> DeleteRefRoutesCallback;
        public Action<CursorState> RequestChangeMouseCursorCallback;
        public Func<uint,List<FlowLazyChannel>> GetAllRelatedChannelByIDCallback;
        public Func<FlowLazyChannel,FlowLazyTag, FlowLazyTag> CloneLazyTagCallback;
        /// <summary>
        /// Invoked, when set, at the end of RemoveMembersFromGroup, before the selection is
        /// deselected and cleared.
        /// </summary>
        public Action DeactiveCustomLine { get; internal set; }
        #endregion
        /// <summary>
        /// Stores the collaborators and the room used for subroom and partition lookups; the
        /// drop-shadow and bound helpers belong to this manager alone. No drag state is set up
        /// here; StartMoving or StartRemovingMemberFromGroup does that.
        /// </summary>
        public DraggingManager(PhysicalRoom room, PositionHelper positionHelper, ResourcesHelper resourcesHelper,
            CompositeRoute compositeRoute, CompositeNode compositeNode,CompositeNodeViolation compositeNodeViolation, EEditMode editMode, EActiveProduct activeProduct,Kernel kernel,SelectionManager selectionManager,AudioConfiguration audioConfiguration)
        {
            _configSession = FlowConfigManager.Instance.ActiveConfigSession;
            _room = room;
            _dropHelper = new DropShadowHelper();
            _objectBoundHelper = new ObjectBoundHelper();
            _positionHelper = positionHelper;
            _resourcesHelper = resourcesHelper;
            _compositeRoute = compositeRoute;
            _editMode = editMode;
            _activeProduct = activeProduct;
            _compositeNode = compositeNode;
            _compositeNodeViolation = compositeNodeViolation;
            _kernel = kernel;
            _audioConfiguration = audioConfiguration;
            _selectionManager = selectionManager;
        }

        /// <summary>
        /// Only empties the selection and the object list held in the shared resource. The quad
        /// trees, the shadow and the callbacks are left as they are.
        /// </summary>
        internal void Dispose()
        {
            _resource.SelectedCollection.Clear();
            _resource.AllObjects.Clear();
        }

        /// <summary>
        /// Begins a drag from a mouse press, copying the lists so later edits to the caller's
        /// collections do not affect it. If the pressed item is a selected group member channel,
        /// the drag becomes a member removal: the owning group leaves the selection, a hidden
        /// shadow is prepared and the state starts as InvalidRemoveMemberFromGroup. Otherwise
        /// positions and route points are backed up for rollback, the safe zone is computed, items
        /// are flagged as moving and the routes touching them are collected.
        /// </summary>
        internal void StartMoving(Point originalMouseLeftButtonDownPoint, IFlowItem targetItem, IEnumerable<IFlowItem> selectedCollection,
            IEnumerable<IFlowItem> allChannnelItems, IEnumerable<IFlowItem> allRoutes, Dictionary<string, Point> backUpPosition, Dictionary<string, List<Point>> backedUpPointRoutes, CustomCanvas canvas)
        {
            _originalMouseLeftButtonDown = originalMouseLeftButtonDownPoint;
            _resource.AllObjects = new List<IFlowItem>(allChannnelItems);
            _resource.SelectedCollection = new List<IFlowItem>(selectedCollection);
            _resource.TargetItem = targetItem;
            // First build of both trees. It happens before FilterChannelsInsideColoredBox so that
            // this filter can find the unselected nodes lying inside a selected colored box.
            var excludedObject = GetExcludedObjects(allChannnelItems);
            CloneMovingQuadTreeWithoutColorBox(allChannnelItems, excludedObject);
            var excludedObjectNotColoredBox = ExcludeAllExceptColorBox(allChannnelItems);
            CloneMovingQuadTreeOnlyColorBox(allChannnelItems, excludedObjectNotColoredBox);
            FilterChannelsInsideColoredBox(_resource.SelectedCollection);
            // IsRemoveMember is set only outside Normal edit mode. In Normal mode it stays false,
            // and DoMoving then handles the drag in its ordinary move branch.
            if (targetItem is FlowLazyRoutingGroupMemberChannel && targetItem.IsSelected)
            {
                if (_editMode != EEditMode.Normal)
                {
                    _resource.IsRemoveMember = true;
                }
                else
                {
                    _resource.IsRemoveMember = false;
                }
                // The selected routing group, if any, becomes BaseItem and leaves the selection,
                // so only member channels are measured and later removed. When no group is
                // selected, Find returns null and Remove(null) removes nothing.
                _resource.BaseItem = _resource.SelectedCollection.Find(node => node is FlowLazyRoutingGroup);
                _resource.SelectedCollection.Remove(_resource.BaseItem);
                // CalculateChannelBound reserves a bound around the selected members from the
                // press point. The shadow built on it stays hidden until DoMoving sees the mouse
                // move.
                _resource.ReservedChannelBound = _objectBoundHelper.CalculateChannelBound(_resource.SelectedCollection.Cast<FlowLazyNode>(), originalMouseLeftButtonDownPoint, 10);
                _removedObjectsShadowCache = _dropHelper.CreateDropShadow(canvas, _resource.ReservedChannelBound);
                _removedObjectsShadowCache.Visibility = Visibility.Hidden;
                UpdateDraggingState(FVUnitState.InvalidRemoveMemberFromGroup);
            }
            else
            {
                // The backups are copied so that MoveAllItemBackToOriginalPosition and
                // MoveAllRouteBackToOriginalPoints can restore the pre-drag layout after an
                // invalid or refused drop.
                _resource.BackUpPosition = new Dictionary<string, Point>(backUpPosition);
                _resource.BackedUpPointRoutes = new Dictionary<string, List<Point>>(backedUpPointRoutes);
                // The safe zone depends on the selection bound. It must therefore be computed
                // after FilterChannelsInsideColoredBox has added the contents of boxes to the
                // selection.
                CalculateLimitedRegionAvailableForChannel();
                StartMovingObjects();
                UpdateDraggingState(FVUnitState.ValidMoving);
                // Affected routes are gathered after StartMovingObjects because InitAffectedRoutes
                // picks routes by the IsMoving flag of their end nodes.
                InitAffectedRoutes(allRoutes);
            }

            // Second build. The selection may now include the contents of boxes, and for a member
            // removal IsRemoveMember now keeps groups in the tree as drop targets. Rebuilding
            // makes both trees match the final selection.
            excludedObject = GetExcludedObjects(allChannnelItems);
            CloneMovingQuadTreeWithoutColorBox(allChannnelItems, excludedObject);

            excludedObjectNotColoredBox = ExcludeAllExceptColorBox(allChannnelItems);
            CloneMovingQuadTreeOnlyColorBox(allChannnelItems, excludedObjectNotColoredBox);


            // Tells listeners that a drag is active; EndMoving sends false when it finishes.
            TurnDraggingStateOnOrOff?.Invoke(true);
        }

        /// <summary>
        /// Pulls every unselected node lying fully inside a selected colored box into the
        /// selection, so the box carries its contents along. The loop runs over a copy because
        /// items are appended to the same list. Each added node is also removed from the collision
        /// tree, so the box and its contents do not collide with each other. A node already in the
        /// selection, matched by FlowID, is not added a second time.
        /// </summary>
        private void FilterChannelsInsideColoredBox(List<IFlowItem> selectedCollection)
        {
            foreach (var selectedItem in selectedCollection.ToList())
            {
                FlowLazyColoredBox box = selectedItem as FlowLazyColoredBox;
                if (box != null)
                {
                    // The tree query gives coarse candidates; Contains on the body bounds keeps
                    // only nodes wholly inside. For example, a node at (110,110) sized 50x30
                    // inside a box at (100,100) sized 200x100 is taken, while a node crossing the
                    // box edge is not.
                    var nodes = _movingQuadTreeWithoutColorBox.GetNodesInside(box.BodyBound).ToList();
                    foreach (var node in nodes)
                    {
                        if (box.BodyBound.Contains(node.BodyBound) && !selectedCollection.Exists(c=>c.FlowID.Equals(node.FlowID)))
                        {
                            selectedCollection.Add(node);
                            _movingQuadTreeWithoutColorBox.Remove(node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts pulling the selected member channels out of the given group while the mouse is
        /// held, and sets IsPressingLeftMouse for that reason. The shadow appears at once at the
        /// press point. The starting state comes from testing the margin bound of the shadow
        /// against the collision tree and the canvas safe zone.
        /// </summary>
        internal void StartRemovingMemberFromGroup(Point originalMouseLeftButtonDownPoint, IFlowItem targetItem, IFlowItem group,
         IEnumerable<IFlowItem> selectedCollection, IEnumerable<IFlowItem> allChannnelItems, IEnumerable<IFlowItem> allRoutes, CustomCanvas canvas, double scale)
        {
            var headerMargin = new List<FlowLazyNode>();
            _originalMouseLeftButtonDown = originalMouseLeftButtonDownPoint;
            _resource.AllObjects = new List<IFlowItem>(allChannnelItems);
            _resource.SelectedCollection = selectedCollection.ToList();
            _resource.TargetItem = targetItem;
            _resource.IsRemoveMember = true;
            _resource.IsPressingLeftMouse = true;
            _resource.BaseItem = group;

           // The shadow reserves room only for the channels that will come out. With
           // RemoveFromCurrentGroup only unique nodes count; with None or RemoveFromAllGroup every
           // selected member counts. Any other action value leaves headerMargin empty.
           switch (GetCurrentRemoveFromGroupAction())
            {
                case RemoveFromGroupAction.RemoveFromCurrentGroup:
                    headerMargin = _resource.SelectedCollection.Cast<FlowLazyNode>().Where(n => n.IsUniqueNode).ToList();
                    break;
                case RemoveFromGroupAction.None:
                case RemoveFromGroupAction.RemoveFromAllGroup:
                    headerMargin = _resource.SelectedCollection.Cast<FlowLazyNode>().ToList();
                    break;
            }

            _resource.ReservedChannelBound = _objectBoundHelper.CalculateChannelBound(headerMargin, originalMouseLeftButtonDownPoint, 10);
            _removedObjectsShadowCache = _dropHelper.CreateDropShadow(canvas, _resource.ReservedChannelBound);
            // The shadow is scaled with the current canvas scale, so it matches the zoomed view
            // from the first frame.
            _dropHelper.MoveChannelDropShadow(_removedObjectsShadowCache, originalMouseLeftButtonDownPoint, scale);
            _removedObjectsShadowCache.Visibility = Visibility.Visible;
            var excludedObject = GetExcludedObjects(allChannnelItems).ToList();
            
            // When a whole group is being dissolved, the group is kept as DeletedItem so EndMoving
            // can delete it after its members have been removed.
            if (_resource.IsRemoveGroup)
            {
                _resource.DeletedItem = group;
            }
            CloneMovingQuadTreeWithoutColorBox(allChannnelItems, excludedObject);
            TurnDraggingStateOnOrOff?.Invoke(true);

            // IsInvalidLocation reports an overlap with items in the collision tree, or a bound
            // that leaves the canvas safe zone.
            if (IsInvalidLocation(_removedObjectsShadowCache.ObjBound.MarginBound))
            {
                UpdateDraggingState(FVUnitState.InvalidRemoveMemberFromGroup);
            }
            else
            {
                UpdateDraggingState(FVUnitState.ValidRemoveMemberFromGroup);
            }
        }

        /// <summary>
        /// Derives the rectangle the mouse may travel in so the whole selection stays at least 20
        /// units inside the canvas. Example with content size M: a selection from Left 100 to Right
        /// 300 and Top 50 to Bottom 150, pressed at (150,80), gives margins of 50 left, 150 right,
        /// 30 top and 70 bottom. The zone then starts at (70,50) and is M-240 wide and M-140 high.
        /// Negative sizes are clamped to zero.
        /// </summary>
        private void CalculateLimitedRegionAvailableForChannel()
        {
            var currentBound = GetCurrentSelectedObjectsBound();
            // The Length of a purely horizontal or vertical vector is the absolute distance along
            // that axis, so each margin is non-negative.
            _marginLeft = (new Point(currentBound.Left, _originalMouseLeftButtonDown.Y) - _originalMouseLeftButtonDown).Length;
            var marginRight = (_originalMouseLeftButtonDown - new Point(currentBound.Right, _originalMouseLeftButtonDown.Y)).Length;
            _marginTop = (new Point(_originalMouseLeftButtonDown.X, currentBound.Top) - _originalMouseLeftButtonDown).Length;
            var marginBottom = (_originalMouseLeftButtonDown - new Point(_originalMouseLeftButtonDown.X, currentBound.Bottom)).Length;
            var width = FlowStyle.MAIN_CONTENT_SIZE - _marginLeft - marginRight - 40d;
            var height = FlowStyle.MAIN_CONTENT_SIZE - _marginTop - marginBottom - 40d;
            if (width < 0)
            {
                width = 0;
            }
            if (height < 0)
            {
                height = 0;
            }
            _safezoneBoundary = new Rect(new Point(_marginLeft + 20d, _marginTop + 20d), new Size(width, height));
        }
        /// <summary>
        /// The whole content area inset by 20 on each side. IsInvalidLocation requires the shadow
        /// of removed members to lie fully inside it.
        /// </summary>
        private static readonly Rect _safezoneCanvas = new Rect(20d, 20d, FlowStyle.MAIN_CONTENT_SIZE - 40d,
                                                                  FlowStyle.MAIN_CONTENT_SIZE - 40d);
        /// <summary>
        /// Starts as the press point and moves to the latest mouse position after each applied
        /// step, so each DoMoving call computes an incremental vector rather than the total drag.
        /// </summary>
        private Point _originalMouseLeftButtonDown;
        /// <summary>
        /// Flags independent items as moving; dependent objects are not flagged. Colored boxes also
        /// lose their depth effect while they are dragged.
        /// </summary>
        private void StartMovingObjects()
        {
            foreach (var node in _resource.SelectedCollection)
            {
                if (!node.IsDependentObject())
                {
                    node.IsMoving = true;
                }

                if (node.IsColoredBox())
                {
                    node.UpdateDepthEffect(false);
                }   
            }
        }

        /// <summary>
        /// Returns the FlowIDs to leave out of the collision tree: items that cannot move, are
        /// selected, are colored boxes or are in the drag selection. During a member removal,
        /// groups are never excluded, even selected ones, so the removed members can be dropped
        /// onto them.
        /// </summary>
        private IEnumerable<string> GetExcludedObjects(IEnumerable<IFlowItem> allChannnelItems)
        {
            var excluded = new List<string>();
            foreach (var item in allChannnelItems)
            {
                if ((_resource.IsRemoveMember && item is FlowLazyGroup))
                {
                    continue;
                }
                else if (!item.CanMove ||
                          item.IsSelected ||
                          item.IsColoredBox() ||
                          _resource.SelectedCollection.Contains(item))
                {
                    excluded.Add(item.FlowID);
                }
            }
            return excluded;
        }

        /// <summary>
        /// Inverse filter for the box-only tree. It excludes selected items and everything that is
        /// not a colored box, which leaves only the unselected boxes.
        /// </summary>
        private IEnumerable<string> ExcludeAllExceptColorBox(IEnumerable<IFlowItem> allChannnelItems)
        {
            var excluded = new List<string>();
            foreach (var item in allChannnelItems)
            {
                if (item.IsSelected || !item.IsColoredBox())
                {
                    excluded.Add(item.FlowID);
                }
            }
            return excluded;
        }

        /// <summary>
        /// Same rules as GetExcludedObjects, except that membership in the drag selection is not
        /// checked; only the IsSelected flag keeps selected items out.
        /// </summary>
        private IEnumerable<string> GetExcludedBoxObjects(IEnumerable<IFlowItem> allChannnelItems)
        {
            var excluded = new List<string>();
            foreach (var item in allChannnelItems)
            {
                if ((_resource.IsRemoveMember && item is FlowLazyGroup))
                {
                    continue;
                }
                else if (!item.CanMove ||
                          item.IsSelected ||
                          item.IsColoredBox())
                {
                    excluded.Add(item.FlowID);
                }
            }
            return excluded;
        } 

        /// <summary>
        /// Replaces the tree instead of updating it. QuadTreeHelper builds the new tree from the
        /// margin bounds of the items whose FlowIDs are not in tobeExcluded.
        /// </summary>
        private void CloneMovingQuadTreeWithoutColorBox(IEnumerable<IFlowItem> allChannnelItems, IEnumerable<string> tobeExcluded)
        {
            _movingQuadTreeWithoutColorBox = QuadTreeHelper.CreateMarginBoundaryQuadTree(allChannnelItems, tobeExcluded);
        }
        private void CloneMovingQuadTreeOnlyColorBox(IEnumerable<IFlowItem> allChannnelItems, IEnumerable<string> tobeExcluded)
        {
             _movingQuadTreeOnlyColorBox = QuadTreeHelper.CreateMarginBoundaryQuadTree(allChannnelItems, tobeExcluded);
        }

        /// <summary>
        /// Collects the routes that must move with the selection. A route end that is IDependable
        /// is resolved to its Owner, so a route counts as affected when the node it hangs on moves.
        /// Routes that cannot move are left out even when one of their ends moves.
        /// </summary>
        private void InitAffectedRoutes(IEnumerable<IFlowItem> allRoutes)
        {
            _resource.AffectedRoutes.Clear();
            foreach (var route in allRoutes)
            {
                FlowRoute fvRoute = route as FlowRoute;
                if (fvRoute != null)
                {
                    IFlowItem input = fvRoute.InputNode;
                    var inputDependable = input as IDependable;
                    if (inputDependable != null)
                    {
                        input = inputDependable.Owner;
                    }
                    IFlowItem output = fvRoute.OutputNode;
                    var outputDependable = output as IDependable;
                    if (outputDependable != null)
                    {
                        output = outputDependable.Owner;
                    }
                    if ((input.IsMoving || output.IsMoving) && fvRoute.CanMove)
                    {
                        _resource.AffectedRoutes.Add(fvRoute);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the item the drag started on, or null once ResetMovingResource has run.
        /// </summary>
        internal IFlowItem TargetResource()
        {
            return _resource.TargetItem;
        }

        /// <summary>
        /// Called on each mouse move. Positions are snapped with DraggingHelper.SnapToGrid, and the
        /// step since the last applied mouse position is applied to the selection and the affected
        /// routes. The outcome is then classified into the dragging state that EndMoving acts on.
        /// Nothing happens without a target item.
        /// </summary>
        internal void DoMoving(CustomCanvas canvas, double ratio)
        {
            if (_resource.TargetItem != null)
            {
                _currentCanvas = canvas;
                //Snap to grid is used to make alignment easily
                var mousePosition = DraggingHelper.SnapToGrid(Mouse.GetPosition(canvas));
                var snapOriginalMouseLeftButtonDown = DraggingHelper.SnapToGrid(_originalMouseLeftButtonDown);
                Vector rectangleDragVector = mousePosition - snapOriginalMouseLeftButtonDown;
                // A member removal uses the raw, unsnapped mouse step. While the shadow sits in a
                // free spot, only the shadow follows the mouse and the members stay put. The
                // shadow's top-left is stored as BasePosition, and the early return skips the
                // overlap checks. When a whole group is being dissolved, the shadow is updated
                // even for a zero step.
                if (_resource.IsRemoveMember)
                {
                    rectangleDragVector = mousePosition - _originalMouseLeftButtonDown;
                    if (rectangleDragVector.Length > 0 || (_resource.IsRemoveGroup))
                    {
                        _dropHelper.MoveChannelDropShadow(_removedObjectsShadowCache, Mouse.GetPosition(canvas), ratio);
                        _removedObjectsShadowCache.Visibility = Visibility.Visible;
                        if (!IsInvalidLocation(_removedObjectsShadowCache.ObjBound.MarginBound))
                        {
                            _resource.BasePosition = _removedObjectsShadowCache.ObjBound.Bound.TopLeft;
                            UpdateDraggingState(FVUnitState.ValidRemoveMemberFromGroup);
                            return;
                        }
                        else
                        {

                            // The shadow overlaps something or has left the safe zone. The members
                            // themselves move instead, so the drop can be classified against the
                            // group or channel under them.
                            MoveObjects(_resource.SelectedCollection, rectangleDragVector);
                            MoveAffectedRoutes(_resource.AffectedRoutes, rectangleDragVector);
                            // Moving the reference point to this mouse position makes the next
                            // call apply only the further movement, while RectangleDragVector
                            // keeps the running total.
                            _originalMouseLeftButtonDown = mousePosition;
                            _resource.RectangleDragVector += rectangleDragVector;
                            // Dropped on a group: the members' own group, or a target that already
                            // holds one of the members, is invalid; outside Normal edit mode the
                            // members are copied to the other group. Dropped on a compatible
                            // channel, the members merge into a new group with it. Anything else
                            // is an invalid removal.
                            if (IsOverlappingDetected(_resource.TargetItem, canvas, rectangleDragVector, _resource.SelectedCollection))
                            {
                                if (IsAddingMemberToGroup(_resource.TargetItem, _resource.SelectedCollection))
                                {
                                    if (IsSameGroupWithCurrent(_resource.SelectedCollection.Cast<FlowLazyRoutingGroupMemberChannel>().ToList(), _resource.BaseItem as FlowLazyGroup))
                                    {
                                        UpdateDraggingState(FVUnitState.InvalidRemoveMemberFromGroup);
                                    }
                                    else if (RemoveMemberValidation(_resource.SelectedCollection.Cast<FlowLazyRoutingGroupMemberChannel>().ToList(), _resource.BaseItem as FlowLazyGroup))
                                    {
                                        UpdateDraggingState(FVUnitState.InvalidRemoveMemberFromGroup);
                                    }
                                    else if (_editMode != EEditMode.Normal)
                                    {
                                        UpdateDraggingState(FVUnitState.CopyToOtherGroup);
                                    }
                                }
                                else if (IsMergingIntoAGroup(_resource.TargetItem, _resource.SelectedCollection))
                                {
                                    UpdateDraggingState(FVUnitState.MergeIntoAGroupFromGroup);
                                }
                                else
                                {
                                    UpdateDraggingState(FVUnitState.InvalidRemoveMemberFromGroup);
                                }
                            }
                            else
                            {
                                UpdateDraggingState(FVUnitState.InvalidRemoveMemberFromGroup);
                            }
                        }

                    }
                }
                else
                {
                    // Ordinary move. CheckAndRefineMoving clamps the step to the safe zone and
                    // returns false for a zero step, in which case nothing is moved or
                    // reclassified.
                    if (!CheckAndRefineMoving(mousePosition, ref rectangleDragVector))
                    {
                        return;
                    }
                    else
                    {
                        // Before the step is applied, any item whose top-left is not on a multiple
                        // of 10 is snapped to the grid, so every item moves from a grid position
                        // even if it started off the grid.
                        foreach (var selectedObj in _resource.SelectedCollection) {
                            var selectedCurrentPos = selectedObj.BodyBound.TopLeft;

                            if (selectedCurrentPos.X % 10 != 0 || selectedCurrentPos.Y % 10 != 0)
                            {
                                var snapPositionVector = DraggingHelper.SnapToGrid(selectedObj.BodyBound.TopLeft) - selectedCurrentPos;
                                MoveObjects(selectedObj, snapPositionVector);
                            }
                        }
                        // Ordinary items and colored boxes are checked separately: ordinary items
                        // against the tree without boxes, boxes against the box-only tree.
                        var selected = _resource.SelectedCollection.Where(node => !node.IsColoredBox());
                        var selectedBox = _resource.SelectedCollection.Where(node => node.IsColoredBox());
                        MoveObjects(_resource.SelectedCollection, rectangleDragVector);
                        MoveAffectedRoutes(_resource.AffectedRoutes, rectangleDragVector);
                        _originalMouseLeftButtonDown = mousePosition;
                        _resource.RectangleDragVector += rectangleDragVector;
                        // An overlapping ordinary item makes the drop a grouping candidate. Onto a
                        // group, it adds members. Onto a matching channel, it merges into a new
                        // group. A group onto a group copies the members, unless the target
                        // already holds one of them or two selected groups share one. Anything
                        // else marks the move invalid.
                        if (IsOverlappingDetected(_resource.TargetItem, canvas, rectangleDragVector, selected))
                        {
                            if (IsAddingMemberToGroup(_resource.TargetItem, _resource.SelectedCollection))
                            {
                                UpdateDraggingState(FVUnitState.AddMemberToGroup);
                            }
                            else if (IsMergingIntoAGroup(_resource.TargetItem, _resource.SelectedCollection))
                            {
                                UpdateDraggingState(FVUnitState.MergeIntoAGroup);
                            }
                            else if (IsMergingGroupToGroup(_resource.TargetItem, _resource.SelectedCollection))
                            {
                                if (IsTargetGroupAlreadyContainSameChannel(_resource.SelectedCollection.ToList(), _resource.BaseItem as FlowLazyGroup)
                                    || IsSelectedGroupHaveTheSameChannel(_resource.SelectedCollection.ToList()))
                                {
                                    UpdateDraggingState(FVUnitState.InvalidMoving);
                                    return;
                                }

                                UpdateDraggingState(FVUnitState.CopyGroupToGroup);
                            }
                            else{
                                UpdateDraggingState(FVUnitState.InvalidMoving);
                            }
                        }
                        else if(IsOverlappingDetectedForBox(_resource.TargetItem, canvas, rectangleDragVector, selectedBox))
                        {
                            if (ValidateSameAreaBox(selectedBox))
                            {
                                UpdateDraggingState(FVUnitState.ValidMoving);
                            }
                            else
                            {
                                UpdateDraggingState(FVUnitState.InvalidMoving);
                            }
                           
                        }
                        else
                        {
                            UpdateDraggingState(FVUnitState.ValidMoving);
                            // Only a fully clear step records LastVaildRectangleDragVector.
                            // EndMoving reapplies this accumulated drag when it rolls back an
                            // invalid box move.
                            _resource.LastVaildRectangleDragVector = _resource.RectangleDragVector;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when a dragged colored box overlaps an unselected box of equal area, where
        /// area is width times height. For example, a 200x100 box over a 100x200 box gives 20000
        /// for both and fails, while over a 150x100 box it passes. Non-box items are ignored, and
        /// an empty input returns true.
        /// </summary>
        public bool ValidateSameAreaBox(IEnumerable<IFlowItem> selectedBoxes)
        {
            
            foreach (var box in selectedBoxes)
            {
                var coloredBox = box as FlowLazyColoredBox;
                
                if (coloredBox != null)
                {
                    var area = box.Bound.Width * box.Bound.Height;
                    if (_movingQuadTreeWithoutColorBox != null)
                    {
                        List<IFlowItem> colorBoxes = _movingQuadTreeOnlyColorBox.GetNodesInside(coloredBox.Bound)
                            .Where(node => node is FlowLazyColoredBox).ToList();
                    
                        if (colorBoxes.Any())
                        {
                            foreach (var crossColorBox in colorBoxes)
                            {
                                var area2 = crossColorBox.Bound.Width * crossColorBox.Bound.Height;
                                if (area2 == area)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                
            }

            return true;
        }

        /// <summary>
        /// Computes the step that brings the grabbed point of the selection to the mouse. The
        /// grabbed point is rebuilt from the current selection bound plus the stored margins and
        /// then snapped, which keeps the press offset constant. A mouse outside the safe zone is
        /// first clamped onto the zone's edge, so the selection stops at the border while the mouse
        /// keeps going. Returns false for a zero step.
        /// </summary>
        private bool CheckAndRefineMoving(Point mouse, ref Vector dragVector)
        {
            var bound = GetCurrentSelectedObjectsBound();
            Point clickPoint = DraggingHelper.SnapToGrid(GetClickPointOnObject(bound, _marginTop, _marginLeft));
            if (!_safezoneBoundary.Contains(mouse))
            {
                Point valid = GetTargetPointOnSafezoneBoundary(_safezoneBoundary, mouse);
                var snapPositionVector = DraggingHelper.SnapToGrid(valid);
                dragVector = new Vector(snapPositionVector.X, snapPositionVector.Y) - new Vector(clickPoint.X, clickPoint.Y);
            }
            else
            {
                dragVector = new Vector(mouse.X, mouse.Y) - new Vector(clickPoint.X, clickPoint.Y);
            }
            if (dragVector.Length == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Clamps each axis separately. With a zone from (70,50) to (470,350), the mouse point
        /// (40,400) becomes (70,350), and (200,100) is returned unchanged.
        /// </summary>
        private Point GetTargetPointOnSafezoneBoundary(Rect bound, Point mouse)
        {
            Point valid = new Point(mouse.X, mouse.Y);
            if (mouse.X < bound.Left)
            {
                valid.X = bound.Left;
            }
            else if (mouse.X > bound.Right)
            {
                valid.X = bound.Right;
            }
            if (mouse.Y < bound.Top)
            {
                valid.Y = bound.Top;
            }
            else if (mouse.Y > bound.Bottom)
            {
                valid.Y = bound.Bottom;
            }
            return valid;
        }
        /// <summary>
        /// The press point, expressed relative to the current top-left of the selection.
        /// </summary>
        private Point GetClickPointOnObject(Rect bound, double marginTop, double marginLeft)
        {
            return new Point(bound.Left + marginLeft, bound.Top + marginTop);
        }

        /// <summary>
        /// Union of the margin bounds of the drag selection. Rect.Empty is the neutral start for
        /// Union, so an empty selection yields Rect.Empty. The lambda changes the captured local
        /// variable, which is why the result is visible after ForEach.
        /// </summary>
        private Rect GetCurrentSelectedObjectsBound()
        {
            Rect boundary = Rect.Empty;
            _resource.SelectedCollection.ForEach(node =>
            {
                boundary.Union(node.MarginBound);
            });
            return boundary;
        }

        /// <summary>
        /// Decides whether dropping the selection on a plain channel would create a new group with
        /// it. It requires a non-Normal edit mode, permission to allocate a mixer block, one
        /// routable type across the non-tag selection, a ghost-capable channel as target, and a
        /// channel of that type under the latest applied mouse position. On success, BaseItem and
        /// BaseRoutableType are set from that channel; after the early returns, a failure resets
        /// both.
        /// </summary>
        private bool IsMergingIntoAGroup(IFlowItem targetItem, List<IFlowItem> selectedCollection)
        {
            if (_editMode == EEditMode.Normal)
            {
                return false;
            }
            if(!AllocationTypeExtension.IsAbleToAllocateIn(EAllocationType.MixerBlock, _editMode, _activeProduct))
            {
                return false;
            }
            ERoutableType routableType;
            if (!FVExtension.IsUniqueRoutableType(selectedCollection.Where(node=>!node.IsTag()).ToList(), out routableType))
            {
                return false;
            }
            FlowLazyChannel targetChannel;
            if (IsSupportedGhost(targetItem) && targetItem is FlowLazyChannel &&
                GroupingHelper.IsDraggingOnChannel(_originalMouseLeftButtonDown, _movingQuadTreeWithoutColorBox, out targetChannel)
                && targetChannel.RoutableType == routableType)
            {
                _resource.BaseRoutableType = targetChannel.RoutableType;
                _resource.BaseItem = targetChannel;
                return true;
            }

            _resource.BaseRoutableType = ERoutableType.Unknown;
            _resource.BaseItem = null;
            return false;
        }

        /// <summary>
        /// Shifts each route by the step, then lets it recompute its shape around the moved nodes.
        /// Items that are not FlowRoute are ignored.
        /// </summary>
        private void MoveAffectedRoutes(List<IFlowItem> affectedRoutes, Vector rectangleDragVector)
        {
            foreach (var item in affectedRoutes)
            {
                FlowRoute route = item as FlowRoute;
                if (route != null)
                {
                    route.Move(rectangleDragVector);
                    route.UpdateRouteAfterMoveNode();
                }
            }
        }

        /// <summary>
        /// Items that cannot move are skipped. The rest are cast to IMovable, and the cast throws
        /// if such an item does not implement it.
        /// </summary>
        private void MoveObjects(List<IFlowItem> selectedCollection, Vector rectangleDragVector)
        {
            foreach (var item in selectedCollection)
            {
                if (item.CanMove)
                {
                    ((IMovable)item).Move(rectangleDragVector);
                }
            }
        }

        private void MoveObjects(IFlowItem selectedItem, Vector rectangleDragVector)
        {
            if (selectedItem.CanMove)
            {
                ((IMovable)selectedItem).Move(rectangleDragVector);
            }
        }

        /// <summary>
        /// These overloads use the Point form of IMovable.Move, placing items by a target point
        /// instead of shifting them by an offset.
        /// </summary>
        private void MoveObjects(List<IFlowItem> selectedCollection, Point targetPoint)
        {
            foreach (var item in selectedCollection)
            {
                if (item.CanMove)
                {
                    ((IMovable)item).Move(targetPoint);
                }
            }
        }

        private void MoveObjects(IFlowItem selectedItem, Point targetPoint)
        {
            if (selectedItem.CanMove)
            {
                ((IMovable)selectedItem).Move(targetPoint);
            }
        }

        /// <summary>
        /// Raises DraggingStateChanged only when the state actually changes, so repeated DoMoving
        /// calls with the same outcome do not flood listeners. The new state is passed as the
        /// sender argument.
        /// </summary>
        private void UpdateDraggingState(FVUnitState draggingState)
        {
            if (_resource.CurrentDraggingState != draggingState)
            {
                _resource.CurrentDraggingState = draggingState;
                DraggingStateChanged?.Invoke(draggingState);
            }

        }

        /// <summary>
        /// Forces an invalid state from outside: InvalidMoving normally, or
        /// InvalidRemoveMemberFromGroup when a group is being dissolved. EndMoving then takes its
        /// invalid path instead of committing.
        /// </summary>
        internal void UpdateDraggingForceState()
        {
            FVUnitState forceStatus = FVUnitState.InvalidMoving;
            if (_resource.IsRemoveGroup)
            {
                forceStatus = FVUnitState.InvalidRemoveMemberFromGroup;
            }
            if (_resource.CurrentDraggingState != forceStatus)
            {
                _resource.CurrentDraggingState = forceStatus;
                DraggingStateChanged?.Invoke(forceStatus);
            }
        }
        /// <summary>
        /// DraggingStateChanged carries the new FVUnitState. TurnDraggingStateOnOrOff carries true
        /// when a drag starts and false when it ends.
        /// </summary>
        public event DraggingManagerDelegate DraggingStateChanged;
        public delegate void DraggingManagerDelegate(object sender);
        public event DraggingManagerDelegate TurnDraggingStateOnOrOff;


        /// <summary>
        /// Commits the drag according to the last state. With forceViolateNodes, the state is first
        /// set to ValidRemoveMemberFromGroup and those nodes replace the selection; otherwise the
        /// non-tag part of the selection is used. The finally block runs even if a commit step
        /// throws. It disposes the shadow, stores positions unless members were removed, refreshes
        /// route lines after a move, clears moving flags and drag state, and signals the end of the
        /// drag.
        /// </summary>
        internal void EndMoving(List<IFlowItem> forceViolateNodes = null)
        {
            try
            {
                List<IFlowItem> allSelectedObject = new List<IFlowItem>();
                if (forceViolateNodes != null)
                {
                    UpdateDraggingState(FVUnitState.ValidRemoveMemberFromGroup);
                    allSelectedObject = forceViolateNodes;
                }
                else
                {
                    allSelectedObject = _resource.SelectedCollection.Where(node => !node.IsTag()).ToList();
                }
                switch (_resource.CurrentDraggingState)
                {
                    // Mixer blocks linked to the members by member lines are collected before the
                    // removal changes those routes. Afterwards, each such block reorders its
                    // connectors from the audio configuration's current input and output lists and
                    // updates its connector and route points.
                    case FVUnitState.ValidRemoveMemberFromGroup:
                        var affectedMixerblocks = GetAllRelatedMixerBlock(allSelectedObject.Cast<FlowLazyNode>().ToList());
                        {

                            RemoveMembersFromGroup(allSelectedObject.Cast<FlowLazyRoutingGroupMemberChannel>().ToList());
                            if (_resource.IsRemoveGroup && _resource.DeletedItem != null)
                            {
                                DeleteRequestCallback(new List<IFlowItem>() { _resource.DeletedItem }, false);
                                SetAllocatingUsingContextMenuStatus(false);
                            }

                            var affectedMixerBlockProps = _audioConfiguration.GetAllMixerBlockProps();
                            foreach (var mxb in affectedMixerBlockProps)
                            {
                                if (affectedMixerblocks.Contains(mxb.MixerBlockID))
                                {
                                    var vmx = (_compositeNode.GetAllMixerBlocks().FirstOrDefault(m => m.ID == mxb.MixerBlockID));
                                    vmx.UpdateConnectorsOrder(mxb.InputChannels.ToList(), ConnectorPosition.Left);
                                    vmx.UpdateConnectorsOrder(mxb.OutputChannels.ToList(), ConnectorPosition.Right);
                                    vmx.UpdateConnectorAndRelatedRoutePoint();
                                }
                            }

                        }
                        break;
                    case FVUnitState.InvalidRemoveMemberFromGroup:
                        if (_resource.IsRemoveGroup)
                        {
                            SetAllocatingUsingContextMenuStatus(false);
                        }
                        break;
                    case FVUnitState.AddMemberToGroup:
                        AddMembersToGroup(allSelectedObject.Cast<FlowLazyChannel>().ToList(), _resource.BaseItem as FlowLazyGroup);
                        break;
                    case FVUnitState.MergeIntoAGroup:
                        MergeIntoAGroup(allSelectedObject, _resource.BaseItem);
                        break;
                    // An invalid move that includes a colored box restores the backups, then
                    // reapplies the last valid drag, so the selection lands at its last clear
                    // position. Without a box, NodeGeolocationAIManager searches for the nearest
                    // free spot in the collision tree through this manager's move handlers, which
                    // are detached again before it is disposed.
                    case FVUnitState.InvalidMoving:
                        if (allSelectedObject.Any(item => item.IsColoredBox()))
                        {
                            MoveAllItemBackToOriginalPosition();
                            MoveAllRouteBackToOriginalPoints();

                            if (_resource.LastVaildRectangleDragVector.Length > 0)
                            {
                                MoveObjects(_resource.SelectedCollection, _resource.LastVaildRectangleDragVector);
                                MoveAffectedRoutes(_resource.AffectedRoutes, _resource.LastVaildRectangleDragVector);
                            }

                            break;
                        }
                        NodeGeolocationAIManager aiManager = new NodeGeolocationAIManager(_movingQuadTreeWithoutColorBox, _resource);
                        aiManager.MoveObjectsEvent += MoveObjects;
                        aiManager.MoveRoutesEvent += MoveAffectedRoutes;
                        aiManager.AutoPlaceNearestValidPosition();
                        aiManager.MoveObjectsEvent -= MoveObjects;
                        aiManager.MoveRoutesEvent -= MoveAffectedRoutes;
                        aiManager.Dispose();
                        break;
                    
                    case FVUnitState.AddMemberToGroupFromGroup:
                        AddMembersToGroupFromGroup(allSelectedObject, _resource.BaseItem as FlowLazyGroup);
                        if (_resource.IsRemoveGroup && _resource.DeletedItem != null)
                        {
                            DeleteRequestCallback(new List<IFlowItem>() { _resource.DeletedItem }, false);
                        }
                        break;
                    case FVUnitState.MergeIntoAGroupFromGroup:
                        MergeIntoAGroupFromGroup(allSelectedObject, _resource.BaseItem);
                        break;
                    // Copies leave the originals in place. The route lines of each copied member
                    // and of the target group are then refreshed.
                    case FVUnitState.CopyToOtherGroup:
                        CopyMemberToOtherGroup(allSelectedObject.Cast<FlowLazyChannel>().ToList(), _resource.BaseItem as FlowLazyGroup);
                        foreach (var item in allSelectedObject.Cast<FlowLazyChannel>().ToList())
                        {
                            UpdateRouteUI(item);
                        }

                        UpdateRouteUI(_resource.BaseItem as FlowLazyGroup);
                        break;
                    case FVUnitState.MergeGroupToGroup:
                        MergeGroupToGroup(allSelectedObject.Cast<FlowLazyRoutingGroup>().ToList(), _resource.BaseItem as FlowLazyGroup);
                        break;
                    // The members of the dragged groups are copied into the target, after which
                    // the dragged groups return to their backed-up positions, and their routes and
                    // those of the target are redrawn.
                    case FVUnitState.CopyGroupToGroup:
                        CopyGroupToGroup(allSelectedObject.Cast<FlowLazyRoutingGroup>().ToList(), _resource.BaseItem as FlowLazyGroup);
                        MoveAllItemBackToOriginalPosition();
                        MoveAllRouteBackToOriginalPoints();
                        foreach (var item in allSelectedObject.Cast<FlowLazyRoutingGroup>().ToList())
                        {
                            UpdateRouteUI(item);
                            
                        }
                        UpdateRouteUI(_resource.BaseItem as FlowLazyGroup);
                        break;
                    case FVUnitState.EditingCustomLine:
                    case FVUnitState.DirectionalPad:
                    case FVUnitState.DragMxbConnector:
                        //Do nothing more
                        break;
                }
            }
            finally
            {
                // A successful member removal places its new channels itself, so
                // UpdatePositionAfterMoving is skipped for it. Every other outcome stores the
                // final positions of the selection.
                _removedObjectsShadowCache?.Dispose();
                if (_resource.CurrentDraggingState != FVUnitState.ValidRemoveMemberFromGroup)
                {
                    UpdatePositionAfterMoving();
                }

                // Route lines are refreshed through the callback only when the drag ended as
                // ValidMoving or InvalidMoving.
                if (IsMoving())
                {
                    UpdateFlowLineCallBack(_resource.AffectedRoutes.Cast<FlowRoute>().ToList());
                }

                StopMovingObject();
                ResetMovingResource();
                TurnDraggingStateOnOrOff?.Invoke(false);
            }
        }

        /// <summary>
        /// Collects, without duplicates, the mixer block IDs of member lines on either side of the
        /// given nodes. Other route types are ignored, and an empty input gives an empty list.
        /// </summary>
        private List<uint> GetAllRelatedMixerBlock(List<FlowLazyNode> members)
        {
            List<uint> ids = new List<uint>();
            foreach (var memberChannel in members)
            {

                foreach (var route in memberChannel.LeftRouteCollection)
                {
                    if (route is FlowRouteMemberLineVM roundedChannelLine)
                    {
                        if (!ids.Contains(roundedChannelLine.MixerBlockID))
                        {
                            ids.Add(roundedChannelLine.MixerBlockID);
                        }
                    }
                }

                foreach (var route in memberChannel.RightRouteCollection)
                {
                    if (route is FlowRouteMemberLineVM roundedChannelLine)
                    {
                        if (!ids.Contains(roundedChannelLine.MixerBlockID))
                        {
                            ids.Add(roundedChannelLine.MixerBlockID);
                        }
                    }
                }
            }
            return ids;
        }


        /// <summary>
        /// Deselects each dragged group and copies its members into the group stored as BaseItem.
        /// </summary>
        private void CopyGroupToGroup(List<FlowLazyRoutingGroup> selectedGroups, FlowLazyGroup flowLazyGroup)
        {
            foreach (var group in selectedGroups)
            {
                _selectionManager.Deselect(group);
                CopyMemberToOtherGroup(group.Members.Cast<FlowLazyChannel>().ToList(), _resource.BaseItem as FlowLazyGroup);
            }
        }

        /// <summary>
        /// Moves every member of each dragged group into the target group, then passes the emptied
        /// source groups to DeleteRequestCallback in one call.
        /// </summary>
        private void MergeGroupToGroup(List<FlowLazyRoutingGroup> selectedGroups, FlowLazyGroup flowLazyGroup)
        {
            List<IFlowItem> channels;
            foreach (var group in selectedGroups)
            {
                var sourceMembers = group.Members.Cast<IFlowItem>().ToList();
                _selectionManager.Deselect(group);
                AddMembersToGroupFromGroup(sourceMembers, flowLazyGroup);
            }
            channels = selectedGroups.Cast<IFlowItem>().ToList();
            DeleteRequestCallback?.Invoke(channels,false);
        }

        /// <summary>
        /// Reports the merge flag kept in the shared resource; ResetMovingResource sets it back to
        /// false.
        /// </summary>
        public bool IsMergingGroupToGroup()
        {
            return _resource.IsMergingGroupToGroup;
        }

        internal bool IsRemoveGroup()
        {
            return _resource.IsRemoveGroup;
        }
        /// <summary>
        /// True only while a removal started by StartRemovingMemberFromGroup is in progress,
        /// because within this class only that method sets IsPressingLeftMouse.
        /// </summary>
        internal bool IsRemoveMemberFromGroupByHotkey()
        {
            return _resource.IsRemoveMember && _resource.IsPressingLeftMouse;
        }

        /// <summary>
        /// Set by the owner before a removal that dissolves a whole group. The flag changes how the
        /// shadow moves, whether the group is deleted in EndMoving and which state
        /// UpdateDraggingForceState forces.
        /// </summary>
        internal void SetRemoveGroupStatus(bool isRemoveGroup = false)
        {
            _resource.IsRemoveGroup = isRemoveGroup;
        }

        /// <summary>
        /// A dissolve is valid only when the group flag is set and the last classification placed
        /// the shadow in a free spot.
        /// </summary>
        internal bool IsValidUngrouping()
        {
            return _resource.IsRemoveGroup && _resource.CurrentDraggingState == FVUnitState.ValidRemoveMemberFromGroup;
        }

        /// <summary>
        /// The group recorded for deletion during a dissolve, or null.
        /// </summary>
        internal IFlowItem UngroupingItem
        {
            get
            {
                return _resource.DeletedItem;
            }
        }

        private bool IsMoving()
        {
            return _resource.CurrentDraggingState == FVUnitState.ValidMoving || _resource.CurrentDraggingState == FVUnitState.InvalidMoving;
        }

        /// <summary>
        /// Checks the grouping of the selection with the base channel against existing routes. If
        /// valid, the callback receives the selection alone plus a combined list with the base
        /// channel added, and the selection is emptied. If invalid, a message box is shown with the
        /// state ShowDialog while it is open; items and routes then return to their backups, and
        /// the state ends as InvalidAllocating.
        /// </summary>
        private void MergeIntoAGroup(List<IFlowItem> selectedChannels, IFlowItem baseItem)
        {
            var channels = new List<IFlowItem>(selectedChannels);
            if (GroupingHelper.IsValidGroupingWithRoute(channels, _compositeRoute, null, baseItem))
            {
                channels.Add(baseItem);
                MergeIntoAGroupCallback(_resource.BaseRoutableType, baseItem, selectedChannels, channels.Cast<FlowLazyChannel>().ToList(), true);
                _resource.SelectedCollection.Clear();
            }
            else
            {
                UpdateDraggingState(FVUnitState.ShowDialog);
                Common.Dialogs.C1MessageBox.Show(CommonResources.Properties.Resources.InvalidGroupingMessage, CommonResources.Properties.Resources.InvalidGrouping, MessageBoxButton.OK);
                MoveAllItemBackToOriginalPosition();
                MoveAllRouteBackToOriginalPoints();
                UpdateDraggingState(FVUnitState.InvalidAllocating);
            }
        }

        /// <summary>
        /// Same as MergeIntoAGroup, except that the selected items are member channels: they are
        /// first removed from their current group, and the callback gets false as its last argument
        /// instead of true.
        /// </summary>
        private void MergeIntoAGroupFromGroup(List<IFlowItem> selectedChannels, IFlowItem baseItem)
        {
            var channels = new List<IFlowItem>(selectedChannels);
            if (GroupingHelper.IsValidGroupingWithRoute(channels, _compositeRoute, null, baseItem))
            {
                channels.Add(baseItem);

                RemoveMembersFromGroupToGroup(selectedChannels.Cast<FlowLazyRoutingGroupMemberChannel>().ToList());
                MergeIntoAGroupCallback(_resource.BaseRoutableType, baseItem, selectedChannels, channels.Cast<FlowLazyChannel>().ToList(), false);
                _resource.SelectedCollection.Clear();
            }
            else
            {
                UpdateDraggingState(FVUnitState.ShowDialog);
                Common.Dialogs.C1MessageBox.Show(CommonResources.Properties.Resources.InvalidGroupingMessage, CommonResources.Properties.Resources.InvalidGrouping, MessageBoxButton.OK);
                MoveAllItemBackToOriginalPosition();
                MoveAllRouteBackToOriginalPoints();
                UpdateDraggingState(FVUnitState.InvalidAllocating);
            }
        }


        /// <summary>
        /// Copies members into a routing group as duplicate versions. Each clone gets the next copy
        /// index of its node, cloned reference connectors and copied routes. The clone and every
        /// related copy of the original are switched into violation-rule mode. All clones are then
        /// added in one call. A target that is not a routing group shows the hybrid-group message
        /// and rolls the drag back.
        /// </summary>
        private void CopyMemberToOtherGroup(List<FlowLazyChannel> members, FlowLazyGroup targetGroup)
        {
            void ExecuteCopyMemberToOtherGroup()
            {
                List<IFlowItem> newlyAddedChannels = new List<IFlowItem>();
                List<FlowLazyRoutingGroupMemberChannel> pastedChannel = new List<FlowLazyRoutingGroupMemberChannel>();

                foreach (FlowLazyRoutingGroupMemberChannel clonedLazyMember in _resourcesHelper.CloneLazyChannelsFromMemberChannels(members, true, targetGroup as FlowLazyRoutingGroup))
                {
                    // Clones are matched back to their source by ID, which both share, after which
                    // the FlowID of the clone is changed to its copy index.
                    var memberChannel = members.Find(member => member.ID == clonedLazyMember.ID);
                    clonedLazyMember.ChangeFlowIDViolate(GetNextCopyIndexOfNode(memberChannel));
                    CloneReferenceConnector(memberChannel, clonedLazyMember);
                    CopyAndPasteChannelRoutes(clonedLazyMember, memberChannel);
                    clonedLazyMember.IsActivatingViolationRuleMode = true;
                    UpdateActivatingViolationRuleForAllRelatedNode(memberChannel, true);

                    newlyAddedChannels.Add(clonedLazyMember);
                    pastedChannel.Add(clonedLazyMember);

                    _positionHelper.UpdatePosition(clonedLazyMember);
                }
                // All clones join the target in one call with true as the third argument.
                // AddMembersToGroup and AddMembersToGroupFromGroup pass false there.
                AddMembersToGroupCallback((targetGroup as FlowLazyGroup).ID, newlyAddedChannels.Cast<FlowLazyChannel>(), true, _room, false);
            }

            if (targetGroup is FlowLazyRoutingGroup)
            {
                ExecuteCopyMemberToOtherGroup();
            }
            else
            {
                RequestChangeMouseCursorCallback?.Invoke(CursorState.Normal);
                Common.Dialogs.C1MessageBox.Show(CommonResources.Properties.Resources.InvalidHybridGroupMessage, CommonResources.Properties.Resources.InvalidGrouping, MessageBoxButton.OK);
                MoveAllItemBackToOriginalPosition();
                MoveAllRouteBackToOriginalPoints();
                UpdateDraggingState(FVUnitState.InvalidAllocating);
            }
        }

        /// <summary>
        /// Redraws the left, right and association routes of a node; for a routing group, it also
        /// does this recursively for each member. Each collection is copied with ToList before it
        /// is iterated.
        /// </summary>
        private void UpdateRouteUI(FlowLazyNode node)
        {
            FlowLazyRoutingGroup group = node as FlowLazyRoutingGroup;
            if (group != null)
            {
                foreach (var route in group.LeftRouteCollection.ToList())
                {
                    route.UpdateRouteAfterMoveNode();
                }
                foreach (var route in group.RightRouteCollection.ToList())
                {
                    route.UpdateRouteAfterMoveNode();
                }
                foreach (var route in group.AssociationLineCollection.ToList())
                {
                    route.UpdateRouteAfterMoveNode();
                }
                foreach (var item in group.Members.ToList())
                {
                    UpdateRouteUI(item);
                }
            }
            else
            {
                foreach (var route in node.LeftRouteCollection.ToList())
                {
                    route.UpdateRouteAfterMoveNode();
                }
                foreach (var route in node.RightRouteCollection.ToList())
                {
                    route.UpdateRouteAfterMoveNode();
                }
                foreach (var route in node.AssociationLineCollection.ToList())
                {
                    route.UpdateRouteAfterMoveNode();
                }
            }
        }

        /// <summary>
        /// Searches every subroom that contains a member's subroom, and every audio configuration
        /// of that subroom, for a case where the member has line input off, the target has it on,
        /// and the member is already in a gating group or an output reference. Returns true at the
        /// first such case. A configuration where either side has no property channel is skipped.
        /// </summary>
        public bool CheckingLineInputAllPartitionAndPreset(List<FlowLazyChannel> members, FlowLazyNode targetNode)
        {
            var subrooms = _room.GetAllSubrooms();
            uint outputId = targetNode.ID;

            foreach (Subroom subroom in subrooms)
            {
                foreach (FlowLazyChannel channel in members)
                {
                    bool isSameSubroomWithChannel = _room.IsSubroomContainedWithinSubroom(subroom.ID, channel.SubroomID);

                    if (!isSameSubroomWithChannel)
                        continue;

                    foreach (AudioConfiguration audioConfig in subroom.AudioConfigs.Values.ToList())
                    {
                        IWPropertyChannel output = audioConfig.GetPropertyObject(_room.GetIRoutableObject(outputId)) as IWPropertyChannel;
                        IWPropertyChannel input = audioConfig.GetPropertyObject(_room.GetIRoutableObject(channel.ID)) as IWPropertyChannel;

                        if (output == null || input == null)
                            continue;

                        bool isUsedInGatingGroup = AlreadyAssignedToGatingGroup(input, audioConfig);
                        bool isUsedInOutputRef = AlreadyAssignedToOutputRefs(input, audioConfig);
                        bool isCurrentChannelLineInputOn = GetLineInputValue(input);
                        bool isOutputChannelLineInputOn = GetLineInputValue(output);

                        if (!isCurrentChannelLineInputOn)
                        {
                            if (isOutputChannelLineInputOn && (isUsedInGatingGroup || isUsedInOutputRef))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Only the three microphone property types carry a LineInput flag; any other channel type
        /// counts as off.
        /// </summary>
        private bool GetLineInputValue(IWPropertyChannel channelProps)
        {
            CMicrophone okMic = channelProps as CMicrophone;
            if (okMic != null)
            {
                return okMic.LineInput;
            }

            CStandardMicrophone stdMic = channelProps as CStandardMicrophone;
            if (stdMic != null)
            {
                return stdMic.LineInput;
            }

            CHuddleMicrophone huddleMic = channelProps as CHuddleMicrophone;
            if (huddleMic != null)
            {
                return huddleMic.LineInput;
            }

            return false;
        }

        /// <summary>
        /// True when any output reference in the configuration lists the channel's ID as a mic
        /// reference.
        /// </summary>
        private bool AlreadyAssignedToOutputRefs(IWPropertyChannel reference, Config config)
        {
            var channel = reference;
            if (config.GetAllOutputRefPropObjs().Where(outputRef => outputRef.ContainsMicRefID(channel.ID)).ToList().Any())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when any gating group in the configuration lists the channel's ID among its member
        /// mics.
        /// </summary>
        private bool AlreadyAssignedToGatingGroup(IWPropertyChannel reference, Config config)
        {
            var channel = reference;
            if (config.GetAllGatingGroupPropObj().Where(gatingG => gatingG.MemberMicIDs.Contains(channel.ID)).ToList().Any())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// An input copy gets a fresh default mic tag instead of a copy. An output copy gets clones
        /// of the original's standard and custom reference tags. Each cloned tag gets a copy index
        /// one above the number of tags already sharing its RootFlowID, so 2 existing tags give
        /// index 3. A tag is registered with the violation set only if the channel accepted it.
        /// </summary>
        private void CloneReferenceConnector(FlowLazyChannel oldChannel, FlowLazyChannel newChannel)
        {
            if (oldChannel.IsInputChannel())
            {
                newChannel.MicRef = FlowLazyTag.GetDefautMicTag(newChannel, _activeProduct);
                newChannel.MicRef.ChangeFlowIDViolate(GetNextCopyIndexOfNode(newChannel));
                _compositeNodeViolation.AddToSource(newChannel.MicRef);
            }
            else if (oldChannel.IsOutputChannel())
            {
                foreach (var leftConnector in oldChannel.StandardRefs)
                {
                    var newLeft = CloneLazyTagCallback(newChannel, leftConnector);
                    var nextIndex = _compositeNodeViolation.GetAllTags(newLeft.RootFlowID).Cast<FlowLazyTag>().ToList().Count + 1;
                    newLeft.ChangeFlowIDViolate(nextIndex);
                    if (newChannel.AddReferenceConnector(newLeft))
                    {
                        _compositeNodeViolation.AddToSource(newLeft);
                    }
                }
                foreach (var rightConnector in oldChannel.CustomRefs)
                {
                    var newRight = CloneLazyTagCallback(newChannel, rightConnector);
                    var nextIndex = _compositeNodeViolation.GetAllTags(newRight.RootFlowID).Cast<FlowLazyTag>().ToList().Count + 1;
                    newRight.ChangeFlowIDViolate(nextIndex);
                    if (newChannel.AddReferenceConnector(newRight))
                    {
                        _compositeNodeViolation.AddToSource(newRight);
                    }
                }
            }
        }

        /// <summary>
        /// Marks the base channel as having a duplicate and as no longer unique, and marks every
        /// violation copy with the same ID as not unique. All of them get the given rule-mode flag.
        /// A base channel missing from the composite node is skipped.
        /// </summary>
        private void UpdateActivatingViolationRuleForAllRelatedNode(FlowLazyNode baseNode, bool isActivating)
        {
            var baseChannel = _compositeNode.GetChannel(baseNode.ID);
            if (baseChannel != null)
            {
                baseChannel.IsThisNodeHaveDuplicateVersion = true;
                baseChannel.IsUniqueNode = false;
                baseChannel.IsActivatingViolationRuleMode = isActivating;
            }

            foreach (var channel in _compositeNodeViolation.GetAllChannels(baseNode.ID))
            {
                channel.IsUniqueNode = false;
                channel.IsActivatingViolationRuleMode = isActivating;
            }
        }
        /// <summary>
        /// True as soon as one channel is not yet in violation-rule mode; an empty list gives
        /// false.
        /// </summary>
        private bool NeedToPromptedMessage(List<FlowLazyChannel> channels)
        {
            foreach (var item in channels)
            {
                if (!item.IsActivatingViolationRuleMode)
                {
                    return true;
                }
            }
            return false;
        }
        private int GetNextCopyIndexOfNode(FlowLazyNode node)
        {
            return _compositeNodeViolation.GetNextCopyIndexOfNode(node);
        }
        /// <summary>
        /// Turns free channels into members of a routing group. Member channels are created from
        /// them, and routes move from each channel to its member, matched by ID. The free channels
        /// leave the GUI, and the members are added in one call. A failed route check shows the
        /// grouping message and rolls back; a target that is not a routing group shows the
        /// hybrid-group message and rolls back.
        /// </summary>
        private void AddMembersToGroup(List<FlowLazyChannel> channels, FlowLazyGroup targetGroup)
        {
            if (targetGroup is FlowLazyRoutingGroup)
            {
                if (GroupingHelper.IsValidGroupingWithRoute(new List<IFlowItem>(channels), _compositeRoute, targetGroup, null))
                {
                    if (targetGroup is FlowLazyRoutingGroup)
                    {
                        List<FlowLazyRoutingGroupMemberChannel> cloneedMembers = _resourcesHelper.CreateLazyMemberChannelsFromLazyChannels(channels, targetGroup as FlowLazyRoutingGroup);
                        foreach (FlowLazyChannel channel in channels)
                        {
                            FlowLazyRoutingGroupMemberChannel channelMember = cloneedMembers.Find(member => member.ID == channel.ID);
                            CutAndPasteChannelRoutes(channelMember, channel);
                        }
                        // The free channels are removed from the GUI only after their routes have
                        // been moved onto the new members.
                        RemoveChannelsFromGUICallback(channels);
                        AddMembersToGroupCallback((targetGroup as FlowLazyGroup).ID, cloneedMembers, false, _room, false);
                        _resource.SelectedCollection.Clear();
                    }
                    else if (targetGroup is FlowLazyControlGroup)
                    {
                        MoveAllItemBackToOriginalPosition();
                        MoveAllRouteBackToOriginalPoints();
                        AddMembersToGroupCallback((targetGroup as FlowLazyGroup).ID, channels, false, _room, false);
                    }
                }
                else
                {
                    UpdateDraggingState(FVUnitState.ShowDialog);
                    Common.Dialogs.C1MessageBox.Show(CommonResources.Properties.Resources.InvalidGroupingMessage, CommonResources.Properties.Resources.InvalidGrouping, MessageBoxButton.OK);
                    MoveAllItemBackToOriginalPosition();
                    MoveAllRouteBackToOriginalPoints();
                    UpdateDraggingState(FVUnitState.InvalidAllocating);
                }
            }
            else
            {
                RequestChangeMouseCursorCallback?.Invoke(CursorState.Normal);
                Common.Dialogs.C1MessageBox.Show(CommonResources.Properties.Resources.InvalidHybridGroupMessage, CommonResources.Properties.Resources.InvalidGrouping, MessageBoxButton.OK);
                MoveAllItemBackToOriginalPosition();
                MoveAllRouteBackToOriginalPoints();
                UpdateDraggingState(FVUnitState.InvalidAllocating);
            }
        }

        /// <summary>
        /// Moves members from one group to another; nothing happens when the target is the members'
        /// current group. New members are created first, then the old ones leave their group and
        /// the routes are transferred. The last callback argument is true only when no mixer block
        /// links to the new members on both their left and right sides. A control group target
        /// returns the items to their backups and adds the channels directly.
        /// </summary>
        private void AddMembersToGroupFromGroup(List<IFlowItem> selectedChannels, FlowLazyGroup targetGroup)
        {
            var channels = selectedChannels.Cast<FlowLazyChannel>().ToList();
            var members = selectedChannels.Cast<FlowLazyRoutingGroupMemberChannel>().ToList();
            if (GroupingHelper.IsValidGroupingWithRoute(new List<IFlowItem>(channels), _compositeRoute, targetGroup, null))
            {
                if (targetGroup is FlowLazyRoutingGroup)
                {
                    if (!IsSameGroupWithCurrent(members, targetGroup as FlowLazyRoutingGroup))
                    {
                        List<FlowLazyRoutingGroupMemberChannel> cloneedMembers = _resourcesHelper.CreateLazyMemberChannelsFromLazyChannels(channels, targetGroup as FlowLazyRoutingGroup);
                        RemoveMembersFromGroupToGroup(selectedChannels.Cast<FlowLazyRoutingGroupMemberChannel>().ToList());
                        foreach (FlowLazyChannel channel in channels)
                        {
                            FlowLazyRoutingGroupMemberChannel channelMember = cloneedMembers.Find(member => member.ID == channel.ID);
                            CutAndPasteChannelRoutes(channelMember, channel);
                        }
                        RemoveChannelsFromGUICallback(channels);
                        if (!DetectedTwoSideMemberLineInGroup(cloneedMembers, targetGroup))
                        {
                            AddMembersToGroupCallback((targetGroup as FlowLazyGroup).ID, cloneedMembers, false, _room, true);
                        }
                        else
                        {
                            AddMembersToGroupCallback((targetGroup as FlowLazyGroup).ID, cloneedMembers, false, _room, false);
                        }
                        _resource.SelectedCollection.Clear();
                    }
                }
                else if (targetGroup is FlowLazyControlGroup)
                {
                    MoveAllItemBackToOriginalPosition();
                    MoveAllRouteBackToOriginalPoints();
                    AddMembersToGroupCallback((targetGroup as FlowLazyGroup).ID, channels, false, _room, false);
                }
            }
            else
            {
                UpdateDraggingState(FVUnitState.ShowDialog);
                Common.Dialogs.C1MessageBox.Show(CommonResources.Properties.Resources.InvalidGroupingMessage, CommonResources.Properties.Resources.InvalidGrouping, MessageBoxButton.OK);
                MoveAllItemBackToOriginalPosition();
                MoveAllRouteBackToOriginalPoints();
                UpdateDraggingState(FVUnitState.InvalidAllocating);
            }
        }

        /// <summary>
        /// Reports a grouping refused for partition reasons. If this manager's audio configuration
        /// is not part of any combination subroom, only the generic grouping message is shown.
        /// Otherwise each channel is listed with its subroom name in an error dialog whose height
        /// is 200 plus 20 per channel, capped at 700. For example, 10 channels give 400, and 30
        /// would give 800 but are shown at 700. A null list shows nothing.
        /// </summary>
        public void ShowWarningDialogNotAvailableToGrouping(List<FlowLazyChannel> channels, FlowLazyNode rootItem, PhysicalRoom physicalRoom)
        {
            if (channels != null)
            {
                StringBuilder message = new StringBuilder();
                message.AppendLine(CommonResources.Properties.Resources.InvalidPartitionGroupMessage);
                message.AppendLine();

                List<Subroom> subrooms = physicalRoom.GetCombinationSubroomList(true);

                if (!subrooms
                    .Where(combinationSubroom => combinationSubroom.AudioConfigs.Values.Contains(_audioConfiguration))
                    .Any())
                {
                    Common.Dialogs.C1MessageBox.Show(CommonResources.Properties.Resources.InvalidGroupingMessage, CommonResources.Properties.Resources.InvalidGrouping, MessageBoxButton.OK);
                    return;
                }

                // For a non-empty list this is true exactly when rootItem is not null; All is also
                // true for an empty list.
                if(channels.All(channel => rootItem != null))
                {
                    channels.ForEach(channel => message.AppendLine(channel.OriginalName + " - " + _room.GetSubroomName(channel.SubroomID)));

                    AllocationMeters.View.AllocationMeterErrorDLG errorDLG = new AllocationMeters.View.AllocationMeterErrorDLG(message.ToString(), CommonResources.Properties.Resources.InvalidGrouping);
                    int dlgHeight = 200 + channels.Count() * 20;
                    errorDLG.Height = dlgHeight > 700 ? 700 : dlgHeight;
                    errorDLG.Owner = Application.Current.MainWindow;
                    errorDLG.ShowDialog();
                }
                else
                {
                    Common.Dialogs.C1MessageBox.Show(CommonResources.Properties.Resources.InvalidGroupingMessage, CommonResources.Properties.Resources.InvalidGrouping, MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// True when one mixer block links to the given members by member lines on both the left
        /// and the right side. For example, left IDs {4,7} and right IDs {7} share 7.
        /// </summary>
        private bool DetectedTwoSideMemberLineInGroup(List<FlowLazyRoutingGroupMemberChannel> members, FlowLazyGroup targetGroup)
        {
            List<uint> leftMxbIDs = new List<uint>();
            List<uint> rightMxbIDs = new List<uint>();

            foreach (var member in members)
            {
                foreach (var route in member.LeftRouteCollection
                    .Where(r=>r.IsMixerBlockMemberLine())
                    .ToList())
                {
                    if (route is FlowRouteMemberLineVM roundedChannelLine)
                    {
                        if (!leftMxbIDs.Contains(roundedChannelLine.MixerBlockID))
                        {
                            leftMxbIDs.Add(roundedChannelLine.MixerBlockID);
                        }
                    }
                }

                foreach (var route in member.RightRouteCollection
                    .Where(r=>r.IsMixerBlockMemberLine())
                    .ToList())
                {
                    if (route is FlowRouteMemberLineVM roundedChannelLine)
                    {
                        if (!rightMxbIDs.Contains(roundedChannelLine.MixerBlockID))
                        {
                            rightMxbIDs.Add(roundedChannelLine.MixerBlockID);
                        }
                    }
                }
            }

            if(leftMxbIDs.Intersect(rightMxbIDs).Count() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the owner of the first member with the group; a control group never matches.
        /// First throws on an empty list, so callers must pass at least one member.
        /// </summary>
        private bool IsSameGroupWithCurrent(List<FlowLazyRoutingGroupMemberChannel> routingGroupMemberChannels, FlowLazyGroup flowLazyGroup)
        {
            if (flowLazyGroup is FlowLazyControlGroup)
            {
                return false;
            }
            else if (flowLazyGroup is FlowLazyRoutingGroup)
            {
                if (routingGroupMemberChannels.First().Owner.FlowID.Equals(flowLazyGroup.FlowID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when the target routing group already has a member with the ID of any given member;
        /// a target that is not a routing group gives false.
        /// </summary>
        private bool IsTargetGroupAlreadyContainSameChannel(List<FlowLazyRoutingGroupMemberChannel> routingGroupMemberChannels, FlowLazyGroup flowLazyGroup)
        {
            if (flowLazyGroup is FlowLazyRoutingGroup targetGroup)
            {
                foreach (var member in routingGroupMemberChannels)
                {
                    if (targetGroup.MemberIds.Contains(member.ID))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// True when the members come from more than one subroom, or when the first member's
        /// subroom differs from that of the target's first member. A SubroomID of 0 is treated as
        /// not yet set, so the list [0,5] passes the first check.
        /// </summary>
        private bool IsTargetGroupBelongToOtherPartition(List<FlowLazyRoutingGroupMemberChannel> routingGroupMemberChannels, FlowLazyGroup flowLazyGroup)
        {
            uint oldMemberChannelSubRoomID = 0;

            // Detected that, selected channels is from many partition.
            foreach (var member in routingGroupMemberChannels)
            {
                if (oldMemberChannelSubRoomID == 0)
                {
                    oldMemberChannelSubRoomID = member.SubroomID;
                }
                else if (member.SubroomID != oldMemberChannelSubRoomID)
                {
                    return true;
                }
            }

            if (flowLazyGroup is FlowLazyRoutingGroup targetGroup && targetGroup.Members.Any())
            {
                var targetGroupSubroomID = targetGroup.Members.First().SubroomID;
                if (routingGroupMemberChannels.First().SubroomID != targetGroupSubroomID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The removal is refused when the target group already holds one of the members.
        /// </summary>
        private bool RemoveMemberValidation(List<FlowLazyRoutingGroupMemberChannel> routingGroupMemberChannels, FlowLazyGroup flowLazyGroup)
        {
            if (IsTargetGroupAlreadyContainSameChannel(routingGroupMemberChannels, flowLazyGroup))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when any selected routing group shares a member ID with the target group; selected
        /// items that are not routing groups are ignored.
        /// </summary>
        private bool IsTargetGroupAlreadyContainSameChannel(List<IFlowItem> selectedNode, FlowLazyGroup flowLazyGroup)
        {
            if (flowLazyGroup is FlowLazyRoutingGroup targetGroup)
            {
                foreach (var node in selectedNode)
                {
                    var sourceGroup = node as FlowLazyRoutingGroup;
                    if (sourceGroup == null)
                        continue;

                    if (targetGroup.MemberIds.Any(member => sourceGroup.MemberIds.Contains(member)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when two selected routing groups share a member ID. Groups {1,2} and {2,3} return
        /// true at the second group, while {1,2} and {3} return false.
        /// </summary>
        private bool IsSelectedGroupHaveTheSameChannel(List<IFlowItem> selectedNode)
        {
            var uniqueId = new List<uint>();
            foreach (var node in selectedNode)
            {
                if (node is FlowLazyRoutingGroup sourceGroup)
                {
                    if (uniqueId.Any(member => sourceGroup.MemberIds.Contains(member)))
                    {
                        return true;
                    }
                    else
                    {
                        uniqueId.AddRange(sourceGroup.MemberIds);
                    }
                }

            }
            return false;
        }

        /// <summary>
        /// True when any member's subroom differs from that of the target group's first member. A
        /// target that is empty or not a routing group gives false.
        /// </summary>
        private bool IsTargetGroupBelongDifferentPartition(List<FlowLazyRoutingGroupMemberChannel> routingGroupMemberChannels, FlowLazyGroup flowLazyGroup)
        {
            if(flowLazyGroup is FlowLazyRoutingGroup targetGroup && targetGroup.Members.Any())
            {
                var targetGroupSubroomID = targetGroup.Members.First().SubroomID;
                foreach (var channel in routingGroupMemberChannels)
                {
                    if (channel.SubroomID != targetGroupSubroomID)
                        return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Splits the members into unique ones and duplicate or violation ones. IsUniqueNode takes
        /// precedence over the duplicate flags, and a member that is neither unique nor flagged
        /// also counts as normal.
        /// </summary>
        private void FilterViolateAndNormalChannel(List<FlowLazyRoutingGroupMemberChannel> allMembers, out List<FlowLazyRoutingGroupMemberChannel> normalChannel, out List<FlowLazyRoutingGroupMemberChannel> violateChannel)
        {
            normalChannel = new List<FlowLazyRoutingGroupMemberChannel>();
            violateChannel = new List<FlowLazyRoutingGroupMemberChannel>();
            foreach (var item in allMembers)
            {

                if (item.IsUniqueNode)
                {
                    normalChannel.Add(item);
                    continue;
                }
                if (item.IsThisNodeHaveDuplicateVersion || item.IsThisViolationNode)
                {
                    violateChannel.Add(item);
                    continue;
                }

                normalChannel.Add(item);
            }
        }

        /// <summary>
        /// Pulls members out of their owner group, which is taken from the first member. Normal
        /// members are sorted by name, stripped of group routes, replaced by free channels at the
        /// reserved bound, rewired and added to the GUI. Duplicate or violation members need a
        /// choice: the stored action is used, or a dialog asks when none is stored. Cancelling
        /// clears the dissolve flag and the action. The method ends by deselecting everything and
        /// clearing the selection.
        /// </summary>
        private void RemoveMembersFromGroup(List<FlowLazyRoutingGroupMemberChannel> memberChannels)
        {

            var sourceGroup = memberChannels.First().Owner;
            var removeDirection = GetCurrentRemoveFromGroupAction();
            List<FlowLazyRoutingGroupMemberChannel> normalChannel;
            List<FlowLazyRoutingGroupMemberChannel> violateChannel;
            FilterViolateAndNormalChannel(memberChannels, out normalChannel, out violateChannel);
            var subrooms = _room.GetAllSubrooms();
            if (normalChannel.Any())
            {
                // for unique channel
                normalChannel = normalChannel.OrderBy(chn => chn.OriginalName).ToList();

                // Group routes of each member are deleted or updated before the members leave the
                // group.
                foreach (var memberChannel in normalChannel)
                {
                    DeleteOrUpdateGroupRoutesCallback(memberChannel);
                }
                var newMemberChannel = _resourcesHelper.CreateLazyChannelsFromMemberChannels(normalChannel);
                RemoveMemberFromGroupCallback(sourceGroup.ID, normalChannel, _room, false);
                foreach (var channel in newMemberChannel)
                {
                    var memberChannel = normalChannel.Find(member => member.ID == channel.ID);
                    _resource.ReservedChannelBound.MoveBound(_resource.GetPosition());
                    channel.Move(_resource.ReservedChannelBound.BodyBound.TopLeft);
                    CutAndPasteChannelRoutes(channel, memberChannel);

                    // update depthEffect
                    _positionHelper.UpdatePosition(channel);

                    // In every subroom that contains the channel's subroom, each flow view data
                    // box listing the channel as a member also updates the channel's position,
                    // passing the point (-0.5,-0.5) to UpdatePosition.
                    foreach (var subroom in subrooms)
                    {
                        if (_room.IsSubroomContainedWithinSubroom(subroom.ID, channel.SubroomID))
                        {
                            foreach (var box in subroom.FlowViewDatas.Values)
                            {
                                PositionHelper positionHelper = new PositionHelper(box);
                                PlacingGroupHelper placingHelper = new PlacingGroupHelper(box);

                                if (placingHelper.ContainInChannelAsMemberCollection(channel.ID))
                                {
                                    positionHelper.UpdatePosition(channel, new Point(-0.5, -0.5));
                                }
                            }
                        }
                    }
                }
               
                // Group routes are created only after all channels are placed; then all new
                // channels are added to the GUI in one call.
                foreach (var item in newMemberChannel)
                {
                    CreateGroupRoutesCallback(item);
                }

                AddChannelsToGUICallback(newMemberChannel);
            }
            if (violateChannel.Any())
            {
                // for violate channel.
                Dialog.Model.OptionalDialogModel optionValue = null;
                // With no stored action, the cursor is reset to normal and the user picks one of
                // the two options in a dialog. A stored action is turned into the same option
                // model without asking.
                if (removeDirection == RemoveFromGroupAction.None)
                {
                    List<OptionalDialogModel> optionList = new List<OptionalDialogModel>();
                    optionList.Add(new OptionalDialogModel((uint)RemoveFromGroupAction.RemoveFromCurrentGroup, CommonResources.Properties.Resources.RemoveFromCurrentGroup, null, true));
                    optionList.Add(new OptionalDialogModel((uint)RemoveFromGroupAction.RemoveFromAllGroup, CommonResources.Properties.Resources.RemoveFromAllGroup, null, true));
                    RequestChangeMouseCursorCallback?.Invoke(CursorState.Normal);
                    optionValue = OptionalDialog.Show(optionList, CommonResources.Properties.Resources.WarningAllocatedTitle, CommonResources.Properties.Resources.RemoveViolationChannelMessage);
                }
                else
                {
                    switch (removeDirection)
                    {
                        case RemoveFromGroupAction.RemoveFromCurrentGroup:
                            optionValue = new OptionalDialogModel((uint)RemoveFromGroupAction.RemoveFromCurrentGroup, CommonResources.Properties.Resources.RemoveFromCurrentGroup, null, true);
                            break;
                        case RemoveFromGroupAction.RemoveFromAllGroup:
                            optionValue = new OptionalDialogModel((uint)RemoveFromGroupAction.RemoveFromAllGroup, CommonResources.Properties.Resources.RemoveFromAllGroup, null, true);
                            break;
                    }
                }

                // Collects every copy related to each violation member, across all groups, plus
                // the distinct IDs of the groups owning those copies, so the chosen action can
                // reach every copy.
                if (optionValue != null)
                {
                    // Collapse because need to update route point to fit member channel.
                    ExpandOrCollapseRoutingGroup(sourceGroup as FlowLazyRoutingGroup);

                    List<uint> ownerGroupIds = new List<uint>();
                    List<FlowLazyRoutingGroupMemberChannel> allNodeNeedToRemoveRoutes = new List<FlowLazyRoutingGroupMemberChannel>();
                    List<FlowLazyRoutingGroupMemberChannel> otherNodeRelatedNeedToRemoveRoutes = new List<FlowLazyRoutingGroupMemberChannel>();
                    foreach (var item in violateChannel)
                    {
                        var allRelatedChannel = GetAllRelatedChannelByIDCallback(item.ID).Cast<FlowLazyRoutingGroupMemberChannel>().ToList();
                        otherNodeRelatedNeedToRemoveRoutes.AddRange(allRelatedChannel);
                    }
                    foreach (var item in otherNodeRelatedNeedToRemoveRoutes)
                    {
                        if (!ownerGroupIds.Contains(item.Owner.ID))
                        {
                            ownerGroupIds.Add(item.Owner.ID);
                        }
                        allNodeNeedToRemoveRoutes.Add(item);
                    }
                    // RemoveFromCurrentGroup: the violation members leave only the source group,
                    // together with their group, violation and reference routes. The related
                    // copies elsewhere are passed to ResignOtherRelatedNodeCallback, and no free
                    // channel is created.
                    if (optionValue.ID == (uint)RemoveFromGroupAction.RemoveFromCurrentGroup)
                    {
                        // The choice is stored, so later removals reuse it without asking until
                        // ResetMovingResource sets it back to None.
                        SetCurrentRemoveFromGroupAction(RemoveFromGroupAction.RemoveFromCurrentGroup);

                        foreach (var item in violateChannel)
                        {
                            DeleteOrUpdateGroupRoutesCallback(item);
                            RemoveViolationRoutesCallback(item, false);
                        }
                        RemoveMemberFromGroupCallback(sourceGroup.ID, violateChannel, _room, false);
                        foreach (var item in violateChannel)
                        {
                            DeleteRefRoutesCallback(item.ReferenceRoutes.ToList(), false);
                        }
                        ResignOtherRelatedNodeCallback(violateChannel.Cast<FlowLazyNode>().ToList());
                    }
                    else if (optionValue.ID == (uint)RemoveFromGroupAction.RemoveFromAllGroup)
                    {
                        // RemoveFromAllGroup: every copy loses its group routes, and the members
                        // are removed from each owning group. One free channel per member is
                        // created with its duplicate and violation flags cleared, gets its mixer
                        // block member lines back and is placed like a normal member. The
                        // violation and reference routes of the remaining copies, excluding the
                        // members themselves, are then deleted.
                        var newMemberChannel = _resourcesHelper.CreateLazyChannelsFromMemberChannels(violateChannel);
                        SetCurrentRemoveFromGroupAction(RemoveFromGroupAction.RemoveFromAllGroup);

                        foreach (var item in otherNodeRelatedNeedToRemoveRoutes)
                        {
                            DeleteOrUpdateGroupRoutesCallback(item);
                        }
                        foreach (var ownerId in ownerGroupIds)
                        {
                            RemoveMemberFromGroupCallback(ownerId, violateChannel, _room, true);
                        }

                        foreach (var channel in newMemberChannel)
                        {
                            channel.IsThisNodeHaveDuplicateVersion = false;
                            channel.IsThisViolationNode = false;
                            channel.IsActivatingViolationRuleMode = false;

                            var memberChannel = violateChannel.Find(member => member.ID == channel.ID);

                            CheckAndAddMemberLineIfAny(memberChannel, allNodeNeedToRemoveRoutes);
                            _resource.ReservedChannelBound.MoveBound(_resource.GetPosition());
                            channel.Move(_resource.ReservedChannelBound.BodyBound.TopLeft);
                            RemoveFromAllGroupChannelRoutes(channel, memberChannel);
                            // update depthEffect
                            _positionHelper.UpdatePosition(channel);

                            foreach (var subroom in subrooms)
                            {
                                if (_room.IsSubroomContainedWithinSubroom(subroom.ID, channel.SubroomID))
                                {
                                    foreach (var box in subroom.FlowViewDatas.Values)
                                    {
                                        PositionHelper positionHelper = new PositionHelper(box);
                                        PlacingGroupHelper placingHelper = new PlacingGroupHelper(box);

                                        if (placingHelper.ContainInChannelAsMemberCollection(channel.ID))
                                        {
                                            positionHelper.UpdatePosition(channel, new Point(-0.5, -0.5));
                                        }
                                    }
                                }
                            }
                        }

                        allNodeNeedToRemoveRoutes.RemoveAll(violateChannel.Contains);
                        foreach (var item in allNodeNeedToRemoveRoutes)
                        {
                            RemoveViolationRoutesCallback(item, false);
                            DeleteRefRoutesCallback(item.ReferenceRoutes.ToList(), false);
                        }

                        foreach (var item in newMemberChannel)
                        {
                            CreateGroupRoutesCallback(item);
                        }
                        AddChannelsToGUICallback(newMemberChannel);
                    }
                }
                else
                {
                    _resource.IsRemoveGroup = false;
                    SetCurrentRemoveFromGroupAction(RemoveFromGroupAction.None);
                }
            }
            DeactiveCustomLine?.Invoke();
            _selectionManager.DeselectAll();
            _resource.SelectedCollection.Clear();
        }

        /// <summary>
        /// For each copy with the channel's ID, recreates the mixer block member lines the new
        /// channel lacks, matched by RootFlowID. A line on the copy's left side is recreated with
        /// ConnectorPosition.Right, and one on its right side with ConnectorPosition.Left; the
        /// channel is made visible.
        /// </summary>
        private void CheckAndAddMemberLineIfAny(FlowLazyChannel channel, List<FlowLazyRoutingGroupMemberChannel> allNodeNeedToRemoveRoutes)
        {
            foreach (var node in allNodeNeedToRemoveRoutes)
            {

                if (node.ID == channel.ID)
                {
                    foreach (var left in node.LeftRouteCollection.ToList())
                    {
                        if (left is FlowRouteMemberLineVM roundedChannelLine && !channel.LeftRouteCollection.ToList().Exists(r => r.RootFlowID.Equals(left.RootFlowID)))
                        {
                            channel.IsVisible = true;
                            roundedChannelLine.MixerBlock.CreateConnector(channel, 0, ConnectorPosition.Right);
                            CreateMemberLineCallback(roundedChannelLine.MixerBlockID, channel, ConnectorPosition.Right);
                        }
                    }

                    foreach (var right in node.RightRouteCollection.ToList())
                    {
                        if (right is FlowRouteMemberLineVM roundedChannelLine && !channel.RightRouteCollection.ToList().Exists(r => r.RootFlowID.Equals(right.RootFlowID)))
                        {
                            channel.IsVisible = true;
                            roundedChannelLine.MixerBlock.CreateConnector(channel, 0, ConnectorPosition.Left);
                            CreateMemberLineCallback(roundedChannelLine.MixerBlockID, channel, ConnectorPosition.Left);
                        }
                    }
                }
            }
        }
        /// <summary>
        ///     Group to group
        /// </summary>
        /// <param name="memberChannels"></param>
        private void RemoveMembersFromGroupToGroup(List<FlowLazyRoutingGroupMemberChannel> memberChannels)
        {
            // Strips group routes from each member and removes all of them from the first member's
            // owner in one call. No free channels are created, because the caller adds the members
            // to another group.
            var sourceGroup = memberChannels.First().Owner;
            foreach (var item in memberChannels)
            {
                DeleteOrUpdateGroupRoutesCallback(item);
            }
            RemoveMemberFromGroupCallback(sourceGroup.ID, memberChannels, _room, false);
        }

        /// <summary>
        /// Clears IsMoving on the current selection. EndMoving runs this before ResetMovingResource
        /// empties the selection.
        /// </summary>
        private void StopMovingObject()
        {
            foreach (var node in _resource.SelectedCollection)
            {
                node.IsMoving = false;
            }
        }

        /// <summary>
        /// Restores each affected route to its backed-up points and skips routes without a backup.
        /// Nothing happens when no backup dictionary is set.
        /// </summary>
        private void MoveAllRouteBackToOriginalPoints()
        {
            if (_resource.BackedUpPointRoutes != null)
            {
                foreach (var route in _resource.AffectedRoutes)
                {
                    List<Point> savedListPoints;
                    if (_resource.BackedUpPointRoutes.TryGetValue(route.FlowID, out savedListPoints))
                    {
                        ((IMovable)route).Move(savedListPoints);
                    }
                }
            }
        }

        /// <summary>
        /// Same restore, limited to the routes of the given channels.
        /// </summary>
        private void MoveRouteBackToOriginalPoints(List<FlowLazyChannel> listItem)
        {
            List<FlowRoute> listRoute = new List<FlowRoute>();
            if (_resource.BackedUpPointRoutes != null)
            {
                foreach (var selectedNode in listItem)
                {
                    listRoute.AddRange(selectedNode.GetRoutes());
                }

                foreach (var route in listRoute)
                {
                    List<Point> savedListPoints;
                    if (_resource.BackedUpPointRoutes.TryGetValue(route.FlowID, out savedListPoints))
                    {
                        ((IMovable)route).Move(savedListPoints);
                    }
                }
            }
        }

        /// <summary>
        /// Returns each independent selected item to its backed-up point. Dependent objects are
        /// skipped, and items without a backup stay where they are.
        /// </summary>
        private void MoveAllItemBackToOriginalPosition()
        {
            if (_resource.BackUpPosition != null)
            {
                foreach (var item in _resource.SelectedCollection)
                {
                    Point savedPoint;
                    if (!item.IsDependentObject() && _resource.BackUpPosition.TryGetValue(item.FlowID, out savedPoint))
                    {
                        ((IMovable)item).Move(savedPoint);
                    }
                }
            }
        }

        private void MoveItemBackToOriginalPosition(List<FlowLazyChannel> listItem)
        {
            if (_resource.BackUpPosition != null)
            {
                foreach (var item in listItem)
                {
                    Point savedPoint;
                    if (!item.IsDependentObject() && _resource.BackUpPosition.TryGetValue(item.FlowID, out savedPoint))
                    {
                        ((IMovable)item).Move(savedPoint);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the position of each selected item through the position helper, then calls
        /// SetDefautLayout(false).
        /// </summary>
        private void UpdatePositionAfterMoving()
        {
            foreach (var item in _resource.SelectedCollection)
            {
                _positionHelper.UpdatePosition(item);
            }
            _positionHelper.SetDefautLayout(false);
        }

        /// <summary>
        /// Any dependent object in the set counts as an overlap at once. Otherwise the result is
        /// true when a ghost-capable item's margin bound overlaps something in the collision tree,
        /// borders excluded. With pinning on, no item is ghost-capable, so this branch cannot find
        /// an overlap.
        /// </summary>
        private bool IsOverlappingDetected(IFlowItem targetItem, CustomCanvas canvas, Vector rectangleDragVector, IEnumerable<IFlowItem> selectedCollection)
        {
            if (selectedCollection.Where(member=>member.IsDependentObject()).ToList().Count > 0)
            {
                return true;
            }
            foreach (var item in selectedCollection)
            {
                if (IsSupportedGhost(item)
                    && OverlappingHelper.IsOverlappingExcludingBorder(item.MarginBound, _movingQuadTreeWithoutColorBox))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Box counterpart of IsOverlappingDetected, testing against the box-only tree.
        /// </summary>
        private bool IsOverlappingDetectedForBox(IFlowItem targetItem, CustomCanvas canvas, Vector rectangleDragVector, IEnumerable<IFlowItem> selectedCollection)
        {
            if (selectedCollection.Where(member => member.IsDependentObject()).ToList().Count > 0)
            {
                return true;
            }
            foreach (var item in selectedCollection)
            {
                if (IsSupportedGhost(item)
                    && OverlappingHelper.IsOverlappingExcludingBorder(item.MarginBound, _movingQuadTreeOnlyColorBox))
                {
                    return true;
                }
            }
            return false;
            
        }

        /// <summary>
        /// Invalid when the bound overlaps anything in the collision tree or is not fully inside
        /// the canvas safe zone. A left edge of exactly 16 is set to 20, the left edge of the safe
        /// zone, before both tests, so such a bound is not rejected on its left side. Rect is a
        /// struct, so the caller's value is unchanged.
        /// </summary>
        private bool IsInvalidLocation(Rect movingObjectBound)
        {
            if (movingObjectBound.X == 16d)
            {
                movingObjectBound.X = 20d;
            }
            #region overlapping detection
            if (OverlappingHelper.IsOverlappingExcludingBorder(movingObjectBound, _movingQuadTreeWithoutColorBox))
            {
                return true;
            }
            #endregion
            #region out of safezone boundary
            if (!_safezoneCanvas.Contains(movingObjectBound))
            {
                return true;                
            }
            #endregion
            return false;
        }

       

        /// <summary>
        /// Decides whether dropping the selection would add it to a group. Outside Normal edit
        /// mode, the non-tag selection must share one routable type and contain only channels. The
        /// target must be a ghost-capable channel, with a group under the latest applied mouse
        /// position. A control group takes only channel types with supported properties. The group
        /// must match the type or have type Unknown, and then becomes BaseItem.
        /// </summary>
        private bool IsAddingMemberToGroup(IFlowItem targetItem, IEnumerable<IFlowItem> selectedCollection)
        {
            var selectedChannel = selectedCollection.Where(node => !node.IsTag()).ToList();
            if (_editMode == EEditMode.Normal)
            {
                return false;
            }
            ERoutableType routableType;
            if (!FVExtension.IsUniqueRoutableType(selectedChannel, out routableType))
            {
                return false;
            }
            Type propClass;
            FlowLazyGroup targetGroup;
            if (selectedChannel.TrueForAll(node => node.IsChannel()) && 
                IsSupportedGhost(targetItem) && targetItem is FlowLazyChannel &&
                GroupingHelper.IsDraggingOnGroup(_originalMouseLeftButtonDown, _movingQuadTreeWithoutColorBox, out targetGroup))
            {
                // Check whether channel allocated on HybridGroup is HybridChannel?
                // Except HybridChannel can't allocate to HybridGroup.
                if (targetGroup is FlowLazyControlGroup && !FVExtension.IsPropertiesSupported(targetItem.RoutableType, out propClass))
                {
                    return false;
                }
                if (targetGroup.RoutableType == routableType || targetGroup.RoutableType == ERoutableType.Unknown)
                {
                    _resource.BaseItem = targetGroup;
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Group onto group: every selected item must be a routing group, the edit mode must not be
        /// Normal, and the selection must share one routable type. The target must be a
        /// ghost-capable routing group, with a group of matching or Unknown type under the mouse,
        /// which then becomes BaseItem.
        /// </summary>
        private bool IsMergingGroupToGroup(IFlowItem targetItem, IEnumerable<IFlowItem> selectedCollection)
        {
            var selectedChannel = selectedCollection.Where(node => !node.IsTag()).ToList();
            if (selectedCollection.Any(node => !node.IsRoutingGroup()))
            {
                return false;
            }
            if (_editMode == EEditMode.Normal)
            {
                return false;
            }
            ERoutableType routableType;
            if (!FVExtension.IsUniqueRoutableType(selectedChannel, out routableType))
            {
                return false;
            }
            FlowLazyGroup targetGroup;
            if (IsSupportedGhost(targetItem)
                && targetItem is FlowLazyRoutingGroup
                && GroupingHelper.IsDraggingOnGroup(_originalMouseLeftButtonDown, _movingQuadTreeWithoutColorBox, out targetGroup))
            {
                if (targetGroup.RoutableType == routableType || targetGroup.RoutableType == ERoutableType.Unknown)
                {
                    _resource.BaseItem = targetGroup;
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Returns every item touched by the drag to normal collision mode and clears the per-drag
        /// state in the resource, including the remove and dissolve flags and the stored remove
        /// action, leaving the state as None.
        /// </summary>
        private void ResetMovingResource()
        {
            if (_resource.TargetItem != null)
            {
                TurnOffGhost(_resource.TargetItem);
            }
            ResetCollection(_resource.AllObjects);
            _resource.ReservedChannelBound = null;
            _resource.RectangleDragVector = new Vector();
            _resource.SelectedCollection.Clear();
            _resource.TargetItem = null;
            _resource.BackUpPosition = null;
            _resource.AllObjects.Clear();
            _resource.AffectedRoutes.Clear();
            _movingQuadTreeWithoutColorBox = null;

            _resource.BaseItem = null;
            _resource.IsRemoveMember = false;
            _resource.CurrentDraggingState = FVUnitState.None;
            _resource.LastVaildRectangleDragVector = new Vector();
            _resource.DeletedItem = null;
            _resource.IsRemoveGroup = false;
            _resource.IsPressingLeftMouse = false;
            _resource.RemoveFromGroupAction = RemoveFromGroupAction.None;
            _resource.IsMergingGroupToGroup = false;
        }

        private void ResetCollection(IEnumerable<IFlowItem> collection)
        {
            foreach (var item in collection)
            {
                TurnOffGhost(item);
            }
        }

        /// <summary>
        /// Puts every ghost-capable item of the list into collision mode.
        /// </summary>
        private void UpdateAllObjects(IFlowItem targetItem, IEnumerable<IFlowItem> selectedCollection, IEnumerable<IFlowItem> allChannels)
        {
            foreach (var item in allChannels)
            {
                TurnOnGhost(item);
            }
        }

        /// <summary>
        /// Turns on collision mode for the target first, then for every listed item.
        /// </summary>
        private void UpdateGhost(IFlowItem targetItem, IEnumerable<IFlowItem> selectedCollection, IEnumerable<IFlowItem> allChannelItems)
        {
            TurnOnGhost(targetItem);
            UpdateAllObjects(targetItem, selectedCollection, allChannelItems);
        }

        /// <summary>
        /// Ghosting, and with it group-drop detection, is off whenever the session pins all items;
        /// otherwise only the flow types from SupportingGhost qualify.
        /// </summary>
        private bool IsSupportedGhost(IFlowItem item)
        {
            return !_configSession.IsPinningAll && SupportingGhost().Contains(item.FlowType);
        }

        /// <summary>
        /// True if at least one item qualifies; an empty list gives false.
        /// </summary>
        private bool IsSupportedGhost(IEnumerable<IFlowItem> selectedItems)
        {
            foreach (var item in selectedItems)
            {
                if (IsSupportedGhost(item))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The list is built on first use and cached in the resource; ResetMovingResource does not
        /// clear it.
        /// </summary>
        private List<FlowTypes> SupportingGhost()
        {
            if (_resource.SupportingGhostList == null)
            {
                _resource.SupportingGhostList = new List<FlowTypes>()
                {
                    FlowTypes.GatingGroup,
                    FlowTypes.InputGroup,
                    FlowTypes.InOutGroup,
                    FlowTypes.OutputGroup,
                    FlowTypes.InOut,
                    FlowTypes.Output,
                    FlowTypes.Input,
                    FlowTypes.MixerBlock,
                    FlowTypes.RoutingGroup,
                    FlowTypes.ControlGroup,
                    FlowTypes.ColoredBox,
                    FlowTypes.Camera
                };
            }
            return _resource.SupportingGhostList;
        }

        private void TurnOnGhost(IFlowItem item)
        {
            if (IsSupportedGhost(item))
            {
                item.IsOnCollisionMode = true;
            }
        }

        /// <summary>
        /// Switching off is unconditional, so items that never entered collision mode are reset
        /// too.
        /// </summary>
        private void TurnOffGhost(IFlowItem item)
        {
            item.IsOnCollisionMode = false;
        }

        /// <summary>
        /// Rescales the removal shadow to the canvas's current content scale.
        /// </summary>
        internal void CanvasZoomedWithMouseWheel(CustomCanvas mainCanvas)
        {
            double scale = mainCanvas.ZoomAndPanOwner.ContentScale;
            _dropHelper.Scale(_removedObjectsShadowCache, scale);
        }

        /// <summary>
        /// The stored action decides how violation members are removed without asking.
        /// RemoveMembersFromGroup stores the user's choice, and ResetMovingResource sets it back to
        /// None.
        /// </summary>
        internal RemoveFromGroupAction GetCurrentRemoveFromGroupAction()
        {
            return _resource.RemoveFromGroupAction;
        }
        internal void SetCurrentRemoveFromGroupAction(RemoveFromGroupAction action)
        {
            _resource.RemoveFromGroupAction = action;
        }

        /// <summary>
        /// Checks each subroom for a conflict in grouping the channels with rootItem. A subroom
        /// counts when it contains all the channels' subrooms, or else the root's subroom. There,
        /// channels outside the root's subroom are a conflict. If all share the root's subroom and
        /// the root is not among them, and all are in/out channels, each audio configuration is
        /// checked for shared routes or crosspoints. Any other case is no conflict. Returns true if
        /// any subroom conflicts.
        /// </summary>
        public bool IsConFlictRoute(List<FlowLazyNode> channels, FlowLazyNode rootItem, PhysicalRoom room)
        {
            List<Subroom> subRooms = room.GetAllSubrooms();
            bool[] subroomResults = new bool[subRooms.Count];

            foreach (Subroom subroom in subRooms)
            {
                bool isSame = channels.All(channel => room.IsSubroomContainedWithinSubroom(subroom.ID, channel.SubroomID));
                if (!isSame)
                {
                    isSame = room.IsSubroomContainedWithinSubroom(subroom.ID, rootItem.SubroomID);
                }
                if (isSame)
                {
                    bool isSameSubroom = channels.All(channel => channel.SubroomID == rootItem.SubroomID);
                    if (isSameSubroom)
                    {
                        if (!channels.Contains(rootItem))
                        {
                            bool isInOut = channels.All(channel => channel.IsInOutChannel());
                            if (isInOut && rootItem.IsInOutChannel())
                            {
                                bool[] configResults = new bool[subroom.AudioConfigs.Keys.Count];

                                foreach (AudioConfiguration audioConfig in subroom.AudioConfigs.Values)
                                {
                                    List<Crosspoint> allCrossPoint = audioConfig.GetAllCrosspoints();

                                    bool isInConlict = CheckConflictRoute(channels, rootItem);
                                    bool isConflict = CheckConflictCrosspoint(channels, rootItem, allCrossPoint);

                                    if (isConflict || isInConlict)
                                    {
                                        // The flag is stored at the index of this configuration's
                                        // ID among the subroom's configuration keys.
                                        configResults[subroom.AudioConfigs.Keys.ToList().IndexOf(audioConfig.ID)] = true;
                                    }
                                }

                                // An in/out subroom conflicts if any of its configurations does;
                                // the continue skips the no-conflict assignment below.
                                subroomResults[subRooms.IndexOf(subroom)] = configResults.Any(element => element);
                                continue;
                            }
                        }

                        subroomResults[subRooms.IndexOf(subroom)] = false;
                    }
                    else
                    {
                        subroomResults[subRooms.IndexOf(subroom)] = true;
                    }
                }
            }

            return subroomResults.Any(element => element);
        }

        /// <summary>
        /// For a member-channel root, every member of its owner group is compared; otherwise the
        /// root itself is. A pair conflicts when their subrooms differ or a crosspoint links them
        /// in either direction. For channel 5 and root 9, that is a crosspoint with InputID 5 and
        /// OutputID 9, or the reverse. A null crosspoint list leaves only the subroom test.
        /// </summary>
        private bool CheckConflictCrosspoint(List<FlowLazyNode> channels, FlowLazyNode rootItem, List<Crosspoint> allCrosspoint)
        {
            if (rootItem.IsDependentObject())
            {
                // Is member channel.
                FlowLazyGroup group = (rootItem as FlowLazyRoutingGroupMemberChannel).Owner as FlowLazyGroup;
                return channels.Any(channel => group.Members.Any(member => (member.SubroomID != channel.SubroomID) || (allCrosspoint != null && allCrosspoint.Any(crosspoint => ((crosspoint.InputID == channel.ID && crosspoint.OutputID == member.ID) || (crosspoint.OutputID == channel.ID && crosspoint.InputID == member.ID))))));
            }

            // Is usual channel.
            return channels.Any(channel => ((channel.SubroomID != rootItem.SubroomID) || (allCrosspoint != null && allCrosspoint.Any(crosspoint => ((crosspoint.InputID == channel.ID && crosspoint.OutputID == rootItem.ID) || (crosspoint.OutputID == channel.ID && crosspoint.InputID == rootItem.ID))))));
        }

        /// <summary>
        /// Same comparison as CheckConflictCrosspoint, but using routes: a pair conflicts when
        /// their subrooms differ or a route object is in one side's left collection and the other
        /// side's right collection.
        /// </summary>
        private bool CheckConflictRoute(List<FlowLazyNode> channels, FlowLazyNode rootItem)
        {
            if (rootItem.IsDependentObject())
            {
                // Is member channel.
                FlowLazyGroup group = (rootItem as FlowLazyRoutingGroupMemberChannel).Owner as FlowLazyGroup;
                return channels.Any(channel => group.Members.Any(member => (member.SubroomID != channel.SubroomID) || (channel.LeftRouteCollection.Intersect(member.RightRouteCollection).ToList().Count != 0 || channel.RightRouteCollection.Intersect(member.LeftRouteCollection).ToList().Count != 0)));
            }

            // Is usual channel.
            return channels.Any(channel => ((channel.SubroomID != rootItem.SubroomID) || (channel.LeftRouteCollection.Intersect(rootItem.RightRouteCollection).ToList().Count != 0 || channel.RightRouteCollection.Intersect(rootItem.LeftRouteCollection).ToList().Count != 0)));
        }
    }
}
