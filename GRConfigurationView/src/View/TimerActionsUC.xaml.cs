using System.Windows.Controls;

namespace GRConfigurationView.View
{
    /// <summary>
    /// Interaction logic for TimerActionsUC.xaml
    /// </summary>
    public partial class TimerActionsUC : UserControl
    {
        /// <summary>
        /// Only loads the XAML, which holds the TimerActionList ListView.
        /// </summary>
        public TimerActionsUC()
        {
            this.InitializeComponent();
        }
    }
}
