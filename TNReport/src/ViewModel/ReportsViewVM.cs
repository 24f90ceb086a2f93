/*
 * Backs the reports dialog: it lists the report names, builds the report view for the selected
 * index, and raises CloseDialogEvent when CloseCommand runs so the hosting window can close
 * itself. Each change of selection creates a new report user control with its own WiringReportVM
 * over the active kernel, so report data is regenerated rather than kept. The constructor selects
 * index 0, so the by-device report is built before the dialog first shows.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

using ViewModelSupport;
using Common;
using Common.Helpers;
using Model;
using RmrProtocol_V10;

namespace TNReport.ViewModel
{
    public class ReportsViewVM : ViewModelBase
    {
        public delegate void CloseDialogDelegate();
        public event CloseDialogDelegate CloseDialogEvent;

        #region Fields
        /// <summary>
        /// Starts at -1 so that the constructor's assignment of 0 differs from it and gets past the
        /// setter's change check.
        /// </summary>
        private int _selectedReportIndex = -1;
        private View.WiringReportUC _wiringReportUC;
        private View.ByRoomWiringReportUC _byRoomWiringReportUC;

        private readonly Kernel _kernel;

        UserControl _selectedReport;
        ICommand _closeCommand;
        #endregion // Fields

        #region ctor
        public ReportsViewVM(Model.Interfaces.IKernelManager kernelMgr)
        {
            _kernel = kernelMgr.ActiveKernelWrapper.TheKernel;
            SelectedReportIndex = 0;
        }
        #endregion // ctor

        #region Properties

        public List<string> ReportNameList
        {
            get
            {
                // The order must match the cases in SelectedReportIndex: index 0 is the wiring
                // report and index 1 the by-room report.
                return new List<string>()
                {
                    Properties.Resources.WiringReport,
                    Properties.Resources.ByRoomWiringReport
                };
            }
        }

        public UserControl SelectedReport
        {
            get { return _selectedReport; }
        }
        public int SelectedReportIndex
        {
            get { return _selectedReportIndex; }
            set
            {
                if (value != _selectedReportIndex)
                {
                    _selectedReportIndex = value;
                    // An index other than 0 or 1 keeps the previous report but still raises both
                    // notifications.
                    switch (_selectedReportIndex)
                    {
                        case 0:
                            _wiringReportUC = new View.WiringReportUC
                            {
                                DataContext = new WiringReportVM(_kernel, WiringReportVM.WiringReportType.ReportByDevice)
                            };
                            _selectedReport = _wiringReportUC;
                            break;
                        case 1:
                            _byRoomWiringReportUC = new View.ByRoomWiringReportUC
                            {
                                DataContext = new WiringReportVM(_kernel, WiringReportVM.WiringReportType.ReportByRoom)
                            };
                            _selectedReport = _byRoomWiringReportUC;
                            break;
                    }
                    UIServices.SetBusyState();
                    RaisePropertyChanged("HaveWiringReport");
                    RaisePropertyChanged("SelectedReport");
                }
            }
        }


        public bool HaveWiringReport
        {
            // Becomes true once either report has been built and stays true, since neither field
            // is ever cleared.
            get { return _wiringReportUC != null || _byRoomWiringReportUC != null; }
        }

        public bool CanClose()
        {
            return true;
        }

        #endregion // Properties

        #region Commands

        public ICommand CloseCommand
        {
            get
            {
                // Built once on first read; running it raises CloseDialogEvent only when a handler
                // is attached.
                if (_closeCommand == null)
                    _closeCommand = new RelayCommand(param =>
                                                        {
                                                            if(CloseDialogEvent != null)
                                                                CloseDialogEvent();
                                                        },
                                                        param => true);

                return _closeCommand;
            }
        }
        #endregion // Commands
    }
}
