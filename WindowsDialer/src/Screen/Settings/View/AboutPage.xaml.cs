/*
 * Code-behind for the settings page that shows a version string supplied by its creator.
 */
using System.Windows.Controls;

namespace WindowsDialer.Screen.Settings.View
{
    /// <summary>
    /// Interaction logic for AboutPage.xaml
    /// </summary>
    public partial class AboutPage : Page
    {
        #region Constructor
        public AboutPage(string version)
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates lbVersion2 from the XAML.
            lbVersion2.Text = version;
        }
        #endregion
    }
}
