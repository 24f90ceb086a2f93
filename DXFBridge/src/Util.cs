/*
 * Geometry and styling helpers for the beam zone entities: conversion between netDxf vectors and
 * Clipper integer points, a winding-angle point-in-polygon test, a shoelace centroid, a
 * beam-number colour table and a bold text builder. ScaleUpPaths and the IntPoint form of
 * ToVector3 are a pair that only round-trip at the default scale of 1000. PointInPolygon sums
 * GetAngle over every edge, and GetAngle combines DotProduct and CrossProductLength at the shared
 * middle point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ClipperLib;
using netDxf;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;

namespace DXFBridge
{
    public static class Util
    {
        /// <summary>
        /// Z is dropped. The multiplication is done in decimal and Math.Round on decimal rounds
        /// halves to even, so X 1.2345 at scale 1000 becomes 1234. Converting a NaN or a very large
        /// double to decimal throws OverflowException.
        /// </summary>
        public static IntPoint[] ScaleUpPaths(
            IEnumerable<Vector3> points,
            double scale = 1000)
        {
            var x = new List<IntPoint>();
            foreach (var v in points)
            {
                x.Add(new IntPoint(
                    (long)Math.Round((decimal)v.X * (decimal)scale),
                    (long)Math.Round((decimal)v.Y * (decimal)scale)));
            }

            return x.ToArray();
        }

        public static IEnumerable<Vector3> ToVector3(
            this IEnumerable<IntPoint> intPoints)
        {
            foreach (var point in intPoints)
            {
                // Always divides by 1000, so it only inverts ScaleUpPaths at its default scale;
                // 1235 becomes 1.235.
                yield return new Vector3(point.X / 1000.0, point.Y / 1000.0, 0);
            }
        }

        public static Vector2 ToVector2(this Vector3 vector3)
        {
            return new Vector2(vector3.X, vector3.Y);
        }

        public static Vector3 ToVector3(this Vector2 vector2)
        {
            return new Vector3(vector2.X, vector2.Y, 0);
        }

        /// <summary>
        /// Sums the signed angle that each edge subtends at the point, including the closing edge
        /// from the last vertex back to the first. The sum is near ±2π inside the polygon and near
        /// 0 outside. A repeated closing vertex adds a zero angle.
        /// </summary>
        public static bool PointInPolygon(Vector2 point, Vector3[] polygon)
        {
            double x1 = point.X;
            double y1 = point.Y;

            int k = polygon.Length - 1;
            double angle = GetAngle(
                polygon[k].X, polygon[k].Y,
                x1, y1,
                polygon[0].X, polygon[0].Y);

            for (int i = 0; i < k; i++)
            {
                angle += GetAngle(
                    polygon[i].X, polygon[i].Y,
                    x1, y1,
                    polygon[i + 1].X, polygon[i + 1].Y);
            }

            // Any total above 1e-6 in size counts as inside.
            return Math.Abs(angle) > 1E-06;
        }

        /// <summary>
        /// Returns the signed angle at B between BA and BC, in the range -π to π. For A=(1,0),
        /// B=(0,0), C=(0,1), the dot product is 0 and the cross product is 1, giving π/2.
        /// </summary>
        public static double GetAngle(
            double Ax, double Ay,
            double Bx, double By,
            double Cx, double Cy)
        {
            // Get dot product of pointer to 2 adjacent points.
            var dot_product = DotProduct(Ax, Ay, Bx, By, Cx, Cy);

            // https://stackoverflow.com/questions/7159952/how-can-i-find-the-clockwise-angle-between-two-points-with-the-origin-being-a-po
            // Get angle between pointers.
            var cross_product_length = CrossProductLength(Ax, Ay, Bx, By, Cx, Cy);
            return Math.Atan2(cross_product_length, dot_product);
        }

        // Return the dot product AB · BC.
        // Note that AB · BC = |AB| * |BC| * Cos(theta).
        private static double DotProduct(
            double Ax, double Ay,
            double Bx, double By,
            double Cx, double Cy)
        {
            // Get the vectors' coordinates.
            var BAx = Ax - Bx;
            var BAy = Ay - By;
            // Both vectors start at B, so the value is BA · BC, the cosine term that GetAngle
            // needs.
            var BCx = Cx - Bx;
            var BCy = Cy - By;

            // Calculate the dot product.
            return (BAx * BCx + BAy * BCy);
        }

        // Return the cross product AB x BC.
        // The cross product is a vector perpendicular to AB
        // and BC having length |AB| * |BC| * Sin(theta) and
        // with direction given by the right-hand rule.
        // For two vectors in the X-Y plane, the result is a
        // vector with X and Y components 0 so the Z component
        // gives the vector's length.
        public static double CrossProductLength(
            double Ax, double Ay,
            double Bx, double By,
            double Cx, double Cy)
        {
            // Get the vectors' coordinates.
            var BAx = Ax - Bx;
            var BAy = Ay - By;
            // The value is the Z part of BA × BC. It is positive when C lies counter-clockwise
            // from A as seen from B, which gives GetAngle its sign.
            var BCx = Cx - Bx;
            var BCy = Cy - By;

            // Calculate the Z coordinate of the cross product.
            return (BAx * BCy - BAy * BCx);
        }

        public static System.Drawing.Color
        MoabGetCorrespondingColorWithBeamNumber(int beamNumber)
        {
            // Beam numbers 1 to 12 map to fixed colours; zero, negative numbers and anything above
            // 12 get Transparent.
            switch (beamNumber)
            {
                case 1:
                    return System.Drawing.Color.DeepSkyBlue;

                case 2:
                    return System.Drawing.Color.Green;

                case 3:
                    return System.Drawing.Color.YellowGreen;

                case 4:
                    return System.Drawing.Color.DarkOrange;

                case 5:
                    return System.Drawing.Color.DodgerBlue;

                case 6:
                    return System.Drawing.Color.Coral;

                case 7:
                    return System.Drawing.Color.LightSeaGreen;

                case 8:
                    return System.Drawing.Color.DarkGreen;

                case 9:
                    return System.Drawing.Color.MediumPurple;

                case 10:
                    return System.Drawing.Color.Brown;

                case 11:
                    return System.Drawing.Color.Crimson;

                case 12:
                    return System.Drawing.Color.Tan;

                default:
                    return System.Drawing.Color.Transparent;
            }
        }

        /// <summary>
        /// Shoelace centroid. For the square (0,0), (1,0), (1,1), (0,1), the sums are area -2 and X
        /// and Y -3 each, so dividing by -6 gives (0.5,0.5). A repeated closing vertex adds
        /// nothing.
        /// </summary>
        public static Vector3 GetCentroid(List<Vector3> poly)
        {
            double accumulatedArea = 0.0;
            double centerX = 0.0;
            double centerY = 0.0;

            // j trails i by one and starts at the last index, so the closing edge is included
            // without copying the list.
            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
            {
                double temp = poly[i].X * poly[j].Y - poly[j].X * poly[i].Y;
                accumulatedArea += temp;
                centerX += (poly[i].X + poly[j].X) * temp;
                centerY += (poly[i].Y + poly[j].Y) * temp;
            }

            // Degenerate input, such as collinear points or fewer than three distinct vertices,
            // returns the origin instead of dividing by about zero.
            if (Math.Abs(accumulatedArea) < 1E-7f)
            {
                return Vector3.Zero;
            }

            // The accumulated sum is twice the signed area, so multiplying by 3 gives the 6A
            // divisor of the centroid formula; the sign cancels out in the division.
            accumulatedArea *= 3.0;
            return new Vector3(
                centerX / accumulatedArea,
                centerY / accumulatedArea,
                0);
        }

        /// <summary>
        /// Builds a bold text entity with the given string, position, height and colour, in the
        /// same style as the beam number label.
        /// </summary>
        public static Text GetText(
            string beamBumber,
            IEnumerable<Vector3> verts,
            double textHeight,
            System.Drawing.Color color,
            Vector3 pos)
        {
            netDxf.Tables.TextStyle textStyle = TextStyle.Default;
            textStyle.FontStyle = FontStyle.Bold;

            var t = new Text(
                beamBumber,
                pos,
                textHeight,
                textStyle);

            t.Color = new AciColor(color);

            return t;
        }
    }
}
