using MibeVel.ChannelViewModel;
using BelveZa.Container;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;


namespace MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility
{
    public class QuadTreeHelper
    {
        public readonly static double BOUNDARY_MARGIN = 20;

        public static QuadTree<IFlowItemVM> CreateNewQuadTree(IEnumerable<IFlowItemVM> graph)
        {
            var quadTreeFloatingCascadingChannels = new QuadTree<IFlowItemVM>();

            // An empty graph leaves Bounds unset and inserts nothing. The sequence is enumerated
            // up to three times, so it must yield the same items each time.
            if (graph.Count() > 0)
            {

                Rect boundary = Rect.Empty;

                foreach (var IFlowItem in graph)
                {
                    boundary.Union(IFlowItem.Bounds);
                }

                // Grows the union by 20 on every side. Items spanning (0,0)-(100,50) give
                // (-20,-20) with size 140x90.
                boundary = new Rect(boundary.X - BOUNDARY_MARGIN,
                                    boundary.Y - BOUNDARY_MARGIN,
                                    boundary.Width + BOUNDARY_MARGIN * 2,
                                    boundary.Height + BOUNDARY_MARGIN * 2);

                quadTreeFloatingCascadingChannels.Bounds = boundary;

                foreach (var IFlowItem in graph)
                {
                    quadTreeFloatingCascadingChannels.Insert(IFlowItem, IFlowItem.Bounds);
                }
            }

            return quadTreeFloatingCascadingChannels;
        }

        /// <summary>
        /// For trees built by CreateNewQuadTree, points in the 20-unit margin around the items also
        /// count as inside.
        /// </summary>
        public static bool IsInAvailableQuadTreeRegion(Point p, QuadTree<IFlowItemVM> quadTree)
        {
            return quadTree.Bounds.Contains(p);
        }
        public static QuadTree<Segment> CreateNewSegmentQuadTree(IEnumerable<IFlowItemVM> graph)
        {
            var quadTreeSegmentCollection = new QuadTree<Segment>();

            foreach (var IFlowItem in graph)
            {
                // Only routes not using the default collection contribute. A route of n points
                // gives n-1 segments, and fewer than two points give none.
                if (IFlowItem is FlowAbstractRouteVM)
                {
                    var route = (IFlowItem as FlowAbstractRouteVM);
                    if (!route.IsUsingDefaultCollection)
                    {
                        List<Point> listPoint = route.PointList;
                        for (int index = 0; index < listPoint.Count - 1; ++index)
                        {
                            Segment segment = new Segment(listPoint[index], listPoint[index + 1]);

                            quadTreeSegmentCollection.Insert(segment, segment.Bounds);
                        }
                    }
                }
            }
            return quadTreeSegmentCollection;
        }

        public static IEnumerable<IFlowItemVM> GetListIflowItemsInsideViewPort(Rect viewPort, QuadTree<IFlowItemVM> quadTree)
        {
            // Insets by 1 on every side, so (0,0) 100x50 becomes (1,1) 98x48. Viewports of 2 or
            // less in either dimension are used unchanged.
            if (viewPort.Height > 2 && viewPort.Width > 2)
            {
                //Shrink the size of the viewport to avoid the boundary over lap

                viewPort = new Rect(viewPort.Left + 1, viewPort.Top + 1, viewPort.Width - 2, viewPort.Height - 2);
            }

            return quadTree.GetNodesInside(viewPort);
        }

        public static IEnumerable<IFlowItemVM> GetIflowItemsInsideRawViewPort(Rect viewPort, QuadTree<IFlowItemVM> quadTree)
        {
            // Same query without the 1-unit inset.
            return quadTree.GetNodesInside(viewPort);
        }

        public static IEnumerable<IFlowItemVM> GetListIFlowItemContainInViewPort(Rect viewPort, QuadTree<IFlowItemVM> quadTree)
        {
            return quadTree.GetNodesContain(viewPort);
        }

        public static List<Rect> GetListItemsInsideViewPort(Rect viewPort, QuadTree<IFlowItemVM> quadTree)
        {
            // Same inset as GetListIflowItemsInsideViewPort. Only the bounds are returned, so the
            // items themselves are not kept.
            if (viewPort.Height > 2 && viewPort.Width > 2)
            {
                //Shrink the size of the viewport to avoid the boundary over lap

                viewPort = new Rect(viewPort.Left + 1, viewPort.Top + 1, viewPort.Width - 2, viewPort.Height - 2);
            }
            
            return quadTree.GetNodesInside(viewPort).Select(n => n.Bounds).ToList();
        }
    }
}
