using System.Windows;

namespace DanteControllerMain.View
{
    /// <summary>
    /// The choice of the network interfaces the controller uses.
    /// </summary>
    public partial class ConfigDanteInterfaceView : Window
    {
        public ConfigDanteInterfaceView()
        {
            InitializeComponent();
        }
    }
}
