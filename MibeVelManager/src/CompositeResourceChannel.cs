using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Model;
using static Common.Utahsystem;
using MibeVel.ChannelViewModel;
using MibeVel.Resource;
using BelveZa.ObjectModel;

namespace MibeVel.Manager
{
    /// <summary>
    /// Owns the per-type dictionaries of channel and group view models keyed by id, plus the id
    /// lists of what is currently shown. Saved positions and locks are kept in FlowViewData, and
    /// this class reads and writes them.
    /// </summary>
    public class CompositeResourceChannel
    {
        #region Members

        FlowViewData _flowViewData;
        FlowManager _flowMgr;

        Dictionary<uint, FlowLazyChannelVM> _inputResources = new Dictionary<uint, FlowLazyChannelVM>();
        Dictionary<uint, FlowLazyChannelVM> _inOutResources = new Dictionary<uint, FlowLazyChannelVM>();
        Dictionary<uint, FlowLazyChannelVM> _outputResources = new Dictionary<uint, FlowLazyChannelVM>();

        Dictionary<uint, FlowLazyGroupVM> _inputGroupResources = new Dictionary<uint, FlowLazyGroupVM>();
        Dictionary<uint, FlowLazyGroupVM> _outputGroupResources = new Dictionary<uint, FlowLazyGroupVM>();
        Dictionary<uint, FlowLazyGroupVM> _gatingGroupResources = new Dictionary<uint, FlowLazyGroupVM>();
        Dictionary<uint, FlowLazyGroupVM> _inoutGroupResources = new Dictionary<uint, FlowLazyGroupVM>();

        Dictionary<uint, FlowLazyGroupVM> _invisibleInputGroupResources = new Dictionary<uint, FlowLazyGroupVM>();
        Dictionary<uint, FlowLazyGroupVM> _invisibleOutputGroupResources = new Dictionary<uint, FlowLazyGroupVM>();
        Dictionary<uint, FlowLazyGroupVM> _invisibleInOutGroupResources = new Dictionary<uint, FlowLazyGroupVM>();

        Dictionary<uint, FlowLazyChannelVM> _unavailableResources = new Dictionary<uint, FlowLazyChannelVM>();

        /// <summary>
        /// These lists hold only ids. An id present here but absent from the dictionaries is
        /// silently ignored by the boundary and showing-item queries.
        /// </summary>
        SimpleListThreadSafe<uint> _showingChannel = new SimpleListThreadSafe<uint>();
        SimpleListThreadSafe<uint> _showingGroup = new SimpleListThreadSafe<uint>();
        SimpleListThreadSafe<uint> _showingGatingGroup = new SimpleListThreadSafe<uint>();
        #endregion

        #region Constructed

        public CompositeResourceChannel(FlowViewData flowviewData, FlowManager flowManager)
        {
            _flowViewData = flowviewData;
            _flowMgr = flowManager;
        }

