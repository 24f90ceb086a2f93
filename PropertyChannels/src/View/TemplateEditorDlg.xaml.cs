/*
 * Hosts a template editor view model in a window, and ShowEditor keeps one shared window open at a
 * time. The constructor builds the view model, binds it to a new TemplateEditorUC placed in the
 * content area, and closes the window when the view model raises its close event. On closing, the
 * view model decides whether closing may go ahead and is disposed only if it does.
 */
using Common.Enumerations;
using PropertyChannels.ViewModel;
using System.Windows;

using Templates;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for TemplateEditorDlg.xaml
    /// </summary>
    public partial class TemplateEditorDlg : Window
    {
        private PropertyChannels.ViewModel.TemplateEditorVM _vm;
        private static TemplateEditorDlg instance;
        
        public TemplateEditorDlg(TemplateManager templateManager, EActiveProduct allowedApps, EActiveProduct activeApps)
        {
            InitializeComponent();
            
            TemplateEditorUC templateEditorUC = new TemplateEditorUC();
            _vm = new TemplateEditorVM(templateManager, allowedApps, activeApps);
            // Close from here still runs Window_Closing, so CanClose can veto it.
            _vm.CloseDialogEvent += _vm_CloseDialogEvent;
            templateEditorUC.DataContext = _vm;
            TemplateEditorContent.Content = templateEditorUC;
		    Owner = Application.Current.MainWindow;

        }

        private void _vm_CloseDialogEvent()
        {
            this.Close();   
        }

        public static void ShowEditor(TemplateManager templateManager, EActiveProduct allowedApps, EActiveProduct activeApps)
        {
            if (instance == null)
            {
                instance = new TemplateEditorDlg(templateManager, allowedApps, activeApps);
                // A closed WPF window cannot be shown again, so clearing the field makes the next
                // call build a new one.
                instance.Closed += (sender, args) => { instance = null; };

                instance.Owner = Application.Current.MainWindow;
            }

            // If the window already exists, its current view model and settings are kept and the
            // new arguments are ignored.
            instance.Show();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_vm != null)
            {
                // Cancelling keeps the window open and the view model undisposed.
                e.Cancel = !_vm.CanClose();
                
                if(!e.Cancel) 
                {
                    _vm.Dispose();
                }
            }
        }
    }
}
