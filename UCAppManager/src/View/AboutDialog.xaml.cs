/*
 * Dialog that shows the product and version text supplied by the caller under a localized About
 * title.
 */
using Common;
using Common.Helpers;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace UCAppManager.View
{
    /// <summary>
    /// Interaction logic for AboutDialog.xaml
    /// </summary>
    public partial class AboutDialog : Window
    {
        public AboutDialog(string products, string versions)
        {
            InitializeComponent();

            this.Title = Common.Properties.Resources.About + " CONSOLE® AI";

            textBlockProducts.Text = products;
            textBlockVersion.Text = versions;
        }

        /// <summary>
        /// Any mouse press on the rectangle opens a fixed web address through Process.Start.
        /// </summary>
        private void Rectangle_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/");
        }
    }
}
