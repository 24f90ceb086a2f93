using System;
using System.Windows;
using DanteControllerMain.ViewModel;

namespace DanteControllerMain
{
    /// <summary>
    /// The Dante controller's main window: shows its view model's View and hands its load and close
    /// to the view model's commands, with itself as the parameter.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            ((DanteControllerMainDlgVM)DataContext).WindowLoaded.Execute(this);
        }

        private void OnClosed(object sender, EventArgs e)
        {
            ((DanteControllerMainDlgVM)DataContext).WindowClosed.Execute(this);
        }
    }
}
