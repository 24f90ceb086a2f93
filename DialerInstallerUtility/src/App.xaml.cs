/*
 * Starts the application by creating the installer window, setting a new DialerVM as its data
 * context, and showing it.
 */
using DialerInstallerUtility.View;
using DialerInstallerUtility.ViewModel;

using System.Windows;

namespace DialerInstallerUtility
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            DialerInstallerUC wnd = new DialerInstallerUC();
            wnd.DataContext = new DialerVM();
            wnd.Show();
        }
    }
}
