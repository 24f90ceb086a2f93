/*
 * Shows a legend window for the matrix, hiding the preset crosspoint legend for a regular matrix
 * and the regular crosspoint legend otherwise; the cancel button just closes it.
 */
using System.Windows;

namespace GRMatrix.View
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
				PresetCrosspointsLegend.Visibility = Visibility.Hidden;
			}
			else
            {
				RegularCrosspointsLegend.Visibility = Visibility.Hidden;
			}
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
