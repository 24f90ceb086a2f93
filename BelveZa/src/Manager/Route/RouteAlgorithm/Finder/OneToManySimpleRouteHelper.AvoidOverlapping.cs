/*
 * Reroutes a route's polyline so that its vertical and horizontal legs stop running on top of
 * other routes held in _quadTreeRoute, and stop passing through items held in _quadTreeChannel.
 * AvoidOverlapping runs a vertical pass and then a horizontal pass. Each pass walks consecutive
 * point pairs, asks the quad trees which segments overlap a leg, and splices in replacement points
 * from the FindNew helpers. It then cleans the list by collapsing repeats, removing back-and-forth
 * runs and normalizing. Lower-level helpers shift a vertical leg sideways step by step, search
 * merge-point X positions under a shared step budget and a blacklist, and cut self-intersecting
 * loops. The isOneToMany flag decides whether extra one-to-one checks are applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Shapes;
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.Manager.Route.RouteAlgorithm.Finder;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.Utility;


namespace BelveZa.Manager.Route.RouteAlgorithm.Finder
{
    internal partial class OneToManySimpleRouteHelper
    {
        /// <summary>
        /// Shifts a vertical leg sideways by delta = rate * shiftDistance on both sides, with rate
        /// growing each round, until one side is clean. It returns [original start, shifted start,
        /// shifted end, original end] and true. If no side is clean, it falls back to the recorded
        /// candidate with the fewest crossings. If there is no candidate, it returns only the two
        /// original endpoints and false.
        /// </summary>
        private bool AvoidVerticalOverlapping(Point startPoint, Point endPoint, Point prevPoint, Point nextPoint, int shiftDistance, out List<Point> nonOverlappedSegment)
        {
            nonOverlappedSegment = new List<Point>();
            Point pointA = startPoint;
            Point pointB = endPoint;
            // The originals are kept apart because pointA and pointB are overwritten once a clean
            // shift is found.
            Point pointAParentOrigin = startPoint;
            Point pointBParentOrigin = endPoint;

            int rate = 1;

            bool founded = false;                            //Found a valid path
            bool leftPointintersected = false;                         //Left path intersects with device item
            bool rightPointintersected = false;                        //Right path intersects with device item

            // Each fallback segment maps to its crossing count; the lowest count wins if no clean
            // shift is found.
            Dictionary<Segment, int> candidates = new Dictionary<Segment, int>();

            // The unshifted leg is a candidate only in one-to-one mode, and only when no vertical
            // route and no channel item lies in its rectangle; its score is the number of
            // horizontal routes it crosses.
            if (!isOneToMany && GetVerticalCrossSegment(startPoint, endPoint).Count() == 0 && QuadTreeHelper.GetIflowItemsInsideRawViewPort(new Rect(startPoint, endPoint), _quadTreeChannel).Count() == 0)
            {
                int count;
                count = GetHorizontalCrossSegment(startPoint, endPoint).Count();
                candidates.Add(new Segment(startPoint, endPoint), count);
            }
            while (!founded)
            {
                bool leftPointAvailable = true;                  //The left path can be taken
                bool rightPointAvailable = true;                 //The right path can be taken
                bool leftLineAvailable = true;                   //No intersection with other path from point A to the intersection point
                bool rightLineAvailable = true;                  //No intersection with other path the intersection point to the end of the route
                // With shiftDistance 10, rate 1 tests X-10 and X+10, rate 2 tests X-20 and X+20,
                // and so on.
                var delta = rate * shiftDistance;
                Point leftPointA = new Point(pointA.X - delta, pointA.Y);    //The left path point from the start point A
                Point leftPointB = new Point(pointB.X - delta, pointB.Y);    //The right path point from the end point B
                Point rightPointA = new Point(pointA.X + delta, pointA.Y);   //The left path point from the start point A
                Point rightPointB = new Point(pointB.X + delta, pointB.Y);   //The left path point from the end point B
                // leftVertical is the alternativeDistance-wide band just right of the
                // right-shifted line and feeds the right-side test; rightVertical is the band just
                // left of the left-shifted line and feeds the left-side test.
                Rect leftVertical = new Rect(rightPointA.X, rightPointA.Y, alternativeDistance, Math.Abs(rightPointB.Y - rightPointA.Y));
                Rect rightVertical = new Rect(leftPointA.X - alternativeDistance, leftPointA.Y, alternativeDistance,
                    Math.Abs(leftPointB.Y - leftPointA.Y));

                // Because the flag is ORed with its previous value, a side that once hits an item
                // or passes MIN_ACCEPTABLE_SIDE stays blocked, so wider shifts never jump past
                // that obstacle.
                if ((leftPointintersected == true || QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(leftPointA, leftPointB), _quadTreeChannel).Count() > 0)
                    || (QuadTreeHelper.GetIflowItemsInsideRawViewPort(rightVertical, _quadTreeChannel).Count() > 0)
                    || (leftPointA.X < MIN_ACCEPTABLE_SIDE))     //Left path intersects with a device item
                {
                    leftPointintersected = true;
                }

                if ((rightPointintersected == true || QuadTreeHelper.GetListIflowItemsInsideViewPort(new Rect(rightPointA, rightPointB), _quadTreeChannel).Count() > 0)
                    || (QuadTreeHelper.GetIflowItemsInsideRawViewPort(leftVertical, _quadTreeChannel).Count() > 0)
                    || (rightPointA.X > MAX_ACCEPTABLE_SIDE))   //Right intersects with a device item
                {
                    rightPointintersected = true;
                }

                // Since delta only grows, with a positive shiftDistance each side eventually
                // passes its acceptable limit, so this break ends a search that finds nothing.
                if (rightPointintersected && leftPointintersected)
                {                                                       //There is no possibility to have a valid path
                    break;                                              //So the process stops
                }

                if (leftPointintersected == true                          //ON the path with change a lot on Y - axis
                    || GetVerticalCrossSegment(leftPointA, leftPointB).Count() > 0)
                {
                    leftLineAvailable = false;
                }

                if (rightPointintersected == true            //ON the path with change a lot on Y - axis
                    || GetVerticalCrossSegment(rightPointA, rightPointB).Count() > 0)
                {
                    rightLineAvailable = false;
                }

                // Both shifted lines lie on other vertical routes but neither side is blocked yet,
                // so the shift is widened without recording candidates.
                if (leftLineAvailable == false && rightLineAvailable == false)
                { //No line is available, increase rate to keep finding
                    rate++;
                    continue;
                }
                // A side counts as clean only if, besides having a free line, it crosses no
                // horizontal route, the jogs from prevPoint and to nextPoint cross no vertical
                // route, and its outer band holds no item.
                if (!founded && (leftPointintersected == true                  //The left path is intersected with items
                    || leftLineAvailable == false                                //The left path is intersected with another
                    || GetHorizontalCrossSegment(leftPointA, leftPointB).Count() > 0
                    || GetVerticalCrossSegment(prevPoint, leftPointA).Count() > 0
                    || GetVerticalCrossSegment(leftPointB, nextPoint).Count() > 0
                    || QuadTreeHelper.GetIflowItemsInsideRawViewPort(new Rect(leftPointA.X - alternativeDistance, leftPointA.Y, alternativeDistance,
                    Math.Abs(leftPointB.Y - leftPointA.Y)), _quadTreeChannel).Count() > 0))
                {

                    leftPointAvailable = false;                          //The left path is not avalable
                }
                if (!founded && (rightPointintersected == true             //The right is not avalable
                    || rightLineAvailable == false
                    || GetHorizontalCrossSegment(rightPointA, rightPointB).Count() > 0
                    || GetVerticalCrossSegment(prevPoint, rightPointA).Count() > 0
                    || GetVerticalCrossSegment(nextPoint, rightPointB).Count() > 0
                    || QuadTreeHelper.GetIflowItemsInsideRawViewPort(new Rect(rightPointA.X, rightPointA.Y, alternativeDistance,
                    Math.Abs(rightPointB.Y - rightPointA.Y)), _quadTreeChannel).Count() > 0))
                {
                    rightPointAvailable = false;
                }

                // Left is tried before right. Setting founded and continuing ends the loop at the
                // while check, with pointA and pointB now shifted.
                if (leftPointAvailable && founded == false)
                {                        //The left path is available
                    pointA = leftPointA;
                    pointB = leftPointB;
                    founded = true;
                    continue;
                }
                else if (rightPointAvailable && founded == false)
                {               //Only right path available
                    pointA = rightPointA;
                    pointB = rightPointB;
                    founded = true;
                    continue;
                }
                else if (leftPointintersected == false             //Line cannot shift behind the device item
                    && leftLineAvailable == true)                //No other line on the left path
                {

                    var verticalBeginPointCount = GetVerticalCrossSegment(pointA, leftPointA).Count();
                    var verticalEndPointCount = GetVerticalCrossSegment(pointB, leftPointB).Count();
                    var horizontalCount = GetHorizontalCrossSegment(leftPointA, leftPointB).Count();
                    var totalCount = verticalBeginPointCount + verticalEndPointCount + horizontalCount;
                    candidates.Add(new Segment(leftPointA, leftPointB), totalCount);
                }
                if (rightPointintersected == false          //Line cannot shift ahead the device item
                    && rightLineAvailable == true)           //No other line on the right path
                {
                    var verticalBeginPointCount = GetVerticalCrossSegment(pointA, rightPointA).Count();
                    var verticalEndPointCount = GetVerticalCrossSegment(pointB, rightPointB).Count();
                    var horizontalCount = GetHorizontalCrossSegment(rightPointA, rightPointB).Count();
                    var totalCount = verticalBeginPointCount + verticalEndPointCount + horizontalCount;
                    candidates.Add(new Segment(rightPointA, rightPointB), totalCount);
                }
                rate++;
            }
            if (founded)
            {
                nonOverlappedSegment.Add(pointAParentOrigin);
                nonOverlappedSegment.Add(pointA);
                nonOverlappedSegment.Add(pointB);
                nonOverlappedSegment.Add(pointBParentOrigin);
                return true;
            }
            else
            {
                if (candidates.Count > 0)
                {
                    // OrderBy ranks the candidates by score, and the first key is the segment with
                    // the lowest crossing count.
                    var bestCadidate = candidates.OrderBy(pair => pair.Value).ToDictionary(pair => pair.Key, pair => pair.Value).First().Key;
                    nonOverlappedSegment.Add(pointAParentOrigin);
                    nonOverlappedSegment.Add(bestCadidate.StartPoint);
                    nonOverlappedSegment.Add(bestCadidate.EndPoint);
                    nonOverlappedSegment.Add(pointBParentOrigin);
                    return true;
                }
                nonOverlappedSegment.Add(pointAParentOrigin);
                nonOverlappedSegment.Add(pointBParentOrigin);
                return false;
            }
        }

        /// <summary>
        /// One vertical pass over the route. Each pair adds current, and the non-vertical branch
        /// adds current again, so repeated points are expected and are collapsed at the end.
        /// </summary>
        private List<Point> AvoidVerticalOverlapping(List<Point> listPoints)
        {
            List<Point> resolvedList = new List<Point>();
            for (int iCurrent = 0; iCurrent < listPoints.Count - 1; iCurrent++)
            {                                                //The foreach loop to find the vertical segment which overlaps
                // At the first pair prevPoint falls back to current, and at the last pair nextNext
                // falls back to next.
                Point prevPoint = (iCurrent > 0) ? listPoints[iCurrent - 1] : listPoints[iCurrent];       //The making sure overlapping position will be changed
                Point current = listPoints[iCurrent];
                Point next = listPoints[iCurrent + 1];
                Point nextNext = (iCurrent < listPoints.Count - 2) ? listPoints[iCurrent + 2] : listPoints[iCurrent + 1];
                resolvedList.Add(current);

                if (IsVerticalSegment(current, next))
                {                 //Find vertical segment
                    // The result maps the start of each overlapping piece to its end, and a
                    // non-empty map triggers rerouting of this leg.
                    Dictionary<Point, Point> overlappedVerticalLineSegments = GetLessOverlappedVerticalSegment(current, next);
                    if (!isOneToMany)
                    {
                        // In one-to-one mode a leg with no overlap entry is still rerouted if
                        // horizontal routes cross it or items sit in a 2 * alternativeDistance
                        // band centred on it. For example, X 300 with alternativeDistance 15
                        // checks 285..315.
                        if (!(overlappedVerticalLineSegments.ContainsKey(current)))
                        {
                            if (GetHorizontalCrossSegment(current, next).Count() > 0)
                            {
                                overlappedVerticalLineSegments.Add(current, next);
                            }
                            else
                            {
                                Point overLappedRectP1 = new Point(current.X - alternativeDistance, current.Y);
                                if (QuadTreeHelper.GetIflowItemsInsideRawViewPort(new Rect(overLappedRectP1.X, overLappedRectP1.Y, alternativeDistance * 2,
                                Math.Abs(next.Y - current.Y)), _quadTreeChannel).Count() > 0)
                                {
                                    overlappedVerticalLineSegments.Add(current, next);
                                }
                            }
                        }
                        else
                        {
                            // An existing entry for current is stretched to next only when next
                            // lies lower, that is, has a larger Y.
                            if (overlappedVerticalLineSegments[current].Y < next.Y)
                            {
                                overlappedVerticalLineSegments[current] = next;
                            }
                        }
                    }
                    if (overlappedVerticalLineSegments.Count > 0)
                    {
                        // The replacement points go between current and next, and they are
                        // reversed for an upward leg (current.Y > next.Y).
                        List<Point> newVerticalLineSegments = FindNewVerticalSegment(listPoints, overlappedVerticalLineSegments,
                            current, next, prevPoint, nextNext, _findLineHeuristic);
                        if (current.Y > next.Y)
                        {
                            newVerticalLineSegments.Reverse();
                        }

                        resolvedList.AddRange(newVerticalLineSegments);
                        // AddRange has already copied the Point values, so clearing the helper's
                        // list leaves resolvedList unchanged.
                        newVerticalLineSegments.Clear();
                    }
                    resolvedList.Add(next);
                }
                else
                {
                    resolvedList.Add(current);
                    resolvedList.Add(next);
                }
            }

            // The order matters: repeats are removed first so that RemoveWanderingLine can match
            // exact A-B-A patterns.
            resolvedList = RemoveDuplicatedPoints(resolvedList);
            resolvedList = RemoveWanderingLine(resolvedList);
            resolvedList = ShapeHelper.NormalizePointsCollection2(resolvedList);
            return resolvedList;
        }

        /// <summary>
        /// Mirror of the vertical pass for horizontal legs. In one-to-one mode it only adds a leg
        /// crossed by vertical routes, with no item-band check, and FindNewHorizontalSegment gets
        /// no neighbouring points.
        /// </summary>
        private List<Point> AvoidHorizontalOverlapping(List<Point> listPoints)
        {
            List<Point> resolvedList = new List<Point>();
            for (int iCurrent = 0; iCurrent < listPoints.Count - 1; iCurrent++)
            {                                                //The loop to find the horizontal segment which overlaps
                Point current = listPoints[iCurrent];
                Point next = listPoints[iCurrent + 1];
                resolvedList.Add(current);

                if (IsHorizontalSegment(current, next))
                {                 //Find horizontal segment
                    Dictionary<Point, Point> overlappedHorizontalLineSegments = GetLessOverlappedHorizontalSegment(current, next);
                    if (!isOneToMany)
                    {
                        if (!(overlappedHorizontalLineSegments.ContainsKey(current)))
                        {
                            if (GetVerticalCrossSegment(current, next).Count() > 0)
                            {
                                overlappedHorizontalLineSegments.Add(current, next);
                            }
                        }
                        else
                        {
                            if (overlappedHorizontalLineSegments[current].Y < next.Y)
                            {
                                overlappedHorizontalLineSegments[current] = next;
                            }
                        }
                    }
                    if (overlappedHorizontalLineSegments.Count > 0)
                    {
                        List<Point> newHorizontalLineSegments = FindNewHorizontalSegment(listPoints, overlappedHorizontalLineSegments,
                            current, next, _findLineHeuristic);
                        // A leftward leg (current.X > next.X) takes the replacement points in
                        // reverse order.
                        if (current.X > next.X)
                        {
                            newHorizontalLineSegments.Reverse();
                        }

                        resolvedList.AddRange(newHorizontalLineSegments);
                        newHorizontalLineSegments.Clear();
                    }
                    resolvedList.Add(next);
                }
                else
                {
                    resolvedList.Add(current);
                    resolvedList.Add(next);
                }
            }

            resolvedList = RemoveDuplicatedPoints(resolvedList);
            resolvedList = RemoveWanderingLine(resolvedList);
            resolvedList = ShapeHelper.NormalizePointsCollection2(resolvedList);
            return resolvedList;
        }

        /// <summary>
        /// Returns the Y of the origin point only when currentIndex equals originIndex, originIndex
        /// is non-negative and there are at least two points; otherwise it returns -1. With the
        /// default origin, index 0 of a three-point list gives linePoints[0].Y.
        /// </summary>
        private double GetHorizontalBorderLine(List<Point> linePoints, int currentIndex, int originIndex = 0)
        {
            if (currentIndex == originIndex && originIndex >= 0 && linePoints.Count > 1)
                return linePoints[originIndex].Y;
            else
                return -1;
        }

        /// <summary>
        /// Moves a vertical strip from topLimit to bottomLimit leftwards by distance until no
        /// vertical route lies in it. It succeeds with that X, and fails if the strip meets a
        /// channel item or times reaches 100. Because times is passed by ref, several calls share
        /// one budget of 100 moves. For example, X 200 and distance 20 with routes at 200 and 180
        /// gives X 160 after two moves.
        /// </summary>
        private bool FindNonOverlappingX(Point currentPoint, double topLimit, double bottomLimit, double distance, ref int times, out double newX)
        {
            newX = currentPoint.X;
            Point topPoint = new Point(currentPoint.X, topLimit);
            Point bottomPoint = new Point(currentPoint.X, bottomLimit);

            Rect area = new Rect(topPoint, bottomPoint);

            var rawList = _quadTreeRoute.GetNodesInside(area).ToList();
            var verList = GetVerticalSegments(rawList);
            var channelList = _quadTreeChannel.GetNodesInside(area).ToList();
            var newPoint = currentPoint;
            // If a channel item is already in the first strip, the loop never runs and the method
            // fails with times unchanged.
            while (verList.Count > 0 && channelList.Count == 0 && times < 100)
            {
                newPoint = new Point(newPoint.X - distance, newPoint.Y);
                topPoint = new Point(newPoint.X, topLimit);
                bottomPoint = new Point(newPoint.X, bottomLimit);
                area = new Rect(topPoint, bottomPoint);
                verList = GetVerticalSegments(_quadTreeRoute.GetNodesInside(area).ToList());
                channelList = _quadTreeChannel.GetNodesInside(area).ToList();
                times++;
            }
            // On failure newX keeps currentPoint.X, which was set at entry.
            if (channelList.Count > 0 || times == 100)
            {
                newPoint = currentPoint;
                return false;
            }
            newX = newPoint.X;
            return true;
        }

        /// <summary>
        /// Picks a merge point whose vertical axis between topY and bottomY is free of other
        /// vertical routes. The search starts at currentMergePoint if its axis holds no channel
        /// item and otherwise at originalMergePoint. If no X is found, the original axis is
        /// blacklisted and the start point is kept. Finally, Y is nudged off any horizontal route
        /// that starts at the chosen point.
        /// </summary>
        private Point GetNonOverlappingMergePoint(Point currentMergePoint, Point originalMergePoint, double topY, double bottomY)
        {
            int times = 0;
            bool predictedPointIsGood = true;                              //flag to check if the predictedpoint is optimal
            Point topPoint = new Point(currentMergePoint.X, topY);
            Point bottomPoint = new Point(currentMergePoint.X, bottomY);

            Rect area = new Rect(topPoint, bottomPoint);

            var rawList = _quadTreeRoute.GetNodesInside(area).ToList();
            var verList = GetVerticalSegments(rawList);
            var horList = GetHorizontalSegment(rawList);
            var channelList = _quadTreeChannel.GetNodesInside(area).ToList();

            if (channelList.Count > 0)
                predictedPointIsGood = false;

            //predictedPointIsGood == false means currentMergePoint is not a good selection, move away
            //Another notes is if predictedPointIsGood and times == 100, the algorithm will take the currentMergePoint as the best selection even it has item inside

            int step = mergePointDistance;

            bool found = false;                                               //A flag to check is there any proper mergePoint

            double X = 0;                                                     //The new X position
            Point startPointToFindLine = originalMergePoint;
            if (predictedPointIsGood)
                startPointToFindLine = currentMergePoint;
            // An axis blacklisted by an earlier failure skips the search, so found stays false and
            // the start point is reset below.
            if (_blackList.IsInMergeAxisBlackList(new Point(originalMergePoint.X, topY), new Point(originalMergePoint.X, bottomY)) == false)
            {
                // The integer step halves after each failed try. For example, mergePointDistance
                // 40 with MIN_VERTICAL_DISTANCE 10 tries steps 40, 20 and 10, and all tries share
                // the 100-move budget in times.
                while (found == false && step >= MIN_VERTICAL_DISTANCE)
                {                                 //Find a proper successor until found
                    found = FindNonOverlappingX(startPointToFindLine, topY, bottomY, step, ref times, out X);    //Find the new X prosition with around 100 loops
                    step /= 2;                                                //reduce the distance
                }
            }
            // This X survives only when found is true; otherwise the whole point is replaced in
            // the branch below.
            startPointToFindLine.X = X;
            if (!found)
            {                                                             //A successor is not found
                _blackList.AddToMergeAxisBlackList(new Point(originalMergePoint.X, topY), new Point(originalMergePoint.X, bottomY));
                if (predictedPointIsGood)
                {                                    //Decide the start point
                    startPointToFindLine = currentMergePoint;
                }
                else
                {
                    startPointToFindLine = originalMergePoint;
                }
            }

            times = 0;
            // The 3 x 3 box around the point picks up horizontal routes passing through or next to
            // it.
            var allSegments = GetHorizontalSegment(_quadTreeRoute.GetNodesInside(new Rect(startPointToFindLine.X - 1, startPointToFindLine.Y - 1, 3, 3)).ToList());
            foreach (var segment in allSegments)
            {
                // When a horizontal route starts at the same Y, the point moves 10 above
                // currentMergePoint.Y, or else 10 below, if that stays strictly between topY and
                // bottomY. For example, topY 100, bottomY 300 and Y 105 gives 95, which is
                // rejected, so 115 is used.
                if (startPointToFindLine.Y == segment.StartPoint.Y)
                {
                    double newTopY = currentMergePoint.Y - 10;
                    double newBotY = currentMergePoint.Y + 10;
                    if (newTopY > topY && newTopY < bottomY)
                    {
                        startPointToFindLine.Y = newTopY;
                    }
                    else if (newBotY > topY && newBotY < bottomY)
                    {
                        startPointToFindLine.Y = newBotY;
                    }
                }
            }
            return startPointToFindLine;
        }

        /// <summary>
        /// The vertical pass runs first, so the horizontal pass sees the legs already shifted.
        /// </summary>
        private List<Point> AvoidOverlapping(List<Point> listPoints, Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources)
        {
            var verList = AvoidVerticalOverlapping(listPoints);             //Find another vertical direction with another if it overlapps
            verList = AvoidHorizontalOverlapping(verList);               //Find another horizontal direction with another if it overlapps
            return verList;
        }

        /// <summary>
        /// Same two passes in the same order as the overload above.
        /// </summary>
        private List<Point> AvoidOverlapping(List<Point> listPoints)
        {
            var verList = AvoidVerticalOverlapping(listPoints);             //Find another vertical direction with another if it overlapps
            verList = AvoidHorizontalOverlapping(verList);               //Find another horizontal direction with another if it overlapps
            return verList;
        }

        /// <summary>
        /// Cuts self-intersections: in each pass, the first pair of non-adjacent segments that
        /// intersect is joined at the crossing point, and the points between them are dropped. At
        /// most 5 passes run, and each removes at most one loop.
        /// </summary>
        private List<Point> RemoveLoop(List<Point> list)
        {
            List<Point> copyList = new List<Point>(list);       //Make a copy list of points to avoid changing original list
            int bound1 = 0;
            int bound2 = 0;
            Point intersectionPoint = new Point();

            bool intersection = true;                                       //If the line has a self-intersect point
            int times = 5;                                                  //Limit the computation time
            copyList = RemoveDuplicatedPoints(copyList);

            while (intersection && times > 0)
            {                                               //While there is still self-intersect point
                intersection = false;
                for (int i = 0; i < copyList.Count() - 1; i++)
                {                                //Verify all segments with all other
                    var firstLineStart = copyList[i];
                    var firstLineEnd = copyList[i + 1];

                    // j starts at i + 2 because segment i + 1 shares an endpoint with segment i
                    // and would always meet it.
                    for (int j = i + 2; j < copyList.Count() - 1; j++)
                    {                             //Verify all segments with all other
                        Point intersectionPoint1;
                        var secondLineStart = copyList[j];
                        var secondLineEnd = copyList[j + 1];
                        if (ShapeHelper.GetIntersectionWithLineSegments(firstLineStart, firstLineEnd, secondLineStart, secondLineEnd, out intersectionPoint1))
                        {
                            bound1 = i;
                            bound2 = j + 1;
                            intersectionPoint = intersectionPoint1;
                            intersection = true;
                            break;
                        }
                    }
                    if (intersection)
                    {
                        // For example, with segments 1 (P1-P2) and 4 (P4-P5) crossing at X, points
                        // P0..P6 become P0, P1, X, P5, P6.
                        copyList[bound1 + 1] = intersectionPoint;
                        copyList.RemoveRange(bound1 + 2, bound2 - (bound1 + 2));
                        break;
                    }
                }
                times--;
            }

            return copyList;
        }

        /// <summary>
        /// Removes A-B-A back-and-forth runs by deleting the middle point and the returning point,
        /// which leaves one copy of A.
        /// </summary>
        private List<Point> RemoveWanderingLine(List<Point> list)
        {
            list = RemoveDuplicatedPoints(list);
            List<Point> copyList = new List<Point>(list);                   //Make a copy list of points to avoid changing original list
            List<Point> garbagePoints = new List<Point>();                  //The points are considered as small distances and should be eliminated

            // Finds A-B-A back-and-forth runs. Each duplicate point is already gone, so a run
            // shows as a point that returns exactly to the point before the previous one.
            for (int iCurrent = 0; iCurrent < list.Count() - 2; iCurrent++)
            {      //Looking for points to eliminate
                Point pointA = list[iCurrent];
                Point pointB = list[iCurrent + 1];
                Point pointC = list[iCurrent + 2];
                if (pointA == pointC)
                {                      //If there are segment overlap point should be elimiated 
                    garbagePoints.Add(pointB);
                    garbagePoints.Add(pointC);
                    // The returning point starts the next window, so runs such as A-B-A-B are
                    // not counted twice.
                    iCurrent++;
                }
            }

            // List.Remove deletes the first equal point in the list, so the first A of a run goes
            // instead. For example, A, B, A, C still becomes A, C.
            foreach (var point in garbagePoints)
            {                               //Remove segments out of copy list
                copyList.Remove(point);
            }
            
            return copyList;
        }

        /// <summary>
        /// Collapses consecutive equal points only, so A, A, B, A becomes A, B, A. The first point
        /// is not added twice because it equals newList.Last() when the loop reaches it.
        /// </summary>
        private List<Point> RemoveDuplicatedPoints(List<Point> list)
        {
            List<Point> newList = new List<Point>();
            // A list with fewer than two points yields an empty list.
            if (list.Count > 1) {
                newList.Add(list.First());
                foreach (Point pt in list)
                {
                    if (pt != newList.Last())
                    {
                        newList.Add(pt);
                    }
                }
            }
            return newList;
        }

        /// <summary>
        /// Returns the vertical route segments that the quad tree finds inside the rectangle
        /// spanned by the two points.
        /// </summary>
        private List<Segment> GetRawOverlappedVerticalSegment(Point startPoint, Point endPoint)
        {
            Rect area = new Rect(startPoint, endPoint);
            var list = _quadTreeRoute.GetNodesInside(area).ToList();
            list = GetVerticalSegments(list);
            return list;
        }

        /// <summary>
        /// Same query as above: the added vectors are zero, so the area is exactly the rectangle
        /// spanned by the two points.
        /// </summary>
        private List<Segment> GetVerticalCrossSegment(Point startPoint, Point endPoint)
        {
            var startExtended = startPoint + new Vector(0, 0);
            var endExtended = endPoint + new Vector(0, 0);
            Rect area = new Rect(startExtended, endExtended);
            var list = _quadTreeRoute.GetNodesInside(area).ToList();
            list = GetVerticalSegments(list);
            return list;
        }

        /// <summary>
        /// Clips each vertical route found in the query rectangle to that rectangle. For example,
        /// query (100,50)-(100,200) and route (100,0)-(100,120) give (100,50)-(100,120).
        /// </summary>
        private List<Segment> GetExactVerticalOverlapSegment(Point startPoint, Point endPoint)
        {
            var lines = GetVerticalCrossSegment(startPoint, endPoint);
            Rect area = new Rect(startPoint, endPoint);
            List<Segment> exactCollection = new List<Segment>();
            foreach (var line in lines)
            {
                Rect segmentRaw = new Rect(line.StartPoint, line.EndPoint);
                segmentRaw.Intersect(area);
                // The clipped piece always runs from top-left to bottom-right, whatever the
                // direction of the original route.
                Segment newSegment = new Segment(segmentRaw.TopLeft, segmentRaw.BottomRight);
                exactCollection.Add(newSegment);
            }
            return exactCollection;
        }

        /// <summary>
        /// Horizontal counterpart: it clips each horizontal route crossing the rectangle to that
        /// rectangle, again oriented top-left to bottom-right.
        /// </summary>
        private List<Segment> GetExactHorizontalOverlapSegment(Point startPoint, Point endPoint)
        {
            var startExtended = startPoint + new Vector(0, 0);
            var endExtended = endPoint + new Vector(0, 0);
            var lines = GetHorizontalCrossSegment(startExtended, endExtended);

            Rect area = new Rect(startPoint, endPoint);
            List<Segment> exactCollection = new List<Segment>();
            foreach (var line in lines)
            {
                Rect segmentRaw = new Rect(line.StartPoint, line.EndPoint);
                segmentRaw.Intersect(area);
                Segment newSegment = new Segment(segmentRaw.TopLeft, segmentRaw.BottomRight);
                exactCollection.Add(newSegment);
            }
            return exactCollection;
        }

        /// <summary>
        /// Clips the overlaps to the leg and returns the start-to-end map that
        /// SimplifyOverlappedVerticalSegment builds from those pieces.
        /// </summary>
        private Dictionary<Point, Point> GetLessOverlappedVerticalSegment(Point startPoint, Point endPoint)
        {
            Dictionary<Point, Point> overlappingSegments = new Dictionary<Point, Point>();

            var sections = GetExactVerticalOverlapSegment(startPoint, endPoint);
            return SimplifyOverlappedVerticalSegment(sections);
        }
    }
}
