/*
 * Computes polyline routes from one or more source flow items to a single target connector.
 * FindRoutes either joins each source connector straight to the target or, through MergeRoutes,
 * builds quad trees of channel items and route segments, decides per source and target whether
 * connectors fan out, splits the sources by which side of the target they lie on, and hands each
 * group to a directional routing pass. The three blacklists are copied into _blackList, used as
 * working state while routing, and written back into the caller's dictionaries at the end.
 * FindRoute, FindRouteForTarget and FindRoutePoints build the point list for a single connection,
 * detouring around rectangles taken from the channel quad tree.
 */
using BelveZa.Container;
using BelveZa.ChannelViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.Utility;
using System.Collections;
using BelveZa.Manager.Route.RouteAlgorithm.Enumeration;

namespace BelveZa.Manager.Route.RouteAlgorithm.Finder
{
    internal partial class OneToManySimpleRouteHelper
    {
        /// <summary>
        /// Builds a path from input to output that steps around each obstacle rectangle crossed by
        /// the straight line from the last accepted point to output. The path starts at input and
        /// ends at output. Detour points sit sideMargin outside a corner, or alternativeDistance to
        /// the left for the elbow variants. Rectangles where the edge tests give no matching pair
        /// of crossed edges add no points.
        /// </summary>
        private List<Point> FindRoutePoints(Rect source, Rect target, Point input, Point output)
        {
            // When the loop check fails, the route is a plain horizontal-then-vertical L. For
            // example, input (0,0) and output (100,40) give (0,0), (100,0), (100,40).
            if (CheckLoopCondition(source, target, input, output) == false)
                return new List<Point> { input, new Point(output.X, input.Y), output };

            List<Point> result = new List<Point>();
            try
            {
                // The viewport spans input and output, so only channel items between the two
                // connectors are treated as obstacles.
                var viewPort = GetPointViewPort(input, output);

                var itemsInViewPort = GetItemsInViewPort(viewPort);

                result.Add(input);
                // With nothing in the way, the result is just the two connectors.
                if (itemsInViewPort.Count == 0)
                {
                    result.Add(output);
                }
                else
                {
                    // Obstacles are ordered by position relative to input and output before
                    // merging, so the loop below meets them in the order the path reaches them.
                    var sortPositionedRectangles = SortPositionRect(input, output, itemsInViewPort);
                    var simplifyRectangles = SimplifyItems(new List<Rect>(sortPositionedRectangles));

                    for (int i = 0; i < simplifyRectangles.Count; i++)
                    {
                        var currentRect = simplifyRectangles.ElementAt(i);

                        // Rect is a struct, so the union only widens this local copy with every
                        // channel item it overlaps. The widened rect drives the edge tests and the
                        // FindBestRoute call below. The list entry is left unchanged, so the next
                        // iteration's lastResolvedRect is the unwidened one.
                        foreach (var nextRect in QuadTreeHelper.GetListItemsInsideViewPort(currentRect, _quadTreeChannel))
                        {
                            currentRect.Union(nextRect);
                        }


                        // Each rectangle is tested against the line from the latest path point,
                        // not from input, so earlier detours shift the test line.
                        var previousPoint = result.Last();

                        // A, B and C give the line through previousPoint and output in the form Ax
                        // + By = C. For example, previous (0,0) and output (10,5) give A=5, B=-10,
                        // C=0, that is, y = x/2.
                        var A = output.Y - previousPoint.Y;
                        var B = previousPoint.X - output.X;
                        var C = A * previousPoint.X + B * previousPoint.Y;

                        // Each call tests one edge, in clockwise order: top, right, bottom, left.
                        // A non-null result is the crossing point on that edge. The variable names
                        // refer to each edge's starting corner, so topRightIsValid means the right
                        // edge.
                        var topLeftIsValid = FindCrossPoint(currentRect.TopLeft, currentRect.TopRight, previousPoint, output, A, B, C);
                        var topRightIsValid = FindCrossPoint(currentRect.TopRight, currentRect.BottomRight, previousPoint, output, A, B, C);
                        var bottomRightIsValid = FindCrossPoint(currentRect.BottomRight, currentRect.BottomLeft, previousPoint, output, A, B, C);
                        var bottomLeftIsValid = FindCrossPoint(currentRect.BottomLeft, currentRect.TopLeft, previousPoint, output, A, B, C);


                        List<Point> collisionAvoidingPoints = new List<Point>();

                        // Top edge crossed. The second crossed edge decides which corner or side
                        // to go around.
                        if (topLeftIsValid != null)
                        {
                            // Line enters through the top and leaves through the right, so one
                            // point just outside the top-right corner clears it.
                            if (topRightIsValid != null)
                            {
                                collisionAvoidingPoints.Add(new Point(currentRect.TopRight.X + sideMargin, currentRect.TopRight.Y - sideMargin));
                            }
                            else if (bottomLeftIsValid != null)
                            {   // Counter Clockwise step when we move top_left -> bottom_left

                                // The elbow sits alternativeDistance left of the rect instead of
                                // sideMargin. It is only used when the rect overlaps the source
                                // item and the small spot around the elbow holds no channel nodes.
                                var topLeftElbow = new Point(currentRect.Left - alternativeDistance, currentRect.Top - sideMargin);

                                // A 3x3 probe starting one unit above and left of the elbow checks
                                // whether the elbow point lands on a channel item.
                                Rect testingRect0 = new Rect(topLeftElbow.X - 1, topLeftElbow.Y - 1, 3, 3);
                                int lastBubleItemCount0 = _quadTreeChannel.GetNodesInside(testingRect0).Count();

                                if (lastBubleItemCount0 == 0 && currentRect.IntersectsWith(source))
                                {
                                    collisionAvoidingPoints.Add(topLeftElbow);
                                }
                                else
                                {
                                    collisionAvoidingPoints.Add(new Point(currentRect.TopLeft.X - sideMargin, currentRect.TopLeft.Y - sideMargin));
                                }
                            }
                            else if (bottomRightIsValid != null)
                            {
                                // Top and bottom both crossed means the line passes vertically
                                // through the rect. Equal X crossings mean an exactly vertical
                                // line, so the code must choose a side. Otherwise the slant picks
                                // the right-hand corner.
                                if (topLeftIsValid.Value.X == bottomRightIsValid.Value.X)
                                {
                                    // Goes around the left when the crossing is nearer the left
                                    // edge, or whenever isPreferLeftSide is set. Otherwise it goes
                                    // around the right.
                                    if (Math.Abs(currentRect.Left - topLeftIsValid.Value.X) < Math.Abs(currentRect.Right - topLeftIsValid.Value.X) || isPreferLeftSide == true)
                                    {
                                        Point bottomLeftElbow = new Point(currentRect.Left - alternativeDistance, currentRect.Bottom + sideMargin);
                                        Point topLeftElbow = new Point(currentRect.Left - alternativeDistance, currentRect.Top - sideMargin);

                                        // Higher input Y means the path moves up the screen, since
                                        // WPF Y grows downward. The bottom point must then come
                                        // first, so the path meets the corners in travel order.
                                        if (input.Y > output.Y)
                                        {
                                            // Rect(Point, Point) spans both points whatever their
                                            // order. The probe covers the whole left-hand column
                                            // between the two elbows, so both elbows are used only
                                            // if that column is free of channel nodes.
                                            if (_quadTreeChannel.GetNodesInside(new Rect(bottomLeftElbow, topLeftElbow)).Count() == 0 && currentRect.IntersectsWith(source))
                                            {
                                                collisionAvoidingPoints.Add(bottomLeftElbow);
                                                collisionAvoidingPoints.Add(topLeftElbow);
                                            }
                                            else
                                            {
                                                collisionAvoidingPoints.Add(new Point(currentRect.BottomLeft.X - sideMargin, currentRect.BottomLeft.Y + sideMargin));
                                                collisionAvoidingPoints.Add(new Point(currentRect.TopLeft.X - sideMargin, currentRect.TopLeft.Y - sideMargin));
                                            }
                                        }
                                        else
                                        {
                                            if (_quadTreeChannel.GetNodesInside(new Rect(topLeftElbow, bottomLeftElbow)).Count() == 0 && currentRect.IntersectsWith(source))
                                            {
                                                collisionAvoidingPoints.Add(topLeftElbow);
                                                collisionAvoidingPoints.Add(bottomLeftElbow);
                                            }
                                            else
                                            {
                                                collisionAvoidingPoints.Add(new Point(currentRect.TopLeft.X - sideMargin, currentRect.TopLeft.Y - sideMargin));
                                                collisionAvoidingPoints.Add(new Point(currentRect.BottomLeft.X - sideMargin, currentRect.BottomLeft.Y + sideMargin));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Right-side detour with the same travel-order rule:
                                        // bottom corner first when moving up, top corner first
                                        // when moving down.
                                        if (input.Y > output.Y)
                                        {
                                            collisionAvoidingPoints.Add(new Point(currentRect.BottomRight.X + sideMargin, currentRect.BottomRight.Y + sideMargin));
                                            collisionAvoidingPoints.Add(new Point(currentRect.TopRight.X + sideMargin, currentRect.TopRight.Y - sideMargin));
                                        }
                                        else
                                        {
                                            collisionAvoidingPoints.Add(new Point(currentRect.TopRight.X + sideMargin, currentRect.TopRight.Y - sideMargin));
                                            collisionAvoidingPoints.Add(new Point(currentRect.BottomRight.X + sideMargin, currentRect.BottomRight.Y + sideMargin));
                                        }
                                    }
                                }
                                else if (topLeftIsValid.Value.X < bottomRightIsValid.Value.X)
                                {
                                    collisionAvoidingPoints.Add(new Point(currentRect.TopRight.X + sideMargin, currentRect.TopRight.Y - sideMargin));
                                }
                                else
                                {
                                    collisionAvoidingPoints.Add(new Point(currentRect.BottomRight.X + sideMargin, currentRect.BottomRight.Y + sideMargin));
                                }
                            }
                        }
                        else if (topRightIsValid != null)
                        {
                            // Line enters through the right and leaves through the bottom, so the
                            // bottom-right corner alone clears it.
                            if (bottomRightIsValid != null)
                            {
                                collisionAvoidingPoints.Add(new Point(currentRect.BottomRight.X + sideMargin, currentRect.BottomRight.Y + sideMargin));
                            }
                            else if (bottomLeftIsValid != null)
                            {
                                // Right and left both crossed means a horizontal pass. The path
                                // goes over the top when the right-edge crossing is nearer the top
                                // edge, and under the bottom otherwise.
                                if (Math.Abs(currentRect.Top - topRightIsValid.Value.Y) < Math.Abs(currentRect.Bottom - topRightIsValid.Value.Y))
                                {
                                    // Only the left elbow uses alternativeDistance. The right one
                                    // is a plain sideMargin corner offset.
                                    Point topLeftElbow = new Point(currentRect.Left - alternativeDistance, currentRect.Top - sideMargin);
                                    Point topRightElbow = new Point(currentRect.Right + sideMargin, currentRect.Top - sideMargin);

                                    // Moving rightward, the left corner is reached first. The
                                    // order flips when the latest point is right of output.
                                    if (previousPoint.X < output.X)
                                    {
                                        // Both elbows are used only if the strip between them
                                        // along the top holds no channel nodes and the rect
                                        // overlaps the source item. Otherwise the plain corner
                                        // offsets are used.
                                        if (_quadTreeChannel.GetNodesInside(new Rect(topLeftElbow, topRightElbow)).Count() == 0 && currentRect.IntersectsWith(source))
                                        {
                                            collisionAvoidingPoints.Add(topLeftElbow);
                                            collisionAvoidingPoints.Add(topRightElbow);
                                        }
                                        else
                                        {
                                            collisionAvoidingPoints.Add(new Point(currentRect.TopLeft.X - sideMargin, currentRect.TopLeft.Y - sideMargin));
                                            collisionAvoidingPoints.Add(new Point(currentRect.TopRight.X + sideMargin, currentRect.TopRight.Y - sideMargin));
                                        }
                                    }
                                    else
                                    {
                                        if (_quadTreeChannel.GetNodesInside(new Rect(topRightElbow, topLeftElbow)).Count() == 0 && currentRect.IntersectsWith(source))
                                        {
                                            collisionAvoidingPoints.Add(topRightElbow);
                                            collisionAvoidingPoints.Add(topLeftElbow);
                                        }
                                        else
                                        {
                                            collisionAvoidingPoints.Add(new Point(currentRect.TopRight.X + sideMargin, currentRect.TopRight.Y - sideMargin));
                                            collisionAvoidingPoints.Add(new Point(currentRect.TopLeft.X - sideMargin, currentRect.TopLeft.Y - sideMargin));
                                        }
                                    }
                                }
                                else
                                {
                                    // Same as the top case, but the path passes below the rect,
                                    // with the same left-to-right ordering by travel direction.
                                    Point bottomLeftElbow = new Point(currentRect.Left - alternativeDistance, currentRect.Bottom + sideMargin);
                                    Point bottomRightElbow = new Point(currentRect.Right + sideMargin, currentRect.Bottom + sideMargin);

                                    if (previousPoint.X < output.X)
                                    {
                                        if (_quadTreeChannel.GetNodesInside(new Rect(bottomLeftElbow, bottomRightElbow)).Count() == 0 && currentRect.IntersectsWith(source))
                                        {
                                            collisionAvoidingPoints.Add(bottomLeftElbow);
                                            collisionAvoidingPoints.Add(bottomRightElbow);
                                        }
                                        else
                                        {
                                            collisionAvoidingPoints.Add(new Point(currentRect.BottomLeft.X - sideMargin, currentRect.BottomLeft.Y + sideMargin));
                                            collisionAvoidingPoints.Add(new Point(currentRect.BottomRight.X + sideMargin, currentRect.BottomRight.Y + sideMargin));
                                        }
                                    }
                                    else
                                    {
                                        if (_quadTreeChannel.GetNodesInside(new Rect(bottomRightElbow, bottomLeftElbow)).Count() == 0 && currentRect.IntersectsWith(source))
                                        {
                                            collisionAvoidingPoints.Add(bottomRightElbow);
                                            collisionAvoidingPoints.Add(bottomLeftElbow);
                                        }
                                        else
                                        {
                                            collisionAvoidingPoints.Add(new Point(currentRect.BottomRight.X + sideMargin, currentRect.BottomRight.Y + sideMargin));
                                            collisionAvoidingPoints.Add(new Point(currentRect.BottomLeft.X - sideMargin, currentRect.BottomLeft.Y + sideMargin));
                                        }
                                    }
                                }
                            }
                        }
                        else if (bottomRightIsValid != null && bottomLeftIsValid != null)
                        {
                            Point bottomLeftElbow = new Point(currentRect.Left - alternativeDistance, currentRect.Bottom + sideMargin);

                            Rect testingRect = new Rect(bottomLeftElbow.X - 1, bottomLeftElbow.Y - 1, 3, 3);
                            int lastBubleItemCount = _quadTreeChannel.GetNodesInside(testingRect).Count();

                            if (lastBubleItemCount == 0 && currentRect.IntersectsWith(source))
                            {
                                collisionAvoidingPoints.Add(bottomLeftElbow);
                            }
                            else
                            {
                                collisionAvoidingPoints.Add(new Point(currentRect.BottomLeft.X - sideMargin, currentRect.BottomLeft.Y + sideMargin));
                            }
                        }

                        //Find routes to each points in each dots

                        if (collisionAvoidingPoints.Count > 0)
                        {
                            // The connecting segment is routed from the previous obstacle, or from
                            // the source item for the first obstacle, to the current widened rect.
                            var lastResolvedRect = i > 0 ? simplifyRectangles.ElementAt(i - 1) : source;
                            // Routes from the current path end to the first detour point so the
                            // step between obstacles also avoids items.
                            List<Point> smallPath2 = FindBestRoute(lastResolvedRect, currentRect, result.Last(), collisionAvoidingPoints.First());
                            if (smallPath2.Count > 2)
                            {
                                // Only interior points are kept, which drops the first and last
                                // entries. The first detour point is appended right after by
                                // AddRange.
                                for (int j = 1; j < smallPath2.Count - 1; j++)
                                    result.Add(smallPath2[j]);
                            }

                            result.AddRange(collisionAvoidingPoints);
                        }
                    }

                    // Always true here, since input was added at the start. The last leg to the
                    // target is routed the same way, starting from a zero-size rect at the path
                    // end.
                    if (result.Count > 0)
                    {
                        List<Point> smallPath = FindBestRoute(new Rect(result.Last(), result.Last()), target, result.Last(), output);
                        if (smallPath.Count > 2)
                        {
                            // A route of more than two points is appended whole, including its own
                            // end entries.
                            result.AddRange(smallPath);
                        }
                        else
                        {
                            // Without a useful route, the path steps sideways to
                            // alternativeDistance past output's X, then vertically to output's Y.
                            // For example, with end (200,80), output (50,120) and
                            // alternativeDistance 20, it adds (70,80) and (70,120) before output.
                            var p = result[result.Count - 1];
                            var p2 = new Point(output.X + alternativeDistance, p.Y);
                            var p3 = new Point(p2.X, output.Y);
                            result.Add(p2);
                            result.Add(p3);
                        }
                    }

                    result.Add(output);
                }
            }
            catch (StackOverflowException exc)
            {
                throw exc;
            }

            return result;
        }

        /// <summary>
        /// Tries cheaper fixed-shape routes before the general search. The three-point shape is
        /// tried only when the output lies left of the input. The four-point vertical-first shape
        /// is tried next, and FindRouteUseOrignalAlgorithm runs only if neither reports success.
        /// </summary>
        private List<Point> FindRoute(Rect source, Rect target, Point inputConnector, Point outputConnector, Point realInputConnector, Point realOutputConnector)
        {
            List<Point> result = new List<Point>();
            var isHandled = false;

            if (outputConnector.X < inputConnector.X)
            {
                isHandled = FindThreePoints(source, target, inputConnector, outputConnector, realInputConnector, realOutputConnector, out result);
            }

            if (!isHandled)
            {
                isHandled = FindFourPointsInVerticalFirst(inputConnector, outputConnector, realInputConnector, realOutputConnector, out result);
                if (!isHandled)
                {
                    result = FindRouteUseOrignalAlgorithm(source, target, inputConnector, outputConnector);
                }
            }

            return result;
        }


        /// <summary>
        /// Same cascade as FindRoute, except the three-point attempt is the horizontal-first
        /// variant, which takes only the adjusted connectors and not the real ones.
        /// </summary>
        private List<Point> FindRouteForTarget(Rect source, Rect target, Point inputConnector, Point outputConnector, Point realInputConnector, Point realOutputConnector)
        {
            List<Point> result = new List<Point>();
            var isHandled = false;

            if (outputConnector.X < inputConnector.X)
            {
                isHandled = FindThreePointsHorizontalFirst(source, target, inputConnector, outputConnector, out result);
            }

            if (!isHandled)
            {
                isHandled = FindFourPointsInVerticalFirst(inputConnector, outputConnector, realInputConnector, realOutputConnector, out result);
                if (!isHandled)
                {
                    result = FindRouteUseOrignalAlgorithm(source, target, inputConnector, outputConnector);
                }
            }

            return result;
        }


        /// <summary>
        /// General fallback: searches a route between the two rects, then normalizes the point
        /// list.
        /// </summary>
        private List<Point> FindRouteUseOrignalAlgorithm(Rect source, Rect target, Point inputPoint, Point outputPoint)
        {
            List<Point> result = FindBestRoute(source, target, inputPoint, outputPoint);
            result = ShapeHelper.NormalizePointsCollection(result);
            // When _lock is set, missing endpoints are appended at the end of the list, not the
            // start, so they appear only if normalization dropped them.
            if (_lock)
            {
                if (!result.Contains(inputPoint))
                {
                    result.Add(inputPoint);
                }

                if (!result.Contains(outputPoint))
                {
                    result.Add(outputPoint);
                }
            }

            // The loop-condition state is reset after each fallback route, so it does not carry
            // into the next connection.
            ResetLoopCondition();
            return result;
        }

        /// <summary>
        /// The result maps the target to a dictionary keyed by source item. Each source's value
        /// maps a point list to a single point. StraightLine mode skips obstacles and blacklists
        /// entirely. Every other algorithm type goes through MergeRoutes.
        /// </summary>
        public Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> FindRoutes(
            IEnumerable<IFlowItemVM> sources,
            IFlowItemVM target,
            Point outputConnector,
            IEnumerable<IFlowItemVM> channelGraph,
            IEnumerable<IFlowItemVM> routeGraph,
            RouteAlgorithmType algorithmType,
            Dictionary<Point, Point> verticalBlackList,
            Dictionary<Point, Point> horizontalBlackList,
            Dictionary<Point, Point> mergeAxisBlackList)
        {
            if (algorithmType == RouteAlgorithmType.StraightLine)
                return FindStraightLines(sources, target);

            return MergeRoutes(sources, target, outputConnector, channelGraph, routeGraph, verticalBlackList, horizontalBlackList, mergeAxisBlackList);
        }

        /// <summary>
        /// Each source gets a two-point list from its output connector, GetConnector(false), to the
        /// target's input connector, GetConnector(true). The paired point is default(Point), that
        /// is (0,0). A source repeated in the sequence makes Dictionary.Add throw.
        /// </summary>
        public Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> FindStraightLines(IEnumerable<IFlowItemVM> sources, IFlowItemVM target)
        {
            Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> result =
              new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>();

            result.Add(target, new Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>());

            Point targetConnector = target.GetConnector(true);
            foreach (var channel in sources)
            {
                Point currentItemPoint = channel.GetConnector(false);
                result[target].Add(channel, new Dictionary<List<Point>, Point> {
                        { new List<Point>{ currentItemPoint,targetConnector }, default(Point)}
                });
            }

            return result;
        }

        /// <summary>
        /// Fills the shared fields used by the routing helpers (isOneToMany, _blackList, both quad
        /// trees and _routeInfoHolder), so these must be set before Fanning and the directional
        /// routing passes run. The caller's blacklist dictionaries are replaced with the final
        /// working copies before returning.
        /// </summary>
        public Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> MergeRoutes(IEnumerable<IFlowItemVM> sources,
            IFlowItemVM target,
            Point outputConnector,
            IEnumerable<IFlowItemVM> channelGraph,
            IEnumerable<IFlowItemVM> routeGraph,
            Dictionary<Point, Point> verticalBlackList,
            Dictionary<Point, Point> horizontalBlackList,
            Dictionary<Point, Point> mergeAxisBlackList)
        {
            // A single source is a one-to-one route; two or more set isOneToMany.
            if (sources.Count() == 1)
            {
                isOneToMany = false;
            }
            else
            {
                isOneToMany = true;
            }

            //store left and right connectors
            var sourcesLeft = new List<IFlowItemVM>();
            var sourcesRight = new List<IFlowItemVM>();

            //create merge pattern
            _blackList = new BlackListHolder
            {
                VerticalBlackList = new Dictionary<Point, Point>(verticalBlackList),
                HorizontalBlackList = new Dictionary<Point, Point>(horizontalBlackList),
                MergePointBlackList = new Dictionary<Point, Point>(mergeAxisBlackList)
            };

            Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> rest =
              new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>();

            var output = target.GetConnector(true);

            // Obstacle tests against channel items use _quadTreeChannel. Existing route segments
            // go into a separate segment quad tree.
            _quadTreeChannel = QuadTreeHelper.CreateNewQuadTree(channelGraph);
            _quadTreeRoute = QuadTreeHelper.CreateNewSegmentQuadTree(routeGraph);

            // A new holder for every call, so route info from an earlier call is never reused.
            _routeInfoHolder = new Dictionary<IFlowItemVM, RouteObjectInfo>();

            rest.Add(target, new Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>());

            // Fanning runs before the left/right split so connector decisions exist when routes
            // are built.
            Fanning(sources, target);

            //Check merge pattern
            foreach (var source in sources)
            {
                var input = source.GetConnector(false);
                // Sources are split by IsLeft relative to the target connector. Each group is then
                // routed by its own direction-specific pass.
                if (IsLeft(input, output))
                {
                    sourcesLeft.Add(source);
                }
                else
                {
                    sourcesRight.Add(source);
                }
            }

            //Calculating route from sourcesLeft to target

            RouteObjectInfo targetObjectInfo;
            // Routing happens only if _routeInfoHolder has an entry for the target at this point.
            // Otherwise rest holds only the empty target entry.
            if (_routeInfoHolder.TryGetValue(target, out targetObjectInfo))
            {
                // Both groups are routed toward the target's AlternativePoint, not its raw
                // connector.
                Point targetPoint = targetObjectInfo.AlternativePoint;

                Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> TargetLeft =
                    new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>();
                TargetLeft.Add(target, new Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>());
                // This pass writes its routes straight into rest.
                RoutingLeftToRightFromGroupToTarget(rest, sourcesLeft, target, targetPoint);


                Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> TargetRight =
                    new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>();
                TargetRight.Add(target, new Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>());
                RoutingRightToLeftFromGroupToTarget(rest, sourcesRight, target, targetPoint);


                // Moves any entries in TargetLeft and TargetRight under rest's target entry. A
                // source already present there would make Add throw.
                foreach (var currentItemValue in TargetLeft.Values)
                {
                    foreach (var currentItemValueKeyValuePair in currentItemValue)
                    {
                        rest[target].Add(currentItemValueKeyValuePair.Key, currentItemValueKeyValuePair.Value);
                    }
                }

                foreach (var currentItemValue in TargetRight.Values)
                {
                    foreach (var currentItemValueKeyValuePair in currentItemValue)
                    {
                        rest[target].Add(currentItemValueKeyValuePair.Key, currentItemValueKeyValuePair.Value);
                    }
                }
            }

            // Writes the working blacklists back, so the caller sees every change made during
            // routing.
            CopyToDic(verticalBlackList, _blackList.VerticalBlackList);
            CopyToDic(horizontalBlackList, _blackList.HorizontalBlackList);
            CopyToDic(mergeAxisBlackList, _blackList.MergePointBlackList);

            return rest;
        }

        /// <summary>
        /// Replaces the contents of originalDic with those of tobeAddedDic. The target dictionary
        /// object itself is kept, so caller references stay valid.
        /// </summary>
        private void CopyToDic(Dictionary<Point, Point> originalDic, Dictionary<Point, Point> tobeAddedDic)
        {
            originalDic.Clear();
            foreach (var item in tobeAddedDic)
            {
                originalDic.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// For each source, decides whether its output connector and the target's input connector
        /// fan out. Connectors whose circles of radius CIRCLE_RADIUS overlap never fan. Otherwise
        /// each side is checked for crowding in a strip 2*CIRCLE_RADIUS wide: left of the source
        /// and right of the target. The target is decided again for every source.
        /// </summary>
        private void Fanning(IEnumerable<IFlowItemVM> sources, IFlowItemVM target)
        {
            foreach (var source in sources)
            {
                Point sourcePoint = source.GetConnector(false);
                Point targetPoint = target.GetConnector(true);

                // Connectors this close together get no fan on either end.
                if (ShapeHelper.CheckIntersectionFromTwoCircle(sourcePoint, CIRCLE_RADIUS, targetPoint, CIRCLE_RADIUS) == true)
                {
                    NonFanning(source, true);
                    NonFanning(target, false);
                    continue;
                }

                // Strip to the left of the source, as tall as the source. More than one channel
                // node inside counts as crowded.
                var testingRectLeft = new Rect(
                    x: source.Bounds.Left - (CIRCLE_RADIUS * 2),
                    y: source.Bounds.Top,
                    width: CIRCLE_RADIUS * 2,
                    height: source.Bounds.Height);

                if (_quadTreeChannel.GetNodesInside(testingRectLeft).Count() > 1)
                {
                    NonFanning(source, true);

                    var testingRectTargetRight = new Rect(
                        x: target.Bounds.Right,
                        y: target.Bounds.Top,
                        width: CIRCLE_RADIUS * 2,
                        height: target.Bounds.Height);

                    // With the source side crowded, the target may still fan to the right if its
                    // own strip holds at most one node.
                    if (_quadTreeChannel.GetNodesInside(testingRectTargetRight).Count() > 1)
                    {
                        NonFanning(target, false);
                    }
                    else
                    {
                        // The fan direction flag comes from the relative position of the two
                        // connectors.
                        var targetIfBeGetFirst = DefineBeGetFirstForRightFan(source.GetConnector(false), target.GetConnector(true));
                        Fanning(target, false, targetIfBeGetFirst);
                    }
                }
                else
                {
                    var testingRectTargetRight = new Rect(
                    x: target.Bounds.Right,
                    y: target.Bounds.Top,
                    width: CIRCLE_RADIUS * 2,
                    height: target.Bounds.Height);

                    if (_quadTreeChannel.GetNodesInside(testingRectTargetRight).Count() > 1)
                    {
                        NonFanning(target, false);

                        // Same strip as testingRectLeft, checked again after the target is found
                        // crowded.
                        var testingRectLeftChannel = new Rect(
                        x: source.Bounds.Left - (CIRCLE_RADIUS * 2),
                        y: source.Bounds.Top,
                        width: CIRCLE_RADIUS * 2,
                        height: source.Bounds.Height);

                        if (_quadTreeChannel.GetNodesInside(testingRectLeftChannel).Count() > 1)
                        {
                            NonFanning(source, true);
                        }
                        else
                        {
                            var leftIfBeGetFirst = DefineIfBeGetFirstForLeftFan(source.GetConnector(false), target.GetConnector(true));
                            Fanning(source, true, leftIfBeGetFirst);
                        }

                    }
                    else
                    {
                        // Neither side is crowded, so both ends fan, each with its own direction
                        // flag.
                        var leftIfBeGetFirst = DefineIfBeGetFirstForLeftFan(source.GetConnector(false), target.GetConnector(true));
                        var targetIfBeGetFirst = DefineBeGetFirstForRightFan(source.GetConnector(false), target.GetConnector(true));
                        Fanning(source, true, leftIfBeGetFirst);
                        Fanning(target, false, targetIfBeGetFirst);
                    }
                }
            }
        }

        /// <summary>
        /// True only when the output connector is right of and above the input, since a smaller Y
        /// is higher in WPF. For example, input (10,50) and output (40,20) give true, and output
        /// (40,80) gives false.
        /// </summary>
        private bool DefineIfBeGetFirstForLeftFan(Point inputCollector, Point outputcollector)
        {
            bool inputIsXHigh = outputcollector.X > inputCollector.X;
            bool inputIsYHigh = outputcollector.Y < inputCollector.Y;

            return inputIsXHigh & inputIsYHigh;

        }

        /// <summary>
        /// True only when the input connector is left of and above the output. For example, input
        /// (10,20) and output (40,50) give true, and input (10,60) gives false. The
        /// non-short-circuit &amp; evaluates both comparisons, with the same result as &amp;&amp;.
        /// </summary>
        private bool DefineBeGetFirstForRightFan(Point inputCollector, Point outputCollector)
        {
            bool inputIsXHigh = inputCollector.X < outputCollector.X;
            bool inputIsYHigh = inputCollector.Y < outputCollector.Y;

            return inputIsXHigh & inputIsYHigh;
        }
    }
}
