using System.Windows;

namespace ModelDialogs.View
{
    /// <summary>
    /// The camera settings dialog over CameraDlgVM, which 052 and 093 open.
    /// </summary>
    public partial class CameraSettingsDlg : Window
    {
        public CameraSettingsDlg()
        {
            InitializeComponent();
        }
    }
}
