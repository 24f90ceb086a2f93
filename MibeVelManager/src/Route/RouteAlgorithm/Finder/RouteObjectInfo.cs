using MibeVel.ChannelViewModel;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.ObjectModel;
using System.Windows;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
{
    /// <summary>
    /// Routing record for one item: its real collector point, an alternative point, both boundaries
    /// and the points linking them.
    /// </summary>
    internal class RouteObjectInfo
    {
        public IFlowItemVM  HolderItem;
        public Point RealCollectorPoint;
        public Point AlternativePoint;
        public Rect OriginalBoundary;
        public ListThreadSafe<Point> LinkFromRealToAlter;
        public Rect AlternativeBoundary;
    }
}
