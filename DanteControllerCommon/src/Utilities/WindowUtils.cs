using System.Linq;
using System.Windows;

namespace DanteController.Common.Utilities
{
    /// <summary>
    /// Finds the Dante controller's window, the owner of the message boxes its screens show.
    /// </summary>
    public static class WindowUtils
    {
        /// <summary>
        /// The active window, else the application's main window.
        /// </summary>
        public static Window GetDanteWindow()
        {
            return Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) ?? Application.Current?.MainWindow;
        }
    }
}
