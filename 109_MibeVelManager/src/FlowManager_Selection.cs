using System;
using System.Linq;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.Manager.Request;

namespace MibeVel.Manager
{
	public partial class FlowManager{
        
        /// <summary>
        /// Gating groups and route properties are checked first. Groups count only when their type
        /// supports properties and they have at least one member, so an empty group never enables
        /// the command.
        /// </summary>
        internal bool CanShowPropertiesCommand()
        {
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

        /// <summary>
        /// Both the FV and user action states are reset before the panel expands, and annotation
        /// editing is turned off.
        /// </summary>
        internal void ShowProperties()
        {
            FlowRequestStateHandling.Instance.ResetFvAction(true);
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            _parent.IsExpanded = true;
            _parent.IsModifyingAnnotation = false;
        }

        /// <summary>
        /// The refresh is skipped while the panel is collapsed.
        /// </summary>
        internal void UpdateProperties()
        {
            if (_parent.IsExpanded)
            {
                _parent.ShowProperties();
            }
        }

        /// <summary>
        /// Returns false when nothing is selected. A single mixed group route or gating-group route
        /// in the selection disables route properties for the whole selection.
        /// </summary>
        internal bool CanShowRouteProperties()
        {
            if (_selectedRoutes.Count==0 && _selectedRouteGroupGroups.Count==0 && _selectedRouteGroupChannels.Count==0) return false;
            foreach (var route in _selectedRouteGroupGroups)
            {
                if (route.ViewableType == ViewableRouteType.MixRouteGroup) return false;
                // For group-to-group routes, only the input group is tested for gating.
                if (route.InputGroup.FlowType == FlowTypes.GatingGroup) return false;
            }
            foreach (var route in _selectedRouteGroupChannels)
            {
                if (route.ViewableType == ViewableRouteType.MixRouteGroup) return false;
                if (route.Group.FlowType == FlowTypes.GatingGroup) return false;
            }
            return true;
		}

        /// <summary>
        /// Only a FlowLazyGroupVM argument can enable this. It is true when any selected plain or
        /// gating group has at least one member that is currently shown.
        /// </summary>
        internal bool CanSelectAllMembersCommand(object e)
        {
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
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            FlowRequestStateHandling.Instance.ResetFvAction(true);
            // Plain groups and gating groups are both passed through SelectMemberOfGroup.
            foreach (var item in _selectedGroups.Values)
            {
                SelectMemberOfGroup(item);

            }
            foreach (var item in _selectedGatingGroups.Values)
            {
                SelectMemberOfGroup(item);
            }
        }
    }
}
