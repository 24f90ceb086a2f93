using System.Windows;

namespace TNMatrix.View
{
    /// <summary>
    /// The mini matrix window that 109's flow manager opens: it shows the MatrixUC2 that its
    /// MiniMatrixDlgVM builds in InitMiniMatrix.
    /// </summary>
    public partial class MiniMatrixDlg : Window
    {
        public MiniMatrixDlg()
        {
            InitializeComponent();
        }
    }
}
