using ObbeTo.MarriageModel;
using ObbeTo.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ObbeTo.View
{
    /// <summary>
    /// Interaction logic for OnLineNetworkUC.xaml: the stack's devices and their network ports,
    /// from OnLineNetworkVM.
    /// </summary>
    public partial class OnLineNetworkUC : UserControl
    {
        public OnLineNetworkUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns the row's device's locate on or off by its name.
        /// </summary>
        private void LocateBtn_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as FrameworkElement)?.DataContext is DeviceNetworkInfo info)
            {
                (DataContext as OnLineNetworkVM)?.LocateCommandHandler(info.DeviceName);
            }
        }

        /// <summary>
        /// Reboots the row's device by its name, after the view model's confirmation.
        /// </summary>
        private void ResetBtn_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as FrameworkElement)?.DataContext is DeviceNetworkInfo info)
            {
                (DataContext as OnLineNetworkVM)?.ResetCommandHandler(info.DeviceName);
            }
        }
    }
}
