/*
 * Draws alignment guide lines on a canvas while a selection rectangle moves near other nodes.
 * CheckAlignWithOtherChannel saves the rectangle in _rectAlign and sorts the viewport nodes with
 * SortDistanceRect, which reads that field. It then collapses every guide and scans for at most
 * one X-axis match and one Y-axis match within the tolerance. Each match goes to
 * ShowLineAlignment, which reuses or lazily creates one Line per AlignmentTypes value, so at most
 * one line per axis is visible after a call. Lines are never taken off the canvas:
 * RemoveLineAlignment only shrinks them to zero length, and GetAllAlignmentLine exposes the live
 * dictionary that holds them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using FlowView.InternalModel;
using FlowView.ViewModel;
using FlowView.ChannelViewModel;
using FlowView.Extension;
using static FlowView.Manager.FVConfig.FlowConfigSession;
using FlowView.Manager.FVConfig;

namespace FlowView.Manager
{
    public class AlignmentLineManager
    {
        private FlowConfigSession _flowConfigSession;

        public enum AlignmentTypes
        {
            Left, Right, Top, Bottom, HorizontalCenter, VerticalCenter
        }

        /// <summary>
        /// Two coordinates count as aligned when they differ by strictly less than this, in canvas
        /// units.
        /// </summary>
        private const double TOLERANCE_NUMBER_ALIGNMENT = 0.3;

        /// <summary>
        /// One reusable Line per alignment type, created on first use and kept for the manager's
        /// lifetime.
        /// </summary>
        private Dictionary<AlignmentTypes, Line> _virtualLinesAlignment = new Dictionary<AlignmentTypes, Line>(6);
        /// <summary>
        /// Rectangle being aligned, saved on each call so the sort comparer can measure against it.
        /// </summary>
        private Rect _rectAlign = Rect.Empty;
        public AlignmentLineManager(FlowConfigSession configSession)
        {
            _flowConfigSession = configSession;
        }

        /// <summary>
        /// Sorts itemsInViewPort in place, so the caller's list order changes. Nodes in
        /// selectedNode and the members of any selected routing group are skipped, so the selection
        /// never aligns with itself.
        /// </summary>
        public void CheckAlignWithOtherChannel(
            Rect r,
            List<FlowLazyNode> itemsInViewPort, List<FlowLazyNode> selectedNode,
            Canvas canvas)
        {
            _rectAlign = r;
            // Must run after _rectAlign is set, because SortDistanceRect reads it; when several
            // nodes match, the one earlier in this order wins.
            itemsInViewPort.Sort(SortDistanceRect);
            // Collapse the previous guides first so only this call's matches stay visible.
            RemoveLineAlignment();

            List<FlowLazyNode> invalidNodes = new List<FlowLazyNode>();

            selectedNode.ForEach(node =>
            {
                if (node is FlowLazyRoutingGroup routingGroup)
                {
                    foreach (var member in routingGroup.Members)
                    {
                        invalidNodes.Add(member);
                    }
                }
            });

            // X-axis pass: the first node meeting any test draws one vertical guide and ends the
            // pass. Tests run in order, e.g. a node whose left is 100.1 when r.Right is 100 yields
            // a Right guide at x = 100.
            foreach (var channelItem in itemsInViewPort)
            {
                if (!selectedNode.Contains(channelItem) && !invalidNodes.Contains(channelItem) && channelItem.IsVisible == true)
                {
                    var centerX = (channelItem.BodyBound.Left + channelItem.BodyBound.Right) / 2;
                    var selectedCenterX = (r.Left + r.Right) / 2;
                    if (ValidToShowAlignment(channelItem.BodyBound.Left, r.Right))
                    {
                        ShowLineAlignment(AlignmentTypes.Right, r, channelItem.BodyBound, canvas);
                        break;
                    }
                    else if (ValidToShowAlignment(centerX, r.Right))
                    {
                        ShowLineAlignment(AlignmentTypes.Right, r, channelItem.BodyBound, canvas);
                        break;
                    }
                    else if (ValidToShowAlignment(centerX, selectedCenterX))
                    {
                        ShowLineAlignment(AlignmentTypes.HorizontalCenter, r, channelItem.BodyBound, canvas);
                        break;
                    }
                    else if (ValidToShowAlignment(centerX, r.Left))
                    {
                        ShowLineAlignment(AlignmentTypes.Left, r, channelItem.BodyBound, canvas);
                        break;
                    }
                    else if (ValidToShowAlignment(channelItem.BodyBound.Right, r.Left))
                    {
                        ShowLineAlignment(AlignmentTypes.Left, r, channelItem.BodyBound, canvas);
                        break;
                    }
                }
            }

            // Y-axis pass, mirroring the X pass but filtering out dependent objects instead of
            // checking IsVisible; its first match returns from the method.
            foreach (var channelItem in itemsInViewPort)
            {
                if (!selectedNode.Contains(channelItem) && !invalidNodes.Contains(channelItem) && !channelItem.IsDependentObject())
                {
                    var centerY = (channelItem.BodyBound.Top + channelItem.BodyBound.Bottom) / 2;
                    var selectedCenterY = (r.Top + r.Bottom) / 2;
                    if (ValidToShowAlignment(channelItem.BodyBound.Top, r.Bottom))
                    {
                        ShowLineAlignment(AlignmentTypes.Bottom, r, channelItem.BodyBound, canvas);
                        return;
                    }
                    else if (ValidToShowAlignment(centerY, r.Bottom))
                    {
                        ShowLineAlignment(AlignmentTypes.Bottom, r, channelItem.BodyBound, canvas);
                        return;
                    }
                    else if (ValidToShowAlignment(centerY, selectedCenterY))
                    {
                        ShowLineAlignment(AlignmentTypes.VerticalCenter, r, channelItem.BodyBound, canvas);
                        return;
                    }
                    else if (ValidToShowAlignment(centerY, r.Top))
                    {
                        ShowLineAlignment(AlignmentTypes.Top, r, channelItem.BodyBound, canvas);
                        return;
                    }
                    else if (ValidToShowAlignment(channelItem.BodyBound.Bottom, r.Top))
                    {
                        ShowLineAlignment(AlignmentTypes.Top, r, channelItem.BodyBound, canvas);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// src is the moving rectangle and fixes the guide's coordinate; des only widens the span.
        /// Example: src (10,10,20,20) and des (50,100,30,30) union to (10,10)-(80,130), so a Left
        /// guide runs from (10,10) to (10,130).
        /// </summary>
        private void ShowLineAlignment(AlignmentTypes alignmentType, Rect src, Rect des, Canvas mainCanvas)
        {
            Line dependentLine;

            if (!_virtualLinesAlignment.TryGetValue(alignmentType, out dependentLine))
            {
                dependentLine = new Line();
                dependentLine.Name = alignmentType.ToString();
                dependentLine.StrokeThickness = 1;
                dependentLine.Stroke = Brushes.Black;
                dependentLine.IsHitTestVisible = false;
                mainCanvas.Children.Add(dependentLine);
                // Pinning the line at the canvas origin makes X1..Y2 plain canvas coordinates.
                Canvas.SetLeft(dependentLine, 0);
                Canvas.SetTop(dependentLine, 0);
                _virtualLinesAlignment.Add(alignmentType, dependentLine);
            }

            var union = Rect.Union(src, des);

            var ptStart = union.TopLeft;

            var ptEnd = union.BottomRight;

            if (alignmentType == AlignmentTypes.Left)
            {
                ptStart.X = src.Left;
                ptEnd.X = ptStart.X;
            }
            else if (alignmentType == AlignmentTypes.HorizontalCenter)
            {
                ptStart.X = (src.Left + src.Right) / 2;

                ptEnd.X = ptStart.X;
            }
            else if (alignmentType == AlignmentTypes.Right)
            {
                ptStart.X = src.Right;

                ptEnd.X = ptStart.X;
            }
            else if (alignmentType == AlignmentTypes.Top)
            {
                ptStart.Y = src.Top;

                ptEnd.Y = ptStart.Y;
            }
            else if (alignmentType == AlignmentTypes.VerticalCenter)
            {
                ptStart.Y = (src.Top + src.Bottom) / 2;

                ptEnd.Y = ptStart.Y;
            }
            else if (alignmentType == AlignmentTypes.Bottom)
            {
                ptStart.Y = src.Bottom;

                ptEnd.Y = ptStart.Y;
            }

            // Below a content scale of 1 the stroke is thickened inversely, e.g. scale 0.5 gives
            // thickness 2; at 1 or above it stays 1.
            if (_flowConfigSession.CurrentContentScale < 1)
            {
                dependentLine.StrokeThickness = 1 / _flowConfigSession.CurrentContentScale;
            }
            else
            {
                dependentLine.StrokeThickness = 1;
            }

            dependentLine.X1 = ptStart.X;
            dependentLine.Y1 = ptStart.Y;
            dependentLine.X2 = ptEnd.X;
            dependentLine.Y2 = ptEnd.Y;
        }

        /// <summary>
        /// Zero-length lines stay in the canvas and the dictionary for reuse instead of being
        /// removed.
        /// </summary>
        public void RemoveLineAlignment()
        {
            foreach (var line in _virtualLinesAlignment.Values)
            {
                line.X1 = 0;
                line.Y1 = 0;
                line.X2 = 0;
                line.Y2 = 0;
            }
        }

        /// <summary>
        /// Returns the internal dictionary itself, so callers see later additions and changes.
        /// </summary>
        public Dictionary<AlignmentTypes, Line> GetAllAlignmentLine() { return _virtualLinesAlignment; }

        /// <summary>
        /// Open-interval test: with a tolerance of 0.3, 10 and 10.2 pass but 10 and 10.3 fail.
        /// </summary>
        private bool ValidToShowAlignment(double firstNum, double secondNum)
        {
            if (firstNum - TOLERANCE_NUMBER_ALIGNMENT < secondNum && secondNum < firstNum + TOLERANCE_NUMBER_ALIGNMENT)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Orders nodes by the height of each node's union with _rectAlign, descending, then by
        /// width, descending; equal sizes compare as 0. Example: union heights of 100 and 50 return
        /// -1, putting the first node ahead.
        /// </summary>
        private int SortDistanceRect(FlowLazyNode c1, FlowLazyNode c2)
        {
            var u = Rect.Union(c1.BodyBound, _rectAlign);

            var i = Rect.Union(c2.BodyBound, _rectAlign);

            if (u.Height < i.Height)
            {
                return 1;
            }
            else if (u.Height == i.Height)
            {
                if (u.Width < i.Width)
                {
                    return 1;
                }
                else if (u.Width == i.Width)
                {
                    return 0;
                }
            }

            return -1;
        }
    }
}
