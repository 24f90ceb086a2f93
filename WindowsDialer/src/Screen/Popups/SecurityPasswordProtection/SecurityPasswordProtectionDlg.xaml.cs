using System.Windows;

namespace WindowsDialer.Screen.Popups
{
    /// <summary>
    /// Asks for the settings password; the dialog result is true only once the password given
    /// matches the one the settings hold.
    /// </summary>
    public partial class SecurityPasswordProtectionDlg
    {
        private readonly string _securityPassword;

        public SecurityPasswordProtectionDlg(string securityPassword)
        {
            InitializeComponent();
            _securityPassword = securityPassword ?? string.Empty;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (txtPassword.Password == _securityPassword)
            {
                DialogResult = true;
                return;
            }

            lblWrongPassword.Text = CommonResources.Properties.Resources.sResPassIncorrect;
            txtPassword.Clear();
        }
    }
}
