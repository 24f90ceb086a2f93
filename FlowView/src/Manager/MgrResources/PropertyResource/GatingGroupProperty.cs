using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CommonResources.Properties;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;

namespace FlowView.Manager.MgrResources.PropertyResource
{
    /// <summary>
    /// Properties of the gating group with multi-selected support.
    /// Now used in the Properties bar.
    /// </summary>
    public class GatingGroupProperty : ObjectProperty
    {
        /// <summary>
        /// Gets node of gating group property.
        /// </summary>
        /// <value>
        /// The node in the model. Type FlowGatingGroupsPropsVM
        /// </value>
        public FlowGatingGroupsPropsVM GatingGroupPropertyNode { get; private set; }
        /// <summary>
        /// Builds from the selected items and names itself from them, so a single gating group
        /// takes its own name and several share one combined label.
        /// </summary>
        public GatingGroupProperty(List<IFlowItem> items)
            : base(items)
        {
            IsGatingGroup = true;
            RoutableType = ERoutableType.GatingGroup;
            GenerateName();
        }
        /// <summary>
        /// Constructor. Create group property without items.
        /// Used when initial gating group properties.
        /// </summary>
        /// <param name="routableType">The type of routable.</param>
        /// <param name="name">The name of property.</param>
        public GatingGroupProperty(ERoutableType routableType, string name)
            : base(routableType, name)
        {
            RoutableType = ERoutableType.GatingGroup;
            IsGatingGroup = true;
        }
        /// <summary>
        /// Determines whether the property are the same collection.
        /// </summary>
        /// <param name="prop">The property.</param>
        public override bool IsTheSameCollection(ObjectProperty prop)
        {
            // Compares through whichever side has a view model, since only the view model holds
            // the active gating group list; when neither has one the answer is false.
            if (prop is GatingGroupProperty groupProperty)
            {
                if (groupProperty.HasView())
                {
                    // The other side has the view, so this property's items are matched against
                    // its active gating group IDs.
                    return IsTheSameCollection(this, groupProperty.GatingGroupPropertyNode);
                }
                if (HasView())
                {
                    return IsTheSameCollection(prop, GatingGroupPropertyNode);
                }
            }
            return false;
        }
        /// <summary>
        /// Determines whether the ObjectProperty and FlowGatingGroupsPropsVM are the same collection.
        /// </summary>
        /// <param name="objectProperty">A gating group property.</param>
        /// <param name="vm">ViewModel holding a gating group properties</param>
        private bool IsTheSameCollection(ObjectProperty objectProperty, FlowGatingGroupsPropsVM vm)
        {
            // A count mismatch ends early; the ID check below would give the same result at a
            // higher cost.
            if (objectProperty.Items.Count != vm.ActiveGatingGroupProps.Count)
            {
                return false;
            }
            // Each item is cast to FlowLazyNode, so an item of another type gives null and throws
            // here.
            List<uint> lazyNodeIdList = objectProperty.Items.Select(item => (item as FlowLazyNode).ID).ToList();
            List<uint> nodePropIdList = vm.ActiveGatingGroupProps.Select(item => item.GatingGroupID).ToList();
            // Both lists are sorted before joining, so selection order does not matter: {7, 3} and
            // {3, 7} both become "3 7".
            lazyNodeIdList.Sort();
            nodePropIdList.Sort();
            string lNodates = string.Join(" ", lazyNodeIdList);
            string nodes = string.Join(" ", nodePropIdList);
            return lNodates.Equals(nodes);
        }
        public override void SetItemList(List<IFlowItem> items)
        {
            // Gating group items are fixed once built; a new selection needs a new property.
            throw new NotSupportedException();
        }
        protected override void GenerateName()
        {
            // With no items the name is left as it is, which keeps the name passed to the
            // name-only constructor.
            if (Items.Any())
            {
                if (Items.Count == 1)
                {
                    FlowLazyNode item = Items.First() as FlowLazyNode;
                    Name = item.OriginalName;
                }
                else
                {
                    Name = CommonResources.Properties.Resources.CombinedChannelLabel;
                }
            }
        }
        /// <summary>
        /// set ViewModel holding a gating group properties
        /// </summary>
        /// <param name="node"></param>
        public override void SetPropertyNode(object node)
        {
            // A node that is not a FlowGatingGroupsPropsVM becomes null, which makes HasView
            // return false.
            GatingGroupPropertyNode = node as FlowGatingGroupsPropsVM;
        }
        public override bool HasView()
        {
            return GatingGroupPropertyNode != null;
        }
        /// <summary>
        /// Property does not support sorting
        /// </summary>
        /// <param name="sortValue"></param>
        /// <returns></returns>
        public override bool TryGetSortValue(out string sortValue)
        {
            // With no sort value, CompareOrder places gating groups only by kind and never by
            // name.
            sortValue = string.Empty;
            return false;
        }
        public override UIElement GetView()
        {
            return GatingGroupPropertyNode?.GetGatingGroupPropertiesView();
        }
        /// <summary>
        /// Determines whether this gating group property is the basically equal the specified property.
        /// </summary>
        /// <param name="obj">The gating group property.</param>
        /// <returns>true: the two property is basically equal.</returns>
        public override bool IsBasicallyEqual(ObjectProperty obj)
        {
            // Items are compared by count only, not by ID; IsTheSameCollection does the ID check.
            return obj.IsGatingGroup &&
                    RoutableType == obj.RoutableType &&
                    Name == obj.Name &&
                    Items.Count == obj.Items.Count;
        }
    }
}