        /// <summary>
        /// Each view model is disposed before the references are dropped. After this, almost every
        /// member throws NullReferenceException. _unavailableResources and the showing lists are
        /// neither disposed nor cleared here.
        /// </summary>
        public void Dispose()
        {
            //Clear all list object
            foreach (var icon in _inputResources.Values)
            {
                icon.Dispose();
            }

            foreach (var icon in _inOutResources.Values)
            {
                icon.Dispose();
            }

            foreach (var icon in _outputResources.Values)
            {
                icon.Dispose();
            }

            foreach (var group in _inputGroupResources.Values)
            {
                group.Dispose();
            }

            foreach (var group in _outputGroupResources.Values)
            {
                group.Dispose();
            }

            foreach (var group in _gatingGroupResources.Values)
            {
                group.Dispose();
            }

            foreach (var group in _inoutGroupResources.Values)
            {
                group.Dispose();
            }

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
        #endregion

        #region Properties

        #region Resource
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

        public Dictionary<uint, FlowLazyChannelVM> UnavailableResources
        {
            get { return _unavailableResources; }
        }

        /// <summary>
        /// The shown groups of a group flow type; any other flow type has none.
        /// </summary>
        public Dictionary<uint, FlowLazyGroupVM> GetVisibleGroupResources(Enumerations.FlowTypes flowType)
        {
            switch (flowType)
            {
                case Enumerations.FlowTypes.InputGroup:
                    return _inputGroupResources;
                case Enumerations.FlowTypes.OutputGroup:
                    return _outputGroupResources;
                case Enumerations.FlowTypes.InOutGroup:
                    return _inoutGroupResources;
            }
            return new Dictionary<uint, FlowLazyGroupVM>();
        }

        /// <summary>
        /// The hidden groups of a group flow type, kept so that they can be shown again.
        /// </summary>
        public Dictionary<uint, FlowLazyGroupVM> GetInvisibleGroupResources(Enumerations.FlowTypes flowType)
        {
            switch (flowType)
            {
                case Enumerations.FlowTypes.InputGroup:
                    return _invisibleInputGroupResources;
                case Enumerations.FlowTypes.OutputGroup:
                    return _invisibleOutputGroupResources;
                case Enumerations.FlowTypes.InOutGroup:
                    return _invisibleInOutGroupResources;
            }
            return new Dictionary<uint, FlowLazyGroupVM>();
        }

        #endregion

        #region Showing Control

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
        #endregion

        #endregion

        #region Method to implement Flow unique feature

        #region for Channel
        /// <summary>
        /// Lookup order is input, output, then in/out. If the same id exists in more than one
        /// dictionary, the earlier one wins.
        /// </summary>
        public FlowLazyChannelVM GetFlowLazyChannel(uint id)
        {
            FlowLazyChannelVM flowchannel;
            if (_inputResources.TryGetValue(id, out flowchannel))
            {
                return flowchannel;
            }

            if (_outputResources.TryGetValue(id, out flowchannel))
            {
                return flowchannel;
            }

            if (_inOutResources.TryGetValue(id, out flowchannel))
            {
                return flowchannel;
            }
            return null;
        }

        /// <summary>
        /// Uses the indexer, so an id missing from the chosen dictionary throws
        /// KeyNotFoundException. Group flow types fall through and return null.
        /// </summary>
        public FlowLazyChannelVM GetFlowLazyChannel(uint id, Enumerations.FlowTypes flowType)
        {
            if (flowType == Enumerations.FlowTypes.Input)
            {
                return _inputResources[id];
            }

            if (flowType == Enumerations.FlowTypes.Output)
            {
                return _outputResources[id];
            }

            if (flowType == Enumerations.FlowTypes.InOut)
            {
                return _inOutResources[id];
            }
            return null;
        }

        /// <summary>
        /// Any routable type that is neither an input type nor an output type is treated as in/out,
        /// so an unrelated type still indexes _inOutResources and may throw.
        /// </summary>
        public FlowLazyChannelVM GetFlowLazyChannel(uint id, RoutableType routableType)
        {
            if (FlowFactory.Instance.IsInputType(routableType))
            {
                return _inputResources[id];
            }

            if (FlowFactory.Instance.IsOutputType(routableType))
            {
                return _outputResources[id];
            }

            return _inOutResources[id];
        }
        #endregion

        #region For Group
        /// <summary>
        /// Gating groups are looked up only when named explicitly, and through the indexer, so a
        /// missing id throws. Otherwise the groups are searched in the order input, output, in/out,
        /// then the channels. Gating groups are skipped in that search, so with the default flow
        /// type a gating-group id returns null unless a channel has the same id.
        /// </summary>
        public FlowLazyChannelVM GetFlowLazyItem(uint id, Enumerations.FlowTypes flowType = Enumerations.FlowTypes.None)
        {
            if (flowType == Enumerations.FlowTypes.GatingGroup)
            {
                return _gatingGroupResources[id];
            }

            FlowLazyGroupVM groupvm = null;
            if (_inputGroupResources.TryGetValue(id, out groupvm))
            {
                return groupvm;
            }

            if (_outputGroupResources.TryGetValue(id, out groupvm))
            {
                return groupvm;
            }

            if (_inoutGroupResources.TryGetValue(id, out groupvm))
            {
                return groupvm;
            }
            // A null return here is what GetCenterPoint and GetCenterPointOnGUI dereference, so
            // those two throw for an unknown id.
            return this.GetFlowLazyChannel(id);
        }

        /// <summary>
        /// Gating groups draw their members from the inputs, the same pool
        /// GetAvailableMicForGatingGroup scans.
        /// </summary>
        public FlowLazyChannelVM GetMemberForGroup(uint memberId, Enumerations.FlowTypes typeOfGroup)
        {
            if (typeOfGroup == Enumerations.FlowTypes.InputGroup)
            {
                return GetChannel(memberId, _inputResources);
            }

            if (typeOfGroup == Enumerations.FlowTypes.OutputGroup)
            {
                return GetChannel(memberId, _outputResources);
            }

            if (typeOfGroup == Enumerations.FlowTypes.InOutGroup)
            {
                return GetChannel(memberId, INOUT);
            }

            if (typeOfGroup == Enumerations.FlowTypes.GatingGroup)
            {
                return GetChannel(memberId, _inputResources);
            }
            return null;
        }

        private FlowLazyChannelVM GetChannel(uint id, Dictionary<uint, FlowLazyChannelVM> source)
        {
            if (source.ContainsKey(id))
            {
                return source[id];
            }
            return null;
        }

        /// <summary>
        /// The first channel or gating group that is not selected, searched in inputs, outputs,
        /// in/out, then gating groups; null when every one is selected.
        /// </summary>
        public FlowLazyChannelVM GetFirstUnselectedItem()
        {
            return _inputResources.Values
                .Concat(_outputResources.Values)
                .Concat(_inOutResources.Values)
                .Concat(_gatingGroupResources.Values)
                .FirstOrDefault(item => !item.IsSelected);
        }
        #endregion

        /// <summary>
        ///  for gating group
        /// </summary>
        public List<uint> GetAvailableMicForGatingGroup()
        {
            List<uint> availableMics = new List<uint>();
            List<uint> tempAvailableMic = new List<uint>();

            foreach (FlowLazyGroupVM flowGroup in _gatingGroupResources.Values)
            {
                // The keys of every gating group are gathered first so each input needs only one
                // lookup. Contains on a List is linear, so the cost grows with inputs times total
                // members.
                tempAvailableMic.AddRange(
                    flowGroup.RouteMembers.Keys);
            }

            foreach (FlowLazyChannelVM flowchannel in _inputResources.Values)
            {
                if (flowchannel.RoutableType == RoutableType.Microphone || flowchannel.RoutableType == RoutableType.StandardMicrophone
                    || flowchannel.RoutableType == RoutableType.DialogMicrophone || flowchannel.RoutableType == RoutableType.BeamFormingMicrophone
                    || flowchannel.RoutableType == RoutableType.HuddleMicrophone || flowchannel.RoutableType == RoutableType.BasicMicrophone)
                {
                    if (!tempAvailableMic.Contains(flowchannel.Id))
                    {
                        availableMics.Add(flowchannel.Id);
                    }
                }
            }
            return availableMics;
        }

        /// <summary>
        /// Compares MemberId on the member values, not the dictionary key, so the result holds even
        /// if keys and MemberId ever differ.
        /// </summary>
        public bool IsContainMemberForGatingGroup(FlowLazyChannelVM channel, FlowLazyGroupVM gatingGroup)
        {
            foreach (FlowRouteGroupMemberVM member in gatingGroup.RouteMembers.Values)
            {
                if (member.MemberId == channel.Id)
                {
                    return true;
                }
            }
            return false;
        }
        #region Others

        /// <summary>
        /// Bounding box of every channel and group, shown or not, plus the active annotations. It
        /// stays Rect.Empty when everything is empty, so callers must handle IsEmpty before reading
        /// Width or Height.
        /// </summary>
        internal Rect GetCurrentContentSizeRect()
        {
            Rect rect = Rect.Empty;
            foreach (FlowLazyChannelVM flowchannel in _inputResources.Values)
            {
                rect.Union(flowchannel.Bounds);
            }
            foreach (FlowLazyChannelVM flowchannel in _inOutResources.Values)
            {
                rect.Union(flowchannel.Bounds);
            }
            foreach (FlowLazyChannelVM flowchannel in _outputResources.Values)
            {
                rect.Union(flowchannel.Bounds);
            }

            foreach (FlowLazyGroupVM flowgroup in _inputGroupResources.Values)
            {
                rect.Union(flowgroup.Bounds);
            }
            foreach (FlowLazyGroupVM flowgroup in _outputGroupResources.Values)
            {
                rect.Union(flowgroup.Bounds);
            }
            foreach (FlowLazyGroupVM flowgroup in _gatingGroupResources.Values)
            {
                rect.Union(flowgroup.Bounds);
            }
            foreach (FlowLazyGroupVM flowgroup in _inoutGroupResources.Values)
            {
                rect.Union(flowgroup.Bounds);
            }

            // This line reads _flowMgr, so calling the method after Dispose throws, because
            // Dispose sets the manager to null.
            foreach (PropertyUC.ViewModel.FlowLazyAnnotationVM reannotation in _flowMgr.ActiveResourceAnnotation.AnnotationDetails.Values)
            {
                rect.Union(reannotation.Bounds);
            }

            foreach (PropertyUC.ViewModel.FlowLazyAnnotationVM reannotation in _flowMgr.ActiveResourceAnnotation.AnnotationIcons.Values)
            {
                rect.Union(reannotation.Bounds);
            }
            return rect;
        }

        #region For FilterView
        #region Canvas
        /// <summary>
        /// An item is added once for each matching entry in the list, so passing a type twice
        /// returns that item twice.
        /// </summary>
        public List<FlowLazyChannelVM> GetInputChannels(List<RoutableType> inputType)
        {
            List<FlowLazyChannelVM> flowItems = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM flowvm in _inputResources.Values)
            {
                foreach (RoutableType type in inputType)
                {
                    if (type == flowvm.RoutableType)
                    {
                        flowItems.Add(flowvm);
                    }
                }
            }
            return flowItems;
        }

