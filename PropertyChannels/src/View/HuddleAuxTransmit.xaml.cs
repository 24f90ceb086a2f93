using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// The channel strip of HuddleAuxTransmit, in its plainest form: the channel's name in the viewBox that the
    /// view model anchors its dialogs to.
    /// </summary>
    public partial class HuddleAuxTransmit : UserControl
    {
        public HuddleAuxTransmit()
        {
            InitializeComponent();
        }
    }
}
