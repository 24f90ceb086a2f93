/*
 * Legend window that only loads its declared markup when constructed and closes when its cancel
 * button is clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace TNMatrix.View
{
    /// <summary>
    /// Interaction logic for MatrixLegendDlg2.xaml
    /// </summary>
    public partial class MatrixLegendDlg2 : Window
    {
        public MatrixLegendDlg2(bool IsRegularMatrix)
        {
            InitializeComponent();
        }

        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
