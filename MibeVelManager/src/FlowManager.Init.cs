/*
 * Loads the flow page for one subroom and decides whether a proposed position for a subroom group
 * collides with an object already placed. InitDataModel sorts the subroom's gating groups,
 * component groups, logical channels and device resources by routable type into per-column data
 * models. Each of the seven column initializers then fills its view-model collection on a worker
 * task, publishes it to Parent after the await, and calls CheckCountLoadingPage. That counter
 * drives the load: the seventh call fixes the canvas extent and starts the two internal route
 * loaders, whose calls bring it to nine, and the ninth call runs the final stage. The overlap
 * checks compare the candidate's rectangle with the positions stored in _flowViewData for every
 * column and stop at the first hit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Threading.Tasks;
using static Common.Utahsystem;
using Model;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using MibeVel.ChannelViewModel;
using MibeVel.Container;
using static MibeVel.Container.CustomCanvas;
using MibeVel.Enumerations;
using MibeVel.ObjectModel;
using MibeVel.Resource;


namespace MibeVel.Manager
{
    public partial class FlowManager
    {
        #region Check Overlapped

        /// <summary>
        /// Returns true as soon as the candidate's rectangle meets any positioned object in any
        /// column, checked in this order: inputs, referent inputs, outputs, referent outputs,
        /// inouts, gating groups, then input, output and inout groups. The key must resolve to a
        /// subroom group; an unknown ID returns false without any check.
        /// </summary>
        private bool IsOverlappedPosition(KeyValuePair<uint, Point> candidate)
        {
            var groupInfo = GetSubroomGroupById(candidate.Key);
            if (null == groupInfo)
            {
                return false;
            }

            // The group's routable type picks its flow type, and the two together pick the column
            // size used to build its rectangle.
            var candidateType = (RoutableType)groupInfo.RoutableType;
            FlowTypes flowType = FlowFactory.Instance.GetGroupFlowTypeFromRoutableType(candidateType);
            Template.ColumnObjectSizeInfo columnSizeInfo = ActiveTemplate.GetObjectSizeInfo(flowType, candidateType);
            // The candidate's rectangle comes from GetSizeMarginWithoutBorderOfObject at the
            // proposed point. Every placed object's rectangle comes from GetSizeMarginOfObject
            // instead, so the two sides are not sized the same way.
            Rect candidateRect = ActiveTemplate.GetSizeMarginWithoutBorderOfObject(candidate.Value.X, candidate.Value.Y,
                                                                                   columnSizeInfo.BoundSize.Width,
                                                                                   columnSizeInfo.BoundSize.Height);

            if (IsOverlappedOnTheCollection(candidate.Key, candidateRect, _inputDataModel,
                                            _flowViewData.FlowPositionInput, FlowTypes.Input))
            {
                return true;
            }

            // Every input was already tested with its plain BoundSize above; referent inputs are
            // tested a second time here with BoundSizeIfValidRef.
            if (IsOverlappedOnInputChannelSupportOutputRefPropObj(candidate.Key, candidateRect, _flowViewData))
            {
                return true;
            }

            if (IsOverlappedOnTheCollection(candidate.Key, candidateRect, _outputDataModel,
                                            _flowViewData.FlowPositionOutput, FlowTypes.Output))
            {
                return true;
            }

            // Outputs get the same second test, but only those that have output ref prop objects.
            if (IsOverlappedOnOutputChannelSupportOutputRefPropObj(candidate.Key, candidateRect, _flowViewData))
            {
                return true;
            }

            if (IsOverlappedOnTheCollection(candidate.Key, candidateRect, _inOutDataModel,
                                            _flowViewData.FlowPositionInOut, FlowTypes.InOut))
            {
                return true;
            }

            // IsNotOverlappedOnTheCollection returns true when the rectangle meets a positioned
            // gating group, so true here ends the check as an overlap.
            if (IsNotOverlappedOnTheCollection(candidateRect, _gatingGroupDataModel,
                                               _flowViewData.FlowPositionGatingGroups))
            {
                return true;
            }

            if (IsOverlappedOnTheCollection(candidate.Key, candidateRect, _inputGroupDataModel,
                                            _flowViewData.FlowPositionInputGroup, FlowTypes.InputGroup))
            {
                return true;
            }

            if (IsOverlappedOnTheCollection(candidate.Key, candidateRect, _outputGroupDataModel,
                                            _flowViewData.FlowPositionOutputGroup, FlowTypes.OutputGroup))
            {
                return true;
            }

            if (IsOverlappedOnTheCollection(candidate.Key, candidateRect, _inOutGroupDataModel,
                                            _flowViewData.FlowPositionInOutGroup, FlowTypes.InOutGroup))
            {
                return true;
            }

            // No collection reported an intersection, so the position is free.
            return false;
        }

        /// <summary>
        /// Checks if the candidate Input channel/Ref Prop overlaps the support output/ reference prop object.
        /// If the input channel/ ref prop object has the support ouput/ 
        /// reference prop it mustn't be overlapped.
        /// </summary>
        /// <param name="candidateId">ID of the candidate</param>
        /// <param name="candidateRect">Margin with the possible border size of the candidate.</param>
        /// <param name="flowViewData">FlowViewData instance</param>
        /// <returns>If it is overlapped, it returns true. Otherwise, it returns false</returns>
        private bool IsOverlappedOnInputChannelSupportOutputRefPropObj(uint candidateId,
                                                                       Rect candidateRect, FlowViewData flowViewData)
        {
            // Only IDs that have a stored input position are visited; an ID that does not resolve
            // to a logical component is skipped.
            foreach (var item in flowViewData.FlowPositionInput)
            {
                var inputChannel = GetLogicalComponentById(item.Key);
                if (inputChannel == null)
                {
                    continue;
                }

                // Inputs that are not of a referent type are left to the plain BoundSize check
                // made in IsOverlappedPosition.
                if (!FlowFactory.Instance.IsInputReferentType((RoutableType)inputChannel.RoutableType))
                {
                    continue;
                }

                // The size is read from Template.Instance rather than ActiveTemplate, while
                // IsOverlapped still builds the rectangle through ActiveTemplate.
                Template.ColumnObjectSizeInfo objSizeInfo =
                    Template.Instance.GetObjectSizeInfo(FlowTypes.Input, (RoutableType)inputChannel.RoutableType);

                // IsOverlapped leaves out the candidate's own ID, so a referent input never
                // collides with itself.
                if (IsOverlapped(candidateId, candidateRect,
                                 inputChannel.ID, objSizeInfo.BoundSizeIfValidRef,
                                 flowViewData.FlowPositionInput))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks if the candidate Output channel/Ref Prop overlaps the support input/ reference prop object.
        /// If the output channel/ ref prop object has the support input/ 
        /// reference prop it mustn't be overlapped.
        /// </summary>
        /// <param name="candidateId">ID of the candidate</param>
        /// <param name="candidateRect">Margin with the possible border size of the candidate.</param>
        /// <param name="flowViewData">FlowViewData instance</param>
        /// <returns>If it is overlapped, it returns true. Otherwise, it returns false</returns>
        private bool IsOverlappedOnOutputChannelSupportOutputRefPropObj(uint candidateId, Rect candidateRect,
                                                                        FlowViewData flowViewData)
        {
            // Walks the stored output positions in the same way as the input variant above.
            foreach (var item in flowViewData.FlowPositionOutput)
            {
                var outputChannel = GetLogicalComponentById(item.Key);
                if (outputChannel == null)
                {
                    continue;

                }
                // Non-referent outputs are covered only by the plain BoundSize check.
                if (!FlowFactory.Instance.IsOutputReferentType((RoutableType)outputChannel.RoutableType))
                {
                    continue;
                }
                // The channel's property object is cast to IWBaseObj to read its location. That
                // location is used to count the output ref prop objects in the active
                // configuration.
                CLocationID locationId = ((IWBaseObj)_activeConfig.GetPropertyObject(outputChannel)).LocationID;
                int countInputRef = _activeConfig.GetOutputRefPropObjsByOutputLocationID(locationId).Count;
                // With a count of 0 the referent output is skipped, so its larger ref-valid size
                // only applies when such objects exist.
                if (countInputRef <= 0)
                {
                    continue;
                }

                Template.ColumnObjectSizeInfo objSizeInfo =
                    Template.Instance.GetObjectSizeInfo(FlowTypes.Output, (RoutableType)outputChannel.RoutableType);


                if (IsOverlapped(candidateId, candidateRect,
                                 outputChannel.ID, objSizeInfo.BoundSizeIfValidRef,
                                 flowViewData.FlowPositionOutput))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// All gating groups share one size, fetched once for FlowTypes.GatingGroup. Groups without
        /// a stored position are ignored. Unlike the other checks, no ID is excluded, and the first
        /// intersection returns true.
        /// </summary>
        private bool IsNotOverlappedOnTheCollection(Rect candidateRect, List<GatingGroup> dataModel,
                                                    Dictionary<uint, Point> positions)
        {
            FlowTypes flowType = FlowTypes.GatingGroup;
            RoutableType candidateType = RoutableType.GatingGroup;
            Template.ColumnObjectSizeInfo columnSizeInfo = ActiveTemplate.GetObjectSizeInfo(flowType, candidateType);
            foreach (var item in dataModel)
            {
                Point groupPos;
                if (positions.TryGetValue(item.ID, out groupPos))
                {
                    Rect rect = ActiveTemplate.GetSizeMarginOfObject(groupPos.X, groupPos.Y,
                                                                     columnSizeInfo.BoundSize.Width,
                                                                     columnSizeInfo.BoundSize.Height);

                    if (candidateRect.IntersectsWith(rect))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up the size info once per routable type and applies it to every component group of
        /// that type. The first intersection returns true; an empty dictionary returns false.
        /// </summary>
        private bool IsOverlappedOnTheCollection(uint candidateId, Rect candidateRect,
                                                 Dictionary<RoutableType, List<ComponentGroup>> dataModel,
                                                 Dictionary<uint, Point> flowPositions, FlowTypes flowtype)
        {
            foreach (var item in dataModel)
            {
                RoutableType type = item.Key;
                Template.ColumnObjectSizeInfo columnSizeInfo = ActiveTemplate.GetObjectSizeInfo(flowtype, type);
                foreach (var componentGroup in item.Value)
                {
                    if (IsOverlapped(candidateId, candidateRect, componentGroup.ID, columnSizeInfo.BoundSize,
                                     flowPositions))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tests one placed object against the candidate. The object is tested only when its ID
        /// differs from the candidate's and it has an entry in currentDictionary; its rectangle is
        /// its bound size at that stored point. Example: candidateId 5 against currentId 5 returns
        /// false at once, and currentId 7 with no stored position also returns false.
        /// </summary>
        private bool IsOverlapped(uint candidateId, Rect candidateRect, uint currentId,
                                  Size currentBoundSize, Dictionary<uint, Point> currentDictionary)
        {
            Point currentPos;
            if (candidateId != currentId && currentDictionary.TryGetValue(currentId, out currentPos))
            {
                Rect currentRect = ActiveTemplate.GetSizeMarginOfObject(currentPos.X, currentPos.Y,
                                                                        currentBoundSize.Width, currentBoundSize.Height);

                // WPF's Rect.IntersectsWith counts shared edges as an intersection, so two objects
                // that only touch are reported as overlapping.
                if (candidateRect.IntersectsWith(currentRect))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same per-type walk as the component group overload, but for inout device resources keyed
        /// by their converted routable type.
        /// </summary>
        private bool IsOverlappedOnTheCollection(uint candidateId, Rect candidateRect,
                                                 Dictionary<RoutableType, List<DeviceResource>> dataModel,
                                                 Dictionary<uint, Point> flowPositions, FlowTypes flowtype)
        {
            foreach (var item in dataModel)
            {
                RoutableType type = item.Key;
                Template.ColumnObjectSizeInfo columnSizeInfo = ActiveTemplate.GetObjectSizeInfo(flowtype, type);
                foreach (var device in item.Value)
                {
                    if (IsOverlapped(candidateId, candidateRect, device.ID, columnSizeInfo.BoundSize, flowPositions))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same per-type walk for logical channels.
        /// </summary>
        private bool IsOverlappedOnTheCollection(uint candidateId, Rect candidateRect,
                                                 Dictionary<RoutableType, List<LogicalComponent>> dataModel,
                                                 Dictionary<uint, Point> flowPositions, FlowTypes flowtype)
        {
            foreach (var item in dataModel)
            {
                RoutableType type = item.Key;
                Template.ColumnObjectSizeInfo columnSizeInfo = ActiveTemplate.GetObjectSizeInfo(flowtype, type);
                foreach (var channel in item.Value)
                {
                    // The candidate is skipped here before IsOverlapped, which would also exclude
                    // it by ID.
                    if (candidateId == channel.ID)
                    {
                        continue;
                    }

                    if (IsOverlapped(candidateId, candidateRect, channel.ID, columnSizeInfo.BoundSize, flowPositions))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion
        /// <summary>
        /// To reset Layout
        /// </summary>
        internal void CheckLayout()
        {

            logger.Debug("[FlowManager] CheckLayout");

            // The first matching case wins. A white page is set, the default template triggers a
            // full ResetLayout(false), and any newly added object triggers
            // ResetLayoutForNewAddedItem. Only when none applies are the extents recalculated in
            // place.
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
            // NewAddedObjects holds one collection per key, and a single non-empty collection is
            // enough to reset the layout for new items.
            foreach (var item in _layoutHandling.NewAddedObjects.Values)
            {
                if (item.Count > 0)
                {
                    _parent.ResetLayoutForNewAddedItem();
                    return;
                }
            }

            // RecalculateExtentSize receives an empty Size by reference; only its return value
            // sets the parent's extent here.
            Size init = new Size();
            Size extentSize = _layoutHandling.RecalculateExtentSize(ref init);
            Parent.ExtentWidth = extentSize.Width;
            Parent.ExtentHeight = extentSize.Height;

            // An offset at or past the new extent is pulled back to MIN_EXTENT_MAIN_CONTENT_SIZE
            // before the end. Example: extent width 2000 with ContentOffsetX 2000 becomes 2000
            // minus that constant. An offset below the extent is left unchanged.
            if (Parent.ContentOffsetX >= extentSize.Width)
            {
                Parent.ContentOffsetX = extentSize.Width - FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
            }
            if (Parent.ContentOffsetY >= extentSize.Height)
            {
                Parent.ContentOffsetY = extentSize.Height - FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
            }
        }

        #region Creat Flow
        /// <summary>
        /// To initialize datamodel
        /// </summary>
        private void InitDataModel()
        {
            // Fills the data models that the column initializers and overlap checks read, so it
            // must run before them. The group models create a list for a type the first time it is
            // seen. The channel and inout models use Dictionary.Add, which throws if a type key is
            // already present, so those three dictionaries must not already hold these keys.
            logger.Debug("[FlowManager] InitDataModel");
            //gating group data model
            if (FlowFactory.Instance.IsSupportedInEditMode(_editMode, RoutableType.GatingGroup))
            {
                // Gating groups are loaded only when the current edit mode supports that routable
                // type.
                _gatingGroupDataModel.AddRange(_physRoom.GetGatingGroupsForSubroom(_subroom.ID));
            }

            //sub room group dictionary

            _physRoom.GetAllSubroomGroups(_subroom.ID);
            // GetSubroomGroups is called with true, and its values are copied into groups, which
            // the classification loop below walks.
            IEnumerable<ComponentGroup> subroomGroupsLocal = _physRoom.GetSubroomGroups(_subroom.ID, true).Values;
            List<ComponentGroup> groups = new List<ComponentGroup>();
            groups.AddRange(subroomGroupsLocal);
            foreach (var componentGroup in subroomGroupsLocal)
            {
                if (!IsContaining(groups, componentGroup.ID))
                {
                    groups.Add(componentGroup);
                }

            }
            // A group whose type the edit mode does not support is dropped. Every other group goes
            // to the first matching model among input, output and inout, tested in that order; a
            // type matching none is ignored.
            foreach (var item in groups)
            {

                if (!FlowFactory.Instance.IsSupportedInEditMode(_editMode, (RoutableType)item.RoutableGroupType))
                {
                    continue;
                }

                if (FlowFactory.Instance.IsInputType((RoutableType)item.RoutableGroupType))
                {
                    if (!_inputGroupDataModel.ContainsKey((RoutableType)item.RoutableGroupType))
                    {
                        _inputGroupDataModel.Add((RoutableType)item.RoutableGroupType, new List<ComponentGroup>());
                    }

                    _inputGroupDataModel[(RoutableType)item.RoutableGroupType].Add(item);
                    // A group with no members still goes into the column model, and its ID is also
                    // recorded as invisible.
                    if (item.MemberIDs.Count == 0)
                    {
                        _invisibleInputGroupModel.Add(item.ID);
                    }
                }
                else if (FlowFactory.Instance.IsOutputType((RoutableType)item.RoutableGroupType))
                {
                    if (!_outputGroupDataModel.ContainsKey((RoutableType)item.RoutableGroupType))
                    {
                        _outputGroupDataModel.Add((RoutableType)item.RoutableGroupType, new List<ComponentGroup>());
                    }

                    _outputGroupDataModel[(RoutableType)item.RoutableGroupType].Add(item);
                    // Empty output groups are recorded as invisible in the same way.
                    if (item.MemberIDs.Count == 0)
                    {
                        _invisibleOutputGroupModel.Add(item.ID);
                    }
                }
                else if (FlowFactory.Instance.IsInOutType((RoutableType)item.RoutableGroupType))
                {
                    if (!_inOutGroupDataModel.ContainsKey((RoutableType)item.RoutableGroupType))
                    {
                        _inOutGroupDataModel.Add((RoutableType)item.RoutableGroupType, new List<ComponentGroup>());
                    }

                    _inOutGroupDataModel[(RoutableType)item.RoutableGroupType].Add(item);
                    // The same applies to empty inout groups.
                    if (item.MemberIDs.Count == 0)
                    {
                        _invisibleInOutGroupModel.Add(item.ID);
                    }
                }
            }
            //input data model
            foreach (var type in FlowFactory.Instance.GetEnumerableInputType())
            {
                // Each supported input type gets an entry, even when the subroom has no components
                // of it, so a list may be empty.
                if (!FlowFactory.Instance.IsSupportedInEditMode(_editMode, type))
                {
                    continue;
                }

                // The routable type is converted to a logical component type for the query, and
                // the result is copied into a new list.
                List<LogicalComponent> inputs =
                    new List<LogicalComponent>(
                        _physRoom.GetLogicalComponentsForSubroom(_subroom.ID,
                                                                 FlowFactory.Instance.ChangeIntoLogicalComponentType(
                                                                     type)));
                _inputDataModel.Add(type, inputs);
            }

            //inout data model
            foreach (var inouttype in FlowFactory.Instance.GetEnumerableInOutType())
            {
                // Inout types are enumerated as device resource types and converted to routable
                // types, both for the support check and as the dictionary key.
                if (!FlowFactory.Instance.IsSupportedInEditMode(_editMode,
                                                                FlowFactory.Instance.ChangeIntoRoutableType(
                                                                    inouttype)))
                {
                    continue;
                }

                List<DeviceResource> inouts =
                    new List<DeviceResource>(_physRoom.GetDeviceResources(inouttype, _subroom.ID));
                _inOutDataModel.Add(FlowFactory.Instance.ChangeIntoRoutableType(inouttype), inouts);
            }

            //output data model
            foreach (var outputype in FlowFactory.Instance.GetEnumerableOutputType())
            {
                // Output types follow the same pattern as inputs: one entry per supported type,
                // possibly empty.
                if (!FlowFactory.Instance.IsSupportedInEditMode(_editMode, outputype))
                {
                    continue;
                }

                List<LogicalComponent> outputs =
                    new List<LogicalComponent>(
                        _physRoom.GetLogicalComponentsForSubroom(_subroom.ID,
                                                                 FlowFactory.Instance.ChangeIntoLogicalComponentType(
                                                                     outputype)));
                _outputDataModel.Add(outputype, outputs);
            }

        }

        /// <summary>
        /// Linear search by ID; an empty sequence returns false.
        /// </summary>
        private bool IsContaining(IEnumerable<ComponentGroup> listCG, uint id)
        {
            foreach (ComponentGroup componentGroup in listCG)
            {
                if (componentGroup.ID == id)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Counts finished loading steps and advances the page at fixed counts. Each of the seven
        /// column initializers in this file calls it once, bringing the count to 7.
        /// InitRouteChannel and InitRouteGroupMember then bring it to 8 and 9. A step that returns
        /// early never calls it, whether from cancellation, an exception before its call, or the
        /// wrong thread, so the later stages then do not run.
        /// </summary>
        private void CheckCountLoadingPage()
        {
            // The logged value is the count before this call's increment.
            logger.Debug("[FlowManager][CheckCountLoadingPage] _countLoadingDone = " + _countLoadingDone);
            // On the wrong thread the step is not counted at all.
            if (!IsLegalThread())
            {
                return;
            }
            _countLoadingDone++;
            //When the page was done, 
            //adjust extent width, height. 
            if (7 == _countLoadingDone)
            {


                // The extent is filled through the ref argument, and boundSize is the return
                // value. The stored canvas extent is replaced by boundSize when either stored
                // dimension is below MIN_EXTENT_MAIN_CONTENT_SIZE or the content extent exceeds
                // it; otherwise the stored size is kept. Example: stored width 1500 and extent
                // width 1800 means boundSize is stored and shown.
                Size extent = new Size();
                Size boundSize = _layoutHandling.CalculateExtentSize(ref extent);
                if (_flowViewData.FlowCanvasExtentWidth < FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE
                    || _flowViewData.FlowCanvasExtentHeight < FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE
                    || extent.Width > _flowViewData.FlowCanvasExtentWidth
                    || extent.Height > _flowViewData.FlowCanvasExtentHeight)
                {
                    _flowViewData.FlowCanvasExtentWidth = boundSize.Width;
                    _flowViewData.FlowCanvasExtentHeight = boundSize.Height;
                    Parent.ExtentWidth = boundSize.Width;
                    Parent.ExtentHeight = boundSize.Height;
                }
                else
                {
                    // The stored extent is large enough, so it is reused unchanged for the parent.
                    Parent.ExtentWidth = _flowViewData.FlowCanvasExtentWidth;
                    Parent.ExtentHeight = _flowViewData.FlowCanvasExtentHeight;
                }
                // Starts the two internal route loaders only after all seven columns have
                // reported; each calls back here once.
                InitRouteInternal();

       }
            else if (9 == _countLoadingDone)
            {
                // Final stage, reached after both internal route loaders report. It loads external
                // routes, annotations and ghosted objects, and CheckLayout sets the extents before
                // FitToPageOnStart. Done is raised before tags are unselected, the cursor is reset
                // and the route layout is checked with OnLoading. Counts other than 7 and 9 do
                // nothing.
                InitRouteExternel();
                InitAnnotation();
                InitGhostedObject();
                CheckLayout();
                Parent.FitToPageOnStart(null, null);
                Parent.RaiseEventLoaddingPage(LoadingTypeProperties.Done);
                UnselectAllTags();
                MouseCursorHandling.Instance.ForceResetMouseCursor();
                CheckRouteLayout(RoutingRequest.OnLoading);
            }

        }
        /// <summary>
        /// Init gating group column
        /// </summary>
        private async void InitGatingGroupColumn()
        {
            // Created here and filled by the worker task; it reaches Parent only after the await.
            FlowObservableCollection<IFlowItemVM> gatingGroupColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();
            try
            {
                await Task.Run(() =>
                    {
                        try
                        {
                            // If the page has already been cancelled, nothing is built. If the token
                            // is cancelled before the task starts, the await throws instead, and the
                            // method returns.
                            if (_token.IsCancellationRequested)
                            {
                                return;
                            }
                            _layoutHandling.InitGatingGroupColumn(gatingGroupColumnSourceCanvas, _gatingGroupDataModel);
                        }
                        catch (Exception ex)
                        {
                            // A build failure is only logged. The task still completes, so the
                            // partly filled or empty collection is handled below and the load
                            // counter still advances.
                            mainLogger.Error("[FlowManager][InitGatingGroupColumn][Calculator] " + ex);
                        }
                    }, _token);
            }
            catch (OperationCanceledException)
            {
                return;
            }
            try
            {
                // On the wrong thread nothing is published and the step is not counted.
                if (IsLegalThread())
                {
                    // An empty column is neither assigned nor announced, but it still counts as a
                    // finished step.
                    if (gatingGroupColumnSourceCanvas.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.GatingGroupColumn);
                        Parent.GatingGroupColumn = gatingGroupColumnSourceCanvas;
                    }
                    // After this, _gatingGroupDataModel holds null.
                    _gatingGroupDataModel = null;
                    CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                // An exception here skips CheckCountLoadingPage if it was not reached, which stops
                // the load before the route stage.
                mainLogger.Error("[FlowManager][InitGatingGroupColumn][GUIUpdater] " + ex);
                logger.Debug("[FlowManager][InitGatingGroupColumn] " + ex.Message);
            }
        }

        /// <summary>
        /// Init input group column
        /// </summary>
        private async void InitInputGroupColumn()
        {
            logger.Debug("[FlowManager] InitInputGroupColumn");
            // Same pattern as the gating group column: the worker fills this collection, and it is
            // published after the await.
            FlowObservableCollection<IFlowItemVM> inputGroupColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();

            try
            {
                await Task.Run(() =>
                {


                    try
                    {
                        if (_token.IsCancellationRequested)
                        {
                            return;
                        }
                        _layoutHandling.InitInputGroupColumn(inputGroupColumnSourceCanvas, _inputGroupDataModel);
                    }
                    catch (Exception ex)
                    {
                        // The failure is logged and the step still completes with whatever was
                        // built.
                        mainLogger.Error("[FlowManager][InitInputGroupColumn][Calculator] " + ex);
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
                    // After this, _inputGroupDataModel holds null.
                    _inputGroupDataModel = null;
                    CheckCountLoadingPage();

                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitInputGroupColumn][GUIUpdater] " + ex);
                logger.Debug("[FlowManager][InitInputGroupColumn] " + ex.Message);
            }
        }

        /// <summary>
        /// Init output group column
        /// </summary>
        private async void InitOutputGroupColumn()
        {
            logger.Debug("[FlowManager] InitOutputGroupColumn");
            // Built on the worker task from _outputGroupDataModel.
            FlowObservableCollection<IFlowItemVM> outputGroupColumnSourceCanvas =
                new FlowObservableCollection<IFlowItemVM>();

            try
            {
                await Task.Run(() =>
                    {


                        try
                        {
                            if (_token.IsCancellationRequested)
                            {
                                return;
                            }
                            // Cancellation observed inside the task leaves the collection empty;
                            // the step is then counted without publishing anything.
                            _layoutHandling.InitOutputGroupColumn(outputGroupColumnSourceCanvas, _outputGroupDataModel);
                        }
                        catch (Exception ex)
                        {
                            mainLogger.Error("[FlowManager][InitOutputGroupColumn][Calculator] " + ex);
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
                    // After this, _outputGroupDataModel holds null.
                    _outputGroupDataModel = null;
                    CheckCountLoadingPage();

                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitOutputGroupColumn][GUIUpdater] " + ex);
                logger.Debug("[FlowManager][InitOutputGroupColumn] " + ex.Message);
            }
        }

        /// <summary>
        /// Init inout group column
        /// </summary>
        private async void InitInOutGroupColumn()
        {
            logger.Debug("[FlowManager] InitInOutGroupColumn");
            // Built on the worker task from _inOutGroupDataModel.
            FlowObservableCollection<IFlowItemVM> inOutGroupColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();

            try
            {
                await Task.Run(() =>
                    {


                        try
                        {
                            if (_token.IsCancellationRequested)
                            {
                                return;
                            }
                            _layoutHandling.InitInOutGroupColumn(inOutGroupColumnSourceCanvas, _inOutGroupDataModel);
                        }
                        catch (Exception ex)
                        {
                            mainLogger.Error("[FlowManager][InitInOutGroupColumn][Calculator] " + ex);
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
                    // After this, _inOutGroupDataModel holds null.
                    _inOutGroupDataModel = null;
                    CheckCountLoadingPage();

                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitInOutGroupColumn][GUIUpdater] " + ex);
                logger.Debug("[FlowManager][InitInOutGroupColumn] " + ex.Message);
            }
        }

        /// <summary>
        /// Init input channel column
        /// </summary> 
        private async void InitInputColumn()
        {
            logger.Debug("[FlowManager] InitInputColumn");
            // Filled from _inputDataModel on the worker task.
            FlowObservableCollection<IFlowItemVM> inputColumnCanvas = new FlowObservableCollection<IFlowItemVM>();
            try
            {
                await Task.Run(() =>
                    {


                        try
                        {
                            if (_token.IsCancellationRequested)
                            {
                                return;
                            }
                            _layoutHandling.InitInputColumn(inputColumnCanvas, _inputDataModel);
                        }
                        catch (Exception ex)
                        {
                            mainLogger.Error("[FlowManager][InitInputColumn][Calculator] " + ex);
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
                    // Unlike the group columns, _inputDataModel is not cleared after publishing.
                    CheckCountLoadingPage();

                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitInputColumn][GUIUpdater] " + ex);
                logger.Debug("[FlowManager][InitInputColumn] " + ex.Message);
            }
        }

        /// <summary>
        /// Init output channel column
        /// </summary> 
        private async void InitOutputColumn()
        {

            logger.Debug("[FlowManager] InitOutputColumn");
            // Filled from _outputDataModel on the worker task.
            FlowObservableCollection<IFlowItemVM> outputColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();

            try
            {
                await Task.Run(() =>
                    {


                        try
                        {
                            if (_token.IsCancellationRequested)
                            {
                                return;
                            }
                            _layoutHandling.InitOutputColumn(outputColumnSourceCanvas, _outputDataModel);
                        }
                        catch (Exception ex)
                        {
                            mainLogger.Error("[FlowManager][InitOutputColumn][Calculator] " + ex);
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
                    // _outputDataModel is kept after this column is published.
                    CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitOutputColumn][GUIUpdater] " + ex);
                logger.Debug("[FlowManager][InitOutputColumn] " + ex.Message);
            }

        }

        /// <summary>
        /// Init inout channel column
        /// </summary> 
        private async void InitInOutColumn()
        {
            logger.Debug("[FlowManager] InitInOutColumn");
            // Filled from _inOutDataModel on the worker task.
            FlowObservableCollection<IFlowItemVM> inOutColumnSourceCanvas = new FlowObservableCollection<IFlowItemVM>();
            try
            {
                await Task.Run(() =>
                    {
                        try
                        {

                            if (_token.IsCancellationRequested)
                            {
                                return;
                            }
                            _layoutHandling.InitInOutColumn(inOutColumnSourceCanvas, _inOutDataModel);
                        }
                        catch (Exception ex)
                        {
                            mainLogger.Error("[FlowManager][InitInOutColumn][Calculator] " + ex);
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
                    // _inOutDataModel is kept after publishing, and this is the last of the seven
                    // column steps in this file to be counted.
                    CheckCountLoadingPage();

                }
            }
            catch (Exception ex)
            {
                mainLogger.Error("[FlowManager][InitInOutColumn][GUIUpdater] " + ex);
                logger.Debug("[FlowManager][InitInOutColumn] " + ex.Message);
            }
        }

        /// <summary>
        /// Both loaders are started without awaiting. Each is async void, finishes on its own, and
        /// calls CheckCountLoadingPage when done.
        /// </summary>
        private void InitRouteInternal()
        {
            logger.Debug("FlowManager-InitRouteInternal");
            InitRouteChannel();
            InitRouteGroupMember();
        }

        private async void InitRouteChannel()
        {
            logger.Debug("[FlowManager] InitRouteChannel");

            // Awaiting an empty task lets this method return to its caller first, so the route
            // building that follows runs as a later continuation.
            await Task.Run(() =>
                {
                });

            try
            {
                if (IsLegalThread())
                {
                    FlowObservableCollection<IFlowItemVM> listRoute = new FlowObservableCollection<IFlowItemVM>();
                    // Routes are built for every crosspoint in the active configuration. Each
                    // route is added to the route source, but only those passing the internal
                    // channel filter reach listRoute.
                    IEnumerable<FlowRouteVM> iercRouteChannels =
                        _routeComposite.InitRoutesForChannels(_activeConfig.GetAllCrosspoints());
                    foreach (FlowRouteVM item in iercRouteChannels)
                    {
                        _routeComposite.AddRouteToSource(item);
                        _routeComposite.CheckAddingWithFilterInternalRouteChannel(listRoute, item);
                    }
                    // An empty route list is not assigned, but the step is still counted.
                    if (listRoute.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteChannel);
                        Parent.RouteChannel = listRoute;
                    }
                    CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                // The failure is only logged at debug level. CheckCountLoadingPage is then
                // skipped, so the count stays below 9 and the final stage does not run.
                logger.Debug("[FlowManager][InitRouteChannel] " + ex.Message);
            }
        }

        private async void InitRouteGroupMember()
        {
            logger.Debug("[FlowManager] InitRouteGroupMember");
            // Same empty await as in InitRouteChannel, so the work below runs after this method
            // first returns.
            await Task.Run(() => { });

            try
            {
                if (IsLegalThread())
                {
                    FlowObservableCollection<IFlowItemVM> listNormalRoute = new FlowObservableCollection<IFlowItemVM>();
                    FlowObservableCollection<IFlowItemVM> listRefRoute = new FlowObservableCollection<IFlowItemVM>();
                    #region gating group

                    // Gating, input, output and inout group routes are built from _resourceChannel
                    // rather than from the data models. All four pass the same filter into the
                    // single listNormalRoute.
                    IEnumerable<FlowRouteGroupMemberVM> iercRouteGatingGroups =
                        _routeComposite.InitRoutesForGroups(_resourceChannel.GatingGroups.Values);
                    foreach (FlowRouteGroupMemberVM item in iercRouteGatingGroups)
                    {
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(listNormalRoute, item);
                    }

                    #endregion

                    #region input group

                    IEnumerable<FlowRouteGroupMemberVM> iercRouteInputGroups =
                        _routeComposite.InitRoutesForGroups(_resourceChannel.InputGroups.Values);
                    foreach (FlowRouteGroupMemberVM item in iercRouteInputGroups)
                    {
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(listNormalRoute, item);
                    }

                    #endregion

                    #region output group

                    IEnumerable<FlowRouteGroupMemberVM> iercRouteOutputGroups =
                        _routeComposite.InitRoutesForGroups(_resourceChannel.OutputGroups.Values);
                    foreach (FlowRouteGroupMemberVM item in iercRouteOutputGroups)
                    {
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(listNormalRoute, item);
                    }

                    #endregion

                    #region inout group

                    IEnumerable<FlowRouteGroupMemberVM> iercRouteInOutGroups =
                        _routeComposite.InitRoutesForGroups(_resourceChannel.InOutGroups.Values);
                    foreach (FlowRouteGroupMemberVM item in iercRouteInOutGroups)
                    {
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMember(listNormalRoute, item);
                    }

                    #endregion

                    #region Ref Route

                    // Reference routes go to their own list, filled by InitRefRoute.
                    InitRefRoute(listRefRoute);

                    #endregion
                    // Each list is published only when non-empty, and the whole method counts as
                    // one step.
                    if (listNormalRoute.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteGroupMember);
                        Parent.RouteGroupMember = listNormalRoute;
                    }
                    if (listRefRoute.Count > 0)
                    {
                        Parent.RaiseEventLoaddingPage(LoadingTypeProperties.RefRoute);
                        Parent.RefRoute = listRefRoute;
                    }
                    CheckCountLoadingPage();
                }
            }
            catch (Exception ex)
            {
                // As in InitRouteChannel, a failure here leaves the load short of the final stage.
                logger.Debug("[FlowManager][InitRouteGroupMember] " + ex.Message);
            }
        }
        #endregion
    }
}
