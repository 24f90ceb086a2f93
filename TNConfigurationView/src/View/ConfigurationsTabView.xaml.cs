using System.Windows.Controls;

namespace TNConfigurationView.View
{
    /// <summary>
    /// Interaction logic for ConfigurationsTabView.xaml:
    /// the tabs of one audio configuration or preset, each showing the control its view model builds.
    /// </summary>
    public partial class ConfigurationsTabView : UserControl
    {
        public ConfigurationsTabView()
        {
            InitializeComponent();
        }
    }
}
