using System.Windows.Controls;

namespace DanteControllerFlow.ChannelView
{
    /// <summary>
    /// The flow's block for its view model (the plainest view: the channel's title).
    /// </summary>
    public partial class FlowSpeakerOutputGroup : UserControl
    {
        public FlowSpeakerOutputGroup()
        {
            InitializeComponent();
        }
    }
}
