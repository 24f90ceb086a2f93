#region Using Directives
using CommonResources.Properties;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;

#endregion

namespace WindowsDialer.Screen.Logs.View
{
	public partial class LogsUC
    {
        #region C'tor

        /// <summary>
        /// Constructor. Initialize components
        /// </summary>
        public LogsUC() => InitializeComponent();

        #endregion

        /// <summary>
        /// Remove default text on GotFocus, if the default text is shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SearchBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Text the user typed that matches the hint exactly is cleared too.
            if (SearchBox.Text.Equals(CommonResources.Properties.Resources.sSearch))
            {
                SearchBox.Text = "";
            }
        }

        /// <summary>
        /// Put default text on LostFocus, if there is no text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SearchBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Whitespace-only text is kept and does not bring the hint back.
            if (string.IsNullOrEmpty(SearchBox.Text))
            {
                SearchBox.Text = CommonResources.Properties.Resources.sSearch;
            }
        }

        /// <summary>
        /// Scrolls the list with the mouse wheel.
        /// The wheel delta is divided by 10 so that each step scrolls only a small distance.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ((ScrollViewer)sender).ScrollToVerticalOffset(((ScrollViewer)sender).VerticalOffset - e.Delta / 10);
            // Marking the event handled stops the default wheel scrolling, so the offset is not
            // moved twice. One standard wheel notch of 120 moves 12 units, and integer division
            // turns deltas under 10 into 0.
            e.Handled = true;
        }

        /// <summary>
        /// LostFocus bubbles up from child elements, so moving focus from the list to the search
        /// box or a button also clears the selection.
        /// </summary>
        private void UserControl_LostFocus(object sender, RoutedEventArgs e) => lstviewLogs.UnselectAll();
    }
}
