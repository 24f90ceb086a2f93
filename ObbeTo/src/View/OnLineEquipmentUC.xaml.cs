using ObbeTo.MarriageModel;
using ObbeTo.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ObbeTo.View
{
    /// <summary>
    /// Interaction logic for OnLineEquipmentUC.xaml: the hardware online, from OnlineEquipmentVM.
    /// </summary>
    public partial class OnLineEquipmentUC : UserControl
    {
        public OnLineEquipmentUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Locates the row's device by its serial number.
        /// </summary>
        private void LocateBtn_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as FrameworkElement)?.DataContext is Hardware hw)
            {
                (DataContext as OnlineEquipmentVM)?.LocateCommandHandler(hw.SerialNumber);
            }
        }

        /// <summary>
        /// Resets the row's device by its name, after the view model's confirmation.
        /// </summary>
        private void ResetBtn_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as FrameworkElement)?.DataContext is Hardware hw)
            {
                (DataContext as OnlineEquipmentVM)?.ResetCommandHandler(hw.DeviceName);
            }
        }
    }
}
