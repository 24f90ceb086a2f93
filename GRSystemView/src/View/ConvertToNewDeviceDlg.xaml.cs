/*
 * Modal device-type picker: the given type names fill a combo box with the first preselected, and
 * OK stores the chosen position in SelectedDeviceTypeIndex and sets DialogResult true.
 */
using System.Collections.Generic;
using System.Windows;

namespace GRSystemView.View
{
    /// <summary>
    /// Interaction logic for ConvertToNewDeviceDlg.xaml
    /// </summary>
    public partial class ConvertToNewDeviceDlg : Window
    {
        public ConvertToNewDeviceDlg(List<string> deviceTypeList)
        {
            InitializeComponent();

            DeviceTypeCB.ItemsSource = deviceTypeList;
            DeviceTypeCB.SelectedIndex = 0;
        }

        public int SelectedDeviceTypeIndex { get; set; }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // The index lines up with deviceTypeList, so the caller uses it to index that same
            // list once the dialog returns true.
            SelectedDeviceTypeIndex = DeviceTypeCB.SelectedIndex;
            DialogResult = true;
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }
    }
}
