using System.Windows;

namespace DanteControllerMain.View
{
    /// <summary>
    /// The clock status of every device.
    /// </summary>
    public partial class ClockStatusMonitorView : Window
    {
        public ClockStatusMonitorView()
        {
            InitializeComponent();
        }
    }
}
