/*
 * Code-behind for the OutputGR control that loads its markup and has an empty Dispose, releasing
 * nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for OutputGR.xaml
    /// </summary>
    public partial class OutputGR : UserControl, IDisposable
    {
        public OutputGR()
        {
            // This call builds the elements declared in the markup.
            InitializeComponent();
        }

        public void Dispose()
        {
        }
    }
}
