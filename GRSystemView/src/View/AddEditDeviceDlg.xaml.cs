/*
 * Device add/edit window: OK hands control to the DataContext's OnOK only after validation passes,
 * and Cancel closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using Common.Interfaces;
using Common.ValidationRules;

namespace GRSystemView.View
{
    /// <summary>
    /// Interaction logic for AddEditDeviceDlg.xaml
    /// </summary>
    public partial class AddEditDeviceDlg : Window
    {
        public AddEditDeviceDlg()
        {
            InitializeComponent();
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            // If validation fails the handler returns early, so the window stays open for
            // correction, and the DataContext must implement IDialogVM or the cast throws.
            if (!DialogValidator.IsValid(this))
                return;

            ((IDialogVM)DataContext).OnOK();
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
