using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using MibeVel.Enumerations;
using MibeVel.ChannelViewModel;
using MibeVel.PropertyUC.ViewModel;
using MibeVel.Resource;

namespace MibeVel.Manager
{
    public partial class FlowManager
    {
        #region Extend

        internal void ExtendContent()
        {
            Rect boundary = _layoutHandling.GetBoundary();

            if (boundary != Rect.Empty)
            {
                boundary.X -= 20;
                boundary.Y -= 20;
                boundary.Width += 40;
                boundary.Height += 40;
                // The boundary is padded by 20 on every side. Any nonzero origin, or a padded size
                // smaller than the extent, needs a full recalculation. Otherwise the extent only
                // grows to fit.
                if (boundary.X != 0 || boundary.Y != 0 ||
                    boundary.Width < _parent.ExtentWidth ||
                    boundary.Height < _parent.ExtentHeight)
                {
                    Size extentWithoutExpand = new Size();
                    Size extentSize = _layoutHandling.RecalculateExtentSize(ref extentWithoutExpand);
                    Parent.ExtentWidth = extentSize.Width;
                    Parent.ExtentHeight = extentSize.Height;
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
                _layoutHandling.SetWhitePage();
            }
        }

        /// <summary>
        /// After a drag: the padded content is shifted so its top-left lands at the origin, and the
        /// extent takes the padded size. The returned vector is the shift applied.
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

                MoveAllItems(shift);

                // Here the extent is set to the padded size, so it can shrink as well as grow.
                Parent.ExtentWidth = boundary.Width;
                Parent.ExtentHeight = boundary.Height;
            }
            else
            {
                _layoutHandling.SetWhitePage();
            }
            return shift;
        }

        /// <summary>
        /// Moves every channel, group and annotation, each with the ends of its routes and its
        /// annotation line.
        /// </summary>
        private void MoveAllItems(Vector shiftVector)
        {
            List<FlowLazyChannelVM> items = new List<FlowLazyChannelVM>();
            foreach (IFlowItemVM item in _resourceChannel.GetAllItems())
            {
                items.Add((FlowLazyChannelVM)item);
            }
            items.AddRange(_resourceAnnotation.AnnotationDetails.Values);
            items.AddRange(_resourceAnnotation.AnnotationIcons.Values);
            foreach (FlowLazyChannelVM item in items)
            {
                _layoutHandling.MoveItemWithRouteBelong(item, shiftVector);
                MoveVirtualLineAnnotationHighlight(item, shiftVector);
            }
        }

        /// <summary>
        /// Pads the content bounds by 20 on every side and shifts everything so the padded top-left
        /// lands at the origin. The returned vector is the shift applied, or zero when there is no
        /// content.
        /// </summary>
        internal Vector ForceExtendContent()
        {
            Vector vectorShifting = new Vector();

            Rect contentBoundary = _layoutHandling.GetBoundary();

            // Empty content gets the fixed white-page extent, and nothing is shifted.
            if (contentBoundary != Rect.Empty)
            {
                contentBoundary.X = contentBoundary.X - 20d;
                contentBoundary.Y = contentBoundary.Y - 20d;
                contentBoundary.Width = contentBoundary.Width + 40d;
                contentBoundary.Height = contentBoundary.Height + 40d;
                vectorShifting.X = -contentBoundary.X; vectorShifting.Y = -contentBoundary.Y;

                MoveAllItems(vectorShifting);

                _parent.ExtentWidth = contentBoundary.Width;
                _parent.ExtentHeight = contentBoundary.Height;
            }
            else
            {
                _layoutHandling.SetWhitePage();
            }

            // The view offset moves by the same shift as the items, so the same items stay on
            // screen after the content is re-based.
            _parent.ContentOffsetX = _parent.ContentOffsetX + vectorShifting.X;
            _parent.ContentOffsetY = _parent.ContentOffsetY + vectorShifting.Y;

            return vectorShifting;
        }
        #endregion

        #region Annotation lines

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
        /// The highlight line of an annotation, kept in its own dictionary by annotation id.
        /// </summary>
        public void CreateLineAnnotationHighlight(FlowLazyChannelVM item, Canvas virtualLineCanvas)
        {
            if (item.AnnotationId != 0)
            {
                Line line = null;
                Point start = new Point();
                Point end = new Point();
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
                line.X1 = start.X;
                line.Y1 = start.Y;
                line.X2 = end.X;
                line.Y2 = end.Y;
            }
        }

        /// <summary>
        /// Lines are hidden by collapsing them to (0,0), not by removing them from the dictionary,
        /// so later updates and moves can still find them by key.
        /// </summary>
        public void RemoveLineAnnotationHighlight()
        {
            foreach (Line annLineHighlight in _virtualLinesAnnotationHighlight.Values)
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
            foreach (KeyValuePair<uint, Line> k_v in _virtualLinesAnnotationHighlight)
            {
                if (k_v.Key != exceptItem.AnnotationId)
                {
                    Line annLineHighlight = k_v.Value;

                    annLineHighlight.X1 = 0;
                    annLineHighlight.Y1 = 0;
                    annLineHighlight.X2 = 0;
                    annLineHighlight.Y2 = 0;
                }
            }
        }

