using DanteControllerFlow.Enumerations;

namespace DanteControllerFlow.Manager
{
    /// <summary>
    /// Singleton holding the shared drag state, meaning the interaction modes and the connectors at
    /// each end of a drag, so that separate views read and write the same values.
    /// </summary>
    public class MouseHandling
    {
        // Constants of class MouseHandling
        public const double _dragThreshold = 10;
        /// <summary>
        /// The constants are public and const, so other assemblies copy their values at compile
        /// time and need rebuilding if either number changes.
        /// </summary>
        public const double _cellGrid = 20;

        private MouseHandlingMode _currentMouseHandlingMode;

        /// <summary>
        /// A second mode value that is kept separately from the first; the two setters never affect
        /// each other.
        /// </summary>
        private MouseHandlingMode _currentMouseHandlingMode2;

        private ConnectorType _draggedConnector;

        // Variable _instance
        // Element has a single constructor
        // Element needs to be thread-safe
        private static MouseHandling _instance = new MouseHandling();

        /// <summary>
        /// Like DraggedConnector, this value is never cleared here, so callers must reset it
        /// themselves after a drag ends.
        /// </summary>
        private ConnectorType _targetConnector;

        /// <summary>
        /// Property Instance
        /// </summary>
        public static MouseHandling Instance
        {
            get { return _instance; }
        }


        // Properties of class MouseHandling.
        // This is an instance of SLN.Element of class MouseHandlingMode.

        /// <summary>
        /// The monitored variable local for the 'CurrentMouseHandlingMode' property.
        /// </summary>
        public MouseHandlingMode CurrentMouseHandlingMode
        {
            get { return _currentMouseHandlingMode; }
            set { _currentMouseHandlingMode = value; }
        }

        // This is an instance of SLN.Element of class MouseHandlingMode.

        /// <summary>
        /// The monitored variable local for the 'CurrentMouseHandlingMode2' property.
        /// </summary>
        public MouseHandlingMode CurrentMouseHandlingMode2
        {
            get { return _currentMouseHandlingMode2; }
            set { _currentMouseHandlingMode2 = value; }
        }

        // This is an instance of SLN.Element of class ConnectorType.

        /// <summary>
        /// The monitored variable local for the 'DraggedConnector' property.
        /// </summary>
        public ConnectorType DraggedConnector
        {
            get { return _draggedConnector; }
            set { _draggedConnector = value; }
        }

        // This is an instance of SLN.Element of class ConnectorType.

        /// <summary>
        /// The monitored variable local for the 'TargetConnector' property.
        /// </summary>
        public ConnectorType TargetConnector
        {
            get { return _targetConnector; }
            set { _targetConnector = value; }
        }
    }
}
