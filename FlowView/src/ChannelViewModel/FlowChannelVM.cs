/*
 * View model for a channel node. It wraps a FlowLazyChannel and exposes it to the FVChannel visual
 * that CreateVisual builds. Besides read-through properties like a camera's, it forwards mouse and
 * unroute events from the ReferenceConnector visuals of the channel's reference tags to its own
 * ReferenceConnector_ events. Those tags are the mic reference and the standard and custom
 * references. RegisterChildEvents wires the current tags and watches both reference collections,
 * so tags added or removed later are wired or unwired; UnregisterChildEvents reverses this. A
 * line-input channel never counts as having left content.
 */
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using FlowView.Interfaces;
using System.Windows.Media;
using FlowView.ChannelView;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Controls;
using FlowView.Resources;
using FlowView.Manager;
using System.Windows.Resources;
using RmrProtocol_V10;
using System.Windows.Markup;

namespace FlowView.ChannelViewModel
{
    public class FlowChannelVM : FlowNodeVMBase, IFlowDesign, IFlowTagEvent
    {
        FlowLazyChannel _lazyParent;
        private CornerRadius _bodyCornerRadius;

        #region event
        /// <summary>
        /// Inside the class these names refer to the delegate fields. Registering a connector
        /// therefore copies the handlers subscribed at that moment, and handlers added to these
        /// events later do not reach connectors that are already registered.
        /// </summary>
        public event MouseButtonEventHandler ReferenceConnector_MouseLeftButtonDown;
        public event MouseButtonEventHandler ReferenceConnector_MouseLeftButtonUp;
        public event MouseEventHandler ReferenceConnector_MouseLeftEnter;
        public event MouseEventHandler ReferenceConnector_MouseLeftLeave;
        public event MouseButtonEventHandler ReferenceConnector_MouseDoubleClick;
        public event RoutedEventHandler ReferenceConnector_UnRoute;
        public event MouseButtonEventHandler ReferenceConnector_MouseRightButtonUp;

        #endregion
        bool _isIconVisible = true;

        public FlowChannelVM(FlowLazyChannel lazyChannel) : base(lazyChannel)
        {
            _lazyParent = lazyChannel;
            EditingName = lazyChannel.OriginalName;

            this.UpdateVisualDesign();
        }

        protected void RegisterReferenceConnectorEvent()
        {
            // The collection handlers are attached before the existing items are wired, which
            // covers both the current tags and every later Add. Each call adds another
            // subscription, and only a matching unregister call removes it.
            CustomRefs.CollectionChanged += CollectionChanged;
            StandardRefs.CollectionChanged += CollectionChanged;
            RegisterEventForMicRef();
            RegisterEventForOutputRefs();
        }

        protected void UnregisterReferenceConnectorEvent()
        {
            CustomRefs.CollectionChanged -= CollectionChanged;
            StandardRefs.CollectionChanged -= CollectionChanged;

            UnregisterEventForMicRef();
            UnregisterEventForOutputRefs();
        }

        private void RegisterEventForMicRef()
        {
            // The mic reference is a single tag kept outside the two collections, so it is wired
            // separately and only when present.
            if (_lazyParent.MicRef != null)
                RegisterRefConnectorEvent(_lazyParent.MicRef);
        }

        private void UnregisterEventForMicRef()
        {
            if (_lazyParent.MicRef != null)
                UnregisterRefConnectorEvent(_lazyParent.MicRef);
        }

        private void RegisterEventForOutputRefs()
        {
            RegisterEvent(StandardRefs);
            RegisterEvent(CustomRefs);
        }

        private void UnregisterEventForOutputRefs()
        {
            UnregisterEvent(StandardRefs);
            UnregisterEvent(CustomRefs);
        }

