/*
 * Wraps a FlowLazyTag as a bindable view model, forwarding almost every property to that parent.
 * The visual it exposes is the parent's; CreateVisual builds a ReferenceConnector bound to this
 * object. Selection, dimming and highlighting calls are no-ops, and every bound is an empty Rect.
 * RefreshUI and RaiseFlowPropertyChanged both end in RaisePropertyChanged with the caller's member
 * name. Once disposal clears the parent, the forwarding members throw NullReferenceException.
 */
using FlowView.ChannelView;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.ViewModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace FlowView.ChannelViewModel
{
    public class FlowTagVM : SimpleViewModelBase, IFlowVisual, IFlowSelectable, IFlowPropertyChanged, IFlowIdAble
    {
        private FlowLazyTag _lazyParent;

        public FlowTagVM(FlowLazyTag flowLazyTag) { this._lazyParent = flowLazyTag; }

        /// <summary>
        /// Visual and CreateVisual differ. Visual returns the parent's element, while each
        /// CreateVisual call makes a new connector whose DataContext is this view model.
        /// </summary>
        public UIElement Visual { get { return this._lazyParent.Visual; } }
        public UIElement CreateVisual() { return new ReferenceConnector() { DataContext = this }; }
        public void DisposeThumbnail() { }
        public void DisposeVisual() { }

        /// <summary>
        /// With CallerMemberName, calling RefreshUI() inside a property getter or setter raises a
        /// change for that property's name.
        /// </summary>
        public void RefreshUI([CallerMemberName] string propertyName = "")
        { 
            RaiseFlowPropertyChanged(propertyName);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // The parent link is dropped only on explicit disposal while a WPF Application
                // exists; otherwise the reference stays set.
                if (Application.Current != null)
                {
                    this._lazyParent = null;
                }
            }
        }

        /// <summary>
        /// These calls are accepted but change nothing; selection and highlight state are read from
        /// the parent instead.
        /// </summary>
        public void Select() { }
        public void Deselect() { }
        public void Dim(double opacityLevel) { }
        public void Highlight() { }
        public void Unhighlight() { }

        public void RaiseFlowPropertyChanged([CallerMemberName] string propertyName = "")
        {
            RaisePropertyChanged(propertyName);
        }

        public FlowLazyTag LazyParent { get { return this._lazyParent; } }

        #region IFlowSelectable
        public bool IsSelected
        {
            get
            {
                return this._lazyParent.IsSelected;
            }
        }

        public string TagName { get { return this._lazyParent.TagName; } }
        public string FlowID { get { return this._lazyParent.FlowID; } }
        public bool IsHighLightedOrSelected
        {
            // This is true if the parent is either highlighted or selected.
            get { return this._lazyParent.IsHighlighted() || this._lazyParent.IsSelected; }
        }
        public uint ID
        {
            get { return this._lazyParent.ID; }
        }
        public FlowTypes FlowType
        {
            get { return this._lazyParent.FlowType; }
        }
        public bool IsAssigned
        {
            get
            {
                return this._lazyParent.IsAssigned;
            }
        }

        public bool IsEnabledContextMenu
        {
            get
            {
                // The context menu is enabled only if the parent allows it, the parent is not
                // locked, and the global edit mode is not Runtime.
                return this._lazyParent.IsEnabledContextMenu && !this._lazyParent.IsLocking && FlowView.Manager.FVConfig.FlowConfigManager.Instance.ActiveEditMode != EEditMode.Runtime;
            }
        }

        public bool IsOnHuddleMode
        {
            get
            {
                return this._lazyParent.IsOnHuddle;
            }
        }

        public string ObjectToolTipInfo
        {
            get
            {
                return this._lazyParent.ObjectToolTipInfo;
            }
        }
        #endregion

        #region IFlowBoundAble

        /// <summary>
        /// All three bounds return an empty Rect at the origin with zero size.
        /// </summary>
        public Rect Bound
        {
            get
            {
                return new Rect();
            }
        }

        public Rect BodyBound
        {
            get
            {
                return new Rect();
            }
        }

        public Rect MarginBound
        {
            get
            {
                return new Rect();
            }
        }

        #endregion

        #region IFlowAreaSelectable
        public bool CanAreaSelectable
        {
            // Both flags are read from and written to the parent, so changes here are visible to
            // anything holding the parent.
            get { return this._lazyParent.CanAreaSelectable; }
            set { this._lazyParent.CanAreaSelectable = value; }
        }

        public bool CanMouseClickSelectable
        {
            get { return this._lazyParent.CanMouseClickSelectable; }
            set { this._lazyParent.CanMouseClickSelectable = value; }
        }
        #endregion

        #region IFlowVisible
        public bool CanDisplay
        {
            get { return this._lazyParent.CanDisplay; }
        }

        public bool IsVisible
        {
            // IsVisible is the parent's; it is read through the IFlowVisual interface.
            get { return ((IFlowVisual)this._lazyParent).IsVisible; }
            set { this._lazyParent.IsVisible = value; }
        }
        #endregion

        public bool IsIndeterminateReference { get { return _lazyParent.IsIndeterminateReference; } }
    }
}
