/*
 * Code-behind for a speaker output view that only builds its XAML content; its Dispose has no
 * body, so disposing it leaves its data context untouched.
 */
using C1_WPFControlsLibrary;
using PropertyChannels.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for CTSpeakerOutput.xaml
    /// </summary>
    public partial class CTSpeakerOutput : UserControl, IDisposable
    {
        public CTSpeakerOutput()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
        }       
    }
}
