/*
 * Code-behind for a user control that only loads its markup; it implements IDisposable with an
 * empty body, so callers can dispose it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using PropertyChannels.ViewModel;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for ProcBlock.xaml
    /// </summary>
    public partial class ProcBlock : UserControl, IDisposable
    {
        public ProcBlock()
        {
            // This call builds the elements declared in the markup.
            InitializeComponent();
        }

        public void Dispose()
        {
        }
    }
}
