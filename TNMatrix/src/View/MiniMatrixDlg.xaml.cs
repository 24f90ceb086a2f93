using System.Windows;

namespace TNMatrix.View
{
    /// <summary>
    /// The mini matrix window that MibeVelManager's flow manager opens: it shows the MatrixUC2 that its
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
