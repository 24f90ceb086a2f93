/*
 * Modal dialog that asks for a user name and password. GetUserNameAndPassword pre-fills both
 * boxes, shows the dialog over the application's main window, then copies the entered values back
 * through its ref parameters. The OK button stays disabled until both fields hold non-blank text,
 * and Button_Click stores the values and closes with a true result.
 */
using System.Windows;
using System.Windows.Controls;

namespace Common.Dialogs
{
    /// <summary>
    /// Interaction logic for AuthenticationDlg.xaml
    /// </summary>
    public partial class AuthenticationDlg : Window
    {
        /// <summary>Constructor</summary>
        public AuthenticationDlg()
        {
            InitializeComponent();
        }

        public string UserName { get; set; }
        public string Password { get; set; }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            UserName = UserNameTextBox.Text;
            // The check is against the untrimmed password, but EnableDisableOKBtn already blocks
            // whitespace-only input, so this mainly catches a click while the box is empty.
            if (PasswordPasswordBox.Password == "")
            {
                C1MessageBox.Show("Password cannot be blank.", "Error", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            Password = PasswordPasswordBox.Password;
            DialogResult = true;
            Close();
        }

        public static bool GetUserNameAndPassword(ref string userName, ref string password, string title = "")
        {
            AuthenticationDlg dlg = new AuthenticationDlg() { Title = title };
            dlg.UserNameTextBox.Text = userName;
            dlg.PasswordPasswordBox.Password = password;
            dlg.Owner = Application.Current.MainWindow;
            // ShowDialog returns a nullable bool, so only an explicit false counts as failure
            // here; a null result is treated as success.
            var retVal = false != dlg.ShowDialog();
            // On cancel, these receive whatever the properties hold, which is null if OK never
            // stored them.
            userName = dlg.UserName;
            password = dlg.Password;
            return retVal;
        }

        private void UserNameUpdatedHandler(object sender, RoutedEventArgs e)
        {
            EnableDisableOKBtn();
        }

        private void PasswordUpdatedHandler(object sender, RoutedEventArgs e)
        {
            EnableDisableOKBtn();
        }

        private void EnableDisableOKBtn()
        {
            // Trimming means a field of only spaces keeps OK disabled.
            if (UserNameTextBox.Text.Trim().Length > 0 && PasswordPasswordBox.Password.Trim().Length > 0)
                this.OKBtn.IsEnabled = true;
            else
                this.OKBtn.IsEnabled = false;
        }
    }
}
