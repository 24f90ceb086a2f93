using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Model
{
    /// <summary>
    /// Save all data for FlowView component
    /// </summary>
    public class FlowViewData
    {
        private uint _nextAnnotationId;

        #region init
        /// <summary>
        /// Both constructors call this first. Several dictionaries have no property initializer and
        /// would stay null without it.
        /// </summary>
        private void InitDefault()
        {
            IsUsedDefaultTemplate = true;
            FlowCanvasExtentWidth = 0;
            FlowCanvasExtentHeight = 0;

            _nextAnnotationId = 1;
            Annotations = new Dictionary<uint, Annotation>();
            ChannelAnnotations = new Dictionary<uint, Annotation>();
            GroupAnnotations = new Dictionary<uint, Annotation>();
            GatingGroupAnnotations = new Dictionary<uint, Annotation>();
            CanvasAnnotations = new Dictionary<uint, Annotation>();
            FlowPositionCanvasAnnotations = new Dictionary<uint, Point>();
            FlowPositionAnnotationDetail = new Dictionary<uint, Point>();

            LockRoutable = new Dictionary<uint, bool>();
            LockGatingGroups = new Dictionary<uint, bool>();

            FlowUnavailableFlowPositionInput = new Dictionary<uint, Point>();
            FlowUnavailableFlowPositionOutput = new Dictionary<uint, Point>();
            FlowPositionOfInvisibleInputGroup = new Dictionary<uint, Point>();
            FlowPositionOfInvisibleOutputGroup = new Dictionary<uint, Point>();
            FlowPositionOfInvisibleInOutGroup = new Dictionary<uint, Point>();

            RoutingGroupExpansionStates = new Dictionary<uint, bool>();
            GatingGroupExpansionStates = new Dictionary<uint, bool>();
            
            NodeHideRouteStates = new Dictionary<uint, bool>();
        }

        public FlowViewData(uint configID)
        {
            InitDefault();

            ConfigId = configID;
        }

        public FlowViewData(CFVData cFlowViewData)
        {
            InitDefault();
            ConfigId = cFlowViewData.ConfigurationID;
            
            InitPositionObjs(FlowPositionInput, cFlowViewData.FlowPositionInputs);
            InitPositionObjs(FlowPositionOutput, cFlowViewData.FlowPositionOutputs);
            InitPositionObjs(FlowPositionInOut, cFlowViewData.FlowPositionInOuts);
            InitPositionObjs(FlowPositionInputGroup, cFlowViewData.FlowPositionInputGroups);
            InitPositionObjs(FlowPositionOutputGroup, cFlowViewData.FlowPositionOutputGroups);
            InitPositionObjs(FlowPositionInOutGroup, cFlowViewData.FlowPositionInOutGroups);
            // Do not read the Routing Group from the file. 
            // Instead of that, the Routing Group will be combine from InputGroup, OutputGroup, InOutGroup through the CombineGroupsIntoRoutingGroup method
            // Because, we want to unify 3 group types into the Routing Group as a single container.
            // Moreover, we want to easily implement the managing processes of the Routing Group.
            // Therefore, we make the tool automatically create a Routing Group.
            // Note:
            // - Except for the Routing Group features, the tool still distinguishes between Input Group and Output Group and InOut Group
            CombineGroupsIntoRoutingGroup(FlowPositionRoutingGroup, FlowPositionInputGroup, FlowPositionOutputGroup, FlowPositionInOutGroup);

            // The routing-group positions are built only from the three group dictionaries filled
            // just above, so this combine step must stay after those three reads.
            InitPositionObjs(FlowPositionMixerBlock, cFlowViewData.FlowPositionOfMixerBlocks);
            InitPositionObjs(FlowPositionGatingGroups, cFlowViewData.FlowPositionGatingGroups);
            InitPositionObjs(FlowPositionAnnotationDetail, cFlowViewData.AnnotationDetailPositions);
            InitPositionObjs(FlowPositionCanvasAnnotations, cFlowViewData.CanvasAnnotationPositions);
            InitPositionObjs(FlowPositionColoredBox, cFlowViewData.ComponentBoxPositions);
            InitSizeColoredBoxes(FlowSizeColoredBox, cFlowViewData.ComponentBoxSizes);

            InitHideRoutesState(NodeHideRouteStates, cFlowViewData.FVHideRoutes);
            InitHideSubmixRoutesState(NodeHideRouteSubmixStates, cFlowViewData.FVHideSubmixRoutes);
            InitGatingGroupExpansionState(GatingGroupExpansionStates, cFlowViewData.FVGatingGroupExpansionState);
            InitRoutingGroupExpansionState(RoutingGroupExpansionStates, cFlowViewData.FVGroupExpansionState);

            // This replaces the default of 1 from InitDefault with the saved counter. IDs handed
            // out after loading then continue from the saved value instead of restarting.
            _nextAnnotationId = cFlowViewData.NextAnnotationID;
            InitAnnotaionObjs(ChannelAnnotations, cFlowViewData.ChannelAnnotations);
            InitAnnotaionObjs(GroupAnnotations, cFlowViewData.GroupAnnotations);
            InitAnnotaionObjs(GatingGroupAnnotations, cFlowViewData.GatingGroupAnnotations);
            InitAnnotaionObjs(CanvasAnnotations, cFlowViewData.CanvasAnnotations);
            // Must run after the four typed annotation dictionaries are filled, because it only
            // reads them. The four are keyed by related object ID, but Annotations is keyed by the
            // annotation's own ID. Two annotations with the same ID in different categories make
            // Add throw ArgumentException.
            InitFullAnnotations(ChannelAnnotations, GroupAnnotations, GatingGroupAnnotations, CanvasAnnotations);
            
            InitLockObjs(LockGatingGroups, cFlowViewData.GatingGroupLocks);
            InitLockObjs(LockRoutable, cFlowViewData.RoutableLocks);

            // The saved decimal extent is converted to double for the view.
            FlowCanvasExtentWidth = (double)cFlowViewData.FlowCanvasExtentWidth;
            FlowCanvasExtentHeight = (double)cFlowViewData.FlowCanvasExtentHeight;
            IsUsedDefaultTemplate = cFlowViewData.IsUsedDefaultTemplate;

            InitPositionObjs(FlowUnavailableFlowPositionInput, cFlowViewData.FlowUnavailablePositionInputs);
            InitPositionObjs(FlowUnavailableFlowPositionOutput, cFlowViewData.FlowUnavailablePositionOutputs);
            InitFlowLines(cFlowViewData);
        }

        private void CombineGroupsIntoRoutingGroup(
            Dictionary<uint, Point> flowPositionRoutingGroup,
            Dictionary<uint, Point> flowPositionInputGroup,
            Dictionary<uint, Point> flowPositionOutputGroup,
            Dictionary<uint, Point> flowPositionInOutGroup)
        {
            // The order of the three loops decides which position wins when IDs collide. Input
            // groups are written first, then output groups, then in-out groups, and each write
            // replaces any earlier value for the same key. If ID 7 is in both the input and the
            // in-out dictionary, the routing group gets the in-out position.
            foreach (var inputGroup in flowPositionInputGroup)
            {
                flowPositionRoutingGroup[inputGroup.Key] = inputGroup.Value;
            }

            foreach (var outputGroup in flowPositionOutputGroup)
            {
                flowPositionRoutingGroup[outputGroup.Key] = outputGroup.Value;
            }

            foreach (var inOutGroup in flowPositionInOutGroup)
            {
                flowPositionRoutingGroup[inOutGroup.Key] = inOutGroup.Value;
            }
        }

        /// <summary>
        /// Builds a new FlowViewData for configID from flowViewData. Every dictionary listed below
        /// is a new dictionary, so later edits to either object do not reach the other. The object
        /// initializer runs after the constructor's InitDefault and replaces the dictionaries it
        /// made. Annotations, the next annotation ID, locks, tags and invisible-group positions are
        /// not listed, so the copy keeps the empty defaults and an annotation counter that starts
        /// at 1.
        /// </summary>
        public static FlowViewData Copy(uint configID, FlowViewData flowViewData, bool isCopyFlowLineData = true)
        {
            return new FlowViewData(configID)
            {
                FlowPositionInput = new Dictionary<uint, Point>(flowViewData.FlowPositionInput),
                FlowPositionOutput = new Dictionary<uint, Point>(flowViewData.FlowPositionOutput),
                FlowPositionInOut = new Dictionary<uint, Point>(flowViewData.FlowPositionInOut),
                FlowPositionInputGroup = new Dictionary<uint, Point>(flowViewData.FlowPositionInputGroup),
                FlowPositionInOutGroup = new Dictionary<uint, Point>(flowViewData.FlowPositionInOutGroup),
                FlowPositionOutputGroup = new Dictionary<uint, Point>(flowViewData.FlowPositionOutputGroup),
                FlowPositionControlGroup = new Dictionary<uint, Point>(flowViewData.FlowPositionControlGroup),
                FlowPositionRoutingGroup = new Dictionary<uint, Point>(flowViewData.FlowPositionRoutingGroup),
                FlowPositionGatingGroups = new Dictionary<uint, Point>(flowViewData.FlowPositionGatingGroups),
                FlowPositionMixerBlock = new Dictionary<uint, Point>(flowViewData.FlowPositionMixerBlock),
                FlowPositionColoredBox = new Dictionary<uint, Point>(flowViewData.FlowPositionColoredBox),
                FlowSizeColoredBox = new Dictionary<uint, Size>(flowViewData.FlowSizeColoredBox),

                FlowCanvasExtentWidth = flowViewData.FlowCanvasExtentWidth,
                FlowCanvasExtentHeight = flowViewData.FlowCanvasExtentHeight,
                IsUsedDefaultTemplate = flowViewData.IsUsedDefaultTemplate,
                FlowUnavailableFlowPositionInput = new Dictionary<uint, Point>(flowViewData.FlowUnavailableFlowPositionInput),
                FlowUnavailableFlowPositionOutput = new Dictionary<uint, Point>(flowViewData.FlowUnavailableFlowPositionOutput),

                FlowLines = isCopyFlowLineData ? CopyFlowLines(flowViewData.FlowLines) : new Dictionary<string, FlowLineData>(),

                //Copy hidden group and gating-hidden group.
                RoutingGroupExpansionStates = new Dictionary<uint, bool>(flowViewData.RoutingGroupExpansionStates),
                GatingGroupExpansionStates = new Dictionary<uint, bool>(flowViewData.GatingGroupExpansionStates),
                PlacedGroupFirstTimeLoadPartition = new Dictionary<uint, bool>(flowViewData.PlacedGroupFirstTimeLoadPartition),
                
                NodeHideRouteStates = new Dictionary<uint, bool>(flowViewData.NodeHideRouteStates),
                NodeHideRouteSubmixStates = new Dictionary<uint, bool>(flowViewData.NodeHideRouteSubmixStates)
            };
        }

        /// <summary>
        /// Each line gets its own elbow dictionary. Point is a struct, so the elbow coordinates are
        /// copied by value. Lines are re-keyed by their FlowID, so the result matches the source
        /// only if each key equals its line's FlowID.
        /// </summary>
        private static Dictionary<string, FlowLineData> CopyFlowLines(Dictionary<string, FlowLineData> rootFlowLineData)
        {
            var result = new Dictionary<string, FlowLineData>();
            foreach(FlowLineData root in rootFlowLineData.Values)
            {
                FlowLineData copiedLine = new FlowLineData(root.FlowID, root.InputNodeID, root.InputNodeRoutableType, root.OutputNodeID, root.OutputNodeRoutableType)
                {
                    ElbowPoints = new Dictionary<uint, Point>(root.ElbowPoints),
                };
                result.Add(copiedLine.FlowID, copiedLine);
            }
            return result;
        }

        /// <summary>
        /// Add throws ArgumentException if two saved lines share a FlowID.
        /// </summary>
        private void InitFlowLines(CFVData cFlowViewData)
        {
            foreach (var cFlowLine in cFlowViewData.CustomLines)
            {
                FlowLines.Add(cFlowLine.FlowID, CreateFlowLineDataFromCFVLine(cFlowLine));
            }
        }

        private FlowLineData CreateFlowLineDataFromCFVLine(CFVLine line)
        {
            var result = new FlowLineData(line.FlowID, line.InputChannelID, (ERoutableType)line.InputRoutableType, line.OutputChannelID, (ERoutableType)line.OutputRoutableType)
            {
                ElbowPoints = new Dictionary<uint, Point>(ConvertElbowPositionsToElbowPoints(line)),
            };
            return result;
        }

        /// <summary>
        /// Elbow points are renumbered 1, 2, 3 and so on in array order, and the PositionObjectID
        /// stored with each elbow is ignored. Three saved elbows load as keys 1, 2 and 3 even if
        /// they were saved under other keys.
        /// </summary>
        private Dictionary<uint, Point> ConvertElbowPositionsToElbowPoints(CFVLine line)
        {
            uint idCount = 1;
            var result = new Dictionary<uint, Point>();
            foreach(var pos in line.ElbowPositions)
            {
                Point p = new Point((double)pos.X, (double)pos.Y);
                result.Add(idCount, p);
                idCount++;
            }
            return result;
        }

        private void InitLockObjs(Dictionary<uint, bool> lockObjects, CFVLock[] cFVLockArray)
        {
            foreach (var cFVLockObj in cFVLockArray)
            {
                lockObjects.Add(cFVLockObj.ObjectID, cFVLockObj.IsLocked);
            }
        }

        private void InitHideRoutesState(Dictionary<uint, bool> nodeHideRouteStates, CFVHideRoute[] fVHideRoutes)
        {
            foreach (var cFVHideRouteObj in fVHideRoutes)
            {
                nodeHideRouteStates.Add(cFVHideRouteObj.ID, cFVHideRouteObj.HideRoute);
            }
        }
        private void InitHideSubmixRoutesState(Dictionary<uint, bool> nodeHideSubmixRouteStates, CFVHideRoute[] fVHideRoutes)
        {
            foreach (var cFVHideRouteObj in fVHideRoutes)
            {
                nodeHideSubmixRouteStates.Add(cFVHideRouteObj.ID, cFVHideRouteObj.HideRoute);
            }
        }

        private void InitGatingGroupExpansionState(Dictionary<uint, bool> gatingGroupExpansionStates, CFVExpansionState[] fVGatingGroupExpansionState)
        {
            foreach (var cFVExpansionState in fVGatingGroupExpansionState)
            {
                gatingGroupExpansionStates.Add(cFVExpansionState.ID, cFVExpansionState.Expanded);
            }
        }

        private void InitRoutingGroupExpansionState(Dictionary<uint, bool> routingGroupExpansionStates, CFVExpansionState[] fVGroupExpansionState)
        {
            foreach (var cFVExpansionState in fVGroupExpansionState)
            {
                routingGroupExpansionStates.Add(cFVExpansionState.ID, cFVExpansionState.Expanded);
            }
        }

        private void InitFullAnnotations(params Dictionary<uint, Annotation>[] annotationObjs)
        {
            foreach (var annoObjs in annotationObjs)
            {
                foreach (var annoObj in annoObjs)
                {
                    Annotations.Add(annoObj.Value.Id, annoObj.Value);
                }
            }
        }

        /// <summary>
        /// Keyed by the related object ID, so each object holds at most one annotation per
        /// category. A duplicate related ID in the saved array makes Add throw ArgumentException.
        /// </summary>
        private void InitAnnotaionObjs(Dictionary<uint, Annotation> annotationObjs, CFVAnnotation[] cAnnotationObjArray)
        {
            foreach (var cannoObj in cAnnotationObjArray)
            {
                var anno = new Annotation(cannoObj.ID, cannoObj.Title, cannoObj.Content, (Annotation.AnnotationType)cannoObj.AnnotationType);
                annotationObjs.Add(cannoObj.RelatedObjectID, anno);
            }
        }

        /// <summary>
        /// Add throws ArgumentException if the saved array has the same PositionObjectID twice. The
        /// lock, hide-route, expansion and size loaders below follow the same rule.
        /// </summary>
        private void InitPositionObjs(Dictionary<uint, Point> flowPositions, CFVPosition[] flowPositionArray)
        {
            foreach (var fPos in flowPositionArray)
            {
                flowPositions.Add(fPos.PositionObjectID, new Point((double)fPos.X, (double)fPos.Y));
            }
        }
        private void InitSizeColoredBoxes(Dictionary<uint, Size> flowSizeColoredBox, CFVSize[] componentBoxSizesArray)
        {
            foreach (var cSize in componentBoxSizesArray)
            {
                flowSizeColoredBox.Add(cSize.ID, new Size(cSize.Width, cSize.Height));
            }
        }

        #endregion init

        #region properties and resources

        /// <summary>
        /// The config ID this FlowViewData is belonged to
        /// </summary>
        public uint ConfigId { get; }

        /// <summary>
        /// FlowID: ID of the custom line
        /// FlowLineData: Data of the custom line
        /// </summary>
        public Dictionary<string, FlowLineData> FlowLines { get; private set; } = new Dictionary<string, FlowLineData>();

        /// <summary>
        /// PositionObjectID: Node ID of AIT Client or Input Size Group
        /// Point: An AIT Client or Input Group's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionInput { get; private set; } = new Dictionary<uint, Point>();

        /// <summary>
        /// PositionObjectID: Node ID of AIT Client or Output Size Group
        /// Point: An AIT Client or Output Group's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionOutput { get; private set; } = new Dictionary<uint, Point>();

        /// <summary>
        /// PositionObjectID: Node ID of AIT Client or InOut Size Group
        /// Point: An AIT Client or InOut Group's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionInOut { get; private set; } = new Dictionary<uint, Point>();

        /// <summary>
        /// PositionObjectID: Node ID of Input Group
        /// Point: An Input Group's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionInputGroup { get; private set; } = new Dictionary<uint, Point>();

        /// <summary>
        /// PositionObjectID: Node ID of InOut Group
        /// Point: An InOut Group's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionInOutGroup { get; private set; } = new Dictionary<uint, Point>();

        /// <summary>
        /// PositionObjectID: GatingGroup ID
        /// Point: An GatingGroup's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionGatingGroups { get; private set; } = new Dictionary<uint, Point>();

        /// <summary>
        /// PositionObjectID: Node ID of Output Group
        /// Point: An Output Group's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionOutputGroup { get; private set; } = new Dictionary<uint, Point>();

        /// <summary>
        /// PositionObjectID: Node ID of MixerBlock
        /// Point: An Mixer's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionMixerBlock { get; private set; } = new Dictionary<uint, Point>();

        /// <summary>
        /// PositionObjectID: Node ID of the Routing Group = ( Node ID of Input Group = Node ID of Output Group )
        /// Point: A Routing Group's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionRoutingGroup { get; private set; } = new Dictionary<uint, Point>();

        /// <summary>
        /// PositionObjectID: Node ID of the Control Group. 
        /// Point: A Control Group's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionControlGroup { get; private set; } = new Dictionary<uint, Point>();

        /// <summary>
        /// PositionObjectID: Node ID of the Colored Box. 
        /// Point: A Colored Box's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionColoredBox { get; private set; } = new Dictionary<uint, Point>();

        /// <summary>
        /// Tag information of the flow view.
        /// </summary>
        public Dictionary<string, FlowTagInfo> FlowTags { get; set; } = new Dictionary<string, FlowTagInfo>();

        /// <summary>
        /// The status to check the first time loading of Colored Boxs
        /// </summary>
        public Dictionary<uint, bool> PlacedGroupFirstTimeLoadPartition { get; set; } = new Dictionary<uint, bool>();

        /// <summary>
        /// The data associating between combine groups and its channels.
        /// </summary>
        public Dictionary<uint, uint> ChannelAsMemberCollection { get; set; } = new Dictionary<uint, uint>();

        /// <summary>
        /// PositionObjectID: Node ID of the Colored Box. 
        /// Size: A width and height of Colored Box.
        /// </summary>
        public Dictionary<uint, Size> FlowSizeColoredBox { get; private set; } = new Dictionary<uint, Size>();

        /// <summary>
        /// Annotation ID
        /// </summary>
        public uint GetNextAnnotationId()
        {
            // Returns the current ID and then advances the counter, so the first call after a
            // default construction returns 1. The counter is saved with the data, so IDs keep
            // increasing across save and load.
            return _nextAnnotationId++;
        }

        /// <summary>
        /// AnnotationObjectID: The Node ID an AIT Client, an Input Group, an Output Group or an InOut Group.
        /// Annotation: Annotation Data
        /// </summary>
        public Dictionary<uint, Annotation> Annotations { get; private set; }

        /// <summary>
        /// AnnotationObjectID: The Node ID of Channel.
        /// Annotation: Annotation Data
        /// </summary>
        public Dictionary<uint, Annotation> ChannelAnnotations { get; private set; }

        /// <summary>
        /// AnnotationObjectID: The Node ID of Group.
        /// Annotation: Annotation Data
        /// </summary>
        public Dictionary<uint, Annotation> GroupAnnotations { get; private set; }

        /// <summary>
        /// AnnotationObjectID: The Node ID of Gating Group.
        /// Annotation: Annotation Data
        /// </summary>
        public Dictionary<uint, Annotation> GatingGroupAnnotations { get; private set; }

        /// <summary>
        /// AnnotationObjectID: Gating group ID
        /// Annotation: Annotation Data
        /// </summary>
        public Dictionary<uint, Annotation> CanvasAnnotations { get; private set; }

        /// <summary>
        /// PositionObjectID: Gating group ID
        /// Point: An Canvas Annotaiton's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionCanvasAnnotations { get; private set; }

        /// <summary>
        /// PositionObjectID: Node ID 
        /// Point: Canvas Detail's position in the Flow View (x, y)
        /// </summary>
        public Dictionary<uint, Point> FlowPositionAnnotationDetail { get; private set; }


        /// <summary>
        /// IsUsedDefaultTemplate true means flowview is used new template and vice versa.
        /// </summary>
        public bool IsUsedDefaultTemplate { get; set; }

        /// <summary>
        /// The width of canvas which is computed base on the position of objects currently in flowview.
        /// </summary>
        public double FlowCanvasExtentWidth { get; set; }

        /// <summary>
        /// The height of canvas which is computed based on the position of objects currently in flowview.
        /// </summary>
        public double FlowCanvasExtentHeight { get; set; }

        /// <summary>
        /// PositionObjectID: Gating group ID.
        /// Point: Canvas Position of Input/Output Gating.
        /// </summary>
        public Dictionary<uint, Point> FlowPositionOfInvisibleInputGroup { get; private set; }

        /// <summary>
        /// PositionObjectID: Gating group ID.
        /// Point: Canvas Position of Input/Output Gating.
        /// </summary>
        public Dictionary<uint, Point> FlowPositionOfInvisibleOutputGroup { get; private set; }

        /// <summary>
        /// PositionObjectID: Gating group ID.
        /// Point: Canvas Position of InOut Gating.
        /// </summary>
        public Dictionary<uint, Point> FlowPositionOfInvisibleInOutGroup { get; private set; }

        /// <summary>
        /// Cache the unavailable positions of clients in input side. Is used to handle hiding routes by labels.
        /// </summary>
        public Dictionary<uint, Point> FlowUnavailableFlowPositionInput { get; private set; }

        /// <summary>
        /// Cache the unavailable positions of clients in output side. Is used to handle hiding routes by labels.
        /// </summary>
        public Dictionary<uint, Point> FlowUnavailableFlowPositionOutput { get; private set; }

        /// <summary>
        /// The lock status of gating-group. Map the gating group ID with the boolean value to store the lock status.
        /// </summary>
        public Dictionary<uint, bool> LockGatingGroups { get; set; }

        /// <summary>
        /// The lock status of routing-group. Map the routing group ID with the boolean value to store the lock status.
        /// </summary>
        public Dictionary<uint, bool> LockRoutable { get; set; }

        /// <summary>
        /// Control the expanding/hiding UI status of group. Map the group id with the boolean value to store the expanding/hiding UI status.
        /// </summary>
        public Dictionary<uint, bool> RoutingGroupExpansionStates { get; private set; }

        /// <summary>
        /// Control the expanding/hiding UI status of group. Map the group id with the boolean value to store the expanding/hiding UI status.
        /// </summary>
        public Dictionary<uint, bool> GatingGroupExpansionStates { get; private set; }

        /// <summary>
        /// Control the hiding or showing UI status of node. Map the node id with the boolean value to store the hiding or showing UI status.
        /// </summary>
        public Dictionary<uint, bool> NodeHideRouteStates { get; private set; }

        /// <summary>
        /// Control the hiding or showing submix routes of node. Map the node id with the boolean value to store the hiding or showing UI status.
        /// </summary>
        public Dictionary<uint, bool> NodeHideRouteSubmixStates { get; private set; } = new Dictionary<uint, bool>();

        /// <summary>
        /// Control the routes state for the combine group is first created in this flowview session.
        /// </summary>
        public Dictionary<uint, bool> CreatedGroupInThisSession { get; private set; } = new Dictionary<uint, bool>();

        /// <summary>
        /// Builds the protocol object that is saved. FlowPositionRoutingGroup is not written; the
        /// loading constructor rebuilds it from the input, output and in-out group positions.
        /// FlowPositionControlGroup, the invisible-group positions, tags and session flags are not
        /// written either. Each array follows the dictionary's enumeration order.
        /// </summary>
        internal CFVData GetRmrObject()
        {
            var cFlowViewData = new CFVData
            {
                ConfigurationID = ConfigId,
                FlowPositionInputs = GetFlowPositionObjArray(FlowPositionInput),
                FlowPositionInOuts = GetFlowPositionObjArray(FlowPositionInOut),
                FlowPositionOutputs = GetFlowPositionObjArray(FlowPositionOutput),
                FlowPositionInputGroups = GetFlowPositionObjArray(FlowPositionInputGroup),
                FlowPositionOutputGroups = GetFlowPositionObjArray(FlowPositionOutputGroup),
                FlowPositionInOutGroups = GetFlowPositionObjArray(FlowPositionInOutGroup),
                FlowPositionGatingGroups = GetFlowPositionObjArray(FlowPositionGatingGroups),
                FlowPositionOfMixerBlocks = GetFlowPositionObjArray(FlowPositionMixerBlock),
                ComponentBoxPositions = GetFlowPositionObjArray(FlowPositionColoredBox),
                ComponentBoxSizes = GetFlowSizeObjArray(FlowSizeColoredBox),
                FVHideRoutes = GetHideRoutesState(NodeHideRouteStates),
                FVHideSubmixRoutes = GetHideSubmixRoutes(NodeHideRouteSubmixStates),
                FVGroupExpansionState = GetRoutingGroupExpansionState(RoutingGroupExpansionStates),
                FVGatingGroupExpansionState = GetGatingGroupExpansionState(GatingGroupExpansionStates),
                AnnotationDetailPositions = GetFlowPositionObjArray(FlowPositionAnnotationDetail),
                CanvasAnnotationPositions = GetFlowPositionObjArray(FlowPositionCanvasAnnotations),
                NextAnnotationID = _nextAnnotationId,
                CanvasAnnotations = GetAnnotationObjArray(CanvasAnnotations),
                ChannelAnnotations = GetAnnotationObjArray(ChannelAnnotations),
                GroupAnnotations = GetAnnotationObjArray(GroupAnnotations),
                GatingGroupAnnotations = GetAnnotationObjArray(GatingGroupAnnotations),
                GatingGroupLocks = GetLockObjArray(LockGatingGroups),
                RoutableLocks = GetLockObjArray(LockRoutable),
                FlowCanvasExtentWidth = (decimal)FlowCanvasExtentWidth,
                FlowCanvasExtentHeight = (decimal)FlowCanvasExtentHeight,
                IsUsedDefaultTemplate = IsUsedDefaultTemplate,
                FlowUnavailablePositionInputs = GetFlowPositionObjArray(FlowUnavailableFlowPositionInput),
                FlowUnavailablePositionOutputs = GetFlowPositionObjArray(FlowUnavailableFlowPositionOutput),
                CustomLines = GetCustomLinesArray(FlowLines),
            };

            return cFlowViewData;
        }

        private CFVExpansionState[] GetGatingGroupExpansionState(Dictionary<uint, bool> gatingGroupExpansionStates)
        {
            CFVExpansionState[] gatingGroupExpansionStateArray = new CFVExpansionState[gatingGroupExpansionStates.Count];

            if (gatingGroupExpansionStates.Count > 0)
            {
                int i = 0;
                foreach (var pair in gatingGroupExpansionStates)
                {
                    CFVExpansionState gatingGroupExpansionState = new CFVExpansionState
                    {
                        ID = pair.Key,
                        Expanded = pair.Value
                    };

                    gatingGroupExpansionStateArray[i++] = gatingGroupExpansionState;
                }
            }

            return gatingGroupExpansionStateArray;
        }

        private CFVExpansionState[] GetRoutingGroupExpansionState(Dictionary<uint, bool> routingGroupExpansionStates)
        {
            CFVExpansionState[] routingGroupExpansionStateArray = new CFVExpansionState[routingGroupExpansionStates.Count];

            if (routingGroupExpansionStates.Count > 0)
            {
                int i = 0;
                foreach (var pair in routingGroupExpansionStates)
                {
                    CFVExpansionState routingGroupExpansionState = new CFVExpansionState
                    {
                        ID = pair.Key,
                        Expanded = pair.Value
                    };

                    routingGroupExpansionStateArray[i++] = routingGroupExpansionState;
                }
            }

            return routingGroupExpansionStateArray;
        }
        private CFVHideRoute[] GetHideRoutesState(Dictionary<uint, bool> nodeHideRouteStates)
        {
            CFVHideRoute[] nodeHideRouteStatesArray = new CFVHideRoute[nodeHideRouteStates.Count];

            if (nodeHideRouteStates.Count > 0)
            {
                int i = 0;
                foreach (var pair in nodeHideRouteStates)
                {
                    CFVHideRoute hideRoute = new CFVHideRoute
                    {
                        ID = pair.Key,
                        HideRoute = pair.Value
                    };

                    nodeHideRouteStatesArray[i++] = hideRoute;
                }
            }

            return nodeHideRouteStatesArray;
        }
        private CFVHideRoute[] GetHideSubmixRoutes(Dictionary<uint, bool> nodeHideSubmixRoutes)
        {
            CFVHideRoute[] nodeHideSubmixRouteStatesArray = new CFVHideRoute[nodeHideSubmixRoutes.Count];

            if (nodeHideSubmixRoutes.Count > 0)
            {
                int i = 0;
                foreach (var pair in nodeHideSubmixRoutes)
                {
                    CFVHideRoute hideRoute = new CFVHideRoute
                    {
                        ID = pair.Key,
                        HideRoute = pair.Value
                    };

                    nodeHideSubmixRouteStatesArray[i++] = hideRoute;
                }
            }

            return nodeHideSubmixRouteStatesArray;
        }

        private CFVSize[] GetFlowSizeObjArray(Dictionary<uint, Size> sizeObjs)
        {
            CFVSize[] cSizeObjs = new CFVSize[sizeObjs.Count];
            if (sizeObjs.Count > 0)
            {
                int i = 0;
                foreach (var cSizeObj in sizeObjs)
                {
                    // Width and height are cast from double to ushort, so the fractional part is
                    // dropped. A box 120.7 wide is saved as 120, so sizes do not round-trip
                    // exactly.
                    CFVSize cSize = new CFVSize
                    {
                        ID = cSizeObj.Key,
                        Width = (ushort)cSizeObj.Value.Width,
                        Height = (ushort)cSizeObj.Value.Height
                    };
                    cSizeObjs[i++] = cSize;
                }
            }

            return cSizeObjs;
        }

        private CFVLine[] GetCustomLinesArray(Dictionary<string, FlowLineData> flowLines)
        {
            CFVLine[] cFVLineObjs = new CFVLine[flowLines.Count];

            int i = 0;
            foreach (var flowLine in flowLines)
            {
                cFVLineObjs[i] = new CFVLine
                {
                    ElbowPositions = GetElbows(flowLine.Value.ElbowPoints),
                    InputChannelID = flowLine.Value.InputNodeID,
                    InputRoutableType = (uint)flowLine.Value.InputNodeRoutableType,
                    OutputChannelID = flowLine.Value.OutputNodeID,
                    OutputRoutableType = (uint)flowLine.Value.OutputNodeRoutableType,
                    FlowID = flowLine.Value.FlowID,
                };

                i++;
            }

            return cFVLineObjs;
        }

        private CFVPosition[] GetElbows(Dictionary<uint, Point> elbowPoints)
        {
            CFVPosition[] cFVPositionArr = new CFVPosition[elbowPoints.Count];

            int i = 0;
            foreach(var elbowPoint in elbowPoints)
            {
                cFVPositionArr[i] = new CFVPosition
                {
                    PositionObjectID = elbowPoint.Key,
                    X = (decimal)elbowPoint.Value.X,
                    Y = (decimal)elbowPoint.Value.Y
                };

                i++;
            }

            return cFVPositionArr;
        }

        private CFVLock[] GetLockObjArray(Dictionary<uint, bool> lockObjs)
        {
            CFVLock[] cLockObjArray = new CFVLock[lockObjs.Count];
            if (lockObjs.Count > 0)
            {
                int i = 0;
                foreach (var lockObj in lockObjs)
                {
                    CFVLock cLock = new CFVLock
                    {
                        ObjectID = lockObj.Key,
                        IsLocked = lockObj.Value
                    };
                    cLockObjArray[i++] = cLock;
                }
            }

            return cLockObjArray;
        }

        private CFVAnnotation[] GetAnnotationObjArray(Dictionary<uint, Annotation> annotationObjs)
        {
            CFVAnnotation[] cAnnotationObjArray = new CFVAnnotation[annotationObjs.Count];
            if (annotationObjs.Count > 0)
            {
                int i = 0;
                foreach (var annoObj in annotationObjs)
                {
                    CFVAnnotation cAnnoObj = new CFVAnnotation
                    {
                        ID = annoObj.Value.Id,
                        Title = annoObj.Value.Title,
                        Content = annoObj.Value.Content,
                        AnnotationType = (ushort)Enum.Parse(typeof(Annotation.AnnotationType), annoObj.Value.AnnoType.ToString()),
                        RelatedObjectID = annoObj.Key
                    };
                    cAnnotationObjArray[i++] = cAnnoObj;
                }
            }

            return cAnnotationObjArray;
        }

        private CFVPosition[] GetFlowPositionObjArray(Dictionary<uint, Point> positionObjs)
        {
            CFVPosition[] cPositionObjArray = new CFVPosition[positionObjs.Count];
            if (positionObjs.Count > 0)
            {
                int i = 0;
                foreach (var posObj in positionObjs)
                {
                    CFVPosition cPosObj = new CFVPosition
                    {
                        PositionObjectID = posObj.Key,
                        X = (decimal)posObj.Value.X,
                        Y = (decimal)posObj.Value.Y
                    };
                    cPositionObjArray[i++] = cPosObj;
                }
            }

            return cPositionObjArray;
        }
        #endregion properties and resources

        #region CustomLine functions
        /// <summary>
        /// Add one line to the Data Object. If it is existing, replace it by the new one 
        /// </summary>
        public void AddFlowLine(string flowID, uint inputNodeID, ERoutableType inputNodeRoutableType, uint outputNodeID, ERoutableType outputNodeRoutableType)
        {
            //Replace
            if (IsTheFlowLineExisting(flowID))
            {
                FlowLines.Remove(flowID);
            }

            // A replaced line starts with no elbow points, because the new FlowLineData drops any
            // bends the old line had.
            FlowLineData flowLineData = new FlowLineData(flowID, inputNodeID, inputNodeRoutableType, outputNodeID, outputNodeRoutableType);
            FlowLines.Add(flowID, flowLineData);
        }

        public void DeleteFlowLine(string flowID)
        {
            if (IsTheFlowLineExisting(flowID))
            {
                FlowLines.Remove(flowID);
            }
        }

        /// <summary>
        /// Update a line info in the Data Object. 
        /// </summary>
        /// <param name="elbowpoints">If this param is not null, update elbow points</param>
        public void UpdateFlowLine(string flowID, Dictionary<uint, Point> elbowPoints)
        {
            // An unknown flowID is ignored rather than creating a new line.
            if (!FlowLines.ContainsKey(flowID))
            {
                // Unexpected case
                return;
            }

            FlowLineData flowLineData = FlowLines[flowID];

            // A null argument keeps the current elbows. A non-null one is copied, so the caller's
            // dictionary can change afterwards without affecting the stored line.
            if (elbowPoints != null)
            {
                flowLineData.ElbowPoints = new Dictionary<uint, Point>(elbowPoints);
            }
        }

        /// <summary>
        /// Points are compared at two decimal places, so (1.004, 2) and (1.0, 2) count as equal.
        /// </summary>
        private double RoundDouble(double value) => Math.Round(value, 2);

        private Point NormalizePoint(Point p) => new Point(RoundDouble(p.X), RoundDouble(p.Y));

        private bool AreEqualPoints(Point p1, Point p2) => NormalizePoint(p1).Equals(NormalizePoint(p2));

        public FlowLineData GetFlowLine(string flowID)
        {
            if (FlowLines.ContainsKey(flowID))
            {
                return FlowLines[flowID];
            }

            return null;
        }

        public bool IsTheFlowLineExisting(string flowID)
        {
            return FlowLines.ContainsKey(flowID);
        }

        /// <summary>
        /// Multiple custom lines have the same source and destination objects. Thus, we need this function to get
        /// </summary>
        public bool IsTheFlowLineExisting(
            uint inputNodeID,
            ERoutableType inputRoutableType,
            uint outputNodeID,
            ERoutableType outputRoutableType,
            out List<FlowLineData> flowLines)
        {
            // Several custom lines can join the same pair of nodes, so every match is returned. A
            // match needs both node IDs and both routable types to agree. The list is a snapshot
            // taken by ToList.
            flowLines = FlowLines.Values
                .Where(line =>
                    line.InputNodeID == inputNodeID &&
                    line.InputNodeRoutableType == inputRoutableType &&
                    line.OutputNodeID == outputNodeID &&
                    line.OutputNodeRoutableType == outputRoutableType)
                .ToList();

            if (flowLines.Count == 0)
            {
                return false;
            }
            return true;
        }

        public void ClearAllFlowLines()
        {
            FlowLines.Clear();
        }

        public void RemoveFlowLine(string flowID)
        {
            if (FlowLines.ContainsKey(flowID))
            {
                RemoveFromFlowLinesResource(flowID);
            }
        }

        private void RemoveFromFlowLinesResource(string flowID)
        {
            FlowLines.Remove(flowID);
        }

        /// <summary>
        /// Custom Flow Line uses the current crosspoints as a porifile for routing
        /// Do not allow to create new line if it is already existing routing connection
        /// Therefore, need to disconnect the lines that is related with the crosspoint changed on FlowView
        /// </summary>
        public void AdaptFlowLineToCrosspointChange(Config.CrosspointChangeType changeType, Crosspoint cpt)
        {
            // A null crosspoint leaves the lines untouched. Only a Delete change removes lines;
            // other change types do nothing here.
            if (cpt is null)
                return;

            List<FlowLineData> relatingLines;

            // Delete connecting lines
            if (changeType == Config.CrosspointChangeType.Delete
                && IsTheFlowLineExisting(
                    cpt.InputID,
                    cpt.InputRoutableType,
                    cpt.OutputID,
                    cpt.OutputRoutableType,
                    out relatingLines))
            {
                // relatingLines is a separate list, so deleting from FlowLines inside this loop
                // does not disturb the enumeration.
                foreach (var line in relatingLines)
                {
                    DeleteFlowLine(line.FlowID);
                }
            }
        }

        public void DeleteRelatedFlowLines(uint deletedComponentID)
        {
            List<string> relatedLineIDs = new List<string>();

            //Find the deleted component related lines, and remove them in the FlowViewdata config.
            //We have 2 cases such as channel, routing group
            //We only consider routing connections created by flowviews
            foreach (var flowLine in FlowLines.Values)
            {
                // Note that: 
                // InputOutput channel will be regarded as 2 channels - input channel and output channel
                // In this case, we also expect that a line is removed if deletedSourceID matches InputNodeID or OutputNodeID.
                bool isLineTempRemove = flowLine.InputNodeID == deletedComponentID
                                        || flowLine.OutputNodeID == deletedComponentID;

                if (isLineTempRemove)
                {
                    relatedLineIDs.Add(flowLine.FlowID);
                }
            }

            // IDs are gathered first and deleted afterwards. Removing entries from FlowLines while
            // enumerating FlowLines.Values would throw InvalidOperationException.
            foreach (var lineID in relatedLineIDs)
            {
                DeleteFlowLine(lineID);
            }
        }
        #endregion CustomLine functions

        /// <summary>
        /// Get all flowline data
        /// </summary>
        /// <returns></returns>
        public List<FlowLineData> GetAllFlowLines()
        {
            return FlowLines.Values.ToList();
        }

        /// <summary>
        /// Get association line state of the node.
        /// </summary>
        /// <param name="nodeID"></param>
        /// <returns></returns>
        public bool GetAssociationLineState(uint nodeID)
        {
            // Nodes without an entry report true here. This is the opposite of
            // GetHidingRouteStateOfNode, which reports false for unknown nodes.
            if (NodeHideRouteSubmixStates.TryGetValue(nodeID, out bool result))
            {
                return result;
            }

            return true;
        }

        /// <summary>
        /// Set the association line state for channel.
        /// </summary>
        /// <param name="nodeID"></param>
        /// <param name="isHide"></param>
        public void SetAssociationLineState(uint nodeID, bool isHide)
        {
            NodeHideRouteSubmixStates[nodeID] = isHide;
        }

        /// <summary>
        /// Get hiding route state of node.
        /// </summary>
        /// <param name="nodeID">Node ID.</param>
        /// <returns>True: The route connecting node is hidden. False: Showing node route.</returns>
        public bool GetHidingRouteStateOfNode(uint nodeID)
        {
            if (NodeHideRouteStates.TryGetValue(nodeID, out bool result))
            {
                return result;
            }

            return false;
        }

        /// <summary>
        /// Set hiding route state of node.
        /// </summary>
        /// <param name="nodeID">Node ID.</param>
        /// <param name="newValue">True: Hide connecting route. False: Show connecting route.</param>
        public void SetHidingRouteStateOfNode(uint nodeID, bool newValue)
        {
            // Sets or adds the value. The result is the same as assigning through the indexer.
            if (NodeHideRouteStates.TryGetValue(nodeID, out bool _))
            {
                NodeHideRouteStates[nodeID] = newValue;
                return;
            }

            NodeHideRouteStates.Add(nodeID, newValue);
        }

        /// <summary>
        /// The methods to check the routes state of the combine group is first created in the flowview session.
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public bool GetStatusCreatedGroupInSession(uint groupID)
        {
            if (CreatedGroupInThisSession.TryGetValue(groupID, out bool result))
            {
                return result;
            }

            // The first query for a group records false, so after that the group has an entry even
            // if it was never set.
            CreatedGroupInThisSession[groupID] = false;
            return false;
        }

        public void SetStatusCreatedGroupInSession(uint groupID, bool value)
        {
            CreatedGroupInThisSession[groupID] = value;
        }
    }
}
