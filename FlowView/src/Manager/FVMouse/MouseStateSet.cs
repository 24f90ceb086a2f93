/*
 * Maps the current cursor state to a WPF cursor and applies it application-wide through
 * Mouse.OverrideCursor, recording it in MouseUtilities.currentCursor as well. The cursor is
 * recomputed only when the assigned state differs from the stored one.
 */
using FlowView.InternalEnumerations;
using FlowView.Utilities;
using System.IO;
using System.Reflection;
using System.Windows.Input;

namespace FlowView.Manager.FVMouse
{
    public class MouseStateSet
    {
        private CursorState _currentCursorState;
        private Cursor _croshairCur;

        public CursorState CurrentCursorState
        {
            get
            {
                return _currentCursorState;
            }
            set
            {
                // Re-assigning the current state skips UpdateMouseCursor entirely, so the override
                // is not reapplied.
                if (this._currentCursorState != value)
                {
                    this._currentCursorState = value;
                    UpdateMouseCursor();
                }
            }
        }

        private void UpdateMouseCursor()
        {
            switch (_currentCursorState)
            {
                case CursorState.StartRoutingCreatingMemberShip:
                    MouseUtilities.currentCursor = Cursors.Cross;
                    break;
                case CursorState.ValidEndingRoutingCreatingMemberShip:
                    // The target cursor is read from the embedded resource once and cached. If the
                    // resource is missing, the field stays null, this state clears the override,
                    // and the load is tried again on the next entry.
                    if (_croshairCur == null)
                    {
                        using (Stream fs = Assembly.GetExecutingAssembly().GetManifestResourceStream("FlowView.Resources.targetCursor.cur"))
                        {
                            if (fs != null)
                            {
                                _croshairCur = new Cursor(fs);
                            }
                        }
                    }
                    MouseUtilities.currentCursor = _croshairCur;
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
                case CursorState.InEditingCustomLine:
                    MouseUtilities.currentCursor = Cursors.Cross;
                    break;
                // A null override lets each element's own cursor show again.
                case CursorState.Normal:
                case CursorState.DirectionalPad:
                    MouseUtilities.currentCursor = null;
                    break;
            }

            // States without a case keep whatever MouseUtilities.currentCursor already held, and
            // that cursor is applied again.
            Mouse.OverrideCursor = MouseUtilities.currentCursor;
        }
    }
}
