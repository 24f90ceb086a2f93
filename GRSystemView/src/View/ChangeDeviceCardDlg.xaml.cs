/*
 * Modal card picker: the supplied names fill a combo box with the first preselected, and OK copies
 * the chosen index into SelectedCardTypeIndex before setting DialogResult true.
 */
using System.Collections.Generic;
using System.Windows;

namespace GRSystemView.View
{
    /// <summary>
    /// Interaction logic for ChangeDeviceCardDlg.xaml
    /// </summary>
    public partial class ChangeDeviceCardDlg : Window
    {
        public ChangeDeviceCardDlg(List<string> deviceCardList)
        {
            InitializeComponent();

            DeviceCardCB.ItemsSource = deviceCardList;
            DeviceCardCB.SelectedIndex = 0;
        }

        public int SelectedCardTypeIndex { get; set; }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // The index is the position in deviceCardList, so the caller maps it back to its own
            // list after ShowDialog returns true.
            SelectedCardTypeIndex = DeviceCardCB.SelectedIndex;
            DialogResult = true;
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }
    }
}
