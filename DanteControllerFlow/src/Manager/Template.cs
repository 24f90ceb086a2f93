using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common;
using static Common.Utahsystem;
using Model;

namespace DanteControllerFlow.Manager
{
    public class Template
    {
        public const double START_POINT_IN_CHANNEL_OUT_CHANNEL_Y = 20;
        public const double START_POINT_PROC_FADER_Y = 10;

        public const double DEFAULT_START_POINT_CHANNEL_X = 20;
        public const double DEFAULT_START_POINT_CHANNEL_Y = 20;
        /// <summary>
        /// Y offset given to every second shown column.
        /// </summary>
        public const double DEFAULT_DISPARITY_Y_BETWEEN_COLUMNS = 30.0;

        private List<ColumnType> _columnOrder;
        private Dictionary<ColumnType, bool> _columnOrderListStatus;
        private Dictionary<ColumnType, List<Common.Utahsystem.RoutableType>> _routableTypeInColumn;

        Slf.ILogger logger = Slf.LoggerService.GetLogger(Properties.Resources.LoggerID);

        private Template()
        {
            logger.Debug("Template Constructor");

            this.StartedX = DEFAULT_START_POINT_CHANNEL_X;
            this.StartedY = DEFAULT_START_POINT_CHANNEL_Y;
            this.SpaceX = 200;
            this.SpaceY = 70;

            InitTemplateDictionary();
        }

        #region Init Template

        /// <summary>
        /// _columnOrder must exist before the status flags are built from it. The object info
        /// relies on GetColumnOrder, which creates the order lazily when needed.
        /// </summary>
        private void InitTemplateDictionary()
        {
            InitColumnOrder();
            InitRoutableTypeInColumn();
            InitColumnOrderObjectInfo(GetColumnOrder);
            InitObjectInfoNotInColumn();

            InitColumnOrderListStatus();
        }

        /// <summary>
        /// Annotation sizes are kept with the column sizes but are never part of the column order,
        /// so they get no start point.
        /// </summary>
        private void InitObjectInfoNotInColumn()
        {
            _objectSizeInfo.Add(ColumnType.AnnotationIcon, GetColumnObjectInfo(ColumnType.AnnotationIcon));
            _objectSizeInfo.Add(ColumnType.AnnotationDetail, GetColumnObjectInfo(ColumnType.AnnotationDetail));
        }

        /// <summary>
        /// Builds a fresh dictionary each time, so all StartX/StartY values go back to 0. Remove
        /// before Add keeps a duplicate column type from throwing.
        /// </summary>
        private void InitColumnOrderObjectInfo(Func<List<ColumnType>> GetColumnOrderFunc)
        {
            _objectSizeInfo = new Dictionary<ColumnType, ColumnObjectSizeInfo>();
            foreach (var type in GetColumnOrderFunc())
            {
                var info = GetColumnObjectInfo(type);
                _objectSizeInfo.Remove(type);
                _objectSizeInfo.Add(type, info);
            }
        }

        /// <summary>
        /// Arguments are height, content width, bound width, connector width, circle connector
        /// width, left connector, right connector. Group columns have no connectors and a 160 bound
        /// width. Unknown types return null.
        /// </summary>
        private ColumnObjectSizeInfo GetColumnObjectInfo(ColumnType columnType)
        {
            switch (columnType)
            {
                case ColumnType.GatingGroup:
                    return new ColumnObjectSizeInfo(ColumnType.GatingGroup,
                                            40, 160, 160,
                                            0, 0,
                                            false, false);
                case ColumnType.InputGroup:
                    return new ColumnObjectSizeInfo(ColumnType.InputGroup,
                                            40, 160, 160,
                                            0, 0,
                                            false, false);
                case ColumnType.Input:
                    return new ColumnObjectSizeInfo(ColumnType.Input,
                                            40, 160, 180,
                                            20, START_POINT_PROC_FADER_Y,
                                            false, true);
                case ColumnType.ProBlockGroup:
                    return new ColumnObjectSizeInfo(ColumnType.ProBlockGroup,
                                            40, 160, 160,
                                            0, 0,
                                            false, false);
                // START_POINT_PROC_FADER_Y is passed here as the circle connector width.
                case ColumnType.ProBlock:
                    return new ColumnObjectSizeInfo(ColumnType.ProBlock,
                                            40, 160, 200,
                                            20, START_POINT_PROC_FADER_Y,
                                            true, true);
                case ColumnType.FaderGroup:
                    return new ColumnObjectSizeInfo(ColumnType.FaderGroup,
                                            40, 160, 160,
                                            0, 0,
                                            false, false);
                case ColumnType.Fader:
                    return new ColumnObjectSizeInfo(ColumnType.Fader,
                                            40, 160, 200,
                                            20, START_POINT_PROC_FADER_Y,
                                            true, true);
                case ColumnType.OutputGroup:
                    return new ColumnObjectSizeInfo(ColumnType.OutputGroup,
                                            40, 160, 160,
                                            0, 0,
                                            false, false);
                case ColumnType.Output:
                    return new ColumnObjectSizeInfo(ColumnType.Output,
                                            40, 160, 180,
                                            20, START_POINT_PROC_FADER_Y,
                                            true, false);
                case ColumnType.AnnotationDetail:
                    return new ColumnObjectSizeInfo(ColumnType.AnnotationDetail,
                                            240, 200, 200,
                                            0, 0,
                                            false, false);
                case ColumnType.AnnotationIcon:
                    return new ColumnObjectSizeInfo(ColumnType.AnnotationIcon,
                                            20, 20, 20,
                                            0, 0,
                                            false, false);
                default:
                    return null;
            }
        }

