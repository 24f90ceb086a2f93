using SyslogViewer.ViewModel;
using System.Windows;

namespace SyslogViewer.View
{
    /// <summary>
    /// Interaction logic for SyslogViewDLG.xaml: a modeless window listing the messages of the
    /// device log files in the given folder.
    /// </summary>
    public partial class SyslogViewDLG : Window
    {
        public SyslogViewVM ViewData { get; }

        public SyslogViewDLG(string logFolder)
        {
            InitializeComponent();
            ViewData = new SyslogViewVM(logFolder);
            DataContext = ViewData;
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
