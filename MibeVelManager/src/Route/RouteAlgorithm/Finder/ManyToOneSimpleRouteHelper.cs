using System;
using System.Collections.Generic;
using System.Linq;
using MibeVel.ChannelViewModel;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility;
using BelveZa.Container;
using System.Windows;
using MibeVel.ChannelView;
namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
{
    public class ManyToOneSimpleRouteHelper
    {
        /// <summary>
        /// This is the fanning radius and the vertical limit for moving first and last segments.
        /// Larger values let segments reach into the connector circles.
        /// </summary>
        public static readonly double CIRCLE_RADIUS = 30; //Recommend: keep this value is lower than 30 (because of the overlapping between segments and circles).
        private static readonly double LEFT_CIRCLE_RADIUS = CIRCLE_RADIUS;
        private static readonly double RIGHT_CIRCLE_RADIUS = CIRCLE_RADIUS;
        bool _lock;
        double maxLoop = 10;
        double circleConnectorSize = 10;
        double sideMargin = 10;
        double channelHalfHeight = 20;
        /// <summary>
        /// This selects how vertical overlaps are re-routed. LessLine tries one moved copy of the
        /// whole segment first and falls back to moving each overlapped span.
        /// </summary>
        OverlapHeuristic _findLineHeuristic = OverlapHeuristic.LessLine;
        /// <summary>
        /// This counts route attempts per source and target rectangle pair. It is cleared after
        /// each FindRoute.
        /// </summary>
        Dictionary<Rect, Dictionary<Rect, int>> _close = new Dictionary<Rect, Dictionary<Rect, int>>();
        List<QuadTree<IFlowItemVM>> _listQuadTree;

        QuadTree<IFlowItemVM> _quadTreeChannel;
        QuadTree<Segment> _quadTreeRoute;

        #region private helper methods
        /// <summary>
        /// Check overlap including source and target to avoid overlap together with other arrow
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        private bool CheckOverlapCondition(Rect source, Rect target, Point input, Point output)
        {
            // These are small squares of circleConnectorSize centred on each connector. Note that
            // outputRect is built from input and inputRect from output.
            Rect outputRect = new Rect(input.X - circleConnectorSize / 2, input.Y - circleConnectorSize / 2, circleConnectorSize, circleConnectorSize);
            Rect inputRect = new Rect(output.X - circleConnectorSize / 2, output.Y - circleConnectorSize / 2, circleConnectorSize, circleConnectorSize);
            // The source is shrunk by one unit on every side, so a target that only shares an edge
            // with the source is not treated as overlapping. Sources that are 2 or less in either
            // dimension skip this test.
            if ((source.Width > 2) && (source.Height > 2))
            {
                Rect staticSource = new Rect(source.X + 1, source.Y + 1, source.Width - 2, source.Height - 2);
                if (staticSource.IntersectsWith(target))
                {
                    return false;
                }
            }

            // An endpoint box is ambiguous only when some item partly overlaps it, meaning the
            // intersecting count differs from the contained count. Only then does a crowded
            // connector area refuse the route.
            if (QuadTreeHelper.GetListIFlowItemContainInViewPort(source, _quadTreeChannel).Count() != QuadTreeHelper.GetListIflowItemsInsideViewPort(source, _quadTreeChannel).Count() ||
               QuadTreeHelper.GetListIFlowItemContainInViewPort(target, _quadTreeChannel).Count() != QuadTreeHelper.GetListIflowItemsInsideViewPort(target, _quadTreeChannel).Count())
            {
                if (QuadTreeHelper.GetListIflowItemsInsideViewPort(outputRect, _quadTreeChannel).Count() > 1 ||
               QuadTreeHelper.GetListIflowItemsInsideViewPort(inputRect, _quadTreeChannel).Count() > 1)
                {
                    return false;

                }
            }
            return true;
        }

        /// <summary>
        /// Runs both checks and records in _lock whether either one refused. Callers read _lock
        /// right after this call, so anything that resets _lock between the call and the read
        /// changes route selection. The loop counter is incremented even when the overlap check
        /// already failed.
        /// </summary>
        private bool CheckLoopCondition(Rect source, Rect target, Point input, Point output)
        {
            bool overlapChecking = CheckOverlapCondition(source, target, input, output);
            bool loopChecking = CheckLoopCondition(source, target);
            _lock = !overlapChecking || !loopChecking;
            return overlapChecking && loopChecking;
        }

        /// <summary>
        /// Counts attempts per source and target rectangle pair. Rect keys compare by value, so
        /// equal rectangles share a counter. It returns false on the eleventh attempt, since
        /// maxLoop is 10. The counts persist until ResetLoopCondition runs.
        /// </summary>
        private bool CheckLoopCondition(Rect source, Rect target)
        {
            if (_close.ContainsKey(source))
            {
                if (_close[source].ContainsKey(target))
                {
                    _close[source][target]++;
                }
                else
                {
                    _close[source].Add(target, 1);
                }
            }
            else
            {
                _close.Add(source, new Dictionary<Rect, int> { { target, 1 } });
            }

            if (_close[source][target] > maxLoop)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moves the probe rectangle vertically to just beyond the first item it hits, plus
        /// sideMargin. It goes toward the target when the source lies clear of that item, and the
        /// opposite way otherwise. It recurses while the loop counter allows, so the move repeats
        /// for the next blocking item, with at most maxLoop steps per item.
        /// </summary>
        private Rect GetFreeVerticalRect(Rect currentPoint, Rect source, Rect target)
        {
            List<IFlowItemVM> listItems = QuadTreeHelper.GetListIflowItemsInsideViewPort(currentPoint, _quadTreeChannel).ToList();
            if (listItems.Count > 0)
            {
                IFlowItemVM first = listItems.First();
                double first_top = first.Bounds.Top - sideMargin;
                double first_bot = first.Bounds.Bottom + sideMargin;
                if (target.Y < source.Bottom)
                {
                    if (source.Top > first_bot || source.IntersectsWith(target))
                    {
                        // going up
                        currentPoint.Y = first_bot;
                    }
                    else
                    {
                        // have to go down and come around
                        currentPoint.Y = first_top;
                    }
                }
                else
                {
                    if (source.Bottom < first_top || source.IntersectsWith(target))
                    {
                        // going down 
                        currentPoint.Y = first_top;
                    }
                    else // have to go up and come around
                    {
                        currentPoint.Y = first_bot;
                    }
                }
                // CheckLoopCondition also bumps the counter for the source and blocking item pair.
                // This recursion therefore stops after maxLoop repeats, even if the same item
                // keeps blocking.
                if (CheckLoopCondition(source, first.Bounds)) { return GetFreeVerticalRect(currentPoint, source, target); }
            }
            return currentPoint;
        }

        private Rect GetFreeHorizontalRect(Rect currentPoint, Rect source, Rect target)
        {
            List<IFlowItemVM> listItems = QuadTreeHelper.GetListIflowItemsInsideViewPort(currentPoint, _quadTreeChannel).ToList();
            if (listItems.Count > 0)
            {
                IFlowItemVM first = listItems.First();
                double first_left = first.Bounds.Left - sideMargin;
                double first_right = first.Bounds.Right + sideMargin;
                if (target.X < source.Right)
                {
                    if (source.Left > first_right || source.IntersectsWith(target))
                    {
                        // going left
                        currentPoint.X = first_right;
                    }
                    else
                    {
                        // have to go right and come around
                        currentPoint.X = first_left;
                    }
                }
                else
                {
                    if (source.Right < first_left || source.IntersectsWith(target))
                    {
                        // going right 
                        currentPoint.X = first_left;
                    }
                    else // have to go left and come around
                    {
                        currentPoint.X = first_right;
                    }
                }
                if (CheckLoopCondition(source, first.Bounds)) { return GetFreeHorizontalRect(currentPoint, source, target); }
            }
            return currentPoint;
        }

        /// <summary>
        /// Tries a vertical-first route and a horizontal-first route and keeps the one with fewer
        /// points among those that were not refused. When both were refused, or the connectors
        /// share an X, it returns a three-point elbow. Here _lock is cleared only when a real path
        /// was chosen, so a caller can still see that both were refused.
        /// </summary>
        private List<Point> FindBestRoute(Rect source, Rect target, Point input, Point output)
        {
            if (input.X != output.X)
            {
                bool verticalLock = false;
                bool horizontalLock = false;
                List<Point> verticalPath = FindRouteInVerticalLine(source, target, input, output);
                // _lock must be read straight after each finder, because the next finder
                // overwrites it.
                verticalLock = _lock;
                List<Point> horizontalPath = FindRouteInHorizontalLine(source, target, input, output);
                horizontalLock = _lock;
                if (verticalLock && horizontalLock)
                {
                    return new List<Point>
                        {
                            input, 
                            new Point(output.X, input.Y), 
                            output
                        };
                }
                else if ((!verticalLock && verticalPath.Count <= horizontalPath.Count) || horizontalLock)
                {
                    _lock = false;
                    return verticalPath;
                }
                else if ((!horizontalLock && verticalPath.Count > horizontalPath.Count) || verticalLock)
                {
                    _lock = false;
                    return horizontalPath;
                }
            }
            return new List<Point>
                {
                    input, 
                    new Point(output.X, input.Y), 
                    output
                };
        }
        private List<Point> FindRouteInVerticalLine(Rect source, Rect target, Point input, Point output)
        {
            List<Point> path = new List<Point>();
            // The bend point is at input.X and output.Y, a 3 by 3 probe, so the first leg is
            // vertical. If that probe was moved off a blocking item, the rest of the route is
            // found horizontal-first from the new point, which gives the alternation of
            // directions.
            Rect vertical = new Rect(input.X, output.Y, 3, 3);
            if (!this.CheckLoopCondition(source, target, input, output)) { return new List<Point> { input, new Point(vertical.X, vertical.Y), output }; }
            Rect freeVertical = GetFreeVerticalRect(vertical, source, target);
            if (vertical != freeVertical)
            {
                path.AddRange(FindRoutePoints(source, freeVertical, input, new Point(freeVertical.X, freeVertical.Y)));
                path.AddRange(FindRouteInHorizontalLine(freeVertical, target, new Point(freeVertical.X, freeVertical.Y), output));

            }
            else
            {
                path.AddRange(FindRoutePoints(source, freeVertical, input, new Point(freeVertical.X, freeVertical.Y)));
                path.AddRange(FindRoutePoints(freeVertical, target, new Point(freeVertical.X, freeVertical.Y), output));
            }
            return path;
        }
        private List<Point> FindRouteInHorizontalLine(Rect source, Rect target, Point input, Point output)
        {
            List<Point> path = new List<Point>();
            // This mirrors the vertical finder. The bend is at output.X and input.Y, so the first
            // leg is horizontal.
            Rect horizontal = new Rect(output.X, input.Y, 3, 3);
            if (!this.CheckLoopCondition(source, target, input, output)) { return new List<Point> { input, new Point(horizontal.X, horizontal.Y), output }; }
            Rect freeHorizontal = GetFreeHorizontalRect(horizontal, source, target);
            if (horizontal != freeHorizontal)
            {
                path.AddRange(FindRoutePoints(source, freeHorizontal, input, new Point(freeHorizontal.X, freeHorizontal.Y)));
                path.AddRange(FindRouteInVerticalLine(freeHorizontal, target, new Point(freeHorizontal.X, freeHorizontal.Y), output));
            }
            else
            {
                path.AddRange(FindRoutePoints(source, freeHorizontal, input, new Point(freeHorizontal.X, freeHorizontal.Y)));
                path.AddRange(FindRoutePoints(freeHorizontal, target, new Point(freeHorizontal.X, freeHorizontal.Y), output));
            }
            return path;
        }
        private List<Point> FindRoutePoints(Rect source, Rect target, Point input, Point output)
        {
            // Every entry into the route search is counted in _close. Once the same source and
            // target pair has been tried more than maxLoop times, or the overlap check fails, this
            // returns a plain elbow. That limit is what stops the mutual recursion between the
            // vertical, horizontal and point finders.
            if (!this.CheckLoopCondition(source, target, input, output)) { return new List<Point> { input, new Point(output.X, input.Y), output }; }
            var path = new List<Point>();
            try
            {
                var pointViewPort = GetPointViewPort(input, output);
                var ilineAvoiding = GetItemsInViewPort(pointViewPort);
                path.Add(input);
                if (ilineAvoiding.Count == 0)
                {
                    path.Add(output);
                }
                else
                {
                    #region Sort ItemsInViewport
                    ICollection<Rect> sortedRect = SortPositionRect(input, output, ilineAvoiding);
                    #endregion
                    ICollection<Rect> reSortedRect = SimplifyItems(new List<Rect>(sortedRect));
                    for (int index = 0; index < reSortedRect.Count; index++)
                    {
                        // The obstacle is grown to cover every item its area touches. This makes
                        // the corner detour clear the whole cluster, not just the first box.
                        Rect currentItem = reSortedRect.ElementAt(index);
                        foreach (Rect rItem in QuadTreeHelper.GetListItemsInsideViewPort(currentItem, _quadTreeChannel)) //try to get all items containing in segment.
                        {
                            currentItem.Union(rItem);
                        }
                        Point lastPoint = path.Last();

                        List<Point> needToAdd = null;

                        #region 4 cases to intersect a ractangle.

                        // These are the coefficients of the line through lastPoint and output in
                        // the form a*x + b*y = c. They are computed once per obstacle and shared
                        // by all four edge tests below.
                        var aRoute = output.Y - lastPoint.Y;
                        var bRoute = lastPoint.X - output.X;
                        var cRoute = aRoute * lastPoint.X + bRoute * lastPoint.Y;

                        Point? topLeftInterSectRoutePoint = FindCrossPoint(currentItem.TopLeft, currentItem.TopRight, lastPoint, output, aRoute, bRoute, cRoute);
                        Point? topRightInterSectRoutePoint = FindCrossPoint(currentItem.TopRight, currentItem.BottomRight, lastPoint, output, aRoute, bRoute, cRoute);
                        Point? bottomRightInterSectRoutePoint = FindCrossPoint(currentItem.BottomRight, currentItem.BottomLeft, lastPoint, output, aRoute, bRoute, cRoute);
                        Point? bottomLeftInterSectRoutePoint = FindCrossPoint(currentItem.BottomLeft, currentItem.TopLeft, lastPoint, output, aRoute, bRoute, cRoute);

                        needToAdd = new List<Point>();

                        // Which pair of edges the straight line crosses decides the detour corners
                        // to insert. Each corner is pushed out by sideMargin so the path clears
                        // the box. When the line enters and leaves through the same pair of
                        // opposite edges, the nearer side and the direction of travel choose which
                        // corners to use and in what order.
                        if (topLeftInterSectRoutePoint.HasValue)
                        {
                            if (topRightInterSectRoutePoint.HasValue)
                            {
                                needToAdd.Add(new Point(currentItem.TopRight.X + sideMargin, currentItem.TopRight.Y - sideMargin));
                            }
                            else if (bottomLeftInterSectRoutePoint.HasValue)
                            {
                                needToAdd.Add(new Point(currentItem.TopLeft.X - sideMargin, currentItem.TopLeft.Y - sideMargin));
                            }
                            else if (bottomRightInterSectRoutePoint.HasValue)
                            {
                                // The line crosses top and bottom at the same X, so it is vertical
                                // through the box. It goes around whichever side the crossing is
                                // closer to.
                                if (topLeftInterSectRoutePoint.Value.X == bottomRightInterSectRoutePoint.Value.X)
                                {
                                    if (Math.Abs(currentItem.Left - topLeftInterSectRoutePoint.Value.X) < Math.Abs(currentItem.Right - topLeftInterSectRoutePoint.Value.X))
                                    {
                                        if (input.Y > output.Y)
                                        {
                                            needToAdd.Add(new Point(currentItem.BottomLeft.X - sideMargin, currentItem.BottomLeft.Y + sideMargin));
                                            needToAdd.Add(new Point(currentItem.TopLeft.X - sideMargin, currentItem.TopLeft.Y - sideMargin));
                                        }
                                        else
                                        {
                                            needToAdd.Add(new Point(currentItem.TopLeft.X - sideMargin, currentItem.TopLeft.Y - sideMargin));
                                            needToAdd.Add(new Point(currentItem.BottomLeft.X - sideMargin, currentItem.BottomLeft.Y - sideMargin));
                                        }
                                    }
                                    else
                                    {
                                        if (input.Y > output.Y)
                                        {
                                            needToAdd.Add(new Point(currentItem.BottomRight.X + sideMargin, currentItem.BottomRight.Y + sideMargin));
                                            needToAdd.Add(new Point(currentItem.TopRight.X + sideMargin, currentItem.TopRight.Y - sideMargin));
                                        }
                                        else
                                        {
                                            needToAdd.Add(new Point(currentItem.TopRight.X + sideMargin, currentItem.TopRight.Y - sideMargin));
                                            needToAdd.Add(new Point(currentItem.BottomRight.X + sideMargin, currentItem.BottomRight.Y + sideMargin));
                                        }

                                    }
                                }
                                else if (topLeftInterSectRoutePoint.Value.X < bottomRightInterSectRoutePoint.Value.X)
                                {
                                    needToAdd.Add(new Point(currentItem.TopRight.X + sideMargin, currentItem.TopRight.Y - sideMargin));
                                }
                                else
                                {
                                    needToAdd.Add(new Point(currentItem.BottomRight.X + sideMargin, currentItem.BottomRight.Y + sideMargin));
                                }
                            }

                        }
                        else if (topRightInterSectRoutePoint.HasValue)
                        {
                            if (bottomRightInterSectRoutePoint.HasValue)
                            {
                                needToAdd.Add(new Point(currentItem.BottomRight.X + sideMargin, currentItem.BottomRight.Y + sideMargin));
                            }
                            else if (bottomLeftInterSectRoutePoint.HasValue)
                            {
                                // The line crosses left and right, so it goes around the top or
                                // the bottom, whichever edge the entry crossing is nearer. The
                                // corner order follows the horizontal direction of travel so the
                                // path does not double back.
                                if (Math.Abs(currentItem.Top - topRightInterSectRoutePoint.Value.Y) < Math.Abs(currentItem.Bottom - topRightInterSectRoutePoint.Value.Y))
                                {
                                    if (lastPoint.X < output.X)
                                    {
                                        needToAdd.Add(new Point(currentItem.TopLeft.X - sideMargin, currentItem.TopLeft.Y - sideMargin));
                                        needToAdd.Add(new Point(currentItem.TopRight.X + sideMargin, currentItem.TopRight.Y - sideMargin));
                                    }
                                    else
                                    {
                                        needToAdd.Add(new Point(currentItem.TopRight.X + sideMargin, currentItem.TopRight.Y - sideMargin));
                                        needToAdd.Add(new Point(currentItem.TopLeft.X - sideMargin, currentItem.TopLeft.Y - sideMargin));
                                    }
                                }
                                else
                                {
                                    if (lastPoint.X < output.X)
                                    {
                                        needToAdd.Add(new Point(currentItem.BottomLeft.X - sideMargin, currentItem.BottomLeft.Y + sideMargin));
                                        needToAdd.Add(new Point(currentItem.BottomRight.X + sideMargin, currentItem.BottomRight.Y + sideMargin));
                                    }
                                    else
                                    {
                                        needToAdd.Add(new Point(currentItem.BottomRight.X + sideMargin, currentItem.BottomRight.Y + sideMargin));
                                        needToAdd.Add(new Point(currentItem.BottomLeft.X - sideMargin, currentItem.BottomLeft.Y + sideMargin));
                                    }
                                }


                            }
                        }
                        else if (bottomLeftInterSectRoutePoint.HasValue && bottomRightInterSectRoutePoint.HasValue)
                        {
                            needToAdd.Add(new Point(currentItem.BottomLeft.X - sideMargin, currentItem.BottomLeft.Y + sideMargin));
                        }

                        #endregion

                        // Before the detour corners are appended, a sub-route runs from the
                        // current path end to the first corner. The start box is the previous
                        // obstacle, or the source for the first one. Only the interior points of
                        // that sub-route are added, because its endpoints are already in the path
                        // or are about to be added.
                        if (needToAdd.Count > 0)
                        {
                            Rect lastRect = (index > 0) ? reSortedRect.ElementAt(index - 1) : (source);
                            List<Point> middleRoute = FindBestRoute(lastRect, currentItem, path.Last(), needToAdd.First());

                            if (middleRoute.Count > 2)
                            {
                                for (int i = 1; i < middleRoute.Count - 1; i++)
                                {
                                    path.Add(middleRoute[i]);
                                }
                            }
                            path.AddRange(needToAdd);
                        }
                    }
                    // Joins the last detour corner to output. If no multi-bend route is found, a
                    // two-point elbow is used instead. It sits sideMargin to the right of output,
                    // so the final leg approaches along the target's row.
                    if (path.Count > 0)
                    {
                        List<Point> middleRoute = FindBestRoute(new Rect(path.Last(), path.Last()), target, path.Last(), output);
                        if (middleRoute.Count > 2)
                        {
                            path.AddRange(middleRoute);
                        }
                        else
                        {
                            Point secondLastPoint = path[path.Count - 1];
                            Point middlePoint = new Point(output.X + sideMargin, secondLastPoint.Y);
                            Point extraPoint = new Point(middlePoint.X, output.Y);
                            path.Add(middlePoint);
                            path.Add(extraPoint);
                        }
                    }

                    path.Add(output);
                }
            }
            catch (StackOverflowException stackOver)
            {
                throw stackOver;
            }
            return path;
        }
        #endregion
        /// <summary>
        /// This is the single entry for one connection. It clears the loop counters and the lock
        /// afterwards so each connection starts with a fresh budget. When the search was refused,
        /// both connectors are appended if missing so the path still touches both ends. They are
        /// appended at the end, not inserted.
        /// </summary>
        private List<Point> FindRoute(Rect source, Rect target, Point inputConnector, Point outputConnector)
        {
            GetCurrentMillisecond();

            List<Point> path = FindBestRoute(source, target, inputConnector, outputConnector);
            path = ShapeHelper.NormalizePointsCollection(path);
            if (_lock)
            {
                if (!path.Contains(inputConnector))
                {
                    path.Add(inputConnector);
                }
                if (!path.Contains(outputConnector))
                {
                    path.Add(outputConnector);
                }
            }
            ResetLoopCondition();

            return path;
        }

        /// <summary>
        /// Splits the sources by whether their left edge is at or right of the target's top-right
        /// corner. Each side is routed separately into routeSources[target], which is created if
        /// absent. The quad trees are rebuilt from the given graphs on every call, and all later
        /// queries use them.
        /// </summary>
        public Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> MergeRoutes(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, IEnumerable<IFlowItemVM> sources, IFlowItemVM target, Point outputConnector, IEnumerable<IFlowItemVM> channelGraph, IEnumerable<IFlowItemVM> routeGraph)
        {
            List<IFlowItemVM> leftSources = new List<IFlowItemVM>();
            List<IFlowItemVM> rightSources = new List<IFlowItemVM>();
            Point inputTarget = target.Bounds.TopRight;
            _quadTreeChannel = QuadTreeHelper.CreateNewQuadTree(channelGraph);
            _quadTreeRoute = QuadTreeHelper.CreateNewSegmentQuadTree(routeGraph);
            if (!routeSources.ContainsKey(target))
            {
                routeSources.Add(target, new Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>());
            }
            foreach (IFlowItemVM item in sources)
            {
                if (IsLeft(item.Bounds, inputTarget))
                {
                    leftSources.Add(item);
                }
                else
                {
                    rightSources.Add(item);
                }
            }
            MergeRouteLeftToRight(routeSources, leftSources, target, outputConnector);
            MergeRoutesRightToLeft(routeSources, rightSources, target, outputConnector);
            return routeSources;
        }

        private void MergeRouteLeftToRight(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, IEnumerable<IFlowItemVM> sources, IFlowItemVM target, Point outputConnector)
        {
            Rect boundary = Rect.Empty;
            List<IFlowItemVM> group = new List<IFlowItemVM>();
            List<IFlowItemVM> remains = new List<IFlowItemVM>();
            // Sources are taken in left-to-right order. Each one is added to the group only while
            // the growing bounding box does not partly overlap any other item. Items that lie
            // wholly inside the box and are in this source list do not count. Rejected sources are
            // grouped again by recursion. If no source can start a group, the rest are routed one
            // by one.
            sources = SortSource(sources);
            var sourcesClone = new List<IFlowItemVM>(sources);
            foreach (IFlowItemVM item in sources)
            {
                Rect tmpBoundary = Rect.Empty;
                tmpBoundary.Union(boundary);
                tmpBoundary.Union(item.Bounds);
                if (GetIntersectionItem(sourcesClone, tmpBoundary).Count == 0)
                {
                    boundary.Union(item.Bounds);
                    group.Add(item);
                }
                else
                {
                    remains.Add(item);
                }
            }
            if (group.Count > 0)
            {
                // One merge route is shared by the whole group. The recursion on remains ends
                // because every round removes at least one source, or falls through to the
                // one-by-one routing.
                RoutingFromGroupToTarget(routeSources, group, boundary, target, outputConnector);
                MergeRouteLeftToRight(routeSources, remains, target, outputConnector);
            }
            else
            {
                if (remains.Count > 0)
                {
                    FindRoutesForRemains(routeSources, remains, target, outputConnector);
                }
            }
        }

        private void MergeRoutesRightToLeft(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, IEnumerable<IFlowItemVM> sources, IFlowItemVM target, Point outputConnector)
        {
            Rect boundary = Rect.Empty;
            List<IFlowItemVM> group = new List<IFlowItemVM>();
            List<IFlowItemVM> remains = new List<IFlowItemVM>();
            sources = SortSource(sources);
            var sourcesClone = new List<IFlowItemVM>(sources);
            foreach (IFlowItemVM item in sources)
            {
                Rect tmpBoundary = Rect.Empty;
                tmpBoundary.Union(boundary);
                tmpBoundary.Union(item.Bounds);
                if (GetIntersectionItem(sourcesClone, tmpBoundary).Count == 0)
                {
                    boundary.Union(item.Bounds);
                    group.Add(item);
                }
                else
                {
                    remains.Add(item);
                }
            }

            if (group.Count > 0)
            {
                RoutingFromGroupToTarget(routeSources, group, boundary, target, outputConnector);
                MergeRoutesRightToLeft(routeSources, remains, target, outputConnector);
            }
            else
            {
                if (remains.Count > 0)
                {
                    FindRoutesForRemains(routeSources, remains, target, outputConnector);
                }
            }
        }

        /// <summary>
        /// Each group member's path runs from its connector to the shared merge point and then
        /// along the merge route to the target. Single-member groups store the marker Point(-1, -1)
        /// instead of the merge point, so readers can tell there is no shared junction. Adding an
        /// item that is already in routeSources[target] throws.
        /// </summary>
        private void RoutingFromGroupToTarget(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, IEnumerable<IFlowItemVM> group, Rect boundary, IFlowItemVM target, Point outputConnector)
        {
            Point mergePoint;
            List<Point> mergeRoute;
            FindMergeRoute(boundary, target, outputConnector, routeSources, out mergePoint, out mergeRoute);
            foreach (IFlowItemVM inputSource in group)
            {
                List<Point> routeFromInputSourceToMergePoint = RoutingFromInputSourceToMergePoint(routeSources, inputSource, mergePoint, mergeRoute);
                Point startPoint = new Point(inputSource.Bounds.Left + circleConnectorSize / 2, inputSource.Bounds.Top + channelHalfHeight);

                // Duplicate points are removed before normalising and fanning. Distinct keeps the
                // first occurrence, so a path that returns to an earlier point loses that later
                // point.
                List<Point> tempFan = new List<Point>(routeFromInputSourceToMergePoint.Distinct().ToList().Distinct().ToList());
                tempFan = ShapeHelper.NormalizePointsCollection(tempFan);
                tempFan = ParseFirstandLastSegment(tempFan);
                // Fanning makes the path start at startPoint and cut in at the last place it
                // crosses a circle of CIRCLE_RADIUS around that point. This spreads the lines
                // leaving one box.
                tempFan = Fanning(tempFan, startPoint, CIRCLE_RADIUS);

                if (group.Count() > 1)
                {
                    routeSources[target].Add(inputSource,
                        new Dictionary<List<Point>, Point> { { tempFan, mergePoint } });
                }
                else
                {
                    routeSources[target].Add(inputSource,
                        new Dictionary<List<Point>, Point> { { tempFan, new Point(-1, -1) } });
                }
            }
        }

        /// <summary>
        /// With three or more points, the first and last segments are removed from the list and may
        /// be replaced by offset copies, and the middle points are kept between them. Removing by
        /// value deletes the first matching point, so a point repeated inside the path can be
        /// removed from the wrong place.
        /// </summary>
        private List<Point> ParseFirstandLastSegment(List<Point> tempList)
        {
            List<Point> re = new List<Point>();
            if (tempList.Count < 2)
                return tempList;

            if (tempList.Count == 2)
            {
                Segment first = new Segment(tempList[0], tempList[1]);

                List<Point> result = ParseFirstandLastSegment(tempList, first, false);
                if (first.IsReverseSegment)
                    result.Reverse();
                return result;
            }

            //step1 optimize the first and last segment
            Segment firstSegment = new Segment(tempList[0], tempList[1]);
            Segment lastSegment = new Segment(tempList[tempList.Count - 2], tempList[tempList.Count - 1]);

            tempList.Remove(firstSegment.StartPoint);
            tempList.Remove(firstSegment.EndPoint);

            tempList.Remove(lastSegment.StartPoint);
            tempList.Remove(lastSegment.EndPoint);

            List<Point> re1 = ParseFirstandLastSegment(tempList, firstSegment, false);
            List<Point> re2 = ParseFirstandLastSegment(tempList, lastSegment, true);

            if (firstSegment.IsReverseSegment)
                re1.Reverse();

            if (lastSegment.IsReverseSegment)
                re2.Reverse();
            re.AddRange(re1);
            re.AddRange(tempList);
            re.AddRange(re2);

            return re;

        }

        /// <summary>
        /// ensure the segment is non-overlapped with other segments and push it to the middle of 2 sides 
        /// </summary>
        /// <param name="currentListPoint"></param>
        /// <param name="segment"></param>
        /// <param name="isOnLeftSide"></param>
        /// <returns></returns>
        private List<Point> ParseFirstandLastSegment(List<Point> currentListPoint, Segment segment, bool isOnLeftSide)
        {
            Dictionary<Point, Point> lessOverlapHorizontalSegment = GetLessOverlappedHorizontalSegment(segment.StartPoint, segment.EndPoint);
            List<Point> result = new List<Point> { segment.StartPoint, segment.EndPoint };
            if (lessOverlapHorizontalSegment.Count > 0)
            {
                result = FindNonOverlappingHorizontalSegment(currentListPoint, segment.StartPoint, segment.EndPoint, segment.StartPoint.Y - CIRCLE_RADIUS, segment.StartPoint.Y + CIRCLE_RADIUS);
            }

            return result;

        }

        /// <summary>
        /// iterate all the points and find the irregular path to fan more neatly
        /// </summary>
        /// <param name="listPoint"></param>
        /// <param name="centerPoint"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private List<Point> Fanning(List<Point> listPoint, Point centerPoint, double radius)
        {
            int result = -1;
            Point temPoint = new Point(0, 0);
            List<Point> re = new List<Point>();
            for (int i = 1; i < listPoint.Count - 1; i++)
            {

                Point p1 = listPoint[i];
                Point p2 = listPoint[i + 1];

                Point pInter1, pInter2;
                int num = ShapeHelper.FindSegmentCircleIntersection(centerPoint.X, centerPoint.Y, radius, p1, p2, out pInter1, out pInter2);
                if (num != 0)
                {
                    result = i;
                    temPoint = pInter1;
                }
            }
            if (result != -1)
            {
                re.Add(centerPoint);

                List<Point> temp = new List<Point>();
                temp.Add(temPoint);
                for (int j = result + 1; j < listPoint.Count; j++)
                {
                    temp.Add(listPoint[j]);
                }
                temp = AvoidOverlapping(temp);
                re.AddRange(temp);
            }
            else
            {
                re = listPoint;
            }
            return re;
        }

        /// <summary>
        /// Each leftover source gets its own merge point, computed from the source plus the items
        /// near its right connector. Every path is stored with the Point(-1, -1) marker because
        /// nothing shares its junction.
        /// </summary>
        private void FindRoutesForRemains(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, List<IFlowItemVM> items, IFlowItemVM target, Point outputConnector)
        {
            foreach (IFlowItemVM item in items)
            {
                Point startPoint = new Point(item.Bounds.Right - circleConnectorSize / 2, item.Bounds.Top + channelHalfHeight);
                Rect smallRect = new Rect(startPoint.X, startPoint.Y, circleConnectorSize / 2, circleConnectorSize / 2);
                Rect boundary = GetSumaryRegion(smallRect);
                boundary.Union(item.Bounds);

                Point mergePoint;
                List<Point> mergeRoute;
                FindMergeRoute(boundary, target, outputConnector, routeSources, out mergePoint, out mergeRoute);
                List<Point> routeFromInputSourceToMergePoint = new List<Point>(RoutingFromInputSourceToMergePoint(routeSources, item, mergePoint, mergeRoute));
                routeSources[target].Add(item,
                            new Dictionary<List<Point>, Point> { { routeFromInputSourceToMergePoint, new Point(-1, -1) } });
            }
        }

        private List<Point> RoutingFromInputSourceToMergePoint(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, IFlowItemVM source, Point mergePoint, List<Point> mergeRoute)
        {

            List<Point> re = new List<Point>();
            // The connector sits circleConnectorSize / 2 right of the left edge and
            // channelHalfHeight below the top. Routing starts one connector width further left,
            // for example at Left - 5 when the size is 10.
            Point outputConnectorFlow = new Point(source.Bounds.Left + circleConnectorSize / 2, source.Bounds.Top + channelHalfHeight);
            Point inputConnectorFlow = new Point(outputConnectorFlow.X - circleConnectorSize, outputConnectorFlow.Y);
            Point recordPoint = new Point(mergePoint.X, inputConnectorFlow.Y);
            // When the merge point's column is free on the connector's row, the route goes in two
            // legs: along the row, then to the merge point. Otherwise it is a single search.
            if (QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(recordPoint, recordPoint), _quadTreeChannel).Count() == 0)
            {
                List<Point> smallPath = FindRoute(new Rect(inputConnectorFlow, inputConnectorFlow), new Rect(recordPoint, recordPoint), inputConnectorFlow, recordPoint);
                List<Point> path = FindRoute(new Rect(recordPoint, recordPoint), new Rect(mergePoint, mergePoint), recordPoint, mergePoint);
                List<Point> total = new List<Point>();
                total.AddRange(smallPath);
                total.AddRange(path);
                re.Add(outputConnectorFlow);
                re.AddRange(total);
                re.AddRange(mergeRoute);
            }
            else
            {
                List<Point> path = FindRoute(new Rect(inputConnectorFlow, inputConnectorFlow), new Rect(mergePoint, mergePoint),
                    inputConnectorFlow, mergePoint);

                re.Add(outputConnectorFlow);
                re.AddRange(path);
                re.AddRange(mergeRoute);
            }
            return re;
        }

        private List<IFlowItemVM> SortSource(IEnumerable<IFlowItemVM> sources)
        {
            return sources.OrderBy(a => a.Bounds.X).ToList();
        }

        /// <summary>
        /// Returns items that partly overlap the boundary. Items fully inside it that belong to
        /// sources are dropped from the result. An empty result means the boundary can be used as
        /// one group.
        /// </summary>
        private List<IFlowItemVM> GetIntersectionItem(IEnumerable<IFlowItemVM> sources, Rect boundary)
        {
            List<IFlowItemVM> resultDic = QuadTreeHelper.GetListIflowItemsInsideViewPort(boundary, _quadTreeChannel).ToList();
            List<IFlowItemVM> containsDic = QuadTreeHelper.GetListIFlowItemContainInViewPort(boundary, _quadTreeChannel).ToList();
            if (resultDic.Count == containsDic.Count) return new List<IFlowItemVM>();

            foreach (IFlowItemVM item in new List<IFlowItemVM>(resultDic))
            {
                if (sources.Contains(item) && containsDic.Contains(item))
                    resultDic.Remove(item);
            }
            return resultDic;
        }

        private void AddToVerticalDic(Point startPoint, Point endPoint,
                                        Dictionary<double, List<List<Point>>> verticalDic)
        {
            if (IsVerticalSegment(startPoint, endPoint))
            {
                var needToAdd = new List<Point>();
                if (startPoint.Y < endPoint.Y)
                {
                    needToAdd.Add(startPoint);
                    needToAdd.Add(endPoint);
                }
                else
                {
                    needToAdd.Add(endPoint);
                    needToAdd.Add(startPoint);
                }
                if (verticalDic.ContainsKey(startPoint.X))
                {
                    verticalDic[startPoint.X].Add(needToAdd);
                    return;
                }
                var needToAdd2 = new List<List<Point>> { needToAdd };
                verticalDic.Add(startPoint.X, needToAdd2);
            }
        }

        private void AddToVerticalDic(List<Point> needToAdd,
                                        Dictionary<double, List<List<Point>>> verticalDic)
        {
            for (int i = 0; i < needToAdd.Count() - 1; i++)
            {
                AddToVerticalDic(needToAdd[i], needToAdd[i + 1], verticalDic);
            }
        }

        private void AddToHorizontalDic(List<Point> needToAdd,
                                        Dictionary<double, List<List<Point>>> horizontalDic)
        {
            for (int j = 0; j < needToAdd.Count() - 1; j++)
            {
                AddToHorizontalDic(needToAdd[j],
                                    needToAdd[j + 1], horizontalDic);
            }
        }

        private void AddToHorizontalDic(Point startPoint, Point endPoint,
                                        Dictionary<double, List<List<Point>>> horizontalDic)
        {
            if (IsHorizontalSegment(startPoint, endPoint))
            {
                var needToAdd = new List<Point>();
                if (startPoint.X < endPoint.X)
                {
                    needToAdd.Add(startPoint);
                    needToAdd.Add(endPoint);
                }
                else
                {
                    needToAdd.Add(endPoint);
                    needToAdd.Add(startPoint);
                }
                if (horizontalDic.ContainsKey(startPoint.Y))
                {
                    horizontalDic[startPoint.Y].Add(needToAdd);
                    return;
                }
                var needToAdd2 = new List<List<Point>> { needToAdd };
                horizontalDic.Add(startPoint.Y, needToAdd2);
            }
        }

        internal void ResetLineDic()
        {
        }

        private List<Point> FindNewVerticalSegment(List<Point> currentPoints, Dictionary<Point, Point> originalOverlapSegment, Point startPoint, Point endPoint, OverlapHeuristic overlapHeuristic)
        {
            if (overlapHeuristic == OverlapHeuristic.LessLine)
            {
                return FindLessVerticalSegment(currentPoints, originalOverlapSegment, startPoint, endPoint);
            }

            return FindExactVerticalSegment(currentPoints, originalOverlapSegment, startPoint, endPoint);
        }

        private List<Point> FindLessVerticalSegment(List<Point> currentPoints, Dictionary<Point, Point> originalOverlapSegment, Point startPoint, Point endPoint)
        {
            Point tmpStartPoint = startPoint.Y < endPoint.Y ? startPoint : endPoint;
            Point tmpEndPoint = endPoint.Y > startPoint.Y ? endPoint : startPoint;
            List<Point> result = FindNonOverlappingVerticalSegment(currentPoints, tmpStartPoint, tmpEndPoint);
            if (result.Count == 2)
            {
                // optimize not working
                return FindExactVerticalSegment(currentPoints, originalOverlapSegment, startPoint, endPoint);
            }
            return result;
        }

        private List<Point> FindExactVerticalSegment(List<Point> currentPoints, Dictionary<Point, Point> originalOverlapSegment, Point startPoint, Point endPoint)
        {
            var newLinePoints = new List<Point>();
            if (originalOverlapSegment.Count > 0)
            {
                foreach (KeyValuePair<Point, Point> pair in originalOverlapSegment)
                {
                    newLinePoints.AddRange(FindNonOverlappingVerticalSegment(currentPoints, pair.Key, pair.Value));
                }
            }
            return newLinePoints;
        }

        /// <summary>
        /// Searches for a parallel copy of the segment by trying offsets of 5, 10, 15 and so on
        /// upward and downward. A side is blocked when more than one item lies in the shifted
        /// strip, or when a positive limit is passed. When both sides are blocked it gives up and
        /// returns the two original endpoints. On success it returns four points: the original
        /// start, the shifted start, the shifted end and the original end.
        /// </summary>
        private List<Point> FindNonOverlappingHorizontalSegment(List<Point> currentPoints, Point startPoint, Point endPoint, double topLimit = -1, double bottomLimit = -1)
        {
            List<Point> result = new List<Point>();
            Point p = startPoint;
            Point q = endPoint;
            Point p1 = p;
            Point q1 = q;
            int stepCounter = 1; // jump <stepcounter>*<defaultjump>
            int defaultJump = 5;
            bool finishCondition = false;
            while (!finishCondition)
            {
                Boolean isUpOverlapped = false;
                Boolean isDownOverlapped = false;

                Boolean psBlock = false;
                Boolean qsBlock = false;
                Boolean psCheck = true;
                Boolean qsCheck = true;
                double jumpStep = stepCounter * defaultJump;
                Point pUp = new Point(p.X, p.Y - jumpStep);
                Point qUp = new Point(q.X, q.Y - jumpStep);
                Point pDown = new Point(p.X, p.Y + jumpStep);
                Point qDown = new Point(q.X, q.Y + jumpStep);

                if (QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(pUp, qUp), _quadTreeChannel).Count() > 1)
                {
                    psBlock = true;
                }
                if (QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(pDown, qDown), _quadTreeChannel).Count() > 1)
                {
                    qsBlock = true;
                }

                if (topLimit > 0 && pUp.Y < topLimit)
                {
                    psBlock = true;
                }
                if (bottomLimit > 0 && pDown.Y > bottomLimit)
                {
                    qsBlock = true;
                }

                if (qsBlock && psBlock)
                {
                    finishCondition = true;
                    break;
                }
                if (GetHorizontalCrossSegment(pUp, qUp).Count() > 0)
                {
                    isUpOverlapped = true;
                }
                if (GetHorizontalCrossSegment(pDown, qDown).Count() > 0)
                {
                    isDownOverlapped = true;
                }
                // A side taken by another route is not blocked. The search keeps stepping further
                // out, with no bound from this test.
                if (isUpOverlapped && isDownOverlapped)
                {
                    stepCounter++;
                    continue;
                }

                if (!psBlock && !isUpOverlapped && GetVerticalCrossSegment(qUp, q1).Count() == 0 && GetVerticalCrossSegment(pUp, p1).Count() == 0)
                {
                    psCheck = false;
                }

                if (!qsBlock && !isDownOverlapped && GetVerticalCrossSegment(qDown, p1).Count() == 0 && GetVerticalCrossSegment(pDown, p1).Count() == 0)
                {
                    qsCheck = false;
                }

                if (!isUpOverlapped && (!psCheck || qsBlock))
                {
                    p = pUp;
                    q = qUp;
                    break;
                }
                if (!isDownOverlapped && (!qsCheck || psBlock))
                {
                    p = pDown;
                    q = qDown;
                    break;
                }

                stepCounter++;

            }

            if (!finishCondition)
            {
                result.Add(p1);
                result.Add(p);
                result.Add(q);
                result.Add(q1);
            }
            else
            {
                result.Add(p1);
                result.Add(q1);
            }
            return result;
        }
        private List<Point> FindNonOverlappingVerticalSegment(List<Point> currentPoints, Point startPoint, Point endPoint)
        {
            List<Point> result = new List<Point>();
            Point p = startPoint;
            Point q = endPoint;
            Point p1 = p;
            Point q1 = q;
            int stepCounter = 1; // jump <stepcounter>*<defaultjump>
            int defaultJump = 5;
            bool finishCondition = false;
            while (!finishCondition)
            {
                Boolean isLeftOverlapped = false;
                Boolean isRightOverlapped = false;

                Boolean psBlock = false;
                Boolean qsBlock = false;

                Boolean psCheck = true;
                Boolean qsCheck = true;

                double jumpStep = stepCounter * defaultJump;
                Point pLeft = new Point(p.X - jumpStep, p.Y);
                Point qLeft = new Point(q.X - jumpStep, q.Y);
                Point pRight = new Point(p.X + jumpStep, p.Y);
                Point qRight = new Point(q.X + jumpStep, q.Y);
                // Unlike the horizontal search, any single item in the shifted strip blocks that
                // side here.
                if (QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(pLeft, qLeft), _quadTreeChannel).Count() > 0)
                {
                    psBlock = true;
                }
                if (QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(pRight, qRight), _quadTreeChannel).Count() > 0)
                {
                    qsBlock = true;
                }
                if (qsBlock && psBlock)
                {
                    finishCondition = true;
                    break;
                }
                if (GetVerticalCrossSegment(pLeft, qLeft).Count() > 0)
                {
                    isLeftOverlapped = true;
                }
                if (GetVerticalCrossSegment(pRight, qRight).Count() > 0)
                {
                    isRightOverlapped = true;
                }
                if (isLeftOverlapped && isRightOverlapped)
                {
                    stepCounter++;
                    continue;
                }

                if (!psBlock && !isLeftOverlapped && GetHorizontalCrossSegment(qLeft, q1).Count() == 0 && GetHorizontalCrossSegment(pLeft, p1).Count() == 0)
                {
                    psCheck = false;
                }

                if (!qsBlock && !isRightOverlapped && GetHorizontalCrossSegment(qRight, p1).Count() == 0 && GetHorizontalCrossSegment(pRight, p1).Count() == 0)
                {
                    qsCheck = false;
                }

                if (!isLeftOverlapped && (!psCheck || qsBlock))
                {
                    p = pLeft;
                    q = qLeft;
                    break;
                }
                if (!isRightOverlapped && (!qsCheck || psBlock))
                {
                    p = pRight;
                    q = qRight;
                    break;
                }
                stepCounter++;
            }

            if (!finishCondition)
            {
                result.Add(p1);
                result.Add(p);
                result.Add(q);
                result.Add(q1);
            }
            else
            {
                result.Add(p1);
                result.Add(q1);
            }
            return result;
        }

        /// <summary>
        /// Support to avoid the vertical segment overlapping
        /// </summary>
        /// <param name="listPoints"></param>
        /// <returns></returns>
        private List<Point> AvoidVerticalOverlapping(List<Point> listPoints)
        {
            List<Point> result = new List<Point>();
            for (int i = 0; i < listPoints.Count - 1; i++)
            {
                Point startPoint = listPoints[i];
                Point endPoint = listPoints[i + 1];
                result.Add(startPoint);
                if (IsVerticalSegment(startPoint, endPoint))
                {
                    Dictionary<Point, Point> lessOverlapVerticalSegment = GetLessOverlappedVerticalSegment(startPoint, endPoint);
                    if (lessOverlapVerticalSegment.Count > 0)
                    {
                        List<Point> newLinePoints = FindNewVerticalSegment(listPoints, lessOverlapVerticalSegment, startPoint, endPoint, _findLineHeuristic);

                        // The new points are built in increasing Y. They are reversed for segments
                        // that go upward, so the path keeps its direction.
                        if (startPoint.Y > endPoint.Y)
                        {
                            newLinePoints.Reverse();
                        }
                        result.AddRange(newLinePoints);
                        newLinePoints.Clear();
                    }
                    result.Add(endPoint);
                }
                else
                {
                    result.Add(startPoint);
                    result.Add(endPoint);
                }
            }
            result = ShapeHelper.NormalizePointsCollection2(result);
            return result;
        }

        private List<Point> AvoidHorizontalOverlapping(List<Point> listPoints)
        {
            List<Point> result = new List<Point>();
            for (int i = 0; i < listPoints.Count - 1; i++)
            {
                Point startPoint = listPoints[i];
                Point endPoint = listPoints[i + 1];

                if (IsHorizontalSegment(startPoint, endPoint))
                {
                    result.Add(startPoint);
                    Dictionary<Point, Point> lessOverlapHorizontalSegment = GetOverlappedHorizontalSegment(startPoint, endPoint);
                    if (lessOverlapHorizontalSegment.Count > 0)
                    {
                        Point tmpStartPoint = startPoint;
                        Point tmpEndPoint = endPoint;
                        Point firstStart = startPoint;
                        Point firstEnd = endPoint;
                        List<Point> newLinePoints = new List<Point>();
                        foreach (KeyValuePair<Point, Point> pp in lessOverlapHorizontalSegment)
                        {

                            tmpStartPoint = pp.Key;
                            tmpEndPoint = pp.Value;
                            firstStart = tmpStartPoint;
                            firstEnd = tmpEndPoint;
                            int stepCounter = 1;
                            int defaultJump = 5;
                            bool finishCondition = false;
                            while (!finishCondition)
                            {
                                Boolean isLeftOverlapped = false;
                                Boolean isRightOverlapped = false;
                                Boolean psBlock = false;
                                Boolean qsBlock = false;
                                Boolean psCheck = true;
                                Boolean qsCheck = true;
                                double jumpStep = stepCounter * defaultJump;
                                // The names say left and right, but these offsets are in Y, above
                                // and below the horizontal segment.
                                Point pLeft = new Point(tmpStartPoint.X, tmpStartPoint.Y - jumpStep);
                                Point qLeft = new Point(tmpEndPoint.X, tmpEndPoint.Y - jumpStep);
                                Point pRight = new Point(tmpStartPoint.X, tmpStartPoint.Y + jumpStep);
                                Point qRight = new Point(tmpEndPoint.X, tmpEndPoint.Y + jumpStep);
                                if (QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(pLeft, qLeft), _quadTreeChannel).Count() > 0 ||
                                    !IsInValidHorizontalRegion(listPoints, pLeft, qLeft, firstEnd, i) ||
                                    !QuadTreeHelper.IsInAvailableQuadTreeRegion(pLeft, _quadTreeChannel) ||
                                    !QuadTreeHelper.IsInAvailableQuadTreeRegion(qLeft, _quadTreeChannel))
                                {
                                    psBlock = true;
                                }
                                if (QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(pRight, qRight), _quadTreeChannel).Count() > 0 ||
                                    !IsInValidHorizontalRegion(listPoints, pRight, qRight, firstEnd, i) ||
                                    !QuadTreeHelper.IsInAvailableQuadTreeRegion(pRight, _quadTreeChannel) ||
                                    !QuadTreeHelper.IsInAvailableQuadTreeRegion(qRight, _quadTreeChannel))
                                {
                                    qsBlock = true;
                                }
                                if (qsBlock && psBlock)
                                {
                                    finishCondition = true;
                                    break;
                                }
                                if (GetOverlapedHorizontalLine(pLeft, qLeft).Count() > 0)
                                {
                                    isLeftOverlapped = true;
                                }
                                if (GetOverlapedHorizontalLine(pRight, qRight).Count() > 0)
                                {
                                    isRightOverlapped = true;
                                }
                                if (isLeftOverlapped && isRightOverlapped)
                                {
                                    stepCounter++;
                                    continue;
                                }

                                // Here psCheck becomes true only when the offset is free. The free
                                // side is taken, with the upper side preferred.
                                if (psBlock || isLeftOverlapped || GetVerticalCrossSegment(qLeft, firstEnd).Count() > 0 || GetVerticalCrossSegment(pLeft, firstStart).Count() > 0)
                                {
                                    psCheck = false;
                                }

                                if (qsBlock || isRightOverlapped || GetVerticalCrossSegment(qRight, firstEnd).Count() > 0 || GetVerticalCrossSegment(pRight, firstStart).Count() > 0)
                                {
                                    qsCheck = false;
                                }

                                if (psCheck)
                                {
                                    tmpStartPoint = pLeft;
                                    tmpEndPoint = qLeft;
                                    break;
                                }
                                if (qsCheck)
                                {
                                    tmpStartPoint = pRight;
                                    tmpEndPoint = qRight;
                                    break;
                                }
                                stepCounter++;
                            }

                            newLinePoints.Add(firstStart);
                            newLinePoints.Add(tmpStartPoint);
                            newLinePoints.Add(tmpEndPoint);
                            newLinePoints.Add(firstEnd);
                        }
                        if (startPoint.X > endPoint.X)
                        {
                            newLinePoints.Reverse();
                        }
                        result.AddRange(newLinePoints);
                        newLinePoints.Clear();
                    }
                    result.Add(endPoint);
                }
                else
                {
                    result.Add(startPoint);
                    result.Add(endPoint);
                }
            }
            result = ShapeHelper.NormalizePointsCollection2(result);
            return result;
        }

        private bool IsInValidHorizontalRegion(List<Point> originLinePoints, Point startNewPoint, Point endNewPoint, Point anglePoint, int currentIndex)
        {
            return true;
        }

        private double GetHorizontalBorderLine(List<Point> linePoints, int currentIndex, int originIndex = 0)
        {
            if (currentIndex == originIndex && originIndex >= 0 && linePoints.Count > 1)
            {
                return linePoints[originIndex].Y;
            }
            return -1;
        }

        /// <summary>
        /// Vertical overlaps are handled before horizontal ones. The horizontal pass sees the
        /// points the vertical pass created.
        /// </summary>
        private List<Point> AvoidOverlapping(List<Point> listPoints)
        {
            listPoints = ShapeHelper.NormalizePointsCollection2(listPoints);
            List<Point> result = AvoidVerticalOverlapping(listPoints);
            result = AvoidHorizontalOverlapping(result);
            return result;
        }

        private List<Segment> GetRawOverlappedVerticalSegment(Point startPoint, Point endPoint)
        {
            Rect lineRect = new Rect(startPoint, endPoint);
            List<Segment> result = _quadTreeRoute.GetNodesInside(lineRect).ToList();
            result = GetVerticalSegments(result);
            return result;
        }

        private List<Segment> GetVerticalCrossSegment(Point startPoint, Point endPoint)
        {
            Rect lineRect = new Rect(startPoint, endPoint);
            // The query box is trimmed one unit at each end. Segments that only touch at an
            // endpoint, such as a shared corner, do not count as crossing.
            lineRect = new Rect(lineRect.X, lineRect.Y + 1, lineRect.Width, lineRect.Height > 2 ? lineRect.Height - 2 : 0);
            List<Segment> result = _quadTreeRoute.GetNodesInside(lineRect).ToList();
            result = GetVerticalSegments(result);
            return result;
        }

        private List<Segment> GetExactVerticalOverlapSegment(Point startPoint, Point endPoint)
        {
            List<Segment> exactVerticalSegments = GetVerticalCrossSegment(startPoint, endPoint);

            Rect lineRect = new Rect(startPoint, endPoint);
            List<Segment> resultPair = new List<Segment>();
            foreach (Segment s in exactVerticalSegments)
            {
                Rect intersectRect = new Rect(s.StartPoint, s.EndPoint);
                intersectRect.Intersect(lineRect);
                var exactRect = new Segment(intersectRect.TopLeft, intersectRect.BottomRight);
                resultPair.Add(exactRect);
            }
            return resultPair;
        }

        private List<Segment> GetExactHorizontalSegment(Point startPoint, Point endPoint)
        {
            List<Segment> exactVerticalSegments = GetHorizontalCrossSegment(startPoint, endPoint);

            Rect lineRect = new Rect(startPoint, endPoint);
            List<Segment> resultPair = new List<Segment>();
            foreach (Segment s in exactVerticalSegments)
            {
                Rect intersectRect = new Rect(s.StartPoint, s.EndPoint);
                intersectRect.Intersect(lineRect);
                Segment exactRect = new Segment(intersectRect.TopLeft, intersectRect.BottomRight);
                resultPair.Add(exactRect);
            }
            return resultPair;
        }

        private Dictionary<Point, Point> GetLessOverlappedVerticalSegment(Point startPoint, Point endPoint)
        {
            List<Segment> exactRect = GetExactVerticalOverlapSegment(startPoint, endPoint);
            return SimplifyOverlappedVerticalSegment(exactRect);
        }

        private Dictionary<Point, Point> GetLessOverlappedHorizontalSegment(Point startPoint, Point endPoint)
        {
            List<Segment> exactRect = GetExactHorizontalSegment(startPoint, endPoint);
            return SimplifyOverlappedHorizontalSegment(exactRect);
        }

        private List<Segment> GetVerticalSegments(IEnumerable<Segment> source)
        {
            List<Segment> re = new List<Segment>();

            foreach (Segment s in source)
            {
                if (s.IsVerticalSegment)
                    re.Add(s);
            }
            return re;
        }

        /// <summary>
        /// Sorts the overlapping segments top to bottom and merges neighbours that overlap. A
        /// merged span is widened by 5 at each end where it stays inside the first span. The result
        /// maps each start point to its end point.
        /// </summary>
        private Dictionary<Point, Point> SimplifyOverlappedVerticalSegment(IEnumerable<Segment> segmentDic)
        {
            Dictionary<Point, Point> resultDic = new Dictionary<Point, Point>();
            if (segmentDic.Count() > 0)
            {
                var orderedTuples = segmentDic.OrderBy(s => s.Bounds.Y).ThenBy(s => s.Bounds.X).ToList();
                resultDic.Add(orderedTuples.First().StartPoint, orderedTuples.First().EndPoint);
                for (int index = 1; index < orderedTuples.Count(); index++)
                {
                    KeyValuePair<Point, Point> lastItsPair = resultDic.Last();
                    Segment currentTuple = orderedTuples.ElementAt(index);
                    var inPoint1 = lastItsPair.Key;
                    var outPoint1 = lastItsPair.Value;
                    var inPoint2 = currentTuple.StartPoint;
                    var outPoint2 = currentTuple.EndPoint;
                    var newTuple = VerticalCombination(inPoint1, outPoint1, inPoint2, outPoint2);

                    if (newTuple.Count == 2)
                    {
                        resultDic.Remove(lastItsPair.Key);
                        resultDic.Add(newTuple.First(), newTuple.Last());
                    }
                    else
                    {
                        if (!resultDic.ContainsKey(currentTuple.StartPoint))
                        {
                            resultDic.Add(currentTuple.StartPoint, currentTuple.EndPoint);
                        }
                    }
                }
            }
            return resultDic;
        }

        private List<Point> VerticalCombination(Point startP1, Point endP1, Point startP2, Point endP2)
        {
            List<Point> result = new List<Point>();
            var middleValue = startP1.X;
            if (startP1 != endP1 && startP2 != endP2)
            {
                var edgeCheck1 = (startP1.Y < endP1.Y) ? startP1.Y : endP1.Y;
                var edgeCheck2 = (endP1.Y > startP1.Y) ? endP1.Y : startP1.Y;
                var edgeCheck3 = (startP2.Y < endP2.Y) ? startP2.Y : endP2.Y;
                var edgeCheck4 = (endP2.Y > startP2.Y) ? endP2.Y : startP2.Y;
                if (edgeCheck1 <= edgeCheck4 && edgeCheck2 >= edgeCheck3)
                {
                    var y1 = (edgeCheck1 < edgeCheck3) ? edgeCheck1 : edgeCheck3;
                    var y2 = (edgeCheck2 > edgeCheck4) ? edgeCheck2 : edgeCheck4;
                    if (y1 != y2)
                    {
                        // The spread by 5 only applies when it stays within the earlier span, so a
                        // merge never reaches past the range being merged into.
                        y1 = y1 - 5 >= edgeCheck1 ? y1 - 5 : y1;
                        y2 = y2 + 5 <= edgeCheck2 ? y2 + 5 : y2;
                        result.Add(new Point(middleValue, y1));
                        result.Add(new Point(middleValue, y2));
                    }
                }
            }
            return result;
        }

        private List<Point> VerticalIntersection(Point startP1, Point endP1, Point startP2, Point endP2)
        {
            List<Point> result = new List<Point>();
            var middleValue = startP1.X;
            if (startP1 != endP1 && startP2 != endP2)
            {
                var edgeCheck1 = (startP1.Y < endP1.Y) ? startP1.Y : endP1.Y;
                var edgeCheck2 = (endP1.Y > startP1.Y) ? endP1.Y : startP1.Y;
                var edgeCheck3 = (startP2.Y < endP2.Y) ? startP2.Y : endP2.Y;
                var edgeCheck4 = (endP2.Y > startP2.Y) ? endP2.Y : startP2.Y;
                if (edgeCheck1 <= edgeCheck4 && edgeCheck2 >= edgeCheck3)
                {
                    var y1 = (edgeCheck1 > edgeCheck3) ? edgeCheck1 : edgeCheck3;
                    var y2 = (edgeCheck2 < edgeCheck4) ? edgeCheck2 : edgeCheck4;
                    if (y1 != y2)
                    {
                        y1 = y1 - 5 >= edgeCheck1 ? y1 - 5 : y1;
                        y2 = y2 + 5 <= edgeCheck2 ? y2 + 5 : y2;
                        result.Add(new Point(middleValue, y1));
                        result.Add(new Point(middleValue, y2));
                    }
                }
            }
            return result;
        }

        private List<Segment> GetHorizontalCrossSegment(Point startPoint, Point endPoint)
        {
            Rect lineRect = new Rect(startPoint, endPoint);
            lineRect = new Rect(lineRect.X + 1, lineRect.Y, lineRect.Width > 2 ? lineRect.Width - 2 : 0, lineRect.Height);
            List<Segment> result = _quadTreeRoute.GetNodesInside(lineRect).ToList();
            result = GetHorizontalSegment(result);
            return result;
        }

        private List<Segment> GetOverlapedHorizontalLine(Point startPoint, Point endPoint)
        {
            Rect lineRect = new Rect(startPoint, endPoint);
            List<Segment> result = _quadTreeRoute.GetNodesInside(lineRect).ToList();
            result = GetHorizontalSegment(result);
            return result;
        }

        private List<Segment> GetHorizontalSegment(IEnumerable<Segment> source)
        {
            List<Segment> re = new List<Segment>();

            foreach (Segment s in source)
            {
                if (s.IsHorizontalSegment)
                    re.Add(s);
            }
            return re;
        }

        private Dictionary<Point, Point> GetOverlappedHorizontalSegment(Point startPoint, Point endPoint)
        {
            var overlappedSegment = new Dictionary<Point, Point>();
            List<Segment> result = GetOverlapedHorizontalLine(startPoint, endPoint);
            if (result.Count > 0)
            {
                overlappedSegment = SimplifyOverlappedHorizontalSegment(result);
            }
            overlappedSegment = RemoveRedundantSegment(overlappedSegment, startPoint, endPoint);
            return overlappedSegment;
        }

        /// <summary>
        /// Remove the overlapped segments that only touch the given segment at one of its ends.
        /// </summary>
        /// <param name="overlappedSegment"></param>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <returns></returns>
        private Dictionary<Point, Point> RemoveRedundantSegment(Dictionary<Point, Point> overlappedSegment, Point startPoint, Point endPoint)
        {
            Segment verticalSegment = new Segment(startPoint, endPoint);
            var newDic = new Dictionary<Point, Point>(overlappedSegment);
            foreach (KeyValuePair<Point, Point> kp in overlappedSegment)
            {
                Segment tempSeg = new Segment(kp.Key, kp.Value);

                if (tempSeg.StartPoint == verticalSegment.EndPoint)
                {
                    if (ShapeHelper.IsBetweenTwoPoint(verticalSegment.StartPoint, tempSeg.EndPoint, tempSeg.StartPoint))
                    {
                        if (tempSeg.IsReverseSegment)
                            newDic.Remove(tempSeg.EndPoint);
                        else
                            newDic.Remove(tempSeg.StartPoint);
                    }
                }
                else if (tempSeg.EndPoint == verticalSegment.StartPoint)
                {
                    if (ShapeHelper.IsBetweenTwoPoint(verticalSegment.EndPoint, tempSeg.StartPoint, tempSeg.EndPoint))
                    {
                        if (tempSeg.IsReverseSegment)
                            newDic.Remove(tempSeg.EndPoint);
                        else
                            newDic.Remove(tempSeg.StartPoint);
                    }

                }
            }
            return newDic;
        }



        private void CombineHorizontalSegment(Dictionary<Point, Point> currentDic, List<Point> tobeCombined)
        {
            if (tobeCombined.Count == 2)
            {
                Point startPoint = tobeCombined.First();
                Point endPoint = tobeCombined.Last();
                if (currentDic.ContainsKey(startPoint))
                {
                    if (currentDic[startPoint].X < endPoint.X)
                    {
                        currentDic[startPoint] = endPoint;
                        return;
                    }
                }
                else
                {
                    currentDic.Add(startPoint, endPoint);
                }
            }
        }

        private bool SimplifyOverlappedHorizontalSegment(IEnumerable<Segment> segmentDic, out List<Segment> simplifySegments)
        {
            bool changed = false;
            simplifySegments = new List<Segment>();
            if (segmentDic.Count() > 0)
            {
                var orderedTuple = segmentDic
                     .OrderBy(pair => pair.Bounds.X).Select(pair => pair);
                simplifySegments.Add(new Segment(orderedTuple.First().StartPoint, orderedTuple.First().EndPoint));
                for (int index = 1; index < orderedTuple.Count(); index++)
                {
                    Segment lastItsPair = simplifySegments.Last();
                    Segment currentTuple = orderedTuple.ElementAt(index);
                    var inPoint1 = lastItsPair.StartPoint;
                    var outPoint1 = lastItsPair.EndPoint;
                    var inPoint2 = currentTuple.StartPoint;
                    var outPoint2 = currentTuple.EndPoint;
                    var newTuple = HorizontalCombination(inPoint1, outPoint1, inPoint2, outPoint2);
                    if (newTuple.Count == 2)
                    {
                        simplifySegments.Remove(lastItsPair);
                        simplifySegments.Add(new Segment(newTuple.First(), newTuple.Last()));
                        changed = true;
                    }
                    else
                    {
                        simplifySegments.Add(currentTuple);
                    }
                }
            }
            return changed;
        }

        /// <summary>
        /// Repeats the pairwise merge until a pass changes nothing, so chains like A, B and C that
        /// only link through B end up as one span.
        /// </summary>
        private Dictionary<Point, Point> SimplifyOverlappedHorizontalSegment(IEnumerable<Segment> segmentDic)
        {
            Dictionary<Point, Point> resultDic = new Dictionary<Point, Point>();
            List<Segment> simpliked = new List<Segment>();
            bool continueBool = SimplifyOverlappedHorizontalSegment(segmentDic, out simpliked);
            while (continueBool)
            {
                continueBool = SimplifyOverlappedHorizontalSegment(simpliked, out simpliked);
            }
            foreach (Segment s in simpliked)
            {
                if (!resultDic.ContainsKey(s.StartPoint))
                    resultDic.Add(s.StartPoint, s.EndPoint);
            }
            return resultDic;

        }

        private List<Point> HorizontalCombination(Point startP1, Point endP1, Point startP2, Point endP2)
        {
            List<Point> result = new List<Point>();
            var middleValue = startP1.Y;

            if (startP1 != endP1 && startP2 != endP2)
            {
                var edgeCheck1 = (startP1.X < endP1.X) ? startP1.X : endP1.X;
                var edgeCheck2 = (endP1.X > startP1.X) ? endP1.X : startP1.X;
                var edgeCheck3 = (startP2.X < endP2.X) ? startP2.X : endP2.X;
                var edgeCheck4 = (endP2.X > startP2.X) ? endP2.X : startP2.X;
                // Horizontal spans within 5 units of each other are merged even when they do not
                // touch. For example, 0 to 10 and 14 to 20 merge.
                if ((edgeCheck1 - edgeCheck4) <= 5 && (edgeCheck3 - edgeCheck2) <= 5)
                {
                    var x1 = (edgeCheck1 < edgeCheck3) ? edgeCheck1 : edgeCheck3;
                    var x2 = (edgeCheck2 > edgeCheck4) ? edgeCheck2 : edgeCheck4;
                    if (x1 != x2)
                    {
                        x1 = x1 - 5 >= edgeCheck1 ? x1 - 5 : x1;
                        x2 = x2 + 5 <= edgeCheck2 ? x2 + 5 : x2;
                        result.Add(new Point(x1, middleValue));
                        result.Add(new Point(x2, middleValue));
                    }
                }
            }
            return result;
        }

        private List<Point> HorizontalIntersection(Point startP1, Point endP1, Point startP2, Point endP2)
        {
            List<Point> result = new List<Point>();
            var middleValue = startP1.Y;

            if (startP1 != endP1 && startP2 != endP2)
            {
                var edgeCheck1 = (startP1.X < endP1.X) ? startP1.X : endP1.X;
                var edgeCheck2 = (endP1.X > startP1.X) ? endP1.X : startP1.X;
                var edgeCheck3 = (startP2.X < endP2.X) ? startP2.X : endP2.X;
                var edgeCheck4 = (endP2.X > startP2.X) ? endP2.X : startP2.X;
                if (edgeCheck1 <= edgeCheck4 && edgeCheck2 >= edgeCheck3)
                {
                    var x1 = (edgeCheck1 > edgeCheck3) ? edgeCheck1 : edgeCheck3;
                    var x2 = (edgeCheck2 < edgeCheck4) ? edgeCheck2 : edgeCheck4;
                    if (x1 != x2)
                    {
                        x1 = x1 - 5 >= edgeCheck1 ? x1 - 5 : x1;
                        x2 = x2 + 5 <= edgeCheck2 ? x2 + 5 : x2;
                        result.Add(new Point(x1, middleValue));
                        result.Add(new Point(x2, middleValue));
                    }
                }
            }
            return result;
        }

        private bool IsHorizontalSegment(Point startPoint, Point endPoint)
        {
            if (startPoint.Y == endPoint.Y && startPoint.X != endPoint.X)
            {
                return true;
            }
            return false;
        }

        private bool IsVerticalSegment(Point startPoint, Point endPoint)
        {
            if (startPoint.X == endPoint.X && startPoint.Y != endPoint.Y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keep only the highest and lowest point of each vertical group of points.
        /// </summary>
        /// <param name="listPoints"></param>
        /// <returns></returns>
        private List<Point> OptimizeListPoints(List<Point> listPoints)
        {
            List<Point> re = new List<Point>();
            // Groups points by X and keeps only the lowest and highest Y of each column.
            foreach (KeyValuePair<double, List<Point>> kp in listPoints.GroupBy(n => n.X).ToDictionary(g => g.Key, g => g.ToList()))
            {
                List<Point> line = kp.Value.OrderByDescending(n => n.Y).ToList();
                Point staticFirstPoint = line.First();
                Point staticLastPoint = line.Last();
                if (!re.Contains(staticFirstPoint))
                {
                    re.Add(staticFirstPoint);
                }

                if (!re.Contains(staticLastPoint))
                {
                    re.Add(staticLastPoint);
                }
            }
            return re;
        }

        /// <summary>
        /// The merge route runs from the merge point to sideMargin right of the target connector,
        /// and then to the connector itself. When the route has a bend, the merge point moves onto
        /// the first leg, clamped to the source rows. A leading vertical leg is dropped, since the
        /// moved merge point already lies on it.
        /// </summary>
        private void FindMergeRoute(Rect boundary, IFlowItemVM target, Point outputConnector, Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources, out Point mergePoint, out List<Point> mergeRoute)
        {
            mergePoint = GetMergePoint(boundary, target.Bounds);
            Point temp = new Point(outputConnector.X + sideMargin, outputConnector.Y);
            List<Point> path = FindRoute(boundary, new Rect(temp, temp), mergePoint, temp);
            mergeRoute = new List<Point>();
            mergeRoute.AddRange(path);
            mergeRoute.Add(outputConnector);
            if (mergeRoute.Count() > 2)
            {
                mergePoint = GetMergePoint(mergePoint, mergeRoute[0], mergeRoute[1], boundary, target.Bounds);
                if (mergeRoute[0].X == mergeRoute[1].X)
                {
                    mergeRoute.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Clamps the merge point between channelHalfHeight inside the top and bottom of the source
        /// box. The first route point is used unless it is within range and the first leg is
        /// vertical; then the second point is used.
        /// </summary>
        private Point GetMergePoint(Point currentPoint, Point requestedPoint1, Point requestedPoint2, Rect source, Rect target)
        {
            double sourceItemsTop = source.Y + channelHalfHeight;
            double sourceItemsBottom = source.Bottom - channelHalfHeight;
            Point mergePoint = currentPoint;
            if (requestedPoint1.Y < sourceItemsTop)
            {
                mergePoint.Y = sourceItemsTop;
                mergePoint.X = requestedPoint1.X;
            }
            else if (requestedPoint1.Y > sourceItemsBottom)
            {
                mergePoint.Y = sourceItemsBottom;
                mergePoint.X = requestedPoint1.X;
            }
            else if (requestedPoint1.X == requestedPoint2.X)
            {
                if (requestedPoint2.Y < sourceItemsTop)
                {
                    mergePoint.Y = sourceItemsTop;
                    mergePoint.X = requestedPoint2.X;
                }
                else if (requestedPoint2.Y > sourceItemsBottom)
                {
                    mergePoint.Y = sourceItemsBottom;
                    mergePoint.X = requestedPoint2.X;
                }
                else
                {
                    mergePoint = requestedPoint2;
                }
            }
            else
            {
                mergePoint = requestedPoint1;
            }
            return mergePoint;
        }

        /// <summary>
        /// If the target's right side, within 20 above and below its top, touches the boundary, the
        /// merge point is halfway across the gap at the target's mid-height. Otherwise it sits
        /// sideMargin left of the boundary, at the target's row clamped into the boundary rows. It
        /// moves to just inside the target's margin when it would fall within sideMargin of the
        /// target.
        /// </summary>
        private Point GetMergePoint(Rect boundary, Rect target)
        {
            Rect targetExpand = new Rect(target.Right, target.Top - 20, 20, 40);
            if (targetExpand.IntersectsWith(boundary))
            {
                return new Point(target.Right + (boundary.Left - target.Right) / 2, target.Top + target.Height / 2);
            }
            double mergeX = boundary.Left - sideMargin;
            double topLimit = boundary.Top + channelHalfHeight;
            double botLimit = boundary.Bottom - channelHalfHeight;
            // For example, a target at Y=100 gives a row of 120. With a boundary from 0 to 90, the
            // allowed range is 20 to 70, so the row is clamped to 70.
            double mergeY = ((target.Y + channelHalfHeight) < topLimit) ? topLimit : (target.Y + channelHalfHeight) > botLimit ? botLimit : target.Y + channelHalfHeight;

            Rect mergePointRect = new Rect(mergeX, mergeY, 3, 3);
            Rect targetRect = new Rect(target.X - sideMargin, target.Y - sideMargin,
                                    target.Width + 2 * sideMargin, target.Height + 2 * sideMargin);
            if (targetRect.IntersectsWith(mergePointRect))
            {
                mergeX = target.X - sideMargin / 2;
                mergeY = target.Y + channelHalfHeight;
            }
            return new Point(mergeX, mergeY);
        }

        private bool IsLeft(Rect itemBound, Point node)
        {
            return !IsRight(itemBound, node);
        }

        /// <summary>
        /// A box touching the X of the node counts as right.
        /// </summary>
        private bool IsRight(Rect itemBound, Point node)
        {
            if (itemBound.Left >= node.X)
            {
                return true;
            }
            return false;
        }

        private void ResetLoopCondition()
        {
            _lock = false;
            _close = new Dictionary<Rect, Dictionary<Rect, int>>();
        }

        private ICollection<Rect> SortPositionRect(Point inputConnector, Point outputConnector, ICollection<Rect> values)
        {
            bool isVertical = inputConnector.X == outputConnector.X;
            bool isTopToBottom = !(inputConnector.Y == outputConnector.Y);
            bool isLeftToRight = (inputConnector.X <= outputConnector.X);
            var resultRect = new List<Rect>(values);
            // The comparison truncates the difference toward negative infinity. Rectangles less
            // than one unit apart may compare as unequal in one direction and equal in the other.
            // List.Sort does not keep the original order of equal items.
            resultRect.Sort(delegate(Rect rect1, Rect rect2)
            {
                if (isVertical)
                {
                    return (int)Math.Floor(isTopToBottom ? rect1.Top - rect2.Top : rect2.Top - rect1.Top);
                }
                else
                {
                    return (int)Math.Floor(isLeftToRight ? rect1.Left - rect2.Left : rect2.Left - rect1.Left);
                }
            }
            );
            return resultRect;
        }

        private ICollection<Rect> SimplifyItems(List<Rect> items)
        {
            List<Rect> expandedItems = ExtendIntersectedBoundaries(items);
            return Simplify(expandedItems);
        }

        private List<Rect> ExtendIntersectedBoundaries(List<Rect> items)
        {
            List<Rect> resultRect = new List<Rect>();
            foreach (Rect item in items)
            {
                resultRect.Add(ExtendIntersectedBoundary(item));
            }
            return resultRect;
        }

        private Rect ExtendIntersectedBoundary(Rect item)
        {
            return item;
        }

        /// <summary>
        /// Groups rectangles whose sideMargin-expanded bounds touch, including indirectly through
        /// neighbours, and replaces each group with its unexpanded bounding box.
        /// </summary>
        private ICollection<Rect> Simplify(List<Rect> items)
        {
            ICollection<Rect> resultRect = new List<Rect>();
            if (items.Count > 0)
            {
                bool[] checkedItems = new bool[items.Count];
                List<List<Rect>> groupItems = new List<List<Rect>>();
                for (int index = 0; index < items.Count; index++)
                {
                    if (checkedItems[index])
                    {
                        continue;
                    }
                    Rect currentRect
                         = new Rect(new Point(items[index].TopLeft.X - sideMargin, items[index].TopLeft.Y - sideMargin),
                                        new Point(items[index].BottomRight.X + sideMargin, items[index].BottomRight.Y + sideMargin));
                    checkedItems[index] = true;
                    List<Rect> temp = FindNeighbour(items, currentRect, checkedItems);
                    temp.Add(items[index]);
                    groupItems.Add(temp);
                }
                foreach (List<Rect> g in groupItems)
                {
                    if (g.Count == 1)
                    {
                        resultRect.Add(g.First());
                    }
                    else
                    {
                        Rect tempItem = g.First();
                        double topLeftX = tempItem.TopLeft.X;
                        double topLeftY = tempItem.TopLeft.Y;
                        double bottomRightX = tempItem.BottomRight.X;
                        double bottomRightY = tempItem.BottomRight.Y;
                        for (Int32 i = 1; i < g.Count; i++)
                        {
                            if (topLeftX > g[i].TopLeft.X)
                            {
                                topLeftX = g[i].TopLeft.X;
                            }
                            if (topLeftY > g[i].TopLeft.Y)
                            {
                                topLeftY = g[i].TopLeft.Y;
                            }
                            if (bottomRightX < g[i].BottomRight.X)
                            {
                                bottomRightX = g[i].BottomRight.X;
                            }
                            if (bottomRightY < g[i].BottomRight.Y)
                            {
                                bottomRightY = g[i].BottomRight.Y;
                            }
                        }
                        resultRect.Add(new Rect(new Point(topLeftX, topLeftY), new Point(bottomRightX, bottomRightY)));
                    }
                }
            }
            return resultRect;
        }

        /// <summary>
        /// Get summary rect of the items around the given rect
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        private Rect GetSumaryRegion(Rect rect)
        {
            Rect result = Rect.Empty;
            var pointViewPort = rect;
            List<Rect> ilineAvoiding = GetItemsInViewPort(pointViewPort);
            ICollection<Rect> colectionResult = SimplifyItems(ilineAvoiding);
            result = SumarizeRect(colectionResult);
            result.Union(rect);
            return result;
        }

        private Rect SumarizeRect(ICollection<Rect> collection)
        {
            Rect result = Rect.Empty;
            foreach (Rect r in collection)
            {
                result.Union(r);
            }
            return result;
        }

        /// <summary>
        /// Recursion follows chains of neighbours. Each item is marked as checked when first
        /// reached, so no item joins two groups.
        /// </summary>
        private List<Rect> FindNeighbour(List<Rect> items, Rect currentRect, bool[] checkedItems)
        {
            List<Rect> re = new List<Rect>();
            for (int i = 0; i < items.Count; i++)
            {
                if (checkedItems[i])
                {
                    continue;
                }
                Rect rect = new Rect(new Point(items[i].TopLeft.X - sideMargin, items[i].TopLeft.Y - sideMargin),
                                        new Point(items[i].BottomRight.X + sideMargin, items[i].BottomRight.Y + sideMargin));
                if (rect.IntersectsWith(currentRect))
                {
                    re.Add(items[i]);
                    checkedItems[i] = true;
                    re.AddRange(FindNeighbour(items, rect, checkedItems));
                }
            }
            return re;
        }

        private long GetCurrentMillisecond()
        {
            return (long)(DateTime.Now - DateTime.MinValue).TotalMilliseconds;
        }

        /// <summary>
        /// Intersects the edge from startPoint to endPoint with the route line a*x + b*y = c, where
        /// a, b and c come from the caller. It solves the two line equations by Cramer's rule. It
        /// returns null when the lines are parallel (determinant p4 is zero) or when the crossing
        /// falls outside the edge's box. The route line itself is not clipped here; only the edge
        /// is.
        /// </summary>
        private Point? FindCrossPoint(Point startPoint, Point endPoint, Point startPoint2, Point endPoint2, Double aRoute, Double bRoute, Double cRoute)
        {
            double p1, p2, p3, p4;
            p1 = endPoint.Y - startPoint.Y;
            p2 = startPoint.X - endPoint.X;
            p3 = p1 * startPoint.X + p2 * startPoint.Y;
            // p4 is the determinant of the two line equations. For example, a horizontal edge (p1
            // = 0) and a vertical route (bRoute = 0) give p4 = -aRoute * p2, which is nonzero, so
            // a crossing exists.
            p4 = p1 * bRoute - aRoute * p2;
            if (p4 == 0)
            {
                return null;
            }
            double x = (p3 * bRoute - p2 * cRoute) / p4;
            double y = (p1 * cRoute - p3 * aRoute) / p4;
            // The crossing must lie between the edge endpoints on both axes. The comparisons are
            // inclusive, so a route that just touches a corner still counts as hitting that edge.
            if (startPoint.X < endPoint.X)
            {
                if (x < startPoint.X || x > endPoint.X)
                {
                    return null;
                }
            }
            else
            {
                if (x < endPoint.X || x > startPoint.X)
                {
                    return null;
                }
            }
            if (startPoint.Y < endPoint.Y)
            {
                if (y < startPoint.Y || y > endPoint.Y)
                {
                    return null;
                }
            }
            else
            {
                if (y < endPoint.Y || y > startPoint.Y)
                {
                    return null;
                }
            }
            return new Point(x, y);
        }

        #region Get Items
        /// <summary>
        /// Get all items intersect with point view port
        /// </summary>
        /// <param name="pointViewPort"></param>
        /// <returns></returns>
        private List<Rect> GetItemsInViewPort(Rect pointViewPort)
        {
            // For a wide and tall viewport, 6 units are trimmed from each side horizontally, so
            // the boxes at the two ends are not returned as obstacles. The width never drops below
            // 3.
            if (pointViewPort.Height > 6 && pointViewPort.Width > 6)
            {
                pointViewPort = new Rect(pointViewPort.X + 6, pointViewPort.Y,
                     pointViewPort.Width - 12 > 0 ? pointViewPort.Width - 12 : 3, pointViewPort.Height);
            }
            return QuadTreeHelper.GetListItemsInsideViewPort(pointViewPort, _quadTreeChannel);
        }

        /// <summary>
        /// Point View Port is a Rectangle between 2 Points 
        /// </summary>
        /// <param name="inputConnector"></param>
        /// <param name="outputConnector"></param>
        /// <returns></returns>
        private Rect GetPointViewPort(Point inputConnector, Point outputConnector)
        {
            // This is the axis-aligned box spanned by the two points. It has zero width or height
            // when they share a coordinate.
            Rect result;
            result = new Rect();
            if (inputConnector.X < outputConnector.X)
            {
                result.X = inputConnector.X;
            }
            else
            {
                result.X = outputConnector.X;
            }
            if (inputConnector.Y < outputConnector.Y)
            {
                result.Y = inputConnector.Y;
            }
            else
            {
                result.Y = outputConnector.Y;
            }
            result.Width = Math.Abs(outputConnector.X - inputConnector.X);
            result.Height = Math.Abs(outputConnector.Y - inputConnector.Y);
            return result;
        }
        #endregion


    }
}
