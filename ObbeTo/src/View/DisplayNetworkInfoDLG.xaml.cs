using System.Windows;

namespace ObbeTo.View
{
    /// <summary>
    /// Interaction logic for DisplayNetworkInfoDLG.xaml: a device's network ports, from
    /// DisplayNetworkInfoVM.
    /// </summary>
    public partial class DisplayNetworkInfoDLG : Window
    {
        public DisplayNetworkInfoDLG()
        {
            InitializeComponent();
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
