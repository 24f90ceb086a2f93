using System.Windows.Input;
using BelveZa.Container;

namespace MibeVel.Manager
{
    /// <summary>
    /// Singleton that hands the cursor back to the flow's elements through Mouse.OverrideCursor.
    /// </summary>
    public class MouseCursorHandling
    {
        private static MouseCursorHandling _instance = new MouseCursorHandling();

        public static MouseCursorHandling Instance
        {
            get { return _instance; }
        }

        // Mouse Cursor 
        internal void ResetMouseCuror()
        {
            // A null override cursor hands cursor choice back to the elements under the mouse.
            MouseUtilities.currentCursor = null;
            Mouse.OverrideCursor = MouseUtilities.currentCursor;
        }

        /// <summary>
        /// Sets the arrow cursor directly.
        /// </summary>
        internal void ForceResetMouseCursor()
        {
            ResetMouseCuror();
            MouseUtilities.currentCursor = Cursors.Arrow;
            Mouse.OverrideCursor = MouseUtilities.currentCursor;
        }
    }
}
