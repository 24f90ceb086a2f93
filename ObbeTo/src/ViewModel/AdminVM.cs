/*
 * Device administration view model: it offers WPF commands, most enabled only while
 * CommMgr.IsConnected() is true, that send system commands to the device and handle their replies.
 * The constructor subscribes to incoming commands, progress, device date-time and live-values
 * events, and Dispose removes the command, date-time and live-values subscriptions using the
 * stored IDs. The device clock comes from IncomingDateTimeHandler and is moved forward by a
 * one-second DispatcherTimer using local elapsed time. Logs flow from a folder picker to a CGetLog
 * request, then through IncomingCmdHandler and SaveFileToDisk, and on to LogFileChangedEvent
 * subscribers such as the monitor viewer. An SDF pull subscribes to the file event just before the
 * request, and HandleIncomingSDF removes that subscription afterwards.
 */
using Common;
using Common.Dialogs;
using Common.Helpers;
using Common.Interfaces;
using ConsolePreferences.Properties;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;
using RmrProtocol_V10;
using Slf;
using SyslogViewer.View;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using ObbeTo.View;
using TNCommMgr;
using TNKernelManager;
using TNModelWrappers;
using GRAdmin.View;
using Utahsystem = Common.Utahsystem;
using ViewModelSupport;

namespace ObbeTo.ViewModel
{
    /// <summary>
    /// Both the tab's commands and its device clock depend on the CommMgr and KernelMgr passed to
    /// the constructor, so these must be ready before construction.
    /// </summary>
    public class AdminVM : ViewModelBase, IMainViewVM
    {
        /// <summary>
        /// These IDs are returned by the subscriptions made in the constructor and are needed again
        /// by Dispose to unsubscribe.
        /// </summary>
        readonly uint _subscriptionID;
        readonly uint _eventLogSubscriptionID;
        readonly uint _dateTimeSubID;
        /// <summary>
        /// This field is not readonly because each Pull SDF run stores a new file-event
        /// subscription ID here, and HandleIncomingSDF later uses it to unsubscribe.
        /// </summary>
        uint _incomingFileSubscriptionID;

        /// <summary>
        /// The last known device time. Until the first reply arrives it stays at default(DateTime),
        /// and the timer advances it from that value.
        /// </summary>
        DateTime _stackDateTime;
        /// <summary>
        /// Local DateTime.Now ticks taken at the moment _stackDateTime was last set or advanced.
        /// Each timer tick adds the time elapsed since this baseline.
        /// </summary>
        long _lastUpdatedDateTimeTicks;

        readonly DispatcherTimer _myDispatcherTimer;

        private ILogger logger = LoggerService.GetLogger();

        /// <summary>
        /// Full paths of the log files saved since the last CGetLog request. SendRequestLogsToStack
        /// clears the list, and each saved file adds its path, so LogFileChangedEvent always
        /// receives the complete set for the current request.
        /// </summary>
        readonly List<string> _logFileNames = new List<string>();

        /// <summary>
        /// Holds the most recently opened log viewer. Each View or Monitor run replaces it, and
        /// RecieveProgress reloads only this one.
        /// </summary>
        private SyslogViewDLG _logViewDialog;

        ICommand _reloadSDFCommand;
        ICommand _downloadLogCommand;
        ICommand _viewLogCommand;
        ICommand _clearLogCommand;
        ICommand _retrieveCertsCommand;
        ICommand _pushNewCertificatesCommand;
        ICommand _setTimeCommand;
        ICommand _rebootCommand;
        ICommand _restoreDefaultsCommand;
        ICommand _secureEraseCommandCommand;
        ICommand _shutdownCommand;
        ICommand _pullSDFCommand;
        ICommand _monitorLogCommand;
        ICommand _saveAsLiveValuesCommand;

        /// <summary>
        /// Created the first time MarriageScreen is read. EnterView and ExitView do nothing until
        /// then.
        /// </summary>
        MarriageUC _marriageScreen;

        private string _solutionName = string.Empty;
        /// <summary>
        /// These are fixed display names. Nothing in this class changes them.
        /// </summary>
        public string PublicCertName { get; } = "PublicTempName";
        public string PrivateCertName { get; } = "PrivateTempName";

