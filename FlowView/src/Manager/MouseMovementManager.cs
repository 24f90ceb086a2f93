/*
 * Tracks mouse press, release, pointer and middle-button points and derives three flags from them.
 * The first says the pointer is at least one unit from the last press. The second says the last
 * release landed on the last press point. The third says a new press landed on the point of the
 * previous press and release. The setters of the current, last-down and last-up properties
 * recompute these flags, so callers feed events through the Update methods and read results
 * through the On methods. A new press first saves the previous press and release as an older pair,
 * then clears the last release and the moving and click flags.
 */
using FlowView.Tools.LineTool.Helper;
using System.Windows;

namespace FlowView.Manager
{
    internal class MouseMovementManager
    {
        private Point _currentMousePosition;

        private Point _lastMouseDownPosition;

        private Point _lastMouseUpPosition;

        private Point _lastMiddleMousePosition;

        private bool _isMouseMoving;

        private bool _isSingleClick;

        /// <summary>
        /// Older press and release pair, copied at each new press and read only by
        /// CheckDoubleMouseDown.
        /// </summary>
        private Point _ancientMouseDownPosition;

        private Point _ancientMouseUpPosition;

        private bool _isDoubleMouseDown;

        /// <summary>
        /// Only MouseUpNDown makes ResetData change anything.
        /// </summary>
        public enum Action
        {
            MouseUp,

            MouseDown,

            MouseUpNDown
        }

        /// <summary>
        /// Normal replaces the stored middle-button point; the others shift it by an offset, with
        /// Up lowering Y because WPF's Y axis grows downward.
        /// </summary>
        public enum UpdateMiddleMouseTypes
        {
            Normal,

            Up,

            Down,

            Left,

            Right,
        }

        private Point CurrentMousePosition
        {
            get => _currentMousePosition;
            set
            {
                _currentMousePosition = value;
                CheckMouseMoving();
            }
        }

        private Point LastMouseDownPosition
        {
            get => _lastMouseDownPosition;
            set
            {
                // Wipes the last press and release to (0,0) and clears the moving and single-click
                // flags before the new point is stored.
                ResetData(Action.MouseUpNDown);

                _lastMouseDownPosition = value;
                CheckDoubleMouseDown();
            }
        }

        private Point LastMouseUpPosition
        {
            get => _lastMouseUpPosition;
            set
            {
                _lastMouseUpPosition = value;
                CheckSingleClick();
            }
        }

        private Point AncientMouseDownPosition
        {
            get => _ancientMouseDownPosition;
            set => _ancientMouseDownPosition = value;
        }

        private Point AncientMouseUpPosition
        {
            get => _ancientMouseUpPosition;
            set => _ancientMouseUpPosition = value;
        }

        private bool IsMouseMoving
        {
            get => _isMouseMoving;
            set => _isMouseMoving = value;
        }

        private bool IsSingleClick
        {
            get => _isSingleClick;
            set => _isSingleClick = value;
        }

        private Point LastMiddleMousePosition
        {
            get => _lastMiddleMousePosition;
            set => _lastMiddleMousePosition = value;
        }

        private bool IsDoubleMouseDown
        {
            get => _isDoubleMouseDown;
            set => _isDoubleMouseDown = value;
        }

        public MouseMovementManager()
        {

        }

        private void CheckMouseMoving()
        {
            // Measured from the last press, which is (0,0) after construction or a reset; e.g.
            // press at (10,10) and pointer at (10.5,10) give a distance of 0.5, so not moving.
            _isMouseMoving = GeometryHelper.GetDistance(_currentMousePosition, _lastMouseDownPosition) >= 1;
        }

        private void CheckSingleClick()
        {
            _isSingleClick = GeometryHelper.AreEqualPoints(_lastMouseDownPosition, _lastMouseUpPosition);
        }

        private void CheckDoubleMouseDown()
        {
            // E.g. press (5,5), release (5,5), press (5,5) gives true; a second press at (6,5)
            // gives false.
            _isDoubleMouseDown = GeometryHelper.AreEqualPoints(_ancientMouseDownPosition, _ancientMouseUpPosition)
            && GeometryHelper.AreEqualPoints(_ancientMouseUpPosition, _lastMouseDownPosition);
        }

        /// <param name="action"></param>
        private void ResetData(Action action)
        {
            switch (action)
            {
                case Action.MouseUp:
                case Action.MouseDown:
                    break;
                case Action.MouseUpNDown:
                    _lastMouseDownPosition = new Point();
                    _lastMouseUpPosition = new Point();
                    _isMouseMoving = false;
                    _isSingleClick = false;
                    break;
            }
        }



        /// <returns></returns>
        public Point GetCurrentMiddleMousePosition() => LastMiddleMousePosition;

        /// <param name="mouseDownPosition"></param>
        public void UpdateMouseDownPosition(Point mouseDownPosition)
        {
            // The older pair must be copied before the LastMouseDownPosition setter runs, since
            // that setter resets the last press and release; in the other order the double check
            // would compare against (0,0).
            AncientMouseDownPosition = LastMouseDownPosition;
            AncientMouseUpPosition = LastMouseUpPosition;
            LastMouseDownPosition = mouseDownPosition;
        }

        /// <param name="mouseUpPosition"></param>
        public void UpdateMouseUpPosition(Point mouseUpPosition)
        {
            AncientMouseUpPosition = LastMouseUpPosition;
            // The setter compares this release with the last press to set the single-click flag.
            LastMouseUpPosition = mouseUpPosition;
        }

        /// <param name="currentMousePosition"></param>
        public void UpdateCurrentMousePosition(Point currentMousePosition) => CurrentMousePosition = currentMousePosition;

        /// <param name="middleMousePosition"></param>
        /// <param name="offsetValue"></param>
        /// <param name="type"></param>
        public void UpdateMiddleMousePosition(
            Point middleMousePosition, 
            double offsetValue, 
            UpdateMiddleMouseTypes type)
        {
            switch (type)
            {
                case UpdateMiddleMouseTypes.Normal:
                    LastMiddleMousePosition = middleMousePosition;
                    break;
                case UpdateMiddleMouseTypes.Up:
                    // Writes the backing field because Point is a value type; changing Y on the
                    // copy returned by the property getter would not compile.
                    _lastMiddleMousePosition.Y -= offsetValue;
                    break;
                case UpdateMiddleMouseTypes.Down:
                    _lastMiddleMousePosition.Y += offsetValue;
                    break;
                case UpdateMiddleMouseTypes.Left:
                    _lastMiddleMousePosition.X -= offsetValue;
                    break;
                case UpdateMiddleMouseTypes.Right:
                    _lastMiddleMousePosition.X += offsetValue;
                    break;
                default:
                    break;
            }

            
        }

        /// <returns></returns>
        public bool OnMouseMoving() => IsMouseMoving;

        /// <returns></returns>
        public bool OnSingleClick() => IsSingleClick;

        /// <returns></returns>
        public bool OnDoubleMouseDown() => IsDoubleMouseDown;
    }
}
