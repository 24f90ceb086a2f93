using System.Windows.Controls;

namespace GRConfigurationView.View
{
    /// <summary>
    /// Interaction logic for StatusPinTriggersUC.xaml
    /// </summary>
    public partial class StatusPinTriggersUC : UserControl
    {
        /// <summary>
        /// Only loads the XAML, which holds the GPIOPinActionList ListView.
        /// </summary>
        public StatusPinTriggersUC()
        {
            this.InitializeComponent();
        }
    }
}