        private void InitRoutableTypeInColumn()
        {
            _routableTypeInColumn = new Dictionary<ColumnType, List<Common.Utahsystem.RoutableType>>();
            _routableTypeInColumn.Add(ColumnType.GatingGroup, new List<Common.Utahsystem.RoutableType> { RoutableType.GatingGroup });
            _routableTypeInColumn.Add(ColumnType.InputGroup, new List<Common.Utahsystem.RoutableType> { RoutableType.AudioInput, RoutableType.VideoInput, RoutableType.UDevice, RoutableType.UChannel, RoutableType.UMotorMovableDevice, RoutableType.UHVAC });
            _routableTypeInColumn.Add(ColumnType.Input, new List<Common.Utahsystem.RoutableType> { RoutableType.AudioInput, RoutableType.VideoInput, RoutableType.UDevice, RoutableType.UChannel, RoutableType.UMotorMovableDevice, RoutableType.USwitch, RoutableType.UHVAC, RoutableType.UDharmaDevice, RoutableType.ULatchingSwitch, RoutableType.ULightbulb, RoutableType.UWattageAnalogControl, RoutableType.ULatchingDiscreteOutput, RoutableType.UPercentageAnalogControl, RoutableType.UPercentageAnalogInput, RoutableType.UThermoStatModel, RoutableType.UDfgInput });
            _routableTypeInColumn.Add(ColumnType.ProBlockGroup, new List<Common.Utahsystem.RoutableType> { RoutableType.UProcessor });
            _routableTypeInColumn.Add(ColumnType.ProBlock, new List<Common.Utahsystem.RoutableType> { RoutableType.UProcessor ,RoutableType.UMotorizedPanel});
            _routableTypeInColumn.Add(ColumnType.FaderGroup, new List<Common.Utahsystem.RoutableType> { RoutableType.UFader });
            _routableTypeInColumn.Add(ColumnType.Fader, new List<Common.Utahsystem.RoutableType> { RoutableType.UFader });
            _routableTypeInColumn.Add(ColumnType.OutputGroup, new List<Common.Utahsystem.RoutableType> { RoutableType.AudioOutput, RoutableType.VideoOutput, RoutableType.UAudioVideoRouter });
            _routableTypeInColumn.Add(ColumnType.Output, new List<Common.Utahsystem.RoutableType> { RoutableType.AudioOutput, RoutableType.UAudioOut, RoutableType.VideoOutput, RoutableType.UAudioVideoRouter, RoutableType.UDisplay, RoutableType.UDiscreteOutput, RoutableType.UDistributionAmplifier, RoutableType.UFlasher, RoutableType.UIrDevice, RoutableType.URelay, RoutableType.UShade, RoutableType.UVideoOut, RoutableType.UGenericRouter });
        }

        private void InitColumnOrder()
        {
            _columnOrder = new List<ColumnType>()
            {
                ColumnType.GatingGroup,
                ColumnType.InputGroup,
                ColumnType.Input,
                ColumnType.ProBlockGroup,
                ColumnType.ProBlock,
                ColumnType.FaderGroup,
                ColumnType.Fader,
                ColumnType.OutputGroup,
                ColumnType.Output,
            };
        }

        private void InitColumnOrderListStatus()
        {
            _columnOrderListStatus = new Dictionary<ColumnType, bool>();

            for (int i = 0; i < _columnOrder.Count; i++)
            {
                _columnOrderListStatus.Add(_columnOrder[i], false);
            }
        }

        /// <summary>
        /// Works on a copy that is reset to all false. Each column is then switched on only by
        /// non-empty input, so columns from a previous build never linger.
        /// </summary>
        private Dictionary<ColumnType, bool> UpdateColumnOrderListStatus(
            List<GatingGroup> listGatingGroups,
            Dictionary<RoutableType, List<ComponentGroup>> listInputGroups,
            Dictionary<RoutableType, List<LogicalComponent>> listInputs,
            Dictionary<RoutableType, List<ComponentGroup>> listInOutGroups,
            Dictionary<RoutableType, List<DeviceResource>> listInOuts,
            Dictionary<RoutableType, List<ComponentGroup>> listOutputGroups,
            Dictionary<RoutableType, List<LogicalComponent>> listOutputs)
        {
            logger.Debug("[Template] UpdateColumnOrderListStatus");
            var columnOrderListStatus = new Dictionary<ColumnType, bool>(_columnOrderListStatus);

            ResetColumnOrderStatus(columnOrderListStatus);

            if (listGatingGroups.Count > 0)
            {
                columnOrderListStatus[ColumnType.GatingGroup] = true;
            }

            UpdateEachColumnOrderStatus(columnOrderListStatus, listInputGroups, Enumerations.FlowTypes.InputGroup);
            UpdateEachColumnOrderStatus(columnOrderListStatus, listInOutGroups, Enumerations.FlowTypes.InOutGroup);
            UpdateEachColumnOrderStatus(columnOrderListStatus, listOutputGroups, Enumerations.FlowTypes.OutputGroup);

            UpdateEachColumnOrderStatus(columnOrderListStatus, listInputs, Enumerations.FlowTypes.Input);
            UpdateEachColumnOrderStatus(columnOrderListStatus, listInOuts, Enumerations.FlowTypes.InOut);
            UpdateEachColumnOrderStatus(columnOrderListStatus, listOutputs, Enumerations.FlowTypes.Output);

            return columnOrderListStatus;
        }

