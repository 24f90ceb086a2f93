using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using MibeVel.ChannelViewModel;
using BelveZa.Container;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility;


namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
{
    internal partial class OneToManySimpleRouteHelper
    {
        private void EditEndingSegment(Point outputConnector, Point pointNearConnector, out Point newOutputConnector, out Point newNearConnector) 
        {
            // The rectangle spans the connector and the point next to it, so it covers the whole
            // end segment whatever direction it runs.
            Rect rect = new Rect(outputConnector, pointNearConnector);
            newOutputConnector = outputConnector;
            newNearConnector = pointNearConnector;
            var routeItems = _quadTreeRoute.GetNodesInside(rect).ToList();
            routeItems = GetHorizontalSegment(routeItems);
            var logicItems = _quadTreeChannel.GetNodesInside(rect).ToList();
            // The segment is shifted only while it meets a horizontal line and exactly one block.
            // The `times < 5` term caps how far this recursion can go.
            if (routeItems.Count>0 && logicItems.Count == 1 && times < 5)
            {
                // Both ends move up by 5 together, so the segment keeps its shape. Each recursive
                // call tests the new position and may move it up another 5.
                newOutputConnector = new Point(outputConnector.X, outputConnector.Y - 5);
                newNearConnector = new Point(pointNearConnector.X, pointNearConnector.Y - 5);
                EditEndingSegment(newOutputConnector, newNearConnector, out newOutputConnector, out newNearConnector);
                // This is incremented once per level, after the deeper calls return, so after
                // three shifts (15 units up) it has grown by 3.
                endingSegIncrease++;
            }            
        }

        private List<IFlowItemVM> SortSource(IEnumerable<IFlowItemVM> sources)
        {
            // Orders the sources left to right, and blocks in the same column top to bottom.
            return sources.OrderBy(a => a.Bounds.X).ThenBy(a => a.Bounds.Y).ToList();
        }

        private List<IFlowItemVM> GetIntersectionItem(IEnumerable<IFlowItemVM> sources, Rect boundary)
        {
            var items = QuadTreeHelper.GetIflowItemsInsideRawViewPort(boundary, _quadTreeChannel).ToList();
            var itemContains = QuadTreeHelper.GetListIFlowItemContainInViewPort(boundary, _quadTreeChannel).ToList();

            // When every item found in the raw viewport is also fully contained in it, no block
            // only partly overlaps the boundary, so there is nothing to report.
            if (items.Count == itemContains.Count)
            {
                return new List<IFlowItemVM>();
            }
            else
            {
                // The loop runs over a copy because items are removed from the list while it
                // iterates.
                foreach (var item in new List<IFlowItemVM>(items))
                {
                    if (sources.Contains(item) && itemContains.Contains(item))
                    {
                        items.Remove(item);
                    }
                }
            }

            return items;
        }

        private List<IFlowItemVM> GetIntersectionItem(IEnumerable<IFlowItemVM> sources, Rect boundary, IFlowItemVM target)
        {
            var items = QuadTreeHelper.GetIflowItemsInsideRawViewPort(boundary, _quadTreeChannel).ToList();
            var itemContains = QuadTreeHelper.GetListIFlowItemContainInViewPort(boundary, _quadTreeChannel).ToList();

            // The target is treated like a partly overlapping block, so when it lies fully inside
            // the boundary the filtering below still runs.
            if (items.Count == itemContains.Count && !itemContains.Contains(target))
            {
                return new List<IFlowItemVM>();
            }
            else
            {
                foreach (var item in new List<IFlowItemVM>(items))
                {
                    // Unlike the overload above, a source is dropped whether or not it lies fully
                    // inside the boundary.
                    if (sources.Contains(item))
                    {
                        items.Remove(item);
                    }
                }
            }

            return items;
        }

        #region Segment Dictionary
        /// <summary>
        /// Vertical segments are keyed by their X value, and each entry stores its two ends ordered
        /// top to bottom. Any pair that is not vertical is ignored.
        /// </summary>
        private void AddToVerticalDic(Point startPoint, Point endPoint, Dictionary<double, List<List<Point>>> verticalDic)
        {
            if (IsVerticalSegment(startPoint, endPoint) == true)
            {
                List<Point> temp = new List<Point>();
                if (startPoint.Y < endPoint.Y)
                {
                    temp.Add(startPoint);
                    temp.Add(endPoint);
                }
                else
                {
                    temp.Add(endPoint);
                    temp.Add(startPoint);
                }

                if (verticalDic.ContainsKey(startPoint.X) == true)
                {
                    verticalDic[startPoint.X].Add(temp);
                }
                else
                {
                    List<List<Point>> temp1 = new List<List<Point>>();
                    temp1.Add(temp);
                    verticalDic.Add(startPoint.X, temp1);
                }
            }
        }

        private void AddToVerticalDic(List<Point> needToAdd, Dictionary<double, List<List<Point>>> verticalDic)
        {
            // Each pair of consecutive points is one segment. A list with fewer than two points
            // adds nothing.
            for (int i = 0; i < needToAdd.Count() - 1; i++)
            {
                AddToVerticalDic(needToAdd[i], needToAdd[i + 1], verticalDic);
            }
        }

        private void AddToHorizontalDic(List<Point> needToAdd, Dictionary<double, List<List<Point>>> horizontalDic)
        {
            for (int i = 0; i < needToAdd.Count() - 1; i++)
            {
                AddToHorizontalDic(needToAdd[i], needToAdd[i + 1], horizontalDic);
            }
        }

        /// <summary>
        /// Horizontal segments are keyed by their Y value, and each entry stores its two ends
        /// ordered left to right. Any pair that is not horizontal is ignored.
        /// </summary>
        private void AddToHorizontalDic(Point startPoint, Point endPoint, Dictionary<double, List<List<Point>>> horizontalDic)
        {
            if (IsHorizontalSegment(startPoint, endPoint) == true)
            {
                List<Point> temp = new List<Point>();
                if (startPoint.X < endPoint.X)
                {
                    temp.Add(startPoint);
                    temp.Add(endPoint);
                }
                else
                {
                    temp.Add(endPoint);
                    temp.Add(startPoint);
                }

                if (horizontalDic.ContainsKey(startPoint.Y) == true)
                {
                    horizontalDic[startPoint.Y].Add(temp);
                }
                else
                {
                    List<List<Point>> temp1 = new List<List<Point>>();
                    temp1.Add(temp);
                    horizontalDic.Add(startPoint.Y, temp1);
                }
            }
        }

        internal void ResetLineDic()
        {
        }
        #endregion

        #region Avoid overlapping
        private List<Point> FindNewVerticalSegment(List<Point> currentPoints, Dictionary<Point, Point> originalOverlapSegment, Point startPoint, Point endPoint, Point prevPoint, Point nextPoint, OverlapHeuristic overlapHeuristic)
        {
            if (overlapHeuristic == OverlapHeuristic.LessLine)
            {
                return FindLessVerticalSegment(currentPoints, originalOverlapSegment, startPoint, endPoint, prevPoint, nextPoint);
            }
            return FindExactVerticalSegment(currentPoints, originalOverlapSegment, startPoint, endPoint);
        }

        private List<Point> FindNewHorizontalSegment(List<Point> currentPoints, Dictionary<Point, Point> originalOverlapSegment, Point startPoint, Point endPoint, OverlapHeuristic overlapHeuristic)
        {
            if (overlapHeuristic == OverlapHeuristic.LessLine)
            {
                return FindLessHorizontalSegment(currentPoints, originalOverlapSegment, startPoint, endPoint);
            }
            return FindExactHorizontalSegment(currentPoints, originalOverlapSegment, startPoint, endPoint);
        }

        private List<Point> FindLessVerticalSegment(List<Point> currentPoints, Dictionary<Point, Point> originalOverlapSegment, Point startPoint, Point endPoint, Point prevPoint, Point nextPoint)
        {
            Point topPoint = startPoint.Y < endPoint.Y ? startPoint : endPoint;
            Point bottomPoint = endPoint.Y > startPoint.Y ? endPoint : startPoint;
            // The neighbour of each end travels with that end once the ends are reordered top to
            // bottom.
            Point topPrevPoint = topPoint == startPoint ? prevPoint : nextPoint;
            Point bottomPrevPoint = bottomPoint == endPoint ? nextPoint : prevPoint;
            var result = FindNonOverlappingVerticalSegment(currentPoints, topPoint, bottomPoint, topPrevPoint, bottomPrevPoint);
            // Exactly two points means the segment came back unshifted, so the search falls back
            // to shifting each original overlap on its own.
            if (result.Count() == 2)
            {
                return FindExactVerticalSegment(currentPoints, originalOverlapSegment, startPoint, endPoint);
            }
            return result;
        }

        private List<Point> FindLessHorizontalSegment(List<Point> currentPoints, Dictionary<Point, Point> originalOverlapSegment, Point startPoint, Point endPoint)
        {
            Point leftPoint = startPoint.X < endPoint.X ? startPoint : endPoint;
            Point rightPoint = endPoint.X > startPoint.X ? endPoint : startPoint;
            var result = FindNonOverlappingHorizontalSegment(currentPoints, leftPoint, rightPoint);
            // Exactly two points means the segment came back unshifted, so the search falls back
            // to shifting each original overlap on its own.
            if (result.Count() == 2)
            {
                return FindExactHorizontalSegment(currentPoints, originalOverlapSegment, startPoint, endPoint);
            }
            return result;
        }

        private List<Point> FindExactVerticalSegment(List<Point> currentPoints, Dictionary<Point, Point> originalOverlapSegment, Point startPoint, Point endPoint)
        {
            List<Point> nonOverlappedSegment = new List<Point>();
            // With no recorded overlaps the result is empty. Each overlap adds its own run of
            // points in dictionary order.
            if (originalOverlapSegment.Count > 0)
            {
                foreach (KeyValuePair<Point, Point> item in originalOverlapSegment)
                {
                    nonOverlappedSegment.AddRange(FindNonOverlappingVerticalSegment(currentPoints, item.Key, item.Value, item.Key, item.Value));
                }
            }
            return nonOverlappedSegment;
        }

        private List<Point> FindExactHorizontalSegment(List<Point> currentPoints, Dictionary<Point, Point> originalOverlapSegment, Point startPoint, Point endPoint)
        {
            List<Point> nonOverlappedSegment = new List<Point>();
            if (originalOverlapSegment.Count > 0)
            {
                foreach (KeyValuePair<Point, Point> item in originalOverlapSegment)
                {
                    nonOverlappedSegment.AddRange(FindNonOverlappingHorizontalSegment(currentPoints, item.Key, item.Value));
                }
            }
            return nonOverlappedSegment;
        }

        private List<Point> FindNonOverlappingHorizontalSegment(List<Point> currentPoints, Point startPoint, Point endPoint)
        {
            List<Point> nonOverlappedSegment = new List<Point>();
            // Each failed pass halves the step, for example 40, 20, 10, until it drops below the
            // minimum.
            int shiftDistance = DEFAULT_HORIZONTAL_SHIFT_DISTANCE;
            bool resultFound = false;

            // A segment that failed before is skipped straight away and returns an empty list.
            if (_blackList.IsInBlackList(startPoint, endPoint) == false)
            {
                while (shiftDistance >= MIN_HORIZONTAL_DISTANCE && resultFound == false)
                {
                    resultFound = AvoidHorizontalOverlapping(startPoint, endPoint, shiftDistance, out nonOverlappedSegment);
                    if (resultFound == false)
                    {
                        shiftDistance = shiftDistance / 2;
                    }
                }
            }

            if (resultFound == false)
            {
                // The segment is recorded so later searches for the same ends give up immediately.
                _blackList.AddToBlackList(startPoint, endPoint);
            }

            return nonOverlappedSegment;
        }

        private bool AvoidHorizontalOverlapping(Point startPoint, Point endPoint, int shiftDistance, out List<Point> nonOverlappedSegment)
        {
            nonOverlappedSegment = new List<Point>();

            Point leftPoint = startPoint, rightPoint = endPoint;
            Point leftPointTemp = leftPoint, rightPointTemp = rightPoint;
            int count = 1;
            bool result = false;
            bool isTopValid = false;
            bool isBottomValid = false;
            Dictionary<Segment, int> resultTable = new Dictionary<Segment, int>();

            // The unshifted segment is a candidate only when it crosses no horizontal line and no
            // block. Its score is the number of vertical lines it crosses.
            if (isOneToMany == false && GetHorizontalCrossSegment(startPoint, endPoint).Count() == 0 && QuadTreeHelper.GetIflowItemsInsideRawViewPort(new Rect(startPoint, endPoint), _quadTreeChannel).Count() == 0)
            {
                var crosses = GetVerticalCrossSegment(startPoint, endPoint).Count();
                resultTable.Add(new Segment(startPoint, endPoint), crosses);
            }

            while (result == false)
            {
                bool isCurrentCountValid = false;
                bool isBottomCrossed = false;

                bool isLeftCleanInFuture = true;
                bool isRightCleanInFuture = true;

                // The offset grows as a multiple of the step. With step 20 and count 3, the trial
                // segments sit 60 above and 60 below.
                double multiplier = count * shiftDistance;

                Point leftPointTempTopTemp = new Point(leftPoint.X, leftPoint.Y - multiplier);
                Point rightPointTempTopTemp = new Point(rightPoint.X, rightPoint.Y - multiplier);

                Point leftPointTempBottomTemp = new Point(leftPoint.X, leftPoint.Y + multiplier);
                Point rightPointTempBottomTemp = new Point(rightPoint.X, rightPoint.Y + multiplier);

                // isTopValid becomes true when the raised segment hits a block or leaves the
                // channel bounds. The flag is declared outside the loop, so once it is set it
                // stays set for every larger offset.
                if (QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(leftPointTempTopTemp, rightPointTempTopTemp), _quadTreeChannel).Count() > 0 ||
                    !(_quadTreeChannel.Bounds.Contains(leftPointTempTopTemp) && _quadTreeChannel.Bounds.Contains(rightPointTempTopTemp)))
                {
                    isTopValid = true;
                }
                if (QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(leftPointTempBottomTemp, rightPointTempBottomTemp), _quadTreeChannel).Count() > 0 ||
                    !(_quadTreeChannel.Bounds.Contains(leftPointTempBottomTemp) && _quadTreeChannel.Bounds.Contains(rightPointTempBottomTemp)))
                {
                    isBottomValid = true;
                }

                // The search ends only when both directions are blocked. result then means the
                // candidate table decides the outcome.
                if (isTopValid && isBottomValid)
                {
                    result = true;
                    break;
                }

                if (GetHorizontalCrossSegment(leftPointTempTopTemp, rightPointTempTopTemp).Count() > 0)
                {
                    isCurrentCountValid = true;
                }

                if (GetHorizontalCrossSegment(leftPointTempBottomTemp, rightPointTempBottomTemp).Count() > 0)
                {
                    isBottomCrossed = true;
                }

                // When both trial positions cross a horizontal line, the search moves further out
                // without recording either position.
                if (isCurrentCountValid && isBottomCrossed)
                {
                    count++;
                }
                else
                {
                    // A position is clean only if it is unblocked and the moved segment and both
                    // connecting legs cross no lines.
                    if (isTopValid || isCurrentCountValid || GetVerticalCrossSegment(leftPointTempTopTemp, rightPointTempTopTemp).Count() > 0 ||
                        (GetHorizontalCrossSegment(leftPointTempTopTemp, leftPoint).Count()) + (GetHorizontalCrossSegment(rightPointTempTopTemp, rightPoint).Count()) > 0)
                    {
                        isLeftCleanInFuture = false;
                    }

                    if (isBottomValid || isBottomCrossed || GetVerticalCrossSegment(leftPointTempBottomTemp, rightPointTempBottomTemp).Count() > 0 ||
                        (GetHorizontalCrossSegment(leftPointTempBottomTemp, leftPoint).Count()) + (GetHorizontalCrossSegment(rightPointTempBottomTemp, rightPoint).Count()) > 0)
                    {
                        isRightCleanInFuture = false;
                    }

                    // A clean position wins at once, and upward is preferred over downward. The
                    // loop exits with result still false.
                    if (isLeftCleanInFuture)
                    {
                        leftPoint = leftPointTempTopTemp;
                        rightPoint = rightPointTempTopTemp;

                        // Break immediately
                        break;
                    }

                    if (isRightCleanInFuture)
                    {
                        leftPoint = leftPointTempBottomTemp;
                        rightPoint = rightPointTempBottomTemp;

                        // Break immediately
                        break;
                    }

                    // The score of a candidate counts the lines crossed by its two connecting legs
                    // plus those crossed by the moved segment.
                    if ((isCurrentCountValid == false) && (isTopValid == false))
                    {
                        var count1 = GetHorizontalCrossSegment(leftPoint, leftPointTempTopTemp).Count();
                        var count2 = GetHorizontalCrossSegment(rightPoint, rightPointTempTopTemp).Count();
                        var count3 = GetVerticalCrossSegment(leftPointTempTopTemp, rightPointTempTopTemp).Count();
                        var lineNumbers = count1 + count2 + count3;
                        resultTable.Add(new Segment(leftPointTempTopTemp, rightPointTempTopTemp), lineNumbers);
                    }

                    if ((isBottomValid == false) && (isBottomCrossed == false))
                    {
                        var count1 = GetHorizontalCrossSegment(leftPoint, leftPointTempBottomTemp).Count();
                        var count2 = GetHorizontalCrossSegment(rightPoint, rightPointTempBottomTemp).Count();
                        var count3 = GetVerticalCrossSegment(leftPointTempBottomTemp, rightPointTempBottomTemp).Count();
                        var lineNumbers = count1 + count2 + count3;
                        resultTable.Add(new Segment(leftPointTempBottomTemp, rightPointTempBottomTemp), lineNumbers);
                    }

                    // increase the count in case not enough to avoid
                    count++;
                }
            }

            // This is reached only by breaking out on a clean position. The result is the old left
            // end, the moved segment, and the old right end.
            if (result == false)
            {
                nonOverlappedSegment.Add(leftPointTemp);
                nonOverlappedSegment.Add(leftPoint);
                nonOverlappedSegment.Add(rightPoint);
                nonOverlappedSegment.Add(rightPointTemp);
                return true;
            }


            if (resultTable.Count > 0)
            {
                // The lowest score wins. Because OrderBy is stable, ties go to the entry added
                // first: the unshifted segment, then smaller offsets, then top before bottom.
                Segment newStartEndPoints = resultTable.OrderBy(pair => pair.Value).ToDictionary(pair => pair.Key, pair => pair.Value).First().Key;
                nonOverlappedSegment.Add(leftPointTemp);
                nonOverlappedSegment.Add(newStartEndPoints.StartPoint);
                nonOverlappedSegment.Add(newStartEndPoints.EndPoint);
                nonOverlappedSegment.Add(rightPointTemp);
                return true;
            }

            // Returning false with just the original ends tells the caller to retry with half the
            // step.
            nonOverlappedSegment.Add(leftPointTemp);
            nonOverlappedSegment.Add(rightPointTemp);
            return false;
        }

        private List<Point> FindNonOverlappingVerticalSegment(List<Point> currentPoints, Point startPoint, Point endPoint, Point prevPoint, Point nextPoint)
        {
            List<Point> nonOverlappedSegment = new List<Point>();
            int shiftDistance = DEFAULT_VERTICAL_SHIFT_DISTANCE;
            bool resultFound = false;

            if (_blackList.IsInBlackList(startPoint, endPoint) == false)
            {
                while (shiftDistance >= MIN_VERTICAL_DISTANCE && resultFound == false)
                {
                    // The search mirrors the horizontal one, also passing the neighbouring points,
                    // which stay fixed while the step halves.
                    resultFound = AvoidVerticalOverlapping(startPoint, endPoint, prevPoint, nextPoint, shiftDistance, out nonOverlappedSegment);
                    if (resultFound == false)
                    {
                        shiftDistance = shiftDistance / 2;
                    }
                }
            }

            if (resultFound == false)
            {
                _blackList.AddToBlackList(startPoint, endPoint);
            }

            return nonOverlappedSegment;
        }
        #endregion
    }
}
