using System.Windows.Controls;

namespace TNConfigurationView.View
{
    /// <summary>
    /// Interaction logic for RunMacrosUC.xaml:
    /// the run-macros panel: audio configurations, macros, GPIO pins, timers and the dividers.
    /// </summary>
    public partial class RunMacrosUC : UserControl
    {
        public RunMacrosUC()
        {
            InitializeComponent();
        }
    }
}
