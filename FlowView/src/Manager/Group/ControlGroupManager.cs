using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common;
using Common.Dialogs;
using ConsolePreferences.Properties;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Utilities;
using Model;
using RmrProtocol_V10;

namespace FlowView.Manager.Group
{
    /// <summary>
    /// Holds routable types for legal checking.
    /// </summary>
    public class GroupMaterial
    {
        /// <summary>
        /// Shared flags for the legal checks on group edits; Reset returns every one to its
        /// default.
        /// </summary>
        public bool IsExistedMemberChannel;
        public IEnumerable<FlowLazyRoutingGroupMemberChannel> LazyMembersHolder;
        public bool LastActionIsCopyToGroup;
        public bool ExecutedRemoveFromAllGroup;
        public bool ForceRefineMemberLine;
        public bool IsRunningLegalFlow;
        public bool AddMemberToGroupFromResourceBar;
        public bool AddingMemberToGroup;

        /// <summary>
        /// Resets to the default value.
        /// </summary>
        internal void Reset()
        {
            LastActionIsCopyToGroup = false;
            IsExistedMemberChannel = false;
            LazyMembersHolder = null;
            ExecutedRemoveFromAllGroup = false;
            ForceRefineMemberLine = false;
            IsRunningLegalFlow = false;
            AddMemberToGroupFromResourceBar = false;
            AddingMemberToGroup = false;
        }
    }
    /// <summary>
    /// Add and delete control groups to and from 
    /// the routable list inside both physical room 
    /// and composite route.
    /// </summary>
    public class ControlGroupManager: IDisposable
    {
        private PhysicalRoom _physicalRoom;
        private CompositeNode _compositeNode;
        private CompositeRoute _compositeRoute;
        public Func<string, uint, FlowTypes, FlowRouteMembership> CreateRouteMembership { get; set; }

        public ControlGroupManager(PhysicalRoom physicalRoom,
            CompositeNode compositeNode,
            CompositeRoute compositeRoute)
        {
            _physicalRoom = physicalRoom;
            _compositeNode = compositeNode;
            _compositeRoute = compositeRoute;
        }

        public void Dispose()
        {
        }

        #region Add Remove Members
        /// <summary>
        /// Adds a member to this control group object.
        /// </summary>
        /// <param name="group">Lazy source control group object.</param>
        /// <param name="member">Lazy routable member object.</param>
        public void AddMember(FlowLazyControlGroup group, FlowLazyNode member)
        {
            // Check fist
            if (!FVExtension.IsPropertiesSupported(member.RoutableType, out Type type))
            {
                return;
            }
            // An empty group with no type takes the type of its first member.
            if (group.RoutableType == ERoutableType.Unknown && !group.HasChild())
            {
                group.RoutableType = member.RoutableType;
            }
            if (group.RoutableType == member.RoutableType)
            {
                group.AddMember(member);
                FlowRouteMembership membership = CreateRouteMembership(group.FlowID, member.ID, FlowTypes.MemberShip);
                _compositeRoute.AddRoute(membership);
            }
        }
        /// <summary>
        /// Adds a member to this control group object.
        /// </summary>
        /// <param name="group">Lazy control group object to which member should be added.</param>
        /// <param name="memberID">Lazy routable member object to being added in.</param>
        public void AddMember(FlowLazyControlGroup group, uint memberID)
        {
            Common.Interfaces.IRoutable member = _physicalRoom.GetIRoutableObject(memberID);
            // A member ID unknown to the physical room gives null here and throws.
            FlowLazyNode lazyMember = _compositeNode.GetNode(member.ID, FVExtension.ConvertToFlowType(member.RoutableType));
            AddMember(group, lazyMember);
        }
        /// <summary>
        /// Add a member to the room control group.
        /// </summary>
        /// <param name="groupID"> id of the current control group</param>
        /// <param name="memberID"> component id of the member</param>
        /// <param name="routableType"> routable type of the member</param>
        public void AddMember(uint groupID, uint memberID, ERoutableType routableType)
        {
            // Check fist
            if (!FVExtension.IsPropertiesSupported(routableType, out Type type))
            {
                return;
            }

            FlowLazyControlGroup group = _compositeNode.GetNode(groupID, FlowTypes.ControlGroup) as FlowLazyControlGroup;
            // The null-conditional operators let a missing or non-control group fall through with
            // no change.
            if (group?.RoutableType == ERoutableType.Unknown && !group.HasChild())
            {
                group.RoutableType = routableType;
            }
            if (group?.RoutableType == routableType)
            {
                _physicalRoom.AddMemberToGroup(groupID, memberID);
            }
        }

