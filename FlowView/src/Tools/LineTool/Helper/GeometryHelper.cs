using System.Windows;

namespace FlowView.Tools.LineTool.Helper
{
    /// <summary>
    /// The point arithmetic the mouse tracking reads: the distance between two points and whether
    /// two points are the same.
    /// </summary>
    public static class GeometryHelper
    {
        public static double GetDistance(Point p1, Point p2)
        {
            return (p1 - p2).Length;
        }

        public static bool AreEqualPoints(Point p1, Point p2)
        {
            return p1.Equals(p2);
        }
    }
}
