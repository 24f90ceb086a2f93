using Common.Interfaces;
using System;
using System.ComponentModel;
using System.Windows;

namespace Dialog20Updater.View
{
    /// <summary>
    /// The updater's window: it shows the view model's current step view and, as the window and
    /// then each step view loads, runs the view model's WindowLoaded for that step.
    /// </summary>
    public partial class Dialog20UpdateTransmitter : Window
    {
        public Dialog20UpdateTransmitter()
        {
            InitializeComponent();
            DataContextChanged += (sender, e) =>
            {
                if (e.NewValue is ViewModel.Dialog20UpdateTransmitter vm)
                {
                    vm.PropertyChanged += ViewModel_PropertyChanged;
                }
            };
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var vm = (ViewModel.Dialog20UpdateTransmitter)sender;
            if (e.PropertyName == "CurrentView" && vm.CurrentView != null)
            {
                vm.CurrentView.Loaded += (view, args) => vm.WindowLoaded.Execute(null);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as ViewModel.Dialog20UpdateTransmitter)?.WindowLoaded.Execute(null);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            (DataContext as IDialogVM)?.OnOK();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
