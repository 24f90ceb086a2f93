using System;
using System.Collections.Generic;
using System.Windows;
using FlowView.InternalModel;
using FlowView.Interfaces;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;

namespace FlowView.Manager.MgrResources.PropertyResource
{
    /// <summary>
    /// Property for one group item; it never holds more than that item.
    /// </summary>
    internal class GroupProperty : ObjectProperty
    {
        public IFlowItem GroupItem { get; private set; }

        public PropertyBaseVM PropertyNode { get; private set; }
        /// <summary>
        /// Takes no base constructor arguments, so the flags and the empty item list come from the
        /// parameterless base constructor before they are set here.
        /// </summary>
        public GroupProperty(ERoutableType routableType, IFlowItem item)
        {
            RoutableType = routableType;
            IsGroup = true;
            GroupItem = item;
            Items = new List<IFlowItem> { item };
            GenerateName();
        }

        /// <summary>
        /// Constructor. Create gruop property without items.
        /// </summary>
        /// <param name="routableType">The type of property.</param>
        /// <param name="name">The name of property.</param>
        public GroupProperty(ERoutableType routableType, string name)
            : base(routableType, name)
        {
            IsGroup = true;
        }
        public override void SetPropertyNode(object node)
        {
            PropertyNode = node as PropertyBaseVM;
        }
        /// <summary>
        /// The node is not allow for selecting multi-selected.
        /// </summary>
        public override bool IsTheSameCollection(ObjectProperty prop)
        {
            // A group property always covers one item, so collection comparison does not apply.
            throw new NotSupportedException();
        }

        public override void SetItemList(List<IFlowItem> items)
        {
            throw new NotSupportedException();
        }

        protected override void GenerateName()
        {
            // Throws if GroupItem is not a FlowLazyNode, because the cast gives null.
            Name = (GroupItem as FlowLazyNode).OriginalName;
        }

        public override bool HasView()
        {
            return PropertyNode != null;
        }
        public override bool TryGetSortValue(out string sortValue)
        {
            // The sort value comes from the view model, so before SetPropertyNode is called this
            // property cannot be ordered by name.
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
        /// <summary>
        /// Determines whether this group property is the basically equal the specified property.
        /// </summary>
        /// <param name="obj">The group property.</param>
        /// <returns>true: the two property is basically equal.</returns>
        public override bool IsBasicallyEqual(ObjectProperty obj)
        {
            return obj.IsGroup &&
                    RoutableType == obj.RoutableType && 
                    Name == obj.Name;
        }
    }
}
