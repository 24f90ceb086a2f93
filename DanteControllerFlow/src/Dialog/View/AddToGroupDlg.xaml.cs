using System.Windows;
using DanteControllerFlow.Dialog.ViewModel;

namespace DanteControllerFlow.Dialog.View
{
    /// <summary>
    /// Interaction logic for AddToGroupDlg.xaml
    /// </summary>
    public partial class AddToGroupDlg : Window
    {
        public AddToGroupDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when the DataContext is not an AddToGroupVM.
        /// </summary>
        public AddToGroupVM ViewModel { get { return this.DataContext as AddToGroupVM; } }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal window and makes ShowDialog return true.
            DialogResult = true;
        }
    }
}
