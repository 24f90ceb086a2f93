/*
 * Models one channel inside a routing group. It holds a reference to its owner group, is visible
 * only while that group is expanded, and supplies three skeleton view models that the group places
 * in its expanded view. Showing or hiding the channel also shows or hides its left, right and
 * association routes. When the group swaps members, MoveToNewPosition moves the channel,
 * re-anchors the ends of its routes to the new connector points, and refreshes the first and last
 * flags. Several setters and Highlight also push changes up to the owner.
 */
using static Common.Utahsystem;
using FlowView.ChannelView;
using FlowView.ChannelViewModel;
using FlowView.InternalEnumerations;
using FlowView.Interfaces;
using FlowView.Manager;
using FlowView.Manager.FVEffect;
using RmrProtocol_V10;
using System;
using System.Windows;

namespace FlowView.InternalModel
{
    public class FlowLazyRoutingGroupMemberChannel : FlowLazyChannel,
        IDependable
    {
        /// <summary>
        /// Owner group; Dispose clears it, and after that CanDisplay is false.
        /// </summary>
        private FlowLazyRoutingGroup _ownerGroup;
        private SkeletonVM _leftSkeleton;
        private SkeletonVM _rightSkeleton;
        private SkeletonVM _bodySkeleton;

        /// <summary>
        /// Backing field for IsVisible, set by Display and Hide.
        /// </summary>
        private bool _isvisible;

        /// <summary>
        /// Guards the on-demand creation of the skeletons and the visual.
        /// </summary>
        private readonly object _syncObject = new object();
        #region Construction & Destruction
        public FlowLazyRoutingGroupMemberChannel(uint id, string name, FlowTypes flowType,
            Manager.FVObjectSize.ObjectBound objBound, ERoutableType routableType, uint subroomID,
            uint physicalCompID, string hardwareAddress, uint deviceID, bool lineInput,
            FlowLazyRoutingGroup owner, uint pLinkID = 0)
            : base(id, name, flowType, objBound, routableType, subroomID, physicalCompID, hardwareAddress, deviceID, lineInput,pLinkID)
        {
            _ownerGroup = owner;
        }

        public FlowLazyRoutingGroupMemberChannel(uint id, string name, FlowTypes flowType,
            Manager.FVObjectSize.ObjectBound objBound, ERoutableType routableType, uint subroomID,
            uint desResPoolID, Common.Utahsystem.EModelResourceType modelResourceType,
            string hardwareAddress, uint deviceID, FlowLazyRoutingGroup owner, bool lineInput)
            : base(id, name, flowType, objBound, routableType, subroomID, desResPoolID, modelResourceType, hardwareAddress, deviceID, lineInput)
        {
            _ownerGroup = owner;

            // Members are picked by mouse click only, never by area selection.
            CanAreaSelectable = false;
            CanMouseClickSelectable = true;
        }
        #endregion

        #region FlowVisual Overrides
        public override bool IsVisible
        {
            get { return _isvisible; }
            set
            {
                _isvisible = value;
                RefreshUI("IsVisible");
            }
        }

        public override bool CanDisplay
        {
            // A member can be shown only while its owner is expanded; with no owner it cannot be
            // shown.
            get { return _ownerGroup?.IsExpanded ?? false; }
        }

        public bool IsMouseInGatingGroupIcon
        {
            get
            {
                var mcVM = _visual as FVRoutingGroupMemberChannel;
                return mcVM != null ? mcVM.IsMouseInGatingGroupIcon : false;
            }
        }
        public bool IsMouseInReferenceBlock
        {
            get
            {
                var mcVM = _visual as FVRoutingGroupMemberChannel;
                return mcVM != null ? mcVM.IsMouseInReferenceBlock : false;
            }
        } 
        #endregion

        public IFlowItem Owner { get => _ownerGroup; set => _ownerGroup = value as FlowLazyRoutingGroup; }

        #region RoutingGroupMemberChannel Specific Properties & Methods
        public SkeletonVM LeftSkeleton
        {
            get
            {
                lock (_syncObject)
                {
                    // Created on first read with the left content size of the object bound;
                    // UpdateSkeleton resizes it later instead of replacing it.
                    if (_leftSkeleton == null)
                    {
                        _leftSkeleton = new SkeletonVM(FlowID,
                            _objectBound.LeftContentBound.Width, _objectBound.LeftContentBound.Height);
                    }

                    return _leftSkeleton;
                }
            }
        }

        public SkeletonVM RightSkeleton
        {
            get
            {
                lock (_syncObject)
                {
                    if (_rightSkeleton == null)
                    {
                        // Same pattern as the left skeleton, sized from the right content bound.
                        _rightSkeleton = new SkeletonVM(FlowID,
                            _objectBound.RightContentBound.Width, _objectBound.RightContentBound.Height);
                    }

                    return _rightSkeleton;
                }
            }
        }

        public SkeletonVM BodySkeleton
        {
            get
            {
                lock (_syncObject)
                {
                    if (_bodySkeleton == null)
                    {
                        // Sized from the body bound; the group uses this skeleton to tell whether
                        // the member's views are already added.
                        _bodySkeleton = new SkeletonVM(FlowID,
                            _objectBound.BodyBound.Width, _objectBound.BodyBound.Height);
                    }

                    return _bodySkeleton;
                }
            }
        }
        #endregion

        public override UIElement CreateVisual()
        {
            lock(_syncObject)
            {
                // The visual and view model are built once, and the view model then registers for
                // child events.
                if (_visual == null)
                {
                    _viewModel = new FlowRoutingGroupMemberChannelVM(this);
                    _visual = _viewModel.CreateVisual();
                    (_viewModel as IFlowTagEvent).RegisterChildEvents();
                }

                return _visual;
            }
        }
        /// <summary>
        /// Displays the instance.
        /// </summary>
        public void Display()
        {
            // When the owner is collapsed this falls through to Hide, so a member never shows
            // inside a collapsed group.
            if (CanDisplay)
            {
                IsVisible = true;
                DisplayThumbnail();

                foreach (var route in LeftRouteCollection)
                {
                    route.Display();
                }

                foreach (var route in RightRouteCollection)
                {
                    route.Display();
                }

                foreach (var route in AssociationLineCollection)
                {
                    route.Display();
                }
            }
            else
            {
                Hide();
            }
        }

        /// <summary>
        /// Hides the instance.
        /// </summary>
        public void Hide()
        {
            // Visibility is cleared before the thumbnail is redrawn, then every route attached to
            // the member is hidden.
            IsVisible = false;
            DisplayThumbnail();

            foreach (var route in LeftRouteCollection)
            {
                route.Hide();
            }

            foreach (var route in RightRouteCollection)
            {
                route.Hide();
            }

            foreach (var route in AssociationLineCollection)
            {
                route.Hide();
            }
        }
        /// <summary>
        /// Both flags depend on the member's index in the owner's Members list;
        /// UpdateRouteCollection raises notices for them after a move.
        /// </summary>
        public bool IsFirstElement { get { return _ownerGroup.Members.IndexOf(this) == 0; } }
        public bool IsLastElement { get { return _ownerGroup.Members.IndexOf(this) == _ownerGroup.Members.Count - 1; } }

        public override bool IsShowBMA360SRAssociation
        {
            get => base.IsShowBMA360SRAssociation;
            set {
                // Besides setting its own value, the member refreshes the owner's binding and each
                // of the owner's container association lines, because the group's flag is derived
                // from its members.
                base.IsShowBMA360SRAssociation = value;
                (Owner as IFlowVisual)?.RefreshUI("IsShowBMA360SRAssociation");
                if(Owner is FlowLazyRoutingGroup routingGroup)
                {
                    foreach (var route in routingGroup.AssociationLineCollection)
                    {
                        (route as FlowContainerRoute)?.UpdateState();
                        (route as FlowContainerRoute)?.RefreshUI("IsShowBMA360SRAssociation");
                    }
                }
            }
        }

        public void MoveToNewPosition(Point newPoint)
        {
            // The move must come first, because the connector points read in UpdateRouteCollection
            // come from the new position.
            Move(newPoint);
            UpdateRouteCollection();
        }

        private void UpdateRouteCollection()
        {
            // Left routes end at the member, so their last point is replaced; right routes start
            // at it, so their first point is replaced.
            var currentConnectorPosition = GetConnector(ConnectorPosition.Left);
            foreach (var route in LeftRouteCollection)
            {                                
                var newRoutePoints = route.PointList;
                newRoutePoints[route.PointList.Count - 1] = currentConnectorPosition;
                route.Move(newRoutePoints);
            }

            currentConnectorPosition = GetConnector(ConnectorPosition.Right);
            foreach (var route in RightRouteCollection)
            {
                var newRoutePoints = route.PointList;
                newRoutePoints[0] = currentConnectorPosition;
                route.Move(newRoutePoints);
            }

            // An association line has its first point moved when this member is its input, and its
            // last point moved when this member is its output. Otherwise its points are passed
            // back unchanged.
            currentConnectorPosition = GetConnector(ConnectorPosition.BMA360SRAssociation);
            foreach (var route in AssociationLineCollection)
            {
                var newRoutePoints = route.PointList;
                if(route.InputId == this.ID)
                {
                    newRoutePoints[0] = currentConnectorPosition;
                }
                else if(route.OutputId == this.ID)
                {
                    newRoutePoints[route.PointList.Count - 1] = currentConnectorPosition;
                }
                route.Move(newRoutePoints);
            }

            RefreshUI("IsFirstElement");
            RefreshUI("IsLastElement");
        }

        #region FlowVisual Overridden Methods
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The owner link is dropped after the base dispose; the skeletons are released only
            // while an application instance exists.
            _ownerGroup = null;
            if (System.Windows.Application.Current != null)
            {
                _leftSkeleton = null;
                _rightSkeleton = null;
                _bodySkeleton = null;
            }
        }

