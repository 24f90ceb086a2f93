using System.Collections.Generic;
using System.Windows;
using MibeVel.ChannelViewModel;
using BelveZa.Container;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Enumeration;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.ObjectModel;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder.Collector.FanCollector
{
  /// <summary>
  /// Keeps one fan per connector point, shared by every route that touches that point, so routes
  /// leaving the same connector are spread apart instead of drawn on top of each other.
  /// </summary>
  public class FanManager
  {
    #region Properties

    /// <summary>
    /// Static, so all callers share one fan table; it is rebuilt from scratch by each public
    /// InitFan call.
    /// </summary>
    private static FanResource resource = new FanResource();

    private static object lockObj = new object();

    #endregion Properties

    #region Create Fan

    /// <summary>
    /// Init fan. Create and add to fan dictionary.
    /// </summary>
    public static void InitFan(IEnumerable<IFlowItemVM> routeGraph, IEnumerable<IFlowItemVM> channelGraph)
    {
      // Clearing, rebuilding and initialising run under one lock so no other InitFan call can see
      // a half-built table.
      lock (lockObj)
      {
        // Drops fans and finder state from the last layout first; otherwise AddFan would keep
        // counting routes from an earlier graph.
        ClearFan();
        // The quad tree holds the channel items, and each fan is placed against it after all
        // routes have been counted.
        QuadTree<IFlowItemVM> quadTree = QuadTreeHelper.CreateNewQuadTree(channelGraph);
        foreach (IFlowItemVM n in routeGraph)
        {
          if (n is FlowAbstractRouteVM)
          {
            FlowAbstractRouteVM temp = (FlowAbstractRouteVM)n;
            // Each route adds one line to its input channel's right-side connector and one to its
            // output channel's left-side connector.
            InitFan(temp.InputChannel, temp.OutputChannel);
          }
        }
        // Runs only after every route is counted, so each fan knows its final line count before it
        // lays out.
        foreach (var n in resource.Fans)
        {
          n.Value.InitFan(quadTree);
        }
      }
    }

    /// <summary>
    /// Init fan. Create and add to fan dictionary.
    /// </summary>
    public static void InitFan(Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>> source, IEnumerable<IFlowItemVM> channelGraph)
    {
      lock (lockObj)
      {
        ClearFan();
        QuadTree<IFlowItemVM> quadTree = QuadTreeHelper.CreateNewQuadTree(channelGraph);
        foreach (var channel in source)
        {
          foreach (var value in channel.Value)
          {
            // Called once for each inner dictionary entry, so a channel with several route-value
            // groups adds one line to its fan per group.
            InitFan(channel.Key, true);
            foreach (var route in value.Value)
            {
              // Keys of the innermost dictionary are counted on their left-side connector
              // (isRightCollector false).
              InitFan(route.Key, false);
            }
          }
        }
        foreach (var n in resource.Fans)
        {
          n.Value.InitFan(quadTree);
        }
      }
    }

    /// <summary>
    /// Init fan. Create and add to fan dictionary.
    /// </summary>
    private static void InitFan(IFlowItemVM item, bool isRightCollector)
    {
      FanCollectorVM fan;
      // The fan is keyed by connector position, so two items whose connectors share a point share
      // one fan.
      Point p = item.GetConnector(isRightCollector);
      if (resource.Fans.TryGetValue(p, out fan))
      {
        fan.AddFan();
      }
      else
      {
        fan = new FanCollectorVM(item, p, isRightCollector);
        resource.Fans.Add(p, fan);
      }
    }

    /// <summary>
    /// Init fan. Create and add to fan dictionary.
    /// </summary>
    private static void InitFan(IFlowItemVM input, IFlowItemVM output)
    {
      Point pointInput = input.GetConnector(true);
      Point pointOutput = output.GetConnector(false);
      FanCollectorVM fanInput;

      // A connector seen for the first time gets a new fan, and every later route to it calls
      // AddFan instead.
      if (resource.Fans.TryGetValue(pointInput, out fanInput))
      {
        fanInput.AddFan();
      }
      else
      {
        fanInput = new FanCollectorVM(input, pointInput, true);
        resource.Fans.Add(pointInput, fanInput);
      }

      FanCollectorVM fanOutput;
      if (resource.Fans.TryGetValue(pointOutput, out fanOutput))
      {
        fanOutput.AddFan();
      }
      else
      {
        fanOutput = new FanCollectorVM(output, pointOutput, false);
        resource.Fans.Add(pointOutput, fanOutput);
      }
    }

    #endregion Create Fan

    #region Fanning

    /// <summary>
    /// Get list fan located in a segment. The segment will be splited by the location of the collector in box
    /// </summary>
    public static ListThreadSafe<Point> Fanning(Point collector, Point nearCollector, bool isGetFirst)
    {
      FanCollectorVM fan;
      if (resource.Fans.TryGetValue(collector, out fan))
      {
        // Locks on the fan itself, so two lines from one connector cannot take the same slot at
        // once, while different connectors can fan at the same time.
        lock (fan)
        {
          return fan.Fanning(collector, nearCollector, isGetFirst);
        }
      }
      else
      {
        // A connector with no fan gets the plain two-point segment, unchanged.
        ListThreadSafe<Point> list = new ListThreadSafe<Point>();
        list.Add(collector);
        list.Add(nearCollector);
        return list;
      }
    }

    #endregion Fanning

    #region Create FanCollectot

    /// <summary>
    /// Clear fanning
    /// </summary>
    public static void ClearFan()
    {
      IEnumerable<FanCollectorFinder> finders = FanCollectorFactory.Instance.GetAllFanCollector();
      foreach (FanCollectorFinder finder in finders)
      {
        // Finder state such as used offsets is cleared with the fan table, so slots freed from the
        // old layout can be handed out again.
        finder.ClearFanCollector();
      }
      resource.Fans.Clear();
    }

    /// <summary>
    /// Convert two points which has the same x or y to collector direction
    /// </summary>
    private static CollectorDirection ConvertToCollectorDirection(Point collector, Point nearCollector)
    {
      if (ShapeHelper.IsVerticalSegment(collector, nearCollector))
      {
        return CollectorDirection.Vertical;
      }
      return CollectorDirection.Horizontal;
    }

    #endregion Create FanCollectot
  }
}
