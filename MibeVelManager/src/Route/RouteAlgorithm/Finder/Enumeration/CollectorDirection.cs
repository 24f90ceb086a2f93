namespace MibeVel.Manager.Route.RouteAlgorithm.Finder.Enumeration {
    /// <summary>
    /// Orientation of a collector, either as a line or as a rectangle.
    /// </summary>
    public enum CollectorDirection {
        Horizontal, Vertical, HorizontalRectangle, VerticalRectangle
    }
}
