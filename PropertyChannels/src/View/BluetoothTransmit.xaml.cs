/*
 * Code-behind for a WPF user control loaded from its XAML markup, with no fields or logic of its
 * own.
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
	/// Interaction logic for BluetoothTransmit.xaml
	/// </summary>
    public partial class BluetoothTransmit : UserControl, IDisposable
    {
        public BluetoothTransmit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty body, since nothing here needs releasing.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
