using System.Windows;

namespace ModelDialogs.View
{
    /// <summary>
    /// Picks the cameras whose truth configurations are cleared (a CameraPairCollection).
    /// </summary>
    public partial class CameraSelectionDlg : Window
    {
        public CameraSelectionDlg()
        {
            InitializeComponent();
        }

        private void OK_Btn_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
