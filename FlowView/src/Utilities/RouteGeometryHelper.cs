/*
 * Hit-tests routes against a point such as the mouse position, treating the point as a small
 * circle and each route as the polyline in its PointList. Every test comes down to
 * ShapeHelper.IsIntersect on consecutive point pairs. GetRoutesByMousePos first narrows candidates
 * with the canvas's rectangle query, then runs that exact test through FilterByRoutePoints.
 */
using FlowView.Container;
using FlowView.InternalModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace FlowView.Utilities
{
    internal class RouteGeometryHelper
    {
        public const double DEFAULT_RADIUS = 5;
        public const double SELECTION_RADIUS = 4;
        public const double DEFAULT_MERGEPOINT_SIZE_ON_GUI = 5.5;

        public static Boolean IsOnRoute(FlowRoute route, Point position)
        {
            Boolean isOnRoute = false;
            double radius = DEFAULT_RADIUS;
            // A selected route is tested with the smaller radius of 4 instead of 5.
            if (route.IsSelected)
            {
                radius = SELECTION_RADIUS;
            }
            // A route with fewer than two points has no segment and is never hit.
            if (route.PointList.Count > 1)
            {
                for (int i = 0; i < route.PointList.Count - 1; i++)
                {
                    if (ShapeHelper.IsIntersect(position, radius, route.PointList[i], route.PointList[i + 1]))
                    {
                        isOnRoute = true;
                        break;
                    }
                }
            }

            return isOnRoute;
        }

        public static List<Interfaces.IFlowItem> GetRoutesByMousePos(CustomCanvas canvas, Point mousePos, double currentRadius = DEFAULT_RADIUS)
        {
            // The query square has a half-width of at least DEFAULT_MERGEPOINT_SIZE_ON_GUI: a
            // currentRadius of 3 asks the canvas for an 11 by 11 square around the mouse, while
            // the exact test below still uses 3.
            double radius = (DEFAULT_MERGEPOINT_SIZE_ON_GUI > currentRadius ? DEFAULT_MERGEPOINT_SIZE_ON_GUI : currentRadius);
            List<Interfaces.IFlowItem> items = canvas.GetRouteIntersecting(GetCrossingRegionForRoutes(mousePos, radius)).ToList();
            List<Interfaces.IFlowItem> list1 = FilterByRoutePoints(mousePos, currentRadius, items);

            return list1;
        }

        public static Rect GetCrossingRegionForRoutes(Point centerPoint, double radius)
        {
            return new Rect(centerPoint.X - radius, centerPoint.Y - radius, radius * 2, radius * 2);
        }

        public static List<Interfaces.IFlowItem> FilterByRoutePoints(Point mousePos, double radius, IEnumerable<Interfaces.IFlowItem> items)
        {
            List<Interfaces.IFlowItem> result = new List<Interfaces.IFlowItem>();
            foreach (Interfaces.IFlowItem item in items)
            {
                // Items that are not a FlowRoute never reach the result.
                if (item is FlowRoute)
                {
                    FlowRoute route = item as FlowRoute;
                    for (int i = 0; i < route.PointList.Count - 1; i++)
                    {
                        if (ShapeHelper.IsIntersect(mousePos, radius, route.PointList[i], route.PointList[i + 1]))
                        {
                            // Guards against the same route appearing twice in items, so each
                            // route is added at most once and result keeps the input order.
                            if (result.Contains(item))
                            {
                                break;
                            }
                            result.Add(item);
                            break;
                        }
                    }
                }
            }

            return result;
        }
    }
}