        internal void RemoveShowingChannels(List<IFlowItemVM> channels)
        {
            foreach (FlowLazyChannelVM channel in channels)
            {
                _showingChannel.Remove(channel.Id);
            }
        }

        internal void RemoveShowingGroups(List<IFlowItemVM> groups)
        {
            foreach (FlowLazyGroupVM group in groups)
            {
                this.RemoveShowingGroup(group);
            }
        }

        /// <summary>
        /// Gating groups use their own showing list because GetBoundary and GetAllShowingItems pair
        /// each dictionary with a fixed list. Adding a gating group to _showingGroup would hide it
        /// from those.
        /// </summary>
        internal void RemoveShowingGroup(FlowLazyGroupVM g)
        {
            if (g.FlowType == Enumerations.FlowTypes.GatingGroup)
            {
                this._showingGatingGroup.Remove(g.Id);
            }
            else
            {
                this._showingGroup.Remove(g.Id);
            }
        }

        public List<FlowLazyChannelVM> GetOutputChannels(List<RoutableType> outputTypes)
        {
            List<FlowLazyChannelVM> flowItems = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM flowItem in _outputResources.Values)
            {
                foreach (RoutableType type in outputTypes)
                {
                    if (type == flowItem.RoutableType)
                    {
                        flowItems.Add(flowItem);
                    }
                }
            }
            return flowItems;
        }

        /// <summary>
        /// Group view models are stored in a channel-typed list, so FlowLazyGroupVM must derive
        /// from FlowLazyChannelVM, which AddToSource also relies on.
        /// </summary>
        internal IEnumerable<IFlowItemVM> GetInputGroup(List<RoutableType> inputGroupTypes)
        {
            List<FlowLazyChannelVM> flowItems = new List<FlowLazyChannelVM>();
            foreach (FlowLazyGroupVM groupItem in _inputGroupResources.Values)
            {
                foreach (RoutableType type in inputGroupTypes)
                {
                    if (type == groupItem.RoutableType)
                    {
                        flowItems.Add(groupItem);
                    }
                }
            }
            return flowItems;
        }

