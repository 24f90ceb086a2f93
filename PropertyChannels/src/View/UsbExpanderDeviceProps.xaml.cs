using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for UsbExpanderDeviceProps.xaml: the USB expander device settings, shown in a PropertyDialog.
    /// </summary>
    public partial class UsbExpanderDeviceProps : UserControl
    {
        public UsbExpanderDeviceProps()
        {
            InitializeComponent();
        }
    }
}
