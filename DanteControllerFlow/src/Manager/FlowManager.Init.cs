/*
 * Builds the contents of a flow canvas from a tree of devices and channels, and recomputes its
 * layout when things change. Channel nodes become numbered logical input and output components,
 * and each canvas column is filled on a worker task through `_layoutHandling`. Every column load
 * ends in `CheckCountLoadingPage`, which advances the shared `_countLoadingDone` counter. At seven
 * the counter sizes the canvas extent and builds the internal routes; at eight it adds external
 * routes and annotations, checks the layout and signals completion. The other members re-layout
 * the canvas, build reference routes and draw virtual lines; all of them publish results only when
 * `Parent` is set.
 */
namespace DanteControllerFlow.Manager
{
    using ChannelViewModel;
    using static Common.Utahsystem;
    using DanteController.Common.Controls.DanteTree;
    using BelveZa.ObjectModel;
    using DanteControllerFlow.Resource;
    using Enumerations;
    using Model;
    using RoomRWrappers;
    using System;
    using static DanteControllerFlow.Container.CustomCanvas;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class FlowManager
    {
        #region Re-layout
        /// <summary>
        /// Picks the first layout action that applies: a white page, then a full reset for the
        /// default template, then a reset for newly added items, and otherwise just a resize of the
        /// extent.
        /// </summary>
        internal void CheckLayout()
        {
            logger.Debug("[FlowManager] CheckLayout");
            if (_layoutHandling.CheckWhitePage())
            {
                _layoutHandling.SetWhitePage();
                return;
            }

            if (_flowViewData.IsUsedDefaultTemplate)
            {
                _parent.ResetLayout(false);
                return;
            }
            // Any single non-empty list of new objects is enough to trigger the partial reset;
            // empty lists are skipped.
            foreach (var list in _layoutHandling.NewAddedObjects.Values)
            {
                if (list.Count > 0)
                {
                    _parent.ResetLayoutForNewAddedItem();
                    return;
                }
            }

            var sizeTemp = new Size();
            // `sizeTemp` is passed by reference and may be filled by the call, but only the
            // returned size is used here.
            var sizeRecalculate = _layoutHandling.RecalculateExtentSize(ref sizeTemp);

            //remove airspace issue 
            Parent.ExtentWidth = sizeRecalculate.Width;
            Parent.ExtentHeight = sizeRecalculate.Height;

            // Keeps the scroll offset inside the new extent. For example, with an extent width of
            // 2000 and an offset of 2100, the offset becomes 2000 minus
            // `MIN_EXTENT_MAIN_CONTENT_SIZE`. An offset below the extent is left alone.
            if (Parent.ContentOffsetX >= sizeRecalculate.Width)
            {
                Parent.ContentOffsetX = sizeRecalculate.Width - FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
            }

            if (Parent.ContentOffsetY >= sizeRecalculate.Height)
            {
                Parent.ContentOffsetY = sizeRecalculate.Height - FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
            }
        }
        #endregion

        /// <summary>
        /// Flattens the device tree into one input list and one output list that share a single
        /// running index, and records which tree node each index came from.
        /// </summary>
        private void InitDataModel()
        {
            logger.Debug("[FlowManager] InitDataModel");
            var inputs = new List<LogicalComponent>();
            var outputs = new List<LogicalComponent>();

            var inputGroups = new List<ComponentGroup>();
            var outputGroups = new List<ComponentGroup>();
            // The index starts at 1. Each component gets the current index as its first argument,
            // and then the index is incremented. As a result, the label and the last argument
            // carry the next value: the first Tx node gets id 1, the label "danteReceiver 2" and 2
            // as its last argument.
            uint index = 1;

            foreach (DanteTreeModel deviceNode in TreeCollection)
            {
                foreach (DanteTreeModel channelNode in deviceNode.Children)
                {
                    // Nodes of type `TreeChannel` are skipped, and only direct children of each
                    // device are visited. Every other non-Tx type falls through to the output
                    // branch.
                    if (channelNode.Type == DanteTreeItemType.TreeChannel) continue;

                    if (channelNode.Type == DanteTreeItemType.Tx)
                    {
                        // The tree node is keyed by the index before it is incremented, so this
                        // key equals the component's first argument. `Add` throws if the key is
                        // already present.
                        _inputDanteTreeModel.Add(index, channelNode);
                        var inputChannel = new LogicalComponent(index++, channelNode.Name, String.Format("danteReceiver {0}", index), LogicalComponentType.DanteNetworkAudioIn, index);
                        inputs.Add(inputChannel);
                    }
                    else
                    {
                        _outputDanteTreeModel.Add(index, channelNode);
                        var outputChannel = new LogicalComponent(index++, channelNode.Name, String.Format("danteTransmitter {0}", index), LogicalComponentType.DanteNetworkAudioOut, index);
                        outputs.Add(outputChannel);
                    }
                }
            }
            // `Dictionary.Add` throws if `MICIN` or `SPEAKEROUT` is already a key, so these models
            // must not already hold these entries when this runs.
            _inputDataModel.Add(RoutableType.MICIN, inputs);
            _outputDataModel.Add(RoutableType.SPEAKEROUT, outputs);
        }

        #region Add new device into Canvas
        /// <summary>
        /// Non-device nodes are ignored. Channels are taken both from `TreeChannel` children, one
        /// level down, and from direct Tx or other children. The numbering continues on the shared
        /// `_index` field, so ids keep increasing across devices.
        /// </summary>
        public async Task AddDeviceToFlowView(DanteTreeModel deviceNode)
        {
            if (deviceNode.Type != DanteTreeItemType.Device)
            {
                logger.Debug("Node is not device node, skip");
                return;
            }

            var inputs = new List<LogicalComponent>();
            var outputs = new List<LogicalComponent>();

            foreach (DanteTreeModel node in deviceNode.Children)
            {
                switch (node.Type)
                {
                    case DanteTreeItemType.TreeChannel:
                        // Inside a `TreeChannel`, a Tx child becomes an input and any other child
                        // becomes an output, the same rule the outer switch applies.
                        foreach (DanteTreeModel channel in node.Children)
                        {
                            if (channel.Type == DanteTreeItemType.Tx)
                            {
                                var inputChannel = new LogicalComponent(_index++, channel.Name, String.Format("danteReceiver {0}", _index), LogicalComponentType.DanteNetworkAudioIn, _index);
                                inputs.Add(inputChannel);
                            }
                            else
                            {
                                var outputChannel = new LogicalComponent(_index++, channel.Name, String.Format("danteTransmitter {0}", _index), LogicalComponentType.DanteNetworkAudioOut, _index);
                                outputs.Add(outputChannel);
                            }
                        }
                        break;
                    case DanteTreeItemType.Tx:
                        {
                            var inputChannel = new LogicalComponent(_index++, node.Name, String.Format("danteReceiver {0}", _index), LogicalComponentType.DanteNetworkAudioIn, _index);
                            inputs.Add(inputChannel);
                            break;
                        }
                    // Every type except `TreeChannel` and Tx lands here and is treated as an
                    // output.
                    default:
                        {
                            var outputChannel = new LogicalComponent(_index++, node.Name, String.Format("danteTransmitter {0}", _index), LogicalComponentType.DanteNetworkAudioOut, _index);
                            outputs.Add(outputChannel);
                            break;
                        }
                }
            }
            // The columns are awaited one after the other, so the input step, including its
            // loading-counter increment, finishes before the output step starts.
            await AddInputColumn(inputs);
            await AddOutputColumn(outputs);
        }

        private async Task AddInputColumn(List<LogicalComponent> input)
        {
            logger.Debug("[FlowManager] AddInputColumn");
            var inputDataModel = new Dictionary<RoutableType, List<LogicalComponent>>();
            inputDataModel.Add(RoutableType.MICIN, input);
            var inputColumnCanvas = new FlowObservableCollection<IFlowItemVM>();

            // Awaiting an empty task makes the method yield once before the code below runs.
            await Task.Run(() => { });

            try
            {
                // Runs only when `Parent` is set. Either way, exceptions here are logged and not
                // rethrown.
                if (IsIllegalThread())
                {
                    if (inputColumnCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.InputColumn);
                        Parent.InputColumn = inputColumnCanvas;
                    }
                    // This also advances `_countLoadingDone`, so it counts toward the same
                    // thresholds as the initial column loads.
                    CheckCountLoadingPage();
                }
            }
            catch (Exception e)
            {
                logger.Debug("[FlowManager][InitInputColumn] " + e.Message);
            }
        }

