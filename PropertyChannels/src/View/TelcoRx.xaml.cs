using System;
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for TelcoRx.xaml: the telephone receive strip, bound to its view model's gain, mute and meter.
    /// </summary>
    public partial class TelcoRx : UserControl, IDisposable
    {
        public TelcoRx()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
        }
    }
}
