/*
 * Dialog for editing a user name and password. The caller passes initial values; OK copies the
 * boxes into UserName and Password only when the dialog's validation rules pass, then closes with
 * a true result.
 */
using System.Windows;
using System.Windows.Controls;
using Common.ValidationRules;

namespace GRStkSettings.View
{
    /// <summary>
    /// Interaction logic for UserNamePasswordDlg.xaml
    /// </summary>
    public partial class UserNamePasswordDlg 
    {
        public UserNamePasswordDlg(string userName, string password)
        {
            InitializeComponent();
            UserNameTB.Text = userName;
            PasswordTB.Text = password;
            this.UpdateLayout();
        }

        public string UserName { get; set; }
        public string Password { get; set; }
        public string ItemName { get; set; }
        public int NameIndex { get; set; }

        private void OkBtn_Click(object sender, RoutedEventArgs  e)
        {
            if (DialogValidator.IsValid(this))
            {
                // Properties stay at their defaults until this point, so callers read them only
                // after ShowDialog returns true.
                UserName = UserNameTB.Text;
                Password = PasswordTB.Text;
                DialogResult = true;
            }
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult false closes the modal window without copying the boxes.
            DialogResult = false;
        }

    }
}
