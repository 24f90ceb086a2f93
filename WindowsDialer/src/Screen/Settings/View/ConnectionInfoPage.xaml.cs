/*
 * Keeps a PasswordBox and the ConnectionInfoPageVM's Password in step by hand, since
 * PasswordBox.Password is not a dependency property and cannot be bound. Typing pushes the new
 * value into the view model, and assigning a DataContext pulls its stored password into the box.
 */
using System.Windows;
using System.Windows.Controls;
using WindowsDialer.Screen.Settings.ViewModel;

namespace WindowsDialer.Screen.Settings.View
{
    /// <summary>
    /// Interaction logic for ConnectionInfoPage.xaml
    /// </summary>
    public partial class ConnectionInfoPage : Page
    {
        #region Constructor
        public ConnectionInfoPage()
        {
            InitializeComponent();
        }
        #endregion

        #region PasswordChanged Event Handlers
        private void txtbSettingsConnectionPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Any DataContext that is not a ConnectionInfoPageVM, null included, is ignored.
            ConnectionInfoPageVM vm = DataContext as ConnectionInfoPageVM;
            if (vm != null)
            {
                vm.Password = txtbSettingsConnectionPassword.Password;
            }
        }
        #endregion

        #region DataContextChanged Event Handlers
        private void Page_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on each DataContext change, so the box shows the new view model's password
            // rather than the old one's.
            ConnectionInfoPageVM vm = DataContext as ConnectionInfoPageVM;
            if (vm != null)
            {
                txtbSettingsConnectionPassword.Password = vm.Password;
            }
        }
        #endregion
    }
}