        /**
         * 需要reset，将值全部改为false
         * */
        private void ResetColumnOrderStatus(Dictionary<ColumnType, bool> columnOrderListStatus)
        {
            // Iterates a copy, because writing to a Dictionary while enumerating it throws in .NET
            // Framework.
            foreach (var pair in new Dictionary<ColumnType, bool>(columnOrderListStatus))
            {
                columnOrderListStatus[pair.Key] = false;
            }
        }

        private void UpdateEachColumnOrderStatus(
            Dictionary<ColumnType, bool> columnOrderListStatus,
            Dictionary<RoutableType, List<ComponentGroup>> componentGroups,
            Enumerations.FlowTypes flowType)
        {
            logger.Debug("[Template] UpdateEachColumnOrderStatus");
            foreach (var pair in componentGroups)
            {
                if (pair.Value.Count > 0)
                {
                    var columnType = ChangeRouteableTypeToColumnType(flowType, pair.Key);
                    // Setting through the indexer adds the key if it is missing. A None result
                    // becomes a stray entry, which CalculateColumnXY ignores because it only walks
                    // _columnOrder.
                    columnOrderListStatus[columnType] = true;
                }
            }
        }

        private void UpdateEachColumnOrderStatus(
            Dictionary<ColumnType, bool> columnOrderListStatus,
            Dictionary<RoutableType, List<LogicalComponent>> logicalComponents,
            Enumerations.FlowTypes flowType)
        {
            foreach (var pair in logicalComponents)
            {
                // Logical components count only if at least one is available. Groups and device
                // resources count when their list is non-empty.
                if (IsAvailableRoutableType(pair.Value))
                {
                    var columnType = ChangeRouteableTypeToColumnType(flowType, pair.Key);
                    columnOrderListStatus[columnType] = true;
                }
            }
        }

        private bool IsAvailableRoutableType(List<LogicalComponent> componentList)
        {
            foreach (var component in componentList)
            {
                if (component.IsAvailable)
                {
                    return true;
                }
            }
            return false;
        }

        private void UpdateEachColumnOrderStatus(
            Dictionary<ColumnType, bool> columnOrderListStatus,
            Dictionary<RoutableType, List<DeviceResource>> deviceResources,
            Enumerations.FlowTypes flowType)
        {
            foreach (var pair in deviceResources)
            {
                if (pair.Value.Count > 0)
                {
                    var columnType = ChangeRouteableTypeToColumnType(flowType, pair.Key);
                    columnOrderListStatus[columnType] = true;
                }
            }
        }

        /// <summary>
        /// Updates the shared field in place. ProBlock and Fader columns read the same in/out
        /// lists, and _routableTypeInColumn splits them by routable type. The gating flag is only
        /// ever raised here, never cleared.
        /// </summary>
        internal Dictionary<ColumnType, bool> UpdateColumnOrderListStatus(
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listGatingGroups,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listInputGroups,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listInputs,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listInoutGroups,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listInOuts,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listOutputGroups,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listOutputs)
        {
            // Any single item is enough to show the gating column.
            foreach (var cg in listGatingGroups)
            {
                _columnOrderListStatus[ColumnType.GatingGroup] = true;
                break;
            }

            UpdateColumnOrderStatus(ColumnType.InputGroup, listInputGroups);
            UpdateColumnOrderStatus(ColumnType.Input, listInputs);

            UpdateColumnOrderStatus(ColumnType.ProBlockGroup, listInoutGroups);
            UpdateColumnOrderStatus(ColumnType.ProBlock, listInOuts);

            UpdateColumnOrderStatus(ColumnType.FaderGroup, listInoutGroups);
            UpdateColumnOrderStatus(ColumnType.Fader, listInOuts);

            UpdateColumnOrderStatus(ColumnType.OutputGroup, listOutputGroups);
            UpdateColumnOrderStatus(ColumnType.Output, listOutputs);

            return _columnOrderListStatus;
        }

        private void UpdateColumnOrderStatus(ColumnType columnType, IEnumerable<ChannelViewModel.FlowLazyChannelVM> sourceList)
        {
            List<RoutableType> listRoutableType = null;
            if (_routableTypeInColumn.TryGetValue(columnType, out listRoutableType))
            {
                _columnOrderListStatus[columnType] = GetColumnOrderStatus(listRoutableType, sourceList);
            }
        }

