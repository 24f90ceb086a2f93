using System.Windows;

namespace ModelDialogs.View
{
    /// <summary>
    /// The camera settings dialog over CameraDlgVM, which FlowView and PropertyChannels open.
    /// </summary>
    public partial class CameraSettingsDlg : Window
    {
        public CameraSettingsDlg()
        {
            InitializeComponent();
        }
    }
}
