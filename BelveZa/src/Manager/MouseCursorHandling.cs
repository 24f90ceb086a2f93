/*
 * Maps an abstract cursor state to a WPF cursor and applies it as the application-wide override
 * cursor, through one shared instance. Changing CurrentCursorState is the only trigger for
 * UpdateMouseCursor, which stores the chosen cursor in MouseUtilities.currentCursor and then
 * copies it to Mouse.OverrideCursor.
 */
using System.Windows;
using System.Windows.Input;
using BelveZa.Container;
using BelveZa.Enumerations;

namespace BelveZa.Manager
{
    public class MouseCursorHandling
    {
        private static MouseCursorHandling _instance = new MouseCursorHandling();

        public static MouseCursorHandling Instance
        {
            get { return _instance; }
        }

        private CursorState _currentCursorState;
        public CursorState CurrentCursorState
        {
            get { return _currentCursorState; }
            // Only a real change reapplies the cursor, so assigning the same state twice does
            // nothing.
            set { if (_currentCursorState != value) { _currentCursorState = value; UpdateMouseCursor(); } }
        }

        public MousePosition CurrentMousePosition { get; set; }

        // Mouse Cursor 
        internal void ResetMouseCuror()
        {
            CurrentCursorState = CursorState.Normal;
        }

        internal void ForceResetMouseCursor()
        {
            ResetMouseCuror();
            // Set directly because the reset above skips the update when the state is already
            // Normal; the override ends as Arrow, not null.
            MouseUtilities.currentCursor = Cursors.Arrow;
            Mouse.OverrideCursor = MouseUtilities.currentCursor;
        }

        private void UpdateMouseCursor()
        {
            switch (_currentCursorState)
            {
                case CursorState.StartRoutingCreatingMemberShip:
                    MouseUtilities.currentCursor = Cursors.Cross;
                    break;
                case CursorState.ValidEndingRoutingCreatingMemberShip:
                    // A new Cursor is built from the embedded resource stream each time this state
                    // is entered.
                    MouseUtilities.currentCursor = new Cursor(System.Windows.Application.GetResourceStream(new System.Uri("/BelveZa;component/Cursor/targetCursor.cur", System.UriKind.Relative)).Stream);
                    break;
                case CursorState.MovingCanvasOrItem:
                    MouseUtilities.currentCursor = Cursors.Hand;
                    break;
                case CursorState.BannedMoving:
                    MouseUtilities.currentCursor = Cursors.No;
                    break;
                case CursorState.HoverOnRoute:
                    MouseUtilities.currentCursor = Cursors.Pen;
                    break;
                case CursorState.HoverOnTextBox:
                    MouseUtilities.currentCursor = Cursors.IBeam;
                    break;
                case CursorState.Normal:
                    // Null clears the override so elements' own cursors show again; states not
                    // listed here keep the previous cursor and reapply it.
                    MouseUtilities.currentCursor = null;
                    break;

            }
            Mouse.OverrideCursor = MouseUtilities.currentCursor;
        }

    }

}
