/*
 * Tracks what is selected in the flow view (channels, groups, gating groups and several route
 * kinds) and answers whether the properties and select-all-members commands are available. Each
 * select method sets IsSelected on the view model and adds it to the matching collection, keyed by
 * id where a dictionary is used. Selecting a group can cascade to its on-screen member routes and
 * channels, and from each newly selected channel to its shown reference tags.
 */
using System;
using System.Linq;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.Manager.Request;
using MibeVel.Manager.Tag;

namespace MibeVel.Manager
{
	public partial class FlowManager{
        
        internal bool CanShowPropertiesCommand()
        {
            // Any selected gating group is enough. Otherwise this needs selected routes that allow
            // properties, a selected channel whose type supports properties, or a supported group
            // that has members.
            if (_selectedGatingGroups.Count > 0) return true;
            if (CanShowRouteProperties()) return true;
            foreach (var item in _selectedChannels.Values)
            {
                if (FlowFactory.Instance.IsPropertiesSupport(item.RoutableType)) return true;
            }
            
            foreach (var item in _selectedGroups.Values)
            {
                if (FlowFactory.Instance.IsPropertiesSupport(item.RoutableType) && item.HasMember()) return true;
            }
            return false;
        }

        internal void ShowProperties()
        {
            // Both request states are reset before the panel is expanded and annotation editing is
            // turned off.
            FlowRequestStateHandling.Instance.ResetFvAction(true);
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            _parent.IsExpanded = true;
            _parent.IsModifyingAnnotation = false;
        }

        internal void UpdateProperties()
        {
            // The properties are refreshed only while the panel is expanded.
            if (_parent.IsExpanded)
            {
                _parent.ShowProperties();
            }
        }

        internal bool CanShowRouteProperties()
        {
            // Returns false when no route is selected. Any mixed route group, or any group route
            // whose group is a gating group, blocks the whole selection. For example, one channel
            // route plus one gating-group route gives false.
            if (_selectedRoutes.Count==0 && _selectedRouteGroupGroups.Count==0 && _selectedRouteGroupChannels.Count==0) return false;
            foreach (var route in _selectedRouteGroupGroups)
            {
                if (route.ViewableType == ViewableRouteType.MixRouteGroup) return false;
                if (route.InputGroup.FlowType == FlowTypes.GatingGroup) return false;
            }
            foreach (var route in _selectedRouteGroupChannels)
            {
                if (route.ViewableType == ViewableRouteType.MixRouteGroup) return false;
                if (route.Group.FlowType == FlowTypes.GatingGroup) return false;
            }
            return true;
		}

        internal bool CanSelectAllMembersCommand(object e)
        {
            // This applies only when the command argument is a group. It returns true as soon as
            // any member of a selected group or gating group is currently shown.
            if (e as FlowLazyGroupVM != null)
            {
                foreach (var item in _selectedGroups.Values)
                {
                    if (item.HasMember())
                    {
                        foreach (var memberId in item.MemberIds)
                        {
                            if (_resourceChannel.ShowingChannel.Contains(memberId)) return true;
                        }
                    }
                }
                foreach (var item in _selectedGatingGroups.Values)
                {
                    if (item.HasMember())
                    {
                        foreach (var memberId in item.MemberIds)
                        {
                            if (_resourceChannel.ShowingChannel.Contains(memberId)) return true;
                        }
                    }
                }
            }
            return false;
        }

        internal void ExecuteSelectAllMembersCommand()
        {
            // Both request states are reset before each selected group and gating group selects
            // its members.
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            FlowRequestStateHandling.Instance.ResetFvAction(true);
            foreach (var item in _selectedGroups.Values)
            {
                SelectMemberOfGroup(item);

            }
            foreach (var item in _selectedGatingGroups.Values)
            {
                SelectMemberOfGroup(item);
            }
        }

        #region Select object
        internal void SelectChannel(FlowLazyChannelVM channel)
        {
            channel.IsSelected = true;
            // Dictionary.Add throws on a duplicate id, so a channel must not be selected twice
            // this way. SelectMemberOfGroup guards against that with ContainsKey.
            this._selectedChannels.Add(channel.Id, channel);
        }

