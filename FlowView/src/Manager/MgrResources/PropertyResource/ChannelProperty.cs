/*
 * Represents a channel entry built from flow items and later pairs it with a property view model
 * that provides its view and sort value. Unlike the camera entry, it keeps the routable type given
 * by the caller, and it matches collections by channel names rather than IDs. Until
 * SetPropertyNode is given a PropertyBaseVM, HasView, TryGetSortValue and GetView all report that
 * nothing is attached.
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
    public class ChannelProperty : ObjectProperty
    {
        public PropertyBaseVM PropertyNode { get; private set; }

        public ChannelProperty(ERoutableType routableType, List<IFlowItem> items) : base(routableType, items)
        {
            IsChannel = true;
            GenerateName();
        }

        public ChannelProperty(ERoutableType routableType, string name) : base(routableType, name)
        {
            IsChannel = true;
        }

        public override void SetPropertyNode(object node)
        {
            PropertyNode = node as PropertyBaseVM;
        }

        /// <summary>
        /// This entry's own view model is tried first; only if it has none is the other entry's
        /// view model checked against this entry's items.
        /// </summary>
        public override bool IsTheSameCollection(ObjectProperty prop)
        {
            if (prop is ChannelProperty checkProp)
            {
                if (HasView())
                {
                    return IsTheSameCollection(prop, PropertyNode);
                }

                if (checkProp.HasView())
                {
                    return IsTheSameCollection(this, checkProp.PropertyNode);
                }
            }

            return false;
        }
        
        private bool IsTheSameCollection(ObjectProperty prop, PropertyBaseVM viewNode)
        {
            if (prop.Items.Count != viewNode.GroupChannels.Count)
            {
                return false;
            }

            // Names are sorted and joined with spaces so order is ignored: items named B and A
            // match group channels A and B, since both become "A B".
            var itemNamesList = prop.Items.Select(item => (item as FlowLazyNode).OriginalName).ToList();
            var channelNamesList = viewNode.GroupChannels.Select(item => item.ChannelName).ToList();
            channelNamesList.Sort();
            itemNamesList.Sort();
            var itemNames = string.Join(" ", itemNamesList);
            var channelNames = string.Join(" ", channelNamesList);

            return itemNames.Equals(channelNames);
        }

        /// <summary>
        /// The item list is fixed once the entry is constructed, and any attempt to replace it is
        /// refused.
        /// </summary>
        public override void SetItemList(List<IFlowItem> items)
        {
            throw new NotSupportedException();
        }

        protected override void GenerateName()
        {
            // An empty item list leaves Name unchanged, one item supplies its original name, and
            // more than one item gives the combined label.
            if (Items.Any())
            {
                if (Items.Count == 1)
                {
                    var node = Items.First() as FlowLazyNode;
                    Name = node.OriginalName;
                }
                else
                {
                    Name = CommonResources.Properties.Resources.CombinedChannelLabel;
                }
            }
        }
        
        public override bool HasView()
        {
            return PropertyNode != null;
        }

        public override bool TryGetSortValue(out string sortValue)
        {
            // The sort value comes only from the attached view model; without one the caller gets
            // false and an empty string.
            if (PropertyNode != null)
            {
                sortValue = PropertyNode.SortValue;
                return true;
            }

            sortValue = string.Empty;
            return false;
        }

        public override UIElement GetView()
        {
            return PropertyNode?.ViewChannel;
        }


        public override bool IsBasicallyEqual(ObjectProperty obj)
        {
            if (obj.IsChannel)
            {
                if (RoutableType == obj.RoutableType && Name == obj.Name)
                {
                    // Each item must be found in the other list and the counts must match; order
                    // does not matter.
                    return Items.All(obj.Items.Contains) && Items.Count == obj.Items.Count;
                }
            }

            return false;
        }
    }
}
