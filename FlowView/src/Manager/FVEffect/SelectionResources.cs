/*
 * Tracks the current selection. Items are keyed by FlowID in two dictionaries, routes and nodes,
 * chosen by IsRoute. Separately, a connector selection belongs to one mixer block at a time.
 * Adding an item that is already present, or removing one that is absent, does nothing. The two
 * mouse points hold the drag origin and the current pointer position on the canvas.
 */
using FlowView.Extension;
using FlowView.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FlowView.InternalModel;

namespace FlowView.Manager.FVEffect
{
    public class SelectionResources
    {
        public Dictionary<string, IFlowItem> SelectedNodes { get; set; } = new Dictionary<string, IFlowItem>();
        public Dictionary<string, IFlowItem> SelectedRoute { get; set; } = new Dictionary<string, IFlowItem>();
        public List<IFlowItem> AdditionalChannelShowProperties = new List<IFlowItem>();
        public Point OriginalMousePointOnCanvas;
        public Point CurrentMousePointOnCanvas;

        private IFlowItem _ownerMixerBlock;
        private HashSet<uint> _selectedConnectors = new HashSet<uint>();

        public IFlowItem FirstSelectedObject { get; set; } = null;


        public void AddToSelectionResource(IFlowItem item)
        {
            var resourceCollection = GetResourceCollection(item);

            if (!resourceCollection.ContainsKey(item.FlowID))
            {
                resourceCollection.Add(item.FlowID, item);
            }
        }

        /// <summary>
        /// Replaces the owner and keeps the caller's set itself, not a copy. Later additions and
        /// removals therefore change that same set.
        /// </summary>
        public void AddConnectorSelectionResource(IFlowItem item, HashSet<uint> selectedConnectors)
        {
            _ownerMixerBlock = item;
            _selectedConnectors = selectedConnectors;
        }

        /// <summary>
        /// Returns null when no owner is set or the owner is not a FlowLazyMixerBlock.
        /// </summary>
        public FlowLazyMixerBlock GetOwnerMixerBlock()
        {
            return _ownerMixerBlock as FlowLazyMixerBlock;
        }

        public List<uint> GetSelectedConnectorIDs()
        {
            return _selectedConnectors.ToList();
        }

        public void AddSelectedConnectors(HashSet<uint> addedConnectors)
        {
            _selectedConnectors.UnionWith(addedConnectors);
        }

        public void RemoveFromResource(IFlowItem item)
        {
            var resourceCollection = GetResourceCollection(item);

            if (resourceCollection.ContainsKey(item.FlowID))
            {
                resourceCollection.Remove(item.FlowID);
            }
        }

        /// <summary>
        /// A new set is assigned rather than calling Clear, so a set handed in through
        /// AddConnectorSelectionResource is not emptied.
        /// </summary>
        public void RemoveConnectorSelectionResource()
        {
            _ownerMixerBlock = null;
            _selectedConnectors = new HashSet<uint>();
        }

        public void RemoveFromSelectedConnectors(HashSet<uint> removedConnectors)
        {
            // Removes every connector that appears in removedConnectors. Connectors not currently
            // selected are ignored.
            _selectedConnectors.RemoveWhere(connector => removedConnectors.Contains(connector));
        }

        public Dictionary<string, IFlowItem> GetResourceCollection(IFlowItem item)
        {
            if (item.IsRoute())
            {
                return SelectedRoute;
            }

            return SelectedNodes;
        }
    }
}
