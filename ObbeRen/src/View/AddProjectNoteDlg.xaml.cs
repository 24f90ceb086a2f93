/*
 * Modal dialog that collects a new project note's text; the caller reads NewProjectNote once
 * ShowDialog returns true.
 */
using System.Windows;

namespace ObbeRen.View
{
    /// <summary>
    /// Interaction logic for AddProjectNoteDlg.xaml
    /// </summary>
    public partial class AddProjectNoteDlg : Window
    {
        public string NewProjectNote { get; set; }

        public AddProjectNoteDlg()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Copied before DialogResult is set, because setting it closes the dialog and the
            // caller then reads only this property.
            NewProjectNote = NewProjectNoteTB.Text;

            DialogResult = true;
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }
    }
}
