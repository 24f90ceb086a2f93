/*
 * Modal dialog that asks for an IP address and checks it with IPv4ValidationRule after OK is
 * pressed. GetIPAddress writes the result back through its ref parameter and returns true only for
 * accepted, valid input.
 */
using System.Windows;
using System.Windows.Controls;
using Common.ValidationRules;

namespace Common.Dialogs
{
    /// <summary>
    /// Interaction logic for IPAddressDlg.xaml
    /// </summary>
    public partial class IPAddressDlg : Window
    {
        /// <summary>Constructor</summary>
        public IPAddressDlg()
        {
            InitializeComponent();
        }

        public string IPAddress { get; set; }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            IPAddress = IPAddressTextBox.Text;
            DialogResult = true;
            Close();
        }

        public static bool GetIPAddress(ref string ipAddress, string title = "")
        {
            var dlg = new IPAddressDlg()
                      {
                          IPAddress = ipAddress,
                          Title = title,
                          Owner = Application.Current.MainWindow
                      };
            var ret = dlg.ShowDialog();
            // Validation runs only when the user confirmed, so a cancelled dialog never shows an
            // error.
            if ( true == ret  )
            {
                ValidationResult validResult = new IPv4ValidationRule().Validate(dlg.IPAddress, System.Globalization.CultureInfo.CurrentCulture);
                if (! validResult.IsValid)
                {
                    C1MessageBox.Show((string)validResult.ErrorContent);
                    // Returning here leaves the caller's ipAddress unchanged, since the assignment
                    // below is skipped.
                    return false;
                }
            }
            // On cancel this writes back the initial value, because Button_Click is the only place
            // that changes IPAddress.
            ipAddress = dlg.IPAddress;
            return ret == true;
        }
    }
}
