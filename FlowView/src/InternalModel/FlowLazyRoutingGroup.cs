/*
 * Models a routing group: a box that holds member channels and can be expanded to show them or
 * collapsed to stand in for them, with a mic reference tag and an output tag built on demand.
 * AddMember records the member's ID and then runs one shared update path. That path subscribes to
 * gating changes, shows the member's skeleton views when expanded, recomputes the expanded height,
 * hands the member to the mic or output tag and refreshes bindings. RemoveMember first moves the
 * member to the bottom and then runs the same steps in reverse. Expanding shows the members and
 * hides the group's own routes, and collapsing does the opposite. Moves, selection and highlight
 * are passed on to every member.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using RmrProtocol_V10;
using FlowView.ChannelView;
using FlowView.ChannelViewModel;
using FlowView.Extension;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.Manager;
using static Common.Utahsystem;
using FlowView.Manager.FVEffect;

namespace FlowView.InternalModel
{
    public class FlowLazyRoutingGroup : FlowLazyGroup
    {
        /// <summary>
        /// Connector anchors in canvas coordinates, recomputed from the object bound by
        /// UpdateConnectorPoint and read by GetConnector.
        /// </summary>
        Point _leftConnectorBase;
        Point _rightConnectorBase;
        Point _associationConnectorBase;

        /// <summary>
        /// Backing fields for the tags; each stays null until MicRef or OutputRef is first read.
        /// </summary>
        FlowLazyGroupTag _micRef = null;
        FlowLazyGroupTag _outputRef = null;
        
        private bool _readonlyGroup = false;

        /// <summary>
        /// Raised from the IsExpanded setter with the group ID, its member IDs and the new state.
        /// </summary>
        public delegate void RoutingGroupExpansionChanged(uint groupID, List<uint> members, bool isExpanded);
        /// <summary>
        /// Raised once per SwapMember call, with the member IDs already in their new order.
        /// </summary>
        public delegate void RoutingGroupMemberOrderChanged(uint groupID, List<uint> newOrders);
        public event RoutingGroupExpansionChanged OnRoutingGroupExpansionChangedEvt;
        public event RoutingGroupMemberOrderChanged OnMemberOrderChangedEvt;
        public delegate void RoutingGroupUpdateRelatedRouteHandler();
        public event RoutingGroupUpdateRelatedRouteHandler OnUpdateRelatedRouteEvt;
        /// <summary>
        /// Guards CreateVisual so the tag visuals, the view model and the group visual are built
        /// only once.
        /// </summary>
        private object _syncObject = new object();
        /// <summary>
        /// Height of the expanded group; it starts at 30, the same value UpdateExpandedSize gives
        /// an empty group.
        /// </summary>
        public double ExtendedHeight { get; set; } = 30;

        #region Construct & Destruct
        public FlowLazyRoutingGroup(uint id, string name, FlowTypes flowType,
            ERoutableType routableType, uint subroomID, Manager.FVObjectSize.ObjectBound objBound)
            : base(id, name, flowType, routableType, subroomID, objBound)
        {
            // The skeleton collections must exist before any member view is added, and
            // UpdateConnectorPoint fills the anchors so GetConnector works right after
            // construction.
            LeftSkeletonItems = new FlowObservableCollection<SkeletonVM>();
            RightSkeletonItems = new FlowObservableCollection<SkeletonVM>();
            BodySkeletonItems = new FlowObservableCollection<SkeletonVM>();
            UpdateConnectorPoint();

            // Dispose removes these subscriptions again.
            LeftRouteCollection.CollectionChanged += LeftRouteCollection_CollectionChanged;
            RightRouteCollection.CollectionChanged += RightRouteCollection_CollectionChanged;
            Members.CollectionChanged += Members_CollectionChanged;
        }

        private void Members_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        private void RightRouteCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        private void LeftRouteCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }
        #endregion

        #region FlowVisual Overrides
        /// <summary>
        /// _isExpanded is just used as current flag because it will remain false in pending building.
        /// </summary>
        public override bool IsExpanded
        {
            get
            {
                return base.IsExpanded;
            }
            set
            {
                // The base value is set first, so the event handlers and the Expand or Collapse
                // branch see the new state. Related routes are told to update only after members
                // and routes have been shown or hidden.
                base.IsExpanded = value;
                OnRoutingGroupExpansionChangedEvt?.Invoke(ID, this.MemberIds, value);

                if (IsExpanded)
                {
                    Expand();
                }
                else
                {
                    Collapse();
                }

                OnUpdateRelatedRouteEvt?.Invoke();
            }
        }

        public override bool CanRoute
        {
            // The group takes routes only while collapsed, and not when its routable type converts
            // to int.MaxValue.
            get { return !IsExpanded && (long)RoutableType != int.MaxValue; }
        }

        public override bool IsMoving
        {
            get { return base.IsMoving; }
            // Each member's moving flag follows the group's, so the members are dragged along with
            // it.
            set {
                base.IsMoving = value;
                foreach (var member in Members)
                {
                    member.IsMoving = value;
                }
            }
        }

        public override bool IsShowBMA360SRAssociation {
            // True when at least one member shows the association; false for an empty group.
            get => Members.Any(m => m.IsShowBMA360SRAssociation);
        }

        public override UIElement CreateVisual()
        {
            lock (_syncObject)
            {
                // Tag visuals are built before the group view model. After that, members already
                // in Members go through the shared update path, tag state is recomputed, and the
                // view model registers for child events.
                if (_visual == null)
                {
                    MicRef.CreateVisual();
                    OutputRef.CreateVisual();
                    _viewModel = new FlowRoutingGroupVM(this);
                    _visual = _viewModel.CreateVisual();
                    LoadingMembers();
                    ChildrenReferenceChange();
                    (_viewModel as IFlowTagEvent)?.RegisterChildEvents();
                }
                return _visual;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Child events are unregistered only on an explicit dispose with a view model present,
            // but the collection handlers are removed in every case.
            if (disposing && _viewModel != null)
                (_viewModel as IFlowTagEvent)?.UnregisterChildEvents();

            LeftRouteCollection.CollectionChanged -= LeftRouteCollection_CollectionChanged;
            RightRouteCollection.CollectionChanged -= RightRouteCollection_CollectionChanged;
            Members.CollectionChanged -= Members_CollectionChanged;

            base.Dispose(disposing);
        }
        #endregion

        #region RoutingGroup-specific properties
        public FlowObservableCollection<SkeletonVM> LeftSkeletonItems { get; private set; }
        public FlowObservableCollection<SkeletonVM> RightSkeletonItems { get; private set; }
        public FlowObservableCollection<SkeletonVM> BodySkeletonItems { get; private set; }
        public bool IsMouseInGatingGroupIcon
        {
            get
            {
                var rgVM = _visual as FVRoutingGroup;
                return rgVM != null ? rgVM.IsMouseInGatingGroupIcon : false;
            }
        }
        /// <summary>
        /// The setters of CanExpand, HasRightReference and HasLeftReference ignore the value given.
        /// Assigning only raises a change notice, so bindings read the getter again;
        /// ChildrenReferenceChange relies on this.
        /// </summary>
        public bool CanExpand
        {
            get { return MemberIds.Count > 0; }
            set { RefreshUI("CanExpand"); }
        }
        public bool HasRightReference
        {
            get { return OutputRef.HasReference; }
            set { RefreshUI("HasRightReference"); }
        }
        public bool HasLeftReference
        {
            // The left reference counts only when the routable type supports mic reference tags;
            // otherwise this is always false.
            get { return FVExtension.IsMicReferenceTagSupported(RoutableType) ? MicRef.HasReference : false; }
            set { RefreshUI("HasLeftReference"); }
        }
        public bool ReadonlyGroup
        {
            get { return _readonlyGroup; }
            set { _readonlyGroup = value; }
        }
        public FlowLazyGroupTag MicRef
        {
            get
            {
                // Lazy generate mic reference only for input group.
                if (_micRef == null)
                {
                    // A new tag is placed at once with UpdateMicRefConnector, because
                    // UpdateConnectorPoint skips the tag while the field is null.
                    _micRef = new FlowLazyGroupTag(this, FlowTypes.InputGroupTag);
                    UpdateMicRefConnector();
                }

                return _micRef;
            }
        }
        public FlowLazyGroupTag OutputRef
        {
            get
            {
                if (_outputRef == null)
                    _outputRef = new FlowLazyGroupTag(this, FlowTypes.OutputTag);

                return _outputRef;
            }
        }
        public bool IsMouseInReferenceBlock
        {
            get
            {
                var rgVM = _visual as FVRoutingGroup;
                return rgVM != null ? rgVM.IsMouseInReferenceBlock : false;
            }
        }
        #endregion

        #region Gating Group
        public GatingGroupAssignmentState AssignmentState
        {
            get
            {
                // Only FlowLazyChannel members with AssignedGatingGroup set are counted, but the
                // count is compared with all members. For example, 2 assigned of 3 gives
                // Conflicted, 3 of 3 gives Assigned, and an empty group gives Unassigned.
                uint assignedCount = 0;
                Members.ToList().ForEach(member =>
                {
                    var channel = member as FlowLazyChannel;
                    if (channel != null && channel.AssignedGatingGroup)
                        assignedCount++;
                });

                if (assignedCount == 0)
                {
                    return GatingGroupAssignmentState.Unassigned;
                }
                else if (assignedCount != Members.Count)
                {
                    return GatingGroupAssignmentState.Conflicted;
                }

                return GatingGroupAssignmentState.Assigned;
            }
        }

        public override double PredictedMemberHeight => 22.5;

        private void Node_GatingGroupAssignmentChanged(bool assigned)
        {
            // The flag passed in is not needed, because AssignmentState is recomputed from all
            // members when the bindings read it.
            RefreshUI("AssignmentState");
            RefreshUI("CanShowRemoveFromGatingGroupMenu");
        }
        #endregion

        #region Members & Expanding
        public void AddMember(FlowLazyRoutingGroupMemberChannel node)
        {
            // The ID goes into _memberIds before the node joins Members, so the expanded height
            // and CanExpand, which read the ID list, already count it during the update.
            _memberIds.Add(node.ID);
            Members.Add(node);

            UpdateRelatedGUI(node);
        }

        private void LoadingMembers()
        {
            // Runs the shared update path for members added before the visual existed, so their
            // skeletons and tag tracking are set up when the view is built.
            foreach (FlowLazyRoutingGroupMemberChannel member in Members)
            {
                UpdateRelatedGUI(member);
            }
        }

        private void UpdateRelatedGUI(FlowLazyRoutingGroupMemberChannel node)
        {
            // Skeleton views are added here only while expanded; otherwise Expand adds them for
            // all members later.
            node.GatingGroupAssignmentChanged += Node_GatingGroupAssignmentChanged;

            if (IsExpanded)
            {
                node.Display();
                AddNewMemberViews(node);
            }

            UpdateExpandedSize();

            // Affects Mic/Ref button position. So keep it late.
            if (node.SupportMicReference)
            {
                // A member that supports mic reference goes to the mic tag only. The output tag
                // tracks a member only when it lacks mic support and has right content.
                MicRef.AddTrackedObject(node);
            }
            else if (node.HasRightContent)
            {
                OutputRef.AddTrackedObject(node);
            }

            // After tracking changes, the tags are recomputed, container routes are updated and
            // bindings are refreshed. isAdd is true here so that a first member can set the
            // group's routable type.
            ChildrenReferenceChange();

            UpdateRouteCollectionState();
            UpdateGUIAfterAddOrRemoveMembers(true);
        }

        public override void RemoveMember(FlowLazyNode node)
        {
            var channel = node as FlowLazyRoutingGroupMemberChannel;
            if (channel != null)
            {
                channel.GatingGroupAssignmentChanged -= Node_GatingGroupAssignmentChanged;

                // Moving the member to the bottom swaps it past each later member, so those
                // members shift up into its slot and the removal leaves no gap. Each swap raises
                // OnMemberOrderChangedEvt.
                MoveToBottom(channel);
                if (IsExpanded)
                {
                    // Member views are removed only while expanded, since a collapsed group holds
                    // none.
                    channel.Hide();
                    RemoveMemberView(channel);
                }

                base.RemoveMember(node);
                // The height is recomputed after the base removal, so the count no longer includes
                // this member.
                UpdateExpandedSize();

                // Affects Mic/Ref button position. So keep it late.
                if (channel.SupportMicReference)
                {
                    MicRef.RemoveTrackedObject(channel);
                }
                else if (channel.HasRightContent)
                {
                    OutputRef.RemoveTrackedObject(channel);

                }

                ChildrenReferenceChange();

                UpdateRouteCollectionState();
                UpdateGUIAfterAddOrRemoveMembers(false);
            }
        }

        private void UpdateHiddenState()
        {
            // Clears IsHidingRelatedRoutes once no members are left.
            if(!Members.Any())
            {
                IsHidingRelatedRoutes = false;
            }
        }

        private void UpdateGUIAfterAddOrRemoveMembers(bool isAdd)
        {
            bool bUiBaseReset = false;
            if (isAdd)
            {
                // Dropping one channel into an empty group makes Members.Count 1, so the group
                // takes that channel's routable type. It then resets its visual design, thumbnail
                // color and all type-dependent bindings. Removing the last member also triggers
                // the reset but keeps the current type.
                if (Members.Count == 1)
                {
                    // When a routable member is dropped into a non-expanded group,
                    // the group takes over the member's routable type.
                    RoutableType = Members[0].RoutableType;
                    bUiBaseReset = true;
                }
            }
            else
            {
                if (Members.Count == 0)
                {
                    bUiBaseReset = true;
                }
            }

            if (bUiBaseReset)
            {
                UpdateVisualDesign();
                UpdateThumbnailColor();
                RefreshUI("RoutableType");
                RefreshUI("HasInputConnector");
                RefreshUI("HasLeftContent");
                RefreshUI("SupportGatingGroup");
                RefreshUI("SupportMicReference");
                RefreshUI("HasLeftReference");
                RefreshUI("HasRightReference");
                RefreshUI("HasRightExpandedContent");
                RefreshUI("HasOutputConnector");
                RefreshUI("CanExpand");
                RefreshUI("IsExpanded");
            }

            // These bindings depend on the member set, so they are refreshed after every add or
            // remove, whether or not a reset happened.
            RefreshUI("HasLeftContent"); //(Stereo part will disappear/(re)show)
            RefreshUI("LineInputIndeterminate");
            RefreshUI("MemberCountDescription");
            RefreshUI("MicRef");
            RefreshUI("OutputRef");
            // Fix: Output group's gating group can't be changed after the assigned member is hidden.
            RefreshUI("AssignmentState");
            RefreshUI("IsHidingRelatedRoutes");

            RefreshUI("IsShowBMA360SRAssociation");
        }

        public void UpdateRouteCollectionState()
        {
            // Only FlowContainerRoute entries are updated. Each collection is copied with ToList
            // first, so the loops do not enumerate the live collections.
            void UpdateRoutesState(List<FlowRoute> routes)
            {
                foreach (var route in routes)
                {
                    var cRoute = route as FlowContainerRoute;
                    cRoute?.Update();
                }
            }
            UpdateRoutesState(LeftRouteCollection.ToList());
            UpdateRoutesState(RightRouteCollection.ToList());
            UpdateRoutesState(AssociationLineCollection.ToList());
        }

        public override Point GetConnector()
        {
            Point point;
            // Input groups connect on the right and output groups on the left; any other group
            // gets the fixed point (-0.5, -0.5).
            if (this.IsInputGroup())
            {
                point = _rightConnectorBase;
            }
            else if (this.IsOutputGroup())
            {
                point = _leftConnectorBase;
            }
            else
            {
                point = new Point(-.5, -.5);
            }
            return point;
        }

        public override Point GetConnector(ConnectorPosition pos)
        {
            Point point;
            // The association anchor is returned for any group. For left or right, the matching
            // anchor is used only if HasConnector allows that side; otherwise the default from
            // GetConnector() applies.
            if (pos == ConnectorPosition.BMA360SRAssociation)
            {
                point = _associationConnectorBase;
            }
            else if (this.HasConnector(pos))
            {
                switch (pos)
                {
                    case ConnectorPosition.Left:
                        point = _leftConnectorBase;
                        break;
                    case ConnectorPosition.Right:
                        point = _rightConnectorBase;
                        break;
                    default:
                        point = new Point(-.5, -.5);
                        break;
                }
            }
            else
            {
                point = GetConnector();
            }
            return point;
        }

        public override void UpdateConnectorPoint()
        {
            // Example: with bound Left 100, Top 50 and Right 300, and connector widths of 10, the
            // right anchor is (295, 65), the left anchor is (105, 65) and the association anchor
            // is (98, 67).
            _rightConnectorBase = new Point(
                                        _objectBound.Bound.Right - _objectBound.RightConnectorBound.Width / 2,
                                        _objectBound.Bound.Top + 15);

            _leftConnectorBase = new Point(
                                        _objectBound.Bound.Left + _objectBound.LeftConnectorBound.Width / 2,
                                         _objectBound.Bound.Top + 15);

            _associationConnectorBase = new Point(
                                        _objectBound.Bound.Left + _objectBound.LeftConnectorBound.Width / 2 - 7,
                                         _objectBound.Bound.Top + 15 + 2);

            // The mic tag moves with the group only if it has already been created.
            UpdateMicRefConnector();
        }

        private void UpdateMicRefConnector()
        {
            // With the same bound, the mic tag anchor is (107, 65).
            _micRef?.UpdateConnector(
                new Point(
                    _objectBound.Bound.Left + 7,
                     _objectBound.Bound.Top + 15));
        }

        protected override void UpdateExpandedSize()
        {
            // Three member IDs give 30 + 3 * 30 = 120.
            ExtendedHeight = 30 + _memberIds.Count * 30;
        }

        /// <summary>
        /// For Y of 40 and ExtendedHeight of 120, the bottom is 160.
        /// </summary>
        internal double GetExpandedBottom() => Y + ExtendedHeight;

        public override void Move(object senderPoint)
        {
            // The shift is taken from the body's current top-left before base.Move changes it, so
            // members move by the same vector as the group.
            if (senderPoint != null && senderPoint is Point)
            {
                var p = (Point)senderPoint;

                var shiftVector = p - BodyBound.TopLeft;
                foreach(var member in Members)
                {
                    member.Move(shiftVector);
                }
            }

            base.Move(senderPoint);
        }

        public override void Move(Vector shiftVector)
        {
            // Members move first by the same vector, then the group itself moves.
            foreach(var member in Members)
            {
                member.Move(shiftVector);
            }

            base.Move(shiftVector);

        }

        public override void Select()
        {
            base.Select();

            // After selection changes the group's look, each member's depth effect is reset with
            // false; Deselect, Highlight and Unhighlight do the same.
            foreach (var member in Members)
            {
                FVCanvasExtension.UpdateDepthEffect(member, false);
            }
        }

        public override void Deselect()
        {
            base.Deselect();

            foreach (var member in Members)
            {
                FVCanvasExtension.UpdateDepthEffect(member, false);
            }
        }

        private void Collapse()
        {
            // Members are hidden and their skeleton views cleared, and the group's own routes and
            // association lines are shown in their place.
            foreach (FlowLazyRoutingGroupMemberChannel member in Members)
            {
                member.Hide();
            }

            ClearMemberViews();

            foreach (FlowRoute route in LeftRouteCollection)
            {
                route.Display();
            }

            foreach (FlowRoute route in RightRouteCollection)
            {
                route.Display();
            }

            foreach (var route in AssociationLineCollection)
            {
                route.Display();
            }
        }

        private void Expand()
        {
            // Views are cleared first so a repeated expand leaves no stale entries. Each member is
            // then shown and its skeletons added, and the group's own routes are hidden.
            ClearMemberViews();

            foreach (FlowLazyRoutingGroupMemberChannel member in Members)
            {
                member.Display();
                AddNewMemberViews(member);
            }

            foreach (FlowRoute route in LeftRouteCollection)
            {
                route.Hide();
            }

            foreach (FlowRoute route in RightRouteCollection)
            {
                route.Hide();
            }

            foreach (var route in AssociationLineCollection)
            {
                route.Hide();
            }
        }

        internal void UpdateSkeletion(string FlowID)
        {
            // Only the left and right skeleton bindings are refreshed.
            RefreshUI("LeftSkeletonItems");
            RefreshUI("RightSkeletonItems");
        }

        #region Reference Design
        public void UpdateRelatedRoutes()
        {
            OnUpdateRelatedRouteEvt?.Invoke();
        }

        /// <summary>
        /// Mic & Output button able to be displayed/hidden is changed or delay violation.
        /// </summary>
        public void ChildrenReferenceChange()
        {
            // Both tags are recomputed first. The assignments that follow only raise change
            // notices, and the left notice is raised only when the group supports mic reference.
            MicRef.UpdateTag();
            OutputRef.UpdateTag();
            HasRightReference = OutputRef.HasReference;
            if(SupportMicReference)
            {
                HasLeftReference = MicRef.HasReference;
            }
        }

        private void AddNewMemberViews(FlowLazyRoutingGroupMemberChannel node)
        {
            // The body skeleton stands for all three, so a member that is already shown is not
            // added twice.
            if (BodySkeletonItems.Contains(node.BodySkeleton) == false)
            {
                LeftSkeletonItems.Add(node.LeftSkeleton);
                RightSkeletonItems.Add(node.RightSkeleton);
                BodySkeletonItems.Add(node.BodySkeleton);
            }
        }
        private void RemoveMemberView(FlowLazyRoutingGroupMemberChannel node)
        {
            LeftSkeletonItems.Remove(node.LeftSkeleton);
            RightSkeletonItems.Remove(node.RightSkeleton);
            BodySkeletonItems.Remove(node.BodySkeleton);
        }
        private void ClearMemberViews()
        {
            LeftSkeletonItems.Clear();
            RightSkeletonItems.Clear();
            BodySkeletonItems.Clear();
        }
        #endregion

        /// <summary>
        /// Update locations of members in once.
        /// </summary>
        internal void RefineMemberPosition()
        {
            foreach (var member in Members)
            {
                // Each member keeps its Y but is aligned to the group's body X, then its connector
                // and routes are refreshed.
                member.Move(new Point(BodyX, member.Y));
                member.UpdateConnectorAndRelatedRoutePoint();
            }
        }

        /// <summary>
        /// Swap between members, including location & routes connected with.
        /// </summary>
        /// <param name="oldIndex">Original member index</param>
        /// <param name="newIndex">New member index</param>
        internal void SwapMember(int oldIndex, int newIndex)
        {
            // Members, their positions and their IDs are swapped in three steps, so each slot
            // keeps its screen location. For example, swapping indices 0 and 1 with A at y 30 and
            // B at y 60 leaves B in slot 0 at y 30 and A in slot 1 at y 60, and MemberIds follows
            // the same order.
            var tmpMember = Members[newIndex];
            Members[newIndex] = Members[oldIndex];
            Members[oldIndex] = tmpMember;

            var tmpPosition = Members[newIndex].BodyBound.TopLeft;
            (Members[newIndex] as FlowLazyRoutingGroupMemberChannel).MoveToNewPosition(Members[oldIndex].BodyBound.TopLeft);
            (Members[oldIndex] as FlowLazyRoutingGroupMemberChannel).MoveToNewPosition(tmpPosition);

            var tmpId = MemberIds[newIndex];
            MemberIds[newIndex] = MemberIds[oldIndex];
            MemberIds[oldIndex] = tmpId;

            // Raised after both lists are swapped, so listeners receive the new order.
            OnMemberOrderChangedEvt?.Invoke(ID, MemberIds);
        }

        public void UpdateLineInputUIEffect()
        {
            // Refreshes only the bindings affected by a member's line input change.
            RefreshUI("HasLeftContent"); //(Stereo part will disappear/(re)show)
            RefreshUI("LineInputIndeterminate");
        }

        public override void Highlight(bool sticked)
        {
            base.Highlight(sticked);

            foreach (var member in Members)
            {
                FVCanvasExtension.UpdateDepthEffect(member, false);
            }
        }

        public override void Unhighlight()
        {
            // Unhighlighting also resets each member's depth effect.
            base.Unhighlight();

            foreach (var member in Members)
            {
                FVCanvasExtension.UpdateDepthEffect(member, false);
            }
        }

        /// <summary>
        /// Moves provided member to bottom.
        /// </summary>
        /// <param name="targetMember">Member to move.</param>
        private void MoveToBottom(FlowLazyRoutingGroupMemberChannel targetMember)
        {
            // Example: a member at index 1 of 4 is swapped (1,2), then (2,3), ending at index 3. A
            // member that is already last is not swapped at all.
            int currentIndex = this.Members.IndexOf(targetMember);
            while (currentIndex < this.Members.Count - 1)
            {
                SwapMember(currentIndex, ++currentIndex);
            }
        }

        public override Rect GetPredictBound()
        {
            // An expanded group predicts the full height, 30 plus 30 per member, from the body's
            // top-left; a collapsed group uses the body bound.
            if (IsExpanded)
            {
                return new Rect(BodyBound.TopLeft, BodyBound.BottomRight) { Height = 30 + _memberIds.Count * 30 };
            }
            
            return BodyBound;
        }
        #endregion
    }
}
