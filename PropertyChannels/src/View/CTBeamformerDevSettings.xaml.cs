/*
 * Code-behind for a beamformer settings view that only builds its XAML content and, when disposed,
 * passes disposal on to its data context if that context implements IDisposable.
 */
using PropertyChannels.Interfaces;
using System;
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for CTBeamformerDevSettings.xaml
    /// </summary>
    public partial class CTBeamformerDevSettings : UserControl, IPropertyChannelView, IDisposable
    {
        public CTBeamformerDevSettings()
        {
            InitializeComponent();
        }
        public bool IsAdorner { get; set; }
                        
        public void Dispose()
        {
            if (this.DataContext is IDisposable userControlToDispose)
            {
                userControlToDispose.Dispose();
            }
        }
        
    }
}
