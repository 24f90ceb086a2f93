using System.Windows;

namespace UCApp
{
    /// <summary>
    /// The suite's start: the WPF application whose main window hosts the product workspaces.
    /// </summary>
    public partial class App : Application
    {
        private void OnStartup(object sender, StartupEventArgs e)
        {
            MainWindow = new MainWindow();
            MainWindow.Show();
        }
    }
}
