using System.Windows;

namespace Dialog20Updater.View.UserControl
{
    /// <summary>
    /// Interaction logic for TransmitterVersionChooserUC.xaml
    /// </summary>
    public partial class TransmitterVersionChooserUC : System.Windows.Controls.UserControl
    {
        public TransmitterVersionChooserUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Updates the transmitter with the firmware chosen in the list.
        /// </summary>
        private void Update_Click(object sender, RoutedEventArgs e)
        {
            if (FirmwareList.SelectedIndex >= 0 && DataContext is ViewModel.Dialog20UpdateTransmitter vm)
            {
                vm.UpdateTransmitterUsingFirmware(FirmwareList.SelectedIndex);
            }
        }
    }
}
