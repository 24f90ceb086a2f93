/*
 * Passes cursor state reads and writes to a private MouseStateSet, whose setter switches the
 * system cursor when the state actually changes.
 */
using FlowView.InternalEnumerations;

namespace FlowView.Manager.FVMouse
{
    public class MouseManager
    {
        private MouseStateSet _resource = new MouseStateSet();
        
        public void SetState(CursorState cursorState) {
            this._resource.CurrentCursorState = cursorState;
        }

        public CursorState GetCursorState() {
            return this._resource.CurrentCursorState;
        }
    }
}
