/*
 * Code-behind for a WPF user control built from its XAML markup, with a constructor that loads it
 * and an empty Dispose.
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
	/// Interaction logic for BeamFormerMicrophone.xaml
	/// </summary>
    public partial class BeamFormerMicrophone : UserControl, IDisposable
    {
        public BeamFormerMicrophone()
        {
            // Loads the XAML markup; without this call the control shows nothing.
            InitializeComponent();
        }

        public void Dispose()
        {
        }
    }
}
