/*
 * Moves the items of the flow canvas and draws the helper lines that go with them.
 * ForceExtendContent pads the content boundary and shifts everything (channels, groups,
 * annotations, routes and the template start) so the padded area begins at the origin. During a
 * drag, MoveSelectedItems moves only the selected items together with their routes, pushes
 * overlapped neighbours back and shows at most one vertical and one horizontal alignment guide.
 * Guides, annotation connectors and route lines are cached Line objects that are hidden by
 * collapsing them to zero length, not removed. CheckAlignWithOtherChannel must set the static
 * _rectAlign before sorting, because the comparer reads it.
 */
#region Using Directives

using PropertyChannels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using static Common.Utahsystem;
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.Converter;
using BelveZa.Enumerations;
using BelveZa.PropertyUC.ViewModel;
using BelveZa.Resource;
using BelveZa.ViewModel;
using Model;
using RoomRWrappers;
using ColorConverter = System.Windows.Media.ColorConverter;
using Point = System.Windows.Point;
using UserControl = System.Windows.Controls.UserControl;


#endregion

namespace BelveZa.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// Returns the shift applied to every item, so callers can move anything else they hold by
        /// the same amount.
        /// </summary>
        internal Vector ForceExtendContent()
        {
            // Stays (0,0) when there is no content, so the content offset below is then left
            // unchanged.
            Vector vectorShifting = new Vector();

            Rect contentBoundary = _layoutHandling.GetBoundary();

            // An empty boundary means there is nothing to fit, and the extent falls back to the
            // default page size.
            if (contentBoundary != Rect.Empty)
            {
                // Pads 20 units on every side, which is why width and height grow by 40. Example:
                // boundary (100,50,300,200) becomes (80,30,340,240).
                contentBoundary.X = contentBoundary.X - 20d;
                contentBoundary.Y = contentBoundary.Y - 20d;
                contentBoundary.Width = contentBoundary.Width + 40d;
                contentBoundary.Height = contentBoundary.Height + 40d;

                // Negating the padded top-left moves it onto the origin. For the example above the
                // shift is (-80,-30).
                vectorShifting.X = -contentBoundary.X; vectorShifting.Y = -contentBoundary.Y;

                // Gets a throwaway canvas and empty lists because only positions change here. The
                // Remove calls on the empty lists find nothing.
                MoveAllItems(vectorShifting, new Canvas(),
                             new List<FlowLazyChannelVM>(), new List<FlowLazyAnnotationVM>());

                // The extent becomes exactly the padded size, 340 by 240 in the example.
                _parent.ExtentWidth = contentBoundary.Width;
                _parent.ExtentHeight = contentBoundary.Height;
            }
            else
            {
                _parent.ExtentWidth = FlowStyle.WHITE_PAGE_EXTENT_MAIN_CONTENT_SIZE;
                _parent.ExtentHeight = FlowStyle.WHITE_PAGE_EXTENT_MAIN_CONTENT_SIZE;
            }

            _parent.UpdateThumbMinimap(new Point(_parent.ContentOffsetX, _parent.ContentOffsetY), null);//Force raise

            // Moving the view offset by the same vector as the items keeps the same content under
            // the viewport. An offset of (200,100) becomes (120,70).
            _parent.ContentOffsetX = _parent.ContentOffsetX + vectorShifting.X;
            _parent.ContentOffsetY = _parent.ContentOffsetY + vectorShifting.Y;
            _parent.UpdateThumbMinimap(new Point(_parent.ContentOffsetX, _parent.ContentOffsetY), null);//Force raise

            return vectorShifting;
        }

        /// <summary>
        /// Clamps the view offset. Below the minimum it is replaced by the suggested X or Y, not by
        /// the minimum itself; above the maximum it is set to the maximum.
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

        /// <summary>
        /// Removes every moved item from the given viewport lists. Routes are shifted on their own,
        /// because MoveItemAlone only moves items and not the routes attached to them.
        /// </summary>
        internal void MoveAllItems(Vector shiftVector, Canvas virtualLineCanvas,
            List<FlowLazyChannelVM> listChannelsInViewPort, List<FlowLazyAnnotationVM> listAnnotationsInViewPort)
        {
            MoveAllChannelsGroups(shiftVector, virtualLineCanvas, listChannelsInViewPort);
            MoveAllAnnotations(shiftVector, virtualLineCanvas, listAnnotationsInViewPort);
            MoveAllRoutes(shiftVector);
            // Shifts the template start position by the same vector, so later placements that read
            // it stay consistent with the moved content.
            ActiveTemplate.ShiftStartPosition(shiftVector, _flowViewData.IsUsedDefaultTemplate);
        }

        private void MoveAllAnnotations(Vector shiftVector, Canvas virtualLineCanvas, List<FlowLazyAnnotationVM> listAnnotationsInViewPort)
        {
            MoveAllAnnotation(shiftVector, virtualLineCanvas, _resourceAnnotation.AnnotationDetails.Values, listAnnotationsInViewPort);
            MoveAllAnnotation(shiftVector, virtualLineCanvas, _resourceAnnotation.AnnotationIcons.Values, listAnnotationsInViewPort);
        }

        /// <summary>
        /// Annotations get no thumbnail update, unlike channels and groups.
        /// </summary>
        private void MoveAllAnnotation(Vector shiftVector, Canvas virtualLineCanvas, IEnumerable<FlowLazyAnnotationVM> sourceItems,
                                          List<FlowLazyAnnotationVM> listAnnotationsInViewPort)
        {
            foreach (FlowLazyAnnotationVM item in sourceItems)
            {
                MoveItemAlone(item, shiftVector);
                MoveVirtualLineAnnotationHighlight(item, shiftVector);

                listAnnotationsInViewPort.Remove(item);
            }
        }

        private void MoveAllRoutes(Vector shiftVector)
        {
            MoveAllRoutes(shiftVector, _routeComposite.GetAllRouteChannelResource());
            MoveAllRoutes(shiftVector, _routeComposite.GetAllRouteGroupChannelResource());
            MoveAllRoutes(shiftVector, _routeComposite.GetAllRouteGroupGroupResource());
            MoveAllRoutes(shiftVector, _routeComposite.GetAllRouteMemberResource());
        }
        /// <summary>
        /// Each element must be a FlowAbstractRouteVM; the as-cast yields null for any other type
        /// and the ShiftTo call then throws.
        /// </summary>
        private void MoveAllRoutes(Vector shiftVector, IEnumerable<IFlowItemVM> allshowingRoutes)
        {
            foreach (IFlowItemVM item in allshowingRoutes)
            {
                (item as FlowAbstractRouteVM).ShiftTo(shiftVector);
            }
        }

        /// <summary>
        /// Covers the seven channel collections: single inputs, in-outs and outputs, then input,
        /// in-out, output and gating groups.
        /// </summary>
        private void MoveAllChannelsGroups(Vector shiftVector, Canvas virtualLineCanvas, List<FlowLazyChannelVM> listChannelsInViewPort)
        {
            MoveAllChannelGroup(shiftVector, virtualLineCanvas, _resourceChannel.Inputs.Values, listChannelsInViewPort);
            MoveAllChannelGroup(shiftVector, virtualLineCanvas, _resourceChannel.INOUT.Values, listChannelsInViewPort);
            MoveAllChannelGroup(shiftVector, virtualLineCanvas, _resourceChannel.Outputs.Values, listChannelsInViewPort);
            MoveAllChannelGroup(shiftVector, virtualLineCanvas, _resourceChannel.InputGroups.Values, listChannelsInViewPort);
            MoveAllChannelGroup(shiftVector, virtualLineCanvas, _resourceChannel.InOutGroups.Values, listChannelsInViewPort);
            MoveAllChannelGroup(shiftVector, virtualLineCanvas, _resourceChannel.OutputGroups.Values, listChannelsInViewPort);
            MoveAllChannelGroup(shiftVector, virtualLineCanvas, _resourceChannel.GatingGroups.Values, listChannelsInViewPort);
        }

        private void MoveAllChannelGroup(Vector shiftVector, Canvas virtualLineCanvas, IEnumerable<FlowLazyChannelVM> sourceItems,
                                          List<FlowLazyChannelVM> listChannelsInViewPort)
        {
            foreach (FlowLazyChannelVM item in sourceItems)
            {
                MoveItemAlone(item, shiftVector);
                MoveVirtualLineAnnotationHighlight(item, shiftVector);
                UpdateThumbnailForMovedItem(item);

                listChannelsInViewPort.Remove(item);
            }
        }

        /// <summary>
        /// Writes the model coordinates first and then mirrors them onto the Visual. Items whose
        /// Visual is null only get new model values. Example: (100,40) shifted by (-80,-30) ends at
        /// (20,10).
        /// </summary>
        private void MoveItemAlone(IFlowItemVM item, Vector shiftVector)
        {
            // A zero vector is skipped, so no property setters run for a no-op move.
            if (shiftVector != new Vector(0, 0))
            {
                item.X = item.X + shiftVector.X;
                item.Y = item.Y + shiftVector.Y;
                if (item.Visual != null)
                {
                    Canvas.SetLeft(item.Visual, item.X);
                    Canvas.SetTop(item.Visual, item.Y);
                }
            }
        }

        /// <summary>
        /// After moving, the default-template flag is recomputed, because a user move may change
        /// whether the default layout still holds.
        /// </summary>
        internal void MoveSelectedItems(Vector rectangleDragVector, Canvas virtualLineCanvas,
            List<FlowLazyChannelVM> itemsInViewPort, List<FlowLazyAnnotationVM> annotationInViewPort)
        {
            MoveSelectedChannelsGroups(rectangleDragVector, virtualLineCanvas, itemsInViewPort);
            MoveSelectedAnnotations(rectangleDragVector, virtualLineCanvas, annotationInViewPort);
            _parent.IsUsedDefaultTemplate = _layoutHandling.CheckDefaultLayoutState(_flowViewData.IsUsedDefaultTemplate);
        }

        private void MoveSelectedChannelsGroups(Vector rectangleDragVector, Canvas virtualLineCanvas,
                                                List<FlowLazyChannelVM> itemsInViewPort)
        {
            // Reset on every drag step so the union covers only this step. Rect.Union called on
            // this field changes it in place, and a union of Empty with a rect gives that rect.
            _boundaryOfSelectedChannelGroups = Rect.Empty;

            foreach (FlowLazyChannelVM item in _selectedChannels.Values)
            {
                // When everything is pinned, no selected item moves and the boundary stays Empty.
                // The overlap pass below then intersects nothing.
                if (_parent.IsPinAll == false)
                {
                    MoveItemWithRouteBelong(item, rectangleDragVector);
                    MoveVirtualLineAnnotationHighlight(item, rectangleDragVector);
                    UpdateThumbnailForMovedItem(item);

                    _boundaryOfSelectedChannelGroups.Union(item.ContentBound);
                    // Moved items leave the viewport list, so the overlap and alignment passes
                    // below only look at unmoved channels.
                    itemsInViewPort.Remove(item);
                }
            }
            foreach (FlowLazyGroupVM item in _selectedGroups.Values)
            {
                if (_parent.IsPinAll == false)
                {
                    MoveItemWithRouteBelong(item, rectangleDragVector);
                    MoveVirtualLineAnnotationHighlight(item, rectangleDragVector);
                    UpdateThumbnailForMovedItem(item);
                    
                    _boundaryOfSelectedChannelGroups.Union(item.ContentBound);
                    itemsInViewPort.Remove(item);
                }
            }
            foreach (FlowLazyGroupVM item in _selectedGatingGroups.Values)
            {
                if (_parent.IsPinAll == false)
                {
                    MoveItemWithRouteBelong(item, rectangleDragVector);
                    MoveVirtualLineAnnotationHighlight(item, rectangleDragVector);
                    UpdateThumbnailForMovedItem(item);

                    _boundaryOfSelectedChannelGroups.Union(item.ContentBound);
                    itemsInViewPort.Remove(item);
                }
            }

            // Unmoved channels that overlap the combined bounds of the dragged selection are sent
            // back.
            foreach (FlowLazyChannelVM channel in itemsInViewPort)
            {
                if (_boundaryOfSelectedChannelGroups.IntersectsWith(channel.Bounds))
                {
                    channel.SendToBack();
                }
            }

            // Guides are measured against the union of all moved channels and groups, not against
            // each item separately.
            CheckAlignWithOtherChannel(_boundaryOfSelectedChannelGroups, itemsInViewPort, virtualLineCanvas);
        }

        /// <summary>
        /// The flag is cleared before Reset, so repeated calls do nothing until something sets the
        /// flag again.
        /// </summary>
        internal void RefreshChannel()
        {
            if (_parent.NeedToRefreshChannel)
            {
                _parent.NeedToRefreshChannel = false;

                // perform to Refresh Canvas which contain attached channels 
                GetSourceCanvas(FlowTypes.Input).Reset();
            }
        }

        /// <summary>
        /// Applies the new filter, then clears highlight and selection, refreshes properties and
        /// extent, re-routes with the filtering request and finally redraws the viewport. Later
        /// steps depend on the earlier ones having run.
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

            CheckRouteLayout(RoutingRequest.OnFiltering);

            _parent.UpdateVisualForViewPort();
        }

        /// <summary>
        /// Annotations move even when IsPinAll is set, unlike channels and groups.
        /// </summary>
        private void MoveSelectedAnnotations(Vector rectangleDragVector, 
                                             Canvas virtualLineCanvas, List<FlowLazyAnnotationVM> annotationInViewPort)
        {
            foreach (FlowLazyAnnotationVM item in _selectedAnnotationIcons.Values)
            {
                MoveItemWithRouteBelong(item, rectangleDragVector);
                MoveVirtualLineAnnotationHighlight(item, rectangleDragVector);
                // This boundary is not reset in this method, so it keeps whatever it held before
                // the call and unions the moved annotations into it.
                _boundaryOfSelectedAnnotations.Union(item.ContentBound);

                annotationInViewPort.Remove(item);
            }
            foreach (FlowLazyAnnotationVM item in _selectedAnnotationDetails.Values)
            {
                MoveItemWithRouteBelong(item, rectangleDragVector);
                MoveVirtualLineAnnotationHighlight(item, rectangleDragVector);
                _boundaryOfSelectedAnnotations.Union(item.ContentBound);

                annotationInViewPort.Remove(item);
            }

            // Only unmoved annotation objects are checked against the selection boundary; other
            // annotation types in the list are never sent back.
            foreach (FlowLazyAnnotationVM anno in annotationInViewPort)
            {
                if (anno.FlowType == FlowTypes.AnnotationObject)
                {
                    if (_boundaryOfSelectedAnnotations.IntersectsWith(anno.Bounds))
                    {
                        anno.SendToBack();
                    }
                }
            }
        }

        /// <summary>
        /// Comparer for List.Sort. It is static, so it reads the static _rectAlign, which must be
        /// set before sorting. A smaller union with the alignment rect (height first, then width)
        /// sorts earlier, so nearer channels come first. Example: with _rectAlign (0,0,100,50), a
        /// channel at y=60 of height 50 gives a union height of 110, and one at y=200 gives 250.
        /// The first sorts earlier.
        /// </summary>
        private static int SortDistanceRect(FlowLazyChannelVM c1, FlowLazyChannelVM c2)
        {
            Rect r1 = Rect.Union(c1.ContentBound, _rectAlign);
            Rect r2 = Rect.Union(c2.ContentBound, _rectAlign);

            if (r1.Height > r2.Height)
            {
                return 1;
            }
            if (r1.Height == r2.Height)
            {
                if (r1.Width > r2.Width)
                {
                    return 1;
                }
                if (r1.Width == r2.Width)
                {
                    return 0;
                }
            }

            // Reached when r1 is shorter, or equal in height and narrower, so r1 sorts before r2.
            return -1;
        }

        /// <summary>
        /// One line is cached per alignment type and added to the canvas only on first use. The
        /// line spans the union of src and des along one axis and sits at a fixed coordinate taken
        /// from src on the other.
        /// </summary>
        private void ShowLineAlignment(AlignmentTypes alignmentType, Rect src, Rect des, Canvas virtualLineCanvas)
        {
            Line line;
            if (!_virtualLinesAlignment.TryGetValue(alignmentType, out line))
            {
                line = new Line();
                line.StrokeThickness = 1;
                line.Stroke = Brushes.CadetBlue;
                virtualLineCanvas.Children.Add(line);
                Canvas.SetLeft(line, 0);
                Canvas.SetTop(line, 0);

                _virtualLinesAlignment.Add(alignmentType, line);
            }

            // Starting from the union corners means vertical guides run from the top of both rects
            // to the bottom, and horizontal guides from the left to the right.
            Rect rect = Rect.Union(src, des);
            Point start = rect.TopLeft;
            Point end = rect.BottomRight;
            if (alignmentType == AlignmentTypes.Left)
            {
                start.X = src.Left;
                end.X = start.X;
            }
            else if (alignmentType == AlignmentTypes.HorizontalCenter)
            {
                start.X = (src.Left + src.Right) / 2;
                end.X = start.X;
            }
            else if (alignmentType == AlignmentTypes.Right)
            {
                start.X = src.Right;
                end.X = start.X;
            }
            else if (alignmentType == AlignmentTypes.Top)
            {
                start.Y = src.Top;
                end.Y = start.Y;
            }
            else if (alignmentType == AlignmentTypes.VerticalCenter)
            {
                start.Y = (src.Top + src.Bottom) / 2;
                end.Y = start.Y;
            }
            else if (alignmentType == AlignmentTypes.Bottom)
            {
                start.Y = src.Bottom;
                end.Y = start.Y;
            }

            // When zoomed out, the thickness is divided by the scale to offset the shrinking. At
            // scale 0.5 it becomes 2.
            if (Parent.ContentScale < 1)
            {
                line.StrokeThickness = 1.0 / Parent.ContentScale;
            }
            else
            {
                line.StrokeThickness = 1;
            }

            line.X1 = start.X;
            line.Y1 = start.Y;
            line.X2 = end.X;
            line.Y2 = end.Y;
        }

        /// <summary>
        /// Guides are hidden by collapsing them to zero length at the origin. They stay on the
        /// canvas and in the cache for reuse by ShowLineAlignment.
        /// </summary>
        internal void RemoveLineAlignment()
        {
            foreach (Line line in _virtualLinesAlignment.Values)
            {
                line.X1 = 0;
                line.Y1 = 0;
                line.X2 = 0;
                line.Y2 = 0;
            }
        }

        /// <summary>
        /// Sorting reorders the caller's viewport list. Old guides are hidden first, so only guides
        /// found in this call remain visible.
        /// </summary>
        private void CheckAlignWithOtherChannel(Rect r, List<FlowLazyChannelVM> itemsInViewPort, Canvas virtualLineCanvas)
        {
            _rectAlign = r;
            itemsInViewPort.Sort(SortDistanceRect);
            RemoveLineAlignment();

            // The horizontal pass draws at most one vertical guide, for the nearest channel that
            // matches. Matches use exact double equality. Example: r.Right=200 and a channel whose
            // left edge is 200 gives a Right guide at x=200.
            foreach (FlowLazyChannelVM channel in itemsInViewPort)
            {
                var channelCenterX = (channel.ContentBound.Left + channel.ContentBound.Right) / 2;
                var rectCenterX = (r.Left + r.Right) / 2;
                if (channel.ContentBound.Left == r.Right)
                {
                    ShowLineAlignment(AlignmentTypes.Right, r, channel.ContentBound, virtualLineCanvas);
                    break;
                }
                // Within one channel the checks run in a fixed order: edge to right, center to
                // right, centers equal, center to left, edge to left. The first hit wins.
                if (channelCenterX == r.Right)
                {
                    ShowLineAlignment(AlignmentTypes.Right, r, channel.ContentBound, virtualLineCanvas);
                    break;
                }
                if (channelCenterX == rectCenterX)
                {
                    ShowLineAlignment(AlignmentTypes.HorizontalCenter, r, channel.ContentBound, virtualLineCanvas);
                    break;
                }
                if (channelCenterX == r.Left)
                {
                    ShowLineAlignment(AlignmentTypes.Left, r, channel.ContentBound, virtualLineCanvas);
                    break;
                }
                if (channel.ContentBound.Right == r.Left)
                {
                    ShowLineAlignment(AlignmentTypes.Left, r, channel.ContentBound, virtualLineCanvas);
                    break;
                }
            }

            // Same scheme on the vertical axis, giving at most one horizontal guide: edge to
            // bottom, center to bottom, centers equal, center to top, edge to top.
            foreach (FlowLazyChannelVM channel in itemsInViewPort)
            {
                var channelCenterY = (channel.ContentBound.Top + channel.ContentBound.Bottom) / 2;
                var rectCenterY = (r.Top + r.Bottom) / 2;
                if (channel.ContentBound.Top == r.Bottom)
                {
                    ShowLineAlignment(AlignmentTypes.Bottom, r, channel.ContentBound, virtualLineCanvas);
                    break;
                }
                if (channelCenterY == r.Bottom)
                {
                    ShowLineAlignment(AlignmentTypes.Bottom, r, channel.ContentBound, virtualLineCanvas);
                    break;
                }
                if (channelCenterY == rectCenterY)
                {
                    ShowLineAlignment(AlignmentTypes.VerticalCenter, r, channel.ContentBound, virtualLineCanvas);
                    break;
                }
                if (channelCenterY == r.Top)
                {
                    ShowLineAlignment(AlignmentTypes.Top, r, channel.ContentBound, virtualLineCanvas);
                    break;
                }
                if (channel.ContentBound.Bottom == r.Top)
                {
                    ShowLineAlignment(AlignmentTypes.Top, r, channel.ContentBound, virtualLineCanvas);
                    break;
                }
            }
        }

        /// <summary>
        /// The Thumbnail element, when present, is placed at the item's model X and Y, the same
        /// values used for its Visual.
        /// </summary>
        private void UpdateThumbnailForMovedItem(FlowLazyChannelVM item)
        {
            if (item.Thumbnail != null)
            {
                Canvas.SetLeft(item.Thumbnail, item.X);
                Canvas.SetTop(item.Thumbnail, item.Y);
            }
        }

        /// <summary>
        /// Like MoveItemAlone, but each route in the right, left and referent collections is also
        /// told about the move with the same delta. It expects a per-step delta, not an absolute
        /// position.
        /// </summary>
        internal void MoveItemWithRouteBelong(FlowLazyChannelVM item, Vector rectangleDragVector)
        {
            if (rectangleDragVector != new Vector(0, 0))
            {
                item.X = item.X + rectangleDragVector.X;
                item.Y = item.Y + rectangleDragVector.Y;
                if (item.Visual != null)
                {
                    Canvas.SetLeft(item.Visual, item.X);
                    Canvas.SetTop(item.Visual, item.Y);
                }

                foreach (FlowAbstractRouteVM route in item.RightRouteCollection)
                    route.UpdateVisual(item, rectangleDragVector);

                foreach (FlowAbstractRouteVM route in item.LeftRouteCollection)
                    route.UpdateVisual(item, rectangleDragVector);

                foreach (FlowAbstractRouteVM route in item.ReferentRouteCollection)
                    route.UpdateVisual(item, rectangleDragVector);
            }
        }

        /// <summary>
        /// Hidden lines go into the cache list for reuse and the active dictionary is emptied. A
        /// second call in a row finds nothing to move.
        /// </summary>
        internal void RemoveVisualRoutes()
        {
            foreach (Line tmp in _virtualLines.Values)
            {
                tmp.X1 = 0;
                tmp.Y1 = 0;
                tmp.X2 = 0;
                tmp.Y2 = 0;

                _virtualLinesCaching.Add(tmp);
            }

            _virtualLines.Clear();
        }

        /// <summary>
        /// Places a new group at the template start X, finds a free Y below existing groups, snaps
        /// Y down to a multiple of 10, grows the extent if needed and then writes the position to
        /// the model.
        /// </summary>
        private void UpdateGroupPositionWhenAdding(FlowLazyChannelVM target, FlowLazyGroupVM group,
                                                   CustomCanvas mainCanvas, IEnumerable<IFlowItemVM> memberChannel)
        {
            double workingRadian = 1;//radian

            // set X,Y for channel group   
            var obj = Template.Instance.GetObjectSizeInfo(group.FlowType, group.RoutableType);
            double oldY = 0d;

            group.X = obj.StartX;
            double startSlot = obj.StartY;

            // Moves the left and top edges in by 1 while keeping the right and bottom edges where
            // they were, since X+1 plus Width-1 equals X plus Width.
            var suggestedPosition = new Rect(group.X + workingRadian, startSlot + workingRadian,
                                             group.Bounds.Width - workingRadian,
                                             group.Bounds.Height - workingRadian);
            oldY = SuitableGroupY(group.FlowType, group.RoutableType,
                                            suggestedPosition, mainCanvas);

            // Removes the 1-unit inset again before snapping. Example: a free Y of 137 becomes 136
            // and then 130.
            group.Y = CalSuitableValue(oldY - workingRadian, 10d);

            // The extent only ever grows here, and never past the maximum content size.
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

        /// <summary>
        /// Snaps toward zero to a multiple of modulo. 136 gives 130, and -13 gives -10 because %
        /// keeps the sign of the dividend. A modulo of 0 makes the remainder NaN, which is then
        /// returned.
        /// </summary>
        private double CalSuitableValue(double originalValue, double modulo)
        {
            double divided = originalValue % modulo;

            if (divided == 0)
                return originalValue;

            return originalValue - divided;
        }

        /// <summary>
        /// If the candidate rect hits no group, its Y is returned unchanged, without the SpaceY
        /// gap. Otherwise the rect is stepped down until it is free and then pushed one more SpaceY
        /// lower.
        /// </summary>
        private double SuitableGroupY(FlowTypes ft, RoutableType rt, Rect bounds, CustomCanvas mainCanvas)
        {
            bool keepCheck = false;
            double maxHeight = FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE - 20d;

            double newY = bounds.Y;

            int count = 1;
            if (mainCanvas.GetChannelGroupIntersecting(bounds).Count() == 0)
                keepCheck = true;

            // The height is extended by SpaceY, so the search also keeps a gap of that size below
            // the group clear of other groups.
            bounds.Height = bounds.Height + Template.Instance.SpaceY;//From start slot to end slot

            while (keepCheck != true)
            {
                if (mainCanvas.GetChannelGroupIntersecting(bounds).Count() > 0)
                {
                    //From start slot to end slot, About BLANK width
                    {
                        // Moves only on odd passes: 20 units for every two loop passes, with the
                        // intersection re-checked each pass. Example: starting at Y=100 with a
                        // hit, the rect is at 120 after pass 1 and at 140 after pass 3.
                        if (count % 2 == 1)
                        {
                            newY = newY + 20d;
                            bounds.Y = newY;
                            // Past the bottom limit, the group is pinned just above it using the
                            // template bound height and the search stops, even if that spot still
                            // overlaps.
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
                    // The free spot is pushed down one more SpaceY before it is returned.
                    bounds.Y = bounds.Y + Template.Instance.SpaceY; // For visual, it is better

                    keepCheck = true;
                }

                ++count;
            }

            return bounds.Y;
        }

        /// <summary>
        /// Draws the dashed connector from an annotation's owner to its detail, one cached line per
        /// annotation id. The cast requires an item that is a FlowLazyChannelVM; annotation items
        /// pass it because they are also cast to FlowLazyAnnotationVM below.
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
                // When the highlight line for the same id is visible (a non-zero X end), the plain
                // connector is not drawn, so the two lines never overlap.
                if (_virtualLinesAnnotationHighlight.TryGetValue(model.AnnotationId, out lineIcon))
                {
                    if (lineIcon.X1 != 0 || lineIcon.X2 != 0)
                        return;
                }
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
                // The start point comes from the owner, looked up in the annotation resource for
                // canvas annotations and in the channel resource otherwise. The end point is
                // chosen by the annotation resource relative to that start.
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
                // If none of the branches matched, both points stay (0,0) and the line collapses,
                // which leaves it hidden.
                pointCollection.Add(start);
                pointCollection.Add(end);
                line.X1 = pointCollection[0].X;
                line.Y1 = pointCollection[0].Y;
                line.X2 = pointCollection[1].X;
                line.Y2 = pointCollection[1].Y;
            }
        }

        /// <summary>
        /// Hides connectors the same way alignment guides are hidden; the lines stay cached per
        /// annotation id.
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
        /// Uses the same point rules as CreateLineAnnotation but keeps its lines in a separate
        /// dictionary. It does not check the plain connector, and while it is visible
        /// CreateLineAnnotation skips that id.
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
                // For annotation objects the start comes from the owner, not from the annotation
                // itself, so the line links the owner to the detail point.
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
                // When no branch applies, the highlight line collapses to (0,0), and
                // CreateLineAnnotation then treats it as hidden.
                pointCollection.Add(start);
                pointCollection.Add(end);
                line.X1 = pointCollection[0].X;
                line.Y1 = pointCollection[0].Y;
                line.X2 = pointCollection[1].X;
                line.Y2 = pointCollection[1].Y;
            }
        }
        
    }
}
