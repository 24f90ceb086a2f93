namespace MibeVel.Manager.Route.RouteAlgorithm.Finder.Collector
{
    /// <summary>
    /// A collector that spreads the lines meeting at one connector (FanCollectorFinder's kinds).
    /// </summary>
    public interface ICollector
    {
    }
}
