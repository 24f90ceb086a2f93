using System.Windows;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
{
    internal class FunctionGraph
    {
        internal FunctionGraph(Point p1, Point p2)
        {
            this.P1 = p1;
            this.P2 = p2;

            v = (p1 - p2);

            // Coinciding points set neither flag and leave X and Y at -1. A horizontal line keeps
            // its Y, a vertical one its X.
            if (v.Y == 0 && v.X != 0)
            {
                X = 0;
                Y = p1.Y;
                isHorizontal = true;
            }

            if (v.X == 0 && v.Y != 0)
            {
                X = p1.X;
                Y = 0;
                isVertical = true;
            }
        }

        Point P1;
        Point P2;
        Vector v;
        double X = -1;
        double Y = -1;

        bool isHorizontal = false;
        bool isVertical = false;
    }
}
