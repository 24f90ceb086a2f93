using System;
using System.Collections.Generic;
using netDxf;

namespace DXFBridge
{
    /// <summary>
    /// Spreads random points evenly over an area: no two points lie closer than MinimumDistance,
    /// and new points are tried around the ones already placed until no more fit.
    /// </summary>
    public static class UniformPoissonDiskSampler
    {
        /// <summary>
        /// The smallest distance between two sampled points, in drawing units.
        /// </summary>
        public const double MinimumDistance = 1.0;

        /// <summary>
        /// Candidates tried around a point before it takes no more neighbours.
        /// </summary>
        private const int Attempts = 30;

        /// <summary>
        /// Points inside the circle of the given radius about center.
        /// </summary>
        public static List<Vector2> SampleCircle(Vector2 center, double radius)
        {
            // A cell this size holds at most one point, so a neighbour closer than
            // MinimumDistance lies within two cells.
            var cellSize = MinimumDistance / Math.Sqrt(2);
            var grid = new Dictionary<Tuple<int, int>, Vector2>();
            var points = new List<Vector2>();
            var active = new List<Vector2>();

            var firstAngle = RandomHelper.Random.NextDouble() * MathHelper.TwoPi;
            var firstDistance = Math.Sqrt(RandomHelper.Random.NextDouble()) * radius;
            Add(new Vector2(center.X + firstDistance * Math.Cos(firstAngle), center.Y + firstDistance * Math.Sin(firstAngle)),
                cellSize, grid, points, active);

            while (active.Count > 0)
            {
                var index = RandomHelper.Random.Next(active.Count);
                var point = active[index];
                var placed = false;
                for (int i = 0; i < Attempts && !placed; i++)
                {
                    var angle = RandomHelper.Random.NextDouble() * MathHelper.TwoPi;
                    var distance = MinimumDistance * (1 + RandomHelper.Random.NextDouble());
                    var candidate = new Vector2(point.X + distance * Math.Cos(angle), point.Y + distance * Math.Sin(angle));
                    if (Distance(candidate, center) <= radius && !HasNeighbour(candidate, cellSize, grid))
                    {
                        Add(candidate, cellSize, grid, points, active);
                        placed = true;
                    }
                }

                if (!placed)
                {
                    active.RemoveAt(index);
                }
            }

            return points;
        }

        private static void Add(Vector2 point, double cellSize, Dictionary<Tuple<int, int>, Vector2> grid,
            List<Vector2> points, List<Vector2> active)
        {
            grid[Cell(point, cellSize)] = point;
            points.Add(point);
            active.Add(point);
        }

        private static bool HasNeighbour(Vector2 point, double cellSize, Dictionary<Tuple<int, int>, Vector2> grid)
        {
            var cell = Cell(point, cellSize);
            for (int x = cell.Item1 - 2; x <= cell.Item1 + 2; x++)
            {
                for (int y = cell.Item2 - 2; y <= cell.Item2 + 2; y++)
                {
                    Vector2 other;
                    if (grid.TryGetValue(Tuple.Create(x, y), out other) && Distance(point, other) < MinimumDistance)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static Tuple<int, int> Cell(Vector2 point, double cellSize)
        {
            return Tuple.Create((int)Math.Floor(point.X / cellSize), (int)Math.Floor(point.Y / cellSize));
        }

        private static double Distance(Vector2 a, Vector2 b)
        {
            var dx = a.X - b.X;
            var dy = a.Y - b.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
