/*
 * Builds the flow view in stages and checks whether objects on it overlap. InitDataModel sorts the
 * room's groups and components into dictionaries keyed by RoutableType. Seven column methods each
 * turn one dictionary into view models on a worker thread, publish the result to Parent on the
 * calling thread, and advance a shared counter through CheckCountLoadingPage. At the seventh call
 * the canvas extent is fixed and internal routes start. Those two route methods bring the counter
 * to nine, which triggers external routes, annotations, ghosted objects and the final layout
 * check. A missed call stops the sequence at its current step.
 */
namespace BelveZa.Manager
{
    #region namespace
    // system
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Threading.Tasks;

    // using Wrapper
    using Model;
    using static Common.Utahsystem;
    using HDLModelWrappers;

    using BelveZa.Enumerations;
    using static BelveZa.Container.CustomCanvas;
    using BelveZa.ChannelViewModel;
    using BelveZa.ObjectModel;
    using BelveZa.Resource;

    using HDLCommMgr;

    #endregion namespace

    public partial class FlowManager : ICheckCollisionRect, ILayoutHandling
    {
        #region private valiables

        /// <summary>
        /// Reports whether candidateRect touches any positioned device resource other than the
        /// candidate itself. Each resource's rectangle comes from its stored point and the bound
        /// size of its RoutableType, widened by GetSizeMarginOfObject. The scan stops at the first
        /// hit, so the return value says nothing about how many objects overlap.
        /// </summary>
        private bool IsOverlappedOnTheCollection(uint candidateId, Rect candidateRect,
            Dictionary<RoutableType, List<DeviceResource>> dataModel, Dictionary<uint, Point> flowPositions, FlowTypes flowtype)
        {
            foreach (KeyValuePair<RoutableType, List<DeviceResource>> pair in dataModel)
            {
                RoutableType type = pair.Key;
                // The size info depends only on the flow type and the key, so it is looked up once
                // per dictionary entry, not once per resource.
                Template.ColumnObjectSizeInfo sizeInfo = ActiveTemplate.GetObjectSizeInfo(flowtype, type);
                foreach (DeviceResource resource in pair.Value)
                {
                    // Skipping the candidate's own ID stops it from colliding with its old
                    // position. A resource with no entry in flowPositions has not been placed yet
                    // and cannot block anything.
                    if (candidateId != resource.ID && flowPositions.ContainsKey(resource.ID))
                    {
                        Point point = flowPositions[resource.ID];

                        Rect rectResource = ActiveTemplate.GetSizeMarginOfObject(point.X, point.Y,
                            sizeInfo.BoundSize.Width, sizeInfo.BoundSize.Height);
                        // WPF's IntersectsWith includes the edges, so rectangles that only share a
                        // border count as overlapping. An empty rectangle on either side gives
                        // false.
                        if (candidateRect.IntersectsWith(rectResource))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Works like the DeviceResource overload but over logical components. It uses the same
        /// margin rule and stops at the first hit, so both kinds of column are tested for
        /// collisions in the same way.
        /// </summary>
        private bool IsOverlappedOnTheCollection(uint candidateId, Rect candidateRect,
            Dictionary<RoutableType, List<LogicalComponent>> dataModel, Dictionary<uint, Point> flowPositions, FlowTypes flowtype)
        {
            foreach (KeyValuePair<RoutableType, List<LogicalComponent>> pair in dataModel)
            {
                RoutableType type = pair.Key;
                Template.ColumnObjectSizeInfo sizeInfo = ActiveTemplate.GetObjectSizeInfo(flowtype, type);
                foreach (LogicalComponent resource in pair.Value)
                {
                    if (candidateId != resource.ID && flowPositions.ContainsKey(resource.ID))
                    {
                        Point point = flowPositions[resource.ID];

                        Rect rectResource = ActiveTemplate.GetSizeMarginOfObject
                            (point.X, point.Y, sizeInfo.BoundSize.Width, sizeInfo.BoundSize.Height);
                        if (candidateRect.IntersectsWith(rectResource))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion private valiables

        #region ILayoutHandling

        /// <summary>
        /// Chooses the cheapest layout repair that fits the current state, in order of priority. A
        /// white page is handled first. Then the default template forces a full reset. Then any
        /// newly added object forces a reset for new items. Only when none of these apply are the
        /// extent and scroll offsets adjusted in place.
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
            // A single non-empty list under any key is enough to trigger the reset for new items.
            // Empty lists are ignored.
            foreach (List<FlowLazyChannelVM> value in _layoutHandling.NewAddedObjects.Values)
            {
                if (value.Count > 0)
                {
                    _parent.ResetLayoutForNewAddedItem();
                    return;
                }
            }

            Size newExtentSize = new Size();
            // The size filled through the ref argument is not used here. Only the returned size
            // sets the extent.
            Size calcSize = _layoutHandling.RecalculateExtentSize(ref newExtentSize);
            Parent.ExtentWidth = calcSize.Width;
            Parent.ExtentHeight = calcSize.Height;

            // Clamps only when the offset is at or past the new width, pulling it back by the
            // minimum content size. Example: a width of 2000 with an offset of 2100 becomes 2000
            // minus MIN_EXTENT_MAIN_CONTENT_SIZE. An offset of 1500 is left alone.
            if (Parent.ContentOffsetX >= calcSize.Width)
            {
                Parent.ContentOffsetX = calcSize.Width - (FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE);
            }
            // The same clamp is applied to the vertical offset against the new height.
            if (Parent.ContentOffsetY >= calcSize.Height)
            {

                Parent.ContentOffsetY = calcSize.Height - (FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE);
            }
        }

        #endregion ILayoutHandling

        #region InitDataModel

        /// <summary>
        /// Fills the group and component dictionaries that the column methods later read, and
        /// records the IDs of unavailable components. Any type not supported in the current edit
        /// mode is left out entirely. As a result, its column method receives no entry for it.
        /// </summary>
        private void InitDataModel()
        {
            logger.Debug("[FlowManager] InitDataModel");
            if (FlowFactory.Instance.IsSupportedInEditMode(_editMode, RoutableType.GatingGroup))
            {
                // Gating groups go into a flat list, not a dictionary by type. They are loaded
                // only when the edit mode supports them.
                _gatingGroupDataModel.AddRange(_physRoom.GetGatingGroupsForSubroom(_subroom.ID));
            }
            _physRoom.GetAllSubroomGroups(_subroom.ID);
            IEnumerable<ComponentGroup> listCG = _physRoom.GetSubroomGroups(_subroom.ID, true).Values;
            IEnumerable<ComponentGroup> listRange = listCG;

            List<ComponentGroup> mergeListCG = new List<ComponentGroup>();
            mergeListCG.AddRange(listCG);

            // Adds only groups whose ID is not already in mergeListCG, using IsContaining's linear
            // scan. This keeps one entry per ID.
            foreach (var item in listRange)
            {
                if (!IsContaining(mergeListCG, item.ID))
                {
                    mergeListCG.Add(item);
                }
            }

            foreach (ComponentGroup cg in mergeListCG)
            {
                // The group's type is cast to RoutableType and sorted into the first category that
                // matches: input, then output, then in-out. A supported type that matches none of
                // the three is dropped.
                if (FlowFactory.Instance.IsSupportedInEditMode(_editMode, (RoutableType)cg.RoutableGroupType))
                {
                    if (FlowFactory.Instance.IsInputType((RoutableType)cg.RoutableGroupType))
                    {
                        // The list for each type is created when its first group appears. Later
                        // groups of the same type are appended, so group order within a type
                        // follows mergeListCG.
                        if (!_inputGroupDataModel.ContainsKey((RoutableType)cg.RoutableGroupType))
                        {
                            _inputGroupDataModel.Add((RoutableType)cg.RoutableGroupType, new List<ComponentGroup>());
                        }
                        _inputGroupDataModel[(RoutableType)cg.RoutableGroupType].Add(cg);
                    }
                    else if (FlowFactory.Instance.IsOutputType((RoutableType)cg.RoutableGroupType))
                    {
                        if (!_outputGroupDataModel.ContainsKey((RoutableType)cg.RoutableGroupType))
                        {
                            _outputGroupDataModel.Add((RoutableType)cg.RoutableGroupType, new List<ComponentGroup>());
                        }
                        _outputGroupDataModel[(RoutableType)cg.RoutableGroupType].Add(cg);
                    }
                    else if (FlowFactory.Instance.IsInOutType((RoutableType)cg.RoutableGroupType))
                    {
                        if (!_inOutGroupDataModel.ContainsKey((RoutableType)cg.RoutableGroupType))
                        {
                            _inOutGroupDataModel.Add((RoutableType)cg.RoutableGroupType, new List<ComponentGroup>());
                        }
                        _inOutGroupDataModel[(RoutableType)cg.RoutableGroupType].Add(cg);
                    }
                }
            }

            // data model for input component
            foreach (RoutableType type in FlowFactory.Instance.GetEnumerableInputType())
            {
                if (FlowFactory.Instance.IsSupportedInEditMode(_editMode, type))
                {
                    // Component types are converted to the logical-component type before the room
                    // is queried. The copy into a new list keeps later changes to the dictionary
                    // separate from the room's own collection.
                    var listLC = new List<LogicalComponent>(_physRoom.GetLogicalComponentsForSubroom(_subroom.ID,
                        FlowFactory.Instance.ChangeIntoLogicalComponentType(type)));
                    var unavailableComponents = new List<uint>();
                    // Only the out list of unavailable IDs is taken from this call.
                    // _inputDataModel receives listLC as it was read from the room.
                    this.GetAvailableLogicalComponent(listLC, out unavailableComponents);
                    // Dictionary.Add throws if the key already exists. The input dictionary must
                    // therefore start without these types, and the type sequence must not repeat.
                    _inputDataModel.Add(type, listLC);
                    _unavailableInputComponents.AddRange(unavailableComponents);
                }
            }
            // data model for in-out component
            foreach (ModelResourceType type in FlowFactory.Instance.GetEnumerableInOutType())
            {
                // In-out entries are enumerated as ModelResourceType and read as DeviceResource.
                // Each one is converted to RoutableType both for the edit-mode check and for the
                // key. Two resource types that convert to the same RoutableType would make Add
                // throw.
                if (FlowFactory.Instance.IsSupportedInEditMode(_editMode, FlowFactory.Instance.ChangeIntoRoutableType(type)))
                {
                    List<DeviceResource> listDR = new List<DeviceResource>(_physRoom.GetDeviceResources(type,
                        _subroom.ID));
                    _inOutDataModel.Add(FlowFactory.Instance.ChangeIntoRoutableType(type), listDR);
                }
            }

            // data model for output component
            foreach (RoutableType type in FlowFactory.Instance.GetEnumerableOutputType())
            {
                if (FlowFactory.Instance.IsSupportedInEditMode(_editMode, type))
                {
                    var listLC = new List<LogicalComponent>(_physRoom.GetLogicalComponentsForSubroom(_subroom.ID,
                        FlowFactory.Instance.ChangeIntoLogicalComponentType(type)));
                    var unavailableComponents = new List<uint>();
                    this.GetAvailableLogicalComponent(listLC, out unavailableComponents);
                    // Output components follow the same steps as input components, adding to their
                    // own dictionary and their own unavailable-ID list.
                    _outputDataModel.Add(type, listLC);
                    _unavailableOutputComponents.AddRange(unavailableComponents);
                }
            }
        }

        /// <summary>
        /// Splits components by IsAvailable in one pass. Available components are returned as
        /// objects, unavailable ones only by ID. Empty input gives two empty lists.
        /// </summary>
        private List<LogicalComponent> GetAvailableLogicalComponent(IEnumerable<LogicalComponent> componentList, out List<uint> unavailableComponents)
        {
            var availableComponents = new List<LogicalComponent>();
            unavailableComponents = new List<uint>();
            foreach (LogicalComponent component in componentList)
            {
                if (component.IsAvailable)
                    availableComponents.Add(component);
                else
                    unavailableComponents.Add(component.ID);
            }
            return availableComponents;
        }

        /// <summary>
        /// Linear search by ID. It returns false for an empty sequence, and it returns true on the
        /// first match, so duplicate IDs do not matter.
        /// </summary>
        private bool IsContaining(IEnumerable<ComponentGroup> listCG, uint id)
        {
            foreach (var item in listCG)
            {
                if (item.ID == id)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion InitDataModel

        #region InitColumn

        /// <summary>
        /// Shared completion counter for the staged load. The seven column methods each call this
        /// once. At 7, InitRouteInternal starts two more callers, InitRouteChannel and
        /// InitRouteGroupMember, whose calls move it on to 9. Only exact values act, so any other
        /// count just increments.
        /// </summary>
        private void CheckCountLoadingPage()
        {
            logger.Debug(string.Format("[FlowManager][CheckCountLoadingPage] _countLoadingDone = {0}",_countLoadingDone));
            // A call on the wrong thread neither counts nor advances the stages.
            if (IsLegalThread())
            {
                _countLoadingDone++;
                if (7 == _countLoadingDone)
                {
                    Size newExtentSize = new Size();
                    Size calcSize = _layoutHandling.CalculateExtentSize(ref newExtentSize);
                    // Adopts the freshly calculated extent, and saves it in _flowViewData, when
                    // the saved extent is below the minimum in either dimension or the content has
                    // outgrown it. Otherwise the saved extent is kept. Example: saved 3000x2000
                    // with content 2500x1800 keeps 3000x2000. Content 3200 wide replaces both
                    // dimensions with calcSize.
                    if (_flowViewData.FlowCanvasExtentWidth < FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE ||
                        _flowViewData.FlowCanvasExtentHeight < FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE ||
                        newExtentSize.Width > _flowViewData.FlowCanvasExtentWidth ||
                        newExtentSize.Height > _flowViewData.FlowCanvasExtentHeight)
                    {
                        _flowViewData.FlowCanvasExtentWidth = calcSize.Width;
                        _flowViewData.FlowCanvasExtentHeight = calcSize.Height;
                        Parent.ExtentWidth = calcSize.Width;
                        Parent.ExtentHeight = calcSize.Height;
                    }
                    else
                    {
                        Parent.ExtentWidth = _flowViewData.FlowCanvasExtentWidth;
                        Parent.ExtentHeight = _flowViewData.FlowCanvasExtentHeight;
                    }

                    // Started only after all seven columns are on screen, because routes connect
                    // objects in those columns.
                    this.InitRouteInternal();
                }
                else if (9 == _countLoadingDone)
                {
                    // The final stage runs synchronously in one call. External routes, annotations
                    // and ghosted objects are added before CheckLayout, so the extent check sees
                    // every published collection.
                    this.InitRouteExternel();
                    this.InitAnnotation();
                    this.InitGhostedObject();
                    this.CheckLayout();
                    Parent.FitToPageOnStart(null, null);
                    // The Done event is raised after the layout check and fit-to-page. Selection,
                    // cursor and route layout are reset after it.
                    Parent.RaiseEventLoaddingPage(LoadingTypeProperties.Done);
                    UnselectAllTags();
                    MouseCursorHandling.Instance.ForceResetMouseCursor();
                    this.CheckRouteLayout(RoutingRequest.OnLoading);
                }
            }
        }

        /// <summary>
        /// Initializes the gating group column.
        /// </summary>
        private async void InitGatingGroupColumn()
        {
            // The collection is created here and filled on a worker thread. It is handed to Parent
            // only after the await returns.
            var gatingGroupColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();
            try
            {
                // Passing the token means a cancellation made before the delegate starts faults
                // the await with OperationCanceledException. In that case the method returns
                // without counting, and loading never reaches the next stage.
                await Task.Run(() =>
                {
                    try
                    {
                        // A cancellation noticed inside the delegate returns normally. The task
                        // then completes, and the GUI part below still runs and counts.
                        if (_token.IsCancellationRequested)
                            return;
                        _layoutHandling.InitGatingGroupColumn(gatingGroupColumnSourceCanvas, _gatingGroupDataModel);
                    }
                    catch (Exception ex)
                    {
                        // Layout errors are logged and swallowed. The GUI part still runs, with
                        // whatever items were added before the failure.
                        mainLogger.Error("[FlowManager][InitGatingGroupColumn][Calculator] " + ex.ToString());
                        return;
                    }
                }, _token);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            try
            {
                if (IsLegalThread())
                {
                    // An empty column is not assigned to Parent, but the counter still advances.
                    // Empty columns therefore do not stall loading.
                    if (gatingGroupColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.GatingGroupColumn);
                        Parent.GatingGroupColumn = gatingGroupColumnSourceCanvas;
                    }
                    // The gating-group list is released once its column is built. This method must
                    // run only once per load.
                    _gatingGroupDataModel = null;
                    this.CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitGatingGroupColumn][GUIUpdater] " + ex.ToString());
                logger.Debug("[FlowManager][InitGatingGroupColumn] " + ex.Message);
            }
        }

        /// <summary>
        /// Initializes the input group column.
        /// </summary>
        private async void InitInputGroupColumn()
        {
            logger.Debug("[FlowManager] InitInputGroupColumn");
            // Follows the same worker-then-publish steps as the gating-group column, using
            // _inputGroupDataModel and raising the InputGroupColumn event.
            var inputGroupColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();
            try
            {
                await Task.Run(() =>
                {
                    try
                    {
                        if (_token.IsCancellationRequested)
                            return;
                        _layoutHandling.InitInputGroupColumn(inputGroupColumnSourceCanvas, _inputGroupDataModel);
                    }
                    catch (Exception ex)
                    {
                        mainLogger.Error("[FlowManager][InitInputGroupColumn][Calculator] " + ex.ToString());
                        return;
                    }
                }, _token);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            try
            {
                if (IsLegalThread())
                {
                    if (inputGroupColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.InputGroupColumn);
                        Parent.InputGroupColumn = inputGroupColumnSourceCanvas;
                    }
                    // The input-group dictionary is set to null after use, like the other group
                    // models.
                    _inputGroupDataModel = null;
                    this.CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitInputGroupColumn][GUIUpdater] " + ex.ToString());
                logger.Debug("[FlowManager][InitInputGroupColumn] " + ex.Message);
            }
        }

        /// <summary>
        /// Initializes the output group column.
        /// </summary>
        private async void InitOutputGroupColumn()
        {
            logger.Debug("[FlowManager] InitOutputGroupColumn");
            // Builds the output-group column from _outputGroupDataModel with the same cancellation
            // and error handling.
            var outputGroupColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();
            try
            {
                await Task.Run(() =>
                {
                    try
                    {
                        if (_token.IsCancellationRequested)
                            return;
                        _layoutHandling.InitOutputGroupColumn(outputGroupColumnSourceCanvas, _outputGroupDataModel);
                    }
                    catch (Exception ex)
                    {
                        mainLogger.Error("[FlowManager][InitOutputGroupColumn][Calculator] " + ex.ToString());
                        return;
                    }
                }, _token);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            try
            {
                if (IsLegalThread())
                {
                    if (outputGroupColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.OutputGroupColumn);
                        Parent.OutputGroupColumn = outputGroupColumnSourceCanvas;
                    }
                    // The group model is dropped after publishing. A second run would pass null to
                    // the layout handler.
                    _outputGroupDataModel = null;
                    this.CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitOutputGroupColumn][GUIUpdater] " + ex.ToString());
                logger.Debug("[FlowManager][InitOutputGroupColumn] " + ex.Message);
            }

        }

        /// <summary>
        /// Initializes the in out group column.
        /// </summary>
        private async void InitInOutGroupColumn()
        {
            logger.Debug("[FlowManager] InitInOutGroupColumn");
            // Builds the in-out group column from _inOutGroupDataModel. This is the last of the
            // four group columns, all of which count toward the seventh call.
            var inOutGroupColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();
            try
            {
                await Task.Run(() =>
                {
                    try
                    {
                        if (_token.IsCancellationRequested)
                            return;
                        _layoutHandling.InitInOutGroupColumn(inOutGroupColumnSourceCanvas, _inOutGroupDataModel);
                    }
                    catch (Exception ex)
                    {
                        mainLogger.Error("[FlowManager][InitInOutGroupColumn][Calculator] " + ex.ToString());
                        return;
                    }
                }, _token);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            try
            {
                if (IsLegalThread())
                {
                    if (inOutGroupColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.InOutGroupColumn);
                        Parent.InOutGroupColumn = inOutGroupColumnSourceCanvas;
                    }
                    // Cleared like the other three group dictionaries.
                    _inOutGroupDataModel = null;
                    this.CheckCountLoadingPage();
                }

            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitInOutGroupColumn][GUIUpdater] " + ex.ToString());
                logger.Debug("[FlowManager][InitInOutGroupColumn] " + ex.Message);
            }
        }

        /// <summary>
        /// Initializes the input column.
        /// </summary>
        private async void InitInputColumn()
        {
            logger.Debug("[FlowManager] InitInputColumn");
            // Builds the input column from _inputDataModel, where each type already has its list
            // of logical components.
            var inputColumnCanvas = new FlowObservableCollection<IFlowItemVM>();
            try
            {
                await Task.Run(() =>
                {
                    try
                    {
                        if (_token.IsCancellationRequested)
                            return;
                        _layoutHandling.InitInputColumn(inputColumnCanvas, _inputDataModel);
                    }
                    catch (Exception ex)
                    {
                        mainLogger.Error("[FlowManager][InitInputColumn][Calculator] " + ex.ToString());
                        return;
                    }
                }, _token);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            try
            {
                if (IsLegalThread())
                {
                    if (inputColumnCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.InputColumn);
                        Parent.InputColumn = inputColumnCanvas;
                    }
                    // Unlike the group columns, _inputDataModel is not set to null here.
                    this.CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitInputColumn][GUIUpdater] " + ex.ToString());
                logger.Debug("[FlowManager][InitInputColumn] " + ex.Message);
            }
        }

        /// <summary>
        /// Initializes the output column.
        /// </summary>
        private async void InitOutputColumn()
        {
            logger.Debug("[FlowManager] InitOutputColumn");
            // Builds the output column from _outputDataModel with the same cancellation and error
            // rules.
            var outputColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();
            try
            {
                await Task.Run(() =>
                {
                    try
                    {
                        if (_token.IsCancellationRequested)
                            return;
                        _layoutHandling.InitOutputColumn(outputColumnSourceCanvas, _outputDataModel);
                    }
                    catch (Exception ex)
                    {
                        mainLogger.Error("[FlowManager][InitOutputColumn][Calculator] " + ex.ToString());
                        return;
                    }
                }, _token);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            try
            {
                if (IsLegalThread())
                {
                    if (outputColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.OutputColumn);
                        Parent.OutputColumn = outputColumnSourceCanvas;
                    }
                    // _outputDataModel stays assigned after the column is published.
                    this.CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitOutputColumn][GUIUpdater] " + ex.ToString());
                logger.Debug("[FlowManager][InitOutputColumn] " + ex.Message);
            }
        }

        /// <summary>
        /// Initializes the in out column.
        /// </summary>
        private async void InitInOutColumn()
        {
            logger.Debug("[FlowManager] InitInOutColumn");
            // Builds the in-out column from the DeviceResource dictionary, the only column fed by
            // device resources.
            var inOutColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();
            try
            {
                await Task.Run(() =>
                {
                    try
                    {
                        if (_token.IsCancellationRequested)
                            return;
                        _layoutHandling.InitInOutColumn(inOutColumnSourceCanvas, _inOutDataModel);
                    }
                    catch (Exception ex)
                    {
                        mainLogger.Error("[FlowManager][InitInOutColumn][Calculator] " + ex.ToString());
                        return;
                    }
                }, _token);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            try
            {
                if (IsLegalThread())
                {
                    if (inOutColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.InOutColumn);
                        Parent.InOutColumn = inOutColumnSourceCanvas;
                    }
                    // This is one of the seven calls that must arrive before internal routing
                    // starts.
                    this.CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitInOutColumn][GUIUpdater] " + ex.ToString());
                logger.Debug("[FlowManager][InitInOutColumn] " + ex.Message);
            }
        }

        #endregion InitColumn

        #region InitRouting

        /// <summary>
        /// Initializes the route internal.
        /// </summary>
        private void InitRouteInternal()
        {
            logger.Debug("FlowManager-InitRouteInternal");
            // Both calls return at their first await. Their work then runs later, and each adds
            // one to the loading counter.
            this.InitRouteChannel();
            this.InitRouteGroupMember();
        }

        /// <summary>
        /// Initializes the route channel.
        /// </summary>
        private async void InitRouteChannel()
        {
            logger.Debug("[FlowManager] InitRouteChannel");
            // The empty task only pushes the rest of the method into a continuation. As a result,
            // the CheckCountLoadingPage call below does not nest inside the call that started this
            // method.
            await Task.Run(() =>
            {
                return;
            });

            try
            {
                if (IsLegalThread())
                {
                    FlowObservableCollection<IFlowItemVM> newRouteChannels = new FlowObservableCollection<IFlowItemVM>();
                    // One route is built per crosspoint of the active configuration.
                    foreach (FlowRouteVM flowRoute in _routeComposite.InitRoutesForChannels(_activeConfig.GetAllCrosspoints()))
                    {
                        // Every route goes into the route source. Only those that pass the
                        // internal channel filter reach the displayed collection.
                        _routeComposite.AddRouteToSource(flowRoute);
                        _routeComposite.CheckAddingWithFilterInternalRouteChannel(newRouteChannels, flowRoute);
                    }
                    if (newRouteChannels.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteChannel);
                        Parent.RouteChannel = newRouteChannels;
                    }
                    // Counts even when no route passed the filter.
                    this.CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                logger.Debug("[FlowManager][InitRouteChannel] " + ex.Message);
            }
        }

        /// <summary>
        /// Initializes the route group member.
        /// </summary>
        private async void InitRouteGroupMember()
        {
            logger.Debug("[FlowManager] InitRouteGroupMember");
            // Same deferral as in InitRouteChannel.
            await Task.Run(() =>
            {
                return;
            });

            try
            {
                if (IsLegalThread())
                {
                    FlowObservableCollection<IFlowItemVM> newRoutes = new FlowObservableCollection<IFlowItemVM>();
                    FlowObservableCollection<IFlowItemVM> newRouteDots = new FlowObservableCollection<IFlowItemVM>();
                    // Member routes are built for all four group kinds in turn: gating, input,
                    // output, in-out. They only go through the filter and, unlike channel routes,
                    // are not added to the route source here.
                    foreach (FlowRouteGroupMemberVM flowRoute in _routeComposite.InitRoutesForGroups(_resourceChannel.GatingGroups.Values))
                    {
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(newRoutes, flowRoute);
                    }
                    foreach (FlowRouteGroupMemberVM flowRoute in _routeComposite.InitRoutesForGroups(_resourceChannel.InputGroups.Values))
                    {
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(newRoutes, flowRoute);
                    }
                    foreach (FlowRouteGroupMemberVM flowRoute in _routeComposite.InitRoutesForGroups(_resourceChannel.OutputGroups.Values))
                    {
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(newRoutes, flowRoute);
                    }
                    foreach (FlowRouteGroupMemberVM flowRoute in _routeComposite.InitRoutesForGroups(_resourceChannel.InOutGroups.Values))
                    {
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(newRoutes, flowRoute);
                    }
                    // Reference-route dots are gathered into their own collection and published
                    // separately from the member routes.
                    this.InitRefRoute(newRouteDots);
                    if (newRoutes.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteGroupMember);
                        Parent.RouteGroupMember = newRoutes;
                    }
                    if (newRouteDots.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RefRoute);
                        Parent.RefRoute = newRouteDots;
                    }
                    // This call is the one that brings the counter to its final stage, whichever
                    // of the two route methods finishes second.
                    this.CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                logger.Debug("[FlowManager][InitRouteGroupMember] " + ex.Message);
            }
        }

        /// <summary>
        /// Initializes the route externel.
        /// </summary>
        private void InitRouteExternel()
        {
            logger.Debug("[FlowManager] InitRouteExternel");
            // Runs synchronously from the final loading stage and does not count toward it.
            if (IsLegalThread())
            {
                FlowObservableCollection<IFlowItemVM> newRouteGroups = new FlowObservableCollection<IFlowItemVM>();
                FlowObservableCollection<IFlowItemVM> newDstRouteGroups = new FlowObservableCollection<IFlowItemVM>();
                // A single call returns both route kinds, group-to-channel and group-to-group,
                // each of which is registered and filtered separately.
                FlowRouteCombo flowCombo = _routeComposite.InitRouteExternal();
                foreach (FlowRouteGroupChannelExVM flowRoute in flowCombo.NewRouteGroupChannels)
                {
                    _routeComposite.AddRouteToSource(flowRoute);
                    // Group-to-channel routes that pass the filter go to newDstRouteGroups, which
                    // is published as RouteGroupChannel.
                    _routeComposite.CheckAddingWithFilterExternalRouteGroupChannel(newDstRouteGroups, flowRoute);
                }
                foreach (FlowRouteGroupGroupExVM flowRoute in flowCombo.NewRouteGroupGroups)
                {
                    _routeComposite.AddRouteToSource(flowRoute);
                    // Group-to-group routes that pass the filter are published as RouteGroupGroup.
                    _routeComposite.CheckAddingWithFilterExternalRouteGroupGroup(newRouteGroups, flowRoute);
                }
                if (newDstRouteGroups.Count > 0)
                {
                    Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteGroupChannel);
                    Parent.RouteGroupChannel = newDstRouteGroups;
                }
                if (newRouteGroups.Count > 0)
                {
                    Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteGroupGroup);
                    Parent.RouteGroupGroup = newRouteGroups;
                }
            }
        }
        #endregion InitRouting

        #region InitAnnotation

        private void InitAnnotation()
        {
            logger.Debug("[FlowManager] InitAnnotation");
            if (IsLegalThread())
            {
                FlowObservableCollection<IFlowItemVM> newAnnotationIcon = new FlowObservableCollection<IFlowItemVM>();
                FlowObservableCollection<IFlowItemVM> newAnnotationDetail = new FlowObservableCollection<IFlowItemVM>();

                // The annotation data is built first. The filter then splits it into icon and
                // detail collections, and each is published only if non-empty.
                _resourceAnnotation.InitAnnotation();
                _resourceAnnotation.CheckAddingWithFilterAnnotation(newAnnotationIcon, newAnnotationDetail);

                if (newAnnotationIcon.Count > 0)
                {
                    Parent.RaiseEventLoaddingPage(LoadingTypeProperties.AnnotationIcon);
                    Parent.AnnotationIcon = newAnnotationIcon;
                }
                if (newAnnotationDetail.Count > 0)
                {
                    Parent.RaiseEventLoaddingPage(LoadingTypeProperties.AnnotationDetail);
                    Parent.AnnotationDetail = newAnnotationDetail;
                }
            }
        }
        #endregion InitAnnotation

        #region Ghosted
        /// <summary>
        /// Initializes the ghosted column.
        /// </summary>
        private void InitGhostedObject()
        {
            logger.Debug("[FlowManager] Ghosted Object");
            if (this.IsLegalThread())
            {
                // Ghosts are set up for six flow types, using the channels each type's filter
                // currently shows. This runs after the columns and routes exist, during the final
                // loading stage.
                FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.Input), FlowTypes.Input, this);
                FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.InOut), FlowTypes.InOut, this);
                FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.Output), FlowTypes.Output, this);
                FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.InputGroup), FlowTypes.InputGroup, this);
                FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.InOutGroup), FlowTypes.InOutGroup, this);
                FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.OutputGroup), FlowTypes.OutputGroup, this);
            }
        }
        #endregion Ghosted
    }
}
