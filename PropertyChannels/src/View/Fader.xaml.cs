using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// The fader's panel over a FaderVM: gain slider with its output meter, and the apply commands.
    /// </summary>
    public partial class Fader : UserControl
    {
        public Fader()
        {
            InitializeComponent();
        }
    }
}
