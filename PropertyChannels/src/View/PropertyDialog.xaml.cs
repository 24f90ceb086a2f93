using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace PropertyChannels.View
{
    /// <summary>
    /// Window that shows a property panel in its presenter, for the panels' dialog layout.
    /// </summary>
    public partial class PropertyDialog : Window
    {
        private const int GWL_STYLE = -16;
        private const int WS_MINIMIZEBOX = 0x20000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        public PropertyDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the minimize button off the window's title bar once the window has its handle.
        /// </summary>
        public void RemoveMinimize()
        {
            SourceInitialized += (sender, e) =>
            {
                IntPtr handle = new WindowInteropHelper(this).Handle;
                SetWindowLong(handle, GWL_STYLE, GetWindowLong(handle, GWL_STYLE) & ~WS_MINIMIZEBOX);
            };
        }
    }
}
