using System.Windows;

namespace DanteControllerMain.View
{
    /// <summary>
    /// The clearing of a device's configuration.
    /// </summary>
    public partial class ClearDeviceConfigView : Window
    {
        public ClearDeviceConfigView()
        {
            InitializeComponent();
        }
    }
}