        /// <summary>
        /// Redraws an existing highlight line between the owner's centre and its detail; an item
        /// with no line is left alone.
        /// </summary>
        public void UpdateLineAnnotationHighlight(FlowLazyChannelVM item)
        {
            Line virtualLine = null;
            if (item.AnnotationId != 0 && _virtualLinesAnnotationHighlight.TryGetValue(item.AnnotationId, out virtualLine))
            {
                Point canvasPointIO = new Point();
                Point canvasPointAnnotation = new Point();
                if (item.FlowType == FlowTypes.AnnotationObject)
                {
                    FlowLazyAnnotationVM annoDetail = (FlowLazyAnnotationVM)item;
                    if (annoDetail.OwnerFlowType == FlowTypes.AnnotationCanvas)
                    {
                        canvasPointIO = _resourceAnnotation.GetCenterPointOnGUI(annoDetail.OwnerId, annoDetail.OwnerFlowType);
                    }
                    else
                    {
                        canvasPointIO = _resourceChannel.GetCenterPointOnGUI(annoDetail.OwnerId, annoDetail.OwnerFlowType);
                    }
                    canvasPointAnnotation = _resourceAnnotation.GetSuitableDetailPoint(canvasPointIO, _resourceAnnotation.GetCenterBottomPoint(item.AnnotationId, FlowTypes.AnnotationObject), item.AnnotationId);
                }
                else if (item.FlowType == FlowTypes.AnnotationCanvas)
                {
                    canvasPointIO = _resourceAnnotation.GetCenterPointOnGUI(item.AnnotationId, item.FlowType);
                    canvasPointAnnotation = _resourceAnnotation.GetSuitableDetailPoint(canvasPointIO, _resourceAnnotation.GetCenterBottomPoint(item.AnnotationId, FlowTypes.AnnotationObject), item.AnnotationId);
                }
                else if (item.HasAnnotation)
                {
                    canvasPointIO = _resourceChannel.GetCenterPointOnGUI(item.Id, item.FlowType);
                    canvasPointAnnotation = _resourceAnnotation.GetSuitableDetailPoint(canvasPointIO, _resourceAnnotation.GetCenterBottomPoint(item.AnnotationId, FlowTypes.AnnotationObject), item.AnnotationId);
                }
                virtualLine.X1 = canvasPointIO.X;
                virtualLine.Y1 = canvasPointIO.Y;
                virtualLine.X2 = canvasPointAnnotation.X;
                virtualLine.Y2 = canvasPointAnnotation.Y;
            }
        }

        /// <summary>
        /// While dragging, only the end that belongs to the moved item shifts: a detail moves the
        /// X2/Y2 end and an owner moves the X1/Y1 end.
        /// </summary>
        private void MoveVirtualLineAnnotationHighlight(FlowLazyChannelVM item, Vector rectangleDragVector)
        {
            Line annLineHighlight = null;
            if (_virtualLinesAnnotationHighlight.TryGetValue(item.AnnotationId, out annLineHighlight))
            {
                // The sum is positive only while the line has been drawn; a cleared line holds all
                // zeros and is left where it is.
                if (annLineHighlight.X1 + annLineHighlight.Y2 + annLineHighlight.X2 + annLineHighlight.Y2 > 0)
                {
                    if (item.FlowType == FlowTypes.AnnotationObject)
                    {
                        annLineHighlight.X2 += rectangleDragVector.X;
                        annLineHighlight.Y2 += rectangleDragVector.Y;
                    }
                    else if (_resourceAnnotation.AnnotationDetails.ContainsKey(item.AnnotationId))
                    {
                        annLineHighlight.X1 += rectangleDragVector.X;
                        annLineHighlight.Y1 += rectangleDragVector.Y;
                    }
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
            Line annLineHighlight = null;
            foreach (FlowLazyChannelVM channelVM in sourceChannels)
            {
                if (_virtualLinesAnnotationHighlight.TryGetValue(channelVM.AnnotationId, out annLineHighlight))
                {
                    // Only lines already showing are redrawn.
                    if (annLineHighlight.X1 + annLineHighlight.Y2 + annLineHighlight.X2 + annLineHighlight.Y2 > 0)
                    {
                        UpdateLineAnnotationHighlight(channelVM);
                    }
                }
            }
        }

        /// <summary>
        /// Every item passed in is cast to FlowLazyAnnotationVM, so the sequence must hold only
        /// annotations.
        /// </summary>
        public void RemoveLineAnnotationHighlightInFilter(IEnumerable<IFlowItemVM> toBeRemovedDetail)
        {
            Line annLineHighlight = null;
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
        /// A line is only created for annotations that are selected or highlighted when the filter
        /// brings them back.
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
        #endregion

        #region Selection

        internal void SelectAnnotationIcon(FlowLazyAnnotationVM anno)
        {
            anno.IsSelected = true;
            this._selectedAnnotationIcons.Add(anno.Id, anno);
        }

        internal void SelectAnnotationDetail(FlowLazyAnnotationVM anno)
        {
            anno.IsSelected = true;
            this._selectedAnnotationDetails.Add(anno.Id, anno);
        }

        internal void SelectItem(IFlowItemVM item)
        {
            if (item is FlowLazyAnnotationVM)
            {
                if (item.FlowType == FlowTypes.AnnotationCanvas)
                {
                    SelectAnnotationIcon((FlowLazyAnnotationVM)item);
                }
                else if (item.FlowType == FlowTypes.AnnotationObject)
                {
                    SelectAnnotationDetail((FlowLazyAnnotationVM)item);
                }
            }
        }
        #endregion
    }
}
