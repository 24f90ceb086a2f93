/*
 * Code-behind for a settings page; its only code loads the XAML layout, with no added behaviour.
 */
using System.Windows.Controls;

namespace WindowsDialer.Screen.Settings.View
{
    /// <summary>
    /// Interaction logic for PhoneBookPage.xaml
    /// </summary>
    public partial class PhoneBookPage : Page
    {
        #region Constructor
        public PhoneBookPage()
        {
            InitializeComponent();
        }
        #endregion
    }
}