        /// <summary>
        /// Adds member to the control group object.
        /// </summary>
        /// <param name="groupID">Control group id.</param>
        /// <param name="memberIDs">Member ids.</param>
        /// <param name="routableType">Type of member routable objects.</param>
        public void AddMembers(uint groupID, List<uint> memberIDs, ERoutableType routableType)
        {
            // Checks type first
            if (!FVExtension.IsPropertiesSupported(routableType, out Type type))
            {
                return;
            }

            FlowLazyControlGroup group = _compositeNode.GetNode(groupID, FlowTypes.ControlGroup) as FlowLazyControlGroup;
            if (group?.RoutableType == ERoutableType.Unknown && !group.HasChild())
            {
                group.RoutableType = routableType;
            }

            // Each ID is checked again by the single-member overload, and one with the wrong type
            // is skipped without notice.
            memberIDs.ForEach(id => AddMember(groupID, id, routableType));
        }
        /// <summary>
        /// Adds the channels to the control group.
        /// </summary>
        /// <param name="controlGroupID">The control group id.</param>
        /// <param name="group">The group channels.</param>
        public void AddMembers(uint controlGroupID, FlowLazyRoutingGroup group)
        {
            // Check first.
            if (!FVExtension.IsPropertiesSupported(group.RoutableType, out Type type))
            {
                return;
            }

            FlowLazyControlGroup controlGroup = _compositeNode.GetNode(controlGroupID, FlowTypes.ControlGroup) as FlowLazyControlGroup;
            if (controlGroup?.RoutableType == ERoutableType.Unknown && !controlGroup.HasChild())
            {
                controlGroup.RoutableType = group.RoutableType;
                // The first routing group added to an untyped empty control group passes its
                // routable type on to the physical room copy too.
                _physicalRoom.CopyRoutableTypeFromRoutingGroup(controlGroupID, group.ID);
            }
            group.MemberIds.ForEach(id => AddMember(controlGroupID, id, group.RoutableType));
        }

        /// <summary>
        /// Removes member from the control group object.
        /// </summary>
        /// <param name="group">Lazy source control object.</param>
        /// <param name="member">Lazy routable object.</param>
        public void RemoveMember(FlowLazyControlGroup group, FlowLazyNode member)
        {
            // Members whose type differs from the group's are skipped.
            if (group.RoutableType == member.RoutableType)
            {
                // The membership route ID is rebuilt from the group and member IDs, so it must
                // match the one made when the member was added.
                string flowID = FlowViewID.GenerateFlowID(group.ID, member.ID, FlowTypes.MemberShip);
                FlowRoute flowRoute = _compositeRoute.GetRouteItem(flowID, FlowTypes.MemberShip);
                // The route is unrouted before it is removed from the composite route; its absence
                // throws, since GetRouteItem's result is used without a check.
                flowRoute.UnRoute();
                _compositeRoute.RemoveRoute(flowRoute);
                group.RemoveMember(member);
            }
        }

        /// <summary>
        /// Removes routable members from the control group.
        /// </summary>
        /// <param name="members"> list of routable members</param>
        /// <param name="groupID"> id of control group</param>
        public void RemoveMembers(List<FlowLazyNode> members, uint groupID)
        {
            FlowLazyNode group = _compositeNode.GetNode(groupID, FlowTypes.ControlGroup);
            if (group is FlowLazyControlGroup controlGroup)
            {
                members.ForEach(member => RemoveMember(controlGroup, member));
            }
        }

        /// <summary>
        /// Removes member from control group.
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="memberID"></param>
        public void RemoveMember(uint groupID, uint memberID)
        {
            _physicalRoom.RemoveMemberFromGroup(groupID, memberID);
        }
        /// <summary>
        /// Removes members from the group
        /// </summary>
        /// <param name="groupID">Control group id.</param>
        /// <param name="memberIDs">Member ids.</param>
        /// <param name="routableType">Type of routable member.</param>
        public void RemoveMembers(uint groupID, List<uint> memberIDs, ERoutableType routableType, bool allMembers = false)
        {
            List<FlowLazyNode> members = memberIDs.ConvertAll(id => _compositeNode.GetNode(id, FVExtension.ConvertToFlowType(routableType)));
            ComponentGroup lazyGroup = _physicalRoom.GetControlGroup(groupID);
            // Cancelling removes nothing; the removal is all or none.
            if (!ConfirmRemovingMembers(members, allMembers, lazyGroup.Name))
            {
                return;
            }
            memberIDs.ForEach(id => RemoveMember(groupID, id));
        }

        public void RemoveAllMembers(uint groupID)
        {
            ComponentGroup lazyGroup = _physicalRoom.GetControlGroup(groupID);
            // Passes the group's own member list; RemoveMember may change that list while ForEach
            // walks it.
            RemoveMembers(groupID, lazyGroup.MemberIDs, lazyGroup.RoutableType, allMembers:true);
        }

        private static bool ConfirmRemovingMembers(IReadOnlyCollection<FlowLazyNode> members, bool allMembers, string groupName)
        {
            // Removing a single member, or none, needs no confirmation.
            if (!allMembers && members.Count <= 1)
            {
                return true;
            }

            string caption = CommonResources.Properties.Resources.RemoveFromControlGroup;
            string message = allMembers ?
                string.Format(CommonResources.Properties.Resources.ConfirmRemoveAllMembers, groupName) :
                CommonResources.Properties.Resources.ConfirmRemoveFromGatingGroup;
            // This setting controls whether the prompt appears; when it is off, removal goes ahead
            // without asking.
            bool isCheckBoxChecked = Settings.Default.ShowDeallocateObjectsPossible;
            if (!isCheckBoxChecked)
            {
                return true;
            }

            MessageBoxResult dialogResult = C1MessageBox.Show(message, caption, 
                MessageBoxButton.OKCancel, MessageBoxImage.Exclamation, ref isCheckBoxChecked);
            // If the box is still checked the setting is unchanged, so only clearing it is saved.
            if (isCheckBoxChecked)
            {
                return dialogResult == MessageBoxResult.OK;
            }

            // Turning the prompt off is saved right away so later removals do not ask again.
            Settings.Default.ShowDeallocateObjectsPossible = isCheckBoxChecked;
            Settings.Default.Save();
            return dialogResult == MessageBoxResult.OK;
        }
        #endregion
    }
}
