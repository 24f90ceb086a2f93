/*
 * Holds one shared cursor state and last mouse position for the WPF interface. Assigning a
 * different state maps it to a WPF cursor, stores that in MouseUtilities.currentCursor and applies
 * it app-wide through Mouse.OverrideCursor. The mouse position is only stored and triggers
 * nothing.
 */
using DanteControllerFlow.Container;
using BelveZa.Container;
using DanteControllerFlow.Enumerations;

namespace DanteControllerFlow.Manager
{
    public class MouseCursorHandling
    {
        /// <summary>
        /// Change this only through CurrentCursorState, or the on-screen cursor will not follow it.
        /// </summary>
        private CursorState _currentCursorState;

        private MousePosition _currentMousePosition;

        // Variable _instance
        // Element has a single constructor
        // Element needs to be thread-safe
        private static MouseCursorHandling _instance = new MouseCursorHandling();

        /// <summary>
        /// Property Instance
        /// </summary>
        public static MouseCursorHandling Instance
        {
            // The static initializer creates this once, so every caller reads and sets the same
            // state.
            get { return _instance; }
        }

        // Properties of class MouseCursorHandling.
        // This is an instance of SLN.Element of class CursorState.

        /// <summary>
        /// The monitored variable local for the 'CurrentCursorState' property.
        /// </summary>
        public CursorState CurrentCursorState
        {
            get { return _currentCursorState; }
            set
            {
                // Assigning the same state again does nothing, so the custom cursor file is not
                // reloaded on repeated assignments.
                if (_currentCursorState != value)
                {
                    _currentCursorState = value;
                    UpdateMouseCursor();
                }
            }
        }

        // This is an instance of SLN.Element of class MousePosition.

        /// <summary>
        /// The monitored variable local for the 'CurrentMousePosition' property.
        /// </summary>
        public MousePosition CurrentMousePosition
        {
            get { return _currentMousePosition; }
            set
            {
                _currentMousePosition = value;
            }
        }

        /// <summary>
        /// Going through the property means the cursor only changes if the state was not already
        /// Normal.
        /// </summary>
        internal void ResetMouseCuror()
        {
            CurrentCursorState = CursorState.Normal;
        }

        private void UpdateMouseCursor()
        {
            switch (_currentCursorState)
            {
                case CursorState.StartRoutingCreatingMemberShip:
                    MouseUtilities.currentCursor = System.Windows.Input.Cursors.Cross;
                    break;
                case CursorState.ValidEndingRoutingCreatingMemberShip:
                    // Each time this state is entered, a new Cursor is built from the .cur
                    // resource packed in the DanteControllerFlow assembly.
                    MouseUtilities.currentCursor =
                        new System.Windows.Input.Cursor(
                            System.Windows.Application.GetResourceStream(
                                new System.Uri("/DanteControllerFlow;component/Cursor/targetCursor.cur",
                                    System.UriKind.Relative)).Stream);
                    break;
                case CursorState.MovingCanvasOrItem:
                    MouseUtilities.currentCursor = System.Windows.Input.Cursors.Hand;
                    break;
                case CursorState.HoverOnRoute:
                    MouseUtilities.currentCursor = System.Windows.Input.Cursors.Pen;
                    break;
                case CursorState.HoverOnTextBox:
                    MouseUtilities.currentCursor = System.Windows.Input.Cursors.IBeam;
                    break;
                case CursorState.Normal:
                    MouseUtilities.currentCursor = System.Windows.Input.Cursors.Arrow;
                    break;

            }

            // A state with no case leaves currentCursor as it was, and that previous cursor is
            // applied again here.
            System.Windows.Input.Mouse.OverrideCursor = MouseUtilities.currentCursor;
        }
    }
}
