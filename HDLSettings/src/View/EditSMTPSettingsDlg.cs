/*
 * Collects SMTP settings in a modal WPF window. The constructor fills the checkbox and two text
 * boxes, and the OK handler copies them into the public properties for the caller to read once
 * DialogResult is true. With SMTP enabled, OK does nothing until DialogValidator passes. With SMTP
 * disabled, OK always closes, and a contact email that fails validation is replaced by the one
 * given to the constructor.
 */
using System.Windows;
using Common.ValidationRules;

namespace HDLSettings.View {
    /// <summary>
    /// Interaction logic for EditSMTPSettingsDlg.xaml
    /// </summary>
    public partial class EditSMTPSettingsDlg : Window {
        #region Public methods
        #region Constructors
        public EditSMTPSettingsDlg(bool usesSMTP, string contactEmail, string emailServer) {
            InitializeComponent();

            // Kept so that OK with SMTP disabled can fall back to this value when the edited email
            // fails validation.
            _oldContactEmail = contactEmail;

            UsesSMTPCB.IsChecked = usesSMTP;
            SMTPErrorContactEmailTB.Text = contactEmail;
            SMTPEmailServerTB.Text = emailServer;
            UpdateLayout();
        }
        #endregion
        #endregion

        #region Private methods
        #endregion

        #region Public properties
        public bool UsesSMTP { get; set; }
        public string SMTPContactEmail { get; set; }
        public string EmailServer { get; set; }
        public string ItemName { get; set; }
        public int NameIndex { get; set; }
        #endregion
        #region Public event handlers
        #region Button handlers
        private void OkBtn_Click(object sender, RoutedEventArgs e) {
            if(UsesSMTPCB.IsChecked.Value) {
                if(DialogValidator.IsValid(this)) {
                    UsesSMTP = UsesSMTPCB.IsChecked.Value;
                    SMTPContactEmail = SMTPErrorContactEmailTB.Text;
                    EmailServer = SMTPEmailServerTB.Text;
                    // In a window shown with ShowDialog, setting DialogResult also closes it.
                    DialogResult = true;
                }
            } else {
                UsesSMTP = UsesSMTPCB.IsChecked.Value;
                if(DialogValidator.IsValid(this)) {
                    SMTPContactEmail = SMTPErrorContactEmailTB.Text;
                } else {
                    // The dialog still closes with true here, so the caller gets the earlier email
                    // rather than invalid text.
                    SMTPContactEmail = _oldContactEmail;
                }
                EmailServer = SMTPEmailServerTB.Text;
                DialogResult = true;
            }
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e) {
            DialogResult = false;
        }
        #endregion
        #endregion
        #region Private event handlers
        #endregion
        #region Private data members
        private string _oldContactEmail = "";
        #endregion
    }
}
