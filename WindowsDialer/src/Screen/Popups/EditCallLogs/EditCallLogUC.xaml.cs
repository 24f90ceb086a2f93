/*
 * A modal popup shows a caller's name and number and fades in when loaded. A dial action closes it
 * with DialogResult true, and callers then read Phone. A cancel action or a left click on the
 * window starts a 300 ms fade-out, and only that animation's Completed handler sets DialogResult
 * false. The handler is attached in Window_Loaded and removed when it fires.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace WindowsDialer.Screen.Popups.EditCallLogs
{
    /// <summary>
    /// Interaction logic for EditCallLogUC.xaml
    /// </summary>
    public partial class EditCallLogUC : System.Windows.Window
    {
        /// <summary>
        /// Reused for the fade-in started in Window_Loaded.
        /// </summary>
        DoubleAnimation _fadeInAnimation = new DoubleAnimation();
        /// <summary>
        /// A single instance is shared by both cancel paths, so the one Completed handler attached
        /// in Window_Loaded closes the dialog whichever path started the fade.
        /// </summary>
        DoubleAnimation _fadeOutAnimation = new DoubleAnimation();

        public EditCallLogUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the current text of the box that the second constructor fills from sNumber, so
        /// any edit made there is what callers get back.
        /// </summary>
        public string Phone
        {
            get { return txtbPhoneNumber.Text; }
        }
        public EditCallLogUC(string sName, string sNumber)
        {
            InitializeComponent();

            txtbPhoneNumber.Text = sNumber;
            lblCallerName.Content = sName;
        }

        private void btnDial_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Only the fade starts here; the dialog closes when the animation completes, after
            // opacity goes from 1 to 0.1 over 300 ms.
            _fadeOutAnimation.From = 1;
            _fadeOutAnimation.To = 0.1;
            _fadeOutAnimation.Duration = new TimeSpan(0, 0, 0, 0, 300);
            MainGrid.BeginAnimation(Grid.OpacityProperty, _fadeOutAnimation);
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _fadeOutAnimation.From = 1;
            _fadeOutAnimation.To = 0.1;
            _fadeOutAnimation.Duration = new TimeSpan(0, 0, 0, 0, 300);
            MainGrid.BeginAnimation(Grid.OpacityProperty, _fadeOutAnimation);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            Window MainWindow = Application.Current.MainWindow;
            this.Width = MainWindow.ActualWidth;
            // The popup is 154 px shorter and 77 px lower than the main window. For example, a
            // main window at Top 100 and 800 tall gives a popup from 177 to 823, leaving 77 px
            // uncovered at top and bottom.
            this.Height = MainWindow.ActualHeight - 154;
            this.Top = MainWindow.Top + 77;
            this.Left = MainWindow.Left;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed before any fade-out can start, so a cancel always reaches the closing
            // handler.
            _fadeOutAnimation.Completed += FadeOutAnimation_Completed;

            _fadeInAnimation.From = 0.1;
            _fadeInAnimation.To = 1;
            _fadeInAnimation.Duration = new TimeSpan(0, 0, 0, 0, 300);
            MainGrid.BeginAnimation(Grid.OpacityProperty, _fadeInAnimation);
        }

        private void FadeOutAnimation_Completed(object sender, EventArgs e)
        {
            _fadeOutAnimation.Completed -= FadeOutAnimation_Completed;
            // Setting DialogResult on a window shown with ShowDialog closes it.
            this.DialogResult = false;
        }

    }


}
