using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

using DanteControllerFlow.ChannelViewModel;
using Common;
using DanteController.Common.Controls.DanteTree;
using static Common.Utahsystem;
using BelveZa.Enumerations;
using Model;
using BelveZa.ObjectModel;
using RmrProtocol_V10;
using DanteControllerFlow.Enumerations;
using System.Text.RegularExpressions;
using DanteControllerFlow.Resource;
using DanteControllerFlow.Properties;

namespace DanteControllerFlow.Manager
{
    /// <summary>
    /// Places the flow items of each column (channels, groups, gating groups), keeps one bounding
    /// rectangle per column, and turns those rectangles into the scrollable drawing size. Each
    /// column's rectangle starts as Rect.Empty, so a union with it returns just the other
    /// rectangle.
    /// </summary>
    public class LayoutHandling
    {
        #region - Variables -
        /*
         * Extent for reposition ,new super box, ...
         */
        private Rect _extentInput;
        private Rect _extentOutput;
        private Rect _extentInOut;
        private Rect _extentGatingGroup;
        private Rect _extentInputGroup;
        private Rect _extentInOutGroup;
        private Rect _extentOutputGroup;

        /// <summary>
        /// Every resource dictionary, the selection and the parent view are reached through this
        /// manager, so it must be set before any Init or Relayout call.
        /// </summary>
        private FlowManager _flowManager;
        

        /*
         * Use this to calculate extent size
         */
        private Dictionary<FlowTypes, List<FlowLazyChannelVM>> _newAddedObjects = new Dictionary<FlowTypes, List<FlowLazyChannelVM>>();
        /// <summary>
        /// Filled once per FlowType by the Init methods. Items whose X was not the default position
        /// go here, and their bounds are already part of the column extents.
        /// </summary>
        private Dictionary<FlowTypes, List<FlowLazyChannelVM>> _oldAddedObjects = new Dictionary<FlowTypes, List<FlowLazyChannelVM>>();
        /// <summary>
        /// Running union of every column extent built during Init. StartYForNextRegion reads it,
        /// and RecalulateOldExtentSize replaces it with the live boundary. Because it starts as
        /// Rect.Empty, the first union simply takes that column's rectangle.
        /// </summary>
        private System.Windows.Rect _oldExtend = Rect.Empty;

        // Used for logging throughout this class.
        private Slf.ILogger logger = Slf.LoggerService.GetLogger(Resources.LoggerID);

        #endregion

        #region - Construction -
        public LayoutHandling(FlowManager manager)
        {
            logger.Debug("LayoutHandling Constructor");
            this._extentInput = Rect.Empty;
            this._extentOutput = Rect.Empty;
            this._extentInOut = Rect.Empty;
            this._extentGatingGroup = Rect.Empty;
            this._extentInputGroup = Rect.Empty;
            this._extentInOutGroup = Rect.Empty;
            this._extentOutputGroup = Rect.Empty;
            this._flowManager = manager;
        }

        #endregion

        public Template ActiveTemplate
        {
            get { return Template.Instance; }
        }

        public Dictionary<FlowTypes, List<FlowLazyChannelVM>> NewAddedObjects
        {
            get { return this._newAddedObjects; }
        }

        public Dictionary<FlowTypes, List<FlowLazyChannelVM>> OldAddedObjects
        {
            get { return this._oldAddedObjects; }
        }

        #region - General -
        /// <summary>
        /// WARNING: THIS FUNCTION MUST BE EXECUTED BEFORE THE SETTING OF BORDER YAML LOADER.
        /// Initiate the inputs channels columns.
        /// </summary>
        /// <param name="inputColumnSourceCanvas"></param>
        internal void InitInputColumn(FlowObservableCollection<IFlowItemVM> inputColumnSourceCanvas,Dictionary<Utahsystem.RoutableType, List<LogicalComponent>> inputDataModel, Dictionary<uint, DanteTreeModel> inputTreeModel)
        {
 // Initialize values.
            List<LogicalComponent> inputs = new List<LogicalComponent>();
            /* These are created to temporarily hold the new ResourceBase values.
             * They will be given to each FlowLazyChannelVM corresponding to the position they have.
             * This is done so that the FlowLazyChannelVMs constructors do not have to be modified in any way.*/
            List<FlowLazyChannelVM> defaultPositionList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> oldPositionList = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo inputColumnInfo = this.ActiveTemplate.GetObjectSizeInfo(FlowTypes.Input, Utahsystem.RoutableType.Input);

            // Get the logical component data model.
            this.GetLogicalComponentDataModel(inputs, inputDataModel, FlowTypes.Input);


            // Initialize input channels.
            this._extentInput = InitChannelInputOutputColumn(this._extentInput,    // Boundary
                                    defaultPositionList, oldPositionList,    // Position
                                    inputColumnSourceCanvas,    // Target
                                    this._flowManager.ActiveResourceChannel.Inputs,    // Resource
                                    inputs, inputColumnInfo.BoundSize.Width, // Data model
                                    FlowTypes.Input, inputTreeModel);
            // Rect is a struct, but Union is called on the field itself here, so the field changes
            // in place and no copy is involved.
            this._oldExtend.Union(this._extentInput);


            // Dictionary.Add throws if the FlowType key already exists. Each Init method can run
            // only once per instance, and the Relayout methods reassign the keys with the indexer
            // instead. The lists are copied, so later changes to the local lists do not reach the
            // dictionary.
            this._newAddedObjects.Add(FlowTypes.Input, new List<FlowLazyChannelVM>(defaultPositionList));
            this._oldAddedObjects.Add(FlowTypes.Input, new List<FlowLazyChannelVM>(oldPositionList));
        }

        /// <summary>
        /// WARNING: THIS FUNCTION MUST BE EXECUTED BEFORE THE SETTING OF BORDER YAML LOADER.
        /// Initiate the output channels columns
        /// </summary>
        /// <param name="outputColumnSourceCanvas"></param>
        /// <param name="outputDataModel"></param>
        internal void InitOutputColumn(FlowObservableCollection<IFlowItemVM> outputColumnSourceCanvas,Dictionary<Utahsystem.RoutableType, List<LogicalComponent>> outputDataModel, Dictionary<uint, DanteTreeModel> outputTreeModel)
        {
            // Initialize values.
            List<LogicalComponent> outputs = new List<LogicalComponent>();
            
            /* These are created to temporarily hold the new ResourceBase values.
             * They will be given to each FlowLazyChannelVM corresponding to the position they have.
             * This is done so that the FlowLazyChannelVMs constructors do not have to be modified in any way.*/
            List<FlowLazyChannelVM> defaultPositionList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> oldPositionList = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo outputColumnInfo = this.ActiveTemplate.GetObjectSizeInfo(FlowTypes.Output, Utahsystem.RoutableType.Output);

            // Get the logical component datamodel.
            this.GetLogicalComponentDataModel(outputs, outputDataModel, FlowTypes.Output);


            // Initialize output channels.
            this._extentOutput = InitChannelInputOutputColumn(this._extentOutput,    // Boundary
                                    defaultPositionList, oldPositionList,    // Position
                                    outputColumnSourceCanvas,    // Target
                                    this._flowManager.ActiveResourceChannel.Outputs,    // Resource
                                    outputs, outputColumnInfo.BoundSize.Width, // Data model
                                    FlowTypes.Output, outputTreeModel);
            this._oldExtend.Union(this._extentOutput);

            this._newAddedObjects.Add(FlowTypes.Output, new List<FlowLazyChannelVM>(defaultPositionList));
            this._oldAddedObjects.Add(FlowTypes.Output, new List<FlowLazyChannelVM>(oldPositionList));
        }

        /// <summary>
        /// Initialize InOut columms.
        /// </summary>
        /// <param name="inOutColumnSourceCanvas"></param>
        /// <param name="inoutDataModel"></param>
        internal void InitInOutColumn(FlowObservableCollection<IFlowItemVM> inOutColumnSourceCanvas, Dictionary<Utahsystem.RoutableType, List<DeviceResource>> inoutDataModel)
        {
            List<DeviceResource> inoutMixList = new List<DeviceResource>();
            List<DeviceResource> inoutAudioList = new List<DeviceResource>();

            /* These are created to temporarily hold ChannelVMs in order.
             * They will be given to each FlowLazyChannelVM corresponding to the position they have.
             * This is done so that the FlowLazyChannelVMs constructors do not have to be modified in any way.*/
            List<FlowLazyChannelVM> defaultPositionMixList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> oldPositionMixList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> defaultPositionAudioList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> oldPositionAudioList = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo inoutMixColumnInfo = this.ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOut, Utahsystem.RoutableType.InoutMix);
            Template.ColumnObjectSizeInfo inoutAudioColumnInfo = this.ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOut, Utahsystem.RoutableType.InoutAudio);


            // Get data model.
            this.GetDeviceResourceByRoutableTypes(inoutMixList, inoutDataModel, FlowTypes.InOut, new List<RoutableType>() { Utahsystem.RoutableType.InoutMix, RoutableType.Embedded});
            // The mix and audio passes share this rectangle, so it is cleared once here. It is not
            // cleared between the two passes, so the field ends up covering both parts of the
            // InOut column.
            this._extentInOut = Rect.Empty;

            this._extentInOut = InitChannelInOutColumn(this._extentInOut,    // Boundary
                                    defaultPositionMixList, oldPositionMixList,    // Position
                                    inOutColumnSourceCanvas,    // Target
                                    this._flowManager.ActiveResourceChannel.INOUT,    // Resource
                                    inoutMixList, inoutMixColumnInfo.BoundSize.Width, // Data model
                                    FlowTypes.InOut);

            // Taken after the mix pass and again after the audio pass. The second union already
            // contains the first, so the second call is what widens _oldExtend.
            this._oldExtend.Union(this._extentInOut);

            // Mix and Embedded resources go into the first pass and InoutAudio into the second.
            // The ordering inside each pass follows GetDefaultOrder(InOut), not the order of the
            // type list given here.
            GetDeviceResourceByRoutableTypes(inoutAudioList, inoutDataModel, FlowTypes.InOut, new List<RoutableType>() { Utahsystem.RoutableType.InoutAudio });

