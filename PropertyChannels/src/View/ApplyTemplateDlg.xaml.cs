/*
 * Hosts an ApplyTemplateUC whose DataContext is an ApplyTemplateVM built from the given channels
 * and config, and closes the window when that view model raises CloseDialogEvent. ShowApplyDialog
 * keeps at most one dialog in a static field and shows it modally over the main window.
 */
using RmrProtocol_V10;
using System.Collections.Generic;
using System.Windows;

namespace PropertyChannels.View
{
    /// <summary>
    /// Dialog hosting the apply-template control.
    /// Interaction logic for ApplyTemplateDlg.xaml
    /// </summary>
    public partial class ApplyTemplateDlg : Window
    {
        Templates.ViewModel.ApplyTemplateVM _vm;
        /// <summary>
        /// Holds the single dialog between its creation and its Closed event; while it is set,
        /// later calls reuse it with the channels and config it was first built with.
        /// </summary>
        private static ApplyTemplateDlg? instance = null;

        public ApplyTemplateDlg(List<IWPropertyChannel> channels, Model.Config config)
        {
            InitializeComponent();
            ApplyTemplateUC auc = new ApplyTemplateUC();
            _vm = new Templates.ViewModel.ApplyTemplateVM(channels, config);
            _vm.CloseDialogEvent += _vm_CloseDialogEvent;
            auc.DataContext = _vm;
            ApplyTemplateContent.Content = auc;
            this.Owner = Application.Current.MainWindow;
        }

        private void _vm_CloseDialogEvent()
        {
            this.Close();
        }

        public static void ShowApplyDialog(List<IWPropertyChannel> channels, Model.Config config)
        {
            if (instance == null)
            {
                instance = new ApplyTemplateDlg(channels, config);
                instance.Owner = Application.Current.MainWindow;
                // Clearing the field on Closed makes the next call build a fresh dialog and view
                // model.
                instance.Closed += (sender, args) => instance = null;
            }
            // ShowDialog blocks the caller until the dialog closes.
            instance.ShowDialog();
        }
    }
}
