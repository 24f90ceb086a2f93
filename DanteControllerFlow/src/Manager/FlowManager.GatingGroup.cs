/*
 * Fills a gating-group properties view model from the manager's currently selected gating groups.
 * LoadGatingGroup sets the title and collects one props object per selected group. It then copies
 * first-mic priority, max mics and NOM from the first of those objects and builds the
 * last-mic-priority choices with their selection. The order matters, because the settings copy and
 * the last-mic list both read ActiveGatingGroupProps, which InitActiveGatingList fills. The panel
 * is editable only with exactly one selected group and a null CommandConsumer on the active
 * config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DanteControllerFlow.ChannelViewModel;
using System.Windows;
using static Common.Utahsystem;

namespace DanteControllerFlow.Manager
{
    public partial class FlowManager
    {
        #region Events/Delegates
        #endregion

        #region Private Member fields

        private static System.Windows.Rect _rectAlign = System.Windows.Rect.Empty;

        #endregion

        #region Public Member fields

        public static readonly bool IsDeveloper = true;

        #endregion

        #region Public methods

        public void LoadGatingGroup(PropertyChannels.ViewModel.FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            InitGroupTitle(flowGatingGroupProps);
            InitActiveGatingList(flowGatingGroupProps);
            // With several groups selected, only the first group's settings are shown. With none,
            // the view model keeps whatever values it already had.
            if (flowGatingGroupProps.ActiveGatingGroupProps.Count > 0)
            {
                Model.GatingGroupProps temp = flowGatingGroupProps.ActiveGatingGroupProps[0];
                flowGatingGroupProps.FirstPriorityMicChecked = temp.FirstMicPriorityEnable;
                flowGatingGroupProps.SelectedMaxNumMicsIndex = temp.MaxMics;
                flowGatingGroupProps.NOMCheckBoxChecked = flowGatingGroupProps.ActiveGatingGroupProps[0].NOM;
            }
            LoadLastMicPriorityList(flowGatingGroupProps);

            flowGatingGroupProps.IsEnable = (SelectedGatingGroups.Count == 1 && _activeConfig.CommandConsumer == null);
        }

        #endregion

        #region Private methods

        private void InitGroupTitle(PropertyChannels.ViewModel.FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            // Any count other than one shows the Multiple resource, including zero selected
            // groups.
            if (SelectedGatingGroups.Count == 1)
            {
                flowGatingGroupProps.GatingGroupPropertiesTitle = SelectedGatingGroups.First().Value.Name;
            }
            else
            {
                flowGatingGroupProps.GatingGroupPropertiesTitle = Properties.Resources.Multiple;
            }
        }

        private void InitActiveGatingList(PropertyChannels.ViewModel.FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            // A null Subroom or a negative ID gives an empty list, so nothing is added. The list
            // only decides whether to proceed. The props themselves come from ActiveConfig by
            // selected id, not from this list.
            List<Model.GatingGroup> gatingGroupList = Subroom != null && Subroom.ID >= 0 ? PhysRoom.GetGatingGroupsForSubroom(Subroom.ID) : new List<Model.GatingGroup>();
            if (gatingGroupList != null && gatingGroupList.Count > 0)
            {
                foreach (uint gatingGroupId in SelectedGatingGroups.Keys)
                {
                    Model.GatingGroupProps gatingGroupProps = ActiveConfig.GetGatingGroupPropObj(gatingGroupId);
                    // Entries are appended to the existing collection without clearing it first.
                    flowGatingGroupProps.ActiveGatingGroupProps.Add(gatingGroupProps);
                }
            }
        }

        private void LoadLastMicPriorityList(PropertyChannels.ViewModel.FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            List<string> nameList = new List<string>();
            uint logicalCompId = 0;
            // These two fixed entries take indices 0 and 1, so mic names always start at index 2.
            flowGatingGroupProps.LastMicPriorityList.Add(Properties.Resources.Off);
            flowGatingGroupProps.LastMicPriorityList.Add(Properties.Resources.LastOn);
            if (flowGatingGroupProps.ActiveGatingGroupProps.Count == 1)
            {
                // Member mic ids are turned into names through PhysRoom, and the names are sorted.
                // Index order therefore follows the names, not the ids.
                for (int i = 0; i < flowGatingGroupProps.ActiveGatingGroupProps[0].MemberMicIDs.Count; ++i)
                {
                    logicalCompId = flowGatingGroupProps.ActiveGatingGroupProps[0].MemberMicIDs[i];
                    nameList.Add(PhysRoom.GetLogicalComponent(logicalCompId).Name);
                }
                nameList.Sort();
                foreach (string name in nameList)
                {
                    flowGatingGroupProps.LastMicPriorityList.Add(name);
                }

                // LastMicPriority 253 selects the Off entry (index 0) and 254 selects LastOn
                // (index 1).
                if (flowGatingGroupProps.ActiveGatingGroupProps[0].LastMicPriority == 253)
                {
                    flowGatingGroupProps.SelectedLastMicPriorityIndex = 0;
                }
                else if (flowGatingGroupProps.ActiveGatingGroupProps[0].LastMicPriority == 254)
                {
                    flowGatingGroupProps.SelectedLastMicPriorityIndex = 1;
                }
                else
                {
                    // Any other value is treated as a logical component ID within the subroom.
                    // SingleOrDefault throws if more than one component matches. If none matches,
                    // the selected index is left unchanged.
                    Model.LogicalComponent lastMic = PhysRoom.GetLogicalComponentsForSubroom(Subroom.ID).ToList().Where<Model.LogicalComponent>(logicalComp => logicalComp.ID == flowGatingGroupProps.ActiveGatingGroupProps[0].LastMicPriority).SingleOrDefault();
                    if (lastMic != null)
                    {
                        // Matching is by name from index 2. The first hit wins, so duplicate names
                        // select the earliest in sorted order.
                        for (int i = 2; i < flowGatingGroupProps.LastMicPriorityList.Count; ++i)
                        {
                            if (flowGatingGroupProps.LastMicPriorityList[i] == lastMic.Name)
                            {
                                flowGatingGroupProps.SelectedLastMicPriorityIndex = i;
                                break;
                            }
                        }
                    }
                }
            } else
            {
                // With zero or several groups, the list holds only Off and LastOn, and LastOn is
                // selected.
                flowGatingGroupProps.SelectedLastMicPriorityIndex = 1;
            }
            
        }

        #endregion
    }
}
