/*
 * Holds the view settings for one edit mode: content scale, grid visibility, opacity level and
 * pinning. The setters for these four raise their notification only when the stored value actually
 * changes. The two highlighting flags are plain properties and raise no notifications.
 */
using System;

namespace FlowView.Manager.FVConfig
{
    public class FlowConfigSession
    {
        public delegate void CurrentContentScaleChangedHandler(double value);

        public delegate void IsShowingGridChangedHandler(bool showingGrid);

        public delegate void CurrentOpacityLevelChangedHandler();

        /// <summary>
        /// Handlers run synchronously, inside the setter that changed the value.
        /// </summary>
        public event CurrentContentScaleChangedHandler CurrentContentScaleChanged;
        public event IsShowingGridChangedHandler IsShowingGridChanged;
        public event CurrentOpacityLevelChangedHandler CurrentOpacityLevelChanged;

        private double _currentContentScale = 1.0;
        private bool _isShowingGrid = true;
        private double _currentOpacityLevel = 0.2;
        private bool _isPinningAll = false;

        public double CurrentContentScale
        {
            get { return _currentContentScale; }
            set
            {
                // Changes of 0.01 or less are ignored. Setting 1.005 when the scale is 1.0 neither
                // stores the value nor raises the event, while setting 1.02 does both and passes
                // the new value.
                if (Math.Abs(_currentContentScale - value) > 0.01)
                {
                    _currentContentScale = value;
                    CurrentContentScaleChanged?.Invoke(value);
                }
            }
        }

        public double CurrentOpacityLevel
        {
            get { return _currentOpacityLevel; }
            set
            {
                // Unlike the scale, opacity uses an exact comparison, so any difference is stored
                // and announced.
                if (_currentOpacityLevel != value)
                {
                    _currentOpacityLevel = value;
                    CurrentOpacityLevelChanged?.Invoke();
                }
            }
        }

        public bool AreHighlightedRoutesBold { get; set; } = false;

        public bool AreSelectedObjectsAndRoutesDimmed { get; set; } = true;

        public bool IsShowingGrid
        {
            get { return _isShowingGrid; }
            set
            {
                if (_isShowingGrid != value)
                {
                    _isShowingGrid = value;
                    IsShowingGridChanged?.Invoke(value);
                }
            }
        }

        public bool IsPinningAll
        {
            get { return _isPinningAll; }
            set
            {
                if (_isPinningAll != value)
                {
                    _isPinningAll = value;
                    IsPinningAllChanged?.Invoke(value);
                }
            }
        }

        /// <summary>
        /// This is a public delegate field rather than an event, so any holder can invoke it or
        /// assign it, and assigning replaces the existing subscribers.
        /// </summary>
        public Action<bool> IsPinningAllChanged;
    }
}
