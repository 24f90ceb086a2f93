using MibeVel.ChannelViewModel;
using BelveZa.Container;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.ObjectModel;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Shapes;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
{
    internal partial class OneToManySimpleRouteHelper
    {
        public static readonly double CIRCLE_RADIUS = 45;

        static readonly double MAXIMUMN_LOOP = 100;
        static readonly double DEFAULT_LINE_DISTANCE = 10;
        static readonly int DEFAULT_VERTICAL_SHIFT_DISTANCE = 10;
        static readonly int MIN_VERTICAL_DISTANCE = 2;
        static readonly int DEFAULT_HORIZONTAL_SHIFT_DISTANCE = 10;
        static readonly int MIN_HORIZONTAL_DISTANCE = 2;
        static readonly double MIN_ACCEPTABLE_SIDE = -1000;
        static readonly double MAX_ACCEPTABLE_SIDE = 4000;
        static readonly double OUT_LIMIT_REGION = 500;

        bool isOneToMany = true;
        Dictionary<Rect, Dictionary<Rect, int>> _close = new Dictionary<Rect, System.Collections.Generic.Dictionary<Rect, int>>();
        
        double maxLoop = 10;
        double circleConnectorSize = 10;
        double sideMargin = 10;
        double mergePointMargin = 50;
        int mergePointDistance = 15;
        int alternativeDistance = 50;
        double channelHalfHeight = 20;

        OverlapHeuristic _findLineHeuristic = OverlapHeuristic.LessLine;

        Dictionary<IFlowItemVM, RouteObjectInfo> _routeInfoHolder = new Dictionary<IFlowItemVM, RouteObjectInfo>();
        /// <summary>
        /// Holds segments already taken by earlier routes, so that new routes don't run along the
        /// same lines.
        /// </summary>
        BlackListHolder _blackList = new BlackListHolder();

        class RoutingCombo
        {
            public IFlowItemVM Target;
            public List<IFlowItemVM> Collection;
            public Point MergePoint;
            public List<Point> MergeRoute;
            public double X;
            
            public RoutingCombo(double x, IFlowItemVM target, List<IFlowItemVM> collection, Point mergePoint, List<Point> mergeRoute)
            {
                this.X = x;
                this.Target = target;
                this.Collection = collection;
                this.MergePoint = mergePoint;
                this.MergeRoute = mergeRoute;
            }
        }

        /// <summary>
        /// Sort the Rectangle base on the direction
        /// From the startPoint to endPoint
        /// </summary>
        /// <param name="inputConnector"></param>
        /// <param name="outputConnector"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        private ICollection<Rect> SortPositionRect(Point inputConnector,Point outputConnector,ICollection<Rect> values)
        {
            // Equal coordinates count as top-to-bottom and left-to-right, so ties sort ascending.
            bool isTopToBottom = inputConnector.Y <= outputConnector.Y;
            bool isLeftToRight = inputConnector.X <= outputConnector.X;
            List<Rect> lstValues = new List<Rect>(values);
            //ascending order
            lstValues.Sort(new Comparison<Rect>(delegate(Rect rect1, Rect rect2)
            {
                // Rects are ordered by top edge first, and by left edge only when the tops are
                // equal. Each axis is reversed when the connectors run upward or leftward.
                // Example: input (100,100) and output (0,200) put (40,50) before (10,50).
                double resultDirection1 = rect1.TopLeft.Y - rect2.TopLeft.Y;
                double resultDirection2 = rect1.TopLeft.X - rect2.TopLeft.X;

                if (!isTopToBottom) // ReverselyOrder
                {
                    resultDirection1 = -resultDirection1;
                }

                if (!isLeftToRight) //ReverselyOrder
                {
                    resultDirection2 = -resultDirection2;
                }

                return (resultDirection1 == 0 ? resultDirection2 : resultDirection1).CompareTo(0.0);

            }));

            return lstValues;
        }

        /// <summary>
        /// Combine the intersects rectangle to one rectangle
        /// Find the smallest collection of rectangle
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private ICollection<Rect> SimplifyItems(List<Rect> items)
        {
            List<Rect> lstExtend = ExtendIntersectedBoundaries(items);

            // Fewer than 10 boxes are clustered by proximity. From 10 boxes on, all of them
            // collapse into one bounding box.
            if (lstExtend.Count < 10)
            {
                return Simplify(lstExtend);
            }
            else
            {
                return GroupAllItems(lstExtend);
            }
        }

        private ICollection<Rect> GroupAllItems(List<Rect> items)
        {
            // Union with Rect.Empty yields the other rect, so the loop needs no first-item case.
            // With no items, the list holds a single Rect.Empty.
            Rect summaryRect = Rect.Empty;

            foreach (Rect rect in items)
            {
                summaryRect.Union(rect);
            }

            return new List<Rect>() { summaryRect };
        }


        private List<Rect> ExtendIntersectedBoundaries(List<Rect> items)
        {
            List<Rect> lstResult = new List<Rect>();

            foreach (Rect rect in items)
            {
                lstResult.Add(ExtendIntersectedBoundary(rect));
            }

            return lstResult;
        }

        private Rect ExtendIntersectedBoundary(Rect item)
        {
            return item;
        }

        private ICollection<Rect> Simplify(List<Rect> items)
        {
            ICollection<Rect> result = new List<Rect>();

            if (items.Count > 0)
            {
                // Shared with FindNeighbour so every rect lands in exactly one cluster.
                bool[] checkedList = new bool[items.Count];


                List<List<Rect>> lstItemNeighbour = new List<System.Collections.Generic.List<Rect>>();

               
                for (int index = 0; index < items.Count(); index++)
                {
                    if (!checkedList[index])
                    {
                      
                        //Set boundary
                        Rect boundaryRect = new Rect(new Point(items[index].TopLeft.X - sideMargin, items[index].TopLeft.Y - sideMargin),
                                               new Point(items[index].BottomRight.X + sideMargin, items[index].BottomRight.Y + sideMargin));

                        // Marked before the search so FindNeighbour never adds the seed to its own
                        // cluster.
                        checkedList[index] = true;

                        // Both this box and each candidate grow by sideMargin, so boxes up to 20
                        // apart join. For example, x 0-50 and x 65-100 end up in one cluster.
                        List<Rect> lstResult = FindNeighbour(items, boundaryRect, checkedList);
                        lstResult.Add(items[index]);
                        lstItemNeighbour.Add(lstResult);
                    }
                }

                // A single box passes through unchanged. A larger cluster becomes the bounding box
                // of its original rects, without the margin.
                foreach (List<Rect> lstRect in lstItemNeighbour)
                {
                    if (lstRect.Count == 1)
                    {
                        result.Add(lstRect.First());
                    }
                    else
                    {
                        Rect first = lstRect.First();

                        double minX = first.TopLeft.X;
                        double minY = first.TopLeft.Y;
                        double maxX = first.BottomRight.X;
                        double maxY = first.BottomRight.Y;

                        for (int i = 1; i < lstRect.Count; i++)
                        {
                            if (minX > lstRect[i].TopLeft.X)
                            {
                                minX = lstRect[i].TopLeft.X;
                            }

                            if (minY > lstRect[i].TopLeft.Y)
                            {
                                minY = lstRect[i].TopLeft.Y;
                            }

                            if (maxX < lstRect[i].BottomRight.X)
                            {
                                maxX = lstRect[i].BottomRight.X;
                            }

                            if (maxY < lstRect[i].BottomRight.Y)
                            {
                                maxY = lstRect[i].BottomRight.Y;
                            }
                        }
                        result.Add(new Rect(new Point(minX, minY), new Point(maxX, maxY)));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The result always covers rect itself. When no items are found, it is rect unchanged.
        /// </summary>
        private Rect GetSumaryRegion(Rect rect)
        {
            Rect resultRect = Rect.Empty;

            var lstItemInsideSmallRegion = GetItemsInViewPort(rect);

           var sourceRect = this.SimplifyItems(lstItemInsideSmallRegion);

            // union
            

            resultRect = SumarizeRect(sourceRect);

            resultRect.Union(rect);

            return resultRect;
        }

        private Rect SumarizeRect(ICollection<Rect> collection)
        {
            Rect result = Rect.Empty;

            foreach (Rect rect in collection)
            {
                result.Union(rect);
            }

            return result;
        }


        //Find all the neighbours of the current rectangle to combine to create a new rectangle, reduce the number of rectangle will increase the performance
        private List<Rect> FindNeighbour(List<Rect> items, Rect currentRect, bool[] checkedItems)
        {
            // Chaining is transitive: a box joins when it is near any box already found. So A near
            // B near C merge even if A and C are far apart. Recursion depth can reach the item
            // count.
            List<Rect> lstResult = new List<Rect>();

            for (int index = 0; index < items.Count; index++)
            {
                if (!checkedItems[index])
                {
                    Rect recExtend = new Rect(new Point(items[index].TopLeft.X - sideMargin, items[index].TopLeft.Y - sideMargin), new Point(items[index].BottomRight.X + sideMargin, items[index].BottomRight.Y + sideMargin));

                    if (recExtend.IntersectsWith(currentRect))
                    {
                        lstResult.Add(items[index]);
                        // Marked before recursing so the deeper call cannot pick the same box
                        // again.
                        checkedItems[index] = true;
                        lstResult.AddRange(FindNeighbour(items, recExtend, checkedItems));
                    }
                }
            }

            return lstResult;
        }

        private long GetCurrentMillisecond()
        {
            // Counted from DateTime.MinValue in local time. Only the difference between two calls
            // means anything, and clock changes shift it.
            return (long)(DateTime.Now - DateTime.MinValue).TotalMilliseconds;
        }

        /// <summary>
        /// Phương  trình đường thẳng ax + by = c; l1
        /// biết
        /// startpoint = (x1,y1)
        /// endpoint   = (x2,y2)
        /// aRoute = y2 - y1
        /// bRoute = x1 - x2
        /// cRoute = aRoute * x1 + bRoute * y1
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="startPoint2"></param>
        /// <param name="endPoint2"></param>
        /// <param name="aRoute"></param>
        /// <param name="bRoute"></param>
        /// <param name="cRoute"></param>
        /// <returns></returns>
        private Point? FindCrossPoint(Point startPoint, Point endPoint, Point startPoint2, Point endPoint2, double aRoute, double bRoute, double cRoute)
        {
            //Phương  trình đường thẳng ax + by = c; l2
            double a1 = endPoint.Y - startPoint.Y;
            double b1 = startPoint.X - endPoint.X;
            double c1 = a1 * startPoint.X + b1 * startPoint.Y;

            //Tìm giao điểm
            double d = a1 * bRoute - aRoute * b1;

            //d = 0 : 2 vector song song hoặc trùng nhau
            if (d == 0)
                return null;

            // Example: segment (0,0)-(10,0) gives a1=0, b1=-10, c1=0. Route (5,-5)-(5,5) gives
            // aRoute=10, bRoute=0, cRoute=50. Then d=100 and the cross point is (5,0).
            double x = (bRoute * c1 - b1 * cRoute) / d;
            double y = (a1 * cRoute - aRoute * c1) / d;

            // Only the startPoint-endPoint segment bounds the result, with its endpoints included.
            // The route line given by aRoute, bRoute and cRoute is treated as unbounded.
            if (startPoint.X < endPoint.X)
            {
                if (x < startPoint.X || endPoint.X < x)
                    return null;
            }
            else
            {
                if (x < endPoint.X || startPoint.X < x)
                    return null;
            }

            if (startPoint.Y < endPoint.Y)
            {
                if (y < startPoint.Y || endPoint.Y < y)
                    return null;
            }
            else
            {
                if (y < endPoint.Y || startPoint.Y < y)
                    return null;
            }

            return new Point(x, y);
        }



        private List<Rect> GetItemsInViewPort(Rect pointViewPort)
        {
            // Only the width shrinks, by 6 from each side. A 100-wide viewport at X 0 becomes X 6
            // with width 88. Widths above 6 up to 12 drop to 3, and the height stays. Viewports 6
            // or less in either dimension are used as they are.
            if (pointViewPort.Height > 6 && pointViewPort.Width > 6)
            {
                //Shrink the size of the viewport to avoid the boundary over lap

                pointViewPort = new Rect(pointViewPort.X + 6, pointViewPort.Y, pointViewPort.Width - 12 > 0 ? pointViewPort.Width - 12 : 3, pointViewPort.Height);
            }

            return Utility.QuadTreeHelper.GetListItemsInsideViewPort(pointViewPort, this._quadTreeChannel);
        }

        #region Get PointView Region Private Methods

        /// <summary>
        /// Retrieve the virtual rectangle based on the input and the output connector
        /// </summary>
        /// <param name="inputConnector"></param>
        /// <param name="outputConnector"></param>
        /// <returns></returns>
        private Rect GetPointViewPort(Point inputConnector, Point outputConnector)
        {
            // Rect(Point, Point) spans both points in any order, so swapping the connectors gives
            // the same box.
            return new Rect(inputConnector, outputConnector);
        }

        #endregion



        /// <summary>
        /// Each dictionary maps a segment's start point to its end point. Vertical entries compare
        /// only Y and horizontal entries only X, so a start is expected above or left of its end.
        /// </summary>
        internal class BlackListHolder
        {
            internal Dictionary<Point, Point> VerticalBlackList = new Dictionary<Point, Point>();
            internal Dictionary<Point, Point> HorizontalBlackList = new Dictionary<Point, Point>();
            internal Dictionary<Point, Point> MergePointBlackList = new Dictionary<Point, Point>();
            
            internal void AddToMergeAxisBlackList(Point startPoint, Point endPoint)
            {
                // Merge axes follow the vertical rules but use a separate dictionary, so they
                // never mix with route segments.
                AddToVerticalBlackList(startPoint, endPoint, MergePointBlackList);
            }

            internal void AddToBlackList(Point startpoint, Point endpoint)
            {
                Segment segment = new Segment(startpoint, endpoint);

                // Single points and diagonal segments are not recorded.
                if (!segment.IsAPoint)
                    if (segment.IsVerticalSegment)
                    {
                        AddToVerticalBlackList(startpoint, endpoint, VerticalBlackList);
                    }
                    else if (segment.IsHorizontalSegment)
                    {
                        AddToHorizontalBlackList(startpoint, endpoint, HorizontalBlackList);
                    }
            }

            internal bool IsInMergeAxisBlackList(Point startPoint, Point endPoint)
            {
                return IsInVerticalBlackList(startPoint, endPoint, MergePointBlackList);
            }

            internal bool IsInBlackList(Point startPoint, Point endPoint)
            {
                bool result = false;

                Segment segment = new Segment(startPoint, endPoint);

                // Points and diagonal segments are never reported as taken.
                if (!segment.IsAPoint)
                {
                    if (segment.IsVerticalSegment)
                    {
                        result = IsInVerticalBlackList(startPoint, endPoint, VerticalBlackList);
                    }
                    else if (segment.IsHorizontalSegment)
                    {
                        result = IsInHorizontalBlackList(startPoint, endPoint, HorizontalBlackList);
                    }
                }

                return result;
            }

            private void AddToVerticalBlackList(Point startPoint, Point endPoint, Dictionary<Point, Point> verticalBlackList)
            {
                if (verticalBlackList.ContainsKey(startPoint))
                {
                    // Same start: keep whichever end reaches further down.
                    if (verticalBlackList[startPoint].Y < endPoint.Y)
                    {
                        verticalBlackList[startPoint] = endPoint;
                    }
                    return;
                }
                else
                {
                    // Iterates a snapshot because entries are replaced inside the loop. Only the
                    // first overlapping entry is updated.
                    foreach (KeyValuePair<Point, Point> pair in new Dictionary<Point, Point>(verticalBlackList))
                    {
                        if (ShapeHelper.IsBetweenTwoPoint(pair.Key, pair.Value, startPoint))
                        {
                            if (endPoint.Y > pair.Value.Y)
                            {
                                verticalBlackList[pair.Key] = endPoint;
                            }
                            return;
                        }
                        else
                        {
                            if (ShapeHelper.IsBetweenTwoPoint(pair.Key, pair.Value, endPoint))
                            {
                                // The new end lies on an entry. If the new start is higher, the
                                // entry is re-keyed to it and keeps its old end.
                                if (startPoint.Y < pair.Key.Y)
                                {
                                    Point oldValue = verticalBlackList[pair.Key];
                                    verticalBlackList.Remove(pair.Key);
                                    verticalBlackList.Add(startPoint, oldValue);
                                }
                                return;
                            }
                        }
                    }
                }
                // No overlap was found, so the segment becomes its own entry.
                verticalBlackList.Add(startPoint, endPoint);
            }

            private void AddToHorizontalBlackList(Point startPoint, Point endPoint, Dictionary<Point, Point> horizontalBlackList)
            {
                // Mirrors the vertical case along X. A matching start keeps the further-right end,
                // overlapping entries are extended or re-keyed, and otherwise a new entry is
                // added.
                if (horizontalBlackList.ContainsKey(startPoint))
                {
                    if (horizontalBlackList[startPoint].X < endPoint.X)
                    {
                        horizontalBlackList[startPoint] = endPoint;
                    }
                    return;
                }
                else
                {
                    foreach (KeyValuePair<Point, Point> pair in new Dictionary<Point, Point>(horizontalBlackList))
                    {
                        if (ShapeHelper.IsBetweenTwoPoint(pair.Key, pair.Value, startPoint))
                        {
                            if (endPoint.X > pair.Value.X)
                            {
                                horizontalBlackList[pair.Key] = endPoint;
                            }
                            return;
                        }
                        else
                        {
                            if (ShapeHelper.IsBetweenTwoPoint(pair.Key, pair.Value, endPoint))
                            {
                                if (startPoint.X < pair.Key.X)
                                {
                                    Point oldValue = horizontalBlackList[pair.Key];
                                    horizontalBlackList.Remove(pair.Key);
                                    horizontalBlackList.Add(startPoint, oldValue);
                                }
                                return;
                            }
                        }
                    }
                }
                horizontalBlackList.Add(startPoint, endPoint);
            }

            private bool IsInHorizontalBlackList(Point startPoint, Point endPoint, Dictionary<Point, Point> horizontalBlackList)
            {
                bool result = false;

                // Counts as taken when the start matches a stored start or either end lies on a
                // stored segment.
                if (horizontalBlackList.ContainsKey(startPoint))
                {
                    return true;
                }
                else
                {
                    foreach (KeyValuePair<Point, Point> pair in horizontalBlackList)
                    {
                        if (ShapeHelper.IsBetweenTwoPoint(pair.Key, pair.Value, startPoint))
                        {
                            result = true;
                            break;
                        }
                        else if (ShapeHelper.IsBetweenTwoPoint(pair.Key, pair.Value, endPoint))
                        {
                            result = true;
                            break;
                        }
                    }
                }

                return result;
            }

            private bool IsInVerticalBlackList(Point startPoint, Point endPoint, Dictionary<Point, Point> verticalBlackList)
            {
                bool result = false;

                // Same test as for the horizontal list.
                if (verticalBlackList.ContainsKey(startPoint))
                {
                    result = true;
                }
                else
                {
                    foreach (KeyValuePair<Point, Point> pair in verticalBlackList)
                    {
                        if (ShapeHelper.IsBetweenTwoPoint(pair.Key, pair.Value, startPoint))
                        {
                            result = true;
                            break;
                        }
                        else if (ShapeHelper.IsBetweenTwoPoint(pair.Key, pair.Value, endPoint))
                        {
                            result = true;
                            break;
                        }
                    }
                }

                return result;
            }
        }
    }
}
