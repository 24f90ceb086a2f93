using System;
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for TelcoTx.xaml: the telephone transmit strip, bound to its view model's gain, mute and meter.
    /// </summary>
    public partial class TelcoTx : UserControl, IDisposable
    {
        public TelcoTx()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
        }
    }
}
