using MibeVel.Enumerations;

namespace MibeVel.Manager
{
    /// <summary>
    /// Singleton holding the drag distance and the connectors being dragged from and to.
    /// </summary>
    public class MouseHandling
    {
        private static MouseHandling _instance = new MouseHandling();

        public static MouseHandling Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Public constant for the drag distance, in the same units as the positions it is
        /// compared with.
        /// </summary>
        public const double _dragThreshold = 10;

        #region Enumeration

        /// <summary>
        /// Connector the drag started from, and below it the connector under the pointer, kept for
        /// the code that completes the connection.
        /// </summary>
        private ConnectorType _draggedConnector;
        public ConnectorType DraggedConnector
        {
            get { return _draggedConnector; }
            set { _draggedConnector = value; }
        }

        private ConnectorType _targetConnector;
        public ConnectorType TargetConnector
        {
            get { return _targetConnector; }
            set { _targetConnector = value; }
        }

        #endregion
    }
}
