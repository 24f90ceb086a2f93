/*
 * Edits a user name and password. The constructor only shows the given values in the text boxes.
 * The UserName and Password properties stay null until OK passes DialogValidator, so a caller
 * should read them only after ShowDialog returns true.
 */
using System.Windows;

namespace HDLSettings.View {
    /// <summary>
    /// Interaction logic for UserNamePasswordDlg.xaml
    /// </summary>
    public partial class UserNamePasswordDlg : Window {
        #region Public methods
        #region Constructors
        public UserNamePasswordDlg(string userName, string password) {
            InitializeComponent();

            UserNameTB.Text = userName;
            PasswordTB.Text = password;
            UpdateLayout();
        }
        #endregion
        #endregion

        #region Private methods
        #endregion

        #region Public properties
        /// <summary>
        /// These are not filled by the constructor; only a validated OK sets them.
        /// </summary>
        public string UserName { get; set; }
        public string Password { get; set; }
        public string ItemName { get; set; }
        public int NameIndex { get; set; }
        #endregion
        #region Public event handlers
        #region Button handlers
        private void OkBtn_Click(object sender, RoutedEventArgs e) {
            // If validation fails, the window stays open and nothing is copied.
            if(Common.ValidationRules.DialogValidator.IsValid(this)) {
                UserName = UserNameTB.Text;
                Password = PasswordTB.Text;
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
        #endregion
    }
}
