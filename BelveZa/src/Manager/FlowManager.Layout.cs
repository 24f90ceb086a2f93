/*
 * Part of the flow-canvas manager that covers reference routes, layout, drag feedback, moves and
 * canvas extent. InitRefRoute scans output reference settings into per-id maps and then asks the
 * route composite for one route per (id, output) pair. The layout methods rebuild or extend the
 * active template, lay it out through the layout handler and finish with ExtendContent so the
 * scrollable extent fits the items. The move methods first draw dashed virtual lines while
 * dragging and check the drop against the maximum extent. They then either write view-model
 * positions back to the model or revert them, and re-fit the extent and scroll offsets. Ghosted
 * filter items are added to or removed from the per-type source canvases.
 */
using static Common.Utahsystem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.Manager.Request;
using BelveZa.Manager.Request.Enumeration;
using BelveZa.Manager.Tag;
using BelveZa.ObjectModel;
using BelveZa.PropertyUC.ViewModel;
using BelveZa.Resource;
using BelveZa.ViewModel;
using ViewModelSupport;
using Model;
using RoomRWrappers;

namespace BelveZa.Manager
{
    public partial class FlowManager
    {
        #region create ref route

        /// <summary>
        /// Initializes the ref route.
        /// </summary>
        internal void InitRefRoute(FlowObservableCollection<IFlowItemVM> sourceCanvas)
        {
            // Nothing is built unless Parent is set; with no parent the method returns without
            // touching the canvas.
            if (IsLegalThread())
            {
                // Maps each referenced id to the outputs that reference it, keyed by output
                // channel Id. The second map holds the connector type used for every route to that
                // id.
                Dictionary<uint, Dictionary<uint, WOutputReferenceProps>> listReferentIds = new Dictionary<uint, Dictionary<uint, WOutputReferenceProps>>();
                Dictionary<uint, ConnectorType> listReferentIdsType = new Dictionary<uint, ConnectorType>();
                //Get all Ids
                foreach (FlowLazyChannelVM channel in _resourceChannel.Outputs.Values)
                {
                    // Only outputs whose routable type counts as an output referent take part;
                    // other outputs are skipped entirely.
                    if (FlowFactory.Instance.IsOutputReferentType(channel.RoutableType))
                    {
                        // Reference settings are looked up by the output's location id, not by its
                        // channel Id.
                        List<OutputReferenceProps> temp = _activeConfig.GetOutputRefPropObjsByOutputLocationID(channel.LocationID);
                        // refCount restarts at zero for each output, so custom connector numbering
                        // is per output.
                        int refCount = 0;
                        ConnectorType type = ConnectorType.None;
                        foreach (var referentObject in temp)
                        {
                            // The standard (reference-based) reference always uses the default vertical connector
                            // and does not advance refCount. Other references take custom connector types
                            // numbered 0, 1, 2 and so on in the order they occur for this output.
                            if (referentObject.OutputRefType == OutputRefType.OutputRefType_ReferenceBased)
                                type = ConnectorType.OutputDefaultVerticalConnector;
                            else
                            {
                                type = GetCustomConnectorType(refCount);
                                refCount++;
                            }
                            // Only the first connector type seen for an id is kept. A later
                            // reference to the same id, from this or another output, keeps the
                            // earlier type. Example: output 5 lists a reference-based ref with id
                            // {10} and then another ref with ids {10, 11}. Id 10 keeps the default
                            // vertical type and id 11 gets GetCustomConnectorType(0).
                            foreach (var id in referentObject.GetMicRefList())
                            {
                                //Initially, we insert root item into ReferentIds.
                                if (!listReferentIdsType.ContainsKey(id))
                                    listReferentIdsType.Add(id, type);
                                // A mic id referenced by more than one output, or more than once,
                                // is merged into a single entry holding every referencing output.
                                Dictionary<uint, WOutputReferenceProps> outputs;
                                if (!listReferentIds.TryGetValue(id, out outputs))
                                {
                                    outputs = new Dictionary<uint, WOutputReferenceProps>();
                                    listReferentIds.Add(id, outputs);
                                }
                                // If one output has two references listing the same id, the later
                                // reference replaces the earlier one here. So each (id, output)
                                // pair ends up with exactly one reference. In the example above,
                                // id 10 under output 5 ends up holding the second reference.
                                outputs[channel.Id] = referentObject;
                            }
                        }
                    }
                }
                // Second pass creates one route per (id, output) pair, named after the stored
                // reference. Every route to an id uses that id's recorded connector type. In the
                // example, routes (10, 5, default vertical) and (11, 5, custom 0) are created,
                // both with the second reference's name.
                foreach (KeyValuePair<uint, Dictionary<uint, WOutputReferenceProps>> referId in listReferentIds)
                {
                    foreach (KeyValuePair<uint, WOutputReferenceProps> rootDevice in referId.Value)
                    {
                        _routeComposite.InitRouteRef(sourceCanvas, referId.Key, rootDevice.Key, rootDevice.Value.Name, listReferentIdsType[referId.Key]);
                    }
                }
            }                        
        }
        /// <summary>
        /// Returns true only when Parent is set.
        /// </summary>
        private bool IsLegalThread()
        {
            return (Parent != null);
        }

