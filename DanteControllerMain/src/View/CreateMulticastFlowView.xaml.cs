using System.ComponentModel;
using System.Windows;

namespace DanteControllerMain.View
{
    /// <summary>
    /// The choice of a device's transmit channels for a new multicast flow.
    /// </summary>
    public partial class CreateMulticastFlowView : Window
    {
        public CreateMulticastFlowView()
        {
            InitializeComponent();
        }

        public delegate void WindowClosingDelegate();

        /// <summary>
        /// Raised when any such window closes, so its view model can undo what was not created.
        /// </summary>
        public static event WindowClosingDelegate WindowClosing;

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            WindowClosing?.Invoke();
        }
    }
}
