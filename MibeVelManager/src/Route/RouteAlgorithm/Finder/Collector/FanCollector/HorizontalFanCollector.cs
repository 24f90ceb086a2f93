using System.Collections.Generic;
using System.Linq;
using System.Windows;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.ObjectModel;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder.Collector.FanCollector
{
  /// <summary>
  /// Spreads lines that leave a connector horizontally by moving each one to its own Y offset, with
  /// a 45-unit radius around the connector.
  /// </summary>
  public class HorizontalFanCollector : FanCollectorFinder
  {
    #region Properties

    /// <summary>
    /// For each root connector, the Y values already used by earlier lines, so the next line takes
    /// a new slot.
    /// </summary>
    private Dictionary<Point, List<double>> _fanYDictionary = new Dictionary<Point, List<double>>();

    #endregion Properties

    #region Methods

    /// <summary>
    /// clear fan collector futher the fan y dictionary
    /// </summary>
    public override void ClearFanCollector()
    {
      base.ClearFanCollector();
      _fanYDictionary.Clear();
    }

    /// <summary>
    /// Fanning a horzontal segment from collector with nearCollector, using collector as a center
    /// </summary>
    /// <param name="collector">Collector to fanning</param>
    /// <param name="nearCollector">Another collector, create a segment</param>
    /// <param name="isGetFirst">The way for fanning</param>
    /// <returns></returns>
    public override ListThreadSafe<Point> Fanning(Point collector, Point nearCollector, FanCollector currentFanCollector, bool isGetFirst)
    {
      // Candidates start at the connector Y, then alternate above and below in steps of 6.
      ListThreadSafe<double> candidateCollector = GenerateCandidateCollector(collector);
      double firstAvailableCollector = FindFirstAvailableCollector(candidateCollector, collector);

      // The whole segment moves to the chosen Y, so it stays horizontal at its new offset.
      Point newPoint = new Point(collector.X, firstAvailableCollector);
      Point newPointNearCollector = new Point(nearCollector.X, firstAvailableCollector);

      #region Fanning

      Point propeller;

      ListThreadSafe<Point> point = new ListThreadSafe<Point>();
      point.Add(newPoint);
      point.Add(newPointNearCollector);

      #endregion Fanning

      // Cuts the shifted segment at the 45-unit circle around the real connector and joins it back
      // to that connector, which gives the fan-shaped bend.
      ListThreadSafe<Point> linePoints = Fanning(point, collector, 45, out propeller);
      // Records the slot as used so the next line from this connector goes to another offset.
      AddNewPropeller(propeller, collector);

      return linePoints;
    }

    #endregion Methods

    #region Private Methods

    /// <summary>
    /// Add new available collector after create each propeller
    /// </summary>
    /// <param name="newPropeller">The collector available</param>
    /// <param name="collector">The root collector</param>
    protected override void AddNewPropeller(Point newPropeller, Point collector)
    {
      base.AddNewPropeller(newPropeller, collector);
      if (!_fanYDictionary.ContainsKey(collector))
      {
        _fanYDictionary.Add(collector, new List<double>());
      }
      _fanYDictionary[collector].Add(newPropeller.Y);
    }

    /// <summary>
    /// Generate 4 or 5 candidate collector 
    /// </summary>
    /// <param name="collector">Collector to fanning</param>
    /// <returns></returns>
    private ListThreadSafe<double> GenerateCandidateCollector(Point collector)
    {
      ListThreadSafe<double> candidateCollector = new ListThreadSafe<double>();
      double cCollector = collector.Y;

      double firstPoint = cCollector - 45;
      double lastPoint = cCollector + 45;
      candidateCollector.Add(cCollector);

      // With centre Y 100 and maxPropeller 4 the list is 100, 94, 106, 88, 112, 82, 118; all of
      // these are inside ±45, so the range check only matters when maxPropeller is larger.
      for (int i = 1; i < maxPropeller; i++)
      {
        double dif1 = cCollector - (i * 6);
        double dif2 = cCollector + (i * 6);
        if (dif1 >= firstPoint)
        {
          candidateCollector.Add(dif1);
        }

        if (dif2 <= lastPoint)
        {
          candidateCollector.Add(dif2);
        }
      }

      return candidateCollector;
    }

    /// <summary>
    /// Find the first available collector
    /// </summary>
    /// <param name="candidateCollector">Candidate collector will be used</param>
    /// <param name="collector">The root collector</param>
    /// <returns>The final collector to fanning</returns>
    private double FindFirstAvailableCollector(ListThreadSafe<double> candidateCollector, Point collector)
    {
      if (candidateCollector.Count() > 0)
      {
        // When no slot for this connector has been recorded yet, the centre value (the first
        // candidate) is used.
        double result = candidateCollector.First();

        List<double> listUsed = null;
        if (_fanYDictionary.TryGetValue(collector, out listUsed))
        {
          for (int i = 0; i < candidateCollector.Count(); i++)
          {
            // The match is exact on double values, which works because every candidate is built
            // from the same Y plus a multiple of 6.
            if (!listUsed.Contains(candidateCollector.ElementAt(i)))
            {
              return candidateCollector.ElementAt(i);
            }
          }
        }

        // Once every candidate is taken, the centre slot is reused and that line overlaps an
        // earlier one.
        return result;
      }
      // An empty candidate list gives 0, which is an absolute coordinate and not an offset.
      return 0;
    }

    /// <summary>
    /// Using to filter the intersection point only. Just fan from the intersection point
    /// </summary>
    /// <param name="listPoint"></param>
    /// <param name="centerPoint"></param>
    /// <param name="radius"></param>
    /// <param name="propeller"></param>
    /// <returns></returns>
    private ListThreadSafe<Point> Fanning(ListThreadSafe<Point> listPoint, Point centerPoint, double radius, out Point propeller)
    {
      int index = -1;
      Point rootIntersectPoint = new Point();

      ListThreadSafe<Point> fanningPoint = new ListThreadSafe<Point>();
      // Find the first intersection and return. Most situation just have one 
      for (int i = 0; i < listPoint.Count() - 1; i++)
      {
        Point p1 = listPoint.ElementAt(0);
        Point p2 = listPoint.ElementAt(i + 1);

        Point intersect1, intersect2;
        // A later intersection overwrites an earlier one, so the last segment that meets the
        // circle is the one used.
        if (ShapeHelper.FindSegmentCircleIntersection(centerPoint.X, centerPoint.Y, radius, p1, p2, out intersect1, out intersect2) != 0)
        {
          index = i;
          rootIntersectPoint = intersect1;
        }
      }

      // filter the intersection
      if (index != -1)
      {
        fanningPoint.Add(centerPoint);
        fanningPoint.Add(rootIntersectPoint);
        for (int p = index + 1; p < listPoint.Count(); p++)
        {
          fanningPoint.Add(listPoint.ElementAt(p));
        }
      }
      else
      {
        // With no intersection, the input points come back unchanged and propeller stays at the
        // default point (0,0).
        fanningPoint = listPoint;
      }
      propeller = rootIntersectPoint;
      return fanningPoint;
    }

    /// <summary>
    /// Using to filter the intersection point only. Just fan from the intersection point
    /// </summary>
    /// <param name="listPoint"></param>
    /// <param name="centerPoint"></param>
    /// <param name="radius"></param>
    /// <param name="propeller"></param>
    /// <returns></returns>
    private List<Point> RectangleFanning(List<Point> point, Point centerPoint, double radius, out Point propeller)
    {
      List<Point> fanningPoint = new List<Point>();

      // A and B form the left edge of a square of half-width radius around the centre; the
      // crossing with that edge becomes the bend point.
      Point A = new Point(centerPoint.X - radius, centerPoint.Y - radius);
      Point B = new Point(centerPoint.X - radius, centerPoint.Y + radius);

      Point intersect;
      if (ShapeHelper.GetIntersectionWithLineSegments(point.First(), point.Last(), A, B, out intersect))
      {
        propeller = intersect;
        fanningPoint.Add(centerPoint);
        fanningPoint.Add(intersect);
        fanningPoint.Add(point.Last());
      }
      else
      {
        propeller = new Point();
        fanningPoint = point;
      }

      return fanningPoint;
    }

    #endregion Private Methods
  }
}
