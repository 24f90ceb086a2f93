/*
 * On OK, validates the SNMP window and closes it with a true result. If validation fails, it stays
 * open and focus moves to the manager IP address box. Cancel closes it with false.
 */
using System.Windows;
using Common.ValidationRules;
using System.Windows.Input;

namespace HDLSettings.View {
    /// <summary>
    /// Interaction logic for EditSNMPSettingsDlg.xaml
    /// </summary>
    public partial class EditSNMPSettingsDlg : Window {
        #region Public methods
        #region Constructors
        public EditSNMPSettingsDlg() {
            InitializeComponent();
        }
        #endregion
        #endregion
        #region Public event handlers
        #region Button handlers
        private void OkBtn_Click(object sender, RoutedEventArgs e) {
            if(DialogValidator.IsValid(this)) {
                DialogResult = true;
                this.Close();
            } else {
                // Focus goes to the IP address box whichever field failed.
                FocusManager.SetFocusedElement(this, ManagerIPAddressTB);
            }
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e) {
            DialogResult = false;
        }
        #endregion
        #endregion
    }
}
