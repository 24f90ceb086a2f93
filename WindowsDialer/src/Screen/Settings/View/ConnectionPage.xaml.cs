/*
 * Code-behind for a settings page whose scroll viewer moves at its own slower rate on the mouse
 * wheel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WindowsDialer.Screen.Settings.View
{
    /// <summary>
    /// Interaction logic for ConnectionPage.xaml
    /// </summary>
    public partial class ConnectionPage : Page
    {
        #region Constructor
        public ConnectionPage()
        {
            InitializeComponent();
        }
        #endregion
        
        #region Private Methods
        private void scrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer scv = (ScrollViewer)sender;
			// Delta is positive when the wheel rolls up, so subtracting scrolls toward the top;
			// one 120 notch moves 12 units.
			scv.ScrollToVerticalOffset(scv.VerticalOffset - e.Delta/10);
			// Marking it handled stops the default wheel scrolling from adding to this.
			e.Handled = true;
        }
        #endregion
    }
}
