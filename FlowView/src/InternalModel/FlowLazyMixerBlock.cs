/*
 * Keeps, for each side of a block node, an ordered list of connector rows and a map from group ID
 * to member IDs, and keeps the two in step. InitConnectors or InitDefaultConnectors must run
 * before the other connector members, because the pair lists, maps and flow-type ID lists stay
 * null until then. CreateConnector, UpdateConnectorOwnerGroup, DeleteConnector and
 * UpdateConnectorsOrder change the rows and the map together. They then recompute Height from the
 * number of distinct row IDs and push the new key order to the FlowMixerBlockVM that CreateVisual
 * builds. Routing groups wired up through SubscribeGroupEvents collapse, expand and reorder their
 * rows through the same lists, and each row's connector point comes from its index at 30 units per
 * row.
 */
namespace FlowView.InternalModel
{
    using ChannelViewModel;
    using Extension;
    using InternalEnumerations;
    using Manager;
    using Model;
    using RmrProtocol_V10;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using static InternalEnumerations.ConnectorPosition;

    [DebuggerDisplay("{FlowID,nq}")]
    public class FlowLazyMixerBlock : FlowLazyNode, Interfaces.IFLowLockable
    {
        /// <summary>
        /// Guards the lazy creation of the view model and visual in CreateVisual.
        /// </summary>
        private readonly object _syncObject = new object();
        /// <summary>
        /// Ordered connector rows for the left side, top to bottom; each pair is (node ID, owning
        /// group ID). A pair whose key equals its value, such as (4,4), stands for group 4 drawn
        /// collapsed as one row, while (7,4) is channel 7 shown inside expanded group 4. The same
        /// key may appear in several pairs, so row counts and row indexes use distinct keys. Null
        /// until InitConnectors runs.
        /// </summary>
        private FlowObservableCollection<KeyValuePair<uint, uint>> _leftConnectorPairs;
        /// <summary>
        /// Right-side counterpart of _leftConnectorPairs, with the same pair encoding.
        /// </summary>
        private FlowObservableCollection<KeyValuePair<uint, uint>> _rightConnectorPairs;
        /// <summary>
        /// Maps a group ID to its member IDs on the left side, whether the group is drawn collapsed
        /// or expanded. InitMemberDictionary fills it from the pairs, so pairs with value 0 land
        /// under key 0, and a collapsed pair (4,4) puts 4 into the list under key 4. A routing
        /// group added through CreateConnector gets an entry with an empty list, which still makes
        /// IsEmpty false.
        /// </summary>
        private Dictionary<uint, List<uint>> _leftConnectorDictionary;
        /// <summary>
        /// Right-side counterpart of _leftConnectorDictionary.
        /// </summary>
        private Dictionary<uint, List<uint>> _rightConnectorDictionary;
        /// <summary>
        /// Copied in InitConnectors and later replaced by the same list that UpdateConnectorsOrder
        /// assigns to LeftMemberIDsInOrder.
        /// </summary>
        private List<uint> _pureLeftOrder;
        private List<uint> _pureRightOrder;
        /// <summary>
        /// Node IDs sorted by FlowType; GetChannelList picks one of these three lists,
        /// CreateConnector adds to it and DeleteConnector removes from it.
        /// </summary>
        private List<uint> _inputMemberIDs;
        private List<uint> _outputMemberIDs;
        private List<uint> _inoutMemberIDs;
        /// <summary>
        /// One row of 30 units, which is also the minimum that CalculateMixerBlockHeight returns
        /// for an empty block.
        /// </summary>
        private double _height = Convert.ToDouble(30);
        private bool _isLocking;

        /// <summary>
        /// Sets the visual flags from the routable type before storing the bound; the base receives
        /// an empty string and 0 for its last two arguments.
        /// </summary>
        private FlowLazyMixerBlock(uint id, string name, FlowTypes flowType, ERoutableType routableType, uint subroomID, Manager.FVObjectSize.ObjectBound objectBound)
            : base(id, name, flowType , routableType, subroomID, "", 0)
        {
            UpdateVisualDesign();
            _objectBound = objectBound;
        }

        /// <summary>
        /// Adds the physical component ID on top of the private constructor; the connector state
        /// stays null until InitConnectors or InitDefaultConnectors is called.
        /// </summary>
        public FlowLazyMixerBlock(uint id, string name, FlowTypes flowType, Manager.FVObjectSize.ObjectBound objectBound, ERoutableType routableType, uint subroomID, uint physicalCompID)
            : this(id, name, flowType, routableType, subroomID, objectBound)
        {
            PhysicalComponentId = physicalCompID;
        }

        public uint PhysicalComponentId { get; }

        public FlowObservableCollection<KeyValuePair<uint, uint>> LeftConnectorPairs
        {
            get
            {
                return _leftConnectorPairs;
            }
        }

        public FlowObservableCollection<KeyValuePair<uint, uint>> RightConnectorPairs
        {
            get
            {
                return _rightConnectorPairs;
            }
        }

        /// <summary>
        /// The read-only wrapper reflects later CreateConnector and DeleteConnector changes to the
        /// list, until InitConnectors replaces the list with a new one.
        /// </summary>
        public IReadOnlyList<uint> InputMemberIDs
        {
            get
            {
                return _inputMemberIDs.AsReadOnly();
            }
        }

        public IReadOnlyList<uint> OutputMemberIDs
        {
            get
            {
                return _outputMemberIDs.AsReadOnly();
            }
        }

        public IReadOnlyList<uint> InoutMemberIDs
        {
            get
            {
                return _inoutMemberIDs.AsReadOnly();
            }
        }

        public ConnectorPosition SelectedConnectorPosition { get; internal set; }

        /// <summary>
        /// Holds the keys of the left pairs as set by InitConnectors. UpdateConnectorsOrder
        /// replaces it with its corrected order, which can list expanded member IDs where the pairs
        /// hold only one collapsed group row.
        /// </summary>
        public List<uint> LeftMemberIDsInOrder { get; private set; }

        public List<uint> RightMemberIDsInOrder { get; private set; }

        /// <summary>
        /// The block as a whole is not a route end; routes attach to the per-row points from
        /// GetConnector(index, side) and GetConnectorOfChannel.
        /// </summary>
        public override bool CanRoute { get { return false; } }

        public double Height
        {
            get
            {
                return _height;
            }

            // Private, so only connector edits change it; each change raises a UI refresh for
            // Height.
            private set
            {
                _height = value;
                RefreshUI("Height");
            }
        }

        public bool IsLocking
        {
            get
            {
                return _isLocking;
            }

            // Refreshes IsEnableSelect rather than IsLocking, so anything reading IsEnableSelect
            // re-evaluates when the lock changes.
            set
            {
                _isLocking = value;
                RefreshUI("IsEnableSelect");
            }
        }

