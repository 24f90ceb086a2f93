using System.Collections.Generic;
using System.Windows;
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.Collector.FanCollector;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.ObjectModel;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.Utility;
using Xunit;

namespace Tests.BelveZa
{
    /// <summary>
    /// What the route finders compute from points alone (the flow's channels are WPF view
    /// models, which Mono can't load): the fan that spreads the lines leaving one connector, and
    /// the clean-up of a found route's points.
    /// </summary>
    public class RouteFanTests
    {
        private static List<Point> Points(ListThreadSafe<Point> list)
        {
            var points = new List<Point>();
            for (int i = 0; i < list.Count(); i++)
            {
                points.Add(list.ElementAt(i));
            }
            return points;
        }

        [Fact]
        public void LinesLeavingOneConnectorTakeTheirOwnBladesUntilNoneIsLeft()
        {
            // A right-hand connector at (100,100) with three routes, and no channel beside it.
            var root = new Point(100, 100);
            var fan = new FanCollectorVM(null, root, true);
            fan.AddFan();
            fan.AddFan();
            fan.InitFan(new QuadTree<IFlowItemVM>());

            var near = new Point(200, 100);
            // Blades 13.5 apart around the connector's Y; each line bends where its blade meets
            // the fan's far edge, 50 to the right, and runs on level.
            Assert.Equal(new[] { root, new Point(150, 86.5), new Point(200, 86.5) }, Points(fan.Fanning(root, near, true)));
            Assert.Equal(new[] { root, new Point(150, 113.5), new Point(200, 113.5) }, Points(fan.Fanning(root, near, false)));
            Assert.Equal(new[] { root, new Point(150, 100), new Point(200, 100) }, Points(fan.Fanning(root, near, true)));
            // Every blade is taken: a fourth line goes straight.
            Assert.Equal(new[] { root, near }, Points(fan.Fanning(root, near, true)));
        }

        [Fact]
        public void LineEndingBeforeTheFanEdgeGoesStraight()
        {
            var root = new Point(100, 100);
            var fan = new FanCollectorVM(null, root, true);
            fan.InitFan(new QuadTree<IFlowItemVM>());

            // The near end lies short of the fan's far edge at 150, so the line can't bend there:
            // it keeps both ends.
            var near = new Point(120, 100);
            Assert.Equal(new[] { root, near }, Points(fan.Fanning(root, near, true)));
        }

        [Fact]
        public void FoundRouteKeepsOnlyItsCorners()
        {
            var route = new List<Point> { new Point(0, 0), new Point(10, 0), new Point(10, 0), new Point(20, 0), new Point(20, 30), new Point(20, 40), new Point(50, 40) };

            Assert.Equal(new[] { new Point(0, 0), new Point(20, 0), new Point(20, 40), new Point(50, 40) }, route.NormalizePointsCollection2());
        }
    }
}
