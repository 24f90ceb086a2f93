/*
 * Fills a gating group properties view model from a list of flow items. It keeps the gating group
 * nodes and sets a title from them. When the subroom has gating groups, it adds the active
 * config's property objects for those nodes and hooks their change handler. Values are initialized
 * only after that list is filled, then the last mic priority list is loaded. Editing is enabled
 * only for a single selection.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using FlowView.InternalModel;
using FlowView.Interfaces;
using Model;
using PropertyChannels.ViewModel;

namespace FlowView.Manager.Group
{
    internal class GatingGroupPropsHelper
    {
        public GatingGroupPropsHelper()
        {
        }

        public void InitGatingGroupProps(FlowGatingGroupsPropsVM vm, PhysicalRoom physicalRoom, Subroom subroom, Config activeConfig, List<IFlowItem> nodes)
        {
            List<FlowLazyGatingGroup> groups = new List<FlowLazyGatingGroup>();
            nodes.ForEach(node =>
            {
                if (node is FlowLazyGatingGroup gatingGroupNode)
                {
                    groups.Add(gatingGroupNode);
                }
            });
            InitGatingGroupTitle(vm, groups);
            InitActiveGatingList(vm, physicalRoom, subroom, activeConfig, groups);
            // Skipped when ActiveGatingGroupProps is empty, for example when the subroom has no
            // gating groups and nothing was added.
            if (vm.ActiveGatingGroupProps.Count > 0)
            {
                vm.InitGatingPropsValue();
            }
            // Runs whatever the selection count, including zero gating groups.
            vm.LoadLastMicPriorityList(physicalRoom, subroom);
            vm.IsEnable = groups.Count == 1;
        }

        private void InitGatingGroupTitle(FlowGatingGroupsPropsVM vm, List<FlowLazyGatingGroup> groups)
        {
            if (groups.Count() == 1)
            {
                vm.GatingGroupPropertiesTitle = groups.First().OriginalName;
            }
            else
            {
                vm.GatingGroupPropertiesTitle = CommonResources.Properties.Resources.Multiple;
            }
        }

        private void InitActiveGatingList(FlowGatingGroupsPropsVM vm, PhysicalRoom physicalRoom, Subroom subroom, Config activeConfig, List<FlowLazyGatingGroup> groups)
        {
            // A null subroom or a negative ID gives an empty list, so no property objects are
            // added.
            List<GatingGroup> subroomGroups = (subroom != null && subroom.ID >= 0)
                ? physicalRoom.GetGatingGroupsForSubroom(subroom.ID)
                : new List<GatingGroup>();
            // The null check also covers GetGatingGroupsForSubroom returning null.
            if (subroomGroups != null && subroomGroups.Count > 0)
            {
                foreach (FlowLazyGatingGroup gatingGroupNode in groups)
                {
                    // Property objects come from the active config by node ID; the subroom list
                    // only decides whether any are added at all.
                    GatingGroupProps gatingGroupProps = activeConfig.GetGatingGroupPropObj(gatingGroupNode.ID);
                    vm.ActiveGatingGroupProps.Add(gatingGroupProps);
                    gatingGroupProps.PropertyChanged += vm.GatingGroupPropsPropertyChanged;
                }
            }
        }
    }
}
