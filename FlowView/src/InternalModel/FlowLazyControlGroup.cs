/*
 * Models a group that gathers nodes under one visual without taking part in routing, and keeps its
 * members sorted by name. Adding or removing a member goes through the base group first and then
 * raises change notices for the member-related bindings. The view model and visual are built once,
 * on first request, and reused after that.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using RmrProtocol_V10;
using FlowView.ChannelView;
using FlowView.ChannelViewModel;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.Manager;
using FlowView.Manager.FVEffect;
using static Common.Utahsystem;

namespace FlowView.InternalModel
{
    public class FlowLazyControlGroup : FlowLazyGroup
    {
        #region Construction & Destruction
        public FlowLazyControlGroup(uint id, string name, FlowTypes flowType,
            ERoutableType routableType, uint subroomID, Manager.FVObjectSize.ObjectBound objectBound) :
            base(id, name, flowType, routableType, subroomID, objectBound)
        {
        }
        #endregion

        #region FlowVisual Overridden Properties & Methods
        /// <summary>
        /// Routes never attach to this group, so GetConnector throws and UpdateConnectorPoint does
        /// nothing.
        /// </summary>
        public override bool CanRoute
        {
            get { return false; }
        }

        #endregion

        #region ControlGroup Specific Properties & Methods
        public bool IsMouseInMemberList
        {
            get
            {
                // Gives false until the visual exists, and also when the visual is not an
                // FVControlGroup.
                var cgVM = _visual as FVControlGroup;
                return cgVM != null ? cgVM.IsMouseInMemberListBox : false;
            }
        }
        #endregion

        public override double PredictedMemberHeight => 20;

        #region FlowGroup Overridden Methods
        public override UIElement CreateVisual()
        {
            // Only the first call builds the view model and visual; later calls return the same
            // visual.
            lock (rp)
            {
                if (_visual == null)
                {
                    _viewModel = new FlowControlGroupVM(this);
                    _visual = _viewModel.CreateVisual();
                }
                return _visual;
            }
        }

        public override Point GetConnector()
        {
            throw new NotSupportedException();
        }

        public override void UpdateConnectorPoint()
        {
            // No action defined because control group cannot have routes as of now.
        }

        public override void AddMember(FlowLazyNode node)
        {
            base.AddMember(node);
            // Sorting runs after the base adds the node, so the new member is already in name
            // order when the bindings refresh.
            SortMembersAlphabetically();
            UpdateUI();
        }
        public override void RemoveMember(FlowLazyNode node)
        {
            base.RemoveMember(node);
            UpdateUI();
        }

        public void RemoveMembers(List<FlowLazyNode> nodes)
        {
            // Each node goes through RemoveMember, so the bindings refresh once per node rather
            // than once for the whole list.
            nodes.ForEach(RemoveMember);
        }

        public override void Deselect()
        {
            // After the base deselect, the view model, if there is one, also clears the selection
            // of individual members.
            base.Deselect();

            (_viewModel as FlowControlGroupVM)?.DeselectAllMembers();
        }

        protected void UpdateUI()
        {
            // Raises change notices for the three member-related properties so the bound views
            // read them again.
            RefreshUI("HasMember");
            RefreshUI("Members");
            RefreshUI("MemberCount");
        }
        #endregion
    }
}
