using System.Windows.Controls;

namespace DeviceProps.View
{
    /// <summary>
    /// The telephone interface's settings, over a TelcoDeviceVM as DataContext.
    /// </summary>
    public partial class TelcoDeviceUC : UserControl
    {
        public TelcoDeviceUC()
        {
            InitializeComponent();
        }
    }
}
