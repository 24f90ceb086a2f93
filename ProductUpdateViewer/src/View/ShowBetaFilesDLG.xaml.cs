/*
 * Asks the user for a file name in a text box that starts with a default name and is limited to
 * the given length. OK raises ShowBetaFilesDlgReq with the typed text and then closes; Cancel
 * closes without raising it.
 */
using Common.Helpers;
using ConsolePreferences.Properties;
using ProductUpdateViewer.Properties;
using System.Windows;
using System.Windows.Controls;

namespace ProductUpdateViewer.View
{
    public partial class ShowBetaFilesDLG : Window
    {
        public delegate void AddRenameItemDelegate(string newItemName);
        public event AddRenameItemDelegate ShowBetaFilesDlgReq;
        public string ItemName { get; set; }
        public int MaxNameLength { get; private set; }

        public ShowBetaFilesDLG(int maxNameLength)
        {
            InitializeComponent();

            WebFileTB.Text = "Test-info.xml";
            // The length limit applies to typing in the text box; the prefilled text is set before
            // it.
            WebFileTB.MaxLength = maxNameLength;
            WebFileTB.UpdateLayout();
            NewItemNameLbl.Text = ProductUpdateViewer.Properties.Resources.Name;
        }

        private void okBtn_Click(object sender, RoutedEventArgs e)
        {
            // Raised only when a handler is attached; the window closes either way.
            ShowBetaFilesDlgReq?.Invoke(WebFileTB.Text);
            this.Close();
        }

        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
