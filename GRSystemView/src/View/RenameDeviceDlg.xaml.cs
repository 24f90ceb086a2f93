/*
 * Rename window seeded with the current device name and the names already in use; OK accepts the
 * text only if it has no spaces, matches no existing name and passes validation, then stores it in
 * NewDeviceName and sets DialogResult true.
 */
using Common.Dialogs;
using Common.ValidationRules;
using System.Collections.Generic;
using System.Windows;

namespace GRSystemView.View
{
    /// <summary>
    /// Interaction logic for RenameDeviceDlg.xaml
    /// </summary>
    public partial class RenameDeviceDlg : Window
    {
        /// <summary>
        /// Names rejected on OK, compared by exact, case-sensitive List.Contains.
        /// </summary>
        List<string> _existingItemNames;

        public RenameDeviceDlg(string currDeviceName, List<string> existingItemNames)
        {
            InitializeComponent();
            _existingItemNames = existingItemNames;
            newDeviceNameTB.Text = currDeviceName;
            // Typed input is capped at 40 characters, and the selected current name is overwritten
            // by the first keystroke.
            newDeviceNameTB.MaxLength = 40;
            newDeviceNameTB.SelectAll();
            newDeviceNameTB.UpdateLayout();
            NewItemNameLbl.Content = Properties.Resources.RenameDeviceDlgName;
            Title = Properties.Resources.RenameDeviceDlgTitle;
        }

        public string NewDeviceName { get; set; }

        private void okBtn_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order and only the first failure is shown; "My Device" is rejected for
            // its space before any conflict check.
            if (newDeviceNameTB.Text.Contains(" "))
            {
                C1MessageBox.Show(Properties.Resources.SpacesAreNotAllowedInDeviceName, Properties.Resources.NoSpacesAllowedMsg);
            }

            else if (_existingItemNames.Contains(newDeviceNameTB.Text))
            {
                C1MessageBox.Show(Properties.Resources.ItemNameConflict, Properties.Resources.NameErrDlgTitle);
            }
            else if (DialogValidator.IsValid(this))
            {
                NewDeviceName = newDeviceNameTB.Text;

                DialogResult = true;
            }
        }

        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