        public AdminVM(IMainVM mainWindowInterface, KernelMgr kernelMgr, TNCommunicationManager commMgr)
        {
            MainWindowInterface = mainWindowInterface;
            KernelMgr = kernelMgr;
            CommMgr = commMgr;

            // Both subscriptions go to IncomingCmdHandler, which acts only on GetLog payloads.
            _ = ((ICommunicationManager)CommMgr).SubscribeToIncomingCommands(CommandSubscriptionType.SetValue_Matrix, IncomingCmdHandler, out _subscriptionID);
            _ = ((ICommunicationManager)CommMgr).SubscribeToIncomingCommands(CommandSubscriptionType.GetlogFile, IncomingCmdHandler, out _eventLogSubscriptionID);

            // The numeric progress value is cast to int and wrapped as a ProgressUpdate event
            // before it reaches RecieveProgress.
            CommMgr.SubscribeProgressEvent(progress => RecieveProgress(new ProgressArgs(EProgressEvents.ProgressUpdate, (int)progress)), out var _);

            // GetStackTime is called only after this subscription exists, so the device's reply
            // has a handler to go to.
            _ = CommMgr.SubscribeToStackDateTime(IncomingDateTimeHandler, out _dateTimeSubID);
            CommMgr.LiveValuesFilesReceivedEvt += LiveValuesLoadedHandler;
            CommMgr.ReportProgress += progress => Instance_ReportProgress(new ProgressArgs(EProgressEvents.ProgressUpdate, (int)progress));
            CommMgr.GetStackTime();

            // Fills SolutionName right away when a running-values kernel is already loaded. Later
            // loads update it through LiveValuesLoadedHandler.
            UpdateSolutionInfo();
            // This is only the starting value. ExecuteDownloadLogCommand clears it and sets it
            // again from the folder picker.
            DefaultDirToDumpLogs = Path.Combine(AdminUtils.GetDefaultDirectoryPath(), "Logs");

            _myDispatcherTimer = new DispatcherTimer();
            // The interval is 1000 ms, so DeviceTime on screen updates about once a second.
            _myDispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 1000);
            _myDispatcherTimer.Tick += MyDispatcherTimer_Tick;
            _myDispatcherTimer.Start();
            // Sets the baseline so the first tick adds only the time elapsed since construction.
            _lastUpdatedDateTimeTicks = DateTime.Now.Ticks;

            // Three fixed CA certificate entries, all unchecked, for the certificate checkboxes.
            // IsRetrieveCertsButtonEnabled reads their IsChecked flags.
            var MyCACertList = new List<CACertItem>
            {
                new CACertItem("Fish"),
                new CACertItem("Dough"),
                new CACertItem("Eel")
            };
            CACertList = new ObservableCollection<CACertItem>(MyCACertList);
        }

        /// <summary>
        /// Reloads the open log viewer only when a TimeFettledEnd event arrives. Any other event,
        /// or having no viewer open, does nothing.
        /// </summary>
        public void RecieveProgress(ProgressArgs progressArgs)
        {
            if (progressArgs.ProgressEvent == EProgressEvents.TimeFettledEnd
                && _logViewDialog is not null)
            {
                _logViewDialog.ViewData.ReloadScreen();
            }
        }

        /// <summary>
        /// Keeps the shown device time running between device replies. For example, if 1.2 s have
        /// passed since the baseline, tickDelta is 12,000,000 ticks (100 ns each), so 1.2 s is
        /// added. The baseline is then reset so the same interval is never added twice.
        /// </summary>
        void MyDispatcherTimer_Tick(object sender, EventArgs e)
        {
            var tickDelta = DateTime.Now.Ticks - _lastUpdatedDateTimeTicks;
            _stackDateTime = _stackDateTime.AddTicks(tickDelta);
            _lastUpdatedDateTimeTicks = DateTime.Now.Ticks;
            DeviceTime = _stackDateTime.ToString();
        }

        /// <summary>
        /// Only writes the progress event to the debug log and has no effect on the UI.
        /// </summary>
        private void Instance_ReportProgress(ProgressArgs progressArgs)
        {
            LoggerService.GetLogger().Debug("Progress {0}", progressArgs.ProgressEvent);
        }

