using FlowView.InternalModel;
using FlowView.Manager.FVConfig;
using FlowView.Interfaces;
using FlowView.Utilities;
using RmrProtocol_V10;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using FlowView.ChannelView;
using Slf;

namespace FlowView.ChannelViewModel
{
    /// <summary>
    /// This is the view model of a control group node. Most state is read straight from the shared
    /// lazy group.
    /// </summary>
    public class FlowControlGroupVM : FlowNodeVMBase, IFlowRenamable, IFocusable, IFlowPropertyChanged
    {
        private FlowLazyGroup _parent;
        public delegate void FlowControlGroupDeselectAllMembersDelegate();
        public event FlowControlGroupDeselectAllMembersDelegate OnDeselectAllMembersEvt;

        public FlowControlGroupVM(FlowLazyGroup parent) : base(parent)
        {
            _parent = parent;
            // A group that has no members starts collapsed, so an empty expanded frame is never
            // drawn.
            _parent.CollapseIfEmpty();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The parent reference is dropped only on an explicit dispose while the application is
            // still running. Any member read after that throws.
            if (disposing && Application.Current != null)
            {
                _parent = null;
            }
        }

        /// <summary>
        /// XPT1 or XPT2
        /// </summary>
        public ERoutableType RoutableType
        {
            get { return _parent.RoutableType; }
        }

        public bool IsExpanded
        {
            get { return _parent.IsExpanded; }
            set
            {
                // The lazy group is written only on a real change, so setting the same value does
                // not re-trigger any work that hangs off the write.
                if (_parent.IsExpanded != value)
                {
                    _parent.IsExpanded = value;
                }
            }
        }

        public bool IsNameInEditMode
        {
            get { return _parent.IsNameInEditMode; }
        }

        public string Name
        {
            get { return _parent.OriginalName; }
        }

        /// <summary>
        /// Gets the name of this control group.
        /// </summary>
        public string OriginalName
        {
            get { return _parent.OriginalName; }
        }

        public string PhysCompName
        {
            get { return _parent?.PhysCompName; }
        }

        /// <summary>
        /// Gets the lower case original name, in order to help cleaning code.
        /// </summary>
        public string LowerCaseOriginalName
        {
            get { return OriginalName.ToLowerInvariant(); }
        }

        /// <summary>
        /// Gets the lower case phys comp name, in order to help cleaning code.
        /// </summary>
        public string LowerCasePhysCompName
        {
            // This throws when PhysCompName is null, including after disposal.
            get { return PhysCompName.ToLowerInvariant(); }
        }

        /// <summary>
        /// True if the routing group is in focus, false otherwise.
        /// </summary>
        public bool HasFocus { get; set; }

        /// <summary>
        /// Gets the number of channels this control group has.
        /// </summary>
        public int MemberCount
        {
            get { return _parent.Members.Count; }
        }

        /// <summary>
        /// Gets if the control group has members.
        /// </summary>
        public bool HasMember
        {
            get { return _parent.Members.Count > 0; }
        }

        /// <summary>
        /// The collection of members.
        /// </summary>
        public FlowObservableCollection<FlowLazyNode> Members
        {
            get => _parent.Members;
        }

        /// <summary>
        /// True while Exclusive => Set (EditMode).
        /// False while Exclusive => Test (ControlMode).
        /// </summary>
        public bool CanShowRemoveFromControlGroupMenu
        {
            get
            {
                // The remove item is offered in every mode except control and test mode.
                return FlowConfigManager.Instance.ActiveEditMode != EEditMode.Runtime
                    && FlowConfigManager.Instance.ActiveEditMode != EEditMode.MacroRecord;
            }
        }

        public override UIElement CreateVisual()
        {
            return new FVControlGroup
            {
                DataContext = this
            };
        }

        /// <summary>
        /// Invokes the deselect all members event.
        /// </summary>
        public void DeselectAllMembers()
        {
            // Listeners are optional; with no subscribers this does nothing.
            OnDeselectAllMembersEvt?.Invoke();
        }
    }
}
