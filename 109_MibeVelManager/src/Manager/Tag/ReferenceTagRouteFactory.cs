namespace MibeVel.Manager.Tag
{
    /// <summary>
    /// Numbers new reference routes; one shared instance holds the running route index.
    /// </summary>
    public class ReferenceTagRouteFactory
    {
        #region Private Fields

        private static volatile ReferenceTagRouteFactory _instance;
        private static readonly object _lock = new object();
        private int _latestRouteIndex = 0;

        #endregion

        #region Public Propertes
        /// <summary>
        /// Singleton instance that numbers the reference tags
        /// </summary>
        public static ReferenceTagRouteFactory Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        _instance = new ReferenceTagRouteFactory();
                    }
                }
                return _instance;
            }
        }

        #endregion
        #region Public Methods

        // Reset index number that to name the tag, for new a project
        public void ResetIndexOfTag()
        {
            _latestRouteIndex = 0;
        }

        #endregion
    }
}
