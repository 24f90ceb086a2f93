using System;
using System.Collections.Generic;
using System.Linq;
using MibeVel.ChannelViewModel;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility;
using System.Windows;
using BelveZa.Container;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
{
    partial class OneToManySimpleRouteHelper
    {
        bool _lock = false;
        QuadTree<IFlowItemVM> _quadTreeChannel;
        QuadTree<Segment> _quadTreeRoute;
        private bool isPreferLeftSide = false;
        int endingSegIncrease = 0;
        int times = 0;
        bool CheckOverlapCondition(Rect source, Rect target, Point input, Point output)
        {
            // Connector hit areas are squares of side circleConnectorSize centred on each end
            // point. With a size of 10, an input at (50,50) gives the square (45,45)-(55,55).
            Rect inputRect = new Rect(input.X - circleConnectorSize / 2, input.Y - circleConnectorSize / 2, circleConnectorSize, circleConnectorSize);
            Rect outputRect = new Rect(output.X - circleConnectorSize / 2, output.Y - circleConnectorSize / 2, circleConnectorSize, circleConnectorSize);
            // The source is shrunk by 1 on every side, so a target that only touches its edge does
            // not count as overlapping. The guard keeps the shrunk width and height positive.
            if (source.Width > 2 && source.Height > 2)
            {
                Rect actualSourceRect = new Rect(source.X + 1, source.Y + 1, source.Width - 2, source.Height - 2);

                if (actualSourceRect.IntersectsWith(target))
                {
                    return false;
                }
            }
            // The contained and inside counts differ when some item only partly overlaps the
            // source or target. Only in that case are the connector squares checked for more than
            // one item.
            if ((QuadTreeHelper.GetListIFlowItemContainInViewPort(source, _quadTreeChannel).Count() != QuadTreeHelper.GetListIflowItemsInsideViewPort(source, _quadTreeChannel).Count())
                || (QuadTreeHelper.GetListIFlowItemContainInViewPort(target, _quadTreeChannel).Count() != QuadTreeHelper.GetListIflowItemsInsideViewPort(target, _quadTreeChannel).Count()))
            {
                if ((QuadTreeHelper.GetListIflowItemsInsideViewPort(inputRect, _quadTreeChannel).Count() > 1)
                    || (QuadTreeHelper.GetListIflowItemsInsideViewPort(outputRect, _quadTreeChannel).Count() > 1))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Every call also updates _lock. FindBestRoute reads _lock right after each route search
        /// to tell whether that search gave up.
        /// </summary>
        bool CheckLoopCondition(Rect source, Rect target, Point input, Point output)
        {
            bool lop1 = CheckOverlapCondition(source, target, input, output);
            bool lop2 = CheckLoopCondition(source, target);
            // _lock is set when either check fails, so one exhausted pair marks the whole search
            // as locked.
            _lock = !lop1 || !lop2;
            return lop1 && lop2;
        }

        /// <summary>
        /// Each call counts one more attempt for this (source, target) pair in _close, even a call
        /// that is only probing. After maxLoop attempts the pair is refused for as long as _close
        /// keeps its entries. This counting is what stops the vertical and horizontal searches from
        /// calling each other without end.
        /// </summary>
        bool CheckLoopCondition(Rect source, Rect target)
        {
            // _close is shared, so both the count update and the read stay under one lock.
            lock (_close)
            {
                if (_close.ContainsKey(source))
                {
                    if (_close[source].ContainsKey(target))
                    {
                        _close[source][target]++;
                    }
                    else
                    {
                        _close[source].Add(target,1);
                    }
                }
                else
                {
                    _close.Add(source, new Dictionary<Rect, int> { { target, 1 } });
                }
                // The check is strict. With maxLoop = 3, the 4th attempt on the same pair is the
                // first one refused.
                if (_close[source][target] > maxLoop)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the probe rect off items one at a time until it lands on free space. If
        /// MAXIMUMN_LOOP steps are used up, the original rect is returned, so callers see no
        /// movement.
        /// </summary>
        private Rect GetFreeVerticalRect(Rect currentPoint, Rect source, Rect target)
        {
            Rect freeVerticalRectPoint = currentPoint;
            Rect originVerticalPoint = currentPoint;
            int i = 0;
            while (i < MAXIMUMN_LOOP && !GetFreeVerticalRect(currentPoint, source, target, ref freeVerticalRectPoint))
            {
                currentPoint = freeVerticalRectPoint;
                i++;
            }
            if (i == MAXIMUMN_LOOP)
            {
                freeVerticalRectPoint = originVerticalPoint;
            }
            return freeVerticalRectPoint;
        }
        /// <summary>
        /// Returns false while the probe has moved past an item and must be tested again. Returns
        /// true when the probe is over no item, or when the pair with the blocking item is
        /// exhausted. In the exhausted case the probe is still moved, so the caller keeps the new
        /// Y.
        /// </summary>
        private bool GetFreeVerticalRect(Rect currentPoint, Rect source, Rect target, ref Rect freeVerticalRectPoint)
        {
            freeVerticalRectPoint = currentPoint;
            List<IFlowItemVM> items = QuadTreeHelper.GetListIflowItemsInsideViewPort(currentPoint, _quadTreeChannel).ToList();
            if (items.Count > 0)
            {
                IFlowItemVM first = items.First();
                // The probe jumps sideMargin beyond the blocking item's top or bottom. With
                // Bounds.Top = 100 and sideMargin = 5, the probe's Y becomes 95.
                double topFlow = first.Bounds.Top - sideMargin;
                double bottomFlow = first.Bounds.Bottom + sideMargin;
                // When the target lies above the source bottom, the probe goes below the item only
                // if the source is already below it or overlaps the target. Otherwise it goes
                // above. The other branch mirrors this.
                if (target.Y < source.Bottom)
                {
                    if(source.Top > bottomFlow || source.IntersectsWith(target))
                    {
                        freeVerticalRectPoint.Y = bottomFlow;
                    }
                    else
                    {
                        freeVerticalRectPoint.Y = topFlow;
                    }
                }
                else
                {
                    if (source.Bottom < topFlow || source.IntersectsWith(target))
                    {
                        freeVerticalRectPoint.Y = topFlow;
                    }
                    else
                    {
                        freeVerticalRectPoint.Y = bottomFlow;
                    }
                }
                // Only the first item the quad tree returns is stepped around. Any others are met
                // on the next pass of the outer loop.
                if (CheckLoopCondition(source, first.Bounds))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Horizontal counterpart of GetFreeVerticalRect. The result is reverted to the original
        /// rect after MAXIMUMN_LOOP steps.
        /// </summary>
        private Rect GetFreeHorizontalRect(Rect currentPoint, Rect source, Rect target)
        {
            Rect freeHorizontalRectPoint = currentPoint;
            Rect originHorizontalPoint = currentPoint;
            int i = 0;
            while (i < MAXIMUMN_LOOP && !GetFreeHorizontalRect(currentPoint, source, target, ref freeHorizontalRectPoint))
            {
                currentPoint = freeHorizontalRectPoint;
                i++;
            }
            if (i == MAXIMUMN_LOOP)
            {
                freeHorizontalRectPoint = originHorizontalPoint;
            }
            return freeHorizontalRectPoint;
        }
        /// <summary>
        /// Same contract as the vertical version, moving X instead of Y.
        /// </summary>
        private bool GetFreeHorizontalRect(Rect currentPoint, Rect source, Rect target, ref Rect freeHorizontalRectPoint)
        {
            freeHorizontalRectPoint = currentPoint;
            List<IFlowItemVM> items = QuadTreeHelper.GetListIflowItemsInsideViewPort(currentPoint, _quadTreeChannel).ToList();
            if (items.Count > 0)
            {
                IFlowItemVM first = items.First();
                // With Bounds.Left = 200 and sideMargin = 5, leftFlow is 195 and rightFlow is 205.
                double leftFlow = first.Bounds.Left - sideMargin;
                double rightFlow = first.Bounds.Right + sideMargin;
                if (target.X < source.Right)
                {
                    if (source.Left > rightFlow || source.IntersectsWith(target))
                    {
                        freeHorizontalRectPoint.X = rightFlow;
                    }
                    else
                    {
                        freeHorizontalRectPoint.X = leftFlow;
                    }
                }
                else
                {
                    if (source.Right < leftFlow || source.IntersectsWith(target))
                    {
                        freeHorizontalRectPoint.X = leftFlow;
                    }
                    else
                    {
                        freeHorizontalRectPoint.X = rightFlow;
                    }
                }
                if (CheckLoopCondition(source, first.Bounds))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Searches for a horizontal crossing line in three phases, tried in order. First, lines
        /// between the two end Y values, stepping by DEFAULT_LINE_DISTANCE. Second, lines widening
        /// outward, at most OUT_LIMIT_REGION beyond that span. Third, the lines the second phase
        /// put aside as narrow angles. On failure the result is just the two end points and the
        /// method returns false.
        /// </summary>
        bool FindFourPointsInVerticalFirst(Point input, Point output,  Point realInputPoint, Point realOutputPoint, out List<Point> fourPointsList)
        {
            Point streamLineInput = input;
            Point streamLineOutput = output;

            double start = IsOnTop(input, output) ? output.Y : input.Y;
            double end = IsOnTop(input, output) ? input.Y : output.Y;
            double start_out_line = start - OUT_LIMIT_REGION;
            double end_out_line = end + OUT_LIMIT_REGION;
            bool pass = false;
            fourPointsList = new List<Point>();
            List<Point> internalFourPointsList = new List<Point>();
            int i = 0;
            // Starts at the upper Y when the output is above the input, and at the lower Y
            // otherwise. It leaves the span once the offset passes the other end.
            while (!pass)
            {
                double currentStart;
                if(IsOnTop(input,output))
                {
                    currentStart = start + DEFAULT_LINE_DISTANCE * i;
                    i = i + 1;
                }
                else
                {
                    currentStart = end - DEFAULT_LINE_DISTANCE * i;
                    i = i + 1;
                }
                if (!(currentStart >=start && currentStart <= end))
                {
                    break;
                }
                Point lineStart = new Point(streamLineInput.X, currentStart);
                Point lineEnd = new Point(streamLineOutput.X, currentStart);
                // The vertical leg from the input down or up to the candidate line must cross no
                // item before the remaining horizontal-first leg is tried.
                if (QuadTreeHelper.GetIflowItemsInsideRawViewPort(new Rect(streamLineInput, lineStart), _quadTreeChannel).Count() == 0)
                {
                    if(FindThreePointsHorizontalFirst(lineStart, streamLineOutput, out List<Point> actualList))
                    {
                        internalFourPointsList.Add(streamLineInput);
                        internalFourPointsList.AddRange(actualList);
                        pass = true;
                        break;
                    }
                }
            }

            List<double> narrowAngleExcepts = new List<double>();
            if(!pass)
            {
                i = 0;
                double start_real = GetMin(new List<double>() { input.Y, output.Y, realInputPoint.Y, realOutputPoint.Y });
                double end_real = GetMax(new List<double>() { input.Y, output.Y, realInputPoint.Y, realOutputPoint.Y});

                // Each pass offers two candidates: one DEFAULT_LINE_DISTANCE × i above the highest
                // of the four Y values and one as far below the lowest. The loop stops as soon as
                // either candidate leaves the out-of-limit band.
                while (!pass)
                {
                    double lineY; 
                    double currentStart = start_real - DEFAULT_LINE_DISTANCE * i;
                    double currentEnd = end_real + DEFAULT_LINE_DISTANCE * i;
                    if ((currentStart < start_out_line || currentEnd > end_out_line))
                    {
                        break;
                    }
                    Point lineStart1 = new Point(streamLineInput.X, currentStart);
                    Point lineStart2 = new Point(streamLineInput.X, currentEnd);

                    bool isNarrowAngle = DetectNarrowAngle(input, realInputPoint, lineStart1);
                    bool isNarrowAngle2 = DetectNarrowAngle(input, realInputPoint, lineStart2);
                    // A candidate that forms an acute angle with the real input direction would
                    // bend back sharply. When both candidates do, this step is skipped.
                    if (isNarrowAngle && isNarrowAngle2)
                    {
                        i = i + 1;
                        continue;
                    }
                    else if(!isNarrowAngle || (isOneToMany && isNarrowAngle2))
                    {
                        lineY = currentStart;
                        if (!isNarrowAngle2)
                        {
                            narrowAngleExcepts.Add(currentEnd);
                        }
                    }
                    else
                    {
                        lineY = currentEnd;
                        if (!isNarrowAngle)
                        {
                            narrowAngleExcepts.Add(currentStart);
                        }
                    }

                    Point lineStart = new Point(streamLineInput.X, lineY);
                    Point lineEnd = new Point(streamLineOutput.X, lineY);
                    if (QuadTreeHelper.GetIflowItemsInsideRawViewPort(new Rect(streamLineInput, lineStart), _quadTreeChannel).Count() == 0)
                    {
                        if (FindThreePointsHorizontalFirst(lineStart, streamLineOutput, out List<Point> actualList))
                        {
                            internalFourPointsList.Add(streamLineInput);
                            internalFourPointsList.AddRange(actualList);
                            pass = true;
                            break;
                        }
                    }
                    i++;
                }
            }

            if (!pass)
            {
                // Deferred candidates are tried in the order they were collected, nearest offset
                // first.
                foreach(double start_lin in narrowAngleExcepts)
                {
                    Point lineStart = new Point(streamLineInput.X, start_lin);
                    Point lineEnd = new Point(streamLineOutput.X, start_lin);
                    if (QuadTreeHelper.GetIflowItemsInsideRawViewPort(new Rect(streamLineInput, lineStart), _quadTreeChannel).Count() == 0)
                    {
                        if (FindThreePointsHorizontalFirst(lineStart, streamLineOutput, out List<Point> actualList))
                        {
                            internalFourPointsList.Add(streamLineInput);
                            internalFourPointsList.AddRange(actualList);
                            pass = true;
                            break;
                        }
                    }
                }
            }
            if(pass)
            {
                fourPointsList.AddRange(internalFourPointsList);
                return true;
            }
            fourPointsList.Add(streamLineInput);
            fourPointsList.Add(streamLineOutput);
            return false;
        }

        /// <summary>
        /// AngleBetween gives signed degrees, so the absolute value is tested. An angle of exactly
        /// 0, meaning C lies straight along AB, does not count as narrow. For A=(0,0), B=(10,0),
        /// C=(10,10) the angle is 45, so it is narrow.
        /// </summary>
        private bool DetectNarrowAngle(Point A, Point B, Point C)
        {
            Vector ab = B - A;
            Vector ac = C - A;
            double angle = Math.Abs(Vector.AngleBetween(ab, ac));
            return angle < 90 && angle != 0;
        }

        /// <summary>
        /// An empty list gives 0, not a minimum. Callers here always pass four values.
        /// </summary>
        private double GetMin(List<double> list)
        {
            if (list.Count > 0)
            {
                double min = list.First();
                foreach (double current in list)
                {
                    min = Math.Min(min, current);
                }
                return min;
            }
            return 0;
        }


        /// <summary>
        /// An empty list gives 0, as GetMin does.
        /// </summary>
        private double GetMax(List<double> list)
        {
            if (list.Count > 0)
            {
                double max = list.First();
                foreach (double current in list)
                {
                    max = Math.Max(max, current);
                }
                return max;
            }
            return 0;
        }

        /// <summary>
        /// True when the second point lies strictly above the first; screen Y grows downward.
        /// </summary>
        private bool IsOnTop(Point originPoint, Point toBeDefinedPoint)
        {
            if (toBeDefinedPoint.Y < originPoint.Y)
            {
                return true;
            }
            return false;
        }


        private bool IsOnLeft(Point originPoint, Point toBeDefinedPoint)
        {
            if (toBeDefinedPoint.X < originPoint.X)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Outside one-to-many routing, a real output above the real input, with either of the two
        /// extra conditions, switches to horizontal-first. Every other case routes vertical-first.
        /// </summary>
        bool FindThreePoints(Rect source, Rect target, Point input, Point output, Point realInputPoint, Point realOutputPoint, out List<Point> threePointsList)
        {
            if (!isOneToMany)
            {
                if((realOutputPoint.Y < realInputPoint.Y && realOutputPoint.Y >= output.Y) || (realOutputPoint.Y < realInputPoint.Y && realInputPoint.Y >= input.Y))
                {
                    return FindThreePointsHorizontalFirst(source, target, input, output, out threePointsList);
                }
            }
            return FindThreePointsVerticalFirst(source, target, input, output, out threePointsList);
        }

        bool FindThreePointsVerticalFirst(Rect source, Rect target, Point input, Point output, out List<Point> threePointsList)
        {
            Point leftPoint = input;
            Point rightPoint = output;

            // The vertical-first corner shares the input's X and the output's Y.
            Point centrePoint = new Point(leftPoint.X, rightPoint.Y);

            return FindThreePoints(leftPoint, rightPoint,
                centrePoint, out threePointsList);
        }

        bool FindThreePointsInVerticalFirst(Point input, Point output, out List<Point> threePointsList)
        {
            Point leftPoint = input;
            Point rightPoint = output;

            Point centrePoint = new Point(leftPoint.X, rightPoint.Y);

            return FindThreePoints(leftPoint, rightPoint,
                centrePoint, out threePointsList);
        }

        bool FindThreePointsHorizontalFirst(Rect source, Rect target, Point input, Point output, out List<Point> threePointsList)
        {
            Point leftPoint = input;
            Point rightPoint = output;

            // The horizontal-first corner shares the output's X and the input's Y.
            Point centrePoint = new Point(rightPoint.X, leftPoint.Y);

            return FindThreePoints(leftPoint, rightPoint,
                centrePoint, out threePointsList);
        }

        bool FindThreePointsHorizontalFirst(Point input, Point output, out List<Point> threePointsList)
        {
            Point leftPoint = input;
            Point rightPoint = output;

            Point centrePoint = new Point(rightPoint.X, leftPoint.Y);

            return FindThreePoints(leftPoint, rightPoint,
                centrePoint, out threePointsList);
        }

        /// <summary>
        /// v3 is the single corner. The route is v1, v3, v2 only when each end point projects onto
        /// the opposite leg and the rect spanned by each end and its projection holds no item.
        /// Otherwise the result is just v1 and v2, and the method returns false.
        /// </summary>
        bool FindThreePoints(Point v1, Point v2, Point v3, out List<Point> threePointsList)
        {
            threePointsList = new List<Point>();
            Segment segment1 = new Segment(v1, v3);
            Segment segment2 = new Segment(v2, v3);

            Point projectedSeg1;
            bool result1 = segment1.IsProjectedPointOnLineSegment(v2, out projectedSeg1);
            Point projectedSeg2;
            bool result2 = segment2.IsProjectedPointOnLineSegment(v1, out projectedSeg2);

            if (result1 && result2)
            {

                // This flag becomes true when the rect holds no item.
                bool projectedSeg1InsideBlock = false;
                if (QuadTreeHelper.GetIflowItemsInsideRawViewPort(new Rect(v2, projectedSeg1), _quadTreeChannel).Count() == 0)
                {
                    projectedSeg1InsideBlock = true;
                }

                bool projectedSeg2InsideBlock = false;
                if (QuadTreeHelper.GetIflowItemsInsideRawViewPort(new Rect(v1, projectedSeg2), _quadTreeChannel).Count() == 0)
                {
                    projectedSeg2InsideBlock = true;
                }

                if (projectedSeg1InsideBlock && projectedSeg2InsideBlock)
                {
                    threePointsList.Add(v1);
                    threePointsList.Add(v3);
                    threePointsList.Add(v2);
                    return true;
                }
            }
            threePointsList.Add(v1);
            threePointsList.Add(v2);
            return false;
        }
        private List<Point> FindBestRoute(Rect source, Rect target, Point input, Point output)
        {
            // When the output is not to the right of the input, both search orders run, and the
            // clear one with fewer points wins. Ties go to the vertical route.
            if (input.X >= output.X)
            {
                bool lockResult1 = false;
                bool lockResult2 = false;
                List<Point> vResult = FindRouteInVerticalLine(source, target, input, output);
                vResult = RemoveDuplicatedPoints(vResult);
                vResult = RemoveWanderingLine(vResult);
                vResult = vResult.NormalizePointsCollection2();
                // _lock is copied straight after each search, because the next search overwrites
                // it.
                lockResult2 = _lock;
                List<Point> hResult = FindRouteInHorizontalLine(source, target, input, output);
                hResult = RemoveDuplicatedPoints(hResult);
                hResult = RemoveWanderingLine(hResult);
                hResult = hResult.NormalizePointsCollection2();
                lockResult1 = _lock;
                // When both searches gave up, a plain single-corner route is returned without
                // checking for items.
                if (lockResult2 && lockResult1)
                {
                    return new List<Point> { input, new Point(output.X, input.Y), output,};
                }
                else if((!lockResult2 && vResult.Count <= hResult.Count) || lockResult1)
                {
                    // _lock is cleared so a usable route does not leave the next call marked as
                    // locked.
                    _lock = false;
                    return vResult;
                }
                else if((!lockResult1 && vResult.Count > hResult.Count) || lockResult2)
                {
                    _lock = false;
                    return hResult;
                }
            }
            else
            {
                // This flag is set here and not cleared in this method.
                isPreferLeftSide = true;
                bool lockResult1 = false;
                bool lockResult2 = false;
                // When the output is to the right of the input, the route detours to a point just
                // above or just below the output line, at target.X. With output.Y = 100,
                // channelHalfHeight = 10 and sideMargin = 5, the two detour Y values are 85 and
                // 115.
                Point leftOutputCurrentPoint = new Point(output.X, output.Y - channelHalfHeight - sideMargin);
                Point rightOutputCurrentPoint = new Point(output.X, output.Y + channelHalfHeight + sideMargin);
                Point leftTargetCurrentPoint = new Point(target.X, leftOutputCurrentPoint.Y);
                Point rightTargetCurrentPoint = new Point(target.X, rightOutputCurrentPoint.Y);

                // A zero-size rect at the detour point stands in as the intermediate target, so
                // the loop counting treats each leg as its own pair.
                List<Point> vResult2 = FindRouteInVerticalLine(source, new Rect(rightTargetCurrentPoint, rightTargetCurrentPoint), input, rightTargetCurrentPoint);
                lockResult2 = _lock;
                // The second leg is added only when the first leg did not give up. Otherwise the
                // partial route is not joined.
                if (!lockResult2)
                {
                    vResult2.AddRange(FindRouteInHorizontalLine(new Rect(rightTargetCurrentPoint, rightTargetCurrentPoint), target, rightTargetCurrentPoint, output));
                    vResult2 = RemoveDuplicatedPoints(vResult2);
                    vResult2 = RemoveWanderingLine(vResult2);
                    vResult2 = vResult2.NormalizePointsCollection2();
                    lockResult2 = _lock;
                }
                List<Point> vResult = FindRouteInVerticalLine(source, new Rect(leftTargetCurrentPoint, leftTargetCurrentPoint), input, leftTargetCurrentPoint);
                lockResult1 = _lock;
                if (!lockResult1)
                {
                    vResult.AddRange(FindRouteInHorizontalLine(new Rect(leftTargetCurrentPoint, leftTargetCurrentPoint), target, leftTargetCurrentPoint, output));
                    vResult = RemoveDuplicatedPoints(vResult);
                    vResult = RemoveWanderingLine(vResult);
                    vResult = vResult.NormalizePointsCollection2();
                    lockResult1 = _lock;
                }

                if (lockResult2 && lockResult1)
                {
                    return new List<Point> { input, new Point(output.X, input.Y), output, };
                }
                else if ((!lockResult2 && vResult2.Count <= vResult.Count) || lockResult1)
                {
                    _lock = false;
                    return vResult2;
                }
                else if ((!lockResult1 && vResult2.Count > vResult.Count) || lockResult2)
                {
                    _lock = false;
                    return vResult;
                }
            }
            // This point is reached only if no branch above returned. It gives the same
            // single-corner fallback.
            return new List<Point> { input, new Point(output.X, input.Y), output, };
        }

        private List<Point> FindRouteInVerticalLine(Rect source, Rect target, Point input, Point output)
        {
            List<Point> points = new List<Point>();
            // The probe is a 3×3 rect at the vertical-first corner. Rect compares by value, so if
            // it comes back unchanged, no item was found.
            Rect middleLoopRect = new Rect(input.X, output.Y, 3, 3);
            // A refused pair returns the plain corner route at once and leaves _lock set for
            // FindBestRoute.
            if (!CheckLoopCondition(source, target, input, output))
            {
                return new List<Point> { input, new Point(middleLoopRect.X,middleLoopRect.Y), output };
            }
            Rect freeVerticalPoint = GetFreeVerticalRect(middleLoopRect, source, target);
            if (middleLoopRect != freeVerticalPoint)
            {
                points.AddRange(FindRoutePoints(source, freeVerticalPoint, input, new Point(freeVerticalPoint.X, freeVerticalPoint.Y)));
                Point addition1 = new Point(freeVerticalPoint.X, freeVerticalPoint.Y);
                Point addition2 = new Point(addition1.X, output.Y);
                // The direct finish is used only when both closing legs are clear. Otherwise the
                // search continues horizontal-first from the moved probe. This mutual recursion is
                // bounded by the pair counts in CheckLoopCondition.
                if (QuadTreeHelper.GetListItemsInsideViewPort(new Rect(addition1, addition2), _quadTreeChannel).Count() == 0
                    && QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(addition2, output), _quadTreeChannel).Count() == 0)
                {
                    points.Add(addition1);
                    points.Add(addition2);
                    points.Add(output);
                }
                else
                {
                    points.AddRange(FindRouteInHorizontalLine(freeVerticalPoint, target, new Point(freeVerticalPoint.X, freeVerticalPoint.Y), output));
                }
            }
            else
            {
                points.AddRange(FindRoutePoints(source, freeVerticalPoint, input, new Point(freeVerticalPoint.X, freeVerticalPoint.Y)));
                points.AddRange(FindRoutePoints(freeVerticalPoint, target, new Point(freeVerticalPoint.X, freeVerticalPoint.Y), output));
            }
            return points;
        }

        private List<Point> FindRouteInHorizontalLine(Rect source, Rect target, Point input, Point output)
        {
            List<Point> points = new List<Point>();
            // The probe sits at the horizontal-first corner. The rest mirrors
            // FindRouteInVerticalLine with the axes swapped.
            Rect middleLoopRect = new Rect(output.X, input.Y, 3, 3);

            if (!CheckLoopCondition(source, target, input, output))
            {
                return new List<Point> { input, new Point(middleLoopRect.X, middleLoopRect.Y), output };
            }
            Rect freeHorizontalPoint = GetFreeHorizontalRect(middleLoopRect, source, target);
            if (middleLoopRect != freeHorizontalPoint)
            {
                points.AddRange(FindRoutePoints(source, freeHorizontalPoint, input, new Point(freeHorizontalPoint.X, freeHorizontalPoint.Y)));
                Point addition1 = new Point(freeHorizontalPoint.X, freeHorizontalPoint.Y);
                Point addition2 = new Point(output.X, addition1.Y);
                // When a closing leg is blocked, the search hands back to the vertical search from
                // the moved probe.
                if (QuadTreeHelper.GetListItemsInsideViewPort(new Rect(addition1, addition2), _quadTreeChannel).Count() == 0
                    && QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(addition2, output), _quadTreeChannel).Count() == 0)
                {
                    points.Add(addition1);
                    points.Add(addition2);
                    points.Add(output);
                }
                else
                {
                    points.AddRange(FindRouteInVerticalLine(freeHorizontalPoint, target, new Point(freeHorizontalPoint.X, freeHorizontalPoint.Y), output));
                }
            }
            else
            {
                points.AddRange(FindRoutePoints(source, freeHorizontalPoint, input, new Point(freeHorizontalPoint.X, freeHorizontalPoint.Y)));
                points.AddRange(FindRoutePoints(freeHorizontalPoint, target, new Point(freeHorizontalPoint.X, freeHorizontalPoint.Y), output));
            }

            return points;
        }
    }
}
