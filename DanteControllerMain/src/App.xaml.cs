using System.Windows;

namespace DanteControllerMain
{
    /// <summary>
    /// The Dante controller's start: the WPF application that opens its main window.
    /// </summary>
    public partial class App : Application
    {
    }
}
