/*
 * Code-behind for a WPF user control whose content comes from its paired XAML markup; the class
 * holds no state of its own.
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
	/// Interaction logic for BasicMicLineInput.xaml
	/// </summary>
    public partial class BasicMicLineInput : UserControl, IDisposable
    {
        public BasicMicLineInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing, since the control owns no resources to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
