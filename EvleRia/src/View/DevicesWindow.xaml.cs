using System;
using System.Windows;
using EvleRia.ViewModel;

namespace EvleRia.View
{
    /// <summary>
    /// The project's devices: the device kinds to add, the counts and the allocation list of the
    /// NewDocumentVM it shows, closed when the view model asks.
    /// </summary>
    public partial class DevicesWindow : Window
    {
        public DevicesWindow()
        {
            InitializeComponent();
        }

        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is NewDocumentVM oldVM)
                oldVM.RequestClose -= ViewModel_RequestClose;
            if (e.NewValue is NewDocumentVM newVM)
                newVM.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(object sender, EventArgs e)
        {
            Close();
        }
    }
}
