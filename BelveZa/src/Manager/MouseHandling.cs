/*
 * Holds shared mouse interaction settings on one static instance: two handling modes, the dragged
 * and target connector types, and fixed drag and grid constants. The properties are plain storage
 * with no side effects or checks.
 */
using BelveZa.Enumerations;

namespace BelveZa.Manager
{
    public class MouseHandling
    {
        private static MouseHandling _instance = new MouseHandling();

        public static MouseHandling Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Both constants are public, so callers read them as MouseHandling._dragThreshold and
        /// MouseHandling._cellGrid without going through the instance.
        /// </summary>
        public const double _dragThreshold = 10;

        public const double _cellGrid = 20;

        #region Enumeration

        private MouseHandlingMode _currentMouseHandlingMode;
        public MouseHandlingMode CurrentMouseHandlingMode
        {
            get { return _currentMouseHandlingMode; }
            set { _currentMouseHandlingMode = value; }
        }

        private MouseHandlingMode _currentMouseHandlingMode2;
        public MouseHandlingMode CurrentMouseHandlingMode2
        {
            get { return _currentMouseHandlingMode2; }
            set { _currentMouseHandlingMode2 = value; }
        }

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
