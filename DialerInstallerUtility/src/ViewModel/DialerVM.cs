/*
 * Drives a touch-panel app installer window. It lists firmware zips in a Documents subfolder and
 * lets the user pick one. From the chosen zip it reads an update mode out of the file name,
 * extracts the zip to a fresh temp folder, and sorts the extracted files into per-app path
 * properties by name. ExecInstall copies those paths onto an AndroidDialerAppInstallHandler, runs
 * its handle method on a thread-pool task, and then clears every path on the UI thread. Messages
 * the handler posts through PostOfficer are appended to LogContent, and a 500 ms DispatcherTimer
 * announces LogContent changes while InstallingPackage is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Helpers;
using DialerInstallerUtility.Business;
using DialerInstallerUtility.Helpers;
using DialerInstallerUtility.Properties;
using ICSharpCode.SharpZipLib.Core;
using Microsoft.Win32;
using ProductUpdateViewer.ViewModel;


namespace DialerInstallerUtility.ViewModel
{
    /// <summary>
    /// The view model class for the TPS 
    /// </summary>
    public class DialerVM : INotifyPropertyChanged
    {
        /// <summary>
        /// A simple holder to manage the Log UI update
        /// </summary>
        private DispatcherTimer _logPrinterTimer;
        /// <summary>
        /// Backing field for InstallingPackage. The timer tick reads this field directly to decide
        /// whether to keep refreshing the log or to stop.
        /// </summary>
        private bool _installingPackage;
        /// <summary>
        /// Both paths are relative so they can be joined onto the user's Documents folder. The log
        /// path seeds the save dialog; the firmware path seeds the open dialog and the firmware
        /// file listing.
        /// </summary>
        private static readonly string LOG_FILE_SAVE_PATH = Path.Combine("LorneDex", "Equipment", "TouchPanel", "Logs");
        private static readonly string FIRMWARE_FILES_PATH = Path.Combine("LorneDex", "Equipment", "TouchPanel", "Firmware");
        /// <summary>
        /// Maps a fixed key per app to its current APK path. Each path setter writes its own key,
        /// and CanExecInstallCommand enables install when any value is non-empty. Entries are only
        /// ever overwritten, never removed, so a cleared path stays as an empty value.
        /// </summary>
        private Dictionary<string,string> inputApks = new Dictionary<string, string>();

        /// <summary>
        /// Performs the install. Its path properties are filled just before each run and reset
        /// after a run completes, and its PostOfficer event feeds the log.
        /// </summary>
        AndroidDialerAppInstallHandler handler;

        public event PropertyChangedEventHandler PropertyChanged;

        #region Fields


        /// <summary>
        /// Each command is created on first access of its getter, so every later read returns the
        /// same instance.
        /// </summary>
        ICommand _FileSelectCommand;
        ICommand _InstallCommand;
        ICommand _SaveLogCommand;
        ICommand _CleanLogCommand;

        private string _CP2DialerFilePath;

        private string _SFB2DialerFilePath;

        private string _ZalviroDialerFilePath;
        
        private string _GhostLauncherFilePath;
        
        /// <summary>
        /// Update mode parsed from the chosen file name in SendFWCommandHandler and handed to the
        /// handler by ExecInstall. Each new file selection first resets it to STANDARD.
        /// </summary>
        private UpdateType _updateType;

        private string _LornedexAppLoaderFilePath;

        private string _LornedexLauncherFilePath;

        private string _LornedexUnifiedDialerFilePath;

        private string _CollaborateLiveFilePath;

        private string _LornedexVdxMobileAppFilePath;

        private bool _ExecButtonEnabled;

        private Visibility _ToggleProgressBar = Visibility.Collapsed;

        /// <summary>
        /// True while idle and false during a run, so it reads as "ready" rather than "running".
        /// </summary>
        private bool _BeingExecuted = true;

        private Visibility _VisibilityCleanLog;
        private string _LogContent;
        #endregion Fields

        #region Constructor

        /// <summary>
        /// The PostOfficer subscription is in place before any install can start, and the firmware
        /// list is loaded before App assigns this object as the window's data context. The timer is
        /// only configured here; ExecInstall starts it.
        /// </summary>
        public DialerVM()
        {
            handler = new AndroidDialerAppInstallHandler();

            handler.PostOfficer += Handler_PostOfficer;
            LoadAvailableFWFiles();
            // Each completed web download triggers a rescan of the firmware folder, so newly
            // downloaded zips appear in FWFileNameObjs.
            WebFilesListing = new WebFileListVM("touchpanel", EActiveProduct.touchpanel);
            WebFilesListing.WebFileDownload += WebFileDownload_WebFileLoad;

            _logPrinterTimer = new DispatcherTimer();

            _logPrinterTimer.Tick += LogPrinterTimer_Tick;
            // The five-argument TimeSpan overload is days, hours, minutes, seconds, milliseconds,
            // giving 500 ms between log refreshes.
            _logPrinterTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);


        }

        #endregion Constructor


        /// <summary>
        /// LogContent's setter raises no change notification, so the view only sees new log text
        /// when this tick raises it. While an install runs it refreshes on every tick. Once
        /// InstallingPackage is false it does one final refresh, to show the last messages, and
        /// stops until the next ExecInstall.
        /// </summary>
        private void LogPrinterTimer_Tick(object sender, EventArgs e)
        {
            if(_installingPackage)
            { 
                RaisePropertyChanged(nameof(LogContent));
            }
            else
            {
                RaisePropertyChanged(nameof(LogContent));
                _logPrinterTimer.Stop();
            }
        }

        /// <summary>
        /// Called from the window's Closing handler. It stops the timer and drops the reference to
        /// it.
        /// </summary>
        public void Dispose()
        {
            if (_logPrinterTimer != null)
            {
                _logPrinterTimer.Stop();
            }
            _logPrinterTimer = null;
        }

        /// <summary>
        /// Handle the web download successful event 
        /// </summary>
        /// <param name="payload">Payload passed when the file is downloaded</param>
        private void WebFileDownload_WebFileLoad(object payload)
        {
            LoadAvailableFWFiles();
        }


        /// <summary>
        /// Runs on whatever thread the handler raises PostOfficer from, so the append is marshalled
        /// with Dispatcher.Invoke, which blocks that thread until the UI thread has done it. Each
        /// message becomes one newline-terminated line; the timer, not this method, notifies the
        /// view.
        /// </summary>
        private void Handler_PostOfficer(object sender, string e)
        {
            App.Current.Dispatcher.Invoke(delegate
            {

                LogContent += e+"\n";

            });

        }
        #region Properties 

        #region ICommand Definitions
        /// <summary>
        /// The execute and can-execute delegates are wrapped once in a RelayCommand and reused for
        /// the lifetime of the view model.
        /// </summary>
        public ICommand FileSelectCommand
        {
            get
            {
                if (_FileSelectCommand == null)
                {
                    _FileSelectCommand = new RelayCommand(
                        action => ExecuteSelectFileCommand(action),
                        predicate => CanSelectFileCommand(predicate)
                        );
                }
                return _FileSelectCommand;
            }
        }

        /// <summary>
        /// File selection is always allowed, including while an install is running.
        /// </summary>
        private bool CanSelectFileCommand(object predicate)
        {
            return true;
        }

        private void ExecuteSelectFileCommand(object action)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            // The firmware folder under Documents is created if missing, so the dialog can always
            // open there.
            var defaultFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DialerVM.FIRMWARE_FILES_PATH);
            if (!Directory.Exists(defaultFolder))
            {
                Directory.CreateDirectory(defaultFolder);
            }
            // The C:\ fallback applies only if the folder still does not exist right after
            // CreateDirectory.
            if (Directory.Exists(defaultFolder))
            {
                openFileDialog.InitialDirectory = defaultFolder;
            }
            else
            {
                openFileDialog.InitialDirectory = "C:\\";
            }
            openFileDialog.Filter = "Zip File (*.zip)|*.zip";
            if (openFileDialog.ShowDialog() == true)
            {
                // A confirmed choice takes the same parse, confirm, extract and install path as
                // SendFirmwareCommand.
                SendFWCommandHandler(openFileDialog.FileName.ToString());
            }
        }


        public ICommand InstallCommand
        {
            get
            {
                if (_InstallCommand == null)
                {
                    _InstallCommand = new RelayCommand(
                        action => ExecuteSelectInstallCommand(action),
                        predicate => CanExecInstallCommand(predicate)
                        );
                }
                return _InstallCommand;
            }
        }

        public ICommand SaveLogCommand
        {
            get
            {
                if (_SaveLogCommand == null)
                {
                    // Save shares the Clean predicate, so both are disabled while the log is null
                    // or empty.
                    _SaveLogCommand = new RelayCommand(
                        action => ExecuteSaveLogCommand(action),
                        predicate => CanExecCleanLogCommand(predicate)
                        );
                }
                return _SaveLogCommand;
            }
        }
        /// <summary>
        /// The dialog starts in the Documents log folder, created if missing, with a fixed default
        /// name. The current log text is written as-is and overwrites any existing file of that
        /// name.
        /// </summary>
        private void ExecuteSaveLogCommand(object action)
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            var defaultFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DialerVM.LOG_FILE_SAVE_PATH);
            if (!Directory.Exists(defaultFolder))
            {
                Directory.CreateDirectory(defaultFolder);
            }
            if (Directory.Exists(defaultFolder))
            {
                saveFileDialog.InitialDirectory = defaultFolder;
            }
            else
            {
                saveFileDialog.InitialDirectory = "C:\\";
            }
            saveFileDialog.Filter = "Log file (*.log)|*.log";
            saveFileDialog.FileName = "Touch Panel Install.log";
            if (saveFileDialog.ShowDialog() == true)
            {
                File.WriteAllText(saveFileDialog.FileName, LogContent);
            }
        }

        public ICommand CleanLogCommand
        {
            get
            {
                if (_CleanLogCommand == null)
                {
                    _CleanLogCommand = new RelayCommand(
                        action => ExecuteCleanLogCommand(action),
                        predicate => CanExecCleanLogCommand(predicate)
                        );
                }
                return _CleanLogCommand;
            }
        }
        private void ExecuteCleanLogCommand(object action)
        {
            LogContent = "";
            // The setter does not notify, so the change is raised explicitly to clear the view at
            // once.
            this.RaisePropertyChanged("LogContent");
        }

        private bool CanExecCleanLogCommand(object predicate)
        {
            if (string.IsNullOrEmpty(LogContent))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Enables install when at least one APK key holds a non-empty path, returning on the first
        /// such entry. Example: if a zip yields only a cp2 dialer file, inputApks["cp2dialer"] is
        /// non-empty and this returns true; after ClearOldFilePath every value is empty and it
        /// returns false.
        /// </summary>
        private bool CanExecInstallCommand(object predicate)
        {
            if ((inputApks.Count()) > 0)
            {
                foreach (string apkFish in inputApks.Keys)
                {
                    string localString = "";

                    bool getVal = inputApks.TryGetValue(apkFish, out localString);
                    if (getVal)
                    {
                        if (!string.IsNullOrEmpty(localString))
                        {
                            return true;
                        }
                    }

                }
            }

            return false;
        }

        private void ExecuteSelectInstallCommand(object action)
        {
            ExecInstall();
        }

        /// <summary>
        /// Set true by SetupUIBeforeExecute and false by SetupUIAfterExecute; the log timer stops
        /// once it reads false.
        /// </summary>
        public bool InstallingPackage
        {
            get { return _installingPackage; }
            set
            {
                _installingPackage = value;
                RaisePropertyChanged("InstallingPackage");
            }
        }
        public string CP2DialerFilePath
        {
            get { return _CP2DialerFilePath; }
            set
            {
                _CP2DialerFilePath = value;
                // Every path setter also writes a fixed inputApks key, and that dictionary is what
                // the install command's enablement reads. The keys do not always match the
                // property names; for example, LornedexAppLoaderFilePath writes
                // "lornedexLauncher".
                inputApks["cp2dialer"] = value;
                RaisePropertyChanged("CP2DialerFilePath");
            }
        }
        public string SFB2DialerFilePath
        {
            get { return _SFB2DialerFilePath; }
            set
            {
                _SFB2DialerFilePath = value;
                inputApks["cp2SFBdialer"] = value;
                RaisePropertyChanged("SFB2DialerFilePath");
            }
        }
        public string ZalviroDialerFilePath
        {
            get { return _ZalviroDialerFilePath; }
            set
            {
                _ZalviroDialerFilePath = value;
                inputApks["zalviroDialer"] = value;
                RaisePropertyChanged("ZalviroDialerFilePath");
            }
        }
        public string GhostLauncherFilePath
        {
            get { return _GhostLauncherFilePath; }
            set
            {
                _GhostLauncherFilePath = value;
                inputApks["ghostLauncher"] = value;
                RaisePropertyChanged("GhostLauncherFilePath");
            }
        }
        public string LornedexAppLoaderFilePath
        {
            get { return _LornedexAppLoaderFilePath; }
            set
            {
                _LornedexAppLoaderFilePath = value;
                // The "lornedexLauncher" key belongs to this property, while
                // LornedexLauncherFilePath below writes "lornedexUnifiedLauncher".
                inputApks["lornedexLauncher"] = value;
                RaisePropertyChanged("LornedexAppLoaderFilePath");
            }
        }
        public string LornedexLauncherFilePath
        {
            get { return _LornedexLauncherFilePath; }
            set
            {
                _LornedexLauncherFilePath = value;
                inputApks["lornedexUnifiedLauncher"] = value;
                RaisePropertyChanged("LornedexLauncherFilePath");
            }
        }
        public string LornedexUnifiedDialerFilePath
        {
            get { return _LornedexUnifiedDialerFilePath; }
            set
            {
                _LornedexUnifiedDialerFilePath = value;
                inputApks["lornedexUnifiedDialer"] = value;
                RaisePropertyChanged("LornedexUnifiedDialerFilePath");
            }
        }

        public string CollaborateLiveFilePath
        {
            get { return _CollaborateLiveFilePath; }
            set
            {
                _CollaborateLiveFilePath = value;
                // Writes the same key as LornedexVdxMobileAppFilePath, so whichever of the two
                // setters ran last decides that entry.
                inputApks["lornedexVDXMobileApp"] = value;
                RaisePropertyChanged("CollaborateLiveFilePath");
            }
        }
        
        public string LornedexVdxMobileAppFilePath
        {
            get { return _LornedexVdxMobileAppFilePath; }
            set
            {
                _LornedexVdxMobileAppFilePath = value;
                inputApks["lornedexVDXMobileApp"] = value;
                RaisePropertyChanged("LornedexVdxMobileAppFilePath");
            }
        }

        public bool ExecButtonEnabled
        {
            get { return _ExecButtonEnabled; }
            set
            {
                _ExecButtonEnabled = value;
                RaisePropertyChanged("ExecButtonEnabled");
            }
        }
        #endregion ICommand Definitions

        public Visibility ToggleProgressBar
        {
            get { return _ToggleProgressBar; }

            set
            {
                _ToggleProgressBar = value;
                RaisePropertyChanged("ToggleProgressBar");
            }
        }

        /// <summary>
        /// Hide/show the clean log command button
        /// </summary>
        public Visibility VisibilityCleanLog
        {
            get { return _VisibilityCleanLog; }

            set
            {
                _VisibilityCleanLog = value;
                RaisePropertyChanged("VisibilityCleanLog");
            }
        }

        /// <summary>
        /// Get/Set whether update cycle is being executed
        /// </summary>
        public bool BeingExecuted
        {
            get
            {
                return _BeingExecuted;
            }
            set
            {
                _BeingExecuted = value;
                RaisePropertyChanged("BeingExecuted");
            }
        }

        /// <summary>
        /// CallerMemberName would fill in the caller's name when no argument is given. The setters
        /// here pass names explicitly, and those names must match the property names for bindings
        /// to update.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Log content 
        /// </summary>
        public String LogContent
        {
            get
            {
                return _LogContent;
            }
            set
            {
                // Assigning does not raise PropertyChanged. Readers of the view see changes only
                // through LogPrinterTimer_Tick or an explicit RaisePropertyChanged call.
                _LogContent = value;
            }
        }

        /// <summary>
        /// Collection of firmware files
        /// </summary>
        public List<String> FWFileNameObjs { get; set; }

        /// <summary>
        /// Whether to show available firmware files 
        /// </summary>
        public Visibility ShowFileInstructions
        {
            get
            {
                // Instructions show when the firmware list is null or empty. ShowFileInformation
                // is its exact inverse, and neither has a setter, so LoadAvailableFWFiles raises
                // both after each rescan.
                if (FWFileNameObjs != null)
                {
                    if (FWFileNameObjs.Count > 0)
                    {
                        return Visibility.Collapsed;
                    }
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Whether to show available firmware files 
        /// </summary>
        public Visibility ShowFileInformation
        {
            get
            {
                if (FWFileNameObjs != null)
                {
                    if (FWFileNameObjs.Count > 0)
                    {
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Get the handle for web file listing
        /// </summary>
        public WebFileListVM WebFilesListing { get; private set; }

        #endregion Properties


        /// <summary>
        /// Read firmware files that are available
        /// </summary>
        private void LoadAvailableFWFiles()
        {
            List<string> keys = new List<string>();
            // Uses the same Documents-relative firmware folder as the open dialog and creates it
            // before enumerating.
            var defaultFolder = GetDefaultPath();
            if (!Directory.Exists(defaultFolder))
            {
                Directory.CreateDirectory(defaultFolder);
            }
            // Only the top level of the folder is scanned. The full path is lowercased before the
            // substring test, so "TouchPanel-V" in any letter case matches.
            foreach (string file in Directory.EnumerateFiles(defaultFolder))
            {
                if (file.ToLowerInvariant().Contains("touchpanel-v"))
                {
                    keys.Add(file);
                }
            }
            // Sorted in descending string order, so "TouchPanel-V2.0.zip" comes before
            // "TouchPanel-V1.9.zip"; the comparison is on the text, not on parsed version numbers.
            FWFileNameObjs = keys.OrderByDescending(s => s).ToList();
            // FWFileNameObjs has an auto setter that raises nothing, so the list and both
            // visibility properties are announced by name here.
            RaisePropertyChanged("FWFileNameObjs");
            RaisePropertyChanged("ShowFileInstructions");
            RaisePropertyChanged("ShowFileInformation");
        }

        ///<summary>
        ///Get Default Path where touchpanel Files are located at
        ///</summary>
        ///<returns></returns>
        internal static string GetDefaultPath()
        {
            var touchpanelPath = FIRMWARE_FILES_PATH;
            // A leading backslash would make Path.Combine treat the part as rooted and drop the
            // Documents folder, so it is stripped. The constant as built here starts with a
            // letter, so nothing is removed.
            if (touchpanelPath[0] == '\\')
            {
                touchpanelPath = touchpanelPath.Substring(1);
            }
            var defaultFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), touchpanelPath);
            return defaultFolder;
        }

        #region Private Members

        /// <summary>
        /// Runs on the UI thread from the command or from SendFirmwareUpdate. The handler receives
        /// all nine paths plus the parsed update mode, and empty or null paths are passed through
        /// unchanged.
        /// </summary>
        private void ExecInstall()
        {

            handler.CP2DialerFilePath = CP2DialerFilePath;
            handler.SFB2DialerFilePath = SFB2DialerFilePath;
            handler.HeberDialerFilePath = ZalviroDialerFilePath;
            handler.GhostLauncherFilePath = GhostLauncherFilePath;
            handler.LornedexAppLoaderFilePath = LornedexAppLoaderFilePath;
            handler.CollaborateLiveFilePath = CollaborateLiveFilePath;
            handler.LornedexLauncherFilePath = LornedexLauncherFilePath;
            handler.LornedexUnifiedDialerFilePath = LornedexUnifiedDialerFilePath;
            handler.LornedexVdxMobileAppFilePath = LornedexVdxMobileAppFilePath;
            handler.UpdateMode = _updateType;

            // Started before the task, and each tick checks InstallingPackage, so even a run that
            // ends before the first tick still gets one final log refresh.
            _logPrinterTimer.Start();

            // handle runs on a thread-pool thread so the window stays responsive. Only the path
            // reset is sent through the dispatcher. If handle throws, the task ends faulted and
            // neither SetupUIAfterExecute nor the path reset runs.
            Task.Run(() =>
            {
                SetupUIBeforeExecute();

                handler.handle();
                SetupUIAfterExecute();

                App.Current.Dispatcher.Invoke(delegate
                {
                    ClearOldFilePath();
                });
            });
        }

        private void SetupUIBeforeExecute()
        {
            ToggleProgressBar = Visibility.Visible;
            VisibilityCleanLog = Visibility.Collapsed;
            BeingExecuted = false;
            InstallingPackage = true;
        }

        /// <summary>
        /// Reverses SetupUIBeforeExecute. Setting InstallingPackage false lets the next timer tick
        /// do its final refresh and stop the timer.
        /// </summary>
        private void SetupUIAfterExecute()
        {
            ToggleProgressBar = Visibility.Collapsed;
            VisibilityCleanLog = Visibility.Visible;
            BeingExecuted = true;
            InstallingPackage = false;
        }

        /// <summary>
        /// Clean old file path after file are sent to handler
        /// </summary>
        private void ClearOldFilePath()
        {
            //clear all the file's path
            handler.CP2DialerFilePath = "";
            handler.SFB2DialerFilePath = "";
            handler.HeberDialerFilePath = "";
            handler.GhostLauncherFilePath = "";
            handler.LornedexAppLoaderFilePath = "";
            handler.CollaborateLiveFilePath = "";
            handler.LornedexUnifiedDialerFilePath = "";
            handler.LornedexLauncherFilePath = "";
            handler.LornedexVdxMobileAppFilePath = "";

            // The handler's mode returns to STANDARD while the view model's _updateType keeps its
            // value until the next file choice. The setters below also blank every inputApks
            // value, which turns the install command off.
            handler.UpdateMode = UpdateType.STANDARD;
            LornedexAppLoaderFilePath = "";
            CP2DialerFilePath = "";
            SFB2DialerFilePath = "";
            ZalviroDialerFilePath = "";
            GhostLauncherFilePath = "";
            CollaborateLiveFilePath = "";
            LornedexUnifiedDialerFilePath = "";
            LornedexLauncherFilePath = "";
            LornedexVdxMobileAppFilePath = "";
        }

        #endregion Private Members

        #region Send FW Command

        /// <summary>
        /// Gets the command for the Send Firmware option
        /// </summary>
        public ICommand SendFirmwareCommand
        {
            get
            {
                if (_sendFWCommand == null)
                {
                    // The predicate always allows execution. The command parameter is expected to
                    // be the zip path as a string.
                    _sendFWCommand = new RelayCommand(
                        param => this.SendFWCommandHandler(param),
                        param => { return true; }
                    );
                }
                return _sendFWCommand;
            }
        }

        private RelayCommand _sendFWCommand;
        /// <summary>
        /// Handles the Send Firmware button event on the UI
        /// </summary>
        /// <param name="param">The file path to the firmware file</param>
        private void SendFWCommandHandler(Object param)
        {
            var filename = String.Empty;
            // A non-string parameter is ignored entirely: no prompt and no install.
            if (param is String)
            {
                filename = (String)param;
                // The name is split on "-V" (case-sensitive) and then on "_". Example:
                // "TouchPanel-V2.1.0_fd.zip" yields "2.1.0_fd.zip", which is lowercased and
                // stripped of ".zip" to give "2.1.0_fd". That gives version "2.1.0" and
                // FACTORY_DEFAULT; a "_wd" suffix gives WIPE_DATA, and any other suffix keeps
                // STANDARD. With no "_", the whole remainder, here "2.1.0", is the version, and
                // with no "-V" the version stays empty.
                var versionArray = filename.Split(new string[] { "-V" }, StringSplitOptions.RemoveEmptyEntries);
                var version = String.Empty;
                this._updateType = UpdateType.STANDARD;
                if (versionArray.Count() >= 2)
                {
                    version = versionArray[1].ToLowerInvariant().Replace(".zip", string.Empty);
                    versionArray = version.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
                    if (versionArray.Count() >= 2)
                    {
                        version = versionArray[0];
                        if (versionArray[1].Equals("fd"))
                        {
                            this._updateType = UpdateType.FACTORY_DEFAULT;
                        }
                        else if (versionArray[1].Equals("wd"))
                        {
                            this._updateType = UpdateType.WIPE_DATA;
                        }
                    }
                }
                // The prompt shows the parsed version when one was found. Only an explicit Yes
                // goes on to extraction and install.
                var result = MessageBoxResult.No;
                if (string.IsNullOrEmpty(version))
                {
                    result = C1MessageBox.Show(Resources.UpgradeConfMessageNoVersion, Resources.Title, MessageBoxButton.YesNo);
                }
                else
                {
                    result = C1MessageBox.Show(string.Format(Resources.UpgradeConfMessageVersion, version), Resources.Title, MessageBoxButton.YesNo);
                }
                if (result == MessageBoxResult.Yes)
                {
                    this.SendFirmwareUpdate(filename);
                }
            }
        }

        /// <summary>
        /// Sends the firmware update of the filename specified to the device
        /// </summary>
        /// <param name="filename">Filename identifying the firmware file to the sent to the device</param>
        private void SendFirmwareUpdate(string filename)
        {
            UIServices.SetBusyState();
            // Each run extracts into a new, uniquely named temp folder, so files from earlier zips
            // are not picked up.
            var tempDirectory = GetTemporaryDirectory();

            // If extraction fails the user is told and no install is started.
            try
            {
                ExtractZipFile(filename, string.Empty, tempDirectory);
            }
            catch (Exception ex)
            {
                C1MessageBox.Show(ex.Message, Resources.Title, MessageBoxButton.OK);
                return;
            }

            // Only top-level files of the temp folder are examined, so files the zip keeps in
            // subfolders are not assigned. Matching is by substring on the lowercased full path.
            // The first matching branch wins for a file, and a later file matching the same branch
            // overwrites the earlier path.
            foreach (String mediaFile in Directory.EnumerateFiles(tempDirectory))
            {
                var loweredString = mediaFile.ToLowerInvariant();
                if (loweredString.Contains("lornedex_launcher_android"))
                {
                    LornedexAppLoaderFilePath = mediaFile;
                }
                else if(loweredString.Contains("lornedex_unified_launcher_android"))
                {
                    LornedexLauncherFilePath = mediaFile; 
                }
                else if (loweredString.Contains("lornedex_unified_dialer_android"))
                {
                    LornedexUnifiedDialerFilePath = mediaFile;
                }
                else if (loweredString.Contains("cp2_dialer_android"))
                {
                    CP2DialerFilePath = mediaFile;

                }
                else if (loweredString.Contains("cp2_sfb_dialer_android"))
                {
                    SFB2DialerFilePath = mediaFile;

                }
                else if (loweredString.Contains("zalviro_dialer_android"))
                {
                    ZalviroDialerFilePath = mediaFile;

                }
                else if (loweredString.Contains("ghost_launcher"))
                {
                    GhostLauncherFilePath = mediaFile;

                }
                else if (loweredString.Contains("collaboratelive"))
                {
                    CollaborateLiveFilePath = mediaFile;
                } else if (loweredString.Contains("bma360_vdx_mobile_app"))
                {
                    LornedexVdxMobileAppFilePath = mediaFile;
                }

            }
            // Called whether or not any file matched. Properties that were not matched keep their
            // previous values: null before the first run, and empty after a run that reached
            // ClearOldFilePath.
            ExecInstall();
        }

        /// <summary>
        /// Gets the name of the temporary directory into which the zip file is extracted.
        /// </summary>
        /// <returns>Temporary directory name to extract the hex file</returns>
        public String GetTemporaryDirectory()
        {
            // GetTempFileName creates an empty file with a unique name. Deleting it and creating a
            // directory of the same name claims that name for the extraction folder.
            String tempDirectory = System.IO.Path.GetTempFileName();
            System.IO.File.Delete(tempDirectory);
            System.IO.Directory.CreateDirectory(tempDirectory);
            return tempDirectory;
        }

        /// <summary>
        /// Extracts the .zip file into the specified folder
        /// </summary>
        /// <param name="archiveFilenameIn">Zip filename that has to be extracted</param>
        /// <param name="password">Password to unzip the file</param>
        /// <param name="outFolder">Destination folder to place the unzipped file</param>
        public void ExtractZipFile(string archiveFilenameIn, string password, string outFolder)
        {
            ICSharpCode.SharpZipLib.Zip.ZipFile zf = null;
            try
            {
                // The ZipFile wraps the opened FileStream; the finally block makes closing the
                // ZipFile close that stream too.
                zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(File.OpenRead(archiveFilenameIn));
                // An empty outFolder means the current directory. The trailing separator matters
                // for the prefix check below: without it, a base of "C:\tmp\abc" would also accept
                // "C:\tmp\abcd\x".
                string baseFolder = Path.GetFullPath(string.IsNullOrEmpty(outFolder) ? "." : outFolder);
                if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseFolder += Path.DirectorySeparatorChar;
                }
                // SendFirmwareUpdate passes an empty password, so this branch is skipped on that
                // path.
                if (!string.IsNullOrEmpty(password))
                {
                    zf.Password = password;     // AES encrypted entries are handled automatically
                }

                foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsFile)
                    {
                        continue;           // Ignore directories
                    }

                    String entryFileName = zipEntry.Name;

                    // GetFullPath resolves ".." segments, so an entry such as "..\a.txt" resolves
                    // outside baseFolder and fails the case-insensitive prefix test.
                    String fullZipToPath = Path.GetFullPath(Path.Combine(baseFolder, entryFileName));
                    if (!fullZipToPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;           // Ignore entries that resolve outside the output folder
                    }

                    byte[] buffer = new byte[4096];     // 4K is optimum
                    Stream zipStream = zf.GetInputStream(zipEntry);
                    // Directories for entries nested in the zip are created first so File.Create
                    // can succeed. File.Create overwrites any existing file of the same name.
                    string directoryName = Path.GetDirectoryName(fullZipToPath);
                    if (directoryName.Length > 0)
                    {
                        Directory.CreateDirectory(directoryName);
                    }

                    // Unzip file in buffered chunks. This is just as fast as unpacking to a buffer the full size
                    // of the file, but does not waste memory.
                    // The "using" will close the stream even if an exception occurs.
                    using (FileStream streamWriter = File.Create(fullZipToPath))
                    {
                        StreamUtils.Copy(zipStream, streamWriter, buffer);
                    }
                }
            }
            catch
            {
                // Any failure ends extraction; files already written stay in place and the
                // exception is passed to the caller.
                throw;
            }
            finally
            {
                if (zf != null)
                {
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // as well as the zf itself
                }
            }
        }
        #endregion Send FW Command

    }
}
