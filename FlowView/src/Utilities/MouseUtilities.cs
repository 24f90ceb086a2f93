/*
 * Reads the cursor's screen position through the Win32 GetCursorPos call and turns it into WPF
 * coordinates relative to a given visual. Because the position comes straight from the operating
 * system, GetMousePosition does not depend on a WPF mouse event being at hand.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Windows.Media;

namespace FlowView.Utilities
{
    public class MouseUtilities
    {
        public static Cursor currentCursor = null;

        /// <summary>
        /// Sequential layout keeps X then Y as two 32-bit ints, the layout the native POINT
        /// structure has when passed by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Win32Point
        {
            public Int32 X;
            public Int32 Y;
        };
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetCursorPos(ref Win32Point pt);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool ScreenToClient(IntPtr hwnd, ref Win32Point pt);

        ///
        /// Gets the current mouse position on screen
        ///
        public static Point GetMousePosition(Visual relativeTo)
        {
            Win32Point mouse = new Win32Point();

            // The native call fills mouse in physical screen pixels; PointFromScreen below maps
            // them into the visual's own units and origin, and it throws if the visual is not
            // connected to a PresentationSource.
            GetCursorPos(ref mouse);

            // Using PointFromScreen instead of ScreenToClient
            // as it seems to work well for multiple screens.
            return relativeTo.PointFromScreen(new Point((double)mouse.X, (double)mouse.Y));
        }
    }

}
