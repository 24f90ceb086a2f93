/*
 * Code-behind for a user control that only loads its markup-defined layout; its Dispose body is
 * empty, so disposing the control releases nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using PropertyChannels.ViewModel;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for HuddleProcBlock.xaml
    /// </summary>
    public partial class HuddleProcBlock : UserControl, IDisposable
    {
        public HuddleProcBlock()
        {
            // InitializeComponent must run before any named element in the markup is accessed.
            InitializeComponent();
        }

        public void Dispose()
        {
        }
    }
}
