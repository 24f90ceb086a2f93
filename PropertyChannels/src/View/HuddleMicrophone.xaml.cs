using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// The channel strip of HuddleMicrophone, in its plainest form: the channel's name in the viewBox that the
    /// view model anchors its dialogs to.
    /// </summary>
    public partial class HuddleMicrophone : UserControl
    {
        public HuddleMicrophone()
        {
            InitializeComponent();
        }
    }
}
