using System;
using System.Windows;
using System.Windows.Controls;

namespace GRInfo.View
{
    /// <summary>
    /// Interaction logic for InfoView.xaml
    /// </summary>
    public partial class InfoView : UserControl, IDisposable
    {
        public InfoView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispose of this view model, and reset the data context.
        /// </summary>
        public void Dispose()
        {
            IDisposable viewModelDispose = DataContext as IDisposable;

            if (viewModelDispose != null)
            {
                viewModelDispose.Dispose();
                // Cleared only after disposing, and only for a disposable view model; any other
                // data context stays attached.
                DataContext = null;
            }
        }
    }
}