        #endregion
        #region Layout

        /// <summary>
        /// Returns what the layout handler reports; the ExtendContent methods treat Rect.Empty as
        /// an empty canvas.
        /// </summary>
        internal Rect GetBoundary()
        {
            return _layoutHandling.GetBoundary();
        }

        /// <summary>
        /// Marks the parent as using the default template, then resets the template from every
        /// group and channel collection. The layout pass runs in the given sort order only after
        /// that reset. The annotation highlight and the content extent are refreshed last, once
        /// items have their new positions.
        /// </summary>
        internal void ReLayout(bool needToResetStartPoint, SortTypes sort = SortTypes.SName)
        {
            _parent.IsUsedDefaultTemplate = true;
            


            ActiveTemplate.ResetTemplate(_resourceChannel.GatingGroups.Values, _resourceChannel.InputGroups.Values, _resourceChannel.Inputs.Values,
                                         _resourceChannel.InOutGroups.Values, _resourceChannel.INOUT.Values,
                                         _resourceChannel.OutputGroups.Values, _resourceChannel.Outputs.Values, needToResetStartPoint);
            _layoutHandling.Relayout(sort);
            //Highlight Annotations
            UpdateVirtualLineAnnotationHighlight();
            ExtendContent();
        }

        internal void ReLayout_NewAddedKernel()
        {
            // New objects are placed starting at the Y that the layout handler gives for the next
            // region. Only the newly added objects are laid out, so existing items keep their
            // places.
            ActiveTemplate.BuildTemplate_For_NewAddedKernel(_resourceChannel, _layoutHandling.StartYForNextRegion());
            _layoutHandling.RelayoutNewAddedObjects();
            ExtendContent();
        }

        /// <summary>
        /// The layout is reset only when two things hold: the template reports that its column
        /// order list changed after the delete, and the view data uses the default template. A
        /// custom layout is left as it is.
        /// </summary>
        private void CheckLayoutAfterDelete()
        {
            if (ActiveTemplate.UpdateColumnOrderListStatusAfterDelete(_resourceChannel))
            {
                if (_flowViewData.IsUsedDefaultTemplate)
                {
                    _parent.ResetLayout(false);
                }
            }
        }
        #endregion
        #region Update Position
        #region Virtual lines

        /// <summary>
        /// Selected channels are drawn first, then selected groups. Both share the same
        /// _virtualLines map keyed by Id, so each item owns at most one line.
        /// </summary>
        internal void CreateVirtualChannelLines(Point currentPoint, Canvas virtualLineCanvas, bool isUsingLeftConnector)
        {
            CreateVirtualChannelLines(currentPoint, virtualLineCanvas, _selectedChannels.Values, isUsingLeftConnector);
            CreateVirtualChannelLines(currentPoint, virtualLineCanvas, _selectedGroups.Values, isUsingLeftConnector);
        }

