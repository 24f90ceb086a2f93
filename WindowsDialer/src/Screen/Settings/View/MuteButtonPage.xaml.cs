/*
 * Code-behind for a settings page whose constructor does nothing beyond loading the XAML layout it
 * declares.
 */
using System.Windows.Controls;

namespace WindowsDialer.Screen.Settings.View
{
    /// <summary>
    /// Interaction logic for MuteButtonPage.xaml
    /// </summary>
    public partial class MuteButtonPage : Page
    {
        #region Constructor
        public MuteButtonPage()
        {
            InitializeComponent();
        }      
        #endregion
    }
}
