/*
 * Hosts the template export view in a modal window owned by the application's main window. The
 * constructor puts an ExportUC into ExportTemplateContent with a new ExportVM as its DataContext,
 * and closes the window when the view model raises CloseDialogEvent. ShowExportDialog keeps a
 * single static instance and shows it modally.
 */
using System.Windows;
using Common.Enumerations;
using Templates.ViewModel;

namespace Templates.View
{
    /// <summary>
    /// Interaction logic for ExportDlg.xaml
    /// </summary>
    public partial class ExportDlg : Window
    {
        private ExportVM _vm;
        private static ExportDlg instance;

        public ExportDlg(EActiveProduct activeProduct, TemplateManager templateManager)
        {
            this.InitializeComponent();

            ExportUC exportUC = new ExportUC();

            this._vm = new ExportVM(activeProduct, templateManager);
            this._vm.CloseDialogEvent += new ExportVM.CloseDialogDelegate(ExportVM_CloseDialogEvent);

            exportUC.DataContext = _vm;
            this.ExportTemplateContent.Content = exportUC;

            // This allows the theme of RouteR to be applied to the dialog
            Owner = Application.Current.MainWindow;
        }

        private void ExportVM_CloseDialogEvent()
        {
            this.Close();
        }

        public static void ShowExportDialog(EActiveProduct activeProduct, TemplateManager templateManager)
        {
            if (instance == null)
            {
                instance = new ExportDlg(activeProduct, templateManager)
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