        /// <summary>
        /// The dragged connector chooses the filter. Dragging the input vertical connector draws
        /// lines only for input-referent channels. Any other connector draws lines only for
        /// output-referent channels.
        /// </summary>
        internal void CreateVirtualReferentRouteLines(Point currentPoint, Canvas virtualLineCanvas)
        {
            if (MouseHandling.Instance.DraggedConnector == ConnectorType.InputVerticalConnector)
            {
                foreach (FlowLazyChannelVM channel in _selectedChannels.Values)
                {
                    if(FlowFactory.Instance.IsInputReferentType(channel.RoutableType))
                        CreateVirtualReferenceRouteLine(currentPoint, virtualLineCanvas, channel, MouseHandling.Instance.DraggedConnector);
                }                
            }
            else
            {
                foreach (FlowLazyChannelVM channel in _selectedChannels.Values)
                {
                    if (FlowFactory.Instance.IsOutputReferentType(channel.RoutableType))
                        CreateVirtualReferenceRouteLine(currentPoint, virtualLineCanvas, channel, MouseHandling.Instance.DraggedConnector);
                }                
            }            
        }

        /// <summary>
        /// Same selection rule as CreateVirtualReferentRouteLines, but the channels come from the
        /// parents of the selected tags. Two tags on one channel resolve to the same line, because
        /// lines are keyed by channel Id.
        /// </summary>
        internal void CreateVirtualReferentRouteLinesTag(Point currentPoint, Canvas virtualLineCanvas)
        {
            if (MouseHandling.Instance.DraggedConnector == ConnectorType.InputVerticalConnector)
            {
                foreach (FlowTagVM tagVM in TagManager.Instance.SelectedTags)
                {
                    FlowLazyChannelVM channel = tagVM.ChannelParent;
                    if (FlowFactory.Instance.IsInputReferentType(channel.RoutableType))
                        CreateVirtualReferenceRouteLine(currentPoint, virtualLineCanvas, channel, MouseHandling.Instance.DraggedConnector);                    
                }
            }
            else
            {
                foreach (FlowTagVM tagVM in TagManager.Instance.SelectedTags)
                {
                    FlowLazyChannelVM channel = tagVM.ChannelParent;
                    if (FlowFactory.Instance.IsOutputReferentType(channel.RoutableType))
                        CreateVirtualReferenceRouteLine(currentPoint, virtualLineCanvas, channel, MouseHandling.Instance.DraggedConnector);                    
                }
            }
        }

        /// <summary>
        /// Line lookup goes in three steps. The item's existing line is reused; otherwise the first
        /// pooled line from _virtualLinesCaching is taken; otherwise a new dashed coral line is
        /// created on the canvas. The start point is recomputed from the vertical connector on
        /// every call, so it follows the connector.
        /// </summary>
        internal void CreateVirtualReferenceRouteLine(Point currentPoint, Canvas virtualLineCanvas, FlowLazyChannelVM item, ConnectorType draggedConnector)
        {
            Line virtualLine = null;
            PointCollection listPointsCollection = new PointCollection();
            bool rs = _virtualLines.TryGetValue(item.Id, out virtualLine);
            if (rs == false)
            {
                // A pooled line is registered under this item's Id but is not added to
                // virtualLineCanvas here.
                if (_virtualLinesCaching.Count > 0)
                {
                    virtualLine = _virtualLinesCaching.ElementAt(0);
                    _virtualLinesCaching.RemoveAt(0);
                    _virtualLines.Add(item.Id, virtualLine);
                }
                else
                {
                    virtualLine = new Line();
                    virtualLine.StrokeThickness = 1;
                    virtualLine.Stroke = Brushes.Coral;
                    virtualLine.StrokeDashArray = new DoubleCollection() { 2 };
                    virtualLineCanvas.Children.Add(virtualLine);
                    // Pinning the line at canvas (0, 0) makes X1..Y2 canvas coordinates.
                    Canvas.SetLeft(virtualLine, 0.0);
                    Canvas.SetTop(virtualLine, 0.0);

                    _virtualLines.Add(item.Id, virtualLine);
                }
            }
            var left = _routeComposite.GetVerticalConnector(item, MouseHandling.Instance.DraggedConnector);

            listPointsCollection.Add(left);

            // When the connector X is -1 the end point is also (-1, -1). Otherwise the end is
            // offset 3 px from the cursor: +3 on both axes only if the cursor is left of and above
            // the start, else -3. Example: start (100,100) with cursor (50,60) gives (53,63);
            // cursor (150,60) gives (147,57).
            var destinationPoint = left.X != -1 ? (currentPoint.X <= listPointsCollection.First().X && currentPoint.Y <= listPointsCollection.First().Y? new Point(currentPoint.X + 3, currentPoint.Y+3): new Point(currentPoint.X - 3, currentPoint.Y - 3)) : new Point(-1, -1);

            listPointsCollection.Add(destinationPoint);
            virtualLine.X1 = listPointsCollection[0].X;
            virtualLine.Y1 = listPointsCollection[0].Y;
            virtualLine.X2 = listPointsCollection[1].X;
            virtualLine.Y2 = listPointsCollection[1].Y;
        }

