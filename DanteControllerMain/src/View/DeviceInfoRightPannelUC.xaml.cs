using System.Windows.Controls;

namespace DanteControllerMain.View
{
    /// <summary>
    /// The device panel beside the device tree.
    /// </summary>
    public partial class DeviceInfoRightPannelUC : UserControl
    {
        public DeviceInfoRightPannelUC()
        {
            InitializeComponent();
        }
    }
}
