using System;
using System.Collections.Generic;
using System.Linq;

namespace ClipperLib
{
  /// <summary>
  /// Operation applied between subject and clip polygons.
  /// </summary>
  public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor };
  /// <summary>
  /// Marks whether a path is added as subject or as clip.
  /// </summary>
  public enum PolyType { ptSubject, ptClip };
  //By far the most widely used filling rules for polygons are EvenOdd 
  //and NonZero, sometimes called Alternate and Winding respectively.
  //http://glprogramming.com/red/chapter11.html
  public enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative };

  enum EdgeSide { esLeft, esRight};

  enum Direction { dRightToLeft, dLeftToRight };
  /// <summary>
  /// A vertex in integer coordinates; callers scale their values up before clipping.
  /// </summary>
  public struct IntPoint : IEquatable<IntPoint>
  {
    public long X;
    public long Y;

    public IntPoint(long X, long Y)
    {
      this.X = X;
      this.Y = Y;
    }

    public bool Equals(IntPoint other)
    {
      return X == other.X && Y == other.Y;
    }

    public override bool Equals(object obj)
    {
      return obj is IntPoint && Equals((IntPoint)obj);
    }

    public override int GetHashCode()
    {
      return X.GetHashCode() * 397 ^ Y.GetHashCode();
    }

    public static bool operator ==(IntPoint a, IntPoint b)
    {
      return a.Equals(b);
    }

    public static bool operator !=(IntPoint a, IntPoint b)
    {
      return !a.Equals(b);
    }
  }

  /// <summary>
  /// Boolean operations on closed polygons. Execute splits every edge where it meets another,
  /// keeps each piece that has the result's inside on one side and its outside on the other (the
  /// winding numbers of the subject and of the clip paths on either side, under their fill
  /// types, decide), turns it so the inside lies on its left and joins the pieces into closed
  /// paths: outer paths counter-clockwise, holes clockwise, collinear vertices removed.
  /// </summary>
  public class Clipper
  {
    private class Segment
    {
      public IntPoint Start;
      public IntPoint End;
      public PolyType Type;
    }

    private readonly List<Segment> edges = new List<Segment>();

    /// <summary>
    /// Adds a closed path as subject or clip. Repeated vertices are dropped; an open path or one
    /// with fewer than three vertices is not added and gives false.
    /// </summary>
    public bool AddPath(List<IntPoint> pg, PolyType polyType, bool Closed)
    {
      if (!Closed) return false;
      var path = new List<IntPoint>();
      foreach (var pt in pg)
      {
        if (path.Count == 0 || path[path.Count - 1] != pt) path.Add(pt);
      }
      while (path.Count > 1 && path[0] == path[path.Count - 1]) path.RemoveAt(path.Count - 1);
      if (path.Count < 3) return false;
      for (int i = 0; i < path.Count; i++)
      {
        edges.Add(new Segment { Start = path[i], End = path[(i + 1) % path.Count], Type = polyType });
      }
      return true;
    }

    public bool Execute(ClipType clipType, List<List<IntPoint>> solution,
      PolyFillType subjFillType, PolyFillType clipFillType)
    {
      solution.Clear();
      var pieces = SplitEdges();
      double maxLength = pieces.Count == 0 ? 0 : pieces.Max(x => Length(x));
      // Closer to a piece's midpoint than this no other piece passes, as all ends are integers.
      double eps = 0.1 / (1 + maxLength);
      var kept = new List<Segment>();
      var seen = new HashSet<Tuple<IntPoint, IntPoint>>();
      foreach (var piece in pieces)
      {
        double length = Length(piece);
        double mx = (piece.Start.X + piece.End.X) / 2.0, my = (piece.Start.Y + piece.End.Y) / 2.0;
        double nx = -(piece.End.Y - piece.Start.Y) / length * eps;
        double ny = (piece.End.X - piece.Start.X) / length * eps;
        bool left = IsInside(pieces, clipType, subjFillType, clipFillType, mx + nx, my + ny);
        bool right = IsInside(pieces, clipType, subjFillType, clipFillType, mx - nx, my - ny);
        if (left == right) continue;
        var segment = left
          ? new Segment { Start = piece.Start, End = piece.End }
          : new Segment { Start = piece.End, End = piece.Start };
        if (seen.Add(Tuple.Create(segment.Start, segment.End))) kept.Add(segment);
      }
      JoinSegments(kept, solution);
      return true;
    }

    private static double Length(Segment s)
    {
      double dx = s.End.X - s.Start.X, dy = s.End.Y - s.Start.Y;
      return Math.Sqrt(dx * dx + dy * dy);
    }

    /// <summary>
    /// Cuts every edge at the points where other edges cross, touch or overlap it.
    /// </summary>
    private List<Segment> SplitEdges()
    {
      var cuts = edges.Select(x => new List<IntPoint> { x.Start, x.End }).ToList();
      for (int i = 0; i < edges.Count; i++)
      {
        for (int j = i + 1; j < edges.Count; j++)
        {
          Intersect(edges[i], edges[j], cuts[i], cuts[j]);
        }
      }

      var pieces = new List<Segment>();
      for (int i = 0; i < edges.Count; i++)
      {
        var e = edges[i];
        double dx = e.End.X - e.Start.X, dy = e.End.Y - e.Start.Y;
        var points = cuts[i].Distinct()
          .OrderBy(p => (p.X - e.Start.X) * dx + (p.Y - e.Start.Y) * dy).ToList();
        for (int k = 0; k + 1 < points.Count; k++)
        {
          pieces.Add(new Segment { Start = points[k], End = points[k + 1], Type = e.Type });
        }
      }
      return pieces;
    }

    private static void Intersect(Segment a, Segment b, List<IntPoint> cutsA, List<IntPoint> cutsB)
    {
      double d1x = a.End.X - a.Start.X, d1y = a.End.Y - a.Start.Y;
      double d2x = b.End.X - b.Start.X, d2y = b.End.Y - b.Start.Y;
      double ex = b.Start.X - a.Start.X, ey = b.Start.Y - a.Start.Y;
      double denom = d1x * d2y - d1y * d2x;
      if (denom != 0)
      {
        double t = (ex * d2y - ey * d2x) / denom;
        double u = (ex * d1y - ey * d1x) / denom;
        if (t < 0 || t > 1 || u < 0 || u > 1) return;
        var pt = new IntPoint((long)Math.Round(a.Start.X + t * d1x), (long)Math.Round(a.Start.Y + t * d1y));
        cutsA.Add(pt);
        cutsB.Add(pt);
      }
      else if (ex * d1y - ey * d1x == 0)
      {
        // Collinear: each edge is cut at the other's ends that lie within it.
        AddIfWithin(a, b.Start, cutsA);
        AddIfWithin(a, b.End, cutsA);
        AddIfWithin(b, a.Start, cutsB);
        AddIfWithin(b, a.End, cutsB);
      }
    }

    private static void AddIfWithin(Segment s, IntPoint pt, List<IntPoint> cuts)
    {
      double dx = s.End.X - s.Start.X, dy = s.End.Y - s.Start.Y;
      double projection = (pt.X - s.Start.X) * dx + (pt.Y - s.Start.Y) * dy;
      if (projection > 0 && projection < dx * dx + dy * dy) cuts.Add(pt);
    }

    private static bool IsInside(List<Segment> pieces, ClipType clipType,
      PolyFillType subjFillType, PolyFillType clipFillType, double x, double y)
    {
      bool inSubject = IsFilled(Winding(pieces, PolyType.ptSubject, x, y), subjFillType);
      bool inClip = IsFilled(Winding(pieces, PolyType.ptClip, x, y), clipFillType);
      switch (clipType)
      {
        case ClipType.ctIntersection: return inSubject && inClip;
        case ClipType.ctUnion: return inSubject || inClip;
        case ClipType.ctDifference: return inSubject && !inClip;
        default: return inSubject != inClip;
      }
    }

    private static bool IsFilled(int winding, PolyFillType fillType)
    {
      switch (fillType)
      {
        case PolyFillType.pftEvenOdd: return (winding & 1) != 0;
        case PolyFillType.pftNonZero: return winding != 0;
        case PolyFillType.pftPositive: return winding > 0;
        default: return winding < 0;
      }
    }

    /// <summary>
    /// Winding number of the paths of one type around (x, y): +1 for each edge crossing upwards
    /// with the point on its left, -1 for each crossing downwards with the point on its right.
    /// </summary>
    private static int Winding(List<Segment> pieces, PolyType polyType, double x, double y)
    {
      int winding = 0;
      foreach (var s in pieces)
      {
        if (s.Type != polyType) continue;
        double side = (s.End.X - s.Start.X) * (y - s.Start.Y) - (x - s.Start.X) * (s.End.Y - s.Start.Y);
        if (s.Start.Y <= y)
        {
          if (s.End.Y > y && side > 0) winding++;
        }
        else if (s.End.Y <= y && side < 0)
        {
          winding--;
        }
      }
      return winding;
    }

    private static void JoinSegments(List<Segment> kept, List<List<IntPoint>> solution)
    {
      var outgoing = kept.ToLookup(x => x.Start);
      var used = new HashSet<Segment>();
      foreach (var first in kept)
      {
        if (used.Contains(first)) continue;
        var path = new List<IntPoint>();
        var current = first;
        while (current != null)
        {
          used.Add(current);
          path.Add(current.Start);
          if (current.End == first.Start) break;
          current = outgoing[current.End].FirstOrDefault(x => !used.Contains(x));
        }
        RemoveCollinear(path);
        if (path.Count >= 3) solution.Add(path);
      }
    }

    private static void RemoveCollinear(List<IntPoint> path)
    {
      bool removed = true;
      while (removed && path.Count >= 3)
      {
        removed = false;
        for (int i = 0; i < path.Count; i++)
        {
          var prev = path[(i + path.Count - 1) % path.Count];
          var next = path[(i + 1) % path.Count];
          double cross = (double)(path[i].X - prev.X) * (next.Y - prev.Y) - (double)(path[i].Y - prev.Y) * (next.X - prev.X);
          if (cross == 0)
          {
            path.RemoveAt(i);
            removed = true;
            break;
          }
        }
      }
    }
  }

} //ClipperLib namespace