        /// <summary>
        /// Since selected a channel, select all Tags (that related to channels after it) and their Refference Tags
        /// </summary>
        /// <param name="channel"></param>
        internal void SelectCurrentTagsAndTheirReferencesWhenSelectingParentChannel(FlowLazyChannelVM channel)
        {
            // Covers the input reference, the default output and four custom outputs. Each shown
            // tag is updated through the adapter for its connector. All six reference objects are
            // dereferenced, so none may be null.
            if (channel.InputReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.InputVerticalConnector).UpdateRefRouteWhenSelecting(channel);
            }
            if (channel.OutputDefaultReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.OutputDefaultVerticalConnector).UpdateRefRouteWhenSelecting(channel);
            }
            if (channel.OutputCustom1ReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.OutputCustomVerticalConnector1).UpdateRefRouteWhenSelecting(channel);
            }
            if (channel.OutputCustom2ReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.OutputCustomVerticalConnector2).UpdateRefRouteWhenSelecting(channel);
            }
            if (channel.OutputCustom3ReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.OutputCustomVerticalConnector3).UpdateRefRouteWhenSelecting(channel);
            }
            if (channel.OutputCustom4ReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.OutputCustomVerticalConnector4).UpdateRefRouteWhenSelecting(channel);
            }
        }

        internal void SelectRouteItem(FlowAbstractRouteVM item)
        {
            item.IsSelected = true;
            // The route goes into a collection chosen by FlowType. Any type not listed is treated
            // as a group member route.
            if (item.FlowType == FlowTypes.InternalRouteChannel)
            {
                _selectedRoutes.Add((FlowRouteVM)item);
            }
            else if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
            {
                this._selectedRouteGroupGroups.Add((FlowRouteGroupGroupExVM)item);
            }
            else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
            {
                this._selectedRouteGroupChannels.Add((FlowRouteGroupChannelExVM)item);
            }
            else if (item.FlowType == FlowTypes.ReferentRoute)
            {
                this._selectedRouteRefs.Add((FlowReferentRouteVM)item);
            }
            else
            {
                this._selectedRouteGroupMembers.Add(item as FlowRouteGroupMemberVM);
            }
        }

        internal void SelectRouteGroupMember(FlowRouteGroupMemberVM route)
        {
            route.IsSelected = true;
            this._selectedRouteGroupMembers.Add(route);
        }

        internal void SelectGroup(FlowLazyGroupVM group, bool withMember)
        {
            group.IsSelected = true;
            // Gating groups are kept apart from ordinary groups. Add throws if the id is already
            // selected.
            if (group.FlowType == FlowTypes.GatingGroup)
            {
                this._selectedGatingGroups.Add(group.Id, group);
            }
            else
            {
                this._selectedGroups.Add(group.Id, group);
            }
            if (withMember)
            {
                SelectMemberOfGroup(group);
            }
        }

        private void SelectMemberOfGroup(FlowLazyGroupVM group)
        {
            foreach (FlowRouteGroupMemberVM item in group.RouteMembers.Values)
            {
                // Only members shown on the GUI are selected. The Contains checks keep duplicates
                // out, and only newly added member channels get their reference tags selected.
                if (item.IsOnGUI && !this._selectedRouteGroupMembers.Contains(item))
                {
                    item.IsSelected = true;
                    this._selectedRouteGroupMembers.Add(item);
                }
                if (item.MemberChannel.IsOnGUI && !this._selectedChannels.ContainsKey(item.MemberChannel.Id))
                {
                    item.MemberChannel.IsSelected = true;
                    this._selectedChannels.Add(item.MemberChannel.Id, item.MemberChannel);
                    SelectCurrentTagsAndTheirReferencesWhenSelectingParentChannel(item.MemberChannel);
                }
            }
        }

        /// <summary>
        /// Unselects the member routes of the group and their member channels.
        /// </summary>
        /// <param name="group"></param>
        private void UnSelectMemberOfGroup(FlowLazyGroupVM group)
        {
            // Unlike selection, this clears every member whether or not it is on the GUI. Removing
            // an entry that is not present does nothing. Reference tags are not touched.
            foreach (FlowRouteGroupMemberVM item in group.RouteMembers.Values)
            {
                item.IsSelected = false;
                this._selectedRouteGroupMembers.Remove(item);

                item.MemberChannel.IsSelected = false;
                this._selectedChannels.Remove(item.MemberChannel.Id);
            }
        }
        #endregion
    }
}
