using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.ObjectModel;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.Utility;

namespace BelveZa.Manager.Route.RouteAlgorithm.Finder.Collector.FanCollector
{
  /// <summary>
  /// Fans a line using the slots held by a FanCollector (AvailableList) and crosses its FanRegion's
  /// right edge, in place of the circle.
  /// </summary>
  public class RectangleFanning : FanCollectorFinder
  {
    #region Methods

    /// <summary>
    /// Fanning a horzontal segment from collector with nearCollector, using collector as a center
    /// </summary>
    /// <param name="collector">Collector to fanning</param>
    /// <param name="nearCollector">Another collector, create a segment</param>
    /// <param name="isGetFirst">The way for fanning</param>
    /// <returns></returns>
    public override ListThreadSafe<Point> Fanning(Point collector, Point nearCollector, FanCollector fanCollector, bool isGetFirst)
    {
      ListThreadSafe<Point> linePoints = new ListThreadSafe<Point>();

      if (fanCollector.AvailableList.Count() > 0)
      {
        ListThreadSafe<double> candidateCollector = fanCollector.CandidateList;
        double firstAvailableCollector = fanCollector.AvailableList.First();
        // isGetFirst picks the slot at the start or the end of the list of free slots, so lines
        // can be filled in from either side.
        if (!isGetFirst)
        {
          firstAvailableCollector = fanCollector.AvailableList.Last();
        }

        Point newPoint = new Point(collector.X, firstAvailableCollector);
        Point newPointNearCollector = new Point(nearCollector.X, firstAvailableCollector);

        Point propeller;
        linePoints = Fanning(newPoint, newPointNearCollector, fanCollector.FanRegion.TopRight, fanCollector.FanRegion.BottomRight, collector, out propeller);
        if (linePoints.Count() > 1)
        {
          AddNewPropeller(propeller, fanCollector);
        }
        else
        {
          // The shifted segment does not cross the right edge, so Fanning gave only the
          // collector and the line is drawn straight to nearCollector.
          linePoints.Add(nearCollector);
        }
      }
      else
      {
        // When no free slot is left, the line is drawn straight with no fan.
        linePoints.Add(collector);
        linePoints.Add(nearCollector);
      }

      return linePoints;
    }

    #endregion Methods

    #region Private Methods

    /// <summary>
    /// Update the fanCollector which using for a flow algorithm
    /// </summary>
    /// <param name="newPropeller">The new propeller</param>
    /// <param name="fanCollector">Fan collector</param>
    private void AddNewPropeller(Point newPropeller, FanCollector fanCollector)
    {
      fanCollector.ListBlades.Add(newPropeller); //add propeller
      // Takes the slot out of AvailableList so no later line is given the same Y.
      fanCollector.AvailableList.Remove(newPropeller.Y);
      // Also records the slot with the base class under the root point.
      AddNewPropeller(newPropeller, fanCollector.RootPoint);
    }

    /// <summary>
    /// Fanning. Check if the propeller intersection with segment
    /// </summary>
    private ListThreadSafe<Point> Fanning(Point newCollector, Point newPointNearCollector, Point topAxis,
      Point bottomAxis, Point centerPoint, out Point propeller)
    {
      Point intersection;
      ListThreadSafe<Point> points = new ListThreadSafe<Point>();

      // The bend point is where the shifted segment crosses the region's right edge, from TopRight
      // to BottomRight.
      if (ShapeHelper.GetIntersectionWithLineSegments(newCollector, newPointNearCollector, topAxis, bottomAxis, out intersection))
      {
        //fanned
        points.Add(centerPoint);
        points.Add(intersection);
        points.Add(newPointNearCollector);
      }
      else
      {
        //don't fan
        points.Add(centerPoint);
      }

      propeller = intersection;
      return points;
    }

    #endregion Private Methods
  }
}
