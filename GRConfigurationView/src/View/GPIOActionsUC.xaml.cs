using System.Windows.Controls;

namespace GRConfigurationView.View
{
    /// <summary>
    /// Interaction logic for GPIOActionsUC.xaml
    /// </summary>
    public partial class GPIOActionsUC : UserControl
    {
        /// <summary>
        /// Only loads the XAML, which holds the GPIOPinActionList ListView.
        /// </summary>
        public GPIOActionsUC()
        {
            this.InitializeComponent();
        }
    }
}
