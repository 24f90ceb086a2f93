using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using MibeVel.ChannelViewModel;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Collector.FanCollector;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.ObjectModel;
using BelveZa.Container;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
{
    #region OneToManySimpleRouteHelper
    partial class OneToManySimpleRouteHelper
    {
        /// <summary>
        /// NonFanning cho input nào đó, nếu là leftFan => connectorLoop trái, ngược lại connectorRight
        /// </summary>
        #region Fanning, NonFanning, MergeRoutes
        void NonFanning(IFlowItemVM item, bool isLeftFan = true)
        {
            // An item that already has an entry gets that entry updated, and only items without
            // one are added, so each item keeps a single RouteObjectInfo.
            RouteObjectInfo info;
            if (!_routeInfoHolder.TryGetValue(item, out info))
                info = new RouteObjectInfo();

            // On the left side the link runs from the real connector out to the margin, so the
            // route leaves the item at its first point.
            if (isLeftFan)
            {
                Point real = item.GetConnector(false);
                // The alternative point keeps the connector's Y and moves only to the margin edge,
                // so the first leg is always horizontal.
                Point alter = new Point(item.MarginBound.Left, real.Y);
                alter = new List<Point>() { real, alter }.Last();
                info.RealCollectorPoint = real;
                info.AlternativePoint = alter;
                info.LinkFromRealToAlter = new ListThreadSafe<Point>();
                info.LinkFromRealToAlter.Add(real);
                info.LinkFromRealToAlter.Add(alter);
                info.OriginalBoundary = item.Bounds;
                // This rectangle spans from the alternative point to the item's top-left corner
                // and is then widened to the item bounds, so it covers both the item and the stub
                // out to the margin.
                info.AlternativeBoundary = new Rect(info.AlternativePoint, info.OriginalBoundary.TopLeft);
                info.AlternativeBoundary.Union(item.Bounds);
                if (!_routeInfoHolder.ContainsKey(item))
                    _routeInfoHolder.Add(item, info);
            }
            else
            {
                // The right side uses the other connector and the right margin edge.
                var realConnector = item.GetConnector(true);
                Point realAlter = new Point(item.MarginBound.Right, realConnector.Y);
                var xSimple = new List<Point>() { realConnector, realAlter };
                List<Point> allRealAlter = new List<Point>();
                realAlter = new List<Point>(xSimple).Last();
                info.RealCollectorPoint = realConnector;
                info.AlternativePoint = realAlter;
                allRealAlter = xSimple;
                // The points are reversed so the link runs from the margin point back to the
                // connector, because on this side the route arrives at the item rather than
                // leaving it.
                allRealAlter.Reverse();
                info.LinkFromRealToAlter = new ListThreadSafe<Point>();
                info.LinkFromRealToAlter.AddRange(allRealAlter);
                info.OriginalBoundary = item.Bounds;
                info.AlternativeBoundary = new Rect(info.AlternativePoint, info.OriginalBoundary.TopLeft);
                info.AlternativeBoundary.Union(item.Bounds);
                if (!_routeInfoHolder.ContainsKey(item))
                    _routeInfoHolder.Add(item, info);
            }
        }
        /// <summary>
        /// Unlike NonFanning, this does nothing for an item that already has an entry, so an
        /// earlier result is never overwritten. The stub length comes from alternativeDistance
        /// rather than from the margin.
        /// </summary>
        void Fanning(IFlowItemVM item, bool isLeftFan = true, bool isGetFirst = true)
        {
            RouteObjectInfo info;
            if (!_routeInfoHolder.TryGetValue(item, out info))
                info = new RouteObjectInfo();

            if (!_routeInfoHolder.ContainsKey(item))
            {
                if (isLeftFan)
                {
                    var realConnector = item.GetConnector(false);
                    var alterConnector = new Point(realConnector.X - alternativeDistance, realConnector.Y);
                    // The end point is taken from the fanned list, not from the plain offset
                    // point, because fanning can move where the stub ends.
                    var allAlternative = FanManager.Fanning(realConnector, alterConnector, isGetFirst);
                    alterConnector = allAlternative.Last();
                    info.RealCollectorPoint = realConnector;
                    info.AlternativePoint = alterConnector;
                    info.LinkFromRealToAlter = allAlternative;
                    info.OriginalBoundary = item.Bounds;
                    info.AlternativeBoundary = new Rect(info.AlternativePoint, info.OriginalBoundary.TopLeft);
                    info.AlternativeBoundary.Union(item.Bounds);
                    if (!_routeInfoHolder.ContainsKey(item))
                        _routeInfoHolder.Add(item, info);
                }
                else
                {
                    var realConnector = item.GetConnector(true);
                    var alterConnector = new Point(realConnector.X + alternativeDistance, realConnector.Y);
                    var allAlternative = FanManager.Fanning(realConnector, alterConnector, isGetFirst);
                    alterConnector = allAlternative.Last();
                    info.RealCollectorPoint = realConnector;
                    info.AlternativePoint = alterConnector;
                    info.LinkFromRealToAlter = allAlternative;
                    // As in NonFanning, the right-side link is reversed so it ends at the real
                    // connector.
                    info.LinkFromRealToAlter.Reverse();
                    info.OriginalBoundary = item.Bounds;
                    info.AlternativeBoundary = new Rect(info.AlternativePoint, info.OriginalBoundary.TopLeft);
                    info.AlternativeBoundary.Union(item.Bounds);
                    if (!_routeInfoHolder.ContainsKey(item))
                        _routeInfoHolder.Add(item, info);
                }
            }
        }
        /// <summary>
        /// This groups sources greedily in sorted order. A source joins the current group only if
        /// the group's widened rectangle would overlap no other item. The first source is always
        /// taken because the background is still empty. The rest are handled by a recursive call,
        /// which stops when it is given an empty list.
        /// </summary>
        void MergeRouteLeftToRight(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, IEnumerable<IFlowItemVM> sources, IFlowItemVM target, Point outputConnector)
        {
            Rect backGroundRect = Rect.Empty;
            var si_psible = new List<IFlowItemVM>();
            var remains = new List<IFlowItemVM>();
            sources = SortSource(sources);
            List<IFlowItemVM> allSources = new List<IFlowItemVM>(sources);
            foreach (var item in sources)
            {
                Rect union_rect = Rect.Empty;
                union_rect.Union(backGroundRect);
                union_rect.Union(item.MarginBound);
                // The empty-background test ensures every call with at least one source makes
                // progress, so the recursion ends.
                if (GetIntersectionItem(allSources, union_rect, target).Count == 0 || backGroundRect == Rect.Empty)
                {
                    backGroundRect.Union(item.MarginBound);
                    si_psible.Add(item);
                }
                else
                    remains.Add(item);
            }

            if (si_psible.Count > 0)
            {
                RoutingLeftToRightFromGroupToTarget(routeSources, si_psible, target, outputConnector);
                MergeRouteLeftToRight(routeSources, remains, target, outputConnector);
            }
            else
                if (remains.Count > 0)
                    FindRoutesForRemains(routeSources, remains, target, outputConnector);
        }
        /// <summary>
        /// This mirrors MergeRouteLeftToRight, but the groups are routed right to left.
        /// </summary>
        void MergeRoutesRightToLeft(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, IEnumerable<IFlowItemVM> sources, IFlowItemVM target, Point outputConnector)
        {
            Rect backGroundRect = Rect.Empty;
            var si_psible = new List<IFlowItemVM>();
            var remains = new List<IFlowItemVM>();
            sources = SortSource(sources);
            List<IFlowItemVM> allSources = new List<IFlowItemVM>(sources);
            foreach (var item in sources)
            {
                Rect union_rect = Rect.Empty;
                union_rect.Union(backGroundRect);
                union_rect.Union(item.MarginBound);
                if (GetIntersectionItem(allSources, union_rect, target).Count == 0 || backGroundRect == Rect.Empty)
                {
                    backGroundRect.Union(item.MarginBound);
                    si_psible.Add(item);
                }
                else
                    remains.Add(item);
            }

            if (si_psible.Count > 0)
            {
                RoutingRightToLeftFromGroupToTarget(routeSources, si_psible, target, outputConnector);
                MergeRoutesRightToLeft(routeSources, remains, target, outputConnector);
            }
            else
                if (remains.Count > 0)
                    FindRoutesForRemains(routeSources, remains, target, outputConnector);
        }
        void RoutingLeftToRightFromGroupToTarget(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, IEnumerable<IFlowItemVM> group, IFlowItemVM target, Point outputConnector)
        {
            //   |  |
            //   v  v
            // (I1 I2 I3) => T (Giải quyết merge...)
            Dictionary<double, List<IFlowItemVM>> groups = new Dictionary<double, List<IFlowItemVM>>();
            SplitGroupAccordingToX(group, out groups);

            // Sorting by descending X means the rightmost column is routed to the target first,
            // and each column further left chains onto the previous merge point.
            var sortedAccordingToXDes = groups.OrderByDescending(pair => pair.Key).ToDictionary(pair => pair.Key, pair => pair.Value);
            FindRouteForGroups(target, sortedAccordingToXDes, outputConnector, routeSources);
        }
        /// <summary>
        /// The first column in the given order is routed straight to the target. Every later column
        /// is routed from the previous column's merge point, so merge routes form a chain.
        /// routeSources must already hold an entry for the target, and a source that is already
        /// listed there makes Add throw.
        /// </summary>
        void FindRouteForGroups(IFlowItemVM target, Dictionary<double, List<IFlowItemVM>> sortedGroup, Point outputConnector, Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources)
        {
            //   |  |
            //   v  v
            // (I1 I2 I3) => T (Giải quyết merge...)
            Dictionary<double, RoutingCombo> listRoutingCombos = new Dictionary<double, RoutingCombo>();
            if (sortedGroup.Count > 0)
            {
                var firstInputGroup = sortedGroup.First();
                //Determining Group MergePoint
                Point firstMergePoint;
                List<Point> firstMergeRoute;
                Rect bkRect = Rect.Empty;
                foreach (var item in firstInputGroup.Value)
                    bkRect.Union(item.MarginBound);
                // The merge point is derived from the union of the first column's margins, so the
                // whole column shares one merge point.
                FindMergeRoute(bkRect, firstInputGroup.Value, target, outputConnector, routeSources, out firstMergePoint, out firstMergeRoute);
                listRoutingCombos.Add(firstInputGroup.Key, new RoutingCombo(firstInputGroup.Key, target, firstInputGroup.Value, firstMergePoint, firstMergeRoute));

                Point localStartPoint = firstMergePoint;
                List<Point> localStartMergeRoute = new List<Point>();
                localStartMergeRoute.AddRange(firstMergeRoute);
                foreach (var item in sortedGroup)
                {
                    // The first group was already added above; this check skips it.
                    if (!listRoutingCombos.ContainsKey(item.Key))
                    {
                        //Determining Group MergePoint
                        List<Point> nextMergeRoute;
                        Point nextMergePoint;
                        FindRouteFromMergeAxisToMergAxis(target, localStartPoint, item.Value, localStartMergeRoute, out nextMergeRoute, out nextMergePoint);
                        listRoutingCombos.Add(item.Key, new RoutingCombo(item.Key, target, item.Value, nextMergePoint, nextMergeRoute));

                        // The next group chains from this group's merge point and route.
                        localStartMergeRoute = nextMergeRoute;
                        localStartPoint = nextMergePoint;
                    }
                }
            }

            foreach (var group in sortedGroup)
            {
                foreach (var source in group.Value)
                {
                    // Each source is routed only as far as its own group's merge point, and the
                    // group's merge route then carries it to the target.
                    Point localMergePoint = listRoutingCombos[group.Key].MergePoint;
                    List<Point> localMergeRoute = listRoutingCombos[group.Key].MergeRoute;
                    List<Point> allRoute = RoutingFromInputSourceToMergePoint(routeSources, source, ref localMergePoint, localMergeRoute);
                    Point outsideConnectorOfSource = new Point(source.Bounds.Left + circleConnectorSize / 2, source.Bounds.Top + channelHalfHeight);
                    allRoute = RemoveDuplicatedPoints(allRoute);

                    List<Point> routeBeforeOptimize = new List<Point>(allRoute);

                    routeBeforeOptimize = RemoveDuplicatedPoints(routeBeforeOptimize);
                    routeBeforeOptimize = RemoveLoop(routeBeforeOptimize);
                    // A real merge point is stored only when there is more than one group. With a
                    // single group, (-1, -1) is stored instead as a marker.
                    if (sortedGroup.Count() > 1)
                        routeSources[target].Add(source, new Dictionary<List<Point>, Point>() { { routeBeforeOptimize, localMergePoint } });
                    else
                        routeSources[target].Add(source, new Dictionary<List<Point>, Point>() { { routeBeforeOptimize, new Point(-1, -1) } });
                }
            }
        }
        /// <summary>
        /// Columns are keyed by X. An item joins the first existing key within 160 units; otherwise
        /// it starts a new key. Example: with key 100, an item at X 220 joins key 100 (difference
        /// 120), but an item at X 300 starts key 300 (difference 200).
        /// </summary>
        void SplitGroupAccordingToX(IEnumerable<IFlowItemVM> group, out Dictionary<double, List<IFlowItemVM>> groups)
        {
            groups = new Dictionary<double, List<IFlowItemVM>>();
            // The first key is seeded from the first item's X, while items are matched on
            // Bounds.X.
            if (group.Count() > 0)
                groups.Add(group.First().X, new List<IFlowItemVM>());

            //Divide group to groups
            foreach (var item in group)
            {
                double itemX = item.Bounds.X;
                if (groups.ContainsKey(itemX))
                    groups[itemX].Add(item);
                else
                {
                    // -1 marks "no key found", so a real key of exactly -1 cannot be told apart
                    // from no match.
                    double checkKey = -1;
                    foreach (var pair in groups)
                        if (Math.Abs(pair.Key - itemX) < 160d)
                        {
                            checkKey = pair.Key;
                            break;
                        }
                    if (checkKey != -1)
                        groups[checkKey].Add(item);
                    else
                        groups.Add(itemX, new List<IFlowItemVM>() { item });
                }
            }
        }
        void RoutingRightToLeftFromGroupToTarget(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, IEnumerable<IFlowItemVM> group, IFlowItemVM target, Point outputConnector)
        {
            Dictionary<double, List<IFlowItemVM>> groups = new Dictionary<double, List<IFlowItemVM>>();
            SplitGroupAccordingToX(group, out groups);
            // Ascending order makes the leftmost column route first, mirroring the descending
            // order used for left-to-right routing.
            var sortedAccordingToXAsc = groups.OrderBy(pair => pair.Key).ToDictionary(pair => pair.Key, pair => pair.Value);
            FindRouteForGroups(target, sortedAccordingToXAsc, outputConnector, routeSources);
        }
        /// <summary>
        /// This routes from the previous group's merge point to this group's merge axis and puts
        /// the result in front of the current merge route. If every attempt fails, the new route is
        /// only the current merge route and the merge point stays at startpoint.
        /// </summary>
        void FindRouteFromMergeAxisToMergAxis(IFlowItemVM realTarget, Point startpoint, List<IFlowItemVM> group, List<Point> currentMergeRoute, out List<Point> updatedMergeRoute, out Point updatedMergePoint)
        {
            updatedMergePoint = startpoint;
            updatedMergeRoute = new List<Point>();
            Rect backGroundRect = Rect.Empty;
            foreach (var item in group)
                backGroundRect.Union(item.MarginBound);

            Point globalMergePoint = GetMergePoint(backGroundRect, realTarget.MarginBound, realTarget);
            if (backGroundRect != Rect.Empty)
            {
                var xMergeAxisPoint1 = new Point(globalMergePoint.X, backGroundRect.Top);
                var xMergeAxisPoint2 = new Point(globalMergePoint.X, backGroundRect.Bottom);
                var yMergeAxisPoint = new Point(globalMergePoint.X, (backGroundRect.Bottom + backGroundRect.Top) / 2d);
                // This rectangle is the horizontal strip from the start point to the merge X. If
                // no channel lies in it, a single straight horizontal step is enough.
                var xMergeRRect = new Rect(startpoint, new Point(globalMergePoint.X, startpoint.Y));
                var allIflowItemsInAxis = MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility.QuadTreeHelper.GetIflowItemsInsideRawViewPort(xMergeRRect, _quadTreeChannel);
                if (allIflowItemsInAxis.Count() == 0)
                {
                    updatedMergeRoute.Add(new Point(globalMergePoint.X, startpoint.Y));
                    updatedMergePoint = new Point(globalMergePoint.X, startpoint.Y);
                }
                else
                {
                    List<Point> point3;
                    // Otherwise the code tries a three-point horizontal-first path, then a
                    // four-point vertical-first path, both ending at the vertical middle of the
                    // group.
                    if (FindThreePointsHorizontalFirst(yMergeAxisPoint, startpoint, out point3))
                    {
                        updatedMergeRoute.AddRange(point3);
                        updatedMergePoint = yMergeAxisPoint;
                    }
                    else
                    {
                        List<Point> point4;
                        if (FindFourPointsInVerticalFirst(yMergeAxisPoint, startpoint, yMergeAxisPoint, startpoint, out point4))
                        {
                            updatedMergeRoute.AddRange(point4);
                            updatedMergePoint = yMergeAxisPoint;
                        }
                    }
                }
            }
            // The old merge route is appended last, so the combined route runs from this group
            // onward to the target. It is then cleaned in a fixed order: duplicates, wandering
            // lines, normalization, overlap.
            updatedMergeRoute.AddRange(currentMergeRoute);
            updatedMergeRoute = RemoveDuplicatedPoints(updatedMergeRoute);
            updatedMergeRoute = RemoveWanderingLine(updatedMergeRoute);
            updatedMergeRoute = ShapeHelper.NormalizePointsCollection2(updatedMergeRoute);
            updatedMergeRoute = AvoidOverlapping(updatedMergeRoute);
        }
        /// <summary>
        /// This trims the route to start at centerPoint, then the crossing with the circle, then
        /// the points after the crossing segment. When several segments cross the circle, the last
        /// one wins, and only the first intersection point is used. If no segment crosses, the same
        /// list instance is returned unchanged.
        /// </summary>
        List<Point> Fanning(List<Point> listPoint, Point centerPoint, double radius)
        {
            int centerIndex = -1;
            Point centerConnector = new Point();

            //Find the Center Point
            List<Point> addTo = new List<Point>();
            for (int i = 0; i < listPoint.Count - 1; i++)
            {
                //check the quantity of intersection point
                Point startPoint = listPoint[i];
                Point nextPoint = listPoint[i + 1];
                Point intersectionPoint1, intersectionPoint2;
                int cross = ShapeHelper.FindSegmentCircleIntersection(centerPoint.X, centerPoint.Y, radius, startPoint, nextPoint, out intersectionPoint1, out intersectionPoint2);
                if (cross != 0)
                {
                    centerIndex = i;
                    centerConnector = intersectionPoint1;
                }
            }
            if (centerIndex != -1)
            {
                addTo.Add(centerPoint);
                addTo.Add(centerConnector);
                for (int i = centerIndex + 1; i < listPoint.Count; i++)
                    addTo.Add(listPoint[i]);
            }
            else
                addTo = listPoint;
            return addTo;
        }
        /// <summary>
        /// Each leftover item gets its own merge route instead of a shared one, so its merge point
        /// is stored as (-1, -1).
        /// </summary>
        void FindRoutesForRemains(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, List<IFlowItemVM> items, IFlowItemVM target, Point outputConnector)
        {
            foreach (var item in items)
            {
                // This point sits on the item's right edge, inset by half the connector circle, at
                // the vertical middle of the channel.
                Point itemOutsideReal = new Point(item.Bounds.Right - circleConnectorSize / 2, item.Bounds.Top + channelHalfHeight);//   -----> O | (circle represent itemOutsideReal)
                Rect backgroundRect = GetSumaryRegion(new Rect(itemOutsideReal.X, itemOutsideReal.Y, circleConnectorSize / 2, circleConnectorSize / 2));
                backgroundRect.Union(item.Bounds);
                Point firstMergePoint;
                List<Point> firstMergeRoute;
                FindMergeRoute(backgroundRect, items, target, outputConnector, routeSources, out firstMergePoint, out firstMergeRoute);

                List<Point> allRoute = RoutingFromInputSourceToMergePoint(routeSources, item, ref firstMergePoint, firstMergeRoute);
                allRoute = RemoveDuplicatedPoints(allRoute);
                allRoute = RemoveWanderingLine(allRoute);
                allRoute = RemoveLoop(allRoute);

                List<Point> routeBeforeOptimize = new List<Point>(allRoute);
                routeSources[target].Add(item, new Dictionary<List<Point>, Point>() { { routeBeforeOptimize, new Point(-1, -1) } });
            }
        }
        /// <summary>
        /// A source without a RouteObjectInfo entry gets an empty route, so Fanning or NonFanning
        /// must run for it first. The route always starts with the source's link to its alternative
        /// point and ends with mergeRoute.
        /// </summary>
        List<Point> RoutingFromInputSourceToMergePoint(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, IFlowItemVM source, ref Point mergePoint, List<Point> mergeRoute)
        {
            RouteObjectInfo cur_Ifo;
            if (_routeInfoHolder.TryGetValue(source, out cur_Ifo))
            {
                var allMergeRoute = new List<Point>();
                var load_cs_ovl = cur_Ifo.RealCollectorPoint;
                var last_cs_ovl = cur_Ifo.AlternativePoint;
                var pre_merge_route = new List<Point>();

                for (int i = 0; i < cur_Ifo.LinkFromRealToAlter.Count(); i++)
                    pre_merge_route.Add(cur_Ifo.LinkFromRealToAlter.ElementAt(i));

                // This is the corner point: the merge point's X at the alternative point's Y. It
                // allows an L-shaped path made of a horizontal leg and then a vertical leg.
                Point cur_cs_ovl = new Point(mergePoint.X, last_cs_ovl.Y);

                var AllIFlowItemInsidePath = MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility.QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(cur_cs_ovl, cur_cs_ovl), _quadTreeChannel);
                // The L-shape is used only when no channel sits on the corner point. Otherwise a
                // general route is searched from the alternative point straight to the merge
                // point.
                if (AllIFlowItemInsidePath.Count() == 0)
                {
                    var route1 = FindRouteForTarget(new Rect(last_cs_ovl, last_cs_ovl), new Rect(cur_cs_ovl, cur_cs_ovl), last_cs_ovl, cur_cs_ovl, cur_Ifo.RealCollectorPoint, cur_cs_ovl);
                    var route2 = FindRouteForTarget(new Rect(cur_cs_ovl, cur_cs_ovl), new Rect(mergePoint, mergePoint), cur_cs_ovl, mergePoint, cur_cs_ovl, mergePoint);
                    var fixed_route = new List<Point>();
                    fixed_route.AddRange(route1);
                    fixed_route.AddRange(route2);
                    fixed_route = AvoidOverlapping(fixed_route, routeSources);
                    allMergeRoute.AddRange(pre_merge_route);
                    allMergeRoute.AddRange(fixed_route);
                    allMergeRoute.AddRange(mergeRoute);
                    allMergeRoute = RemoveWanderingLine(allMergeRoute);
                    allMergeRoute = RemoveLoop(allMergeRoute);
                }
                else
                {
                    var route = FindRoute(new Rect(last_cs_ovl, last_cs_ovl), new Rect(mergePoint, mergePoint), last_cs_ovl, mergePoint, cur_Ifo.RealCollectorPoint, mergePoint);
                    route = AvoidOverlapping(route, routeSources);
                    // In this branch the route starts from the real connector point, not the full
                    // link list.
                    allMergeRoute.Add(load_cs_ovl);
                    allMergeRoute.AddRange(route);
                    allMergeRoute.AddRange(mergeRoute);
                }

                return allMergeRoute;
            }
            return new List<Point>();
        }
        #endregion

    }
    #endregion
}
