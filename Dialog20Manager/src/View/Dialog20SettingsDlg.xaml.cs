/*
 * Code-behind for a device settings window that commits through the IDialogVM in DataContext on OK
 * and on close. It also pushes each slot name to Dialog20DeviceSettingsDlgVM when that slot's box
 * loses focus.
 */
using Dialog20Manager.ViewModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Dialog20Manager.View
{
    /// <summary>
    /// Interaction logic for Dialog20SettingsDlg.xaml
    /// </summary>
    public partial class Dialog20SettingsDlg : Window
    {
        public Dialog20SettingsDlg()
        {
            InitializeComponent();
        }

        private void OKBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!Common.ValidationRules.DialogValidator.IsValid(this))
                return;

            if (((Common.Interfaces.IDialogVM)this.DataContext).OnOK())
                this.Close();

            // Runs whether or not OnOK succeeded; on a refusal the window stays open with the name
            // box selected for editing.
            Dialog20DeviceNameTB.Focus();
            Dialog20DeviceNameTB.SelectAll();
        }

        #region Implementation
        private void DeviceSettingsDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A refused OnOK cancels the close, so the window cannot be dismissed until the view
            // model accepts its values.
            if(!((Common.Interfaces.IDialogVM)this.DataContext).OnOK())
            {
                e.Cancel = true;
                Dialog20DeviceNameTB.Focus();
                Dialog20DeviceNameTB.SelectAll();
            }
        }

        private void TextBox_LostFocus_Slot1Name(object sender, RoutedEventArgs e)
        {
            // Slot numbers start at 1: this box feeds slot 1 and the next handler feeds slot 2.
            var tb = sender as TextBox;
            ((Dialog20DeviceSettingsDlgVM)DataContext).AttemptSlotNameUpdate(1, tb.Text);
        }

        private void TextBox_LostFocus_Slot2Name(object sender, RoutedEventArgs e)
        {
            var tb = sender as TextBox;
            ((Dialog20DeviceSettingsDlgVM)DataContext).AttemptSlotNameUpdate(2, tb.Text);
        }
        #endregion
    }
}
