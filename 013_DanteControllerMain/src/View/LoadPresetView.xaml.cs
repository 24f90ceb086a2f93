using System.Windows;

namespace DanteControllerMain.View
{
    /// <summary>
    /// The load preset dialog: the devices and the preset devices mapped to them, the settings to apply and the issues found.
    /// </summary>
    public partial class LoadPresetView : Window
    {
        public LoadPresetView()
        {
            InitializeComponent();
        }
    }
}
