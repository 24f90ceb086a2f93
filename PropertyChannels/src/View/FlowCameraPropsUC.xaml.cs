using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for FlowCameraPropsUC.xaml: the flow view's camera panel.
    /// </summary>
    public partial class FlowCameraPropsUC : UserControl
    {
        public FlowCameraPropsUC()
        {
            InitializeComponent();
        }
    }
}
