/*
 * Declares an empty internal class CircleFanning with no members.
 */
namespace BelveZa.Manager.Route.RouteAlgorithm.Finder.Collector.FanCollector
{
    class CircleFanning
    {
    }
}