        /// <summary>
        /// The timer is stopped so that it no longer raises ticks on this disposed instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _myDispatcherTimer.Stop();
            ((ICommunicationManager)CommMgr).UnsubscribeToIncomingCommands(CommandSubscriptionType.GetlogFile, _eventLogSubscriptionID);
            ((ICommunicationManager)CommMgr).UnsubscribeToIncomingCommands(CommandSubscriptionType.SetValue_Matrix, _subscriptionID);
            CommMgr.UnsubscribeStackDateTime(_dateTimeSubID);
            CommMgr.LiveValuesFilesReceivedEvt -= LiveValuesLoadedHandler;
        }

        public string SolutionName
        {
            get => _solutionName;
            set
            {
                _solutionName = value;
                RaisePropertyChanged("SolutionName");
            }
        }

        private string _deviceTime = string.Empty;
        public string DeviceTime
        {
            get => _deviceTime;
            set
            {
                _deviceTime = value;
                RaisePropertyChanged("DeviceTime");
            }
        }

        public ObservableCollection<CACertItem> CACertList { get; }

        public bool PublicCertCBIsChecked { get; set; }

        public bool PrivateCertCBIsChecked { get; set; }

        public delegate void LogFileChangedEventDelegate(List<String> logFileList);

        public event LogFileChangedEventDelegate LogFileChangedEvent;

        /// <summary>
        /// Each command is created once on first read and then cached. Its CanExecute delegate is
        /// checked every time WPF queries it, so buttons follow the connection state.
        /// </summary>
        public ICommand ReloadSDFCommand
        {
            get
            {
                _reloadSDFCommand ??= new RelayCommand(param => ExecuteReloadSDFCommand(), param => CanExecuteReloadSDFCommand());

                return _reloadSDFCommand;
            }
        }

        /// <summary>
        /// Sends the activate-configuration request through the communication manager.
        /// </summary>
        private void ExecuteReloadSDFCommand()
        {
            CommMgr.ActivateConfig();
        }

        private bool CanExecuteReloadSDFCommand()
        {
            return CommMgr.IsConnected();
        }

        public ICommand DownloadLogCommand
        {
            get
            {
                _downloadLogCommand ??= new RelayCommand(param => ExecuteDownloadLogCommand(), param => CanExecuteDownloadLogCommand());

                return _downloadLogCommand;
            }
        }

        /// <summary>
        /// Asks the user for a folder to save device logs in and then requests the logs. The device
        /// log path is created first so the picker can open there. The loop shows the picker again
        /// until the user cancels or picks an existing directory.
        /// </summary>
        private void ExecuteDownloadLogCommand()
        {
            var mPath = AdminUtils.GetDefaultDeviceLogPath();

            if (!Directory.Exists(mPath))
            {
                _ = Directory.CreateDirectory(mPath);
            }

            var folderBrowserDialog = new CommonOpenFileDialog(Properties.Resources.SelectLogSaveLocation)
            {
                InitialDirectory = mPath,
                IsFolderPicker = true
            };

            // Cleared before the loop, so a cancelled picker leaves it empty and sends no request.
            DefaultDirToDumpLogs = string.Empty;

            var isValidDirSelected = false;
            do
            {
                // Any result other than Ok counts as cancel and ends the loop.
                if (!(folderBrowserDialog.ShowDialog() == CommonFileDialogResult.Ok))
                {
                    // User pressed cancel button
                    isValidDirSelected = true;
                }
                else
                {
                    // The message box result is discarded, so both OK and Cancel reopen the
                    // picker. A path that is neither a file nor a directory also reopens it,
                    // without a message.
                    if (File.Exists(folderBrowserDialog.FileName))
                    {
                        _ = C1MessageBox.Show(Properties.Resources.PleaseSelectADirectory,
                                                Properties.Resources.ErrorCaption,
                                                MessageBoxButton.OKCancel,
                                                MessageBoxImage.Error,
                                                MessageBoxResult.OK
                                                );
                    }
                    else if (Directory.Exists(folderBrowserDialog.FileName))
                    {
                        // The target directory is set before the request is sent, so
                        // SaveFileToDisk writes the replies into it.
                        DefaultDirToDumpLogs = folderBrowserDialog.FileName;
                        isValidDirSelected = true;
                        SendRequestLogsToStack();
                    }
                }
            }
            while (!isValidDirSelected);
        }

        /// <summary>
        /// The list is cleared first so that replies to this request build a new list. A failed
        /// send is only logged, and the user sees nothing.
        /// </summary>
        private void SendRequestLogsToStack()
        {
            var getLogCmd = new CGetLog();
            _logFileNames.Clear();

            if (!CommMgr.SendCommand(getLogCmd))
            {
                logger.Error("Failed to send GetLogRequest");
            }
        }

        private bool CanExecuteDownloadLogCommand()
        {
            return CommMgr.IsConnected();
        }

        public ICommand ViewLogCommand
        {
            get
            {
                _viewLogCommand ??= new RelayCommand(param => ExecuteViewLogCommand());

                return _viewLogCommand;
            }
        }

        /// <summary>
        /// Opens a new non-modal viewer on the default device log path. Unlike the monitor, it is
        /// not attached to LogFileChangedEvent, so it does not get newly downloaded files.
        /// </summary>
        private void ExecuteViewLogCommand()
        {
            _logViewDialog = new SyslogViewDLG(AdminUtils.GetDefaultDeviceLogPath())
            {
                Owner = Application.Current.MainWindow
            };
            _logViewDialog.Show();
        }

        public ICommand ClearLogCommand
        {
            get
            {
                _clearLogCommand ??= new RelayCommand(param => ExecuteClearLogCommand(), param => CanExecuteClearLogCommand());

                return _clearLogCommand;
            }
        }

        private void ExecuteClearLogCommand()
        {
        }

        private bool CanExecuteClearLogCommand()
        {
            return CommMgr.IsConnected();
        }

        public ICommand RetrieveCertsCommand
        {
            get
            {
                _retrieveCertsCommand ??= new RelayCommand(param => ExecuteRetrieveCertsCommand(), param => IsRetrieveCertsButtonEnabled());

                return _retrieveCertsCommand;
            }
        }

        private void ExecuteRetrieveCertsCommand()
        {
        }

        /// <summary>
        /// Returns true if either certificate checkbox is checked or any CA entry is checked.
        /// Returns false when nothing is checked or the CA list is empty.
        /// </summary>
        private bool IsRetrieveCertsButtonEnabled()
        {
            if (PublicCertCBIsChecked || PrivateCertCBIsChecked)
            {
                return true;
            }
            else
            {
                foreach (var certItem in CACertList)
                {
                    if (certItem.IsChecked)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public ICommand PushNewCertificatesCommand
        {
            get
            {
                _pushNewCertificatesCommand ??= new RelayCommand(param => ExecutePushNewCertsCommand());

                return _pushNewCertificatesCommand;
            }
        }

        /// <summary>
        /// Opens the push-certificates dialog modally, with its own view model using the same
        /// CommMgr.
        /// </summary>
        private void ExecutePushNewCertsCommand()
        {
            var dlg = new PushVoIPCertificatesDlg();
            var vm = new PushVoIPCertificatesDlgVM(CommMgr);
            dlg.DataContext = vm;
            dlg.Owner = Application.Current.MainWindow;
            _ = dlg.ShowDialog();
        }

        public ICommand SetTimeCommand
        {
            get
            {
                _setTimeCommand ??= new RelayCommand(param => ExecuteSetTimeCommand(), param => CanExecuteSetTimeCommand());

                return _setTimeCommand;
            }
        }

        /// <summary>
        /// Opens a modal time dialog. On OK it sends either the current PC time or the chosen date
        /// and time with seconds set to zero. For example, 14:37 on the chosen day is sent as
        /// 14:37:00. The result of SetStackTime is discarded.
        /// </summary>
        private void ExecuteSetTimeCommand()
        {
            var dlg = new TimeSettingsDlgTimeOnly(true)
            {
                Owner = Application.Current.MainWindow
            };
            _ = dlg.ShowDialog();

            if (dlg.DialogResult == true)
            {
                var st = DateTime.Now;
                if (!dlg.UsePCTime)
                {
                    st = new DateTime(dlg.SelectedDate.Year, dlg.SelectedDate.Month, dlg.SelectedDate.Day, dlg.SelectedTime.Hour, dlg.SelectedTime.Minute, 0);
                }

                _ = CommMgr.SetStackTime(st);
            }

            dlg.Close();
        }

        private bool CanExecuteSetTimeCommand()
        {
            return CommMgr.IsConnected();
        }

        public ICommand RebootCommand
        {
            get
            {
                _rebootCommand ??= new RelayCommand(param => ExecuteRebootCommand(), param => CanExecuteRebootCommand());

                return _rebootCommand;
            }
        }

        /// <summary>
        /// After a Yes confirmation it sends a CSystemReset with Name "*". The send result is
        /// discarded, and the app stays connected.
        /// </summary>
        private void ExecuteRebootCommand()
        {
            var dlgBoxText = string.Format(Properties.Resources.Message_Confirm, Properties.Resources.Reboot);
            if (C1MessageBox.Show(Properties.Resources.Warning, dlgBoxText, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                var resetCmd = new CSystemReset
                {
                    Name = "*"
                };
                _ = CommMgr.SendCommand(resetCmd);
            }
        }

        private bool CanExecuteRebootCommand()
        {
            return CommMgr.IsConnected();
        }

        public ICommand RestoreDefaultsCommand
        {
            get
            {
                _restoreDefaultsCommand ??= new RelayCommand(param => ExecuteRestoreDefaultsCommand(), param => CanExecuteRestoreDefaultsCommand());

                return _restoreDefaultsCommand;
            }
        }

        /// <summary>
        /// After a Yes confirmation it sends CSystemDefault. Whether or not the send succeeds, it
        /// then waits 10 s on the calling thread and disconnects, keeping preferences.
        /// </summary>
        private void ExecuteRestoreDefaultsCommand()
        {
            var diagBoxText = string.Format(Properties.Resources.Message_Confirm, Properties.Resources.RestoreDefaults);
            if (C1MessageBox.Show(diagBoxText, Properties.Resources.ConfirmRestoreFactDefsTitleBar, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                var sdCmd = new CSystemDefault();
                if (!(CommMgr.SendCommand(sdCmd)))
                {
                    _ = C1MessageBox.Show(Properties.Resources.Message_SystemDefault_Failure);
                }

                // give the device some time to reset itself to default first, failure to do this may cause hang in preferences reset request.
                Thread.Sleep(10000);
                // This runs after both a successful and a failed send.
                CommMgr.Disconnect(EDisconnectReason.PreservePreferences);
            }
        }

        private bool CanExecuteRestoreDefaultsCommand()
        {
            return CommMgr.IsConnected();
        }

        public ICommand SecureEraseCommand
        {
            get
            {
                _secureEraseCommandCommand ??= new RelayCommand(param => ExecuteSecureEraseCommand(), param => CanExecuteSecureEraseCommand());

                return _secureEraseCommandCommand;
            }
        }

        /// <summary>
        /// After a Yes confirmation it sends CFullEraseCmd. Only a failed send is reported, and the
        /// connection is left open.
        /// </summary>
        private void ExecuteSecureEraseCommand()
        {
            if (C1MessageBox.Show(Common.Properties.Resources.ConfirmSecureErase, Common.Properties.Resources.Confirm, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                var sdCmd = new CFullEraseCmd();
                if (!(CommMgr.SendCommand(sdCmd)))
                {
                    _ = C1MessageBox.Show(Common.Properties.Resources.Message_SecureErase_Failure);
                }
            }
        }

        private bool CanExecuteSecureEraseCommand()
        {
            return CommMgr.IsConnected();
        }

        public ICommand ShutdownCommand
        {
            get
            {
                _shutdownCommand ??= new RelayCommand(param => ExecuteShutdownCommand(), param => CanExecuteExecuteShutdownCommand());

                return _shutdownCommand;
            }
        }

        /// <summary>
        /// After a Yes confirmation it sends CSystemShutdown. On success it disconnects, and on
        /// failure it shows a message. The disconnect after the if/else runs in both cases.
        /// </summary>
        private void ExecuteShutdownCommand()
        {
            var diagBoxText = string.Format(Properties.Resources.Message_Confirm, Properties.Resources.Shutdown);
            if (C1MessageBox.Show(diagBoxText, Properties.Resources.Warning, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                var sdCmd = new CSystemShutdown();
                if (CommMgr.SendCommand(sdCmd))
                {
                    CommMgr.Disconnect(EDisconnectReason.PreservePreferences);
                }
                else
                {
                    _ = C1MessageBox.Show(Properties.Resources.Message_SystemShutdown_Failure);
                }

                CommMgr.Disconnect(EDisconnectReason.PreservePreferences);
            }
        }

        private bool CanExecuteExecuteShutdownCommand()
        {
            return CommMgr.IsConnected();
        }

        public ICommand PullSDFCommand
        {
            get
            {
                _pullSDFCommand ??= new RelayCommand(param => ExecutePullSDFCommand(), param => CanExecutePullSDFCommand());

                return _pullSDFCommand;
            }
        }

        /// <summary>
        /// The file-event handler is subscribed before the request so a file that arrives quickly
        /// is still caught. If the request fails, the handler is removed here. If it succeeds,
        /// HandleIncomingSDF removes it after the file arrives.
        /// </summary>
        private void ExecutePullSDFCommand()
        {
            ((ICommunicationManager)CommMgr).SubscribeIncomingFileEvent(HandleIncomingSDF, out _incomingFileSubscriptionID);
            var filename = string.Empty;
            if (!CommMgr.PullSDFRequest(ref filename, false))
            {
                _ = C1MessageBox.Show(Common.Properties.Resources.RetrieveSDFFailureMessage, Common.Properties.Resources.TitleBar_Error);
                CommMgr.UnSubscribeIncomingFileEvent(_incomingFileSubscriptionID);
            }
        }

        private bool CanExecutePullSDFCommand()
        {
            return CommMgr.IsConnected();
        }

        public ICommand MonitorLogCommand
        {
            get
            {
                _monitorLogCommand ??= new RelayCommand(param => ExecuteMonitorLogCommand());

                return _monitorLogCommand;
            }
        }

        /// <summary>
        /// First runs the whole download flow, including the modal picker and possibly a CGetLog
        /// request. Then it opens a viewer that gets each saved log list through
        /// LogFileChangedEvent and can ask for new logs through RequestRefreshLogFile.
        /// </summary>
        private void ExecuteMonitorLogCommand()
        {
            ExecuteDownloadLogCommand();

            _logViewDialog = new SyslogViewDLG(AdminUtils.GetDefaultDeviceLogPath());
            LogFileChangedEvent += _logViewDialog.ViewData.LogFileChangedEventDelegate;
            _logViewDialog.ViewData.RequestRefreshLogFile += ViewData_RequestRefreshLogFile;
            _logViewDialog.Owner = Application.Current.MainWindow;
            _logViewDialog.Show();
        }

        private void ViewData_RequestRefreshLogFile()
        {
            SendRequestLogsToStack();
        }

        public ICommand SaveAsLiveValuesCommand
        {
            get
            {
                _saveAsLiveValuesCommand ??= new RelayCommand(param => ExecuteSaveAsLiveValuesCommand(), param => CanExecuteSaveAsLiveValuesCommand());

                return _saveAsLiveValuesCommand;
            }
        }

        /// <summary>
        /// Passes applyCurrentValues as true. The returned success flag is not used here.
        /// </summary>
        private void ExecuteSaveAsLiveValuesCommand()
        {
            _ = SaveLiveProject(true);
        }

        private bool CanExecuteSaveAsLiveValuesCommand()
        {
            // Also needs a running-values kernel, since saving takes its values from the live
            // state.
            return CommMgr.IsConnected() && KernelMgr.RunningValuesWrapper is not null;
        }

        /// <summary>
        /// Updates SolutionName only when the running-values wrapper is a TNRunValuesKernelWrapper.
        /// Otherwise the name stays as it was.
        /// </summary>
        private void UpdateSolutionInfo()
        {
            if (KernelMgr.RunningValuesWrapper is not null)
            {
                if (KernelMgr.RunningValuesWrapper as TNRunValuesKernelWrapper is TNRunValuesKernelWrapper liveKernelWrapper)
                {
                    SolutionName = liveKernelWrapper.TheKernel.StackName;
                }
            }
        }

        /// <summary>
        /// This method will attempt to save the live project.
        /// </summary>
        /// <returns>True if the file was saved; false otherwise.</returns>
        private bool SaveLiveProject(bool applyCurrentValues)
        {
            // The default file name is ProjectName_L, then MMddyy, then time in the "Hmmss"
            // format, then ".PCCP2X". Because "H" has no leading zero, 15:05:09 gives "150509" but
            // 9:05:09 gives "90509". It returns false if the dialog is cancelled.
            var retVal = false;

            var dlg = new SaveFileDialog
            {
                InitialDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Utahsystem.ProjectPath),
                FileName = string.Format("{0}_L{1}.PCCP2X", KernelMgr.ActiveKernelWrapper.TheKernel.ProjectName, DateTime.Now.ToString("MMddyyHmmss")),
                Filter = CommonMethods.FileFilter(Utahsystem.EFileTypes.SolutionFile, true, false, false),
                FilterIndex = 1,
            };

            if (dlg.ShowDialog() == true)
            {
                // Presets are synced first so the saved file contains the current partition
                // presets.
                KernelMgr.SyncAllActivePartitionPresets();
                retVal = KernelMgr.SaveLiveProjectToFile(dlg.FileName, applyCurrentValues);
                // Only a successful save adds the path to the app's recent-files list and the
                // shell's recent list.
                if (retVal && !string.IsNullOrEmpty(dlg.FileName))
                {
                    MainWindowInterface.SelectAgent.FileMRU.InsertFilePath(dlg.FileName);
                    _ = ShellAddRecent.AddToList(dlg.FileName);
                }

                if (retVal)
                {
                    _ = C1MessageBox.Show(Common.Properties.Resources.FileSuccessfullySaved, Common.Properties.Resources.InfoInfo, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Both methods pass the call to the MarriageVM only when the screen has been created.
        /// </summary>
        public void EnterView()
        {
            (_marriageScreen?.DataContext as MarriageVM)?.EnterView();
        }

        public void ExitView()
        {
            (_marriageScreen?.DataContext as MarriageVM)?.ExitView();
        }

        /// <summary>
        /// This method handles any incoming log dump file from TNCommMgr.  It will convert the IRCommand into a CGetLog object
        /// and save the log into the selected log directory, using the log's file name with the time appended as a suffix.
        /// </summary>
        /// <param name="irobj"></param>
        private void IncomingCmdHandler(IRCommand irobj)
        {
            // Ignores any payload type other than GetLog, and any object that is not a CGetLog.
            if (irobj.PayloadType == Constants.EPayloadType.GetLog)
            {
                if (irobj as CGetLog is CGetLog getLogCmd)
                {
                    SaveFileToDisk(getLogCmd);
                }
            }
        }

        private void SaveFileToDisk(CGetLog getLogCmd)
        {
            // The name is BinaryFilename, then "_", then MMddyyyy, then a 12-hour "hhmmss" time,
            // then ".dlog", so 15:05:09 gives "030509". Path.GetFileName drops any directory part
            // that BinaryFilename carries.
            var fileName = $"{getLogCmd.BinaryFilename}_{DateTime.Now.ToString("MMddyyyy_hhmmss")}.dlog";
            if (getLogCmd.SuccessStatus)
            {
                var outputFilePath = Path.Combine(DefaultDirToDumpLogs, Path.GetFileName(fileName));
                // An existing file is deleted first because FileMode.CreateNew throws if the file
                // already exists.
                if (File.Exists(outputFilePath))
                {
                    File.Delete(outputFilePath);
                }

                // The path is added before the write, so it stays in the list even if the write
                // throws.
                _logFileNames.Add(outputFilePath);
                var outStream = new FileStream(outputFilePath, FileMode.CreateNew);

                try
                {
                    if (outStream is not null)
                    {
                        outStream.Write(getLogCmd.SystemLog, 0, getLogCmd.SystemLog.Length);
                        logger.Info("[ObbeTo][SaveFileToDisk] Wrote {0} to disk", outStream.Name);
                    }
                }
                finally
                {
                    outStream.Close();
                }

                // Sends the full list of logs saved for the current request, not just this file.
                if (LogFileChangedEvent != null)
                {
                    LogFileChangedEvent(_logFileNames);
                }
                else
                {
                    logger.Debug("[ObbeTo][SaveFileToDisk] LogFileChangedEvent was NULL.");
                }
            }
            else
            {
                // On failure no file is written and the list is unchanged. The intended file name
                // is added to the message.
                _ = C1MessageBox.Show(Properties.Resources.GetLogFileFailed + fileName);
            }
        }

        /// <summary>
        /// Resets both the time and the baseline, so the next timer tick adds only the time since
        /// this reply.
        /// </summary>
        private void IncomingDateTimeHandler(DateTime stackDateTime)
        {
            _stackDateTime = stackDateTime;
            _lastUpdatedDateTimeTicks = DateTime.Now.Ticks;
            DeviceTime = stackDateTime.ToString();
        }

        /// <summary>
        /// Runs synchronously on the UI thread, so the calling thread waits until the whole dialog
        /// and save finish. When pullToLoad is true nothing is saved, and only the unsubscribe
        /// runs.
        /// </summary>
        private void HandleIncomingSDF(IRCommand packetData, string fileName, bool pullToLoad, bool firmwareCompatible = true)
        {
            Application.Current.Dispatcher.Invoke(
                new Action(() =>
                {
                    if (!pullToLoad)
                    {
                        var sfd = new SaveFileDialog
                        {
                            InitialDirectory = Settings.Default.LastProjectPath
                        };

                        // The device's project name, when set, takes the place of the incoming
                        // file name.
                        if (!string.IsNullOrEmpty(CommMgr.StackProjectName))
                        {
                            fileName = CommMgr.StackProjectName;
                        }

                        var ext = Path.GetExtension(fileName);
                        var isObsolete = false;
                        // The comparison is exact and case-sensitive. Only ".PCCP2" marks the file
                        // as obsolete, which makes the save filter include the obsolete file type.
                        if (ext == ".PCCP2")
                        {
                            isObsolete = true;
                        }

                        sfd.FileName = Path.GetFileNameWithoutExtension(fileName);
                        sfd.Filter = CommonMethods.FileFilter(Utahsystem.EFileTypes.SolutionFile, true, isObsolete, false);
                        sfd.FilterIndex = 1;
                        if (sfd.ShowDialog() == true)
                        {
                            // Queued rather than invoked, so the busy state is set after the
                            // current dispatcher work finishes.
                            _ = Application.Current.Dispatcher.BeginInvoke(
                                new Action(() =>
                                {
                                    UIServices.SetBusyState();
                                }),
                                    System.Windows.Threading.DispatcherPriority.Normal, null);
                            // The packet is cast to CGetSystemFileCmd, which throws if it is
                            // another command type. A stream is opened only on success, and
                            // FileMode.Create overwrites an existing file.
                            var fs = ((CGetSystemFileCmd)packetData).SuccessStatus ? new FileStream(sfd.FileName, FileMode.Create) : null;
                            if (fs is not null)
                            {
                                try
                                {
                                    var sf = (CGetSystemFileCmd)packetData;
                                    if (sf.SuccessStatus)
                                    {
                                        _ = C1Packet.PacketToByteArray(packetData.GetPacketData());
                                        fs.Write(sf.SystemFile, 0, sf.SystemFile.Length);
                                        Settings.Default.LastProjectPath = Path.GetDirectoryName(sfd.FileName);

                                        if (!string.IsNullOrEmpty(sfd.FileName))
                                        {
                                            MainWindowInterface.SelectAgent.FileMRU.InsertFilePath(sfd.FileName);
                                            _ = ShellAddRecent.AddToList(sfd.FileName);
                                        }

                                        _ = C1MessageBox.Show(Common.Properties.Resources.FileSuccessfullySaved, Common.Properties.Resources.InfoInfo, MessageBoxButton.OK, MessageBoxImage.Information);
                                    }
                                }
                                catch (IOException ex)
                                {
                                    _ = C1MessageBox.Show(Common.Properties.Resources.FileWriteError + ex.Message, Common.Properties.Resources.TitleBar_Error);
                                }
                                finally
                                {
                                    fs.Close();
                                }
                            }
                            else
                            {
                                _ = C1MessageBox.Show(Common.Properties.Resources.RetrieveSDFFailureMessage, Common.Properties.Resources.TitleBar_Error);
                            }
                        }
                    }

                    // Reached after a cancelled dialog, a failed status, a completed save or a
                    // caught IO error. It ends the subscription made in ExecutePullSDFCommand.
                    CommMgr.UnSubscribeIncomingFileEvent(_incomingFileSubscriptionID);
                }),
                    System.Windows.Threading.DispatcherPriority.Normal, null);
        }

        /// <summary>
        /// The flag is ignored. Any live-values load refreshes SolutionName.
        /// </summary>
        private void LiveValuesLoadedHandler(bool hasLiveValuesFiles)
        {
            // if downloading live values updated to get device name or other new active parameters
            UpdateSolutionInfo();
        }

        /// <summary>
        /// The screen and its MarriageVM are built once, sharing this view model's main window,
        /// kernel and communication manager.
        /// </summary>
        public MarriageUC MarriageScreen
        {
            get
            {
                if (_marriageScreen is null)
                {
                    _marriageScreen = new MarriageUC();
                    var marriageVM = new MarriageVM(MainWindowInterface, KernelMgr, CommMgr, false);
                    _marriageScreen.DataContext = marriageVM;
                }

                return _marriageScreen;
            }
        }

        public KernelMgr KernelMgr { get; set; }

        public TNCommunicationManager CommMgr { get; set; }

        public string DefaultDirToDumpLogs { get; set; }

        public IMainVM MainWindowInterface { get; set; }

        /// <summary>
        /// One CA certificate checkbox entry. IsChecked raises PropertyChanged so bound checkboxes
        /// update, and the constructor sets it to false.
        /// </summary>
        public class CACertItem : INotifyPropertyChanged
        {
            public string Name { get; set; }

            private bool _isChecked;
            public bool IsChecked
            {
                get => _isChecked;
                set
                {
                    _isChecked = value;
                    RaisePropertyChanged("IsChecked");
                }
            }

            public CACertItem(string name)
            {
                Name = name;
                IsChecked = false;
            }

            #region Notify Property Changed Interface
            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(string name)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }
            #endregion
        }
    }
}
