/*
 * Shows a window listing web files; its list is bound to a view model built from an empty string
 * and the active apps kept in settings, and the close command closes the window.
 */
using Common;
using ConsolePreferences.Properties;
using System.Windows;
using System.Windows.Input;

namespace ProductUpdateViewer.View
{
    public partial class GetAnyFileDLG : Window
    {
        public GetAnyFileDLG()
        {
            InitializeComponent();

            WebFileList.DataContext = new ProductUpdateViewer.ViewModel.WebFileListVM(string.Empty, Settings.Default.ActiveApps);
        }

        //========================================================================
        void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }
    }
}
