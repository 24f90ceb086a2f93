/*
 * Holds mutable view settings for the flow canvas (mouse mode, content scale, mini-map closing
 * flag, grid visibility and the pin-all flag) behind one shared static instance. The
 * drag-connection checks read IsPinAll as their lock.
 */
using DanteControllerFlow.Enumerations;

namespace DanteControllerFlow.Manager
{
    public class FlowConfigSession
    {        
        private MouseMode _currentMouseMode;
        public static FlowConfigSession Instance { get { return _instance; } }
        private static FlowConfigSession _instance = new FlowConfigSession();
        /// <summary>
        /// The constructor is public, so a separately created session holds its own values and does
        /// not share state with Instance.
        /// </summary>
        public FlowConfigSession()
        {

        }

        public MouseMode CurrentMouseMode { get { return _currentMouseMode; } set { _currentMouseMode = value; } }

        /// <summary>
        /// Starts at 1.0, so content is unscaled until something sets it.
        /// </summary>
        private double _currentContentScale = 1.0;

        public double CurrentContentScale { get { return _currentContentScale; } set { _currentContentScale = value; } }

        private bool _isClosingMiniMap = false;
        public bool IsClosingMiniMap { get { return _isClosingMiniMap; } set { _isClosingMiniMap = value; } }

        private bool _isShowingGrid = true;
        public bool IsShowingGrid { get { return _isShowingGrid; } set { _isShowingGrid = value; } }

        private bool _isPinAll = false;
        public bool IsPinAll { get { return _isPinAll; } set { _isPinAll = value; } }
    }

}
