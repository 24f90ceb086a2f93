/*
 * Property-bar entry for one or more selected routes. Its name is the selected flow IDs, sorted
 * and joined with spaces, so the same routes in any order give the same name. IsTheSameCollection
 * compares another property's items in the same sorted, joined form. Routes give no sort value, so
 * the base CompareOrder places them by the IsRoute flag alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CommonResources.Properties;
using FlowView.InternalModel;
using FlowView.Interfaces;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;

namespace FlowView.Manager.MgrResources.PropertyResource
{
    /// <summary>
    /// Route properties for multi-selected and properties bar.
    /// </summary>
    public class RouteProperty : ObjectProperty
    {
        /// <summary>
        /// Gets the ViewModel holding the route properties.
        /// </summary>
        public FlowRoutesPropsVM RoutePropertyNode { get; protected set; }
        public RouteProperty(List<IFlowItem> items)
            :base(items)
        {
            // The flag is set before GenerateName; the base constructor has already stored the
            // items.
            IsRoute = true;
            GenerateName();
        }
        /// <summary>
        /// Determines whether this route property is same the specified property.
        /// </summary>
        /// <param name="prop">The route property to compare.</param>
        public override bool IsTheSameCollection(ObjectProperty prop)
        {
            // Returns false whenever prop has no view model attached, even if its items match.
            if (prop.HasView())
            {
                if (Items.Count != prop.Items.Count)
                {
                    return false;
                }
                if (IsRoute && prop.IsRoute)
                {
                    // Each item of prop must be a FlowRoute; otherwise the as cast yields null and
                    // reading FlowID throws.
                    List<string> flowIDsInPropObj = prop.Items.Select(item => (item as FlowRoute).FlowID).ToList();
                    List<string> flowIDsInFlowObj = Items.Select(item => item.FlowID).ToList();
                    flowIDsInPropObj.Sort();
                    flowIDsInFlowObj.Sort();
                    // For example, items "b","a" and "a","b" both join to "a b", so the
                    // collections compare equal.
                    string flowIDsPropRoute = string.Join(" ", flowIDsInPropObj);
                    string flowIDsFlowRoute = string.Join(" ", flowIDsInFlowObj);
                    return flowIDsPropRoute.Equals(flowIDsFlowRoute);
                }
            }
            return false;
        }
        public override void SetItemList(List<IFlowItem> items)
        {
            // Name is not regenerated here, so it still reflects the items passed to the
            // constructor.
            Items = items;
        }
        /// <summary>
        /// Sets the FlowRoutesPropsVM.
        /// </summary>
        /// <param name="node">The node.</param>
        public override void SetPropertyNode(object node)
        {
            RoutePropertyNode = node as FlowRoutesPropsVM;
        }
        protected override void GenerateName()
        {
            // With no items the name becomes an empty string.
            List<string> flowIDs = Items.Select(item => item.FlowID).ToList();
            flowIDs.Sort();
            Name = string.Join(" ", flowIDs);
        }

        public override bool HasView()
        {
            return RoutePropertyNode != null;
        }
        /// <summary>
        /// Route properties does not support sorting.
        /// </summary>
        /// <param name="sortValue"></param>
        /// <returns></returns>
        public override bool TryGetSortValue(out string sortValue)
        {
            sortValue = string.Empty;
            return false;
        }
        public override UIElement GetView()
        {
            return RoutePropertyNode?.GetRoutePropertiesView();
        }

        public override bool IsBasicallyEqual(ObjectProperty obj)
        {
            // Any route property counts as basically equal, whatever its items or name.
            if (obj.IsRoute)
            {
                return true;
            }
            return false;
        }
    }
}
