using System.Windows.Controls;

namespace TNSystemView.View
{
    /// <summary>
    /// Interaction logic for ChannelUC.xaml
    /// </summary>
    public partial class ChannelUC : UserControl
    {
        public ChannelUC()
        {
            InitializeComponent();
        }
    }
}
