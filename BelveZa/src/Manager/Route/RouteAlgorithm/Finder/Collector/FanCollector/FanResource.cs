/*
 * Holds the dictionary that maps a connector point to its fan collector. Fans returns the
 * dictionary itself, so FanManager adds, looks up and clears entries directly on it.
 */
using System.Collections.Generic;
using System.Windows;

namespace BelveZa.Manager.Route.RouteAlgorithm.Finder.Collector.FanCollector
{
  public class FanResource
  {
    #region Properties

    private Dictionary<Point, FanCollectorVM> _fanResource = new Dictionary<Point, FanCollectorVM>();

    public Dictionary<Point, FanCollectorVM> Fans
    {
      get
      {
        return _fanResource;
      }
    }
    #endregion Properties
  }
}
