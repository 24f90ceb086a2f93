/*
 * Shows a speed-dial picker as a window laid over the main window, sliding its content up on load
 * and down when dismissed. Picking a row or pressing Done writes the entry's Id and its 1-based
 * position into SpeedDialDialogVM, then closes at once with DialogResult true. Cancel or a
 * background click plays the slide-out instead, and its Completed handler closes with DialogResult
 * false. Both animations move one TranslateTransform's Y between 0 and the main grid's height over
 * 300 ms.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WindowsDialer.Screen.Dialer.ViewModel;
using System.Windows.Media.Animation;
using System;

namespace WindowsDialer.Screen.Popups.SpeedDial
{
    using System.Windows.Media;

    /// <summary>
    /// Interaction logic for SpeedDialDialog.xaml
    /// </summary>
    public partial class SpeedDialDialog
    {
        public SpeedDialDialogVM ViewModel
        {
            get { return DataContext as SpeedDialDialogVM; }
        }

        /// <summary>
        /// Kept as fields so the slide-out object added to Completed on load is the same one played
        /// later.
        /// </summary>
        DoubleAnimation slideInAnimation = new DoubleAnimation();
        DoubleAnimation slideOutAnimation = new DoubleAnimation();


        public SpeedDialDialog()
        {
            InitializeComponent();
        }

        protected void HandleSpeedDialItemDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }
        protected void HandleSpeedDialItemLeftButtonClick(object sender, MouseButtonEventArgs e)
        {
        }

        private void rcBackground_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int screenTop = 0;
            double mainGridBottom = MainGrid.ActualHeight;

            // Moves the content from its resting offset down by the grid's full height, for
            // example from 0 to 500 for a grid 500 high.
            slideOutAnimation.From = screenTop;
            slideOutAnimation.To = mainGridBottom;
            slideOutAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 300));
            this.gridTransform.BeginAnimation(TranslateTransform.YProperty, slideOutAnimation);
        }

        private void lstviewSpeedDial_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection or a non-SortEntry item gives null and is ignored.
            SortEntry sortEntry = ((ListView)sender).SelectedItem as SortEntry;
            if (sortEntry != null)
            {
                ViewModel.ContactId = sortEntry.Id;
                // The first row, index 0, becomes digit 1, and the fifth row becomes digit 5.
                ViewModel.SpdDialDigit = lstviewSpeedDial.SelectedIndex + 1;
                ViewModel.IsClickedCancel = false;
                ViewModel.IsClickedDone = true;

                // Closes immediately, without the slide-out.
                this.DialogResult = true;
            }
        }
        private void callLogDone(object sender, RoutedEventArgs e)
        {
            SortEntry sortEntry = lstviewSpeedDial.SelectedItem as SortEntry;
            if (sortEntry != null)
            {
                ViewModel.ContactId = sortEntry.Id;
                ViewModel.SpdDialDigit = lstviewSpeedDial.SelectedIndex + 1;
                ViewModel.IsClickedCancel = false;
                ViewModel.IsClickedDone = true;

                this.DialogResult = true;
            }
        }

        private void callLogCancel(object sender, RoutedEventArgs e)
        {
            // The flags are set before the animation starts, so they are already in place when the
            // window closes later.
            ViewModel.IsClickedCancel = true;
            ViewModel.IsClickedDone = false;
            int screenTop = 0;
            double mainGridBottom = MainGrid.ActualHeight;

            slideOutAnimation.From = screenTop;
            slideOutAnimation.To = mainGridBottom;
            slideOutAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 300));
            this.gridTransform.BeginAnimation(TranslateTransform.YProperty, slideOutAnimation);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Removed again inside the handler, so each hookup closes the window once.
            slideOutAnimation.Completed += new EventHandler(SlideOutAnimation_Completed);

            double mainGridBottom = MainGrid.ActualHeight;
            int screenTop = 0;

            // Starts one grid height below its resting place and rises to 0; layout has run by
            // Loaded, so ActualHeight is set.
            slideInAnimation.From = mainGridBottom;
            slideInAnimation.To = screenTop;
            slideInAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 300));
            this.gridTransform.BeginAnimation(TranslateTransform.YProperty, slideInAnimation);
        }

        private void SlideOutAnimation_Completed(object sender, EventArgs e)
        {
            slideOutAnimation.Completed -= new EventHandler(SlideOutAnimation_Completed);
            // Setting DialogResult closes the window; WPF allows this only on a window shown with
            // ShowDialog.
            DialogResult = false;
        }
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the mouse-down handled so handlers further up the element tree don't receive
            // it.
            e.Handled = true;
        }

        protected override void OnInitialized(EventArgs e)
        {
            // Covers the main window's full width, 154 units shorter and 77 lower, leaving an
            // equal band above and below. For example, a main window at Top 100 and 800 high gives
            // Top 177 and Height 646.
            Window window = System.Windows.Application.Current.MainWindow;
            base.OnInitialized(e);
            this.Width = window.ActualWidth;
            this.Height = window.ActualHeight - 154.0;
            this.Top = window.Top + 77;
            this.Left = window.Left;
        }
    }
}