        private void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove change the wiring; for any other action no handler is attached
            // or detached.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    RegisterEvent(e.NewItems);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    UnregisterEvent(e.OldItems);
                    break;
                default:
                    break;
            }
        }

        private void UnregisterEvent(IList oldItems)
        {
            foreach (var item in oldItems)
            {
                UnregisterRefConnectorEvent(item);
            }
        }

        private void UnregisterRefConnectorEvent(object item)
        { 
            // Items that are not a FlowLazyTag, or whose Visual is not a ReferenceConnector, are
            // skipped without error.
            var tag = item as FlowLazyTag;
            if (tag != null)
            {
                var refConnector = tag.Visual as ReferenceConnector;
                if (refConnector != null)
                {
                    // Removal matches by delegate, so it detaches what was added only while these
                    // events hold the same subscribers as they did at registration.
                    refConnector.MouseLeftButtonDown -= ReferenceConnector_MouseLeftButtonDown;
                    refConnector.MouseLeftButtonUp -= ReferenceConnector_MouseLeftButtonUp;
                    refConnector.MouseDoubleClick -= ReferenceConnector_MouseDoubleClick;
                    refConnector.MouseEnter -= ReferenceConnector_MouseLeftEnter;
                    refConnector.MouseLeave -= ReferenceConnector_MouseLeftLeave;
                    refConnector.ReferenceConnector_UnRouteMenuItemClickedEvt -= ReferenceConnector_UnRoute;
                    refConnector.MouseRightButtonUp -= ReferenceConnector_MouseRightButtonUp;
                }
            }
        }

        private void RegisterEvent(IList newItems)
        {
            foreach (var item in newItems)
            {
                RegisterRefConnectorEvent(item);
            }
        }

        private void RegisterRefConnectorEvent(object item)
        {
            var tag = item as FlowLazyTag;
            if (tag != null)
            {
                var refConnector = tag.Visual as ReferenceConnector;
                if(refConnector != null)
                {
                    // Each subscription passes the connector's event on to the handlers of the
                    // matching view-model event; MouseEnter and MouseLeave map to the LeftEnter
                    // and LeftLeave names.
                    refConnector.MouseLeftButtonDown += ReferenceConnector_MouseLeftButtonDown;
                    refConnector.MouseLeftButtonUp += ReferenceConnector_MouseLeftButtonUp;
                    refConnector.MouseEnter += ReferenceConnector_MouseLeftEnter;
                    refConnector.MouseLeave += ReferenceConnector_MouseLeftLeave;
                    refConnector.MouseDoubleClick += ReferenceConnector_MouseDoubleClick;
                    refConnector.ReferenceConnector_UnRouteMenuItemClickedEvt += ReferenceConnector_UnRoute;
                    refConnector.MouseRightButtonUp += ReferenceConnector_MouseRightButtonUp;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The channel is released only on explicit disposal, and only while a WPF Application
            // exists. After that, the guarded properties return false, an empty string or null.
            if(disposing)
            {
                if (Application.Current != null)
                {
                    _lazyParent = null;
                }
            }
        }
        public ERoutableType RoutableType
        {
            get
            {
                if (_lazyParent == null)
                    return (ERoutableType)int.MaxValue;
                return _lazyParent.RoutableType;
            }
        }

        public bool AssignedGatingGroup
        {
            get
            {
                return _lazyParent != null && _lazyParent.AssignedGatingGroup;
            }
        }

        public string AssignedGatingGroupName
        {
            get
            {
                if (_lazyParent == null)
                    return string.Empty;
                return _lazyParent.AssignedGatingGroupName;
            }
        }

        public GatingGroupAssignmentState AssignmentState
        {
            get
            {
                if (AssignedGatingGroup)
                    return GatingGroupAssignmentState.Assigned;
                else
                    return GatingGroupAssignmentState.Unassigned;
            }
        }

        public bool CanShowRemoveFromGatingGroupMenu => _lazyParent.CanShowGatingGroupItemContextMenu;
        public FlowLazyTag MicRef
        {
            get
            {
                // These getters return null once the channel is released.
                // RegisterReferenceConnectorEvent uses StandardRefs and CustomRefs directly, so it
                // needs a live channel.
                if (_lazyParent != null)
                    return _lazyParent.MicRef;
                return null;
            }
        }
        public FlowObservableCollection<FlowLazyTag> StandardRefs
        {
            get
            {
                if (_lazyParent != null)
                    return _lazyParent.StandardRefs;
                return null;
            }
        }
        public FlowObservableCollection<FlowLazyTag> CustomRefs
        {
            get
            {
                if (_lazyParent != null)
                    return _lazyParent.CustomRefs;
                return null;
            }
        }
        #region IJBNode
        public bool HasInputConnector
        {
            get
            {
                return _lazyParent != null && _lazyParent.HasInputConnector;
            }
        }
        public bool HasLeftContent
        {
            get
            {
                // A line-input channel never reports left content, so its left corners stay
                // rounded.
                return _lazyParent != null && _lazyParent.LineInput == false && _lazyParent.HasLeftContent;
            }
        }

        public bool SupportGatingGroup
        {
            get
            {
                return _lazyParent != null && _lazyParent.SupportGatingGroup;
            }
        }
        public bool SupportMicReference
        {
            get
            {
                // Huddle mode turns mic reference support off whatever the channel itself reports.
                return _lazyParent != null && !_lazyParent.IsOnHuddleMode && _lazyParent.SupportMicReference;
            }
        }
        public bool HasRightContent
        {
            get
            {
                return _lazyParent != null && _lazyParent.HasRightContent;
            }
        }
        public bool HasOutputConnector
        {
            get
            {
                return _lazyParent != null && _lazyParent.HasOutputConnector;
            }
        }
        #endregion
        #region IJBDesign
        public void UpdateVisualDesign()
        {
            // Every corner starts at radius 3; left content squares the left corners and right
            // content squares the right ones. Example: a line-input channel with right content
            // gives CornerRadius(3, 0, 0, 3).
            var leftTopRadius = 3.0;
            var rightTopeRadius = 3.0;
            var rightBottomRadius = 3.0;
            var leftBottomRadius = 3.0;

            if (HasLeftContent && _lazyParent.LineInput == false)
                leftTopRadius = leftBottomRadius = 0;
            if (HasRightContent)
                rightBottomRadius = rightTopeRadius = 0;
            this.BodyCornerRadius = new CornerRadius(leftTopRadius, rightTopeRadius, rightBottomRadius, leftBottomRadius);
        }
        #endregion

        #region IJBShared
        public bool HasPencilEditButton
        {
            get
            {
                // Unlike the camera, the pencil button here follows the wrapped channel.
                return _lazyParent != null && _lazyParent.HasPencilEditButton;
            }
        }

        public bool HasFocus
        {
            get
            {
                return _lazyParent.HasFocus;
            }
            set
            {
                // Writes are dropped once the channel has been released.
                if (_lazyParent == null)
                    return;
                _lazyParent.HasFocus = value;
            }
        }

        public bool IsNameInEditMode
        {
            get
            {
                if (_lazyParent == null)
                    return false;
                return _lazyParent.IsNameInEditMode;
            }
        }

        #endregion

        public override UIElement CreateVisual()
        {
            // The visual gets this view model as its DataContext, so its bindings and the
            // forwarded connector events go through this object.
            return new FVChannel() { DataContext = this };
        }

        #region IJBChildEvent
        public void RegisterChildEvents()
        {
            RegisterReferenceConnectorEvent();
        }

        public void UnregisterChildEvents()
        {
            UnregisterReferenceConnectorEvent();
        }
        #endregion

        public bool IsIconVisible
        {
            get
            {
                return _isIconVisible;
            }
            set
            {
                // This is a plain field that raises no PropertyChanged, so a bound visual is not
                // told about later assignments.
                _isIconVisible = value;
            }
        }

        public bool IsShowBMA360SRAssociation => _lazyParent.IsShowBMA360SRAssociation;

        public string OriginalName => this._lazyParent?.OriginalName;

        public string PhysCompName => this._lazyParent?.PhysCompName;

        public string LowerCaseOriginalName
        {
            get
            {
                // The name is lowercased with the invariant culture; a missing name gives an empty
                // string rather than null.
                if (OriginalName != null)
                    return OriginalName.ToLowerInvariant();
                return string.Empty;
            }
        }
        public string LowerCasePhysCompName
        {
            get
            {
                if (PhysCompName != null)
                    return PhysCompName.ToLowerInvariant();
                return string.Empty;
            }
        }
        public CornerRadius BodyCornerRadius
        {
            get
            {
                return _bodyCornerRadius;
            }
            private set
            {
                _bodyCornerRadius = value;
                // The notification lets the visual redraw its corners each time UpdateVisualDesign
                // assigns a new value.
                RaisePropertyChanged("BodyCornerRadius");
            }
        }

        public bool IsEditingReferenceEnabled => _lazyParent.IsEditingReferenceEnabled;

        public bool LineInput => _lazyParent.LineInput;
        public bool IsThisViolationNode => _lazyParent.IsThisViolationNode;
        public string RootFlowID => this._lazyParent.RootFlowID;

        public FlowLazyChannel LazyParent
        {
            get
            {
                return _lazyParent;
            }

            set
            {
                // Swapping the wrapped channel neither moves the reference-connector handlers nor
                // recomputes BodyCornerRadius; the handlers stay on the previous channel's tags
                // and collections.
                _lazyParent = value;
            }
        }
    }
}
