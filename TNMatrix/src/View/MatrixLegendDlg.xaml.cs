/*
 * Legend window that shows the crosspoint legend matching the matrix kind and hides the other one;
 * the cancel button closes it.
 */
using System.Windows;
using System.Windows.Controls;

namespace TNMatrix.View
{
    /// <summary>
    /// Interaction logic for MatrixLegendDlg.xaml
    /// </summary>
    public partial class MatrixLegendDlg : Window
    {
        public MatrixLegendDlg(bool IsRegularMatrix)
        {
            InitializeComponent();
            if (IsRegularMatrix)
            {
                // Hidden, unlike Collapsed, keeps the hidden legend's layout space reserved.
                PresetCrosspointsLegend.Visibility = Visibility.Hidden;
            }
            else
            {
                RegularCrosspointsLegend.Visibility = Visibility.Hidden;
            }
        }

        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
