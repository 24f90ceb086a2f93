/*
 * Code-behind for a control that loads its markup and, when disposed, passes disposal on to its
 * DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PropertyChannels.ViewModel;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for OutputReferenceProperties.xaml
    /// </summary>
    public partial class OutputReferenceProperties : UserControl, IDisposable
    {
        public OutputReferenceProperties()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            // The as-cast yields null when DataContext is null or does not implement IDisposable,
            // so disposal is skipped in those cases.
            var viewModel = this.DataContext as IDisposable;
            if (viewModel != null)
                viewModel.Dispose();
        }
    }
}
