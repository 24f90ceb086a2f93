/*
 * A confirmation dialog laid over the main window that fades its content in when loaded and out
 * when dismissed. Yes sets DialogResult to true at once. No, or a left click reaching the window,
 * fades the grid from 1 to 0.1 opacity over 300 ms. When that fade completes, DialogResult becomes
 * false.
 */
using System.Windows;
using System;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace WindowsDialer.Screen.Popups.ClearCallLogs
{
    /// <summary>
    /// Interaction logic for ClearCallLogUC.xaml
    /// </summary>
    public partial class ClearCallLogUC : Window
    {
        DoubleAnimation _fadeInAnimation = new DoubleAnimation();
        DoubleAnimation _fadeOutAnimation = new DoubleAnimation();


        public ClearCallLogUC()
        {
            InitializeComponent();
        }

        public ClearCallLogUC(string sMessage)
        {
            InitializeComponent();
            lblMessage.Text = sMessage;
        }

        /// <summary>
        /// This runs the same fade as btnNo_Click, so a click on the window dismisses it as No
        /// does.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _fadeOutAnimation.From = 1;
            _fadeOutAnimation.To = 0.1;
            _fadeOutAnimation.Duration = new TimeSpan(0, 0, 0, 0, 300);
            MainGrid.BeginAnimation(UIElement.OpacityProperty, _fadeOutAnimation);
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            _fadeOutAnimation.From = 1;
            _fadeOutAnimation.To = 0.1;
            _fadeOutAnimation.Duration = new TimeSpan(0, 0, 0, 0, 300);
            MainGrid.BeginAnimation(UIElement.OpacityProperty, _fadeOutAnimation);
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            // This ends the dialog at once, with no fade-out.
            DialogResult = true;
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            Window pMainWindow = Application.Current.MainWindow;
            this.Width = pMainWindow.ActualWidth;
            // The dialog spans the main window but leaves 77 px uncovered at the top and bottom;
            // for example, a main window 800 tall at Top 100 gives Height 646 and Top 177.
            this.Height = pMainWindow.ActualHeight - 154;

            this.Top = pMainWindow.Top + 77;
            this.Left = pMainWindow.Left;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is attached here, so a fade-out only ends the dialog once the window has
            // loaded.
            _fadeOutAnimation.Completed += FadeOutAnimation_Completed;

            _fadeInAnimation.From = 0.1;
            _fadeInAnimation.To = 1;
            _fadeInAnimation.Duration = new TimeSpan(0, 0, 0, 0, 300);
            MainGrid.BeginAnimation(UIElement.OpacityProperty, _fadeInAnimation);
        }

        private void FadeOutAnimation_Completed(object sender, EventArgs e)
        {
            //Unsubscribe first
            _fadeOutAnimation.Completed -= FadeOutAnimation_Completed;
            DialogResult = false;
        }
    }
}
