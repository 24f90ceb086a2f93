using System;
using System.Collections.Generic;
using System.Windows;
using FlowView.InternalEnumerations;
using FlowView.Interfaces;
using RmrProtocol_V10;

namespace FlowView.Manager.MgrResources.PropertyResource
{
    /// <summary>
    /// Base for properties panel entries. Subclasses set exactly one kind flag, and CompareOrder
    /// relies on those flags for ordering.
    /// </summary>
    public abstract class ObjectProperty
    {
        /// <summary>
        /// Gets the type of the routable.
        /// </summary>
        public ERoutableType RoutableType { get; protected set; }
        /// <summary>
        /// Gets a value indicating whether this instance is a group property.
        /// </summary>
        public bool IsGroup { get; protected set; }
        /// <summary>
        /// Gets a value indicating whether this instance is a gating group property.
        /// </summary>
        public bool IsGatingGroup { get; protected set; }
        /// <summary>
        /// Gets a value indicating whether this instance is a route property.
        /// </summary>
        public bool IsRoute { get; protected set; }
        /// <summary>
        /// Gets a value indicating whether this instance is a mutli-selection channel property.
        /// </summary>
        public bool IsChannel { get; protected set; }
        /// <summary>
        /// Gets a value indicating whether this instance is a mutli-selection camera property
        /// </summary>
        public bool IsCamera { get; protected set; }
        /// <summary>
        /// Gets the name of the properties.
        /// </summary>
        public string Name { get; protected set; }
        /// <summary>
        /// Gets the action type of the clicked item which from the FlowView.
        /// </summary>
        public PropertyActionType ActionType { get; protected set; }
        /// <summary>
        /// Gets the items in the node. 
        /// </summary>
        public List<IFlowItem> Items { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether this instance has single item.
        /// </summary>
        public bool IsSingleObject => Items.Count == 1;
        /// <summary>
        /// Every flag starts false and the type starts invalid, so a subclass only sets what makes
        /// it different. IsRoute keeps its default of false.
        /// </summary>
        public ObjectProperty()
        {
            IsGroup = false;
            IsChannel = false;
            IsGatingGroup = false;
            IsCamera = false;
            RoutableType = ERoutableType.Unknown;
            Items = new List<IFlowItem>();
        }
        /// <summary>
        /// Constructor.
        /// The name of object property will generate in GenerateName();
        /// </summary>
        /// <param name="routableType"></param>
        /// <param name="items"></param>
        public ObjectProperty(ERoutableType routableType, List<IFlowItem> items)
            : this()
        {
            RoutableType = routableType;
            // The caller's list is kept as it is, not copied, so later changes to it show up here.
            Items = items;
            ActionType = PropertyActionType.None;
        }

        /// <summary>
        /// Constructor. The name is pass in the parameter.
        /// </summary>
        /// <param name="routableType">Type of routable.</param>
        /// <param name="name">Name of property.</param>
        public ObjectProperty(ERoutableType routableType, string name)
            :this()
        {
            RoutableType = routableType;
            Name = name;
        }

        /// <summary>
        /// Constructor. Specific base type. 
        /// </summary>
        /// <param name="items">The items.</param>
        public ObjectProperty(List<IFlowItem> items)
            :this()
        {
            Items = items;
        }
        /// <summary>
        /// The name generate rule.
        /// </summary>
        protected abstract void GenerateName();

        /// <summary>
        /// Sets the action type.
        /// </summary>
        /// <param name="actionType">Type of the action.</param>
        public void SetActionType(PropertyActionType actionType)
        {
            ActionType = actionType;
        }

        /// <summary>
        /// Sets the property node.
        /// </summary>
        public abstract void SetPropertyNode(object node);
        /// <summary>
        /// Set item list for Multi-selected.
        /// </summary>
        /// <param name="items"></param>
        public abstract void SetItemList(List<IFlowItem> items);
        /// <summary>
        /// Determines whether the two ObjectProperty are the same collection. 
        /// </summary>
        /// <param name="prop">The property to compare.</param>
        /// <returns></returns>
        public abstract bool IsTheSameCollection(ObjectProperty prop);

        public abstract bool HasView();
        /// <summary>
        /// Gets the sort value.
        /// </summary>
        /// <param name="sortValue">The sort value.</param>
        /// <returns>true: get the sortValue is success.</returns>
        public abstract bool TryGetSortValue(out string sortValue);
        /// <summary>
        /// Gets the view.
        /// </summary>
        public abstract UIElement GetView();
        /// <summary>
        /// Determines whether this object property is the basically equal the specified property.
        /// </summary>
        /// <param name="obj">The object property to compare.</param>
        /// <returns></returns>
        public abstract bool IsBasicallyEqual(ObjectProperty obj);

        /// <summary>
        /// Compares the order. 
        /// Channel &lt; gatingGroup &lt; route.
        /// </summary>
        /// <param name="node">The object property to compare.</param>
        /// <returns>1. if the node before the self/-1.if the self before the node/0. equal two property</returns>
        /// <exception cref="System.Exception">View not found</exception>
        public virtual int CompareOrder(ObjectProperty node)
        {
            // Routes sort last: two routes tie, and anything else comes before a route.
            if (node.IsRoute)
            {
                if (IsRoute)
                {
                    return 0;
                }
                return -1;
            }
            // Gating groups sit between channels and routes.
            if (node.IsGatingGroup)
            {
                if (IsGatingGroup)
                {
                    return 0;
                }
                if (IsRoute)
                {
                    return 1;
                }
                return -1;
            }
            // From here on the other property is neither a route nor a gating group, so this
            // property comes after it if it is either.
            if (IsGatingGroup || IsRoute)
            {
                return 1;
            }

            bool getSortResult = TryGetSortValue(out string sortValue);
            bool getSortValue = node.TryGetSortValue(out string objSortValue);

            // Throws only when neither side has a sort value; if just one is missing, its empty
            // string sorts before the other.
            if (!getSortResult && !getSortValue)
            {
                // Should not run to here
                throw new Exception("View not found");
            }

            // Uses a culture-sensitive ordinal-free comparison, so the order follows the current
            // culture's string rules.
            return string.Compare(sortValue, objSortValue);
        }
    }
}