        /// <summary>
        /// Each selected item gets one line from the shared pool, reused or created as in
        /// CreateVirtualReferenceRouteLine.
        /// </summary>
        internal void CreateVirtualChannelLines(Point currentPoint, Canvas virtualLineCanvas, IEnumerable<FlowLazyChannelVM> selectChannels, bool isUsingLeftConnector)
        {
            foreach (FlowLazyChannelVM item in selectChannels)
            {
                Line virtualLine = null;
                PointCollection listPointsCollection = new PointCollection();
                var rs = _virtualLines.TryGetValue(item.Id, out virtualLine);
                if (rs == false)
                {
                    if (_virtualLinesCaching.Count > 0)
                    {
                        virtualLine = _virtualLinesCaching.ElementAt(0);
                        _virtualLinesCaching.RemoveAt(0);
                        _virtualLines.Add(item.Id, virtualLine);
                    }
                    else
                    {
                        virtualLine = new Line();
                        virtualLine.StrokeThickness = 1;
                        virtualLine.Stroke = Brushes.Coral;
                        virtualLine.StrokeDashArray = new DoubleCollection() { 2 };
                        virtualLineCanvas.Children.Add(virtualLine);
                        Canvas.SetLeft(virtualLine, 0.0);
                        Canvas.SetTop(virtualLine, 0.0);

                        _virtualLines.Add(item.Id, virtualLine);
                    }
                    // The start point is read from the item's connector only when a line is first
                    // assigned to the item. On later calls it is taken back from X1/Y1, so it
                    // stays fixed for the drag while the end follows the cursor.
                    var left = _routeComposite.GetConnector(item, isUsingLeftConnector);

                    listPointsCollection.Add(left);
                }
                else
                {
                    listPointsCollection.Add(new Point(virtualLine.X1, virtualLine.Y1));
                }

                // Same 3 px end offset rule as the reference lines, without the -1 case.
                var destinationPoint = (currentPoint.X <= listPointsCollection.First().X && currentPoint.Y <= listPointsCollection.First().Y)? new Point(currentPoint.X + 3, currentPoint.Y+3): new Point(currentPoint.X - 3, currentPoint.Y - 3);
                listPointsCollection.Add(destinationPoint);
                virtualLine.X1 = listPointsCollection[0].X;
                virtualLine.Y1 = listPointsCollection[0].Y;
                virtualLine.X2 = listPointsCollection[1].X;
                virtualLine.Y2 = listPointsCollection[1].Y;
            }
        }

        #endregion

