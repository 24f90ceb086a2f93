/*
 * Keeps every channel and group view model of one composite in seven dictionaries keyed by item
 * id, split by flow type (input, output and in/out channels; input, output, in/out and gating
 * groups). It also records in thread-safe id lists which of those items are currently placed on
 * the canvas. Items enter through AddToSource and are then looked up by id, by device and label,
 * or by routable type to fill the canvas columns. Saved positions and lock flags are read and
 * written in the shared FlowViewData, while live positions come from the view models themselves.
 * Bounding rectangles are built either over every item plus the flow manager's annotations, or
 * over shown items only. Dispose releases all view models and drops the references, so the
 * instance must not be used afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Common.Utahsystem;
using BelveZa.ObjectModel;
using DanteControllerFlow.ChannelViewModel;
using System.Windows;
using DanteControllerFlow.Enumerations;

namespace DanteControllerFlow.Manager
{
    /// <summary>
    /// Instances are built from one FlowViewData and one FlowManager; both are read again on later
    /// calls, so both must stay non-null until Dispose.
    /// </summary>
    public class CompositeResourceChannel
    {
        #region Fields
        /// <summary>
        /// Persisted layout data: per-type id-to-point position maps and per-id lock maps, updated
        /// in place by UpdatePosition and UpdateLock.
        /// </summary>
        Model.FlowViewData _flowViewData;
        /// <summary>
        /// Used only by GetCurrentContentSizeRect to reach the active annotation resource.
        /// </summary>
        FlowManager _flowMgr;

        //Contains all resource for one composite
        //It is used for changing filterview, changing page flow, show VPScene, etc
        //It saves lots of chanel should be save
        //
        //It also store where is the input channel are showing
        //So, enable connection lines between Input column and output/inout column
        Dictionary<uint, FlowLazyChannelVM> _inputResources = new Dictionary<uint, FlowLazyChannelVM>();
        /// <summary>
        /// Channel dictionaries are filled by AddToSource under each item's Id, so one id can
        /// appear only once per dictionary.
        /// </summary>
        Dictionary<uint, FlowLazyChannelVM> _inOutResources = new Dictionary<uint, FlowLazyChannelVM>();
        Dictionary<uint, FlowLazyChannelVM> _outputResources = new Dictionary<uint, FlowLazyChannelVM>();

        /// <summary>
        /// Group dictionaries hold FlowLazyGroupVM, which these methods also treat as
        /// FlowLazyChannelVM when building mixed result lists.
        /// </summary>
        Dictionary<uint, FlowLazyGroupVM> _inputGroupResources = new Dictionary<uint, FlowLazyGroupVM>();
        Dictionary<uint, FlowLazyGroupVM> _outputGroupResources = new Dictionary<uint, FlowLazyGroupVM>();
        Dictionary<uint, FlowLazyGroupVM> _gatingGroupResources = new Dictionary<uint, FlowLazyGroupVM>();
        Dictionary<uint, FlowLazyGroupVM> _inoutGroupResources = new Dictionary<uint, FlowLazyGroupVM>();

        /// <summary>
        /// Ids of items currently placed on the canvas. A single list serves input, output and
        /// in/out channels alike; group ids are kept apart from gating group ids.
        /// </summary>
        private SimpleListThreadSafe<uint> _showingChannel = new SimpleListThreadSafe<uint>();
        private SimpleListThreadSafe<uint> _showingGroup = new SimpleListThreadSafe<uint>();
        private SimpleListThreadSafe<uint> _showingGatingGroup = new SimpleListThreadSafe<uint>();
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Only stores the two references; the dictionaries start empty and are filled later
        /// through AddToSource.
        /// </summary>
        public CompositeResourceChannel(Model.FlowViewData flowviewData, FlowManager flowManager)
        {
            _flowViewData = flowviewData;
            _flowMgr = flowManager;
        }

        /// <summary>
        /// Disposes each view model in all seven dictionaries, then nulls the dictionaries and both
        /// references. After this, every lookup or property on the instance returns null or throws.
        /// The three showing lists are left as they are.
        /// </summary>
        public void Dispose()
        {
            foreach (FlowLazyChannelVM item in _inputResources.Values)
            {
                item.Dispose();
            }
            foreach (FlowLazyChannelVM item in _inOutResources.Values)
            {
                item.Dispose();
            }
            foreach (FlowLazyChannelVM item in _outputResources.Values)
            {
                item.Dispose();
            }
            foreach (FlowLazyGroupVM item in _inputGroupResources.Values)
            {
                item.Dispose();
            }
            foreach (FlowLazyGroupVM item in _outputGroupResources.Values)
            {
                item.Dispose();
            }
            foreach (FlowLazyGroupVM item in _gatingGroupResources.Values)
            {
                item.Dispose();
            }
            foreach (FlowLazyGroupVM item in _inoutGroupResources.Values)
            {
                item.Dispose();
            }

            // The nulling must come after the loops above, since those loops still read the
            // dictionaries.
            _inputResources = null;
            _outputResources = null;
            _inOutResources = null;
            _inputGroupResources = null;
            _outputGroupResources = null;
            _gatingGroupResources = null;
            _inoutGroupResources = null;
            _flowViewData = null;
            _flowMgr = null;
        }
        #endregion Constructors

        #region Public properties
        /// <summary>
        /// These properties hand out the live dictionaries, not copies, so a caller that adds or
        /// removes entries changes this object's state directly.
        /// </summary>
        public Dictionary<uint, FlowLazyChannelVM> Inputs
        {
            get { return _inputResources; }
        }

        public Dictionary<uint, FlowLazyGroupVM> InputGroups
        {
            get { return _inputGroupResources; }
        }

        public Dictionary<uint, FlowLazyChannelVM> INOUT
        {
            get { return _inOutResources; }
        }

        public Dictionary<uint, FlowLazyChannelVM> Outputs
        {
            get { return _outputResources; }
        }

        public Dictionary<uint, FlowLazyGroupVM> OutputGroups
        {
            get { return _outputGroupResources; }
        }

        public Dictionary<uint, FlowLazyGroupVM> GatingGroups
        {
            get { return _gatingGroupResources; }
        }

        public Dictionary<uint, FlowLazyGroupVM> InOutGroups
        {
            get { return _inoutGroupResources; }
        }

        /// <summary>
        /// Also live lists. Entries are added and removed by the Add/Remove showing methods and by
        /// the filter checks, and GetBoundary reads them.
        /// </summary>
        public SimpleListThreadSafe<uint> ShowingChannel
        {
            get { return _showingChannel; }
        }

        public SimpleListThreadSafe<uint> ShowingGroup
        {
            get { return _showingGroup; }
        }

        public SimpleListThreadSafe<uint> ShowingGatingGroup
        {
            get { return _showingGatingGroup; }
        }
        #endregion Public properties

        #region Public methods
        /// <summary>
        /// Searches input, then output, then in/out channels. When the id is in none of them, it
        /// returns a value cast from int.MaxValue instead of throwing. Group dictionaries are not
        /// searched.
        /// </summary>
        public RoutableType GetRoutableType(uint id)
        {
            FlowLazyChannelVM item;
            if (_inputResources.TryGetValue(id, out item))
                return item.RoutableType;
            else if (_outputResources.TryGetValue(id, out item))
                return item.RoutableType;
            else if (_inOutResources.TryGetValue(id, out item))
                return item.RoutableType;
            else
                return (RoutableType)int.MaxValue;
        }

        /// <summary>
        /// Same search order as GetRoutableType: input first, then output, then in/out. An id found
        /// in several dictionaries resolves to the first one, and groups are not searched.
        /// </summary>
        public FlowLazyChannelVM GetFlowLazyChannel(uint id)
        {
            FlowLazyChannelVM item = null;

            if (_inputResources.TryGetValue(id, out item))
                return item;
            else if (_outputResources.TryGetValue(id, out item))
                return item;
            else if (_inOutResources.TryGetValue(id, out item))
                return item;

            return null;
        }

        /// <summary>
        /// Finds the first channel whose tree model matches both device name and channel number.
        /// Only Input and Output are searched; any other flow type gives null.
        /// </summary>
        public FlowLazyChannelVM GetFlowLazyChannel(string Device, int ChannelId, FlowTypes flowType)
        {
            try
            {
                if (flowType == FlowTypes.Input)
                {
                    // First throws when nothing matches; the catch below turns that into a null
                    // return.
                    return _inputResources.Values.First(r => r.TreeModel.DeviceName == Device && r.TreeModel.ChannelId == ChannelId);
                }
                else if (flowType == FlowTypes.Output)
                {
                    return _outputResources.Values.First(r => r.TreeModel.DeviceName == Device && r.TreeModel.ChannelId == ChannelId);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Works like the overload above, but matches on the label shown in the tree instead of the
        /// channel number.
        /// </summary>
        public FlowLazyChannelVM GetFlowLazyChannel(string Device, string ChannelLabelOnTree, FlowTypes flowType)
        {
            try
            {
                if (flowType == FlowTypes.Input)
                {
                    return _inputResources.Values.First(r => r.TreeModel.DeviceName == Device && r.TreeModel.NameShowOnTree == ChannelLabelOnTree);
                }
                else if (flowType == FlowTypes.Output)
                {
                    return _outputResources.Values.First(r => r.TreeModel.DeviceName == Device && r.TreeModel.NameShowOnTree == ChannelLabelOnTree);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Unlike the id-only overload, this one uses the dictionary indexer, so a missing id
        /// throws KeyNotFoundException. Flow types other than the three channel types return null.
        /// </summary>
        public FlowLazyChannelVM GetFlowLazyChannel(uint id, FlowTypes flowType)
        {
            if (flowType == FlowTypes.Input)
            {
                return _inputResources[id];
            }
            else if (flowType == FlowTypes.Output)
            {
                return _outputResources[id];
            }
            else if (flowType == FlowTypes.InOut)
            {
                return _inOutResources[id];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Picks the dictionary from the routable type using FlowFactory's input/output tests. Any
        /// type that is neither goes to the in/out dictionary. A missing id throws.
        /// </summary>
        public FlowLazyChannelVM GetFlowLazyChannel(uint id, RoutableType routableType)
        {

            if (FlowFactory.Instance.IsInputType(routableType))
            {
                return _inputResources[id];
            }
            else if (FlowFactory.Instance.IsOutputType(routableType))
            {
                return _outputResources[id];
            }
            else
            {
                return _inOutResources[id];
            }
        }

        /// <summary>
        /// Looks up any item, group or channel, by id. Gating groups are found only when asked for
        /// explicitly. Otherwise group dictionaries are searched before channels, so an id that
        /// exists both as a group and as a channel resolves to the group.
        /// </summary>
        public FlowLazyChannelVM GetFlowLazyItem(uint id, FlowTypes flowType = FlowTypes.None)
        {
            // Uses the indexer, so an unknown gating group id throws here, while every other path
            // below returns null for an unknown id.
            if (flowType == FlowTypes.GatingGroup)
                return _gatingGroupResources[id];

            // Declared as the group type so TryGetValue can fill it from the group dictionaries;
            // it is returned through the base channel type.
            FlowLazyGroupVM item = null;
            if (_inputGroupResources.TryGetValue(id, out item))
                return item;
            else if (_outputGroupResources.TryGetValue(id, out item))
                return item;
            else if (_inoutGroupResources.TryGetValue(id, out item))
                return item;

            // With no group match, falls back to the channel search (input, output, in/out).
            return GetFlowLazyChannel(id);
        }

        /// <summary>
        /// Maps the kind of group to the channel dictionary its members live in. Returns null for
        /// an unknown member or for any other group type.
        /// </summary>
        public FlowLazyChannelVM GetMemberForGroup(uint memberId, FlowTypes typeOfGroup)
        {
            if (typeOfGroup == FlowTypes.InputGroup)
            {
                return GetChannel(memberId, _inputResources);
            }
            else if (typeOfGroup == FlowTypes.OutputGroup)
            {
                return GetChannel(memberId, _outputResources);
            }
            else if (typeOfGroup == FlowTypes.InOutGroup)
            {
                return GetChannel(memberId, INOUT);
            }
            else if (typeOfGroup == FlowTypes.GatingGroup)
            {
                // Members of gating groups are drawn from the input channels, the same pool used
                // by input groups.
                return GetChannel(memberId, _inputResources);
            }
            return null;
        }

        /// <summary>
        /// Null instead of an exception when the id is absent, so GetMemberForGroup never throws
        /// for unknown members.
        /// </summary>
        private FlowLazyChannelVM GetChannel(uint id, Dictionary<uint, FlowLazyChannelVM> source)
        {
            return source.ContainsKey(id) ? source[id] : null;
        }

        /// <summary>
        /// Lists the ids of mic-type input channels that no gating group has taken yet. For
        /// example, gating groups with member keys {3, 5} and inputs 3 (Mic), 4 (MicDante) and 7 (a
        /// type outside the four below) give [4].
        /// </summary>
        public List<uint> GetAvailableMicForGatingGroup()
        {
            List<uint> availableMicIds = new List<uint>();

            // Gathers the member keys of every gating group first, so each channel is then tested
            // against all groups at once.
            List<uint> membersExist = new List<uint>();
            foreach (var gatingGroup in _gatingGroupResources.Values)
            {
                membersExist.AddRange(gatingGroup.RouteMembers.Keys);
            }

            // Only the four mic-related routable types below count as candidates. Every other
            // input type is skipped whether or not it is a member.
            foreach (var channel in _inputResources.Values)
            {
                if (channel.RoutableType == RoutableType.Mic ||
                    channel.RoutableType == RoutableType.Dante500 ||
                    channel.RoutableType == RoutableType.MicDante ||
                    channel.RoutableType == RoutableType.MicDante500)
                {
                    // A channel held by any gating group is left out, so a mic can be offered to
                    // at most one gating group through this list.
                    if (!membersExist.Contains(channel.Id))
                        availableMicIds.Add(channel.Id);
                }
            }

            return availableMicIds;
        }

        /// <summary>
        /// Compares against each route member's MemberId, not the dictionary key. It stops at the
        /// first match and gives false for a group with no members.
        /// </summary>
        public bool IsContainMemberForGatingGroup(FlowLazyChannelVM channel, FlowLazyGroupVM gatingGroup)
        {
            foreach (var item in gatingGroup.RouteMembers.Values)
            {
                if (item.MemberId == channel.Id)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Bounds of everything in this composite, shown or not, plus the active annotation details
        /// and icons. This differs from GetBoundary, which only counts shown items and skips
        /// annotations.
        /// </summary>
        internal System.Windows.Rect GetCurrentContentSizeRect()
        {
            // Starts from Rect.Empty, which WPF's Union treats as neutral: the first union returns
            // the other rectangle. With no items, the result stays Empty.
            Rect rect = Rect.Empty;
            foreach (var channel in _inputResources.Values)
            {
                rect.Union(channel.Bounds);
            }
            foreach (var channel in _inOutResources.Values)
            {
                rect.Union(channel.Bounds);
            }
            foreach (var channel in _outputResources.Values)
            {
                rect.Union(channel.Bounds);
            }

            foreach (var group in _inputGroupResources.Values)
            {
                rect.Union(group.Bounds);
            }
            foreach (var group in _outputGroupResources.Values)
            {
                rect.Union(group.Bounds);
            }
            foreach (var group in _gatingGroupResources.Values)
            {
                rect.Union(group.Bounds);
            }
            foreach (var group in _inoutGroupResources.Values)
            {
                rect.Union(group.Bounds);
            }
            // Reaches into the flow manager, so this call throws if made after Dispose has nulled
            // _flowMgr.
            foreach (var annotation in _flowMgr.ActiveResourceAnnotation.AnnotationDetails.Values)
            {
                rect.Union(annotation.Bounds);
            }
            foreach (var annotation in _flowMgr.ActiveResourceAnnotation.AnnotationIcons.Values)
            {
                rect.Union(annotation.Bounds);
            }
            return rect;
        }
        #endregion Public methods

        #region Internal methods

        #region Get Channels for ColumnSourceCanvas
        /// <summary>
        /// Input channels whose routable type is in the list. The nested loop adds a channel once
        /// per matching entry, so a type repeated in the list yields that channel repeatedly.
        /// </summary>
        public List<FlowLazyChannelVM> GetInputChannels(List<RoutableType> inputType)
        {
            List<FlowLazyChannelVM> retArr = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM channel in _inputResources.Values)
            {
                foreach (RoutableType type in inputType)
                {
                    if (type == channel.RoutableType)
                    {
                        retArr.Add(channel);
                    }
                }
            }
            return retArr;
        }

        /// <summary>
        /// Drops each channel's id from the shared showing list. Every element is cast to
        /// FlowLazyChannelVM, so the list must hold only channels; anything else makes the cast
        /// throw.
        /// </summary>
        internal void RemoveShowingChannels(List<IFlowItemVM> channels)
        {
            foreach (FlowLazyChannelVM channel in channels)
            {
                _showingChannel.Remove(channel.Id);
            }
        }

        /// <summary>
        /// Every element must be a FlowLazyGroupVM, or the cast in the loop throws.
        /// </summary>
        internal void RemoveShowingGroups(List<IFlowItemVM> groups)
        {
            foreach (FlowLazyGroupVM item in groups)
            {
                RemoveShowingGroup(item);
            }
        }

        /// <summary>
        /// Gating group ids sit in their own list. Mirror of AddShowingGroup, so an id is removed
        /// from the same list it was added to.
        /// </summary>
        internal void RemoveShowingGroup(FlowLazyGroupVM g)
        {
            if (g.FlowType == FlowTypes.GatingGroup)
                _showingGatingGroup.Remove(g.Id);
            else
                _showingGroup.Remove(g.Id);
        }



        /// <summary>
        /// Output counterpart of GetInputChannels, with the same behavior for repeated types.
        /// </summary>
        public List<FlowLazyChannelVM> GetOutputChannels(List<RoutableType> outputTypes)
        {
            List<FlowLazyChannelVM> retArr = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM channel in _outputResources.Values)
            {
                foreach (RoutableType type in outputTypes)
                {
                    if (type == channel.RoutableType)
                    {
                        retArr.Add(channel);
                    }
                }
            }
            return retArr;
        }

        #endregion Get Channels for ColumnSourceCanvas

        /// <summary>
        /// The list is typed as FlowLazyChannelVM but is filled with groups. This relies on the
        /// group view model deriving from the channel one, and the list is returned as IFlowItemVM.
        /// </summary>
        internal IEnumerable<IFlowItemVM> GetInputGroup(List<RoutableType> inputGroupTypes)
        {
            List<FlowLazyChannelVM> retArr = new List<FlowLazyChannelVM>();
            foreach (FlowLazyGroupVM group in _inputGroupResources.Values)
            {
                foreach (RoutableType type in inputGroupTypes)
                {
                    if (type == group.RoutableType)
                    {
                        retArr.Add(group);
                    }
                }
            }
            return retArr;
        }

        /// <summary>
        /// Same filter as GetInputGroup, applied to output groups.
        /// </summary>
        internal IEnumerable<IFlowItemVM> GetOutputGroup(List<RoutableType> outputGroupTypes)
        {
            List<FlowLazyChannelVM> retArr = new List<FlowLazyChannelVM>();
            foreach (FlowLazyGroupVM group in _outputGroupResources.Values)
            {
                foreach (RoutableType type in outputGroupTypes)
                {
                    if (type == group.RoutableType)
                    {
                        retArr.Add(group);
                    }
                }
            }
            return retArr;
        }

        /// <summary>
        /// Same filter applied to in/out groups.
        /// </summary>
        internal IEnumerable<IFlowItemVM> GetInoutGroup(List<RoutableType> inoutGroupTypes)
        {
            List<FlowLazyChannelVM> retArr = new List<FlowLazyChannelVM>();
            foreach (FlowLazyGroupVM group in _inoutGroupResources.Values)
            {
                foreach (RoutableType type in inoutGroupTypes)
                {
                    if (type == group.RoutableType)
                    {
                        retArr.Add(group);
                    }
                }
            }
            return retArr;
        }

        /// <summary>
        /// Same filter applied to in/out channels.
        /// </summary>
        internal IEnumerable<IFlowItemVM> GetInOutChannels(List<RoutableType> inoutTypes)
        {
            List<FlowLazyChannelVM> retArr = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM channel in _inOutResources.Values)
            {
                foreach (RoutableType type in inoutTypes)
                {
                    if (type == channel.RoutableType)
                    {
                        retArr.Add(channel);
                    }
                }
            }
            return retArr;
        }

        /// <summary>
        /// Returns at the first item of the given type; an empty sequence gives false.
        /// </summary>
        internal bool CheckRoutableTypeInCollection(IEnumerable<FlowLazyChannelVM> listItems, RoutableType routableType)
        {
            foreach (var item in listItems)
            {
                if (item.RoutableType == routableType)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the item list for one canvas column from a flow type and one routable type.
        /// Gating groups are returned whole, without filtering by routable type.
        /// </summary>
        internal List<IFlowItemVM> GetRoutableTypeForColumn(FlowTypes flowtype, RoutableType routableType)
        {
            List<IFlowItemVM> listItems = new List<IFlowItemVM>();
            switch (flowtype)
            {
                // None and AnnotationObject return an empty list. Any flow type not named in the
                // switch also falls through to the empty listItems.
                case FlowTypes.None:
                    return new List<IFlowItemVM>();

                case FlowTypes.GatingGroup:
                    listItems.AddRange(_gatingGroupResources.Values);
                    break;

                case FlowTypes.InputGroup:
                    listItems.AddRange(GetInputGroup(new List<RoutableType>() { routableType }));
                    break;

                case FlowTypes.InOutGroup:
                    listItems.AddRange(GetInoutGroup(new List<RoutableType>() { routableType }));
                    break;

                case FlowTypes.OutputGroup:
                    listItems.AddRange(GetOutputGroup(new List<RoutableType>() { routableType }));
                    break;

                case FlowTypes.Input:
                    listItems.AddRange(GetInputChannels(new List<RoutableType>() { routableType }));
                    break;

                case FlowTypes.InOut:
                    listItems.AddRange(GetInOutChannels(new List<RoutableType>() { routableType }));
                    break;

                case FlowTypes.Output:
                    listItems.AddRange(GetOutputChannels(new List<RoutableType>() { routableType }));
                    break;
                // Annotations are not kept in this class, so their column gets no items from here.
                case FlowTypes.AnnotationObject:
                    return new List<IFlowItemVM>();
            }

            return listItems;
        }

        /// <summary>
        /// Reads the position saved in FlowViewData for the given flow type. A missing id or an
        /// unhandled flow type gives (-1, -1).
        /// </summary>
        internal System.Windows.Point GetPosition(uint id, FlowTypes flowType)
        {
            if (flowType == FlowTypes.Input)
            {
                return GetPosition(id, _flowViewData.FlowPositionInput);
            }
            else if (flowType == FlowTypes.Output)
            {
                return GetPosition(id, _flowViewData.FlowPositionOutput);
            }
            else if (flowType == FlowTypes.InOut)
            {
                return GetPosition(id, _flowViewData.FlowPositionInOut);
            }
            else if (flowType == FlowTypes.GatingGroup)
            {
                return GetPosition(id, _flowViewData.FlowPositionGatingGroups);
            }
            else if (flowType == FlowTypes.InputGroup)
            {
                return GetPosition(id, _flowViewData.FlowPositionInputGroup);
            }
            else if (flowType == FlowTypes.OutputGroup)
            {
                return GetPosition(id, _flowViewData.FlowPositionOutputGroup);
            }
            else if (flowType == FlowTypes.InOutGroup)
            {
                return GetPosition(id, _flowViewData.FlowPositionInOutGroup);
            }
            else
            {
                // (-1, -1) is the not-found marker used throughout these position helpers.
                return new Point(-1, -1);
            }
        }

        /// <summary>
        /// Returns (-1, -1) when the id has no saved position, the same marker used by the
        /// dispatcher above.
        /// </summary>
        internal System.Windows.Point GetPosition(uint id, Dictionary<uint, System.Windows.Point> sourcePosition)
        {
            if (sourcePosition.ContainsKey(id))
            {
                return sourcePosition[id];
            }
            return new Point(-1, -1);
        }

        /// <summary>
        /// Adds half of the item's bounds to its saved top-left point. For example, a saved
        /// position (100, 50) and bounds 200×40 give (200, 70). The item must be found by
        /// GetFlowLazyItem for this flow type, or reading Bounds fails.
        /// </summary>
        internal Point GetCenterPoint(uint id, FlowTypes flowtype)
        {
            System.Windows.Point p = GetPosition(id, flowtype);
            Rect rect = GetFlowLazyItem(id, flowtype).Bounds;
            // If no position was saved, p is (-1, -1), and the result is just half the size
            // shifted by -1 on each axis.
            return new Point(p.X + rect.Width / 2, p.Y + rect.Height / 2);
        }

        /// <summary>
        /// Writes a saved position into the FlowViewData map for the flow type. Flow types not
        /// listed here are ignored silently.
        /// </summary>
        internal void UpdatePosition(uint id, FlowTypes flowType, System.Windows.Point newPosition)
        {
            if (flowType == FlowTypes.Input)
            {
                UpdatePosition(id, _flowViewData.FlowPositionInput, newPosition);
            }
            else if (flowType == FlowTypes.Output)
            {
                UpdatePosition(id, _flowViewData.FlowPositionOutput, newPosition);
            }
            else if (flowType == FlowTypes.InOut)
            {
                UpdatePosition(id, _flowViewData.FlowPositionInOut, newPosition);
            }
            else if (flowType == FlowTypes.GatingGroup)
            {
                UpdatePosition(id, _flowViewData.FlowPositionGatingGroups, newPosition);
            }
            else if (flowType == FlowTypes.InputGroup)
            {
                UpdatePosition(id, _flowViewData.FlowPositionInputGroup, newPosition);
            }
            else if (flowType == FlowTypes.OutputGroup)
            {
                UpdatePosition(id, _flowViewData.FlowPositionOutputGroup, newPosition);
            }
            else if (flowType == FlowTypes.InOutGroup)
            {
                UpdatePosition(id, _flowViewData.FlowPositionInOutGroup, newPosition);
            }
        }

        /// <summary>
        /// Overwrites an existing entry or inserts a new one; after the call, the map holds exactly
        /// newPosition for id.
        /// </summary>
        internal void UpdatePosition(uint id, Dictionary<uint, System.Windows.Point> sourcePosition, System.Windows.Point newPosition)
        {
            // Remove returns false for an absent id, and both branches then Add. Removing first
            // keeps Add from throwing on an existing key.
            if (sourcePosition.Remove(id))
            {
                sourcePosition.Add(id, newPosition);
            }
            else
            {
                sourcePosition.Add(id, newPosition);
            }
        }

        /// <summary>
        /// Every element is cast to FlowLazyChannelVM, so the list must contain only channels.
        /// </summary>
        internal void AddShowingChannels(List<IFlowItemVM> channels)
        {
            foreach (FlowLazyChannelVM channel in channels)
            {
                _showingChannel.Add(channel.Id);
            }
        }

        /// <summary>
        /// Every element must be a FlowLazyGroupVM for the cast in the loop to succeed.
        /// </summary>
        internal void AddShowingGroups(List<IFlowItemVM> groups)
        {
            foreach (FlowLazyGroupVM item in groups)
            {
                AddShowingGroup(item);
            }
        }

        /// <summary>
        /// Routes gating groups to their own showing list and all other groups to the shared group
        /// list, matching RemoveShowingGroup and GetBoundary.
        /// </summary>
        internal void AddShowingGroup(FlowLazyGroupVM g)
        {
            if (g.FlowType == FlowTypes.GatingGroup)
                _showingGatingGroup.Add(g.Id);
            else
                _showingGroup.Add(g.Id);
        }

        /// <summary>
        /// Puts the channel on the canvas and marks it shown, but only when the active filter
        /// accepts its routable type. Otherwise nothing changes.
        /// </summary>
        internal void CheckAddingCanvasWithFilterChannel(FlowObservableCollection<IFlowItemVM> columnSourceCanvas, FlowLazyChannelVM channel)
        {
            if (FilterViewHandling._activeFilterHandling.IsInActiveFilter(channel.RoutableType))
            {
                columnSourceCanvas.Add(channel);
                _showingChannel.Add(channel.Id);
            }
        }

        /// <summary>
        /// Gating groups are always placed on the canvas. Other groups are placed only when the
        /// active filter has ShowGroups on.
        /// </summary>
        internal void CheckAddingCanvasWithFilterGroup(FlowObservableCollection<IFlowItemVM> columnSourceCanvas, FlowLazyGroupVM group)
        {
            // This check comes before the filter test, so gating groups stay visible even when
            // groups are filtered out.
            if(group.FlowType== FlowTypes.GatingGroup)
            {
                columnSourceCanvas.Add(group);
                AddShowingGroup(group);
            }
            else if (FilterViewHandling._activeFilterHandling.ShowGroups)
            {
                columnSourceCanvas.Add(group);
                AddShowingGroup(group);
            }
        }

        /// <summary>
        /// Files the item by its FlowType. Dictionary.Add throws on a duplicate id, and flow types
        /// without a case (such as None or AnnotationObject) are not stored.
        /// </summary>
        internal void AddToSource(FlowLazyChannelVM item)
        {
            switch (item.FlowType)
            {
                case FlowTypes.Input:
                    _inputResources.Add(item.Id, item);
                    break;

                case FlowTypes.Output:
                    _outputResources.Add(item.Id, item);
                    break;

                case FlowTypes.InOut:
                    _inOutResources.Add(item.Id, item);
                    break;

                // The group cases use "as", so an item whose FlowType says group but is not a
                // FlowLazyGroupVM would be stored as a null value.
                case FlowTypes.GatingGroup:
                    _gatingGroupResources.Add(item.Id, (item as FlowLazyGroupVM));
                    break;

                case FlowTypes.InputGroup:
                    _inputGroupResources.Add(item.Id, (item as FlowLazyGroupVM));
                    break;

                case FlowTypes.OutputGroup:
                    _outputGroupResources.Add(item.Id, (item as FlowLazyGroupVM));
                    break;

                case FlowTypes.InOutGroup:
                    _inoutGroupResources.Add(item.Id, (item as FlowLazyGroupVM));
                    break;
            }
        }

        /// <summary>
        /// Unlike GetPosition, which reads the saved layout, this reads the live X and Y of the
        /// view model. A missing id or unhandled flow type gives (-1, -1).
        /// </summary>
        internal System.Windows.Point GetPositionOnGUI(uint id, FlowTypes flowType)
        {
            if (flowType == FlowTypes.Input)
            {
                return GetPositionOnGUI(id, _inputResources);
            }
            else if (flowType == FlowTypes.Output)
            {
                return GetPositionOnGUI(id, _outputResources);
            }
            else if (flowType == FlowTypes.InOut)
            {
                return GetPositionOnGUI(id, _inOutResources);
            }
            else if (flowType == FlowTypes.GatingGroup)
            {
                return GetPositionOnGUI(id, _gatingGroupResources);
            }
            else if (flowType == FlowTypes.InputGroup)
            {
                return GetPositionOnGUI(id, _inputGroupResources);
            }
            else if (flowType == FlowTypes.OutputGroup)
            {
                return GetPositionOnGUI(id, _outputGroupResources);
            }
            else if (flowType == FlowTypes.InOutGroup)
            {
                return GetPositionOnGUI(id, _inoutGroupResources);
            }
            else
            {
                return new Point(-1, -1);
            }
        }

        /// <summary>
        /// Returns the view model's current canvas coordinates, or (-1, -1) when the id is not in
        /// the dictionary.
        /// </summary>
        internal System.Windows.Point GetPositionOnGUI(uint id, Dictionary<uint, FlowLazyChannelVM> sourceChannels)
        {
            if (sourceChannels.ContainsKey(id))
            {
                return new Point(sourceChannels[id].X, sourceChannels[id].Y);
            }
            return new Point(-1, -1);
        }

        internal System.Windows.Point GetPositionOnGUI(uint id, Dictionary<uint, FlowLazyGroupVM> soureGroups)
        {
            if (soureGroups.ContainsKey(id))
            {
                return new Point(soureGroups[id].X, soureGroups[id].Y);
            }
            return new Point(-1, -1);
        }

        /// <summary>
        /// Same arithmetic as GetCenterPoint, but based on the live view model position. For
        /// example, X=10, Y=20 with bounds 60×30 give (40, 35).
        /// </summary>
        internal Point GetCenterPointOnGUI(uint id, FlowTypes flowtype)
        {
            System.Windows.Point p = GetPositionOnGUI(id, flowtype);
            Rect rect = GetFlowLazyItem(id, flowtype).Bounds;
            return new Point(p.X + rect.Width / 2, p.Y + rect.Height / 2);
        }

        /// <summary>
        /// Gating groups keep their own lock map; every other flow type shares the LockRoutable
        /// map.
        /// </summary>
        internal bool GetLock(uint id, FlowTypes flowType)
        {
            if (flowType == FlowTypes.GatingGroup)
                return GetLock(id, _flowViewData.LockGatingGroups);
            return GetLock(id, _flowViewData.LockRoutable);
        }

        /// <summary>
        /// Presence of the key alone means locked; the stored bool is never read.
        /// </summary>
        private bool GetLock(uint id, Dictionary<uint, bool> sourceLock)
        {
            if (sourceLock.ContainsKey(id))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same split between gating groups and everything else as GetLock, so a lock is read from
        /// the map it was written to.
        /// </summary>
        internal void UpdateLock(uint id, bool isLocked, FlowTypes flowType)
        {
            if (flowType == FlowTypes.GatingGroup)
                UpdateLock(id, isLocked, _flowViewData.LockGatingGroups);
            else
                UpdateLock(id, isLocked, _flowViewData.LockRoutable);
        }

        /// <summary>
        /// Locking adds the id and unlocking removes it, which keeps GetLock's presence test
        /// correct. Unlocking an id that was not locked does nothing.
        /// </summary>
        private void UpdateLock(uint id, bool isLocked, Dictionary<uint, bool> sourceLock)
        {
            if (isLocked)
            {
                // The guard stops Dictionary.Add from throwing when the id is locked twice.
                if (!sourceLock.ContainsKey(id))
                {
                    sourceLock.Add(id, isLocked);
                }
            }
            else
            {
                sourceLock.Remove(id);
            }
        }


        /// <summary>
        /// Groups of one routable type, returned in a list typed as the base channel view model.
        /// </summary>
        internal List<FlowLazyChannelVM> GetFlowLazyGroupVMs(Dictionary<uint, FlowLazyGroupVM>.ValueCollection groups, RoutableType routableType)
        {
            List<FlowLazyChannelVM> linq = new List<FlowLazyChannelVM>();
            foreach (FlowLazyGroupVM item in groups)
            {
                if (item.RoutableType == routableType)
                {
                    linq.Add(item);
                }
            }
            return linq;
        }

        /// <summary>
        /// Filters channels by routable type; this overload and the next take a dictionary's value
        /// collection directly.
        /// </summary>
        internal List<FlowLazyChannelVM> GetFlowLazyChannelVMs(Dictionary<uint, FlowLazyChannelVM>.ValueCollection channels, RoutableType routableType)
        {
            List<FlowLazyChannelVM> linq = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM item in channels)
            {
                if (item.RoutableType == routableType)
                {
                    linq.Add(item);
                }
            }
            return linq;
        }

        /// <summary>
        /// Same filter, but on the model resource type instead of the routable type.
        /// </summary>
        internal List<FlowLazyChannelVM> GetFlowLazyChannelVMs(Dictionary<uint, FlowLazyChannelVM>.ValueCollection channels, ModelResourceType modelResourceType)
        {
            List<FlowLazyChannelVM> linq = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM item in channels)
            {
                if (item.ModelResourceType == modelResourceType)
                {
                    linq.Add(item);
                }
            }
            return linq;
        }

        /// <summary>
        /// Union of the bounds of shown items only. Channels are checked against the shared channel
        /// list, groups against the group list, and gating groups against their own list.
        /// Annotations are not included.
        /// </summary>
        internal Rect GetBoundary()
        {
            Rect rect = Rect.Empty;
            rect.Union(GetBoundary(_inputResources.Values, _showingChannel));
            rect.Union(GetBoundary(_outputResources.Values, _showingChannel));
            rect.Union(GetBoundary(_inOutResources.Values, _showingChannel));

            rect.Union(GetBoundary(_inputGroupResources.Values, _showingGroup));
            rect.Union(GetBoundary(_outputGroupResources.Values, _showingGroup));
            rect.Union(GetBoundary(_inoutGroupResources.Values, _showingGroup));
            rect.Union(GetBoundary(_gatingGroupResources.Values, _showingGatingGroup));
            return rect;
        }

        /// <summary>
        /// Adds an item's bounds only if its id is in the given showing list. With nothing shown,
        /// it returns Rect.Empty, which leaves the caller's union unchanged.
        /// </summary>
        private Rect GetBoundary(IEnumerable<FlowLazyChannelVM> sourceList, SimpleListThreadSafe<uint> conditionList)
        {
            Rect rect = Rect.Empty;
            foreach (FlowLazyChannelVM vm in sourceList)
            {
                if (conditionList.Contains(vm.Id))
                    rect.Union(vm.Bounds);
            }
            return rect;
        }

        /// <summary>
        /// True only when all seven dictionaries are empty. Showing lists and annotations play no
        /// part.
        /// </summary>
        internal bool CheckNoneChannelGroup()
        {
            if (_inputGroupResources.Count == 0
                && _inoutGroupResources.Count == 0
                && _outputGroupResources.Count == 0
                && _inputResources.Count == 0
                && _inOutResources.Count == 0
                && _outputResources.Count == 0
                && _gatingGroupResources.Count==0)
                return true;
            return false;
        }

        #endregion Internal methods

        #region Static Methods
        /// <summary>
        /// Get Position saving on Flow.pens file.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="flowType"></param>
        /// <param name="flowviewData"></param>
        /// <returns></returns>
        public static System.Windows.Point GetPosition(uint id, FlowTypes flowType, Model.FlowViewData flowviewData)
        {
            // Static twin of the instance GetPosition. It takes the FlowViewData as an argument so
            // a saved position can be read without building this class.
            if (flowType == FlowTypes.Input)
            {
                return GetPosition2(id, flowviewData.FlowPositionInput);
            }
            else if (flowType == FlowTypes.Output)
            {
                return GetPosition2(id, flowviewData.FlowPositionOutput);
            }
            else if (flowType == FlowTypes.InOut)
            {
                return GetPosition2(id, flowviewData.FlowPositionInOut);
            }
            else if (flowType == FlowTypes.GatingGroup)
            {
                return GetPosition2(id, flowviewData.FlowPositionGatingGroups);
            }
            else if (flowType == FlowTypes.InputGroup)
            {
                return GetPosition2(id, flowviewData.FlowPositionInputGroup);
            }
            else if (flowType == FlowTypes.OutputGroup)
            {
                return GetPosition2(id, flowviewData.FlowPositionOutputGroup);
            }
            else if (flowType == FlowTypes.InOutGroup)
            {
                return GetPosition2(id, flowviewData.FlowPositionInOutGroup);
            }
            else
            {
                //Annotation is not saving
                //Others: -1,-1
                return new Point(-1, -1);
            }
        }

        /// <summary>
        /// Get Position by Id is sourcePosition includes Id
        /// else return (-1,-1) MEANS position of old flow does not having this item position.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sourcePosition"></param>
        /// <returns></returns>
        internal static System.Windows.Point GetPosition2(uint id, Dictionary<uint, System.Windows.Point> sourcePosition)
        {
            // Gives the same result as the instance GetPosition helper: the saved point, or (-1,
            // -1) when the id is absent.
            if (sourcePosition.ContainsKey(id))
            {
                return sourcePosition[id];
            }
            return new Point(-1, -1);
        }

        #endregion Static Methods

    }
}
