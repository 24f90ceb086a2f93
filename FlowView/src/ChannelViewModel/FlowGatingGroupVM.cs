using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using FlowView.ChannelView;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Utilities;
using RmrProtocol_V10;
using Slf;
using Common = Common.Utahsystem;

namespace FlowView.ChannelViewModel
{
    /// <summary>
    /// This is the view model of a gating group node. It carries the same rules as the control
    /// group, plus camera-based assignment.
    /// </summary>
    public class FlowGatingGroupVM : FlowNodeVMBase, IFlowRenamable, IFocusable, IFlowPropertyChanged
    {
        private FlowLazyGroup _parent;
        public delegate void FlowGatingGroupDeselectAllMembersDelegate();
        public event FlowGatingGroupDeselectAllMembersDelegate OnDeselectAllMembersEvt;

        /// <summary>
        /// This is null when the parent is not a gating group, so anything that reads through Model
        /// then throws.
        /// </summary>
        private FlowLazyGatingGroup Model => _parent as FlowLazyGatingGroup;

        public bool IsExpanded
        {
            get { return _parent.IsExpanded; }
            set
            {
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
        /// Gets the name of this gating group.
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
            get { return PhysCompName.ToLowerInvariant(); }
        }

        /// <summary>
        /// True if the routing group is in focus, false otherwise.
        /// </summary>
        public bool HasFocus { get; set; }

        /// <summary>
        /// Gets the number of channels this gating group has.
        /// </summary>
        public int MemberCount
        {
            get { return _parent.Members.Count; }
        }

        /// <summary>
        /// Gets if the gating group has members.
        /// </summary>
        public bool HasMember
        {
            get { return _parent.Members.Count > 0; }
        }

        /// <summary>
        /// Gets if the gating group has associated camera/s.
        /// </summary>
        public bool HasAssociatedCameras
        {
            get { return Model.HasAssociatedCameras; }
        }

        /// <summary>
        /// Gets an enumeration value to determine the assignment state of this gating group.
        /// </summary>
        public GatingGroupAssignmentState AssignmentState
        {
            get
            {
                // A group counts as assigned as soon as it has either members or associated
                // cameras. Only when it has neither is it unassigned.
                if (!HasMember && !HasAssociatedCameras)
                {
                    return GatingGroupAssignmentState.Unassigned;
                }
                else
                {
                    return GatingGroupAssignmentState.Assigned;
                }
            }
        }

        /// <summary>
        /// The collection of members.
        /// </summary>
        public FlowObservableCollection<FlowLazyNode> Members
        {
            get => _parent.Members;
        }

        /// <summary>
        /// Shows/Hides "Remove from Gating Group" context menu item based on in control or test mode
        /// </summary>
        public bool CanShowRemoveFromGatingGroupMenu
        {
            get
            {
                return _parent.CanShowRemoveFromGatingGroupMenu;
            }
        }

        public FlowGatingGroupVM(FlowLazyGroup parent) : base(parent)
        {
            _parent = parent;
            // A group that has no members starts collapsed.
            _parent.CollapseIfEmpty();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The parent is released only on an explicit dispose while the application is alive.
            if (disposing && Application.Current != null)
            {
                _parent = null;
            }
        }

        public override UIElement CreateVisual()
        {
            return new FVGatingGroup
            {
                DataContext = this
            };
        }

        /// <summary>
        /// Invokes the deselect all members event.
        /// </summary>
        public void DeselectAllMembers()
        {
            OnDeselectAllMembersEvt?.Invoke();
        }
    }
}
