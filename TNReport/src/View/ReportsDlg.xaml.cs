/*
 * Shows one modeless reports window at a time. ShowReports creates the dialog on its first call
 * and reuses it until it closes. The constructor hosts a ReportsViewUC bound to a new
 * ReportsViewVM. The view model's close request and the window's closing check both run through
 * that view model.
 */
using System.Windows;
using System.ComponentModel;

using ViewModelSupport;
using Model.Interfaces;
using Common;
using Common.Helpers;
using TNReport.ViewModel;

namespace TNReport.View
{
    /// <summary>
    /// Interaction logic for ReportsDlg.xaml
    /// </summary>
    public partial class ReportsDlg : Window
    {
        ReportsViewVM _vm;
        private static ReportsDlg instance;

        #region ctor
        public ReportsDlg(IKernelManager kernelMgr)
        {
            InitializeComponent();

            ReportsViewUC resortCabinetViewUC = new ReportsViewUC();

            _vm = new ReportsViewVM(kernelMgr);
            _vm.CloseDialogEvent += new ReportsViewVM.CloseDialogDelegate(_vm_CloseDialogEvent);

            resortCabinetViewUC.DataContext = _vm;
            Title = Common.Properties.Resources.Title_Reports;
            ReportContent.Content = resortCabinetViewUC;
            Owner = Application.Current.MainWindow;
        }
        #endregion // ctor

        #region TreeReportsVM events
        void _vm_CloseDialogEvent()
        {
            Close();
        }

        public static void ShowReports(IKernelManager kernelMgr)
        {
            if (instance == null)
            {
                instance = new ReportsDlg(kernelMgr);
                instance.Owner = Application.Current.MainWindow;
                // Clearing the instance on Closed lets the next call build a fresh dialog, because
                // a closed WPF window cannot be shown again.
                instance.Closed += (a, b) => instance = null;
            }
            instance.Show();
        }
        #endregion // TreeReportsVM events

        #region Window events
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_vm != null)
            {
                // The view model is disposed only when the close goes ahead, so a cancelled close
                // leaves it usable.
                e.Cancel = !_vm.CanClose();
                if (e.Cancel == false)
                    _vm.Dispose();
            }
        }
        #endregion // Window events
    }
}
