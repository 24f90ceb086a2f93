using System;
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for UsbReceive.xaml: the USB receive strip, bound to its view model's gain, mute and meter.
    /// </summary>
    public partial class UsbReceive : UserControl, IDisposable
    {
        public UsbReceive()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
        }
    }
}
