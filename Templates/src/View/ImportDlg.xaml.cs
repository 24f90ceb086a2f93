/*
 * Hosts the template import view in a modal window owned by the application's main window. The
 * constructor puts an ImportUC into ImportTemplateContent with a new ImportVM as its DataContext,
 * and closes the window when the view model raises CloseDialogEvent. ShowImportDialog keeps a
 * single static instance and shows it modally.
 */
using System.Windows;
using Common.Enumerations;
using Templates.ViewModel;

namespace Templates.View
{
    /// <summary>
    /// Interaction logic for ImportDlg.xaml
    /// </summary>
    public partial class ImportDlg : Window
    {
        private ImportVM _vm;
        private static ImportDlg instance;

        public ImportDlg(EActiveProduct activeProduct, TemplateManager templateManager)
        {
            this.InitializeComponent();

            ImportUC exportUC = new ImportUC();

            this._vm = new ImportVM(activeProduct, templateManager);
            this._vm.CloseDialogEvent += new ImportVM.CloseDialogDelegate(_vm_CloseDialogEvent);

            exportUC.DataContext = _vm;
            this.ImportTemplateContent.Content = exportUC;

            // This allows the theme of RouteR to be applied to the dialog
            Owner = Application.Current.MainWindow;
        }       

        private void _vm_CloseDialogEvent()
        {
            this.Close();
        }

        public static void ShowImportDialog(EActiveProduct activeProduct, TemplateManager templateManager)
        {
            if (instance == null)
            {
                instance = new ImportDlg(activeProduct, templateManager)
                {
                    Owner = Application.Current.MainWindow
                };

                // Clearing the static field when the window closes makes the next call build a new
                // dialog with the current arguments, because a closed WPF window cannot be shown
                // again.
                instance.Closed += (a, b) => instance = null;
            }

            instance.ShowDialog();
        }
    }
}