        protected override void SetInterfaceAbility()
        {
            // Members cannot be moved on their own; they move with the group.
            CanMove = false;

            #region Selection
            CanAreaSelectable = false;
            CanMouseClickSelectable = true;
            #endregion
        }

        public override void Highlight(bool stick)
        {
            base.Highlight(stick);

            // The owner receives the same stick flag, but is skipped when it is already
            // highlighted.
            if (!_ownerGroup.IsHighlighted())
            {
                _ownerGroup.Highlight(stick);
            }
        }
        #endregion

        internal void UpdateSkeleton()
        {
            // Only the left and right skeletons are resized here, and the owner then refreshes the
            // matching bindings.
            this.LeftSkeleton.UpdateSize(_objectBound.LeftContentBound.Width, _objectBound.LeftContentBound.Height);
            this.RightSkeleton.UpdateSize(_objectBound.RightContentBound.Width, _objectBound.RightContentBound.Height);
            _ownerGroup?.UpdateSkeletion(FlowID);
        }
        public void UpdateLineInputUIForOwner()
        {
            // Only the owner's line input bindings are refreshed, and only when the owner is a
            // routing group.
            if (Owner is FlowLazyRoutingGroup group)
            {
                group.RefreshUI("HasLeftContent"); //(Stereo part will disappear/(re)show)
                group.RefreshUI("LineInputIndeterminate");
            }
        }

        public bool IsThisViolationNode {
            get => base.IsThisViolationNode;
            set {
                // Setting the flag also raises a change notice for it.
                base.IsThisViolationNode = value;
                RefreshUI("IsThisViolationNode");
            }
        }
    }
}
