using System.Windows.Controls;

namespace BelveZa.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowGhostedChannel.xaml
    /// </summary>
    public partial class FlowGhostedChannel : UserControl
    {
        /// <summary>
        /// Inert placeholder tile with no handlers or view model of its own.
        /// </summary>
        public FlowGhostedChannel()
        {
            InitializeComponent();
        }
    }
}
