using System.Windows;
using EvleRia.ViewModel;

namespace EvleRia.View
{
    /// <summary>
    /// The channels' names of a NamingDlgVM; OK applies them and closes.
    /// </summary>
    public partial class NamingDlg : Window
    {
        public NamingDlg(NamingDlgVM viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
