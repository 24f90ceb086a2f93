// Stand-in for the netDxf library (not served by any package registry here): the vector and
// matrix types DXFBridge uses, own code.
using System;

namespace netDxf
{
    /// <summary>
    /// A point or direction in the drawing plane.
    /// </summary>
    public struct Vector2
    {
        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }

    /// <summary>
    /// A point or direction in space.
    /// </summary>
    public struct Vector3
    {
        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vector3 Zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        internal double Length
        {
            get { return Math.Sqrt(X * X + Y * Y + Z * Z); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector3 operator /(Vector3 a, double d)
        {
            return new Vector3(a.X / d, a.Y / d, a.Z / d);
        }
    }

    /// <summary>
    /// A 3 by 3 matrix applied to points as column vectors (rotation and scale; angles in radians).
    /// </summary>
    public class Matrix3
    {
        private readonly double[,] m;

        public Matrix3(double m11, double m12, double m13,
            double m21, double m22, double m23,
            double m31, double m32, double m33)
        {
            m = new[,] { { m11, m12, m13 }, { m21, m22, m23 }, { m31, m32, m33 } };
        }

        public static Matrix3 Identity
        {
            get { return Scale(1, 1, 1); }
        }

        public static Matrix3 Scale(double x, double y, double z)
        {
            return new Matrix3(x, 0, 0, 0, y, 0, 0, 0, z);
        }

        public static Matrix3 RotationX(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            return new Matrix3(1, 0, 0, 0, c, -s, 0, s, c);
        }

        public static Matrix3 RotationZ(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            return new Matrix3(c, -s, 0, s, c, 0, 0, 0, 1);
        }

        public static Vector3 operator *(Matrix3 a, Vector3 v)
        {
            return new Vector3(
                a.m[0, 0] * v.X + a.m[0, 1] * v.Y + a.m[0, 2] * v.Z,
                a.m[1, 0] * v.X + a.m[1, 1] * v.Y + a.m[1, 2] * v.Z,
                a.m[2, 0] * v.X + a.m[2, 1] * v.Y + a.m[2, 2] * v.Z);
        }

        /// <summary>
        /// The point moved by this matrix and then by the translation.
        /// </summary>
        internal Vector3 Apply(Vector3 point, Vector3 translation)
        {
            return this * point + translation;
        }

        /// <summary>
        /// The angle in degrees of the direction at the given angle (degrees) after this matrix,
        /// and the factor by which its length changes.
        /// </summary>
        internal double ApplyToAngle(double degrees, out double factor)
        {
            var r = degrees * Math.PI / 180;
            var v = this * new Vector3(Math.Cos(r), Math.Sin(r), 0);
            factor = v.Length;
            return Math.Atan2(v.Y, v.X) * 180 / Math.PI;
        }
    }
}