        /// <summary>
        /// Disposes the view model if it implements IDisposable and drops the reference before the
        /// visual and thumbnail. The later FlowMixerBlockVM calls in this class then become no-ops
        /// through their null-conditional casts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._viewModel != null)
                {
                    (this._viewModel as IDisposable)?.Dispose();
                    this._viewModel = null;
                }
                DisposeVisual();
                DisposeThumbnail();
            }
            base.Dispose(disposing);
        }

        public override UIElement CreateVisual()
        {
            // Only a call that finds no visual builds a FlowMixerBlockVM and its visual, and the
            // lock keeps concurrent first calls from building two. Later calls return the cached
            // visual.
            lock (_syncObject)
            {
                if (_visual == null)
                {
                    _viewModel = new FlowMixerBlockVM(this);
                    _visual = _viewModel.CreateVisual();
                }

                return _visual;
            }
        }

        /// <summary>
        /// Nothing is cached here: per-row points are computed on demand by GetConnector(index,
        /// side).
        /// </summary>
        public override void UpdateConnectorPoint()
        {

        }

        /// <summary>
        /// A block has no single connector point; callers must use the index or channel overloads.
        /// </summary>
        public override Point GetConnector(ConnectorPosition position)
        {
            throw new NotSupportedException();
        }

        public override Point GetConnector()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The row index is the position among the distinct keys on that side. X sits 18 units
        /// outside the body on the given side, and Y is the row's middle: 30 units per row plus 15.
        /// Example: BodyY 100 and index 2 give Y 175. Any position other than Left is treated as
        /// the right side.
        /// </summary>
        public Point GetConnector(int index, ConnectorPosition connectorPosition)
        {
            Point connector = new Point();
            if (connectorPosition == Left)
            {
                connector.X = this.BodyX - 20 + 2;
            }
            else
            {
                connector.X = this.BodyBound.TopRight.X + 20 - 2;
            }

            connector.Y = this.BodyY + (index * 30) + 15;
            return connector;
        }

        /// <summary>
        /// Copies the routable type's supported visual components into the Has/Support flags. The
        /// constructor calls this, so it relies only on _routableType set by the base.
        /// </summary>
        public override void UpdateVisualDesign()
        {
            HasInputConnector = _routableType.IsSupported(VisualComponentType.InputConnector);
            HasLeftContent = _routableType.IsSupported(VisualComponentType.LeftContent);
            SupportGatingGroup = _routableType.IsSupported(VisualComponentType.GatingGroup);
            SupportMicReference = _routableType.IsSupported(VisualComponentType.MicReferenceTag);
            HasRightContent = _routableType.IsSupported(VisualComponentType.RightContent);
            HasOutputConnector = _routableType.IsSupported(VisualComponentType.OutputConnector);
        }

        /// <summary>
        /// Requires the group to have an entry on that side; the dictionary indexer throws
        /// KeyNotFoundException otherwise.
        /// </summary>
        internal int GetGroupMemberCount(uint groupID, ConnectorPosition side)
        {
            return GetConnectorDictionary(side)[groupID].Count;
        }

        /// <summary>
        /// Sums list lengths across all groups, including key 0, so a channel listed under two
        /// groups counts twice.
        /// </summary>
        internal int GetAllMemberCount(ConnectorPosition side)
        {
            return GetConnectorDictionary(side).Values.Sum(list => list.Count);
        }

        /// <summary>
        /// Returns the live member list, not a copy, so changes by the caller alter the dictionary.
        /// </summary>
        internal List<uint> GetAllMemberIDInGroup(uint groupID, ConnectorPosition side)
        {
            return GetConnectorDictionary(side)[groupID];
        }

        /// <summary>
        /// Returns the dictionary keys above zero, leaving out key 0, the entry for pairs with
        /// group value 0. Any side other than Left or Right yields an empty list.
        /// </summary>
        internal List<uint> GetAllGroupMembers(ConnectorPosition side)
        {
            var result = new List<uint>();
            if (ConnectorPosition.Left == side)
            {
                foreach (var key in this._leftConnectorDictionary.Keys)
                {
                    if (key > 0)
                    {
                        result.Add(key);
                    }
                }
            }
            else if (ConnectorPosition.Right == side)
            {
                foreach (var key in this._rightConnectorDictionary.Keys)
                {
                    if (key > 0)
                    {
                        result.Add(key);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Left entries come first, marked Input, followed by right entries marked Output.
        /// </summary>
        internal List<MixBlockEntry> GetAllMixerBlockEntries()
        {
            List<MixBlockEntry> mixBlockEntries = new List<MixBlockEntry>();
            mixBlockEntries.AddRange(GetAllMixerBlockEntries(ConnectorPosition.Left));
            mixBlockEntries.AddRange(GetAllMixerBlockEntries(ConnectorPosition.Right));
            return mixBlockEntries;
        }

        /// <summary>
        /// Walks the pairs in row order. A grouped pair adds one Member entry carrying the group
        /// ID, then a Channel entry for every member in the group's dictionary list. An ungrouped
        /// pair adds a Channel entry for its key, and duplicates by ID and type are skipped.
        /// Example: pairs (7,3),(8,3),(5,0) with group 3 holding 7 and 8 give Member 3, Channel 7,
        /// Channel 8, Channel 5.
        /// </summary>
        internal List<MixBlockEntry> GetAllMixerBlockEntries(ConnectorPosition side)
        {
            List<MixBlockEntry> mixBlockEntries = new List<MixBlockEntry>();
            foreach (KeyValuePair<uint, uint> connector in GetKeyValueConnectors(side))
            {
                if (connector.Value > 0)
                {
                    // Only the first pair of a group adds entries; later pairs of the same group
                    // match the existing Member entry and are skipped.
                    MixBlockEntry mixBlockEntry = new MixBlockEntry(GetMixBlockEntryType(side), MixBlockEntry.MixBlockType.Member, connector.Value);
                    if (!mixBlockEntries.Exists(item => mixBlockEntry.ID == item.ID && mixBlockEntry.MixerBlockType == item.MixerBlockType))
                    {
                        mixBlockEntries.Add(mixBlockEntry);
                        // Reads the group through the dictionary indexer, so a grouped pair whose
                        // group has no entry throws.
                        GetConnectorDictionary(side)[connector.Value]?.ForEach(
                            id =>
                            {
                                if (!mixBlockEntries.Exists(item => item.ID == id && item.MixerBlockType == MixBlockEntry.MixBlockType.Channel))
                                {
                                    mixBlockEntry = new MixBlockEntry(GetMixBlockEntryType(side), MixBlockEntry.MixBlockType.Channel, id);
                                    mixBlockEntries.Add(mixBlockEntry);
                                }
                            });
                    }
                }
                else
                {
                    if (!mixBlockEntries.Exists(item => item.ID == connector.Key && item.MixerBlockType == MixBlockEntry.MixBlockType.Channel))
                    {
                        MixBlockEntry mixBlockEntry = new MixBlockEntry(GetMixBlockEntryType(side), MixBlockEntry.MixBlockType.Channel, connector.Key);
                        mixBlockEntries.Add(mixBlockEntry);
                    }
                }

            }

            return mixBlockEntries;
        }

        private MixBlockEntry.InOutEnum GetMixBlockEntryType(ConnectorPosition side)
        {
            if (side == ConnectorPosition.Left)
            {
                return MixBlockEntry.InOutEnum.Input;
            }

            return MixBlockEntry.InOutEnum.Output;
        }

        public override void Move(object senderPoint)
        {
            base.Move(senderPoint);
        }

        public override void Move(Vector shiftVector)
        {
            base.Move(shiftVector);
        }

        /// <summary>
        /// Left routes end at this block, so their last point moves to the input channel's row;
        /// right routes start here, so their first point moves to the output channel's row. Hidden
        /// routes are left as they are. The updated list is handed to UpdateDataAndVisual.
        /// </summary>
        public override void UpdateConnectorAndRelatedRoutePoint()
        {
            foreach (var leftRoute in LeftRouteCollection)
            {
                if (leftRoute.IsVisible)
                {
                    var updatePoints = leftRoute.PointList;
                    updatePoints[updatePoints.Count - 1] = GetConnectorOfChannel(leftRoute.InputId, Left);
                    leftRoute.UpdateDataAndVisual(updatePoints);
                }
            }

            foreach (var rightRoute in RightRouteCollection)
            {
                if (rightRoute.IsVisible)
                {
                    var updatePoints = rightRoute.PointList;
                    updatePoints[0] = GetConnectorOfChannel(rightRoute.OutputId, Right);
                    rightRoute.UpdateDataAndVisual(updatePoints);
                }
            }
        }

        /// <summary>
        /// Searches the group lists, not the pairs, so a member of a collapsed group is found even
        /// though it has no row of its own.
        /// </summary>
        public bool Contains(uint channelID)
        {
            return _leftConnectorDictionary.Values.Any(channels => channels.Exists(member => member == channelID)) ||
                    _rightConnectorDictionary.Values.Any(channels => channels.Exists(member => member == channelID));
        }

        public bool ContainsOnLeftConnector(uint channelID)
        {
            return _leftConnectorDictionary.Values.Any(channels => channels.Exists(member => member == channelID));
        }

        public bool ContainsOnRightConnector(uint channelID)
        {
            return _rightConnectorDictionary.Values.Any(channels => channels.Exists(member => member == channelID));
        }

        /// <summary>
        /// Reduces the pairs to one per distinct key in first-seen order and uses the channel's
        /// position there as the row index. Example: pairs (5,0),(7,3),(5,3),(9,0) give keys 5,7,9,
        /// so channel 9 is row 2. An ID with no row returns the default point (0,0), and a side
        /// other than Left or Right uses row 0.
        /// </summary>
        public Point GetConnectorOfChannel(uint channelID, ConnectorPosition position)
        {
            int? index = null;
            var expandedKeyValueConnectors = GetKeyValueConnectors(position);
            if (expandedKeyValueConnectors != null)
            {
                // why group by first? because flow connectors is a bit shared
                var expandedFlowConnectors = expandedKeyValueConnectors.GroupBy(pair => pair.Key).Select(pair => pair.FirstOrDefault()).ToList();
                var channel = expandedFlowConnectors.FirstOrDefault(pair => pair.Key == channelID);
                // KeyValuePair is a struct, so a missing ID comes back from FirstOrDefault as
                // (0,0) rather than null.
                if (channel.Equals(default(KeyValuePair<uint, uint>)))
                {
                    return new Point();
                }

                index = expandedFlowConnectors.IndexOf(channel);
            }

            return GetConnector(index.GetValueOrDefault(), position);
        }

        /// <summary>
        /// Whether the connector of this ID is the last on the side, in the block's order.
        /// </summary>
        public bool IsLastConnector(uint connectorID, ConnectorPosition position)
        {
            var connectors = GetKeyValueConnectors(position);
            // Compares only the last pair's key; an empty list or a side with no pair list returns
            // false.
            return connectors != null && connectors.Count > 0 && connectors.Last().Key == connectorID;
        }

        /// <summary>
        /// Registers a node on one side under a group. A channel joins the group's member list
        /// without duplicates, while a routing group only makes sure its key exists. A row is added
        /// only for a visible channel or a collapsed routing group, and only when that exact (node,
        /// group) pair is missing. It goes into the group's region, then member rows of a collapsed
        /// group are stripped. The node ID also joins its flow-type list, and Height is
        /// recalculated.
        /// </summary>
        public void CreateConnector(FlowLazyNode node, uint groupID, ConnectorPosition side)
        {
            bool needToAddFlowRouteMemberLine = false;
            var dictionary = this.GetConnectorDictionary(side);

            if (node is FlowLazyChannel)
            {
                if (node.IsVisible)
                {
                    needToAddFlowRouteMemberLine = true;
                }

                if (dictionary.TryGetValue(groupID, out List<uint> members))
                {
                    if (!members.Contains(node.ID))
                    {
                        members.Add(node.ID);
                    }
                }
                else
                {
                    // Creates the group entry with the channel as its first member.
                    dictionary?.Add(groupID, new List<uint>() { node.ID });
                }
            }
            else if (node is FlowLazyRoutingGroup routingGroup)
            {
                if (!routingGroup.IsExpanded)
                {
                    needToAddFlowRouteMemberLine = true;
                }

                if (!dictionary.TryGetValue(groupID, out List<uint> members))
                {
                    dictionary?.Add(groupID, new List<uint>());
                }
            }

            var connectors = this.GetKeyValueConnectors(side);
            // The view model gets the new row order only when a row was inserted, after any
            // redundant member rows are removed, so it sees the final order.
            if (needToAddFlowRouteMemberLine && connectors != null && (!connectors.Any(pair => pair.Key == node.ID && pair.Value == groupID)))
            {
                InsertConnectorIntoGroupRegion(connectors, node.ID, groupID);
                RemoveRedundantConnectors(groupID, side);
                (this._viewModel as FlowMixerBlockVM)?.UpdateConnectorsOrder(side, connectors.Select(item => item.Key).ToList());
            }

            // Runs whether or not a row was added; nodes of other flow types have no list, and
            // Height is then recomputed from the rows.
            var channelList = GetChannelList(node.FlowType);
            channelList?.Add(node.ID);
            this.Height = CalculateMixerBlockHeight();
        }

        /// <summary>
        /// Moves a node between groups on one side. It first removes the node from the old group,
        /// or from every group when isExecutedRemoveFromAllGroup is set, dropping groups that
        /// become empty; with isRunningLegalFlow it then adds the node to the new group. Matching
        /// rows are removed and, unless the new group is collapsed, replaced at the same index by
        /// (node, new group). The view model gets the expanded order, except in the remove-all case
        /// where no group emptied.
        /// </summary>
        public void UpdateConnectorOwnerGroup(uint nodeID, uint oldGroupID, uint newGroupID, ConnectorPosition side, bool isExecutedRemoveFromAllGroup = false, bool isRunningLegalFlow = false)
        {
            bool shouldHandleLastConnector = false;
            var dictionary = GetConnectorDictionary(side);

            if (isExecutedRemoveFromAllGroup)
            {
                // Iterates a snapshot so that groups can be removed from the dictionary inside the
                // loop.
                foreach (var keyvalue in dictionary.ToList())
                {
                    if ((keyvalue.Value.ToList()).Contains(nodeID))
                    {
                        if (dictionary.TryGetValue(keyvalue.Key, out List<uint> memberlist))
                        {
                            memberlist.Remove(nodeID);
                            if (memberlist.Count == 0)
                            {
                                dictionary.Remove(keyvalue.Key);
                                shouldHandleLastConnector = true;
                            }
                        }
                    }
                }
            }
            else
            {
                if (dictionary.TryGetValue(oldGroupID, out List<uint> oldlist))
                {
                    oldlist.Remove(nodeID);
                    if (oldlist.Count == 0)
                    {
                        dictionary.Remove(oldGroupID);
                        shouldHandleLastConnector = true;
                    }
                }
            }

            if (isRunningLegalFlow)
            {
                if (dictionary.TryGetValue(newGroupID, out List<uint> members))
                {
                    if (!members.Contains(nodeID))
                    {
                        members.Add(nodeID);
                    }
                }
                else
                {
                    dictionary?.Add(newGroupID, new List<uint>() { nodeID });
                }
            }

            var connectors = this.GetKeyValueConnectors(side);
            if (connectors != null)
            {
                List<KeyValuePair<uint, uint>> pairList = new List<KeyValuePair<uint, uint>>();
                if (isExecutedRemoveFromAllGroup)
                {
                    pairList = connectors.Where(pair => pair.Key == nodeID).ToList();
                }
                else
                {
                    pairList = connectors.Where(pair => pair.Key == nodeID && pair.Value == oldGroupID).ToList();
                }

                // For each matching row the old index is kept, so the replacement keeps the node's
                // position. Example: rows (5,0),(7,3),(9,0), moving 7 from group 3 to 0: (7,3) at
                // index 1 is removed and (7,0) is inserted at 1, since no (0,0) row exists.
                foreach (KeyValuePair<uint, uint> pair in pairList.ToList())
                {
                    if (!pair.Equals(default(KeyValuePair<uint, uint>)))
                    {
                        int index = connectors.IndexOf(pair);
                        connectors.Remove(pair);
                        if (this.DetectExpansionGroup(newGroupID, side))
                        {
                            if (!connectors.Any(item => item.Key == nodeID && item.Value == newGroupID))
                            {
                                connectors.Insert(index, new KeyValuePair<uint, uint>(nodeID, newGroupID));
                            }
                        }
                    }
                    else
                    {
                        // Reached only for a pair equal to (0,0); the new row is appended, then
                        // rows whose group has no dictionary entry are dropped.
                        if (this.DetectExpansionGroup(newGroupID, side))
                        {
                            connectors.Add(new KeyValuePair<uint, uint>(nodeID, newGroupID));
                            this.RefineConnectorPairFromConnectorDictionary(side);
                        }
                    }
                }
            }

            // The last argument to GroupMemberOrderChanged is true only on the remove-all path.
            if (!isExecutedRemoveFromAllGroup || shouldHandleLastConnector)
            {
                if (isExecutedRemoveFromAllGroup)
                {
                    (this._viewModel as FlowMixerBlockVM)?.GroupMemberOrderChanged(this.GetExpandedAllMemberIDs(side).Select(pair => pair.Key).ToList(), side, false, true);
                }
                else
                {
                    (this._viewModel as FlowMixerBlockVM)?.GroupMemberOrderChanged(this.GetExpandedAllMemberIDs(side).Select(pair => pair.Key).ToList(), side, false, false);
                }
            }

            this.Height = this.CalculateMixerBlockHeight();
        }

        /// <summary>
        /// Drops every row whose group value is not a key in that side's dictionary. Key 0 counts
        /// as a group here, so rows with value 0 survive only while key 0 has an entry.
        /// </summary>
        private void RefineConnectorPairFromConnectorDictionary(ConnectorPosition side)
        {
            FlowObservableCollection<KeyValuePair<uint, uint>> connectorPair = GetKeyValueConnectors(side);
            connectorPair.RemoveRange(connectorPair.Where(pair => !GetConnectorDictionary(side).ContainsKey(pair.Value)).ToList());
        }

        private void RemoveRedundantConnectors(uint groupID, ConnectorPosition side)
        {
            // Remove the redundant connector that was only for the group's UI
            FlowObservableCollection<KeyValuePair<uint, uint>> connectors = this.GetKeyValueConnectors(side);
            // Acts only when the group is collapsed, meaning a (group, group) row exists: that row
            // is kept and every (member, group) row is removed.
            if (!this.DetectExpansionGroup(groupID, side))
            {
                connectors.RemoveRange(connectors.Where(pair => pair.Value == groupID && !(pair.Key == groupID)).ToList());
            }
        }

        /// <summary>
        /// True when there is no (group, group) row, meaning the group is shown with its members;
        /// also true for a group with no rows at all. False when the side has no pair list.
        /// </summary>
        private bool DetectExpansionGroup(uint groupID, ConnectorPosition side)
        {
            FlowObservableCollection<KeyValuePair<uint, uint>> connectorPair = this.GetKeyValueConnectors(side);
            return connectorPair != null && !connectorPair.Any(pair => pair.Key == groupID && pair.Value == groupID);
        }

        /// <summary>
        /// Inserts after the group's last row when the group ID is non-zero and the group already
        /// has rows; otherwise inserts after the pair that LastOrDefault returns. On an empty list
        /// that pair is (0,0), IndexOf returns -1 and the insert goes to index 0. Example: rows
        /// (5,0),(7,3),(8,3),(9,0) and new node 11 in group 3 give (5,0),(7,3),(8,3),(11,3),(9,0).
        /// </summary>
        private void InsertConnectorIntoGroupRegion(FlowObservableCollection<KeyValuePair<uint, uint>> connectorPair, uint nodeID, uint groupID)
        {
            int indexForInsert = connectorPair.IndexOf(connectorPair.LastOrDefault());
            if (groupID != 0)
            {
                if (connectorPair.Any(item => item.Value == groupID))
                {
                    indexForInsert = connectorPair.IndexOf(connectorPair.LastOrDefault(pair => pair.Value == groupID));
                }
            }

            connectorPair.Insert(indexForInsert + 1, new KeyValuePair<uint, uint>(nodeID, groupID));
        }

        /// <summary>
        /// Removes a member line's node from one side. A routing-group member channel removes its
        /// exact (node, owner) row and leaves only the owner's list. Any other node removes its
        /// first row and leaves the first group found to contain it. The group entry is dropped
        /// when it empties or when the line is a FlowRouteMixerBlockGroup. Finally the node leaves
        /// its flow-type list and Height is recalculated.
        /// </summary>
        public void DeleteConnector(Interfaces.IFlowRouteMemberLine memberline)
        {
            uint groupID = 0;
            var exlusiveFlowConnectors = this.GetKeyValueConnectors(memberline.ConnectorPosition);
            if (exlusiveFlowConnectors != null)
            {
                KeyValuePair<uint, uint> removeGroupMemberConnector = default(KeyValuePair<uint, uint>);
                if (memberline.Node is FlowLazyRoutingGroupMemberChannel routingGroupMemberChannel)
                {
                    groupID = routingGroupMemberChannel.Owner.ID;
                    removeGroupMemberConnector = exlusiveFlowConnectors.FirstOrDefault(pair => pair.Key == memberline.Node.ID && pair.Value == groupID);
                }
                else
                {
                    removeGroupMemberConnector = exlusiveFlowConnectors.FirstOrDefault(pair => pair.Key == memberline.Node.ID);
                }

                if (!removeGroupMemberConnector.Equals(default(KeyValuePair<uint, uint>)))
                {
                    exlusiveFlowConnectors.Remove(removeGroupMemberConnector);
                }

                var dictionary = this.GetConnectorDictionary(memberline.ConnectorPosition);

                foreach (var groupIDAsKey in dictionary.Keys.ToList())
                {
                    if (dictionary.TryGetValue(groupIDAsKey, out List<uint> groupChannelList))
                    {
                        if (groupID != 0)
                        {
                            if (groupIDAsKey == groupID)
                            {
                                if (groupChannelList.Contains(memberline.Node.ID))
                                {
                                    groupChannelList.Remove(memberline.Node.ID);
                                    if (memberline is FlowRouteMixerBlockGroup || groupChannelList.Count == 0)
                                    {
                                        dictionary.Remove(groupIDAsKey);
                                    }

                                    FlowObservableCollection<KeyValuePair<uint, uint>> flowConnectors = this.GetKeyValueConnectors(memberline.ConnectorPosition);
                                    if (flowConnectors == null)
                                    {
                                        break;
                                    }

                                    // Stops early when the node no longer has any row; only a
                                    // remaining row, such as one under another group, triggers a
                                    // view-model update.
                                    if (!flowConnectors.Any(pair => pair.Key == memberline.Node.ID))
                                    {
                                        break;
                                    }

                                    (this._viewModel as FlowMixerBlockVM)?.UpdateConnectorsOrder(memberline.ConnectorPosition, flowConnectors.Select(item => item.Key).ToList());
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (groupChannelList.Contains(memberline.Node.ID))
                            {
                                groupChannelList.Remove(memberline.Node.ID);
                                if ((memberline is FlowRouteMixerBlockGroup) || groupChannelList.Count == 0)
                                {
                                    dictionary.Remove(groupIDAsKey);
                                }

                                break;
                            }
                        }
                    }
                }

                // Second pass: if the node is still listed under some group and still has a row,
                // the view model is refreshed with the current row order.
                foreach (var key in dictionary.Keys.ToList())
                {
                    if (dictionary.TryGetValue(key, out List<uint> members))
                    {
                        if (members.Contains(memberline.Node.ID))
                        {
                            var flowConnector = this.GetKeyValueConnectors(memberline.ConnectorPosition);
                            if (flowConnector != null)
                            {
                                if (flowConnector.Any(pair => pair.Key == memberline.Node.ID))
                                {
                                    (this._viewModel as FlowMixerBlockVM)?.UpdateConnectorsOrder(memberline.ConnectorPosition, flowConnector.Select(item => item.Key).ToList());
                                }
                            }
                        }
                    }
                }

                var channelList = GetChannelList(memberline.Node.FlowType);
                channelList?.Remove(memberline.Node.ID);
                this.Height = this.CalculateMixerBlockHeight();
            }
        }

        /// <summary>
        /// Must run before anything reads the connector state. The ID lists are copied into new
        /// List instances, the pairs go into new FlowObservableCollection instances, both group
        /// dictionaries are rebuilt from the pairs, and Height is set. The in-order ID lists start
        /// as the pair keys, duplicates included.
        /// </summary>
        public void InitConnectors(FlowObservableCollection<KeyValuePair<uint, uint>> left, FlowObservableCollection<KeyValuePair<uint, uint>> right, IEnumerable<uint> input, IEnumerable<uint> output, IEnumerable<uint> inout, List<uint> pureLeftOrder, List<uint> pureRightOrder)
        {
            this.LeftMemberIDsInOrder = left.Select(item => item.Key).ToList();
            this.RightMemberIDsInOrder = right.Select(item => item.Key).ToList();

            this._leftConnectorPairs = new FlowObservableCollection<KeyValuePair<uint, uint>>(left);
            this._rightConnectorPairs = new FlowObservableCollection<KeyValuePair<uint, uint>>(right);

            this._inputMemberIDs = new List<uint>(input);
            this._outputMemberIDs = new List<uint>(output);
            this._inoutMemberIDs = new List<uint>(inout);
            this._pureLeftOrder = new List<uint>(pureLeftOrder);
            this._pureRightOrder = new List<uint>(pureRightOrder);

            this._leftConnectorDictionary = new Dictionary<uint, List<uint>>();
            this._rightConnectorDictionary = new Dictionary<uint, List<uint>>();

            InitMemberDictionaries(left, right);
            this.Height = CalculateMixerBlockHeight();
        }

        private void InitMemberDictionaries(FlowObservableCollection<KeyValuePair<uint, uint>> left, FlowObservableCollection<KeyValuePair<uint, uint>> right)
        {
            this.InitMemberDictionary(Left, left);
            this.InitMemberDictionary(Right, right);
        }

        /// <summary>
        /// Appends each pair's key to the list under the pair's value, creating the entry on first
        /// sight, so members keep row order. Example: (5,0),(7,3),(8,3) gives {0:[5], 3:[7,8]}.
        /// </summary>
        private void InitMemberDictionary(ConnectorPosition side, FlowObservableCollection<KeyValuePair<uint, uint>> members)
        {
            var dictionary = side == Left ? this._leftConnectorDictionary : this._rightConnectorDictionary;
            foreach (var member in members)
            {
                if (dictionary.TryGetValue(member.Value, out List<uint> channelIDList))
                {
                    channelIDList.Add(member.Key);
                }
                else
                {
                    dictionary.Add(member.Value, new List<uint>() { member.Key });
                }
            }
        }

        /// <summary>
        /// Starts a block with no rows, groups or members, so Height becomes 30.
        /// </summary>
        public void InitDefaultConnectors()
        {
            this.InitConnectors(new FlowObservableCollection<KeyValuePair<uint, uint>>(), new FlowObservableCollection<KeyValuePair<uint, uint>>(), new List<uint>(), new List<uint>(), new List<uint>(), new List<uint>(), new List<uint>());
        }

        /// <summary>
        /// Rewrites the side's rows to follow newOrder, a list of expanded member IDs. The order is
        /// first corrected against the expanded members, then walked alongside the rows. A member
        /// whose (member, group) row exists fills the next row with that pair. The first member of
        /// a group without such a row fills it with the collapsed (group, group) row, and that
        /// group's later members are skipped. Example: rows (5,0),(3,3),(9,0), group 3 = [7,8],
        /// newOrder 7,8,5,9 gives (3,3),(5,0),(9,0).
        /// </summary>
        internal void UpdateConnectorsOrder(List<uint> newOrder, ConnectorPosition side)
        {
            FlowObservableCollection<KeyValuePair<uint, uint>> exclusiveFlowConnectors = this.GetKeyValueConnectors(side);

            // newOrder is replaced through ref by the corrected list, and that list is what gets
            // stored below.
            CorrectMemberOrder(ref newOrder, side, false);

            // Lookups use this snapshot because the loop overwrites rows in the live collection.
            FlowObservableCollection<KeyValuePair<uint, uint>> connectorPairsClone = new FlowObservableCollection<KeyValuePair<uint, uint>>(exclusiveFlowConnectors);

            int newOrderIndex = 0;
            int indexCompareConnector = 0;
            List<uint> groupIDList = new List<uint>();
            // Copies each member list so that removing visited members does not change the real
            // dictionary.
            Dictionary<uint, List<uint>> groupOfConnector = this.GetConnectorDictionary(side).ToDictionary(x => x.Key, x => x.Value.ToList());
            while (newOrderIndex < newOrder.Count && indexCompareConnector < exclusiveFlowConnectors.Count)
            {
                // Finds a group whose list holds the ID; when none does, the result is the default
                // pair with key 0.
                var keyvaluePair = groupOfConnector.FirstOrDefault(item => item.Value.Contains(newOrder[newOrderIndex]));
                if (groupIDList.Contains(keyvaluePair.Key))
                {
                    if (groupOfConnector.TryGetValue(keyvaluePair.Key, out List<uint> groupConnectorsnewOrder))
                    {
                        groupConnectorsnewOrder.Remove(newOrder[newOrderIndex]);
                    }

                    newOrderIndex++;
                    continue;
                }

                var pairClone = connectorPairsClone.FirstOrDefault(item => item.Key == newOrder[newOrderIndex] && item.Value == keyvaluePair.Key);
                // True when the member has no row of its own under its group, which is the
                // collapsed case.
                bool isExpansion = pairClone.Equals(default(KeyValuePair<uint, uint>));

                // 開始移除groupIDList當下的group，否則之後移除不到該成員
                if (groupOfConnector.TryGetValue(keyvaluePair.Key, out List<uint> groupConnectorsnewOrders))
                {
                    groupConnectorsnewOrders.Remove(newOrder[newOrderIndex]);
                }

                if (isExpansion)
                {
                    groupIDList.Add(keyvaluePair.Key);
                    exclusiveFlowConnectors[indexCompareConnector] = new KeyValuePair<uint, uint>(keyvaluePair.Key, keyvaluePair.Key);
                    newOrderIndex++;
                }
                else
                {
                    exclusiveFlowConnectors[indexCompareConnector] = new KeyValuePair<uint, uint>(newOrder[newOrderIndex], pairClone.Value);
                    newOrderIndex++;
                }

                indexCompareConnector++;
            }

            // The same list is stored in both fields, so they share it.
            if (side == Left)
            {
                this.LeftMemberIDsInOrder = newOrder;
                _pureLeftOrder = newOrder;
            }
            else
            {
                this.RightMemberIDsInOrder = newOrder;
                _pureRightOrder = newOrder;
            }

            (this._viewModel as FlowMixerBlockVM)?.UpdateConnectorsOrder(side, exclusiveFlowConnectors.Select(item => item.Key).ToList());
        }

        /// <summary>
        /// Has two modes. With isFillUp, IDs in pureList that are missing from newOrders are
        /// inserted back at their pureList index: pure 1,2,3 and new 1,3 become 1,2,3. Without it,
        /// the list is fitted to the side's expanded member IDs: unknown IDs are removed,
        /// duplicates collapse to one, and an ID that appears k times among the expanded members is
        /// repeated k times. Example: expanded 5,7,8,9 and new 7,7,42,5 become 7,5.
        /// </summary>
        internal void CorrectMemberOrder(ref List<uint> newOrders, ConnectorPosition side, bool isFillUp, List<uint> pureList = null)
        {
            if (isFillUp)
            {
                // With isFillUp but no pureList, the order is left unchanged.
                if (pureList != null)
                {
                    if (pureList.Intersect(newOrders).ToList().Count != pureList.Count)
                    {
                        var loseItems = pureList.Except(newOrders).ToList();
                        foreach (var instanceID in loseItems)
                        {
                            int originalPosition = pureList.IndexOf(instanceID);
                            newOrders.Insert(originalPosition, instanceID);
                        }
                    }
                }
            }
            else
            {
                var orderedIDList = GetExpandedAllMemberIDs(side).Select(pair => pair.Key).ToList();
                // Computed before de-duplication; Except already returns each extra ID once.
                var ExtraElements = newOrders.Except(orderedIDList).ToList();

                newOrders = newOrders.Distinct().ToList();
                var distinctNewOrders = newOrders.ToList();

                foreach (var groupID in distinctNewOrders)
                {
                    int count = orderedIDList.Where(i => i == groupID).Count();
                    // Inserts the copies just before the first occurrence, so an ID counted twice
                    // becomes two adjacent entries.
                    for (var index = 1; index < count; index++)
                    {
                        var indexInNewOrder = newOrders.FindIndex(member => member == groupID);
                        newOrders.Insert(indexInNewOrder, groupID);
                    }
                }

                foreach (var item in ExtraElements)
                {
                    newOrders.Remove(item);
                }
            }
        }

        /// <summary>
        /// Counts rows, so a side holding only a collapsed group row still counts.
        /// </summary>
        internal bool HasChild()
        {
            return (this.LeftConnectorPairs.Count + this.RightConnectorPairs.Count) > 0;
        }

        internal void SelectOrDeselectConnectors(List<uint> connectorIDs, ConnectorPosition side, bool isSelected)
        {
            (this._viewModel as FlowMixerBlockVM)?.SelectOrDeselectConnectors(connectorIDs, side, isSelected);
        }

        internal void DeselectAllConnectors()
        {
            (this._viewModel as FlowMixerBlockVM)?.DeselectAllConnectors();
        }

        /// <summary>
        /// Predicts the body from the rows: the same top-left as BodyBound and 30 units of height
        /// per distinct key on the side with more keys. Example: 2 distinct left keys and 4 right
        /// keys give 120. With no rows it returns BodyBound unchanged.
        /// </summary>
        public Rect GetPredictBound()
        {
            if (!this.HasChild())
            {
                return this.BodyBound;
            }

            var leftOrder = this.LeftConnectorPairs.Select(cnt => cnt.Key).Distinct().ToList();
            var rightOrder = this.RightConnectorPairs.Select(cnt => cnt.Key).Distinct().ToList();
            Rect predictBound = new Rect(this.BodyBound.TopLeft, this.BodyBound.BottomRight) { Height = Math.Max(leftOrder.Count, rightOrder.Count) * 30 };
            return predictBound;
        }

        /// <summary>
        /// Picks the member-ID list for a node's flow type; other types give null, which callers
        /// skip through ?.
        /// </summary>
        private List<uint> GetChannelList(FlowTypes flowType)
        {
            switch (flowType)
            {
                case FlowTypes.Input:
                    {
                        return _inputMemberIDs;
                    }
                case FlowTypes.Output:
                    {
                        return _outputMemberIDs;
                    }
                case FlowTypes.InOut:
                    {
                        return _inoutMemberIDs;
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Builds a new collection of the side's keys in row order, or returns null for any other
        /// side.
        /// </summary>
        private FlowObservableCollection<uint> GetConnectors(ConnectorPosition connectorSide)
        {
            switch (connectorSide)
            {
                case Left:
                    {
                        return new FlowObservableCollection<uint>(_leftConnectorPairs.Select(member => member.Key));
                    }
                case Right:
                    {
                        return new FlowObservableCollection<uint>(_rightConnectorPairs.Select(member => member.Key));
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Returns the live dictionary for Left or Right and null for any other position, so
        /// callers that index it directly need a Left or Right side.
        /// </summary>
        public Dictionary<uint, List<uint>> GetConnectorDictionary(ConnectorPosition connectorSide)
        {
            switch (connectorSide)
            {
                case Left:
                    {
                        return _leftConnectorDictionary;
                    }
                case Right:
                    {
                        return _rightConnectorDictionary;
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        private FlowObservableCollection<KeyValuePair<uint, uint>> GetKeyValueConnectors(ConnectorPosition connectorSide)
        {
            switch (connectorSide)
            {
                case Left:
                    {
                        return _leftConnectorPairs;
                    }
                case Right:
                    {
                        return _rightConnectorPairs;
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Counts distinct keys per side, since one ID can appear in several pairs. It uses 30
        /// units per row on the side with more keys, with a floor of 30. Example: 3 distinct left
        /// keys and 5 right keys give 150; no rows give 30.
        /// </summary>
        private double CalculateMixerBlockHeight()
        {
            var leftOrder = this._leftConnectorPairs.GroupBy(pair => pair.Key).Select(pair => pair.FirstOrDefault()).ToList();
            var rightOrder = this._rightConnectorPairs.GroupBy(pair => pair.Key).Select(pair => pair.FirstOrDefault()).ToList();

            return Math.Max(Math.Max(leftOrder.Count, rightOrder.Count) * 30, 30);
        }

        /// <summary>
        /// Forwarded to the view model, so it does nothing until CreateVisual has created one; the
        /// same holds for the two methods below.
        /// </summary>
        public void UnhighlightConnector(uint channelID, ConnectorPosition connectorPosition)
        {
            (this._viewModel as FlowMixerBlockVM)?.UnhighlightConnector(channelID, connectorPosition);
        }

        public void HighlightConnector(uint channelID, ConnectorPosition connectorPosition)
        {
            (this._viewModel as FlowMixerBlockVM)?.HighlightConnector(channelID, connectorPosition);
        }

        public void DimConnector(uint channelID, ConnectorPosition connectorPosition, double currentOpacity)
        {
            (this._viewModel as FlowMixerBlockVM)?.DimConnector(channelID, connectorPosition, currentOpacity);
        }

        /// <summary>
        /// Wires a routing group's expansion, member-order and route-update events to this block;
        /// UnSubscribeEvents must be given the same group to detach them.
        /// </summary>
        public void SubscribeGroupEvents(FlowLazyRoutingGroup group)
        {
            group.OnRoutingGroupExpansionChangedEvt += OnRoutingGroupExpansionChanged;
            group.OnMemberOrderChangedEvt += OnMemberOrderChanged;
            group.OnUpdateRelatedRouteEvt += UpdateConnectorAndRelatedRoutePoint;
        }

        public void UnSubscribeEvents(FlowLazyRoutingGroup group)
        {
            group.OnRoutingGroupExpansionChangedEvt -= OnRoutingGroupExpansionChanged;
            group.OnMemberOrderChangedEvt -= OnMemberOrderChanged;
            group.OnUpdateRelatedRouteEvt -= UpdateConnectorAndRelatedRoutePoint;
        }

        /// <summary>
        /// Finds which sides hold the group, then on each one switches between the collapsed row
        /// and member rows at the index of the group's first row. Expanding replaces (g,g) with
        /// (member, g) rows in dictionary order; collapsing removes every g row and puts (g,g) at
        /// that index. Example: rows (5,0),(3,3),(9,0) with group 3 = [7,8] expand to
        /// (5,0),(7,3),(8,3),(9,0) and collapse back. A side with no rows for the group ends the
        /// handler.
        /// </summary>
        private void OnRoutingGroupExpansionChanged(uint groupID, List<uint> memberOrders, bool isExpanded)
        {
            List<ConnectorPosition> sidesList = new List<ConnectorPosition>();
            ConnectorPosition side = this.GetSideOfGroup(groupID);
            if (side == ConnectorPosition.NA)
            {
                return;
            }

            if (side == ConnectorPosition.All)
            {
                sidesList.Clear();
                sidesList.Add(Left);
                sidesList.Add(Right);
            }
            else
            {
                sidesList.Add(side);
            }

            foreach (var tempside in sidesList)
            {
                var connectorInExclusiveFlow = this.GetKeyValueConnectors(tempside);
                int expandedIndex = connectorInExclusiveFlow.IndexOf(connectorInExclusiveFlow.FirstOrDefault(item => item.Value == groupID));
                if (expandedIndex == -1)
                {
                    return;
                }

                if (isExpanded)
                {
                    // Expands only when the collapsed row is present, so a repeated expand event
                    // changes no rows.
                    if (connectorInExclusiveFlow.IndexOf(connectorInExclusiveFlow.FirstOrDefault(item => item.Key == groupID && item.Value == groupID)) != -1)
                    {
                        connectorInExclusiveFlow.RemoveAt(expandedIndex);
                        if (this.GetConnectorDictionary(tempside).TryGetValue(groupID, out List<uint> tempMemberOrders))
                        {
                            foreach (uint item in tempMemberOrders)
                            {
                                connectorInExclusiveFlow.Insert(expandedIndex ++, new KeyValuePair<uint, uint>(item, groupID));
                            }
                        }
                    }
                }
                else
                {
                    connectorInExclusiveFlow.RemoveRange(connectorInExclusiveFlow.Where(item => item.Value == groupID).ToList());
                    connectorInExclusiveFlow.Insert(expandedIndex, new KeyValuePair<uint, uint>(groupID, groupID));
                }

                (this._viewModel as FlowMixerBlockVM)?.UpdateConnectorsOrder(tempside, connectorInExclusiveFlow.Select(item => item.Key).ToList());
                // After expanding, member rows are reordered to the order carried by the event.
                if (isExpanded)
                {
                    this.OnMemberOrderChanged(groupID, memberOrders);
                }

                this.Height = CalculateMixerBlockHeight();
            }
        }

        /// <summary>
        /// Returns a copy of the side's rows with each collapsed (g,g) row replaced in place by
        /// (member, g) rows from the dictionary; the real rows are untouched. Example:
        /// (5,0),(3,3),(9,0) with group 3 = [7,8] gives (5,0),(7,3),(8,3),(9,0).
        /// </summary>
        public FlowObservableCollection<KeyValuePair<uint, uint>> GetExpandedAllMemberIDs(ConnectorPosition side)
        {
            var connectors = new FlowObservableCollection<KeyValuePair<uint, uint>>(this.GetKeyValueConnectors(side));
            foreach (var pair in this.GetKeyValueConnectors(side))
            {
                if (pair.Key == pair.Value)
                {
                    // Targets the copy's first row with this group value, then inserts the members
                    // one after another from that index.
                    int indexInConnectors = connectors.IndexOf(connectors.First(item => item.Value == pair.Value));
                    connectors.RemoveAt(indexInConnectors);
                    if (GetConnectorDictionary(side).TryGetValue(pair.Value, out List<uint> isExpandedMemberIDs))
                    {
                        foreach (var isExpandedID in isExpandedMemberIDs)
                        {
                            connectors.Insert(indexInConnectors, new KeyValuePair<uint, uint>(isExpandedID, pair.Value));
                            indexInConnectors++;
                        }
                    }
                }
            }

            return connectors;
        }

        /// <summary>
        /// Applies a group's new member order by calling the same handler that the group's order
        /// event reaches.
        /// </summary>
        public void UpdateMemberOrder(uint groupID, List<uint> groupMemberOrder)
        {
            this.OnMemberOrderChanged(groupID, groupMemberOrder);
        }

        /// <summary>
        /// Reorders a group's rows while the group keeps its place in the block. The group's IDs
        /// are taken in current row order and cut out, rearranged by swaps to follow groupNewOrder,
        /// and put back at the first one's position. The same swaps reorder the group's dictionary
        /// list in place. Only the view model receives the new order; the pair lists are not
        /// rewritten. Example: keys 5,7,8,9 and new order 8,7 give 5,8,7,9.
        /// </summary>
        public void OnMemberOrderChanged(uint groupID, List<uint> groupNewOrder)
        {
            List<ConnectorPosition> sidesList = new List<ConnectorPosition>();
            ConnectorPosition side = this.GetSideOfGroup(groupID);
            if (side == ConnectorPosition.NA)
            {
                return;
            }

            if (side == ConnectorPosition.All)
            {
                sidesList.Clear();
                sidesList.Add(Left);
                sidesList.Add(Right);
            }
            else
            {
                sidesList.Add(side);
            }

            foreach (var tempside in sidesList)
            {
                if (tempside != ConnectorPosition.NA)
                {
                    List<uint> tempOrder = new List<uint>(tempside == ConnectorPosition.Left ? _leftConnectorPairs.Select(pair => pair.Key) : _rightConnectorPairs.Select(pair => pair.Key));

                    // 1. Get the order of the group in the block
                    List<uint> groupOrderInMixerBlock = tempOrder.Where(connector => groupNewOrder.Contains(connector)).ToList();
                    // Returns from the whole handler when this side shows none of the IDs in
                    // groupNewOrder.
                    if (groupOrderInMixerBlock.Count == 0)
                    {
                        return;
                    }

                    // 2. Remove the order before insert
                    int firstIndex = tempOrder.IndexOf(groupOrderInMixerBlock.First());
                    tempOrder.RemoveAll(item => groupOrderInMixerBlock.Contains(item));

                    if (this.GetConnectorDictionary(tempside).TryGetValue(groupID, out List<uint> tempMemberIDs))
                    {
                        int index = 0;
                        // Slot index receives the next ID of groupNewOrder that is present,
                        // swapped in from wherever it sits. The dictionary list gets the same swap
                        // at that member's own index, so it is reordered in place.
                        for (int itemIndex = 0; itemIndex < groupNewOrder.Count; itemIndex++)
                        {
                            // 3. Swap the list which is columns by group object that group new order information
                            if (groupOrderInMixerBlock.Contains(groupNewOrder[itemIndex]))
                            {
                                int inChannelOrderIndex = groupOrderInMixerBlock.IndexOf(groupNewOrder[itemIndex]);
                                Swapping(groupOrderInMixerBlock, inChannelOrderIndex, index);

                                int memberOfGroupOrder = tempMemberIDs.IndexOf(groupNewOrder[itemIndex]);
                                if (memberOfGroupOrder >= 0)
                                {
                                    Swapping(tempMemberIDs, memberOfGroupOrder, index);
                                }

                                index++;
                            }
                        }
                    }

                    // 4-1. Insert the group column pair to old place.
                    tempOrder.InsertRange(firstIndex, groupOrderInMixerBlock);

                    // 4-2. Update ui member instance id list.
                    (this._viewModel as FlowMixerBlockVM)?.GroupMemberOrderChanged(tempOrder, tempside, false, false);
                }
            }
        }

        /// <summary>
        /// Swaps two entries in place; does nothing when either index is at or past the end of the
        /// list.
        /// </summary>
        private void Swapping(List<uint> members, int oldIndex, int newIndex)
        {
            if (oldIndex < members.Count && newIndex < members.Count)
            {
                var temp = members[oldIndex];
                members[oldIndex] = members[newIndex];
                members[newIndex] = temp;
            }
        }

        /// <summary>
        /// Returns All when both dictionaries have the group key, otherwise the one side that has
        /// it, or NA when neither does.
        /// </summary>
        private ConnectorPosition GetSideOfGroup(uint groupID)
        {
            if (this._leftConnectorDictionary.ContainsKey(groupID) && this._rightConnectorDictionary.ContainsKey(groupID))
            {
                return ConnectorPosition.All;
            }

            if (this._leftConnectorDictionary.TryGetValue(groupID, out List<uint> members))
            {
                return ConnectorPosition.Left;
            }
            else if (this._rightConnectorDictionary.TryGetValue(groupID, out members))
            {
                return ConnectorPosition.Right;
            }
            else
            {
                return ConnectorPosition.NA;
            }
        }

        /// <summary>
        /// Checks group entries, not rows, so an entry with an empty member list, as
        /// CreateConnector adds for a routing group, makes the block non-empty.
        /// </summary>
        internal bool IsEmpty()
        {
            return _leftConnectorDictionary.Count + _rightConnectorDictionary.Count == 0;
        }
    }
}