        /// <summary>
        /// True as soon as one item's routable type belongs to the column. An empty source gives
        /// false.
        /// </summary>
        private bool GetColumnOrderStatus(List<RoutableType> listColumnType, IEnumerable<ChannelViewModel.FlowLazyChannelVM> sourceList)
        {
            foreach (var item in sourceList)
            {
                if (listColumnType.Contains(item.RoutableType))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region RoutableType to Column Type

        private ColumnType ChangeRouteableTypeToColumnType(Enumerations.FlowTypes ft, RoutableType rt)
        {
            logger.Debug("[Template] ChangeRouteableTypeToColumnType");
            List<RoutableType> listRT = new List<RoutableType>();

            switch (ft)
            {
                // Gating groups map to their column whatever the routable type is.
                case Enumerations.FlowTypes.GatingGroup:
                    return ColumnType.GatingGroup;
                case Enumerations.FlowTypes.InputGroup:
                    _routableTypeInColumn.TryGetValue(ColumnType.InputGroup, out listRT);
                    if (listRT.Contains(rt))
                    {
                        return ColumnType.InputGroup;
                    }
                    break;
                // Fader is checked before processor. UFader and UProcessor sit in separate group
                // lists, so the order only matters if a type is added to both.
                case Enumerations.FlowTypes.InOutGroup:
                    _routableTypeInColumn.TryGetValue(ColumnType.FaderGroup, out listRT);
                    if (listRT.Contains(rt))
                    {
                        return ColumnType.FaderGroup;
                    }
                    _routableTypeInColumn.TryGetValue(ColumnType.ProBlockGroup, out listRT);
                    if (listRT.Contains(rt))
                    {
                        return ColumnType.ProBlockGroup;
                    }
                    break;
                case Enumerations.FlowTypes.OutputGroup:
                    _routableTypeInColumn.TryGetValue(ColumnType.OutputGroup, out listRT);
                    if (listRT.Contains(rt))
                    {
                        return ColumnType.OutputGroup;
                    }
                    break;
                case Enumerations.FlowTypes.Input:
                    _routableTypeInColumn.TryGetValue(ColumnType.Input, out listRT);
                    if (listRT.Contains(rt))
                    {
                        return ColumnType.Input;
                    }
                    break;
                // ProBlock is checked before Fader, so a type listed in both lists lands in
                // ProBlock.
                case Enumerations.FlowTypes.InOut:
                    _routableTypeInColumn.TryGetValue(ColumnType.ProBlock, out listRT);
                    if (listRT.Contains(rt))
                    {
                        return ColumnType.ProBlock;
                    }
                    _routableTypeInColumn.TryGetValue(ColumnType.Fader, out listRT);
                    if (listRT.Contains(rt))
                    {
                        return ColumnType.Fader;
                    }
                    break;
                case Enumerations.FlowTypes.Output:
                    _routableTypeInColumn.TryGetValue(ColumnType.Output, out listRT);
                    if (listRT.Contains(rt))
                    {
                        return ColumnType.Output;
                    }
                    break;
            }
            // A type not listed for the flow falls through to None. None is not a shown column,
            // and it is not a key of the uniform-column map.
            return ColumnType.None;
        }

        /// <summary>
        /// Lazily builds the same order as InitColumnOrder if the list was never set.
        /// </summary>
        private List<ColumnType> GetColumnOrder()
        {
            if (_columnOrder == null)
            {
                _columnOrder = new List<ColumnType>();
                _columnOrder.Add(ColumnType.GatingGroup);
                _columnOrder.Add(ColumnType.InputGroup);
                _columnOrder.Add(ColumnType.Input);
                _columnOrder.Add(ColumnType.ProBlockGroup);
                _columnOrder.Add(ColumnType.ProBlock);
                _columnOrder.Add(ColumnType.FaderGroup);
                _columnOrder.Add(ColumnType.Fader);
                _columnOrder.Add(ColumnType.OutputGroup);
                _columnOrder.Add(ColumnType.Output);
            }
            return _columnOrder;
        }

        private List<ColumnType> GetColumnOrder(CompositeResourceChannel _resourceChannel)
        {
            return _columnOrder;
        }

        private Dictionary<ColumnType, ColumnType> GetUniformColumnGroupAndChannel()
        {
            return new Dictionary<ColumnType, ColumnType>()
            {
                { ColumnType.GatingGroup, ColumnType.Input },
                { ColumnType.InputGroup, ColumnType.Input },
                { ColumnType.OutputGroup, ColumnType.Output },
                { ColumnType.ProBlockGroup, ColumnType.ProBlock },
                { ColumnType.FaderGroup, ColumnType.Fader },
            };
        }

        /// <summary>
        /// The indexer throws for a column that is not a group key, such as None or a channel
        /// column.
        /// </summary>
        private bool IsUniformColumn(ColumnType groupColumnType, ColumnType chanelColumnType)
        {
            if (GetUniformColumnGroupAndChannel()[groupColumnType] == chanelColumnType)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True when the group's column is the one its channels are laid out in. For example,
        /// InputGroup and GatingGroup both pair with Input.
        /// </summary>
        internal bool IsUniformColumn(Enumerations.FlowTypes groupFlowType, RoutableType groupRoutableType, Enumerations.FlowTypes channelFlowType, RoutableType channelRoutableType)
        {
            var groupColumnType = ChangeRouteableTypeToColumnType(groupFlowType, groupRoutableType);
            var channelColumnType = ChangeRouteableTypeToColumnType(channelFlowType, channelRoutableType);
            return IsUniformColumn(groupColumnType, channelColumnType);
        }

        #endregion

        #region Column Object Info

        /// <summary>
        /// BoundSize uses the overall width and ContentSize the content width. Both share the same
        /// height. StartX/StartY start at 0 and are filled in by CalculateColumnXY.
        /// </summary>
        public class ColumnObjectSizeInfo
        {
            internal ColumnObjectSizeInfo(ColumnType colType, double height, double contentWidth, double overWidth, double lineWidth, double circleLineWidth, bool hasConnectorLeft, bool hasConnectorRight)
            {
                this.ColumnType = colType;
                this.BoundSize = new Size(overWidth, height);
                this.ContentSize = new Size(contentWidth, height);
                this.ConnectorWidth = lineWidth;
                this.CircleConnectorWidth = circleLineWidth;
                this.HasConnectorLeft = hasConnectorLeft;
                this.HasConnectorRight = hasConnectorRight;
                this.StartX = 0.0;
                this.StartY = 0.0;
            }

            public ColumnType ColumnType { get; set; }
            public Size BoundSize { get; set; }
            public Size ContentSize { get; set; }
            public double ConnectorWidth { get; set; }
            public double CircleConnectorWidth { get; set; }

            public bool HasConnectorLeft { get; set; }
            public bool HasConnectorRight { get; set; }

            public double StartX { get; set; }
            public double StartY { get; set; }
        }

        /**
         * 自下而上，注意添加元素的顺移顺序
         * */
        public enum ColumnType
        {
            GatingGroup,
            InputGroup,
            Input,

            ProBlockGroup,
            ProBlock,

            FaderGroup,
            Fader,

            OutputGroup,
            Output,

            AnnotationDetail,
            AnnotationIcon,

            None
        }

        private Dictionary<ColumnType, ColumnObjectSizeInfo> _objectSizeInfo;

        /// <summary>
        /// Only the two annotation flow types have a size here. Any other flow type gives null.
        /// </summary>
        public ColumnObjectSizeInfo GetObjectSizeInfo(Enumerations.FlowTypes flowType)
        {
            switch (flowType)
            {
                case Enumerations.FlowTypes.AnnotationObject:
                    return _objectSizeInfo[ColumnType.AnnotationDetail];
                case Enumerations.FlowTypes.AnnotationCanvas:
                    return _objectSizeInfo[ColumnType.AnnotationIcon];
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns null when the type maps to None or to a column outside the order.
        /// </summary>
        internal ColumnObjectSizeInfo GetObjectSizeInfo(Enumerations.FlowTypes ft, RoutableType rt)
        {
            var columnType = ChangeRouteableTypeToColumnType(ft, rt);
            if (_columnOrder.Contains(columnType))
            {
                return _objectSizeInfo[columnType];
            }
            return null;
        }

        #endregion

        /// <summary>
        /// The rectangle grows by the margin on every side. A 160 x 40 object with margin m gives
        /// (x - m, y - m, 160 + 2m, 40 + 2m).
        /// </summary>
        internal Rect GetSizeMarginWithoutBorderOfObject(double x, double y, double width, double height)
        {
            var border = Resource.FlowStyle.OBJECT_MARGIN_WITHOUT_BORDER;
            return new Rect(x - border, y - border, width + border * 2, height + border * 2);
        }

        internal Rect GetSizeMarginOfObject(double x, double y, double width, double height)
        {
            var border = Resource.FlowStyle.OBJECT_MARGIN;
            return new Rect(x - border, y - border, width + border * 2, height + border * 2);
        }

        public double StartedX { get; private set; }
        public double StartedY { get; private set; }
        public double SpaceX { get; private set; }
        public double SpaceY { get; private set; }

        #region Build/Update/Reset Template

        internal void BuildTemplateDefault(
            List<GatingGroup> listGatingGroups,
            Dictionary<RoutableType, List<ComponentGroup>> listInputGroups,
            Dictionary<RoutableType, List<LogicalComponent>> listInputs,
            Dictionary<RoutableType, List<ComponentGroup>> listInOutGroups,
            Dictionary<RoutableType, List<DeviceResource>> listInOuts,
            Dictionary<RoutableType, List<ComponentGroup>> listOutputGroups,
            Dictionary<RoutableType, List<LogicalComponent>> listOutputs)
        {
            _columnOrderListStatus = UpdateColumnOrderListStatus(listGatingGroups, listInputGroups, listInputs, listInOutGroups, listInOuts, listOutputGroups, listOutputs);

            CalculateColumnXY(_columnOrderListStatus);
        }

        internal void BuildTemplateDefault(
            List<GatingGroup> listGatingGroups,
            Dictionary<RoutableType, List<ComponentGroup>> listInputGroups,
            Dictionary<RoutableType, List<LogicalComponent>> listInputs,
            Dictionary<RoutableType, List<ComponentGroup>> listInOutGroups,
            Dictionary<RoutableType, List<DeviceResource>> listInOuts,
            Dictionary<RoutableType, List<ComponentGroup>> listOutputGroups,
            Dictionary<RoutableType, List<LogicalComponent>> listOutputs,
            FlowViewData flowViewData)
        {
            logger.Debug("[Template] BuildTemplateDefault");
            _columnOrderListStatus = UpdateColumnOrderListStatus(listGatingGroups, listInputGroups, listInputs, listInOutGroups, listInOuts, listOutputGroups, listOutputs);

            ReCalculateStartPosition(listGatingGroups, listInputGroups, listInputs, listInOutGroups, listInOuts, listOutputGroups, listOutputs, flowViewData);
            CalculateColumnXY(_columnOrderListStatus);
        }

        /// <summary>
        /// Only a layout built from the default template takes its start from a saved position. The
        /// flags are walked in dictionary order, and the first shown column that yields an id
        /// decides the start. Either way the loop stops after that column. An X of -1 from
        /// GetPosition leaves the default start from ResetStartPosition in place.
        /// </summary>
        private void ReCalculateStartPosition(
            List<GatingGroup> listGatingGroups,
            Dictionary<RoutableType, List<ComponentGroup>> listInputGroups,
            Dictionary<RoutableType, List<LogicalComponent>> listInputs,
            Dictionary<RoutableType, List<ComponentGroup>> listInOutGroups,
            Dictionary<RoutableType, List<DeviceResource>> listInOuts,
            Dictionary<RoutableType, List<ComponentGroup>> listOutputGroups,
            Dictionary<RoutableType, List<LogicalComponent>> listOutputs,
            FlowViewData flowViewData)
        {
            logger.Debug("[Template] ReCalculateStartPosition");
            ResetStartPosition(true);
            if (flowViewData.IsUsedDefaultTemplate)
            {
                foreach (var pair in _columnOrderListStatus)
                {
                    if (pair.Value)
                    {
                        var flowType = GetFlowTypeInColumn(pair.Key);
                        var id = GetId(pair.Key, listGatingGroups, listInputGroups, listInputs, listInOutGroups, listInOuts, listOutputGroups, listOutputs, flowViewData);
                        if (id != null)
                        {
                            var point = CompositeResourceChannel.GetPosition(id.Value, flowType, flowViewData);
                            if (point.X == -1)
                            {
                                break;
                            }
                            StartedX = point.X;
                            StartedY = point.Y;

                            break;
                        }
                    }
                }
            }
        }

        private uint? GetId(ColumnType columnType,
            List<GatingGroup> listGatingGroups,
            Dictionary<RoutableType, List<ComponentGroup>> listInputGroups,
            Dictionary<RoutableType, List<LogicalComponent>> listInputs,
            Dictionary<RoutableType, List<ComponentGroup>> listInOutGroups,
            Dictionary<RoutableType, List<DeviceResource>> listInOuts,
            Dictionary<RoutableType, List<ComponentGroup>> listOutputGroups,
            Dictionary<RoutableType, List<LogicalComponent>> listOutputs,
            FlowViewData flowViewData)
        {
            var fT = GetFlowTypeInColumn(columnType);
            var listRT = _routableTypeInColumn[columnType];
            switch (fT)
            {
                // First() needs a non-empty list. It is reached only for a shown gating column,
                // and that column is shown only when the list has items.
                case Enumerations.FlowTypes.GatingGroup: return listGatingGroups.First().ID;
                case Enumerations.FlowTypes.InputGroup: return GetId(FlowFactory.Instance.GetEnumerableInputType(), listRT, listInputGroups);
                case Enumerations.FlowTypes.OutputGroup: return GetId(FlowFactory.Instance.GetEnumerableOutputType(), listRT, listOutputGroups);
                case Enumerations.FlowTypes.InOutGroup: return GetId(FlowFactory.Instance.GetEnumerableInOutType(), listRT, listInOutGroups);
                case Enumerations.FlowTypes.Input:
                    return GetId(FlowFactory.Instance.GetEnumerableInputType(), listRT, listInputs);
                case Enumerations.FlowTypes.InOut:
                    return GetId(FlowFactory.Instance.GetEnumerableInOutType(), listRT, listInOuts);
                case Enumerations.FlowTypes.Output:
                    return GetId(FlowFactory.Instance.GetEnumerableOutputType(), listRT, listOutputs);
            }
            return null;
        }

        /// <summary>
        /// The candidate order from FlowFactory decides which type's first item supplies the id.
        /// The condition list restricts it to types that belong to this column.
        /// </summary>
        private uint? GetId(IEnumerable<RoutableType> candidateRTypeList, IEnumerable<RoutableType> conditionRTypeList, Dictionary<RoutableType, List<LogicalComponent>> logicalComponents)
        {
            foreach (var item in candidateRTypeList)
            {
                if (conditionRTypeList.Contains(item) && logicalComponents.ContainsKey(item) && logicalComponents[item].Count > 0)
                {
                    return logicalComponents[item].First().ID;
                }
            }
            return null;
        }

        private uint? GetId(IEnumerable<RoutableType> candidateRTypeList, IEnumerable<RoutableType> conditionRTypeList, Dictionary<RoutableType, List<ComponentGroup>> componentGroups)
        {
            foreach (var item in candidateRTypeList)
            {
                if (conditionRTypeList.Contains( item) && componentGroups.ContainsKey(item) && componentGroups[item].Count > 0)
                {
                    return componentGroups[item].First().ID;
                }
            }
            return null;
        }

        /// <summary>
        /// Candidates are model resource types, converted to routable types before matching against
        /// the column list.
        /// </summary>
        private uint? GetId(IEnumerable<ModelResourceType> candidateRTypeList, IEnumerable<RoutableType> conditionRTypeList, Dictionary<RoutableType, List<ComponentGroup>> componentGroups)
        {
            foreach (var item in candidateRTypeList)
            {
                RoutableType itemRT = FlowFactory.Instance.ChangeIntoRoutableType(item);
                if (conditionRTypeList.Contains(itemRT) && componentGroups.ContainsKey(itemRT) && componentGroups[itemRT].Count > 0)
                {
                    return componentGroups[itemRT].First().ID;
                }
            }
            return null;
        }

        private uint? GetId(IEnumerable<ModelResourceType> candidateRTypeList, IEnumerable<RoutableType> conditionRTypeList, Dictionary<RoutableType, List<DeviceResource>> deviceResources)
        {
            foreach (var item in candidateRTypeList)
            {
                RoutableType itemRT = FlowFactory.Instance.ChangeIntoRoutableType(item);
                if (conditionRTypeList.Contains(itemRT) && deviceResources.ContainsKey(itemRT) && deviceResources[itemRT].Count > 0)
                {
                    return deviceResources[itemRT].First().ID;
                }
            }
            return null;
        }

        /// <summary>
        /// The size dictionary is replaced, so the annotation entries must be added again
        /// afterwards.
        /// </summary>
        internal void BuildTemplate(CompositeResourceChannel _resourceChannel)
        {
            InitColumnOrderObjectInfo(GetColumnOrder);
            InitObjectInfoNotInColumn();

            CalculateColumnXY(_resourceChannel, GetColumnOrder);
        }

        internal void BuildTemplate_For_NewAddedKernel(CompositeResourceChannel _resourceChannel, double _theLargestY_OfOldKernels)
        {
            InitColumnOrderObjectInfo(GetColumnOrder);
            InitObjectInfoNotInColumn();

            CalculateColumnXY_For_NewAddedKernel(_resourceChannel, GetColumnOrder, _theLargestY_OfOldKernels);
        }

        internal void UpdateTemplateAddGroup(Enumerations.FlowTypes ft, RoutableType rt, bool value)
        {
            UpdateColumnOrderListStatus(ft, rt, value);
            CalculateColumnXY(_columnOrderListStatus);
        }

        #region Calculate Start Point

        private void CalculateColumnXY(CompositeResourceChannel _resourceChannel, Func<CompositeResourceChannel, List<ColumnType>> GetColumnOrderFunc)
        {
            var orderList = new List<ColumnType>();

            for (int i = 0; i < _columnOrder.Count; i++)
            {
                bool value;
                if (_columnOrderListStatus.TryGetValue(_columnOrder[i], out value))
                {
                    if (value)
                    {
                        orderList.Add(_columnOrder[i]);
                    }
                }
            }

            // Hidden columns were left out of orderList, so each shown column packs against the
            // previous shown one. The first shown column always starts at StartedX/StartedY,
            // whatever its type.
            for (int i = 0; i < orderList.Count; i++)
            {
                ColumnObjectSizeInfo info = null;

                if (_objectSizeInfo.TryGetValue(orderList[i], out info))
                {
                    if (i == 0)
                    {
                        info.StartX = StartedX;
                        info.StartY = StartedY;
                    }
                    else
                    {
                        ColumnObjectSizeInfo lastInfo = null;
                        _objectSizeInfo.TryGetValue(orderList[i - 1], out lastInfo);
                        // Worked example with Input followed by ProBlock: 20 + 180 + 200 + 20 =
                        // 420. ProBlock has a left connector, giving 400. Input has a right
                        // connector, giving 380.
                        info.StartX = lastInfo.StartX + lastInfo.BoundSize.Width + SpaceX + 20;
                        if (info.HasConnectorLeft)
                        {
                            info.StartX = info.StartX - 20;
                        }
                        if (lastInfo.HasConnectorRight)
                        {
                            info.StartX = info.StartX - 20;
                        }
                        // The stagger follows the position among shown columns, not the column
                        // type. The 2nd and 4th shown columns sit 30 lower, at StartedY + 30 = 50
                        // by default.
                        if (i % 2 == 1)
                        {
                            info.StartY = StartedY + DEFAULT_DISPARITY_Y_BETWEEN_COLUMNS;
                        }
                        else
                        {
                            info.StartY = StartedY;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out columns as usual, then pushes every sized column, shown or not, down by the
        /// lowest Y of the existing kernels. This stacks the new kernel below the old ones.
        /// </summary>
        private void CalculateColumnXY_For_NewAddedKernel(CompositeResourceChannel _resourceChannel, Func<CompositeResourceChannel, List<ColumnType>> GetColumnOrderFunc, double _theLargestY_OfOldKernels)
        {
            CalculateColumnXY(_resourceChannel, GetColumnOrderFunc);

            var columnOrderList = GetColumnOrderFunc(_resourceChannel);

            for (int i = 0; i < columnOrderList.Count; i++)
            {
                ColumnObjectSizeInfo info = null;
                if (_objectSizeInfo.TryGetValue(columnOrderList[i], out info))
                {
                    info.StartY += _theLargestY_OfOldKernels;
                }
            }
        }

        /// <summary>
        /// Same packing as the overload above, but it uses the flags passed in rather than the
        /// field. The parameter name hides the field inside this method.
        /// </summary>
        internal void CalculateColumnXY(Dictionary<ColumnType, bool> _columnOrderListStatus)
        {
            logger.Debug("[Template] CalculateColumnXY");
            var orderList = new List<ColumnType>();

            for (int i = 0; i < _columnOrder.Count; i++)
            {
                bool value;
                if (_columnOrderListStatus.TryGetValue(_columnOrder[i], out value))
                {
                    if (value)
                    {
                        orderList.Add(_columnOrder[i]);
                    }
                }
            }

            for (int i = 0; i < orderList.Count; i++)
            {
                ColumnObjectSizeInfo info = null;

                if (_objectSizeInfo.TryGetValue(orderList[i], out info))
                {
                    if (i == 0)
                    {
                        info.StartX = StartedX;
                        info.StartY = StartedY;
                    }
                    else
                    {
                        ColumnObjectSizeInfo lastInfo = null;
                        _objectSizeInfo.TryGetValue(orderList[i - 1], out lastInfo);
                        // Gap between columns: the previous bound width plus SpaceX plus 20. Each
                        // connector on either facing side takes 20 back, so two connectors give
                        // exactly bound width + SpaceX.
                        info.StartX = lastInfo.StartX + lastInfo.BoundSize.Width + SpaceX + 20;
                        if (info.HasConnectorLeft)
                        {
                            info.StartX = info.StartX - 20;
                        }
                        if (lastInfo.HasConnectorRight)
                        {
                            info.StartX = info.StartX - 20;
                        }
                        if (i % 2 == 1)
                        {
                            info.StartY = StartedY + DEFAULT_DISPARITY_Y_BETWEEN_COLUMNS;
                        }
                        else
                        {
                            info.StartY = StartedY;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Writes only when the flag differs. The indexer throws if the mapped column has no entry.
        /// </summary>
        internal void UpdateColumnOrderListStatus(Enumerations.FlowTypes flowType, RoutableType routableType, bool value)
        {
            ColumnType columnType = ChangeRouteableTypeToColumnType(flowType, routableType);
            if (_columnOrderListStatus[columnType] == !value)
            {
                _columnOrderListStatus[columnType] = value;
            }
        }

        private void UpdateColumnOrderListStatus(ColumnType columnType, bool value)
        {
            if (_columnOrderListStatus[columnType] == !value)
            {
                _columnOrderListStatus[columnType] = value;
            }
        }

        internal bool IsShowingColumn(Enumerations.FlowTypes flowType, RoutableType routableType)
        {
            var columnType = ChangeRouteableTypeToColumnType(flowType, routableType);
            return IsShowingColumn(columnType);
        }

        /// <summary>
        /// Throws for a column type that has no flag entry.
        /// </summary>
        internal bool IsShowingColumn(ColumnType columnType)
        {
            return _columnOrderListStatus[columnType];
        }

        /// <summary>
        /// Processor and fader columns share the in/out flow types. Their groups share InOutGroup.
        /// </summary>
        private Enumerations.FlowTypes GetFlowTypeInColumn(ColumnType columnType)
        {
            switch (columnType)
            {
                case ColumnType.GatingGroup:
                    return Enumerations.FlowTypes.GatingGroup;

                case ColumnType.InputGroup:
                    return Enumerations.FlowTypes.InputGroup;
                case ColumnType.OutputGroup:
                    return Enumerations.FlowTypes.OutputGroup;
                case ColumnType.ProBlockGroup:
                case ColumnType.FaderGroup:
                    return Enumerations.FlowTypes.InOutGroup;

                case ColumnType.Input:
                    return Enumerations.FlowTypes.Input;
                case ColumnType.Output:
                    return Enumerations.FlowTypes.Output;
                case ColumnType.ProBlock:
                case ColumnType.Fader:
                    return Enumerations.FlowTypes.InOut;
            }

            return Enumerations.FlowTypes.None;
        }

        /**
         * 用来检查该kernel下的object是否已经全部被删除了
         * */
        internal bool UpdateColumnOrderListStatusAfterDelete(CompositeResourceChannel resourceChannel)
        {
            bool returnBool = false;

            // Copy for the same reason: flags are written while iterating.
            foreach (var pair in new Dictionary<ColumnType, bool>(_columnOrderListStatus))
            {
                if (pair.Value && _routableTypeInColumn.ContainsKey(pair.Key))
                {
                    var list = new List<ChannelViewModel.IFlowItemVM>();
                    var flowType = GetFlowTypeInColumn(pair.Key);
                    foreach (RoutableType rt in _routableTypeInColumn[pair.Key])
                    {
                        list.AddRange(resourceChannel.GetRoutableTypeForColumn(flowType, rt));
                    }

                    // The column is hidden only when all routable types mapped to it come back
                    // empty.
                    if (list.Count == 0)
                    {
                        UpdateColumnOrderListStatus(pair.Key, false);
                        returnBool = true;
                    }
                }
            }


            return returnBool;
        }

        /// <summary>
        /// Flags are refreshed before the start is optionally reset, and the columns are placed
        /// last, so the placement sees both.
        /// </summary>
        internal void ResetTemplate(
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listGatingGroups,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listInputGroups,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listInputs,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listInoutGroups,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listInOuts,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listOutputGroups,
            IEnumerable<ChannelViewModel.FlowLazyChannelVM> listOutputs,
            bool needToResetStartPoint)
        {
            UpdateColumnOrderListStatus(listGatingGroups, listInputGroups, listInputs, listInoutGroups, listInOuts, listOutputGroups, listOutputs);
            ResetStartPosition(needToResetStartPoint);
            CalculateColumnXY(_columnOrderListStatus);
        }

        private void ResetStartPosition(bool needToResetStartPoint)
        {
            if (needToResetStartPoint)
            {
                StartedX = DEFAULT_START_POINT_CHANNEL_X;
                StartedY = DEFAULT_START_POINT_CHANNEL_Y;
            }
        }

        /// <summary>
        /// A custom layout cannot be shifted; it falls back to the default start instead.
        /// </summary>
        internal void ShiftStartPosition(Vector shiftVector, bool isUseDefaultTemplate)
        {
            if(isUseDefaultTemplate)
            {
                StartedX = StartedX + shiftVector.X;
                StartedY = StartedY + shiftVector.Y;
            }
            else
            {
                ResetStartPosition(true);
            }
        }

        #endregion

        #region Singleton

        /// <summary>
        /// Created when the type is initialised. The private constructor keeps this the only
        /// instance, so all callers share one layout state.
        /// </summary>
        private static Template _instance = new Template();

        public static Template Instance
        {
            get { return _instance; }
        }

        #endregion
    }
}
