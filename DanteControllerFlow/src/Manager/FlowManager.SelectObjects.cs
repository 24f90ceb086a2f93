using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Container;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.PropertyUC.ViewModel;
using DanteControllerFlow.Properties;
using DanteControllerFlow.Resource;
using static Common.Utahsystem;

namespace DanteControllerFlow.Manager
{
    /// <summary>
    /// The rest of the flow manager that its other pieces call: the canvas extent, the annotation
    /// lines, selecting items and group members, and the select-all and tag commands. Written
    /// after the HDL flow's FlowManager (BelveZa).
    /// </summary>
    public partial class FlowManager
    {
        internal void ExtendContent()
        {
            Rect boundary = _layoutHandling.GetBoundary();

            if (boundary != Rect.Empty)
            {
                boundary.X -= 20;
                boundary.Y -= 20;
                boundary.Width += 40;
                boundary.Height += 40;
                // The boundary is padded by 20 on every side. For example, content spanning
                // (30,40) to (230,140) becomes X=10, Y=20, 240 by 140. Any nonzero origin, or a
                // padded size smaller than the extent, needs a full recalculation. Otherwise the
                // extent only grows to fit.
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
            CheckContenOffset(boundary);
            Parent.UpdateThumbMinimap(null, null);
        }

        /// <summary>
        /// Lines are hidden by collapsing them to (0,0), not by removing them from the dictionary,
        /// so later updates and moves can still find them by key.
        /// </summary>
        public void RemoveLineAnnotationHighlight()
        {
            foreach (System.Windows.Shapes.Line annLineHighlight in _virtualLinesAnnotationHighlight.Values)
            {
                annLineHighlight.X1 = 0;
                annLineHighlight.Y1 = 0;
                annLineHighlight.X2 = 0;
                annLineHighlight.Y2 = 0;
            }
        }

        /// <summary>
        /// Hides every highlight line except the one keyed by the given item's AnnotationId, so the
        /// hovered or selected annotation keeps its line.
        /// </summary>
        public void RemoveLineAnnotationHighlight(FlowLazyChannelVM exceptItem)
        {
            foreach (KeyValuePair<uint, System.Windows.Shapes.Line> k_v in _virtualLinesAnnotationHighlight)
            {
                if (k_v.Key != exceptItem.AnnotationId)
                {
                    System.Windows.Shapes.Line annLineHighlight = k_v.Value;

                    annLineHighlight.X1 = 0;
                    annLineHighlight.Y1 = 0;
                    annLineHighlight.X2 = 0;
                    annLineHighlight.Y2 = 0;
                }
            }
        }

        /// <summary>
        /// Hides every connector by collapsing it to zero length; the lines stay in the dictionary
        /// for reuse.
        /// </summary>
        public void RemoveLineAnnotation()
        {
            foreach (Line line in _virtualLinesAnnotation.Values)
            {
                line.X1 = 0;
                line.Y1 = 0;
                line.X2 = 0;
                line.Y2 = 0;
            }
        }

        /// <summary>
        /// Draws the dashed connector from an annotation's owner, or from the channel itself, to
        /// its annotation detail. A zero AnnotationId means no annotation, so nothing is drawn.
        /// </summary>
        private void CreateLineAnnotation(IFlowItemVM item, Canvas virtualLineCanvas)
        {
            Line line = null;
            Point start = new Point();
            Point end = new Point();
            PointCollection pointCollection = new PointCollection();
            FlowLazyChannelVM model = (FlowLazyChannelVM)item;
            if (model.AnnotationId != 0)
            {
                Line lineIcon = null;
                // When the highlight line for the same annotation is visible, which shows as a
                // non-zero X, the plain connector is not drawn, so the two lines never overlap.
                if (_virtualLinesAnnotationHighlight.TryGetValue(model.AnnotationId, out lineIcon))
                {
                    if (lineIcon.X1 != 0 || lineIcon.X2 != 0)
                        return;
                }
                // One line is kept per annotation id and reused on later calls.
                if (!_virtualLinesAnnotation.TryGetValue(model.AnnotationId, out line))
                {
                    line = new Line();
                    line.StrokeThickness = 2;
                    line.Stroke = Brushes.Green;
                    line.StrokeDashArray = new DoubleCollection() { 3, 1 };
                    virtualLineCanvas.Children.Add(line);
                    Canvas.SetLeft(line, 0);
                    Canvas.SetTop(line, 0);

                    _virtualLinesAnnotation.Add(model.AnnotationId, line);
                }
                // An annotation object starts at its owner. The owner is looked up among
                // annotations when it is a canvas annotation and among channels otherwise.
                if (model.FlowType == FlowTypes.AnnotationObject)
                {
                    FlowLazyAnnotationVM annoObject = (FlowLazyAnnotationVM)item;
                    if (annoObject.OwnerFlowType == FlowTypes.AnnotationCanvas)
                    {
                        start = _resourceAnnotation.GetCenterPointOnGUI(annoObject.OwnerId, annoObject.OwnerFlowType); 
                    }
                    else
                    {
                        start = _resourceChannel.GetCenterPointOnGUI(annoObject.OwnerId, annoObject.OwnerFlowType);
                    }
                    end = _resourceAnnotation.GetSuitableDetailPoint(start, _resourceAnnotation.GetCenterBottomPoint(model.AnnotationId, FlowTypes.AnnotationObject), model.AnnotationId);
                }
                else if (model.FlowType == FlowTypes.AnnotationCanvas)
                {
                    start = _resourceAnnotation.GetCenterPointOnGUI(model.AnnotationId, model.FlowType);
                    end = _resourceAnnotation.GetSuitableDetailPoint(start, _resourceAnnotation.GetCenterBottomPoint(model.AnnotationId, FlowTypes.AnnotationObject), model.AnnotationId);
                }
                else if (model.HasAnnotation == true)
                {
                    start = _resourceChannel.GetCenterPointOnGUI(model.Id, model.FlowType);
                    end = _resourceAnnotation.GetSuitableDetailPoint(start, _resourceAnnotation.GetCenterBottomPoint(model.AnnotationId, FlowTypes.AnnotationObject), model.AnnotationId);
                }
                pointCollection.Add(start);
                pointCollection.Add(end);
                line.X1 = pointCollection[0].X;
                line.Y1 = pointCollection[0].Y;
                line.X2 = pointCollection[1].X;
                line.Y2 = pointCollection[1].Y;
            }
        }

        /// <summary>
        /// Same geometry as CreateLineAnnotation. It is stored in a separate dictionary, so its
        /// visibility blocks the plain connector for the same annotation.
        /// </summary>
        public void CreateLineAnnotationHighlight(FlowLazyChannelVM item, Canvas virtualLineCanvas)
        {
            if (item.AnnotationId != 0)
            {
                Line line = null;
                Point start = new Point();
                Point end = new Point();
                PointCollection pointCollection = new PointCollection();
                FlowLazyChannelVM model = item;
                if (!_virtualLinesAnnotationHighlight.TryGetValue(model.AnnotationId, out line))
                {
                    line = new Line();
                    line.StrokeThickness = 2;
                    line.Stroke = Brushes.Green;
                    line.StrokeDashArray = new DoubleCollection() { 3, 1 };
                    virtualLineCanvas.Children.Add(line);
                    Canvas.SetLeft(line, 0);
                    Canvas.SetTop(line, 0);

                    _virtualLinesAnnotationHighlight.Add(model.AnnotationId, line);
                }
                if (model.FlowType == FlowTypes.AnnotationObject)
                {
                    FlowLazyAnnotationVM annoObject = (FlowLazyAnnotationVM)item;
                    if (annoObject.OwnerFlowType == FlowTypes.AnnotationCanvas)
                    {
                        start = _resourceAnnotation.GetCenterPointOnGUI(annoObject.OwnerId, annoObject.OwnerFlowType);
                    }
                    else
                    {
                        start = _resourceChannel.GetCenterPointOnGUI(annoObject.OwnerId, annoObject.OwnerFlowType);
                    }
                    end = _resourceAnnotation.GetSuitableDetailPoint(start, _resourceAnnotation.GetCenterBottomPoint(model.AnnotationId, FlowTypes.AnnotationObject), model.AnnotationId);
                }
                else if (model.FlowType == FlowTypes.AnnotationCanvas)
                {
                    start = _resourceAnnotation.GetCenterPointOnGUI(model.AnnotationId, model.FlowType);
                    end = _resourceAnnotation.GetSuitableDetailPoint(start, _resourceAnnotation.GetCenterBottomPoint(model.AnnotationId, FlowTypes.AnnotationObject), model.AnnotationId);
                }
                else if (model.HasAnnotation == true)
                {
                    start = _resourceChannel.GetCenterPointOnGUI(model.Id, model.FlowType);
                    end = _resourceAnnotation.GetSuitableDetailPoint(start, _resourceAnnotation.GetCenterBottomPoint(model.AnnotationId, FlowTypes.AnnotationObject), model.AnnotationId);
                }
                pointCollection.Add(start);
                pointCollection.Add(end);
                line.X1 = pointCollection[0].X;
                line.Y1 = pointCollection[0].Y;
                line.X2 = pointCollection[1].X;
                line.Y2 = pointCollection[1].Y;
            }
        }

        /// <summary>
        /// A line is only created for annotations that are selected or highlighted when the filter
        /// brings them back. Other annotations stay without a line.
        /// </summary>
        public void CreateLineAnnotationHighlightInFilter(IEnumerable<IFlowItemVM> toBeAddedDetail)
        {
            foreach (var annVM in toBeAddedDetail)
            {
                FlowLazyAnnotationVM anno = (FlowLazyAnnotationVM)annVM;
                if (anno.IsSelected || anno.IsHighlighted)
                {
                    CreateLineAnnotationHighlight(anno, null);
                }
            }
        }

        /// <summary>
        /// Every item passed in is cast to FlowLazyAnnotationVM, so the sequence must hold only
        /// annotations, or the cast throws.
        /// </summary>
        public void RemoveLineAnnotationHighlightInFilter(IEnumerable<IFlowItemVM> toBeRemovedDetail)
        {
            System.Windows.Shapes.Line annLineHighlight = null;
            foreach (var itemRemoved in toBeRemovedDetail)
            {
                if (_virtualLinesAnnotationHighlight.TryGetValue(((FlowLazyAnnotationVM)itemRemoved).Id, out annLineHighlight))
                {
                    annLineHighlight.X1 = 0;
                    annLineHighlight.Y1 = 0;
                    annLineHighlight.X2 = 0;
                    annLineHighlight.Y2 = 0;
                }
            }
        }

        /// <summary>
        /// Only selected items are redrawn, because only they move during a drag.
        /// </summary>
        private void UpdateVirtualLineAnnotationHighlight()
        {
            UpdateVirtualLineAnnotationHighlight(this.SelectedChannels.Values);
            UpdateVirtualLineAnnotationHighlight(this.SelectedGroups.Values);
            UpdateVirtualLineAnnotationHighlight(this.SelectedGatingGroups.Values);
            UpdateVirtualLineAnnotationHighlight(this.SelectedAnnotationDetails.Values);
        }

        private void UpdateVirtualLineAnnotationHighlight(IEnumerable<FlowLazyChannelVM> sourceChannels)
        {
            System.Windows.Shapes.Line annLineHighlight = null;
            foreach (FlowLazyChannelVM channelVM in sourceChannels)
            {
                if (_virtualLinesAnnotationHighlight.TryGetValue(channelVM.AnnotationId, out  annLineHighlight))
                {
                    // Only lines already showing are redrawn. A line cleared to zeros sums to 0
                    // and stays hidden until something creates it again.
                    if (annLineHighlight.X1 + annLineHighlight.Y2 + annLineHighlight.X2 + annLineHighlight.Y2 > 0)
                    {
                        UpdateLineAnnotationHighlight(channelVM);
                    }
                }
            }
        }

        internal void SelectAnnotationDetail(FlowLazyAnnotationVM anno)
        {
            anno.IsSelected = true;
            this._selectedAnnotationDetails.Add(anno.Id, anno);
        }

        internal void SelectAnnotationIcon(FlowLazyAnnotationVM anno)
        {
            anno.IsSelected = true;
            this._selectedAnnotationIcons.Add(anno.Id, anno);
        }

        internal void SelectChannel(FlowLazyChannelVM channel)
        {
            channel.IsSelected = true;
            // Dictionary.Add throws if the Id is already selected, so callers must not select the
            // same channel twice. SelectMemberOfGroup checks ContainsKey before adding for this
            // reason.
            this._selectedChannels.Add(channel.Id, channel);
        }

        internal void SelectGroup(FlowLazyGroupVM group, bool withMember)
        {
            group.IsSelected = true;
            if (group.FlowType == FlowTypes.GatingGroup)
            {
                this._selectedGatingGroups.Add(group.Id, group);
            }
            else
            {
                this._selectedGroups.Add(group.Id, group);
            }
            if (withMember)
            {
                SelectMemberOfGroup(group);
            }
        }

        internal void SelectRouteGroupChannel(FlowRouteGroupChannelExVM route)
        {
            route.IsSelected = true;
            this._selectedRouteGroupChannels.Add(route);
        }

        internal void SelectRouteGroupGroup(FlowRouteGroupGroupExVM route)
        {
            route.IsSelected = true;
            this._selectedRouteGroupGroups.Add(route);
        }

        internal void SelectRouteGroupMember(FlowRouteGroupMemberVM route)
        {
            route.IsSelected = true;
            this._selectedRouteGroupMembers.Add(route);
        }

        internal void SelectRouteItem(FlowAbstractRouteVM route)
        {
            SelectRouteItems(new List<FlowAbstractRouteVM>() { route });
        }

        internal void SelectRouteNormal(FlowRouteVM route)
        {
            route.IsSelected = true;
            this._selectedRoutes.Add(route);
        }

        /// <summary>
        /// Unselects the member routes of the group and their member channels.
        /// </summary>
        /// <param name="group"></param>
        private void UnSelectMemberOfGroup(FlowLazyGroupVM group)
        {
            // Unselects members whether or not they are on the GUI. Removing an item that is not
            // in the collection does nothing.
            foreach (FlowRouteGroupMemberVM item in group.RouteMembers.Values)
            {
                item.IsSelected = false;
                this._selectedRouteGroupMembers.Remove(item);

                item.MemberChannel.IsSelected = false;
                this._selectedChannels.Remove(item.MemberChannel.Id);
            }
        }

        /// <summary>
        /// Places a newly added group at the template start column, at the first free Y found below
        /// the template start slot. It then grows the extent to fit the group, up to the maximum
        /// extent size.
        /// </summary>
        private void UpdateGroupPositionWhenAdding(FlowLazyChannelVM target, FlowLazyGroupVM group,
                                                   CustomCanvas mainCanvas, IEnumerable<IFlowItemVM> memberChannel)
        {
            // The search rectangle is inset by this amount so that neighbours only touching the
            // group edge do not count as intersecting.
            double workingRadian = 1;//radian

            // set X,Y for channel group   
            var obj = Template.Instance.GetObjectSizeInfo(group.FlowType, group.RoutableType);
            double oldY = 0d;

            group.X = obj.StartX;
            double startSlot = obj.StartY;

            var suggestedPosition = new Rect(group.X + workingRadian, startSlot + workingRadian,
                                             group.Bounds.Width - workingRadian,
                                             group.Bounds.Height - workingRadian);
            oldY = SuitableGroupY(group.FlowType, group.RoutableType,
                                            suggestedPosition, mainCanvas);

            // The result is snapped to a multiple of 10. For example, a found Y of 137 becomes 136
            // after removing the inset, then 130.
            group.Y = CalSuitableValue(oldY - workingRadian, 10d);

            // The extent is capped at MAX_EXTENT_MAIN_CONTENT_SIZE even if the group reaches
            // further.
            if (group.Bounds.Bottom > Parent.ExtentHeight)
            {
                double setup = Math.Min(group.Bounds.Bottom,
                                        FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE);
                Parent.ExtentHeight = setup;
            }
            if (group.Bounds.Right > Parent.ExtentWidth)
            {
                double setup = Math.Min(group.Bounds.Right,
                                        FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE);
                Parent.ExtentWidth = setup;
            }

            UpdateModelPositionForItem(group);
        }

        private void UpdateModelPositionForItem(FlowLazyChannelVM item)
        {
            item.UpdateModelPosition();
        }

        /// <summary>
        /// The order matters. The new filter is applied first, then highlight and selection are
        /// cleared because they may point at hidden items. Properties and extent are then
        /// recomputed before routes are re-laid out and the viewport is redrawn.
        /// </summary>
        internal void FilterChangedEventHandler()
        {
            if (_parent == null)
                return;

            FilterViewHandling._activeFilterHandling.ApplyNewFilter(this);

            UnHighlightAllItems();
            UnSelectAllItems();
            UpdateProperties();
            ExtendContent();
        }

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
                    // The connector is looked up only when the line is first assigned to this
                    // item. Later calls keep the start point already stored in X1/Y1.
                    var left = _routeComposite.GetConnector(item, isUsingLeftConnector);

                    listPointsCollection.Add(left);
                }
                else
                {
                    listPointsCollection.Add(new Point(virtualLine.X1, virtualLine.Y1));
                }

