using System.Collections.Generic;
using System.Linq;
using System.Windows;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.ObjectModel;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder.Collector.FanCollector
{
  /// <summary>
  /// The vertical version of the horizontal collector: lines are spread along X instead of Y, with
  /// the same 45-unit circle.
  /// </summary>
  public class VerticalFanCollector : FanCollectorFinder
  {
    #region Properties

    /// <summary>
    /// For each root connector, the X values already used by earlier lines.
    /// </summary>
    private Dictionary<Point, List<double>> _fanXDictionary = new Dictionary<Point, List<double>>();

    #endregion Properties

    #region Methods

    /// <summary>
    /// clear fan collector futher the fan x dictionary
    /// </summary>
    public override void ClearFanCollector()
    {
      base.ClearFanCollector();
      _fanXDictionary.Clear();
    }

    /// <summary>
    /// Fanning a vertical segment from collector with nearCollector, using collector as a center
    /// </summary>
    /// <param name="collector">Collector to fanning</param>
    /// <param name="nearCollector">Another collector, create a segment</param>
    ///  <param name="isGetFirst">Get the first candidate collector...</param>
    /// <returns></returns>
    public override ListThreadSafe<Point> Fanning(Point collector, Point nearCollector, FanCollector fanCollector, bool isGetFirst)
    {
      List<Point> points = new List<Point>();

      List<double> candidateCollector = GenerateCandidateCollector(collector);
      double  firstAvailableCollector = FindFirstAvailableCollector(candidateCollector, collector);
      Point newPoint = new Point(firstAvailableCollector,collector.Y);
      Point newPointNearCollector = new Point(firstAvailableCollector, nearCollector.Y);

      #region Fanning
      Point propeller;      

      points =Fanning(new List<Point>() { newPoint, newPointNearCollector }, collector, 45, out propeller);
      #endregion Fanning
      AddNewPropeller(propeller, collector);
      ListThreadSafe<Point> returnValue = new ListThreadSafe<Point>();
      returnValue.AddRange(points);
      return returnValue;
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
      if (!_fanXDictionary.ContainsKey(collector))
      {
        _fanXDictionary.Add(collector, new List<double>());
      }
      _fanXDictionary[collector].Add(newPropeller.X);
    }

    /// <summary>
    /// Generate 4 or 5 candidate collector 
    /// </summary>
    /// <param name="collector">Collector to fanning</param>
    /// <returns></returns>
    private List<double> GenerateCandidateCollector(Point collector)
    {
      List<double> candidateCollector = new List<double>();
      double cCollector = collector.X;

      double firstPoint = cCollector - 45;
      // The upper bound is the centre itself, so dif1 (centre + i*6) is never added and offsets
      // only go toward smaller X.
      double lastPoint = cCollector;
      candidateCollector.Add(cCollector);

      for (int i = 1; i < maxPropeller; i++)
      {
        // With centre X 200 and maxPropeller 4 the list is 200, 194, 188, 182.
        double dif1 = cCollector + (i * 6);
        double dif2 = cCollector - (i * 6);
        if (dif1 <= lastPoint)
        {
          candidateCollector.Add(dif1);
        }

        if (dif2 >= firstPoint)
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
    private double FindFirstAvailableCollector(List<double> candidateCollector, Point collector)
    {
      if (candidateCollector.Count > 0)
      {
        double result = candidateCollector.First();

        List<double> listUsed = null;
        if (_fanXDictionary.TryGetValue(collector, out listUsed))
        {
          foreach (double can in candidateCollector)
          {
            if (!listUsed.Contains(can))
            {
              return can;
            }
          }
        }

        return result;
      }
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
    private List<Point> Fanning(List<Point> listPoint, Point centerPoint, double radius, out Point  propeller)
    {
      int index = -1;
      Point rootIntersectPoint = new Point();

      List<Point> fanningPoint = new List<Point>();
      // Find the first intersection and return. Most situation just have one 
      for (int i = 0; i < listPoint.Count - 1; i++)
      {
        // Unlike the horizontal version, this walks the consecutive segments of the list, i and
        // i+1.
        Point p1 = listPoint[i];
        Point p2 = listPoint[i + 1];

        Point intersect1, intersect2;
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
          fanningPoint.Add(listPoint[p]);
        }
      }
      else
      {
        fanningPoint = listPoint;
      }
      propeller = rootIntersectPoint;
      return fanningPoint;
    }
    #endregion Private Methods
  }
}
