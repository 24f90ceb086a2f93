using System;
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for VoipReceive.xaml: the VoIP receive strip, bound to its view model's gain, mute and meter.
    /// </summary>
    public partial class VoipReceive : UserControl, IDisposable
    {
        public VoipReceive()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
        }
    }
}
