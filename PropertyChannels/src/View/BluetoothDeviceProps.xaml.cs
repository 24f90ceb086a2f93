/*
 * Code-behind for a WPF user control whose entire content is defined in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using PropertyChannels;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for BluetoothDeviceProps.xaml
    /// </summary>
    public partial class BluetoothDeviceProps : UserControl
    {
        public BluetoothDeviceProps()
        {
            InitializeComponent();
        }
    }
}
