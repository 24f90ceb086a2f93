using System.Windows;

namespace DeviceProps.View
{
    /// <summary>
    /// Interaction logic for DeviceSettingsDlg2.xaml: one device's settings, from DeviceSettingsDlgVM.
    /// </summary>
    public partial class DeviceSettingsDlg2 : Window
    {
        public DeviceSettingsDlg2()
        {
            InitializeComponent();
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