        private async Task AddOutputColumn(List<LogicalComponent> output)
        {
            logger.Debug("[FlowManager] AddOutputColumn");
            var outputDataModel = new Dictionary<RoutableType, List<LogicalComponent>>();
            outputDataModel.Add(RoutableType.SPEAKEROUT, output);
            var outputColumnCanvas = new FlowObservableCollection<IFlowItemVM>();
            await Task.Run(() => { });
            try
            {
                if (IsIllegalThread())
                {
                    if (outputColumnCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.OutputColumn);
                        Parent.OutputColumn = outputColumnCanvas;
                    }
                    // Adds one step to the shared loading counter, just as the input column does.
                    CheckCountLoadingPage();
                }
            }
            catch (Exception e)
            {
                logger.Debug("[FlowManager][InitInputColumn] " + e.Message);
            }
        }
        #endregion

        #region Init Logical List
        /// <summary>
        /// Linear search that stops at the first group whose ID matches. An empty sequence returns
        /// false.
        /// </summary>
        private bool IsContaining(IEnumerable<ComponentGroup> listCG, uint id)
        {
            foreach (var cg in listCG)
            {
                if (cg.ID == id)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Runs once per finished loading step and drives the rest of the start-up sequence from
        /// the shared counter. Nothing happens unless `Parent` is set, and in that case the counter
        /// is not advanced either.
        /// </summary>
        private void CheckCountLoadingPage()
        {
            logger.Debug("[FlowManager][CheckCountLoadingPage] _countLoadingDone = " + _countLoadingDone.ToString());
            if (IsIllegalThread())
            {
                _countLoadingDone++;
                // Seven matches the seven `Init…Column` methods in this file, each of which calls
                // this method once when it finishes.
                if (7 == _countLoadingDone)
                {
                    var sizeTemp = new Size();
                    var sizeCalculate = _layoutHandling.CalculateExtentSize(ref sizeTemp);

                    // The calculated size is adopted when the stored extent is below the minimum
                    // in either dimension, or when `sizeTemp` exceeds it. For example, with a
                    // stored extent of 3000×2000 and a `sizeTemp` of 3200×1500, the width exceeds
                    // it, so the calculated size replaces the stored one.
                    if (_flowViewData.FlowCanvasExtentWidth < FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE ||
                        _flowViewData.FlowCanvasExtentHeight < FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE ||
                        (sizeTemp.Width > _flowViewData.FlowCanvasExtentWidth || sizeTemp.Height > _flowViewData.FlowCanvasExtentHeight))
                    {
                        // The adopted size is written back to `_flowViewData`, so later checks
                        // compare against it.
                        _flowViewData.FlowCanvasExtentWidth = sizeCalculate.Width;
                        _flowViewData.FlowCanvasExtentHeight = sizeCalculate.Height;

                        //remove airspace issue 
                        Parent.ExtentWidth = sizeCalculate.Width;
                        Parent.ExtentHeight = sizeCalculate.Height;
                    }
                    else
                    {
                        //remove airspace issue 
                        Parent.ExtentWidth = _flowViewData.FlowCanvasExtentWidth;
                        Parent.ExtentHeight = _flowViewData.FlowCanvasExtentHeight;
                    }
                    // `InitRouteInternal` calls this method again from `InitRouteChannel`, and
                    // that nested call is the one that takes the count to 8.
                    InitRouteInternal();
                }
                else
                {
                    // Reached from inside `InitRouteInternal`, after the channel routes and before
                    // the group-member routes. The later call from `InitRouteGroupMember` takes
                    // the count to 9, which matches neither branch.
                    if (8 == _countLoadingDone)
                    {
                        InitRouteExternel();
                        InitAnnotation();
                        // `CheckLayout` runs after the routes and annotations exist, and before
                        // the view is fitted and the Done event is raised.
                        CheckLayout();
                        // Container center first group
                        Parent.FitToPageOnStart(null, null);
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.Done);
                    }
                }
            }
        }

        public void RaiseEventOnAllChannelsLoaded()
        {
            // The null check covers the case where nothing is subscribed.
            if (OnAllChannelsLoaded != null)
            {
                OnAllChannelsLoaded();
            }
        }

        /// <summary>
        /// `async void`, so callers cannot await it. Completion is reported only through
        /// `CheckCountLoadingPage`.
        /// </summary>
        private async void InitGatingGroupColumn()
        {
            logger.Debug("[FlowManager] InitGatingGroupColumn");
            var gatingGroupColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();

            await Task.Run(() =>
            {
                try
                {
                    // Exceptions thrown while building the column on the worker are swallowed. The
                    // method then continues with whatever the collection holds, possibly nothing.
                    _layoutHandling.InitGatingGroupColumn(gatingGroupColumnSourceCanvas, _gatingGroupDataModel);
                }
                catch (Exception) { }
            });

            try
            {
                if (IsIllegalThread())
                {
                    // An empty column is not assigned to `Parent`, but the step still counts
                    // toward the loading total.
                    if (gatingGroupColumnSourceCanvas.Count > 0)
                    {
                        // The loading event for this column is raised before the column is
                        // assigned.
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.GatingGroupColumn);
                        Parent.GatingGroupColumn = gatingGroupColumnSourceCanvas;
                    }

                    // The group data model is dropped once it has been consumed. The plain input,
                    // output and InOut column methods keep their models.
                    _gatingGroupDataModel = null;
                    CheckCountLoadingPage();
                }
            }
            catch (Exception e)
            {
                logger.Debug("[FlowManager][InitGatingGroupColumn] " + e.Message);
            }
        }

        private async void InitInputGroupColumn()
        {
            logger.Debug("[FlowManager] InitInputGroupColumn");
            var inputGroupColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();
            await Task.Run(() =>
            {
                try
                {
                    // Same pattern as the gating-group column: the collection is built off-thread
                    // and errors are swallowed.
                    _layoutHandling.InitInputGroupColumn(inputGroupColumnSourceCanvas, _inputGroupDataModel);
                }
                catch (Exception) { }
            });

            try
            {
                if (IsIllegalThread())
                {
                    if (inputGroupColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.InputGroupColumn);
                        Parent.InputGroupColumn = inputGroupColumnSourceCanvas;
                    }

                    // Cleared after use, like the gating-group model.
                    _inputGroupDataModel = null;
                    CheckCountLoadingPage();
                }
            }
            catch (Exception e)
            {
                logger.Debug("[FlowManager][InitInputGroupColumn] " + e.Message);
            }
        }

        private async void InitOutputGroupColumn()
        {
            logger.Debug("[FlowManager] InitOutputGroupColumn");
            var outputGroupColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();
            await Task.Run(() =>
            {
                try
                {
                    // Same pattern as the other group columns: the collection is built on a worker
                    // and errors are swallowed.
                    _layoutHandling.InitOutputGroupColumn(outputGroupColumnSourceCanvas, _outputGroupDataModel);
                }
                catch (Exception) { }
            });
            try
            {
                if (IsIllegalThread())
                {
                    if (outputGroupColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.OutputGroupColumn);
                        Parent.OutputGroupColumn = outputGroupColumnSourceCanvas;
                    }

                    // Cleared after use, like the other group models.
                    _outputGroupDataModel = null;
                    CheckCountLoadingPage();
                }
            }
            catch (Exception e)
            {
                logger.Debug("[FlowManager][InitOutputGroupColumn] " + e.Message);
            }
        }

        private async void InitInOutGroupColumn()
        {
            logger.Debug("[FlowManager] InitInOutGroupColumn");
            var inOutGroupColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();

            await Task.Run(() =>
            {
                try
                {
                    // Same pattern as the other group columns: the collection is built on a worker
                    // and errors are swallowed.
                    _layoutHandling.InitInOutGroupColumn(inOutGroupColumnSourceCanvas, _inOutGroupDataModel);
                }
                catch (Exception) { }
            });

            try
            {
                if (IsIllegalThread())
                {
                    if (inOutGroupColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.InOutGroupColumn);
                        Parent.InOutGroupColumn = inOutGroupColumnSourceCanvas;
                    }

                    // Cleared after use, like the other group models.
                    _inOutGroupDataModel = null;
                    CheckCountLoadingPage();
                }
            }
            catch (Exception e)
            {
                logger.Debug("[FlowManager][InitInOutGroupColumn] " + e.Message);
            }
        }

        private async void InitInputColumn()
        {
            logger.Debug("[FlowManager] InitInputColumn");
            var inputColumnCanvas = new FlowObservableCollection<IFlowItemVM>();
            await Task.Run(() =>
            {
                try
                {
                    // Also passes the index-to-tree-node map built by `InitDataModel`, so each
                    // input item can be tied back to its tree node.
                    _layoutHandling.InitInputColumn(inputColumnCanvas, _inputDataModel, _inputDanteTreeModel);
                }
                catch (Exception) { }
            });

            try
            {
                if (IsIllegalThread())
                {
                    if (inputColumnCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.InputColumn);
                        Parent.InputColumn = inputColumnCanvas;
                    }
                    // Unlike the group columns, `_inputDataModel` is not cleared here.
                    CheckCountLoadingPage();
                }
            }
            catch (Exception e)
            {
                logger.Debug("[FlowManager][InitInputColumn] " + e.Message);
            }
        }

        private async void InitOutputColumn()
        {
            logger.Debug("[FlowManager] InitOutputColumn");
            var outputColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();
            await Task.Run(() =>
            {
                try
                {
                    // Passes the output index-to-tree-node map that was filled alongside
                    // `_outputDataModel`.
                    _layoutHandling.InitOutputColumn(outputColumnSourceCanvas, _outputDataModel, _outputDanteTreeModel);
                }
                catch (Exception) { }
            });

            try
            {
                if (IsIllegalThread())
                {
                    if (outputColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.OutputColumn);
                        Parent.OutputColumn = outputColumnSourceCanvas;
                    }
                    // `_outputDataModel` is kept after this step.
                    CheckCountLoadingPage();
                }
            }
            catch (Exception e)
            {
                logger.Debug("[FlowManager][InitOutputColumn] " + e.Message);
            }
        }

        private async void InitInOutColumn()
        {
            logger.Debug("[FlowManager] InitInOutColumn");
            var inOutColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();

            await Task.Run(() =>
            {
                try
                {
                    // The InOut column takes only its data model, with no tree map.
                    _layoutHandling.InitInOutColumn(inOutColumnSourceCanvas, _inOutDataModel);
                }
                catch (Exception) { }
            });

            try
            {
                if (IsIllegalThread())
                {
                    if (inOutColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.InOutColumn);
                        Parent.InOutColumn = inOutColumnSourceCanvas;
                    }

                    // This is one of the seven steps that must finish before the count reaches 7.
                    CheckCountLoadingPage();
                }
            }
            catch (Exception e)
            {
                logger.Debug("[FlowManager][InitInOutColumn] " + e.Message);
            }
        }

        // Init internal routes
        private void InitRouteInternal()
        {
            // Channel routes are built before group-member routes. The channel step's call to
            // `CheckCountLoadingPage` triggers the count-8 work before `InitRouteGroupMember`
            // runs.
            logger.Debug("FlowManager-InitRouteInternal");
            InitRouteChannel();

            InitRouteGroupMember();
        }

        private void InitRouteChannel()
        {
            logger.Debug("[FlowManager] InitRouteChannel");
            try
            {
                if (IsIllegalThread())
                {
                    var list = new FlowObservableCollection<IFlowItemVM>();

                    // Each route built from `_crosspoints` is always stored in `RouteChannel`.
                    // Only the ones that pass the filter are added to `list`, which becomes the
                    // visible layer.
                    foreach (var item in _routeComposite.InitRoutesForChannels(this._crosspoints))
                    {
                        _routeComposite.RouteChannel.Add(item);
                        _routeComposite.CheckAddingWithFilterInternalRouteChannel(list, item);
                    }

                    if (list.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteChannel);
                        Parent.RouteChannel = list;
                    }

                    // If anything above throws, this call is skipped: the counter stays at 7 and
                    // the count-8 work never runs.
                    CheckCountLoadingPage();
                }
            }
            catch (Exception e) { logger.Debug("[FlowManager][InitRouteChannel] " + e.Message); }
        }

        private void InitRouteGroupMember()
        {
            logger.Debug("[FlowManager] InitRouteGroupMember");
            try
            {
                if (IsIllegalThread())
                {
                    var list = new FlowObservableCollection<IFlowItemVM>();
                    var listRef = new FlowObservableCollection<IFlowItemVM>();

                    // Group routes are collected in this order: gating, input, output, then InOut
                    // groups. Each one is stored in the source, and the filtered ones are added to
                    // the shared `list`.
                    foreach (var item in _routeComposite.InitRoutesForGroups(_resourceChannel.GatingGroups.Values))
                    {
                        _routeComposite.AddRouteGroupMemberToSrouce(item);
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(list, item);
                    }

                    foreach (var item in _routeComposite.InitRoutesForGroups(_resourceChannel.InputGroups.Values))
                    {
                        _routeComposite.AddRouteGroupMemberToSrouce(item);
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(list, item);
                    }

                    foreach (var item in _routeComposite.InitRoutesForGroups(_resourceChannel.OutputGroups.Values))
                    {
                        _routeComposite.AddRouteGroupMemberToSrouce(item);
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(list, item);
                    }

                    foreach (var item in _routeComposite.InitRoutesForGroups(_resourceChannel.InOutGroups.Values))
                    {
                        _routeComposite.AddRouteGroupMemberToSrouce(item);
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(list, item);
                    }

                    // The reference routes go into a separate collection, which is published as
                    // its own `RefRoute` layer.
                    InitRefRoute(listRef);

                    if (list.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteGroupMember);
                        Parent.RouteGroupMember = list;
                    }

                    if (listRef.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RefRoute);
                        Parent.RefRoute = listRef;
                    }

                    CheckCountLoadingPage();
                }
            }
            catch (Exception e) { logger.Debug("[FlowManager][InitRouteGroupMember] " + e.Message); }
        }

        /// <summary>
        /// There is no try block here, so an exception propagates to `CheckCountLoadingPage` and
        /// skips the annotation, layout and completion steps after it.
        /// </summary>
        private void InitRouteExternel()
        {
            logger.Debug("[FlowManager] InitRouteExternel");

            if (IsIllegalThread())
            {
                var listRouteGroup = new FlowObservableCollection<IFlowItemVM>();
                var listRouteChannel = new FlowObservableCollection<IFlowItemVM>();

                // `InitRouteExternal` returns two sets of new routes: group-to-channel and
                // group-to-group. Each route is stored in its source and then filtered into a
                // visible list.
                var temp = this._routeComposite.InitRouteExternal();

                foreach (var item in temp.NewRouteGroupChannels)
                {
                    _routeComposite.RouteGroupChannel.Add(item);
                    _routeComposite.CheckAddingWithFilterExternalRouteGroupChannel(listRouteChannel, item);
                }

                foreach (var item in temp.NewRouteGroupGroups)
                {
                    _routeComposite.RouteGroupGroup.Add(item);
                    _routeComposite.CheckAddingWithFilterExternalRouteGroupGroup(listRouteGroup, item);
                }

                if (listRouteChannel.Count > 0)
                {
                    Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteGroupChannel);
                    Parent.RouteGroupChannel = listRouteChannel;
                }

                if (listRouteGroup.Count > 0)
                {
                    Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteGroupGroup);
                    Parent.RouteGroupGroup = listRouteGroup;
                }
            }
        }



        private void InitAnnotation()
        {
            logger.Debug("[FlowManager] InitAnnotation");
            if (IsIllegalThread())
            {
                var annIconSource = new FlowObservableCollection<IFlowItemVM>();
                var annDetailSource = new FlowObservableCollection<IFlowItemVM>();

                // The annotations are initialised first, and the filter then splits them into icon
                // items and detail items.
                _resourceAnnotation.InitAnnotation();
                _resourceAnnotation.CheckAddingWithFilterAnnotation(annIconSource, annDetailSource);

                if (annIconSource.Count > 0)
                {
                    Parent.RaiseEventLoaddingPage(LoadingTypeProperties.AnnotationIcon);
                    Parent.AnnotationIcon = annIconSource;
                }

                if (annDetailSource.Count > 0)
                {
                    Parent.RaiseEventLoaddingPage(LoadingTypeProperties.AnnotationDetail);
                    Parent.AnnotationDetail = annDetailSource;
                }
            }
        }

        /// <summary>
        /// For each output of a reference type, maps every referenced mic ID to its owning outputs,
        /// with a connector and reference properties for each, then builds one reference route per
        /// mic ID.
        /// </summary>
        internal void InitRefRoute(FlowObservableCollection<IFlowItemVM> sourceCanvas)
        {
            if (IsIllegalThread())
            {
                // Collects precalculated outputRefID to check adding
                // Dictionary<OutputRefID, Dictionary<OutputID, OutputRefProp>> 
                var outputRefIDs = new Dictionary<uint, Dictionary<uint, WOutputReferenceProps>>();

                // The key is the pair (mic ID, output ID), so the same mic referenced by two
                // outputs can carry a different connector for each.
                var outputRefToConnector = new Dictionary<Tuple<uint, uint>, ConnectorType>();
                foreach (var refOutPut in this._resourceChannel.Outputs.Values)
                {
                    // Only outputs whose routable type the factory reports as a reference type are
                    // scanned; all other outputs are skipped.
                    if (FlowFactory.Instance.IsOutputReferentType(refOutPut.RoutableType))
                    {
                        // Output as Ref points to different items
                        var outputRefProps = this._activeConfig.GetOutputRefPropObjsByOutputLocationID(refOutPut.LocationID);
                        // The index advances only for refs that are not reference-based. For refs
                        // [ReferenceBased, Custom, Custom], the connectors are vertical,
                        // `GetCustomConnectorType(0)` and `GetCustomConnectorType(1)`. The count
                        // restarts for each output.
                        var index = 0;
                        foreach (var outputRef in outputRefProps)
                        {
                            ConnectorType type = ConnectorType.None;
                            // Check for custom connector of output ref
                            if (outputRef.OutputRefType == OutputRefType.OutputRefType_ReferenceBased)
                            {
                                type = ConnectorType.OutputDefaultVerticalConnector;
                            }
                            else
                            {
                                type = GetCustomConnectorType(index);
                                ++index;
                            }
                            // Precalculated refs
                            foreach (var id in outputRef.GetMicRefList())
                            {
                                // A mic ID referenced by several outputs keeps one entry per output.
                                outputRefToConnector[Tuple.Create(id, refOutPut.Id)] = type;
                                // If the same output lists a mic ID in two refs, both maps are
                                // overwritten together, so the last ref wins consistently in each.
                                Dictionary<uint, WOutputReferenceProps> owners;
                                if (!outputRefIDs.TryGetValue(id, out owners))
                                {
                                    owners = new Dictionary<uint, WOutputReferenceProps>();
                                    outputRefIDs.Add(id, owners);
                                }
                                // For example, mic 5 referenced by outputs 10 and 11 produces
                                // `outputRefIDs[5] = {10: propsA, 11: propsB}`, which becomes two
                                // routes.
                                owners[refOutPut.Id] = outputRef;
                            }
                        }
                    }
                }

                // Init output ref
                foreach (var refPoint in outputRefIDs)
                {
                    foreach (var outRefProp in refPoint.Value)
                    {
                        // This lookup always finds its key, because every (mic, output) pair in
                        // `outputRefIDs` was written to `outputRefToConnector` in the same loop.
                        _routeComposite.InitRouteRef(sourceCanvas, refPoint.Key, outRefProp.Key, outRefProp.Value.Name, outputRefToConnector[Tuple.Create(refPoint.Key, outRefProp.Key)]);
                    }
                }
            }
        }

        private bool IsIllegalThread()
        {
            // Returns true whenever `Parent` is set; every publishing step above depends on this.
            return Parent != null;
        }
        #endregion

        internal Rect GetBoundary()
        {
            return _layoutHandling.GetBoundary();
        }

        internal void ReLayout(bool needToResetStartPoint)
        {
            // Marks the default template as in use, which makes later `CheckLayout` and
            // `CheckLayoutAfterDelete` calls take the full-reset path.
            _flowViewData.IsUsedDefaultTemplate = true;
            // Rebuilds the template from all seven collections. The template must be rebuilt
            // before `Relayout`, which lays items out against it.
            ActiveTemplate.ResetTemplate(_resourceChannel.GatingGroups.Values,
                    _resourceChannel.InputGroups.Values,
                    _resourceChannel.Inputs.Values,
                    _resourceChannel.InOutGroups.Values,
                    _resourceChannel.INOUT.Values,
                    _resourceChannel.OutputGroups.Values,
                    _resourceChannel.Outputs.Values,
                    needToResetStartPoint);

            _layoutHandling.Relayout();
            UpdateVirtualLineAnnotationHighlight();
            ExtendContent();
        }

        internal void ReLayout_NewAddedKernel()
        {
            // Only the newly added objects are placed, starting at the Y position after the
            // existing regions; the rest of the layout is untouched.
            ActiveTemplate.BuildTemplate_For_NewAddedKernel(this._resourceChannel, this._layoutHandling.StartYForNextRegion());
            this._layoutHandling.RelayoutNewAddedObjects();
            ExtendContent();
        }

        private void CheckLayoutAfterDelete()
        {
            // A reset happens only when the template reports a change after the delete and the
            // default template is in use. In that case it is a full reset with `false`.
            if (ActiveTemplate.UpdateColumnOrderListStatusAfterDelete(_resourceChannel))
            {
                if (_flowViewData.IsUsedDefaultTemplate)
                {
                    _parent.ResetLayout(false);
                }
            }
        }
        #region Virtual Link
        /// <summary>
        /// Creates virtual lines when point to a connector is two-side-point and not connected yet
        /// </summary>
        /// <param name="currentPoint">current point</param>
        /// <param name="virtualLineCanvas">current content</param>
        internal void CreateVirtualChannelLines(Point currentPoint, Canvas virtualLineCanvas, bool isUsingLeftConnector)
        {
            // Draws lines for the selected channels first and then for the selected groups, with
            // the same point, canvas and connector side.
            CreateVirtualChannelLines(currentPoint, virtualLineCanvas, _selectedChannels.Values, isUsingLeftConnector);
            CreateVirtualChannelLines(currentPoint, virtualLineCanvas, _selectedGroups.Values, isUsingLeftConnector);
        }
        #endregion
    }
}
