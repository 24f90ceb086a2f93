using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BelveZa.Utilities
{
    /// <summary>
    /// Draws a route's line for FlowLine: the segments through its points, a hop over each bridge
    /// point (where it crosses another route), a dot on each merging point (where routes join), and
    /// an arrow at its end.
    /// </summary>
    public static class BezierSpline
    {
        /// <summary>
        /// The route's line with its hops and dots, and its end marker as a second path.
        /// </summary>
        public static void DrawFullLine(PointCollection points, List<Point> mergingPoints, List<Point> bridgePoints, out Path line, out Path endPoint, double mergePointSize, double bridgePointSize)
        {
            GeometryGroup lineGeometry = new GeometryGroup();
            PathGeometry segments = new PathGeometry();
            if (points.Count > 0)
            {
                PathFigure figure = new PathFigure { StartPoint = points[0], IsFilled = false };
                for (int i = 1; i < points.Count; i++)
                {
                    AddSegment(figure, points[i - 1], points[i], bridgePoints ?? new List<Point>(), bridgePointSize);
                }
                segments.Figures.Add(figure);
            }
            lineGeometry.Children.Add(segments);
            foreach (Point merge in mergingPoints ?? new List<Point>())
            {
                lineGeometry.Children.Add(new EllipseGeometry(merge, mergePointSize, mergePointSize));
            }
            line = new Path { Data = lineGeometry };

            endPoint = new Path();
            if (points.Count > 1)
            {
                Point end = points[points.Count - 1];
                Vector back = points[points.Count - 2] - end;
                if (back.Length > 0)
                {
                    back.Normalize();
                    Vector side = new Vector(-back.Y, back.X) * mergePointSize;
                    Point basePoint = end + back * (2 * mergePointSize);
                    PathFigure arrow = new PathFigure { StartPoint = end, IsClosed = true };
                    arrow.Segments.Add(new PolyLineSegment(new[] { basePoint + side, basePoint - side }, true));
                    endPoint.Data = new PathGeometry(new[] { arrow });
                }
            }
        }

        /// <summary>
        /// The straight segments through the points, with no hops, dots or end marker.
        /// </summary>
        public static void DrawStraightLine(PointCollection points, out Path line)
        {
            PathGeometry geometry = new PathGeometry();
            if (points.Count > 0)
            {
                PathFigure figure = new PathFigure { StartPoint = points[0], IsFilled = false };
                figure.Segments.Add(new PolyLineSegment(points.Skip(1), true));
                geometry.Figures.Add(figure);
            }
            line = new Path { Data = geometry };
        }

        /// <summary>
        /// Adds the segment from start to end, hopping over the bridge points that lie on it.
        /// </summary>
        private static void AddSegment(PathFigure figure, Point start, Point end, List<Point> bridgePoints, double radius)
        {
            Vector direction = end - start;
            double length = direction.Length;
            if (length > 0 && radius > 0)
            {
                direction.Normalize();
                // the bridge points on this segment, far enough from its ends for a whole hop, in order
                IEnumerable<double> hops = bridgePoints
                    .Select(p => new { Point = p, Along = (p - start) * direction })
                    .Where(b => b.Along > radius && b.Along < length - radius
                        && Math.Abs(Vector.CrossProduct(direction, b.Point - start)) < 0.5)
                    .Select(b => b.Along)
                    .OrderBy(a => a);
                double last = double.MinValue;
                foreach (double along in hops)
                {
                    if (along - last < 2 * radius)
                    {
                        continue;
                    }
                    figure.Segments.Add(new LineSegment(start + direction * (along - radius), true));
                    figure.Segments.Add(new ArcSegment(start + direction * (along + radius), new Size(radius, radius), 0, false, SweepDirection.Clockwise, true));
                    last = along;
                }
            }
            figure.Segments.Add(new LineSegment(end, true));
        }
    }
}
