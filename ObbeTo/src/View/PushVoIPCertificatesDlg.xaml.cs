using ObbeTo.ViewModel;
using System.Windows;

namespace ObbeTo.View
{
    /// <summary>
    /// Interaction logic for PushVoIPCertificatesDlg.xaml
    /// </summary>
    public partial class PushVoIPCertificatesDlg : Window
    {
        public PushVoIPCertificatesDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends the chosen certificates through the view model, then closes.
        /// </summary>
        private void PushBtn_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as PushVoIPCertificatesDlgVM)?.ExecutePushFilesCommand();
            DialogResult = true;
        }
    }
}
