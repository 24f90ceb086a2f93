using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for Dialog360Microphone.xaml
    /// </summary>
    public partial class Dialog360Microphone : UserControl
    {
        /// <summary>
        /// Has no code-behind logic. Meters, gain and buttons are declared only in XAML.
        /// </summary>
        public Dialog360Microphone()
        {
            InitializeComponent();
        }
    }
}
