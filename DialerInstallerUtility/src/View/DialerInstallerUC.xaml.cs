/*
 * Code-behind for the installer window. It keeps the log text box scrolled to its newest line, and
 * when the window closes it disposes the DialerVM data context.
 */
using ProductUpdateViewer.View;
using System.Windows;
using System.Windows.Controls;
using ProductUpdateViewer.ViewModel;

namespace DialerInstallerUtility.View
{
    /// <summary>
    /// Interaction logic for DialerInstallerUC.xaml
    /// </summary>
    public partial class DialerInstallerUC :Window
    {
        public DialerInstallerUC()
        {

            InitializeComponent();
        }

        private void log_TextChanged(object sender, TextChangedEventArgs e)
        {
            logger.ScrollToEnd();
        }

        private void This_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only a DialerVM context is disposed, which stops its log refresh timer before the
            // window goes away.
            if (this.DataContext is DialerInstallerUtility.ViewModel.DialerVM senderInstance)
            {
                senderInstance.Dispose();
            }
        }
    }
}
