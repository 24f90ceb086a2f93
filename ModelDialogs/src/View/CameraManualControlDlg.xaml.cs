using System.Windows;

namespace ModelDialogs.View
{
    /// <summary>
    /// The manual-control dialog for one camera, over a CameraManualControlVM as DataContext.
    /// </summary>
    public partial class CameraManualControlDlg : Window
    {
        public CameraManualControlDlg()
        {
            InitializeComponent();
        }
    }
}
