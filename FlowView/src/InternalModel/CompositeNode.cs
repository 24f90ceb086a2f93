/*
 * Stores the flow view's nodes in ten dictionaries, one per node category, each keyed by the
 * node's FlowID string; the three tag kinds share one of them. AddToSource puts a node in the
 * dictionary picked by its FlowType through GetChannelResource, and GetNode and RemoveItem find it
 * again by the same kind and ID, so a node can only be reached under the kind it was added with.
 * The GetAll methods return typed views of single dictionaries. The filter and bound methods walk
 * several dictionaries to find channels by hardware IDs or to merge WPF Rect bounds into one
 * content rectangle. Dispose sets every dictionary to null; after that some getters make a new
 * empty dictionary and others throw.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Collections.Concurrent;
using FlowView.InternalEnumerations;

namespace FlowView.InternalModel
{
    public class CompositeNode
    {
        /// <summary>
        /// Each dictionary maps FlowID to node and starts empty. A second node added with the same
        /// FlowID replaces the first. All of them are set to null by Dispose.
        /// </summary>
        private Dictionary<string, FlowLazyNode> _inputResources = new Dictionary<string, FlowLazyNode>();
        private Dictionary<string, FlowLazyNode> _inOutResources = new Dictionary<string, FlowLazyNode>();
        private Dictionary<string, FlowLazyNode> _outputResources = new Dictionary<string, FlowLazyNode>();
        private Dictionary<string, FlowLazyNode> _mixerBlockResources = new Dictionary<string, FlowLazyNode>();
        private Dictionary<string, FlowLazyNode> _gatingGroupResources = new Dictionary<string, FlowLazyNode>();
        private Dictionary<string, FlowLazyNode> _routingGroupResources = new Dictionary<string, FlowLazyNode>();
        /// <summary>
        /// Shared by InputTag, OutputTag and InputGroupTag nodes, so GetNode, GetChannelResource
        /// and GetAllTags all treat the three kinds as one store.
        /// </summary>
        private Dictionary<string, FlowLazyNode> _tagResources = new Dictionary<string, FlowLazyNode>();
        private Dictionary<string, FlowLazyNode> _controlGroupResources = new Dictionary<string, FlowLazyNode>();
        private Dictionary<string, FlowLazyNode> _coloredBoxResources = new Dictionary<string, FlowLazyNode>();
        private Dictionary<string, FlowLazyNode> _cameraResources = new Dictionary<string, FlowLazyNode>();
        private static readonly Point defaultPosition = new Point(-0.5, -0.5);

        public CompositeNode()
        {
        }

        /// <summary>
        /// Disposes the nodes of eight dictionaries, then sets all ten fields to null. Methods that
        /// read a field without a null check, such as GetAllNodes, GetAllTags and the bound
        /// methods, throw NullReferenceException after this runs.
        /// </summary>
        public void Dispose()
        {
            foreach (var node in _inputResources.Values)
            {
                node.Dispose();
            }
            foreach (var node in _inOutResources.Values)
            {
                node.Dispose();
            }
            foreach (var node in _outputResources.Values)
            {
                node.Dispose();
            }
            foreach (var node in _gatingGroupResources.Values)
            {
                node.Dispose();
            }
            foreach (var node in _cameraResources.Values)
            {
                node.Dispose();
            }
            foreach (var node in _controlGroupResources.Values)
            {
                node.Dispose();
            }
            foreach (var node in _tagResources.Values)
            {
                node.Dispose();
            }
            foreach (var node in _coloredBoxResources.Values)
            {
                node.Dispose();
            }
            // From here on GetNode and GetChannelResource give null. The getters that recreate
            // their dictionary return empty sequences instead of failing.
            _inputResources = null;
            _outputResources = null;
            _inOutResources = null;
            _mixerBlockResources = null;
            _gatingGroupResources = null;
            _cameraResources = null;
            _routingGroupResources = null;
            _controlGroupResources = null;
            _tagResources = null;
            _coloredBoxResources = null;
        }

        /// <summary>
        /// Builds the string key from the numeric ID and kind with GenerateFlowID, then looks it
        /// up. The same number gives a different key for each kind.
        /// </summary>
        public FlowLazyNode GetNode(uint id, FlowTypes flowType)
        {
            var flowID = Utilities.FlowViewID.GenerateFlowID(id, flowType);
            return GetNode(flowID, flowType);
        }

        /// <summary>
        /// Returns null when the ID is null or empty, when the kind can't be worked out, or when no
        /// node with that key is filed under the kind.
        /// </summary>
        public FlowLazyNode GetNode(string flowID, FlowTypes flowType = FlowTypes.None)
        {
            FlowLazyNode res = null;

            if (string.IsNullOrEmpty(flowID)) return null;

            uint[] _;
            // With no kind given, the kind comes from the ID itself through the out value of
            // DescriptFlowID, which overwrites the flowType parameter. If that call returns false,
            // the lookup stops with null.
            if (flowType == FlowTypes.None && !Extension.CommonExtension.DescriptFlowID(flowID, out _, out flowType)) return null;

            // Only the dictionary for the given kind is searched. A node whose FlowType differs
            // from the kind passed in is not found here, even when the key matches.
            switch (flowType)
            {
                case FlowTypes.Input:
                    if (_inputResources != null)
                    {
                        _inputResources.TryGetValue(flowID, out res);
                    }
                    break;
                case FlowTypes.Output:
                    if (_outputResources != null)
                    {
                        _outputResources.TryGetValue(flowID, out res);
                    }
                    break;
                case FlowTypes.InOut:
                    if (_inOutResources != null)
                    {
                        _inOutResources.TryGetValue(flowID, out res);
                    }
                    break;
                case FlowTypes.MixerBlock:
                    if (_mixerBlockResources != null)
                    {
                        _mixerBlockResources.TryGetValue(flowID, out res);
                    }
                    break;
                case FlowTypes.GatingGroup:
                    if (_gatingGroupResources != null)
                    {
                        _gatingGroupResources.TryGetValue(flowID, out res);
                    }
                    break;
                case FlowTypes.RoutingGroup:
                    if (_routingGroupResources != null)
                    {
                        _routingGroupResources.TryGetValue(flowID, out res);
                    }
                    break;
                case FlowTypes.ControlGroup:
                    if (_controlGroupResources != null)
                    {
                        _controlGroupResources.TryGetValue(flowID, out res);
                    }
                    break;
                case FlowTypes.ColoredBox:
                    if (_coloredBoxResources != null)
                    {
                        _coloredBoxResources.TryGetValue(flowID, out res);
                    }
                    break;
                // All three tag kinds read the one tag dictionary, which matches where AddToSource
                // files them.
                case FlowTypes.InputTag:
                case FlowTypes.OutputTag:
                case FlowTypes.InputGroupTag:
                    if (_tagResources != null)
                    {
                        _tagResources.TryGetValue(flowID, out res);
                    }
                    break;
                case FlowTypes.Camera:
                    if (_cameraResources != null)
                    {
                        _cameraResources.TryGetValue(flowID, out res);
                    }
                    break;
            }

            return res;
        }

        /// <summary>
        /// Copies the values of nine dictionaries into a new list at call time, so later adds or
        /// removes don't change the result. Tags are left out. Every one of those fields must be
        /// non-null.
        /// </summary>
        public IEnumerable<FlowLazyNode> GetAllNodes()
        {
            List<FlowLazyNode> nodes = new List<FlowLazyNode>();
            nodes.AddRange(_inputResources.Values);
            nodes.AddRange(_inOutResources.Values);
            nodes.AddRange(_outputResources.Values);
            nodes.AddRange(_mixerBlockResources.Values);
            nodes.AddRange(_gatingGroupResources.Values);
            nodes.AddRange(_routingGroupResources.Values);
            nodes.AddRange(_controlGroupResources.Values);
            nodes.AddRange(_coloredBoxResources.Values);
            nodes.AddRange(_cameraResources.Values);
            return nodes;
        }

        /// <summary>
        /// If Dispose has run, a fresh empty dictionary is put back first, so the call returns an
        /// empty sequence instead of throwing. The other guarded getters below do the same.
        /// </summary>
        public IEnumerable<FlowLazyMixerBlock> GetAllMixerBlocks()
        {
            if (_mixerBlockResources == null) _mixerBlockResources = new Dictionary<string, FlowLazyNode>();
            // Cast is deferred and reads the live dictionary. An entry that is not a
            // FlowLazyMixerBlock throws InvalidCastException only while the result is being
            // enumerated. Adding to the dictionary during that enumeration throws
            // InvalidOperationException.
            return _mixerBlockResources.Values.Cast<FlowLazyMixerBlock>();
        }

        public IEnumerable<FlowLazyChannel> GetAllOutputChannels()
        {
            if (_outputResources == null) _outputResources = new Dictionary<string, FlowLazyNode>();
            return _outputResources.Values.Cast<FlowLazyChannel>();
        }

        public IEnumerable<FlowLazyChannel> GetAllInputChannels()
        {
            if (_inputResources == null) _inputResources = new Dictionary<string, FlowLazyNode>();
            return _inputResources.Values.Cast<FlowLazyChannel>();
        }

        public IEnumerable<FlowLazyChannel> GetAllInoutChannels()
        {
            if (_inOutResources == null) _inOutResources = new Dictionary<string, FlowLazyNode>();
            return _inOutResources.Values.Cast<FlowLazyChannel>();
        }

        /// <summary>
        /// Scans the values one by one and takes the first whose OriginalName matches, in the
        /// dictionary's enumeration order. The as cast gives null both when nothing matches and
        /// when the match is not a FlowLazyGatingGroup.
        /// </summary>
        public FlowLazyGatingGroup GetGatingGroupByName(string name)
        {
            return _gatingGroupResources.Values.FirstOrDefault(group => group.OriginalName == name) as FlowLazyGatingGroup;
        }

        public FlowLazyGatingGroup GetGatingGroup(uint ID)
        {
            return _gatingGroupResources.Values.FirstOrDefault(group => group.ID == ID) as FlowLazyGatingGroup;
        }

        public IEnumerable<FlowLazyGatingGroup> GetAllGatingGroups()
        {
            if (_gatingGroupResources == null) _gatingGroupResources = new Dictionary<string, FlowLazyNode>();
            return _gatingGroupResources.Values.Cast<FlowLazyGatingGroup>();
        }

        public FlowLazyCamera GetCameraByName(string name)
        {
            return _cameraResources.Values.FirstOrDefault(group => group.OriginalName == name) as FlowLazyCamera;
        }

        public IEnumerable<FlowLazyCamera> GetAllCameras()
        {
            if (_cameraResources == null) _cameraResources = new Dictionary<string, FlowLazyNode>();
            return _cameraResources.Values.Cast<FlowLazyCamera>();
        }


        /// <summary>
        /// ToList takes a snapshot at call time, unlike the deferred Cast results above. The caller
        /// can change cameras while it walks this list.
        /// </summary>
        public IEnumerable<FlowLazyCamera> GetAllCamerasAssociatedToGatingID(uint gatingGroupID)
        {
            return _cameraResources.Values.Cast<FlowLazyCamera>().Where(c => c.AssignedGatingGroupID == gatingGroupID).ToList();
        }

        public IEnumerable<FlowLazyCamera> GetAllCamerasAssociatedToDeviceID(uint deviceID)
        {
            return _cameraResources.Values.Cast<FlowLazyCamera>().Where(c => c.AssignedDeviceID == deviceID).ToList();
        }

        /// <summary>
        /// Makes sure four of the dictionaries exist, then filters the snapshot from GetAllNodes.
        /// The Where filter itself runs only when the result is enumerated.
        /// </summary>
        public IEnumerable<FlowLazyNode> GetAllNodesSupportGatingGroup()
        {
            if (_gatingGroupResources == null) _gatingGroupResources = new Dictionary<string, FlowLazyNode>();
            if (_routingGroupResources == null) _routingGroupResources = new Dictionary<string, FlowLazyNode>();
            if (_controlGroupResources == null) _controlGroupResources = new Dictionary<string, FlowLazyNode>();
            if (_coloredBoxResources == null) _coloredBoxResources = new Dictionary<string, FlowLazyNode>();
            return GetAllNodes().Where(node => node.SupportGatingGroup == true);
        }

        /// <summary>
        /// After Dispose this returns a new empty list and leaves the field null, unlike the other
        /// guarded getters, which put a new dictionary back.
        /// </summary>
        public IEnumerable<FlowLazyControlGroup> GetAllControlGroups()
        {
            if (_controlGroupResources == null)
            {
                return new List<FlowLazyControlGroup>();
            }
            return _controlGroupResources.Values.Cast<FlowLazyControlGroup>();
        }


        public IEnumerable<FlowLazyTag> GetAllTags()
        {
            return _tagResources.Values.Cast<FlowLazyTag>();
        }

        /// <summary>
        /// Keeps only InputTag entries. OutputTag and InputGroupTag nodes from the shared tag
        /// dictionary are dropped.
        /// </summary>
        public IEnumerable<FlowLazyTag> GetAllInputTags()
        {
            return GetAllTags().Where(tag => tag.FlowType == FlowTypes.InputTag);
        }

        /// <summary>
        /// Starts from Rect.Empty so the first Union takes that item's bound as it is. With no
        /// nodes at all the result stays Rect.Empty. For example, bounds (0,0,10,10) and
        /// (5,5,10,10) merge to (0,0,15,15). Tags are not part of the result.
        /// </summary>
        internal Rect GetCurrentContentSizeRect()
        {
            var boundRect = Rect.Empty;
            UnionBoundOfItems(ref boundRect, _inputResources);
            UnionBoundOfItems(ref boundRect, _inOutResources);
            UnionBoundOfItems(ref boundRect, _outputResources);
            UnionBoundOfItems(ref boundRect, _mixerBlockResources);
            UnionBoundOfItems(ref boundRect, _gatingGroupResources);
            UnionBoundOfItems(ref boundRect, _routingGroupResources);
            UnionBoundOfItems(ref boundRect, _controlGroupResources);
            UnionBoundOfItems(ref boundRect, _coloredBoxResources);
            UnionBoundOfItems(ref boundRect, _cameraResources);
            return boundRect;
        }

        /// <summary>
        /// Rect is a struct, so the ref is needed. Without it each Union would grow a copy and the
        /// caller's rectangle would not change.
        /// </summary>
        private void UnionBoundOfItems(ref Rect r, Dictionary<string, FlowLazyNode> items)
        {
            foreach (var item in items.Values)
            {
                r.Union(item.Bound);
            }
        }

        /// <summary>
        /// Like GetCurrentContentSizeRect, but routing group member channels are skipped. When
        /// onStart is true, mixer blocks and groups add GetPredictBound instead of Bound, and an
        /// item that fails the cast falls back to Bound. Cameras and colored boxes always use
        /// Bound.
        /// </summary>
        internal Rect GetCurrentContentBoundarySizeRect(bool onStart)
        {
            var boundRect = Rect.Empty;
            foreach (var item in _inputResources.Values)
            {
                // Channels that are members of a routing group add nothing here, whatever their
                // Bound is.
                if (!(item is FlowLazyRoutingGroupMemberChannel))
                {
                    boundRect.Union(item.Bound);
                }
            }
            foreach (var item in _inOutResources.Values)
            {
                if (!(item is FlowLazyRoutingGroupMemberChannel))
                {
                    boundRect.Union(item.Bound);
                }
            }
            foreach (var item in _outputResources.Values)
            {
                if (!(item is FlowLazyRoutingGroupMemberChannel))
                {
                    boundRect.Union(item.Bound);
                }
            }
            foreach (var item in _mixerBlockResources.Values)
            {
                if (onStart)
                {
                    var tempItem = item as FlowLazyMixerBlock;
                    if(tempItem != null)
                    {
                        boundRect.Union(tempItem.GetPredictBound());
                        continue;
                    }
                }
                boundRect.Union(item.Bound);
            }
            foreach (var item in _gatingGroupResources.Values)
            {
                if (onStart)
                {
                    var tempItem = item as FlowLazyGroup;
                    if (tempItem != null)
                    {
                        boundRect.Union(tempItem.GetPredictBound());
                        continue;
                    }
                }
                boundRect.Union(item.Bound);
            }
            // Cameras have no predicted bound, so onStart makes no difference for them or for
            // colored boxes.
            foreach (var item in _cameraResources.Values)
            {
                boundRect.Union(item.Bound);
            }
            foreach (var item in _routingGroupResources.Values)
            {
                if (onStart)
                {
                    var tempItem = item as FlowLazyGroup;
                    if (tempItem != null)
                    {
                        boundRect.Union(tempItem.GetPredictBound());
                        continue;
                    }
                }
                boundRect.Union(item.Bound);
            }
            foreach (var item in _controlGroupResources.Values)
            {
                if (onStart)
                {
                    var tempItem = item as FlowLazyGroup;
                    if (tempItem != null)
                    {
                        boundRect.Union(tempItem.GetPredictBound());
                        continue;
                    }
                }
                boundRect.Union(item.Bound);
            }
            foreach (var item in _coloredBoxResources.Values)
            {
                boundRect.Union(item.Bound);
            }
            return boundRect;
        }

        /// <summary>
        /// Merges BodyBound for channels, cameras and colored boxes, and GetPredictBound for mixer
        /// blocks and groups whether or not anything has started. Items for which the predicate
        /// returns true are left out. If it skips everything, the result is Rect.Empty.
        /// </summary>
        internal Rect GetBodyBoundarySizeRect(System.Predicate<Interfaces.IFlowItem> exception)
        {
            var boundRect = Rect.Empty;
            foreach (var item in _inputResources.Values)
            {
                if (!exception(item))
                {
                    boundRect.Union(item.BodyBound);
                }
            }
            foreach (var item in _inOutResources.Values)
            {
                if (!exception(item))
                {
                    boundRect.Union(item.BodyBound);
                }
            }
            foreach (var item in _outputResources.Values)
            {
                if (!exception(item))
                {
                    boundRect.Union(item.BodyBound);
                }
            }
            foreach (var item in _cameraResources.Values)
            {
                if (!exception(item))
                {
                    boundRect.Union(item.BodyBound);
                }
            }
            foreach (var item in _mixerBlockResources.Values)
            {
                if (!exception(item))
                {
                    // The cast result is used without a null check, so every entry in this
                    // dictionary must be a FlowLazyMixerBlock. The same holds for FlowLazyGroup in
                    // the three group loops below.
                    boundRect.Union((item as FlowLazyMixerBlock).GetPredictBound());
                }
            }
            foreach (var item in _gatingGroupResources.Values)
            {
                if (!exception(item))
                {
                    boundRect.Union((item as FlowLazyGroup).GetPredictBound());
                }
            }
            foreach (var item in _routingGroupResources.Values)
            {
                if (!exception(item))
                {
                    boundRect.Union((item as FlowLazyGroup).GetPredictBound());
                }
            }
            foreach (var item in _controlGroupResources.Values)
            {
                if (!exception(item))
                {
                    boundRect.Union((item as FlowLazyGroup).GetPredictBound());
                }
            }
            foreach (var item in _coloredBoxResources.Values)
            {
                if (!exception(item))
                {
                    boundRect.Union(item.BodyBound);
                }
            }
            return boundRect;
        }

        /// <summary>
        /// Merges the BodyBound of the given nodes only, whatever dictionary they are in.
        /// </summary>
        internal Rect GetNodesLayoutRect(List<FlowLazyNode> targetNodes)
        {
            // Starts from a zero-size rect at the origin, not Rect.Empty, so the result always
            // contains (0,0). One body at (10,10,5,5) gives (0,0,15,15), and an empty list gives
            // (0,0,0,0).
            Rect boundRect = new Rect(new Point(0, 0), new Point(0, 0));
            foreach (var item in targetNodes)
            {
                boundRect.Union(item.BodyBound);
            }
            return boundRect;
        }

        /// <summary>
        /// Matches both channels and mixer blocks whose PhysicalComponentId equals the argument.
        /// The node list is a snapshot taken now, but the filter runs only when the result is
        /// enumerated.
        /// </summary>
        internal IEnumerable<FlowLazyNode> GetAllChannelsByPhysCompID(uint physCompID)
        {
            var nodes = this.GetAllNodes().Where(node => {
                var chl = node as FlowLazyChannel;
                if (chl != null)
                {
                    if (chl.PhysicalComponentId == physCompID)
                    {
                        return true;
                    }
                }
                var mixB = node as FlowLazyMixerBlock;
                if (mixB != null)
                {
                    if (mixB.PhysicalComponentId == physCompID)
                    {
                        return true;
                    }
                }
                return false;
            });
            return nodes;
        }

        internal IEnumerable<FlowLazyChannel> GetAllChannelsByDesResPoolID(uint devPoolResourceID)
        {
            var channels = this.GetAllNodes().Where(node => {
                var chl = node as FlowLazyChannel;
                if (chl != null)
                {
                    if (chl.DevResPoolID == devPoolResourceID)
                    {
                        return true;
                    }
                }
                return false;
            });
            // The Cast can't fail, because the filter only lets FlowLazyChannel nodes through. The
            // same is true of the PLink version below.
            return channels.Cast<FlowLazyChannel>();
        }

        internal IEnumerable<FlowLazyChannel> GetAllChannelsByPLinkDeviceID(uint pLinkDeviceID)
        {
            var channels = this.GetAllNodes().Where(node => {
                var chl = node as FlowLazyChannel;
                if (chl != null)
                {
                    if (chl.PLinkDesID == pLinkDeviceID)
                    {
                        return true;
                    }
                }
                return false;
            });
            return channels.Cast<FlowLazyChannel>();
        }

        /// <summary>
        /// Tries the Input, Output and InOut keys for the same number in that order and returns the
        /// first hit.
        /// </summary>
        internal FlowLazyChannel GetChannel(uint channelID)
        {
            FlowLazyNode node = null;
            var flowID = Utilities.FlowViewID.GenerateFlowID(channelID, FlowTypes.Input);
            node = this.GetNode(flowID, FlowTypes.Input);
            if (node != null)
            {
                // If the Input entry exists but is not a FlowLazyChannel, the as cast gives null
                // and the Output and InOut dictionaries are never tried.
                return node as FlowLazyChannel;
            }

            flowID = Utilities.FlowViewID.GenerateFlowID(channelID, FlowTypes.Output);
            node = this.GetNode(flowID, FlowTypes.Output);
            if (node != null)
            {
                return node as FlowLazyChannel;
            }

            flowID = Utilities.FlowViewID.GenerateFlowID(channelID, FlowTypes.InOut);
            node = this.GetNode(flowID, FlowTypes.InOut);
            if (node != null)
            {
                return node as FlowLazyChannel;
            }

            return null;
        }

        /// <summary>
        /// Only the camera dictionary is searched, under the key built for the Camera kind.
        /// </summary>
        internal FlowLazyCamera GetCamera(uint cameraID)
        {
            FlowLazyNode node = null;

            var flowID = Utilities.FlowViewID.GenerateFlowID(cameraID, FlowTypes.Camera);
            node = this.GetNode(flowID, FlowTypes.Camera);
            if (node != null)
            {
                return node as FlowLazyCamera;
            }

            return null;
        }

        /// <summary>
        /// Maps a kind to its dictionary. A kind with no case here, for example None, gives null.
        /// So does any kind after Dispose.
        /// </summary>
        private Dictionary<string, FlowLazyNode> GetChannelResource(FlowTypes flowType)
        {
            Dictionary<string, FlowLazyNode> resource = null;
            switch (flowType)
            {
                case FlowTypes.Input:
                    resource = _inputResources;
                    break;
                case FlowTypes.Output:
                    resource = _outputResources;
                    break;
                case FlowTypes.InOut:
                    resource = _inOutResources;
                    break;
                case FlowTypes.GatingGroup:
                    resource = _gatingGroupResources;
                    break;
                case FlowTypes.Camera:
                    resource = _cameraResources;
                    break;
                case FlowTypes.MixerBlock:
                    resource = _mixerBlockResources;
                    break;
                case FlowTypes.RoutingGroup:
                    resource = _routingGroupResources;
                    break;
                case FlowTypes.ControlGroup:
                    resource = _controlGroupResources;
                    break;
                // The same three tag kinds as in GetNode, so nodes added through this mapping are
                // found there too.
                case FlowTypes.InputTag:
                case FlowTypes.OutputTag:
                case FlowTypes.InputGroupTag:
                    resource = _tagResources;
                    break;
                case FlowTypes.ColoredBox:
                    resource = _coloredBoxResources;
                    break;
            }
            return resource;
        }
        /// <summary>
        /// No null guard, so this throws after Dispose. Cast is deferred and reads the live
        /// dictionary.
        /// </summary>
        internal IEnumerable<FlowLazyRoutingGroup> GetAllRoutingGroup()
        {
            return _routingGroupResources.Values.Cast<FlowLazyRoutingGroup>();
        }

        /// <summary>
        /// Files the node under its own FlowType and FlowID. A kind with no dictionary, or any kind
        /// after Dispose, makes the add do nothing without any error.
        /// </summary>
        internal void AddToSource(FlowLazyNode item)
        {
            Dictionary<string, FlowLazyNode> res = GetChannelResource(item.FlowType);
            if (res != null)
            {
                // Indexer assignment, so an existing node with the same FlowID is replaced instead
                // of throwing as Add would.
                res[item.FlowID] = item;
            }
        }

        /// <summary>
        /// Each element has static type FlowLazyNode, so even tags in the sequence go through the
        /// node overload and GetChannelResource.
        /// </summary>
        internal void AddToSource(IEnumerable<FlowLazyNode> items)
        {
            foreach (var item in items)
            {
                this.AddToSource(item);
            }
        }

        /// <summary>
        /// This overload is chosen only when the static type is FlowLazyTag. A tag passed as
        /// FlowLazyNode goes through GetChannelResource instead.
        /// </summary>
        internal void AddToSource(FlowLazyTag item)
        {
            // Stores the tag under its FlowID without looking at its FlowType. After Dispose the
            // tag is dropped.
            if (_tagResources != null)
            {
                _tagResources[item.FlowID] = item;
            }
        }

        /// <summary>
        /// GetChannelResource gives null for an unmapped kind or after Dispose, and Remove on null
        /// throws NullReferenceException. A missing key just makes Remove return false.
        /// </summary>
        public void RemoveItem(Interfaces.IFlowItem item)
        {
            GetChannelResource(item.FlowType).Remove(item.FlowID);
        }

        /// <summary>
        /// Same rules as the overload above. The kind must be the one the node was filed under, or
        /// nothing is removed.
        /// </summary>
        public void RemoveItem(string flowID, FlowTypes types)
        {
            GetChannelResource(types).Remove(flowID);
        }
    }
}
