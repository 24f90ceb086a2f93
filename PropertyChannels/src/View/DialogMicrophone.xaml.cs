using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// The channel strip of DialogMicrophone, in its plainest form: the channel's name in the viewBox that the
    /// view model anchors its dialogs to.
    /// </summary>
    public partial class DialogMicrophone : UserControl
    {
        public DialogMicrophone()
        {
            InitializeComponent();
        }
    }
}
