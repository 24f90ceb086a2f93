/*
 * FlowRoutesPropsUC is a panel that limits its gain control to -20 through 12 in 0.5 steps. Its
 * Dispose releases nothing.
 */
using C1_WPFControlsLibrary;
using PropertyChannels.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for FlowRoutesPropsUC.xaml
    /// </summary>
    public partial class FlowRoutesPropsUC : UserControl, IDisposable
    {
        public FlowRoutesPropsUC()
        {
            InitializeComponent();

            // This span of 32 at 0.5 per step gives 64 increments.
            this.gainControl.Minimum = -20;
            this.gainControl.Maximum = 12;
            this.gainControl.Increment = 0.5;

        }

        public void Dispose() { }
    }
}
