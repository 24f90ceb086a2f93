/*
 * Reads the cursor position from Win32 in screen pixels and converts it into the coordinate space
 * of a given WPF visual.
 */
using System;

using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace BelveZa.Container
{
    public class MouseUtilities
    {
        /// <summary>
        /// Sequential layout keeps X then Y as two 32-bit integers, matching the Win32 POINT
        /// structure that GetCursorPos fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]

        private struct Win32Point
        {

            public Int32 X;

            public Int32 Y;

        };
        [DllImport("user32.dll")]

        private static extern bool GetCursorPos(ref Win32Point pt);
        [DllImport("user32.dll")]

        private static extern bool ScreenToClient(IntPtr hwnd, ref Win32Point pt);

        public static System.Windows.Input.Cursor currentCursor;

        #region GetMousePosition() Method

        /// <summary>

        /// Given a visual object, returns the mouse coordinates

        /// relative to that visual.

        /// </summary>

        /// <param name="relativeTo"></param>

        /// <returns></returns>
        public static Point GetMousePosition(Visual relativeTo)
        {

           

            Win32Point mouse = new Win32Point();

            GetCursorPos(ref mouse);

            // PointFromScreen needs the visual to be connected to a presentation source; otherwise
            // WPF throws an InvalidOperationException.
            return relativeTo.PointFromScreen(new Point((double)mouse.X, (double)mouse.Y));

        }

        #endregion
    }
}