            // Initialize InOut-Audio channels.
            this._extentInOut = InitChannelInOutColumn(this._extentInOut,    // Boundary
                                    defaultPositionAudioList, oldPositionAudioList,    // Position
                                    inOutColumnSourceCanvas,    // Target
                                    this._flowManager.ActiveResourceChannel.INOUT,    // Resource
                                    inoutAudioList, inoutAudioColumnInfo.BoundSize.Width, // Data model
                                    FlowTypes.InOut);

            this._oldExtend.Union(this._extentInOut);

            // Add to building lists.
            var newList = new List<FlowLazyChannelVM>();
            // Mix entries come before audio entries. ReLayout_NewAdded_InOutColumn re-sorts by
            // name and type anyway, so this order only matters to other readers of the dictionary.
            newList.AddRange(defaultPositionMixList);
            newList.AddRange(defaultPositionAudioList);
            var oldList = new List<FlowLazyChannelVM>();
            oldList.AddRange(oldPositionMixList);
            oldList.AddRange(oldPositionAudioList);

            this._newAddedObjects.Add(FlowTypes.InOut, new List<FlowLazyChannelVM>(newList));
            this._oldAddedObjects.Add(FlowTypes.InOut, new List<FlowLazyChannelVM>(oldList));
        }

        /// <summary>
        /// WARNING: THIS FUNCTION MUST BE EXECUTED BEFORE THE SETTING OF BORDER YAML LOADER.
        /// Initiate the gating group columns
        /// </summary>
        /// <param name="gatingGroupColumnSourceCanvas"></param>
        /// <param name="gatingGroupDataModel"></param>
        internal void InitGatingGroupColumn(FlowObservableCollection<IFlowItemVM> gatingGroupColumnSourceCanvas, List<GatingGroup> gatingGroupDataModel)
        {
            /* These are created to temporarily hold the new ResourceBase values.
             * They will be given to each FlowLazyChannelVM corresponding to the position they have.
             * This is done so that the FlowLazyChannelVMs constructors do not have to be modified in any way.*/
            List<FlowLazyChannelVM> defaultPositionList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> oldPositionList = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo gatingGroupColumnInfo = this.ActiveTemplate.GetObjectSizeInfo(FlowTypes.GatingGroup, Utahsystem.RoutableType.GatingGroup);

            // Initialize Gating group columns.
            this._extentGatingGroup = InitGatingGroupColumn(this._extentGatingGroup,    // Boundary
                                    defaultPositionList, oldPositionList,    // Position
                                    gatingGroupColumnSourceCanvas,    // Target
                                    gatingGroupDataModel,    // Resource
                                // Data model
                                    gatingGroupColumnInfo.BoundSize.Width);
            this._oldExtend.Union(this._extentGatingGroup);

            this._newAddedObjects.Add(FlowTypes.GatingGroup, new List<FlowLazyChannelVM>(defaultPositionList));
            this._oldAddedObjects.Add(FlowTypes.GatingGroup, new List<FlowLazyChannelVM>(oldPositionList));
        }

        /// <summary>
        /// Initialize InOut group columns.
        /// </summary>
        /// <param name="gatingGroupAndInOutGroupColumnSourceCanvas"></param>
        /// <param name="inOutGroupDataModel"></param>
        internal void InitInOutGroupColumn(FlowObservableCollection<IFlowItemVM> gatingGroupAndInOutGroupColumnSourceCanvas, Dictionary<Utahsystem.RoutableType, List<ComponentGroup>> inOutGroupDataModel)
        {
            List<ComponentGroup> inoutGroupAudioList = new List<ComponentGroup>();
            List<ComponentGroup> inoutGroupMixList = new List<ComponentGroup>();
            /* These are created to temporarily hold the new ResourceBase values.
             * They will be given to each FlowLazyChannelVM corresponding to the position they have.
             * This is done so that the FlowLazyChannelVMs constructors do not have to be modified in any way.*/
            List<FlowLazyChannelVM> defaultPositionInOutGroupMixList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> oldPositionInOutGroupMixList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> defaultPositionInOutGroupAudioList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> oldPositionInOutGroupAudioList = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo inoutGroupMixColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOutGroup, Utahsystem.RoutableType.InoutMix);
            Template.ColumnObjectSizeInfo inoutGroupAudioColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOutGroup, Utahsystem.RoutableType.InoutAudio);


            // Only the InoutMix groups are collected for this first pass. Group types missing from
            // GetDefaultOrder(InOutGroup) are never collected.
            GetComponentGroupListByRoutableType(inoutGroupMixList, inOutGroupDataModel, FlowTypes.InOutGroup,new List<RoutableType>() { RoutableType.InoutMix});

            // Initialize InOut-Mix groups.
            this._extentInOutGroup = InitInoutGroupColumn(this._extentInOutGroup,    // Boundary
                                    defaultPositionInOutGroupMixList, oldPositionInOutGroupMixList,    // Position
                                    gatingGroupAndInOutGroupColumnSourceCanvas,    // Target
                                    inoutGroupMixList,    // Data model
                                    inoutGroupMixColumnInfo.BoundSize.Width);
            // The mix pass rectangle is kept only through this union. The field is cleared right
            // after, so _extentInOutGroup ends up holding only the audio groups.
            this._oldExtend.Union(this._extentInOutGroup);

            // Initialize InOut-Audio groups.
            this._extentInOutGroup = Rect.Empty;

            this.GetComponentGroupListByRoutableType(inoutGroupAudioList, inOutGroupDataModel, FlowTypes.InOutGroup, new List<RoutableType>() { RoutableType.InoutAudio });


            this._extentInOutGroup = InitInoutGroupColumn(this._extentInOutGroup,    // Boundary
                                    defaultPositionInOutGroupAudioList, oldPositionInOutGroupAudioList,    // Position
                                    gatingGroupAndInOutGroupColumnSourceCanvas,    // Target
                                    inoutGroupAudioList,    // Data model
                                    inoutGroupAudioColumnInfo.BoundSize.Width);
            // After this line the field covers the audio groups only. The mix groups count toward
            // the scroll size only through _oldExtend.
            this._oldExtend.Union(this._extentInOutGroup);

            var newList = new List<FlowLazyChannelVM>();
            newList.AddRange(defaultPositionInOutGroupMixList);
            newList.AddRange(defaultPositionInOutGroupAudioList);
            var oldList = new List<FlowLazyChannelVM>();
            oldList.AddRange(oldPositionInOutGroupMixList);
            oldList.AddRange(oldPositionInOutGroupAudioList);

            // Mix groups come first, then audio groups, so ordering and separation by type are
            // redone in Relayout_NewAdded_InOutGroupColumn.
            this._newAddedObjects.Add(FlowTypes.InOutGroup, new List<FlowLazyChannelVM>(newList));
            this._oldAddedObjects.Add(FlowTypes.InOutGroup, new List<FlowLazyChannelVM>(oldList));
        }

        /// <summary>
        /// WARNING: THIS FUNCTION MUST BE EXECUTED AFTER THE INITIALIZATION OF BORDER YAML LOADER.
        /// </summary>
        /// <param name="inputGroupColumnSourceCanvas"></param>
        /// <param name="inputGroupDataModel"></param>
        internal void InitInputGroupColumn(FlowObservableCollection<IFlowItemVM> inputGroupColumnSourceCanvas, Dictionary<RoutableType, List<ComponentGroup>> inputGroupDataModel)
        {
            /* These are created to temporarily hold the new ResourceBase values.
             * They will be given to each FlowLazyChannelVM corresponding to the position they have.
             * This is done so that the FlowLazyChannelVMs constructors do not have to be modified in any way.*/
            List<ComponentGroup> inputGroups = new List<ComponentGroup>();
            List<FlowLazyChannelVM> defaultPositionList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> oldPositionList = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo inputGroupColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InputGroup, Utahsystem.RoutableType.Input);

            this.GetComponentGroup(inputGroups, inputGroupDataModel, FlowTypes.InputGroup);

            // Initialize input group columns.
            this._extentInputGroup = InitInputGroupColumn(this._extentInputGroup,   // Boundary
                                    defaultPositionList, oldPositionList,    // Position
                                    inputGroupColumnSourceCanvas,  // Target
                                    inputGroups,    // Data model
                                    inputGroupColumnInfo.BoundSize.Width);
            this._oldExtend.Union(_extentInputGroup);

            this._newAddedObjects.Add(FlowTypes.InputGroup, new List<FlowLazyChannelVM>(defaultPositionList));
            this._oldAddedObjects.Add(FlowTypes.InputGroup, new List<FlowLazyChannelVM>(oldPositionList));
        }

        /// <summary>
        /// WARNING: THIS FUNCTION MUST BE EXECUTED AFTER THE INITIALIZATION OF BORDER YAML LOADER.
        /// </summary>
        /// <param name="outputGroupColumnSourceCanvas"></param>
        /// <param name="outputGroupDataModel"></param>
        internal void InitOutputGroupColumn(FlowObservableCollection<IFlowItemVM> outputGroupColumnSourceCanvas, Dictionary<RoutableType, List<ComponentGroup>> outputGroupDataModel)
        {
            /* These are created to temporarily hold the new ResourceBase values.
             * They will be given to each FlowLazyChannelVM corresponding to the position they have.
             * This is done so that the FlowLazyChannelVMs constructors do not have to be modified in any way.*/
            List<ComponentGroup> outputGroups = new List<ComponentGroup>();
            List<FlowLazyChannelVM> defaultPositionList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> oldPositionList = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo outputGroupColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.OutputGroup, Utahsystem.RoutableType.Output);

            this.GetComponentGroup(outputGroups, outputGroupDataModel, FlowTypes.OutputGroup);


            // Initialize output group columns.
            this._extentOutputGroup = InitOutputGroupColumn(this._extentOutputGroup,    // Boundary
                                    defaultPositionList, oldPositionList,    // Position
                                    outputGroupColumnSourceCanvas,    // Target
                                    outputGroups,    // Resource
                                    outputGroupColumnInfo.BoundSize.Width);    // Data model
            this._oldExtend.Union(_extentOutputGroup);

            this._newAddedObjects.Add(FlowTypes.OutputGroup, new List<FlowLazyChannelVM>(defaultPositionList));
            this._oldAddedObjects.Add(FlowTypes.OutputGroup, new List<FlowLazyChannelVM>(oldPositionList));
        }
        
        #endregion

        #region - Init from Database -
        /// <summary>
        /// This function is the reworking of the InitChannelColumn method, that preceded it.
        /// It was rewritten in this way in order for it to work with the new datamodels, and with the
        /// newest version of the FlowManager constructor, without having to rework alot of things there.
        /// </summary>
        /// The next part of the list of parameters has been taken care of.
        /// <param name="oldExtent"></param>
        /// <param name="defaultPositionList"></param>
        /// <param name="oldPositionList"></param>
        /// <param name="columnSourceCanvas"></param>
        /// <param name="resources"></param>
        /// If needed new abstract objects will have to be created and made in here.
        /// If Input or Output is deleted all logical compontents are affected, and therefore we have to recheck
        /// all routes and logical components if, if they become invalid or not. And this must be added in this
        /// function before handleRoutesType()
        /// <param name="lcList"></param>
        /// <param name="width"></param>
        /// It should be ok, to simply record every logical component for each array of 'routes' in a dictionary
        /// by this it should be able to search all available 'routes' based on the needs at the moment.
        /// Weither it should search for 'logical components', 'routes', or some other 'route components'.
        /// The datastructure of the two dictionaries are like this:
        ///     LogicalComponents[RoutableType][index]
        ///     Routes[RoutableType][index]
        /// <returns></returns>
        private System.Windows.Rect InitChannelInputOutputColumn(System.Windows.Rect oldExtent,
            List<FlowLazyChannelVM> defaultPositionList, List<FlowLazyChannelVM> oldPositionList,
            FlowObservableCollection<IFlowItemVM> columnSourceCanvas, Dictionary<uint,
            FlowLazyChannelVM> resources, List<LogicalComponent> lcList, double width, FlowTypes flowType,
            Dictionary<uint, DanteTreeModel> treeModels)
        {
            // Iterate through all the input data models, and create new input resources from these.
            foreach (LogicalComponent lc in lcList) // Iterate through input logical components.
            {
                // Get position.
                var position = this._flowManager.ActiveResourceChannel.GetPosition(lc.ID, flowType);

                // The Dante channel this component stands for in the device tree
                DanteTreeModel treeModel;
                treeModels.TryGetValue(lc.ID, out treeModel);
                // The size info
                Template.ColumnObjectSizeInfo inputColumnInfo = Template.Instance.GetObjectSizeInfo(FlowTypes.Input, Utahsystem.RoutableType.Input);

                // Calculate bounds.
                Rect bounds = new Rect(position.X, position.Y, width, inputColumnInfo.BoundSize.Height);

                // Create new FlowLazyChannelVM.

                FlowLazyChannelVM flowLazyChannel = null;
                // If the channel is a referent type, we want a location path as well --- Makes FlowItemVM/FlowLazyChannelVM a reference for only this
                if (FlowFactory.Instance.IsInputReferentType((RoutableType)lc.RoutableType) || FlowFactory.Instance.IsOutputReferentType((RoutableType)lc.RoutableType))
                {
                    // Get channel's parent device location path.
                    CLocationID locationID = ((RoomRWrappers.Interfaces.IWBaseObj)this._flowManager.ActiveConfig.GetPropertyObject(lc)).LocationID;
                    flowLazyChannel = new FlowLazyChannelVM(bounds,
                        lc.Name,
                        lc.ID,
                        (RoutableType)lc.RoutableType,
                        this._flowManager,
                        flowType,
                        ModelResourceType.NoType,
                        lc.PhysicalComponentID,
                        locationID,
                        treeModel);
                }
                else
                {
                    flowLazyChannel = new FlowLazyChannelVM(bounds,
                        lc.Name,
                        lc.ID,
                        (RoutableType)lc.RoutableType,
                        this._flowManager,
                        flowType,
                        ModelResourceType.NoType,
                        lc.PhysicalComponentID,
                        treeModel);
                }

                // Store the channel. Dictionary.Add throws on a duplicate lc.ID. Each ID must
                // therefore appear only once across all routable types collected for this column.
                resources.Add(lc.ID, flowLazyChannel);

                // Categorize new items according to position. Only X is compared with the default
                // marker, so an item at the default X with any Y is treated as unplaced.
                if (this.IsDefaultPosition(flowLazyChannel.Bounds.TopLeft))
                {
                    defaultPositionList.Add(flowLazyChannel);
                }
                else
                {
                    // oldExtent is a copy passed by value. The unions build a local rectangle
                    // that only reaches the caller through the return value.
                    oldExtent.Union(flowLazyChannel.Bounds);
                    oldPositionList.Add(flowLazyChannel);
                }


                // Connect to filter.
                this._flowManager.ActiveResourceChannel.CheckAddingCanvasWithFilterChannel(columnSourceCanvas, flowLazyChannel);
            }

            // Return new extent of input column.
            return oldExtent;
        }

        /// <summary>
        /// The same as the input/output version, except that every device resource is treated as
        /// available, so no item is sent to an unavailable store. The physical component ID is
        /// always 0. The height comes from the InOut/InoutMix size info for both mix and audio.
        /// </summary>
        private System.Windows.Rect InitChannelInOutColumn(System.Windows.Rect oldRect,
            List<FlowLazyChannelVM> defaultPositionList, List<FlowLazyChannelVM> oldPositionList,
            FlowObservableCollection<IFlowItemVM> columnSourceCanvas, Dictionary<uint,FlowLazyChannelVM> resources,
            List<DeviceResource> drList, double width, FlowTypes flowType)
        {
            // Iterate through all the DeviceResources, and create new resources depending on these.
            foreach (DeviceResource dr in drList) // Iterate through PhysicalComponents.
            {
                // Get position.
                var position = this._flowManager.ActiveResourceChannel.GetPosition(dr.ID, flowType);


                // The size info
                Template.ColumnObjectSizeInfo inoutColumnInfo = Template.Instance.GetObjectSizeInfo(FlowTypes.InOut, Utahsystem.RoutableType.InoutMix);

                // Calculate bounds.
                Rect bounds = new Rect(position.X, position.Y, width, inoutColumnInfo.BoundSize.Height);

                // Create new resources.
                var flowLazyChannel = new FlowLazyChannelVM(bounds, dr.Name, dr.ID,
                    (RoutableType)dr.RoutableType, this._flowManager, flowType, dr.DevResType, 0, null);

                // Store the item.
                resources.Add(dr.ID, flowLazyChannel);

                // Categorize new items according to position.
                if (this.IsDefaultPosition(flowLazyChannel.Bounds.TopLeft))
                {
                    defaultPositionList.Add(flowLazyChannel);
                }
                else
                {
                    oldRect.Union(flowLazyChannel.Bounds);
                    oldPositionList.Add(flowLazyChannel);
                }

                // Connect to filter.
                this._flowManager.ActiveResourceChannel.CheckAddingCanvasWithFilterChannel(columnSourceCanvas, flowLazyChannel);
            }

            // Return new extent of inout column.
            return oldRect;
        }

        /// <summary>
        /// Builds gating group items from the configuration's member mic IDs. GetGatingGroupPropObj
        /// must return an object for every gg.ID, or the member list read below fails.
        /// </summary>
        private System.Windows.Rect InitGatingGroupColumn(System.Windows.Rect oldRect,
            List<FlowLazyChannelVM> defaultPositionList, List<FlowLazyChannelVM> oldPositionList,
            FlowObservableCollection<IFlowItemVM> columnSourceCanvas, List<GatingGroup> groupList, double width)
        {
            // Iterate through the gated groups.
            foreach (GatingGroup gg in groupList) // Iterate through gating groups
            {
                List<uint> memberMicIDs = new List<uint>();

                // Retrieve mix in gain IDs for gated group.
                var props = _flowManager.ActiveConfig.GetGatingGroupPropObj(gg.ID);
                // The list is copied, so the group holds its own list and later changes to the
                // configuration list do not reach it.
                memberMicIDs.AddRange(props.MemberMicIDs);

                // Get position for gated group.
                var position = _flowManager.ActiveResourceChannel.GetPosition(gg.ID, FlowTypes.GatingGroup);

                // Size info.
                Template.ColumnObjectSizeInfo gatingGroupColumnInfo = this.ActiveTemplate.GetObjectSizeInfo(FlowTypes.GatingGroup, Utahsystem.RoutableType.GatingGroup);
                // Calculate bounds.
                Rect bounds = new Rect(position.X, position.Y, width, gatingGroupColumnInfo.BoundSize.Height);

                // Create new resources.
                var v = new FlowLazyGroupVM(bounds, gg.Name, gg.ID, Utahsystem.RoutableType.GatingGroup, this._flowManager, FlowTypes.GatingGroup, ModelResourceType.GatingGroup, 0, memberMicIDs);

                // Store item in the new model.
                this._flowManager.ActiveResourceChannel.GatingGroups.Add(v.Id, v);

                // Categorize new items according to position.
                if (this.IsDefaultPosition(v.Bounds.TopLeft))
                {
                    // The group VM is stored in lists typed as channel VMs, so every relayout
                    // kernel can treat groups and channels the same way.
                    defaultPositionList.Add((FlowLazyChannelVM)v);
                }
                else
                {
                    oldRect.Union(v.Bounds);
                    oldPositionList.Add((FlowLazyChannelVM)v);
                }

                // Connect to filter.
                this._flowManager.ActiveResourceChannel.CheckAddingCanvasWithFilterGroup(columnSourceCanvas, v);
            }

            return oldRect;
        }

        /// <summary>
        /// Input groups take their position from the stored layout for FlowTypes.InputGroup. A
        /// group ID repeated in groupList makes InputGroups.Add throw.
        /// </summary>
        private System.Windows.Rect InitInputGroupColumn(System.Windows.Rect oldRect,
            List<FlowLazyChannelVM> defaultPositionList, List<FlowLazyChannelVM> oldPositionList,
            FlowObservableCollection<IFlowItemVM> columnSourceCanvas, List<ComponentGroup> groupList, double width)
        {
            // Iterate through ComponentGroups.
            foreach (ComponentGroup cg in groupList) // Iterate through Component groups.
            {
                // Get position for group.
                var position = this._flowManager.ActiveResourceChannel.GetPosition(cg.ID, FlowTypes.InputGroup);

                // Size info.
                Template.ColumnObjectSizeInfo inputGroupColumnInfo = this.ActiveTemplate.GetObjectSizeInfo(FlowTypes.InputGroup, Utahsystem.RoutableType.Input);
                // Calculate bounds.
                Rect bounds = new Rect(position.X, position.Y, width, inputGroupColumnInfo.BoundSize.Height);
                // Create new resources.
                var v = new FlowLazyGroupVM(bounds, cg.Name, cg.ID, (RoutableType)cg.RoutableType, this._flowManager, FlowTypes.InputGroup, ModelResourceType.NoType, cg.PhysicalComponentID, cg.MemberIDs);

                // Store item in the new model.
                this._flowManager.ActiveResourceChannel.InputGroups.Add(v.Id, v);

                // Categorize new items according to position.
                if (this.IsDefaultPosition(v.Bounds.TopLeft))
                {
                    defaultPositionList.Add((FlowLazyChannelVM)v);
                }
                else
                {
                    oldRect.Union(v.Bounds);
                    oldPositionList.Add((FlowLazyChannelVM)v);
                }

                // Connect to filter.
                this._flowManager.ActiveResourceChannel.CheckAddingCanvasWithFilterGroup(columnSourceCanvas, v);
            }

            return oldRect;
        }

        /// <summary>
        /// Same rules as the input group version, stored in OutputGroups with the Output size info.
        /// </summary>
        private System.Windows.Rect InitOutputGroupColumn(System.Windows.Rect oldRect,
            List<FlowLazyChannelVM> defaultPositionList, List<FlowLazyChannelVM> oldPositionList,
            FlowObservableCollection<IFlowItemVM> columnSourceCanvas, List<ComponentGroup> groupList, double width)
        {
            // Iterate through ComponentGroups.
            foreach (ComponentGroup cg in groupList) // Iterate through Component groups.
            {
                // Get position for group.
                var position = this._flowManager.ActiveResourceChannel.GetPosition(cg.ID, FlowTypes.OutputGroup);

                // Size info.
                Template.ColumnObjectSizeInfo OutputGroupColumnInfo = this.ActiveTemplate.GetObjectSizeInfo(FlowTypes.OutputGroup, Utahsystem.RoutableType.Output);
                // Calculate bounds.
                Rect bounds = new Rect(position.X, position.Y, width, OutputGroupColumnInfo.BoundSize.Height);

                // Create new resources.
                var v = new FlowLazyGroupVM(bounds, cg.Name, cg.ID, (RoutableType)cg.RoutableType, this._flowManager, FlowTypes.OutputGroup, ModelResourceType.NoType, cg.PhysicalComponentID, cg.MemberIDs);

                // Store item in the new model.
                this._flowManager.ActiveResourceChannel.OutputGroups.Add(v.Id, v);

                // Categorize new items according to position.
                if (this.IsDefaultPosition(v.Bounds.TopLeft))
                {
                    defaultPositionList.Add((FlowLazyChannelVM)v);
                }
                else
                {
                    oldRect.Union(v.Bounds);
                    oldPositionList.Add((FlowLazyChannelVM)v);
                }

                // Connect to filter.
                this._flowManager.ActiveResourceChannel.CheckAddingCanvasWithFilterGroup(columnSourceCanvas, v);
            }

            return oldRect;
        }

        /// <summary>
        /// Same rules as the input group version. The height comes from the InoutMix size info for
        /// both mix and audio groups.
        /// </summary>
        private System.Windows.Rect InitInoutGroupColumn(System.Windows.Rect oldRect, 
            List<FlowLazyChannelVM> defaultPositionList, List<FlowLazyChannelVM> oldPositionList,
            FlowObservableCollection<IFlowItemVM> columnSourceCanvas, List<ComponentGroup> groupList, double width)
        {
            // Iterate through ComponentGroups.
            foreach (ComponentGroup cg in groupList) // Iterate through Component groups.
            {
                // Get position for group.
                var position = this._flowManager.ActiveResourceChannel.GetPosition(cg.ID, FlowTypes.InOutGroup);

                // Size info.
                Template.ColumnObjectSizeInfo inoutGroupColumnInfo = this.ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOutGroup, Utahsystem.RoutableType.InoutMix);
                // Calculate bounds.
                Rect bounds = new Rect(position.X, position.Y, width, inoutGroupColumnInfo.BoundSize.Height);

                // Create new resources.
                var v = new FlowLazyGroupVM(bounds, cg.Name, cg.ID, (RoutableType)cg.RoutableType, this._flowManager, FlowTypes.InOutGroup, ModelResourceType.NoType, cg.PhysicalComponentID, cg.MemberIDs);

                // Store item in the new model.
                this._flowManager.ActiveResourceChannel.InOutGroups.Add(v.Id, v);

                // Categorize new items according to position.
                if (this.IsDefaultPosition(v.Bounds.TopLeft))
                {
                    defaultPositionList.Add((FlowLazyChannelVM)v);
                }
                else
                {
                    oldRect.Union(v.Bounds);
                    oldPositionList.Add((FlowLazyChannelVM)v);
                }

                // Connect to filter.
                this._flowManager.ActiveResourceChannel.CheckAddingCanvasWithFilterGroup(columnSourceCanvas, v);
            }

            return oldRect;
        }

        /// <summary>
        /// Add the default positions to the input.
        /// </summary>
        /// <param name="defaultList"></param>
        /// <param name="oldExtent"></param>
        /// <param name="startDefaultY"></param>
        /// <param name="defaultX">Defaults to the X-coordinate of the first column</param>
        /// <returns></returns>
        private System.Windows.Rect InitDefaultPosition( List<FlowLazyChannelVM> defaultList, System.Windows.Rect oldExtent, double startDefaultY, double defaultX)
        {
            // update the start Y.
            if(!oldExtent.IsEmpty)
            {
                // When some items already hold stored positions, the new ones start one SpaceY
                // below the lowest of them. Otherwise startDefaultY is used as given.
                startDefaultY = oldExtent.Bottom + this.ActiveTemplate.SpaceY;
            }


            //  calulate the presentation position for each default item.
            foreach (FlowLazyChannelVM channelVM in defaultList)
            {
                Template.ColumnObjectSizeInfo info = this.ActiveTemplate.GetObjectSizeInfo(channelVM.FlowType, channelVM.RoutableType);

                // Change position for target item.
                channelVM.X = defaultX;
                channelVM.Y = startDefaultY;

                // The model position is written after X and Y are set, so the stored layout
                // matches the new location.
                this.UpdateModelPositionForItem(channelVM);

                oldExtent.Union(channelVM.Bounds);
                // Each step uses the height of that item's own flow type and routable type, so
                // mixed item kinds keep their own spacing.
                startDefaultY += info.BoundSize.Height + this.ActiveTemplate.SpaceY;
            }

            return oldExtent;
        }


        #region - Private Helper Functions -
        
        /// <summary>
        /// Populate 'logicalComponents' with the routable types indicated by the FlowTypes input.
        /// </summary>
        /// <param name="logicalComponents"></param>
        /// <param name="logicalComponentDataModel"></param>
        /// <param name="flowType"></param>
        private void GetLogicalComponentDataModel(List<LogicalComponent> logicalComponents, Dictionary<RoutableType, List<LogicalComponent>> logicalComponentDataModel, FlowTypes flowType)
        {
            // Only channel flow types have logical components. Group and unknown flow types leave
            // the list untouched, so the caller gets an empty list.
            switch (flowType)
            {
                case FlowTypes.Input:
                case FlowTypes.Output:
                case FlowTypes.InOut:
                    GetLogicalComponentDataModel(logicalComponents, logicalComponentDataModel, FlowFactory.Instance.GetDefaultOrder(flowType));
                    break;
                case FlowTypes.InputGroup:
                case FlowTypes.OutputGroup:
                case FlowTypes.InOutGroup:
                case FlowTypes.None:
                default:
                    break;
            }
        }

        /// <summary>
        /// Populate 'logicalComponents' with the indicated routable types from 'logicalComponentDataModel',
        /// by reference in 'routableTypeListOfLC'.
        /// </summary>
        private void GetLogicalComponentDataModel(List<LogicalComponent> logicalComponents, Dictionary<RoutableType, List<LogicalComponent>> logicalComponentDataModel, IEnumerable<RoutableType> routableTypeListOfLC)
        {
            // The order of the result follows the routable type order, which sets the order in
            // which the Init methods create the items. Missing keys are skipped without error.
            foreach (RoutableType key in routableTypeListOfLC)
            {
                if (logicalComponentDataModel.ContainsKey(key))
                {
                    logicalComponents.AddRange(logicalComponentDataModel[key]);
                }
            }
        }

        /// <summary>
        /// Get the logical components that have the routable types specified in 'needToGetRoutableTypeList', for
        /// the specified 'flowType'.
        /// </summary>
        /// <param name="logicalComponents"></param>
        /// <param name="logicalComponentDataModel"></param>
        /// <param name="flowType"></param>
        /// <param name="needToGetRoutableTypeList"></param>
        private void GetLogicalComponentByRoutableTypes(List<LogicalComponent> logicalComponents, Dictionary<RoutableType, List<LogicalComponent>> logicalComponentDataModel, FlowTypes flowType, List<RoutableType> needToGetRoutableTypeList)
        {
            switch (flowType)
            {
                case FlowTypes.Input:
                case FlowTypes.Output:
                case FlowTypes.InOut:
                    GetLogicalComponentByRoutableTypes(logicalComponents, logicalComponentDataModel, FlowFactory.Instance.GetDefaultOrder(flowType), needToGetRoutableTypeList);
                    break;
                case FlowTypes.InputGroup:
                case FlowTypes.OutputGroup:
                case FlowTypes.InOutGroup:
                case FlowTypes.None:
                default:
                    break;
            }
        }

        /// <summary>
        /// Get routable type from a specific list of LC
        /// that contain in needToGetRoutableTypeList.
        /// </summary>
        private void GetLogicalComponentByRoutableTypes(List<LogicalComponent> logicalComponents, Dictionary<RoutableType, List<LogicalComponent>> logicalComponentDataModel, IEnumerable<RoutableType> routableTypeListOfLC, List<RoutableType> needToGetRoutableTypeList)
        {
            // This walks the default order, not needToGetRoutableTypeList. A type that is
            // requested but missing from the default order is never collected.
            foreach (RoutableType key in routableTypeListOfLC)
            {
                if (needToGetRoutableTypeList.Contains(key) && logicalComponentDataModel.ContainsKey(key))
                {
                    logicalComponents.AddRange(logicalComponentDataModel[key]);
                }
            }
        }

        /// <summary>
        /// Used for the InOut column. Group flow types return nothing.
        /// </summary>
        private void GetDeviceResourceByRoutableTypes(List<DeviceResource> deviceResources, Dictionary<RoutableType, List<DeviceResource>> deviceResourceDataModel, FlowTypes flowType, List<RoutableType> needToGetRoutableTypeList)
        {
            switch (flowType)
            {
                case FlowTypes.Input:
                case FlowTypes.Output:
                case FlowTypes.InOut:
                    GetDeviceResourceByRoutableTypes(deviceResources, deviceResourceDataModel, FlowFactory.Instance.GetDefaultOrder(flowType), needToGetRoutableTypeList);
                    break;
                case FlowTypes.InputGroup:
                case FlowTypes.OutputGroup:
                case FlowTypes.InOutGroup:
                case FlowTypes.None:
                default:
                    break;
            }
        }

        private void GetDeviceResourceByRoutableTypes(List<DeviceResource> deviceResources, Dictionary<RoutableType, List<DeviceResource>> deviceResourcesDataModel, IEnumerable<RoutableType> routableTypeListOfLC, List<RoutableType> needToGetRoutableTypeList)
        {
            foreach (RoutableType key in routableTypeListOfLC)
            {
                if (needToGetRoutableTypeList.Contains(key) && deviceResourcesDataModel.ContainsKey(key))
                {
                    deviceResources.AddRange(deviceResourcesDataModel[key]);
                }
            }
        }

        /// <summary>
        /// Get the component groups for the respective flow type.
        /// </summary>
        /// <param name="componentGroup"></param>
        /// <param name="componentGroupDataModel"></param>
        /// <param name="flowType"></param>
        private void GetComponentGroup(List<ComponentGroup> componentGroup, Dictionary<RoutableType, List<ComponentGroup>> componentGroupDataModel, FlowTypes flowType)
        {
            // Only group flow types are handled. Any other flow type gives an empty list.
            switch (flowType)
            {
                case FlowTypes.InputGroup:
                case FlowTypes.OutputGroup:
                case FlowTypes.InOutGroup:
                    GetComponentGroup(componentGroup, componentGroupDataModel, FlowFactory.Instance.GetDefaultOrder(flowType));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Get the component groups for certain routable types based on the respective flow type.
        /// </summary>
        /// <param name="componentGroup"></param>
        /// <param name="componentGroupDataModel"></param>
        /// <param name="flowType"></param>
        private void GetComponentGroupListByRoutableType(List<ComponentGroup> componentGroup, Dictionary<RoutableType, List<ComponentGroup>> componentGroupDataModel, FlowTypes flowType, List<RoutableType> needToGetRoutableTypeList)
        {
            switch (flowType)
            {
                case FlowTypes.InputGroup:
                case FlowTypes.OutputGroup:
                case FlowTypes.InOutGroup:
                    GetComponentGroupListByRoutableType(componentGroup, componentGroupDataModel, FlowFactory.Instance.GetDefaultOrder(flowType), needToGetRoutableTypeList);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Get the component groups for all the different routable types.
        /// </summary>
        /// <param name="componentGroup"></param>
        /// <param name="componentGroupDataModel"></param>
        /// <param name="routableTypeListOfCG"></param>
        private void GetComponentGroup(List<ComponentGroup> componentGroup, Dictionary<RoutableType, List<ComponentGroup>> componentGroupDataModel, IEnumerable<RoutableType> routableTypeListOfCG)
        {
            foreach (RoutableType key in routableTypeListOfCG)
            {
                if (componentGroupDataModel.ContainsKey(key))
                {
                    componentGroup.AddRange(componentGroupDataModel[key]);
                }
            }
        }

        /// <summary>
        /// Get the component groups for certain routable of different types.
        /// </summary>
        /// <param name="componentGroup"></param>
        /// <param name="componentGroupDataModel"></param>
        /// <param name="routableTypeListOfCG"></param>
        /// <param name="needToGetRoutableTypeList"></param>
        private void GetComponentGroupListByRoutableType(List<ComponentGroup> componentGroup, Dictionary<RoutableType, List<ComponentGroup>> componentGroupDataModel, IEnumerable<RoutableType> routableTypeListOfCG, List<RoutableType> needToGetRoutableTypeList)
        {
            // The order comes from routableTypeListOfCG. needToGetRoutableTypeList only filters.
            foreach (RoutableType key in routableTypeListOfCG)
            {
                if(needToGetRoutableTypeList.Contains(key) && componentGroupDataModel.ContainsKey(key))
                {
                    componentGroup.AddRange(componentGroupDataModel[key]);
                }
            }
        }
        #endregion
        #endregion

        #region - Relayout -

        #region - All -
        /// <summary>
        /// Relayout all the items in the flowdata.
        /// </summary>
        internal void Relayout(SortTypes sort = SortTypes.SName)
        {
            // Every column is rebuilt from its resource dictionary, each with a fresh extent. The
            // new-added list of each column is also emptied, so a later RelayoutNewAddedObjects
            // has nothing left to move.
            this.RelayoutGatingGroupColumn(sort);
            this.RelayoutInputGroupColumn(sort);
            this.ReLayoutInputColumn(sort);
            this.ReLayoutInOutColumn(sort);
            this.ReLayoutOutputColumn(sort);
            this.ReLayoutOutputGroupColumn(sort);
            this.ReLayoutInOutGroupColumn(sort);
        }

        /// <summary>
        /// Digit runs are left-padded to 10 digits so that string ordering matches numeric
        /// ordering. Example: "Ch2" becomes "Ch0000000002" and "Ch10" becomes "Ch0000000010", so
        /// Ch2 sorts first. Runs already longer than 10 digits are left as they are.
        /// </summary>
        public static string PadNumbers(string input)
            {
                return Regex.Replace(input, "[0-9]+", match => match.Value.PadLeft(10, '0'));
            }

        /// <summary>
        /// Relayout  gating groups
        /// </summary>
        private void RelayoutGatingGroupColumn(SortTypes sort = SortTypes.SName)
        {
            var gatingGroupColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.GatingGroup, RoutableType.GatingGroup);
            List<FlowLazyGroupVM> groups;
            switch (sort)
            {
                case SortTypes.SName:
                    // Any sort value other than SId falls back to the padded name, the same as
                    // SName.
                    groups = this._flowManager.ActiveResourceChannel.GatingGroups.Values.OrderBy(u => PadNumbers(u.Name)).ToList();
                    break;
                case SortTypes.SId:
                    groups = this._flowManager.ActiveResourceChannel.GatingGroups.Values.OrderBy(u => u.Id).ToList();
                    break;
                default:
                    groups = this._flowManager.ActiveResourceChannel.GatingGroups.Values.OrderBy(n => PadNumbers(n.Name)).ToList();
                    break;
            }
            this._extentGatingGroup = Rect.Empty;
            this.RelayoutColumn(Utahsystem.RoutableType.GatingGroup, gatingGroupColumnInfo.StartX, gatingGroupColumnInfo.StartY, groups,ref _extentGatingGroup);
            _newAddedObjects[FlowTypes.GatingGroup] = new List<FlowLazyChannelVM>();
        }

        /// <summary>
        /// Relayout inout groups
        /// </summary>
        private void ReLayoutInOutGroupColumn(SortTypes sort = SortTypes.SName)
        {
            var mixList = new List<FlowLazyChannelVM>();
            var audioList = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo inoutGroupMixColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOutGroup, Utahsystem.RoutableType.InoutMix);
            Template.ColumnObjectSizeInfo inoutGroupAudioColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOutGroup, Utahsystem.RoutableType.InoutAudio);

            foreach (ModelResourceType type in FlowFactory.Instance.GetEnumerableInOutType())
            {
                // Groups are fetched and sorted one routable type at a time. Type blocks follow
                // the GetEnumerableInOutType order, and the sort applies only within each block.
                List<FlowLazyChannelVM> groups = this._flowManager.ActiveResourceChannel.GetFlowLazyGroupVMs(this._flowManager.ActiveResourceChannel.InOutGroups.Values, FlowFactory.Instance.ChangeIntoRoutableType(type));
                List<FlowLazyChannelVM> sortByNameGroups;
                switch (sort)
                {
                    case SortTypes.SName:
                        sortByNameGroups = groups.OrderBy(u => PadNumbers(u.Name)).ToList();
                        break;
                    case SortTypes.SId:
                        sortByNameGroups = groups.OrderBy(u => u.Id).ToList();
                        break;
                    default:
                        sortByNameGroups = groups.OrderBy(n => PadNumbers(n.Name)).ToList();
                        break;
                }
                // Only PhysicalMultMixer groups go to the mix column. Every other InOut type,
                // including Embedded, goes to the audio column, unlike the InOut channel relayout
                // below.
                if (type == ModelResourceType.PhysicalMultMixer)
                {
                    mixList.AddRange(sortByNameGroups);
                }
                else
                {
                    audioList.AddRange(sortByNameGroups);
                }
            }

            this._extentInOutGroup = Rect.Empty;

            this.RelayoutColumn(Utahsystem.RoutableType.InoutMix, inoutGroupMixColumnInfo.StartX, inoutGroupMixColumnInfo.StartY, mixList, ref _extentInOutGroup);

            // Clearing again means the field keeps only the audio column's rectangle. The mix
            // rectangle is dropped from the extent calculation.
            this._extentInOutGroup = Rect.Empty;

            this.RelayoutColumn(Utahsystem.RoutableType.InoutAudio, inoutGroupAudioColumnInfo.StartX, inoutGroupAudioColumnInfo.StartY, audioList, ref _extentInOutGroup);

            _newAddedObjects[FlowTypes.InOutGroup] = new List<FlowLazyChannelVM>();
        }

        /// <summary>
        /// Relayout input groups
        /// </summary>
        private void RelayoutInputGroupColumn(SortTypes sort = SortTypes.SName)
        {

            List<FlowLazyChannelVM> collection = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo inputGroupColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InputGroup, Utahsystem.RoutableType.Input);

            foreach (RoutableType type in FlowFactory.Instance.GetEnumerableInputType())
            {
                List<FlowLazyChannelVM> groups = this._flowManager.ActiveResourceChannel.GetFlowLazyGroupVMs(this._flowManager.ActiveResourceChannel.InputGroups.Values, type);
                List<FlowLazyChannelVM> sortByNameGroups;
                switch (sort)
                {
                    case SortTypes.SName:
                        sortByNameGroups = groups.OrderBy(u => PadNumbers(u.Name)).ToList();
                        break;
                    case SortTypes.SId:
                        sortByNameGroups = groups.OrderBy(u => u.Id).ToList();
                        break;
                    default:
                        sortByNameGroups = groups.OrderBy(n => PadNumbers(n.Name)).ToList();
                        break;
                }
                collection.AddRange(sortByNameGroups);

            }

           this._extentInputGroup = Rect.Empty;

            this.RelayoutColumn(Utahsystem.RoutableType.Input, inputGroupColumnInfo.StartX, inputGroupColumnInfo.StartY, collection, ref _extentInputGroup);

            _newAddedObjects[FlowTypes.InputGroup] = new List<FlowLazyChannelVM>();
        }

       
        /// <summary>
        /// Relayout input columns
        /// </summary>
        private void ReLayoutInputColumn(SortTypes sort = SortTypes.SName)
        {
            List<FlowLazyChannelVM> collection = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo inputColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.Input, Utahsystem.RoutableType.Input);

            foreach (RoutableType type in FlowFactory.Instance.GetEnumerableInputType())
            {
                List<FlowLazyChannelVM> channels = this._flowManager.ActiveResourceChannel.GetFlowLazyChannelVMs(this._flowManager.ActiveResourceChannel.Inputs.Values, type);
                List<FlowLazyChannelVM> sortByNameChannels;
                switch (sort)
                {
                    case SortTypes.SName:
                        sortByNameChannels = channels.OrderBy(u => PadNumbers(u.Name)).ToList();
                        break;
                    case SortTypes.SId:
                        sortByNameChannels = channels.OrderBy(u => u.Id).ToList();
                        break;
                    default:
                        // Here the default sort differs from SName: channels are grouped by device
                        // ID first, then by padded name.
                        sortByNameChannels = channels.OrderBy(u => u.TreeModel?.DeviceName).ThenBy(n => PadNumbers(n.Name)).ToList();
                        break;
                }
                collection.AddRange(sortByNameChannels);
            }

            this._extentInput = Rect.Empty;

            this.RelayoutColumn(Utahsystem.RoutableType.Input, inputColumnInfo.StartX, inputColumnInfo.StartY, collection, ref _extentInput);

            _newAddedObjects[FlowTypes.Input] = new List<FlowLazyChannelVM>();
        }

        /// <summary>
        /// Relayout inout columns
        /// </summary>
        private void ReLayoutInOutColumn(SortTypes sort = SortTypes.SName)
        {
            var mixList = new List<FlowLazyChannelVM>();
            var audioList = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo inoutMixColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOut, Utahsystem.RoutableType.InoutMix);
            Template.ColumnObjectSizeInfo inoutAudioColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOut, Utahsystem.RoutableType.InoutAudio);

            foreach (ModelResourceType type in FlowFactory.Instance.GetEnumerableInOutType())
            {
                List<FlowLazyChannelVM> channels = this._flowManager.ActiveResourceChannel.GetFlowLazyChannelVMs(this._flowManager.ActiveResourceChannel.INOUT.Values, type);
                List<FlowLazyChannelVM> sortByNameChannels;
                switch (sort)
                {
                    case SortTypes.SName:
                        sortByNameChannels = channels.OrderBy(u => PadNumbers(u.Name)).ToList();
                        break;
                    case SortTypes.SId:
                        sortByNameChannels = channels.OrderBy(u => u.Id).ToList();
                        break;
                    default:
                        sortByNameChannels = channels.OrderBy(u => u.TreeModel?.DeviceName).ThenBy(n => PadNumbers(n.Name)).ToList();
                        break;
                }

                // Embedded channels share the mix column with the mixer channels, so both are
                // stacked from the mix StartY in one run.
                if (type == ModelResourceType.PhysicalMultMixer || type == ModelResourceType.Embedded) // MIX and EMBEDDED
                {
                    mixList.AddRange(sortByNameChannels);
                }
                else // Audio
                {
                    audioList.AddRange(sortByNameChannels);
                }
            }

            this._extentInOut = Rect.Empty;
            // The extent is not cleared between the two runs, so it covers both the mix and the
            // audio columns.
            this.RelayoutColumn(Utahsystem.RoutableType.InoutMix, inoutMixColumnInfo.StartX, inoutMixColumnInfo.StartY, mixList, ref _extentInOut);
            this.RelayoutColumn(Utahsystem.RoutableType.InoutAudio, inoutAudioColumnInfo.StartX, inoutAudioColumnInfo.StartY, audioList, ref _extentInOut);


            _newAddedObjects[FlowTypes.InOut] = new List<FlowLazyChannelVM>();
        }

        /// <summary>
        /// Relayout output columns
        /// </summary>
        private void ReLayoutOutputColumn(SortTypes sort = SortTypes.SName)
        {
            Template.ColumnObjectSizeInfo outputColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.Output, Utahsystem.RoutableType.Output);
            
            List<FlowLazyChannelVM> collection = new List<FlowLazyChannelVM>();

            foreach (RoutableType type in FlowFactory.Instance.GetEnumerableOutputType())
            {
                List<FlowLazyChannelVM> channels = this._flowManager.ActiveResourceChannel.GetFlowLazyChannelVMs(this._flowManager.ActiveResourceChannel.Outputs.Values, type);
                List<FlowLazyChannelVM> sortByNameChannels;
                switch (sort)
                {
                    case SortTypes.SName:
                        sortByNameChannels = channels.OrderBy(u => PadNumbers(u.Name)).ToList();
                        break;
                    case SortTypes.SId:
                        sortByNameChannels = channels.OrderBy(u => u.Id).ToList();
                        break;
                    default:
                        sortByNameChannels = channels.OrderBy(u => u.TreeModel?.DeviceName).ThenBy(n => PadNumbers(n.Name)).ToList();
                        break;
                }

                collection.AddRange(sortByNameChannels);
            }

            this._extentOutput = Rect.Empty;

            this.RelayoutColumn(Utahsystem.RoutableType.Output, outputColumnInfo.StartX, outputColumnInfo.StartY, collection, ref _extentOutput);

            _newAddedObjects[FlowTypes.Output] = new List<FlowLazyChannelVM>();
        }

        /// <summary>
        /// Relayout output groups
        /// </summary>
        private void ReLayoutOutputGroupColumn(SortTypes sort = SortTypes.SName)
        {
            List<FlowLazyChannelVM> collection = new List<FlowLazyChannelVM>();

            Template.ColumnObjectSizeInfo outputGroupColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.OutputGroup, Utahsystem.RoutableType.Output);

            foreach (RoutableType type in FlowFactory.Instance.GetEnumerableOutputType())
            {
                List<FlowLazyChannelVM> groups = this._flowManager.ActiveResourceChannel.GetFlowLazyGroupVMs(this._flowManager.ActiveResourceChannel.OutputGroups.Values, type);
                List<FlowLazyChannelVM> sortByNameGroups;
                switch (sort)
                {
                    case SortTypes.SName:
                        sortByNameGroups = groups.OrderBy(u => PadNumbers(u.Name)).ToList();
                        break;
                    case SortTypes.SId:
                        sortByNameGroups = groups.OrderBy(u => u.Id).ToList();
                        break;
                    default:
                        sortByNameGroups = groups.OrderBy(n => PadNumbers(n.Name)).ToList();
                        break;
                }
                collection.AddRange(sortByNameGroups);
            }
            this._extentOutputGroup = Rect.Empty;

            this.RelayoutColumn(RoutableType.Output, outputGroupColumnInfo.StartX, outputGroupColumnInfo.StartY, collection, ref _extentOutputGroup);

            _newAddedObjects[FlowTypes.OutputGroup] = new List<FlowLazyChannelVM>();
          
        }

        #region - Helper Functions -
        
        /// <summary>
        /// Iterate through the given items and place them according to effect handling work flow.
        /// </summary>
        /// <param name="extentColumn"></param>
        /// <param name="startColumnY"></param>
        /// <param name="items"></param>
        private double RelayoutColumn(Utahsystem.RoutableType rt, double columnX, double startColumnY, IEnumerable<IFlowItemVM> items, ref Rect extentColumn)
        {
            var currentY = startColumnY;

            // Iterate through the items.
            foreach (IFlowItemVM item in items)
            {
                // Vector between current point and item's current location.
                var vector = new Point(columnX, currentY) - item.Bounds.Location;

                // Get size info
                Template.ColumnObjectSizeInfo info = Template.Instance.GetObjectSizeInfo(item.FlowType, rt);

                // Move item.
                this.MoveItemWithRouteBelong((FlowLazyChannelVM)item, vector);
                // The model is updated after the move so the stored position matches the new
                // bounds. The thumbnail follows from the updated X and Y.
                this.UpdateModelPositionForItem((FlowLazyChannelVM)item);
                this.UpdateThumbnailForMovedItem((FlowLazyChannelVM)item);

                // Update new layout
                extentColumn.Union(item.Bounds);

                currentY += info.BoundSize.Height + this.ActiveTemplate.SpaceY;
            }

            return currentY;
        }
        #endregion 
        #endregion 

        #region - New Added -
        /// <summary>
        /// Relayout newly added
        /// </summary>
        internal void RelayoutNewAddedObjects()
        {
            // Only items still in _newAddedObjects are moved. Each column's list is emptied
            // afterward, so calling this twice moves nothing the second time.
            this.Relayout_NewAdded_GatingGroupColumn();
            this.Relayout_NewAdded_InputGroupColumn();
            this.ReLayout_NewAdded_InputColumn();
            this.ReLayout_NewAdded_InOutColumn();
            this.ReLayout_NewAdded_OutputColumn();
            this.ReLayout_NewAdded_OutputGroupColumn();
            this.Relayout_NewAdded_InOutGroupColumn();
        }

        #region - Helperfunctions -

        /// <summary>
        /// Iterate through  the global items and place them according to effect handling work flow.
        /// </summary>
        /// <param name="startColumnY"></param>
        /// <param name="items"></param>
        private double RelayoutColumn_ForNewAddedKernel(Utahsystem.RoutableType rt, double columnX, double startColumnY, IEnumerable<IFlowItemVM> items, ref Rect extentColumn)
        {
            // EXIT POINT.
            if (items.Count() == 0)
            {
                // For an empty list this returns -1 instead of a Y. Callers ignore the result, and
                // the column extent remains Rect.Empty.
                return -1;
            }
            double currentY = startColumnY;

            // Iterate through the items.
            foreach (IFlowItemVM item in items)
            {
                Vector vector = new Point(columnX, currentY) - item.Bounds.Location;

                // Size infomation.
                Template.ColumnObjectSizeInfo info = this.ActiveTemplate.GetObjectSizeInfo(item.FlowType, rt);

                this.MoveItemWithRouteBelong((FlowLazyChannelVM)item, vector);

                //update model position
                this.UpdateModelPositionForItem((FlowLazyChannelVM)item);
                this.UpdateThumbnailForMovedItem((FlowLazyChannelVM)item);

                // Update new layout
                extentColumn.Union(item.Bounds);

                currentY += info.BoundSize.Height + this.ActiveTemplate.SpaceY;
            }

            return currentY;
        }
        #endregion  

        #region - Specific Columns -
        /// <summary>
        /// Relayout gating group
        /// </summary>
        private void Relayout_NewAdded_GatingGroupColumn()
        {
            Template.ColumnObjectSizeInfo gatingGroupColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.GatingGroup, Utahsystem.RoutableType.GatingGroup);
            // This uses plain string ordering without PadNumbers, so here "Ch10" sorts before
            // "Ch2", unlike in the full Relayout.
            var sortByNameGroups = this._newAddedObjects[FlowTypes.GatingGroup].OrderBy(u => u.Name).ToList();
            this._extentGatingGroup = Rect.Empty;
            RelayoutColumn_ForNewAddedKernel(Utahsystem.RoutableType.GatingGroup, gatingGroupColumnInfo.StartX, gatingGroupColumnInfo.StartY, sortByNameGroups,ref _extentGatingGroup);
            // Only the new-added items are stacked from the column start. Items that already had
            // positions are neither moved nor counted in the extent that was reset just above.
            _newAddedObjects[FlowTypes.GatingGroup] = new List<FlowLazyChannelVM>();
        }

        /// <summary>
        /// Relayout input group
        /// </summary>
        private void Relayout_NewAdded_InputGroupColumn()
        {
            Template.ColumnObjectSizeInfo inputGroupColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InputGroup, Utahsystem.RoutableType.Input);
            List<FlowLazyChannelVM> tempList = new List<FlowLazyChannelVM>();
            var sortByNameGroups = this._newAddedObjects[FlowTypes.InputGroup].OrderBy(u => u.Name).ToList();
            // Items are regrouped in the GetDefaultOrder sequence, keeping name order within each
            // type. An item whose routable type is not in that order is dropped from this pass and
            // stays where it is.
            foreach (var type in FlowFactory.Instance.GetDefaultOrder(FlowTypes.InputGroup))
            {
                foreach (var device in sortByNameGroups)
                {
                    if (device.RoutableType == type)
                    {
                        tempList.Add(device);
                    }
                }
            }
            this._extentInputGroup = Rect.Empty;
            RelayoutColumn_ForNewAddedKernel(Utahsystem.RoutableType.Input,inputGroupColumnInfo.StartX, inputGroupColumnInfo.StartY, tempList,ref _extentInputGroup);
            _newAddedObjects[FlowTypes.InputGroup] = new List<FlowLazyChannelVM>();
        }

        /// <summary>
        /// Relayout input columns
        /// </summary>
        private void ReLayout_NewAdded_InputColumn()
        {
            Template.ColumnObjectSizeInfo inputColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.Input, Utahsystem.RoutableType.Input);
            List<FlowLazyChannelVM> tempList = new List<FlowLazyChannelVM>();
            var sortByNameChannels = this._newAddedObjects[FlowTypes.Input].OrderBy(u => u.Name).ToList();
            foreach (var type in FlowFactory.Instance.GetDefaultOrder(FlowTypes.Input))
            {
                foreach (var device in sortByNameChannels)
                {
                    if (device.RoutableType == type)
                    {
                        tempList.Add(device);
                    }
                }
            }
            this._extentInput = Rect.Empty;
            RelayoutColumn_ForNewAddedKernel(Utahsystem.RoutableType.Input, inputColumnInfo.StartX, inputColumnInfo.StartY, tempList,ref _extentInput);
            _newAddedObjects[FlowTypes.Input] = new List<FlowLazyChannelVM>();
        }

        /// <summary>
        /// Relayout inout column
        /// </summary>
        private void ReLayout_NewAdded_InOutColumn()
        {
            Template.ColumnObjectSizeInfo inoutMixColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOut, Utahsystem.RoutableType.InoutMix);
            Template.ColumnObjectSizeInfo inoutAudioColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOut, Utahsystem.RoutableType.InoutAudio);

            List<FlowLazyChannelVM> tempMixList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> tempAudioList = new List<FlowLazyChannelVM>();
            var sortByNameChannels = this._newAddedObjects[FlowTypes.InOut].OrderBy(u => u.Name).ToList();
            foreach (var type in FlowFactory.Instance.GetDefaultOrder(FlowTypes.InOut))
            {
                // Types other than InoutMix, Embedded and InoutAudio are left out of both lists.
                if (type == RoutableType.InoutMix || type == RoutableType.Embedded)
                {
                    //Mix and Embedded
                    foreach (var device in sortByNameChannels)
                    {
                        if (device.RoutableType == type)
                        {
                            tempMixList.Add(device);
                        }
                    }
                }
                else if (type == RoutableType.InoutAudio)
                {
                    //Audio
                    foreach (var device in sortByNameChannels)
                    {
                        if (device.RoutableType == type)
                        {
                            tempAudioList.Add(device);
                        }
                    }
                }
            }
            this._extentInOut = Rect.Empty;
            RelayoutColumn_ForNewAddedKernel(Utahsystem.RoutableType.InoutMix, inoutMixColumnInfo.StartX, inoutMixColumnInfo.StartY, tempMixList, ref _extentInOut);
            RelayoutColumn_ForNewAddedKernel(Utahsystem.RoutableType.InoutAudio, inoutAudioColumnInfo.StartX, inoutAudioColumnInfo.StartY, tempAudioList, ref _extentInOut);
            _newAddedObjects[FlowTypes.InOut] = new List<FlowLazyChannelVM>();
        }

        /// <summary>
        /// Relayout output column
        /// </summary>
        private void ReLayout_NewAdded_OutputColumn()
        {
            
            Template.ColumnObjectSizeInfo outputColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.Output, Utahsystem.RoutableType.Output);
            List<FlowLazyChannelVM> tempList = new List<FlowLazyChannelVM>();
            var sortByNameChannels = this._newAddedObjects[FlowTypes.Output].OrderBy(u => u.Name).ToList();
            foreach (var type in FlowFactory.Instance.GetDefaultOrder(FlowTypes.Output))
            {
                foreach (var device in sortByNameChannels)
                {
                    if (device.RoutableType == type)
                    {
                        tempList.Add(device);
                    }
                }
            }
            this._extentOutput = Rect.Empty;
            RelayoutColumn_ForNewAddedKernel(Utahsystem.RoutableType.Output, Template.Instance.GetObjectSizeInfo(FlowTypes.Output, Utahsystem.RoutableType.Output).StartX, Template.Instance.GetObjectSizeInfo(FlowTypes.Output, Utahsystem.RoutableType.Output).StartY, tempList,ref _extentOutput);
            _newAddedObjects[FlowTypes.Output] = new List<FlowLazyChannelVM>();
        }

        /// <summary>
        ///  Relayout output group columm
        /// </summary>
        private void ReLayout_NewAdded_OutputGroupColumn()
        {
            Template.ColumnObjectSizeInfo outputGroupColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.OutputGroup, Utahsystem.RoutableType.Output);
            List<FlowLazyChannelVM> tempList = new List<FlowLazyChannelVM>();
            var sortByNameGroups = this._newAddedObjects[FlowTypes.OutputGroup].OrderBy(u => u.Name).ToList();
            foreach (var type in FlowFactory.Instance.GetDefaultOrder(FlowTypes.OutputGroup))
            {
                foreach (var device in sortByNameGroups)
                {
                    if (device.RoutableType == type)
                    {
                        tempList.Add(device);
                    }
                }
            }
            this._extentOutputGroup = Rect.Empty;
            RelayoutColumn_ForNewAddedKernel(Utahsystem.RoutableType.Output, outputGroupColumnInfo.StartX, outputGroupColumnInfo.StartY, tempList, ref _extentOutputGroup);
            _newAddedObjects[FlowTypes.OutputGroup] = new List<FlowLazyChannelVM>();
        }

        /// <summary>
        /// Relayout inoutgroup column
        /// </summary>
        private void Relayout_NewAdded_InOutGroupColumn()
        {
            Template.ColumnObjectSizeInfo inoutGroupMixColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOutGroup, Utahsystem.RoutableType.InoutMix);
            Template.ColumnObjectSizeInfo inoutGroupAudioColumnInfo = ActiveTemplate.GetObjectSizeInfo(FlowTypes.InOutGroup, Utahsystem.RoutableType.InoutAudio);

            List<FlowLazyChannelVM> tempMixList = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> tempAudioList = new List<FlowLazyChannelVM>();
            var sortByNameGroups = this._newAddedObjects[FlowTypes.InOutGroup].OrderBy(u => u.Name).ToList();
            // The type order comes from the InOut channel flow type, not InOutGroup. Every type
            // other than InoutMix, including Embedded, lands in the audio group column.
            foreach (var type in FlowFactory.Instance.GetDefaultOrder(FlowTypes.InOut))
            {
                if (type == RoutableType.InoutMix)
                {
                    foreach (var device in sortByNameGroups)
                    {
                        if (device.RoutableType == type)
                        {
                            tempMixList.Add(device);
                        }
                    }
                    continue;
                }
                else
                {
                    foreach (var device in sortByNameGroups)
                    {
                        if (device.RoutableType == type)
                        {
                            tempAudioList.Add(device);
                        }
                    }
                    continue;
                }
            }
            this._extentInOutGroup = Rect.Empty;
            // The field is not cleared between the runs, so here the extent covers both the mix
            // and the audio group columns.
            RelayoutColumn_ForNewAddedKernel(Utahsystem.RoutableType.InoutMix, inoutGroupMixColumnInfo.StartX, inoutGroupMixColumnInfo.StartY, tempMixList,ref _extentInOutGroup);
            RelayoutColumn_ForNewAddedKernel(Utahsystem.RoutableType.InoutAudio, inoutGroupAudioColumnInfo.StartX, inoutGroupAudioColumnInfo.StartY, tempAudioList,ref _extentInOutGroup);
            _newAddedObjects[FlowTypes.InOutGroup] = new List<FlowLazyChannelVM>();
        }
        #endregion  

        #endregion

        #endregion

        #region - Update Item -

        private void UpdateModelPositionForItem(FlowLazyChannelVM item)
        {
            item.UpdateModelPosition();
        }

        private void UpdateThumbnailForMovedItem(FlowLazyChannelVM item)
        {
            // A missing thumbnail means there is nothing to sync. Only an existing thumbnail is
            // moved to the item's new X and Y.
            if (item.Thumbnail != null)
            {
                // Update thumbnail location.
                Canvas.SetLeft(item.Thumbnail, item.X);
                Canvas.SetTop(item.Thumbnail, item.Y);
            }
        }

        /// <summary>
        /// Update position for ChannelVMs and their routes.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="rectangleDragVector"></param>
        internal void MoveItemWithRouteBelong(FlowLazyChannelVM item, Vector rectangleDragVector)
        {
            // Update position for target item.
            item.X += rectangleDragVector.X;
            item.Y += rectangleDragVector.Y;
            // With no visual, only the model coordinates change. The canvas placement is skipped.
            if (item.Visual != null)
            {
                Canvas.SetLeft(item.Visual, item.X);
                Canvas.SetTop(item.Visual, item.Y);
            }

            // Update position for target item's routes.
            foreach (FlowAbstractRouteVM right in item.RightRouteCollection)
            {
                right.UpdateVisual(item, rectangleDragVector);
            }
            foreach (FlowAbstractRouteVM left in item.LeftRouteCollection)
            {
                left.UpdateVisual(item, rectangleDragVector);
            }
            foreach (FlowAbstractRouteVM referent in item.ReferentRouteCollection)
            {
                referent.UpdateVisual(item, rectangleDragVector);
            }
        }
        #endregion

        #region - SuperBox -

        /// <summary>
        /// Calculate the extent size of the channels.
        /// Use in the SuperBox "CalculateVScrollThumbRange"
        /// </summary>
        /// <param name="extentWithoutExpand"></param>
        /// <returns></returns>
        internal Size CalculateExtentSize(ref Size extentWithoutExpand)
        {
            logger.Debug("[LayoutHandling] CalculateExtentSize");
            Size extentSize = new Size(FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE,
                FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE);
            extentWithoutExpand = extentSize;

            // Starts from the stored column rectangles, not from the live items. The result is
            // only as current as the last Init or Relayout pass.
            Rect newAddedExtentSize = this._extentInput;
            //HACK: Added a lot of these to put new added column inside the scroll view
            // ************Everytime new column added*************
            newAddedExtentSize.Union(this._extentInOut);
            newAddedExtentSize.Union(this._extentOutput);
            newAddedExtentSize.Union(this._extentGatingGroup);
            newAddedExtentSize.Union(this._extentInputGroup);
            newAddedExtentSize.Union(this._extentInOutGroup);
            newAddedExtentSize.Union(this._extentOutputGroup);
            //HACK: update new extent snapshot after reload channel
                this.RecalculateOldExtentSize(_flowManager.ActiveResourceAnnotation.AnnotationDetails.Values, ref newAddedExtentSize);
                this.RecalculateOldExtentSize(_flowManager.ActiveResourceAnnotation.AnnotationIcons.Values, ref newAddedExtentSize);

            // Reached when every column and annotation is empty. Both outputs keep the minimum
            // size.
            if (newAddedExtentSize.IsEmpty) // if every object is deleted.
            {
                return extentSize;
            }

            // The right and bottom edges are used, not Width and Height, so any empty space to the
            // left of or above the content is included.
            extentWithoutExpand.Width = newAddedExtentSize.BottomRight.X;
            extentWithoutExpand.Height = newAddedExtentSize.BottomRight.Y;

            extentSize.Width = Math.Max(newAddedExtentSize.BottomRight.X + FlowStyle.EXTENT_SIZE_EXPAND, FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE);
            extentSize.Height = Math.Max(newAddedExtentSize.BottomRight.Y + FlowStyle.EXTENT_SIZE_EXPAND, FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE);
            return extentSize;
        }

        /// <summary>
        /// A variant of the "CalculateExtentSize" function, which mainly is used to re-calculate the
        /// extent size area.
        /// </summary>
        /// <param name="extentWithoutExpand"></param>
        /// <returns></returns>
        internal Size RecalculateExtentSize(ref Size extentWithoutExpand)
        {
            Size extentSize = new Size(FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE,
                FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE);
            extentWithoutExpand = extentSize;

            // Unlike CalculateExtentSize, this reads the live boundary of the channels,
            // annotations and routes, so it reflects items moved after the last relayout.
            Rect newAddedExtentSize = GetBoundary();

            if (newAddedExtentSize.IsEmpty) // if every object is deleted.
            {
                return extentSize;
            }

            extentWithoutExpand.Width = newAddedExtentSize.BottomRight.X;
            extentWithoutExpand.Height = newAddedExtentSize.BottomRight.Y;

            extentSize.Width = Math.Max(newAddedExtentSize.BottomRight.X + FlowStyle.EXTENT_SIZE_EXPAND, FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE);
            extentSize.Height = Math.Max(newAddedExtentSize.BottomRight.Y + FlowStyle.EXTENT_SIZE_EXPAND, FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE);
            return extentSize;
        }
        internal void RecalulateOldExtentSize()
        {
            // Replaces the Init-time snapshot with the current boundary, so StartYForNextRegion
            // starts below everything drawn now.
            this._oldExtend = this.GetBoundary();
        }
        private void RecalculateOldExtentSize(IEnumerable<IFlowItemVM> sourceList, ref Rect extentSize)
        {
            logger.Debug("[LayoutHandling] RecalculateOldExtentSize");

            foreach (IFlowItemVM item in sourceList)
            {
                // A zero-size rectangle is replaced instead of unioned, because a union with a
                // zero rectangle at the origin would stretch the extent to include the point
                // (0,0).
                if (extentSize.Width == 0 && extentSize.Height == 0)
                {
                    extentSize = item.Bounds;
                }
                else
                {
                    extentSize.Union(item.Bounds);
                }
            }
        }

        public double StartYForNextRegion()
        {
            // With nothing drawn yet, the next region starts at the top.
            if (this._oldExtend == Rect.Empty)
            {
                return 0;
            }
            else
            {
                // The next region starts 20 below the bottom of the snapshot. Example: with Y 100
                // and Height 400, it returns 520.
                return this._oldExtend.Y + this._oldExtend.Height + 20;
            }
        }

        internal bool CheckDefaultLayoutState(bool detaultState)
        {
            // The default layout state holds only when the caller's flag is set and nothing is
            // selected: no channels, no groups and no gating groups.
            if (!detaultState
                || this._flowManager.SelectedChannels.Count > 0
                || this._flowManager.SelectedGroups.Count > 0
                || this._flowManager.SelectedGatingGroups.Count > 0)
            {
                return false;
            }
            return true;
        }

        internal Rect GetBoundary()
        {
            Rect bound = this._flowManager.ActiveResourceChannel.GetBoundary();
            bound.Union(this._flowManager.ActiveResourceAnnotation.GetBoundary());
            bound.Union(this._flowManager.ActiveRouteComposite.GetBoundary());
            return bound;
        }
        #endregion
        #region - Whitepage -
        /// <summary>
        /// A white page means no channels or groups and no annotations are left. Routes are not
        /// checked here.
        /// </summary>
        internal bool CheckWhitePage()
        {
            if (this._flowManager.ActiveResourceChannel.CheckNoneChannelGroup()
                && this._flowManager.ActiveResourceAnnotation.CheckNoneAnnotation())
            {
                return true;
            }
            return false;
        }

        internal void SetWhitePage()
        {
            this._flowManager.Parent.ExtentWidth = FlowStyle.WHITE_PAGE_EXTENT_MAIN_CONTENT_SIZE;
            this._flowManager.Parent.ExtentHeight = FlowStyle.WHITE_PAGE_EXTENT_MAIN_CONTENT_SIZE;
        }
        #endregion
        /// <summary>
        /// Check if the point is at the default position or not
        /// </summary>
        /// <param name="currentPoint"></param>
        /// <returns></returns>
        private bool IsDefaultPosition(Point currentPoint)
        {
            // Exact double equality against the marker value. Only X decides, and any other X,
            // even nearly equal, counts as a stored position.
            if (currentPoint.X == FlowStyle.CHANNEL_DEFAULT_POSITION)
            {
                return true;
            }
            return false;
        }
    }
}
