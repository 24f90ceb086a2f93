/*
 * Keeps a composite node's flow-view nodes sorted into four dictionaries: input, output, in/out
 * and tag. Within each dictionary, nodes are grouped under the root flow ID they belong to, and
 * the class answers node lookups and layout-bound queries over them. AddToSource picks the
 * dictionary from the node's flow type, appends the node under its RootFlowID and bumps a per-ID
 * counter, which GetNextCopyIndexOfNode reads back. GetNode resolves one node from a flow ID,
 * while the GetAll* methods and the bound methods flatten buckets; GetAllNodes and the bound
 * methods leave tags out. Dispose disposes every stored node and nulls the dictionaries, and only
 * GetNode copes with that state afterwards.
 */
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.Interfaces;
using FlowView.Utilities;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace FlowView.InternalModel
{
    public class CompositeNodeViolation
    {
        #region Fields
        /// <summary>
        /// Input nodes keyed by root flow ID; each list holds the nodes whose RootFlowID equals the
        /// key. GetAllCameras also looks up camera root IDs here.
        /// </summary>
        private Dictionary<string, List<FlowLazyNode>> _inputResources = new Dictionary<string, List<FlowLazyNode>>();
        private Dictionary<string, List<FlowLazyNode>> _inOutResources = new Dictionary<string, List<FlowLazyNode>>();
        private Dictionary<string, List<FlowLazyNode>> _outputResources = new Dictionary<string, List<FlowLazyNode>>();
        /// <summary>
        /// Input and output tags share this one dictionary, so the tag getters tell them apart by
        /// FlowType. AddToSource(FlowLazyTag) always stores here.
        /// </summary>
        private Dictionary<string, List<FlowLazyNode>> _tagResources = new Dictionary<string, List<FlowLazyNode>>();
        /// <summary>
        /// Counts AddToSource calls per node ID across all four dictionaries, starting at 1;
        /// RemoveItem never lowers it.
        /// </summary>
        private Dictionary<uint, int> _totalInstanceCount = new Dictionary<uint, int>();
        #endregion

        #region Ctor
        public CompositeNodeViolation()
        {
        }

        /// <summary>
        /// Disposes every node in all four dictionaries and then nulls them; the instance counter
        /// is left untouched. Afterwards only the GetNode overloads test for null dictionaries, so
        /// every other member needs a store that has not been disposed.
        /// </summary>
        public void Dispose()
        {
            foreach (var item in _inputResources.Values)
            {
                item.ForEach(item => item.Dispose());
            }

            foreach (var item in _inOutResources.Values)
            {
                item.ForEach(item => item.Dispose());
            }

            foreach (var item in _outputResources.Values)
            {
                item.ForEach(item => item.Dispose());
            }

            foreach (var item in _tagResources.Values)
            {
                item.ForEach(item => item.Dispose());
            }

            _inputResources = null;
            _outputResources = null;
            _inOutResources = null;
            _tagResources = null;
        }
        #endregion

        #region Search
        /// <summary>
        /// Builds the full flow ID from id, version index and type, then delegates. No root is
        /// derived here, so the caller must still pass rootFlowID.
        /// </summary>
        public FlowLazyNode? GetNode(uint id, int indexOfVersion, string rootFlowID, FlowView.InternalEnumerations.FlowTypes flowType)
        {
            string flowID = FlowViewID.GenerateFlowID(id, indexOfVersion, flowType);
            return GetNode(flowID, rootFlowID, flowType);
        }

        public FlowLazyNode? GetNode(string flowID, string rootFlowID, FlowView.InternalEnumerations.FlowTypes flowType = FlowView.InternalEnumerations.FlowTypes.None)
        {
            if (string.IsNullOrEmpty(flowID))
                return null;

            // The flow ID is parsed only when no type is given, and a failed parse returns null.
            // When a type is supplied, flowID is used as is without being checked.
            if (flowType == FlowView.InternalEnumerations.FlowTypes.None && !flowID.DescriptFlowIDViolation(out var _, out var _, out flowType))
                return null;

            FlowLazyNode node = null;
            // Only Input, Output, InOut and the two tag types are searched; any other type leaves
            // node null. Within a bucket the search is linear and returns the first node whose
            // FlowID matches exactly.
            switch (flowType)
            {
                case FlowView.InternalEnumerations.FlowTypes.Input:
                    if (_inputResources is not null)
                    {

                        // rootFlowID must not be null, because Dictionary.TryGetValue throws
                        // ArgumentNullException for a null key.
                        if (_inputResources.TryGetValue(rootFlowID, out var targets))
                        {
                            node = targets.Where(item => item.FlowID == flowID).FirstOrDefault();
                        }
                    }
                    break;

                case FlowView.InternalEnumerations.FlowTypes.Output:
                    if (_outputResources is not null)
                    {
                        if (_outputResources is not null)
                        {
                            if (_outputResources.TryGetValue(rootFlowID, out var targets))
                            {
                                node = targets.Where(item => item.FlowID == flowID).FirstOrDefault();
                            }
                        }
                    }
                    break;
                case FlowView.InternalEnumerations.FlowTypes.InOut:
                    if (_inOutResources is not null)
                    {
                        if (_inOutResources is not null)
                        {
                            if (_inOutResources.TryGetValue(rootFlowID, out var targets))
                            {
                                node = targets.Where(item => item.FlowID == flowID).FirstOrDefault();
                            }
                        }
                    }
                    break;
                case FlowView.InternalEnumerations.FlowTypes.InputTag:
                case FlowView.InternalEnumerations.FlowTypes.OutputTag:
                    if (_tagResources is not null)
                    {
                        if (_tagResources is not null)
                        {
                            if (_tagResources.TryGetValue(rootFlowID, out var targets))
                            {
                                node = targets.Where(item => item.FlowID == flowID).FirstOrDefault();
                            }
                        }
                    }
                    break;
            }

            return node;
        }

        /// <summary>
        /// Like the overload above, but derives the root key from flowID itself, so callers only
        /// need the node's own ID.
        /// </summary>
        public FlowLazyNode? GetNode(string flowID, FlowView.InternalEnumerations.FlowTypes flowType = FlowView.InternalEnumerations.FlowTypes.None)
        {
            if (string.IsNullOrEmpty(flowID))
                return null;

            if (flowType == FlowView.InternalEnumerations.FlowTypes.None && !flowID.DescriptFlowIDViolation(out var _, out var _, out flowType))
                return null;

            string rootFlowID = "";
            // This parse runs even when a type was supplied, so a successful parse replaces the
            // caller's type. The root key is rebuilt from the first parsed ID with that type. If
            // parsing fails, rootFlowID stays empty and the lookup runs under that key.
            if (flowID.DescriptFlowIDViolation(out var ids, out var addOnSupport, out flowType))
            {
                rootFlowID = FlowViewID.GenerateFlowID(ids[0], flowType);
            }

            FlowLazyNode node = null;
            switch (flowType)
            {
                case FlowView.InternalEnumerations.FlowTypes.Input:
                    if (_inputResources is not null)
                    {

                        if (_inputResources.TryGetValue(rootFlowID, out var targets))
                        {
                            node = targets.Where(item => item.FlowID == flowID).FirstOrDefault();
                        }
                    }
                    break;

                case FlowView.InternalEnumerations.FlowTypes.Output:
                    if (_outputResources is not null)
                    {
                        if (_outputResources is not null)
                        {
                            if (_outputResources.TryGetValue(rootFlowID, out var targets))
                            {
                                node = targets.Where(item => item.FlowID == flowID).FirstOrDefault();
                            }
                        }
                    }
                    break;
                case FlowView.InternalEnumerations.FlowTypes.InOut:
                    if (_inOutResources is not null)
                    {
                        if (_inOutResources is not null)
                        {
                            if (_inOutResources.TryGetValue(rootFlowID, out var targets))
                            {
                                node = targets.Where(item => item.FlowID == flowID).FirstOrDefault();
                            }
                        }
                    }
                    break;
                case FlowView.InternalEnumerations.FlowTypes.InputTag:
                case FlowView.InternalEnumerations.FlowTypes.OutputTag:
                    if (_tagResources is not null)
                    {
                        if (_tagResources is not null)
                        {
                            if (_tagResources.TryGetValue(rootFlowID, out var targets))
                            {
                                node = targets.Where(item => item.FlowID == flowID).FirstOrDefault();
                            }
                        }
                    }
                    break;
            }

            return node;
        }

        /// <summary>
        /// Concatenates output, then input, then in/out nodes into a new list; tags are not
        /// included. ToList snapshots each dictionary's values before iterating.
        /// </summary>
        public IEnumerable<FlowLazyNode> GetAllNodes()
        {
            List<FlowLazyNode> total = new List<FlowLazyNode>();

            foreach (var item in _outputResources.Values.ToList())
            {
                total.AddRange(item);

            }

            foreach (var item in _inputResources.Values.ToList())
            {
                total.AddRange(item);

            }

            foreach (var item in _inOutResources.Values.ToList())
            {
                total.AddRange(item);
            }

            return total;
        }

        /// <summary>
        /// The type tests run in order input, output, in/out, and the first match decides the one
        /// dictionary searched. A type matching none of them, or a missing root, yields an empty
        /// list.
        /// </summary>
        public IEnumerable<FlowLazyNode> GetAllNodes(string rootFlowID, ERoutableType routableType)
        {
            List<FlowLazyNode> total = new List<FlowLazyNode>();
            if (routableType.IsMatchedInputFlowType())
            {
                if (_inputResources.TryGetValue(rootFlowID, out var data))
                {
                    total.AddRange(data);
                }
            }
            else if (routableType.IsMatchedOutputFlowType())
            {
                if (_outputResources.TryGetValue(rootFlowID, out var data))
                {
                    total.AddRange(data);
                }
            }
            else if (routableType.IsMatchedInOutFlowType())
            {
                if (_inOutResources.TryGetValue(rootFlowID, out var data))
                {
                    total.AddRange(data);
                }

            }

            return total;
        }

        /// <summary>
        /// Collects the root's bucket from each of the input, output and in/out dictionaries in
        /// that order; tags under the same root are not included.
        /// </summary>
        public IEnumerable<FlowLazyNode> GetAllNodes(string rootFlowID)
        {
            List<FlowLazyNode> total = new List<FlowLazyNode>();

            if (_inputResources.TryGetValue(rootFlowID, out var data1))
            {
                total.AddRange(data1);
            }

            if (_outputResources.TryGetValue(rootFlowID, out var data2))
            {
                total.AddRange(data2);
            }

            if (_inOutResources.TryGetValue(rootFlowID, out var data3))
            {
                total.AddRange(data3);
            }

            return total;

        }

        /// <summary>
        /// Cast throws InvalidCastException if any stored output node is not a FlowLazyChannel,
        /// because AddRange enumerates the cast immediately.
        /// </summary>
        public IEnumerable<FlowLazyChannel> GetAllOutputChannels()
        {
            List<FlowLazyChannel> outputChannels = new List<FlowLazyChannel>();
            {
                foreach (var item in _outputResources.Values.ToList())
                {
                    outputChannels.AddRange(item.Cast<FlowLazyChannel>());
                }

                return outputChannels;
            }
        }

        /// <summary>
        /// Same as GetAllOutputChannels over the input dictionary; every input node, camera entries
        /// included, must be a FlowLazyChannel or the cast throws.
        /// </summary>
        public IEnumerable<FlowLazyChannel> GetAllInputChannels()
        {
            List<FlowLazyChannel> outputChannels = new List<FlowLazyChannel>();
            {
                foreach (var item in _inputResources.Values.ToList())
                {
                    outputChannels.AddRange(item.Cast<FlowLazyChannel>());
                }

                return outputChannels;
            }
        }

        /// <summary>
        /// Same pattern over the in/out dictionary.
        /// </summary>
        public IEnumerable<FlowLazyChannel> GetAllInoutChannels()
        {
            List<FlowLazyChannel> outputChannels = new List<FlowLazyChannel>();
            {
                foreach (var item in _inOutResources.Values.ToList())
                {
                    outputChannels.AddRange(item.Cast<FlowLazyChannel>());
                }

                return outputChannels;
            }
        }

        /// <summary>
        /// Filters lazily over a fresh GetAllNodes list each time the result is enumerated, so tags
        /// are never returned.
        /// </summary>
        public IEnumerable<FlowLazyNode> GetAllNodesSupportGatingGroup()
        {
            return GetAllNodes().Where(node => node.SupportGatingGroup);
        }

        /// <summary>
        /// Every entry in the tag dictionary must be a FlowLazyTag, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public IEnumerable<FlowLazyTag> GetAllTags()
        {
            List<FlowLazyTag> tags = new List<FlowLazyTag>();
            {
                foreach (var item in _tagResources.Values.ToList())
                {
                    tags.AddRange(item.Cast<FlowLazyTag>());
                }
                return tags;
            }
        }

        /// <summary>
        /// Matches on the tag's RootFlowID, so flowID is the owning root's ID, not the tag's own.
        /// </summary>
        public IEnumerable<FlowLazyTag> GetAllTags(string flowID)
        {
            return GetAllTags().Where(tag => tag.RootFlowID.Equals(flowID));
        }

        /// <summary>
        /// Both directions live in one dictionary, so the direction comes from each tag's FlowType.
        /// </summary>
        public IEnumerable<FlowLazyTag> GetAllInputTags()
        {
            return GetAllTags().Where(tag => tag.FlowType == FlowTypes.InputTag);
        }

        public IEnumerable<FlowLazyTag> GetAllInputTags(string flowID)
        {
            return GetAllInputTags().Where(tag => tag.RootFlowID.Equals(flowID));
        }
        public IEnumerable<FlowLazyTag> GetAllOutputTags()
        {
            return GetAllTags().Where(tag => tag.FlowType == FlowTypes.OutputTag);
        }
        public IEnumerable<FlowLazyTag> GetAllOutputTags(string flowID)
        {
            return GetAllOutputTags().Where(tag => tag.RootFlowID.Equals(flowID));
        }

        /// <summary>
        /// Starts from Rect.Empty because a union with Empty yields the other rectangle, so the
        /// first node's Bound becomes the starting value. With no nodes the result stays
        /// Rect.Empty. Tag nodes do not contribute.
        /// </summary>
        internal Rect GetCurrentContentSizeRect()
        {
            var r = Rect.Empty;

            UnionBoundOfItems(ref r, _inputResources);
            UnionBoundOfItems(ref r, _inOutResources);
            UnionBoundOfItems(ref r, _outputResources);

            return r;
        }

        /// <summary>
        /// r is passed by ref because Rect is a struct; without ref, Union would change a copy and
        /// the caller's rectangle would stay Empty.
        /// </summary>
        private void UnionBoundOfItems(ref Rect r, Dictionary<string, List<FlowLazyNode>> items)
        {
            foreach (var item in items.Values)
            {
                foreach (var node in item)
                {
                    r.Union(node.Bound);
                }
            }
        }
        /// <summary>
        /// Same union of Bound as GetCurrentContentSizeRect, except that routing-group member
        /// channels are skipped. With no other nodes the result is Rect.Empty.
        /// </summary>
        internal Rect GetCurrentContentBoundarySizeRect(bool onStart)
        {
            var r = Rect.Empty;
            foreach (var item in _inputResources.Values)
            {
                foreach (var node in item)
                {
                    if (node is FlowLazyRoutingGroupMemberChannel)
                        continue;
                    r.Union(node.Bound);
                }
            }
            foreach (var item in _inOutResources.Values)
            {
                foreach (var node in item)
                {
                    if (node is FlowLazyRoutingGroupMemberChannel)
                        continue;
                    r.Union(node.Bound);
                }
            }
            foreach (var item in _outputResources.Values)
            {
                foreach (var node in item)
                {
                    if (node is FlowLazyRoutingGroupMemberChannel)
                        continue;
                    r.Union(node.Bound);
                }
            }


            return r;
        }

        /// <summary>
        /// Unions BodyBound rather than Bound over input, in/out and output nodes. Any node for
        /// which the predicate returns true is left out, so the predicate must not be null.
        /// </summary>
        internal Rect GetBodyBoundarySizeRect(Predicate<IFlowItem> exception)
        {
            var r = Rect.Empty;
            foreach (var item in _inputResources.Values)
            {
                foreach (var node in item)
                {
                    if (exception(node)) continue;
                    r.Union(node.BodyBound);
                }
            }
            foreach (var item in _inOutResources.Values)
            {
                foreach (var node in item)
                {
                    if (exception(node)) continue;
                    r.Union(node.BodyBound);
                }
            }
            foreach (var item in _outputResources.Values)
            {
                foreach (var node in item)
                {
                    if (exception(node)) continue;
                    r.Union(node.BodyBound);
                }
            }

            return r;
        }

        /// <summary>
        /// Unlike the other bound methods, this starts from a zero-size rectangle at the origin, so
        /// the result always contains (0,0). For example, one node with BodyBound (10,20,30,40)
        /// yields (0,0,40,60), and an empty list yields the zero rectangle.
        /// </summary>
        internal Rect GetNodesLayoutRect(List<FlowLazyNode> targetNodes)
        {
            var r = new Rect(new Point(0, 0), new Point(0, 0));
            foreach (var node in targetNodes)
            {
                r.Union(node.BodyBound);
            }
            return r;
        }

        /// <summary>
        /// Matches both channels and mixer blocks on PhysicalComponentId and returns them as
        /// FlowLazyNode. The filter is lazy over a GetAllNodes snapshot.
        /// </summary>
        internal IEnumerable<FlowLazyNode> GetAllChannelsByPhysCompID(uint physCompID)
        {
            return GetAllNodes().Where(node =>
            {
                if (node is FlowLazyChannel fcNode && fcNode.PhysicalComponentId == physCompID) return true;
                if (node is FlowLazyMixerBlock flmNode && flmNode.PhysicalComponentId == physCompID) return true;
                return false;
            });
        }

        /// <summary>
        /// Only FlowLazyChannel nodes are considered; mixer blocks are not matched here.
        /// </summary>
        internal IEnumerable<FlowLazyChannel> GetAllChannelsByDesResPoolID(uint devPoolResourceID)
        {
            return GetAllNodes().Where(node => node is FlowLazyChannel flc && flc.DevResPoolID == devPoolResourceID).Cast<FlowLazyChannel>();
        }

        /// <summary>
        /// Same filter as above, keyed on PLinkDesID.
        /// </summary>
        internal IEnumerable<FlowLazyChannel> GetAllChannelsByPLinkDeviceID(uint pLinkDeviceID)
        {
            return GetAllNodes().Where(node => node is FlowLazyChannel flc && flc.PLinkDesID == pLinkDeviceID).Cast<FlowLazyChannel>();
        }

        /// <summary>
        /// Tries the input, output and in/out root keys for channelID in that order and returns the
        /// first bucket found. The caller gets the stored list itself, so changes to it alter this
        /// store; the empty fallback list is not stored.
        /// </summary>
        internal List<FlowLazyNode> GetAllChannels(uint channelID)
        {
            string flowID = FlowViewID.GenerateFlowID(channelID, FlowTypes.Input);
            if (_inputResources.TryGetValue(flowID, out var inputNodes))
                return inputNodes;

            flowID = FlowViewID.GenerateFlowID(channelID, FlowTypes.Output);
            if (_outputResources.TryGetValue(flowID, out var outputNodes))
                return outputNodes;

            flowID = FlowViewID.GenerateFlowID(channelID, FlowTypes.InOut);
            if (_inOutResources.TryGetValue(flowID, out var inoutNodes))
                return inoutNodes;

            return new List<FlowLazyNode>();
        }

        /// <summary>
        /// Camera roots are looked up only in the input dictionary.
        /// </summary>
        internal List<FlowLazyNode> GetAllCameras(uint cameraID)
        {
            string flowID = FlowViewID.GenerateFlowID(cameraID, FlowTypes.Camera);
            if (_inputResources.TryGetValue(flowID, out var inputNodes))
                return inputNodes;

            return new List<FlowLazyNode>();
        }
        #endregion

        #region operation
        /// <summary>
        /// Returns null for any type other than the five mapped ones. AddToSource and RemoveItem
        /// dereference the result without a check, so they need one of those types.
        /// </summary>
        private Dictionary<string, List<FlowLazyNode>> GetChannelResource(FlowView.InternalEnumerations.FlowTypes flowType)
        {
            Dictionary<string, List<FlowLazyNode>> total = null;

            switch (flowType)
            {
                case FlowTypes.Input:
                    total = _inputResources;
                    break;
                case FlowTypes.Output:
                    total = _outputResources;
                    break;
                case FlowTypes.InOut:
                    total = _inOutResources;
                    break;
                case FlowTypes.InputTag:
                case FlowTypes.OutputTag:
                    total = _tagResources;
                    break;
            }

            return total;
        }

        /// <summary>
        /// The node goes into its type's dictionary under RootFlowID, and the bucket is created on
        /// first use. Contains skips a node already in the bucket, but the instance counter is
        /// raised on every call, duplicates included.
        /// </summary>
        internal void AddToSource(FlowLazyNode item)
        {
            Dictionary<string, List<FlowLazyNode>> total = GetChannelResource(item.FlowType);

            if (total.TryGetValue(item.RootFlowID, out var nodes))
            {
                if (!nodes.Contains(item))
                {
                    nodes.Add(item);
                }
            }
            else
            {
                total[item.RootFlowID] = new List<FlowLazyNode> { item };
            }

            //增加 NodeInstanceCount
            IncreaseNumberOfNodeInstanceCount(item.ID);
        }

        /// <summary>
        /// The loop variable is typed FlowLazyNode, so every item goes through the node overload,
        /// and tags are routed by their FlowType.
        /// </summary>
        internal void AddToSource(IEnumerable<FlowLazyNode> items)
        {
            foreach (var node in items)
            {
                AddToSource(node);
            }
        }

        /// <summary>
        /// Stores into the tag dictionary whatever the tag's FlowType is, with the same duplicate
        /// check and counter bump as the node overload.
        /// </summary>
        internal void AddToSource(FlowLazyTag item)
        {
            if (_tagResources.TryGetValue(item.RootFlowID, out var nodes))
            {
                if (!nodes.Contains(item))
                {
                    nodes.Add(item);
                }
            }
            else
            {
                _tagResources[item.RootFlowID] = new List<FlowLazyNode> { item };
            }

            IncreaseNumberOfNodeInstanceCount(item.ID);
        }

        /// <summary>
        /// The first add of an ID stores 1; each later add stores the previous count plus one, so
        /// three adds leave 3.
        /// </summary>
        private void IncreaseNumberOfNodeInstanceCount(uint nodeID)
        {
            if (_totalInstanceCount.TryGetValue(nodeID, out var value))
                _totalInstanceCount[nodeID] = ++value;
            else
                _totalInstanceCount[nodeID] = 1;
        }

        /// <summary>
        /// Returns the stored count for the node's ID without changing it; only AddToSource raises
        /// the count. After two adds of one ID this returns 2, and repeated calls keep returning 2.
        /// An unknown ID is stored as 1 and 1 is returned.
        /// </summary>
        public int GetNextCopyIndexOfNode(FlowLazyNode node)
        {
            if (_totalInstanceCount.TryGetValue(node.ID, out var value))
                return value++;

            _totalInstanceCount[node.ID] = 1;
            return 1;
        }


        /// <summary>
        /// Ignores items that are not FlowLazyNode. The bucket stays in its dictionary even when it
        /// becomes empty, and the instance counter is not reduced.
        /// </summary>
        public void RemoveItem(IFlowItem item)
        {
            if (item is FlowLazyNode node && GetChannelResource(node.FlowType).TryGetValue(node.RootFlowID, out var items))
            {
                items.Remove(item as FlowLazyNode);
            }
        }
        /// <summary>
        /// flowID serves both as the bucket key and as the FlowID to match, so only a node whose
        /// own ID equals its root key is found and removed.
        /// </summary>
        public void RemoveItem(string flowID, FlowTypes types)
        {
            if (GetChannelResource(types).TryGetValue(flowID, out var items))
            {
                var target = items.Where(node => node.FlowID == flowID).FirstOrDefault();

                if (target != null)
                    items.Remove(target);
            }
        }
        #endregion
    }
}
