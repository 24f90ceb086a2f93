/*
 * A dialog shows a solution's name, author, major and minor version and description in text boxes.
 * When the user confirms, it passes the edited text back through the UpdateSolutionInfo event and
 * then closes.
 */
using System.Windows;

namespace GRSystemView.View
{
    public partial class EditSolutionSettingsDlg : Window
    {
        /// <summary>
        /// Every value arrives as the raw text box string, so the version parts are not parsed or
        /// checked here.
        /// </summary>
        public delegate void UpdateSolutionInfoDelegate(string solutionName, string author, string majorVersion,
            string minorVersion,
            string description);

        public event UpdateSolutionInfoDelegate UpdateSolutionInfo;

        public EditSolutionSettingsDlg(string solutionName, string author, string majorVersion, string minorVersion,
            string description)
        {
            InitializeComponent();
            SolutionNameTB.Text = solutionName;
            AuthorTB.Text = author;
            MajorVersionTB.Text = majorVersion;
            MinorVersionTB.Text = minorVersion;
            DescriptionTB.Text = description;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // With no subscriber the dialog still closes, and the edited text goes nowhere.
            if (UpdateSolutionInfo != null)
            {
                UpdateSolutionInfo(SolutionNameTB.Text, AuthorTB.Text, MajorVersionTB.Text, MinorVersionTB.Text,
                    DescriptionTB.Text);
            }
            Close();
        }

        /// <summary>
        /// Cancel closes without raising UpdateSolutionInfo, so the caller keeps its previous
        /// values.
        /// </summary>
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
