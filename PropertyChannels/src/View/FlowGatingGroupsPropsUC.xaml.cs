using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for FlowGatingGroupsPropsUC.xaml: the flow view's gating-group panel.
    /// </summary>
    public partial class FlowGatingGroupsPropsUC : UserControl
    {
        public FlowGatingGroupsPropsUC()
        {
            InitializeComponent();
        }
    }
}