                // The line end is pulled 3 pixels off the cursor in the same way as for reference
                // routes. The start point is reused from the existing line, so the anchor does not
                // jump while the drag continues.
                var destinationPoint = (currentPoint.X <= listPointsCollection.First().X && currentPoint.Y <= listPointsCollection.First().Y)? new Point(currentPoint.X + 3, currentPoint.Y+3): new Point(currentPoint.X - 3, currentPoint.Y - 3);
                listPointsCollection.Add(destinationPoint);
                virtualLine.X1 = listPointsCollection[0].X;
                virtualLine.Y1 = listPointsCollection[0].Y;
                virtualLine.X2 = listPointsCollection[1].X;
                virtualLine.Y2 = listPointsCollection[1].Y;
            }
        }

        public void UpdateLineAnnotationHighlight(DanteControllerFlow.ChannelViewModel.FlowLazyChannelVM item)
        {
            // An AnnotationId of 0 means the item has no annotation line, so nothing is looked up.
            if (item.AnnotationId != 0)
            {
                System.Windows.Shapes.Line virtualLine = null;
                Point canvasPointIO = new Point();
                Point canvasPointAnnotation = new Point();

                PointCollection PC = new PointCollection();

                FlowLazyChannelVM _item = item;

                // Only lines that were already created are moved. A missing key means no highlight
                // exists for this annotation, and the method does nothing.
                if (_virtualLinesAnnotationHighlight.TryGetValue(_item.AnnotationId, out virtualLine))
                {
                    if (_item.FlowType == FlowTypes.AnnotationObject)
                    {
                        FlowLazyAnnotationVM annoDetail = (FlowLazyAnnotationVM)item;
                        // An annotation detail can hang off an annotation icon or off a live
                        // channel or group. Each owner kind keeps its positions in a different
                        // resource, so the lookup must match OwnerFlowType.
                        if (annoDetail.OwnerFlowType == FlowTypes.AnnotationCanvas)//the annotation is holding by the annotation icon
                        {
                            canvasPointIO = _resourceAnnotation.GetCenterPointOnGUI(annoDetail.OwnerId, annoDetail.OwnerFlowType);
                        }
                        else //the annotation is holding by liveobject
                        {
                            canvasPointIO = _resourceChannel.GetCenterPointOnGUI(annoDetail.OwnerId, annoDetail.OwnerFlowType);
                        }

                        // The detail end of the line is picked relative to the owner's centre, so
                        // GetSuitableDetailPoint is given the owner point first. It must be
                        // computed after canvasPointIO.
                        canvasPointAnnotation = _resourceAnnotation.GetSuitableDetailPoint(canvasPointIO, _resourceAnnotation.GetCenterBottomPoint(_item.AnnotationId, FlowTypes.AnnotationObject), _item.AnnotationId);
                    }
                    else if (_item.FlowType == FlowTypes.AnnotationCanvas)
                    {
                        canvasPointIO = _resourceAnnotation.GetCenterPointOnGUI(_item.AnnotationId, _item.FlowType);
                        canvasPointAnnotation = _resourceAnnotation.GetSuitableDetailPoint(canvasPointIO, _resourceAnnotation.GetCenterBottomPoint(_item.AnnotationId, FlowTypes.AnnotationObject), _item.AnnotationId);
                    }
                    else if (_item.HasAnnotation)
                    {
                        canvasPointIO = _resourceChannel.GetCenterPointOnGUI(_item.Id, _item.FlowType);
                        canvasPointAnnotation = _resourceAnnotation.GetSuitableDetailPoint(canvasPointIO, _resourceAnnotation.GetCenterBottomPoint(_item.AnnotationId, FlowTypes.AnnotationObject), _item.AnnotationId);
                    }
                    // If the item matches none of the branches, both points stay at (0,0) and the
                    // line collapses, which is the same state the Remove methods use for "hidden".
                    PC.Add(canvasPointIO);
                    PC.Add(canvasPointAnnotation);

                    virtualLine.X1 = PC[0].X;
                    virtualLine.Y1 = PC[0].Y;
                    virtualLine.X2 = PC[1].X;
                    virtualLine.Y2 = PC[1].Y;
                }
            }
        }

        private void SelectMemberOfGroup(FlowLazyGroupVM group)
        {
            foreach (FlowRouteGroupMemberVM item in group.RouteMembers.Values)
            {
                // Members that are off the GUI or already selected are skipped, so a group
                // reselect does not add duplicates or throw on the dictionary.
                if (item.Visual != null && !this._selectedRouteGroupMembers.Contains(item))
                {
                    item.IsSelected = true;
                    this._selectedRouteGroupMembers.Add(item);
                }
                if (item.MemberChannel.Visual != null && !this._selectedChannels.ContainsKey(item.MemberChannel.Id))
                {
                    item.MemberChannel.IsSelected = true;
                    this._selectedChannels.Add(item.MemberChannel.Id, item.MemberChannel);
                }
            }
        }

        internal void SelectRouteItems(List<FlowAbstractRouteVM> routes)
        {
            foreach (var item in routes)
            {
                item.IsSelected = true;
                if (item.FlowType == FlowTypes.InternalRouteChannel)
                {
                    _selectedRoutes.Add((FlowRouteVM)item);
                }
                else if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                {
                    this._selectedRouteGroupGroups.Add((FlowRouteGroupGroupExVM)item);
                }
                else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                {
                    this._selectedRouteGroupChannels.Add((FlowRouteGroupChannelExVM)item);
                }
                else if (item.FlowType == FlowTypes.ReferentRoute)
                {
                    this._selectedRouteRefs.Add((FlowReferentRouteVM)item);
                }
                else
                {
                    // Any route whose type is not one of the four listed is treated as a group
                    // member. The "as" cast gives null for other types, and that null is added.
                    var routeGroupMember = item as FlowRouteGroupMemberVM;
                    this._selectedRouteGroupMembers.Add(routeGroupMember);
                }
            }
        }

        /// <summary>
        /// If the starting rectangle is already free, its Y is returned unchanged. Otherwise the
        /// rectangle, heightened by SpaceY, steps down until nothing intersects, and SpaceY is then
        /// added to the returned Y.
        /// </summary>
        private double SuitableGroupY(FlowTypes ft, RoutableType rt, Rect bounds, CustomCanvas mainCanvas)
        {
            bool keepCheck = false;
            double maxHeight = FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE - 20d;

            double newY = bounds.Y;

            int count = 1;
            if (mainCanvas.GetChannelGroupIntersecting(bounds).Count() == 0)
                keepCheck = true;

            // The extra SpaceY keeps a gap below the group free as well.
            bounds.Height = bounds.Height + Template.Instance.SpaceY;//From start slot to end slot

            while (keepCheck != true)
            {
                if (mainCanvas.GetChannelGroupIntersecting(bounds).Count() > 0)
                {
                    //From start slot to end slot, About BLANK width
                    {
                        // Only odd iterations step down by 20. Even iterations just re-test the
                        // same position.
                        if (count % 2 == 1)
                        {
                            newY = newY + 20d;
                            bounds.Y = newY;
                            // Near the maximum extent the search stops and places the group so its
                            // template height ends at the limit, even if that spot overlaps.
                            if (bounds.Bottom > maxHeight)
                            {
                                var obj = Template.Instance.GetObjectSizeInfo(ft, rt);
                                bounds.Y = maxHeight - obj.BoundSize.Height;
                                keepCheck = true;
                            }
                        }
                    }
                }
                else
                {
                    bounds.Y = bounds.Y + Template.Instance.SpaceY; // For visual, it is better

                    keepCheck = true;
                }

                ++count;
            }

            return bounds.Y;
        }

        /// <summary>
        /// Removes the remainder, for example 47 with modulo 10 gives 40. C# % keeps the sign of
        /// the dividend, so negative values move toward zero: -7 gives 0.
        /// </summary>
        private double CalSuitableValue(double originalValue, double modulo)
        {
            double divided = originalValue % modulo;

            if (divided == 0)
                return originalValue;

            return originalValue - divided;
        }

        /// <summary>
        /// Keeps the scroll offset inside the allowed range. Below the minimum it takes the
        /// suggested position; above the maximum it is clamped to the maximum.
        /// </summary>
        private void CheckContenOffset(Rect suggestedOffset)
        {
            if (_parent.ContentOffsetX < _parent.MinContentOffsetX)
                _parent.ContentOffsetX = suggestedOffset.X;
            if (_parent.ContentOffsetY < _parent.MinContentOffsetY)
                _parent.ContentOffsetY = suggestedOffset.Y;
            if (_parent.ContentOffsetX > _parent.MaxContenOffsetX)
                _parent.ContentOffsetX = _parent.MaxContenOffsetX;
            if (_parent.ContentOffsetY > _parent.MaxContentOffsetY)
                _parent.ContentOffsetY = _parent.MaxContentOffsetY;
        }
    }
}
