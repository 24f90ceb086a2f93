/*
 * Code-behind for a WPF user control whose content comes from its XAML markup; it keeps no fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PropertyChannels;
using ViewModelSupport;
using PropertyChannels.ViewModel;
using DeviceProps.View;

namespace PropertyChannels.View
{
	/// <summary>
	/// Interaction logic for BluetoothReceive.xaml
	/// </summary>
    public partial class BluetoothReceive : UserControl, IDisposable
    {
        public BluetoothReceive()
        {
            // Builds the control's element tree from the compiled XAML.
            InitializeComponent();
        }

        public void Dispose()
        {
        }
    }
}