        #region Moving
        /// <summary>
        /// Builds the union of all item bounds shifted by the drag vector; no items leaves
        /// Rect.Empty and the move is allowed. The move is refused when an edge comes within 20 px
        /// of the content edge and the grown extent would reach MAX_EXTENT_MAIN_CONTENT_SIZE.
        /// Example: a union X of -30 is refused once ExtentWidth + 30 + 20 reaches that maximum.
        /// </summary>
        private bool CanMoveItems(Vector rectangleDragVector, IEnumerable<IFlowItemVM> items)
        {
            Rect rectangle = Rect.Empty;
            Vector vector = rectangleDragVector;
            foreach (IFlowItemVM item in items)
                rectangle.Union(new Rect { X = item.Bounds.X + vector.X, Y = item.Bounds.Y + vector.Y, Width = item.Bounds.Width, Height = item.Bounds.Height });
            if (rectangle != Rect.Empty)
            {
                if (rectangle.X <= 20 && Parent.ExtentWidth + Math.Abs(rectangle.X) + 20 >= FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE)
                    return false;

                if ((rectangle.X + rectangle.Width + 20) >= Parent.ExtentWidth && (rectangle.X + rectangle.Width + 20) >= FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE)
                    return false;

                if (rectangle.Y <= 20 && Parent.ExtentHeight + Math.Abs(rectangle.Y) + 20 >= FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE)
                    return false;

                if ((rectangle.Y + rectangle.Height + 20) >= Parent.ExtentHeight && (rectangle.Y + rectangle.Height + 20) >= FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A move is refused outright when every shown item is selected. Otherwise every selection
        /// kind, channels, groups, gating groups and both annotation kinds, must pass the extent
        /// check.
        /// </summary>
        internal bool CanMoveItems(Vector rectangleDragVector)
        {
            if (!AllItemSelected() && CanMoveItems(rectangleDragVector, _selectedChannels.Values) &&
               CanMoveItems(rectangleDragVector, _selectedGroups.Values) &&
               CanMoveItems(rectangleDragVector, _selectedGatingGroups.Values) &&
               CanMoveItems(rectangleDragVector, _selectedAnnotationDetails.Values) &&
               CanMoveItems(rectangleDragVector, _selectedAnnotationIcons.Values))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares totals only: the selected count summed over five maps against the shown
        /// channels, groups, gating groups and annotations.
        /// </summary>
        private bool AllItemSelected()
        {
            return _selectedChannels.Count + _selectedGroups.Count + _selectedGatingGroups.Count + _selectedAnnotationDetails.Count +
                _selectedAnnotationIcons.Count == _resourceChannel.ShowingChannel.Count() + _resourceChannel.ShowingGroup.Count() +
                _resourceChannel.ShowingGatingGroup.Count() + _resourceAnnotation.AnnotationDetails.Count + _resourceAnnotation.AnnotationIcons.Count;
        }

        private void UpdateModelPositionForItem(FlowLazyChannelVM item)
        {
            item.UpdateModelPosition();
        }

        /// <summary>
        /// Writes each item's current view-model position into its model.
        /// </summary>
        private void UpdatePositionForItems(IEnumerable<FlowLazyChannelVM> items)
        {
            foreach (FlowLazyChannelVM item in items)
                UpdateModelPositionForItem(item);
        }

        /// <summary>
        /// Commits positions for the selected items only, covering all five selection maps.
        /// </summary>
        internal void UpdatePositionForItemsAfterMove()
        {
            UpdatePositionForItems(SelectedChannels.Values);
            UpdatePositionForItems(SelectedGroups.Values);
            UpdatePositionForItems(SelectedGatingGroups.Values);
            UpdatePositionForItems(_selectedAnnotationIcons.Values);
            UpdatePositionForItems(_selectedAnnotationDetails.Values);
        }

        /// <summary>
        /// Queues an UpdatePosition request and pushes it. Routes are re-checked only when
        /// channels, groups or gating groups are selected, so moving annotations alone does not
        /// re-route.
        /// </summary>
        internal void UpdatePositionForAllRouteAndChannelAfterMove(FlowState currentState)
        {
            FlowRequestMgr.EnqueueNewFlowRequest(RequestEnum.UpdatePosition, currentState);
            PushRequestToFV();

            if (_selectedChannels.Count > 0 || _selectedGroups.Count > 0 || _selectedGatingGroups.Count > 0)
                CheckRouteLayoutInNormalMode(RoutingRequest.AfterMoving);
        }

        /// <summary>
        /// An invalid move restores every item's previous position. Any other state commits the
        /// positions of all items.
        /// </summary>
        internal void UpdatePositionForItemsAfterMove(FlowState currentState)
        {
            if (currentState == FlowState.InvalidMoving)
            {
                RevertItemsPosition();
            }
            else
                UpdatePositionForItemsAfterExtend();
        }

        /// <summary>
        /// Moves the invalid items back by the negated drag vector. ExtendContent then runs with a
        /// throwaway canvas, empty lists and that reversed vector, and the viewport is redrawn
        /// last.
        /// </summary>
        private void ForceRevertMoving()
        {
            Vector dragVector = -MovingHandling.Instance.RectangleDragVector;
            ForceRevertMoving(MovingHandling.Instance.InvalidMovedItems, -MovingHandling.Instance.RectangleDragVector);
            ExtendContent(new Canvas(), new List<FlowLazyChannelVM>(), new List<FlowLazyAnnotationVM>(), dragVector);
            _parent.UpdateVisualForViewPort();
        }

        /// <summary>
        /// Each item is handled as a channel view model; its routes, annotation highlight and
        /// thumbnail move with it.
        /// </summary>
        private void ForceRevertMoving(List<IFlowItemVM> collection, Vector dragVector)
        {
            foreach (IFlowItemVM item in collection)
            {
                FlowLazyChannelVM channel = item as FlowLazyChannelVM;
                MoveItemWithRouteBelong(channel, dragVector);
                MoveVirtualLineAnnotationHighlight(channel, dragVector);
                UpdateThumbnailForMovedItem(channel);
            }
        }

        /// <summary>
        /// Reverts every channel, group, gating group and annotation, not just the selection, then
        /// re-fits the content.
        /// </summary>
        internal void RevertItemsPosition()
        {
            RevertItemsPosition(_resourceChannel.Inputs.Values);
            RevertItemsPosition(_resourceChannel.INOUT.Values);
            RevertItemsPosition(_resourceChannel.Outputs.Values);
            RevertItemsPosition(_resourceChannel.InputGroups.Values);
            RevertItemsPosition(_resourceChannel.InOutGroups.Values);
            RevertItemsPosition(_resourceChannel.OutputGroups.Values);
            RevertItemsPosition(_resourceChannel.GatingGroups.Values);
            RevertItemsPosition(_resourceAnnotation.AnnotationDetails.Values);
            RevertItemsPosition(_resourceAnnotation.AnnotationIcons.Values);

            // A non-zero result means ExtendContent shifted all items. The mouse position and quad
            // tree are refreshed only in that case.
            Vector dragVector = ExtendContent(new Canvas(), new List<FlowLazyChannelVM>(), new List<FlowLazyAnnotationVM>(), new Vector(0, 0));
            if (dragVector != new Vector(0, 0))
            {
                _parent.ForceUpdateMousePosition(dragVector);
                _parent.ReInitQuadTree();
            }

        }

        private void RevertItemsPosition(IEnumerable<FlowLazyChannelVM> items)
        {
            foreach (FlowLazyChannelVM item in items)
            {
                RevertItemPosition(item);
            }
        }

        private void RevertItemPosition(FlowLazyChannelVM i)
        {
            i.RevertPosition();
        }

        /// <summary>
        /// The shift is measured once from the first available channel. It is applied to the model
        /// positions of unavailable items, while every other collection copies its view-model
        /// positions into the model.
        /// </summary>
        internal void UpdatePositionForItemsAfterExtend()
        {
            var shift = GetShiftVector();

            UpdatePositionForUnavailableItems(_resourceChannel.UnavailableResources.Values, shift);
            UpdatePositionForItems(_resourceChannel.Inputs.Values);
            UpdatePositionForItems(_resourceChannel.INOUT.Values);
            UpdatePositionForItems(_resourceChannel.Outputs.Values);
            UpdatePositionForItems(_resourceChannel.InputGroups.Values);
            UpdatePositionForItems(_resourceChannel.InOutGroups.Values);
            UpdatePositionForItems(_resourceChannel.OutputGroups.Values);
            UpdatePositionForItems(_resourceChannel.GatingGroups.Values);
            UpdatePositionForItems(_resourceAnnotation.AnnotationDetails.Values);
            UpdatePositionForItems(_resourceAnnotation.AnnotationIcons.Values);
        }

        private void UpdatePositionForUnavailableItems(IEnumerable<FlowLazyChannelVM> unavailableChannels, Vector rect)
        {
            foreach (FlowLazyChannelVM item in unavailableChannels)
            {
                item.UpdateUnavailableModelPosition(rect);
            }
        }

        /// <summary>
        /// Shift is the view-model top-left of the first available channel minus its model
        /// position. Example: view (120,80) and model (100,60) give (20,20). With no available
        /// channel the shift is zero.
        /// </summary>
        private Vector GetShiftVector()
        {
            Vector shift = new Vector();
            FlowLazyChannelVM channel = _resourceChannel.GetFirstAvailableChannel();
            if (channel != null)
            { 
            Point positionInVM = channel.Bounds.TopLeft;
            Point positionInModel = _resourceChannel.GetPosition(channel.Id, channel.FlowType);
                shift = positionInVM - positionInModel;
            }
            return shift;
        }
        #endregion

        #endregion

        #region Add/Remove

        /// <summary>
        /// Expects a non-empty list, since it reads element 0; the callers here check Count &gt; 0
        /// first. Only the first item's Id is looked for. A match removes the whole ghost list from
        /// that canvas.
        /// </summary>
        internal void CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes type, List<IFlowItemVM> listGhostedChannels)
        {
            foreach (IFlowItemVM item in GetSourceCanvas(type))
            {
                if (item.Id == listGhostedChannels[0].Id)
                { 
                    // The loop stops right after the removal, so enumeration does not continue
                    // over the changed collection.
                    GetSourceCanvas(type).RemoveRange(listGhostedChannels);
                    break;
                }
            }
        }

        /// <summary>
        /// Does nothing when everything is pinned. For each type, any ghost list already on the
        /// canvas is removed first so the AddRange below does not add it a second time.
        /// </summary>
        internal void ShowListGhostedChannelsOnCanvas()
        {
            if (_parent.IsPinAll) return;

            if (FilterViewHandling._listGhostedInput.Count > 0)
            {
                CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.Input, FilterViewHandling._listGhostedInput);
            }

            if (FilterViewHandling._listGhostedOutput.Count > 0)
            {
                CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.Output, FilterViewHandling._listGhostedOutput);
            }

            if (FilterViewHandling._listGhostedInOut.Count > 0)
            {
                CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.InOut, FilterViewHandling._listGhostedInOut);
            }

            if (FilterViewHandling._listGhostedInputGroup.Count > 0)
            {
                CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.InputGroup, FilterViewHandling._listGhostedInputGroup);
            }

