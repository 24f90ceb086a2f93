/*
 * Geometry helpers for WPF points, segments and circles used by route hit tests and path cleanup.
 * Hit testing chains FindLineCircleIntersections, which solves the circle against the infinite
 * line, into FindSegmentCircleIntersection, which keeps only the points IsBetweenTwoPoint puts on
 * the segment, and then into IsIntersect. The NormalizePointsCollection overloads drop interior
 * points that lie on one straight line. SimplifizePointsCollection drops exact duplicates. The
 * axis and similarity checks compare coordinate differences against a 0.1 tolerance.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Linq;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.Utility;

namespace FlowView.Utilities
{
    internal class ShapeHelper
    {
        /// <summary>
        /// Tolerance for IsBetweenTwoPoint, compared against a detour length rounded to one
        /// decimal.
        /// </summary>
        private const double STANDARD_ERROR = 0.5;
        /// <summary>
        /// Per-axis tolerance for the vertical, horizontal, diagonal and similar-point checks.
        /// </summary>
        private const double STANDARD_ERROR_FOR_SAME_POINT = 0.1;

        /// <summary>
        /// This is an exact floating-point test with no tolerance. When p1-p2 differs on both axes,
        /// the signed offset ratios of p1-p3 must be equal: p1 (0,0), p2 (2,4), p3 (1,2) gives
        /// 0.5 and 0.5. When p1 equals p2, the result is true only if p3 shares an X or a Y with
        /// p1.
        /// </summary>
        public static bool IsOnSameLine(Point p1, Point p2, Point p3)
        {
            Vector line1 = p1 - p2;
            Vector line2 = p1 - p3;

            if (line1.X != 0 && line1.Y != 0)// X轴，Y轴均存在差值
            {
                // Both ratios are 0 when p3 equals p1, so a repeated start point counts as on the
                // line.
                if (line2.X / line1.X == line2.Y / line1.Y)
                {
                    return true;
                }
            }
            else if ((line1.X == 0 && line2.X == 0) || (line1.Y == 0 && line2.Y == 0))// X轴或Y轴不存在差值
            {
                // Covers axis-aligned lines: p1 (0,0), p2 (3,0), p3 (5,0) share Y and return true,
                // while p3 (5,1) falls through to false.
                return true;
            }

            return false;
        }

        public static bool GetIntersectionWithLineSegments(List<Point> line1, PointCollection pointCollection, out List<Point> intersections)
        {
            intersections = new List<Point>();
            // line1 must be exactly two points and the polyline must have at least one segment;
            // otherwise the result is false with an empty list.
            if (pointCollection.Count < 2 || line1.Count != 2)
            {
                return false;
            }

            LineEquation lineEquation1 = new LineEquation(line1[0], line1[1]);

            for (int i = 0; i < pointCollection.Count - 1; i++)
            {
                LineEquation lineEquation2 = new LineEquation(pointCollection[i], pointCollection[i + 1]);
                Point intersection = new Point();
                // Unlike the four-point overload, there is no IsBetweenTwoPoint check here, so a
                // point is kept whenever IntersectsWithLine reports one for the segment pair.
                if (lineEquation1.IntersectsWithLine(lineEquation2, out intersection))
                {
                    intersections.Add(intersection);
                }
            }

            if (intersections.Count > 0)
            {
                return true;
            }

            return false;
        }

        public static bool GetIntersectionWithLineSegments(Point p1, Point p2, Point l1, Point l2, out Point intersection)
        {
            intersection = new Point();
            LineEquation lineEquation2 = new LineEquation(p1, p2);
            LineEquation lineEquation1 = new LineEquation(l1, l2);

            if (lineEquation2.IntersectsWithLine(lineEquation1, out intersection))
            {
                // The crossing of the two lines is only accepted when it lies on both segments,
                // within the IsBetweenTwoPoint tolerance.
                if (IsBetweenTwoPoint(p1, p2, intersection) && IsBetweenTwoPoint(l1, l2, intersection))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Find the points of intersection.
        /// </summary>
        /// <returns>
        /// return 0 means no intersection
        /// return 1 means has one intersection
        /// return 2 means has two intersections
        /// </returns>
        public static int FindLineCircleIntersections(
            double cx, double cy, double radius,
            Point point1, Point point2,
            out Point intersection1, out Point intersection2)
        {
            double dx, dy, A, B, C, det, t;

            dx = point2.X - point1.X;
            dy = point2.Y - point1.Y;

            // Substituting point1 + t*(dx, dy) into the circle equation gives A*t² + B*t + C = 0.
            // For centre (0,0), radius 1 and points (-2,0), (2,0): A=16, B=-16, C=3, det=64, so t
            // is 0.75 and 0.25, giving (1,0) and (-1,0).
            A = dx * dx + dy * dy;
            B = 2 * (dx * (point1.X - cx) + dy * (point1.Y - cy));
            C = (point1.X - cx) * (point1.X - cx) + (point1.Y - cy) * (point1.Y - cy) - radius * radius;

            det = B * B - 4 * A * C;
            // A near zero means the two points almost coincide and define no line.
            if ((A <= 0.0000001) || (det < 0))
            {
                // No real solutions.
                intersection1 = new Point(double.NaN, double.NaN);
                intersection2 = new Point(double.NaN, double.NaN);
                return 0;
            }
            else if (det == 0)
            {
                // One solution.
                t = -B / (2 * A);
                // An exact zero determinant, a tangent, is rare with doubles, so most touching
                // cases fall into the two-solution branch.
                intersection1 =
                    new Point(point1.X + t * dx, point1.Y + t * dy);
                intersection2 = new Point(double.NaN, double.NaN);
                return 1;
            }
            else
            {
                // Two solutions.
                t = (-B + Math.Sqrt(det)) / (2 * A);
                // t is not limited to 0..1, so these points lie on the infinite line and may fall
                // outside the segment.
                intersection1 =
                    new Point(point1.X + t * dx, point1.Y + t * dy);
                t = (-B - Math.Sqrt(det)) / (2 * A);
                intersection2 =
                    new Point(point1.X + t * dx, point1.Y + t * dy);
                return 2;
            }
        }

        /// <summary>
        /// Find the points of intersection.
        /// </summary>
        /// <returns>
        /// return 0 means no intersection
        /// return 1 means has one intersection
        /// return 2 means has two intersections
        /// </returns>
        public static int FindSegmentCircleIntersection(
            double cx, double cy, double radius,
            Point point1, Point point2,
            out Point intersection1, out Point intersection2)
        {
            // Outputs not filled below stay at (0,0), not NaN, so callers must go by the returned
            // count.
            intersection1 = new Point();
            intersection2 = new Point();
            int InterCount;
            Point Inter1;
            Point Inter2;
            InterCount = FindLineCircleIntersections(cx, cy, radius, point1, point2,out Inter1,out Inter2);

            switch (InterCount)
            {
                case 0:
                    return 0;
                case 1:
                    // Keeps only the line crossings that lie on the segment between point1 and
                    // point2.
                    if (IsBetweenTwoPoint(point1, point2, Inter1))
                    {
                        intersection1 = Inter1;
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                case 2:
                    if (IsBetweenTwoPoint(point1, point2, Inter1))
                    {
                        intersection1 = Inter1;
                        if (IsBetweenTwoPoint(point1, point2, Inter2))
                        {
                            intersection2 = Inter2;
                            return 2;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    else if (IsBetweenTwoPoint(point1, point2, Inter2))
                    {
                        // When only the second crossing is on the segment, it is moved into
                        // intersection1 so a count of 1 always refers to intersection1.
                        intersection1 = Inter2;
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                default:
                    return 0;
            }
        }

        public static bool IsBetweenTwoPoint(Point A, Point C, Point B)
        {
            /*
             * If the Error is not zero we have to consider that.
             */
            Vector AB = B - A;
            Vector BC = C - B;
            Vector AC = C - A;

            // B is the tested point: the detour A to B to C must exceed A to C by less than 0.5
            // after rounding. A (0,0), C (10,0), B (5,0.5): the sum is 10.05, which rounds to
            // 10.0, giving true; B (5,2): the sum rounds to 10.8, giving false.
            if ((Math.Round(AB.Length + BC.Length, 1) - Math.Round(AC.Length, 1)) < STANDARD_ERROR)
            {
                return true;
            }

            return false;
        }

        public static PointCollection NormalizePointsCollection(PointCollection pointsCollection)
        {
            // Fewer than three points are returned as the same instance, not a copy.
            if (pointsCollection.Count < 3)
            {
                return pointsCollection;
            }
            PointCollection result = new PointCollection() { pointsCollection[0] };
            for (int i = 1; i < pointsCollection.Count - 1; i++)
            {
                Point p1 = result[result.Count - 1];
                Point p2 = pointsCollection[i];
                Point p3 = pointsCollection[i + 1];

                // Each middle point is checked against the last kept point and the next input
                // point: (0,0), (1,0), (2,0), (2,5) drops (1,0) and keeps (2,0), giving (0,0),
                // (2,0), (2,5).
                if (!IsOnSameLine(p1, p2, p3))
                {
                    result.Add(p2);
                }
            }
            result.Add(pointsCollection[pointsCollection.Count - 1]);

            return result;
        }

        public static List<Point> NormalizePointsCollection(List<Point> pointsCollection)
        {
            if (pointsCollection.Count < 3)
            {
                return pointsCollection;
            }

            List<Point> result = new List<Point>() { pointsCollection[0] };
            for (int i = 1; i < pointsCollection.Count - 1; i++)
            {
                Point p1 = result[result.Count - 1];
                Point p2 = pointsCollection[i];
                Point p3 = pointsCollection[i + 1];

                // A middle point exactly equal to the last kept point is also dropped, before the
                // collinearity test.
                if (!IsTheSamePoint(p1, p2))
                {
                    if (!IsOnSameLine(p1, p2, p3))
                    {
                        result.Add(p2);
                    }
                }
            }
            result.Add(pointsCollection[pointsCollection.Count - 1]);

            return result;
        }

        /// <summary>
        /// Follows the same steps as the List overload of NormalizePointsCollection.
        /// </summary>
        public static List<Point> NormalizePointsCollection2(List<Point> pointsCollection)
        {
            if (pointsCollection.Count < 3)
            {
                return pointsCollection;
            }

            List<Point> result = new List<Point>() { pointsCollection[0] };
            for (int i = 1; i < pointsCollection.Count - 1; i++)
            {
                Point p1 = result[result.Count - 1];
                Point p2 = pointsCollection[i];
                Point p3 = pointsCollection[i + 1];

                if (!IsTheSamePoint(p1, p2))
                {
                    if (!IsOnSameLine(p1, p2, p3))
                    {
                        result.Add(p2);
                    }
                }
            }
            result.Add(pointsCollection[pointsCollection.Count - 1]);

            return result;
        }

        private static List<Point> RemoveWanderingPoint(List<Point> listPoint)
        {
            if (listPoint.Count < 3)
            {
                return listPoint;
            }
            // Keeps the first and last points and keeps a middle point only if the path into it
            // from the last kept point is exactly perpendicular to the path from it to some later
            // point; (0,0), (0,5), (5,5) keeps all three.
            List<Point> result = new List<Point>() { listPoint[0] };
            for (int i = 1; i < listPoint.Count - 1; i++)
            {
                Point p1 = listPoint[i];
                Point p2 = result[result.Count - 1];
                Point p3 = listPoint[i + 1];
                Vector vectorLine1 = p1 - p2;
                bool isWanderingPoint = false;
                for (int j = i + 1; j < listPoint.Count; j++)
                {
                    Vector vectorLine2 = listPoint[j] - p1;
                    if (IsPerpendicular(vectorLine1, vectorLine2))
                    {
                        isWanderingPoint = true;
                        break;
                    }
                }
                if (isWanderingPoint)
                {
                    result.Add(p1);
                }

            }
            result.Add(listPoint[listPoint.Count - 1]);
            return result;
        }

        private static Boolean IsPerpendicular(Vector v1, Vector v2)
        {
            Vector nullVector = new Vector(0, 0);
            // Exact zero dot product with no tolerance; a zero-length vector never counts as
            // perpendicular.
            if (v1 != nullVector && v2 != nullVector && ((v1.X * v2.X) + (v1.Y * v2.Y) == 0))
            {
                return true;
            }
            return false;
        }

        private static PointCollection RemoveWanderingPoint(PointCollection listPoint)
        {
            if (listPoint.Count < 3)
            {
                return listPoint;
            }
            PointCollection result = new PointCollection() { listPoint[0] };
            // The loop stops one point earlier than the List overload, and the last two input
            // points are always appended below, so with three points the result is the input
            // unchanged.
            for (int i = 1; i < listPoint.Count - 2; i++)
            {
                Point p1 = listPoint[i];
                Point p2 = result[result.Count - 1];
                Point p3 = listPoint[i + 1];
                Vector vectorLine1 = p1 - p2;
                bool isWanderingPoint = false;
                for (int j = i + 1; j < listPoint.Count - 1; j++)
                {
                    Vector vectorLine2 = listPoint[j] - p1;
                    if (IsPerpendicular(vectorLine1, vectorLine2))
                    {
                        isWanderingPoint = true;
                        break;
                    }
                }
                if (isWanderingPoint)
                {
                    result.Add(p1);
                }

            }
            result.Add(listPoint[listPoint.Count - 2]);
            result.Add(listPoint[listPoint.Count - 1]);
            return result;
        }

        private static Boolean IsTheSamePoint(Point p1, Point p2)
        {
            // Exact comparison, unlike the 0.1 tolerance of IsSimilarPoint.
            return p1 == p2;
        }

        public static List<Point> SimplifizePointsCollection(List<Point> pointsCollection)
        {
            // Just remove same point
            if (pointsCollection.Count < 3)
            {
                return pointsCollection;
            }
            List<Point> result = new List<Point>() { pointsCollection[0] };
            for (int i = 1; i < pointsCollection.Count; i++)
            {
                // Check for duplicate and extract them
                Point p = pointsCollection[i];
                // Removes every later repeat, not only adjacent ones: (0,0), (1,1), (0,0), (2,2)
                // becomes (0,0), (1,1), (2,2). With fewer than three points, the early return
                // above leaves duplicates in place.
                if (!result.Contains(p))
                {
                    result.Add(p);
                }
            }
            return result;
        }

        public static bool IsVerticalSegment(Point p1, Point p2)
        {
            double abs_X = Math.Abs(p1.X - p2.X);
            double abs_Y = Math.Abs(p1.Y - p2.Y);

            // The comparisons are strict, so a difference of exactly 0.1 on an axis fits neither
            // side: dx 0.1 with dy 5 is neither vertical nor diagonal.
            if (abs_X < STANDARD_ERROR_FOR_SAME_POINT && abs_Y > STANDARD_ERROR_FOR_SAME_POINT)
            {
                return true;
            }

            return false;
        }

        public static bool IsHorizontalSegment(Point p1, Point p2)
        {
            double abs_X = Math.Abs(p1.X - p2.X);
            double abs_Y = Math.Abs(p1.Y - p2.Y);

            if (abs_Y < STANDARD_ERROR_FOR_SAME_POINT && abs_X > STANDARD_ERROR_FOR_SAME_POINT)
            {
                return true;
            }

            return false;
        }

        public static bool IsDiangonalSegment(Point p1, Point p2)
        {
            double abs_X = Math.Abs(p1.X - p2.X);
            double abs_Y = Math.Abs(p1.Y - p2.Y);

            if (abs_X > STANDARD_ERROR_FOR_SAME_POINT && abs_Y > STANDARD_ERROR_FOR_SAME_POINT)
            {
                return true;
            }

            return false;
        }

        public static bool IsSimilarPoint(Point p1, Point p2)
        {
            double abs_X = Math.Abs(p1.X - p2.X);
            double abs_Y = Math.Abs(p1.Y - p2.Y);

            if (abs_X < STANDARD_ERROR_FOR_SAME_POINT && abs_Y < STANDARD_ERROR_FOR_SAME_POINT)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when the two circle outlines touch or cross, that is |r1 - r2| &lt;= distance &lt;=
        /// r1 + r2. Centres (0,0) and (3,0) with radii 2 and 2 give distance 3, which is within 0
        /// and 4, so true.
        /// </summary>
        public static bool CheckIntersectionFromTwoCircle(Point center1, double radius1, Point center2, double radius2)
        {
            double x = 0;
            double y = 0;

            x = center2.X - center1.X;
            y = center2.Y - center1.Y;
            double distance = 0;
            distance = Math.Sqrt(x * x + y * y);

            if (distance > (radius1 + radius2))
            {
                return false;
            }
            // One circle lying strictly inside the other has no common outline point and returns
            // false.
            if (distance < Math.Abs(radius1 - radius2))
            {
                return false;
            }

            return true;
        }

        public static Boolean IsIntersect(Point mousePos, double radius, Point point1, Point point2)
        {
            Point intersecion1, intersecion2;

            // Counts only crossings of the circle outline that lie on the segment, so a short
            // segment lying wholly inside the circle can give false.
            if (ShapeHelper.FindSegmentCircleIntersection(mousePos.X, mousePos.Y, radius, point1, point2, out intersecion1, out intersecion2) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
