/*
 * Implements the administration screen's view model, which turns user commands into packets for a
 * connected device through the communication manager and reacts to the device's replies. The
 * constructor subscribes to several streams: setting, event-log and firmware-update commands,
 * stack date-time, live-values files, progress and session-info changes. Dispose removes most of
 * those subscriptions again. Outgoing work goes through SendCommandToStack or the manager's own
 * helpers. Replies return asynchronously through IncomingCmdHandler, IncomingDateTimeHandler and
 * HandleIncomingSDF, so some state is set by a command and read later by a handler: the log
 * folder, the incoming-file subscription ID and the stack time that a one-second timer advances
 * between updates. Redundancy flags are combined into CanChangeRedundancy, which gates the
 * redundancy toggle.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Avalon.Windows.Dialogs;
using ConsolePreferences.Properties;
using Common;
using Common.Devices;
using Common.Dialogs;
using Common.Helpers;
using GRAdmin.View;
using GRCommMgr;
using GRCommMgr.Helpers;
using GRKernelManager;
using GRModelWrappers;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Model;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using Serializer = Model.Serializer;
using Slf;

using ViewModelSupport;

namespace GRAdmin.ViewModel
{
    public class AdminVM : ViewModelBase
    {
        #region constructor


        /// <summary>
        /// Needs a live communication manager and kernel manager; nothing here checks them for
        /// null. The three command subscriptions share one handler, which tells replies apart by
        /// payload type, and each returned ID is kept so Dispose can unsubscribe it.
        /// </summary>
        public AdminVM(Common.Interfaces.IMainVM mainWindowInterface, KernelMgr kernelMgr, GRCommunicationManager commMgr)
        {
            _mainWindowInterface = mainWindowInterface;
            _kernelMgr = kernelMgr;
            _commMgr = commMgr;
            _dev = new CGreenRiver();

            _commMgr.SubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.Setting, IncomingCmdHandler, out _subscriptionID);
            _commMgr.SubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.EventLog, IncomingCmdHandler, out _eventLogSubscriptionID);
            _commMgr.SubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.FirmwareUpdate, IncomingCmdHandler, out _firmwareSubscriptionID);
            _commMgr.SubscribeToStackDateTime(IncomingDateTimeHandler, out _dateTimeSubID);
            // Any load of live-values files makes the solution name be re-read from the
            // running-values kernel.
            _commMgr.LiveValuesFilesReceivedEvt += new GRCommunicationManager.LiveValuesFilesReceivedDelegate(LiveValuesLoadedHandler);

            _commMgr.ReportProgress += Instance_ReportProgress;

            _commMgr.SessionInfoPropertyChanged += Instance_SessionInfoPropertyChanged;

            // Only requests the device time; the value arrives later through
            // IncomingDateTimeHandler, which was subscribed just above, so the reply already has a
            // handler to reach.
            _commMgr.GetStackTime();
            UpdateSolutionInfo();
            // Calls the session handler directly so _sessionInfo and RedundancyActive are filled
            // from the current session before any change event arrives; several getters below
            // dereference _sessionInfo.
            Instance_SessionInfoPropertyChanged(_commMgr.SessionInfo, new PropertyChangedEventArgs(""));

            // Starting value only; ExecuteDownloadLogCommand replaces it with the folder the user
            // picks.
            _defaultDirToDumpLogs = Path.Combine(GetDefaultDirectoryPath(), "Logs");


            _myDispatcherTimer = new DispatcherTimer();
            // 1000 milliseconds, so the displayed device clock is refreshed once a second.
            _myDispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 1000);
            _myDispatcherTimer.Tick += myDispatcherTimer_Tick;
            _myDispatcherTimer.Start();
            // Baseline for the first tick's elapsed-time calculation.
            _lastUpdatedDateTimeTicks = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Keeps the displayed device time running without asking the device again: each tick adds
        /// the real local time elapsed since the last update. If the last update was at local
        /// 10:00:00.000 and this tick fires at 10:00:01.020, the stack time advances by 1.02
        /// seconds.
        /// </summary>
        void myDispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Until the first stack time arrives, _stackDateTime still holds DateTime's default
            // value, so the count starts from there.
            _stackDateTime = _stackDateTime.AddTicks(DateTime.Now.Ticks - _lastUpdatedDateTimeTicks);
            _lastUpdatedDateTimeTicks = DateTime.Now.Ticks;
            DeviceTime = _stackDateTime.ToString();

        }

        /// <summary>
        /// Progress reports from the communication manager are only written to the debug log; no
        /// bound property changes.
        /// </summary>
        void Instance_ReportProgress(uint progress)
        {
            LoggerService.GetLogger().Debug("Progress {0}", progress);

        }

        /// <summary>
        /// Stops the clock timer and removes the command, date-time, live-values and session-info
        /// subscriptions made in the constructor, using the stored subscription IDs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _myDispatcherTimer.Stop();
            _commMgr.UnsubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.FirmwareUpdate, _firmwareSubscriptionID);
            _commMgr.UnsubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.EventLog, _eventLogSubscriptionID);
            _commMgr.UnsubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.Setting, _subscriptionID);
            _commMgr.UnsubscribeStackDateTime(_dateTimeSubID);
            _commMgr.LiveValuesFilesReceivedEvt -= LiveValuesLoadedHandler;
            _commMgr.SessionInfoPropertyChanged -= Instance_SessionInfoPropertyChanged;
        }
        #endregion

        #region data

        ILogger logger = LoggerService.GetLogger();
        private KernelMgr _kernelMgr;
        /// <summary>
        /// Replaced on every session-info change and can be null if the event sender is not a
        /// GRSessionInfo.
        /// </summary>
        private GRSessionInfo _sessionInfo;
        private uint _subscriptionID;
        private uint _eventLogSubscriptionID;
        private uint _firmwareSubscriptionID;
        private uint _dateTimeSubID;
        /// <summary>
        /// Created once in the constructor; its GRDevice.LocationID addresses the redundancy get
        /// and set messages and filters incoming SetValue replies.
        /// </summary>
        private CGreenRiver _dev;
        private string _solutionName = string.Empty;
        /// <summary>
        /// Folder that incoming log replies are written into; it is cleared and then set again
        /// whenever the user starts a log download.
        /// </summary>
        private string _defaultDirToDumpLogs;
        private Common.Interfaces.IMainVM _mainWindowInterface;
        /// <summary>
        /// Set when a pull request starts and used by HandleIncomingSDF or the failure path to
        /// unsubscribe from incoming files.
        /// </summary>
        private uint _incomingFileSubscriptionID;
        /// <summary>
        /// Last known device time, advanced locally by the timer between device updates.
        /// </summary>
        private DateTime _stackDateTime;
        /// <summary>
        /// Local DateTime.Now ticks at the moment _stackDateTime was last set or advanced.
        /// </summary>
        private long _lastUpdatedDateTimeTicks;
        private DispatcherTimer _myDispatcherTimer;
        private string _deviceTime = string.Empty;
        private GRCommunicationManager _commMgr;
        private bool _redundancyActive;
        private bool _redundantDevicesAreFactoryDefaulted;
        private bool _identicalDevices;
        private bool _userIsCertainRedundancy;
        private bool _devicesLinkedCorrectly;
        private bool _redundanDevicesInFailOver;
        private bool _devicesInRedundancy;

        #endregion

        #region Public Properties
        public string SolutionName
        {
            get { return _solutionName; }
            set
            {
                _solutionName = value;
                RaisePropertyChanged("SolutionName");
            }
        }
        /// <summary>
        /// Keeps only the text before the first space, for example "1.2.3 build 45" gives "1.2.3";
        /// this reads _sessionInfo without a null check.
        /// </summary>
        public string FirmwareVersion { get { return ExtractVersionNumber(_sessionInfo.FirmwareVersion); } }

        public string DeviceTime { get { return _deviceTime; } set { _deviceTime = value; RaisePropertyChanged("DeviceTime"); } }

        /// <summary>
        /// Computed from the session, not stored: true only when a session exists with DeviceID 0
        /// and RDeviceID 1.
        /// </summary>
        public bool DeviceIdsSetCorrectly { get { return _sessionInfo != null && _sessionInfo.DeviceID == 0 && _sessionInfo.RDeviceID == 1; } }
        public bool RedundancyActive
        {
            get { return _redundancyActive; }
            set
            {
                _redundancyActive = value;
                RaisePropertyChanged("RedundancyActive");
            }
        }

        /// <summary>
        /// The setter also notifies CanChangeRedundancy so bound controls re-query whether
        /// redundancy can be changed.
        /// </summary>
        public bool RedudantDevicesAreFactoryDefaulted
        {
            get { return _redundantDevicesAreFactoryDefaulted; }
            set
            {
                _redundantDevicesAreFactoryDefaulted = value;

                RaisePropertyChanged("RedundantDevicesAreFactoryDefaulted");
                RaisePropertyChanged("CanChangeRedundancy");
            }
        }

        public bool IdenticalDevices
        {
            get
            {
                // Compares the device type, family device type and expansion card type of the
                // device with those of its redundant partner; all three must match.
                return (_sessionInfo.RDeviceType == _sessionInfo.DeviceType
                        && _sessionInfo.RFamilyDeviceType == _sessionInfo.FamilyDeviceType
                        && _sessionInfo.ExpansionCardType == _sessionInfo.RExpansionCardType);
            }
            private set
            {
                _identicalDevices = value;
                RaisePropertyChanged("IdenticalDevices");
                RaisePropertyChanged("DeviceIdsSetCorrectly");
                RaisePropertyChanged("CanChangeRedundancy");
            }
        }

        public bool UserIsCertainRedundancy
        {
            get
            {
                // While redundancy is already active this condition always passes, so it never
                // blocks CanChangeRedundancy when turning redundancy off.
                if (RedundancyActive)
                {
                    return true;
                }
                return _userIsCertainRedundancy;
            }
            set
            {
                _userIsCertainRedundancy = value;
                RaisePropertyChanged("UserIsCertainRedundancy");
                RaisePropertyChanged("CanChangeRedundancy");
            }
        }

        public bool DevicesLinkedCorrectly
        {
            get
            {
                // Like UserIsCertainRedundancy, active redundancy forces this to true regardless
                // of the stored flag.
                if (RedundancyActive)
                {
                    return true;
                }
                return _devicesLinkedCorrectly;
            }
            set
            {
                _devicesLinkedCorrectly = value;
                RaisePropertyChanged("DevicesLinkedCorrectly");
                RaisePropertyChanged("CanChangeRedundancy");
            }
        }

        public bool RedundantDevicesInFailOver
        {
            get { return _redundanDevicesInFailOver; }
            set
            {
                _redundanDevicesInFailOver = value;
                RaisePropertyChanged("RedundantDevicesInFailOver");
                RaisePropertyChanged("CanChangeRedundancy");
            }
        }

        /// <summary>
        /// Assigning this property triggers a toggle, whatever value is assigned.
        /// </summary>
        public bool DevicesInRedundancy
        {
            get { return _devicesInRedundancy; }
            set
            {
                _devicesInRedundancy = value;
                // ToggleRedundancy sends the opposite of the session's current IsRedundantActive,
                // not the value just assigned, and only when CanChangeRedundancy holds.
                ToggleRedundancy();
                RaisePropertyChanged("DevicesInRedundancy");
                RaisePropertyChanged("CanChangeRedundancy");
            }
        }


        public bool CanChangeRedundancy
        {
            get
            {
                // All six conditions must hold. With a redundant partner, an open connection,
                // DeviceID 0 and RDeviceID 1, but the user's confirmation flag false and
                // redundancy inactive, the result is false.
                if (_sessionInfo != null
                    && _sessionInfo.HasRedundant
                    && _commMgr.IsConnected()
                    && DevicesLinkedCorrectly
                    && UserIsCertainRedundancy
                    && DeviceIdsSetCorrectly)
                {
                    return true;
                }
                return false;
            }
        }

        #region PushSDF
        private ICommand _pushSDFCommand;
        public ICommand PushSDFCommand
        {
            get
            {
                // Created on first access and reused; RelayCommand asks the can-execute delegate,
                // so the button is enabled only while connected.
                if (_pushSDFCommand == null)
                {
                    _pushSDFCommand = new RelayCommand(param => ExecutePushSDFCommand(param),
                                                       param => CanExecutePushSDFCommand(param));
                }
                return _pushSDFCommand;
            }
        }
        /// <summary>
        /// Reads the chosen system file fully into memory, checks it against the application
        /// version and the connected device, and then pushes it. Nothing happens if the user
        /// cancels the open dialog.
        /// </summary>
        private void ExecutePushSDFCommand(object e)
        {
            byte[] sdf = null;
            string fileName = "";
            FileHandler fileHandler = new FileHandler();

            // Show Open Dialog
            if (fileHandler.OpenSDFileDialog(ref fileName))
            {
                // Set Cursor State to Busy
                UIServices.SetBusyState();

                // Read Selected File
                fileHandler.ReadSDF(fileName, ref sdf);

                // Item1 is the file's major version and Item3 and Item4 are compared with the
                // device type and expansion card type below.
                var fileVersion = new Serializer().GetPCCMFileVersionAndCardTypeInfo(Utahsystem.EUtahConsoleApp.GreenRiver, _mainWindowInterface.MajorVersion, sdf, 1u);
                // The file's major version must equal the application's. With an application major
                // version of 5, a file of version 4 or an unreadable file is rejected as old, a
                // file of version 6 is rejected as newer, and only 5 continues.
                if ((fileVersion == null) || (fileVersion.Item1 < _mainWindowInterface.MajorVersion))
                {
                    C1MessageBox.Show(Properties.Resources.PushFileIsOldVersion, Properties.Resources.TitleBar_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                if (fileVersion.Item1 > _mainWindowInterface.MajorVersion)
                {
                    C1MessageBox.Show(Properties.Resources.PushFileIsNewerVersion, Properties.Resources.TitleBar_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // A device or card type mismatch only shows an informational message and does not
                // return, so the push still goes ahead.
                if ((fileVersion.Item3 != _commMgr.SessionInfo.DeviceType) || (fileVersion.Item4 != _commMgr.SessionInfo.ExpansionCardType))
                {
                    C1MessageBox.Show(Properties.Resources.NonmatchingDeviceTypeMessage,
                                      Properties.Resources.NonmatchingDeviceTypeDlgTitle,
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Information);
                }

                // The running-values wrapper is deactivated before the push begins.
                _kernelMgr.DeactivateRunningValuesWrapper();

                // Perform Operation
                if (!_commMgr.PushSDF(sdf, Path.GetFileName(fileName)))
                    C1MessageBox.Show(String.Format(Properties.Resources.PushFileFailed, Path.GetFileName(fileName)));
            }
        }
        private bool CanExecutePushSDFCommand(object e)
        {
            return _commMgr.IsConnected();
        }
        #endregion // PushSDF

        #region ReloadSDF
        ICommand _reloadSDFCommand;
        public ICommand ReloadSDFCommand
        {
            get
            {
                if (_reloadSDFCommand == null)
                {
                    _reloadSDFCommand = new RelayCommand(param => ExecuteReloadSDFCommand(param),
                                                         param => CanExecuteReloadSDFCommand(param));
                }
                return _reloadSDFCommand;
            }
        }
        private void ExecuteReloadSDFCommand(object e)
        {
            // Asks the device to activate its configuration; the result is not checked here.
            _commMgr.ActivateConfig();
        }
        private bool CanExecuteReloadSDFCommand(object e)
        {
            return _commMgr.IsConnected();
        }
        #endregion // ReloadSDF

        #region DownloadLog
        ICommand _downloadLogCommand;
        public ICommand DownloadLogCommand
        {
            get
            {
                if (_downloadLogCommand == null)
                {
                    _downloadLogCommand = new RelayCommand(param => ExecuteDownloadLogCommand(param),
                                                         param => CanExecuteDownloadLogCommand(param));
                }
                return _downloadLogCommand;
            }
        }
        /// <summary>
        /// Asks the user for a destination folder, then requests the device log; the log data
        /// arrives later in the GetLog branch of IncomingCmdHandler and is written into
        /// _defaultDirToDumpLogs.
        /// </summary>
        private void ExecuteDownloadLogCommand(object e)
        {
            var dir = Path.Combine(GetDefaultDirectoryPath(), "Logs");

            var fb = new FolderBrowserDialog();
            fb.RootType = RootType.Path;

            fb.RootPath = dir;
            fb.Title = Properties.Resources.SelectLogSaveLocation;

            // Clear the members
            _defaultDirToDumpLogs = string.Empty;

            bool bPathWasSelected = false;
            // The dialog reopens until the user either cancels or picks an existing directory.
            do
            {
                var dlgRes = fb.ShowDialog();
                if (dlgRes == true)
                {
                    // A file path shows an error and loops back to the dialog; the message box
                    // result is not read, so OK and Cancel both reopen the dialog.
                    if (File.Exists(fb.SelectedPath))
                    {
                        C1MessageBox.Show(Properties.Resources.PleaseSelectADirectory, Properties.Resources.ErrorCaption, MessageBoxButton.OKCancel, MessageBoxImage.Error, MessageBoxResult.OK);
                    }
                    else if (Directory.Exists(fb.SelectedPath))
                    {
                        _defaultDirToDumpLogs = fb.SelectedPath;
                        bPathWasSelected = true;

                        CGetLog cmd = new CGetLog();
                        // A failed send is only logged, and the loop still ends because a folder
                        // was chosen.
                        if (!_commMgr.SendCommandToStack(cmd.GetPacketData()))
                        {
                            logger.Error("Failed to send GetLogRequest");
                        }
                    }     
                }
                else
                    bPathWasSelected = true;
            } while (!bPathWasSelected);
        }
        private bool CanExecuteDownloadLogCommand(object e)
        {
            return _commMgr.IsConnected();
        }
        #endregion

        #region ClearLog
        ICommand _clearLogCommand;
        public ICommand ClearLogCommand
        {
            get
            {
                if (_clearLogCommand == null)
                {
                    _clearLogCommand = new RelayCommand(param => ExecuteClearLogCommand(param),
                                                         param => CanExecuteClearLogCommand(param));
                }
                return _clearLogCommand;
            }
        }
        private void ExecuteClearLogCommand(object e)
        {
        }
        private bool CanExecuteClearLogCommand(object e)
        {
            return _commMgr.IsConnected();
        }
        #endregion
        #region UpdateFirmware
        ICommand _updateFirmwareCommand;
        public ICommand UpdateFirmwareCommand
        {
            get
            {
                if (_updateFirmwareCommand == null)
                {
                    _updateFirmwareCommand = new RelayCommand(param => ExecuteUpdateFirmwareCommand(param),
                                                         param => CanExecuteUpdateFirmwareCommand(param));
                }
                return _updateFirmwareCommand;
            }
        }

        private string GetDefaultDirectoryPath()
        {
            // Root for the default Logs and Firmware folders, under the current user's Personal
            // (Documents) folder.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"LorneDex\Utah");
        }
        /// <summary>
        /// Reads the chosen firmware file completely into a firmware-update packet and sends it;
        /// the device's answer is handled in the FirmwareUpdate branch of IncomingCmdHandler, which
        /// may then offer a reboot.
        /// </summary>
        private void ExecuteUpdateFirmwareCommand(object e)
        {
            string fileName = string.Empty;

            // Open Dlg and allows the user to select a firmware file
            if (OpenFirmwareFileDialog(ref fileName))
            {
                CFirmwareUpdate st = new CFirmwareUpdate();
                st.Name = Path.GetFileName(fileName);
                BinaryReader br = new BinaryReader(File.Open(fileName, FileMode.Open));
                FileInfo fi = new FileInfo(fileName);
                // The length is taken from the file system and also sets how many bytes are read
                // into the packet.
                st.FirmwareLength = (uint)fi.Length;
                st.Firmware = br.ReadBytes((int)fi.Length);
                br.Close();

                //send message to main dlg that the firmware update will not be active
                _mainWindowInterface.NotifyUserInitiatedDisconnect();
                
                _commMgr.SendCommandToStack(st.GetPacketData());
            }
        }

        private bool CanExecuteUpdateFirmwareCommand(object e)
        {
            return _commMgr.IsConnected();
        }
        #endregion  // UpdateFirmware          

        #region SetTime
        ICommand _setTimeCommand;
        public ICommand SetTimeCommand
        {
            get
            {
                if (_setTimeCommand == null)
                {
                    _setTimeCommand = new RelayCommand(param => ExecuteSetTimeCommand(param),
                                                         param => CanExecuteSetTimeCommand(param));
                }
                return _setTimeCommand;
            }
        }
        /// <summary>
        /// Lets the user choose either the PC clock or a specific date and time, then sends it to
        /// the device; cancelling the dialog sends nothing.
        /// </summary>
        private void ExecuteSetTimeCommand(object e)
        {
            // User has the current datetime from the device.  
            var tsDlg = new TimeSettingsDlgTimeOnly(true) { Owner = Application.Current.MainWindow };
            tsDlg.ShowDialog();
            if (tsDlg.DialogResult == true)
            {
                // With UsePCTime the value is the PC time at the moment the dialog was confirmed.
                var selectedDateTime = DateTime.Now;
                if (!tsDlg.UsePCTime)
                    selectedDateTime = new DateTime(tsDlg.SelectedDate.Year, tsDlg.SelectedDate.Month, tsDlg.SelectedDate.Day, tsDlg.SelectedTime.Hour, tsDlg.SelectedTime.Minute, 0);

                _commMgr.SetStackTime(selectedDateTime);
            }
            tsDlg.Close();
        }
        private bool CanExecuteSetTimeCommand(object e)
        {
            return _commMgr.IsConnected();
        }
        #endregion  // SetTime          

        #region Reboot
        ICommand _rebootCommand;
        public ICommand RebootCommand
        {
            get
            {
                if (_rebootCommand == null)
                {
                    _rebootCommand = new RelayCommand(param => ExecuteRebootCommand(param),
                                                         param => CanExecuteRebootCommand(param));
                }
                return _rebootCommand;
            }
        }

        /// <summary>
        /// After a Yes confirmation, sends a system reset to the device ID found in the active
        /// kernel. The connection is closed only if the send succeeds; on failure a message names
        /// the ID and the connection stays open.
        /// </summary>
        private void ExecuteRebootCommand(object e)
        {
            string warnMsg = string.Format(Properties.Resources.Message_Confirm, Properties.Resources.Reboot);
            if (C1MessageBox.Show(warnMsg, Properties.Resources.Warning, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                CSystemReset cmdMsg = new CSystemReset();
                // GetGRDeviceID returns 0 unless exactly one matching device exists in the active
                // kernel.
                cmdMsg.ID = GetGRDeviceID();

                //send message to main dlg that the restart will not be active
                _mainWindowInterface.NotifyUserInitiatedDisconnect();

                if (_commMgr.SendCommandToStack(cmdMsg.GetPacketData()))
                {
                    _commMgr.Disconnect(true);
                }
                else
                {
                    string msg = string.Format(Properties.Resources.Message_Reboot_Failure, GetGRDeviceID());
                    C1MessageBox.Show(msg);
                }
            }
        }
        private bool CanExecuteRebootCommand(object e)
        {
            return _commMgr.IsConnected();
        }
        #endregion // Reboot

        #region RestoreDefaults
        ICommand _restoreDefaultsCommand;
        public ICommand RestoreDefaultsCommand
        {
            get
            {
                if (_restoreDefaultsCommand == null)
                {
                    _restoreDefaultsCommand = new RelayCommand(param => ExecuteRestoreDefaultsCommand(param),
                                                         param => CanExecuteRestoreDefaultsCommand(param));
                }
                return _restoreDefaultsCommand;
            }
        }

        /// <summary>
        /// After a Yes confirmation, sends a restore-defaults command. Unlike reboot, it
        /// disconnects whether or not the send succeeded, showing a message first on failure.
        /// </summary>
        private void ExecuteRestoreDefaultsCommand(object e)
        {
            var msg = string.Format(Properties.Resources.Message_Confirm, Properties.Resources.RestoreDefaults);
            if (C1MessageBox.Show(msg, Properties.Resources.ConfirmRestoreFactDefsTitleBar, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                //send message to main dlg that the restore defaults will not be active
                _mainWindowInterface.NotifyUserInitiatedDisconnect();

                CSystemDefault cmdMsg = new CSystemDefault();
                cmdMsg.ID = GetGRDeviceID();

                if (!_commMgr.SendCommandToStack(cmdMsg.GetPacketData()))
                {
                    string displayMsg = string.Format(Properties.Resources.Message_SystemDefault_Failure, GetGRDeviceID());
                    C1MessageBox.Show(displayMsg);
                }
                _commMgr.Disconnect(true);
            }
        }
        private bool CanExecuteRestoreDefaultsCommand(object e)
        {
            return _commMgr.IsConnected();
        }
        #endregion // Restore Defaults

        #region Shutdown
        ICommand _shutdownCommand;
        public ICommand ShutdownCommand
        {
            get
            {
                if (_shutdownCommand == null)
                {
                    _shutdownCommand = new RelayCommand(param => ExecuteShutdownCommand(param),
                                                         param => CanExecuteExecuteShutdownCommand(param));
                }
                return _shutdownCommand;
            }
        }
        /// <summary>
        /// After a Yes confirmation, sends a shutdown command to the device ID from the active
        /// kernel; a failed send shows a message naming that ID, and Disconnect(true) runs after
        /// either outcome.
        /// </summary>
        private void ExecuteShutdownCommand(object e)
        {
            string warnMsg = string.Format(Properties.Resources.Message_Confirm, Properties.Resources.Shutdown);

            if (C1MessageBox.Show(warnMsg, Properties.Resources.Warning, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                _mainWindowInterface.NotifyUserInitiatedDisconnect();

                CSystemShutdown cmdMsg = new CSystemShutdown();
                cmdMsg.ID = GetGRDeviceID();

                if (_commMgr.SendCommandToStack(cmdMsg.GetPacketData()))
                {
                    _commMgr.Disconnect(true);
                }
                else
                {
                    string msg = string.Format(Properties.Resources.Message_SystemShutdown_Failure, GetGRDeviceID());
                    C1MessageBox.Show(msg);
                }

                _commMgr.Disconnect(true);
            }
        }
        private bool CanExecuteExecuteShutdownCommand(object e)
        {
            return _commMgr.IsConnected();
        }
        #endregion  // Shutdown

        #region PullSDF
        ICommand _pullSDFCommand;
        public ICommand PullSDFCommand
        {
            get
            {
                if (_pullSDFCommand == null)
                {
                    _pullSDFCommand = new RelayCommand(param => ExecutePullSDFCommand(param),
                                                       param => CanExecutePullSDFCommand(param));
                }
                return _pullSDFCommand;
            }
        }

        /// <summary>
        /// Starts an asynchronous pull of the device's system file; the file arrives later in
        /// HandleIncomingSDF, which saves it and ends the subscription.
        /// </summary>
        private void ExecutePullSDFCommand(object e)
        {
            // Subscribes before sending the request so the incoming file has a handler as soon as
            // the request goes out.
            _commMgr.SubscribeIncomingFileEvent(HandleIncomingSDF, out _incomingFileSubscriptionID);

            string sdfFileName = string.Empty;
            // Send Command
            if (!_commMgr.PullSDFRequest(ref sdfFileName, false))
            {
                C1MessageBox.Show(Properties.Resources.RetrieveSDFFailureMessage, Properties.Resources.TitleBar_Error);
                // On a failed request no file will arrive, so the subscription is removed here
                // instead of in HandleIncomingSDF.
                _commMgr.UnSubscribeIncomingFileEvent(_incomingFileSubscriptionID);
                return;
            }
        }

        private bool CanExecutePullSDFCommand(object e)
        {
            return _commMgr.IsConnected();
        }

        #endregion // PullSDF
        #endregion // Commands

        #region Redundancy Toggle

        /// <summary>
        /// Sends a Boolean SetValue for the redundancy property at this device's location, carrying
        /// the inverse of the session's IsRedundantActive. The device's reply comes back through
        /// the SetValue branch of IncomingCmdHandler, which updates RedundancyActive.
        /// </summary>
        public void ToggleRedundancy()
        {
            var msg = new CSetValue();
            // Convert.ToByte on a bool gives 1 or 0, so an active session sends 0 and an inactive
            // one sends 1; this reads _sessionInfo before any connection check.
            var val = Convert.ToByte(!_sessionInfo.IsRedundantActive);

            if (_commMgr.IsConnected() && CanChangeRedundancy)
            {
                // Build Cmd Msg Header
                msg.LocationID = _dev.GRDevice.LocationID;
                msg.PropertyID = CGRDevice.Redundant_PropertyID;
                // The payload is a single byte, so the array length is 1.
                msg.ValueArrayLength = 1;
                msg.PropertyTypeID = (byte)Constants.EDataType.Boolean;

                // Build ValueArray (Include the Length)
                msg.ValueArray = new byte[1];
                msg.ValueArray[0] = val;

                _commMgr.SendCommandToStack(msg.GetPacketData());
            }
        }
        #endregion // RedundancyToggle

        #region Private Methods
        /// <summary>
        /// Reads the stack name from the running-values kernel; if no wrapper is running or it is
        /// another wrapper type, SolutionName keeps its previous value.
        /// </summary>
        private void UpdateSolutionInfo()
        {
            if (_kernelMgr.RunningValuesWrapper != null)
            {
                var runningValWrapper = _kernelMgr.RunningValuesWrapper as GRRunValuesKernelWrapper;
                if (runningValWrapper != null)
                {
                    SolutionName = runningValWrapper.TheKernel.StackName;
                }
            }
        }
        /// <summary>
        /// Prompts the user with an open file dialog and allows the selection of
        /// a firmware file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>true when the user selects a file and clicks open</returns>
        public bool OpenFirmwareFileDialog(ref string fileName)
        {
            //Open FileDialog
            var dlg = new OpenFileDialog();
            dlg.Title = Properties.Resources.LocateFirmware;
            dlg.FileName = string.Empty;
            dlg.DefaultExt = Properties.Resources.FirmwareExt;
            dlg.Filter = Properties.Resources.FileFilter;
            // Starts in the Firmware subfolder of the default directory.
            dlg.InitialDirectory = Path.Combine(GetDefaultDirectoryPath(), "Firmware");

            var result = dlg.ShowDialog();
            if (result == true)
            {
                // fileName is set even if the version dialog that follows is declined, but the
                // false return then stops the update.
                fileName = dlg.FileName;
                return OpenFirmwareVersionDialog(fileName);
            }
            return false;
        }

        /// <summary>
        /// Reads version information from the chosen archive and asks the user to confirm; returns
        /// true only on Yes, or on OK when the versions cannot be read.
        /// </summary>
        private bool OpenFirmwareVersionDialog(string fileName)
        {
            TZip tzip = new TZip();
            string appVersion = null; ;
            string bootVersion = null;
            if (tzip.GetFileVersions(fileName, ref appVersion, ref bootVersion))
            {
                // An empty application version is shown with the resource text for none.
                if (appVersion == "")
                {
                    appVersion = Properties.Resources.None;
                }

                if (C1MessageBox.Show(String.Format(Properties.Resources.Application, appVersion, "\r\n"),
                        Properties.Resources.VersionsTitle, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    return true;
                }
                return false;
            }
            // When version information cannot be read, the user may still continue with OK or stop
            // with Cancel.
            if (C1MessageBox.Show(Properties.Resources.ContinueQuery,
                      Properties.Resources.ContinueTitle, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                return true;
            }
            return false;
        }

        private byte[] GetBinaryFileData(string fileName)
        {
            byte[] firmware = null;

            if (File.Exists(fileName))
            {
                FileStream stream;

                try
                {
                    stream = new FileStream(fileName, FileMode.Open);
                }
                catch (Exception)
                {
                    throw;
                }

            }
            return firmware;
        }

        /// <summary>
        /// Returns an empty string for null or empty input; otherwise the text up to the first
        /// space, or the whole text when there is no space.
        /// </summary>
        private string ExtractVersionNumber(string fullVersion)
        {
            if (string.IsNullOrEmpty(fullVersion))
                return string.Empty;

            string[] version = fullVersion.Split(' ');
            return version[0];
        }

        // Query the Redundancy State of the GR
        private void GetRedundancyState()
        {
            // Nothing is sent while disconnected; the message uses the same location, property and
            // Boolean type as ToggleRedundancy but carries no value array.
            if (_commMgr.IsConnected())
            {
                var getValMsg = new CGetValue();

                // Build Cmd Msg Header
                getValMsg.LocationID = _dev.GRDevice.LocationID;
                getValMsg.PropertyID = CGRDevice.Redundant_PropertyID;
                getValMsg.PropertyTypeID = (byte)Constants.EDataType.Boolean;

                _commMgr.SendCommandToStack(getValMsg.GetPacketData());
            }

        }
        #endregion // Private Methods

        #region Event Handlers

        /// <summary>
        /// Handles changes on the session; a sender that is not a GRSessionInfo leaves _sessionInfo
        /// null and raises nothing.
        /// </summary>
        private void Instance_SessionInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _sessionInfo = sender as GRSessionInfo;
            if (_sessionInfo != null)
            {
                RedundancyActive = _sessionInfo.IsRedundantActive;
                // Re-raises the same property name on this view model, so bindings whose names
                // match session properties refresh too.
                RaisePropertyChanged(e.PropertyName);
            }
        }

        /// <summary>
        /// Receives every reply from the three command subscriptions, decodes it and branches on
        /// payload type; undecodable packets and payload types without a case are ignored.
        /// </summary>
        private void IncomingCmdHandler(C1Packet.SPacket sPacket)
        {
            var decodedResponse = Decoders.CommandDecoder(sPacket);
            if (decodedResponse == null)
                return;

            EPayloadType payloadType = decodedResponse.Item1;

            switch (payloadType)
            {
                case EPayloadType.FirmwareUpdate:
                    {
                        logger.Debug("[DTFacade] Firmware reply");
                        var cmd = decodedResponse.Item2 as CFirmwareUpdate;
                        // A successful update leads to a reboot prompt with only an OK button; the
                        // reboot follows the same send-then-disconnect rule as
                        // ExecuteRebootCommand.
                        if (cmd.SuccessStatus)
                        {
                            logger.Info("[DTFacade] Firmware update success.");

                            //process reboot cmd
                            MessageBoxResult result = ConfirmRebootMsgBox();
                            if (result == MessageBoxResult.OK)
                            {
                                CSystemReset cmdMsg = new CSystemReset();
                                cmdMsg.ID = GetGRDeviceID();

                                if (_commMgr.SendCommandToStack(cmdMsg.GetPacketData()))
                                {
                                    _commMgr.Disconnect(true);
                                }
                                else
                                {
                                    string strmsg = string.Format(Properties.Resources.Message_Reboot_Failure,
                                        GetGRDeviceID());
                                    C1MessageBox.Show(strmsg);
                                }
                            }

                        }
                        else
                        {
                            logger.Error("[DTFacade] Firmware update failed: {0}", cmd.Message);
                            C1MessageBox.Show(Properties.Resources.FirmwareUpdateFailed);
                        }
                        break;
                    }
                case EPayloadType.SetValue:
                    {
                        CSetValue msg = decodedResponse.Item2 as CSetValue;
                        // Only replies for this device's location and the redundancy property
                        // change RedundancyActive; a nonzero first value byte means active.
                        if (Equals(msg.LocationID, _dev.GRDevice.LocationID) && msg.PropertyID == CGRDevice.Redundant_PropertyID)
                        {
                            RedundancyActive = Convert.ToBoolean(msg.ValueArray[0]);

                        }
                        break;
                    }
                case EPayloadType.GetLog:
                    {
                        var getlogCmd = decodedResponse.Item2 as CGetLog;

                        if (getlogCmd != null)
                        {
                            // The name is the device-reported log name plus a local timestamp
                            // whose hour field uses the 12-hour clock, so a time of 14:05:09
                            // contributes "020509".
                            string newLogFileName = String.Format("{0}_{1}.dlog", getlogCmd.Name, DateTime.Now.ToString("MMddyyyy_hhmmss"));

                            if (getlogCmd.SuccessStatus)
                            {
                                // Path.GetFileName keeps only the part after the last directory
                                // separator, so the file is written directly inside the chosen
                                // folder even if the device name contains separators.
                                newLogFileName = Path.GetFileName(newLogFileName);
                                string logFilePath = Path.Combine(_defaultDirToDumpLogs, newLogFileName);
                                if (File.Exists(logFilePath))
                                {
                                    // An existing file of the same name is deleted first, because
                                    // FileMode.CreateNew fails when the file already exists.
                                    File.Delete(logFilePath);
                                }

                                FileStream newLogFile = new FileStream(logFilePath, FileMode.CreateNew);

                                try
                                {
                                    if (newLogFile != null)
                                    {
                                        // Writes exactly SystemLogLength bytes from the start of
                                        // SystemLog.
                                        newLogFile.Write(getlogCmd.SystemLog, 0, (int)getlogCmd.SystemLogLength);
                                        logger.Info("[GRAdmin][IncomingCmdHandler] Wrote {0} to disk", newLogFile.Name);
                                    }
                                }
                                finally
                                {
                                    newLogFile.Close();
                                }

                                C1MessageBox.Show(String.Format(Properties.Resources.GetLogFileSuccess, newLogFileName));
                            }
                            else
                            {
                                C1MessageBox.Show(Properties.Resources.GetLogFileFailed + newLogFileName);
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Resets the local baseline so the timer counts forward from this fresh device time.
        /// </summary>
        void IncomingDateTimeHandler(DateTime stackDateTime)
        {
            _stackDateTime = stackDateTime;
            _lastUpdatedDateTimeTicks = DateTime.Now.Ticks;
            DeviceTime = stackDateTime.ToString();
        }

        /// <summary>
        /// Receives the pulled system file. When pullToLoad is true nothing is saved here.
        /// Otherwise the user picks a path, the packet is decoded, and the file bytes are written
        /// only if decoding succeeded and the device reported success.
        /// </summary>
        void HandleIncomingSDF(C1Packet.SPacket packetData, string fileName, bool pullToLoad)
        {
            if (!pullToLoad)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                // The save dialog starts in the last project folder from user settings, and after
                // a successful write that setting is updated to the folder just used.
                dlg.InitialDirectory = Settings.Default.LastProjectPath;
                dlg.FileName = fileName;
                dlg.Filter = CommonMethods.FileFilter(Utahsystem.EFileTypes.ConvergeMatrix, true, false, false);
                dlg.FilterIndex = 1;

                var result = dlg.ShowDialog();
                if (result == true)
                {
                    UIServices.SetBusyState();

                    var pData = new CGetSystemFileCmd();
                    // Decoding and the device's success flag are checked together; either failing
                    // shows the error and creates no file.
                    bool decoded = pData.SetPacketData(packetData) && pData.SuccessStatus;
                    if (!decoded)
                        C1MessageBox.Show(Properties.Resources.RetrieveSDFFailureMessage, Properties.Resources.TitleBar_Error);
                    var req = decoded ? new FileStream(dlg.FileName, FileMode.Create) : null;
                    if (req != null)
                    {
                        try
                        {
                            var temp = C1Packet.PacketToByteArray(packetData);
                            req.Write(pData.SystemFile, 0, pData.SystemFile.Length);
                            Settings.Default.LastProjectPath = Path.GetDirectoryName(dlg.FileName);
                        }
                        catch (IOException e)
                        {
                            C1MessageBox.Show(Properties.Resources.FileWriteError + e.Message, Properties.Resources.TitleBar_Error);
                        }
                        finally
                        {
                            req.Close();
                        }
                    }
                }
            }
            // Runs on every path, including cancel, decode failure and pullToLoad, so each pull
            // handles exactly one incoming file.
            _commMgr.UnSubscribeIncomingFileEvent(_incomingFileSubscriptionID);
        }

        /// <summary>
        /// Shows the reboot-required notice with a single OK button and OK as the default result.
        /// </summary>
        private MessageBoxResult ConfirmRebootMsgBox()
        {
            return C1MessageBox.Show(Properties.Resources.RebootRequired, Properties.Resources.Reboot,
                          MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
        }

        /// <summary>
        /// The flag is not used; any load of live-values files refreshes the solution name.
        /// </summary>
        private void LiveValuesLoadedHandler(bool hasLiveValuesFiles)
        {
            UpdateSolutionInfo();
        }

        private string AskUserWhereToWriteLogFiles()
        {
            return string.Empty;
        }

        /// <summary>
        /// Looks up device IDs of the given product ID in the active kernel and returns one only
        /// when exactly one exists; none or two or more give 0, as does a missing kernel manager,
        /// wrapper or kernel.
        /// </summary>
        private uint GetGRDeviceID()
        {
            if (_kernelMgr != null &&
                    _kernelMgr.ActiveKernelWrapper != null &&
                    _kernelMgr.ActiveKernelWrapper.TheKernel != null)
            {
                var ids = _kernelMgr.ActiveKernelWrapper.TheKernel.GetDeviceDIDs(DeviceInfo.ProductID.GR300);
                // The two checks together mean a count of exactly 1; for example IDs {7} give 7,
                // while {7, 9} give 0.
                if (ids.Count > 0 && ids.Count < 2)
                {
                    return (uint)ids[0];
                }
            }

            return 0;
        }
        #endregion // Event Handlers }
    }
}
