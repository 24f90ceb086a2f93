using Common.Enumerations;

namespace MibeVel.Manager
{
    /// <summary>
    /// Process-wide settings store: one shared instance holds every editor option, so all views
    /// read and write the same values.
    /// </summary>
    public class FlowConfigSession
    {
        private static FlowConfigSession _instance = new FlowConfigSession();
        public static FlowConfigSession Instance
        {
            get { return FlowConfigSession._instance; }
        }

        /// <summary>
        /// Scale 1 means unzoomed content; other values multiply the diagram size.
        /// </summary>
        private double _currentContentScale = 1;
        /// <summary>
        /// Opacity applied when dimming, 0.2 by default, on a 0 to 1 scale.
        /// </summary>
        private double _currentOpacityLevel = 0.2;
        private bool _isDimSelectedObjectRoutes = true;
        private bool _isBoldingHighlightedRoutes = false;
        private bool _isPinAll = false;
        private SortTypes _sortType;
        private ERoutingStyles _routingStyle;

        public double CurrentContentScale
        {
            get { return _currentContentScale; }
            set { _currentContentScale = value; }
        }

        public double CurrentOpacityLevel
        {
            get { return _currentOpacityLevel; }
            set { _currentOpacityLevel = value; }
        }

        public bool IsBoldingHighlightedRoutes
        {
            get { return _isBoldingHighlightedRoutes; }
            set { _isBoldingHighlightedRoutes = value; }
        }

        public bool IsDimSelectedObjectRoutes
        {
            get { return _isDimSelectedObjectRoutes; }
            set { _isDimSelectedObjectRoutes = value; }
        }

        public bool IsPinAll
        {
            get { return _isPinAll; }
            set { _isPinAll = value; }
        }

        public SortTypes SortType
        {
            get { return _sortType; }
            set { _sortType = value; }
        }

        /// <summary>
        /// Plain store; changing the style here does not reroute existing lines by itself.
        /// </summary>
        public ERoutingStyles RoutingStyle
        {
            get { return _routingStyle; }
            set
            {
                _routingStyle = value;

            }
        }
    }
}
