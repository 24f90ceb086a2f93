/*
 * Selectable styles of route computation: simple, detailed or straight-line.
 */
namespace BelveZa.Manager.Route.RouteAlgorithm.Enumeration {
    public enum RouteAlgorithmType {
        Simple,
        Detail,
        StraightLine
    }
}
