/*
 * View model for a camera node. It wraps a FlowLazyCamera and exposes its state to the FVCamera
 * visual that CreateVisual builds and binds to this object. Nearly every property reads through to
 * the wrapped camera. Most of them guard against the camera being null, which happens after
 * disposal, and then return false, an empty string or a fixed value. The constructor copies the
 * camera's original name into EditingName and computes BodyCornerRadius; the change notification
 * on BodyCornerRadius lets the visual square the corners where side content attaches.
 */
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using System;
using System.Windows;
using FlowView.Interfaces;
using FlowView.ChannelView;
using System.Windows.Controls;
using FlowView.Resources;
using FlowView.Manager;
using FlowView.Manager.FVConfig;
using System.Windows.Resources;
using RmrProtocol_V10;
using System.Windows.Markup;

namespace FlowView.ChannelViewModel
{
    public class FlowCameraVM : FlowNodeVMBase, IFlowDesign
    {
        FlowLazyCamera _lazyParent;
        private CornerRadius _bodyCornerRadius;
        bool _isIconVisible = true;

        public FlowCameraVM(FlowLazyCamera lazyCamera) : base(lazyCamera)
        {
            _lazyParent = lazyCamera;
            EditingName = lazyCamera.OriginalName;

            this.UpdateVisualDesign();
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The camera is released only on explicit disposal, and only while a WPF Application
            // exists. After that, the null-guarded properties fall back to their defaults.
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
                // With no camera, the value returned is int.MaxValue cast to the enum rather than
                // a value read from a camera.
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
                // This depends only on AssignedGatingGroup, so a released camera reads as
                // Unassigned.
                if (AssignedGatingGroup)
                    return GatingGroupAssignmentState.Assigned;
                else
                    return GatingGroupAssignmentState.Unassigned;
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
                return _lazyParent != null && _lazyParent.HasLeftContent;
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
                // Huddle mode turns mic reference support off whatever the camera itself reports.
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
        public bool CanShowRemoveFromGatingGroupMenu => _lazyParent.CanShowGatingGroupItemContextMenu;

        #region IJBDesign
        public void UpdateVisualDesign()
        {
            // Every corner starts at radius 3, and a side that has content squares both of its
            // corners. Example: left content only gives CornerRadius(0, 3, 3, 0); content on both
            // sides gives all zeros.
            var leftTopRadius = 3.0;
            var rightTopeRadius = 3.0;
            var rightBottomRadius = 3.0;
            var leftBottomRadius = 3.0;

            if (HasLeftContent)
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
                // A camera never shows the pencil edit button.
                return false;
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
                // Writes are dropped once the camera has been released.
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
            // The visual gets this view model as its DataContext, so its bindings read the
            // properties of this class.
            return new FVCamera() { DataContext = this };
        }

        public bool IsIconVisible
        {
            get
            {
                return _isIconVisible;
            }
            // This is a plain field that raises no PropertyChanged, so a bound visual is not told
            // about later assignments.
            set
            {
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

        /// <summary>
        /// True only while the configuration manager's edit mode is Runtime; the camera itself is
        /// not consulted.
        /// </summary>
        public bool IsConnected => FlowConfigManager.Instance.ActiveEditMode == EEditMode.Runtime;
        public bool IsThisViolationNode => _lazyParent.IsThisViolationNode;
        public string RootFlowID => this._lazyParent.RootFlowID;

        public FlowLazyCamera LazyParent
        {
            get
            {
                return _lazyParent;
            }

            // Replacing the wrapped camera neither recomputes BodyCornerRadius nor raises a
            // property change.
            set
            {
                _lazyParent = value;
            }
        }
    }
}
