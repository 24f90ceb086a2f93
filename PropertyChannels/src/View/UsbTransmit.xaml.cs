using System;
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for UsbTransmit.xaml: the USB transmit strip, bound to its view model's gain, mute and meter.
    /// </summary>
    public partial class UsbTransmit : UserControl, IDisposable
    {
        public UsbTransmit()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
        }
    }
}
