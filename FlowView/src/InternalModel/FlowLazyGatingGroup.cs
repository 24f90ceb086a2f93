/*
 * Holds channels for gating and shows them as a sorted member list. Node adds and removes pass a
 * check against each channel's assigned gating-group name, and rejected nodes are ignored without
 * error. After each accepted change the group raises refreshes for its member-related properties.
 * Its visual and view model are built once, under the base lock, on the first CreateVisual call.
 * It cannot be routed and has no parameterless connector point.
 */
using System;
using System.Windows;
using FlowView.ChannelView;
using FlowView.ChannelViewModel;
using FlowView.Interfaces;
using FlowView.Manager;
using Model;
using RmrProtocol_V10;

namespace FlowView.InternalModel
{
    public class FlowLazyGatingGroup : FlowLazyGroup
    {
        public FlowLazyGatingGroup(
            uint id,
            string name,
            InternalEnumerations.FlowTypes flowType,
            ERoutableType routableType,
            uint subroomID,
            Manager.FVObjectSize.ObjectBound objBound
        )
            : base(id, name, flowType, routableType, subroomID, objBound)
        {
        }

        /// <summary>
        /// Gating groups are never routing endpoints.
        /// </summary>
        public override bool CanRoute => false;
        /// <summary>
        /// False until CreateVisual has produced an FVGatingGroup visual.
        /// </summary>
        public bool IsMouseInMemberList => (_visual as FVGatingGroup)?.IsMouseInMemberListBox == true;
        /// <summary>
        /// Feeds FlowLazyGroup.GetPredictBound: with 3 members the expanded height is 30 + 3 × 20 =
        /// 90.
        /// </summary>
        public override double PredictedMemberHeight => 20;
        /// <summary>
        /// False whenever Kernel has not been set.
        /// </summary>
        public bool HasAssociatedCameras => Kernel != null && Kernel.IsGatingGroupAssociatedWithCamera(ID);
        internal Kernel Kernel { get; set; }

        public override UIElement CreateVisual()
        {
            // The lock makes concurrent first calls build a single view model and visual; later
            // calls return the cached visual.
            lock (rp)
            {
                if (_visual != null)
                {
                    return _visual;
                }

                _viewModel = new FlowGatingGroupVM(this);
                _visual = _viewModel.CreateVisual();

                return _visual;
            }
        }

        public override Point GetConnector()
        {
            // Only the positional GetConnector overload from FlowLazyGroup gives a point for this
            // group.
            throw new NotSupportedException();
        }

        public override void UpdateConnectorPoint()
        {
        }

        #region Member operation

        public override void AddMember(FlowLazyNode node)
        {
            // Only channels that pass CanBeAddedToGroup get in.
            if (!CanBeAddedToGroup(node))
            {
                return;
            }

            base.AddMember(node);
            // Sorting builds a new Members instance after each add, so the list stays ordered by
            // OriginalName.
            SortMembersAlphabetically();
            UpdateUI();
        }

        public void AddMembersOnLoading(System.Collections.Generic.List<FlowLazyNode> nodes)
        {
            // Each node goes through the checked AddMember, so every accepted node re-sorts the
            // list and refreshes the UI.
            nodes.ForEach(AddMember);
        }

        public override void RemoveMember(FlowLazyNode node)
        {
            // A node is removed only when it is a channel assigned to this group by name.
            if (!CanBeRemovedFromGroup(node))
            {
                return;
            }

            base.RemoveMember(node);
            UpdateUI();
        }

        public void RemoveMembers(System.Collections.Generic.List<FlowLazyNode> nodes)
        {
            nodes.ForEach(RemoveMember);
        }

        public override void RemoveAllMembers()
        {
            base.RemoveAllMembers();
            UpdateUI();
        }

        #endregion Member operation

        #region Validation

        protected bool CanBeAddedToGroup(FlowLazyNode node)
        {
            // A channel is accepted when it has no gating group, or when its group name equals
            // this group's OriginalName. A non-channel node, or a channel assigned to another
            // group, is refused.
            FlowLazyChannel channel = node as FlowLazyChannel;
            return channel != null
                && (!channel.AssignedGatingGroup || channel.AssignedGatingGroupName == OriginalName);
        }

        protected bool CanBeRemovedFromGroup(FlowLazyNode node)
        {
            // Both checks must hold, so a non-channel node gives false.
            return (node as FlowLazyChannel)?.AssignedGatingGroup == true
                && (node as FlowLazyChannel)?.AssignedGatingGroupName == OriginalName;
        }

        #endregion Validation

        #region UI Refreshment

        protected void UpdateUI()
        {
            // These four names are refreshed so that bindings re-read the count, the list and the
            // assignment state after a change.
            RefreshUI("HasMember");
            RefreshUI(nameof(Members));
            RefreshUI("MemberCount");
            RefreshUI("AssignmentState");
        }

        public override void Deselect()
        {
            // The view model is null before CreateVisual, and in that case only the base deselect
            // runs.
            base.Deselect();
            (_viewModel as FlowGatingGroupVM)?.DeselectAllMembers();
        }

        #endregion UI Refreshment
    }
}
