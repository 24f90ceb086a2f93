/*
 * Dialog that asks for a new device name, rejecting any name already in the caller's list before
 * running the dialog's validation rules. The caller passes the current name and the existing
 * names, shows the dialog modally, and reads NewDeviceName once it returns true.
 */
using System.Collections.Generic;
using System.Windows;
using Common.ValidationRules;
using GRStkSettings.Properties;
using Common.Dialogs;

namespace GRStkSettings.View
{
    /// <summary>
    /// Interaction logic for RenameDeviceDlg.xaml
    /// </summary>
    public partial class RenameDeviceDlg
    {
        /// <summary>
        /// Compared by exact, case-sensitive match, so "Pump1" blocks "Pump1" but not "pump1".
        /// </summary>
        private List<string> _existingItemNames;

        public RenameDeviceDlg(string currDeviceName, List<string> existingItemNames)
        {
            InitializeComponent();
            _existingItemNames = existingItemNames;
            newDeviceNameTB.Text = currDeviceName;
            // Limits typed input only; a longer current name passed in is shown untruncated.
            newDeviceNameTB.MaxLength = 40;
            newDeviceNameTB.UpdateLayout();
            NewItemNameLbl.Content = Properties.Resources.RenameDeviceDlgName;
            Title = Properties.Resources.RenameDeviceDlgTitle;
        }

        public string NewDeviceName { get; set; }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            // The duplicate check runs before validation, so a conflicting name shows the conflict
            // message even when other rules would also fail.
            if(_existingItemNames.Contains(newDeviceNameTB.Text))
            {
                C1MessageBox.Show(Properties.Resources.ItemNameConflict, Properties.Resources.NameErrDlgTitle);
                return;
            }
            if (DialogValidator.IsValid(this))
            {
                NewDeviceName = newDeviceNameTB.Text;
                // Setting DialogResult closes a modal window, so ShowDialog returns true with
                // NewDeviceName already filled.
                DialogResult = true;
            }
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            // Closing without a DialogResult makes ShowDialog return false and leaves
            // NewDeviceName null.
            Close();
        }


        private void NewDeviceNameTB_Loaded(object sender, RoutedEventArgs e)
        {
            // Selecting the prefilled name lets the first keystroke replace it.
            newDeviceNameTB.SelectAll();
        }
    }
}
