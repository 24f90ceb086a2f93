using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for FVChannel.xaml: a channel's row in the flow view.
    /// </summary>
    public partial class FVChannel : UserControl
    {
        public FVChannel()
        {
            InitializeComponent();
        }
    }
}
