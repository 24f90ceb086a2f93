/*
 * A modal chooser sets the transfer type. The assigned and blind buttons set EnTransferType and
 * close with DialogResult true. Cancel and a click on the background close with false, leaving the
 * type as it was (enUnknown unless set beforehand). The Grid mouse handler marks left clicks
 * handled, which stops them bubbling further up the element tree. The window is laid over the main
 * window, 77 px lower.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Popups.TransferType
{
    /// <summary>
    /// Interaction logic for TransferTypeDlg.xaml
    /// </summary>
    public partial class TransferTypeDlg : Window
    {
        /// <summary>
        /// Stays enUnknown unless a transfer button is chosen or the caller sets it, so read it
        /// only after a true DialogResult.
        /// </summary>
        private WindowsDialer.Utils.TransferType _enTransferType = WindowsDialer.Utils.TransferType.enUnknown;

        public WindowsDialer.Utils.TransferType EnTransferType
        {
            get { return _enTransferType; }
            set { _enTransferType = value; }
        }

        public TransferTypeDlg()
        {
            InitializeComponent();
        }

        private void btnAssignedTransfer_Click(object sender, RoutedEventArgs e)
        {
            _enTransferType = WindowsDialer.Utils.TransferType.enAssigned;
            this.DialogResult = true;
        }

        private void btnBlindTransfer_Click(object sender, RoutedEventArgs e)
        {
            _enTransferType = WindowsDialer.Utils.TransferType.enBlind;
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void rcBackground_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        protected override void OnInitialized(EventArgs e)
        {
            Window MainWindow = Application.Current.MainWindow;
            base.OnInitialized(e);
            this.Width = MainWindow.ActualWidth;
            // Full main-window height with Top 77 px lower, so the window extends 77 px past the
            // main window's bottom edge.
            this.Height = MainWindow.ActualHeight;
            this.Top = MainWindow.Top + 77;
            this.Left = MainWindow.Left;
        }
    }
}
