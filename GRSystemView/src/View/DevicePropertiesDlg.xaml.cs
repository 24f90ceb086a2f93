/*
 * Device properties window; its code-behind only loads the XAML layout and leaves the rest to the
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace GRSystemView.View
{
    /// <summary>
    /// Interaction logic for DevicePropertiesDlg.xaml
    /// </summary>
    public partial class DevicePropertiesDlg : Window
    {
        public DevicePropertiesDlg()
        {
            InitializeComponent();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }
    }
}
