/*
 * Code-behind for the connection editing settings page; the constructor only loads the XAML layout
 * and adds nothing further.
 */
using System.Windows.Controls;

namespace WindowsDialer.Screen.Settings.View
{
    /// <summary>
    /// Interaction logic for EditConnectionPage.xaml
    /// </summary>
    public partial class EditConnectionPage : Page
    {
        #region Constructor
        public EditConnectionPage()
        {
            InitializeComponent();
        }
        #endregion
    }
}
