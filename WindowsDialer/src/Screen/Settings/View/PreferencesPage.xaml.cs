/*
 * Code-behind for the preferences settings page; the constructor only loads the XAML layout and
 * nothing more.
 */
using System.Windows.Controls;

namespace WindowsDialer.Screen.Settings.View
{
    /// <summary>
    /// Interaction logic for PreferencesPage.xaml
    /// </summary>
    public partial class PreferencesPage : Page
    {
        #region Constructor
        public PreferencesPage()
        {
            InitializeComponent();
        }
        #endregion
    }
}
