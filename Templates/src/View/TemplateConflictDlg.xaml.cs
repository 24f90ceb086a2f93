/*
 * Asks the user how to resolve template conflicts and returns the choice as an EConflictResolve.
 * ShowTemplateConflictDialog binds the conflicting templates to ConflictListView, shows the window
 * modally and reads ReturnType as the window closes; each button handler sets ReturnType and then
 * closes the window.
 */
using RoomRWrappers;
using System.Collections.Generic;
using System.Windows;

namespace Templates.View
{
    /// <summary>
    /// Interaction logic for TemplateConflictDlg.xaml
    /// </summary>
    public partial class TemplateConflictDlg : Window
    {
        public EConflictResolve ReturnType { get; set; }
        private static TemplateConflictDlg instance;


        /// <summary>
        /// The conflicts argument is not used here; the list is bound as ItemsSource by
        /// ShowTemplateConflictDialog.
        /// </summary>
        public TemplateConflictDlg(List<WChannelTemplate> conflicts)
        {
            this.InitializeComponent();
        }

        public static EConflictResolve ShowTemplateConflictDialog(List<WChannelTemplate> conflicts)
        {
            EConflictResolve retval = EConflictResolve.Cancel;
            if (instance == null)
            {
                instance = new TemplateConflictDlg(conflicts);
                instance.ConflictListView.ItemsSource = conflicts;
                instance.Owner = Application.Current.MainWindow;

                // Closing fires from each button's Close call after ReturnType has been set, so
                // the captured local holds that choice when ShowDialog returns.
                instance.Closing += (a, b) =>
                {
                    retval = instance.ReturnType;
                };

                instance.Closed += (a, b) => instance = null;
            }

            instance.ShowDialog();

            return retval;
        }

        private void SkipButton_Click(object sender, RoutedEventArgs e)
        {
            this.ReturnType = EConflictResolve.Skip;
            Close();
        }

        private void ReplaceButton_Click(object sender, RoutedEventArgs e)
        {
            this.ReturnType = EConflictResolve.Replace;
            Close();
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            this.ReturnType = EConflictResolve.MakeCopy;
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.ReturnType = EConflictResolve.Cancel;
            Close();
        }
    }
}
