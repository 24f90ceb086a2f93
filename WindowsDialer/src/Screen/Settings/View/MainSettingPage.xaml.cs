/*
 * Code-behind for the main settings page; it only loads its XAML layout, with no further code.
 */
using System.Windows.Controls;

namespace WindowsDialer.Screen.Settings.View
{
    /// <summary>
    /// Interaction logic for MainSettingPage.xaml
    /// </summary>
    public partial class MainSettingPage : Page
    {
        #region Constructor
        public MainSettingPage()
        {
            InitializeComponent();
        }
        #endregion
    }
}