        internal IEnumerable<IFlowItemVM> GetOutputGroup(List<RoutableType> outputGroupTypes)
        {
            List<FlowLazyChannelVM> flowItems = new List<FlowLazyChannelVM>();
            foreach (FlowLazyGroupVM groupItem in _outputGroupResources.Values)
            {
                foreach (RoutableType type in outputGroupTypes)
                {
                    if (type == groupItem.RoutableType)
                    {
                        flowItems.Add(groupItem);
                    }
                }
            }
            return flowItems;
        }

        internal IEnumerable<IFlowItemVM> GetInoutGroup(List<RoutableType> inoutGroupTypes)
        {
            List<FlowLazyChannelVM> flowItems = new List<FlowLazyChannelVM>();
            foreach (FlowLazyGroupVM group in _inoutGroupResources.Values)
            {
                foreach (RoutableType type in inoutGroupTypes)
                {
                    if (type == group.RoutableType)
                    {
                        flowItems.Add(group);
                    }
                }
            }
            return flowItems;
        }

        internal IEnumerable<IFlowItemVM> GetInOutChannels(List<RoutableType> inoutTypes)
        {
            List<FlowLazyChannelVM> flowItems = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM flowItem in _inOutResources.Values)
            {
                foreach (RoutableType type in inoutTypes)
                {
                    if (type == flowItem.RoutableType)
                    {
                        flowItems.Add(flowItem);
                    }
                }
            }
            return flowItems;
        }

        #endregion
        #region TreeView

        /// <summary>
        /// Gating groups are not filtered by routable type. Every gating group is returned whatever
        /// type is passed.
        /// </summary>
        internal List<IFlowItemVM> GetRoutableTypeForColumn(Enumerations.FlowTypes flowtype, Common.Utahsystem.RoutableType routableType)
        {
            List<IFlowItemVM> sourceResources = new List<IFlowItemVM>();
            switch (flowtype)
            {
                case Enumerations.FlowTypes.GatingGroup:
                    {
                        sourceResources.AddRange(_gatingGroupResources.Values);
                        break;
                    }
                case Enumerations.FlowTypes.InputGroup:
                    {
                        sourceResources.AddRange(this.GetInputGroup(new List<RoutableType> { routableType }));
                        break;
                    }
                case Enumerations.FlowTypes.InOutGroup:
                    {
                        sourceResources.AddRange(this.GetInoutGroup(new List<RoutableType> { routableType }));
                        break;
                    }
                case Enumerations.FlowTypes.OutputGroup:
                    {
                        sourceResources.AddRange(this.GetOutputGroup(new List<RoutableType> { routableType }));
                        break;
                    }
                case Enumerations.FlowTypes.Input:
                    {
                        sourceResources.AddRange(this.GetInputChannels(new List<RoutableType> { routableType }));
                        break;
                    }
                case Enumerations.FlowTypes.InOut:
                    {
                        sourceResources.AddRange(this.GetInOutChannels(new List<RoutableType> { routableType }));
                        break;
                    }
                case Enumerations.FlowTypes.Output:
                    {
                        sourceResources.AddRange(this.GetOutputChannels(new List<RoutableType> { routableType }));
                        break;
                    }
                default:
                    {
                        return new List<IFlowItemVM>();
                    }
            }
            return sourceResources;
        }
        #endregion
        #endregion

        #region For Unavailable
        /// <summary>
        /// Only inputs and outputs have saved unavailable positions. For anything else this returns
        /// (-1,-1), not defaultPosition, so callers can tell the two apart.
        /// </summary>
        internal Point GetUnavailablePosition(uint id, Enumerations.FlowTypes flowType)
        {
            if (flowType == Enumerations.FlowTypes.Input)
            {
                return GetPosition(id, _flowViewData.FlowUnavailableFlowPositionInput);
            }

            if (flowType == Enumerations.FlowTypes.Output)
            {
                return GetPosition(id, _flowViewData.FlowUnavailableFlowPositionOutput);
            }

            return new Point(-1, -1);
        }
        #endregion
        #region for dictionary
        /// <summary>
        /// Reads the saved position from FlowViewData, while GetPositionOnGUI reads the live X and
        /// Y of the view model. The two differ until a move is saved with UpdatePosition.
        /// </summary>
        internal Point GetPosition(uint id, Enumerations.FlowTypes flowType)
        {
            if (flowType == Enumerations.FlowTypes.Input)
            {
                return GetPosition(id, _flowViewData.FlowPositionInput);
            }

            if (flowType == Enumerations.FlowTypes.Output)
            {
                return GetPosition(id, _flowViewData.FlowPositionOutput);
            }

            if (flowType == Enumerations.FlowTypes.InOut)
            {
                return GetPosition(id, _flowViewData.FlowPositionInOut);
            }

            if (flowType == Enumerations.FlowTypes.GatingGroup)
            {
                return GetPosition(id, _flowViewData.FlowPositionGatingGroups);
            }

            if (flowType == Enumerations.FlowTypes.InputGroup)
            {
                return GetPosition(id, _flowViewData.FlowPositionInputGroup);
            }

            if (flowType == Enumerations.FlowTypes.OutputGroup)
            {
                return GetPosition(id, _flowViewData.FlowPositionOutputGroup);
            }

            if (flowType == Enumerations.FlowTypes.InOutGroup)
            {
                return GetPosition(id, _flowViewData.FlowPositionInOutGroup);
            }
            return defaultPosition;
        }

        internal Point GetPosition(uint id, Dictionary<uint, Point> sourcePosition)
        {
            if (sourcePosition.ContainsKey(id))
            {
                return sourcePosition[id];
            }
            return defaultPosition;
        }
        #endregion

        /// <summary>
        /// Worked example: saved position (100,40) with bounds 80 by 20 gives a center of (140,50).
        /// Only the size of Bounds is used, not its origin.
        /// </summary>
        internal Point GetCenterPoint(uint id, Enumerations.FlowTypes flowtype)
        {
            Point position = GetPosition(id, flowtype);
            Rect flowItem = GetFlowLazyItem(id, flowtype).Bounds;
            return new Point(position.X + flowItem.Width / 2, position.Y + flowItem.Height / 2);
        }

        /// <summary>
        /// Drops a group's shown position, as it is hidden.
        /// </summary>
        internal void RemovePositionFromVisibleModel(uint id, Enumerations.FlowTypes flowType)
        {
            switch (flowType)
            {
                case Enumerations.FlowTypes.InputGroup:
                    _flowViewData.FlowPositionInputGroup.Remove(id);
                    break;
                case Enumerations.FlowTypes.OutputGroup:
                    _flowViewData.FlowPositionOutputGroup.Remove(id);
                    break;
                case Enumerations.FlowTypes.InOutGroup:
                    _flowViewData.FlowPositionInOutGroup.Remove(id);
                    break;
            }
        }

        /// <summary>
        /// Keeps a hidden group's position; other flow types have none.
        /// </summary>
        internal void UpdatePositionForInvisibleItem(uint id, Enumerations.FlowTypes flowType, Point newPosition)
        {
            switch (flowType)
            {
                case Enumerations.FlowTypes.InputGroup:
                    UpdatePosition(id, _flowViewData.FlowPositionOfInvisibleInputGroup, newPosition);
                    break;
                case Enumerations.FlowTypes.OutputGroup:
                    UpdatePosition(id, _flowViewData.FlowPositionOfInvisibleOutputGroup, newPosition);
                    break;
                case Enumerations.FlowTypes.InOutGroup:
                    UpdatePosition(id, _flowViewData.FlowPositionOfInvisibleInOutGroup, newPosition);
                    break;
            }
        }

        internal void UpdatePosition(uint id, Enumerations.FlowTypes flowType, Point newPosition)
        {
            if (flowType == Enumerations.FlowTypes.Input)
            {
                UpdatePosition(id, _flowViewData.FlowPositionInput, newPosition);
                return;
            }

            if (flowType == Enumerations.FlowTypes.Output)
            {
                UpdatePosition(id, _flowViewData.FlowPositionOutput, newPosition);
                return;
            }

            if (flowType == Enumerations.FlowTypes.InOut)
            {
                UpdatePosition(id, _flowViewData.FlowPositionInOut, newPosition);
                return;
            }

            if (flowType == Enumerations.FlowTypes.GatingGroup)
            {
                UpdatePosition(id, _flowViewData.FlowPositionGatingGroups, newPosition);
                return;
            }

            if (flowType == Enumerations.FlowTypes.InputGroup)
            {
                UpdatePosition(id, _flowViewData.FlowPositionInputGroup, newPosition);
                return;
            }

            if (flowType == Enumerations.FlowTypes.OutputGroup)
            {
                UpdatePosition(id, _flowViewData.FlowPositionOutputGroup, newPosition);
                return;
            }

            if (flowType == Enumerations.FlowTypes.InOutGroup)
            {
                UpdatePosition(id, _flowViewData.FlowPositionInOutGroup, newPosition);
            }
        }

        /// <summary>
        /// Remove followed by Add does an upsert. Both branches add, so the stored value always
        /// becomes newPosition.
        /// </summary>
        internal void UpdatePosition(uint id, Dictionary<uint, Point> sourcePosition, Point newPosition)
        {
            if (sourcePosition.Remove(id))
            {
                sourcePosition.Add(id, newPosition);
            }
            else
            {
                sourcePosition.Add(id, newPosition);
            }
        }

        internal void AddShowingChannels(List<IFlowItemVM> channels)
        {
            foreach (FlowLazyChannelVM channel in channels)
            {
                _showingChannel.Add(channel.Id);
            }
        }

        internal void AddShowingGroups(List<IFlowItemVM> groups)
        {
            foreach (FlowLazyGroupVM group in groups)
            {
                this.AddShowingGroup(group);
            }
        }

        internal void AddShowingGroup(FlowLazyGroupVM g)
        {
            if (g.FlowType == Enumerations.FlowTypes.GatingGroup)
            {
                this._showingGatingGroup.Add(g.Id);
            }
            else
            {
                this._showingGroup.Add(g.Id);
            }
        }

        /// <summary>
        /// A channel is shown only if its type passes the active filter and it is available. Adding
        /// to the column, the showing list and IsOnGUI are done together so the three stay in
        /// agreement.
        /// </summary>
        internal void CheckAddingCanvasWithFilterChannel(FlowObservableCollection<IFlowItemVM> columnSourceCanvas, FlowLazyChannelVM channel)
        {
            if (FilterViewHandling._activeFilterHandling.IsInActiveFilter(channel.RoutableType))
            {
                if (channel.IsAvailable)
                {
                    columnSourceCanvas.Add(channel);
                    this._showingChannel.Add(channel.Id);
                    channel.IsOnGUI = true;
                }
            }
        }

        /// <summary>
        /// Gating groups are always shown and ignore the filter. Other groups appear only when the
        /// filter's ShowGroups is set.
        /// </summary>
        internal void CheckAddingCanvasWithFilterGroup(FlowObservableCollection<IFlowItemVM> columnSourceCanvas, FlowLazyGroupVM group)
        {
            if (group.FlowType == Enumerations.FlowTypes.GatingGroup)
            {
                columnSourceCanvas.Add(group);
                AddShowingGroup(group);
                group.IsOnGUI = true;
            }
            else
            {
                if (FilterViewHandling._activeFilterHandling.ShowGroups)
                {
                    columnSourceCanvas.Add(group);
                    AddShowingGroup(group);
                    group.IsOnGUI = true;
                }
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate id, so each item may be added only once per flow
        /// type. Group flow types use an as cast, so a plain channel tagged with a group type is
        /// stored as null. Unknown flow types are silently dropped.
        /// </summary>
        internal void AddToSource(FlowLazyChannelVM item)
        {
            switch (item.FlowType)
            {
                case Enumerations.FlowTypes.Input:
                    {
                        this._inputResources.Add(item.Id, item);
                        return;
                    }
                case Enumerations.FlowTypes.Output:
                    {
                        this._outputResources.Add(item.Id, item);
                        return;
                    }
                case Enumerations.FlowTypes.InOut:
                    {
                        this._inOutResources.Add(item.Id, item);
                        return;
                    }
                case Enumerations.FlowTypes.GatingGroup:
                    {
                        this._gatingGroupResources.Add(item.Id, item as FlowLazyGroupVM);
                        return;
                    }
                case Enumerations.FlowTypes.InputGroup:
                    {
                        this._inputGroupResources.Add(item.Id, item as FlowLazyGroupVM);
                        return;
                    }
                case Enumerations.FlowTypes.OutputGroup:
                    {
                        this._outputGroupResources.Add(item.Id, item as FlowLazyGroupVM);
                        return;
                    }
                case Enumerations.FlowTypes.InOutGroup:
                    {
                        this._inoutGroupResources.Add(item.Id, item as FlowLazyGroupVM);
                        return;
                    }
            }
        }
        #region TreeView For Input/Output
        #region Dictionary
        internal Point GetPositionOnGUI(uint id, Enumerations.FlowTypes flowType)
        {
            if (flowType == Enumerations.FlowTypes.Input)
            {
                return GetPositionOnGUI(id, _inputResources);
            }

            if (flowType == Enumerations.FlowTypes.Output)
            {
                return GetPositionOnGUI(id, _outputResources);
            }

            if (flowType == Enumerations.FlowTypes.InOut)
            {
                return GetPositionOnGUI(id, _inOutResources);
            }

            if (flowType == Enumerations.FlowTypes.GatingGroup)
            {
                return GetPositionOnGUI(id, _gatingGroupResources);
            }

            if (flowType == Enumerations.FlowTypes.InputGroup)
            {
                return GetPositionOnGUI(id, _inputGroupResources);
            }

            if (flowType == Enumerations.FlowTypes.OutputGroup)
            {
                return GetPositionOnGUI(id, _outputGroupResources);
            }

            if (flowType == Enumerations.FlowTypes.InOutGroup)
            {
                return GetPositionOnGUI(id, _inoutGroupResources);
            }
            return defaultPosition;
        }

        internal Point GetPositionOnGUI(uint id, Dictionary<uint, FlowLazyChannelVM> sourceChannels)
        {
            if (sourceChannels.ContainsKey(id))
            {
                return new Point(sourceChannels[id].X, sourceChannels[id].Y);
            }
            return defaultPosition;
        }

        internal Point GetPositionOnGUI(uint id, Dictionary<uint, FlowLazyGroupVM> soureGroups)
        {
            if (soureGroups.ContainsKey(id))
            {
                return new Point(soureGroups[id].X, soureGroups[id].Y);
            }
            return defaultPosition;
        }
        #endregion
        internal Point GetCenterPointOnGUI(uint id, Enumerations.FlowTypes flowtype)
        {
            Point position = GetPositionOnGUI(id, flowtype);
            Rect flowItem = GetFlowLazyItem(id, flowtype).Bounds;
            return new Point(position.X + flowItem.Width / 2, position.Y + flowItem.Height / 2);
        }
        #region IsLocked
        /// <summary>
        /// Presence of the key means locked, whatever bool is stored. Gating groups keep their own
        /// lock table; every other flow type shares LockRoutable, so ids must not clash across
        /// those types.
        /// </summary>
        internal bool GetLock(uint id, Enumerations.FlowTypes flowType)
        {
            if (flowType == Enumerations.FlowTypes.GatingGroup)
            {
                return GetLock(id, _flowViewData.LockGatingGroups);
            }
            return GetLock(id, _flowViewData.LockRoutable);
        }

        private bool GetLock(uint id, Dictionary<uint, bool> sourceLock)
        {
            if (sourceLock.ContainsKey(id))
            {
                return true;
            }
            return false;
        }

        internal void UpdateLock(uint id, bool isLocked, Enumerations.FlowTypes flowType)
        {
            if (flowType == Enumerations.FlowTypes.GatingGroup)
            {
                UpdateLock(id, isLocked, _flowViewData.LockGatingGroups);
            }
            else
            {
                UpdateLock(id, isLocked, _flowViewData.LockRoutable);
            }
        }

        /// <summary>
        /// Locking an id that is already locked does nothing. Unlocking an id that is not locked is
        /// a harmless no-op.
        /// </summary>
        private void UpdateLock(uint id, bool isLocked, Dictionary<uint, bool> sourceLock)
        {
            if (isLocked)
            {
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
        #endregion
        #region RuntimeUpdateRoutableType
        internal List<FlowLazyChannelVM> GetFlowLazyGroupVMs(Dictionary<uint, FlowLazyGroupVM>.ValueCollection groups, RoutableType routableType)
        {
            List<FlowLazyChannelVM> flowLazyMembers = new List<FlowLazyChannelVM>();
            foreach (FlowLazyGroupVM group in groups)
            {
                if (group.RoutableType == routableType)
                {
                    flowLazyMembers.Add(group);
                }
            }
            return flowLazyMembers;
        }

        internal List<FlowLazyChannelVM> GetFlowLazyChannelVMs(Dictionary<uint, FlowLazyChannelVM>.ValueCollection channels, RoutableType routableType)
        {
            List<FlowLazyChannelVM> flowLazyMembers = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM channel in channels)
            {
                if (channel.RoutableType == routableType)
                {
                    flowLazyMembers.Add(channel);
                }
            }
            return flowLazyMembers;
        }

        internal List<FlowLazyChannelVM> GetFlowLazyChannelVMs(Dictionary<uint, FlowLazyChannelVM>.ValueCollection channels, ModelResourceType modelResourceType)
        {
            List<FlowLazyChannelVM> flowLazyMembers = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM channel in channels)
            {
                if (channel.ModelResourceType == modelResourceType)
                {
                    flowLazyMembers.Add(channel);
                }
            }
            return flowLazyMembers;
        }
        #endregion
        #endregion
        #region For Transform Vew

        /// <summary>
        /// Unlike GetCurrentContentSizeRect, this covers only items that are currently showing and
        /// leaves out annotations. Channels share one showing list and non-gating groups share
        /// another, so the same id in two dictionaries of one kind counts as showing in both.
        /// </summary>
        internal Rect GetBoundary()
        {
            Rect r = Rect.Empty;
            r.Union(this.GetBoundary(_inputResources.Values, _showingChannel));
            r.Union(this.GetBoundary(_outputResources.Values, _showingChannel));
            r.Union(this.GetBoundary(_inOutResources.Values, _showingChannel));
            r.Union(this.GetBoundary(_inputGroupResources.Values, _showingGroup));
            r.Union(this.GetBoundary(_outputGroupResources.Values, _showingGroup));
            r.Union(this.GetBoundary(_inoutGroupResources.Values, _showingGroup));
            r.Union(this.GetBoundary(_gatingGroupResources.Values, _showingGatingGroup));
            return r;
        }

        /// <summary>
        /// Only items whose id is in the showing list widen the rectangle. If none are showing,
        /// Rect.Empty comes back, and unioning it into a caller's rect leaves that rect unchanged.
        /// </summary>
        private Rect GetBoundary(IEnumerable<FlowLazyChannelVM> sourceList, SimpleListThreadSafe<uint> conditionList)
        {
            Rect rect = Rect.Empty;
            foreach (FlowLazyChannelVM flowchannel in sourceList)
            {
                if (conditionList.Contains(flowchannel.Id))
                {
                    rect.Union(flowchannel.Bounds);
                }
            }
            return rect;
        }
        #endregion

        /// <summary>
        /// True only when all seven channel and group dictionaries are empty. Unavailable resources
        /// and annotations are not counted.
        /// </summary>
        internal bool CheckNoneChannelGroup()
        {
            if (this._inputGroupResources.Count == 0
                && this._inoutGroupResources.Count == 0
                && this._outputGroupResources.Count == 0
                && this._inputResources.Count == 0
                && this._inOutResources.Count == 0
                && this._outputResources.Count == 0
                && this._gatingGroupResources.Count == 0)
            {
                return true;
            }
            return false;
        }
        #region INotice

        /// <summary>
        /// Returns every item in a fixed order: channels (input, in/out, output), then gating
        /// groups, then input, in/out and output groups.
        /// </summary>
        internal IEnumerable<IFlowItemVM> GetAllItems()
        {
            List<IFlowItemVM> allItems = new List<IFlowItemVM>();
            allItems.AddRange(this._inputResources.Values);
            allItems.AddRange(this._inOutResources.Values);
            allItems.AddRange(this._outputResources.Values);
            allItems.AddRange(this._gatingGroupResources.Values);
            allItems.AddRange(this._inputGroupResources.Values);
            allItems.AddRange(this._inoutGroupResources.Values);
            allItems.AddRange(this._outputGroupResources.Values);
            return allItems;
        }

        /// <summary>
        /// Same order as GetAllItems, limited to ids in the matching showing list.
        /// </summary>
        internal IEnumerable<IFlowItemVM> GetAllShowingItems()
        {
            List<IFlowItemVM> allItems = new List<IFlowItemVM>();
            allItems.AddRange(this.GetAllItems(_inputResources, _showingChannel));
            allItems.AddRange(this.GetAllItems(_inOutResources, _showingChannel));
            allItems.AddRange(this.GetAllItems(_outputResources, _showingChannel));
            allItems.AddRange(this.GetAllItems(_gatingGroupResources, _showingGatingGroup));
            allItems.AddRange(this.GetAllItems(_inputGroupResources, _showingGroup));
            allItems.AddRange(this.GetAllItems(_inoutGroupResources, _showingGroup));
            allItems.AddRange(this.GetAllItems(_outputGroupResources, _showingGroup));
            return allItems;
        }

        internal List<IFlowItemVM> GetAllItems(Dictionary<uint, FlowLazyChannelVM> sources, SimpleListThreadSafe<uint> conditionList)
        {
            List<IFlowItemVM> flowitems = new List<IFlowItemVM>();
            foreach (KeyValuePair<uint, FlowLazyChannelVM> source in sources)
            {
                if (conditionList.Contains(source.Key))
                {
                    flowitems.Add(source.Value);
                }
            }
            return flowitems;
        }

        internal List<IFlowItemVM> GetAllItems(Dictionary<uint, FlowLazyGroupVM> sources, SimpleListThreadSafe<uint> conditionList)
        {
            List<IFlowItemVM> flowitems = new List<IFlowItemVM>();
            foreach (KeyValuePair<uint, FlowLazyGroupVM> source in sources)
            {
                if (conditionList.Contains(source.Key))
                {
                    flowitems.Add(source.Value);
                }
            }
            return flowitems;
        }
        #endregion
        #endregion
        #region Static Method

        /// <summary>
        /// Get Position, if not valid return default position
        /// </summary>
        static readonly Point defaultPosition = new Point(FlowStyle.CHANNEL_DEFAULT_POSITION, FlowStyle.CHANNEL_DEFAULT_POSITION);

        /// <summary>
        /// Static twin of GetPosition for callers that hold only a FlowViewData and no instance.
        /// </summary>
        public static Point GetPosition(uint id, Enumerations.FlowTypes flowType, Model.FlowViewData flowviewData)
        {
            if (flowType == Enumerations.FlowTypes.Input)
            {
                return GetPosition2(id, flowviewData.FlowPositionInput);
            }

            if (flowType == Enumerations.FlowTypes.Output)
            {
                return GetPosition2(id, flowviewData.FlowPositionOutput);
            }

            if (flowType == Enumerations.FlowTypes.InOut)
            {
                return GetPosition2(id, flowviewData.FlowPositionInOut);
            }

            if (flowType == Enumerations.FlowTypes.GatingGroup)
            {
                return GetPosition2(id, flowviewData.FlowPositionGatingGroups);
            }

            if (flowType == Enumerations.FlowTypes.InputGroup)
            {
                return GetPosition2(id, flowviewData.FlowPositionInputGroup);
            }

            if (flowType == Enumerations.FlowTypes.OutputGroup)
            {
                return GetPosition2(id, flowviewData.FlowPositionOutputGroup);
            }

            if (flowType == Enumerations.FlowTypes.InOutGroup)
            {
                return GetPosition2(id, flowviewData.FlowPositionInOutGroup);
            }
            return defaultPosition;
        }

        internal static Point GetPosition2(uint id, Dictionary<uint, Point> sourcePosition)
        {
            if (sourcePosition.ContainsKey(id))
            {
                return sourcePosition[id];
            }
            return defaultPosition;
        }
        #endregion

        /// <summary>
        /// Gating groups fall to the default branch and always yield an empty list, so hidden
        /// gating groups are never reported here.
        /// </summary>
        internal List<FlowLazyChannelVM> GetFilteredChannel(Enumerations.FlowTypes flowtype)
        {
            switch (flowtype)
            {
                case Enumerations.FlowTypes.Input:
                    {
                        return GetFilteredChannel(this._inputResources.Values, this._showingChannel);
                    }
                case Enumerations.FlowTypes.InOut:
                    {
                        return GetFilteredChannel(this._inOutResources.Values, this._showingChannel);
                    }
                case Enumerations.FlowTypes.Output:
                    {
                        return GetFilteredChannel(this._outputResources.Values, this._showingChannel);
                    }
                case Enumerations.FlowTypes.InputGroup:
                    {
                        return GetFilteredChannel(this._inputGroupResources.Values, this._showingGroup);
                    }
                case Enumerations.FlowTypes.InOutGroup:
                    {
                        return GetFilteredChannel(this._inoutGroupResources.Values, this._showingGroup);
                    }
                case Enumerations.FlowTypes.OutputGroup:
                    {
                        return GetFilteredChannel(this._outputGroupResources.Values, this._showingGroup);
                    }
                default:
                    {
                        return new List<FlowLazyChannelVM>();
                    }
            }
        }

        /// <summary>
        /// Despite its name, this returns the items NOT in the showing list, i.e. the ones the
        /// active filter hides. An empty showing list returns every item in the source.
        /// </summary>
        internal List<FlowLazyChannelVM> GetFilteredChannel(IEnumerable<FlowLazyChannelVM> source, SimpleListThreadSafe<uint> showingList)
        {
            List<FlowLazyChannelVM> flowitems = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM channelVM in source)
            {
                if (!showingList.Contains(channelVM.Id))
                {
                    flowitems.Add(channelVM);
                }
            }
            return flowitems;
        }
        #endregion
    }
}
