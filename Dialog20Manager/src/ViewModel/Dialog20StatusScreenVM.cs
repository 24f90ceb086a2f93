using System;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Interfaces;
using Dialog20Manager.Model;
using Dialog20Manager.Properties;
using Dialog20Manager.View;
using Microsoft.Win32;

namespace Dialog20Manager.ViewModel
{
    /// <summary>
    /// View model of a DIALOG 20 receiver's status screen (Dialog20RunningPropsDlg) and of its RF
    /// scan (Dialog20RfScanDlg), which shows the same running values.
    /// </summary>
    public class Dialog20StatusScreenVM : ViewModelSupport.ViewModelBase, IDialogVM
    {
        private const string ScanFileFilter = "RF Scan (*.rfscan)|*.rfscan";

        private readonly Dialog20RunningProps _runningProps;
        private readonly bool _isRfScan;
        private string _dlg20Title;

        private RelayCommand _rfScanCommand;
        private RelayCommand _saveScanCommand;
        private RelayCommand _recallScanCommand;

        /// <param name="runningProps">The receiver's running values.</param>
        /// <param name="isRfScan">True for the RF scan dialog, false for the status screen.</param>
        public Dialog20StatusScreenVM(Dialog20RunningProps runningProps, bool isRfScan)
        {
            _runningProps = runningProps;
            _isRfScan = isRfScan;
        }

        public Dialog20RunningProps RunningProps
        {
            get { return _runningProps; }
        }

        public bool IsRfScan
        {
            get { return _isRfScan; }
        }

        public string Dlg20Title
        {
            get { return _dlg20Title; }
            set
            {
                _dlg20Title = value;
                RaisePropertyChanged(nameof(Dlg20Title));
            }
        }

        /// <summary>
        /// Opens the RF scan of the same receiver from its status screen.
        /// </summary>
        public ICommand RfScanCommand
        {
            get { return _rfScanCommand ?? (_rfScanCommand = new RelayCommand(param => ShowRfScan(), param => !_isRfScan)); }
        }

        public ICommand SaveScanCommand
        {
            get { return _saveScanCommand ?? (_saveScanCommand = new RelayCommand(param => SaveScan(), param => _runningProps.RFData.Count > 0)); }
        }

        public ICommand RecallScanCommand
        {
            get { return _recallScanCommand ?? (_recallScanCommand = new RelayCommand(param => RecallScan())); }
        }

        /// <summary>
        /// The screens only show values, so there is nothing to apply and they always close.
        /// </summary>
        public bool OnOK()
        {
            return true;
        }

        private void ShowRfScan()
        {
            Dialog20StatusScreenVM scanVM = new Dialog20StatusScreenVM(_runningProps, true) { Dlg20Title = Resources.RfScanTitle };
            Dialog20RfScanDlg dlg = new Dialog20RfScanDlg();
            dlg.Owner = Application.Current.MainWindow;
            dlg.DataContext = scanVM;
            dlg.ShowDialog();
        }

        private void SaveScan()
        {
            SaveFileDialog fileDialog = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = ScanFileFilter
            };
            if (fileDialog.ShowDialog() == true)
            {
                _runningProps.SaveScan(fileDialog.FileName);
            }
        }

        private void RecallScan()
        {
            OpenFileDialog fileDialog = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = ScanFileFilter
            };
            // The bars of a recalled scan take the colours of the band it was taken in.
            if (fileDialog.ShowDialog() == true && _runningProps.RecallScan(fileDialog.FileName))
            {
                Dialog20ChannelPreferences.SetNarrowMode(_runningProps.ScanBand == Dialog20RunningProps.NarrowBand);
            }
        }
    }
}