            if (FilterViewHandling._listGhostedOutputGroup.Count > 0)
            {
                CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.OutputGroup, FilterViewHandling._listGhostedOutputGroup);
            }

            if (FilterViewHandling._listGhostedInOutGroup.Count > 0)
            {
                CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.InOutGroup, FilterViewHandling._listGhostedInOutGroup);
            }

            GetSourceCanvas(FlowTypes.Input).AddRange(FilterViewHandling._listGhostedInput);
            GetSourceCanvas(FlowTypes.Output).AddRange(FilterViewHandling._listGhostedOutput);
            GetSourceCanvas(FlowTypes.InOut).AddRange(FilterViewHandling._listGhostedInOut);
            GetSourceCanvas(FlowTypes.InputGroup).AddRange(FilterViewHandling._listGhostedInputGroup);
            GetSourceCanvas(FlowTypes.OutputGroup).AddRange(FilterViewHandling._listGhostedOutputGroup);
            GetSourceCanvas(FlowTypes.InOutGroup).AddRange(FilterViewHandling._listGhostedInOutGroup);
        }

        /// <summary>
        /// Takes every ghost list off its per-type source canvas.
        /// </summary>
        internal void HideListGhostedChannelsOnCanvas()
        {
            GetSourceCanvas(FlowTypes.Input).RemoveRange(FilterViewHandling._listGhostedInput);
            GetSourceCanvas(FlowTypes.Output).RemoveRange(FilterViewHandling._listGhostedOutput);
            GetSourceCanvas(FlowTypes.InOut).RemoveRange(FilterViewHandling._listGhostedInOut);
            GetSourceCanvas(FlowTypes.InputGroup).RemoveRange(FilterViewHandling._listGhostedInputGroup);
            GetSourceCanvas(FlowTypes.OutputGroup).RemoveRange(FilterViewHandling._listGhostedOutputGroup);
            GetSourceCanvas(FlowTypes.InOutGroup).RemoveRange(FilterViewHandling._listGhostedInOutGroup);
        }
        #endregion

        #region Extend

        /// <summary>
        /// Pads the item boundary by 20 px on each side. If the padded box does not start at the
        /// origin, or is smaller than the current extent, the extent is fully recalculated;
        /// otherwise it only grows. Example: boundary (20,20,500,300) pads to (0,0,540,340), so a
        /// 500x300 extent grows to 540x340. An empty canvas gets the white-page size.
        /// </summary>
        internal void ExtendContent()
        {
            Rect boundary = _layoutHandling.GetBoundary();

            if (boundary != Rect.Empty)
            {
                boundary.X -= 20;
                boundary.Y -= 20;
                boundary.Width += 40;
                boundary.Height += 40;
                if (boundary.X != 0 || boundary.Y != 0 ||
                    boundary.Width < _parent.ExtentWidth ||
                    boundary.Height < _parent.ExtentHeight)
                {
                    Parent.RecalculateExtendContent();
                }
                else
                {
                    if (boundary.Width > _parent.ExtentWidth)
                        Parent.ExtentWidth = boundary.Width;
                    if (boundary.Height > _parent.ExtentHeight)
                        Parent.ExtentHeight = boundary.Height;
                }
            }
            else
            {
                Parent.ExtentWidth = FlowStyle.WHITE_PAGE_EXTENT_MAIN_CONTENT_SIZE;
                Parent.ExtentHeight = FlowStyle.WHITE_PAGE_EXTENT_MAIN_CONTENT_SIZE;
            }
            // Receives the padded boundary, or Rect.Empty when there are no items.
            CheckContenOffset(boundary);
            Parent.UpdateThumbMinimap(null, null);
        }

        /// <summary>
        /// Shifts every item so the padded boundary starts at (0, 0) and sets the extent to exactly
        /// the padded size. Example: boundary (-10,30,...) pads to (-30,10), so the shift is
        /// (30,-10). Returns that shift, which is zero for an empty canvas.
        /// </summary>
        internal Vector ExtendContent(Canvas virtualLineCanvas, List<FlowLazyChannelVM> listChannelsInViewPort,
                                    List<FlowLazyAnnotationVM> listAnnotationsInViewPort,
                                    Vector rectangleDragVector)
            {
            Vector shift = new Vector();
            Rect boundary = _layoutHandling.GetBoundary();

            if (boundary != Rect.Empty)
            {
                boundary.X -= 20;
                boundary.Y -= 20;
                boundary.Width += 40;
                boundary.Height += 40;
                shift.X = -boundary.X;
                shift.Y = -boundary.Y;

                MoveAllItems(shift, virtualLineCanvas, listChannelsInViewPort, listAnnotationsInViewPort);

                Parent.ExtentWidth = boundary.Width;
                Parent.ExtentHeight = boundary.Height;
            }
            else
            {
                Parent.ExtentWidth = FlowStyle.WHITE_PAGE_EXTENT_MAIN_CONTENT_SIZE;
                Parent.ExtentHeight = FlowStyle.WHITE_PAGE_EXTENT_MAIN_CONTENT_SIZE;
            }
            Parent.UpdateThumbMinimap(null, null);


            // If the width grew, the horizontal offset goes to 0 when items were shifted, else it
            // steps 20 right. Otherwise it auto-scrolls by 20. Example: offset 100 and viewport
            // 800 give a right edge of 900. Point X 750 gives 910, a delta of 10, so the offset
            // becomes 120; point X 110 sits within 20 of the left edge, so it becomes 80.
            if (Parent.PreExtendWidth < Parent.ExtentWidth)
            {
                if (shift.X != 0)
                    Parent.ContentOffsetX = 0;
                else
                    Parent.ContentOffsetX += 20;
            }
            else
            {
                double contentViewportWidth = Parent.ContentViewportWidth + Parent.ContentOffsetX;
                double deltaWidth = _currentContentPoint.X + 160 - contentViewportWidth;
                if (_currentContentPoint.X + 160 >= contentViewportWidth && deltaWidth <= 20)
                    Parent.ContentOffsetX += 20;
                else if (_currentContentPoint.X - Parent.ContentOffsetX <= 20)
                    Parent.ContentOffsetX -= 20;
            }

            // Same rule vertically, with a 40 px margin below the current point instead of 160.
            if (Parent.PreExtendHeight < Parent.ExtentHeight)
            {
                if (shift.Y != 0)
                    Parent.ContentOffsetY = 0;
                else
                    Parent.ContentOffsetY += 20;
           }
            else
            {
                double contentViewportHeight = Parent.ContentViewportHeight + Parent.ContentOffsetY;
                double deltaHeight = _currentContentPoint.Y + 40 - contentViewportHeight;
                if (_currentContentPoint.Y + 40 >= contentViewportHeight && deltaHeight <= 20)
                    Parent.ContentOffsetY += 20;
                else if (_currentContentPoint.Y - Parent.ContentOffsetY <= 20)
                    Parent.ContentOffsetY -= 20;
            }

            // Callers compare this to a zero vector to learn whether items were moved.
            return shift;
        }

        #endregion
    }
}
