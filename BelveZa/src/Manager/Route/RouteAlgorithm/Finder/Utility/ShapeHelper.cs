/*
 * Static geometry helpers for routed polylines on WPF points: collinearity and perpendicularity
 * tests, line and segment intersections against polylines and circles, a tolerant point-on-segment
 * test, and routines that thin point lists by dropping collinear, repeated or duplicate points.
 * IsBetweenTwoPoint, with its STANDARD_ERROR tolerance, is the filter that turns infinite-line
 * results into segment results. The collinearity, perpendicularity and axis tests compare doubles
 * exactly, with no tolerance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace BelveZa.Manager.Route.RouteAlgorithm.Finder.Utility
{
    static class ShapeHelper
    {
        private const double STANDARD_ERROR = 0.5;

        /// <summary>
        /// Compares the directions from p1 to p2 and from p1 to p3. When p1→p2 is diagonal, the
        /// component ratios must match exactly; otherwise both directions must share a zero X or a
        /// zero Y, so (0,0),(5,0),(9,0) is true and p1 equal to p2 counts as on any axis-aligned
        /// line through p3.
        /// </summary>
        public static bool IsOnSameLine(Point p1, Point p2, Point p3)
        {
            Vector vector12 = p1 - p2;
            Vector vector13 = p1 - p3;
            if (vector12.X != 0 && vector12.Y != 0)//not direct line
            {
                if (vector13.X / vector12.X == vector13.Y / vector12.Y)//point on line
                    return true;
            }
            else
            {
                if ((vector12.X == 0 && vector13.X == 0) || (vector12.Y == 0 && vector13.Y == 0))//point on line
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Needs exactly two points in line1 and at least two in pointCollection, otherwise it
        /// returns false with an empty list. Each consecutive pair of pointCollection is tested in
        /// order; unlike the four-point overload, no IsBetweenTwoPoint check is applied.
        /// </summary>
        public static bool GetIntersectionWithLineSegments(List<Point> line1, PointCollection pointCollection, out List<Point> intersections)
        {
            intersections = new List<Point>();
            if (pointCollection.Count < 2)
                return false;
            if (line1.Count != 2)
                return false;
            LineEquation l1 = new LineEquation(line1[0], line1[1]);
            for (int i = 0; i < pointCollection.Count - 1; i++)
            {
                LineEquation l2 = new LineEquation(pointCollection[i], pointCollection[i + 1]);
                Point intersection = new Point();
                if (l1.IntersectsWithLine(l2, out intersection))
                {
                    intersections.Add(intersection);
                }
            }

            if (intersections.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Accepts the intersection only when IsBetweenTwoPoint places it within both segments, up
        /// to its tolerance.
        /// </summary>
        public static bool GetIntersectionWithLineSegments(Point p1, Point p2, Point l1, Point l2, out Point intersection)
        {
            intersection = new Point();
            LineEquation line1 = new LineEquation(p1, p2);
            LineEquation line2 = new LineEquation(l1, l2);
            if (line1.IntersectsWithLine(line2, out intersection) && IsBetweenTwoPoint(p1, p2, intersection) == true && IsBetweenTwoPoint(l1, l2, intersection) == true)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Substitutes point1 + t·(point2 − point1) into the circle equation to get A·t² + B·t + C
        /// = 0; t is unrestricted, so points anywhere on the whole line are returned. Example:
        /// centre (0,0), radius 5 and points (−10,0), (10,0) give A 400, B −400, C 75, det 40000, t
        /// 0.75 and 0.25, so (5,0) and (−5,0).
        /// </summary>
        public static int FindLineCircleIntersections(double cx, double cy, double radius, Point point1, Point point2, out Point intersection1, out Point intersection2)
        {
            double dx, dy, A, B, C, det, t;

            dx = point2.X - point1.X;
            dy = point2.Y - point1.Y;

            A = dx * dx + dy * dy;
            B = 2 * (dx * (point1.X - cx) + dy * (point1.Y - cy));
            C = (point1.X - cx) * (point1.X - cx) + (point1.Y - cy) * (point1.Y - cy) - radius * radius;

            det = B * B - 4 * A * C;
            if ((A <= 0.0000001) || (det < 0))
            {
                // No real solutions or zero-length segment.
                intersection1 = new Point(Double.NaN, Double.NaN);
                intersection2 = new Point(Double.NaN, Double.NaN);
                return 0;
            }
            else if (det == 0)
            {
                // One solution.
                t = -B / (2 * A);
                intersection1 = new Point(point1.X + t * dx, point1.Y + t * dy);
                intersection2 = new Point(Double.NaN, Double.NaN);
                return 1;
            }
            else
            {
                // Two solutions.
                t = (double)((-B + Math.Sqrt(det)) / (2 * A));
                intersection1 = new Point(point1.X + t * dx, point1.Y + t * dy);
                t = (double)((-B - Math.Sqrt(det)) / (2 * A));
                intersection2 = new Point(point1.X + t * dx, point1.Y + t * dy);
                return 2;
            }
        }

        /// <summary>
        /// Filters the line results with IsBetweenTwoPoint and packs the survivors so the first
        /// kept point is always in intersection1; an unused output stays (0,0), not NaN as in
        /// FindLineCircleIntersections.
        /// </summary>
        public static int FindSegmentCircleIntersection(double cx, double cy, double radius, Point point1, Point point2, out Point intersection1, out Point intersection2)
        {
            Point line1, line2;
            intersection1 = new Point();
            intersection2 = new Point();
            int intersection = FindLineCircleIntersections(cx, cy, radius, point1, point2, out line1, out line2);
            switch (intersection)
            {
                case 0:
                    return 0;
                case 1:
                    if (IsBetweenTwoPoint(point1, point2, line1))
                    {
                        intersection1 = line1;
                        return 1;
                    }
                    else
                        return 0;
                case 2:
                    if (IsBetweenTwoPoint(point1, point2, line1) == true)
                    {
                        intersection1 = line1;
                        if (IsBetweenTwoPoint(point1, point2, line2) == true)
                        {
                            intersection2 = line2;
                            return 2;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        if (IsBetweenTwoPoint(point1, point2, line2))
                        {
                            intersection1 = line2;
                            return 1;
                        }
                        else
                            return 0;
                    }
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Tests whether B lies on segment A–C: by the triangle inequality, |AB| + |BC| equals |AC|
        /// only for points on the segment. Both sides are rounded to one decimal and may differ by
        /// less than STANDARD_ERROR. Example: A (0,0), C (10,0), B (5,1) gives 10.2 − 10 = 0.2, so
        /// true; B (5,3) gives 11.7 − 10, so false.
        /// </summary>
        public static bool IsBetweenTwoPoint(Point A, Point C, Point B)
        {
            Vector AB = B - A;
            Vector BC = C - B;
            Vector AC = C - A;
            if (Math.Round(AB.Length + BC.Length, 1) - Math.Round(AC.Length, 1) < STANDARD_ERROR)
                return true;
            return false;
        }

        /// <summary>
        /// Keeps the first and last points and each middle point that is not collinear with the
        /// last kept point and the next input point, so runs of collinear points collapse to their
        /// ends. Example: (0,0),(5,0),(10,0),(10,5) becomes (0,0),(10,0),(10,5). With fewer than
        /// three points, the input instance itself is returned.
        /// </summary>
        public static PointCollection NormalizePointsCollection(PointCollection pointsCollection)
        {
            if (pointsCollection.Count < 3)
            {
                return pointsCollection;
            }
            PointCollection normalizedPointsCollection = new PointCollection();
            normalizedPointsCollection.Add(pointsCollection[0]);
            for (int i = 1; i < pointsCollection.Count - 1; i++)
            {
                Point p1 = normalizedPointsCollection[normalizedPointsCollection.Count - 1];
                Point p2 = pointsCollection[i];
                Point p3 = pointsCollection[i + 1];
                if (!IsOnSameLine(p1, p2, p3))
                    normalizedPointsCollection.Add(p2);
            }

            normalizedPointsCollection.Add(pointsCollection[pointsCollection.Count - 1]);
            return normalizedPointsCollection;
        }

        /// <summary>
        /// Same as the PointCollection overload, but also drops a middle point equal to the last
        /// kept point.
        /// </summary>
        public static List<Point> NormalizePointsCollection(List<Point> pointsCollection)
        {
            if (pointsCollection.Count < 3)
            {
                return pointsCollection;
            }
            List<Point> normalizedPointsCollection = new List<Point>();
            normalizedPointsCollection.Add(pointsCollection[0]);
            for (int i = 1; i < pointsCollection.Count - 1; i++)
            {
                Point p1 = normalizedPointsCollection[normalizedPointsCollection.Count - 1];
                Point p2 = pointsCollection[i];
                Point p3 = pointsCollection[i + 1];
                if (!IsTheSamePoint(p1, p2) && !IsOnSameLine(p1, p2, p3))
                    normalizedPointsCollection.Add(p2);
            }

            normalizedPointsCollection.Add(pointsCollection[pointsCollection.Count - 1]);
            return normalizedPointsCollection;
        }


        /// <summary>
        /// Extension-method form with the same body as the List&lt;Point&gt; overload of
        /// NormalizePointsCollection.
        /// </summary>
        public static List<Point> NormalizePointsCollection2(this List<Point> pointsCollection)
        {
            if (pointsCollection.Count < 3)
            {
                return pointsCollection;
            }

            List<Point> normalizedPointsCollection = new List<Point>();
            normalizedPointsCollection.Add(pointsCollection[0]);
            for (int i = 1; i < pointsCollection.Count - 1; i++)
            {
                Point p1 = normalizedPointsCollection[normalizedPointsCollection.Count - 1];
                Point p2 = pointsCollection[i];
                Point p3 = pointsCollection[i + 1];
                if (!IsTheSamePoint(p1, p2) && !IsOnSameLine(p1, p2, p3))
                    normalizedPointsCollection.Add(p2);
            }

            normalizedPointsCollection.Add(pointsCollection[pointsCollection.Count - 1]);
            return normalizedPointsCollection;
        }

        /// <summary>
        /// Keeps a middle point only if the step into it from the last kept point is perpendicular
        /// to the step from it to some later point; the first and last points always stay.
        /// </summary>
        private static List<Point> RemoveWanderingPoint(List<Point> listPoint)
        {
            if (listPoint.Count < 3)
            {
                return listPoint;
            }
            List<Point> normalizedPointsCollection = new List<Point>();
            normalizedPointsCollection.Add(listPoint[0]);

            for (int i = 1; i < listPoint.Count - 1; i++)
            {
                Point p1 = listPoint[i];
                Point p2 = normalizedPointsCollection[normalizedPointsCollection.Count - 1];
                Point p3 = listPoint[i + 1];
                Vector vLast = p1 - p2;
                bool keepPoint = false;
                for (int j = i + 1; j < listPoint.Count; j++)
                {
                    Point p4 = listPoint[j];
                    Vector vCur = p4 - p1;

                    if (IsPerpendicular(vLast, vCur))
                    {
                        keepPoint = true;
                        break;
                    }
                }

                if (keepPoint)
                {
                    normalizedPointsCollection.Add(p1);
                }
            }
            normalizedPointsCollection.Add(listPoint[listPoint.Count - 1]);
            return normalizedPointsCollection;
        }

        /// <summary>
        /// Needs an exact zero dot product, and a zero vector is never perpendicular to anything.
        /// </summary>
        private static bool IsPerpendicular(Vector v1, Vector v2)
        {
            Vector v0 = new Vector(0, 0);
            if (v1 != v0 && v2 != v0 && (v1.X * v2.X + v1.Y * v2.Y) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Same test as the list version, but the last two points are always kept, so only points
        /// before them are candidates, and later-point targets stop at the second-to-last point.
        /// </summary>
        private static PointCollection RemoveWanderingPoint(PointCollection listPoint)
        {
            if (listPoint.Count < 3)
            {
                return listPoint;
            }
            PointCollection normalizedPointsCollection = new PointCollection();

            normalizedPointsCollection.Add(listPoint[0]);

            for (int i = 1; i < listPoint.Count - 2; i++)
            {
                Point p1 = listPoint[i];
                Point p2 = normalizedPointsCollection[normalizedPointsCollection.Count - 1];
                Point p3 = listPoint[i + 1];

                Vector vLast = p1 - p2;
                bool keepPoint = false;
                for (int j = i + 1; j < listPoint.Count - 1; j++)
                {
                    Point p4 = listPoint[j];
                    Vector vCur = p4 - p1;

                    if (IsPerpendicular(vLast, vCur))
                    {
                        keepPoint = true;
                        break;
                    }
                }

                if (keepPoint)
                {
                    normalizedPointsCollection.Add(p1);
                }
            }

            normalizedPointsCollection.Add(listPoint[listPoint.Count - 2]);
            normalizedPointsCollection.Add(listPoint[listPoint.Count - 1]);
            return normalizedPointsCollection;
        }

        private static bool IsTheSamePoint(Point p1, Point p2)
        {
            return p1 == p2;
        }

        /// <summary>
        /// Removes repeated points anywhere in the list, keeping each first occurrence in the
        /// original order; the Contains scan makes it quadratic in the point count.
        /// </summary>
        public static List<Point> SimplifizePointsCollection(List<Point> pointsCollection)
        {
            if (pointsCollection.Count < 3)
            {
                return pointsCollection;
            }
            List<Point> normalizedPointsCollection = new List<Point>();

            normalizedPointsCollection.Add(pointsCollection[0]);
            for (int i = 1; i < pointsCollection.Count; i++)
            {
                Point p = pointsCollection[i];
                if (!normalizedPointsCollection.Contains(p))
                {
                    normalizedPointsCollection.Add(p);
                }
            }
            return normalizedPointsCollection;

        }

        /// <summary>
        /// Uses exact comparisons; two identical points are neither vertical nor horizontal.
        /// </summary>
        public static bool IsVerticalSegment(Point p1, Point p2)
        {
            if (p1.X == p2.X && p1.Y != p2.Y)
                return true;
            return false;
        }

        public static bool IsHorizontalSegment(Point p1, Point p2)
        {
            if (p1.Y == p2.Y && p1.X != p2.X)
                return true;
            return false;
        }
        /// <summary>
        /// True when the circle boundaries meet, that is when |r1 − r2| ≤ d ≤ r1 + r2. Example:
        /// centres 10 apart with radii 6 and 5 give 1 ≤ 10 ≤ 11, so true; equal concentric circles
        /// give d = 0 and also return true.
        /// </summary>
        public static bool CheckIntersectionFromTwoCircle(Point center1, double radius1, Point center2, double radius2)
        {
            double dx = center2.X - center1.X;
            double dy = center2.Y - center1.Y;
            double distance = Math.Sqrt(dy * dy + dx * dx);

            if (distance > radius1 + radius2)
            {
                /*two circle doesn't connect*/
                return false;
            }
            if (distance < Math.Abs(radius1 - radius2))
            {
                /*one circle is contained within the other*/
                return false;
            }
            return true;
        }
    }
}
