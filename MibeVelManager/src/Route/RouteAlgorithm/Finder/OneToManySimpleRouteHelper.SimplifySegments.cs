using System.Collections.Generic;
using System.Linq;
using System.Windows;
using MibeVel.ChannelViewModel;
using BelveZa.Container;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility;
using Point = System.Windows.Point;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
{
    internal partial class OneToManySimpleRouteHelper
    {
        private Dictionary<Point, Point> GetLessOverlappedHorizontalSegment(Point startPoint, Point endPoint)
        {
            var route = new Dictionary<Point, Point>();

            var potentialOverlapSegment = GetExactHorizontalOverlapSegment(startPoint, endPoint);
            return SimplifyOverlappedHorizontalSegment(potentialOverlapSegment);
        }
        
        /// <summary>
        /// Keeps only the pieces whose IsVerticalSegment flag is set, in the source order.
        /// </summary>
        private List<Segment> GetVerticalSegments(IEnumerable<Segment> source)
        {
            var result = new List<Segment>();
            foreach (var item in source)
            {
                if (item.IsVerticalSegment)
                {
                    result.Add(item);
                }
            }
            
            return result;
        }

        /// <summary>
        /// Merges vertical pieces into non-overlapping runs, ordered by top Y and then by X. Each
        /// piece is compared only with the most recently added run, so the ordering is what lets
        /// touching pieces chain into one run.
        /// </summary>
        private Dictionary<Point, Point> SimplifyOverlappedVerticalSegment(IEnumerable<Segment> segmentDic)
        {
            var result = new Dictionary<Point, Point>();

            if (segmentDic.Count() > 0)
            {
                var ordered = segmentDic.OrderBy(s => s.Bounds.Y).ThenBy(s=>s.Bounds.X).ToList();
                result.Add(ordered.First().StartPoint, ordered.First().EndPoint);

                for (var i = 1; i < ordered.Count(); i++)
                {
                    var last = result.Last();
                    var current = ordered.ElementAt(i);

                    var s1P1 = last.Key;
                    var s1P2 = last.Value;
                    var s2P1 = current.StartPoint;
                    var s2P2 = current.EndPoint;

                    // Returns two points only when the Y ranges overlap by more than a single
                    // point. In that case the previous run is replaced by their union.
                    var intersects = VerticalCombination(s1P1, s1P2, s2P1, s2P2);

                    if (intersects.Count == 2)
                    {
                        result.Remove(last.Key);
                        result.Add(intersects.First(), intersects.Last());
                    }
                    else
                    {
                        if (!result.ContainsKey(current.StartPoint))
                        {
                            result.Add(current.StartPoint, current.EndPoint);
                        }
                        else
                        {
                            // Two pieces that start at the same point would collide as keys, so
                            // the later piece's end overwrites the earlier one.
                            result[current.StartPoint] = current.EndPoint;
                        }
                    }
                }
            }

            return result;
        }
        
        /// <summary>
        /// Returns the union of two overlapping Y ranges at the first segment's X. For example,
        /// 0..20 and 10..30 give (x,0) and (x,30). Ranges that only touch still count as
        /// overlapping here. A zero-length segment gives an empty list.
        /// </summary>
        private List<Point> VerticalCombination(Point startP1, Point endP1, Point startP2, Point endP2)
        {
            var newPoints = new List<Point>();

            var x = startP1.X;

            if (startP1 != endP1 && startP2 != endP2)
            {
                double minP1 = (startP1.Y < endP1.Y) ? startP1.Y : endP1.Y;
                double maxP1 = (endP1.Y > startP1.Y) ? endP1.Y : startP1.Y;

                double minP2 = (startP2.Y < endP2.Y) ? startP2.Y : endP2.Y;
                double maxP2 = (endP2.Y > startP2.Y) ? endP2.Y : startP2.Y;

                if (minP1 <= maxP2 && maxP1 >= minP2)
                {
                    var min = (minP1 < minP2) ? minP1 : minP2;
                    var max = (maxP1 > maxP2) ? maxP1 : maxP2;

                    if (min != max)
                    {
                        // The 5-unit padding is applied only when the padded end stays inside the
                        // first segment's range. Otherwise the end is left as it was.
                        min = ((min - 5d) >= minP1) ? min - 5d : min;
                        max = ((max + 5d) <= maxP1) ? max + 5d : max;

                        newPoints.Add(new Point(x, min));
                        newPoints.Add(new Point(x, max));
                    }
                }
            }

            return newPoints;
        }

        /// <summary>
        /// Unlike VerticalCombination, this returns the shared part of the two Y ranges rather than
        /// their union.
        /// </summary>
        private List<Point> VerticalIntersection(Point startP1, Point endP1, Point startP2, Point endP2)
        {
            var newPoints = new List<Point>();

            var x = startP1.X;

            if (startP1 != endP1 && startP2 != endP2)
            {
                double minP1 = (startP1.Y < endP1.Y) ? startP1.Y : endP1.Y;
                double maxP1 = (endP1.Y > startP1.Y) ? endP1.Y : startP1.Y;

                double minP2 = (startP2.Y < endP2.Y) ? startP2.Y : endP2.Y;
                double maxP2 = (endP2.Y > startP2.Y) ? endP2.Y : startP2.Y;

                if (minP1 <= maxP2 && maxP1 >= minP2)
                {
                    // Takes the larger of the two minimums and the smaller of the two maximums,
                    // which gives the common span.
                    var min = (minP1 > minP2) ? minP1 : minP2;
                    var max = (maxP1 < maxP2) ? maxP1 : maxP2;

                    if (min != max)
                    {
                        min = ((min - 5d) >= minP1) ? min - 5d : min;
                        max = ((max + 5d) <= maxP1) ? max + 5d : max;

                        newPoints.Add(new Point(x, min));
                        newPoints.Add(new Point(x, max));
                    }
                }
            }

            return newPoints;
        }

        /// <summary>
        /// Query box spanned by the two points. With equal Y it has zero height, unlike
        /// GetOverlapedHorizontalLine.
        /// </summary>
        private List<Segment> GetHorizontalCrossSegment(Point startPoint, Point endPoint)
        {
            var boundary = new Rect(startPoint, endPoint);

            var segments = _quadTreeRoute.GetNodesInside(boundary).ToList();
            
            segments = GetHorizontalSegment(segments);

            return segments;
        }

        /// <summary>
        /// A horizontal line has zero height. The query box is therefore grown by 1 above and below
        /// so that segments lying exactly on the line's Y are found.
        /// </summary>
        private List<Segment> GetOverlapedHorizontalLine(Point startPoint, Point endPoint)
        {
            var boundary = new Rect(startPoint, endPoint);
            var x = boundary.X;
            var y = boundary.Y - 1;
            var width = boundary.Width;
            var height = boundary.Height + 2;
            boundary = new Rect(x, y, width, height);

            var segments = _quadTreeRoute.GetNodesInside(boundary).ToList();

            segments = GetHorizontalSegment(segments);

            return segments;
        }

        private List<Segment> GetHorizontalSegment(IEnumerable<Segment> source)
        {
            var result = new List<Segment>();
            foreach (var item in source)
            {
                if (item.IsHorizontalSegment)
                {
                    result.Add(item);
                }
            }
            
            return result;
        }

        /// <summary>
        /// Each horizontal piece found near the line is clipped to the line's box before merging,
        /// so the result never extends past startPoint or endPoint.
        /// </summary>
        private Dictionary<Point, Point> GetOverlappedHorizontalSegment(Point startPoint, Point endPoint)
        {
            var route = new Dictionary<Point, Point>();

            var crossSegments = GetOverlapedHorizontalLine(startPoint, endPoint);
            var boundary = new Rect(startPoint, endPoint);
            var newSegments = new List<Segment>();
            foreach (var item in crossSegments)
            {
                var r = new Rect(item.StartPoint, item.EndPoint);
                r.Intersect(boundary);
                var s = new Segment(r.TopLeft, r.BottomRight);
                newSegments.Add(s);
            }

            // With no pieces found, an empty dictionary is returned.
            if (newSegments.Count > 0)
            {
                route = SimplifyOverlappedHorizontalSegment(newSegments);
            }

            return route;
        }

        /// <summary>
        /// Only a pair of exactly two points is combined. When the start already exists, the end
        /// farther to the right is kept.
        /// </summary>
        private void CombineHorizontalSegment(Dictionary<Point, Point> currentDic, List<Point> tobeCombined)
        {
            if (tobeCombined.Count == 2)
            {
                var start = tobeCombined.First();
                var end = tobeCombined.Last();

                if (currentDic.ContainsKey(start))
                {
                    if (currentDic[start].X < end.X)
                    {
                        currentDic[start] = end;
                    }
                }
                else
                {
                    currentDic.Add(start, end);
                }
            }
        }

        /// <summary>
        /// Merges horizontal pieces left to right, ordered by the left edge of their bounds. Each
        /// piece is checked only against the last run added.
        /// </summary>
        private Dictionary<Point, Point> SimplifyOverlappedHorizontalSegment(IEnumerable<Segment> segmentDic)
        {
            var result = new Dictionary<Point, Point>();

            if (segmentDic.Count() > 0)
            {
                var ordered = segmentDic.OrderBy(pair => pair.Bounds.X).Select(pair => pair);
                result.Add(ordered.First().StartPoint, ordered.First().EndPoint);

                for (var i = 1; i < ordered.Count(); i++)
                {
                    var last = result.Last();
                    var current = ordered.ElementAt(i);

                    var s1P1 = last.Key;
                    var s1P2 = last.Value;
                    var s2P1 = current.StartPoint;
                    var s2P2 = current.EndPoint;

                    var intersects = HorizontalCombination(s1P1, s1P2, s2P1, s2P2);

                    if (intersects.Count == 2)
                    {
                        result.Remove(last.Key);
                        result.Add(intersects.First(), intersects.Last());
                    }
                    else
                    {
                        // A piece that starts where an existing entry starts replaces that entry,
                        // so a start point never appears twice.
                        if (result.ContainsKey(current.StartPoint))
                        {
                            result.Remove(current.StartPoint);
                        }

                        result.Add(current.StartPoint, current.EndPoint);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gives the union of two overlapping X spans at the first segment's Y. For example,
        /// 0..50 and 40..100 give 0..100. Ranges that only touch still count as overlapping here.
        /// A zero-length segment gives an empty list.
        /// </summary>
        private List<Point> HorizontalCombination(Point startP1, Point endP1, Point startP2, Point endP2)
        {
            var newPoints = new List<Point>();

            var y = startP1.Y;

            if (startP1 != endP1 && startP2 != endP2)
            {
                double minP1 = (startP1.X < endP1.X) ? startP1.X : endP1.X;
                double maxP1 = (endP1.X > startP1.X) ? endP1.X : startP1.X;

                double minP2 = (startP2.X < endP2.X) ? startP2.X : endP2.X;
                double maxP2 = (endP2.X > startP2.X) ? endP2.X : startP2.X;

                if (minP1 <= maxP2 && maxP1 >= minP2)
                {
                    var min = (minP1 < minP2) ? minP1 : minP2;
                    var max = (maxP1 > maxP2) ? maxP1 : maxP2;

                    if (min != max)
                    {
                        min = ((min - 5d) >= minP1) ? min - 5d : min;
                        max = ((max + 5d) <= maxP1) ? max + 5d : max;

                        newPoints.Add(new Point(min, y));
                        newPoints.Add(new Point(max, y));
                    }
                }
            }

            return newPoints;
        }

        /// <summary>
        /// Unlike HorizontalCombination, this returns the overlapping X span.
        /// </summary>
        private List<Point> HorizontalIntersection(Point startP1, Point endP1, Point startP2, Point endP2)
        {
            var newPoints = new List<Point>();

            var y = startP1.Y;

            if (startP1 != endP1 && startP2 != endP2)
            {
                double minP1 = (startP1.X < endP1.X) ? startP1.X : endP1.X;
                double maxP1 = (endP1.X > startP1.X) ? endP1.X : startP1.X;

                double minP2 = (startP2.X < endP2.X) ? startP2.X : endP2.X;
                double maxP2 = (endP2.X > startP2.X) ? endP2.X : startP2.X;

                if (minP1 <= maxP2 && maxP1 >= minP2)
                {
                    var min = (minP1 > minP2) ? minP1 : minP2;
                    var max = (maxP1 < maxP2) ? maxP1 : maxP2;

                    if (min != max)
                    {
                        min = ((min - 5d) >= minP1) ? min - 5d : min;
                        max = ((max + 5d) <= maxP1) ? max + 5d : max;

                        newPoints.Add(new Point(min, y));
                        newPoints.Add(new Point(max, y));
                    }
                }
            }

            return newPoints;
        }

        private bool IsHorizontalSegment(Point startPoint, Point endPoint)
        {
            if (startPoint.Y == endPoint.Y && startPoint.X != endPoint.X)
                return true;
            return false;
        }

        private bool IsVerticalSegment(Point startPoint, Point endPoint)
        {
            if (startPoint.X == endPoint.X && startPoint.Y != endPoint.Y)
                return true;
            return false;
        }

        /// <summary>
        /// For each X column, keeps only the point with the largest Y and the point with the
        /// smallest Y. A column with a single point contributes it once. Points in between are
        /// dropped.
        /// </summary>
        private List<Point> OptimizeListPoints(List<Point> listPoints)
        {
            var newList = new List<Point>();

            var groupByX = listPoints.GroupBy(n => n.X).ToDictionary(g => g.Key, g => g.ToList());

            foreach (var keyValuePair in groupByX)
            {
                var ordered = keyValuePair.Value.OrderByDescending(n => n.Y);
                var orderedList = ordered.ToList();
                var min = orderedList.First();
                var max = orderedList.Last();

                if (!newList.Contains(min))
                {
                    newList.Add(min);
                }

                if (!newList.Contains(max))
                {
                    newList.Add(max);
                }
            }

            return newList;
        }

        #region 寻找分组找到外围一个合适的点
        /// <summary>
        /// Routes from the merge point to the target's alternative point. It then appends the
        /// target's link from its real connector to that alternative point. When the target has no
        /// route info, both outputs are set to a default point and an empty list.
        /// </summary>
        private void FindMergeRoute(
            Rect boundary,
            IEnumerable<IFlowItemVM> group,
            IFlowItemVM target,
         Point outputConnector,
         Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, 
                Point>>> routeSources,
         out Point mergePoint,
         out List<Point> mergeRoute)
        {
            RouteObjectInfo targetRouteInfo;
            if (_routeInfoHolder.TryGetValue(target, out targetRouteInfo))
            {
                mergePoint = GetMergePoint(boundary, target.Bounds, target);
               
                var targetConnector = targetRouteInfo.AlternativePoint;

                outputConnector = targetRouteInfo.RealCollectorPoint;

                if (group.Count() == 1)
                {
                    var singlGroupItem = group.First();
                    
                    RouteObjectInfo firstItemRouteInfo;
                    if (_routeInfoHolder.TryGetValue(singlGroupItem, out firstItemRouteInfo))
                    {
                        var firstItemConnector = firstItemRouteInfo.RealCollectorPoint;
                    }
                }

                List<Point> route =
                    FindRoute(boundary, target.Bounds, mergePoint, targetConnector, mergePoint,
                        targetRouteInfo.RealCollectorPoint);

                mergeRoute = new List<Point>();
                mergeRoute.AddRange(route);
                var count = mergeRoute.Count();
                // The link is appended after the route so that the route ends at the real
                // connector.
                for (int i = 0; i < targetRouteInfo.LinkFromRealToAlter.Count(); i++)
                {
                    mergeRoute.Add(targetRouteInfo.LinkFromRealToAlter.ElementAt(i));
                }
                // The cleanup order matters. Duplicates are removed before stray back-and-forth
                // runs, then the points are normalized, and overlap with existing routes is
                // avoided last, on the final shape.
                mergeRoute = RemoveDuplicatedPoints(mergeRoute);
                mergeRoute = RemoveWanderingLine(mergeRoute);
                mergeRoute = ShapeHelper.NormalizePointsCollection2(mergeRoute);
                mergeRoute = AvoidOverlapping(mergeRoute, routeSources);
            }
            else
            {
                mergePoint = new Point();
                mergeRoute = new List<Point>();
            }
        }
#endregion

        /// <summary>
        /// Clamps the merge point's Y into the source box, kept one channel half-height inside the
        /// top and bottom edges. requestedPoint2 is consulted only when requestedPoint1 is inside
        /// that band and both points share the same X.
        /// </summary>
        private Point EnsureMergePointYRegion(
            Point currentPoint,
            Point requestedPoint1,
            Point requestedPoint2,
            Rect source,
            Rect target)
        {
            // For example, a source at Y 100 with height 200 and a half-height of 10 gives a band
            // from 110 to 290.
            var minY = source.Y + channelHalfHeight;
            var maxY = source.Bottom - channelHalfHeight;
            var firstPoint = currentPoint;

            if (requestedPoint1.Y < minY)
            {
                firstPoint.Y = minY;
                firstPoint.X = requestedPoint1.X;
            }
            else if (requestedPoint1.Y > maxY)
            {
                firstPoint.Y = maxY;
                firstPoint.X = requestedPoint1.X;
            }
            else if (requestedPoint1.X == requestedPoint2.X)
            {
                //means merge point's x the same as before
                if (requestedPoint2.Y < minY)
                {
                    firstPoint.Y = minY;
                    firstPoint.X = requestedPoint2.X;
                }
                else if (requestedPoint2.Y > maxY)
                {
                    firstPoint.Y = maxY;
                    firstPoint.X = requestedPoint2.X;
                }
                else
                {
                    firstPoint = requestedPoint2;
                }
            }
            else
            {
                firstPoint = requestedPoint1;
            }

            return firstPoint;
        }

        /// <summary>
        /// Picks a point beside the group of channels. First it tries the midpoint of the gap
        /// between the target and the group. Then it tries the single channel's alternative point.
        /// After that it tries points derived from the union of the channels' alternative
        /// boundaries. The last fallback is the gap midpoint.
        /// </summary>
        private Point GetMergePoint(Rect boundary, Rect target, IFlowItemVM targetItem)
        {
            // A strip mergePointMargin wide and 20 high, starting at the target's right edge and
            // centred on its top edge. The gap midpoint is tried only when this strip meets the
            // group boundary.
            var mergeZone = new Rect(target.Right,
                target.Top - 10d,
                               mergePointMargin,
                               20d);

            if (mergeZone.IntersectsWith(boundary))
            {
                // For example, a target right edge at 100 and a boundary left edge at 200 give X
                // 150, at the target's vertical centre.
                var suspectivePoint=new Point(target.Right+ (boundary.Left-target.Right)/2d,
                    target.Top+target.Height/2d);

                // The midpoint is accepted only if a 3x3 probe around it contains no flow items.
                if (QuadTreeHelper.GetIflowItemsInsideRawViewPort(new Rect(suspectivePoint.X-1,
                    suspectivePoint.Y-1,
                    3d,
                    3d), _quadTreeChannel).Count()==0)
                {
                    return suspectivePoint;
                }
            }

            var itemsInsideBoundary = _quadTreeChannel.GetNodesInside(boundary).ToList();

            if (itemsInsideBoundary.Count == 1)
            {
                var neighbourItem = itemsInsideBoundary.First();
                RouteObjectInfo neighbourItemRouteInfo;
                if (_routeInfoHolder.TryGetValue(neighbourItem, out neighbourItemRouteInfo))
                {
                    return neighbourItemRouteInfo.AlternativePoint;
                }
            }
            else
            {
                var alterB = System.Windows.Rect.Empty;

                //search each item
                foreach (var item in itemsInsideBoundary)
                {
                    RouteObjectInfo rObjInfo;
                    if(_routeInfoHolder.TryGetValue(item,out rObjInfo))
                    {
                        // Rect.Empty is the identity for Union, so channels without route info
                        // simply do not widen the box.
                        alterB.Union(rObjInfo.AlternativeBoundary); 
                    }
                }

                if (alterB!= Rect.Empty)
                {
                    // Looks in a 10-wide strip just left of the combined alternative boundary. A
                    // channel there that has no route info yet gives a point halfway between it
                    // and the group.
                    var target2Zone = new Rect(alterB.Left - 10d,
                        alterB.Top,
                        10d,
                        alterB.Height);

                    var targetingL = _quadTreeChannel.GetNodesInside(target2Zone)
                        .ToList();
                    foreach (var ch in targetingL)
                    {
                        if (!_routeInfoHolder.ContainsKey(ch))
                        {
                            var bound = ch.Bounds;
                            return new Point((bound.Right +
                                              boundary.Left) / 2d,
                                boundary.Top + boundary.Height / 2d);
                        }
                    }
                }
                //find proper x
                var mergePointX = alterB.Left;

                var maxLimit = target.Y + channelHalfHeight;

                var minY = FindMinY(itemsInsideBoundary);

                var maxY = FindMaxY(itemsInsideBoundary);

                //find proper Y
                double mergePointY = maxLimit < minY ? minY : maxLimit > maxY ? maxY : maxLimit;

                var currentMergePointRect = new Rect(
                    mergePointX, 
                    mergePointY, 
                    3d, 3d);

                // If the probe falls within one margin to the right of the target's margin zone,
                // it is moved to the gap midpoint at the target's channel centre line.
                var targetRect = new Rect(
                    target.Right+mergePointMargin, 
                    target.Y,
                    mergePointMargin,
                    target.Height);

                if (targetRect.IntersectsWith(currentMergePointRect))
                {
                    mergePointX = (target.Right + boundary.Left) / 2d;
                    mergePointY = target.Y + channelHalfHeight;
                }

                var initialMergePoint=new Point(mergePointX, mergePointY);
                var search = new Point(boundary.Left, target.Y+ channelHalfHeight);

                return GetNonOverlappingMergePoint(initialMergePoint, search, minY, maxY);
            }

            return new Point(target.Right+(boundary.Left-target.Right)/2d,target.Top+target.Height/2d);
        }

        /// <summary>
        /// With more than one item, returns the largest alternative-point Y among items that have
        /// route info. It falls back to the first item's bottom when none has route info. A single
        /// item gives its bottom, and no items gives 0.
        /// </summary>
        private double FindMaxY(IEnumerable<IFlowItemVM> source)
        {
            if (source.Count() > 1)
            {
                var list = new List<double>();
                foreach (IFlowItemVM item in source)
                {
                    RouteObjectInfo rInfo;
                    if (_routeInfoHolder.TryGetValue(item, out rInfo))
                    {
                        list.Add(rInfo.AlternativePoint.Y);
                    }
                }

                if (list.Count > 0)
                {
                    list.Sort();

                    return list.Last();
                }

                return source.First().Bounds.Bottom;
            }
            else if (source.Count()==1)
            {
                return source.First().Bounds.Bottom;
            }

            return 0d;
        }

        /// <summary>
        /// Mirror of FindMaxY. It uses the smallest alternative-point Y, or Top, and returns 0 for
        /// no items.
        /// </summary>
        private double FindMinY(IEnumerable<IFlowItemVM> source)
        {
            if (source.Count() > 1)
            {
                var list = new List<double>();
                foreach (IFlowItemVM item in source)
                {
                    RouteObjectInfo rInfo;
                    if (_routeInfoHolder.TryGetValue(item, out rInfo))
                    {
                        list.Add(rInfo.AlternativePoint.Y);
                    }
                }

                if (list.Count > 0)
                {
                    list.Sort();

                    return list.First();
                }

                return source.First().Bounds.Top;
            }
            else if (source.Count() == 1)
            {
                return source.First().Bounds.Top;
            }

            return 0d;
        }
        
        private bool IsLeft(Point p1, Point root)
        {
            return p1.X < root.X ? true : false;
        }

        /// <summary>
        /// A point exactly on the rectangle's left edge counts as right, not left.
        /// </summary>
        private bool IsLeft(Rect itemBound, Point node)
        {
            return !IsRight(itemBound, node);
        }

        private bool IsRight(Rect itemBound, Point node)
        {
            return itemBound.Left >= node.X ? true : false;
        }

        /// <summary>
        /// Clears the loop flag and empties the map of visited rectangle pairs under the lock.
        /// </summary>
        private void ResetLoopCondition()
        {
            lock (_close)
            {
                _lock = false;
                _close.Clear();
            }
        }

    }
}
