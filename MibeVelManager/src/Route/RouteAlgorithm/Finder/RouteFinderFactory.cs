using MibeVel.Manager.Route.RouteAlgorithm.Finder.Enumeration;
using System.Collections.Generic;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
{
    class RouteFinderFactory
    {
        Dictionary<RouteFinderType, AbstractRouteFinder> _routeFinderFactory = new Dictionary<RouteFinderType, AbstractRouteFinder>();
        RouteFinderType _defaultRouteFinderType = RouteFinderType.ManyToOne;

        static readonly RouteFinderFactory _instance = new RouteFinderFactory();

        internal static RouteFinderFactory Instance { get { return _instance; } }

        internal RouteFinderFactory()
        {
            InitFactory();
        }

        void InitFactory()
        {
            // These instances serve only to list the available types.
            _routeFinderFactory = new Dictionary<RouteFinderType, AbstractRouteFinder>
            {
                {RouteFinderType.OneToMany, new OneToManySimpleRouteFinder()},
                {RouteFinderType.ManyToOne, new ManyToOneSimpleRouteFinder() },
            };
        }

        internal AbstractRouteFinder GetRouteFinder(RouteFinderType routeFinderType)
        {
            // Each call builds a fresh finder instead of reusing the stored ones. Unknown types
            // fall back to OneToMany.
            switch (routeFinderType)
            {
                case RouteFinderType.OneToMany:
                    return new OneToManySimpleRouteFinder();
                case RouteFinderType.ManyToOne:
                    return new ManyToOneSimpleRouteFinder();
                default:
                    return new OneToManySimpleRouteFinder();
            }
        }

        internal IEnumerable<RouteFinderType> GetAllAvailableRouteFinderType()
        {
            return _routeFinderFactory.Keys;
        }
    }
}
