using System.Windows;

namespace BelveZa.Manager.Route.RouteAlgorithm.Finder.Utility
{
    /// <summary>
    /// The line through two points as A·x + B·y = C. The flows' ShapeHelpers (FlowView, BelveZa, MibeVelManager)
    /// cross two of them and then check that the crossing lies on both segments.
    /// </summary>
    public class LineEquation
    {
        public double A { get; private set; }
        public double B { get; private set; }
        public double C { get; private set; }

        public LineEquation(Point start, Point end)
        {
            A = end.Y - start.Y;
            B = start.X - end.X;
            C = A * start.X + B * start.Y;
        }

        /// <summary>
        /// False for parallel (or coinciding) lines, which have no single crossing; otherwise
        /// intersection is where the two lines cross.
        /// </summary>
        public bool IntersectsWithLine(LineEquation other, out Point intersection)
        {
            intersection = new Point();
            double determinant = A * other.B - other.A * B;
            if (determinant == 0)
            {
                return false;
            }
            intersection = new Point((other.B * C - B * other.C) / determinant, (A * other.C - other.A * C) / determinant);
            return true;
        }
    }
}
