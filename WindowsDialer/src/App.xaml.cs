using System.Threading;
using System.Windows;
using WindowsDialer.Test;

namespace WindowsDialer
{
    /// <summary>
    /// App.xaml를 위한 상호 작용 논리를 제공합니다.
    /// </summary>
    public partial class App
    {
        App()
        {
            AppTest.Prepare();
            // Runs before the StartupUri window loads, so resources use English.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");

        }
    }
}
