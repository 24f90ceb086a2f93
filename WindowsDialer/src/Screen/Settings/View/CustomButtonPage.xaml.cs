/*
 * Code-behind for a settings page whose constructor only loads its XAML layout, adding no logic of
 * its own.
 */
using System.Windows.Controls;

namespace WindowsDialer.Screen.Settings.View
{
    /// <summary>
    /// Interaction logic for CustomButtonPage.xaml
    /// </summary>
    public partial class CustomButtonPage : Page
    {
        #region Constructor
        public CustomButtonPage()
        {
            InitializeComponent();
        }
        #endregion
    }
}
