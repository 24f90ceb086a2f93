namespace MibeVel.Manager.Route.RouteAlgorithm.Finder {
    /// <summary>
    /// Policy for ordering overlapping lines: placement order or fewest lines.
    /// </summary>
    internal enum OverlapHeuristic {
        FirstInFirstPlaced, LessLine
    }
}
