using System;
using System.Collections.Generic;
using System.Windows;
using MibeVel.ChannelViewModel;
using MibeVel.Manager.Route.RouteAlgorithm.Enumeration;

namespace MibeVel.Manager.Route.RouteAlgorithm
{
    #region SimpleRouteFactory

    /// <summary>
    /// Maps each algorithm type to one shared instance, created once with the singleton.
    /// </summary>
    internal class RouteFactory
    {
        #region Singleton

        internal static RouteFactory Instance
        {
            get { return _instance; }
        }

        private static readonly RouteFactory _instance = new RouteFactory();

        #endregion Singleton

        internal RouteFactory()
        {
            InitRouteAlgorithm();
        }

        /// <summary>
        /// Never assigned, so it keeps the enum's default value.
        /// </summary>
        private RouteAlgorithmType _defaultAlgorithm;

        private Dictionary<RouteAlgorithmType, IRouteAlgorithm> _routeAlgorithmFactory = new Dictionary<RouteAlgorithmType, IRouteAlgorithm>();

        private void InitRouteAlgorithm()
        {
            _routeAlgorithmFactory =
                new Dictionary<RouteAlgorithmType, IRouteAlgorithm>
                    {
                        {RouteAlgorithmType.Simple, new SimpleRouteAlgorithm()},
                        {RouteAlgorithmType.Detail, new DetailRouteAlgorithm()},
                        {RouteAlgorithmType.StraightLine,new StraightLineAlgorithm() }
                    };
        }

        #region Algorithm Lookup

        public IRouteAlgorithm GetRouteAlgorithm(RouteAlgorithmType algorithm)
        {
            IRouteAlgorithm outAlgorithm;

            if (_routeAlgorithmFactory.TryGetValue(algorithm, out outAlgorithm))
                return outAlgorithm;
            // Falls back to the default type for unknown keys; this throws if that type is not in
            // the map.
            return _routeAlgorithmFactory[_defaultAlgorithm];
        }

        public IEnumerable<RouteAlgorithmType> GetAllAvailableAlgorithmType()
        {
            return _routeAlgorithmFactory.Keys;
        }

        #endregion Algorithm Lookup
    }

    #endregion SimpleRouteFactory

    #region SimpleRouteAlgorithm

    /// <summary>
    /// Runs every route finder in enum declaration order, each working on what the previous finder
    /// left.
    /// </summary>
    public class SimpleRouteAlgorithm : IRouteAlgorithm
    {
        #region IRouteAlgorithm Members

        public Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> FindRoute(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> needToFindList, IEnumerable<IFlowItemVM> channelGraph, IEnumerable<IFlowItemVM> routeGraph, System.Action<bool, int> finishListener, Enumeration.RouteAlgorithmType routeAlgortihmType)
        {
            // Copies the outer dictionary so finders can reshape it without changing the caller's;
            // the inner dictionaries are still shared.
            Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> tempNeedToFindList = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>(needToFindList);
            Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> outputs = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>();
            
            foreach (Finder.Enumeration.RouteFinderType value in Enum.GetValues(typeof(Finder.Enumeration.RouteFinderType)))
            {
                var finder = Finder.RouteFinderFactory.Instance.GetRouteFinder(value);
                // ParseSource output becomes the next finder's input, so finder order matters.
                tempNeedToFindList = finder.ParseSource(tempNeedToFindList);
                finder.FindRoute(channelGraph, routeGraph, finishListener, routeAlgortihmType);
            }
            // Results are reported through finishListener, not through this return value, which is
            // always empty.
            return new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>();
        }

        #endregion
    }

    #endregion SimpleRouteAlgorithm
}
