/*
 * Code-behind for the Output control that loads its markup; its Dispose is empty and does not
 * touch the DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using PropertyChannels;
using PropertyChannels.ViewModel;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for Output.xaml
    /// </summary>
    public partial class Output : UserControl, IDisposable
    {
        public Output()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An empty Dispose lets callers dispose this control uniformly.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
