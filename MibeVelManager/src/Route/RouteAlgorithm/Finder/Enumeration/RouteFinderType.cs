namespace MibeVel.Manager.Route.RouteAlgorithm.Finder.Enumeration {
    /// <summary>
    /// Whether a finder routes one source to many targets or many sources into one.
    /// </summary>
    internal enum RouteFinderType {
        OneToMany, ManyToOne
    }
}
