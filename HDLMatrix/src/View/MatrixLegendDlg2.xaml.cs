using System.Windows;

namespace HDLMatrix.View
{
    /// <summary>
    /// The matrix legend that MatrixUCVM's Legend command opens; Close shuts it.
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
